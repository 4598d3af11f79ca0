/*
 * Binds a managed Dialog subclass to a Java dialog class through JNI, so C# code can create it,
 * read and write its WebChromeClient field, and override its abstract string callback. Every call,
 * field access and type lookup goes through the shared static _members table. Java calls to the
 * abstract method reach HandleMessage through a cached native delegate that first turns the raw
 * JNI handles into managed objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Open {
	[Register ("com/tencent/open/b", DoNotGenerateAcw=true)]
	public abstract class OpenHandler : global::Android.App.Dialog {
		static Delegate? cb_a_Ljava_lang_String_;

		internal static new IntPtr class_ref {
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

		protected OpenHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;I)V", "")]
		public unsafe OpenHandler (global::Android.Content.Context? context, int theme) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java peer is already attached, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue (theme);
				// GetType() makes a managed subclass get its own Java type; the handle is stored
				// before FinishCreateInstance so that step runs on this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;I)V", this, __args);
			} finally {
			}
		}

		[Register ("b")]
		protected global::Android.Webkit.WebChromeClient? ChromeClient {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("b.Landroid/webkit/WebChromeClient;", this);
				return global::Java.Lang.Object.GetObject<global::Android.Webkit.WebChromeClient> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A null value gives IntPtr.Zero; the local reference exists only for the write
				// and is deleted in finally even if SetValue throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("b.Landroid/webkit/WebChromeClient;", this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetA_Ljava_lang_String_Handler ()
		{
			// Built on first request and reused for every later registration.
			if (cb_a_Ljava_lang_String_ == null)
				cb_a_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_A_Ljava_lang_String_);
			return cb_a_Ljava_lang_String_;
		}

		static void n_A_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			// DoNotTransfer because these references belong to the calling JNI frame, not to the
			// managed objects.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.OpenHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleMessage (message);
		}

		[Register ("a", "(Ljava/lang/String;)V", "GetA_Ljava_lang_String_Handler")]
		protected abstract void HandleMessage (string? message);

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/open/b", typeof (OpenHandler));
	}
}
