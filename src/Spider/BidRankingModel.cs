namespace BaiduHelperV2.Spider
{
    /// <summary>
    /// One ad seen on the results page of a keyword.
    /// </summary>
    public class BidRankingModel
    {
        /// <summary>
        /// The ad's display host, lower case, e.g. "www.example.com".
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// "左": at the top of the results; "右": in the side column.
        /// </summary>
        public string LeftOrRight { get; set; }

        /// <summary>
        /// Position within its column, from 1.
        /// </summary>
        public int Num { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The ad carries the "推广" mark of a bid-ranked listing (竞价排名).
        /// </summary>
        public bool Branking { get; set; }
    }
}
