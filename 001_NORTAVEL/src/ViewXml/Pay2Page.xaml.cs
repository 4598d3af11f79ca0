/*
 * Shows a payment page for one order string and reports the outcome. The pay button hands the
 * order string to a platform payment call: a dependency service on iOS, or a "Pay" message on
 * other platforms. The result comes back as a "Payed" message carrying a dictionary, whose
 * "resultStatus" code picks the alert to show. The subscription lives from the order-string
 * constructor until the page leaves the navigation stack.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace NORTAVEL.ViewXml
{
    public partial class Pay2Page : ContentPage
    {
        /// <summary>
        /// Passed unchanged to the payment call; stays empty when the parameterless constructor is
        /// used.
        /// </summary>
        string orderString1 = "";
        /// <summary>
        /// Subscribes to no result message, so a page built this way never shows a payment outcome.
        /// </summary>
        public Pay2Page()
        {
            InitializeComponent();
        }
        public Pay2Page(string orderString)
        {
            orderString1 = orderString;

            InitializeComponent();

            // The handler runs on whichever thread sends the message, so every alert below is
            // marshalled to the UI thread.
            MessagingCenter.Subscribe<object, System.Collections.Generic.IDictionary<string, string>>(this, "Payed", (sender, result) =>
            {

                if (result["resultStatus"] == "9000")
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // The first button returns true; only then does it open the record page,
                        // and closing leaves the user here.
                        if (await DisplayAlert("支付提醒", "付款成功", "确定", "关闭"))
                        {
                            await Navigation.PushAsync(new NORTAVEL.ViewXml.My.TZRecordPage());
                        }
                    });
                }
                else  if (result["resultStatus"] == "8000")
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("支付提醒", "正在处理中", "确定");
                    });
                }
                else if (result["resultStatus"] == "4000")
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("支付提醒", "订单支付失败", "确定");
                    });
                }
                else if (result["resultStatus"] == "5000")
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("支付提醒", "重复请求", "确定");
                    });
                }
                else if (result["resultStatus"] == "6001")
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("支付提醒", "用户中途取消", "确定");
                    });
                }
                else if (result["resultStatus"] == "6002")
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("支付提醒", "网络链接错误", "确定");
                    });
                }
                else if (result["resultStatus"] == "6004")
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("支付提醒", "支付结果未知", "确定");
                    });
                }
                else
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("支付提醒", "支付错误", "确定");
                    });
                }
            });
        }

        protected override void OnDisappearing()
        {
            // This also fires when another page, such as the record page, is pushed on top; the
            // stack check keeps the subscription alive in that case.
            base.OnDisappearing();
            //页面出栈后不再接收支付结果
            if (!Navigation.NavigationStack.Contains(this))
                MessagingCenter.Unsubscribe<object, System.Collections.Generic.IDictionary<string, string>>(this, "Payed");
        }

        //支付宝付款
        void Button_Clicked_ZF(object sender, EventArgs e)
        {
            // Non-iOS platforms are expected to subscribe to "Pay" and report back through
            // "Payed".
            if (Device.RuntimePlatform == Device.iOS)
            {
                var aliPay = DependencyService.Get<NORTAVEL.FormsLibrary.IAliPay>();
                // With no registered implementation, the tap does nothing and no alert appears.
                if (aliPay != null)
                {
                    aliPay.AliPay(orderString1);
                }
            }
            else
            {
                MessagingCenter.Send<object, string>(new object(), "Pay", orderString1);
            }
        }
        async void Button_Clicked_KF(object sender, EventArgs e)
        {
            try
            {
                Xamarin.Essentials.PhoneDialer.Open("01000000000");
            }
            catch (Xamarin.Essentials.FeatureNotSupportedException)
            {
                // Only the unsupported-feature case is caught; other exceptions from the dialer
                // are not handled here.
                await DisplayAlert("错误提示", "此设备不支持拨打电话", "确定");
            }
        }
        void Button_Clicked_GeRen(object sender, EventArgs e)
        {
            // The push is not awaited, so the handler returns before navigation finishes.
            Navigation.PushAsync(new MyContentPage());
        }
    }
}
