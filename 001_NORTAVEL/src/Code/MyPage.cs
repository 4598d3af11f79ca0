/*
 * Shows a page whose only content is a single greeting label inside a stack.
 */
using Xamarin.Forms;

namespace NORTAVEL.Code
{
    public class MyPage : ContentPage
    {
        public MyPage()
        {
            var stackLayout = new StackLayout();
            stackLayout.Children.Add(new Label { Text = "Hello ContentPage" });
            Content = stackLayout;
        }
    }
}
