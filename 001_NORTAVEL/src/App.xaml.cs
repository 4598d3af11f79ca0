/*
 * Starts the app: it picks a light or dark resource dictionary from the OS theme, then stops at a
 * plain MainPage when there is no internet. Otherwise it sets experimental flags, sends a Register
 * message and may clear cached news once. A marker file, notes.txt, splits first runs from later
 * ones: first runs show TutorialPage and call datafirst, later runs show the tabbed page and call
 * data. Both sync methods fetch JSON over HTTP through SendHttp, deserialize it and store it in
 * the shared NewsDatabase, and they set the static imgKey and apiKey.
 */
using NORTAVEL.Data;
using NORTAVEL.FormsLibrary;
using NORTAVEL.Model;
using NORTAVEL.Themes;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Application = Xamarin.Forms.Application;
using Device = Xamarin.Forms.Device;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]

namespace NORTAVEL
{
    public partial class App : Application
    {
        public static JpushModelClass Paras;
        public static double ScreenWidth;
        public static double ScreenHeight;

        static NewsDatabase database;
        public static string imgKey;
        public static string apiKey;
        /// <summary>
        /// Lazily creates one NewsDatabase over News.db3 in local application data on first access;
        /// later reads return that same instance, both from the constructor and from the sync
        /// tasks.
        /// </summary>
        public static NewsDatabase Database
        {
            get
            {
                if (database == null)
                {

                    database = new NewsDatabase(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "News.db3"));

                }
                return database;
            }
        }
        LightTheme lightTheme = new LightTheme();
        public App()
        {
            InitializeComponent();
            // The theme is read once, here; nothing in this class reacts to a later theme change.
            var theme = Xamarin.Forms.Application.Current.RequestedTheme;

            var mergedDictionaries = Xamarin.Forms.Application.Current.Resources.MergedDictionaries;
            if (mergedDictionaries != null)
            {
                // Clearing first leaves exactly one theme dictionary merged: Dark gets DarkTheme,
                // and Light, Unspecified or any other value gets LightTheme.
                mergedDictionaries.Clear();

                switch (theme)
                {
                    case OSAppTheme.Dark:
                        mergedDictionaries.Add(new DarkTheme());
                        break;
                    case OSAppTheme.Light:
                    case OSAppTheme.Unspecified:
                    default:
                        mergedDictionaries.Add(new LightTheme());
                        break;
                }
            }

            // With no internet the constructor returns early, so it skips the flags, the message,
            // the cache check and all syncing. notes.txt is not written, so the next online launch
            // still takes the first-run branch.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                MainPage = new MainPage();
                return;
            }
            Device.SetFlags(new[] {
                "SwipeView_Experimental",
                "CarouselView_Experimental",
                "IndicatorView_Experimental",
                "MediaElement_Experimental"
                });

