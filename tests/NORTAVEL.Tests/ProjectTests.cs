/*
 * Drives the project screens on a simulated phone. Guests are sent to log in, members reach
 * project details, and the confirmation form starts an order in the fake backend that is then
 * signed, paid and listed in the records. Run chains commands, See polls until expected text
 * appears, Form opens project 26's form and Fill fills it in. Id produces ID numbers that pass the
 * check digit, so only the intended field fails.
 */
using System;
using System.Linq;
using Xunit;

namespace NORTAVEL.Tests
{
    public class ProjectTests
    {
        // An 18-digit ID number whose last digit passes the GB 11643 check.
        static string Id(string first17)
        {
            int[] w = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
            // Weights each of the 17 digits, takes the sum mod 11 and picks the check character
            // from the table; for 11010119900307001 the sum is 154, and 154 % 11 = 0 gives "1".
            return first17 + "10X98765432"[first17.Select((c, i) => (c - '0') * w[i]).Sum() % 11];
        }

        /// <summary>
        /// ToList forces every command to run, in order, before the last screen is returned.
        /// </summary>
        static string Run(Phone.Phone phone, params string[] commands) => commands.Select(phone.Execute).ToList().Last();

        // Runs the commands, then lets the app's awaited work finish until the screen shows text.
        static void See(Phone.Phone phone, string text, params string[] commands)
        {
            var screen = Run(phone, commands);
            Assert.True(phone.Platform.Until(() => (screen = phone.Screen()).Contains(text), TimeSpan.FromSeconds(5)), screen);
        }

        // Project 26's confirmation form opened from its card, once the user's details have come.
        static Phone.Phone Form(string login)
        {
            var phone = Session.Home(login);
            // The form is ready once the phone field shows the login number.
            See(phone, "[输入 " + login + "]", "tab 2", "tap 立即抢投");
            return phone;
        }

        static string Fill(Phone.Phone phone, string id) =>
            Run(phone, "type 请输入真实姓名 张三", "type 请输入身份证 " + id, "type 请输入联系地址 北京市朝阳区", "tap 确认信息");

        [Fact]
        public void ProjectCardsAskAGuestToLogInAndTakeAMemberToTheProject()
        {
            using (var guest = Session.Home())
            {
                // A guest's card buttons open the login popup instead of the project.
                See(guest, "获取验证码", "tab 2", "tap 查看详情");
                See(guest, "立即抢投", "back", "tab 1", "tap qtxm");
                See(guest, "获取验证码", "tap 立即抢投");
            }
            using var phone = Session.Home(login: "13900000101");
            See(phone, "您来晚了", "tab 2", "tap 已投完");
            phone.Execute("alert 确定");
            // Each way into a project reaches its details, whose first image opens the named
            // project's introduction.
            foreach (var (open, title) in new[] { ("tap kuaiyan2.jpeg", "乐映"), ("tap yue_jian.png", "青禾传播"), ("tap 查看详情", "青禾传播") })
            {
                See(phone, "== 项目详情 ==", "tab 2", open);
                See(phone, title + "项目介绍", "tap pr_1.jpg");
                Run(phone, "back", "back");
            }
            See(phone, "立即抢投", "tab 1", "tap qtxm");
            See(phone, "== 项目详情 ==", "tap 查看详情");
            See(phone, "青禾传播项目介绍", "tap pr_1.jpg");
            See(phone, "项目：青禾传播", "back", "back", "tap 立即抢投");
        }

