/*
 * Event announcing a theme change; the constructor stores the chosen AppTheme, which can still be
 * set afterwards.
 */
using SelreLix.Core.Events;

namespace SolsaTor.Core.Common.Themes
{
    public class ThemeChangedEvent : EventBase
    {
        /// <summary>
        /// 主题
        /// </summary>
        public AppTheme Theme { get; set; }

        public ThemeChangedEvent(AppTheme theme)
        {
            Theme = theme;
        }
    }
}
