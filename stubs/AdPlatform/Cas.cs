// Stand-in for the ad platform's login server (cas.baidu.com): the login page that starts a
// session, the captcha image of the session, the login with user name, password and captcha, the
// security question and its answer, and the token cookies of a successful login.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace AdPlatform
{
    public class Cas
    {
        private const string SessionCookie = "CASSID";
        private const string Letters = "ABCDEFGHJKMNPQRSTUVWXY3456789";

        private class Session
        {
            public string Captcha;
            public bool AwaitsAnswer;
        }

        private readonly Platform p;
        private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
        private readonly Random random = new Random();
        private string lastCaptchaSession;

        public Cas(Platform platform)
        {
            p = platform;
        }

        /// <summary>The code of the captcha fetched last, while it is unused.</summary>
        public string LastCaptcha()
        {
            Session s;
            return lastCaptchaSession != null && sessions.TryGetValue(lastCaptchaSession, out s) ? s.Captcha : null;
        }

        public Reply Handle(Request req)
        {
            Session session = null;
            foreach (var c in req.Cookies.Where(c => c.Key == SessionCookie))
            {
                if (sessions.TryGetValue(c.Value, out session))
                {
                    break;
                }
            }
            switch (req.Path)
            {
                case "/":
                    return LoginPage();
                case "/genimage":
                    return Captcha(session);
                case "/login":
                    return Login(session, req.Form);
                case "/getquestion":
                    return Reply.Json(session != null && session.AwaitsAnswer
                        ? JsonConvert.SerializeObject(new Dictionary<string, string> { { p.Account.QuestionId.ToString(), p.Account.Question } },
                            new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeNonAscii })
                        : "{}");
                case "/answerquestion":
                    return Answer(session, req.Form);
            }
            return Reply.Html(404, "<html><body>404</body></html>");
        }

        private string NewSession(Reply reply)
        {
            string id = Guid.NewGuid().ToString("N");
            sessions[id] = new Session();
            reply.Cookies.Add(SessionCookie + "=" + id + "; path=/");
            return id;
        }

        private Reply LoginPage()
        {
            var reply = Reply.Html(200, "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>推广登录</title></head><body>"
                + "<form method=\"post\" action=\"/login\"><input name=\"username\"><input name=\"password\" type=\"password\">"
                + "<img src=\"/genimage\"><input name=\"verifycode\" maxlength=\"4\"><button>登录</button></form></body></html>");
            NewSession(reply);
            return reply;
        }

        private Reply Captcha(Session session)
        {
            var reply = new Reply { ContentType = "image/png" };
            string id = session == null ? NewSession(reply) : sessions.First(kv => kv.Value == session).Key;
            string code = new string(Enumerable.Range(0, 4).Select(_ => Letters[random.Next(Letters.Length)]).ToArray());
            sessions[id].Captcha = code;
            // A real captcha server gives its code only as the picture; this one also records the
            // session of the latest captcha, which LastCaptcha reads, and writes each code to the
            // console, so a test can enter the code without reading the image.
            lastCaptchaSession = id;
            Console.WriteLine("captcha of session " + id + ": " + code);
            reply.Body = Draw(code);
            return reply;
        }

        private byte[] Draw(string code)
        {
            using (var bmp = new Bitmap(80, 30))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold))
            using (var ms = new MemoryStream())
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.FromArgb(240, 244, 250));
                for (int i = 0; i < 6; i++)
                {
                    using (var pen = new Pen(Color.FromArgb(random.Next(120, 200), random.Next(120, 200), random.Next(120, 200))))
                    {
                        g.DrawLine(pen, random.Next(80), random.Next(30), random.Next(80), random.Next(30));
                    }
                }
                for (int i = 0; i < code.Length; i++)
                {
                    using (var brush = new SolidBrush(Color.FromArgb(random.Next(20, 110), random.Next(20, 110), random.Next(20, 110))))
                    {
                        g.DrawString(code[i].ToString(), font, brush, 4 + i * 18, random.Next(0, 6));
                    }
                }
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        private static Reply Result(int errno, string msg)
        {
            return Reply.Json(JsonConvert.SerializeObject(new { errno, msg }));
        }

        private Reply Login(Session session, Dictionary<string, string> form)
        {
            if (session == null || session.Captcha == null)
            {
                return Result(1, "验证码已过期，请刷新验证码");
            }
            string code = session.Captcha;
            session.Captcha = null;
            session.AwaitsAnswer = false;
            if (!string.Equals(Field(form, "verifycode").Trim(), code, StringComparison.OrdinalIgnoreCase))
            {
                return Result(1, "验证码错误");
            }
            if (Field(form, "username") != p.Account.UserName || Field(form, "password") != p.Account.Password)
            {
                return Result(2, "用户名或密码错误");
            }
            if (p.Account.AskQuestion)
            {
                session.AwaitsAnswer = true;
                return Result(6, "请回答密保问题");
            }
            return LoggedIn();
        }

        private Reply Answer(Session session, Dictionary<string, string> form)
        {
            if (session == null || !session.AwaitsAnswer)
            {
                return Result(9, "登录已过期，请重新登录");
            }
            if (Field(form, "id") != p.Account.QuestionId.ToString() || Field(form, "answer").Trim() != p.Account.Answer.Trim())
            {
                return Result(7, "密保答案错误");
            }
            session.AwaitsAnswer = false;
            return LoggedIn();
        }

        /// <summary>A new token replaces the account's old one; the three token cookies go with it.</summary>
        private Reply LoggedIn()
        {
            var sb = new StringBuilder("ST");
            for (int i = 0; i < 30; i++)
            {
                sb.Append(Letters[random.Next(Letters.Length)]);
            }
            p.Account.Token = sb.ToString();
            Reply reply = Result(0, "");
            reply.Cookies.Add("__cas__st__3=" + p.Account.Token + "; domain=.baidu.com; path=/");
            reply.Cookies.Add("__cas__id__3=" + p.Account.LoginUid + "; domain=.baidu.com; path=/");
            reply.Cookies.Add("LOGINUID=" + p.Account.LoginUid + "; domain=.baidu.com; path=/");
            return reply;
        }

        private static string Field(Dictionary<string, string> form, string name)
        {
            string v;
            return form.TryGetValue(name, out v) ? v : "";
        }
    }
}
