// Stand-in for the ad platform's account back end (fengchao.baidu.com/nirvana/request.ajax): the
// token check, then the account, plan, unit, keyword and creative requests, each answered from the
// platform's state and its params; the writes change that state. The keep-alive requests of the
// program's main window are answered too. Sublinks, folders and the tools are in Tools.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AdPlatform
{
    public static partial class Backend
    {
        private static readonly string[] Matches = { "15", "31", "63" };

        public static Reply Handle(Platform p, Request req)
        {
            if (req.Path == "/nirvana/log/fclogimg.gif")
            {
                return new Reply { ContentType = "image/gif", Body = new byte[0] };
            }
            string path = F(req.Form, "path");
            if (req.Path == "/request.ajax" || path == "GET/LXB/status")
            {
                return Reply.Json("{\"status\":\"200\",\"data\":{}}");
            }
            if (req.Path != "/nirvana/request.ajax")
            {
                return Reply.Html(404, "<html><body>404</body></html>");
            }
            if (p.Account.Token == null || F(req.Form, "token") != p.Account.Token || F(req.Form, "userid") != p.Account.LoginUid)
            {
                return Reply.Json("{\"status\":\"900\",\"data\":null,\"errorCode\":{\"code\":900,\"message\":\"login is invalid\",\"detail\":{}}}");
            }
            JObject a;
            try
            {
                a = JObject.Parse(F(req.Form, "params") == "" ? "{}" : F(req.Form, "params"));
            }
            catch (JsonException)
            {
                return Reply.Json(Refused("400", 400, "params is invalid"));
            }
            Func<Platform, JObject, object> handler;
            if (!Paths.TryGetValue(path, out handler))
            {
                return Reply.Json(Refused("400", 404, "path is unknown"));
            }
            object result = handler(p, a);
            return Reply.Json(result as string ?? JsonConvert.SerializeObject(result));
        }

        private static readonly Dictionary<string, Func<Platform, JObject, object>> Paths = new Dictionary<string, Func<Platform, JObject, object>>
        {
            { "GET/material", Material }, { "GET/userinfo", UserInfo }, { "MOD/excludeip", ExcludeIp },
            { "GET/childrennodes", ChildrenNodes }, { "GET/plan", (p, a) => List(p.Plans.Select(x => PlanRow(p, x))) },
            { "ADD/plan", AddPlan }, { "MOD/plan", ModPlan }, { "GET/unit", (p, a) => List(p.Units.Select(x => UnitRow(p, x))) },
            { "ADD/unit", AddUnit }, { "GET/word", GetWords }, { "ADD/word", AddWords }, { "MOD/word", ModWords },
            { "GET/idea", GetIdeas }, { "ADD/idea", (p, a) => SaveIdea(p, a, true) }, { "MOD/idea", (p, a) => SaveIdea(p, a, false) },
            { "GET/sublink", GetSublinks }, { "ADD/sublink", (p, a) => SaveSublink(p, a, true) }, { "MOD/sublink", (p, a) => SaveSublink(p, a, false) },
            { "MOD/sublink/pausestat", PauseSublinks }, { "DEL/sublink", DeleteSublinks },
            { "GET/folder", GetFolders }, { "GET/folderword", FolderWords }, { "ADD/folder", AddFolder },
            { "GET/nikon", Nikon }, { "GET/estimate", Estimate }, { "ADD/recmword", AddRecommended }, { "GET/krword", KeywordTool },
        };

        // ---- helpers

        private static string F(Dictionary<string, string> form, string name)
        {
            string v;
            return form.TryGetValue(name, out v) ? v : "";
        }

        /// <summary>A text param ("" when absent); numbers as written.</summary>
        internal static string S(JObject a, string name)
        {
            JToken t = a[name];
            if (t == null || t.Type == JTokenType.Null)
            {
                return "";
            }
            return t.Type == JTokenType.String ? (string)t : t.ToString(Formatting.None);
        }

        internal static List<string> L(JObject a, string name)
        {
            var arr = a[name] as JArray;
            return arr == null ? new List<string>() : arr.Select(t => t.Type == JTokenType.String ? (string)t : t.ToString(Formatting.None)).ToList();
        }

        internal static string Refused(string status, int code, string message)
        {
            return JsonConvert.SerializeObject(new { status, data = (object)null, errorCode = new { code, message } });
        }

        internal static object Done(object data)
        {
            return new { status = "200", data, errorCode = (object)null };
        }

        internal static object List(IEnumerable<JObject> rows)
        {
            return new { status = "200", data = new { listData = rows.ToList() } };
        }

        private static string Id(long id)
        {
            return id.ToString(Platform.Inv);
        }

        // ---- account

        private static object Material(Platform p, JObject a)
        {
            List<string> fields = L(a, "fields");
            if (fields.Count == 0)
            {
                fields = new List<string> { "balance", "wregion", "userstat" };
            }
            var row = new JObject();
            foreach (string f in fields)
            {
                row[f] = f == "balance" ? Platform.Money(p.Account.Balance)
                    : f == "wregion" ? string.Join(",", p.Account.Regions)
                    : f == "userstat" ? p.Account.UserStat : null;
            }
            return new { status = "200", data = new { listData = new[] { row } } };
        }

        private static object UserInfo(Platform p, JObject a)
        {
            var reply = new JObject { ["status"] = "200" };
            List<string> fields = L(a, "fields");
            var known = new Dictionary<string, string>
            {
                { "username", p.Account.UserName }, { "url", p.Account.Site }, { "phone", p.Account.Phone }, { "companyname", p.Account.Company }
            };
            foreach (string f in fields.Count == 0 ? known.Keys.ToList() : fields)
            {
                string v;
                reply[f] = known.TryGetValue(f, out v) ? v : null;
            }
            return reply;
        }

        private static object ExcludeIp(Platform p, JObject a)
        {
            List<string> ips = L(a, "ips").Select(x => x.Trim()).Distinct().ToList();
            if (ips.Count > 30)
            {
                return Refused("400", 901, "ip count is over 30");
            }
            int part;
            if (ips.Any(ip => ip.Split('.').Length != 4 || ip.Split('.').Any(x => x.Length == 0 || x.Length > 3 || !x.All(char.IsDigit) || !int.TryParse(x, out part) || part > 255)))
            {
                return Refused("400", 902, "ip is invalid");
            }
            p.Account.ExcludedIps = ips;
            return Done(null);
        }

        // ---- plans and units

        private static object ChildrenNodes(Platform p, JObject a)
        {
            string planid = S(a, "planid");
            if (planid == "")
            {
                return new { status = "200", data = p.Plans.Select(x => new { mtlId = Id(x.Id), mtlName = x.Name, mtlStat = Platform.Planstat(x), subMtlCount = p.Units.Count(u => u.PlanId == x.Id) }) };
            }
            Plan plan = p.Plan(planid);
            if (plan == null)
            {
                return new { status = "400", data = (object)null };
            }
            return new { status = "200", data = p.Units.Where(u => u.PlanId == plan.Id).Select(u => new { mtlId = Id(u.Id), mtlName = u.Name, mtlStat = Platform.Unitstat(u), subMtlCount = p.Keywords.Count(k => k.UnitId == u.Id) }) };
        }

        private static JObject PlanRow(Platform p, Plan x)
        {
            Stats s = p.PlanStats(x);
            return new JObject
            {
                ["planid"] = Id(x.Id), ["planname"] = x.Name, ["userid"] = 0, ["planstat"] = Platform.Planstat(x), ["pausestat"] = x.Pausestat,
                ["wbudget"] = x.Wbudget == null ? "" : Platform.Money(x.Wbudget.Value), ["showprob"] = x.Showprob, ["qrstat1"] = x.Qrstat1,
                ["wregion"] = string.Join(",", x.Wregion), ["allnegativecnt"] = (x.Negative.Count + x.ExactNegative.Count).ToString(),
                ["allipblackcnt"] = 0, ["deviceprefer"] = "0", ["phonetrans"] = "0", ["trans"] = "0",
                ["clks"] = s.Clks, ["shows"] = s.Shows.ToString(), ["showpay"] = Platform.Money(s.ShowPay), ["clkrate"] = Platform.Rate(s.ClkRate),
                ["avgprice"] = Math.Round(s.AvgPrice, 2), ["paysum"] = Math.Round(s.Paysum, 2),
            };
        }

        private static bool ParseRegions(string text, out List<int> regions)
        {
            regions = new List<int>();
            foreach (string part in text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int id;
                if (!int.TryParse(part.Trim(), out id) || id == 0 || !Platform.IsRegion(id))
                {
                    return false;
                }
                regions.Add(id);
            }
            regions = regions.Distinct().ToList();
            return true;
        }

        private static object AddPlan(Platform p, JObject a)
        {
            string name = S(a, "planname");
            if (p.Plans.Any(x => x.Name == name))
            {
                return Refused("400", 601, "planname is exist");
            }
            string showprob = S(a, "showprob") == "" ? "1" : S(a, "showprob");
            string qrstat1 = S(a, "qrstat1") == "" ? "1" : S(a, "qrstat1");
            decimal factor = 1;
            bool factorOk = S(a, "mPriceFactor") == "" || decimal.TryParse(S(a, "mPriceFactor"), System.Globalization.NumberStyles.Number, Platform.Inv, out factor);
            List<int> regions;
            decimal? budget;
            if (name.Trim() == "" || Platform.Bytes(name) > 30 || !factorOk || factor < 0.1m || factor > 10m
                || (showprob != "1" && showprob != "2") || (qrstat1 != "0" && qrstat1 != "1")
                || !ParseRegions(S(a, "wregion"), out regions) || !Budget(S(a, "wbudget"), out budget))
            {
                return Refused("500", 602, "plan is invalid");
            }
            var plan = new Plan
            {
                Id = Platform.NextId(p.Plans.Select(x => x.Id), 1001), Name = name, Showprob = showprob, Qrstat1 = qrstat1,
                Wregion = regions, MPriceFactor = factor, Wbudget = budget,
            };
            p.Plans.Add(plan);
            return Done(Id(plan.Id));
        }

        private static object ModPlan(Platform p, JObject a)
        {
            string planid = S(a, "planid");
            Plan plan = p.Plan(planid);
            Func<string, int, string, object> fail = (field, code, message) => new JObject
            {
                ["status"] = "400", ["listPlan"] = null,
                ["error"] = new JObject { [planid] = new JObject { [field] = new JObject { ["code"] = code, ["message"] = message } } },
                ["errorCode"] = new JObject { ["code"] = code, ["message"] = message },
            };
            if (plan == null)
            {
                return fail("planid", 643, "plan is not exist");
            }
            string name = S(a, "planname"), budgetText = S(a, "wbudget"), pause = S(a, "pausestat"), qr = S(a, "qrstat1"), showprob = S(a, "showprob");
            decimal? budget;
            List<int> regions;
            bool budgetOk = Budget(budgetText, out budget), regionsOk = ParseRegions(S(a, "wregion"), out regions);
            string bad = name.Trim() == "" || Platform.Bytes(name) > 30 ? "planname"
                : !budgetOk ? "wbudget"
                : pause != "" && pause != "0" && pause != "1" ? "pausestat"
                : qr != "" && qr != "0" && qr != "1" ? "qrstat1"
                : showprob != "" && showprob != "1" && showprob != "2" ? "showprob"
                : !regionsOk ? "wregion" : null;
            if (bad != null)
            {
                return fail(bad, 605, bad + " is invalid");
            }
            if (p.Plans.Any(x => x != plan && x.Name == name))
            {
                return fail("planname", 601, "planname is exist");
            }
            plan.Name = name;
            plan.Wbudget = budget;
            plan.Pausestat = pause == "" ? plan.Pausestat : int.Parse(pause);
            plan.Qrstat1 = qr == "" ? plan.Qrstat1 : qr;
            plan.Showprob = showprob == "" ? plan.Showprob : showprob;
            plan.Wregion = regions.Count == 0 ? plan.Wregion : regions;
            plan.Negative = S(a, "negative") == "" ? plan.Negative : Words(S(a, "negative"));
            plan.ExactNegative = S(a, "exactnegative") == "" ? plan.ExactNegative : Words(S(a, "exactnegative"));
            return new { status = "200", listPlan = new[] { PlanRow(p, plan) }, error = (object)null, errorCode = (object)null };
        }

        /// <summary>A daily budget: "" (no limit) or at least 50.</summary>
        private static bool Budget(string text, out decimal? budget)
        {
            decimal b;
            budget = null;
            if (text.Trim() == "")
            {
                return true;
            }
            if (!decimal.TryParse(text.Trim(), System.Globalization.NumberStyles.Number, Platform.Inv, out b) || b < 50 || b > 99999999)
            {
                return false;
            }
            budget = Math.Round(b, 2);
            return true;
        }

        private static List<string> Words(string text)
        {
            return text.Split(new[] { ',', ';', ' ', '\n', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
        }

        private static JObject UnitRow(Platform p, Unit u)
        {
            Stats s = p.UnitStats(u);
            return new JObject
            {
                ["unitid"] = Id(u.Id), ["unitname"] = u.Name, ["planid"] = Id(u.PlanId), ["planname"] = p.PlanOf(u).Name, ["userid"] = 0,
                ["unitstat"] = Platform.Unitstat(u), ["pausestat"] = u.Pausestat, ["unitbid"] = u.Unitbid,
                ["allnegativecnt"] = "0", ["extbind"] = "-", ["phonetrans"] = "0", ["trans"] = "0",
                ["clks"] = s.Clks, ["shows"] = s.Shows.ToString(), ["showpay"] = Platform.Money(s.ShowPay), ["clkrate"] = Platform.Rate(s.ClkRate),
                ["avgprice"] = Math.Round(s.AvgPrice, 2), ["paysum"] = Math.Round(s.Paysum, 2),
            };
        }

        private static object AddUnit(Platform p, JObject a)
        {
            Plan plan = p.Plan(S(a, "planid"));
            if (plan == null)
            {
                return Refused("400", 411, "plan is not exist");
            }
            string name = S(a, "unitname");
            decimal? bid = Platform.ParseMoney(S(a, "unitbid"));
            if (name.Trim() == "" || Platform.Bytes(name) > 30 || bid == null)
            {
                return Refused("400", 407, "unit is invalid");
            }
            if (p.Units.Any(u => u.PlanId == plan.Id && u.Name == name))
            {
                return Refused("400", 406, "unitname is exist");
            }
            var unit = new Unit { Id = Platform.NextId(p.Units.Select(x => x.Id), 2001), PlanId = plan.Id, Name = name, Unitbid = bid.Value };
            p.Units.Add(unit);
            return Done(new { planid = plan.Id, unitid = unit.Id });
        }

        // ---- keywords

        private static object GetWords(Platform p, JObject a)
        {
            string planid = S(a, "planid"), unitid = S(a, "unitid");
            Plan plan = planid == "" ? null : p.Plan(planid);
            Unit unit = unitid == "" ? null : p.Unit(unitid);
            if ((planid != "" && plan == null) || (unitid != "" && unit == null))
            {
                return Refused("400", 411, "unit is not exist");
            }
            var ids = new HashSet<string>(L(a, "winfoids"));
            IEnumerable<Keyword> words = p.Keywords
                .Where(k => plan == null || p.UnitOf(k).PlanId == plan.Id)
                .Where(k => unit == null || k.UnitId == unit.Id)
                .Where(k => ids.Count == 0 || ids.Contains(Id(k.Id)));
            return List(words.Take(20000).Select(k => WordRow(p, k)));
        }

        private static JObject WordRow(Platform p, Keyword k)
        {
            Unit u = p.UnitOf(k);
            return new JObject
            {
                ["winfoid"] = Id(k.Id), ["wordid"] = Id(k.Wordid), ["showword"] = k.Showword, ["Userid"] = 0,
                ["planid"] = Id(u.PlanId), ["planname"] = p.PlanOf(u).Name, ["unitid"] = Id(u.Id), ["unitname"] = u.Name,
                ["wmatch"] = k.Wmatch, ["bid"] = k.Bid == null ? "" : Platform.Money(k.Bid.Value), ["unitbid"] = Platform.Money(u.Unitbid),
                ["wordstat"] = Platform.Wordstat(k), ["showqstat"] = k.Quality, ["pausestat"] = k.Pausestat, ["activestat"] = "0",
                ["wurl"] = k.Url, ["clks"] = k.Clks.ToString(), ["shows"] = k.Shows.ToString(), ["paysum"] = Platform.Money(k.Paysum),
                ["avgprice"] = Platform.Money(k.Clks == 0 ? 0 : k.Paysum / k.Clks),
            };
        }

        private static Keyword NewKeyword(Platform p, Unit unit, string word)
        {
            var k = new Keyword
            {
                Id = Platform.NextId(p.Keywords.Select(x => x.Id), 30001), UnitId = unit.Id, Showword = word,
                Wordid = p.Word(word, true).Id, Quality = "11",
            };
            p.Keywords.Add(k);
            return k;
        }

        private static object AddWords(Platform p, JObject a)
        {
            Unit unit = p.Unit(S(a, "unitid"));
            if (unit == null || (S(a, "planid") != "" && S(a, "planid") != Id(unit.PlanId)))
            {
                return new { status = "400", data = new object[0], errorCode = new { code = 411, message = "unit is not exist" } };
            }
            List<string> words = L(a, "words").Select(w => w.Trim()).ToList();
            var added = new List<object>();
            foreach (string w in words)
            {
                if (w == "" || Platform.Bytes(w) > 40 || p.Keywords.Any(x => x.UnitId == unit.Id && x.Showword == w)
                    || p.Keywords.Count(x => x.UnitId == unit.Id) >= 5000)
                {
                    continue;
                }
                Keyword k = NewKeyword(p, unit, w);
                added.Add(new { showword = w, winfoid = Id(k.Id), wordid = Id(k.Wordid) });
            }
            if (added.Count == words.Count && words.Count > 0)
            {
                return Done(added);
            }
            return new { status = added.Count > 0 ? "300" : "400", data = added, errorCode = new { code = 502, message = "some keywords are not added" } };
        }

        private static object ModWords(Platform p, JObject a)
        {
            string pause = S(a, "pausestat").Trim(), bidText = S(a, "bid").Trim(), wmatch = S(a, "wmatch").Trim(), wurl = S(a, "wurl").Trim();
            decimal? bid = Platform.ParseMoney(bidText);
            int bad = pause != "" && pause != "0" && pause != "1" ? 601
                : bidText != "" && bid == null ? 602
                : wmatch != "" && !Matches.Contains(wmatch) ? 603
                : wurl != "" && !(wurl.StartsWith("http://") && p.OnSite(wurl)) ? 604 : 0;
            if (bad != 0)
            {
                string field = bad == 601 ? "pausestat" : bad == 602 ? "bid" : bad == 603 ? "wmatch" : "wurl";
                return new { status = "400", listkeyword = (object)null, errorCode = new { code = bad, message = field + " is invalid" } };
            }
            List<string> ids = L(a, "winfoids");
            List<Keyword> words = ids.Select(id => p.Keyword(id)).Where(k => k != null).Distinct().ToList();
            if (words.Count == 0)
            {
                return new { status = "400", listkeyword = (object)null, errorCode = new { code = 3, message = "keyword is not exist" } };
            }
            foreach (Keyword k in words)
            {
                k.Pausestat = pause == "" ? k.Pausestat : pause;
                k.Bid = bid ?? k.Bid;
                k.Wmatch = wmatch == "" ? k.Wmatch : wmatch;
                k.Url = wurl == "" ? k.Url : wurl;
            }
            return new
            {
                status = ids.All(id => p.Keyword(id) != null) ? "200" : "300",
                listkeyword = words.Select(k => new
                {
                    wordid = Id(k.Id), showword = k.Showword, bid = k.Bid == null ? "" : Platform.Money(k.Bid.Value), wmatch = k.Wmatch,
                    pausestat = k.Pausestat, wurl = k.Url, activestat = "0", wordstat = Platform.Wordstat(k),
                }),
                errorCode = (object)null,
            };
        }

        // ---- creatives

        private static object GetIdeas(Platform p, JObject a)
        {
            string unitid = S(a, "unitid"), planid = S(a, "planid");
            return List(p.Ideas.Where(i => unitid == "" || Id(i.UnitId) == unitid)
                .Where(i => planid == "" || Id(p.Units.First(u => u.Id == i.UnitId).PlanId) == planid)
                .Select(i =>
                {
                    Unit u = p.Units.First(x => x.Id == i.UnitId);
                    return new JObject
                    {
                        ["ideaid"] = Id(i.Id), ["Userid"] = 0, ["planid"] = Id(u.PlanId), ["planname"] = p.PlanOf(u).Name,
                        ["unitid"] = Id(u.Id), ["unitname"] = u.Name, ["title"] = i.Title, ["desc1"] = i.Desc1, ["desc2"] = i.Desc2,
                        ["url"] = i.Url, ["showurl"] = i.Showurl, ["miurl"] = i.Miurl, ["mshowurl"] = i.Mshowurl, ["ideastat"] = i.Ideastat,
                    };
                }));
        }

        /// <summary>Bytes of a creative text once the wildcard marks are taken out.</summary>
        private static int TextBytes(string s)
        {
            return Platform.Bytes(s.Replace("{关键词}", "").Replace("{", "").Replace("}", ""));
        }

        private static object SaveIdea(Platform p, JObject a, bool add)
        {
            Unit unit = add ? p.Unit(S(a, "unitid")) : null;
            Idea idea = add ? null : p.Ideas.FirstOrDefault(i => Id(i.Id) == S(a, "ideaid"));
            if (add ? unit == null || (S(a, "planid") != "" && S(a, "planid") != Id(unit.PlanId)) : idea == null)
            {
                return new { status = "500", data = (object)null, errorCode = (object)null };
            }
            if (add && p.Ideas.Count(i => i.UnitId == unit.Id) >= 50)
            {
                return new { status = "400", data = (object)null, errorCode = new { code = 711, message = "idea count is max", detail = (object)null } };
            }
            string title = S(a, "title"), desc1 = S(a, "desc1"), desc2 = S(a, "desc2");
            var detail = new
            {
                title = TextBytes(title) < 1 || TextBytes(title) > 50 ? "title field is illegal" : null,
                desc1 = TextBytes(desc1) < 1 || TextBytes(desc1) > 80 ? "desc1 field is illegal" : null,
                desc2 = TextBytes(desc2) > 80 ? "desc2 field is illegal" : null,
            };
            if (detail.title != null || detail.desc1 != null || detail.desc2 != null)
            {
                return new { status = "400", data = (object)null, errorCode = new { code = 713, message = "field is illegal", detail } };
            }
            string url = S(a, "url").Trim(), showurl = S(a, "showurl").Trim(), miurl = S(a, "miurl").Trim(), mshowurl = S(a, "mshowurl").Trim();
            Func<string, bool> onSiteLink = u => u.StartsWith("http://") && p.OnSite(u);
            if (!onSiteLink(url) || !p.OnSite(showurl) || (miurl != "" && !onSiteLink(miurl)) || (mshowurl != "" && !p.OnSite(mshowurl)))
            {
                return new { status = "400", data = (object)null, errorCode = new { code = 714, message = "url is invalid", detail = new { title = (string)null, desc1 = (string)null, desc2 = (string)null } } };
            }
            if (add)
            {
                idea = new Idea { Id = Platform.NextId(p.Ideas.Select(x => x.Id), 40001), UnitId = unit.Id };
                p.Ideas.Add(idea);
            }
            idea.Title = title;
            idea.Desc1 = desc1;
            idea.Desc2 = desc2;
            idea.Url = url;
            idea.Showurl = showurl;
            idea.Miurl = miurl;
            idea.Mshowurl = mshowurl;
            return Done(Id(idea.Id));
        }
    }
}
