/*
 * Registers Java-to-managed type mappings with the runtime. The registration here passes two empty
 * arrays, so it adds no package mappings.
 */
namespace Java.Interop {
	internal class __TypeRegistrations {
		
		public static void RegisterPackages()
		{
			TypeManager.RegisterPackages(new string[]{}, new System.Converter<string, System.Type>[]{});
		}
		
		static System.Type Lookup (string[] mappings, string javaType)
		{
			// Returns null if the Java name has no mapping. Otherwise the mapped name is loaded by
			// Type.GetType.
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null)
				return null;
			return System.Type.GetType (type);
		}
	}
}
