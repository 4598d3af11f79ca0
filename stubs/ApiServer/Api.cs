// Stand-in for the app's backend endpoints (MyApiHelper.cs and the URLs built in ConfirmationPage.xaml.cs),
// in the reply shape each caller reads: the {StatusCode, StatusMsg, Body} envelope, or plain text for EasyGet.
using System.Text.Encodings.Web;
using System.Text.RegularExpressions;

namespace ApiServer
{
    public static class Api
    {
        static object Ok(object body, int code = 0, string msg = "成功") => new { StatusCode = code, StatusMsg = msg, Body = body };
        static object Fail(string msg) => new { StatusCode = 1, StatusMsg = msg, Body = msg };

        /// <summary>建好服务（未启动）；没有 --urls 时绑定 http://127.0.0.1:5080</summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            if (builder.Configuration["urls"] == null) builder.WebHost.UseUrls("http://127.0.0.1:5080");
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            builder.Services.AddSingleton(Store.Load(Path.Combine(AppContext.BaseDirectory, "seed.json")));
            builder.Services.ConfigureHttpJsonOptions(o =>
            {
                o.SerializerOptions.PropertyNamingPolicy = null;
                o.SerializerOptions.Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
            });
            var app = builder.Build();
            // app 的地址形如 https://m.shop.example//api/MyApi/GetNews：先合并重复的斜杠再路由
            app.Use((ctx, next) =>
            {
                ctx.Request.Path = new PathString(Regex.Replace(ctx.Request.Path.Value ?? "", "/{2,}", "/"));
                return next();
            });
            app.UseRouting();
            Map(app);
            return app;
        }

        /// <summary>在 url 上启动（端口 0 = 任选空闲端口），实际地址见 app.Urls</summary>
        public static WebApplication Start(string url = "http://127.0.0.1:0")
        {
            var app = Build(new[] { "--urls", url });
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        static void Map(WebApplication app)
        {
            // 资讯与问答
            app.MapGet("/api/MyApi/GetAppUpdated", (Store s, int version, int device) =>
                s.Update(version, device) is { } v ? Ok(v, 1, "有新版本") : Ok("", 0, "已是最新版本"));
            app.MapGet("/api/MyApi/GetNews", (Store s, int? main, int? top, int? id) => Ok(s.GetNews(main, top, id)));
            app.MapGet("/api/MyApi/GetNewsCount", (Store s) => Ok(s.GetNews(null, null, null).Count));
            app.MapGet("/api/MyApi/GetQaWs", (Store s) => Ok(s.qa));
            app.MapGet("/api/MyApi/GetQaWCount", (Store s) => Ok(s.qa.Count));
            app.MapGet("/api/MyApi/GetRead", (Store s, int id) => s.Read(id).ToString());
            app.MapGet("/api/myapi/GetPro_HYList", (Store s, int id) => Ok(s.ProList(id, "hy")));
            app.MapGet("/api/myapi/GetPro_NewList", (Store s, int id) => Ok(s.ProList(id, "new")));

            // 登录：签名正确才发验证码，登录只认这个验证码
            app.MapGet("/actionapi/AppLogin/GetInsideVcodeLanding", (HttpRequest r, Store s, string Phone, string AppId) =>
                s.SendCode(Phone, AppId, r.Headers["timestamp"], r.Headers["nonce"], r.Headers["signature"]) is { } err ? Fail(err) : Ok("验证码已发送"));
            app.MapPost("/actionapi/AppLogin/Login", (Store s, LoginBody b) =>
                s.Login(b.cardNo, b.vCode) ? Ok(b.cardNo, 0, "登录成功") : Fail("验证码错误"));
            app.MapGet("/actionapi/AppLogin/GetSendPhone", (string Phone, string browser, string search) =>
                Log("短信记录", $"{Phone} {browser} {search}", Ok("")));
            app.MapGet("/actionapi/AppLogin/GetGanHa", (string Phone, string ganha) => Log("客户备注", $"{Phone} {ganha}", "1"));

            // 卡券、推送、错误反馈
            app.MapGet("/api/myapi/addusercard", (Store s, int card_id, string create_name, int create_channel, string phone) =>
                Ok(s.Grant(card_id, phone, create_name, create_channel)));
            app.MapGet("/api/myapi/getCards", (Store s, string phone) => Ok(s.CardsOf(phone)));
            app.MapPost("/api/myapi/SendPostPushApi", (Push p) => Log("推送", $"{p.Phone} {p.AlertTitle}: {p.AlertText}", Ok("")));
            app.MapGet("/api/myapi/GetBug", (string message) => Log("错误反馈", message, "1"));

            // 投资：资料、二要素、下单、支付串、记录
            app.MapGet("/api/MyApi/GetUserModel", (Store s, string phone) => Ok(s.UserOf(phone)));
            app.MapGet("/Project/ErYaoSu", (string name, string idNo) => Store.CheckId(name, idNo));
            app.MapPost("/Project/Order_Start", (HttpRequest r, Store s, OrderStart o) =>
            {
                var (err, order) = s.StartOrder(o);
                if (err != null) return Fail(err);
                Console.WriteLine($"[订单] {order.id} {order.phone} {order.pro_name} {order.my_money}");
                return Ok(new { order.id, url = $"{r.Scheme}://{r.Host}/esign?order={order.id}" });
            });
            app.MapGet("/Project/CheckPayState", (Store s, string phone) => s.Unpaid(phone).ToString());
            app.MapGet("/api/myapi/GetRecords", (Store s, string phone) => Ok(s.RecordsOf(phone)));
            app.MapGet("/api/AliPay/GetOrder", (Store s, int OrderId, string Subject) => OrderReply(s.OrderString(OrderId, Subject)));
            app.MapGet("/api/AliPay/GetOrderForId", (Store s, int id) => OrderReply(s.OrderString(id, null)));
        }

        static object OrderReply(string orderString) =>
            orderString == null ? Fail("订单不存在或已支付") : Ok(new Dictionary<string, string> { ["orderString"] = orderString });

        static T Log<T>(string what, string text, T reply)
        {
            Console.WriteLine($"[{what}] {text}");
            return reply;
        }

        public record LoginBody(int appId, string cardNo, string vCode);
        public record Push(string AlertText, string Phone, string AlertTitle, string IsApnsProduction, string Type);
    }
}
