using System;
using System.Collections.Generic;
using System.Linq;
using BaiduHelperV2.Http;
using log4net;
using Newtonsoft.Json.Linq;

namespace BaiduHelperV2.Spider
{
    /// <summary>
    /// The ads ranked for a keyword on the live results page, and where this machine is.
    /// </summary>
    public class BidBranking
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BidBranking));
        private readonly HttpHelper _http = new HttpHelper();

        /// <summary>
        /// IP-location service: the caller's public IP and where it is.
        /// </summary>
        private const string IpLocationUrl = "http://ip.taobao.com/service/getIpInfo.php?ip=myip";

        /// <summary>
        /// 获取关键词在搜索结果页上的推广排名（全国），左侧在前，按页面顺序
        /// </summary>
        /// <returns>null when the page could not be read; empty when it shows no ad.</returns>
        public List<BidRankingModel> GetListBidBranking(string keyword)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(keyword))
                {
                    return null;
                }
                string url = SearchResultPage.BuildUrl(keyword, 0, "0");
                string html = _http.GetPage(url).ToString();
                List<SearchAd> ads = SearchResultPage.ReadAds(html);
                if (ads == null)
                {
                    Logger.Error("推广排名页面读取失败: " + url);
                    return null;
                }
                return ads.Select(ad => new BidRankingModel
                {
                    Url = ad.Url,
                    LeftOrRight = ad.Side,
                    Num = ad.Num,
                    Title = ad.Title,
                    Branking = ad.Marked
                }).ToList();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取本机公网IP及所在地区
        /// </summary>
        /// <returns>[0] the place, e.g. "中国广东省深圳市"; [1] the IP. Empty on failure.</returns>
        public List<string> GetIPandAddress()
        {
            var list = new List<string>();
            try
            {
                string reply = _http.GetPage(IpLocationUrl).ToString();
                if (string.IsNullOrWhiteSpace(reply))
                {
                    Logger.Error("IP所在地查询失败: " + IpLocationUrl);
                    return list;
                }
                JObject json = JObject.Parse(reply);
                JObject data = json["data"] as JObject;
                if ((string)json["code"] != "0" || data == null)
                {
                    Logger.Error("IP所在地查询失败: " + reply);
                    return list;
                }
                list.Add(string.Concat((string)data["country"], (string)data["region"], (string)data["city"]));
                list.Add((string)data["ip"] ?? "");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return list;
        }
    }
}
