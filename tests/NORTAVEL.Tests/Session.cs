using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using NORTAVEL;
using NORTAVEL.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NORTAVEL.Tests
{
    // The backend stand-in on a free loopback port, and phones that run the app against it with fresh data.
    public static class Session
    {
        static readonly Lazy<Microsoft.AspNetCore.Builder.WebApplication> server = new Lazy<Microsoft.AspNetCore.Builder.WebApplication>(() =>
        {
            var app = ApiServer.Api.Start();
            Environment.SetEnvironmentVariable("NORTAVEL_API", app.Urls.First());
            return app;
        });

        public static ApiServer.Store Store => server.Value.Services.GetRequiredService<ApiServer.Store>();

        // A phone with a fresh data folder (a first start) unless dataDir is given again.
        public static Phone.Phone Start(string dataDir = null, bool offline = false, string platform = "Android")
        {
            _ = server.Value;
            // Pages of earlier phones would still answer the app's messages until collected.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            UseData(dataDir ?? Directory.CreateTempSubdirectory("phone").FullName);
            App.Paras = null;
            var phone = new Phone.Phone(platform, offline);
            phone.Start();
            phone.Screen();
            return phone;
        }

        // A later start (tutorial seen, privacy accepted) with the news synced, logged in as login where given.
        public static Phone.Phone Home(string login = null)
        {
            var dir = Directory.CreateTempSubdirectory("phone").FullName;
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "1");
            File.WriteAllText(Path.Combine(dir, "yinsi.txt"), "1");
            if (login != null)
            {
                UseData(dir);
                App.Database.SaveUserLoginAsync(new List<UserLoginModel> { new UserLoginModel { phone = login, datetime = DateTime.Now } }).Wait();
            }
            var phone = Start(dir);
            phone.Synced();
            return phone;
        }

        // The app's data folder, with the app's database opened afresh there.
        static void UseData(string dir)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
            typeof(App).GetField("database", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        // What the device stand-ins print while action runs (the dialer and the browser).
        public static string Printed(Action action)
        {
            var output = new StringWriter();
            var previous = Console.Out;
            Console.SetOut(output);
            try { action(); } finally { Console.SetOut(previous); }
            return output.ToString();
        }

        // A backend that takes each request and never answers, in the stand-in's place until disposed.
        public static IDisposable Silent()
        {
            _ = server.Value;
            return new SilentBackend();
        }

        sealed class SilentBackend : IDisposable
        {
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            readonly string api = Environment.GetEnvironmentVariable("NORTAVEL_API");
            public SilentBackend()
            {
                listener.Start();
                Environment.SetEnvironmentVariable("NORTAVEL_API", "http://" + listener.LocalEndpoint);
            }
            public void Dispose()
            {
                Environment.SetEnvironmentVariable("NORTAVEL_API", api);
                listener.Stop();
            }
        }

        public static string DataDir => Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        // Waits for the app's background sync to store the backend's news and Q&A, which pages read.
        public static void Synced(this Phone.Phone phone) =>
            Assert.True(phone.Platform.Until(() => App.Database.GetNewsAsync().Result.Count == Store.news.Count
                && App.Database.GetQaAsync().Result.Count == Store.qa.Count, TimeSpan.FromSeconds(10)));
    }
}
