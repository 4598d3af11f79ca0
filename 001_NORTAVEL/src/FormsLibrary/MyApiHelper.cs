namespace NORTAVEL.FormsLibrary
{
    /// <summary>
    /// Body is typed object, so after Json.NET deserialization it holds a JObject or JArray that
    /// callers must convert themselves.
    /// </summary>
    public class AppReturnModel
    {
        /// <summary>
        /// 状态码，0=失败，1=成功,-1=身份失效
        /// </summary>
        public int StatusCode { get; set; }
        /// <summary>
        /// 状态消息
        /// </summary>
        public string StatusMsg { get; set; }
        /// <summary>
        /// 返回的数据
        /// </summary>
        public object Body { get; set; }
        public AppReturnModel() { }

        /// <summary>
        /// StatusCode stays at 0, which the status comment defines as failure, so set it explicitly
        /// for a success reply.
        /// </summary>
        public AppReturnModel(object _Body)
        {
            Body = _Body;
        }
    }

    /// <summary>
    /// Static initializers run in declaration order, so getimgKey and getapiKey must stay above
    /// every field built from them. If they moved below, those fields would be built from null and
    /// hold only the path. Derived URLs are fixed once, when the type initializes, so reassigning
    /// getapiKey later does not change getNews. Both keys end with a slash and each path starts
    /// with one, so getNews ends up with a double slash after the host. Login, code and SMS URLs
    /// are built on getimgKey, not getapiKey. The project, record and card URLs repeat the host
    /// literally and ignore both keys.
    /// </summary>
    public class MyApiHelper
    {

        public MyApiHelper()
        {

        }


        public static int androidVersion = 50;
        public static int iosVersion = 30;


        /// <summary>
        /// API路径-图片
        /// </summary>
        public static string getimgKey = "https://api.shop.example/";
        /// <summary>
        /// API路径-数据
        /// </summary>
        public static string getapiKey = "https://m.shop.example/";
        /// <summary>
        /// 设备的版本
        /// </summary>

        public static string getVersion = getapiKey + "/api/MyApi/GetAppUpdated";
        /// <summary>
        /// 获取最新新闻
        /// </summary>
        public static string getNews = getapiKey + "/api/MyApi/GetNews";

        /// <summary>
        /// 获取新闻数量
        /// </summary>
        public static string getNewsCount = getapiKey + "/api/MyApi/GetNewsCount";
        /// <summary>
        /// 获取客服记录
        /// </summary>
        public static string getQA = getapiKey + "/api/MyApi/GetQaWs";
        /// <summary>
        /// 获取客服记录数量
        /// </summary>
        public static string getQACount = getapiKey + "/api/MyApi/GetQaWCount";
        /// <summary>
        /// 增加View+1
        /// </summary>
        public static string getNewsRead = getapiKey + "/api/MyApi/GetRead";

        /// <summary>
        /// 查询是否已支付
        /// </summary>
        public static string getCheckPayState = getapiKey + "/Project/CheckPayState";
        /// <summary>
        /// 获取项目
        /// </summary>
        public static string getPro_HYList = "https://m.shop.example/api/myapi/GetPro_HYList";
        /// <summary>
        /// 获取项目最新
        /// </summary>
        public static string getPro_NewList = "https://m.shop.example/api/myapi/GetPro_NewList";

        /// <summary>
        /// 获取投资记录
        /// </summary>
        public static string getTZRecords = "https://m.shop.example/api/myapi/GetRecords";

        /// <summary>
        /// 卡券列表
        /// </summary>
        public static string getCards = "https://m.shop.example/api/myapi/getCards";

        /// <summary>
        /// 添加用户卡券
        /// </summary>
        public static string addUserCards = "https://m.shop.example/api/myapi/addusercard";
        /// <summary>
        /// 发送推送
        /// </summary>
        public static string sendPostPush = "https://m.shop.example/api/myapi/SendPostPushApi";

        public static string addUserCardsTest1 = "https://m.shop.example/api/myapi/addusercard?card_id=2&create_name=my&create_channel=2&phone=";





        /// <summary>
        /// 获取验证码
        /// </summary>
        public static string getInsideVcodeLanding = getimgKey + "/actionapi/AppLogin/GetInsideVcodeLanding";

        /// <summary>
        /// 登陆系统
        /// </summary>
        public static string getLogin = getimgKey + "/actionapi/AppLogin/Login";

        /// <summary>
        /// 获取订单
        /// </summary>
        public static string getOrder = getapiKey + "/api/AliPay/GetOrder";

        /// <summary>
        /// 通过ID查询
        /// </summary>
        public static string getOrderForId = getapiKey + "/api/AliPay/GetOrderForId";

        /// <summary>
        /// 发送短信验证
        /// </summary>
        public static string getSendPhone = getimgKey + "/actionapi/AppLogin/GetSendPhone";
        /// <summary>
        /// 取换账户
        /// </summary>
        public static string getGanHa = getimgKey + "/actionapi/AppLogin/GetGanHa";

        /// <summary>
        /// 反馈BUG
        /// </summary>
        public static string GetBug = getapiKey + "/api/myapi/GetBug";
    }
}
