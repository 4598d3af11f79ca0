using System;
using Xunit;

namespace NORTAVEL.Tests
{
    public class ProjectTests
    {
        [Fact]
        public void Probe()
        {
            using var phone = Session.Home(login: "13900000001");
            phone.Execute("tab 2");
            phone.Execute("tap 立即抢投");
            Assert.True(phone.Platform.Until(() => phone.Screen().Contains("[输入 13900000001]"), TimeSpan.FromSeconds(5)));
            phone.Execute("type 请输入真实姓名 张三");
            phone.Execute("type 请输入身份证 110101199003070011");
            phone.Execute("type 请输入联系地址 北京");
            Console.WriteLine(phone.Execute("tap 确认信息"));
            var page = phone.TopPage;
            Console.WriteLine("top " + page + " popups " + Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count + " en " + page.IsEnabled + " vis " + page.IsVisible);
            var cp = (Xamarin.Forms.ContentPage)page;
            Console.WriteLine("content " + cp.Content + " vis " + cp.Content?.IsVisible + " lc " + ((Xamarin.Forms.IElementController)cp).LogicalChildren.Count);
            Console.WriteLine(phone.Screen());
            Console.WriteLine(string.Join("\n", phone.Platform.Errors));
        }
    }
}
