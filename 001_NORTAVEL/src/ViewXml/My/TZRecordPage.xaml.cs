/*
 * Shows the signed-in user's records and lets each one be downloaded or paid. On appearing, the
 * page reads the stored login, asks for login if none exists, then fetches the records for that
 * login's phone and binds them to Recordlist. The download button opens an external link for a
 * record id. The pay button loads an order by id and passes its orderString to Pay2Page.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using NORTAVEL.Model;
using Newtonsoft.Json;
using static NORTAVEL.FormsLibrary.MyApiHelper;
using static NORTAVEL.FormsLibrary.SendHttp;
using NORTAVEL.ViewXml.PoPubPageView;
using Rg.Plugins.Popup.Services;

namespace NORTAVEL.ViewXml.My
{
    public partial class TZRecordPage : ContentPage
    {
        /// <summary>
        /// Replaced by each fetch in OnAppearing.
        /// </summary>
        List<TZRecordModel> tzList = new List<TZRecordModel>();
        public TZRecordPage(string back)
        {
            InitializeComponent();
                
        }

        public TZRecordPage()
        {
            InitializeComponent();
        }
        protected async override void OnAppearing()
        {
            base.OnAppearing();
           
            // The first stored login supplies the phone used in the query; an empty result means
            // no one is signed in.
            List<UserLoginModel> loginModels = await App.Database.GetUserLogin();
            if(loginModels==null ||loginModels.Count==0)
            {
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(null,null,""));
                // Stopping here skips the fetch, which would need a phone.
                return;
            }
            
            var reply = Get(getTZRecords + "?phone=" +loginModels[0].phone);
            //转换
            List<TZRecordModel> records = JsonConvert.DeserializeObject<List<TZRecordModel>>(reply.Body.ToString());
            tzList = records;
            Recordlist.ItemsSource = records;
             
            // meiyou is the empty-state view, shown only when no records come back.
            if(records.Count==0)
            {
                meiyou.IsVisible = true;
            }
            else
            {
                meiyou.IsVisible = false;
            }
        }
        //下载
        private void Button_Clicked_download(object sender, EventArgs e)
        {
            string id = ((Button)sender).CommandParameter.ToString();
            // Launcher hands the link to the device, outside this page.
            Device.BeginInvokeOnMainThread(async () => {
                await Xamarin.Essentials.Launcher.OpenAsync("https://m.contract-portal.example/my/hetong?id=" + id);
            });
        }
        //sender 对象（Button） e  参数
        async void Button_Clicked_Pay(object sender, EventArgs e)
        {
                int id = Convert.ToInt32(((Button)sender).CommandParameter);
           
                var reply = Get(getOrderForId + "?id=" + id);
                // The reply must be a flat string map containing an orderString key.
                IDictionary<string, string> order = JsonConvert.DeserializeObject<IDictionary<string, string>>(reply.Body.ToString());
                await Navigation.PushAsync(new Pay2Page(order["orderString"].ToString()));
        }
        async void Button_Clicked_TZ(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ProjectPage());
        }


    }
}
