/*
 * Registers mappings from Java packages to managed types with the runtime; both arrays are empty
 * here, so no packages are added.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string [] {
				},
				new Converter<string, Type> [] {
				}
			);
		}

		static Type Lookup (string [] mappings, string javaType)
		{
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			return t == null ? null : Type.GetType (t);
		}
	}
}
