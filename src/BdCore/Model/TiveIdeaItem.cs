using System.Collections.Generic;

namespace BdCore.Model
{
    /// <summary>
    /// One sublink creative with its unit, state, statistics and links. Numbers come as text
    /// with '.' as the decimal point.
    /// </summary>
    public class TiveIdeaItem
    {
        public string creativeid { get; set; }
        public string planid { get; set; }
        public string planname { get; set; }
        public string unitid { get; set; }
        public string unitname { get; set; }

        /// <summary>
        /// "0" enabled, "1" paused.
        /// </summary>
        public string pausestat { get; set; }

        /// <summary>
        /// 0 有效, 1 暂停推广, 2 不宜推广, 5 审核中.
        /// </summary>
        public string stat { get; set; }
        public string clks { get; set; }
        public string shows { get; set; }
        public string paysum { get; set; }
        public string showpay { get; set; }
        public string avgprice { get; set; }

        /// <summary>
        /// Click rate as a fraction, e.g. "0.0345".
        /// </summary>
        public string clkrate { get; set; }

        /// <summary>
        /// The links, 3 to 5, in their index order.
        /// </summary>
        public List<TiveIdeaContent> content { get; set; }
    }
}
