/*
 * A "more" menu page whose image-button handlers each push another page onto the navigation stack,
 * and one handler that opens the phone dialer with a fixed number.
 */
using System;
using Xamarin.Forms;
using Xamarin.Essentials;
namespace NORTAVEL.ViewXml {


    public partial class MyMorePage : ContentPage {
        public MyMorePage() {
            // Builds the XAML-defined layout, which has to exist before the page is displayed.
            InitializeComponent();
        }
        /// <summary>
        /// Each tap creates and pushes a fresh page instance, so tapping twice stacks two copies;
        /// back navigation pops them one at a time.
        /// </summary>
        private async void ImageButton_About_Clicked(object sender, EventArgs e) {
            await Navigation.PushAsync(new AboutPage());
        }

        private async void ImageButton_HNews_Clicked(object sender, EventArgs e) {
            await Navigation.PushAsync(new HNewsPage());
        }

        private async void ImageButton_QA_Clicked(object sender, EventArgs e) {
            await Navigation.PushAsync(new QAPage());
        }

        private async void ImageButton_Msg_Clicked(object sender, EventArgs e) {
            await Navigation.PushAsync(new MsgPage());
        }

        private async void ImageButton_Share_Clicked(object sender, EventArgs e) {
            await Navigation.PushAsync(new SharePage());
        }

        private async void ImageButton_KF_Clicked(object sender, EventArgs e) {
            // Opens the system dialer prefilled; the user still places the call. A device without
            // a dialer shows a message instead.
            try {
                PhoneDialer.Open("01000000000");
            }
            catch (FeatureNotSupportedException) {
                // Only the unsupported-feature case gets this alert.
                await DisplayAlert("错误提示", "此设备不支持拨打电话", "确定");
            }
        }
    }
}
