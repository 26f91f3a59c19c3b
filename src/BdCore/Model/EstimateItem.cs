namespace BdCore.Model
{
    /// <summary>
    /// The estimate of one keyword at the given bid and region.
    /// </summary>
    public class EstimateItem
    {
        public string keyword { get; set; }

        /// <summary>
        /// "0" estimated; any other value means no estimate for this word.
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// Daily clicks, low and high.
        /// </summary>
        public string dayclk_low { get; set; }
        public string dayclk_high { get; set; }

        /// <summary>
        /// Likely rank of the ad, best and worst.
        /// </summary>
        public string rank_low { get; set; }
        public string rank_high { get; set; }

        /// <summary>
        /// Daily search level: 高, 中 or 低.
        /// </summary>
        public string daypv_level { get; set; }

        /// <summary>
        /// Share of the searches the ad would show in, e.g. "80%".
        /// </summary>
        public string showbar_length { get; set; }
    }
}
