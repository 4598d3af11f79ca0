/*
 * Checks, without a phone, the local news database's queries against a temporary SQLite file, and
 * which message the login validator reports first.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NORTAVEL.Data;
using NORTAVEL.Model;
using Xunit;

namespace NORTAVEL.Tests
{
    public class BuildTests
    {
        [Fact]
        public void NewsDatabaseListsFilterAndOrderAsTheScreensNeed()
        {
            var db = new NewsDatabase(Path.Combine(Directory.CreateTempSubdirectory().FullName, "News.db3"));
            db.SaveNewsAllAsync(new List<NewModel>
            {
                new NewModel { id = 1, is_zhiding = 0, px_id = 3, app_chengGongAnLi = 2 },
                new NewModel { id = 2, is_zhiding = 1, px_id = 1 },
                new NewModel { id = 3, is_zhiding = 0, px_id = 1, app_chengGongAnLi = 1 },
                new NewModel { id = 4, is_zhiding = 0, px_id = 2 },
            }).Wait();
            // Two unpinned rows sorted by px_id: 3 (px 1), then 4 (px 2); pinned row 2 is missing
            // although its px_id is 1.
            Assert.Equal(new[] { 3, 4 }, db.GetNewsAsync(2, 0).Result.Select(n => n.id));
            // Only rows with app_chengGongAnLi set appear, 3 before 1.
            Assert.Equal(new[] { 3, 1 }, db.GetCGNewsAsync().Result.Select(n => n.id));
            // The two highest ids, 4 then 3.
            Assert.Equal(new[] { 4, 3 }, db.GetHNewsAsync(2).Result.Select(n => n.id));

            db.SaveTableAllAsync(new List<QAModel>
            {
                new QAModel { id = 1, answers = "答", shouye = 1, px = 2 },
                new QAModel { id = 2, answers = "", shouye = 1, px = 1 },
                new QAModel { id = 3, answers = "答", shouye = 0, px = 0 },
                new QAModel { id = 4, answers = "答", shouye = 1, px = 1 },
            }).Wait();
            // Front-page questions that have an answer: row 2's empty answer and row 3's shouye 0
            // drop out, leaving 4 (px 1) before 1 (px 2).
            Assert.Equal(new[] { 4, 1 }, db.GetQaMainAsync().Result.Select(q => q.id));
            Assert.Equal(new[] { 4, 3 }, db.GetQaAsync(2).Result.Select(q => q.id));
        }

        [Theory]
        [InlineData("", "123456", "请输入手机号")]
        [InlineData("1380013800", "123456", "手机号长度有误，请检查输入")]
        [InlineData("13800138000", "", "请输入验证码")]
        [InlineData("13800138000", "123456", null)]
        public void LoginValidatorNamesTheFirstProblem(string phone, string code, string message)
        {
            var result = new LoginUserValidator().Validate(new LoginUser { UserName = phone, Vcode = code });
            // A valid pair has no errors, so FirstOrDefault gives null.
            Assert.Equal(message, result.Errors.FirstOrDefault()?.ErrorMessage);
        }
    }
}
