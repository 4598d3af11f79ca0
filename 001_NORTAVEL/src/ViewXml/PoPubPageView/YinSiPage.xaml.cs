/*
 * A popup page with two buttons: declining only shows an alert and keeps the popup open, while
 * accepting writes a marker file and closes all open popups.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml.PoPubPageView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class YinSiPage: PopupPage
	{
		public YinSiPage ()
		{
			InitializeComponent ();
		}
        private async void Button_Clicked_BTy(System.Object sender, System.EventArgs e)
        {
            await DisplayAlert("系统提示", "对不起，您拒绝了同意用户须知和隐私协议，app暂时无法使用", "确定");
        }
        private async void Button_Clicked_Ty(System.Object sender, System.EventArgs e)
        {
            // Writes "1" to yinsi.txt under local app data, replacing any earlier content, before
            // any popup closes.
            File.WriteAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "yinsi.txt"), "1");
            await PopupNavigation.PopAllAsync(true);
        }
    }
}
