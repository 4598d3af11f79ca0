/*
 * Wraps a Java ICallbackResult that has no managed peer so OnResult can be called from managed
 * code, and routes Java calls to onResult into a managed implementation through
 * n_OnResult_Ljava_lang_Object_. The result arrives as a plain Java.Lang.Object, so receivers cast
 * it themselves, as PushCallback in the example does.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Jpush.Android.Ups {
	[global::Android.Runtime.Register ("cn/jpush/android/ups/ICallbackResult", DoNotGenerateAcw=true)]
	internal class ICallbackResultInvoker : global::Java.Lang.Object, ICallbackResult {
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/jpush/android/ups/ICallbackResult", typeof (ICallbackResultInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class; it lives until Dispose and is
		/// where the onResult method id is looked up.
		/// </summary>
		IntPtr class_ref;

		public static new ICallbackResult GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICallbackResult> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked against the interface class, so any Java class implementing ICallbackResult
			// passes.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "cn.jpush.android.ups.ICallbackResult"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleted only if set and then zeroed, so disposing twice does not free the reference
			// twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICallbackResultInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onResult_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnResult_Ljava_lang_Object_Handler ()
		{
			if (cb_onResult_Ljava_lang_Object_ == null)
				cb_onResult_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Ljava_lang_Object_);
			return cb_onResult_Ljava_lang_Object_;
		}

		static void n_OnResult_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CN.Jpush.Android.Ups.ICallbackResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped without taking ownership of Java's reference; a peer already
			// registered for that object may come back instead of a new wrapper.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}
#pragma warning restore 0169

		IntPtr id_onResult_Ljava_lang_Object_;
		public unsafe void OnResult (global::Java.Lang.Object p0)
		{
			if (id_onResult_Ljava_lang_Object_ == IntPtr.Zero)
				id_onResult_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			// new JValue(p0) passes p0's JNI handle, so the Java side gets the same object, not a
			// copy.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onResult_Ljava_lang_Object_, __args);
		}
	}
}
