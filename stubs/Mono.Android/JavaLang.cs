// Stand-in for the bound JDK and Android types of Mono.Android that the binding libraries use: Java.Lang.Object
// (the managed peer of a Java object: handle ownership, peer lookup, GetObject wrapping), String, Integer, Thread,
// Throwable, Java.IO.File, Java.Util.IMap, Android.Content.Context, Android.App.Dialog, Android.Webkit.WebChromeClient.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;
using Jni;

namespace Java.Lang {
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		IntPtr handle;

		/// <summary>A managed type made from Java.Lang.Object: creates its Java object (of its generated class).</summary>
		public Object ()
		{
			var c = Vm.ClassFor (GetType ());
			var o = new JObject (c);
			SetHandle (Vm.NewRef (o, false), JniHandleOwnership.TransferLocalRef);
			Vm.Construct (c, "()V", o, System.Array.Empty<object> ());
		}

		protected Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;
		/// <summary>
		/// The reference is always reported as Global here, whereas Mono.Android reports the kind
		/// of reference the peer currently holds, which can be a weak global one.
		/// </summary>
		public JniObjectReference PeerReference => new JniObjectReference (handle, JniObjectReferenceType.Global);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		/// <summary>Keeps a global reference of its own (taking over or freeing the one given) and becomes the
		/// object's peer, so Java's calls on it reach this instance.</summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			var o = Vm.Deref (value);
			if (o == null)
				return;
			handle = transfer == JniHandleOwnership.TransferGlobalRef ? value : Vm.NewRef (o, true);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				Vm.DeleteRef (value, false);
			o.Peer ??= this;
		}

		/// <summary>
		/// This stub's Object has no finalizer, so a peer that is never disposed keeps its global
		/// reference, unlike Mono.Android's Object, whose finalizer lets it be released.
		/// </summary>
		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		/// <summary>
		/// Here this method itself unlinks the peer and deletes the global reference, so a subclass
		/// override that skips the base call keeps both; in Mono.Android this method has an empty
		/// body and the runtime releases the handle.
		/// </summary>
		protected virtual void Dispose (bool disposing)
		{
			if (handle == IntPtr.Zero)
				return;
			var o = Vm.Deref (handle);
			if (o.Peer == this)
				o.Peer = null;
			Vm.DeleteRef (handle, true);
			handle = IntPtr.Zero;
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => (T) GetObject (handle, transfer, typeof (T));
		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T> (handle, transfer);

		/// <summary>The object's peer when it is of the asked type, else a new wrapper (see Vm.WrapperType).</summary>
		public static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			var o = Vm.Deref (handle);
			if (o == null)
				return null;
			if (type.IsInstanceOfType (o.Peer)) {
				if (transfer != JniHandleOwnership.DoNotTransfer)
					Vm.DeleteRef (handle, transfer == JniHandleOwnership.TransferGlobalRef);
				return o.Peer;
			}
			return Activator.CreateInstance (Vm.WrapperType (o.Class, type), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
				null, new object [] { handle, transfer }, null);
		}

		public override string ToString () => handle == IntPtr.Zero ? base.ToString () : Vm.Deref (handle).ToString ();
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object {
		String (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public String (string value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) => SetHandle (JNIEnv.NewString (value), JniHandleOwnership.TransferLocalRef);
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object {
		Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public Integer (int value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) => SetHandle (Vm.NewRef (Vm.ToJava (value), false), JniHandleOwnership.TransferLocalRef);
		public int IntValue () => (int) Vm.Deref (Handle).Value;
	}

	[Register ("java/lang/Thread", DoNotGenerateAcw = true)]
	public class Thread : Object {
		protected Thread (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	/// <summary>As in Mono.Android, a Java exception seen from managed code: an Exception that has a Java object.</summary>
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : Exception, IJavaObject {
		public Throwable (string message) : base (message) => Handle = Vm.NewRef (new JObject (Vm.FindClass ("java/lang/Throwable"), message), true);
		public IntPtr Handle { get; private set; }
		public void Dispose ()
		{
			Vm.DeleteRef (Handle, true);
			Handle = IntPtr.Zero;
		}
	}
}

namespace Java.IO {
	[Register ("java/io/Serializable", "", "")]
	public interface ISerializable : IJavaObject { }

	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object, ISerializable {
		protected File (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public File (string path) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			=> SetHandle (Vm.NewRef (Vm.New (Vm.FindClass ("java/io/File"), "(Ljava/lang/String;)V", Vm.NewString (path)), false), JniHandleOwnership.TransferLocalRef);
		public string Path => (string) Vm.Deref (Handle).Value;
	}
}

namespace Java.Util {
	[Register ("java/util/Map", "", "Java.Util.IMapInvoker")]
	public interface IMap : IJavaObject { }

	[Register ("java/util/Map", DoNotGenerateAcw = true)]
	internal sealed class IMapInvoker : Java.Lang.Object, IMap {
		public IMapInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Android.Content {
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : Java.Lang.Object {
		/// <summary>
		/// Context can be created directly in this stub, unlike Mono.Android, where it is an
		/// abstract class.
		/// </summary>
		public Context () { }
		protected Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Android.App {
	[Register ("android/app/Dialog", DoNotGenerateAcw = true)]
	public class Dialog : Java.Lang.Object {
		protected Dialog (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace Android.Webkit {
	[Register ("android/webkit/WebChromeClient", DoNotGenerateAcw = true)]
	public class WebChromeClient : Java.Lang.Object {
		public WebChromeClient () { }
		protected WebChromeClient (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
