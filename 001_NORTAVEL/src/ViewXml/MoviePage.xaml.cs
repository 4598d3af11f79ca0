/*
 * Hosts a media player with two share buttons and a button that opens AboutPage; the share buttons
 * broadcast a new NewModel under a share message through MessagingCenter.
 */
using System;
using NORTAVEL.FormsLibrary;
using NORTAVEL.Model;
using NORTAVEL.ViewModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoviePage : ContentPage {
        public MoviePage() {
            InitializeComponent();
        }
        protected override async void OnAppearing() {
            base.OnAppearing();
        }

        void ImageButton_Clicked_wx(System.Object sender, System.EventArgs e) {
            // Only subscribers registered with sender type object and argument NewModel for
            // ShareToFriend receive this.
            MessagingCenter.Send<object, NewModel>(new object(), PubSubMessage.ShareToFriend, new NewModel());
        }

        void ImageButton_Clicked_pyq(System.Object sender, System.EventArgs e) {
            // Same as the friend share, but keyed on ShareToTimeline.
            MessagingCenter.Send<object, NewModel>(new object(), PubSubMessage.ShareToTimeline, new NewModel());
        }

        async void Button_Clicked(System.Object sender, System.EventArgs e) {
            await Navigation.PushAsync(new AboutPage());
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();
            // Pausing stops playback after pushing AboutPage or leaving the page.
            mediaElement.Pause();
        }
    }
}
