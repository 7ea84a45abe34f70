/*
 * Stand-in for the listings site: a small HTTP server on 127.0.0.1 serving the listings and users
 * of data.json beside it. A login with any non-empty username and password gets a token, and the
 * users are served only to a token it gave.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Site
{
    /// <summary>
    /// Start loads data.json once, then a single background loop passes each request in turn to
    /// Answer and ends when the listener stops. Answer routes by path and keeps issued tokens only
    /// in memory. Item search matches titles regardless of case and pages four at a time, so page 2
    /// gives the fifth to eighth matches.
    /// </summary>
    public static class Program
    {
        const int PageSize = 4;

        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]));
            Console.WriteLine($"Listings site stand-in on http://127.0.0.1:{args[0]}/");
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(int port)
        {
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));
            var tokens = new HashSet<string>();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (HttpListenerException) { return; }
                    catch (ObjectDisposedException) { return; }
                    Answer(context, data, tokens);
                }
            });
            return listener;
        }

        static void Answer(HttpListenerContext context, JObject data, HashSet<string> tokens)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath;
            int status = 200;
            object body;
            if (request.HttpMethod == "POST" && path == "/api/login")
            {
                var login = JObject.Parse(new StreamReader(request.InputStream).ReadToEnd());
                if (string.IsNullOrEmpty((string)login["username"]) || string.IsNullOrEmpty((string)login["password"]))
                {
                    status = 401;
                    body = new { error = "username and password are required" };
                }
                else
                {
                    var token = Guid.NewGuid().ToString("N");
                    tokens.Add(token);
                    body = new { token };
                }
            }
            else if (path == "/api/items")
            {
                var keyword = request.QueryString["q"] ?? "";
                int page = int.Parse(request.QueryString["page"] ?? "1");
                var found = data["items"].Where(x => ((string)x["title"]).IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0);
                body = new { data = found.Skip((page - 1) * PageSize).Take(PageSize) };
            }
            else if (path.StartsWith("/api/users/"))
            {
                var user = data["users"].FirstOrDefault(x => (string)x["id"] == path.Substring("/api/users/".Length));
                if (!tokens.Contains((request.Headers["Authorization"] ?? "").Replace("Bearer ", ""))) status = 401;
                else if (user == null) status = 404;
                body = status == 200 ? new { data = user } : (object)new { error = status == 401 ? "login first" : "no such user" };
            }
            else
            {
                status = 404;
                body = new { error = "not found" };
            }

            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
