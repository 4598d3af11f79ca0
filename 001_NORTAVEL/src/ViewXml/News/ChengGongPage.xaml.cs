/*
 * Shows a list of news items fetched from the app database whenever the page appears, and pushes a
 * detail page bound to the selected item.
 */
using System;
using NORTAVEL.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml.News
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChengGongPage : ContentPage
    {
        public ChengGongPage()
        {
            InitializeComponent();
            
        }
        protected  override async  void OnAppearing()
        {
            base.OnAppearing();
            // The list is reloaded on every appearance, including after returning from the detail
            // page.
            Hnewslist.ItemsSource = await App.Database.GetCGNewsAsync();
        }

        async void Hnewslist_ItemSelected(System.Object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {
            // Selection can change to null, so navigation only happens for an actual item.
            if (e.SelectedItem!=null)
            {
                await Navigation.PushAsync(new NewDetailPage
                {
                    BindingContext=e.SelectedItem as NewModel
                });
            }
        }
    }
}
