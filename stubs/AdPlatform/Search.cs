// Stand-in for the search engine's results page (www.baidu.com/s) with its ads ranked by bid, the
// IP location service (ip.taobao.com) and the advertiser's landing pages, all computed from the
// platform's state: the other advertisers' ads of the dictionary, the account's keywords with
// their bids, pause states, match types and plan regions, and the seeded pages of the site.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using BaiduHelperV2.Common;
using Newtonsoft.Json;

namespace AdPlatform
{
    public static class Search
    {
        private class Ad
        {
            public string Title, Desc, Host, Link;
            public decimal Bid;
        }

        /// <summary>GET /s?wd=&lt;word&gt;&amp;pn=&lt;offset&gt;&amp;area=&lt;region id, 0 the whole country&gt;</summary>
        public static Reply ResultsPage(Platform p, Request req)
        {
            string wd = req.Q("wd").Trim();
            int area, pn;
            int.TryParse(req.Q("area"), out area);
            int.TryParse(req.Q("pn"), out pn);
            List<Ad> ads = Ranked(p, wd, area);
            var html = new StringBuilder();
            html.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>").Append(E(wd)).Append("_百度搜索</title></head><body>");
            html.Append("<form id=\"form\" action=\"/s\"><input name=\"wd\" value=\"").Append(E(wd)).Append("\"><input type=\"submit\" value=\"百度一下\"></form>");
            html.Append("<div id=\"content_left\">");
            foreach (Ad ad in ads.Take(4))
            {
                AdBlock(html, ad, "result-ad c-container");
            }
            // The ordinary results: the site's pages that share two characters in a row with the word.
            foreach (Page page in p.Pages.Where(x => x.Status == 200 && wd.Length >= 2 && Enumerable.Range(0, wd.Length - 1).Any(i => x.Title.Contains(wd.Substring(i, 2)))).Skip(pn))
            {
                string link = "http://" + p.Account.Site + page.Path;
                html.Append("<div class=\"result c-container\"><h3 class=\"t\"><a href=\"").Append(E(link)).Append("\">").Append(E(page.Title)).Append("</a></h3>")
                    .Append("<div class=\"f13\"><a class=\"c-showurl\">").Append(E(p.Account.Site + page.Path)).Append("</a></div></div>");
            }
            html.Append("</div><div id=\"content_right\">");
            foreach (Ad ad in ads.Skip(4).Take(8))
            {
                AdBlock(html, ad, "result-ad ec-right");
            }
            html.Append("</div><div id=\"page\"><strong>").Append(pn / 10 + 1).Append("</strong></div></body></html>");
            return Reply.Html(200, html.ToString());
        }

        private static void AdBlock(StringBuilder html, Ad ad, string cls)
        {
            html.Append("<div class=\"").Append(cls).Append("\"><h3 class=\"t\"><a href=\"").Append(E(ad.Link)).Append("\">").Append(E(ad.Title)).Append("</a></h3>")
                .Append("<div class=\"c-abstract\">").Append(E(ad.Desc)).Append("</div>")
                .Append("<div class=\"f13\"><span class=\"c-showurl\">").Append(E(ad.Host)).Append("</span> <span class=\"ec-tuiguang\">推广</span></div></div>");
        }

