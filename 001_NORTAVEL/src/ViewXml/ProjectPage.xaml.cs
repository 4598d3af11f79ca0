/*
 * A Xamarin.Forms page whose buttons lead to project or news pages. Most handlers first read the
 * stored login records from App.Database. If there are none, they open LoginOnePage as a popup.
 * Otherwise they push a ProjectDetailPage or ConfirmationPage with a fixed id. One button only
 * shows an alert, and the news button loads a news record chosen by the button's CommandParameter.
 */
using System;
using System.Collections.Generic;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NORTAVEL.Model;
using Rg.Plugins.Popup.Services;
using NORTAVEL.ViewXml.PoPubPageView;
using NORTAVEL.ViewXml.Project;

namespace NORTAVEL.ViewXml
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProjectPage : ContentPage
    {
        public ProjectPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Shows a fixed alert and does nothing else.
        /// </summary>
        private void Button_Clicked(object sender, EventArgs e)
        {
            DisplayAlert("提示", "对不起，您来晚了，好项目都是千里挑一，还是珍惜还来得及抢投的项目吧！", "确定");
        }

        private async void Button_Clicked_Project_Detail(object sender, EventArgs e)
        {
            // Awaits the login records before choosing a path, so the check reflects what is
            // currently stored.
            List<UserLoginModel> lst = await App.Database.GetUserLogin();
            // A null result and an empty list both count as not logged in.
            if (lst == null || lst.Count == 0)
            {
                // Passes this page, its navigation and a string tag to the popup; each handler
                // uses a different tag.
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(this, this.Navigation, "project_detail"));
                // Returning here keeps the target page from opening until a login exists.
                return;
            }
            // Opens the detail page with id 21.
            await Navigation.PushAsync(new ProjectDetailPage(21));
        }

        private async void ImageButton_Clicked_QT(object sender, EventArgs e)
        {
            List<UserLoginModel> lst = await App.Database.GetUserLogin();
            if (lst == null || lst.Count == 0) {
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(this, this.Navigation, "qt"));
                return;
            }
            // Opens the confirmation page with id 25, which matches
            // Button_Clicked_Project_Detail2.
            await Navigation.PushAsync(new ConfirmationPage(25));
        }

        private async void Button_Clicked_Project_Detail2(object sender, EventArgs e)
        {
            List<UserLoginModel> lst = await App.Database.GetUserLogin();
            if (lst == null || lst.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(this, this.Navigation, "project_detail25"));
                return;
            }
            await Navigation.PushAsync(new ProjectDetailPage(25));
        }
        private async void Button_Clicked_Project_Detail_3(object sender, EventArgs e)
        {
            List<UserLoginModel> lst = await App.Database.GetUserLogin();
            if (lst == null || lst.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(this, this.Navigation, "project_detail26"));
                return;
            }
            await Navigation.PushAsync(new ProjectDetailPage(26));
        }

        private async void ImageButton_Clicked_QT_3(object sender, EventArgs e)
        {
            List<UserLoginModel> lst = await App.Database.GetUserLogin();
            if (lst == null || lst.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(this, this.Navigation, "qt2"));
                return;
            }
            await Navigation.PushAsync(new ConfirmationPage(26));
        }


        private async void Button_Clicked1(object sender, EventArgs e)
        {
            List<UserLoginModel> lst = await App.Database.GetUserLogin();
            if (lst == null || lst.Count == 0)
            {
                // Unlike the tagged handlers above, this passes null page, null navigation and an
                // empty tag to the popup.
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(null, null, ""));
                return;
            }
            await Navigation.PushAsync(new ProjectDetailPage(21));
        }

        private async void ImageButton_Clicked(object sender, EventArgs e)
        {

            List<UserLoginModel> lst = await App.Database.GetUserLogin();
            if (lst == null || lst.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(null, null, ""));
                return;
            }
            // Uses id 21, the same id Button_Clicked1 passes to the detail page.
            await Navigation.PushAsync(new ConfirmationPage(21));
        }

        private async void Button_Clicked_News_Detail(object sender, EventArgs e)
        {
            // A null CommandParameter throws here, and a non-numeric value makes Convert.ToInt32
            // throw on the next line.
            string id = ((Button)sender).CommandParameter.ToString();
            NewModel model = await App.Database.GetNewsAsync(Convert.ToInt32(id));
            NewDetailPage detailPage = new NewDetailPage();
            // The model is set as the binding context before the push, so the page's bindings show
            // this record when it appears.
            detailPage.BindingContext = model;
            await Navigation.PushAsync(detailPage);
        }
    }
}
