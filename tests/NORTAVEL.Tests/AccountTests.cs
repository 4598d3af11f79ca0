/*
 * Drives the app on a simulated phone through text commands (tab, tap, type, alert, back). It
 * checks the screen text each command returns, the phone's log, the login table in App.Database
 * and the fake backend in Session.Store. Each test starts its own phone with Session.Home,
 * optionally already logged in under a number, and disposes it at the end. The tests cover the SMS
 * login popup and its checks, signing out and deleting the account, the share coupon and the
 * investment records. Code fetches a login code from the backend, and Go waits out work the app
 * finishes off the main thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using NORTAVEL.Model;
using Rg.Plugins.Popup.Services;
using Xunit;

namespace NORTAVEL.Tests
{
    public class AccountTests
    {
        /// <summary>
        /// Removes any earlier code for the number first, so the wait below can't pass on a stale
        /// one. It then types the number into field 4, asks for a code and returns the one the
        /// backend recorded within 5 seconds.
        /// </summary>
        static string Code(Phone.Phone phone, string number)
        {
            Session.Store.Codes.Remove(number);
            phone.Execute("type 4 " + number);
            phone.Execute("tap 获取验证码");
            Assert.True(phone.Platform.Until(() => Session.Store.Codes.ContainsKey(number), TimeSpan.FromSeconds(5)));
            return Session.Store.Codes[number];
        }

        // Runs a command and waits (the app reads its database off the main thread) until the screen shows what is expected.
        static string Go(Phone.Phone phone, string command, string expected)
        {
            var screen = phone.Execute(command);
            // The first screen is checked at once; otherwise the screen is polled, and the last
            // one read becomes the failure message.
            Assert.True(screen.Contains(expected) || phone.Platform.Until(() => (screen = phone.Screen()).Contains(expected), TimeSpan.FromSeconds(5)), screen);
            return screen;
        }

        [Fact]
        public void LoginPopupLogsInWithTheSmsCodeAndOpensThePageTheButtonOpens()
        {
            using var phone = Session.Home();
            phone.Execute("tab 2");
            Go(phone, "tap 查看详情", "获取验证码");
            var code = Code(phone, "13800138011");
            phone.Execute("type 5 " + code);
            // while a slow backend holds the login, the screen still answers
            using (Session.Silent())
            {
                var timer = Stopwatch.StartNew();
                Assert.Contains("[登录]", phone.Execute("tap 7"));
                // The tap must return within 30 seconds with the popup still showing, though the
                // backend doesn't answer.
                Assert.True(timer.Elapsed < TimeSpan.FromSeconds(30));
            }
            Go(phone, "tap 7", "== 项目详情 ==");
            // A successful login binds the number as the push alias and leaves exactly that number
            // in the login table, with the popup closed.
            Assert.Contains("[推送] 绑定别名 13800138011", phone.Log);
            Assert.Equal("13800138011", App.Database.GetUserLogin().Result.Single().phone);
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            Assert.Contains("== 青禾传播项目介绍 ==", phone.Execute("tap 1"));
            // each saved login replaces the one before it, however the database's work interleaves
            for (int i = 0; i < 200; i++)
            {
                // Wait blocks on each save, and Assert.Single after it checks that the table still
                // holds one row.
                App.Database.SaveUserLoginAsync(new List<UserLoginModel> { new UserLoginModel { phone = "13800138011", datetime = DateTime.Now } }).Wait();
                Assert.Single(App.Database.GetUserLogin().Result);
            }
        }

        [Fact]
        public void LoginPopupChecksThePhoneAndTheCode()
        {
            using var phone = Session.Home();
            phone.Execute("tab 4");
            Go(phone, "tap 登录", "获取验证码");
            Assert.Contains("请先输入手机号", phone.Execute("tap 获取验证码"));
            phone.Execute("alert 确定");
            phone.Execute("type 4 1380013801");
            Assert.Contains("手机号长度有误", phone.Execute("tap 获取验证码"));
            phone.Execute("alert 确定");
            phone.Execute("type 5 123456");
            Assert.Contains("手机号长度有误，请检查输入", phone.Execute("tap 7"));
            phone.Execute("type 4");
            Assert.Contains("请输入手机号", phone.Execute("tap 7"));
            var code = Code(phone, "13800138012");
            // A code one digit short doesn't produce the login failure text.
            phone.Execute("type 5 " + code.Substring(1));
            Assert.DoesNotContain("失败!", phone.Execute("tap 7"));
            // Picks a six-digit code sure to differ from the real one: 000001 when the code
            // happens to be 000000, else 000000.
            phone.Execute("type 5 " + (code == "000000" ? "000001" : "000000"));
            Assert.Contains("失败!", phone.Execute("tap 7"));
            // the countdown ends and gives the button back; a phone the server refuses shows its reason and counts down again
            Assert.True(phone.Platform.Until(() => phone.Screen().Contains("[获取验证码]"), TimeSpan.FromSeconds(65)));
            // Eleven characters, so the length check passes and the backend's refusal is what gets
            // shown.
            phone.Execute("type 4 1380013801a");
            Go(phone, "tap 获取验证码", "【错误提示】 手机号格式不正确");
            // After the alert the button shows a countdown in the fifties, "[5x]", so counting has
            // restarted.
            Assert.Matches(@"\[5\d\]", Go(phone, "alert 确定", "[5"));
            Assert.Contains("尚未登陆", phone.Execute("tap gb"));
            // Failed and refused attempts leave no saved login.
            Assert.Empty(App.Database.GetUserLogin().Result);
        }

        [Fact]
        public void PersonalCentreSignsOutAndDeletesTheAccount()
        {
            // Starts already logged in under this number, which the personal centre shows.
            using var phone = Session.Home("13800138013");
            Assert.Contains("13800138013", phone.Execute("tab 4"));
            Go(phone, "tap 13", "暂无");
            phone.Execute("back");
            Go(phone, "tap 退出", "已退出");
            Assert.Contains("[登录]", phone.Execute("alert 确认"));
            Assert.Empty(App.Database.GetUserLogin().Result);
            // Logs back in directly through the database so the profile page can reach account
            // deletion.
            App.Database.SaveUserLoginAsync(new List<UserLoginModel> { new UserLoginModel { phone = "13800138013", datetime = DateTime.Now } }).Wait();
            Go(phone, "tap 个人资料", "13800138013");
            phone.Execute("tap 注销帐号");
            Assert.Contains("注销提醒", phone.Execute("tap 确认注销"));
            Assert.Contains("已提交注销申请", phone.Execute("alert 确定"));
            Assert.Contains("尚未登陆", phone.Execute("alert 确认"));
            // Confirming the deletion clears the login table, as signing out did.
            Assert.Empty(App.Database.GetUserLogin().Result);
        }

        [Fact]
        public void SharingTheRedPackGivesOneCouponThatLeadsToTheProjects()
        {
            using var phone = Session.Home("13800138014");
            phone.Execute("tab 4");
            Go(phone, "tap 9", "暂无卡券");
            phone.Execute("tap 前去分享");
            Go(phone, "tap share_redpack", "活动提醒");
            Assert.Contains("分享提示", phone.Execute("alert 前往分享"));
            Assert.Contains("100元投资礼券", phone.Execute("alert 确定"));
            Assert.Contains("== 抢投项目 ==", phone.Execute("tap 去使用"));
            phone.Execute("back");
            phone.Execute("back");
            Go(phone, "tap share_redpack", "活动提醒");
            // The second share skips the share prompt, and the store holds a single card for the
            // number, so the coupon was given once.
            Assert.DoesNotContain("分享提示", phone.Execute("alert 前往分享"));
            Assert.Single(Session.Store.CardsOf("13800138014"));
        }

        [Fact]
        public void HomePageShareGivesTheCouponToo()
        {
            using var phone = Session.Home("13800138015");
            Go(phone, "tap 立即抢投", "信息确认");
            phone.Execute("back");
            phone.Execute("tap gywm");
            Go(phone, "tap share_pyq", "分享提示");
            Assert.Contains("== 我的卡券 ==", phone.Execute("alert 确定"));
        }

        [Fact]
        public void RedPackAsksForALoginAfter180Days()
        {
            using var phone = Session.Home("13800138016");
            phone.Execute("tab 4");
            Go(phone, "tap 9", "前去分享");
            phone.Execute("tap 前去分享");
            Go(phone, "tap share_redpack", "活动提醒");
            phone.Execute("alert 关闭");
            // Backdating the saved login by 180 days makes the next share ask for a code again.
            App.Database.SaveUserLoginAsync(new List<UserLoginModel> { new UserLoginModel { phone = "13800138016", datetime = DateTime.Now.AddDays(-180) } }).Wait();
            Go(phone, "tap share_redpack", "获取验证码");
        }

        [Fact]
        public void RecordsListTheOrdersWithPayAndContract()
        {
            using var phone = Session.Home("13800138017");
            phone.Execute("tab 4");
            Go(phone, "tap 5", "前去投资");
            Assert.Contains("== 抢投项目 ==", phone.Execute("tap 前去投资"));
            // the seed's signed and paid order
            App.Database.SaveUserLoginAsync(new List<UserLoginModel> { new UserLoginModel { phone = "13700137000", datetime = DateTime.Now } }).Wait();
            var signed = Go(phone, "back", "已支付");
            Assert.DoesNotContain("立即支付", signed);
            // Printed captures what the tap outputs; the contract link opens in the browser with
            // the seed order's id.
            Assert.Contains("[浏览器] https://m.contract-portal.example/my/hetong?id=1", Session.Printed(() => phone.Execute("tap 电子合同")));
            // Creates an unpaid order for the same phone directly in the backend, so the records
            // list gains a pay button.
            var order = Session.Store.StartOrder(new ApiServer.OrderStart { name = "张三", phone = "13700137000", id_card = "11010519491231002X", my_money = 20000, pro_id = 26 }).order;
            phone.Execute("back");
            Go(phone, "tap 5", "待支付");
            phone.Execute("tap 立即支付");
            phone.Execute("back");
            // The payment page is opened, left and opened again, so an earlier page has existed
            // before the payment result arrives.
            Assert.Contains("== 支付方式 ==", phone.Execute("tap 立即支付"));
            // The Alipay order carries the new order's id as out_trade_no.
            Assert.Contains("out_trade_no=" + order.id, phone.Execute("tap 支付宝付款"));
            // one result, one alert: the page left before no longer answers
            Assert.DoesNotContain("订单支付失败", phone.Execute("alert 确定"));
        }
    }
}
