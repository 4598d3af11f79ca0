/*
 * Gives managed code a peer type for the Java class registered below, with two construction paths:
 * wrapping an existing handle, or creating a new Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Jpush.Android.Notifications {
	[global::Android.Runtime.Register ("cn/jpush/android/d/a", DoNotGenerateAcw=true)]
	public class PushReceiver : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/jpush/android/d/a", typeof (PushReceiver));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected PushReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe PushReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			if (Handle != IntPtr.Zero)
				return;
			try {
				// StartCreateInstance receives GetType(), so a managed subclass gets an instance
				// of its own Java type; together with FinishCreateInstance it allocates and
				// constructs the Java object.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
	}
}
