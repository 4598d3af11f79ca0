/*
 * Lets managed code call a Java object that implements IA but has no managed peer class. The
 * constructor checks the object's type and keeps a global reference to its runtime class.
 * SetNativeIsAppForeground looks up the Java method on that class once and calls it.
 * n_SetNativeIsAppForeground_Z routes calls arriving from Java to the managed implementation, and
 * Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Crashreport {
	[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/a", DoNotGenerateAcw=true)]
	internal class IAInvoker : global::Java.Lang.Object, IA {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/crashreport/a", typeof (IAInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Uses the object's runtime class held in class_ref rather than the interface's class.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new IA GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IA> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base-constructor call, so a handle of the wrong type throws before
			// any peer is set up.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.tencent.bugly.crashreport.a"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing makes a second Dispose skip the delete.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A local reference is valid only during the current native call, so it is promoted to
			// a global one, which Dispose deletes, and the local is freed at once.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setNativeIsAppForeground_Z;
#pragma warning disable 0169
		static Delegate GetSetNativeIsAppForeground_ZHandler ()
		{
			if (cb_setNativeIsAppForeground_Z == null)
				cb_setNativeIsAppForeground_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_SetNativeIsAppForeground_Z);
			return cb_setNativeIsAppForeground_Z;
		}

		static bool n_SetNativeIsAppForeground_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.IA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetNativeIsAppForeground (p0);
		}
#pragma warning restore 0169

		IntPtr id_setNativeIsAppForeground_Z;
		public unsafe bool SetNativeIsAppForeground (bool p0)
		{
			// The id is looked up once per instance on class_ref and reused; (Z)Z is the JNI
			// signature for taking and returning a boolean.
			if (id_setNativeIsAppForeground_Z == IntPtr.Zero)
				id_setNativeIsAppForeground_Z = JNIEnv.GetMethodID (class_ref, "setNativeIsAppForeground", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_setNativeIsAppForeground_Z, __args);
		}
	}
}
