// Stand-in for the app's backend data and rules: news, Q&A, versions, coupon kinds and earlier orders from seed.json;
// SMS codes, coupons, orders and user details per phone, in memory. Field names as the app's models spell them.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace ApiServer
{
    public class News
    {
        public int id { get; set; }
        public string create_date { get; set; }
        public string update_date { get; set; }
        public string title { get; set; }
        public string title_image { get; set; }
        public string image1 { get; set; }
        public string image2 { get; set; }
        public string image3 { get; set; }
        public string n_abstract { get; set; }
        public string n_content { get; set; }
        public string create_name { get; set; }
        public int is_zhiding { get; set; }
        public int is_shouye { get; set; }
        public int px_id { get; set; }
        /// <summary>2 = 专题（项目介绍、轮播文章），首次启动也要下发</summary>
        public int type { get; set; }
        public int yuedu { get; set; }
        public int app_buju { get; set; }
        public int app_touZiMiJi { get; set; }
        public int app_chengGongAnLi { get; set; }
        /// <summary>项目资讯：所属项目与列表（new = 最新资讯，hy = 行业资讯）</summary>
        public int pro_id { get; set; }
        public string pro_list { get; set; }
    }

    public class QA
    {
        public int id { get; set; }
        public string question { get; set; }
        public string answers { get; set; }
        public string phone { get; set; }
        public int shouye { get; set; }
        public int zhiding { get; set; }
        public int px { get; set; }
    }

    public record Card
    {
        public int id { get; set; }
        public string create_date { get; set; }
        public int card_type { get; set; }
        public string end_time { get; set; }
        public int user_type { get; set; }
        public decimal card_money { get; set; }
        public decimal card_manjian_xian_e { get; set; }
        public string image { get; set; }
        public string create_name { get; set; }
        public string describe { get; set; }
        public string phone { get; set; }
        public int card_id { get; set; }
        public int create_channel { get; set; }
        public string create_channel_string { get; set; }
        public string create_type_string { get; set; }
        public string card_restrict { get; set; }
        public string name { get; set; }
    }

    public class AppVersion
    {
        public int device { get; set; }
        public int version { get; set; }
        /// <summary>低于此版本的必须更新</summary>
        public int force_below { get; set; }
        public string VersionName { get; set; }
        public string Content { get; set; }
    }

    public class Project
    {
        public int id { get; set; }
        public string name { get; set; }
        public string company { get; set; }
        public decimal guzhi { get; set; }
        public string image { get; set; }
    }

    public class UserDetail
    {
        public string Name { get; set; }
        public string IdCard { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public double Money { get; set; }
        public int ProId { get; set; }
    }

    /// <summary>投资记录（TZRecordModel 的字段），card_money 与 subject 为服务端自用</summary>
    public class Order
    {
        public int id { get; set; }
        public string create_date { get; set; }
        public string update_date { get; set; }
        public string pay { get; set; }
        public int pay_state { get; set; }
        public string pay_state_string { get; set; }
        public string hetong { get; set; } = "";
        public string gaizhang { get; set; } = "";
        public string name { get; set; }
        public string phone { get; set; }
        public string id_card { get; set; }
        public string email { get; set; }
        public string address { get; set; }
        public string sign_type { get; set; }
        public decimal my_money { get; set; }
        public string my_money_big { get; set; }
        public int pro_id { get; set; }
        public string pro_name { get; set; }
        public string pro_company { get; set; }
        public decimal pro_guzhi { get; set; }
        public string image { get; set; }
        public decimal card_money { get; set; }
        public string subject { get; set; }
    }

    public class OrderStart
    {
        public string name { get; set; }
        public string kh_email { get; set; }
        public string kh_address { get; set; }
        public string phone { get; set; }
        public string id_card { get; set; }
        public int sign_type { get; set; }
        public decimal my_money { get; set; }
        public int pro_id { get; set; }
        public int is_app { get; set; }
        public string card_id { get; set; }
    }

    public class Store
    {
        /// <summary>签名密钥：与 app 签名所用的字面量相同（LoginOnePage.xaml.cs SendPhone）</summary>
        public const string Secret = "SIGNATURE_SECRET_PLACEHOLDER";

        public List<News> news { get; set; }
        public List<QA> qa { get; set; }
        public List<Card> cards { get; set; }
        public List<AppVersion> versions { get; set; }
        public List<Project> projects { get; set; }
        public Dictionary<int, string> channels { get; set; }

        /// <summary>每个手机号最后下发的验证码（短信网关的替身：同时打印到控制台）</summary>
        public Dictionary<string, string> Codes { get; } = new();
        public List<Card> UserCards { get; } = new();
        public List<Order> Orders { get; set; } = new();
        public Dictionary<string, UserDetail> Users { get; } = new();

        readonly object gate = new();

        public static Store Load(string path) =>
            JsonSerializer.Deserialize<Store>(File.ReadAllText(path), new JsonSerializerOptions(JsonSerializerDefaults.Web));

        static string Now() => DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");

        public static string Md5(string s) =>
            Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s))).ToLowerInvariant();

        public List<News> GetNews(int? main, int? top, int? id)
        {
            lock (gate)
            {
                IEnumerable<News> q = news.OrderByDescending(n => n.id);
                if (id != null) q = q.Where(n => n.id == id);
                if (main == 1) q = q.Where(n => n.is_shouye == 1 || n.is_zhiding == 1 || n.app_touZiMiJi != 0 || n.app_chengGongAnLi != 0 || n.type == 2);
                if (top != null) q = q.Take(top.Value);
                return q.ToList();
            }
        }

        public List<News> ProList(int pid, string list)
        {
            lock (gate) return news.Where(n => n.pro_id == pid && n.pro_list == list).OrderByDescending(n => n.id).ToList();
        }

        /// <summary>阅读数 +1，返回新的阅读数；没有该新闻返回 0</summary>
        public int Read(int id)
        {
            lock (gate)
            {
                var n = news.FirstOrDefault(x => x.id == id);
                return n == null ? 0 : ++n.yuedu;
            }
        }

        /// <summary>有新版本时返回版本信息，否则 null</summary>
        public Dictionary<string, string> Update(int version, int device)
        {
            var v = versions.FirstOrDefault(x => x.device == device);
            if (v == null || version >= v.version) return null;
            return new() { ["Force"] = version < v.force_below ? "1" : "0", ["VersionName"] = v.VersionName, ["Content"] = v.Content };
        }

        /// <summary>签名正确才下发验证码；返回错误信息，成功返回 null</summary>
        public string SendCode(string phone, string appId, string timestamp, string nonce, string signature)
        {
            if (phone == null || !Regex.IsMatch(phone, @"^\d{11}$")) return "手机号格式不正确";
            if (!long.TryParse(timestamp, out var ts) || Math.Abs(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - ts) > 300) return "请求已过期";
            if (signature != Md5(timestamp + nonce + Secret + "AppId" + appId + "Phone" + phone)) return "签名错误";
            var code = RandomNumberGenerator.GetInt32(1000000).ToString("D6");
            lock (gate) Codes[phone] = code;
            Console.WriteLine($"[短信] {phone}: 您的验证码是 {code}");
            return null;
        }

        /// <summary>验证码正确则登录成功，验证码只能用一次</summary>
        public bool Login(string phone, string vCode)
        {
            lock (gate)
                return phone != null && vCode != null && Codes.TryGetValue(phone, out var c) && c == vCode && Codes.Remove(phone);
        }

        /// <summary>每个手机号每种卡券只发一次：返回新卡券 id，已领过或无此卡券返回 0</summary>
        public int Grant(int cardId, string phone, string createName, int channel)
        {
            lock (gate)
            {
                var kind = cards.FirstOrDefault(c => c.card_id == cardId);
                if (kind == null || string.IsNullOrEmpty(phone) || UserCards.Any(c => c.phone == phone && c.card_id == cardId)) return 0;
                var card = kind with
                {
                    id = UserCards.Count + 1, phone = phone, create_name = createName, create_channel = channel,
                    create_channel_string = channels.GetValueOrDefault(channel, "系统"),
                    create_type_string = channels.GetValueOrDefault(channel, "系统") + "赠送",
                    create_date = Now()
                };
                UserCards.Add(card);
                return card.id;
            }
        }

        public List<Card> CardsOf(string phone)
        {
            lock (gate) return UserCards.Where(c => c.phone == phone).ToList();
        }

        public List<Order> RecordsOf(string phone)
        {
            lock (gate) return Orders.Where(o => o.phone == phone).OrderByDescending(o => o.id).ToList();
        }

        public int Unpaid(string phone)
        {
            lock (gate) return Orders.Count(o => o.phone == phone && o.pay_state == 0);
        }

        public UserDetail UserOf(string phone)
        {
            lock (gate) return Users.GetValueOrDefault(phone ?? "") ?? new UserDetail { Phone = phone };
        }

        /// <summary>二要素核验的替身：姓名为 2–20 个汉字，身份证号 18 位、出生日期有效、校验码符合 GB 11643。通过返回 "1"</summary>
        public static string CheckId(string name, string idNo)
        {
            if (name == null || !Regex.IsMatch(name, @"^[\u4e00-\u9fa5·]{2,20}$")) return "姓名格式不正确";
            if (idNo == null || !Regex.IsMatch(idNo, @"^\d{17}[\dXx]$")
                || !DateTime.TryParseExact(idNo.Substring(6, 8), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out _))
                return "身份证号码不正确";
            int[] w = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
            int sum = 0;
            for (int i = 0; i < 17; i++) sum += (idNo[i] - '0') * w[i];
            return "10X98765432"[sum % 11] == char.ToUpperInvariant(idNo[17]) ? "1" : "身份证号码校验失败";
        }

        /// <summary>记下一笔待支付订单，同时保存用户资料；返回错误信息或订单</summary>
        public (string error, Order order) StartOrder(OrderStart o)
        {
            if (o?.phone == null || !Regex.IsMatch(o.phone, @"^\d{11}$")) return ("手机号格式不正确", null);
            var id = CheckId(o.name, o.id_card);
            if (id != "1") return (id, null);
            var p = projects.FirstOrDefault(x => x.id == o.pro_id);
            if (p == null) return ("项目不存在", null);
            if (o.my_money < 10000) return ("投资金额不能少于1万元", null);
            lock (gate)
            {
                Card card = null;
                if (!string.IsNullOrEmpty(o.card_id))
                {
                    card = UserCards.FirstOrDefault(c => c.id.ToString() == o.card_id && c.phone == o.phone);
                    if (card == null || card.user_type == 1) return ("卡券不可用", null);
                    if (o.my_money < card.card_manjian_xian_e) return ("投资金额未达到卡券使用条件", null);
                    card.user_type = 1;
                }
                var order = new Order
                {
                    id = Orders.Count + 1, create_date = Now(), update_date = Now(), pay = "待支付", pay_state = 0, pay_state_string = "待支付",
                    name = o.name, phone = o.phone, id_card = o.id_card, email = o.kh_email, address = o.kh_address, sign_type = o.sign_type.ToString(),
                    my_money = o.my_money, my_money_big = (o.my_money / 10000).ToString("0.##") + "万元",
                    pro_id = p.id, pro_name = p.name, pro_company = p.company, pro_guzhi = p.guzhi, image = p.image,
                    card_money = card?.card_money ?? 0, subject = p.name
                };
                Orders.Add(order);
                Users[o.phone] = new UserDetail
                {
                    Name = o.name, IdCard = o.id_card, Phone = o.phone, Email = o.kh_email, Address = o.kh_address,
                    Money = (double)(o.my_money / 10000), ProId = p.id
                };
                return (null, order);
            }
        }

        /// <summary>支付宝 app 支付的订单串（待支付订单才有），金额为投资额减去卡券</summary>
        public string OrderString(int id, string subject)
        {
            lock (gate)
            {
                var o = Orders.FirstOrDefault(x => x.id == id);
                if (o == null || o.pay_state != 0) return null;
                if (!string.IsNullOrEmpty(subject)) o.subject = subject;
                // This order string has a fixed app_id, no sign, sign_type, timestamp or version,
                // and puts out_trade_no, total_amount and subject at the top level rather than
                // inside biz_content. Alipay's app pay API takes only a signed order string with
                // those fields in biz_content, so this string works only against this stub and not
                // against Alipay.
                return "app_id=1&method=alipay.trade.app.pay&charset=utf-8&out_trade_no=" + o.id
                    + "&total_amount=" + (o.my_money - o.card_money).ToString("0.00") + "&subject=" + Uri.EscapeDataString(o.subject);
            }
        }
    }
}
