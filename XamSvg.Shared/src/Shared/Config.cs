using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace XamSvg.Shared
{
	/// <summary>
	/// XamSvg system configuration
	/// </summary>
	public static class Config
	{
		private static readonly object lockObject = new object ();
		private static readonly List<Assembly> resourceAssemblies = new List<Assembly> ();
		/// <summary>
		/// Returns the live list rather than a copy, so readers do not take the lock that writers
		/// use.
		/// </summary>
		internal static List<Assembly> GetResourceAssemblies () => resourceAssemblies;


        /// <summary>
        /// use AddResourceAssembly
        /// </summary>
        [Obsolete ("Use AddResourceAssembly instead")]
        public static Assembly ResourceAssembly
		{
			set
			{
				// A null assignment is ignored; a property with only a setter cannot be read back.
				if (value != null)
				{
					AddResourceAssembly(value);
				}
			}
		}

		/// <summary>
		/// Assembly is referenced from Asset Provider.
		/// when need to add resources(ex. via nuget), Add assembly which is included resource.
		/// </summary>
		/// <param name="assemblies">resource embedded assemblies</param>
		public static void AddResourceAssembly (params Assembly [] assemblies)
		{
			// The lock and Contains check keep each assembly listed once, in the order it was
			// first added.
			lock (lockObject)
			{
				foreach (var assembly in assemblies)
				{
					if (!GetResourceAssemblies ().Contains (assembly))
					{
						GetResourceAssemblies ().Add (assembly);
					}
				}
			}
		}

		/// <summary>
		/// Assembly is referenced from Asset Provider.
		/// </summary>
		/// <param name="types"></param>
		public static void AddResourceAssembly (params Type [] types)
		{
			// Each type stands for the assembly that declares it; several types from one assembly
			// add it only once.
			var assemblies = types.Select(t => t.GetTypeInfo().Assembly).ToList ();
			lock (lockObject)
			{
				foreach (var assembly in assemblies)
				{
					if (!GetResourceAssemblies ().Contains (assembly))
					{
						GetResourceAssemblies ().Add (assembly);
					}
				}
			}
		}


		static string? license;

		/// <summary>
		/// For svg licensing
		/// </summary>
		public static string? License
		{
			get => license;
			set => license = value;
		}

		static ILogger? nativeLogger;
		public static ILogger NativeLogger
		{
			// Callers always get a logger; HasNativeLogger tells whether one was actually set.
			get => nativeLogger ?? NullLogger.Instance;
			set => nativeLogger = value;
		}
		public static bool HasNativeLogger => nativeLogger != null;
	}
}
