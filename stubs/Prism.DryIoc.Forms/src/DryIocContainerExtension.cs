// Stands in for Prism.DryIoc.Forms' DryIocContainerExtension and the DryIoc container behind it (7.x):
// a small container that keeps registrations by type and builds objects by constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Prism.Ioc;

namespace Prism.DryIoc
{
    public class DryIocContainerExtension : IContainerExtension
    {
        private class Registration
        {
            public Type ImplementationType;
            public Func<object> Factory;
            public bool IsSingleton;
            public object Instance;
            public bool HasInstance;
        }

        private readonly Dictionary<Type, Registration> _registrations = new Dictionary<Type, Registration>();

        public IContainerRegistry RegisterInstance(Type type, object instance)
            => Add(type, new Registration { IsSingleton = true, Instance = instance, HasInstance = true });

        public IContainerRegistry RegisterSingleton(Type from, Type to)
            => Add(from, new Registration { ImplementationType = to, IsSingleton = true });

        public IContainerRegistry RegisterSingleton(Type type, Func<object> factory)
            => Add(type, new Registration { Factory = factory, IsSingleton = true });

        public IContainerRegistry Register(Type from, Type to)
            => Add(from, new Registration { ImplementationType = to });

        public object Resolve(Type type) => Resolve(type, new (Type, object)[0]);

        /// <summary>
        /// An overridden type gets the given instance; a registered type follows its registration; any
        /// other concrete class asked for here is built. Building takes the public constructor with the
        /// most parameters that are all overridden, registered or optional, so an unregistered class is
        /// never made up as a dependency (NavigationPage gets its empty constructor, not a blank root).
        /// </summary>
        public object Resolve(Type type, params (Type Type, object Instance)[] parameters)
        {
            foreach (var parameter in parameters)
            {
                if (parameter.Type == type)
                {
                    return parameter.Instance;
                }
            }

            Registration registration;
            lock (_registrations)
            {
                _registrations.TryGetValue(type, out registration);
            }
            if (registration == null)
            {
                if (!IsConstructible(type))
                {
                    throw new InvalidOperationException($"{type.FullName} is not registered in the container.");
                }
                return Construct(type, parameters);
            }
            if (!registration.IsSingleton)
            {
                return Construct(registration.ImplementationType, parameters);
            }
            lock (registration)
            {
                if (!registration.HasInstance)
                {
                    // Built without the caller's overrides, so a shared object never keeps one page's services.
                    registration.Instance = registration.Factory != null ? registration.Factory() : Construct(registration.ImplementationType, new (Type, object)[0]);
                    registration.HasInstance = true;
                }
                return registration.Instance;
            }
        }

        private IContainerRegistry Add(Type type, Registration registration)
        {
            lock (_registrations)
            {
                _registrations[type] = registration;
            }
            return this;
        }

        private object Construct(Type type, (Type Type, object Instance)[] parameters)
        {
            var constructor = type.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault(c => c.GetParameters().All(p => p.HasDefaultValue || IsKnown(p.ParameterType, parameters)))
                ?? throw new InvalidOperationException($"{type.FullName} has no public constructor whose parameters the container can supply.");
            var arguments = constructor.GetParameters()
                .Select(p => IsKnown(p.ParameterType, parameters) ? Resolve(p.ParameterType, parameters) : p.DefaultValue)
                .ToArray();
            return constructor.Invoke(BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }

        private bool IsKnown(Type type, (Type Type, object Instance)[] parameters)
        {
            lock (_registrations)
            {
                return parameters.Any(p => p.Type == type) || _registrations.ContainsKey(type);
            }
        }

        private static bool IsConstructible(Type type)
            => type.IsClass && !type.IsAbstract && type != typeof(string) && !type.ContainsGenericParameters;
    }
}
