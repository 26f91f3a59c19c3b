// Stand-in for the maker's firewall service. It keeps, per user, the clicks each keyword got in
// each 15-minute slot of a day and the hits of each IP, seeded from a file, and answers the
// program's queries from them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BaiduHelperV2.BaiduFirewallService;
using BaiduHelperV2.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZGFirewallService.Models;

namespace HelperService
{
    public class FirewallService : IZGFirewallService
    {
        private static readonly object Sync = new object();
        /// <summary>Clicks by (userid, yyyy-MM-dd, keyword, slot 1..96).</summary>
        private static readonly Dictionary<Tuple<string, string, string, int>, int> Clicks = new Dictionary<Tuple<string, string, string, int>, int>();
        /// <summary>Hits by (userid, yyyy-MM-dd, ip).</summary>
        private static readonly Dictionary<Tuple<string, string, string>, int> Hits = new Dictionary<Tuple<string, string, string>, int>();

        /// <summary>
        /// Reads a seed file: {"clicks":[{"userid":1,"keyword":"鲜花","day":0,"slot":0,"count":9}],
        /// "ips":[{"userid":1,"ip":"1.2.3.4","day":0,"hits":40}]}; day 0 is today, -1 yesterday;
        /// slot 0 stands for every slot of the day.
        /// </summary>
        public static void Seed(string file)
        {
            if (!File.Exists(file)) return;
            var seed = JObject.Parse(File.ReadAllText(file));
            foreach (var c in seed["clicks"] ?? new JArray())
            {
                AddClicks((string)c["userid"], DateTime.Today.AddDays((int)c["day"]), (string)c["keyword"], (int)c["slot"], (int)c["count"]);
            }
            foreach (var h in seed["ips"] ?? new JArray())
            {
                AddHits((string)h["userid"], DateTime.Today.AddDays((int)h["day"]), (string)h["ip"], (int)h["hits"]);
            }
        }

        public static void AddClicks(string userid, DateTime day, string keyword, int slot, int count)
        {
            lock (Sync)
            {
                foreach (var s in slot == 0 ? Enumerable.Range(1, 96) : new[] { slot })
                {
                    Clicks[Tuple.Create(userid, day.ToString("yyyy-MM-dd"), keyword, s)] = count;
                }
            }
        }

        public static void AddHits(string userid, DateTime day, string ip, int hits)
        {
            lock (Sync)
            {
                Hits[Tuple.Create(userid, day.ToString("yyyy-MM-dd"), ip)] = hits;
            }
        }

        /// <summary>
        /// The query compares one slot of today's table StatisticalCollect_[user] with yesterday's
        /// table: each keyword clicked today gets today's clicks over yesterday's (1 where there
        /// were none) in that slot.
        /// </summary>
        public byte[] SelStatisticalCollectDecimals(byte[] sql)
        {
            var text = BdHelperEncrypt.DecryptDES(CommonString.ExtractString(sql));
            var slot = int.Parse(Regex.Match(text, @"A\.SD(\d+)").Groups[1].Value);
            var todayUser = Regex.Match(text, @"StatisticalCollect_(\d+) where Dates=SUBSTRING\(CONVERT\(varchar,GETDATE\(\)").Groups[1].Value;
            var yesterdayUser = Regex.Match(text, @"StatisticalCollect_(\d+) where Dates=SUBSTRING\(CONVERT\(varchar,DATEADD\(DAY,-1,GETDATE\(\)\)").Groups[1].Value;
            var todayDate = DateTime.Today.ToString("yyyy-MM-dd");
            var yesterdayDate = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            var rows = new List<JObject>();
            lock (Sync)
            {
                foreach (var keyword in Clicks.Keys.Where(k => k.Item1 == todayUser && k.Item2 == todayDate).Select(k => k.Item3).Distinct())
                {
                    int now, then;
                    Clicks.TryGetValue(Tuple.Create(todayUser, todayDate, keyword, slot), out now);
                    Clicks.TryGetValue(Tuple.Create(yesterdayUser, yesterdayDate, keyword, slot), out then);
                    var row = new JObject { ["KeyName"] = keyword };
                    row["SD" + slot] = (float)now / (then == 0 ? 1 : then);
                    rows.Add(row);
                }
            }
            return CommonString.CompressString(JsonConvert.SerializeObject(rows));
        }

        /// <summary>
        /// The IPs whose hits on the given day pass the filter "counts>N".
        /// </summary>
        public byte[] GetIPCollectLst(string userid, string date, string where)
        {
            var user = BdHelperEncrypt.DecryptDES(userid);
            var day = BdHelperEncrypt.DecryptDES(date);
            var least = int.Parse(Regex.Match(BdHelperEncrypt.DecryptDES(where), @"counts\s*>\s*(\d+)").Groups[1].Value);
            List<IPCollectModel> ips;
            lock (Sync)
            {
                ips = Hits.Where(h => h.Key.Item1 == user && h.Key.Item2 == day && h.Value > least)
                    .Select(h => new IPCollectModel { Ip = h.Key.Item3 }).ToList();
            }
            return CommonString.CompressString(JsonConvert.SerializeObject(ips));
        }
    }
}
