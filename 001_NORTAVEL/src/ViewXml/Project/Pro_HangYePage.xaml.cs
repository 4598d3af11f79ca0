/*
 * Each time the page appears, it fetches a JSON list of items for its id over HTTP and binds it to
 * the list view; tapping an item opens a detail page bound to that item.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using NORTAVEL.FormsLibrary;
using NORTAVEL.Model;
using Xamarin.Forms;

namespace NORTAVEL.ViewXml.Project
{
    public partial class Pro_HangYePage : ContentPage
    {
        int pid = 21;
        /// <summary>
        /// The id is sent as the query value, e.g. "?id=21" by default.
        /// </summary>
        public Pro_HangYePage(int id = 21)
        {
            pid = id;
            InitializeComponent();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so the list reloads after returning from the detail page.
            var data = JsonConvert.DeserializeObject<List<NewModel>>(SendHttp.Get(MyApiHelper.getPro_HYList + "?id=" + pid.ToString()).Body.ToString());
            Hnewslist.ItemsSource = data;
        }

        async void Hnewslist_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Skips events that carry no selected item.
            if (e.SelectedItem != null)
            {
                await Navigation.PushAsync(new ViewXml.NewDetailPage { BindingContext = e.SelectedItem as NORTAVEL.Model.NewModel });
            }
        }

    }
}
