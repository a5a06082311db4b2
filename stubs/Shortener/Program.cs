// Stand-in for Bitly's URL-shortening service (its v3 "shorten" call), which can't be reached here.
// Usage: mono Shortener.exe PORT. It listens on 127.0.0.1:PORT: GET /v3/shorten?longUrl=ADDRESS stores
// the address under a new short code and answers in the service's JSON form; GET /CODE redirects to it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Shortener {
    public static class Program {
        public static void Main(string[] args) {
            string root = "http://127.0.0.1:" + args[0] + "/";
            List<string> links = new List<string>();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            Console.WriteLine("Shortening at " + root + "v3/shorten?longUrl=");
            while (true) {
                HttpListenerContext context = listener.GetContext();
                string path = context.Request.Url.AbsolutePath;
                int code;
                if (path == "/v3/shorten") {
                    string longUrl = context.Request.QueryString["longUrl"];
                    Uri address;
                    object answer;
                    if (Uri.TryCreate(longUrl, UriKind.Absolute, out address) && (address.Scheme == "http" || address.Scheme == "https")) {
                        links.Add(longUrl);
                        answer = new { status_code = 200, status_txt = "OK", data = new { url = root + (links.Count - 1).ToString("x"), long_url = longUrl } };
                    }
                    else {
                        answer = new { status_code = 500, status_txt = "INVALID_URI", data = new object[0] };
                    }
                    byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else if (int.TryParse(path.Substring(1), NumberStyles.HexNumber, null, out code) && code < links.Count) {
                    context.Response.Redirect(links[code]);
                }
                else {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }
    }
}
