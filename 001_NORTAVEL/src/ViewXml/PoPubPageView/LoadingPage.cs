/*
 * Shows a popup with a running spinner in the theme red and a wait-while-submitting label; nothing
 * here dismisses it, so whoever pushes it must pop it.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace NORTAVEL.ViewXml.PoPubPageView
{
    /// <summary>
    /// 提交时的等待弹窗，由 PopAllAsync 关闭
    /// </summary>
    public class LoadingPage : PopupPage
    {
        public LoadingPage()
        {
            Content = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    new ActivityIndicator { IsRunning = true, Color = AppConstants.BackgroundColor },
                    new Label { Text = "正在提交，请稍候...", HorizontalOptions = LayoutOptions.Center }
                }
            };
        }
    }
}
