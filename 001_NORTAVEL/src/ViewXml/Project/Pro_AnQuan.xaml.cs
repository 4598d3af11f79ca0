/*
 * A Xamarin.Forms page whose code only loads its XAML layout.
 */
using Xamarin.Forms;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace NORTAVEL.ViewXml.Project
{
    public partial class Pro_AnQuan : ContentPage
    {
        public Pro_AnQuan()
        {
            // Builds the XAML-declared controls, which stay unset until this call runs.
            InitializeComponent();
        }
    }
}
