/*
 * Binds a Java interface with one method, setNativeIsAppForeground on the Java side, that takes
 * and returns a boolean.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Crashreport
{
    [Register("com/tencent/bugly/crashreport/a", "", "Com.Tencent.Bugly.Crashreport.IAInvoker")]
    public interface IA : IJavaObject
    {
        [Register("setNativeIsAppForeground", "(Z)Z", "GetSetNativeIsAppForeground_ZHandler:Com.Tencent.Bugly.Crashreport.IAInvoker, BuglyBinding")]
        bool SetNativeIsAppForeground(bool p0);
    }
}
