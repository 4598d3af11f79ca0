// Stand-in for the Microsoft.AppCenter packages (analytics and crash reporting service, not served here):
// Start only records which services the app asked for; nothing is sent anywhere.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static readonly List<Type> Started = new List<Type>();

        public static void Start(string appSecret, params Type[] services)
        {
            foreach (var service in services)
                if (!Started.Contains(service)) Started.Add(service);
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics { }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes { }
}
