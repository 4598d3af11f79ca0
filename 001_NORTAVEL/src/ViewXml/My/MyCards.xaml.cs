/*
 * Shows the signed-in user's cards each time the page appears. It reads the stored login, opens a
 * login popup if there is none, and otherwise fetches cards by phone number. It binds the cards to
 * the list and toggles an empty-state element. Two buttons open other pages.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NORTAVEL.Model;
using NORTAVEL.FormsLibrary;
using NORTAVEL.ViewXml.PoPubPageView;

namespace NORTAVEL.ViewXml.My
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyCards : ContentPage
    {
        /// <summary>
        /// Replaced with the fetched list on every appearance.
        /// </summary>
        List<CardModel> cardList = new List<CardModel>();

        public MyCards()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on each appearance, so returning to the page reloads the cards.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();


            List<UserLoginModel> userinfo = await App.Database.GetUserLogin();
            if (userinfo == null || userinfo.Count == 0)
            {
                // The return below leaves the list unchanged until a later appearance finds a
                // stored login.
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(null, null, ""), true);
                return;
            }
            // The phone of the first stored login is the only query parameter.
            string Url = MyApiHelper.getCards + "?phone=" + userinfo[0].phone;
            AppReturnModel reply = SendHttp.Get(Url, null, null);
            // The reply body is read as a JSON array of cards.
            List<CardModel> cards = JsonConvert.DeserializeObject<List<CardModel>>(reply.Body.ToString());
            cardList = cards;
            Cardlist.ItemsSource = cards;
            // Shows meiyou for an empty list, hides it otherwise.
            if (cards.Count == 0)
            {
                meiyou.IsVisible = true;
            }
            else
            {
                meiyou.IsVisible = false;
            }
        }
        private async void Button_Clicked_Used(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ViewXml.ProjectPage());
        }
        private async void Button_Clicked_fx(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ViewXml.SharePage());
        }
    }
}
