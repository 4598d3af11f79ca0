/*
 * Runs an intro carousel that advances one item every five seconds until position 3, shows the
 * forward and skip buttons only at that position, and pushes the tabbed home page when the
 * navigation handler fires.
 */
using System;
using Xamarin.Forms;

namespace NORTAVEL
{
    public partial class TutorialPage : ContentPage
    {
        public TutorialPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        async void GoHomePage(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new MyTabbedPage());
        }

        void OnCurrentChange(object sender, EventArgs args)
        {
            // Positions are zero-based, so 3 is the fourth item; moving back hides both buttons
            // again.
            forwardBtn.IsVisible = carouseView.Position == 3;
            skipBtn.IsVisible = carouseView.Position == 3;
        }

        protected override void OnAppearing()
        {
            bool banner_polling = true;
            // The timer repeats while the callback returns true, and the flag is cleared on the
            // main thread once position 3 is reached.
            Device.StartTimer(TimeSpan.FromMilliseconds(5000), () =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (carouseView.Position < 3)
                    {
                        carouseView.Position += 1;
                    }
                    else
                    {
                        banner_polling = false;
                    }
                });
                return banner_polling;
            });

            base.OnAppearing();
        }
    }
}
