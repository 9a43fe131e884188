/*
 * Registers a lookup with the runtime so a Java class name in the bound package can be mapped to
 * its managed binding type. The mapping table is built on the first lookup and then reused.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		static string[] package_com_tencent_tinker_lib_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{ "com/tencent/tinker/lib" },
					new Converter <string, Type> [] {
							lookup_com_tencent_tinker_lib_package
      		}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null) return null;
			// A null from the table lookup short-circuits to null; otherwise Type.GetType resolves
			// the managed type name that the table gave.
			return Type.GetType (t);
		}

		static Type lookup_com_tencent_tinker_lib_package (string klass)
		{
			if (package_com_tencent_tinker_lib_mappings == null) {
				package_com_tencent_tinker_lib_mappings = new string[]{
					"com/tencent/tinker/lib/IForeService$Stub:Com.Tencent.Tinker.Lib.ForeServiceStub",
				};
			}
			return Lookup (package_com_tencent_tinker_lib_mappings, klass);}}}
