/*
 * Shows news items from the app database in a list, refreshed on each appearance, and pushes a
 * detail page for the selected item.
 */
using NORTAVEL.Model;
using Xamarin.Forms;

namespace NORTAVEL.ViewXml
{
    public partial class HNewsPage : ContentPage
    {
        public HNewsPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Reloads every time the page appears, including when returning from a detail page.
            Hnewslist.ItemsSource = await App.Database.GetHNewsAsync(300);
        }

        async void Hnewslist_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                await Navigation.PushAsync(new NewDetailPage { BindingContext = e.SelectedItem as NewModel });
            }
        }
    }
}