        [Fact]
        public void ProjectDetailShowsItsPlanNewsAndContractSample()
        {
            using var phone = Session.Home(login: "13900000102");
            See(phone, "== 项目详情 ==", "tab 2", "tap 查看详情");
            See(phone, "ProjectDetail_PPT?id=26&app=1", "tap pr_2.jpg");
            foreach (var (button, list) in new[] { ("pr_3.jpg", "new"), ("pr_4.jpg", "hy") })
            {
                // The list page shows the project's last item, and its row 1 opens the first.
                var news = Session.Store.ProList(26, list);
                See(phone, news.Last().title, "back", "tap " + button);
                See(phone, "== " + news[0].title + " ==", "tap 1");
                phone.Execute("back");
            }
            See(phone, "项目：青禾传播", "back", "tap btn", "tap liji");
            phone.Platform.Run(() => phone.App.MainPage.Navigation.PushAsync(new ViewXml.Project.ProjectDetailPage(21)));
            // Project 21, pushed directly, shows KongBaiHeTong from its button and has no liji
            // button.
            See(phone, "KongBaiHeTong", "wait 0", "tap btn");
            Assert.DoesNotContain("liji", phone.Screen());
        }

        [Fact]
        public void ConfirmingStartsTheOrderSignsAndPays()
        {
            using var phone = Form("13900000103");
            var eSign = Fill(phone, Id("11010119900307001"));
            var order = Session.Store.Orders.Single(o => o.phone == "13900000103");
            Assert.Equal(20000m, order.my_money);
            Assert.Contains("/esign?order=" + order.id, eSign);
            // Opens the order's record link to reach the payment choice.
            See(phone, "支付宝付款", "go 1 https://m.invest.example/My/Record?id=" + order.id);
            Assert.Contains("订单支付失败", phone.Execute("tap 支付宝付款"));
            Assert.Contains("[支付宝] 订单 app_id=1", string.Join("\n", phone.Log));
            try
            {
                // Payments fail until Sdk.Approve is set; it is static, so finally clears it.
                Phone.Sdk.Approve = true;
                See(phone, "付款成功", "alert 确定", "tap 支付宝付款");
            }
            finally { Phone.Sdk.Approve = false; }
            See(phone, "== 投资记录 ==", "alert 确定");
            Assert.Contains("[拨号] 01000000000", Session.Printed(() => Run(phone, "back", "tap 已完成打款")));
            See(phone, "== 个人中心 ==", "tap 前往个人中心");
        }

        [Fact]
        public void ConfirmationChecksEachFieldBeforeTheServersIdCheck()
        {
            using var phone = Form("13900000104");
            // Each command corrects the previous problem so the next one surfaces: empty phone,
            // short phone, name, ID, address, then an ID whose last digit 0 fails the check (Id
            // would give 1), then an amount of -1.
            foreach (var (command, message) in new[]
            {
                ("type 13900000104 ", "请输入手机号"), ("type 请输入手机号 1390000", "手机号格式不正确"), ("type 1390000 13900000104", "请填写姓名"),
                ("type 请输入真实姓名 张三", "请填写身份证号"), ("type 请输入身份证 110101199003070010", "请填写联系地址"),
                ("type 请输入联系地址 北京", "身份证号码校验失败"), ("type 7 -1", "请填写正确的金额"),
            })
            {
                See(phone, "【错误提示】 " + message, command, "tap 确认信息");
                phone.Execute("alert 确定");
            }
            // None of the rejected forms created an order.
            Assert.Empty(Session.Store.Orders.Where(o => o.phone == "13900000104"));
        }

        [Fact]
        public void ACouponLowersThePriceOnceAndAnUnpaidOrderLeadsToTheRecords()
        {
            var store = Session.Store;
            store.Grant(2, "13900000105", "my", 2);
            using (var phone = Form("13900000105"))
            {
                // Choosing coupon 1 takes 100 off, which the order records as card_money.
                Run(phone, "pick 选择使用优惠券 1");
                Fill(phone, Id("11010119900307002"));
                Assert.Equal(100m, store.Orders.Single(o => o.phone == "13900000105").card_money);
            }
            using (var again = Session.Home(login: "13900000105"))
            {
                // With an unpaid order on file, 立即抢投 warns and leads to the records.
                See(again, "未支付的订单", "tab 2", "tap 立即抢投");
                See(again, "== 投资记录 ==", "alert 确定");
                See(again, "100元投资礼券", "back");
                Run(again, "pick 选择使用优惠券 1");
                // Picking the same coupon again on the form is refused.
                See(again, "卡券不可用", "tap 确认信息");
            }
        }
    }
}
