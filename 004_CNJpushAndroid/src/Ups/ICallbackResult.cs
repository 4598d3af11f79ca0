/*
 * Exposes a generic Java callback interface to .NET, so managed code can receive or implement
 * result callbacks from the Java library.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Jpush.Android.Ups
{

	[global::Android.Runtime.Register ("cn/jpush/android/ups/ICallbackResult", "", "CN.Jpush.Android.Ups.ICallbackResultInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
	public interface ICallbackResult : global::Android.Runtime.IJavaObject {
		// The Java type parameter R is erased to java.lang.Object in this signature, so the result
		// arrives untyped and callers must cast it.
		[Register ("onResult", "(Ljava/lang/Object;)V", "GetOnResult_Ljava_lang_Object_Handler:CN.Jpush.Android.Ups.ICallbackResultInvoker, LannoTro")]
		void OnResult (global::Java.Lang.Object p0);
	}
}
