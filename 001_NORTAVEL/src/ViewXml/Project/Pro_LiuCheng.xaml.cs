/*
 * Code-behind for a page that only loads its XAML layout and adds no logic of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml.Project
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Pro_LiuCheng : ContentPage
    {
        public Pro_LiuCheng()
        {
            InitializeComponent();
        }
    }
}
