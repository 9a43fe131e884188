#pragma warning disable 1591

using System;

namespace Java.Interop {
	internal partial class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
					},
					new Converter<string, Type>[]{
					}
			);
		}

		/// <summary>
		/// Returns null when no mapping matches javaType. Otherwise it loads the mapped type by its
		/// name.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null) {
				return null;
			} else {
				return Type.GetType (type);
			}
		}
	}
}

#pragma warning restore 1591
