/*
 * Wraps three Java classes of a logging package so managed code can create them and call them
 * through JNI. Each wrapper method packs its arguments into JniArgumentValue slots and calls the
 * Java member named by a "name.signature" id string through the class's static _members table. It
 * then turns the returned local reference into a managed value and frees it. LogFileWriter also
 * lets Java reach managed overrides: each virtual method names a Get…Handler in its Register
 * attribute, and that handler builds a delegate to a static n_… method, which finds the managed
 * peer and calls the virtual method. TraceLevel only carries integer constants.
 */
using Android.Runtime;
using System;
using Java.Interop;

#pragma warning disable CA1416 // This call site is reachable on all platforms. 'Method' is unsupported on: 'ios', 'maccatalyst', 'tvos'
#pragma warning disable CA1422 // This call site is reachable on all platforms. 'Method' is unsupported on: 'ios', 'maccatalyst', 'tvos'

namespace Com.Tencent.Open.Log

{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']"
	[global::Android.Runtime.Register ("com/tencent/open/log/b", DoNotGenerateAcw=true)]
	public class LogFileWriter : global::Java.Lang.Object {

		/// <summary>
		/// Reads the JNI class handle held by _members; that handle belongs to _members, so callers
		/// must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this binding stands for, so the base can tell a plain wrapper from a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	/// <summary>
	/// Used by the runtime to wrap a Java object that already exists instead of creating one;
	/// transfer says whether the wrapper takes over the given reference or leaves it with the
	/// caller.
	/// </summary>
	protected LogFileWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate for n_ListFiles, created on the first request and reused after
		/// that.
		/// </summary>
		static Delegate cb_listFiles;
#pragma warning disable 0169
		/// <summary>
		/// Named in ListFiles' Register attribute; the runtime asks for it when a managed subclass
		/// overrides ListFiles, so that Java calls to a()[Ljava/io/File; are routed to the
		/// override. JNINativeWrapper wraps the callback so a managed exception is handled at the
		/// JNI boundary.
		/// </summary>
		static Delegate GetListFilesHandler ()
		{
			// Lazy creation: the first call builds the delegate, and later calls return the same
			// one.
			if (cb_listFiles == null)
				cb_listFiles = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ListFiles);
			return cb_listFiles;
		}

