/*
 * Shows a web view and passes the caller's order string on to the pages that follow. When a
 * navigation URL contains the record path, a payment or record page is pushed. The back button
 * steps through web history before leaving this page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NORTAVEL.ViewXml.My;

namespace NORTAVEL.ViewXml.Project
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ESignPage : ContentPage
    {
        /// <summary>
        /// Kept so that every page pushed after signing gets the order string this page was opened
        /// with.
        /// </summary>
        public string orderString1 = "";
        public ESignPage(String url, string orderString)
        {
            InitializeComponent();
            this.orderString1 = orderString;

        }
        async void OnBackButtonClicked(object sender, EventArgs e)
        {

            // Web history is used up first; only when there is none left does back pop this page
            // off the stack.
            if (webView.CanGoBack)
            {
                webView.GoBack();
            }
            else
            {
                await Navigation.PopAsync();
            }

        }

        void OnForwardButtonClicked(object sender, EventArgs e)
        {
            if (webView.CanGoForward)
            {
                webView.GoForward();
            }
        }


        void WebView_Navigating2(object sender, WebNavigatingEventArgs e)
        {
            // This is a substring match, so any URL that contains the path triggers the push,
            // whatever its scheme or query.
            if (e.Url.IndexOf("www.invest.example/My/Record") != -1)
            {
                Navigation.PushAsync(new PayPage(this.orderString1));
            }


        }
        async void webView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            if (e.Url.IndexOf("www.invest.example/My/Record") != -1 || e.Url.IndexOf("https://m.invest.example/My/Record") != -1)
            {
                await Navigation.PushAsync(new Pay2Page(this.orderString1));
            }
        }
        async void webView_Navigated2(object sender, WebNavigatedEventArgs e)
        {
            if (e.Url.IndexOf("www.invest.example/My/Record") != -1)
            {
                await Navigation.PushAsync(new My.TZRecordPage("no"));

            }



        }
    }
}
