/*
 * Declares the managed side of a Java native-crash handler interface, plus the raw JNI delegate
 * shapes used to call into it. Each interface method has a Register attribute that pairs a Java
 * method name and JNI signature with a connector in the invoker type. The three delegates mirror
 * those signatures at the JNI level. There, object arguments and results travel as IntPtr handles,
 * next to the JNI environment and the receiver.
 */
using System;
using System.Runtime.InteropServices;

using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Crashreport.Crash.Jni
{
    // Metadata.xml XPath interface reference: path="/public/node[@name='com.tencent.bugly.crashreport.crash.jni.NativeExceptionHandler']"
    [Register("com/tencent/bugly/crashreport/crash/jni/NativeExceptionHandler", "", "Com.Tencent.Bugly.Crashreport.Crash.Jni.INativeExceptionHandlerInvoker")]
    public interface INativeExceptionHandler : IJavaObject
    {
        [Register ("handleNativeException", "(IIJJLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;IIILjava/lang/String;Ljava/lang/String;)V", "_HandleNativeException_Connector:Com.Tencent.Bugly.Crashreport.Crash.Jni.INativeExceptionHandlerInvoker,BuglyBinding")]
        void HandleNativeException(int i, int i2, long j, long j2, global::Java.Lang.String str, global::Java.Lang.String str2, global::Java.Lang.String str3, global::Java.Lang.String str4, int i3, global::Java.Lang.String str5, int i4, int i5, int i6, global::Java.Lang.String str6, global::Java.Lang.String str7);
        /// <summary>
        /// Same descriptor as handleNativeException plus one trailing [Ljava/lang/String;, so the
        /// Java side receives a String array after str7. Changing the managed parameter list
        /// without changing the descriptor would break the binding.
        /// </summary>
        [Register ("handleNativeException2", "(IIJJLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;IIILjava/lang/String;Ljava/lang/String;[Ljava/lang/String;)V", "_HandleNativeException2_Connector:Com.Tencent.Bugly.Crashreport.Crash.Jni.INativeExceptionHandlerInvoker,BuglyBinding")]
        void HandleNativeException2(int i, int i2, long j, long j2, global::Java.Lang.String str, global::Java.Lang.String str2, global::Java.Lang.String str3, global::Java.Lang.String str4, int i3, global::Java.Lang.String str5, int i4, int i5, int i6, global::Java.Lang.String str6, global::Java.Lang.String str7, global::Java.Lang.String[] strArr);
        // Metadata.xml XPath method reference: path="/public/node[@name='com.tencent.bugly.crashreport.crash.jni.NativeExceptionHandler']/method[@name='packageCrashDatas' and count(parameter)=16 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='java.lang.String'] and parameter[10][@type='java.lang.String'] and parameter[11][@type='java.lang.String'] and parameter[12][@type='java.lang.String'] and parameter[13][@type='byte[]'] and parameter[14][@type='java.util.Map'] and parameter[15][@type='boolean'] and parameter[16][@type='boolean'] and return[@managedReturn='com.tencent.bugly.crashreport.crash.CrashDetailBean']]"
        [Register("packageCrashDatas", "(Ljava/lang/String;Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[BLjava/util/Map;ZZ)Lcom/tencent/bugly/crashreport/crash/CrashDetailBean;", "_PackageCrashDatas_Connector:Com.Tencent.Bugly.Crashreport.Crash.Jni.INativeExceptionHandlerInvoker,BuglyBinding")]
        Com.Tencent.Bugly.Crashreport.Crash.CrashDetailBean PackageCrashDatas(global::Java.Lang.String str, global::Java.Lang.String str2, long j, global::Java.Lang.String str3, global::Java.Lang.String str4, global::Java.Lang.String str5, global::Java.Lang.String str6, global::Java.Lang.String str7, global::Java.Lang.String str8, global::Java.Lang.String str9, global::Java.Lang.String str10, global::Java.Lang.String str11, byte[] bArr, Java.Util.IMap map, bool z, bool z2);
    }

    /// <summary>
    /// Native-side shape for handleNativeException2: jnienv and classOrThis come first, as JNI
    /// requires. Primitives keep their types, and each string and the string array arrive as IntPtr
    /// handles that must be turned into managed objects.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
    delegate void _JniMarshal_IIJJStringStringStringStringStringIIIStringStringArrayString_v (IntPtr jnienv, IntPtr classOrThis, int i, int i2, long j, long j2, IntPtr str, IntPtr str2, IntPtr str3, IntPtr str4, int i3, IntPtr str5, int i4, int i5, int i6, IntPtr str6, IntPtr str7, IntPtr strArr);

    /// <summary>
    /// The same layout without the trailing array handle, matching the fifteen-argument
    /// handleNativeException.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
    delegate void _JniMarshal_IIJJStringStringStringStringStringIIIStringString_v (IntPtr jnienv, IntPtr classOrThis, int i, int i2, long j, long j2, IntPtr str, IntPtr str2, IntPtr str3, IntPtr str4, int i3, IntPtr str5, int i4, int i5, int i6, IntPtr str6, IntPtr str7);

    /// <summary>
    /// Matches packageCrashDatas: the byte array and Map arrive as handles, the two Z flags as
    /// bool, and the CrashDetailBean result goes back to Java as an IntPtr handle instead of a
    /// managed object.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer (global::System.Runtime.InteropServices.CallingConvention.Winapi)]
    delegate IntPtr _JniMarshal_StringStringStringStringStringStringStringStringStringStringStringArrayBMapZZ_CrashDetailBean (IntPtr jnienv, IntPtr classOrThis, IntPtr str, IntPtr str2, long j, IntPtr str3, IntPtr str4, IntPtr str5, IntPtr str6, IntPtr str7, IntPtr str8, IntPtr str9, IntPtr str10, IntPtr str11, IntPtr bArr, IntPtr map, bool z, bool z2);
}
