/*
 * Shows the phone number of the first stored login record each time the page appears, and its
 * button pushes the user-delete page onto the navigation stack.
 */
using NORTAVEL.Model;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml.My
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyUserDetail : ContentPage
    {
        public MyUserDetail()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            List<UserLoginModel> userLoginModel = await App.Database.GetUserLogin();
            // With a null or empty list, the phone label keeps its previous text; only the first
            // record is shown.
            if (userLoginModel != null && userLoginModel.Count > 0)
            {
                phone.Text = userLoginModel[0].phone;
            }
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            // 跳转
            Navigation.PushAsync(new MyUserDelete());
        }
    }
}
