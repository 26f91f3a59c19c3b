// Stand-in for the servers the program reaches over HTTP, answered as its HTTP proxy: the ad
// platform's login server (cas.baidu.com) and account back end (fengchao.baidu.com), the search
// engine's results page (www.baidu.com/s), the IP location service (ip.taobao.com) and the
// advertiser's landing pages. Each request is answered by its absolute URL's host and path, from
// the state in memory (seeded from seed.json) and the request; writes change later answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;

namespace AdPlatform
{
    public static class Program
    {
        private static readonly object Gate = new object();
        private static HttpListener listener;
        private static Platform state;

        /// <summary>AdPlatform [port] [seed file]; 18080 and seed.json beside the program by default.</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            Start(port, args.Length > 1 ? args[1] : null);
            Console.WriteLine("AdPlatform is listening on port " + port + " (use it as the HTTP proxy); Ctrl+C ends it.");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Loads the seed (null: seed.json beside this assembly) and starts listening.</summary>
        public static void Start(int port, string seedFile)
        {
            if (string.IsNullOrEmpty(seedFile))
            {
                seedFile = Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "seed.json");
            }
            lock (Gate)
            {
                state = Platform.Load(seedFile);
            }
            listener = new HttpListener();
            // mono's HttpListener needs the wildcard to take the foreign Host of a proxy request.
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            HttpListener current = listener;
            new Thread(() => Listen(current)) { IsBackground = true, Name = "AdPlatform" }.Start();
        }

        public static void Stop()
        {
            if (listener != null)
            {
                listener.Close();
                listener = null;
            }
        }

        /// <summary>For tests, which can't read the image: the code on the captcha fetched last.</summary>
        public static string CaptchaCode()
        {
            lock (Gate)
            {
                return state.Cas.LastCaptcha();
            }
        }

        /// <summary>For tests: reads the platform's state under its lock.</summary>
        public static T Read<T>(Func<Platform, T> read)
        {
            lock (Gate)
            {
                return read(state);
            }
        }

        private static void Listen(HttpListener l)
        {
            while (l.IsListening)
            {
                HttpListenerContext c;
                try
                {
                    c = l.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(c));
            }
        }

        private static void Serve(HttpListenerContext c)
        {
            Request req = null;
            Reply reply;
            try
            {
                req = new Request(c.Request);
                lock (Gate)
                {
                    reply = Route(req);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                reply = Reply.Text(500, "text/plain", e.Message);
            }
            Console.WriteLine("{0:HH:mm:ss} {1} {2} {3}-> {4} ({5} bytes)", DateTime.Now, c.Request.HttpMethod, c.Request.Url,
                req != null && req.Form.ContainsKey("path") ? "[" + req.Form["path"] + "] " : "", reply.Status, reply.Body.Length);
            try
            {
                Write(c.Response, reply, req != null && req.AcceptsGzip);
            }
            catch (Exception e)
            {
                Console.WriteLine("reply not sent: " + e.Message);
            }
        }

        private static Reply Route(Request req)
        {
            string host = req.Host;
            if (host == "cas.baidu.com")
            {
                return state.Cas.Handle(req);
            }
            if (host == "fengchao.baidu.com")
            {
                return Backend.Handle(state, req);
            }
            if ((host == "www.baidu.com" || host == "baidu.com") && req.Path == "/s")
            {
                return Search.ResultsPage(state, req);
            }
            if (host == "ip.taobao.com" && req.Path == "/service/getIpInfo.php")
            {
                return Search.IpInfo(state, req);
            }
            if (Platform.Domain(host) == Platform.Domain(state.Account.Site))
            {
                return Search.LandingPage(state, req);
            }
            // A real HTTP proxy would pass a request for any other host on to that host; this one
            // answers it itself with 502, so only the hosts above and the advertiser's own site
            // can be reached through it.
            return Reply.Text(502, "text/plain", "AdPlatform does not stand in for " + host);
        }

        private static void Write(HttpListenerResponse res, Reply reply, bool gzip)
        {
            byte[] body = reply.Body;
            res.StatusCode = reply.Status;
            res.ContentType = reply.ContentType;
            foreach (string cookie in reply.Cookies)
            {
                res.Headers.Add("Set-Cookie", cookie);
            }
            // Only gzip: the program's HttpHelper unpacks gzip and nothing else.
            if (gzip && body.Length > 0)
            {
                using (var ms = new MemoryStream())
                {
                    using (var z = new GZipStream(ms, CompressionMode.Compress))
                    {
                        z.Write(body, 0, body.Length);
                    }
                    body = ms.ToArray();
                }
                res.AddHeader("Content-Encoding", "gzip");
            }
            res.ContentLength64 = body.Length;
            res.OutputStream.Write(body, 0, body.Length);
            res.Close();
        }
    }