            string notes = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "notes.txt");
            string huancun = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "huancun.txt");
            MessagingCenter.Send(new object(), PubSubMessage.Register);
            // huancun.txt is a one-time marker. When it is absent and androidVersion is 26, cached
            // news is deleted and the marker is written so this never repeats. For any other
            // version nothing is written, so the check runs again on every launch.
            if (!File.Exists(huancun))
            {
                if (MyApiHelper.androidVersion == 26)
                {
                    Database.DeleteNewsAllAsync();
                    File.WriteAllText(huancun, "1");
                }
            }




            // If notes.txt holds exactly "1", the app shows the tabbed page and runs data(). If
            // the file is missing or holds anything else, it shows the tutorial, runs datafirst()
            // and writes "1".
            if (File.Exists(notes) && File.ReadAllText(notes) == "1")
            {
                // The sync runs on the thread pool, so MainPage is set without waiting for the
                // network. A failed sync stays in its Task and does not end the app.
                Task.Run(() =>
                {

                    data();
                });
                MainPage = new NavigationPage(new MyTabbedPage());
            }
            else
            {
                Task.Run(() =>
                {
                    datafirst();
                });
                MainPage = new NavigationPage(new TutorialPage());
                // The marker is written only after the tutorial is set as MainPage, so the next
                // launch goes to the tabbed branch.
                File.WriteAllText(notes, "1");
            }

        }
        /// <summary>
        /// Builds one query string from the controller name, the literal separator and the message,
        /// then hands it to SendHttp.EasyGet with both remaining arguments null.
        /// </summary>
        public static void getBug(string controller, string message)
        {
            SendHttp.EasyGet(MyApiHelper.GetBug + "?message=" + controller + "错误——" + message, null, null);
        }
        /// <summary>
        /// First-run sync: it saves the full news list requested with main=1, then runs the same QA
        /// check as data().
        /// </summary>
        public async Task datafirst()
        {

            imgKey = MyApiHelper.getimgKey;
            apiKey = MyApiHelper.getapiKey;
            var da = SendHttp.Get(MyApiHelper.getNews + "?main=1", null, null).Body.ToString();
            List<NewModel> main = JsonConvert.DeserializeObject<List<NewModel>>(da);
            await Database.SaveNewsAllAsync(main);


            List<QAModel> qads = await Database.GetQaAsync();

            var qanumber = SendHttp.Get(MyApiHelper.getQACount, null, null);
            // The QA table is replaced whenever nothing is cached or the local count differs from
            // the server count. For example, 40 local against 42 remote triggers a full download
            // saved through SaveTableAllAsync.
            if (qads == null || qads.Count != Convert.ToInt32(qanumber.Body))
            {

                var qadata = SendHttp.Get(MyApiHelper.getQA, null, null).Body.ToString();
                List<QAModel> qampdata = JsonConvert.DeserializeObject<List<QAModel>>(qadata);
                await Database.SaveTableAllAsync(qampdata);

            }

        }

        public async Task data()
        {
            imgKey = MyApiHelper.getimgKey;
            apiKey = MyApiHelper.getapiKey;
            List<NewModel> newsmos = await Database.GetNewsAsync();
            // The server count is requested even when the branch below ignores it.
            var number = SendHttp.Get(MyApiHelper.getNewsCount, null, null);
            // Fewer than 150 cached items triggers a full download. Otherwise only a count
            // mismatch leads to fetching new items.
            if (newsmos == null || newsmos.Count < 150)
            {
                var da = SendHttp.Get(MyApiHelper.getNews, null, null).Body.ToString();
                List<NewModel> mainel = JsonConvert.DeserializeObject<List<NewModel>>(da);
                await Database.SaveNewsAllAsync(mainel);
            }
            else if (newsmos.Count != Convert.ToInt32(number.Body))
            {
                // Example: with a server count of 180 and 170 local items, result is 10, so the
                // app requests ?top=10 and inserts those items. If the local count is larger,
                // result is negative and nothing is fetched.
                var result = Convert.ToInt32(number.Body) - newsmos.Count;
                if (result > 0)
                {
                    var da = SendHttp.Get(MyApiHelper.getNews + "?top=" + result.ToString(), null, null).Body.ToString();
                    List<NewModel> mainel = JsonConvert.DeserializeObject<List<NewModel>>(da);
                    await Database.InsertAllAsync(mainel);
                }
            }



            List<QAModel> qads = await Database.GetQaAsync();

            var qanumber = SendHttp.Get(MyApiHelper.getQACount, null, null);
            if (qads == null || qads.Count != Convert.ToInt32(qanumber.Body))
            {

                var qadata = SendHttp.Get(MyApiHelper.getQA, null, null).Body.ToString();
                List<QAModel> qampdata = JsonConvert.DeserializeObject<List<QAModel>>(qadata);
                await Database.SaveTableAllAsync(qampdata);

            }

        }


        /// <summary>
        /// Starts App Center with Analytics and Crashes, passing one string that holds a key for
        /// each platform.
        /// </summary>
        protected override void OnStart()
        {
            AppCenter.Start("android={Your Android App secret here};" +
                  "uwp={Your UWP App secret here};" +
                  "ios={Your iOS App secret here}",
                  typeof(Analytics), typeof(Crashes));
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
