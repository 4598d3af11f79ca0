/*
 * Code-behind for a XAML page whose constructor only loads its compiled markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml.My
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyQuestions : ContentPage
    {
        public MyQuestions()
        {
            InitializeComponent();
        }
    }
}
