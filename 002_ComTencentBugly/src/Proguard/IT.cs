/*
 * Binds a Java interface whose only method, a, takes one boolean and returns nothing, per its (Z)V
 * signature.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Bugly.Proguard
{
    [Register("com/tencent/bugly/proguard/t", "", "Com.Tencent.Bugly.Proguard.ITInvoker")]
    public interface IT : IJavaObject
    {
        [Register("a", "(Z)V", "GetA_ZHandler:Com.Tencent.Bugly.Proguard.ITInvoker, BuglyBinding")]
        void A(bool p0);
    }
}
