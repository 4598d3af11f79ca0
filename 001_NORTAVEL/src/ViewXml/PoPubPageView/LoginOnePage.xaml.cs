/*
 * Shows a login popup that sends a phone verification code. The entered phone number is checked,
 * then a 60-second countdown and a signed code request start side by side on background threads.
 * The countdown hides the get-code button and shows the remaining seconds in a label. It stops
 * when the count runs out or when the popup disappears, which clears the shared countdownActive
 * flag. The request signs its parameters with a timestamp, a random nonce and a secret, and sends
 * the lowercase hex MD5 digest as a header.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NORTAVEL.FormsLibrary;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NORTAVEL.ViewModel;
using System.Security.Cryptography;

namespace NORTAVEL.ViewXml.PoPubPageView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginOnePage : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// View model that the XAML binds to; it also carries the caller's page, navigation and
        /// push target.
        /// </summary>
        private LoginViewModel ViewModel;
        /// <summary>
        /// All three arguments are optional; they are stored on the view model before
        /// InitializeComponent, so bindings created while the XAML loads already see a populated
        /// context.
        /// </summary>
        public LoginOnePage(Page page=null, INavigation navigation=null,string successPush="")
        {
            #region 当前系统的绑定
            if (ViewModel == null)
            {
                ViewModel = new LoginViewModel();
            }
            BindingContext = ViewModel;
            ViewModel.Navigation = navigation;
            ViewModel.SuccessPush = successPush;
            ViewModel.Mpage = page;
            #endregion
            InitializeComponent();
        }
        protected override void OnAppearing()
        {
            // Invoked before an animation appearing
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            // Invoked after an animation disappearing
            countdownActive = false;
            // Clearing countdownActive first ends the DaoJishi3 loop and makes the DaoJishi2 timer
            // callback return false on its next tick, so neither keeps updating the label of a
            // closed popup.
            base.OnDisappearing();
           
        }

        protected override void OnAppearingAnimationBegin()
        {
            base.OnAppearingAnimationBegin();
        }

        protected override void OnAppearingAnimationEnd()
        {
            base.OnAppearingAnimationEnd();
        }

        protected override void OnDisappearingAnimationBegin()
        {
            base.OnDisappearingAnimationBegin();
        }

        protected override void OnDisappearingAnimationEnd()
        {
            base.OnDisappearingAnimationEnd();
        }

        protected override Task OnAppearingAnimationBeginAsync()
        {
            return base.OnAppearingAnimationBeginAsync();
        }

        protected override Task OnAppearingAnimationEndAsync()
        {
            return base.OnAppearingAnimationEndAsync();
        }

        protected override Task OnDisappearingAnimationBeginAsync()
        {
            return base.OnDisappearingAnimationBeginAsync();
        }

        protected override Task OnDisappearingAnimationEndAsync()
        {
            return base.OnDisappearingAnimationEndAsync();
        }

        protected override bool OnBackButtonPressed()
        {
            // Invoked when the hardware back button is pressed. The default implemetation returns false, which will 
            // dismiss the top popup in the PopupNavigation stack. Returning true indicates that you have handled the 
            // event and the page will not be dismissed. 
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            // Invoked when the background is clicked. The default implemetation returns true, which will dismiss the top 
            // popup in the PopupNavigation stack. Returning false indicates that you have handled the event and the page 
            // will not be dismissed. 
            return base.OnBackgroundClicked();
        }
       
        //获取验证码
        private async void Button_Clicked_GetVCode(object sender, EventArgs e)
        {
            string phone = entryUserName.Text;
            // Empty or wrong-length input only raises an alert on the main thread and returns, so
            // no countdown or request starts; the length check accepts any 11 characters, digits
            // or not, and rejects for example "12345".
            if (string.IsNullOrEmpty(phone))
            {

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await DisplayAlert("错误提示", "请先输入手机号", "确定");
                    return;
                });
                return;
            }
            if (phone.Length != 11)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await DisplayAlert("错误提示", "手机号长度有误，请检查输入", "确定");
                    return;
                });
                return;
            }

            try
            {
                // Neither task is awaited, so the handler returns at once and the countdown and
                // request run in parallel; exceptions thrown inside them are held by the tasks
                // rather than reaching this catch.
                Task.Run(() => DaoJishi3());
                Task.Run(() => SendPhone(phone));
            }
            catch (Exception ex)
            {
                App.getBug(this.ToString(), ex.Message);
            }
        }
        private async Task DaoJishi3()
        {
            //倒计时
            int djs = 60;
            await Task.Run(async () =>
            {

                // Each pass waits one second; the decrement and the label update are posted to the
                // main thread because the loop runs on a worker thread.
                while (djs > 0 && countdownActive)
                {
                    await Task.Delay(1000);
                    if (DaoJiShiLable.Text != "0" && countdownActive)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            djs--;
                            DaoJiShiLable.Text = djs.ToString();
                            GetCodeButton.IsVisible = false;
                            DaoJiShiLable.IsVisible = true;
                        });

                    }
                }
            });
            //倒计时结束，可以重新获取验证码
            Device.BeginInvokeOnMainThread(() =>
            {
                // Puts the label back to "60" so the next press starts from a full minute, and
                // swaps the button back in.
                DaoJiShiLable.Text = "60";
                GetCodeButton.IsVisible = true;
                DaoJiShiLable.IsVisible = false;
            });
        }
        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        private async Task SendPhone(string phone)
        {
            // Phone and AppId go into both the query string and signParams, whose pairs are joined
            // in insertion order for signing, e.g. "AppId1Phone12345678901" once spaces are
            // stripped.
            string url = MyApiHelper.getInsideVcodeLanding;
            var signParams = new Newtonsoft.Json.Linq.JObject();
            signParams.Add("AppId", 1);
            signParams.Add("Phone", phone);
            url += "?Phone=" + phone + "&AppId=" + 1;
            var utcNow = System.DateTime.Now.ToUniversalTime();
            // Subtracting a fixed tick offset from the UTC ticks and dividing by TicksPerSecond
            // yields a whole-second count, sent as the timestamp header.
            string timestamp = ((utcNow.Ticks - 621355968000000000) / TimeSpan.TicksPerSecond).ToString();
            byte[] randomBytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomBytes);
            }
            // Four random bytes form a uint reduced modulo 1000000, so the nonce is 0 to 999999
            // without leading zeros; e.g. 4294967295 gives "967295".
            string nonce = (BitConverter.ToUInt32(randomBytes, 0) % 1000000).ToString();
            string signatureSecret = "SIGNATURE_SECRET_PLACEHOLDER";
            System.Text.StringBuilder paramBuilder = new System.Text.StringBuilder();
            string paramText = "";
            if (signParams != null)
            {
                foreach (KeyValuePair<string, JToken> pair in signParams)
                {
                    paramBuilder.Append(pair.Key).Append(pair.Value);
                }
                paramText = paramBuilder.ToString();
                paramText = paramText.Replace(" ", "");
            }
            // The hashed text is timestamp, nonce, secret and parameter text in that order;
            // changing the order or the parameter list changes the signature header.
            string signature = GetMd5Hash(timestamp + nonce + signatureSecret + paramText);
            var headers = new Dictionary<string, string>();
            headers.Add("timestamp", timestamp);
            headers.Add("nonce", nonce);
            headers.Add("signature", signature);
            string ContentType = "application/json";

            var r = SendHttp.Get(url, headers, ContentType);
            // StatusCode 0 is the success case; any other value shows the response body as the
            // error text and sends nothing further.
            if (r.StatusCode == 0)
            {
                //服务器成功才记到数据库里
                SendHttp.Get(MyApiHelper.getSendPhone + "?Phone=" + phone + "&browser=App_" + Device.RuntimePlatform + "&search=app", null, "");
            }
            else
            {
                //SendPhone 在后台线程，提示回到主线程
                await Device.InvokeOnMainThreadAsync(() => DisplayAlert("错误提示", r.Body.ToString(), "确定"));
                return;
            }           
        }

        private void DaoJishi2()
        {

            //倒计时
            int djs = 60;
            // Device.StartTimer repeats this callback every second while it returns true; once the
            // label reads "0" or the popup has gone, the else branch clears the flag and restores
            // the button, and the false return stops the timer.
            Device.StartTimer(TimeSpan.FromMilliseconds(1000), () =>
            {
                if (DaoJiShiLable.Text != "0" && countdownActive)
                {
                    djs--;
                    DaoJiShiLable.Text = djs.ToString();
                    GetCodeButton.IsVisible = false;
                    DaoJiShiLable.IsVisible = true;
                }
                else
                {
                    countdownActive = false;
                    GetCodeButton.IsVisible = true;
                    DaoJiShiLable.IsVisible = false;
                }
                return countdownActive;
            });
        }

        private void DaoJishi()
        {
            //倒计时
            int djs = 60;
            bool to = true;
            // Ticks every five seconds and writes the count into the button text itself. The count
            // runs 60, 55, 50 and so on, reaching 0 after twelve ticks. A later tick sets the
            // get-code caption and clears to. Because to changes inside a main-thread post, the
            // timer stops on a following tick.
            Device.StartTimer(TimeSpan.FromMilliseconds(5000), () =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (GetCodeButton.Text != "0" & to)
                    {
                        djs -= 5;
                        GetCodeButton.Text = djs.ToString();
                    }
                    else
                    {
                        to = false;
                        GetCodeButton.Text = "获取验证码";
                    }
                });
                return to;
            });
        }
        /// <summary>
        /// Shared stop flag read by the countdown loop and timers; it starts true and is cleared
        /// only in OnDisappearing.
        /// </summary>
        private bool countdownActive = true;
        public static string GetMd5Hash(string input)
        {
            // Input bytes come from Encoding.Default, so for non-ASCII text the digest depends on
            // the platform's default encoding.
            MD5 md5Hash = MD5.Create();
            // Convert the input string to a byte array and compute the hash. 
            byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));
            // Create a new Stringbuilder to collect the bytes 
            // and create a string.
            StringBuilder sBuilder = new StringBuilder(32);
            // Loop through each byte of the hashed data  
            // and format each one as a hexadecimal string. 
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" writes byte 10 as "0a" rather than "a", keeping each byte at two
                // characters, so the 16-byte digest always yields 32 characters.
                sBuilder.Append(data[i].ToString("x2"));
            }
            // Return the hexadecimal string.
            return sBuilder.ToString();
        }
        //关闭返回上一级
        private async void ImageButton_Clicked(object sender, EventArgs e)
        {
            // Removes every popup on the Rg.Plugins popup stack, animated, not only this one.
            await PopupNavigation.PopAllAsync(true);
        }
    }
}
