/*
 * Shows a project page in a web view, with the page address built from a project id passed to the
 * constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml.Project
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Pro_JiHuaPage : ContentPage
    {
        public Pro_JiHuaPage(int id = 21)
        {
            InitializeComponent();
            // The id is appended as text, so the default of 21 gives the query id=21&app=1.
            myview.Source = "https://m.venture-app.example/project/ProjectDetail_PPT?" + "id="+id.ToString()+"&app=1";
        }
    }
}
