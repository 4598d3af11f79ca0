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
        UserDetail u = new UserDetail();
        int pid = 21;
        List<CardModel> listCard = new List<CardModel>();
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

        public async void getdata()
        {
            
            var us = await App.Database.GetUserLogin();
            if (us == null || us.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(null, null, ""));
            }
            else
            {
                var ss = SendHttp.Get(App.apiKey + "/api/MyApi/GetUserModel?phone=" + us[0].phone);


                u = JsonConvert.DeserializeObject<UserDetail>(ss.Body.ToString());
                if (pid == 26)
                {
                    u.Money = 2;
                }
                MyView.BindingContext = u;
                var model = new CardsPageViewModel();
                var a = SendHttp.Get(MyApiHelper.getCards + "?phone=" + us[0].phone);
                var cards = JsonConvert.DeserializeObject<List<CardModel>>(a.Body.ToString());
                model.Cards = cards;
                listCard = cards;
                cardsPicker.BindingContext = model;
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
                var cc = SendHttp.EasyGet(MyApiHelper.getCheckPayState + "?phone=" + us[0].phone);
                if (cc != "0")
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
            if (selectedIndex != -1)
            {
                var selectedItem = listCard[selectedIndex];
            }
        }
        async void OnSaveButtonClicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PushAsync(new LoadingPage());
            var that = this;
            IsEnabled = false;
            that.IsVisible = false;
            if (string.IsNullOrEmpty(u.Phone))
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert("请输入手机号");
                that.IsEnabled = true;
                that.IsVisible = true;
                return;
            }
            if (u.Phone.Length != 11)
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert("手机号格式不正确");
                that.IsEnabled = true;
                that.IsVisible = true;
                return;
            }
            if (string.IsNullOrEmpty(u.Name))
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert("请填写姓名");
                that.IsEnabled = true;
                that.IsVisible = true;
                return;
            }
            if (string.IsNullOrEmpty(u.IdCard))
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert("请填写身份证号");
                that.IsEnabled = true;
                that.IsVisible = true;
                return;
            }

            if (string.IsNullOrEmpty(u.Address))
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert("请填写联系地址");
                that.IsEnabled = true;
                that.IsVisible = true;
                return;
            }

            if (u.Money < 1)
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert("请填写正确的金额");
                that.IsEnabled = true;
                that.IsVisible = true;
                return;
            }
            string cardId = cardsId.Text;
            SendHttp.EasyGet(MyApiHelper.getGanHa + "?Phone=" + Uri.EscapeDataString(u.Phone) + "&ganha=" + Uri.EscapeDataString("确认投资信息：app：客户：" + u.Name +
                             "；手机号：" + u.Phone + "；身份证号：" + u.IdCard + "；联系地址：" + u.Address + "投资金额：" +
                             u.Money + "万"));
            var yaosu =
                SendHttp.EasyGet(App.apiKey + "/Project/ErYaoSu?name=" + Uri.EscapeDataString(u.Name) + "&idNo=" + Uri.EscapeDataString(u.IdCard));
            if (yaosu != "1")
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert(yaosu);
                that.IsEnabled = true;
                that.IsVisible = true;
                return;
            }
            
            Newtonsoft.Json.Linq.JObject contact = new Newtonsoft.Json.Linq.JObject();
            contact.Add("name", u.Name);
            contact.Add("kh_email", u.Email);
            contact.Add("kh_address", u.Address);
            contact.Add("phone", u.Phone);
            contact.Add("id_card", u.IdCard);
            contact.Add("sign_type", 1);
            contact.Add("my_money", u.Money * 10000);
            contact.Add("pro_id", pid);
            contact.Add("is_app", 1);
            contact.Add("card_id", cardId);

            string dataType = "application/json";
            var reCreate =
                SendHttp.Post(
                    App.apiKey + "/Project/Order_Start", null,contact.ToString(),dataType);
            if (!string.IsNullOrEmpty(reCreate))
            {
                Newtonsoft.Json.Linq.JObject JArry = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(reCreate);
                if (JArry["StatusCode"].ToString() == "0")
                {

                    that.IsEnabled = true;
                    that.IsVisible = true;
                    decimal mon = Convert.ToDecimal(u.Money*10000 - Convert.ToDouble(cardsMoney.Text));
                    IDictionary<string, string> dic =
                        JsonConvert.DeserializeObject<IDictionary<string, string>>(
                            SendHttp.Get(MyApiHelper.getOrder + "?AppId=1&OrderId=" + JArry["Body"]["id"] + "&Subject=抢投项目&Body=星河资本在线项目款支付&TotalAmount=" + mon).Body.ToString());
                    await Navigation.PushAsync(new ESignPage(JArry["Body"]["url"].ToString(), dic["orderString"].ToString())
                    {
                        BindingContext = new { url = JArry["Body"]["url"].ToString(), order = dic["orderString"].ToString() }
                    });
                    await PopupNavigation.Instance.PopAllAsync();
                }
                else
                {
                    await PopupNavigation.Instance.PopAllAsync();
                       alert(JArry["StatusMsg"].ToString());
                        that.IsEnabled = true;
                        that.IsVisible = true;
                }
            }
            else
            {
                await PopupNavigation.Instance.PopAllAsync();
                alert("网络链接失败");
                that.IsEnabled = true;
                that.IsVisible = true;
                return;
            }
        }
        async void alert(string msg)
        {
            await DisplayAlert("错误提示", msg, "确定");
        }
        async void Button_Clicked_fx(System.Object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new SharePage());
        }
    }
}
