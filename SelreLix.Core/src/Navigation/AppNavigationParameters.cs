using System.Collections.Generic;

namespace SelreLix.Core.Navigation
{
    public enum AppNavigationMode
    {
        /// <summary>The page receiving the parameters was just created by this navigation.</summary>
        New,
        /// <summary>The page shows again because the pages above it were removed.</summary>
        Back,
    }

    /// <summary>
    /// The values handed from one page to the next, by key.
    /// </summary>
    public class AppNavigationParameters : Dictionary<string, object>
    {
        /// <summary>Set by navigation for the page receiving these parameters.</summary>
        public AppNavigationMode NavigationMode { get; set; }

        /// <summary>The value under <paramref name="key"/>, converted to T; default when there is none.</summary>
        public T GetValue<T>(string key) => TryGetValue(key, out T value) ? value : default;

        /// <summary>
        /// The value under <paramref name="key"/> as T; a value of another type (such as the text of
        /// a URI query) is converted.
        /// </summary>
        public bool TryGetValue<T>(string key, out T value)
        {
            if (base.TryGetValue(key, out object entry))
            {
                value = entry is T typed ? typed : (T)System.Convert.ChangeType(entry, typeof(T));
                return true;
            }
            value = default;
            return false;
        }
    }
}
