/*
 * Checks whether the app may post notifications, and opens the matching settings screen. On API 26
 * and later the check asks NotificationManagerCompat. On older versions it calls
 * AppOpsManager.checkOpNoThrow by reflection for the post-notification op, where mode 0 means
 * allowed. Both public methods do their work inside Task.Run and read the current activity there.
 * For opening settings on older versions, toPermissionSetting tries the app details page and falls
 * back to the general settings page.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.Core.App;
using Java.Interop;
using Java.Lang;
using SelreLix.Core.Utils;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace SelreLix.Droid.Utils
{
    public class NotificationUtils : INotificationUtils
    {
        /// <summary>
        /// Names of AppOpsManager members that are looked up by reflection.
        /// </summary>
        static string CHECK_OP_NO_THROW = "checkOpNoThrow";
        static string OP_POST_NOTIFICATION = "OP_POST_NOTIFICATION";

        public Task<bool> IsNotificationEnabledAsync()
        {
            return Task.Run(() =>
            {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    NotificationManagerCompat notification = NotificationManagerCompat.From(global::Xamarin.Essentials.Platform.CurrentActivity.ApplicationContext);
                    return notification.AreNotificationsEnabled();
                }
                else
                {
                    Activity context = global::Xamarin.Essentials.Platform.CurrentActivity;
                    AppOpsManager appOps = (AppOpsManager)context.GetSystemService(Context.AppOpsService);
                    ApplicationInfo appInfo = context.ApplicationInfo;
                    string pkg = context.ApplicationContext.PackageName;
                    int uid = appInfo.Uid;
                    try
                    {
                        Class appOpsClass = Class.ForName("android.app.AppOpsManager");
                        Java.Lang.Reflect.Method checkOpNoThrowMethod = appOpsClass.GetMethod(CHECK_OP_NO_THROW, new[] { global::Java.Lang.Integer.Type, global::Java.Lang.Integer.Type, new global::Java.Lang.String().Class });
                        Java.Lang.Reflect.Field opPostNotificationValue = appOpsClass.GetDeclaredField(OP_POST_NOTIFICATION);

                        // OP_POST_NOTIFICATION is a static field, so the object argument passed to
                        // GetInt plays no part in the value read.
                        var value = opPostNotificationValue.GetInt(global::Java.Lang.Integer.Type);
                        // Mode 0 is AppOpsManager's allowed mode. For example, a result of 1
                        // (ignored) yields false.
                        return (int)checkOpNoThrowMethod.Invoke(appOps, value, uid, pkg) == 0;
                    }
                    catch (System.Exception e)
                    {
                        System.Diagnostics.Debug.WriteLine("Notification services is off or not supported");
                    }

                    // Reached only when the reflective call throws. The app is then reported as
                    // allowed to post notifications.
                    return true;
                }
            });
        }

        /// <summary>
        /// Always resolves to true once the screen has been launched. It does not report what the
        /// user then chose.
        /// </summary>
        public Task<bool> OpenAsync()
        {
            return Task.Run(() =>
            {
                var activity = global::Xamarin.Essentials.Platform.CurrentActivity;
                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    Intent intent = new Intent();
                    // The app's own notification settings page, picked out by the package extra.
                    intent.SetAction("android.settings.APP_NOTIFICATION_SETTINGS");
                    intent.PutExtra("android.provider.extra.APP_PACKAGE", activity.PackageName);
                    intent.PutExtra("android.provider.extra.CHANNEL_ID", activity.ApplicationInfo.Uid);
                    activity.StartActivity(intent);
                }
                else
                {
                    toPermissionSetting(activity);
                }

                return true;
            });
        }

        /**
        * 跳转到设置页面权限
        */
        public static void toPermissionSetting(Activity activity)
        {
            // API 22 and below go straight to the general settings page. Newer versions try the
            // app details page and fall back to general settings if that throws.
            if ((int)Build.VERSION.SdkInt <= 22)
            {
                toSystemConfig(activity);
            }
            else
            {
                try
                {
                    toApplicationInfo(activity);
                }
                catch (System.Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e);
                    toSystemConfig(activity);
                }
            }
        }

        public static void toApplicationInfo(Activity activity)
        {
            Intent localIntent = new Intent();
            // NewTask lets the settings page start as its own task.
            localIntent.AddFlags(ActivityFlags.NewTask);
            localIntent.SetAction("android.settings.APPLICATION_DETAILS_SETTINGS");
            // A "package:<name>" URI selects this app's details page.
            localIntent.SetData(Android.Net.Uri.FromParts("package", activity.PackageName, null));
            activity.StartActivity(localIntent);
        }

        public static void toSystemConfig(Activity activity)
        {
            try
            {
                Intent localIntent = new Intent("android.settings.SETTINGS");
                activity.StartActivity(localIntent);
            }
            catch (System.Exception e)
            {
                // A failure here is only traced, and no screen is opened.
                System.Diagnostics.Trace.WriteLine(e);
            }

        }
    }
}
