/*
 * Each time the page appears, it builds an HTML page that embeds one video player and assigns it
 * to the myHtml view, with the base font size chosen by platform. The constructor only loads the
 * XAML layout, and OnDisappearing adds nothing to the base behaviour.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            // Creates the XAML-declared elements, including myHtml, which OnAppearing writes to.
            InitializeComponent();
            
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            double biggerSetSize;
            if (Device.RuntimePlatform == Device.iOS)
            {
                
                // On iOS the size is 23 divided by Helper.flag.
                biggerSetSize = 23 / Helper.flag;
            }
            else
            {
                
                biggerSetSize = 22;
            }
            // The html font-size sets the rem unit, so with 22 on other platforms paragraph text
            // is 22px with a 33px line height.
            String style = "<style>html{font-size:" + biggerSetSize + "px} .shownews img{max-width:100%}  .shownews p img{width:100%;margin:0;padding:0;} .shownews p{text-indent:0 !important;letter-spacing:1.1;margin-top:1rem; font-size:1rem;line-height:1.5rem;padding:0;}</style>";
            string html = "<html><meta name='applicable-device' content='mobile'> <head>" + style + "</head><body style=\"font-size:" + biggerSetSize + "px\">"
                        + "<div style=\"text-align:justify;font-size:" + biggerSetSize + "px\"" + "class=\"content sub_news\"> <div class=\"shownews\"> "
                        + "<video controls=\"controls\" poster=\"https://m.videohost.example/images/banner/2.jpg\" style=\"width:100%\"><source src=\"https://m.videohost.example/content/video/5fenzhong_x264.mp4\" type=\"video/mp4\"> </video></div></div>"
                       + "</body></html>";
           
            // The HTML is rebuilt and reassigned on every appearance.
            myHtml.Html = html;
        
        }
    }
}
