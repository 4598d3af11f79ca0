/*
 * Loads news items from the app database each time the page appears, and opens a detail page bound
 * to one item, picked from the list or fetched by the id on a tapped button.
 */
using NORTAVEL.Model;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JNewsPage : ContentPage
    {
        public JNewsPage()
        {
            InitializeComponent();
        }
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so the list reloads after returning from a detail page.
            Jnewslist.ItemsSource = await App.Database.GetNewsAsync(200, 1);
        }

        private async void Jnewslist_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // A null selection has no item to open.
            if (e.SelectedItem == null)
                return;

            await Navigation.PushAsync(new NewDetailPage
            {
                BindingContext = e.SelectedItem as NewModel
            });
        }


        private async void Button_Clicked(object sender, EventArgs e)
        {
            string id = ((Button)sender).CommandParameter.ToString();
            // The button's parameter must be integer text; Convert.ToInt32 throws otherwise.
            NewModel n = await App.Database.GetNewsAsync(Convert.ToInt32(id));
            await Navigation.PushAsync(new NewDetailPage() { BindingContext = n });
        }
    }
}
