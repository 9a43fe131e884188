// Stands in for Prism's Prism.Navigation.INavigationParameters, NavigationParameters, NavigationMode and
// the GetNavigationMode extension (Prism.Forms 7.x): the values handed from one page to the next.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Prism.Navigation
{
    public enum NavigationMode
    {
        /// <summary>The page was just created by this navigation.</summary>
        New,
        /// <summary>The page shows again because the pages above it were removed.</summary>
        Back,
    }

    public interface INavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        void Add(string key, object value);

        T GetValue<T>(string key);

        bool TryGetValue<T>(string key, out T value);
    }

    public class NavigationParameters : INavigationParameters
    {
        private readonly List<KeyValuePair<string, object>> _entries = new List<KeyValuePair<string, object>>();

        /// <summary>Set by the navigation service; read through <see cref="NavigationParametersExtensions.GetNavigationMode"/>.</summary>
        internal NavigationMode NavigationMode { get; set; }

        public NavigationParameters()
        {
        }

        /// <summary>Reads a query such as "id=5&amp;name=a%20b" into string values.</summary>
        internal NavigationParameters(string query)
        {
            foreach (var pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                Add(Uri.UnescapeDataString(parts[0]), parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : null);
            }
        }

        public void Add(string key, object value) => _entries.Add(new KeyValuePair<string, object>(key, value));

        /// <summary>The first value under <paramref name="key"/>, converted to T; default when there is none.</summary>
        public T GetValue<T>(string key) => TryGetValue(key, out T value) ? value : default;

        public bool TryGetValue<T>(string key, out T value)
        {
            foreach (var entry in _entries)
            {
                if (entry.Key == key)
                {
                    value = entry.Value is T typed ? typed : (T)Convert.ChangeType(entry.Value, typeof(T));
                    return true;
                }
            }
            value = default;
            return false;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _entries.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public static class NavigationParametersExtensions
    {
        public static NavigationMode GetNavigationMode(this INavigationParameters parameters)
            => ((NavigationParameters)parameters).NavigationMode;
    }
}
