// Stands in for Prism's Prism.Ioc.IContainerProvider (Prism.Core 7.x): the resolving side of the
// application container.
using System;

namespace Prism.Ioc
{
    public interface IContainerProvider
    {
        object Resolve(Type type);

        /// <summary>
        /// Resolves <paramref name="type"/>, using the given instances for any dependency of those
        /// types anywhere in the graph built for this call.
        /// </summary>
        object Resolve(Type type, params (Type Type, object Instance)[] parameters);
    }

    /// <summary>Both sides of the container, as the application holds it.</summary>
    public interface IContainerExtension : IContainerRegistry, IContainerProvider
    {
    }
}
