/*
 * Checks that the app's Bugly and app-update calls reach the JNI layer as the bindings name them,
 * by reading JavaVM.Calls, the record that Android.Hosting adds each JNI call to. Each test notes
 * the record's length before its calls and compares only what comes after, so earlier tests and
 * setup do not count. Each expected entry gives the Java class in slash form, the method as
 * "name.signature" in JNI descriptor syntax, and whether it is a constructor, static or instance
 * call. Arrays are compared in order, so a call made out of sequence fails like a wrong signature.
 */
using System;
using System.Linq;
using Android.Hosting;
using Com.Dalvarix.Appupdate.Config;
using Com.Dalvarix.Appupdate.Manager;
using Com.Tencent.Bugly.Crashreport;
using Xunit;

namespace Bindings.Tests
{
    // The app's calls into the Bugly and app-update bindings, made here as the calling parts
    // (MainApplication, MainActivity, SelreLix.Droid's UpgradeService) make them: each must reach
    // the JNI layer under the Java class and "name.signature" that the binding names.
    public class AppCallsTests
    {
        /// <summary>
        /// Skips the first count entries of the shared record, so with count taken just before a
        /// test's calls the result is exactly those calls.
        /// </summary>
        static JniCall[] CallsSince(int count) => JavaVM.Calls.Skip(count).ToArray();

        [Fact]
        public void BuglyInitAfterPrivacyConsentReachesJavaInit()
        {
            var app = new Android.App.Application();
            // Taken after the Application is built, so anything its construction records is left
            // out.
            var before = JavaVM.Calls.Count;

            // evvevo.Droid/src/MainApplication.cs, on AgreePrivacyEvent:
            //     Com.Tencent.Bugly.Bugly.Init(this.ApplicationContext, appId, false);
            Com.Tencent.Bugly.Bugly.Init(app.ApplicationContext, "YOUR_BUGLY_APP_ID", false);

            // The descriptor (Landroid/content/Context;Ljava/lang/String;Z)V reads as Context,
            // String and boolean, returning void, matching the three arguments passed.
            Assert.Equal(new[] { new JniCall("com/tencent/bugly/Bugly", "init.(Landroid/content/Context;Ljava/lang/String;Z)V", JniCallKind.StaticMethod) }, CallsSince(before));
        }

        [Fact]
        public void ExceptionEventIsPostedToCrashReport()
        {
            var exception = new InvalidOperationException("device lost");
            var before = JavaVM.Calls.Count;

            // evvevo.Droid/src/MainActivity.cs, on ExceptionEvent (and unhandled exceptions):
            //     CrashReport.PostCatchedException(Java.Lang.Throwable.FromException(exception));
            CrashReport.PostCatchedException(Java.Lang.Throwable.FromException(exception));

            // Only one call is expected, so turning the .NET exception into a Throwable must
            // record no JNI call of its own.
            Assert.Equal(new[] { new JniCall("com/tencent/bugly/crashreport/CrashReport", "postCatchedException.(Ljava/lang/Throwable;)V", JniCallKind.StaticMethod) }, CallsSince(before));
        }

        [Fact]
        public void UpgradeServiceConfiguresAndStartsTheDownload()
        {
            var activity = new Android.App.Activity();
            var before = JavaVM.Calls.Count;

            // SelreLix.Droid/src/Services/UpgradeService.cs, Upgrade(...):
            var uc = new UpdateConfiguration()
                .SetJumpInstallPage(true)
                .SetForcedUpgrade(false)
                .SetShowBgdToast(true)
                .SetDialogImage(7)
                .SetDialogButtonColor(unchecked((int)0xFF2196F3))
                .SetShowNotification(true);
            var manager = DownloadManager.GetInstance(activity);
            manager.SetApkName("app.apk")
                .SetApkUrl("http://127.0.0.1/app.apk")
                .SetSmallIcon(3)
                .SetApkVersionCode(12)
                .SetApkVersionName("1.2")
                .SetApkDescription("fixes")
                .SetConfiguration(uc)
                .SetShowNewerToast(false)
                .Download();

            const string config = "com/dalvarix/appupdate/config/UpdateConfiguration";
            const string dm = "com/dalvarix/appupdate/manager/DownloadManager";
            // Each setter's descriptor ends in L, its own class and ';' because the Java setters
            // return the object for chaining. The list follows the chain: the configuration
            // builder, then getInstance and the manager setters, with download last and returning
            // void.
            var expected = new[]
            {
                new JniCall(config, "<init>.()V", JniCallKind.Constructor),
                new JniCall(config, "setJumpInstallPage.(Z)L" + config + ";", JniCallKind.Method),
                new JniCall(config, "setForcedUpgrade.(Z)L" + config + ";", JniCallKind.Method),
                new JniCall(config, "setShowBgdToast.(Z)L" + config + ";", JniCallKind.Method),
                new JniCall(config, "setDialogImage.(I)L" + config + ";", JniCallKind.Method),
                new JniCall(config, "setDialogButtonColor.(I)L" + config + ";", JniCallKind.Method),
                new JniCall(config, "setShowNotification.(Z)L" + config + ";", JniCallKind.Method),
                new JniCall(dm, "getInstance.(Landroid/content/Context;)L" + dm + ";", JniCallKind.StaticMethod),
                new JniCall(dm, "setApkName.(Ljava/lang/String;)L" + dm + ";", JniCallKind.Method),
                new JniCall(dm, "setApkUrl.(Ljava/lang/String;)L" + dm + ";", JniCallKind.Method),
                new JniCall(dm, "setSmallIcon.(I)L" + dm + ";", JniCallKind.Method),
                new JniCall(dm, "setApkVersionCode.(I)L" + dm + ";", JniCallKind.Method),
                new JniCall(dm, "setApkVersionName.(Ljava/lang/String;)L" + dm + ";", JniCallKind.Method),
                new JniCall(dm, "setApkDescription.(Ljava/lang/String;)L" + dm + ";", JniCallKind.Method),
                new JniCall(dm, "setConfiguration.(Lcom/dalvarix/appupdate/config/UpdateConfiguration;)L" + dm + ";", JniCallKind.Method),
                new JniCall(dm, "setShowNewerToast.(Z)L" + dm + ";", JniCallKind.Method),
                new JniCall(dm, "download.()V", JniCallKind.Method),
            };
            Assert.Equal(expected, CallsSince(before));
        }
    }
}
