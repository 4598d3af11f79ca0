/*
 * Tests the app's local news and Q&A store and the home, news and Q&A screens, each on a simulated
 * phone whose data directory persists between starts. The sync test starts on a fresh directory
 * and restarts on the same one. It then changes the fake backend's news to see which rows a later
 * start fetches, undoing the change in a finally block because Session.Store is shared. The screen
 * tests tap buttons and rows and check page titles, the log, read counts in both stores and that
 * Platform.Errors stayed empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NORTAVEL.Model;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace NORTAVEL.Tests
{
    public class NewsTests
    {
        static readonly TimeSpan Ten = TimeSpan.FromSeconds(10);

        // A start whose local store was filled by an earlier start, as the home page's lists expect.
        static Phone.Phone Stored()
        {
            // Opening and closing a phone once fills the data directory, so the start below reads
            // lists that are already stored.
            using (Session.Home()) { }
            var phone = Session.Start(Session.DataDir);
            phone.Execute("wait 1");
            return phone;
        }

        [Fact]
        public void SyncTakesTheMainSubsetFirstThenEverythingThenOnlyTheGapByCount()
        {
            var store = Session.Store;
            // A first start has finished syncing once the local counts match the backend's news
            // from GetNews(1, null, null) and its whole Q&A list.
            using (var phone = Session.Start())
                Assert.True(phone.Platform.Until(() => App.Database.GetNewsAsync().Result.Count == store.GetNews(1, null, null).Count
                    && App.Database.GetQaAsync().Result.Count == store.qa.Count, Ten));
            var dir = Session.DataDir;
            using (var phone = Session.Start(dir)) phone.Synced();

            // 150 stored rows, one of them among the 10 newest that the append brings again
            App.Database.InsertAllAsync(Enumerable.Range(1, 149 - store.news.Count).Select(i => new NewModel { id = 80000 + i }).Append(new NewModel { id = 90135 }).ToList()).Wait();
            var added = Enumerable.Range(1, 135).Select(i => new ApiServer.News { id = 90000 + i, title = "新闻" + i, create_date = "2024-01-01T00:00:00" }).ToList();
            // The finally below removes these rows again with RemoveAll(added.Contains), for the
            // tests that share the store.
            store.news.AddRange(added);
            try
            {
                using var phone = Session.Start(dir);
                // Of the 135 added rows only 90126 to 90135 arrive; 90135 overwrites its filler
                // row, so the count grows by 9 and 90125 stays absent.
                Assert.True(phone.Platform.Until(() => App.Database.GetNewsAsync().Result.Count == 150 + 9, Ten));
                Assert.Equal("新闻135", App.Database.GetNewsAsync(90135).Result.title);
                Assert.Null(App.Database.GetNewsAsync(90125).Result);
            }
            finally { store.news.RemoveAll(added.Contains); }
        }

        [Fact]
        public void PagesReadingDuringTheFullReplaceSeeTheOldRowsOrTheNew()
        {
            using (Session.Home()) { }
            var before = App.Database.GetNewsAsync().Result.Count;
            // The loop records every count seen while the replace runs; Subset then allows only
            // the old count and 20000, never a half-written table.
            var replace = App.Database.SaveNewsAllAsync(Enumerable.Range(1, 20000).Select(i => new NewModel { id = i }).ToList());
            var seen = new HashSet<int>();
            while (!replace.IsCompleted) seen.Add(App.Database.GetNewsAsync().Result.Count);
            replace.Wait();
            Assert.Subset(new HashSet<int> { before, 20000 }, seen);
        }

        [Fact]
        public void HomePageMenusBannerListsAndDeepLinkOpenTheirPages()
        {
            using var phone = Stored();
            // Each home menu button and the banner opens a page titled "== title ==", and back
            // returns home for the next one.
            foreach (var (button, title) in new[] { ("gywm", "星河资本简介"), ("jxzx", "精选资讯"), ("cgal", "成功案例"), ("qtxm", "抢投项目"),
                ("tzmj", "投资秘籍"), ("aqbz", "安全保障"), ("tzlc", "投资流程"), ("banner_1.jpeg", "星河资本天使投资说明") })
            {
                Assert.Contains("== " + title + " ==", phone.Execute("tap " + button));
                phone.Execute("back");
            }
            // Stored starts without a login, so the personal centre offers one.
            Assert.Contains("登录", phone.Execute("tap grzx"));
            phone.Execute("back");
            Assert.Contains("(Playing)", phone.Execute("tap gywm"));
            phone.Execute("tap share_wx");
            Assert.Contains("[分享] 微信好友: ", phone.Log);
            Assert.Contains("== 关于我们 ==", phone.Execute("tap 了解天使投资"));
            phone.Execute("back");
            phone.Execute("back");

            var sideImage = Session.Store.news.First(n => n.app_buju == 2 && n.is_shouye == 1);
            Assert.Contains(sideImage.title, phone.Screen());
            Assert.Contains("== 问答详细 ==", phone.Execute("tap 问答"));
            phone.Execute("back");
            // The first of the first ten stored news rows is what "第1行" opens.
            var row = App.Database.GetNewsAsync(10, 0).Result[0];
            Assert.Contains("== " + row.title + " ==", phone.Execute("tap 第1行"));
            phone.Execute("back");
            // the 行业 list's footer button, below its rows
            var more = phone.Screen().Split('\n').Last(line => line.EndsWith("[◀查看更多▶]")).Trim().Split(' ')[0];
            Assert.Contains("== 行业资讯 ==", phone.Execute("tap " + more));
            phone.Execute("back");

            // Printed captures the dial that starts once the call alert is confirmed.
            Assert.Contains("[拨号] 01000000000", Session.Printed(() => { phone.Execute("tap kefu"); phone.Execute("alert 前往"); }));
            Assert.Contains("== 星河资本天使投资说明 ==", phone.Execute("push newdetail 2116"));
            Assert.Empty(phone.Platform.Errors);
        }

        [Fact]
        public void HomePageOffersANewerVersionAndNagsWhileTheNetworkIsDown()
        {
            // a later start while the backend doesn't answer still opens the home page, and the failed sync doesn't end the app
            using (Session.Home()) { }
            // Session.Silent stops the backend from answering for the start inside it.
            using (Session.Silent())
            using (var waiting = Session.Start(Session.DataDir))
                Assert.Contains("1[首页]", waiting.Screen());

            var android = Session.Store.versions.First(v => v.device == 0);
            // Raising the first device-0 version by one makes the app see a newer release; finally
            // lowers it again for later starts.
            android.version++;
            try
            {
                using var updated = Session.Home();
                // On failure, the message adds the log and platform errors.
                Assert.True(updated.Screen().Contains("更新提醒"), updated.Screen() + string.Join("\n", updated.Log) + string.Join("\n", updated.Platform.Errors));
                updated.Execute("alert 确定");
                Assert.Contains(updated.Log, line => line.StartsWith("[更新]"));
            }
            finally { android.version--; }

            using var phone = Session.Home();
            Assert.DoesNotContain("更新提醒", phone.Screen());
            phone.Execute("tab 2");
            Connectivity.AirplaneMode = true;
            try
            {
                // While airplane mode is on, confirming the network alert brings it back; once it
                // is off, confirming returns to the home tab.
                Assert.Contains("网络提醒", phone.Execute("tab 1"));
                Assert.Contains("网络提醒", phone.Execute("alert 确定"));
            }
            finally { Connectivity.AirplaneMode = false; }
            Assert.Contains("1[首页]", phone.Execute("alert 确定"));
        }

        [Fact]
        public void NewsAndQuestionPagesOpenTheirDetailsCountReadsAndShare()
        {
            using var phone = Stored();
            // the featured list's view opens an item from its button
            phone.Platform.Run(() => phone.App.MainPage.Navigation.PushAsync(new ContentPage { Content = new Code.ProjectView() }));
            var featured = App.Database.GetShouYeNewsAsync().Result[0];
            phone.Execute("wait 0");
            Assert.Contains("== " + featured.title + " ==", phone.Execute("tap 查看详情"));
            phone.Execute("back");
            phone.Execute("back");
            foreach (var (button, title) in new[] { ("jxzx", "精选资讯"), ("cgal", "成功案例"), ("tzmj", "投资秘籍") })
            {
                phone.Execute("tap " + button);
                // Row 1 of each list opens a page other than the list itself.
                Assert.DoesNotContain("== " + title + " ==", phone.Execute("tap 第1行"));
                phone.Execute("back");
                phone.Execute("back");
            }

            phone.Execute("tab 3");
            // customer service on a device without a dialer
            PhoneDialer.Supported = false;
            try { Assert.Contains("此设备不支持拨打电话", phone.Execute("tap 11")); }
            finally { PhoneDialer.Supported = true; }
            phone.Execute("alert 确定");
            foreach (var (line, title) in new[] { ("1", "关于我们"), ("5", "问答社区"), ("7", "最新活动"), ("9", "系统消息"), ("3", "行业资讯") })
            {
                Assert.Contains("== " + title + " ==", phone.Execute("tap " + line));
                // The news list stays open because the next steps use its first row.
                if (title != "行业资讯") phone.Execute("back");
            }
            var newest = App.Database.GetHNewsAsync(1).Result[0];
            var served = Session.Store.news.First(n => n.id == newest.id);
            var reads = served.yuedu;
            var detail = phone.Execute("tap 第1行");
            Assert.Contains("== " + newest.title + " ==", detail);
            // Opening a news item adds one read both on the backend and in the local row.
            Assert.Equal(reads + 1, served.yuedu);
            Assert.Equal(newest.yuedu + 1, App.Database.GetNewsAsync(newest.id).Result.yuedu);
            phone.Execute("tap share_pyq");
            Assert.Contains("[分享] 朋友圈: " + newest.title, phone.Log);

            phone.Execute("back");
            phone.Execute("back");
            phone.Execute("tap 5");
            var answered = Session.Store.qa.First(q => q.answers.Contains("&#10;"));
            var question = phone.Execute("tap " + answered.question);
            // Each "&#10;" entity in the answer shows as two spaces.
            Assert.Contains(answered.answers.Replace("&#10;", "  "), question);
            Assert.Contains("== 问答详细 ==", phone.Execute("tap 第1行"));
            Assert.Empty(phone.Platform.Errors);
        }
    }
}
