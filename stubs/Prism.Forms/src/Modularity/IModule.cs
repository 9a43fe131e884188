// Stands in for Prism's Prism.Modularity.IModule and InitializationMode (Prism.Core 7.x).
using Prism.Ioc;

namespace Prism.Modularity
{
    /// <summary>
    /// A module adds its types to the application container, then starts once they are all in.
    /// </summary>
    public interface IModule
    {
        void RegisterTypes(IContainerRegistry containerRegistry);

        void OnInitialized(IContainerProvider containerProvider);
    }

    public enum InitializationMode
    {
        /// <summary>The module is loaded while the application starts.</summary>
        WhenAvailable,
    }
}
