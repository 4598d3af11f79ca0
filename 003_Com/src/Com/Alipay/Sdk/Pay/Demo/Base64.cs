/*
 * Gives managed code access to a Java Base64 class. Each static method turns its argument into a
 * JNI local reference and calls the Java static method through the shared _members table. It then
 * converts the Java result into a managed value and cleans up the argument reference in a finally
 * block. Decode goes from a string to a byte array, Encode goes from a byte array to a string, and
 * the conversion itself runs on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Alipay.Sdk.Pay.Demo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='Base64']"
	[global::Android.Runtime.Register ("com/alipay/sdk/pay/demo/Base64", DoNotGenerateAcw=true)]
	public sealed class Base64 : global::Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Created once when the type is initialized and shared by every member here. It binds to
		/// the Java class by its JNI name and looks up members by keys of the form name.descriptor,
		/// so a key that no longer matches the Java member fails at call time, not at compile time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/alipay/sdk/pay/demo/Base64", typeof (Base64));

		internal Base64 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='Base64']/constructor[@name='Base64' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Base64 () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so a second Java object
			// must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='Base64']/method[@name='decode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("decode", "(Ljava/lang/String;)[B", "")]
		public static unsafe byte[] Decode (string? encoded)
		{
			IntPtr native_encoded = global::Android.Runtime.JNIEnv.NewString (encoded);

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_encoded);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("decode.(Ljava/lang/String;)[B", __args);
				// TransferLocalRef lets GetArray free the returned local reference after the Java
				// byte[] has been turned into a managed array.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_encoded);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='Base64']/method[@name='encode' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("encode", "([B)Ljava/lang/String;", "")]
		public static unsafe string? Encode (byte[]? binaryData)
		{
			IntPtr native_binaryData = global::Android.Runtime.JNIEnv.NewArray (binaryData);

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_binaryData);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("encode.([B)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (binaryData != null) {
					// Copies the Java array back into binaryData after the call, so any change the
					// Java side made to it shows up in the caller's array; with a null argument
					// neither this copy nor the delete runs.
					global::Android.Runtime.JNIEnv.CopyArray (native_binaryData, binaryData);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_binaryData);
				}
			}
		}

	}
}
