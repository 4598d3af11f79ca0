/*
 * Gives .NET code access to a Java class's static trace-reading methods and its two nested Java
 * types through JNI. Each static method turns its string arguments into Java local references,
 * calls through the shared JniPeerMembers, and wraps any returned object as A. It releases the
 * string references in finally blocks. A keeps no managed state: each property get or set goes
 * straight to the matching Java field. IBInvoker lets managed code call a Java object that
 * implements the nested $b interface. Its static n_ callbacks route calls from Java to managed
 * implementations of IB, and ReadTraceFile passes such an object to Java by its handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore

namespace Com.Tencent.Bugly.Crashreport.Crash.Anr {
	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper class is generated for this type, because it binds an
	/// existing Java class instead of defining a new one.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/crash/anr/TraceFileHelper", DoNotGenerateAcw=true)]
	public class TraceFileHelper : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class, taken from the shared _members; "new" hides the base member of
		/// the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor used by the runtime to wrap an existing Java reference; transfer
		/// decides whether this wrapper takes over that reference.
		/// </summary>
		protected TraceFileHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.bugly.crashreport.crash.anr']/class[@name='TraceFileHelper']/constructor[@name='TraceFileHelper' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TraceFileHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// A handle set earlier, for example by activation, means the Java object already
			// exists, so a second one must not be created.
			if (Handle != IntPtr.Zero)
				return;
			try {
				// GetType() rather than typeof(TraceFileHelper) lets a managed subclass get its
				// own Java type. The handle must be set before FinishCreateInstance, which runs
				// the Java constructor on this instance.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport.crash.anr']/class[@name='TraceFileHelper']/method[@name='readFirstDumpInfo' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("readFirstDumpInfo", "(Ljava/lang/String;Z)Lcom/tencent/bugly/crashreport/crash/anr/TraceFileHelper$a;", "")]
		public static unsafe global::Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper.A ReadFirstDumpInfo (string? p0, bool p1)
		{
			// The Java string is a local reference owned by this method until the finally block
			// deletes it.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// Argument slots must follow the order of the JNI signature (String, boolean).
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// The method is looked up by the key "name.signature", so the string must match
				// the Java declaration exactly.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("readFirstDumpInfo.(Ljava/lang/String;Z)Lcom/tencent/bugly/crashreport/crash/anr/TraceFileHelper$a;", __args);
				// TransferLocalRef hands the returned local reference to the new wrapper, which
				// then owns it.
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper.A> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so the string's local reference is released
				// on every path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.bugly.crashreport.crash.anr']/class[@name='TraceFileHelper']/method[@name='readTargetDumpInfo' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("readTargetDumpInfo", "(Ljava/lang/String;Ljava/lang/String;Z)Lcom/tencent/bugly/crashreport/crash/anr/TraceFileHelper$a;", "")]
		public static unsafe global::Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper.A ReadTargetDumpInfo (string? p0, string? p1, bool p2)
		{
			// Both strings get local references, and both are deleted in the finally block below.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			var native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				// Three slots, in signature order: String, String, boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("readTargetDumpInfo.(Ljava/lang/String;Ljava/lang/String;Z)Lcom/tencent/bugly/crashreport/crash/anr/TraceFileHelper$a;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper.A> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// The second argument crosses JNI as the handle of p1, so an IB implementation must also
		/// be a Java.Lang.Object, or the cast below throws InvalidCastException.
		/// </summary>
		[Register ("readTraceFile", "(Ljava/lang/String;Lcom/tencent/bugly/crashreport/crash/anr/TraceFileHelper$b;)V", "")]
		public static unsafe void ReadTraceFile (string? p0, global::Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper.IB? p1)
		{
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null p1 is sent as a zero handle, which Java receives as null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The Java method returns nothing; p1 is the only object passed in that Java can
				// call back.
				_members.StaticMethods.InvokeVoidMethod ("readTraceFile.(Ljava/lang/String;Lcom/tencent/bugly/crashreport/crash/anr/TraceFileHelper$b;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Static lookup table shared by every member of this class, keyed by the Java class name
		/// and the managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/crashreport/crash/anr/TraceFileHelper", typeof (TraceFileHelper));
		/// <summary>
		/// Managed peer for the Java nested class $a; the static read methods return instances of
		/// this type.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/crash/anr/TraceFileHelper$a", DoNotGenerateAcw=true)]
		public class A : global::Java.Lang.Object {
			/// <summary>
			/// Each access reads or writes the Java long field "a" (signature J) directly, so the
			/// value always reflects the Java object's current state.
			/// </summary>
			[global::Android.Runtime.Register ("a")]
			public long LittleA {
				get {
					return _members.InstanceFields.GetInt64Value ("a.J", this);
				}
				set {
					try {
						_members.InstanceFields.SetValue ("a.J", this, value);
					} finally {
					}
				}
			}

			[global::Android.Runtime.Register ("b")]
			public string? B {
				// GetString copies the field's Java string into a managed string and releases the
				// field's local reference, because of TransferLocalRef.
				get {
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("b.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The value becomes a temporary Java string that is stored into the field;
					// afterwards only the temporary local reference is deleted, while the field
					// keeps its own reference on the Java side.
					var native_value = global::Android.Runtime.JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("b.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[global::Android.Runtime.Register ("c")]
			public long C {
				// Same direct field access as LittleA, for the Java long field "c".
				get {
					return _members.InstanceFields.GetInt64Value ("c.J", this);
				}
				set {
					try {
						_members.InstanceFields.SetValue ("c.J", this, value);
					} finally {
					}
				}
			}

			[global::Android.Runtime.Register ("d")]
			public global::System.Collections.IDictionary? D {
				get {
					// Each get wraps the Java Map held in field "d" as a new managed dictionary,
					// with the field's local reference transferred to it.
					return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("d.Ljava/util/Map;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The managed dictionary is converted to a Java Map local reference, which is
					// freed once the field has been set.
					var native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("d.Ljava/util/Map;", this, new JniObjectReference (native_value));
					} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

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

			protected A (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "()V", "")]
			public unsafe A () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard and three-step creation as the outer class constructor, but bound to
				// A's own _members.
				const string __id = "()V";
				if (Handle != IntPtr.Zero)
					return;
				try {
					var __o = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}
			/// <summary>
			/// A has its own _members keyed to "$a", so field lookups resolve against the nested
			/// class and not the outer one.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/crashreport/crash/anr/TraceFileHelper$a", typeof (A));
		}

		/// <summary>
		/// Wraps a Java object that implements $b when no managed IB implementation exists for it;
		/// the Register attribute on IB names this type as its invoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/bugly/crashreport/crash/anr/TraceFileHelper$b", DoNotGenerateAcw=true)]
		internal class IBInvoker : global::Java.Lang.Object, IB {
			/// <summary>
			/// Global reference to the wrapped object's actual runtime class, not the interface;
			/// method IDs are looked up against it, and Dispose frees it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface's own class; it is used only by Validate for the instance-of check.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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

			public static new IB? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IB> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle of the wrong type throws before any
			/// wrapper takes ownership of it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								                global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.tencent.bugly.crashreport.crash.anr.TraceFileHelper.b"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global reference at most once; zeroing it makes a repeated Dispose
				// skip the delete.
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IBInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass gives a local reference, which is promoted to a global one so it
				// outlives the current JNI frame; the local reference is then deleted.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Created lazily and cached. IB's Register attribute names the getter below, so the
			/// runtime can fetch this delegate when binding Java calls to a managed implementation.
			/// </summary>
			private static Delegate? cb_a_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetA_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_a_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ == null)
					cb_a_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, bool>) n_A_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_);
				return cb_a_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point for Java calling into a managed IB. DoNotTransfer is used because Java
			/// still owns the this reference and the argument references; the strings are copied
			/// and the call is sent on to the managed object.
			/// </summary>
			static bool n_A_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3)
			{
				global::Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper.IB __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper.IB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string? p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				string? p3 = global::Android.Runtime.JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
				return __this.A (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			IntPtr id_a_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// The method ID is resolved once per instance against class_ref and then reused. The
			/// three strings become local references that are deleted after the Java call returns.
			/// </summary>
			public unsafe bool A (string? p0, int p1, string? p2, string? p3)
			{
				if (id_a_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_a_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;)Z");
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
				IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
				// Four slots in signature order: String, int, String, String.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				bool __rm = JNIEnv.CallBooleanMethod (Handle, id_a_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				return __rm;
			}

			private static Delegate? cb_a_J;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy caching as the handler above, for the overload with signature (J)Z.
			/// </summary>
			static Delegate GetA_JHandler ()
			{
				if (cb_a_J == null)
					cb_a_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, bool>) n_A_J);
				return cb_a_J;
			}

			/// <summary>
			/// Only a primitive long is passed, so no string conversion is needed before
			/// dispatching.
			/// </summary>
			static bool n_A_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper.IB __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper.IB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.A (p0);
			}
#pragma warning restore 0169

			IntPtr id_a_J;
			/// <summary>
			/// No references are created, so nothing needs releasing after the call.
			/// </summary>
			public unsafe bool A (long p0)
			{
				if (id_a_J == IntPtr.Zero)
					id_a_J = JNIEnv.GetMethodID (class_ref, "a", "(J)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (Handle, id_a_J, __args);
			}

			private static Delegate? cb_a_JJLjava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Lazy cached handler for the (JJLjava/lang/String;)Z overload.
			/// </summary>
			static Delegate GetA_JJLjava_lang_String_Handler ()
			{
				if (cb_a_JJLjava_lang_String_ == null)
					cb_a_JJLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, IntPtr, bool>) n_A_JJLjava_lang_String_);
				return cb_a_JJLjava_lang_String_;
			}

			/// <summary>
			/// Only the third argument is a Java string that needs copying; the two longs arrive as
			/// they are.
			/// </summary>
			static bool n_A_JJLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, long p0, long p1, IntPtr native_p2)
			{
				global::Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper.IB __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper.IB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				return __this.A (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_a_JJLjava_lang_String_;
			/// <summary>
			/// Slots in signature order: long, long, String; only the string's local reference has
			/// to be deleted afterwards.
			/// </summary>
			public unsafe bool A (long p0, long p1, string? p2)
			{
				if (id_a_JJLjava_lang_String_ == IntPtr.Zero)
					id_a_JJLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "a", "(JJLjava/lang/String;)Z");
				IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				bool __rm = JNIEnv.CallBooleanMethod (Handle, id_a_JJLjava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p2);
				return __rm;
			}

			/// <summary>
			/// Keyed to "$b" with IBInvoker as the managed type; it backs java_class_ref and
			/// JniPeerMembers.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/crashreport/crash/anr/TraceFileHelper$b", typeof (IBInvoker));
		}

		// This interface needs to live inside TraceFileHelper, as its original Java code lives inside TraceFileHelper.
		[Register ("com/tencent/bugly/crashreport/crash/anr/TraceFileHelper$b", "", "Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper/IBInvoker")]
		public interface IB : IJavaObject, IJavaPeerable {

			/// <summary>
			/// Three overloads of the Java method "a", told apart only by their JNI signatures. The
			/// third Register argument names the handler getter and the assembly, which the runtime
			/// uses to connect Java calls to managed implementations.
			/// </summary>
			[Register ("a", "(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;)Z", "GetA_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Handler:Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper/IBInvoker, BuglyBinding")]
			bool A (string? p0, int p1, string? p2, string? p3);

			[Register ("a", "(J)Z", "GetA_JHandler:Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper/IBInvoker, BuglyBinding")]
			bool A (long p0);

			[Register ("a", "(JJLjava/lang/String;)Z", "GetA_JJLjava_lang_String_Handler:Com.Tencent.Bugly.Crashreport.Crash.Anr.TraceFileHelper/IBInvoker, BuglyBinding")]
			bool A (long p0, long p1, string? p2);
		}
	}
}
