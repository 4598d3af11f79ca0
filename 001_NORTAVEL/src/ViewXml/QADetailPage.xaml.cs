/*
 * Xamarin.Forms page built from compiled XAML; its constructor only loads the layout.
 */
using NORTAVEL.FormsLibrary;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QADetailPage : ContentPage
    {
        public QADetailPage()
        {
            // Until this runs, the controls declared in XAML do not exist.
            InitializeComponent();
        }
    }
}
