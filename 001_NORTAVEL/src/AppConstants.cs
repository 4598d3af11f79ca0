/*
 * Holds the theme red shared by the tab bar and the loading spinner.
 */
using Xamarin.Forms;

namespace NORTAVEL
{
    public static class AppConstants
    {
        /// <summary>
        /// 主题红色，与导航栏颜色相同
        /// </summary>
        public static readonly Color BackgroundColor = Color.FromHex("#CE3D3A");
    }
}
