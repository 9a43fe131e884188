// Stands in for Prism's Prism.Ioc.IContainerRegistry (Prism.Core 7.x): the registration side of the
// application container, written from the calls the program makes.
using System;

namespace Prism.Ioc
{
    public interface IContainerRegistry
    {
        /// <summary>Every resolve of <paramref name="type"/> returns <paramref name="instance"/>.</summary>
        IContainerRegistry RegisterInstance(Type type, object instance);

        /// <summary>The first resolve builds <paramref name="to"/>; later resolves return that same object.</summary>
        IContainerRegistry RegisterSingleton(Type from, Type to);

        /// <summary>The first resolve calls <paramref name="factory"/>; later resolves return its result.</summary>
        IContainerRegistry RegisterSingleton(Type type, Func<object> factory);

        /// <summary>Every resolve builds a new <paramref name="to"/>.</summary>
        IContainerRegistry Register(Type from, Type to);
    }
}
