// Stands in for the SDK jars on an app's class path: when the runtime stand-in loads this assembly, every Java-side
// replacement registers its classes by their JNI names.
using System.Runtime.CompilerServices;

namespace JavaSdk {
	static class ClassPath {
#pragma warning disable CA2255 // the runtime stand-in loads this assembly for its classes, as a VM loads a jar
		[ModuleInitializer]
		internal static void Load ()
		{
			Alipay.Define ();
			Bugly.Define ();
			JPush.Define ();
			TencentOpen.Define ();
		}
#pragma warning restore CA2255
	}
}
