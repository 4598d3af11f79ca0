/*
 * Each time the page appears, wraps the HTML source in a div whose font size is scaled by
 * Helper.flag, then hands it to the web view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml.Project
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Pro_JieShaoPage : ContentPage
    {
        public Pro_JieShaoPage()
        {
            InitializeComponent();
        }
		protected override void OnAppearing()
		{
			base.OnAppearing();
			int baseSize = 23;
			// With Helper.flag at 2 the base size of 23 gives 11.5px.
			double fontSize = baseSize / Helper.flag;
			// Each appearance wraps the current Html again, including any div added by an earlier
			// appearance.
			myHtml.Html = "<div style='font-size:" + fontSize.ToString() + "px'>" + myHtml.Html + "</div>";
			myWebView.Source = myHtml;
		}
    }
}
