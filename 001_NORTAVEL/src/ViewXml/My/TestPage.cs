using NORTAVEL.Model;
using NORTAVEL.Pupups;
using NORTAVEL.Service;
using NORTAVEL.Service.private_letter;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml.My
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestPage : ContentPage
    {


        public TestPage()
        {
            // Builds the header row and divider declared in TestPage.xaml.
            InitializeComponent();
        }
    }
}
