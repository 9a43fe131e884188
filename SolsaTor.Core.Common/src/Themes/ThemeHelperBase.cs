/*
 * Theme selection shared by platform-specific helpers. Subclasses supply storage for the current
 * theme, mode and switch times, read the system theme and apply resources. InitInner picks a
 * starting theme from the mode and always applies resources. ChangeTheme and SwitchTheme apply
 * resources only when the requested theme differs from the current one.
 */
using System;

namespace SolsaTor.Core.Common.Themes
{
    public enum AppTheme
    {
        /// <summary>
        /// InitInner in WithApp mode treats this value as the cue to pick a theme by time of day.
        /// </summary>
        Unspecified,
        Light,
        Dark
    }

    public enum ChangeThemeMode
    {
        /// <summary>
        /// 跟随系统
        /// </summary>
        WithOS,

        /// <summary>
        /// 跟随应用
        /// </summary>
        WithApp,

        /// <summary>
        /// 手动切换
        /// </summary>
        Manual
    }

    public abstract class ThemeHelperBase
    {
        public abstract AppTheme CurrentTheme { get; set; }
        public abstract ChangeThemeMode ChangeThemeMode { get; set; }

        /// <summary>
        /// 浅色主题启动时间
        /// </summary>
        public abstract TimeSpan LightThemeTime { get; set; }

        /// <summary>
        /// 深色主题启动时间
        /// </summary>
        public abstract TimeSpan DarkThemeTime { get; set; }

        protected abstract AppTheme GetSystemTheme();
        protected abstract void UpdateThemeResource();
        protected void InitInner()
        {
            // Manual mode, and WithApp with a theme already stored, keep CurrentTheme unchanged
            // and only reapply resources.
            switch (ChangeThemeMode)
            {
                case ChangeThemeMode.WithOS:
                    CurrentTheme = GetSystemTheme();
                    break;
                case ChangeThemeMode.WithApp:
                    if (CurrentTheme == AppTheme.Unspecified)
                    {
                        TimeSpan now = DateTime.Now.TimeOfDay;
                        // Light covers the span from LightThemeTime up to, but not including,
                        // DarkThemeTime. With 07:00 and 19:00, 12:00 gives Light, while 20:00 or
                        // 06:00 gives Dark. If LightThemeTime is not earlier than DarkThemeTime,
                        // Dark is always chosen.
                        if (now >= LightThemeTime && now < DarkThemeTime)
                            CurrentTheme = AppTheme.Light;
                        else
                            CurrentTheme = AppTheme.Dark;
                    }
                    break;
            }

            UpdateThemeResource();
        }

        /// <summary>
        /// 切换主题
        /// </summary>
        public void SwitchTheme()
        {
            // Any theme other than Dark, including Unspecified, switches to Dark.
            ChangeTheme(CurrentTheme == AppTheme.Dark ? AppTheme.Light : AppTheme.Dark);
        }

        /// <summary>
        /// 切换主题
        /// </summary>
        /// <param name="theme"></param>
        public void ChangeTheme(AppTheme theme)
        {
            // Requesting the theme already in effect returns without reapplying resources.
            // Unspecified never matches here, so it is always stored and applied.
            if (theme == AppTheme.Light && CurrentTheme == AppTheme.Light ||
                theme == AppTheme.Dark && CurrentTheme == AppTheme.Dark)
                return;

            CurrentTheme = theme;
            UpdateThemeResource();
        }
    }
}
