/*
 * Sets up the main tabbed screen in the theme colours with four child pages.
 */
using NORTAVEL.ViewXml;
using Xamarin.Forms;

namespace NORTAVEL
{
    /// <summary>
    /// 主界面：首页、抢投项目、了解更多、个人中心
    /// </summary>
    public class MyTabbedPage : TabbedPage
    {
        public MyTabbedPage()
        {
            // Hides the outer navigation bar when this page sits inside a NavigationPage, so only
            // the tab bar shows.
            NavigationPage.SetHasNavigationBar(this, false);
            BarBackgroundColor = AppConstants.BackgroundColor;
            BarTextColor = Color.White;
            // Tabs appear in the order of these Add calls.
            Children.Add(new HomePage());
            Children.Add(new ProjectPage());
            Children.Add(new MyMorePage());
            Children.Add(new MyContentPage());
        }
    }
}
