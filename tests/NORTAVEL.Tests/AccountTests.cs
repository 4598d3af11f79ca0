using System;
using System.Linq;
using Xunit;

namespace NORTAVEL.Tests
{
    public class AccountTests
    {
        [Fact]
        public void Probe()
        {
            using var phone = Session.Home();
            phone.Execute("tab 4");
            Console.WriteLine(phone.Execute("tap 登录"));
            var page = (Xamarin.Forms.ContentPage)phone.TopPage;
            var btns = page.Content.LogicalChildren.ToList();
            phone.Execute("type 5 12345");
            void dump(Xamarin.Forms.Element e) { if (e is Xamarin.Forms.Button b) Console.WriteLine(b.Text + " en=" + b.IsEnabled); foreach (var c in ((Xamarin.Forms.IElementController)e).LogicalChildren) dump(c); }
            dump(page);
            phone.Execute("type 5 123456"); dump(page);
            phone.Execute("type 5 1234567"); dump(page);
        }
    }
}
