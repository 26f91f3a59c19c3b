using System;
using System.Collections.Generic;
using System.Linq;
using BaiduHelperV2.Http;
using log4net;

namespace BaiduHelperV2.Spider
{
    /// <summary>
    /// 推广实况: the ads the search engine shows for a keyword in a region.
    /// </summary>
    public class PlanAlwaysSituation
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PlanAlwaysSituation));
        private readonly HttpHelper _http = new HttpHelper();

        /// <summary>
        /// 获取关键词在某地区的左侧（顶部）和右侧推广，按页面顺序
        /// </summary>
        /// <param name="keyword">the keyword as searched</param>
        /// <param name="regionId">RegionInfo ID; "0" or blank for the whole country</param>
        /// <param name="pageIndex">results page, 0 for the first</param>
        /// <param name="isgzip">ask for a gzip-compressed reply</param>
        /// <returns>Never null: empty when the page could not be read or shows no ad.</returns>
        public List<PlanAlwaysSituationModel> GetListPlanAlwaysSituationlr(string keyword, string regionId, int pageIndex, bool isgzip)
        {
            var list = new List<PlanAlwaysSituationModel>();
            try
            {
                if (string.IsNullOrWhiteSpace(keyword))
                {
                    return list;
                }
                string url = SearchResultPage.BuildUrl(keyword, pageIndex, regionId);
                string html = _http.GetPage(url, isgzip).ToString();
                List<SearchAd> ads = SearchResultPage.ReadAds(html);
                if (ads == null)
                {
                    Logger.Error("推广实况页面读取失败: " + url);
                    return list;
                }
                list.AddRange(ads.Select(ad => new PlanAlwaysSituationModel
                {
                    url = ad.Url,
                    leftorright = ad.Side,
                    num = ad.Num
                }));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return list;
        }
    }
}
