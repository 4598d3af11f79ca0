/*
 * Project detail page that keeps the project id given to its constructor and, on each image button
 * tap, opens a page for that project. The introduction button instead fetches a fixed news record
 * chosen by the id and shows it in a news detail page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml.Project
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProjectDetailPage : ContentPage
    {
        private int pid = 21;
        public ProjectDetailPage(int id = 21)
        {
            pid = id;
            InitializeComponent();
        }
        private async void ImageButton_Clicked_JieShao(object sender, EventArgs e)
        {
            Model.NewModel item = new Model.NewModel();
            // Only ids 21, 25 and 26 map to a stored news record; any other id leaves item as a
            // new empty model, so the detail page still opens with blank data.
            if (pid == 21)
            {
                item = await App.Database.GetNewsAsync(3169);
            }
            else if (pid == 25)
            {
                item = await App.Database.GetNewsAsync(6453);
            }
            else if (pid == 26)
            {
                item = await App.Database.GetNewsAsync(6589);
            }
            await Navigation.PushAsync(new NewDetailPage { BindingContext = item });
        }

        private async void ImageButton_Clicked_JiHua(object sender, EventArgs e)
        {
            // These handlers pass pid unchanged, leaving each target page to load its own content
            // for the project.
            await Navigation.PushAsync(new Pro_JiHuaPage(pid));
        }

        private async void ImageButton_Clicked_ZuiXin(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Pro_ZuiXinPage(pid));
        }

        private async void ImageButton_Clicked_HangYe(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Pro_HangYePage(pid));
        }

        private async void ImageButton_Clicked_HT(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new HTPage(pid));
        }
    }
}
