namespace BaiduHelperV2.Spider
{
    /// <summary>
    /// One ad on the live results page of a keyword (推广实况).
    /// </summary>
    public class PlanAlwaysSituationModel
    {
        /// <summary>
        /// The ad's display host, lower case, e.g. "www.example.com".
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// "左": at the top of the results; "右": in the side column.
        /// </summary>
        public string leftorright { get; set; }

        /// <summary>
        /// Position within its column, from 1.
        /// </summary>
        public int num { get; set; }
    }
}
