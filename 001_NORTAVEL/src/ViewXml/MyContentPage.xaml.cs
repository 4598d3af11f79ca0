/*
 * Shows a user profile page whose name label and login button reflect whether a stored user login
 * exists, rechecked each time the page appears. Every tapped row and the detail button first call
 * tc, which reads the logins from App.Database. With no login, tc opens a LoginOnePage popup and
 * blocks navigation; otherwise the target page is pushed. The sign-out button reads its own
 * caption as the login state, then either runs tc or deletes the stored login.
 */
using NORTAVEL.ViewXml.My;
using NORTAVEL.ViewXml.PoPubPageView;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyContentPage : ContentPage
    {
        public MyContentPage(int a=0)
        {
            InitializeComponent();
        }

        public MyContentPage()
        {
            InitializeComponent();
        }
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Only the first stored login is shown, and a null or empty list both count as logged
            // out.
            var userlist=await App.Database.GetUserLogin();
            if(userlist == null || userlist.Count == 0)
            {
                loginname.Text = "尚未登陆";
                loginbtn.Text = "登录";
            }
            else
            {
                loginname.Text = userlist[0].phone;
                loginbtn.Text = "退出";
            }
        }
        /// <summary>
        /// Returns true only when a stored login exists; on false the popup has been pushed and
        /// callers just skip their navigation.
        /// </summary>
        public async Task<bool> tc()
        {
            var userlist = await App.Database.GetUserLogin();
            if (userlist == null || userlist.Count == 0)
            {
                await PopupNavigation.Instance.PushAsync(new LoginOnePage(this, Navigation, "myContent"));
                return false;
            }
            else
            {
                return true;
            }
        }
        async void ViewCell_Tapped_TZRecord(object sender, EventArgs e)
        {
            if (await tc())
            {
                await Navigation.PushAsync(new TZRecordPage());
            }
        }
        async void ViewCell_Tapped_Cards(object sender, EventArgs e)
        {
            if (await tc())
            {
                await Navigation.PushAsync(new MyCards());
            }
        }
        async void ViewCell_Tapped_Qa(object sender, EventArgs e)
        {
            if (await tc())
            {
                await Navigation.PushAsync(new MyQuestions());
            }
        }
        async void Button_Clicked_Sign_Out(object sender, EventArgs e)
        {
            // The caption, not the database, is tested here, so it must stay in step with the
            // texts OnAppearing sets.
            if (loginbtn.Text == "登录")
            {
                if (await tc())
                {
                    // Reached only when a login was already stored.
                    loginbtn.Text = "退出";
                }
            }
            else
            {
                await App.Database.DelUserLoginAsync();
                loginbtn.Text = "登录";
                await DisplayAlert("提示", "已退出", "确认");
                // A new instance runs its own OnAppearing, so it reads the now emptied login
                // store.
                await Navigation.PushAsync(new MyContentPage(1));
            }
        }
        async void Button_Clicked_aq(object sender, EventArgs e)
        {
            if (await tc())
            {
                await Navigation.PushAsync(new MyUserDetail());
            }
        }
    }
}