        private static string E(string s)
        {
            return (s ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        /// <summary>The ads for a search: the other advertisers' for the word and, when one of the
        /// account's keywords takes the search, the account's; highest bid first.</summary>
        private static List<Ad> Ranked(Platform p, string wd, int area)
        {
            var ads = new List<Ad>();
            DictWord word = p.Word(wd, false);
            if (word != null)
            {
                ads.AddRange(word.Ads.Where(r => area == 0 || r.Regions.Count == 0 || r.Regions.Contains(area))
                    .Select(r => new Ad { Title = r.Title, Desc = r.Title + "，" + r.Host, Host = r.Host, Link = "http://" + r.Host + "/", Bid = r.Bid }));
            }
            Keyword own = p.Keywords.Where(k => Shows(p, k, wd, area)).OrderByDescending(k => p.BidOf(k)).ThenBy(k => k.Id).FirstOrDefault();
            if (own != null)
            {
                Idea idea = p.Ideas.FirstOrDefault(i => i.UnitId == own.UnitId && i.Ideastat == "0");
                string host = idea != null && p.OnSite(idea.Showurl) ? HostOf(idea.Showurl) : p.Account.Site;
                ads.Add(new Ad
                {
                    Title = idea == null ? own.Showword + " - " + p.Account.Company : Fill(idea.Title, own.Showword),
                    Desc = idea == null ? p.Account.Company + "，电话" + p.Account.Phone : Fill(idea.Desc1 + idea.Desc2, own.Showword),
                    Host = host.ToLowerInvariant(),
                    Link = own.Url != "" ? own.Url : idea != null ? idea.Url : "http://" + p.Account.Site + "/",
                    Bid = p.BidOf(own),
                });
            }
            // A stable sort: at the same bid the other advertisers stay ahead.
            return ads.OrderByDescending(x => x.Bid).ToList();
        }

        /// <summary>Whether the keyword's ad takes part in the search: running keyword, unit, plan
        /// and account, the plan covering the region (every plan for the whole country), the match
        /// type met and no negative word hit.</summary>
        private static bool Shows(Platform p, Keyword k, string wd, int area)
        {
            Unit u = p.UnitOf(k);
            Plan pl = p.PlanOf(u);
            bool matched = k.Wmatch == "63" ? wd == k.Showword
                : k.Wmatch == "31" ? wd.Contains(k.Showword)
                : wd.Contains(k.Showword) || k.Showword.Contains(wd);
            return wd != "" && matched && Platform.Wordstat(k) == "0" && u.Pausestat == 0 && pl.Pausestat == 0
                && p.Account.Balance > 0 && p.Account.UserStat == "2"
                && (area == 0 || p.RegionsOf(pl).Contains(area))
                && !pl.Negative.Any(n => wd.Contains(n)) && !pl.ExactNegative.Contains(wd);
        }

        /// <summary>A creative text with its wildcard {关键词}{default} showing the keyword.</summary>
        private static string Fill(string text, string keyword)
        {
            return Regex.Replace(text ?? "", @"\{关键词\}(\{[^}]*\})?", keyword).Replace("{", "").Replace("}", "");
        }

        private static string HostOf(string url)
        {
            string host = url.Trim();
            host = host.StartsWith("http://") ? host.Substring(7) : host;
            int cut = host.IndexOf('/');
            return cut < 0 ? host : host.Substring(0, cut);
        }

        /// <summary>GET /service/getIpInfo.php?ip=&lt;ip or myip&gt;: where an IP is. The caller's own
        /// address for myip; the seeded places first, else a province chosen by the address.</summary>
        public static Reply IpInfo(Platform p, Request req)
        {
            string ip = req.Q("ip");
            ip = ip == "" || ip == "myip" ? req.RemoteIp : ip;
            IPAddress address;
            if (!IPAddress.TryParse(ip, out address))
            {
                return Reply.Json(JsonConvert.SerializeObject(new { code = 1, data = "invaild ip." }));
            }
            IpPlace place = p.IpPlaces.FirstOrDefault(x => x.Ip == ip);
            if (place == null)
            {
                List<RegionInfo> provinces = RegionInfo.GetRegion().Where(r => r.ID != 0).ToList();
                uint n = BitConverter.ToUInt32(address.MapToIPv4().GetAddressBytes(), 0);
                RegionInfo province = provinces[(int)(n % (uint)provinces.Count)];
                place = new IpPlace { Ip = ip, Country = "中国", Region = province.RegionName, City = "" };
            }
            return Reply.Json(JsonConvert.SerializeObject(new
            {
                code = 0,
                data = new { ip, country = place.Country, area = "", region = place.Region, city = place.City, isp = "" },
            }));
        }

        /// <summary>A page of the advertiser's site: the seeded page at the path, with the tracking
        /// code when it is marked so; 404 for a page marked so and for any path not seeded.</summary>
        public static Reply LandingPage(Platform p, Request req)
        {
            Page page = p.Pages.FirstOrDefault(x => string.Equals(x.Path, req.Path, StringComparison.OrdinalIgnoreCase));
            if (page == null || page.Status != 200)
            {
                return Reply.Html(page == null ? 404 : page.Status, "<html><head><title>404 Not Found</title></head><body><h1>Not Found</h1><p>"
                    + E(req.Path) + "</p></body></html>");
            }
            var html = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>");
            html.Append(E(page.Title)).Append(" - ").Append(E(p.Account.Company)).Append("</title></head><body><h1>").Append(E(page.Title)).Append("</h1>");
            html.Append("<p>").Append(E(p.Account.Company)).Append("，订购热线 ").Append(E(p.Account.Phone)).Append("</p><ul>");
            foreach (Page other in p.Pages.Where(x => x != page && x.Status == 200))
            {
                html.Append("<li><a href=\"").Append(E(other.Path)).Append("\">").Append(E(other.Title)).Append("</a></li>");
            }
            html.Append("</ul>");
            if (page.Tracking)
            {
                html.Append(p.TrackingCode);
            }
            return Reply.Html(200, html.Append("</body></html>").ToString());
        }
    }
}
