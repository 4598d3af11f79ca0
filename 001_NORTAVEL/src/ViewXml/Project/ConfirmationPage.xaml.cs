/*
 * Shows an investment confirmation page: the constructor sets the project artwork and labels from
 * a project id, and getdata loads the logged-in user's profile and cards from the server and binds
 * them to the views. The save handler validates the bound profile and checks name and ID number
 * with the server. It then posts an order, requests a payment order string for the returned order
 * id and opens the signing page. The page depends on getdata having finished: until then the save
 * handler validates an empty profile.
 */
using System;
using System.Collections.Generic;
using NORTAVEL.FormsLibrary;
using NORTAVEL.Model;
using NORTAVEL.ViewModel;
using NORTAVEL.ViewXml.My;
using NORTAVEL.ViewXml.PoPubPageView;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml.Project
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmationPage : ContentPage
    {
        /// <summary>
        /// Replaced in getdata by the server profile and set as MyView's binding context; the save
        /// handler validates this same instance, so before getdata finishes it is empty and the
        /// phone check fails.
        /// </summary>
        UserDetail userDetail = new UserDetail();
        /// <summary>
        /// Project id sent as pro_id when the order is created; it also selects the artwork and
        /// label overrides.
        /// </summary>
        int pid = 21;
        /// <summary>
        /// Holds the same list bound to the picker, so picker indexes map directly onto it.
        /// </summary>
        List<CardModel> listCard = new List<CardModel>();
        /// <summary>
        /// pid is set before InitializeComponent; ids 25 and 26 replace the XAML image and labels,
        /// and any other id keeps the XAML defaults. getdata is async void and not awaited, so the
        /// constructor returns before any data arrives.
        /// </summary>
        public ConfirmationPage(int id = 21)
        {
            pid = id;
            InitializeComponent();
            if (id == 25)
            {
                pro_img.Source = "kuaiyan.jpeg";
                project.Text = "项目：乐映";
            }
            else if (id == 26)
            {
                pro_img.Source = "yue_jian.png";
                project.Text = "项目：青禾传播";
                guzhi.Text = "估值：5000万人民币";
            }
            getdata();
        }

        /// <summary>
        /// Reads the stored login; with no user it opens the login popup and loads nothing.
        /// Otherwise it fetches the profile, cards and payment state one after another, each keyed
        /// by the stored phone.
        /// </summary>
        public async void getdata()
        {
            
            var userlist = await App.Database.GetUserLogin();
            if (userlist == null || userlist.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(null, null, ""));
            }
            else
            {
                var userReply = SendHttp.Get(App.apiKey + "/api/MyApi/GetUserModel?phone=" + userlist[0].phone);


                userDetail = JsonConvert.DeserializeObject<UserDetail>(userReply.Body.ToString());
                // For project 26 the amount is forced to 2 after deserialization, overwriting the
                // server value before binding, so the view shows 2.
                if (pid == 26)
                {
                    userDetail.Money = 2;
                }
                MyView.BindingContext = userDetail;
                var model = new CardsPageViewModel();
                var cardsReply = SendHttp.Get(MyApiHelper.getCards + "?phone=" + userlist[0].phone);
                var cards = JsonConvert.DeserializeObject<List<CardModel>>(cardsReply.Body.ToString());
                model.Cards = cards;
                listCard = cards;
                cardsPicker.BindingContext = model;
                // With no cards, myYHQ is shown in place of the picker.
                if (cards.Count == 0)
                {
                    myYHQ.IsVisible = true;
                    myPicker.IsVisible = false;
                }
                else
                {
                    myYHQ.IsVisible = false;
                    myPicker.IsVisible = true;
                }
                var payState = SendHttp.EasyGet(MyApiHelper.getCheckPayState + "?phone=" + userlist[0].phone);
                // Any reply other than "0" raises the unpaid-order prompt; confirming opens the
                // payment record page.
                if (payState != "0")
                {
                    bool answer = await DisplayAlert("支付提醒", "您还有未支付的订单，请及时付款，避免额度释放", "确定", "关闭");
                    if (answer)
                    {
                        await Navigation.PushAsync(new TZRecordPage());
                    }
                }
            }
        }
        protected override void OnAppearing()
        {base.OnAppearing();
        }
        void OnPickerSelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = (Picker)sender;
            var selectedIndex = picker.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, so listCard is only indexed for a real
            // selection.
            if (selectedIndex != -1)
            {
                var selectedItem = listCard[selectedIndex];
            }
        }
        /// <summary>
        /// Shows the loading popup and hides and disables the page. Every exit that fails a check
        /// pops all popups, shows an alert and restores IsEnabled and IsVisible.
        /// </summary>
        async void OnSaveButtonClicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PushAsync(new LoadingPage());
            IsEnabled = false;
            IsVisible = false;
            if (string.IsNullOrEmpty(userDetail.Phone))
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert("请输入手机号");
                IsEnabled = true;
                IsVisible = true;
                return;
            }
            // Only exactly 11 characters pass; a 10-character phone is rejected.
            if (userDetail.Phone.Length != 11)
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert("手机号格式不正确");
                IsEnabled = true;
                IsVisible = true;
                return;
            }
            if (string.IsNullOrEmpty(userDetail.Name))
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert("请填写姓名");
                IsEnabled = true;
                IsVisible = true;
                return;
            }
            if (string.IsNullOrEmpty(userDetail.IdCard))
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert("请填写身份证号");
                IsEnabled = true;
                IsVisible = true;
                return;
            }

            if (string.IsNullOrEmpty(userDetail.Address))
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert("请填写联系地址");
                IsEnabled = true;
                IsVisible = true;
                return;
            }

            // Money is in units of ten thousand: the summary appends 万 and the order multiplies it
            // by 10000. So the minimum of 1 means 10000.
            if (userDetail.Money < 1)
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert("请填写正确的金额");
                IsEnabled = true;
                IsVisible = true;
                return;
            }
            // The card id comes from the cardsId label text, not from listCard.
            string cardId = cardsId.Text;
            // The summary reply is ignored, so this call does not affect the rest of the flow.
            SendHttp.EasyGet(MyApiHelper.getGanHa + "?Phone=" + Uri.EscapeDataString(userDetail.Phone) + "&ganha=" + Uri.EscapeDataString("确认投资信息：app：客户：" + userDetail.Name +
                             "；手机号：" + userDetail.Phone + "；身份证号：" + userDetail.IdCard + "；联系地址：" + userDetail.Address + "投资金额：" +
                             userDetail.Money + "万"));
            var yaosu =
                SendHttp.EasyGet(App.apiKey + "/Project/ErYaoSu?name=" + Uri.EscapeDataString(userDetail.Name) + "&idNo=" + Uri.EscapeDataString(userDetail.IdCard));
            // Only the reply "1" passes; any other reply is shown verbatim as the alert text.
            if (yaosu != "1")
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert(yaosu);
                IsEnabled = true;
                IsVisible = true;
                return;
            }
            
            Newtonsoft.Json.Linq.JObject contact = new Newtonsoft.Json.Linq.JObject();
            contact.Add("name", userDetail.Name);
            contact.Add("kh_email", userDetail.Email);
            contact.Add("kh_address", userDetail.Address);
            contact.Add("phone", userDetail.Phone);
            contact.Add("id_card", userDetail.IdCard);
            contact.Add("sign_type", 1);
            // Converted to the full amount, e.g. Money 2 gives 20000.
            contact.Add("my_money", userDetail.Money * 10000);
            contact.Add("pro_id", pid);
            contact.Add("is_app", 1);
            contact.Add("card_id", cardId);

            string dataType = "application/json";
            var reCreate =
                SendHttp.Post(
                    App.apiKey + "/Project/Order_Start", null,contact.ToString(),dataType);
            // An empty reply is treated as a network failure.
            if (!string.IsNullOrEmpty(reCreate))
            {
                Newtonsoft.Json.Linq.JObject reply = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reCreate);
                // StatusCode "0" means the order was created; the page is restored before
                // navigating away.
                if (reply["StatusCode"].ToString() == "0")
                {

                    IsEnabled = true;
                    IsVisible = true;
                    // Full amount minus the card value shown in cardsMoney, e.g. Money 2 and "500"
                    // gives 20000 − 500 = 19500.
                    decimal amount = Convert.ToDecimal(userDetail.Money*10000 - Convert.ToDouble(cardsMoney.Text));
                    // Uses the order id from the create reply's Body and the discounted amount;
                    // the orderString entry is passed to the signing page with the reply's url.
                    IDictionary<string, string> dic =
                        JsonConvert.DeserializeObject<IDictionary<string, string>>(
                            SendHttp.Get(MyApiHelper.getOrder + "?AppId=1&OrderId=" + reply["Body"]["id"] + "&Subject=抢投项目&Body=星河资本在线项目款支付&TotalAmount=" + amount).Body.ToString());
                    await Navigation.PushAsync(new ESignPage(reply["Body"]["url"].ToString(), dic["orderString"].ToString())
                    {
                        BindingContext = new { url = reply["Body"]["url"].ToString(), order = dic["orderString"].ToString() }
                    });
                    // The loading popup is removed only after the signing page has been pushed.
                    await PopupNavigation.Instance.PopAllAsync();
                }
                else
                {
                    await PopupNavigation.Instance.PopAllAsync();
                       alert(reply["StatusMsg"].ToString());
                        IsEnabled = true;
                        IsVisible = true;
                }
            }
            else
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert("网络链接失败");
                IsEnabled = true;
                IsVisible = true;
                return;
            }
        }
        /// <summary>
        /// async void, so callers do not wait for the dialog; the code after each alert call runs
        /// at once.
        /// </summary>
        async void alert(string msg)
        {
            await DisplayAlert("错误提示", msg, "确定");
        }
        /// <summary>
        /// Opens the share page.
        /// </summary>
        async void Button_Clicked_fx(System.Object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new SharePage());
        }
    }
}
