/*
 * Takes an order string and, when the pay button is tapped, hands it to a platform-specific Alipay
 * path: on iOS a DependencyService IAliPay implementation, elsewhere a "Pay" message over
 * MessagingCenter. The outcome arrives asynchronously as a "Payed" message carrying a dictionary,
 * which the subscription maps to an alert by its resultStatus code. Only the constructor that
 * takes an order string sets up that subscription, and it is removed once the page leaves the
 * navigation stack. Other buttons dial a support number or open the personal centre page.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using NORTAVEL.FormsLibrary;
using NORTAVEL.ViewXml.My;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace NORTAVEL.ViewXml.Project
{
    public partial class PayPage : ContentPage
    {
        /// <summary>
        /// Empty by default so the parameterless constructor still leaves a non-null order string,
        /// though that constructor never subscribes to "Payed".
        /// </summary>
        private string orderString1 = "";
        public PayPage()
        {
            InitializeComponent();
        }
        public PayPage(string orderString)
        {
            orderString1 = orderString;

            InitializeComponent();

            // The subscriber is this page, so OnDisappearing can remove exactly this registration.
            // The callback may run off the UI thread, so each branch wraps its alert in
            // BeginInvokeOnMainThread. A dictionary without a "resultStatus" key makes the indexer
            // throw.
            MessagingCenter.Subscribe<object, IDictionary<string, string>>(this, "Payed",
                (sender, result) =>
                {
                    if (result["resultStatus"] == "9000")
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            // Only the success alert has two buttons; the accept button pushes the
                            // record page, and the other button just closes the alert.
                            if (await DisplayAlert("支付提醒", "付款成功", "确定", "关闭"))
                            {

                                await Navigation.PushAsync(new TZRecordPage());
                            }
                        });
                    }
                    else if (result["resultStatus"] == "8000")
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
                        // Any status not matched above, including unknown codes, gets the generic
                        // error alert.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await DisplayAlert("支付提醒", "支付错误", "确定");
                        });
                    }
                });

        }

        /// <summary>
        /// This also fires when another page is pushed on top, such as the record page after
        /// success. Checking the stack keeps the subscription alive then and drops it only once
        /// this page has been popped.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            //页面出栈后不再接收支付结果
            if (!Navigation.NavigationStack.Contains(this))
                MessagingCenter.Unsubscribe<object, IDictionary<string, string>>(this, "Payed");
        }

        private void Button_Clicked_ZF(object sender, EventArgs e)
        {
            //判断平台
            if (Device.RuntimePlatform == Device.iOS)
            {
                // Get returns null when no implementation is registered, and then the tap does
                // nothing.
                IAliPay alipay = DependencyService.Get<IAliPay>();
                if (alipay != null)
                {
                    alipay.AliPay(orderString1);
                }
            }
            else
            {
                // The sender is a fresh object, so receivers must subscribe with sender type
                // object. This page shows an outcome only if a "Payed" message is sent back later.
                MessagingCenter.Send(new object(), "Pay", orderString1);
            }
        }

        private async void Button_Clicked_KF(object sender, EventArgs e)
        {
            //拨打电话
            try
            {
                // Only FeatureNotSupportedException is caught. Any other exception escapes this
                // async void handler unhandled.
                PhoneDialer.Open("01055501234");
            }
            catch (FeatureNotSupportedException)
            {
                await DisplayAlert("错误提示", "此设备不支持拨打电话", "确定");
            }
        }

        /// <summary>
        /// The push is not awaited, so the handler returns before navigation finishes.
        /// </summary>
        private void Button_Clicked_GeRen(object sender, EventArgs e)
        {
            //前往个人中心页面
            Navigation.PushAsync(new MyContentPage());
        }


    }
}
