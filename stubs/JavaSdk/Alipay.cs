// Stands in for the Alipay pay demo's Java helpers (com.alipay.sdk.pay.demo: Base64, BuildConfig, SignUtils,
// util.OrderInfoUtil2_0) that 003_Com binds: Base64, RSA/RSA2 signing with a PKCS#8 key, and the order and auth
// parameter maps with their encoded order string and signature, as the bindings' names and comments describe them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Jni;

namespace JavaSdk {
	static class Alipay {
		static readonly Action<JObject, object[]> None = (o, a) => { };

		internal static void Define ()
		{
			var obj = Vm.FindClass ("java/lang/Object");
			Vm.Define (new JClass ("com/alipay/sdk/pay/demo/Base64", obj).Ctor ("()V", None)
				.Static ("encode.([B)Ljava/lang/String;", a => Vm.NewString (a [0] is JObject b ? Convert.ToBase64String ((byte[]) b.Value) : null))
				.Static ("decode.(Ljava/lang/String;)[B", a => Decode (Vm.Str (a [0])) is byte[] b ? Vm.NewArray ("[B", b) : null));
			Vm.Define (new JClass ("com/alipay/sdk/pay/demo/BuildConfig", obj).Ctor ("()V", None).StaticField ("DEBUG.Z", true));
			Vm.Define (new JClass ("com/alipay/sdk/pay/demo/SignUtils", obj).Ctor ("()V", None)
				.Static ("sign.(Ljava/lang/String;Ljava/lang/String;Z)Ljava/lang/String;", a => Vm.NewString (Sign (Vm.Str (a [0]), Vm.Str (a [1]), (bool) a [2]))));
			Vm.Define (new JClass ("com/alipay/sdk/pay/demo/util/OrderInfoUtil2_0", obj).Ctor ("()V", None)
				.Static ("buildAuthInfoMap.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)Ljava/util/Map;", a => Map (
					("app_id", Vm.Str (a [1])), ("pid", Vm.Str (a [0])), ("apiname", "com.alipay.account.auth"),
					("methodname", "alipay.open.auth.sdk.code.get"), ("app_name", "mc"), ("biz_type", "openservice"),
					("product_id", "APP_FAST_LOGIN"), ("scope", "kuaijie"), ("target_id", Vm.Str (a [2])),
					("auth_type", "AUTHACCOUNT"), ("sign_type", (bool) a [3] ? "RSA2" : "RSA")))
				.Static ("buildOrderParamMap.(Ljava/lang/String;Z)Ljava/util/Map;", a => Map (
					("app_id", Vm.Str (a [0])),
					("biz_content", "{\"timeout_express\":\"30m\",\"product_code\":\"QUICK_MSECURITY_PAY\",\"total_amount\":\"0.01\",\"subject\":\"1\",\"body\":\"我是测试数据\",\"out_trade_no\":\"" + OutTradeNo () + "\"}"),
					("charset", "utf-8"), ("method", "alipay.trade.app.pay"), ("sign_type", (bool) a [1] ? "RSA2" : "RSA"),
					("timestamp", DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss")), ("version", "1.0")))
				.Static ("buildOrderParam.(Ljava/util/Map;)Ljava/lang/String;", a => Vm.NewString (string.Join ("&", Entries (a [0]).Select (e => e.k + "=" + UrlEncode (e.v)))))
				.Static ("getSign.(Ljava/util/Map;Ljava/lang/String;Z)Ljava/lang/String;", a => {
					// The signed content is every pair "k=v" in key order; the signature goes out URL-encoded.
					var content = string.Join ("&", Entries (a [0]).OrderBy (e => e.k, StringComparer.Ordinal).Select (e => e.k + "=" + e.v));
					return Vm.NewString ("sign=" + UrlEncode (Sign (content, Vm.Str (a [1]), (bool) a [2])));
				}));
		}

		static byte[] Decode (string s)
		{
			try { return s == null ? null : Convert.FromBase64String (s); } catch (FormatException) { return null; }
		}

		/// <summary>SHA256withRSA for RSA2, else SHA1withRSA, over the UTF-8 content with a Base64 PKCS#8 key;
		/// null when the key cannot be read, as the demo returns after printing the error.</summary>
		static string Sign (string content, string privateKey, bool rsa2)
		{
			try {
				using var rsa = RSA.Create ();
				rsa.ImportPkcs8PrivateKey (Convert.FromBase64String (privateKey), out _);
				var sig = rsa.SignData (Encoding.UTF8.GetBytes (content), rsa2 ? HashAlgorithmName.SHA256 : HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
				return Convert.ToBase64String (sig);
			} catch (Exception e) when (e is FormatException or CryptographicException or ArgumentNullException) {
				Console.Error.WriteLine ("SignUtils.sign: " + e.Message);
				return null;
			}
		}

		static string OutTradeNo () => DateTime.Now.ToString ("MMddHHmmss") + Random.Shared.Next (10000).ToString ("D4");

		// java.net.URLEncoder in UTF-8: letters, digits and ".-*_" stay, a space becomes '+'.
		static string UrlEncode (string s)
		{
			if (s == null)
				return "null";
			var b = new StringBuilder ();
			foreach (var x in Encoding.UTF8.GetBytes (s))
				b.Append (char.IsAsciiLetterOrDigit ((char) x) || ".-*_".Contains ((char) x) ? ((char) x).ToString () : x == ' ' ? "+" : "%" + x.ToString ("X2"));
			return b.ToString ();
		}

		static JObject Map (params (string k, string v)[] entries)
		{
			var m = Vm.New (Vm.FindClass ("java/util/HashMap"), "()V");
			foreach (var (k, v) in entries)
				((Dictionary<JObject, JObject>) m.Value) [Vm.NewString (k)] = Vm.NewString (v);
			return m;
		}

		static IEnumerable<(string k, string v)> Entries (object map)
			=> ((Dictionary<JObject, JObject>) ((JObject) map).Value).Select (e => (Vm.Str (e.Key), Vm.Str (e.Value)));
	}
}
