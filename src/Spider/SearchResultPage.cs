using System;
using System.Collections.Generic;
using HtmlAgilityPack;

namespace BaiduHelperV2.Spider
{
    /// <summary>
    /// One ad read from the search-results page.
    /// </summary>
    internal class SearchAd
    {
        /// <summary>"左" for the ads at the top of the results, "右" for the side column.</summary>
        public string Side { get; set; }
        /// <summary>Position within its column, from 1.</summary>
        public int Num { get; set; }
        public string Title { get; set; }
        /// <summary>The display host as shown under the ad, e.g. "www.example.com".</summary>
        public string Url { get; set; }
        /// <summary>The ad carries the "推广" mark of a bid-ranked listing.</summary>
        public bool Marked { get; set; }
    }

    /// <summary>
    /// The search engine's live results page for a keyword (推广实况): its address and the ads it
    /// shows. Shared by PlanAlwaysSituation and BidBranking.
    /// </summary>
    internal static class SearchResultPage
    {
        /// <summary>
        /// wd = keyword (UTF-8, percent-encoded), pn = offset of the first result (10 a page),
        /// area = region ID of RegionInfo, "0" for the whole country.
        /// </summary>
        private const string SearchUrl = "http://www.baidu.com/s?wd={0}&ie=utf-8&pn={1}&area={2}";

        public static string BuildUrl(string keyword, int pageIndex, string regionId)
        {
            string area = string.IsNullOrWhiteSpace(regionId) ? "0" : regionId.Trim();
            return string.Format(SearchUrl, Uri.EscapeDataString(keyword.Trim()), pageIndex * 10, Uri.EscapeDataString(area));
        }

        /// <summary>
        /// Reads the ads of a results page in page order: first those at the top of the left
        /// column, then those of the right column. Returns null when the text is not a results
        /// page (no content_left element), an empty list when the page shows no ad.
        /// </summary>
        public static List<SearchAd> ReadAds(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return null;
            }
            var doc = new HtmlDocument();
            doc.LoadHtml(html);
            HtmlNode left = doc.DocumentNode.SelectSingleNode("//div[@id='content_left']");
            if (left == null)
            {
                return null;
            }
            var ads = new List<SearchAd>();
            ReadColumn(left, "左", ads);
            HtmlNode right = doc.DocumentNode.SelectSingleNode("//div[@id='content_right']");
            if (right != null)
            {
                ReadColumn(right, "右", ads);
            }
            return ads;
        }

        private static void ReadColumn(HtmlNode column, string side, List<SearchAd> ads)
        {
            HtmlNodeCollection blocks = column.SelectNodes(".//div[contains(concat(' ', normalize-space(@class), ' '), ' result-ad ')]");
            if (blocks == null)
            {
                return;
            }
            int num = 0;
            foreach (HtmlNode block in blocks)
            {
                num++;
                HtmlNode title = block.SelectSingleNode(".//h3//a");
                HtmlNode showUrl = block.SelectSingleNode(".//span[contains(concat(' ', normalize-space(@class), ' '), ' c-showurl ')]");
                HtmlNode mark = block.SelectSingleNode(".//span[contains(concat(' ', normalize-space(@class), ' '), ' ec-tuiguang ')]");
                ads.Add(new SearchAd
                {
                    Side = side,
                    Num = num,
                    Title = title == null ? "" : HtmlEntity.DeEntitize(title.InnerText).Trim(),
                    Url = showUrl == null ? "" : ToHost(HtmlEntity.DeEntitize(showUrl.InnerText)),
                    Marked = mark != null
                });
            }
        }

        /// <summary>
        /// "http://www.Example.com/abc ..." gives "www.example.com".
        /// </summary>
        private static string ToHost(string text)
        {
            string host = text.Trim().ToLowerInvariant();
            if (host.StartsWith("http://"))
            {
                host = host.Substring(7);
            }
            else if (host.StartsWith("https://"))
            {
                host = host.Substring(8);
            }
            int end = host.IndexOfAny(new[] { '/', ' ', '\t', '\r', '\n', '\u00a0' });
            return end < 0 ? host : host.Substring(0, end);
        }
    }
}
