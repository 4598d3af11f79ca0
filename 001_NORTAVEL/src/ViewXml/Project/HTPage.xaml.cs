/*
 * Shows a page for an id, 21 by default, and opens a confirmation page for that id.
 */
using System;
using Xamarin.Forms;
namespace NORTAVEL.ViewXml.Project
{
    public partial class HTPage : ContentPage
    {
        int pid = 21;
        public HTPage(int id = 21)
        {
            pid = id;
            InitializeComponent();
            // The default id hides the button.
            if (id == 21)
            {
                liji_btn.IsVisible = false;
            }

        }



        async void ImageButton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ConfirmationPage(pid));

        }

    }
}
