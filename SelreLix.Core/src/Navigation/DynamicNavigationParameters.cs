namespace SelreLix.Core.Navigation
{
    /// <summary>
    /// What <see cref="DynamicNavigationParameters.type"/> does when navigated to.
    /// </summary>
    public enum DynamicPageType
    {
        /// <summary>Opens <see cref="DynamicNavigationParameters.url"/> in the web view page under its title.</summary>
        Web,
        /// <summary>Navigates to <see cref="DynamicNavigationParameters.url"/>, a navigation URI.</summary>
        Scheme,
        /// <summary>A popup showing <see cref="DynamicNavigationParameters.image"/>; tapping the picture answers it.</summary>
        Image,
        /// <summary>A popup showing the picture with a star rating and cancel and confirm buttons.</summary>
        Rating,
    }

    /// <summary>
    /// A navigation described by data from the server (a banner, an activity), read from JSON by its
    /// field names.
    /// </summary>
    public class DynamicNavigationParameters
    {
        /// <summary>A <see cref="DynamicPageType"/>, by its number.</summary>
        public int type { get; set; }

        public string title { get; set; }

        /// <summary>The web address for <see cref="DynamicPageType.Web"/>, the navigation URI for <see cref="DynamicPageType.Scheme"/>.</summary>
        public string url { get; set; }

        /// <summary>The picture a popup shows.</summary>
        public string image { get; set; }

        /// <summary>Names the server call that reports the user's answer to a popup.</summary>
        public string method { get; set; }
    }
}