    /// <summary>A request as the handlers see it: host, path, query, form body, cookies.</summary>
    public class Request
    {
        public string Method, Host, Path, RemoteIp;
        public bool AcceptsGzip;
        public Dictionary<string, string> Query, Form;
        public List<KeyValuePair<string, string>> Cookies = new List<KeyValuePair<string, string>>();

        public Request(HttpListenerRequest r)
        {
            Method = r.HttpMethod;
            Host = r.Url.Host.ToLowerInvariant();
            Path = r.Url.AbsolutePath;
            string raw = r.RawUrl ?? "";
            int q = raw.IndexOf('?');
            Query = Decode(q < 0 ? "" : raw.Substring(q + 1));
            string body;
            using (var reader = new StreamReader(r.InputStream, Encoding.UTF8))
            {
                body = r.HasEntityBody ? reader.ReadToEnd() : "";
            }
            Form = Decode(body);
            AcceptsGzip = (r.Headers["Accept-Encoding"] ?? "").IndexOf("gzip", StringComparison.OrdinalIgnoreCase) >= 0;
            foreach (string part in (r.Headers["Cookie"] ?? "").Split(';', ','))
            {
                int eq = part.IndexOf('=');
                if (eq > 0)
                {
                    Cookies.Add(new KeyValuePair<string, string>(part.Substring(0, eq).Trim(), part.Substring(eq + 1).Trim()));
                }
            }
            IPAddress ip = r.RemoteEndPoint == null ? IPAddress.Loopback : r.RemoteEndPoint.Address;
            RemoteIp = IPAddress.IsLoopback(ip) ? "127.0.0.1" : (ip.IsIPv4MappedToIPv6 ? ip.MapToIPv4() : ip).ToString();
        }

        /// <summary>A form or query: pairs split on '&amp;' and the first '=', '+' read as a space, UTF-8 percent-decoded.</summary>
        public static Dictionary<string, string> Decode(string text)
        {
            var d = new Dictionary<string, string>();
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string name = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                d[Unescape(name)] = Unescape(value);
            }
            return d;
        }

        private static string Unescape(string s)
        {
            s = s.Replace('+', ' ');
            try
            {
                return Uri.UnescapeDataString(s);
            }
            catch (UriFormatException)
            {
                return s;
            }
        }

        public string Q(string name)
        {
            string v;
            return Query.TryGetValue(name, out v) ? v : "";
        }
    }

    public class Reply
    {
        public int Status = 200;
        public string ContentType;
        public byte[] Body;
        public List<string> Cookies = new List<string>();

        public static Reply Text(int status, string type, string text)
        {
            return new Reply { Status = status, ContentType = type, Body = Encoding.UTF8.GetBytes(text) };
        }

        public static Reply Json(string json)
        {
            return Text(200, "application/json; charset=utf-8", json);
        }

        public static Reply Html(int status, string html)
        {
            return Text(status, "text/html; charset=utf-8", html);
        }
    }
}
