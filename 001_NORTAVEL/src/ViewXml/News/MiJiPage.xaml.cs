/*
 * Each time the page appears it loads the MJ news list from the app database; selecting an item
 * opens a detail page bound to that item.
 */
using NORTAVEL.Model;
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
// 此页面用于投资秘籍

namespace NORTAVEL.ViewXml.News
{
    public partial class MiJiPage : ContentPage
    {
        public MiJiPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Loading here rather than in the constructor re-queries the database on every
            // appearance.
            Hnewslist.ItemsSource = await App.Database.GetMJNewsAsync();
        }

        //页面跳转，并携带参数
        private async void Hnewslist_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Null selections are ignored, so no detail page is pushed.
            if (e.SelectedItem != null)
            {
                // If the item is not a NewModel, "as" gives null and the detail page gets a null
                // binding context.
                await this.Navigation.PushAsync(new NewDetailPage
                {
                    BindingContext = e.SelectedItem as NewModel
                });
            }
        }

    }
}
