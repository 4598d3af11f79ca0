/*
 * A Xamarin.Forms content page whose layout comes entirely from its compiled XAML.
 */
using NORTAVEL.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml.My
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestPage : ContentPage
    {


        public TestPage()
        {
            // Builds the XAML-declared controls; named elements are null until this call runs.
            InitializeComponent();
        }
    }
}
