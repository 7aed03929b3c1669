/*
 * A scripted browser for the tests. Each instance has its own HttpClient and cookie jar, so each
 * Browser is a separate session against the running site. Get and Post go through Send, which
 * records the final URL. Submit loads a page, rebuilds its form the way a browser would post it,
 * overrides chosen controls and clicks a button. The assembly attribute runs tests one at a time
 * because they share one site and database and some change site-wide settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SingleNovel.Tests
{
    // 像浏览器一样访问已启动的网站:保存 Cookie,回发时带回页面自己的表单字段
    public class Browser
    {
        readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri("http://127.0.0.1:8080")
        };

        // 最后一次请求最终到达的地址(跟随重定向之后)
        public Uri Url { get; private set; }

        public string Get(string url, string referer = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            if (referer != null) request.Headers.Referrer = new Uri(client.BaseAddress, referer);
            return Send(request);
        }

        public string Post(string url, IEnumerable<KeyValuePair<string, string>> fields)
        {
            return Send(new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(fields) });
        }

        string Send(HttpRequestMessage request)
        {
            HttpResponseMessage response = client.SendAsync(request).Result;
            // RequestMessage is the last request after the handler's automatic redirects, so Url
            // is where the response actually came from.
            Url = response.RequestMessage.RequestUri;
            return response.Content.ReadAsStringAsync().Result;
        }

        // 打开页面,改写按控件 ID 给出的字段(null 为取消勾选),点击按钮回发
        public string Submit(string url, string button, params string[] idValues)
        {
            string page = Get(url);
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(page, "<input ([^>]*)>"))
            {
                var a = Attributes(m.Groups[1].Value);
                string type = a["type"];
                // Hidden fields such as ASP.NET view state, text boxes and ticked checkboxes are
                // posted, and a ticked box without a value posts "on". Other input types, password
                // included, are skipped and must be given through idValues. Every input needs a
                // type attribute, or the lookup throws KeyNotFoundException.
                if (type == "hidden" || type == "text" || (type == "checkbox" && a.ContainsKey("checked")))
                    fields[a["name"]] = a.ContainsKey("value") ? a["value"] : (type == "checkbox" ? "on" : "");
            }
            // An optional newline right after the opening tag is dropped, as HTML parsing does.
            foreach (Match m in Regex.Matches(page, "<textarea[^>]*name=\"([^\"]+)\"[^>]*>\r?\n?(.*?)</textarea>", RegexOptions.Singleline))
                fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            foreach (Match m in Regex.Matches(page, "<select name=\"([^\"]+)\".*?</select>", RegexOptions.Singleline))
            {
                Match selected = Regex.Match(m.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                // The option tag must have selected before value. With no selected option, the
                // first option's value is posted.
                fields[m.Groups[1].Value] = selected.Success ? selected.Groups[1].Value : Regex.Match(m.Value, "<option value=\"([^\"]*)\"").Groups[1].Value;
            }
            // idValues alternates control ID and value, so an odd count throws
            // IndexOutOfRangeException on the missing value.
            for (int i = 0; i < idValues.Length; i += 2)
            {
                string name = NameOf(page, idValues[i]);
                if (idValues[i + 1] == null) fields.Remove(name); else fields[name] = idValues[i + 1];
            }
            // WebForms recognises the clicked button by its name being present in the post.
            fields[NameOf(page, button)] = "submit";
            return Post(url, fields);
        }

        static string NameOf(string page, string id)
        {
            // Matches a name equal to the ID or ending in $ plus the ID, as naming containers
            // produce. For example, ID txtTitle finds ctl00$Main$txtTitle, and no match gives an
            // empty name.
            return Regex.Match(page, "name=\"((?:[^\"]*\\$)?" + id + ")\"").Groups[1].Value;
        }

        static Dictionary<string, string> Attributes(string tag)
        {
            // A tag that repeats an attribute makes ToDictionary throw ArgumentException.
            return Regex.Matches(tag, "([\\w-]+)=\"([^\"]*)\"").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        }
    }
}
