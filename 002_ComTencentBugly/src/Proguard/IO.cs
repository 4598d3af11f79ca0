using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Proguard
{
    /// <summary>
    /// Binds the Java type by its JNI name; the short method names a, b and c below are the Java
    /// names and must be kept as they are.
    /// </summary>
    [Register("com/tencent/bugly/proguard/o", "", "Com.Tencent.Bugly.Proguard.IOInvoker")]
    public interface IO : IJavaObject
    {
        // Metadata.xml XPath method reference: path="/public/node[@name='com.tencent.bugly.proguard.o']/method[@name='a' and count(parameter)=0 and return[@type='byte[]']]"
        [Register("a", "()[B", "GetAHandler:Com.Tencent.Bugly.Proguard.IOInvoker, BuglyBinding")]
        byte[] A();
        // Metadata.xml XPath method reference: path="/public/node[@name='com.tencent.bugly.proguard.o']/method[@name='b' and count(parameter)=0 and return[@type='java.lang.String']]"
        [Register("b", "()Ljava/lang/String;", "GetBHandler:Com.Tencent.Bugly.Proguard.IOInvoker, BuglyBinding")]
        string B();
        // Metadata.xml XPath method reference: path="/public/node[@name='com.tencent.bugly.proguard.o']/method[@name='c' and count(parameter)=0 and return[@type='boolean']]"
        [Register("c", "()Z", "GetCHandler:Com.Tencent.Bugly.Proguard.IOInvoker, BuglyBinding")]
        bool C();
    }
}
