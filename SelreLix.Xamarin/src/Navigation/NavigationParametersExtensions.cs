using Prism.Navigation;
using SelreLix.Core.Navigation;

namespace SelreLix.Xamarin.Navigation
{
    public static class NavigationParametersExtensions
    {
        /// <summary>
        /// Prism's parameters as the app's: the same values by key and the navigation mode. Where a
        /// key stands more than once, the first value is kept, as Prism's GetValue reads it.
        /// </summary>
        public static AppNavigationParameters Convert(this INavigationParameters parameters)
        {
            var result = new AppNavigationParameters
            {
                NavigationMode = parameters.GetNavigationMode() == NavigationMode.Back ? AppNavigationMode.Back : AppNavigationMode.New,
            };
            foreach (var entry in parameters)
            {
                if (!result.ContainsKey(entry.Key))
                {
                    result.Add(entry.Key, entry.Value);
                }
            }
            return result;
        }
    }
}
