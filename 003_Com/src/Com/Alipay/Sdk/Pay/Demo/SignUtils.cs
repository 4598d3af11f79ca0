/*
 * Wraps a Java signing helper. Sign converts the content and key strings to JNI local references
 * and passes them, together with the rsa2 flag, to the Java static sign method. It returns the
 * resulting Java string as a managed string. Both string references are released in a finally
 * block, even if the Java call throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Alipay.Sdk.Pay.Demo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='SignUtils']"
	[global::Android.Runtime.Register ("com/alipay/sdk/pay/demo/SignUtils", DoNotGenerateAcw=true)]
	public class SignUtils : global::Java.Lang.Object {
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
		/// Lookup cache shared by the constructor and Sign; the Java class is resolved by its JNI
		/// name.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/alipay/sdk/pay/demo/SignUtils", typeof (SignUtils));

		/// <summary>
		/// Protected, unlike the internal constructors of the sealed classes, so subclasses can
		/// also be wrapped around an existing Java object.
		/// </summary>
		protected SignUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='SignUtils']/constructor[@name='SignUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SignUtils () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() matters here because the class is not sealed: a managed subclass gets
				// its own Java type created rather than this base one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.sdk.pay.demo']/class[@name='SignUtils']/method[@name='sign' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("sign", "(Ljava/lang/String;Ljava/lang/String;Z)Ljava/lang/String;", "")]
		public static unsafe string? Sign (string? content, string? privateKey, bool rsa2)
		{
			IntPtr native_content = global::Android.Runtime.JNIEnv.NewString (content);
			IntPtr native_privateKey = global::Android.Runtime.JNIEnv.NewString (privateKey);

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_content);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_privateKey);
				// The bool is passed as a JNI boolean, in the third position required by the Z at
				// the end of the descriptor.
				__args [2] = new global::Java.Interop.JniArgumentValue (rsa2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("sign.(Ljava/lang/String;Ljava/lang/String;Z)Ljava/lang/String;", __args);
				// TransferLocalRef makes GetString release the returned local reference after
				// copying the text into a managed string.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_content);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_privateKey);
			}
		}

	}
}
