// Stand-ins for the device services and SDKs the app's Android head provides (app update, JPush, Alipay, WeChat share):
// each shows on the screen what the app asked of it and answers as the SDK would.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NORTAVEL;
using NORTAVEL.FormsLibrary;
using NORTAVEL.FormsLibrary.FormsVideoLibrary;
using NORTAVEL.Model;
using Xamarin.Forms;

[assembly: InternalsVisibleTo("NORTAVEL.Tests")]

namespace Phone
{
    public class Sdk : IVersionManager, IJpushBind, IAliPay
    {
        readonly Phone phone;
        public string Alias;
        // Billing answers unpaid; only a test's own call sets this.
        internal static bool Approve;

        public Sdk(Phone phone)
        {
            this.phone = phone;
            MessagingCenter.Subscribe<object>(this, PubSubMessage.Register, s => phone.Show("[注册] 推送与分享SDK已注册"));
            MessagingCenter.Subscribe<object, string>(this, "Pay", (s, order) => AliPay(order));
            MessagingCenter.Subscribe<object, NewModel>(this, PubSubMessage.ShareToFriend, (s, m) => Share("微信好友", m, null));
            MessagingCenter.Subscribe<object, NewModel>(this, PubSubMessage.ShareToTimeline, (s, m) => Share("朋友圈", m, PubSubMessage.ShareToTimelineOK));
            MessagingCenter.Subscribe<object, NewModel>(this, PubSubMessage.ShareToTimeline2, (s, m) => Share("朋友圈", m, PubSubMessage.ShareToTimeline2OK));
        }

        public void Unsubscribe()
        {
            MessagingCenter.Unsubscribe<object>(this, PubSubMessage.Register);
            MessagingCenter.Unsubscribe<object, string>(this, "Pay");
            foreach (var name in new[] { PubSubMessage.ShareToFriend, PubSubMessage.ShareToTimeline, PubSubMessage.ShareToTimeline2 })
                MessagingCenter.Unsubscribe<object, NewModel>(this, name);
        }

        public int VersionCode => MyApiHelper.androidVersion;

        public void Update(string apkurl) => phone.Show("[更新] 下载安装包 " + apkurl);

        public bool Bind(string alias)
        {
            Alias = alias;
            phone.Show("[推送] 绑定别名 " + alias);
            return true;
        }

        public void AliPay(string orderString)
        {
            phone.Show("[支付宝] 订单 " + orderString);
            // Alipay's app SDK reports 9000 for a paid order and 4000 for a failed one. This stub
            // never opens a payment and answers 4000 unless Approve is set.
            var result = new Dictionary<string, string> { ["resultStatus"] = Approve ? "9000" : "4000" };
            Device.BeginInvokeOnMainThread(() => MessagingCenter.Send<object, IDictionary<string, string>>(new object(), "Payed", result));
        }

        void Share(string to, NewModel model, string reply)
        {
            phone.Show("[分享] " + to + ": " + (model?.title ?? ""));
            if (reply != null) Device.BeginInvokeOnMainThread(() => MessagingCenter.Send<object, bool>(new object(), reply, true));
        }
    }
}
