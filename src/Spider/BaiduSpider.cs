using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using BaiduHelperV2.Common;
using BaiduHelperV2.Http;
using BdCore.Model;
using BdCore.Model.Batchwords;
using BdCore.Model.nikon;
using BdCore.Model.TIM;
using BdCore.Model.Tool;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BaiduHelperV2.Spider
{
    /// <summary>
    /// 百度推广后台的客户端: 登录(cas.baidu.com)以及账户、计划、单元、关键词、创意、附加创意、
    /// 监控文件夹、IP排除和各种工具的请求(fengchao.baidu.com)。
    /// One instance for the whole program (GetInstance). Every address, method, referer,
    /// encoding and form template comes by name from Config/BaiduUrlConfig.xml (XmlHelper.GetUrl);
    /// the requests go through HttpHelper, whose shared cookies carry the login session and which
    /// takes the token cookie into UserInfo.Token and LOGINUID into UserInfo.LOGINUID.
    /// A data request is a POST of path=&lt;operation&gt;&amp;userid=&lt;LOGINUID&gt;&amp;token=&lt;Token&gt;&amp;params=&lt;JSON&gt;;
    /// its reply is the JSON of the model it is parsed into. The members return null when no
    /// reply came or it could not be read; the errors are logged.
    /// The requests are sent one at a time (HttpHelper's cookie bookkeeping is not thread-safe),
    /// so the instance can be used from the UI, worker and scheduler threads at once.
    /// </summary>
    public class BaiduSpider
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BaiduSpider));

        private static volatile BaiduSpider _instance;
        private static readonly object InstanceLock = new object();

        /// <summary>
        /// Shown by the login window when the login page could not be reached or its reply read.
        /// </summary>
        private const string NetworkFailed = "无法连接推广后台，请检查网络后重试！";
        private const string NoToken = "登录失败：未取得推广后台的登录凭证，请重试！";

        private readonly HttpHelper _http = new HttpHelper();
        private readonly object _httpLock = new object();
        private readonly ConcurrentDictionary<string, UrlConfigModel> _urls = new ConcurrentDictionary<string, UrlConfigModel>();

        private BaiduSpider()
        {
        }

        /// <summary>
        /// 获取唯一实例
        /// </summary>
        public static BaiduSpider GetInstance()
        {
            if (_instance == null)
            {
                lock (InstanceLock)
                {
                    if (_instance == null)
                    {
                        _instance = new BaiduSpider();
                    }
                }
            }
            return _instance;
        }

        #region 登录

        /// <summary>
        /// 打开登录页: the platform starts a login session (a session cookie on cas.baidu.com)
        /// to which the captcha, the login and the security question then belong.
        /// </summary>
        public void InItFrom()
        {
            try
            {
                Send("InItFrom", null);
            }
            catch (Exception ex)
            {
                Logger.Error("InItFrom", ex);
            }
        }

        /// <summary>
        /// 下载验证码图片 of the current login session (a new session is started if there is
        /// none). Null when it could not be fetched.
        /// </summary>
        public Image DownLoadImg()
        {
            try
            {
                UrlConfigModel cfg = GetConfig("DownLoadImg");
                if (cfg == null)
                {
                    return null;
                }
                var values = new Dictionary<string, string> { { "key", DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture) } };
                string url = AppendQuery(cfg.Url, Fill(cfg.Params, values));
                lock (_httpLock)
                {
                    using (Stream stream = _http.GetPage(url, Fill(cfg.Referer, values), cfg.GZip))
                    {
                        if (stream == null)
                        {
                            return null;
                        }
                        using (var ms = new MemoryStream())
                        {
                            stream.CopyTo(ms);
                            ms.Position = 0;
                            // A copy, so the image does not depend on the stream staying open.
                            using (Image img = Image.FromStream(ms))
                            {
                                return new Bitmap(img);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("DownLoadImg", ex);
                return null;
            }
        }

        /// <summary>
        /// 登录推广后台 with the account, its password and the captcha of the current session.
        /// </summary>
        /// <returns>
        /// "0": logged in; the token cookies are set and UserInfo.Token / UserInfo.LOGINUID hold
        /// them. "6": the account must answer its security question first (ProtectionList,
        /// PwdProtection). Anything else: the platform's message (e.g. 验证码错误), to be shown
        /// as it is; also a message of this class when the platform could not be reached.
        /// </returns>
        public string Login(string username, string password, string verifycode)
        {
            try
            {
                string text = Send("Login", new Dictionary<string, string>
                {
                    { "username", username },
                    { "password", password },
                    { "verifycode", verifycode }
                });
                return LoginResult("Login", text);
            }
            catch (Exception ex)
            {
                Logger.Error("Login", ex);
                return NetworkFailed;
            }
        }

        /// <summary>
        /// 获取密保问题 of the session whose login answered "6".
        /// </summary>
        /// <returns>
        /// The reply as it is: {"&lt;question id&gt;":"&lt;question, every character \uXXXX-escaped&gt;"};
        /// "" when it could not be fetched.
        /// </returns>
        public string ProtectionList()
        {
            try
            {
                return Send("ProtectionList", null).Trim();
            }
            catch (Exception ex)
            {
                Logger.Error("ProtectionList", ex);
                return "";
            }
        }

        /// <summary>
        /// 提交密保答案
        /// </summary>
        /// <param name="secretId">the question id from ProtectionList</param>
        /// <param name="answer">the answer</param>
        /// <returns>
        /// "0": accepted; the login is complete and the token cookies are set. Anything else:
        /// the platform's message (e.g. 密保答案错误), or a message of this class when the
        /// platform could not be reached.
        /// </returns>
        public string PwdProtection(int secretId, string answer)
        {
            try
            {
                string text = Send("PwdProtection", new Dictionary<string, string>
                {
                    { "id", secretId.ToString(CultureInfo.InvariantCulture) },
                    { "answer", answer }
                });
                return LoginResult("PwdProtection", text);
            }
            catch (Exception ex)
            {
                Logger.Error("PwdProtection", ex);
                return NetworkFailed;
            }
        }

        #endregion

        #region 账户

        /// <summary>
        /// 账户余额、推广地域和账户状态 (GET/material, level useracct).
        /// </summary>
        public UserAccountInfo GetUserAccountInfo()
        {
            return DataRequest<UserAccountInfo>("GetUserAccountInfo", new
            {
                level = "useracct",
                fields = new[] { "balance", "wregion", "userstat" }
            });
        }

        /// <summary>
        /// 账户基本信息: account name, site, phone, company (GET/userinfo).
        /// </summary>
        public AccountInfo GetUserInfo()
        {
            return DataRequest<AccountInfo>("GetUserInfo", new
            {
                fields = new[] { "username", "url", "phone", "companyname" }
            });
        }

        /// <summary>
        /// 设置IP排除: replaces the account's IP exclusion list (MOD/excludeip).
        /// </summary>
        /// <param name="ips">the IPs, comma-separated, at most 30; "" empties the list</param>
        public DelSuccessModel SetIpFilter(string ips)
        {
            return DataRequest<DelSuccessModel>("SetIpFilter", new { ips = IdList(ips) });
        }

        #endregion

        #region 计划 / 单元 / 关键词 / 创意

        /// <summary>
        /// 账户的计划, each with its unit count (GET/childrennodes). Null on failure.
        /// </summary>
        public Childrennodes GetListChildrennodesunit()
        {
            return GetListChildrennodesunit("");
        }

        /// <summary>
        /// 计划下的单元, each with its keyword count (GET/childrennodes). Null on failure.
        /// </summary>
        public Childrennodes GetListChildrennodesunit(string planid)
        {
            Childrennodes model = DataRequest<Childrennodes>("GetListChildrennodesunit", new { planid = planid ?? "" });
            return model != null && model.status == "200" && model.data != null ? model : null;
        }

        /// <summary>
        /// 账户的全部推广计划 (GET/plan). Null on failure.
        /// </summary>
        public List<PlanInfo> GetListPlanInfo()
        {
            return MaterialList<PlanInfo>("GetListPlanInfo", new { });
        }

        /// <summary>
        /// 新建推广计划 (ADD/plan).
        /// </summary>
        /// <param name="planname">the name; the caller's \" escapes are undone</param>
        /// <param name="mPriceFactor">移动设备出价比例, e.g. "1.00"</param>
        /// <param name="showprob">创意展现方式: "1" 优选, "2" 轮替</param>
        /// <param name="wregion">region codes, comma-separated; "" = the account's regions</param>
        /// <param name="qrstat1">搜索意图定位: "0" on, "1" off</param>
        /// <param name="wbudget">daily budget; "" = no limit</param>
        /// <returns>status "200" with data = the new planid, "400" a plan of that name exists,
        /// "500" refused otherwise; null on failure.</returns>
        public AddPlanModel AddPlan(string planname, string mPriceFactor, string showprob, string wregion, string qrstat1, string wbudget)
        {
            return DataRequest<AddPlanModel>("AddPlan", new
            {
                planname = Unescape(planname),
                mPriceFactor = mPriceFactor ?? "",
                showprob = showprob ?? "",
                wregion = wregion ?? "",
                qrstat1 = qrstat1 ?? "",
                wbudget = wbudget ?? ""
            });
        }

        /// <summary>
        /// 修改推广计划 (MOD/plan).
        /// </summary>
        /// <param name="planid">the plan</param>
        /// <param name="planname">the name; the caller's \" escapes are undone</param>
        /// <param name="wbudget">daily budget; "" = no limit</param>
        /// <param name="pausestat">"0" run, "1" pause</param>
        /// <param name="qrstat1">搜索意图定位: "0" on, "1" off</param>
        /// <param name="showprob">"1" 优选, "2" 轮替</param>
        /// <param name="wregion">region codes; "" or null = unchanged</param>
        /// <param name="negative">negative words; "" = unchanged</param>
        /// <param name="allnegativecnt">the caller's count of negative words, for information</param>
        /// <param name="exactnegative">exact negative words; "" = unchanged</param>
        /// <returns>status "200" with listPlan[0] = the plan after the change; "400" with error
        /// and errorCode (601 name exists, 643 plan unknown); null on failure.</returns>
        public ModPlanModel MODPlanSuccess(string planid, string planname, string wbudget, string pausestat, string qrstat1, string showprob, string wregion, string negative, string allnegativecnt, string exactnegative)
        {
            return DataRequest<ModPlanModel>("MODPlanSuccess", new
            {
                planid = planid ?? "",
                planname = Unescape(planname),
                wbudget = wbudget ?? "",
                pausestat = pausestat ?? "",
                qrstat1 = qrstat1 ?? "",
                showprob = showprob ?? "",
                wregion = wregion ?? "",
                negative = negative ?? "",
                allnegativecnt = allnegativecnt ?? "",
                exactnegative = exactnegative ?? ""
            });
        }

        /// <summary>
        /// 账户的全部推广单元 (GET/unit). Null on failure.
        /// </summary>
        public List<UnitInfo> GetListUnitInfo()
        {
            return MaterialList<UnitInfo>("GetListUnitInfo", new { });
        }

        /// <summary>
        /// 新建推广单元 (ADD/unit).
        /// </summary>
        /// <param name="planid">the plan</param>
        /// <param name="unitname">the name; the caller's \" escapes are undone</param>
        /// <param name="unitbid">the unit bid, e.g. "1.50"</param>
        /// <returns>status "200" with data {"planid": P, "unitid": U} as text; "400" with
        /// errorCode (406 name exists, 411 plan unknown); null on failure.</returns>
        public AddUnitModel AddUnit(string planid, string unitname, string unitbid)
        {
            return DataRequest<AddUnitModel>("AddUnit", new
            {
                planid = planid ?? "",
                unitname = Unescape(unitname),
                unitbid = unitbid ?? ""
            });
        }

        /// <summary>
        /// 拉取关键词 (GET/word), at most 20000 per call.
        /// </summary>
        /// <param name="planid">only this plan's keywords; "" = every plan</param>
        /// <param name="unitid">only this unit's keywords; "" = every unit</param>
        /// <param name="winfoids">only these keywords (comma-separated ids); "" = all</param>
        /// <returns>the keywords; null on failure.</returns>
        public List<WordInfo> GetListWordInfoAll(string planid, string unitid, string winfoids)
        {
            return MaterialList<WordInfo>("GetListWordInfoAll", new
            {
                planid = planid ?? "",
                unitid = unitid ?? "",
                winfoids = IdList(winfoids)
            });
        }

        /// <summary>
        /// 添加关键词 to a unit (ADD/word), with match 广泛, the unit bid, enabled.
        /// </summary>
        /// <param name="planid">the plan</param>
        /// <param name="unitid">the unit</param>
        /// <param name="words">{"0":"kw0","1":"kw1",...} as AddKeyword builds it (quotes \"-escaped)</param>
        /// <returns>the added keywords in data; null on failure or when the reply holds no
        /// data list.</returns>
        public AddKeyWorkModel AddKeyword(string planid, string unitid, string words)
        {
            try
            {
                List<string> list = WordObject(words);
                if (list == null)
                {
                    Logger.Error("AddKeyword: 关键词无法读取: " + words);
                    return null;
                }
                AddKeyWorkModel model = DataRequest<AddKeyWorkModel>("AddKeyword", new
                {
                    planid = planid ?? "",
                    unitid = unitid ?? "",
                    words = list
                });
                return model != null && model.data != null ? model : null;
            }
            catch (Exception ex)
            {
                Logger.Error("AddKeyword", ex);
                return null;
            }
        }

        /// <summary>
        /// 修改关键词 (MOD/word): pause state, bid, match type and URL of one or more keywords.
        /// An empty argument leaves that field as it is. Later reads show the change.
        /// </summary>
        /// <param name="winfoids">the keywords' ids, comma-separated, bare or quoted ("a","b")</param>
        /// <param name="pausestat">"0" enable, "1" pause, "" unchanged</param>
        /// <param name="bid">the keyword's own bid, e.g. "1.50"; "" unchanged</param>
        /// <param name="wmatch">"15" 广泛, "31" 短语, "63" 精确; "" unchanged</param>
        /// <param name="wurl">the keyword's URL; "" unchanged</param>
        /// <returns>the keywords after the change in listkeyword (null when nothing changed);
        /// null on failure.</returns>
        public KeyWordModel MODKeywordSuccess(string winfoids, string pausestat, string bid, string wmatch, string wurl)
        {
            return DataRequest<KeyWordModel>("MODKeywordSuccess", new
            {
                winfoids = IdList(winfoids),
                pausestat = (pausestat ?? "").Trim(),
                bid = (bid ?? "").Trim(),
                wmatch = (wmatch ?? "").Trim(),
                wurl = (wurl ?? "").Trim()
            });
        }

        /// <summary>
        /// 拉取创意 (GET/idea).
        /// </summary>
        /// <param name="unitid">only this unit's creatives; "" = every unit</param>
        /// <param name="planid">only this plan's creatives; "" = every plan</param>
        /// <returns>the creatives; null on failure.</returns>
        public List<IdeaInfo> GetListIdeaInfo(string unitid, string planid)
        {
            return MaterialList<IdeaInfo>("GetListIdeaInfo", new
            {
                unitid = unitid ?? "",
                planid = planid ?? ""
            });
        }

        /// <summary>
        /// 添加创意 (ADD/idea). Texts arrive with the caller's \" escapes, which are undone; the
        /// "{关键词}{" wildcard marks are sent as they are.
        /// </summary>
        /// <returns>status "200" (data = ideaid), "400" with errorCode 711/713/714, "500" the
        /// unit is unknown; null on failure.</returns>
        public AddIdeaModel AddIdea(string planid, string unitid, string title, string desc1, string desc2, string url, string showurl, string miurl, string mshowurl)
        {
            return DataRequest<AddIdeaModel>("AddIdea", new
            {
                planid = planid ?? "",
                unitid = unitid ?? "",
                title = Unescape(title),
                desc1 = Unescape(desc1),
                desc2 = Unescape(desc2),
                url = url ?? "",
                showurl = showurl ?? "",
                miurl = miurl ?? "",
                mshowurl = mshowurl ?? ""
            });
        }

        /// <summary>
        /// 修改创意 (MOD/idea); texts as in AddIdea.
        /// </summary>
        /// <returns>status "200", "400" with errorCode 713/714, "500" the creative is unknown;
        /// null on failure.</returns>
        public AddIdeaModel UpdateIdea(string ideaid, string title, string desc1, string desc2, string url, string showurl, string miurl, string mshowurl)
        {
            return DataRequest<AddIdeaModel>("UpdateIdea", new
            {
                ideaid = ideaid ?? "",
                title = Unescape(title),
                desc1 = Unescape(desc1),
                desc2 = Unescape(desc2),
                url = url ?? "",
                showurl = showurl ?? "",
                miurl = miurl ?? "",
                mshowurl = mshowurl ?? ""
            });
        }

        #endregion

        #region 附加创意

        /// <summary>
        /// 账户的全部附加创意 (GET/sublink).
        /// </summary>
        public TiveIdeaModel GetTiveIdeaList()
        {
            return DataRequest<TiveIdeaModel>("GetTiveIdeaList", new { });
        }

        /// <summary>
        /// 新建附加创意 in a unit (ADD/sublink).
        /// </summary>
        /// <param name="planid">the plan</param>
        /// <param name="unitid">the unit</param>
        /// <param name="content">the links as AddOrModAppendIdea builds them:
        /// {"title":"&lt;percent-encoded, \"-escaped&gt;","url":"...","index":N},... (no brackets);
        /// they are sent decoded</param>
        /// <returns>status "200" with data {"creativeid": N} as text; "400"/"500" with errorCode;
        /// null on failure.</returns>
        public DelSuccessModel AddTiveIdea(string planid, string unitid, string content)
        {
            try
            {
                return DataRequest<DelSuccessModel>("AddTiveIdea", new
                {
                    planid = planid ?? "",
                    unitid = unitid ?? "",
                    content = SublinkContent(content)
                });
            }
            catch (Exception ex)
            {
                Logger.Error("AddTiveIdea: " + content, ex);
                return null;
            }
        }

        /// <summary>
        /// 修改附加创意 (MOD/sublink): its links, and its unit when planid/unitid differ.
        /// </summary>
        /// <returns>status "200" with data {"creativeid": N}; "400" with errorCode (code 3: the
        /// creative is unknown); null on failure.</returns>
        public DelSuccessModel ModTiveIdea(string planid, string unitid, string content, string creativeid)
        {
            try
            {
                return DataRequest<DelSuccessModel>("ModTiveIdea", new
                {
                    planid = planid ?? "",
                    unitid = unitid ?? "",
                    creativeid = creativeid ?? "",
                    content = SublinkContent(content)
                });
            }
            catch (Exception ex)
            {
                Logger.Error("ModTiveIdea: " + content, ex);
                return null;
            }
        }

        /// <summary>
        /// 启用/暂停附加创意 (MOD/sublink/pausestat).
        /// </summary>
        /// <param name="creativeids">comma-separated creative ids</param>
        /// <param name="pausestat">the new state: "0" enable, "1" pause</param>
        /// <returns>the creatives after the change; null on failure and when the platform
        /// changed nothing (an id is unknown).</returns>
        public TiveIdeaDataModel ModTiveIdeaStatus(string creativeids, string pausestat)
        {
            TiveIdeaDataModel model = DataRequest<TiveIdeaDataModel>("ModTiveIdeaStatus", new
            {
                creativeids = IdList(creativeids),
                pausestat = pausestat ?? ""
            });
            return model != null && model.status == "200" ? model : null;
        }

        /// <summary>
        /// 删除附加创意 (DEL/sublink).
        /// </summary>
        /// <param name="creativeids">comma-separated creative ids</param>
        /// <returns>status "200" all deleted, "500" some id was unknown (the others are
        /// deleted); null on failure.</returns>
        public DelSuccessModel DelTiveIdea(string creativeids)
        {
            return DataRequest<DelSuccessModel>("DelTiveIdea", new { creativeids = IdList(creativeids) });
        }

        #endregion

        #region 监控文件夹

        /// <summary>
        /// 账户的监控文件夹 (GET/folder).
        /// </summary>
        public FolderRightModel GetFolderRightModel()
        {
            return DataRequest<FolderRightModel>("GetFolderRightModel", new { });
        }

        /// <summary>
        /// 监控文件夹中的关键词 (GET/folderword).
        /// </summary>
        public FolderKeywordModel GetListFolderWordInfo(string folderid)
        {
            return DataRequest<FolderKeywordModel>("GetListFolderWordInfo", new { folderid = folderid ?? "" });
        }

        /// <summary>
        /// 新建监控文件夹 (ADD/folder).
        /// </summary>
        /// <param name="foldername">the name; the caller's \" escapes are undone</param>
        /// <param name="withwords">"true" to put the keywords winfoids in the new folder,
        /// "false" for an empty folder</param>
        /// <param name="winfoids">comma-separated keyword ids, used with withwords "true"</param>
        /// <returns>status "200" with data {"folderId": N} as text; "400" with errorCode
        /// (message "fold name is exist"); null on failure.</returns>
        public DelSuccessModel AddMonifolder(string foldername, string withwords, string winfoids)
        {
            return DataRequest<DelSuccessModel>("AddMonifolder", new
            {
                foldername = Unescape(foldername),
                withwords = withwords ?? "",
                winfoids = IdList(winfoids)
            });
        }

        #endregion

        #region 工具

        /// <summary>
        /// 智能提词 (GET/nikon): keywords recommended for the account.
        /// </summary>
        /// <param name="type">"501" 热搜词, "502" 潜力词, "504" 行业词, "604" 质优词, "505" words
        /// related to keyword</param>
        /// <param name="keyword">the search word for "505"; "" otherwise</param>
        public NiKonDetail GetNiKonList(string type, string keyword)
        {
            return DataRequest<NiKonDetail>("GetNiKonList", new
            {
                type = type ?? "",
                keyword = keyword ?? ""
            });
        }

        /// <summary>
        /// 批量添加推荐关键词 (ADD/recmword), each to the plan and unit given with it.
        /// </summary>
        /// <param name="type">the recommendation type the words come from</param>
        /// <param name="words">{"planid":..,"unitid":..,"planname":..,"unitname":..,"wmatch":..,
        /// "bid":..,"showword":..,"wordid":..,"idx":N},... as frmIntelligentCueing builds it</param>
        /// <returns>the added words in data and one error per refused word; null on failure.</returns>
        public AddBatchwords AddBatchwordsList(string type, string words)
        {
            try
            {
                JArray list = JsonArray(words);
                if (list == null)
                {
                    Logger.Error("AddBatchwordsList: 关键词无法读取: " + words);
                    return null;
                }
                return DataRequest<AddBatchwords>("AddBatchwordsList", new
                {
                    type = type ?? "",
                    words = list
                });
            }
            catch (Exception ex)
            {
                Logger.Error("AddBatchwordsList", ex);
                return null;
            }
        }

        /// <summary>
        /// 估算工具 (GET/estimate): daily clicks and rank of each word at a bid in a region.
        /// </summary>
        /// <param name="words">the words, each in double quotes (inner quotes \"-escaped),
        /// comma-separated</param>
        /// <param name="maxbid">the highest bid per click</param>
        /// <param name="regionid">RegionInfo.ID; "0" = the whole country</param>
        /// <returns>status "200" with one entry per word; "400" with errorCode
        /// "code,field:description"; null on failure.</returns>
        public EstimateModel GetEstimateList(string words, string maxbid, string regionid)
        {
            try
            {
                JArray list = JsonArray(words);
                if (list == null)
                {
                    Logger.Error("GetEstimateList: 关键词无法读取: " + words);
                    return null;
                }
                return DataRequest<EstimateModel>("GetEstimateList", new
                {
                    words = list,
                    bid = Number(maxbid),
                    regionid = regionid ?? ""
                });
            }
            catch (Exception ex)
            {
                Logger.Error("GetEstimateList", ex);
                return null;
            }
        }

        /// <summary>
        /// 关键词工具 (GET/krword): words related to a seed word, with their daily searches.
        /// </summary>
        /// <param name="keyword">the seed word</param>
        /// <param name="regionid">RegionInfo.ID whose searches are counted; "0" = the whole
        /// country</param>
        public KeyWordsTools GetKeyWordsTools(string keyword, string regionid)
        {
            return DataRequest<KeyWordsTools>("GetKeyWordsTools", new
            {
                keyword = keyword ?? "",
                regionid = regionid ?? ""
            });
        }

        #endregion

        #region 请求

        /// <summary>
        /// An entry of BaiduUrlConfig.xml, kept once read.
        /// </summary>
        private UrlConfigModel GetConfig(string name)
        {
            UrlConfigModel cfg;
            if (_urls.TryGetValue(name, out cfg))
            {
                return cfg;
            }
            cfg = XmlHelper.GetUrl(name);
            if (cfg == null || string.IsNullOrEmpty(cfg.Url))
            {
                Logger.Error("BaiduUrlConfig.xml 中没有地址: " + name);
                return null;
            }
            cfg.Url = cfg.Url.Trim();
            _urls[name] = cfg;
            return cfg;
        }

        /// <summary>
        /// Sends the request of an entry: POST with the filled params as the form body, or GET
        /// with them as the query. Returns the reply text, "" when there was none.
        /// </summary>
        private string Send(string name, IDictionary<string, string> values)
        {
            UrlConfigModel cfg = GetConfig(name);
            if (cfg == null)
            {
                return "";
            }
            values = values ?? new Dictionary<string, string>();
            if (!values.ContainsKey("userid"))
            {
                values["userid"] = UserInfo.LOGINUID;
            }
            string body = Fill(cfg.Params, values);
            string referer = Fill(cfg.Referer, values);
            string encoding = string.IsNullOrEmpty(cfg.Encoding) ? "UTF-8" : cfg.Encoding;
            lock (_httpLock)
            {
                if (string.Equals(cfg.Type, "POST", StringComparison.OrdinalIgnoreCase))
                {
                    // The body is URL-encoded here already, so HttpHelper sends it unchanged.
                    return _http.PostData(cfg.Url, body, referer, encoding, "", cfg.GZip, true).ToString();
                }
                return _http.GetPage(AppendQuery(cfg.Url, body), referer, cfg.GZip, encoding).ToString();
            }
        }

        /// <summary>
        /// A data request: path, userid, token and the arguments as JSON, the reply parsed into T.
        /// </summary>
        private T DataRequest<T>(string name, object args) where T : class
        {
            try
            {
                UrlConfigModel cfg = GetConfig(name);
                if (cfg == null)
                {
                    return null;
                }
                string text = Send(name, new Dictionary<string, string>
                {
                    { "path", cfg.Path },
                    { "userid", UserInfo.LOGINUID },
                    { "token", UserInfo.Token },
                    { "params", JsonConvert.SerializeObject(args) }
                });
                return Parse<T>(name, text);
            }
            catch (Exception ex)
            {
                Logger.Error(name, ex);
                return null;
            }
        }

        /// <summary>
        /// A list request: the rows of data.listData, or null unless the status is "200".
        /// </summary>
        private List<T> MaterialList<T>(string name, object args)
        {
            MaterialListModel<T> model = DataRequest<MaterialListModel<T>>(name, args);
            if (model == null || model.status != "200")
            {
                return null;
            }
            return model.data == null || model.data.listData == null ? new List<T>() : model.data.listData;
        }

        private static T Parse<T>(string name, string text) where T : class
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                Logger.Error(name + ": 推广后台无应答");
                return null;
            }
            try
            {
                T model = JsonConvert.DeserializeObject<T>(text);
                ObjectFieldsAsText(model);
                return model;
            }
            catch (Exception ex)
            {
                Logger.Error(name + ": 应答无法读取: " + (text.Length > 500 ? text.Substring(0, 500) : text), ex);
                return null;
            }
        }

        /// <summary>
        /// The callers read the object-typed fields of a reply (data, error, errorCode) with
        /// ToString and cut that text by position, e.g. AddUnit drops the last three characters
        /// ("\r\n}") after the unit id. A JSON object or array there is therefore handed over as
        /// Json.NET's indented text with "\r\n" line ends, as on Windows, whatever the platform's
        /// own line end (mono writes "\n").
        /// </summary>
        private static void ObjectFieldsAsText(object model)
        {
            if (model == null)
            {
                return;
            }
            foreach (PropertyInfo p in model.GetType().GetProperties())
            {
                if (p.PropertyType != typeof(object) || !p.CanRead || !p.CanWrite)
                {
                    continue;
                }
                var token = p.GetValue(model, null) as JContainer;
                if (token != null)
                {
                    string text = token.ToString(Formatting.Indented).Replace("\r\n", "\n").Replace("\n", "\r\n");
                    p.SetValue(model, text, null);
                }
            }
        }

        /// <summary>
        /// Reads a login reply {"errno":N,"msg":"..."} into the codes Login and PwdProtection return.
        /// </summary>
        private static string LoginResult(string name, string text)
        {
            LoginResultModel result = Parse<LoginResultModel>(name, text);
            if (result == null)
            {
                return NetworkFailed;
            }
            if (result.errno == 0)
            {
                // HttpHelper takes the token from the reply's cookies.
                if (string.IsNullOrEmpty(UserInfo.Token))
                {
                    Logger.Error(name + ": 应答成功但没有 __cas__st__3");
                    return NoToken;
                }
                return "0";
            }
            if (result.errno == 6)
            {
                return "6";
            }
            return string.IsNullOrEmpty(result.msg) ? "登录失败（错误码 " + result.errno + "）" : result.msg;
        }

        /// <summary>
        /// Replaces each {name} of a template with the URL-encoded value.
        /// </summary>
        private static string Fill(string template, IDictionary<string, string> values)
        {
            if (string.IsNullOrEmpty(template))
            {
                return "";
            }
            var sb = new StringBuilder(template);
            foreach (var kv in values)
            {
                sb.Replace("{" + kv.Key + "}", Uri.EscapeDataString(kv.Value ?? ""));
            }
            return sb.ToString();
        }

        private static string AppendQuery(string url, string query)
        {
            if (string.IsNullOrEmpty(query))
            {
                return url;
            }
            return url + (url.Contains("?") ? "&" : "?") + query;
        }

        #endregion

        #region 参数

        /// <summary>
        /// The callers hand over text with its quotes escaped as \"; the arguments are
        /// serialised here, so those escapes are undone first.
        /// </summary>
        private static string Unescape(string text)
        {
            return text == null ? "" : text.Replace("\\\"", "\"");
        }

        /// <summary>
        /// A comma-separated id list, ids bare or in quotes, empty entries dropped:
        /// "\"1\",\"2\"," gives ["1","2"].
        /// </summary>
        private static List<string> IdList(string csv)
        {
            if (string.IsNullOrEmpty(csv))
            {
                return new List<string>();
            }
            return csv.Split(',')
                .Select(x => x.Trim().Trim('"').Trim())
                .Where(x => x.Length > 0)
                .ToList();
        }

        /// <summary>
        /// A comma-joined run of JSON values without the brackets, read as an array; null when
        /// it is not JSON.
        /// </summary>
        private static JArray JsonArray(string items)
        {
            if (string.IsNullOrWhiteSpace(items))
            {
                return new JArray();
            }
            try
            {
                return JArray.Parse("[" + items.Trim().TrimEnd(',') + "]");
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// AddKeyword's {"0":"kw0","1":"kw1"} as the list of words in their line order; null
        /// when it is not JSON. An object cut short (no closing brace) is closed first.
        /// </summary>
        private static List<string> WordObject(string words)
        {
            if (string.IsNullOrWhiteSpace(words))
            {
                return new List<string>();
            }
            string text = words.Trim();
            if (!text.EndsWith("}", StringComparison.Ordinal))
            {
                text = text.TrimEnd(',') + "}";
            }
            try
            {
                JObject obj = JObject.Parse(text);
                return obj.Properties().Select(p => (string)p.Value).Where(w => !string.IsNullOrEmpty(w)).ToList();
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// AddOrModAppendIdea's links, decoded: [{"title":"...","url":"...","index":N}, ...].
        /// </summary>
        private static List<object> SublinkContent(string content)
        {
            JArray items = JsonArray(content);
            if (items == null)
            {
                throw new FormatException("附加创意内容无法读取");
            }
            var list = new List<object>();
            foreach (JToken item in items)
            {
                string title = (string)item["title"] ?? "";
                list.Add(new
                {
                    title = Uri.UnescapeDataString(title).Replace("\\\"", "\""),
                    url = ((string)item["url"] ?? "").Trim(),
                    index = item["index"] == null ? 0 : (int)item["index"]
                });
            }
            return list;
        }

        /// <summary>
        /// A money amount typed in the local culture, sent with '.' as the decimal point.
        /// </summary>
        private static string Number(string value)
        {
            decimal d;
            if (!string.IsNullOrEmpty(value) && decimal.TryParse(value.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out d))
            {
                return d.ToString(CultureInfo.InvariantCulture);
            }
            return (value ?? "").Trim();
        }

        #endregion
    }
}
