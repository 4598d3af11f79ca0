/*
 * Lists the entries returned by App.Database.GetQaAsync and pushes a QADetailPage bound to
 * whichever entry is selected.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class QAPage : ContentPage
	{
		public QAPage ()
		{
			InitializeComponent ();
		}
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // The list is reloaded each time the page appears, so changes are shown after
            // returning to it.
            qalist.ItemsSource = await App.Database.GetQaAsync();
        }

        #region 方法区

        private async void qalist_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // SelectedItem is null when the selection is cleared, and then nothing is pushed.
            if (e.SelectedItem != null)
            {
                // An item that is not a QAModel becomes a null binding context.
                await Navigation.PushAsync(new QADetailPage { BindingContext=e.SelectedItem as Model.QAModel});
            }
        }

        #endregion

    }
}
