// Stand-in for the parts of Xamarin.Essentials the app calls (the served 1.8.1 throws off-device for these):
// Connectivity reads this machine's network interfaces; the dialer and the browser are shown as a line on the console,
// and a device without a dialer throws FeatureNotSupportedException.
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

[assembly: InternalsVisibleTo("Phone")]
[assembly: InternalsVisibleTo("NORTAVEL.Tests")]

namespace Xamarin.Essentials
{
    public enum NetworkAccess { Unknown, None, Local, ConstrainedInternet, Internet }

    public static class Connectivity
    {
        // The phone's airplane mode.
        internal static bool AirplaneMode;

        public static NetworkAccess NetworkAccess
        {
            get
            {
                if (AirplaneMode) return NetworkAccess.None;
                var up = NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up).ToList();
                if (up.Any(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)) return NetworkAccess.Internet;
                return up.Count > 0 ? NetworkAccess.Local : NetworkAccess.None;
            }
        }
    }

    public static class Launcher
    {
        public static Task OpenAsync(string uri)
        {
            Console.WriteLine("[浏览器] " + uri);
            return Task.CompletedTask;
        }
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException(string message) : base(message) { }
    }

    public static class PhoneDialer
    {
        // False on a device without a dialer, such as a tablet.
        internal static bool Supported = true;

        public static void Open(string number)
        {
            if (!Supported) throw new FeatureNotSupportedException("该设备没有拨号功能");
            Console.WriteLine("[拨号] " + number);
        }
    }
}
