/*
 * Shows a list of news items fetched for a project id each time the page appears, and opens a
 * detail page bound to the item the user selects.
 */
using System;
using System.Collections.Generic;
using FFImageLoading.Forms;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml.Project
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Pro_ZuiXinPage : ContentPage
    {
        private int pid = 21;

        public Pro_ZuiXinPage(int id = 21)
        {
            pid = id;
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so returning from the detail page reloads the list; id 5,
            // for example, is sent as "?id=5".
            string json = FormsLibrary.SendHttp.Get(FormsLibrary.MyApiHelper.getPro_NewList + "?id=" + pid.ToString(), null, null).Body.ToString();
            List<Model.NewModel> news = JsonConvert.DeserializeObject<List<Model.NewModel>>(json);           
            Hnewslist.ItemsSource = news;
        }   
        
        private async void Hnewslist_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Skips the event raised when the selection is cleared.
            if (e.SelectedItem != null)
            {
                await Navigation.PushAsync(new NewDetailPage{
                    BindingContext= (e.SelectedItem as Model.NewModel)
                });                
            }
        }
    }
}
