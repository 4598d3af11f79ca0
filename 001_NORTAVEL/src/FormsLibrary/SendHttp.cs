/*
 * Every public call goes through Send, which rewrites the URL with ApiUrl, attaches headers and an
 * optional body, and blocks until the reply text is read. The reply body is read without looking
 * at the status code. Get parses that text and EasyGet returns it as is. Post additionally turns
 * HttpRequestException into an empty string.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace NORTAVEL.FormsLibrary
{
    /// <summary>
    /// 同步HTTP请求。调用方直接使用结果，所以每个请求都等待完成后才返回。
    /// 环境变量 NORTAVEL_API（例如 http://127.0.0.1:5080）设置时，替换每个请求URL的协议和主机，路径和参数不变。
    /// </summary>
    public static class SendHttp
    {
        /// <summary>
        /// One client for the process, shared by every request so connections are reused; headers
        /// are added per request, never to this client.
        /// </summary>
        static readonly HttpClient client = new HttpClient();

        static string ApiUrl(string url)
        {
            var api = Environment.GetEnvironmentVariable("NORTAVEL_API");
            if (string.IsNullOrEmpty(api)) return url;
            int path = url.IndexOf('/', url.IndexOf("//") + 2);
            // TrimEnd stops the override's trailing slash from doubling the path's leading one; a
            // URL with no slash after the host maps to the bare override.
            return api.TrimEnd('/') + (path < 0 ? "" : url.Substring(path));
        }

        static string Send(HttpMethod method, string url, IDictionary<string, string> headers, string body, string contentType)
        {
            var request = new HttpRequestMessage(method, ApiUrl(url));
            if (headers != null)
                foreach (var header in headers) request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            if (body != null)
                request.Content = new StringContent(body, Encoding.UTF8, string.IsNullOrEmpty(contentType) ? "text/plain" : contentType);
            // ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context, so blocking here from the UI thread does not deadlock.
            using (var response = client.SendAsync(request).ConfigureAwait(false).GetAwaiter().GetResult())
                return response.Content.ReadAsStringAsync().ConfigureAwait(false).GetAwaiter().GetResult();
        }

        /// <summary>
        /// GET，返回解析后的 {StatusCode, StatusMsg, Body}
        /// </summary>
        public static AppReturnModel Get(string url, IDictionary<string, string> headers = null, string contentType = null)
        {
            // An empty reply gives null, and a reply that is not JSON throws from JsonConvert.
            return JsonConvert.DeserializeObject<AppReturnModel>(Send(HttpMethod.Get, url, headers, null, contentType));
        }

        /// <summary>
        /// GET，返回原始文本
        /// </summary>
        public static string EasyGet(string url, IDictionary<string, string> headers = null, string contentType = null)
        {
            return Send(HttpMethod.Get, url, headers, null, contentType);
        }

        /// <summary>
        /// POST，返回原始文本；请求失败时返回空字符串
        /// </summary>
        public static string Post(string url, IDictionary<string, string> headers, string body, string contentType)
        {
            try
            {
                // Only HttpRequestException is caught; a timeout surfaces as TaskCanceledException
                // and still throws, as do all failures in Get and EasyGet.
                return Send(HttpMethod.Post, url, headers, body ?? "", contentType);
            }
            catch (HttpRequestException)
            {
                return "";
            }
        }
    }
}
