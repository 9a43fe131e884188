// Stands in for Prism's Prism.Modularity.IModuleCatalog and ModuleCatalog (Prism.Core 7.x): the list of
// modules the application fills in ConfigureModuleCatalog, and their loading.
using System;
using System.Collections.Generic;
using Prism.Ioc;

namespace Prism.Modularity
{
    public interface IModuleCatalog
    {
        IModuleCatalog AddModule<T>(InitializationMode mode) where T : IModule;
    }

    internal class ModuleCatalog : IModuleCatalog
    {
        private readonly List<Type> _modules = new List<Type>();

        /// <summary>WhenAvailable, the one mode there is, loads the module while the application starts.</summary>
        public IModuleCatalog AddModule<T>(InitializationMode mode) where T : IModule
        {
            _modules.Add(typeof(T));
            return this;
        }

        /// <summary>
        /// Builds each module through the container, in the order they were added, and lets it register
        /// its types and then start, one module after the other.
        /// </summary>
        internal void InitializeModules(IContainerExtension container)
        {
            foreach (var type in _modules)
            {
                var module = (IModule)container.Resolve(type);
                module.RegisterTypes(container);
                module.OnInitialized(container);
            }
        }
    }
}
