/*
 * Binds a Java helper with four static methods that work with string-to-string parameter maps.
 * BuildOrderParamMap and BuildAuthInfoMap return managed dictionaries over Java maps. Such a map
 * can then be passed to BuildOrderParam, which returns a string, and to GetSign, which takes the
 * map together with a key string and the rsa2 flag and returns a string. Every method follows the
 * same steps: it creates local references for its arguments, calls the Java static method by its
 * name.descriptor key through _members, converts the result, and deletes the argument references
 * in finally.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Alipay.Sdk.Pay.Demo.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.alipay.sdk.pay.demo.util']/class[@name='OrderInfoUtil2_0']"
	[global::Android.Runtime.Register ("com/alipay/sdk/pay/demo/util/OrderInfoUtil2_0", DoNotGenerateAcw=true)]
	public class OrderInfoUtil2_0 : global::Java.Lang.Object {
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
		/// Created at type initialization and shared by every method below. It caches Java member
		/// IDs by key, so each key must stay identical to the Java name and signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/alipay/sdk/pay/demo/util/OrderInfoUtil2_0", typeof (OrderInfoUtil2_0));

		/// <summary>
		/// Protected so the runtime and subclasses can wrap an existing Java object; transfer
		/// decides who owns javaReference.
		/// </summary>
		protected OrderInfoUtil2_0 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.alipay.sdk.pay.demo.util']/class[@name='OrderInfoUtil2_0']/constructor[@name='OrderInfoUtil2_0' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OrderInfoUtil2_0 () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached, which avoids creating a second
			// Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass create its own Java type instead of
				// this one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.sdk.pay.demo.util']/class[@name='OrderInfoUtil2_0']/method[@name='buildAuthInfoMap' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean']]"
		[global::Android.Runtime.Register ("buildAuthInfoMap", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, string> BuildAuthInfoMap (string? pid, string? app_id, string? target_id, bool rsa2)
		{
			// Each string becomes its own local reference, and all three are freed in the finally
			// block once the call returns or throws.
			IntPtr native_pid = global::Android.Runtime.JNIEnv.NewString (pid);
			IntPtr native_app_id = global::Android.Runtime.JNIEnv.NewString (app_id);
			IntPtr native_target_id = global::Android.Runtime.JNIEnv.NewString (target_id);

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_pid);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_app_id);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_target_id);
				// Arguments must stay in the descriptor's order: three strings, then the boolean
				// rsa2.
				__args [3] = new global::Java.Interop.JniArgumentValue (rsa2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("buildAuthInfoMap.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)Ljava/util/Map;", __args);
				// FromJniHandle takes ownership of the returned Map reference and exposes it as an
				// IDictionary<string, string>.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pid);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_app_id);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_target_id);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.sdk.pay.demo.util']/class[@name='OrderInfoUtil2_0']/method[@name='buildOrderParam' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("buildOrderParam", "(Ljava/util/Map;)Ljava/lang/String;", "")]
		public static unsafe string? BuildOrderParam (global::System.Collections.Generic.IDictionary<string, string>? map)
		{
			// ToLocalJniHandle turns the managed dictionary into a Java Map local reference that
			// the Java method can receive; that reference is deleted in finally after the call.
			IntPtr native_map = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (map);

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_map);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("buildOrderParam.(Ljava/util/Map;)Ljava/lang/String;", __args);
				// The returned Java string is converted into managed form and its local reference
				// is released.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_map);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.sdk.pay.demo.util']/class[@name='OrderInfoUtil2_0']/method[@name='buildOrderParamMap' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("buildOrderParamMap", "(Ljava/lang/String;Z)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, string> BuildOrderParamMap (string? app_id, bool rsa2)
		{
			// The app_id string and the rsa2 flag are the only inputs; the whole map comes back
			// from the Java side.
			IntPtr native_app_id = global::Android.Runtime.JNIEnv.NewString (app_id);

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_app_id);
				__args [1] = new global::Java.Interop.JniArgumentValue (rsa2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("buildOrderParamMap.(Ljava/lang/String;Z)Ljava/util/Map;", __args);
				// Same conversion as in BuildAuthInfoMap: the wrapper takes ownership of the
				// returned Map reference.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_app_id);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.sdk.pay.demo.util']/class[@name='OrderInfoUtil2_0']/method[@name='getSign' and count(parameter)=3 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("getSign", "(Ljava/util/Map;Ljava/lang/String;Z)Ljava/lang/String;", "")]
		public static unsafe string? GetSign (global::System.Collections.Generic.IDictionary<string, string>? map, string? rsaKey, bool rsa2)
		{
			// The map and the key become two separate local references, both released in finally.
			// A dictionary from BuildOrderParamMap or BuildAuthInfoMap can be passed here.
			IntPtr native_map = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (map);
			IntPtr native_rsaKey = global::Android.Runtime.JNIEnv.NewString (rsaKey);

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_map);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_rsaKey);
				// rsa2 is the last argument, matching the Z at the end of the descriptor.
				__args [2] = new global::Java.Interop.JniArgumentValue (rsa2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getSign.(Ljava/util/Map;Ljava/lang/String;Z)Ljava/lang/String;", __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_map);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_rsaKey);
			}
		}

	}
}
