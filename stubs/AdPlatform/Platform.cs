// Stand-in for the ad platform's stored data: the advertiser's account with its plans, units,
// keywords, creatives, sublink creatives, monitor folders and IP exclusion list; the platform's
// word dictionary with the other advertisers' ads; the advertiser's landing pages; the IP
// locations. Loaded from seed.json, then changed only by requests. Derived values (states,
// statistics sums, bids in force) are computed here from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BaiduHelperV2.Common;
using RegionInfo = BaiduHelperV2.Common.RegionInfo;
using Newtonsoft.Json;

namespace AdPlatform
{
    public class Account
    {
        public string UserName, Password, LoginUid, Site, Company, Phone, UserStat = "2";
        public int QuestionId;
        public string Question, Answer;
        /// <summary>Whether login asks the security question.</summary>
        public bool AskQuestion;
        public decimal Balance;
        public List<int> Regions = new List<int>();
        public List<string> ExcludedIps = new List<string>();
        /// <summary>The token of the current login; null before the first.</summary>
        [JsonIgnore] public string Token;
    }

    public class Plan
    {
        public long Id;
        public string Name, Showprob = "1", Qrstat1 = "0";
        public int Pausestat;
        /// <summary>Daily budget; null: no limit.</summary>
        public decimal? Wbudget;
        /// <summary>Region ids; empty: the account's regions.</summary>
        public List<int> Wregion = new List<int>();
        public decimal MPriceFactor = 1;
        public List<string> Negative = new List<string>(), ExactNegative = new List<string>();
    }

    public class Unit
    {
        public long Id, PlanId;
        public string Name;
        public int Pausestat;
        public decimal Unitbid;
    }

    public class Keyword
    {
        public long Id, UnitId, Wordid;
        public string Showword, Wmatch = "15", Pausestat = "0", Quality = "21", Url = "";
        /// <summary>Own bid; null: the unit bid applies.</summary>
        public decimal? Bid;
        /// <summary>The state apart from pausing ("0", or e.g. "6" 搜索量过低).</summary>
        public string State = "0";
        public long Clks, Shows;
        public decimal Paysum;
    }

    public class Idea
    {
        public long Id, UnitId;
        public string Title, Desc1, Desc2 = "", Url, Showurl, Miurl = "", Mshowurl = "", Ideastat = "0";
    }

    public class Link
    {
        public int Index;
        public string Title, Url;
    }

    public class Sublink
    {
        public long Id, UnitId;
        public int Pausestat;
        public List<Link> Links = new List<Link>();
    }

    public class Folder
    {
        public long Id;
        public string Name;
        public List<long> Words = new List<long>();
    }

    /// <summary>An ad of another advertiser for a word of the dictionary.</summary>
    public class RivalAd
    {
        public string Title, Host;
        public decimal Bid;
        /// <summary>Where it shows; empty: everywhere.</summary>
        public List<int> Regions = new List<int>();
    }

    public class DictWord
    {
        public long Id;
        public string Word;
        /// <summary>Daily searches, national; derived from the text when the seed gives none.</summary>
        public long? Pv;
        public List<RivalAd> Ads = new List<RivalAd>();
    }

    /// <summary>A landing page of the advertiser's site.</summary>
    public class Page
    {
        public string Path, Title;
        /// <summary>The page carries the tracking code.</summary>
        public bool Tracking;
        public int Status = 200;
    }

    public class IpPlace
    {
        public string Ip, Country, Region, City;
    }

    public struct Stats
    {
        public long Clks, Shows;
        public decimal Paysum;
        public decimal AvgPrice { get { return Clks == 0 ? 0 : Paysum / Clks; } }
        public decimal ClkRate { get { return Shows == 0 ? 0 : (decimal)Clks / Shows; } }
        public decimal ShowPay { get { return Shows == 0 ? 0 : Paysum * 1000 / Shows; } }
    }

    public class Platform
    {
        public Account Account;
        public List<Plan> Plans = new List<Plan>();
        public List<Unit> Units = new List<Unit>();
        public List<Keyword> Keywords = new List<Keyword>();
        public List<Idea> Ideas = new List<Idea>();
        public List<Sublink> Sublinks = new List<Sublink>();
        public List<Folder> Folders = new List<Folder>();
        public List<DictWord> Dictionary = new List<DictWord>();
        public List<Page> Pages = new List<Page>();
        public List<IpPlace> IpPlaces = new List<IpPlace>();
        /// <summary>The tracking code the pages marked Tracking carry.</summary>
        public string TrackingCode;
        [JsonIgnore] public Cas Cas;

        public static Platform Load(string file)
        {
            var p = JsonConvert.DeserializeObject<Platform>(File.ReadAllText(file));
            p.Cas = new Cas(p);
            foreach (Keyword k in p.Keywords)
            {
                k.Wordid = p.Word(k.Showword, true).Id;
            }
            return p;
        }

        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static string Money(decimal d)
        {
            return Math.Round(d, 2).ToString("0.00", Inv);
        }

