using System;

namespace CN.Jpush.Android.Notifications {
	// Marshal shapes of the Java-to-managed callbacks in PushMessage: (JNIEnv, this) returning a reference, and
	// (JNIEnv, this, reference) returning void.
	[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
	delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
	[global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
	delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
}
