/*
 * Shows a static notice, centred on screen, saying the network connection failed and the app
 * should be reopened after checking it; the page has no controls and reacts to nothing.
 */
using Xamarin.Forms;

namespace NORTAVEL
{
    /// <summary>
    /// 无网络时的启动页
    /// </summary>
    public class MainPage : ContentPage
    {
        public MainPage()
        {
            Title = "网络提醒";
            Content = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    new Label { Text = "网络连接失败", FontSize = 20, HorizontalOptions = LayoutOptions.Center },
                    new Label { Text = "请检查网络后重新打开应用", HorizontalOptions = LayoutOptions.Center }
                }
            };
        }
    }
}