        public static string Rate(decimal d)
        {
            return Math.Round(d, 4).ToString("0.0000", Inv);
        }

        /// <summary>Bytes as the client counts them (a Chinese code page): 2 above U+007F, else 1.</summary>
        public static int Bytes(string s)
        {
            return (s ?? "").Sum(c => c > 0x7f ? 2 : 1);
        }

        /// <summary>The registrable domain (the client's UrlSub): www.example.com/x gives example.com.</summary>
        public static string Domain(string url)
        {
            string host = (url ?? "").Trim().ToLowerInvariant();
            if (host.StartsWith("http://"))
            {
                host = host.Substring(7);
            }
            int cut = host.IndexOfAny(new[] { '/', ':', '?', '#' });
            host = cut < 0 ? host : host.Substring(0, cut);
            string[] labels = host.Split('.');
            return labels.Length <= 2 ? host : labels[labels.Length - 2] + "." + labels[labels.Length - 1];
        }

        public bool OnSite(string url)
        {
            return !string.IsNullOrWhiteSpace(url) && Domain(url) == Domain(Account.Site);
        }

        public static bool IsRegion(int id)
        {
            return RegionInfo.GetRegion().Any(r => r.ID == id);
        }

        public static decimal? ParseMoney(string text)
        {
            decimal d;
            if (decimal.TryParse((text ?? "").Trim(), NumberStyles.Number, Inv, out d) && d >= 0.01m && d <= 999.99m)
            {
                return Math.Round(d, 2);
            }
            return null;
        }

        public static long NextId(IEnumerable<long> ids, long first)
        {
            return ids.Any() ? ids.Max() + 1 : first;
        }

        public Plan Plan(string id) { return Plans.FirstOrDefault(x => x.Id.ToString(Inv) == id); }
        public Unit Unit(string id) { return Units.FirstOrDefault(x => x.Id.ToString(Inv) == id); }
        public Keyword Keyword(string id) { return Keywords.FirstOrDefault(x => x.Id.ToString(Inv) == id); }
        public Plan PlanOf(Unit u) { return Plans.First(x => x.Id == u.PlanId); }
        public Unit UnitOf(Keyword k) { return Units.First(x => x.Id == k.UnitId); }

        /// <summary>The dictionary entry of a word; a word not yet known is added when create is set.</summary>
        public DictWord Word(string text, bool create)
        {
            DictWord w = Dictionary.FirstOrDefault(x => x.Word == text);
            if (w == null && create)
            {
                w = new DictWord { Id = NextId(Dictionary.Select(x => x.Id), 90001), Word = text };
                Dictionary.Add(w);
            }
            return w;
        }

        /// <summary>Daily searches of a word in a region: the national figure, a 34th of it in one region.</summary>
        public static decimal Pv(DictWord w, int region)
        {
            long national = w.Pv ?? DerivedPv(w.Word);
            return region == 0 ? national : national / 34m;
        }

        /// <summary>A figure that stays the same for the same text (FNV-1a of the UTF-16 units).</summary>
        private static long DerivedPv(string text)
        {
            uint h = 2166136261;
            foreach (char c in text)
            {
                h = (h ^ c) * 16777619;
            }
            return 20 + h % 480;
        }

        /// <summary>The reference bid: what the fourth place on the left takes, at least 0.30.</summary>
        public static decimal RefBid(DictWord w)
        {
            List<decimal> bids = w.Ads.Select(a => a.Bid).OrderByDescending(b => b).ToList();
            return Math.Max(0.30m, bids.Count >= 4 ? bids[3] + 0.01m : 0.30m);
        }

        public List<int> RegionsOf(Plan pl)
        {
            return pl.Wregion.Count > 0 ? pl.Wregion : Account.Regions;
        }

        public static int Planstat(Plan pl) { return pl.Pausestat == 1 ? 2 : 0; }
        public static int Unitstat(Unit u) { return u.Pausestat == 1 ? 1 : 0; }
        public static string Wordstat(Keyword k) { return k.Pausestat == "1" ? "1" : k.State; }

        public decimal BidOf(Keyword k)
        {
            return k.Bid ?? UnitOf(k).Unitbid;
        }

        public Stats Sum(IEnumerable<Keyword> words)
        {
            var s = new Stats();
            foreach (Keyword k in words)
            {
                s.Clks += k.Clks;
                s.Shows += k.Shows;
                s.Paysum += k.Paysum;
            }
            return s;
        }

        public Stats UnitStats(Unit u) { return Sum(Keywords.Where(k => k.UnitId == u.Id)); }

        public Stats PlanStats(Plan pl)
        {
            var units = new HashSet<long>(Units.Where(u => u.PlanId == pl.Id).Select(u => u.Id));
            return Sum(Keywords.Where(k => units.Contains(k.UnitId)));
        }
    }
}
