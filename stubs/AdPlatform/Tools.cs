// Stand-in for the ad platform's back end, continued: sublink creatives (附加创意), monitor folders
// and the tools: recommended keywords (智能提词), traffic estimate (估算工具), adding recommended
// keywords and the keyword tool (关键词工具). The tools compute their answers from the words sent,
// the platform's word dictionary with the other advertisers' bids, and the account's keywords.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace AdPlatform
{
    public static partial class Backend
    {
        // ---- sublink creatives

        private static object GetSublinks(Platform p, JObject a)
        {
            return new
            {
                status = "200",
                data = new
                {
                    listdata = p.Sublinks.Select(x =>
                    {
                        Unit u = p.Units.First(y => y.Id == x.UnitId);
                        Stats s = p.UnitStats(u);
                        return new
                        {
                            creativeid = Id(x.Id), planid = Id(u.PlanId), planname = p.PlanOf(u).Name, unitid = Id(u.Id), unitname = u.Name,
                            pausestat = x.Pausestat.ToString(), stat = x.Pausestat == 1 ? "1" : "0",
                            clks = s.Clks.ToString(), shows = s.Shows.ToString(), paysum = Platform.Money(s.Paysum), showpay = Platform.Money(s.ShowPay),
                            avgprice = Platform.Money(s.AvgPrice), clkrate = Platform.Rate(s.ClkRate),
                            content = x.Links.OrderBy(l => l.Index).Select(l => new { title = l.Title, url = l.Url }),
                        };
                    }).ToList(),
                },
            };
        }

        /// <summary>The problems of a sublink creative's links, keyed title&lt;index&gt; / url&lt;index&gt;; null when none.</summary>
        private static JObject LinkProblems(Platform p, JArray items, List<Link> links)
        {
            var d = new JObject();
            if (items == null || items.Count < 3 || items.Count > 5)
            {
                d["title0"] = "子链数量应为3至5个";
                return d;
            }
            var seen = new HashSet<int>();
            for (int pos = 0; pos < items.Count; pos++)
            {
                var item = items[pos] as JObject ?? new JObject();
                int index;
                if (!int.TryParse(S(item, "index"), out index) || index < 0 || index > 4 || !seen.Add(index))
                {
                    d["title" + pos] = "子链序号不正确";
                    continue;
                }
                string title = S(item, "title"), url = S(item, "url").Trim();
                if (title.Trim() == "")
                {
                    d["title" + index] = "名称不能为空";
                }
                else if (Platform.Bytes(title) > 16)
                {
                    d["title" + index] = "名称超过16个字节";
                }
                else if (!url.StartsWith("http://"))
                {
                    d["url" + index] = "URL应以http开头";
                }
                else if (!p.OnSite(url))
                {
                    d["url" + index] = "URL与网站域名不一致";
                }
                links.Add(new Link { Index = index, Title = title, Url = url });
            }
            return d.Count == 0 ? null : d;
        }

        private static object SaveSublink(Platform p, JObject a, bool add)
        {
            Sublink sublink = add ? null : p.Sublinks.FirstOrDefault(x => Id(x.Id) == S(a, "creativeid"));
            if (!add && sublink == null)
            {
                return Refused("400", 3, "creative is not exist");
            }
            Unit unit = p.Unit(S(a, "unitid"));
            if (unit == null || Id(unit.PlanId) != S(a, "planid"))
            {
                return Refused("400", 411, "unit is not exist");
            }
            if (p.Sublinks.Any(x => x.UnitId == unit.Id && x != sublink))
            {
                return new { status = "400", data = (object)null, errorCode = new { code = 701, message = (string)null, detail = new { } } };
            }
            var links = new List<Link>();
            JObject problems = LinkProblems(p, a["content"] as JArray, links);
            if (problems != null)
            {
                return new { status = "400", data = (object)null, errorCode = new { code = 702, message = "content is invalid", detail = problems } };
            }
            if (add)
            {
                sublink = new Sublink { Id = Platform.NextId(p.Sublinks.Select(x => x.Id), 50001) };
                p.Sublinks.Add(sublink);
            }
            sublink.UnitId = unit.Id;
            sublink.Links = links.OrderBy(l => l.Index).ToList();
            return Done(new { creativeid = sublink.Id });
        }

        private static object PauseSublinks(Platform p, JObject a)
        {
            string pause = S(a, "pausestat");
            List<Sublink> found = L(a, "creativeids").Select(id => p.Sublinks.FirstOrDefault(x => Id(x.Id) == id)).ToList();
            if (found.Count == 0 || found.Any(x => x == null))
            {
                return new { status = "400", listtiveidea = (object)null, errorCode = new { code = 3, message = "creative is not exist" } };
            }
            if (pause != "0" && pause != "1")
            {
                return new { status = "400", listtiveidea = (object)null, errorCode = new { code = 601, message = "pausestat is invalid" } };
            }
            foreach (Sublink x in found)
            {
                x.Pausestat = int.Parse(pause);
            }
            return new
            {
                status = "200",
                listtiveidea = found.Distinct().Select(x => new { tiveideaid = Id(x.Id), creativestat = x.Pausestat == 1 ? "1" : "0", pausestat = x.Pausestat.ToString() }),
                errorCode = (object)null,
            };
        }

        private static object DeleteSublinks(Platform p, JObject a)
        {
            List<string> ids = L(a, "creativeids");
            int removed = p.Sublinks.RemoveAll(x => ids.Contains(Id(x.Id)));
            return removed == ids.Distinct().Count() ? Done(null) : Refused("500", 3, "creative is not exist");
        }

        // ---- monitor folders

        private static List<Keyword> FolderKeywords(Platform p, Folder f)
        {
            return f.Words.Select(id => p.Keywords.FirstOrDefault(k => k.Id == id)).Where(k => k != null).Distinct().ToList();
        }

        private static object GetFolders(Platform p, JObject a)
        {
            return new
            {
                status = "200",
                data = new
                {
                    listdata = p.Folders.Select(f =>
                    {
                        List<Keyword> words = FolderKeywords(p, f);
                        Stats s = p.Sum(words);
                        return new
                        {
                            folderid = Id(f.Id), foldername = f.Name, fstat = "0", moniwordcount = words.Count.ToString(),
                            clks = s.Clks.ToString(), shows = s.Shows.ToString(), paysum = Platform.Money(s.Paysum),
                        };
                    }).ToList(),
                },
            };
        }

        private static object FolderWords(Platform p, JObject a)
        {
            Folder f = p.Folders.FirstOrDefault(x => Id(x.Id) == S(a, "folderid"));
            if (f == null)
            {
                return new { status = "400", data = (object)null };
            }
            return new { status = "200", data = new { listData = FolderKeywords(p, f).Select(k => new { winfoid = Id(k.Id), showword = k.Showword }) } };
        }

        private static object AddFolder(Platform p, JObject a)
        {
            string name = S(a, "foldername");
            if (name.Trim() == "" || Platform.Bytes(name) > 30)
            {
                return Refused("400", 802, "foldername is invalid");
            }
            if (p.Folders.Any(f => f.Name == name))
            {
                return Refused("400", 801, "fold name is exist");
            }
            var folder = new Folder { Id = Platform.NextId(p.Folders.Select(x => x.Id), 70001), Name = name };
            if (S(a, "withwords") == "true")
            {
                folder.Words = L(a, "winfoids").Select(id => p.Keyword(id)).Where(k => k != null).Select(k => k.Id).Distinct().ToList();
            }
            p.Folders.Add(folder);
            return Done(new { folderId = folder.Id });
        }

        // ---- tools

        /// <summary>Length of the longest run of characters two words share.</summary>
        private static int Common(string x, string y)
        {
            int best = 0;
            var prev = new int[y.Length + 1];
            for (int i = 1; i <= x.Length; i++)
            {
                var cur = new int[y.Length + 1];
                for (int j = 1; j <= y.Length; j++)
                {
                    if (x[i - 1] == y[j - 1])
                    {
                        cur[j] = prev[j - 1] + 1;
                        best = Math.Max(best, cur[j]);
                    }
                }
                prev = cur;
            }
            return best;
        }

        private static object Nikon(Platform p, JObject a)
        {
            string type = S(a, "type"), keyword = S(a, "keyword").Trim();
            var own = p.Keywords.Select(k => k.Showword).Distinct().ToList();
            List<DictWord> candidates = p.Dictionary.Where(w => !own.Contains(w.Word)).ToList();
            Func<DictWord, decimal> pv = w => Platform.Pv(w, 0);
            IEnumerable<DictWord> chosen;
            switch (type)
            {
                case "501": chosen = candidates.OrderByDescending(pv); break;
                case "502": chosen = candidates.OrderByDescending(w => pv(w) / (w.Ads.Count + 1)); break;
                case "504": chosen = candidates.Where(w => own.Any(o => Common(o, w.Word) >= 2)).OrderByDescending(pv); break;
                case "604": chosen = candidates.Where(w => own.Any(o => o.Contains(w.Word) || w.Word.Contains(o))).OrderBy(w => w.Ads.Count).ThenByDescending(pv); break;
                case "505":
                    if (keyword == "")
                    {
                        return new { status = "400", data = (object)null };
                    }
                    chosen = candidates.Where(w => w.Word.Contains(keyword)).OrderByDescending(pv);
                    break;
                default:
                    return new { status = "400", data = (object)null };
            }
            return new
            {
                status = "200",
                data = new
                {
                    detailresitems = chosen.Take(50).Select(w =>
                    {
                        Keyword near = p.Keywords.Select(k => new { k, n = Common(k.Showword, w.Word) }).Where(x => x.n > 0)
                            .OrderByDescending(x => x.n).ThenBy(x => x.k.Id).Select(x => x.k).FirstOrDefault();
                        Unit u = near != null ? p.UnitOf(near) : p.Units.FirstOrDefault();
                        return new
                        {
                            data = new
                            {
                                showword = w.Word, wordid = Id(w.Id), dailypv = ((long)pv(w)).ToString(), kwc = w.Ads.Count.ToString(),
                                recmbid = Platform.Money(Platform.RefBid(w)), recmwmatch = w.Word.Length >= 4 ? "15" : "63",
                                recmplanid = u == null ? "" : Id(u.PlanId), recmplanname = u == null ? "" : p.PlanOf(u).Name,
                                recmunitid = u == null ? "" : Id(u.Id), recmunitname = u == null ? "" : u.Name,
                            },
                        };
                    }).ToList(),
                },
            };
        }

        private static object Estimate(Platform p, JObject a)
        {
            List<string> words = L(a, "words").Select(w => w.Trim()).Where(w => w != "").Distinct().ToList();
            decimal? bid = Platform.ParseMoney(S(a, "bid"));
            int region;
            Func<string, object> refuse = e => new { status = "400", errorCode = e, data = (object)null };
            if (words.Count == 0)
            {
                return refuse("601,words:请输入关键词");
            }
            if (bid == null)
            {
                return refuse("602,bid:出价应在0.01至999.99元之间");
            }
            if (words.Count > 100)
            {
                return refuse("603,words:关键词不能超过100个");
            }
            string bad = words.FirstOrDefault(w => Platform.Bytes(w) > 40 || w.Contains(",") || w.Contains(":"));
            if (bad != null)
            {
                return refuse("604,words:关键词「" + bad + "」不合法");
            }
            if (!int.TryParse(S(a, "regionid") == "" ? "0" : S(a, "regionid"), out region) || !Platform.IsRegion(region))
            {
                return refuse("605,regionid:推广地域不存在");
            }
            return new
            {
                status = "200",
                errorCode = (object)null,
                data = words.Select(text =>
                {
                    DictWord w = p.Word(text, false);
                    if (w == null)
                    {
                        return new { keyword = text, status = "1", dayclk_low = (string)null, dayclk_high = (string)null, rank_low = (string)null, rank_high = (string)null, daypv_level = (string)null, showbar_length = (string)null };
                    }
                    decimal pv = Platform.Pv(w, region);
                    int rank = 1 + w.Ads.Count(ad => ad.Bid > bid.Value);
                    decimal clicks = pv * 0.08m / rank;
                    decimal top = w.Ads.Count == 0 ? 0 : w.Ads.Max(ad => ad.Bid);
                    int bar = top == 0 ? 100 : (int)Math.Min(100, Math.Round(100 * bid.Value / top, MidpointRounding.AwayFromZero));
                    return new
                    {
                        keyword = text, status = "0", dayclk_low = Math.Floor(0.8m * clicks).ToString(Platform.Inv), dayclk_high = Math.Ceiling(1.2m * clicks).ToString(Platform.Inv),
                        rank_low = rank.ToString(), rank_high = (rank + 1).ToString(), daypv_level = pv >= 1000 ? "高" : pv >= 100 ? "中" : "低", showbar_length = bar + "%",
                    };
                }).ToList(),
            };
        }

        private static object AddRecommended(Platform p, JObject a)
        {
            var added = new List<object>();
            var errors = new List<object>();
            var items = (a["words"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            foreach (JObject item in items)
            {
                string word = S(item, "showword").Trim(), wmatch = S(item, "wmatch");
                Unit unit = p.Unit(S(item, "unitid"));
                decimal? bid = Platform.ParseMoney(S(item, "bid"));
                string reason = unit == null || (S(item, "planid") != "" && S(item, "planid") != Id(unit.PlanId)) ? "unit is not exist"
                    : word == "" || p.Keywords.Any(x => x.UnitId == unit.Id && x.Showword == word) ? "keyword is exist"
                    : bid == null ? "bid is invalid"
                    : !Matches.Contains(wmatch) ? "wmatch is invalid" : null;
                if (reason != null)
                {
                    errors.Add(new { message = reason + "=" + word });
                    continue;
                }
                Keyword k = NewKeyword(p, unit, word);
                k.Bid = bid;
                k.Wmatch = wmatch;
                added.Add(new { showword = word, bid = Platform.Money(bid.Value), winfoid = Id(k.Id), wordid = Id(k.Wordid) });
            }
            string status = errors.Count == 0 && added.Count > 0 ? "200" : added.Count > 0 ? "300" : "400";
            return new { status, data = added, error = errors.Count == 0 ? null : errors };
        }

        private static object KeywordTool(Platform p, JObject a)
        {
            string keyword = S(a, "keyword").Trim();
            int region;
            if (keyword == "" || !int.TryParse(S(a, "regionid") == "" ? "0" : S(a, "regionid"), out region) || !Platform.IsRegion(region))
            {
                return new { status = "400", data = (object)null };
            }
            Func<IEnumerable<DictWord>, object> group = words => new
            {
                resultitem = words.OrderByDescending(w => Platform.Pv(w, region)).Take(100)
                    .Select(w => new { word = w.Word, pv = (long)Math.Round(Platform.Pv(w, region), MidpointRounding.AwayFromZero) }).ToList(),
            };
            var groups = new List<object>();
            List<DictWord> containing = p.Dictionary.Where(w => w.Word.Contains(keyword)).ToList();
            List<DictWord> sharing = p.Dictionary.Where(w => !w.Word.Contains(keyword) && Common(w.Word, keyword) >= 2).ToList();
            if (containing.Count > 0)
            {
                groups.Add(group(containing));
            }
            if (sharing.Count > 0)
            {
                groups.Add(group(sharing));
            }
            return new { status = "200", data = new { group = groups } };
        }
    }
}
