/*
 * Asks the user to confirm account deletion, then deletes the stored login through the app
 * database, shows a notice, and pushes a MyContentPage.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NORTAVEL.ViewXml.My
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyUserDelete : ContentPage
    {
        public MyUserDelete()
        {
            InitializeComponent();
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // DisplayAlert returns true only for the accept button, so cancelling skips every
                // step below.
                if (await DisplayAlert("注销提醒", "请您认真考虑好该操作对您造成等损失,如考虑清楚，再确认", "确定", "取消"))
                {
                    await App.Database.DelUserLoginAsync();
                    await DisplayAlert("提示", "已提交注销申请", "确认");
                    await Navigation.PushAsync(new MyContentPage(1));
                }
            });
           
        }
    }
}
