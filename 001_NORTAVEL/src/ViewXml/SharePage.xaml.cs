/*
 * A Xamarin.Forms page that grants a voucher after a share. Tapping the red-packet button loads
 * the stored login records. If there are none, or the first is older than 180 days, it opens a
 * login popup. Otherwise it asks the user to share and sends ShareToTimeline2. The constructor
 * subscribes to ShareToTimeline2OK. On that message it posts a push request, calls a card endpoint
 * and, unless the reply is "0", offers to open MyCards. OnDisappearing drops the subscription once
 * the page leaves the navigation stack.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using NORTAVEL.Model;



using NORTAVEL.FormsLibrary;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;
using Newtonsoft.Json.Linq;

namespace NORTAVEL.ViewXml
{
    public partial class SharePage : ContentPage
    {
        /// <summary>
        /// Only redpack_click fills this, and the share handler reads element 0. So the handler
        /// does nothing until the button has been tapped and a record was found.
        /// </summary>
        List<UserLoginModel> myUserModel = new List<UserLoginModel>();
        public SharePage()
        {
            InitializeComponent();
            MessagingCenter.Subscribe<object, bool>(this, PubSubMessage.ShareToTimeline2OK, (sender, args) =>
            {
                //只有点过红包横幅（已登录）的页面才领券
                if (myUserModel.Count == 0) return;
                //发送通知信息到手机
                var myJsonItem = new JObject();
                myJsonItem.Add("AlertText", "恭喜您，获得100元大红包!");
                myJsonItem.Add("Phone", myUserModel[0].phone);
                myJsonItem.Add("AlertTitle", "分享通知");
                myJsonItem.Add("IsApnsProduction", "true");
                myJsonItem.Add("Type", "1");
                String paramss = myJsonItem.ToString();
                String contentType = "application/json";
                SendHttp.Post(MyApiHelper.sendPostPush, null, paramss, contentType);

                // The reply body is compared as text. A body of "0" ends the handler, and any
                // other body leads to the voucher alert.
                var dataresult = SendHttp.Get(MyApiHelper.addUserCardsTest1 + myUserModel[0].phone, null, null);
                if (dataresult.Body.ToString() == "0")
                {
                    //已领取,不再发放优惠券
                    return;
                }
                else
                {
                    // The alert and navigation are posted to the main thread because the handler
                    // runs on whatever thread the sender used.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (await DisplayAlert("分享提示", "恭喜您，获得100元投资礼券", "确定", "关闭"))
                        {
                            await Navigation.PushAsync(new My.MyCards());
                        }
                    });
                }
            });
        }

        /// <summary>
        /// The subscription is removed only when the page is off the stack, so pushing MyCards on
        /// top keeps it listening.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            //页面出栈后不再领券
            if (!Navigation.NavigationStack.Contains(this))
                MessagingCenter.Unsubscribe<object, bool>(this, PubSubMessage.ShareToTimeline2OK);
        }

        private async void redpack_click(object sender, EventArgs e)
        {
            List<UserLoginModel> dataTotal = await App.Database.GetUserLogin();
            myUserModel = dataTotal;
            if (dataTotal.Count != 0)
            {
                TimeSpan ts = DateTime.Now.Subtract(dataTotal[0].datetime);
                // Partial days count as a whole day. A login 180 days and some hours old gives
                // ts.Days 180 and Days 181, which opens the login popup.
                int Days = ts.Days + 1;
                if (Days > 180)
                {
                    await PopupNavigation.Instance.PushAsync(new PoPubPageView.LoginOnePage(null, null, ""), true);
                }
                else
                {
                    //用户已登陆了
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (await DisplayAlert("活动提醒", "恭喜您，只差一步即可获得100元投资礼券", "前往分享", "关闭"))
                        {
                            
                            // A new sender object and an empty NewModel are sent. The outcome of
                            // the share arrives through ShareToTimeline2OK in the constructor.
                            MessagingCenter.Send<object, NewModel>(new object(), PubSubMessage.ShareToTimeline2, new NewModel());
                        }
                    });
                }
            }
            else
            {
                await PopupNavigation.Instance.PushAsync(new PoPubPageView.LoginOnePage(null, null, ""), true);
            }
        }
    }
}