		/// <summary>
		/// Called from Java through JNI. native__this is the Java object, and it is mapped back to
		/// its managed peer with DoNotTransfer because the reference belongs to the JNI call frame.
		/// </summary>
		static IntPtr n_ListFiles (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed File[] into a new Java array and returns its local reference for
			// Java to use.
			return JNIEnv.NewArray<global::Java.IO.File>(__this.ListFiles ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/constructor[@name='b' and count(parameter)=8 and parameter[1][@type='java.io.File'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='long'] and parameter[7][@type='int'] and parameter[8][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/io/File;IIILjava/lang/String;JILjava/lang/String;J)V", "")]
		public unsafe LogFileWriter (global::Java.IO.File? p0, int p1, int p2, int p3, string p4, long p5, int p6, string? p7, long p8)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the peer already has a Java object, as when the runtime
			// activates this type for an existing Java instance, so a second Java object must not
			// be created.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings are converted before the try so the finally can free both local
			// references however the call ends; a null string becomes a zero handle, which Java
			// receives as null.
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p7 = JNIEnv.NewString (p7);
			try {
				// Nine slots, one per parameter of the JNI signature in order: File, I, I, I,
				// String, J, I, String, J. For example p5 fills slot 5 as a long and p8 fills slot
				// 8 as a long.
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				// A null File is passed as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (native_p7);
				__args [8] = new JniArgumentValue (p8);
				// For a managed subclass, StartCreateInstance only allocates the Java object, and
				// FinishCreateInstance then runs the Java constructor. Calling SetHandle between
				// them binds the managed peer before any constructor code can call back into it.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/File;IIILjava/lang/String;JILjava/lang/String;J)V", GetType (), __args);
				// TransferLocalRef: the wrapper takes its own global reference and frees the local
				// one, so __r must not be deleted again.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/File;IIILjava/lang/String;JILjava/lang/String;J)V", this, __args);
			} finally {
				// The constructor has returned, so the temporary local references are dropped;
				// this does not affect strings the Java object kept.
				JNIEnv.DeleteLocalRef (native_p4);
				JNIEnv.DeleteLocalRef (native_p7);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='a' and count(parameter)=0 and return-type='java.io.File[]']"
		[Register ("a", "()[Ljava/io/File;", "GetListFilesHandler")]
		public virtual unsafe global::Java.IO.File[] ListFiles ()
		{
			// Java method name, a dot, then the JNI signature. Several Java methods here share the
			// name a, so the signature alone picks this one.
			const string __id = "a.()[Ljava/io/File;";
			try {
				// When this object's runtime type is a managed subclass, the Java method is called
				// non-virtually. This keeps a managed override that calls base from re-entering
				// itself through Java.
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Builds a managed File[] from the returned Java array and frees its local
				// reference; a Java null gives a null array.
				return (global::Java.IO.File[]?) JNIEnv.GetArray (__r.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.IO.File));
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for n_SetLevel, built once by GetSetLevelHandler.
		/// </summary>
		static Delegate cb_setLevel;
#pragma warning disable 0169
		/// <summary>
		/// Named in SetLevel's Register attribute, so Java calls to a(I)V reach a managed override.
		/// </summary>
		static Delegate GetSetLevelHandler ()
		{
			if (cb_setLevel == null)
				cb_setLevel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLevel);
			return cb_setLevel;
		}

		/// <summary>
		/// The int arrives by value from JNI and needs no conversion before SetLevel is called.
		/// </summary>
		static void n_SetLevel (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetLevel (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='a' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("a", "(I)V", "GetSetLevelHandler")]
		public virtual unsafe void SetLevel (int p0)
		{
			// The signature (I)V picks the overload of Java method a that takes one int and
			// returns nothing.
			const string __id = "a.(I)V";
			try {
				// One slot for the single int; stackalloc keeps the argument buffer off the
				// managed heap for the length of the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// A void call: there is nothing to convert or free afterwards, so the finally is
				// empty.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for n_SetFile.
		/// </summary>
		static Delegate cb_setFile;
#pragma warning disable 0169
		/// <summary>
		/// Named in SetFile's Register attribute for Java calls to a(Ljava/io/File;)V.
		/// </summary>
		static Delegate GetSetFileHandler ()
		{
			if (cb_setFile == null)
				cb_setFile = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFile);
			return cb_setFile;
		}

		/// <summary>
		/// native_p0 is a JNI reference owned by the calling frame, so it is only borrowed here.
		/// </summary>
		static void n_SetFile (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Maps the Java File to a managed wrapper without taking ownership; a zero handle
			// yields null.
			global::Java.IO.File p0 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFile (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("a", "(Ljava/io/File;)V", "GetSetFileHandler")]
		public virtual unsafe void SetFile (global::Java.IO.File? p0)
		{
			// Shares the Java name a with ListFiles, SetLevel, SetTag and SetTimestamp; the File
			// parameter in the signature tells them apart.
			const string __id = "a.(Ljava/io/File;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null File is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for n_SetTag.
		/// </summary>
		static Delegate cb_setTag;
#pragma warning disable 0169
		/// <summary>
		/// Named in SetTag's Register attribute for Java calls to a(Ljava/lang/String;)V.
		/// </summary>
		static Delegate GetSetTagHandler ()
		{
			if (cb_setTag == null)
				cb_setTag = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTag);
			return cb_setTag;
		}

		/// <summary>
		/// Converts the incoming Java string before calling the managed method.
		/// </summary>
		static void n_SetTag (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string; the JNI reference stays with the
			// caller because of DoNotTransfer.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTag (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;)V", "GetSetTagHandler")]
		public virtual unsafe void SetTag (string? p0)
		{
			// The String parameter picks this overload of a from the ones taking an int, a File or
			// a long.
			const string __id = "a.(Ljava/lang/String;)V";
			// Creates a Java string local reference, which the finally frees even if the call
			// throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the temporary Java string; a zero handle from a null argument is also
				// passed here.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for n_SetTimestamp.
		/// </summary>
		static Delegate cb_setTimestamp;
#pragma warning disable 0169
		/// <summary>
		/// Named in SetTimestamp's Register attribute for Java calls to a(J)V.
		/// </summary>
		static Delegate GetSetTimestampHandler ()
		{
			if (cb_setTimestamp == null)
				cb_setTimestamp = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTimestamp);
			return cb_setTimestamp;
		}

		/// <summary>
		/// The long arrives as a 64-bit value and is passed straight through.
		/// </summary>
		static void n_SetTimestamp (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTimestamp (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='a' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("a", "(J)V", "GetSetTimestampHandler")]
		public virtual unsafe void SetTimestamp (long p0)
		{
			// J in the signature is a Java long, which matches the 64-bit C# long with no
			// narrowing.
			const string __id = "a.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for n_GetCurrentFile.
		/// </summary>
		static Delegate cb_getCurrentFile;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetCurrentFile's Register attribute for Java calls to b()Ljava/io/File;.
		/// </summary>
		static Delegate GetGetCurrentFileHandler ()
		{
			if (cb_getCurrentFile == null)
				cb_getCurrentFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentFile);
			return cb_getCurrentFile;
		}

		/// <summary>
		/// Returns a JNI reference to Java, so the managed result must be turned into a handle.
		/// </summary>
		static IntPtr n_GetCurrentFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates a new local reference for Java to receive; a null File
			// gives a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.GetCurrentFile ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='b' and count(parameter)=0 and return-type='java.io.File']"
		[Register ("b", "()Ljava/io/File;", "GetGetCurrentFileHandler")]
		public virtual unsafe global::Java.IO.File? GetCurrentFile ()
		{
			// Here b is a Java method name, unrelated to the Java class also named b.
			const string __id = "b.()Ljava/io/File;";
			try {
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject with TransferLocalRef gives a managed File wrapper and frees the local
				// reference; a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for n_SetBufferSize.
		/// </summary>
		static Delegate cb_setBufferSize;
#pragma warning disable 0169
		/// <summary>
		/// Named in SetBufferSize's Register attribute for Java calls to b(I)V.
		/// </summary>
		static Delegate GetSetBufferSizeHandler ()
		{
			if (cb_setBufferSize == null)
				cb_setBufferSize = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBufferSize);
			return cb_setBufferSize;
		}

		/// <summary>
		/// Forwards the int from Java to the managed virtual method unchanged.
		/// </summary>
		static void n_SetBufferSize (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetBufferSize (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='b' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("b", "(I)V", "GetSetBufferSizeHandler")]
		public virtual unsafe void SetBufferSize (int p0)
		{
			// (I)V on Java method b; the int overload of a is a separate Java method.
			const string __id = "b.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Void call with one int slot, so nothing needs freeing afterwards.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for n_SetSuffix.
		/// </summary>
		static Delegate cb_setSuffix;
#pragma warning disable 0169
		/// <summary>
		/// Named in SetSuffix's Register attribute for Java calls to b(Ljava/lang/String;)V.
		/// </summary>
		static Delegate GetSetSuffixHandler ()
		{
			if (cb_setSuffix == null)
				cb_setSuffix = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSuffix);
			return cb_setSuffix;
		}

		/// <summary>
		/// Converts the incoming Java string, which stays owned by the caller, before dispatching.
		/// </summary>
		static void n_SetSuffix (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle from Java becomes null here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSuffix (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='b' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("b", "(Ljava/lang/String;)V", "GetSetSuffixHandler")]
		public virtual unsafe void SetSuffix (string? p0)
		{
			// The String overload of Java method b.
			const string __id = "b.(Ljava/lang/String;)V";
			// Local reference for the argument, freed in the finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the temporary Java string after the call, whether or not it threw.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for n_SetInterval.
		/// </summary>
		static Delegate cb_setInterval;
#pragma warning disable 0169
		/// <summary>
		/// Named in SetInterval's Register attribute for Java calls to b(J)V.
		/// </summary>
		static Delegate GetSetIntervalHandler ()
		{
			if (cb_setInterval == null)
				cb_setInterval = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetInterval);
			return cb_setInterval;
		}

		/// <summary>
		/// The 64-bit value from Java is passed on as is.
		/// </summary>
		static void n_SetInterval (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetInterval (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='b' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("b", "(J)V", "GetSetIntervalHandler")]
		public virtual unsafe void SetInterval (long p0)
		{
			// The long overload of Java method b.
			const string __id = "b.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for n_GetName.
		/// </summary>
		static Delegate cb_getName;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetName's Register attribute for Java calls to c()Ljava/lang/String;.
		/// </summary>
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Java expects a string reference back, so the managed result is converted.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Creates a new Java string as a local reference for Java to receive; a null result
			// gives a zero handle.
			return JNIEnv.NewString (__this.GetName ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='c' and count(parameter)=0 and return-type='java.lang.String']"
		[Register ("c", "()Ljava/lang/String;", "GetGetNameHandler")]
		public virtual unsafe string? GetName ()
		{
			// The no-argument, String-returning method c.
			const string __id = "c.()Ljava/lang/String;";
			try {
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the returned Java string into a managed string and frees the local
				// reference; a zero handle gives null.
				return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for n_SetPriority.
		/// </summary>
		static Delegate cb_setPriority;
#pragma warning disable 0169
		/// <summary>
		/// Named in SetPriority's Register attribute for Java calls to c(I)V.
		/// </summary>
		static Delegate GetSetPriorityHandler ()
		{
			if (cb_setPriority == null)
				cb_setPriority = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPriority);
			return cb_setPriority;
		}

		/// <summary>
		/// Forwards the int unchanged.
		/// </summary>
		static void n_SetPriority (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPriority (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='c' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("c", "(I)V", "GetSetPriorityHandler")]
		public virtual unsafe void SetPriority (int p0)
		{
			// The int overload of Java method c.
			const string __id = "c.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for n_GetCount.
		/// </summary>
		static Delegate cb_getCount;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetCount's Register attribute for Java calls to d()I.
		/// </summary>
		static Delegate GetGetCountHandler ()
		{
			if (cb_getCount == null)
				cb_getCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCount);
			return cb_getCount;
		}

		/// <summary>
		/// An int return needs no handle conversion, so the managed value goes straight back to
		/// Java.
		/// </summary>
		static int n_GetCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCount ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='d' and count(parameter)=0 and return-type='int']"
		[Register ("d", "()I", "GetGetCountHandler")]
		public virtual unsafe int GetCount ()
		{
			// The no-argument, int-returning method d.
			const string __id = "d.()I";
			try {
				// A primitive return leaves no reference to free, which is why the finally is
				// empty.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for n_SetLimit.
		/// </summary>
		static Delegate cb_setLimit;
#pragma warning disable 0169
		/// <summary>
		/// Named in SetLimit's Register attribute for Java calls to d(I)V.
		/// </summary>
		static Delegate GetSetLimitHandler ()
		{
			if (cb_setLimit == null)
				cb_setLimit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLimit);
			return cb_setLimit;
		}

		/// <summary>
		/// Forwards the int unchanged.
		/// </summary>
		static void n_SetLimit (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetLimit (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='d' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("d", "(I)V", "GetSetLimitHandler")]
		public virtual unsafe void SetLimit (int p0)
		{
			// The int overload of Java method d.
			const string __id = "d.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for n_GetArchiveFile.
		/// </summary>
		static Delegate cb_getArchiveFile;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetArchiveFile's Register attribute for Java calls to e()Ljava/io/File;.
		/// </summary>
		static Delegate GetGetArchiveFileHandler ()
		{
			if (cb_getArchiveFile == null)
				cb_getArchiveFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetArchiveFile);
			return cb_getArchiveFile;
		}

		/// <summary>
		/// Converts the managed File result into a JNI reference for Java.
		/// </summary>
		static IntPtr n_GetArchiveFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A new local reference for Java, or a zero handle when the result is null.
			return JNIEnv.ToLocalJniHandle (__this.GetArchiveFile ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='e' and count(parameter)=0 and return-type='java.io.File']"
		[Register ("e", "()Ljava/io/File;", "GetGetArchiveFileHandler")]
		public virtual unsafe global::Java.IO.File? GetArchiveFile ()
		{
			// The no-argument, File-returning method e.
			const string __id = "e.()Ljava/io/File;";
			try {
				var __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned File and frees the local reference; a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for n_GetVersion.
		/// </summary>
		static Delegate cb_getVersion;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetVersion's Register attribute for Java calls to f()I.
		/// </summary>
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// Returns the int from the managed method straight to Java.
		/// </summary>
		static int n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Open.Log.LogFileWriter __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Open.Log.LogFileWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetVersion ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='b']/method[@name='f' and count(parameter)=0 and return-type='int']"
		[Register ("f", "()I", "GetGetVersionHandler")]
		public virtual unsafe int GetVersion ()
		{
			// The no-argument, int-returning method f.
			const string __id = "f.()I";
			try {
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// One member table per binding type, keyed by the JNI class name; every __id above is
		/// resolved against this class, and looked-up method IDs are reused on later calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/open/log/b", typeof (LogFileWriter));

		/// <summary>
		/// Lets the base class and runtime reach this type's member table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
	/// <summary>
	/// Wraps Java class g. The class is sealed and its methods list no callback handler, so Java
	/// calls never route back into managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/open/log/g", DoNotGenerateAcw=true)]
	public sealed class LogRecordFormatter : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle from this type's own _members table, borrowed and not to be deleted.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Reports this binding's Java class to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports this binding's managed type to the Java.Lang.Object base.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	/// <summary>
	/// Internal, so only this assembly can wrap an existing Java g reference.
	/// </summary>
	internal LogRecordFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.open.log']/class[@name='g']/constructor[@name='g' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LogRecordFormatter ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that already holds a Java object must not create another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The "()V" constructor takes no arguments, so null is passed for the argument
				// buffer.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes ownership of the new object's local reference, as in LogFileWriter's
				// constructor.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='g']/method[@name='a' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("a", "(I)Ljava/lang/String;", "")]
		public unsafe string FormatLevel (int p0)
		{
			// The int overload of Java method a, returning a String.
			const string __id = "a.(I)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// A non-virtual call, which fits a sealed wrapper that has no managed subclasses
				// to account for.
				var __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Copies the Java string into a managed string and frees the local reference.
				return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.open.log']/class[@name='g']/method[@name='a' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Thread'] and parameter[3][@type='long'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.Throwable']]"
		[Register ("a", "(ILjava/lang/Thread;JLjava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;", "")]
		public unsafe string FormatRecord (int p0, global::Java.Lang.Thread p1, long p2, string p3, string? p4, global::Java.Lang.Throwable? p5)
		{
			// Six parameters in signature order: I, Thread, J, String, String, Throwable.
			const string __id = "a.(ILjava/lang/Thread;JLjava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;";
			// Both strings become local references before the try so the finally can free them.
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				// One slot per signature parameter, filled in order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				// A null Thread is sent as a zero handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				// A null Throwable is sent as a zero handle, which Java receives as null.
				__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : p5.Handle);
				// Unlike FormatLevel, this dispatches virtually on the Java object.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Copies the result string into a managed string and frees the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees both temporary Java strings after the call, even if it threw.
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		/// <summary>
		/// Member table for Java class g, resolved separately from LogFileWriter's table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/open/log/g", typeof (LogRecordFormatter));

		/// <summary>
		/// Lets the base class and runtime reach this type's member table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']"
	[global::Android.Runtime.Register ("com/tencent/open/log/TraceLevel", DoNotGenerateAcw=true)]
	public abstract class TraceLevel : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']/field[@name='ABOVE_DEBUG']"
		[Register ("ABOVE_DEBUG")]
		public const int AboveDebug = 60;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']/field[@name='ABOVE_INFO']"
		[Register ("ABOVE_INFO")]
		public const int AboveInfo = 56;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']/field[@name='ABOVE_VERBOSE']"
		[Register ("ABOVE_VERBOSE")]
		public const int AboveVerbose = 62;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']/field[@name='ABOVE_WARN']"
		[Register ("ABOVE_WARN")]
		public const int AboveWarn = 48;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']/field[@name='ALL']"
		[Register ("ALL")]
		public const int All = 63;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']/field[@name='ASSERT']"
		[Register ("ASSERT")]
		public const int Assert = 32;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const int Debug = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']/field[@name='DEBUG_AND_ABOVE']"
		[Register ("DEBUG_AND_ABOVE")]
		public const int DebugAndAbove = 62;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']/field[@name='ERROR']"
		[Register ("ERROR")]
		public const int Error = 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']/field[@name='INFO']"
		[Register ("INFO")]
		public const int Info = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']/field[@name='INFO_AND_ABOVE']"
		[Register ("INFO_AND_ABOVE")]
		public const int InfoAndAbove = 60;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']/field[@name='VERBOSE']"
		[Register ("VERBOSE")]
		public const int Verbose = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']/field[@name='WARN']"
		[Register ("WARN")]
		public const int Warn = 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']/field[@name='WARN_AND_ABOVE']"
		[Register ("WARN_AND_ABOVE")]
		public const int WarnAndAbove = 56;

		/// <summary>
		/// With an internal constructor on an abstract class, no code outside this assembly can
		/// create or subclass TraceLevel. The single levels are bits (Verbose 1, Debug 2, Info 4,
		/// Warn 8, Error 16, Assert 32), and the combined values are their sums: WarnAndAbove 56 =
		/// 8+16+32, DebugAndAbove 62 = 2+4+8+16+32, All 63 sets all six bits. Some combined values
		/// match: AboveInfo and WarnAndAbove are both 56, AboveDebug and InfoAndAbove are both 60.
		/// </summary>
		internal TraceLevel () {}
	}


	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.open.log']/class[@name='TraceLevel']"
	[Obsolete ("Use the 'TraceLevel' type. This type will be removed in a future release.", true)]
	[global::Android.Runtime.Register ("com/tencent/open/log/TraceLevel", DoNotGenerateAcw=true)]
	public abstract class TraceLevelConsts : global::Com.Tencent.Open.Log.TraceLevel {
		/// <summary>
		/// Obsolete with error set to true makes any use a compile error, and the private
		/// constructor blocks creating or subclassing it. It inherits TraceLevel's constants and
		/// registers the same Java class.
		/// </summary>
		private TraceLevelConsts () {}
	}
}
#pragma warning restore CA1416
#pragma warning restore CA1422
