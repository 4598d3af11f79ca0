/*
 * Checks the Alipay demo's order helpers against a throwaway RSA key: the order parameter map, its
 * URL-encoded order string, and a signature that is verified back with the same key. It also
 * checks the Base64 helper's round trip and its null result on bad input.
 */
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Com.Alipay.Sdk.Pay.Demo;
using Com.Alipay.Sdk.Pay.Demo.Util;

public class AlipayTests {
	static readonly RSA Rsa = RSA.Create (2048);
	/// <summary>
	/// The helpers take the private key as base64 PKCS#8, so the generated key is exported in that
	/// form.
	/// </summary>
	static readonly string Key = Convert.ToBase64String (Rsa.ExportPkcs8PrivateKey ());

	static bool Verifies (string content, string base64, HashAlgorithmName hash)
		=> Rsa.VerifyData (Encoding.UTF8.GetBytes (content), Convert.FromBase64String (base64), hash, RSASignaturePadding.Pkcs1);

	[Fact]
	public void Order_IsBuiltEncodedAndSignedWithTheKey ()
	{
		var map = OrderInfoUtil2_0.BuildOrderParamMap ("2021001", true);
		Assert.Equal (("2021001", "RSA2", "alipay.trade.app.pay"), (map ["app_id"], map ["sign_type"], map ["method"]));
		Assert.Contains ("\"total_amount\":\"0.01\"", map ["biz_content"]);

		var order = OrderInfoUtil2_0.BuildOrderParam (map);
		Assert.Equal (map.Select (e => e.Key + "=" + WebUtility.UrlEncode (e.Value)), order.Split ('&'));
		Assert.Contains ("timestamp=" + map ["timestamp"].Replace (" ", "+").Replace (":", "%3A"), order);

		var sign = OrderInfoUtil2_0.GetSign (map, Key, true);
		Assert.StartsWith ("sign=", sign);
		// The signed text joins the pairs sorted ordinally by key, with values left unencoded.
		var content = string.Join ("&", map.OrderBy (e => e.Key, StringComparer.Ordinal).Select (e => e.Key + "=" + e.Value));
		Assert.True (Verifies (content, WebUtility.UrlDecode (sign.Substring (5)), HashAlgorithmName.SHA256));
		// With false, the signature uses SHA1 instead of SHA256.
		Assert.True (Verifies (content, SignUtils.Sign (content, Key, false), HashAlgorithmName.SHA1));
		Assert.Equal ("RSA", OrderInfoUtil2_0.BuildAuthInfoMap ("2088", "2021001", "t1", false) ["sign_type"]);
	}

	[Fact]
	public void Base64_RoundTrips_AndBadInputGivesNull ()
	{
		var data = new byte [] { 0, 1, 254, 255, 42 };
		Assert.Equal ("AAH+/yo=", Base64.Encode (data));
		Assert.Equal (data, Base64.Decode ("AAH+/yo="));
		Assert.Null (Base64.Decode ("not base64!"));
		Assert.Null (SignUtils.Sign ("a=1", "bm90IGEga2V5", true));
		Assert.True (BuildConfig.Debug);
	}
}
