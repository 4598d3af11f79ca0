/*
 * Checks the app's first screens: the offline page, then the tutorial and privacy summary on a
 * first start, and going straight to the tabs on later starts over the same data directory.
 */
using Xunit;

namespace NORTAVEL.Tests
{
    public class PhoneTests
    {
        [Fact]
        public void OfflineStartShowsTheOfflinePage()
        {
            using var phone = Session.Start(offline: true);
            Assert.Contains("网络连接失败", phone.Screen());
        }

        [Fact]
        public void FirstStartShowsTheTutorialThenTheTabsAndLaterStartsGoStraightToTheTabs()
        {
            using (var phone = Session.Start())
            {
                Assert.DoesNotContain("前往首页", phone.Screen());
                // The go-home button appears only once carousel item 4 is picked.
                Assert.Contains("前往首页", phone.Execute("pick 轮播 4"));
                var home = phone.Execute("tap 前往首页");
                Assert.Contains("隐私保护指引概要", home);
                Assert.Contains("== 首页 ==", phone.Execute("tap 同意"));
                Assert.Contains("4[个人中心]", phone.Execute("tab 4"));
            }
            using (var again = Session.Start(Session.DataDir))
            {
                // Restarting on the same data directory skips the tutorial and the privacy
                // summary.
                Assert.Contains("1[首页]", again.Screen());
                Assert.Contains("星河资本简介", again.Execute("tap gywm"));
                Assert.Contains("1[首页]", again.Execute("back"));
            }
        }
    }
}
