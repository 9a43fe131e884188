/*
 * Static Activity helpers for full-screen, kiosk-style Android screens: they measure the status
 * bar and soft-button bar, hide the system navigation UI, cover a band of the screen with a
 * DisableViewGroup overlay window, and pin font scale and density. Each method is independent and
 * shares no state. Several check Build.VERSION.SdkInt first, because the platform calls they use
 * only exist from a given API level. Failed lookups give 0, or -1 for the density probe, and do
 * not throw.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using SelreLix.Core;
using SelreLix.Droid.Controls;
using Java.Lang.Reflect;

namespace SelreLix.Droid
{
    public static class ActivityExtensions
    {
        /// <summary>
        /// Creates the disable view group.
        /// </summary>
        /// <param name="activity">Activity.</param>
        /// <param name="gravity">Gravity.</param>
        /// <param name="height">Height.</param>
        /// <param name="windowService">Window service.</param>
        public static void CreateDisableViewGroup(this Activity activity, GravityFlags gravity, int height, string windowService)
        {
            // The caller passes in the system-service name, which is then cast to IWindowManager.
            // The application context is used, not the activity itself.
            var manager = activity.ApplicationContext.GetSystemService(windowService).JavaCast<IWindowManager>();
            // The window is not focusable and not touch-modal, so touches outside the Height band
            // fall through to the windows below. Gravity sets which edge the full-width band is
            // attached to.
            WindowManagerLayoutParams localLayoutParams = new WindowManagerLayoutParams
            {
                Type = WindowManagerTypes.SystemError,
                Flags = WindowManagerFlags.NotFocusable | WindowManagerFlags.NotTouchModal | WindowManagerFlags.LayoutInScreen,
                Width = WindowManagerLayoutParams.MatchParent,
                Height = height,
                Gravity = gravity,
                Format = Android.Graphics.Format.Transparent,
            };
            DisableViewGroup disableGroup = new DisableViewGroup(activity);
            // No reference to the added view is kept or returned.
            manager.AddView(disableGroup, localLayoutParams);
        }

        /// <summary>
        /// Gets the height of the status bar.
        /// </summary>
        /// <returns>The status bar height.</returns>
        /// <param name="activity">Activity.</param>
        public static int GetStatusBarHeight(this Activity activity)
        {
            int result = 0;
            // GetIdentifier returns 0 when the platform has no such dimension resource. In that
            // case the method returns 0.
            int resourceId = activity.Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = activity.Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }

        /// <summary>
        /// Gets the height of the soft buttons bar.
        /// </summary>
        /// <returns>The soft buttons bar height.</returns>
        /// <param name="activity">Activity.</param>
        public static int GetSoftButtonsBarHeight(this Activity activity)
        {
            // GetRealMetrics needs API 17, so older devices always report 0.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1)
            {
                var metrics = new Android.Util.DisplayMetrics();
                activity.WindowManager.DefaultDisplay.GetMetrics(metrics);
                int usableHeight = metrics.HeightPixels;
                // The same DisplayMetrics object is filled again by this call, so the usable
                // height must be read before it. For example, a real height of 1920 and a usable
                // height of 1794 give 126.
                activity.WindowManager.DefaultDisplay.GetRealMetrics(metrics);
                int realHeight = metrics.HeightPixels;
                // When there is no bar, or the usable area is not smaller than the real one, the
                // method falls through and returns 0.
                if (realHeight > usableHeight)
                    return realHeight - usableHeight;
            }
            return 0;
        }

        /// <summary>
        /// Hides the bottom user interface menu.
        /// </summary>
        /// <param name="activity">Activity.</param>
        /// <param name="listener">Listener.</param>
        /// <param name="uiOptions">User interface options.</param>
        public static void HideBottomUIMenu(this Activity activity, View.IOnSystemUiVisibilityChangeListener listener, SystemUiFlags uiOptions)
        {
            //隐藏虚拟按键，并且全屏
            if ((int)Build.VERSION.SdkInt > 11 && (int)Build.VERSION.SdkInt < 19)
            { // lower api
                // This branch covers API 12–18, where a fixed visibility value is written and no
                // listener is attached. API 11 and below do nothing.
                View v = activity.Window.DecorView;
                v.SystemUiVisibility = (StatusBarVisibility)8;
            }
            else if ((int)Build.VERSION.SdkInt >= 19)
            {
                //for new api versions.
                View decorView = activity.Window.DecorView;
                // From API 19 the caller's flags are applied, and the listener is registered so
                // the caller can react when the system UI becomes visible again.
                decorView.SystemUiVisibility = uiOptions;
                decorView.SetOnSystemUiVisibilityChangeListener(listener);
            }
        }

        /// <summary>
        /// Fixs the display dpi change.
        /// </summary>
        /// <param name="res">Res.</param>
        public static Resources DisabledDisplayDpiChange(Resources res)
        {
            Configuration config = res.Configuration;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
            {
                // Android7.0
                if (res.Configuration.FontScale != 1)
                {
                    config.FontScale = 1;
                }
                // On API 24 and later, the density is reset to the device's stable density and the
                // configuration is always updated, even when the font scale was already 1.
                config.DensityDpi = Android.Util.DisplayMetrics.DensityDeviceStable;
                res.UpdateConfiguration(config, res.DisplayMetrics);
            }
            else
            {
                // Below API 24, the configuration is updated only when the font scale actually
                // changed.
                if (res.Configuration.FontScale != 1)
                {
                    config.FontScale = 1;
                    res.UpdateConfiguration(config, res.DisplayMetrics);
                }
            }
            return res;
        }

        /// <summary>
        /// Android7.1.2 MIUI9 Scale with系统bug fix
        /// </summary>
        public static int GetDefaultDisplayDensity()
        {
            try
            {
                // Reflection is used on hidden framework classes. Any Java exception, such as a
                // missing class or method, is caught below.
                var cls = Java.Lang.Class.ForName("android.view.WindowManagerGlobal");
                var mGetWindowManagerService = cls.GetMethod("getWindowManagerService");
                mGetWindowManagerService.Accessible = true;
                // getWindowManagerService is invoked with the Class object as its receiver.
                var iwm = mGetWindowManagerService.Invoke(cls);
                var mGetInitialDisplayDensity = iwm.Class.GetMethod("getInitialDisplayDensity", Java.Lang.Integer.Type);
                mGetInitialDisplayDensity.Accessible = true;
                // The argument 0 is the display id passed to getInitialDisplayDensity.
                var densityDpi = mGetInitialDisplayDensity.Invoke(iwm, 0);
                return (int)densityDpi;
            }
            catch (Java.Lang.Exception e)
            {
                e.PrintStackTrace();
                // -1 tells the caller that the density could not be read.
                return -1;
            }
        }
    }
}
