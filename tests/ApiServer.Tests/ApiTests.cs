using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using ApiServer;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace ApiServer.Tests
{
    /// <summary>The backend stand-in over real HTTP, with the paths as the app spells them.</summary>
    public class ApiTests : IAsyncDisposable
    {
        readonly WebApplication app = Api.Start();
        readonly HttpClient http = new HttpClient();
        /// <summary>
        /// Paths are appended as given, so those starting with "//" reach the server with the
        /// doubled slash the app sends.
        /// </summary>
        string Url(string path) => app.Urls.First() + path;

        Task<string> Text(string path) => http.GetStringAsync(Url(path));
        async Task<JsonNode> Get(string path) => JsonNode.Parse(await Text(path));
        async Task<JsonNode> Post(string path, object body) =>
            JsonNode.Parse(await (await http.PostAsJsonAsync(Url(path), body)).Content.ReadAsStringAsync());

        public async ValueTask DisposeAsync()
        {
            http.Dispose();
            await app.DisposeAsync();
        }

        // as the app signs in LoginOnePage.SendPhone
        async Task<int> SendCode(string phone, long ts, string secret)
        {
            var t = ts.ToString();
            // The signature is the lowercase hex MD5 of the timestamp, the nonce and the secret,
            // followed by each query name with its value; for ts 100 and phone 1 the hashed text
            // is "10042" + secret + "AppId1Phone1".
            var sign = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(t + "42" + secret + "AppId1Phone" + phone))).ToLowerInvariant();
            var req = new HttpRequestMessage(HttpMethod.Get, Url("//actionapi/AppLogin/GetInsideVcodeLanding?Phone=" + phone + "&AppId=1"));
            req.Headers.Add("timestamp", t);
            req.Headers.Add("nonce", "42");
            req.Headers.Add("signature", sign);
            var r = await http.SendAsync(req);
            return (int)JsonNode.Parse(await r.Content.ReadAsStringAsync())["StatusCode"];
        }

        Task<JsonNode> Login(string phone, string code) =>
            Post("//actionapi/AppLogin/Login", new { appId = 1, cardNo = phone, vCode = code });

        async Task<string> Grant(string phone) =>
            (await Get("/api/myapi/addusercard?card_id=2&create_name=my&create_channel=2&phone=" + phone))["Body"].ToString();

        [Fact]
        public async Task SmsCodeOnlyForAGoodSignatureAndLoginTakesOnlyThatCodeOnce()
        {
            const string phone = "13800000001";
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // The server's own Store is read, so the test learns the issued code directly.
            var codes = app.Services.GetRequiredService<Store>().Codes;

            // A wrong secret and a timestamp an hour old must both be refused, and neither may put
            // a code in the store.
            Assert.NotEqual(0, await SendCode(phone, now, "OTHER_SECRET"));
            Assert.NotEqual(0, await SendCode(phone, now - 3600, "SIGNATURE_SECRET_PLACEHOLDER"));
            Assert.False(codes.ContainsKey(phone));

            Assert.Equal(0, await SendCode(phone, now, "SIGNATURE_SECRET_PLACEHOLDER"));
            var code = codes[phone];
            // The wrong code is built to differ from the real one: it is "000000", or "111111"
            // when the real code is itself "000000".
            Assert.Equal("1", (await Login(phone, code == "000000" ? "111111" : "000000"))["StatusCode"].ToString());
            // The right code fails for another phone, succeeds once for its own phone, and then
            // fails for that phone too, so a successful login spends the code.
            Assert.Equal("1", (await Login("13800000009", code))["StatusCode"].ToString());
            Assert.Equal("0", (await Login(phone, code))["StatusCode"].ToString());
            Assert.Equal("1", (await Login(phone, code))["StatusCode"].ToString());
        }

        [Fact]
        public async Task CouponIsGrantedOncePerPhone()
        {
            // Body is "0" when no coupon is given: the first grant for a phone gives one, the
            // repeat does not, and another phone still gets its own.
            Assert.NotEqual("0", await Grant("13800000002"));
            Assert.Equal("0", await Grant("13800000002"));
            Assert.NotEqual("0", await Grant("13800000003"));

            var cards = (await Get("/api/myapi/getCards?phone=13800000002"))["Body"].AsArray();
            // The granted card is that phone's only card and carries 100, while a phone that was
            // never granted one gets an empty list.
            Assert.Equal(100m, (decimal)Assert.Single(cards)["card_money"]);
            Assert.Empty((await Get("/api/myapi/getCards?phone=13800000004"))["Body"].AsArray());
        }

        [Theory]
        [InlineData("张三", "11010519491231002X", true)]
        [InlineData("张三", "110105194912310021", false)]
        [InlineData("张三", "11010519491331002X", false)]
        [InlineData("Zhang", "11010519491231002X", false)]
        public async Task ErYaoSuChecksNameAndIdCheckDigit(string name, string idNo, bool ok)
        {
            // A case passes when the reply text is exactly "1". Against the good row, the other
            // rows change only the check digit, put 13 where the month goes, or use a Latin name.
            Assert.Equal(ok, await Text("/Project/ErYaoSu?name=" + name + "&idNo=" + idNo) == "1");
        }

        [Fact]
        public async Task OrderIsRecordedUnpaidWithItsCouponAndBuildsTheOrderString()
        {
            const string phone = "13800000005";
            var card = await Grant(phone);
            Assert.Equal("0", await Text("//Project/CheckPayState?phone=" + phone));
            object order(string idCard) => new
            {
                name = "张三", kh_email = "a@b.example", kh_address = "北京", phone, id_card = idCard,
                sign_type = 1, my_money = 20000.0, pro_id = 26, is_app = 1, card_id = card
            };

            // A bad check digit refuses the order with StatusCode 1 and records nothing.
            Assert.Equal("1", (await Post("//Project/Order_Start", order("110105194912310021")))["StatusCode"].ToString());
            Assert.Empty((await Get("/api/myapi/GetRecords?phone=" + phone))["Body"].AsArray());

            var r = await Post("//Project/Order_Start", order("11010519491231002X"));
            Assert.Equal("0", r["StatusCode"].ToString());
            var id = (int)r["Body"]["id"];
            // The reply's id is the order number, and its payment url carries it as order=id.
            Assert.Contains("order=" + id, r["Body"]["url"].ToString());

            var rec = Assert.Single((await Get("/api/myapi/GetRecords?phone=" + phone))["Body"].AsArray());
            Assert.Equal("待支付", rec["pay"].ToString());
            Assert.Equal("青禾传播", rec["pro_name"].ToString());
            // CheckPayState answers "1" once the phone has a recorded order, even an unpaid one,
            // and stays "0" for a phone without an order.
            Assert.Equal("1", await Text("//Project/CheckPayState?phone=" + phone));
            Assert.Equal("0", await Text("//Project/CheckPayState?phone=13800000006"));
            var user = (await Get("//api/MyApi/GetUserModel?phone=" + phone))["Body"];
            Assert.Equal(("张三", 2.0), (user["Name"].ToString(), (double)user["Money"]));

            // the coupon is spent on this order: 20000 - 100
            Assert.Equal("1", (await Post("//Project/Order_Start", order("11010519491231002X")))["StatusCode"].ToString());
            // TotalAmount is sent as 19900 and comes back in the order string as 19900.00, next to
            // the order id and the URL-escaped subject.
            var s = (await Get("//api/AliPay/GetOrder?AppId=1&OrderId=" + id + "&Subject=抢投项目&Body=星河资本在线项目款支付&TotalAmount=19900"))["Body"]["orderString"].ToString();
            Assert.Contains("out_trade_no=" + id + "&total_amount=19900.00&subject=" + Uri.EscapeDataString("抢投项目"), s);
            // The stored order yields the same string from its id alone, while the unknown id 99
            // gets StatusCode 1.
            Assert.Equal(s, (await Get("//api/AliPay/GetOrderForId?id=" + id))["Body"]["orderString"].ToString());
            Assert.Equal("1", (await Get("//api/AliPay/GetOrderForId?id=99"))["StatusCode"].ToString());
        }

        [Fact]
        public async Task NewsCountsAndQueriesComeFromTheData()
        {
            var all = (await Get("//api/MyApi/GetNews"))["Body"].AsArray();
            Assert.Equal(all.Count, (int)(await Get("//api/MyApi/GetNewsCount"))["Body"]);
            var ids = all.Select(n => (int)n["id"]).ToList();

            var top = (await Get("//api/MyApi/GetNews?top=3"))["Body"].AsArray().Select(n => (int)n["id"]);
            Assert.Equal(ids.OrderByDescending(i => i).Take(3), top);

            var main = (await Get("//api/MyApi/GetNews?main=1"))["Body"].AsArray();
            // main=1 picks a non-empty part of the news that is smaller than the whole, and every
            // item in it comes from the four ids listed.
            Assert.InRange(main.Count, 1, all.Count - 1);
            Assert.Superset(new HashSet<int> { 2116, 3169, 6453, 6589 }, main.Select(n => (int)n["id"]).ToHashSet());

            Assert.Empty((await Get("//api/MyApi/GetNews?id=0"))["Body"].AsArray());
            var one = Assert.Single((await Get("//api/MyApi/GetNews?id=6453"))["Body"].AsArray());
            var read = (int)one["yuedu"];
            // GetRead answers with the incremented count as text, and a later query sees the
            // stored count even through the lowercase path.
            Assert.Equal((read + 1).ToString(), await Text("//api/MyApi/GetRead?id=6453"));
            Assert.Equal(read + 1, (int)(await Get("/api/myapi/getnews?id=6453"))["Body"][0]["yuedu"]);

            var pro = (await Get("/api/myapi/GetPro_NewList?id=26"))["Body"].AsArray();
            Assert.NotEmpty(pro);
            Assert.All(pro, n => Assert.Equal(("26", "new"), (n["pro_id"].ToString(), n["pro_list"].ToString())));
            Assert.Equal((int)(await Get("//api/MyApi/GetQaWCount"))["Body"], (await Get("//api/MyApi/GetQaWs"))["Body"].AsArray().Count);
        }

        [Theory]
        [InlineData(50, 0, 0, null)]
        [InlineData(49, 0, 1, "0")]
        [InlineData(30, 0, 1, "1")]
        [InlineData(30, 1, 0, null)]
        public async Task UpdateIsOfferedBelowTheSeedVersion(int version, int device, int code, string force)
        {
            // From 50 upward no update is offered (StatusCode 0). With device 0, versions 49 and
            // 30 get one, with Force "0" at 49 and "1" at 30; device 1 at 30 gets none.
            var r = await Get("//api/MyApi/GetAppUpdated?version=" + version + "&device=" + device);
            Assert.Equal(code, (int)r["StatusCode"]);
            if (force != null) Assert.Equal(force, r["Body"]["Force"].ToString());
        }
    }
}
