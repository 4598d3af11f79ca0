/*
 * A Xamarin.Forms page whose click handlers mostly gate navigation on a stored login. Each gated
 * handler awaits App.Database.GetUserLogin(). If that returns null or an empty list, it shows a
 * LoginOnePage popup through Rg.Plugins.Popup and stops. Otherwise it pushes a ProjectDetailPage
 * or ConfirmationPage built with a fixed integer. Button_Clicked only shows an alert, and the news
 * handler loads a record by the button's CommandParameter without any login check.
 */
using System;
using System.Collections.Generic;
using NORTAVEL.Model;
using NORTAVEL.ViewXml.PoPubPageView;
using NORTAVEL.ViewXml.Project;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace NORTAVEL.ViewXml
{
    public partial class QTProjectPage : ContentPage
    {
        public QTProjectPage()
        {
            // Loads the XAML so the named controls and their Clicked handlers exist before the
            // page is shown.
            InitializeComponent();

        
        }
        private void Button_Clicked(object sender, EventArgs e)
        {

            // Shows a fixed alert with a single confirm button; no navigation follows.
            DisplayAlert("提示", "对不起，您来晚了，好项目都是千里挑一，还是珍惜还来得及抢投的项目吧！", "确定");
        }

        private async void Button_Clicked_Project_Detail(object sender, EventArgs e)
        {
            //判断是否登录，没登录则先登录

            List<UserLoginModel> list = await App.Database.GetUserLogin();
            // Null and an empty list both count as not logged in, and any non-empty list counts as
            // logged in whatever its rows contain.
            if (list == null || list.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(
                    new LoginOnePage(this, this.Navigation, "project_detail"), true);
                // Returning here keeps the detail page from being pushed underneath the login
                // popup.
                return ;
            }

            // Button_Clicked1 opens this same page with the same value 21.
            await this.Navigation.PushAsync(new ProjectDetailPage(21));
        }

        private async void ImageButton_Clicked_QT(object sender, EventArgs e)
        {
            List<UserLoginModel> list = await App.Database.GetUserLogin();
            if (list == null || list.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(
                    new LoginOnePage(this, this.Navigation, "qt"), true);
                return;
            }

            // Uses 25, the same value Button_Clicked_Project_Detail2 gives its ProjectDetailPage.
            await this.Navigation.PushAsync(new ConfirmationPage(25));
        }

        private async void Button_Clicked_Project_Detail2(object sender, EventArgs e)
        {
            List<UserLoginModel> list = await App.Database.GetUserLogin();
            if (list == null || list.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(
                    new LoginOnePage(this, this.Navigation, "project_detail25"), true);
                return;
            }
            await this.Navigation.PushAsync(new ProjectDetailPage(25));

        }

        private async void Button_Clicked_Project_Detail_3(object sender, EventArgs e)
        {
            //判断是否登录，没登录则先登录

            List<UserLoginModel> list = await App.Database.GetUserLogin();
            if (list == null || list.Count == 0)
            {
                // The tag string passed to the login popup differs per button ("project_detail26",
                // "qt", "qt2"), so keep each handler's tag when copying one.
                await PopupNavigation.Instance.PushAsync(
                    new LoginOnePage(this, this.Navigation, "project_detail26"), true);
                return;
            }
            await this.Navigation.PushAsync(new ProjectDetailPage(26));
        }

        private async void ImageButton_Clicked_QT_3(object sender, EventArgs e)
        {
            List<UserLoginModel> list = await App.Database.GetUserLogin();
            if (list == null || list.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(
                    new LoginOnePage(this, this.Navigation, "qt2"), true);
                return;
            }

            // Uses 26, the same value Button_Clicked_Project_Detail_3 gives its ProjectDetailPage.
            await this.Navigation.PushAsync(new ConfirmationPage(26));
        }

        private async void Button_Clicked1(object sender, EventArgs e)
        {
            //判断是否登录，没登录则先登录

            List<UserLoginModel> list = await App.Database.GetUserLogin();
            if (list == null || list.Count == 0)
            {
                // Unlike the handlers above, this popup gets null for the page and navigation and
                // an empty tag.
                await PopupNavigation.Instance.PushAsync(
                    new LoginOnePage(null, null, ""), true);
                return;
            }

            await this.Navigation.PushAsync(new ProjectDetailPage(21));
        }

        private async void ImageButton_Clicked(object sender, EventArgs e)
        {
            List<UserLoginModel> list = await App.Database.GetUserLogin();
            if (list == null || list.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(
                    new LoginOnePage(null, null, ""), true);
                return;
            }

            await this.Navigation.PushAsync(new ConfirmationPage(21));
        }

        private async void Button_Clicked_News_Detail(object sender, EventArgs e)
        {
            // The sending Button needs a numeric CommandParameter, so "7" becomes id 7. A missing
            // parameter throws on ToString, and non-digit text makes Convert.ToInt32 throw.
            string id=((Button) sender).CommandParameter.ToString();
            NewModel model = await App.Database.GetNewsAsync(Convert.ToInt32(id));

            // The loaded model becomes the detail page's BindingContext, so that page's bindings
            // read from it.
            await this.Navigation.PushAsync(new NewDetailPage(){BindingContext = model});
        }
    }
}
