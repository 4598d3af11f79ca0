/*
 * Lets managed code call the three methods of a Java object that implements the native-exception
 * handler interface. It also carries calls from Java on those methods back into a managed
 * implementation. Calls out to Java look up a JNI method ID once and cache it, pack the arguments
 * into a stack-allocated JValue array, and invoke through JNIEnv. Calls in from Java land in the
 * static n_ methods, which the connector methods turn into cached delegates. Each n_ method
 * unwraps the raw handles into managed peers and forwards them to the managed implementation. The
 * constructor must run first, because it checks the handle and takes the class reference that
 * every method lookup uses.
 */
using System;
using System.Linq;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Crashreport.Crash.Jni {
	[Register ("com/tencent/bugly/crashreport/crash/jni/NativeExceptionHandler", DoNotGenerateAcw=true)]
	internal class INativeExceptionHandlerInvoker : global::Java.Lang.Object, INativeExceptionHandler {
		/// <summary>
		/// Cached method ID, where zero means not yet looked up. It is kept per instance because it
		/// is resolved against class_ref, this object's runtime class.
		/// </summary>
		IntPtr id_HandleNativeException;

		/// <summary>
		/// Shared by all instances: the connector builds it on first request and hands back the
		/// same delegate afterwards.
		/// </summary>
		static Delegate cb_HandleNativeException;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate through which Java reaches n_HandleNativeException, creating it
		/// only when the cache is still null.
		/// </summary>
		static Delegate _HandleNativeException_Connector ()
		{
			if (cb_HandleNativeException == null)
				cb_HandleNativeException = JNINativeWrapper.CreateDelegate ((_JniMarshal_IIJJStringStringStringStringStringIIIStringString_v) n_HandleNativeException);
			return cb_HandleNativeException;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Requires Review", "CA1416:Validate platform compatibility", Justification = "Generated")]
		public unsafe void HandleNativeException (int i, int i2, long j, long j2, Java.Lang.String? str, Java.Lang.String? str2, Java.Lang.String? str3, Java.Lang.String? str4, int i3, Java.Lang.String? str5, int i4, int i5, int i6, Java.Lang.String? str6, Java.Lang.String? str7)
		{
			if (id_HandleNativeException == IntPtr.Zero)
				id_HandleNativeException = JNIEnv.GetMethodID (class_ref, "handleNativeException", "(IIJJLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;IIILjava/lang/String;Ljava/lang/String;)V");
			// Fifteen slots, one per parameter in Java declaration order; each string is passed as
			// its object handle, and a null string becomes a null reference.
			JValue* __args = stackalloc JValue [15];
			__args [0] = new JValue (i);
			__args [1] = new JValue (i2);
			__args [2] = new JValue (j);
			__args [3] = new JValue (j2);
			__args [4] = new JValue (str);
			__args [5] = new JValue (str2);
			__args [6] = new JValue (str3);
			__args [7] = new JValue (str4);
			__args [8] = new JValue (i3);
			__args [9] = new JValue (str5);
			__args [10] = new JValue (i4);
			__args [11] = new JValue (i5);
			__args [12] = new JValue (i6);
			__args [13] = new JValue (str6);
			__args [14] = new JValue (str7);
			JNIEnv.CallVoidMethod (Handle, id_HandleNativeException, __args);
		}

		static void n_HandleNativeException (IntPtr jnienv, IntPtr native__this, int i, int i2, long j, long j2, IntPtr native_str, IntPtr native_str2, IntPtr native_str3, IntPtr native_str4, int i3, IntPtr native_str5, int i4, int i5, int i6, IntPtr native_str6, IntPtr native_str7)
		{
			// Recovers the managed object the Java call was made on; the null-forgiving operator
			// assumes a peer exists for native__this.
			global::Com.Tencent.Bugly.Crashreport.Crash.Jni.INativeExceptionHandler __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.Jni.INativeExceptionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each string handle is wrapped without taking ownership: the wrapper keeps a global
			// reference of its own, since the handle is only valid during this callback, and a null
			// handle gives null.
			var str = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str, JniHandleOwnership.DoNotTransfer);
			var str2 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str2, JniHandleOwnership.DoNotTransfer);
			var str3 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str3, JniHandleOwnership.DoNotTransfer);
			var str4 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str4, JniHandleOwnership.DoNotTransfer);
			var str5 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str5, JniHandleOwnership.DoNotTransfer);
			var str6 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str6, JniHandleOwnership.DoNotTransfer);
			var str7 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str7, JniHandleOwnership.DoNotTransfer);
			// Arguments go on in the same order; primitive values need no conversion.
			__this.HandleNativeException (i, i2, j, j2, str, str2, str3, str4, i3, str5, i4, i5, i6, str6, str7);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the array-taking variant, looked up lazily in the same way as
		/// id_HandleNativeException.
		/// </summary>
		IntPtr id_HandleNativeException2;

		static Delegate cb_HandleNativeException2;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the first connector, for n_HandleNativeException2.
		/// </summary>
		static Delegate _HandleNativeException2_Connector ()
		{
			if (cb_HandleNativeException2 == null)
				cb_HandleNativeException2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_IIJJStringStringStringStringStringIIIStringStringArrayString_v) n_HandleNativeException2);
			return cb_HandleNativeException2;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Requires Review", "CA1416:Validate platform compatibility", Justification = "Generated")]
		public unsafe void HandleNativeException2 (int i, int i2, long j, long j2, Java.Lang.String? str, Java.Lang.String? str2, Java.Lang.String? str3, Java.Lang.String? str4, int i3, Java.Lang.String? str5, int i4, int i5, int i6, Java.Lang.String? str6, Java.Lang.String? str7, Java.Lang.String[] strArr)
		{
			if (id_HandleNativeException2 == IntPtr.Zero)
				id_HandleNativeException2 = JNIEnv.GetMethodID (class_ref, "handleNativeException2", "(IIJJLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;IIILjava/lang/String;Ljava/lang/String;[Ljava/lang/String;)V");
			// Copies the managed string array into a new Java array held by a local reference,
			// which is freed right after the call so local references don't pile up.
			IntPtr native_strArr = JNIEnv.NewArray (strArr);
			// Sixteen slots: the fifteen used by HandleNativeException, then the array handle
			// last.
			JValue* __args = stackalloc JValue [16];
			__args [0] = new JValue (i);
			__args [1] = new JValue (i2);
			__args [2] = new JValue (j);
			__args [3] = new JValue (j2);
			__args [4] = new JValue (str);
			__args [5] = new JValue (str2);
			__args [6] = new JValue (str3);
			__args [7] = new JValue (str4);
			__args [8] = new JValue (i3);
			__args [9] = new JValue (str5);
			__args [10] = new JValue (i4);
			__args [11] = new JValue (i5);
			__args [12] = new JValue (i6);
			__args [13] = new JValue (str6);
			__args [14] = new JValue (str7);
			__args [15] = new JValue (native_strArr);
			JNIEnv.CallVoidMethod (Handle, id_HandleNativeException2, __args);
			JNIEnv.DeleteLocalRef (native_strArr);
		}

		static void n_HandleNativeException2 (IntPtr jnienv, IntPtr native__this, int i, int i2, long j, long j2, IntPtr native_str, IntPtr native_str2, IntPtr native_str3, IntPtr native_str4, int i3, IntPtr native_str5, int i4, int i5, int i6, IntPtr native_str6, IntPtr native_str7, IntPtr native_strArr)
		{
			global::Com.Tencent.Bugly.Crashreport.Crash.Jni.INativeExceptionHandler __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.Jni.INativeExceptionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var str = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str, JniHandleOwnership.DoNotTransfer);
			var str2 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str2, JniHandleOwnership.DoNotTransfer);
			var str3 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str3, JniHandleOwnership.DoNotTransfer);
			var str4 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str4, JniHandleOwnership.DoNotTransfer);
			var str5 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str5, JniHandleOwnership.DoNotTransfer);
			var str6 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str6, JniHandleOwnership.DoNotTransfer);
			var str7 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str7, JniHandleOwnership.DoNotTransfer);
			// The Java array is wrapped without taking ownership and copied into a managed array.
			// The using block disposes the wrapper once the managed call returns, while the copied
			// elements stay with the callee.
			using (var java_strArr = new JavaArray<global::Java.Lang.String> (native_strArr, JniHandleOwnership.DoNotTransfer)) {
				global::Java.Lang.String[] arr_strArr = java_strArr.ToArray ();
				__this.HandleNativeException2 (i, i2, j, j2, str, str2, str3, str4, i3, str5, i4, i5, i6, str6, str7, strArr: arr_strArr);
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for packageCrashDatas; its signature returns an object, so the call below uses
		/// CallObjectMethod.
		/// </summary>
		IntPtr id_PackageCrashDatas;

		static Delegate cb_PackageCrashDatas;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the other connectors, for n_PackageCrashDatas.
		/// </summary>
		static Delegate _PackageCrashDatas_Connector ()
		{
			if (cb_PackageCrashDatas == null)
				cb_PackageCrashDatas = JNINativeWrapper.CreateDelegate ((_JniMarshal_StringStringStringStringStringStringStringStringStringStringStringArrayBMapZZ_CrashDetailBean) n_PackageCrashDatas);
			return cb_PackageCrashDatas;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Requires Review", "CA1416:Validate platform compatibility", Justification = "Generated")]
		public unsafe CrashDetailBean PackageCrashDatas (Java.Lang.String? str, Java.Lang.String? str2, long j, Java.Lang.String? str3, Java.Lang.String? str4, Java.Lang.String? str5, Java.Lang.String? str6, Java.Lang.String? str7, Java.Lang.String? str8, Java.Lang.String? str9, Java.Lang.String? str10, Java.Lang.String? str11, byte[] bArr, global::Java.Util.IMap map, bool z, bool z2)
		{
			if (id_PackageCrashDatas == IntPtr.Zero)
				id_PackageCrashDatas = JNIEnv.GetMethodID (class_ref, "packageCrashDatas", "(Ljava/lang/String;Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[BLjava/util/Map;ZZ)Lcom/tencent/bugly/crashreport/crash/CrashDetailBean;");
			// The bytes are copied into a new Java byte array; anything Java writes into it is not
			// copied back into bArr.
			IntPtr native_bArr = JNIEnv.NewArray (bArr);
			JValue* __args = stackalloc JValue [16];
			__args [0] = new JValue (str);
			__args [1] = new JValue (str2);
			__args [2] = new JValue (j);
			__args [3] = new JValue (str3);
			__args [4] = new JValue (str4);
			__args [5] = new JValue (str5);
			__args [6] = new JValue (str6);
			__args [7] = new JValue (str7);
			__args [8] = new JValue (str8);
			__args [9] = new JValue (str9);
			__args [10] = new JValue (str10);
			__args [11] = new JValue (str11);
			__args [12] = new JValue (native_bArr);
			__args [13] = new JValue (map);
			__args [14] = new JValue (z);
			__args [15] = new JValue (z2);
			// The result comes back as a local reference. TransferLocalRef below hands it to the
			// wrapper, which takes ownership, so it is not deleted here the way native_bArr is.
			IntPtr __ret = JNIEnv.CallObjectMethod (Handle, id_PackageCrashDatas, __args);
			JNIEnv.DeleteLocalRef (native_bArr);
			return global::Java.Lang.Object.GetObject<CrashDetailBean> (__ret, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The byte array arrives as a raw handle like the other reference parameters, and is copied
		/// into a managed array here.
		/// </summary>
		static IntPtr n_PackageCrashDatas (IntPtr jnienv, IntPtr native__this, IntPtr native_str, IntPtr native_str2, long j, IntPtr native_str3, IntPtr native_str4, IntPtr native_str5, IntPtr native_str6, IntPtr native_str7, IntPtr native_str8, IntPtr native_str9, IntPtr native_str10, IntPtr native_str11, IntPtr native_bArr, IntPtr native_map, bool z, bool z2)
		{
			global::Com.Tencent.Bugly.Crashreport.Crash.Jni.INativeExceptionHandler __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.Jni.INativeExceptionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var str = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str, JniHandleOwnership.DoNotTransfer);
			var str2 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str2, JniHandleOwnership.DoNotTransfer);
			var str3 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str3, JniHandleOwnership.DoNotTransfer);
			var str4 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str4, JniHandleOwnership.DoNotTransfer);
			var str5 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str5, JniHandleOwnership.DoNotTransfer);
			var str6 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str6, JniHandleOwnership.DoNotTransfer);
			var str7 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str7, JniHandleOwnership.DoNotTransfer);
			var str8 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str8, JniHandleOwnership.DoNotTransfer);
			var str9 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str9, JniHandleOwnership.DoNotTransfer);
			var str10 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str10, JniHandleOwnership.DoNotTransfer);
			var str11 = global::Java.Lang.Object.GetObject<global::Java.Lang.String> (native_str11, JniHandleOwnership.DoNotTransfer);
			var map = global::Java.Lang.Object.GetObject<global::Java.Util.IMap> (native_map, JniHandleOwnership.DoNotTransfer);
			// Copied into a managed byte array, so changes the managed handler makes to it do not
			// reach the Java array.
			var bArr = (byte[]) JNIEnv.GetArray (native_bArr, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = __this.PackageCrashDatas (str, str2, j, str3, str4, str5, str6, str7, str8, str9, str10, str11, bArr, map, z, z2);
			// The managed result goes back to Java as a new local reference, and a null result
			// gives a zero handle.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor takes it and
		/// Dispose releases it, and every method-ID lookup above depends on it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a handle; transfer decides whether the caller's reference
		/// is taken over or left alone.
		/// </summary>
		public static new global::Com.Tencent.Bugly.Crashreport.Crash.Jni.INativeExceptionHandler? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Bugly.Crashreport.Crash.Jni.INativeExceptionHandler> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, so an incompatible handle is rejected before
		/// any wrapper is built. The check is against the registered Java type, not the object's
		/// runtime class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tencent.bugly.crashreport.crash.jni.NativeExceptionHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Checking and then zeroing the field means the global reference is released only
			// once, even if Dispose runs again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Binds this invoker to the Java type by its JNI name; java_class_ref and ThresholdType
		/// both read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/bugly/crashreport/crash/jni/NativeExceptionHandler", typeof (INativeExceptionHandlerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the object's runtime class rather than the registered interface
		/// type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public INativeExceptionHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Gets the runtime class as a local reference and promotes it to a global one so it
			// outlives the constructor. The local reference is then freed, since only the global
			// one is kept.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Handle of the registered Java type, which Validate uses for its instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
	}
}
