// Stands in for Prism's PageNavigationRegistry (Prism.Forms 7.x): the page types reachable by name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prism.Navigation
{
    internal static class PageNavigationRegistry
    {
        private static readonly Dictionary<string, Type> _pages = new Dictionary<string, Type>();

        /// <summary>A later registration under the same name replaces the earlier one.</summary>
        internal static void Register(string name, Type pageType)
        {
            lock (_pages)
            {
                _pages[name] = pageType;
            }
        }

        /// <summary>The first name <paramref name="pageType"/> is registered under; its class name when it has none.</summary>
        internal static string GetPageName(Type pageType)
        {
            lock (_pages)
            {
                return _pages.FirstOrDefault(page => page.Value == pageType).Key ?? pageType.Name;
            }
        }

        internal static Type GetPageType(string name)
        {
            lock (_pages)
            {
                return _pages.TryGetValue(name, out var type) ? type : throw new InvalidOperationException($"No page is registered for navigation under the name '{name}'.");
            }
        }
    }
}
