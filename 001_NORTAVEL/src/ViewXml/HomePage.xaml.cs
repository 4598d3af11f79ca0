/*
 * Drives the app's home screen. The constructor builds the item templates, starts a background
 * version check whose prompts run on the main thread, shows the privacy popup unless a local flag
 * file says otherwise, and subscribes to the timeline-share message. OnAppearing loads news from
 * the local database and arms a delayed start for the 5-second banner rotation; pressing a banner
 * pauses it, and OnDisappearing clears the flags so the timers stop. Many buttons push a page
 * directly; several first read the stored login list into myUserModel and show the login popup
 * instead when it is empty, and the share-reward handler depends on that cached list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NORTAVEL.FormsLibrary;
using NORTAVEL.Model;
using NORTAVEL.ViewModel;
using NORTAVEL.ViewXml.My;
using NORTAVEL.ViewXml.News;
using NORTAVEL.ViewXml.PoPubPageView;
using NORTAVEL.ViewXml.Project;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {
        /// <summary>
        /// Set when OnAppearing arms the delayed rotation start and cleared in OnDisappearing, so
        /// each visit to the page arms one start timer rather than one per appearance.
        /// </summary>
        private bool banner_isrun = false;
        /// <summary>
        /// Returned by the repeating rotation callback, so setting it false ends that timer on its
        /// next tick; cleared while a banner is pressed and when the page disappears.
        /// </summary>
        private bool banner_polling = true;
        /// <summary>
        /// Guard for TimeStart: while true, a further call returns at once instead of starting a
        /// second rotation timer.
        /// </summary>
        private bool banner_rotating = false;

        private bool polling = false;
        /// <summary>
        /// Login records cached by the handlers that query the database; the share-reward handler
        /// reads the first entry's phone and does nothing while the list is empty.
        /// </summary>
        List<UserLoginModel> myUserModel = new List<UserLoginModel>();

        public HomePage()
        {
            InitializeComponent();
            // 轮播图和行情资讯的模板在代码中建立
            carouselView.ItemTemplate = CreateBannerTemplate();
            Hnewslist.ItemTemplate = CreateNewsTemplate();

            //版本检查在后台线程，服务器慢或连不上时首页照常打开
            Task.Run(() =>
            {
                // The platform picks the version string and device flag in the query (iOS sends
                // device=1, others device=0), and the body is parsed as a flat string dictionary
                // that must hold Force, VersionName and Content.
                var ch_url = MyApiHelper.getVersion;
                if (Device.RuntimePlatform == "iOS")
                {
                    var send = SendHttp.Get(ch_url + "?version=" + MyApiHelper.iosVersion + "&device=1", null);
                    // Only a StatusCode of 1 goes on to parsing; any other result leaves the page
                    // without an update prompt.
                    if (send.StatusCode == 1)
                    {
                        IDictionary<string, string> obj = JsonConvert.DeserializeObject<IDictionary<string, string>>(send.Body.ToString());
                        // Force "1" shows a single-button alert and then always opens the store
                        // page; any other value adds a cancel button and opens it only on confirm.
                        // Dialogs go through BeginInvokeOnMainThread because this code runs on a
                        // pool thread.
                        if (obj["Force"] == "1")
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await DisplayAlert("更新提醒", "请下载最新版本:" + obj["VersionName"] + "\r\n 更新内容:\r\n" + obj["Content"], "确定");
                                await Launcher.OpenAsync("https://apps.apple.com/cn/app/example-app/id0000000000");

                            });
                        else
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                if (await DisplayAlert("更新提醒", "建议下载最新版本:" + obj["VersionName"] + "\r\n 更新内容:\r\n" + obj["Content"], "确定", "取消"))
                                {
                                    await Launcher.OpenAsync("https://apps.apple.com/cn/app/example-app/id0000000000");
                                }
                            });

                    }
                }
                else
                {
                    var send = SendHttp.Get(ch_url + "?version=" + MyApiHelper.androidVersion + "&device=0", null);
                    // The version manager comes from DependencyService, so the platform project
                    // must register an IVersionManager implementation.
                    IVersionManager versionManager = DependencyService.Get<IVersionManager>();

                    if (send.StatusCode == 1)
                    {
                        IDictionary<string, string> obj = JsonConvert.DeserializeObject<IDictionary<string, string>>(send.Body.ToString());
                        if (obj["Force"] == "1")
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await DisplayAlert("更新提醒", "请下载最新版本:" + obj["VersionName"] + "\r\n 更新内容:\r\n" + obj["Content"], "确定");
                                // On a forced update all stored news rows are deleted before the
                                // package address is handed to the version manager; the optional
                                // path keeps the news.
                                await App.Database.DeleteNewsAllAsync();
                                versionManager.Update("https://m.venture.example//images/app/com.example.app.apk");

                            });
                        else
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                if (await DisplayAlert("更新提醒", "建议下载最新版本,:" + obj["VersionName"] + "\r\n 更新内容:\r\n" + obj["Content"], "确定", "取消"))
                                {
                                    versionManager.Update("https://m.venture.example//images/app/com.example.app.apk");
                                }

                            });

                    }
                }
            });
            // The privacy popup appears unless this file in local app data exists and holds
            // exactly "1"; it is queued to the main thread, so it shows after the constructor
            // returns.
            string yinsiPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "yinsi.txt");

            if (System.IO.File.Exists(yinsiPath) == false || (System.IO.File.ReadAllText(yinsiPath) != "1"))
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await PopupNavigation.Instance.PushAsync(new YinSiPage(),true);

                });
            }

            // The indicator spins until OnAppearing has loaded the news list.
            activityIndicator.IsRunning = true;
            activityIndicator.IsVisible = true;

            BindingContext = new HomeModel();
            SizeChanged += HomePage_SizeChanged;

            // MessagingCenter calls this handler on the sender's thread, so both HTTP calls run
            // synchronously there and only the dialog is marshalled to the main thread.
            MessagingCenter.Subscribe<object, bool>(this, PubSubMessage.ShareToTimelineOK, (sender, args) =>
            {
                if (myUserModel == null || myUserModel.Count == 0)
                {
                    return;
                }
                var pushBody = new JObject();
                pushBody.Add("AlertText", "恭喜您，获得100元大红包!");
                pushBody.Add("Phone", myUserModel[0].phone);
                pushBody.Add("AlertTitle", "分享通知");
                pushBody.Add("IsApnsProduction", "true");
                pushBody.Add("Type", "1");
                var content_type = "application/json";
                // The result of the push request is ignored; the card request below runs whatever
                // it returns.
                SendHttp.Post(MyApiHelper.sendPostPush, null, pushBody.ToString(), content_type);


                var send = SendHttp.Get(MyApiHelper.addUserCardsTest1 + myUserModel[0].phone, null);
                // A body of "0" ends the handler silently; any other body offers to open MyCards.
                if (send.Body.ToString() == "0")
                {
                    return;
                }
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (await DisplayAlert("分享提示", "恭喜您，获得100元投资礼券", "确定", "关闭"))
                    {
                        await this.Navigation.PushAsync(new MyCards());
                    }

                });
            });
        }


       
        /// <summary>
        /// Uses SizeChanged as a hook to consume a pending push payload from App.Paras: key
        /// "newdetail" opens the news row whose Id converts to an int. Paras is cleared whenever
        /// the key is non-empty, whatever its value, so each payload is handled once; a null or
        /// empty key leaves it in place.
        /// </summary>
        private async void HomePage_SizeChanged(object sender, EventArgs e)
        {
            JpushModelClass model = App.Paras;
            if (model != null)
            {
                var key = model.Key;
                if (!string.IsNullOrEmpty(key))
                {
                    if (key == "newdetail")
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            NewModel news = await App.Database.GetNewsAsync(Convert.ToInt32(model.Id));
                            await this.Navigation.PushAsync(new NewDetailPage
                            {
                                BindingContext = news
                            });
                        });
                    }
                    App.Paras = null;
                }
            }
        }


        private async void redpack_click(object sender, EventArgs e)
        {
            List<UserLoginModel> userlist = await App.Database.GetUserLogin();
            myUserModel = userlist;
            {
                if (userlist.Count != 0)
                {

                    // Whole days since the stored login time. Example: 180 days gives 180 + 1 =
                    // 181 > 180, so the login popup opens; 179 days gives 180, which passes.
                    // Logins of 180 days or more must sign in again.
                    TimeSpan days = DateTime.Now.Subtract(userlist[0].datetime);
                    if (days.Days + 1 > 180 )
                    {
                        await PopupNavigation.Instance.PushAsync(new LoginOnePage(null, null, ""),true);
                        return;
                    }
                    // iOS only offers a jump to the project list; other platforms offer sharing by
                    // sending ShareToTimeline with an empty NewModel.
                    if (Device.RuntimePlatform == "iOS")
                    {
                        if (await DisplayAlert("注册提醒", "您已成功注册，即刻前往优质项目中抢投吧！", "前往", "关闭"))
                        {
                            await this.Navigation.PushAsync(new ProjectPage());

                        }
                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            if (await DisplayAlert("活动提醒", "恭喜您，只差一步即可获得100元投资礼券", "前往分享", "关闭"))
                            {

                                MessagingCenter.Send<object, NewModel>(new object(), PubSubMessage.ShareToTimeline, new NewModel());
                            }

                        });

                    }
                }
                else
                {

                    // No stored login: the popup gets this page, its Navigation and the "redpack"
                    // tag.
                    await PopupNavigation.Instance.PushAsync(new LoginOnePage(this, Navigation, "redpack"),true);
                }
            }
        }
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Repeats the alert until network access reports Internet; the news load, banner timer
            // and indicator shutdown below all wait for this.
            while(Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await DisplayAlert("网络提醒", "网络状态不好，请检查网络！", "确定");
            }
            // Loads news from the local database with arguments 10 and 0, then sizes the list with
            // setListViewHightAuto(195).
            Hnewslist.ItemsSource = await App.Database.GetNewsAsync(10, 0);
            Hnewslist.setListViewHightAuto(195);


            if (banner_isrun == false)
            {
                banner_isrun = true;
                // One-shot timer (returns false): after 10 seconds it re-enables polling and
                // starts the rotation.
                Device.StartTimer(TimeSpan.FromMilliseconds(10000), () =>
                {
                    banner_polling = true;
                    TimeStart(); 
                    return false;
                });
            }

            activityIndicator.IsRunning = false;
            activityIndicator.IsVisible = false;
        }
        private   void TimeStart()
        { 
            //同一时间只有一个轮播计时器
            if (banner_rotating) return;
            banner_rotating = true;
            Device.StartTimer(TimeSpan.FromMilliseconds(5000), () =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {  
                    // Cycles positions 0 through 6: from 5 it moves to 6, and from 6 (or any
                    // higher value) it wraps to 0.
                    if (carouselView.Position < 6)
                    {
                        carouselView.Position = carouselView.Position + 1;
                    }
                    else
                    {
                        carouselView.Position = 0;
                    }
                });
                // Copying banner_polling releases the TimeStart guard on the same tick the timer
                // ends, so a later call can start a fresh timer.
                banner_rotating = banner_polling;
                return banner_polling;
            });
        }


        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Clearing these stops rotation at its next tick and lets the next OnAppearing arm the
            // delayed start again.
            banner_polling = false;
            banner_isrun = false;
            polling = false;
        }

        private async void ImageButton_About_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new MoviePage());
        }
        private async void Button_Clicked_HangYe(object sender, EventArgs e)
        {

            await this.Navigation.PushAsync(new HNewsPage());

        }
        private async void Button_Clicked_JingXuan(object sender, EventArgs e)
        {

            await this.Navigation.PushAsync(new JNewsPage());

        }
        private async void Button_Clicked_QA(object sender, EventArgs e)
        {

            await this.Navigation.PushAsync(new QAPage());
        }
        private async void Button_Clicked_About(object sender, EventArgs e)
        {

            await this.Navigation.PushAsync(new AboutPage());
        }
        private async void Button_Clicked_Project(object sender, EventArgs e)
        {

            await this.Navigation.PushAsync(new ProjectPage());
        }
        /// <summary>
        /// The CommandParameter goes through ToString and Convert.ToInt32, so a number or a numeric
        /// string both work as the news id.
        /// </summary>
        private async void Button_Clicked_News_Detail(object sender, EventArgs e)
        {
            var itemid = ((Button)sender).CommandParameter;
            NewModel news = await App.Database.GetNewsAsync(Convert.ToInt32(itemid.ToString()));
            await this.Navigation.PushAsync(new NewDetailPage
            {
                BindingContext = news
            });
        }
        private async void ImgButton_Clicked_News_Detail(object sender, EventArgs e)
        {
            var itemid = ((ImageButton)sender).CommandParameter;
            NewModel news = await App.Database.GetNewsAsync(Convert.ToInt32(itemid.ToString()));
            await this.Navigation.PushAsync(new NewDetailPage
            {
                BindingContext = news
            });
        }
        private async void Button_Clicked_Project_Detail(object sender, EventArgs e)
        {
            // Login gate: the list is re-read and cached in myUserModel on every click; with no
            // login the popup carries a tag naming this button, otherwise project 21 opens.
            List<UserLoginModel> userlist = await App.Database.GetUserLogin();
            myUserModel = userlist;
            if (userlist == null || userlist.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(this, Navigation, "project_detail"),true);
                return;
            }
            await this.Navigation.PushAsync(new ProjectDetailPage(21));
        }
        private void Button_Clicked(object sender, EventArgs e)
        {
        }
        private async void Hnewslist_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {


            // SelectedItem becomes null when a selection is cleared, which this check skips; a
            // selected item that is not a NewModel yields a null BindingContext.
            if (e.SelectedItem != null)
            {
                await this.Navigation.PushAsync(new NewDetailPage
                {
                    BindingContext = e.SelectedItem as NewModel
                });
            }

        }
        private async void ImageButton_Clicked_QT(object sender, EventArgs e)
        {
            List<UserLoginModel> userlist = await App.Database.GetUserLogin();
            myUserModel = userlist;
            if (userlist == null || userlist.Count == 0)
            {
                // Same gate as the project buttons, but this popup is pushed without the animate
                // argument.
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(this, Navigation, "qt"));
                return;
            }
            await this.Navigation.PushAsync(new ConfirmationPage(25));
        }
        private async void ImageButton_Clicked_QT2(object sender, EventArgs e)
        {
            List<UserLoginModel> userlist = await App.Database.GetUserLogin();
            myUserModel = userlist;
            if (userlist == null || userlist.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(this, Navigation, "qt2"));
                return;
            }
            await this.Navigation.PushAsync(new ConfirmationPage(26));
        }
        private async void qalist_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {


            if (e.SelectedItem != null)
            {
                await this.Navigation.PushAsync(new QADetailPage
                {
                    BindingContext = e.SelectedItem as QAModel
                });
            }

        }
        private void ImageButton_Clicked_wx(object sender, EventArgs e)
        {

            // Sends the friend-share message with an empty NewModel; no login check runs here.
            MessagingCenter.Send<object, NewModel>(new object(), PubSubMessage.ShareToFriend, new NewModel());
        }
        private void ImageButton_Clicked_pyq(object sender, EventArgs e)
        {

            MessagingCenter.Send<object, NewModel>(new object(), PubSubMessage.ShareToTimeline, new NewModel());
        }
        private async void ImageButton_Pressed_Banner(object sender, EventArgs e)
        {
            // Pressing pauses rotation: clearing the flag ends the rotation timer at its next
            // tick, and a one-shot 30-second timer turns polling back on and calls TimeStart. A
            // press while already paused schedules nothing.
            if (banner_polling)
            {
                banner_polling = false;
                Device.StartTimer(TimeSpan.FromMilliseconds(30000), () =>
                {
                    banner_polling = true;
                    TimeStart(); 
                    return false;
                });
            }
        }
        private async void ImageButton_Clicked_Banner(object sender, EventArgs e)
        {
            var itemid = ((ImageButton)sender).CommandParameter;
            // Only a CommandParameter of "1" does anything; it opens news row 2116, and other
            // banners ignore the click.
            if (itemid.ToString() == "1")
            {
                NewModel news = await App.Database.GetNewsAsync(2116);
                await this.Navigation.PushAsync(new NewDetailPage
                {
                    BindingContext = news
                });
            }
        }
        private async void Button_Clicked_Project_Detail2(object sender, EventArgs e)
        {
            List<UserLoginModel> userlist = await App.Database.GetUserLogin();
            myUserModel = userlist;
            if (userlist == null || userlist.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(this, Navigation, "project_detail25"),true);
                return;
            }
            await this.Navigation.PushAsync(new ProjectDetailPage(25));
        }
        private async void Button_Clicked_Project_Detail_3(object sender, EventArgs e)
        {
            List<UserLoginModel> userlist = await App.Database.GetUserLogin();
            myUserModel = userlist;
            if (userlist == null || userlist.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(this, Navigation, "project_detail26"),true);
                return;
            }
            await this.Navigation.PushAsync(new ProjectDetailPage(26));
        }
        private async void ImageButton_Clicked_ChengGong(object sender, EventArgs e)
        {
            await this.Navigation.PushAsync(new ChengGongPage());
        }
        private async void ImageButton_Clicked_QTProject(object sender, EventArgs e)
        {
            await this.Navigation.PushAsync(new QTProjectPage());
        }
        private async void ImageButton_Clicked_MiJi(object sender, EventArgs e)
        {
            await this.Navigation.PushAsync(new MiJiPage());
        }
        private async void ImageButton_Clicked_AnQuan(object sender, EventArgs e)
        {
            await this.Navigation.PushAsync(new Pro_AnQuan());
        }
        private async void ImageButton_Clicked_LiuCheng(object sender, EventArgs e)
        {
            await this.Navigation.PushAsync(new Pro_LiuCheng());
        }
        private async void ImageButton_Clicked_MyContent(object sender, EventArgs e)
        {
            // Opens My Content only when tc reports a stored login.
            if (await tc())
            {
                await this.Navigation.PushAsync(new MyContentPage());
            }
        }
        /// <summary>
        /// Returns true when the database holds a login record; otherwise shows the login popup
        /// tagged "myContent" and returns false. Unlike the click handlers, it does not update
        /// myUserModel.
        /// </summary>
        public async Task<bool> tc()
        {
            List<UserLoginModel> userlist = await App.Database.GetUserLogin();
            if (userlist == null || userlist.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(this, Navigation, "myContent"),true);
                return false;
            }
            return true;
        }

        private async void ImageButton_Clicked_KeFu(object sender, EventArgs e)
        {
            if (await DisplayAlert("拨打电话", "您将要拨打示例公司电话，是否前往？", "前往", "关闭"))
            {

                // PhoneDialer.Open throws FeatureNotSupportedException on devices that cannot
                // place calls; this catch turns that into an alert.
                try
                {
                    PhoneDialer.Open("01000000000");
                }
                catch (FeatureNotSupportedException)
                {
                    await DisplayAlert("错误提示", "此设备不支持拨打电话", "确定");
                }
            }

        }
    }
}
