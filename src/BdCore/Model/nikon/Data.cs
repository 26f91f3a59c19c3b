namespace BdCore.Model.nikon
{
    /// <summary>
    /// A recommended keyword with the bid, match type, plan and unit it is recommended for.
    /// The grid edits recmbid, recmwmatch and the plan and unit in place.
    /// </summary>
    public class Data
    {
        public string showword { get; set; }

        /// <summary>
        /// The id of the word itself.
        /// </summary>
        public string wordid { get; set; }

        /// <summary>
        /// Daily searches.
        /// </summary>
        public string dailypv { get; set; }

        /// <summary>
        /// Competition (number of advertisers bidding on the word).
        /// </summary>
        public string kwc { get; set; }
        public string recmbid { get; set; }

        /// <summary>
        /// Sent as 15, 31 or 63; the window turns it into 广泛, 短语 or 精确.
        /// </summary>
        public string recmwmatch { get; set; }
        public string recmplanid { get; set; }
        public string recmplanname { get; set; }
        public string recmunitid { get; set; }
        public string recmunitname { get; set; }
    }
}
