using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// One bid change made by the pricing run (调价日志).
    /// </summary>
    [Table("AdjustmentHistoryLog")]
    public class AdjustmentHistoryLog
    {
        public string winfoid { get; set; }
        public string showword { get; set; }

        /// <summary>
        /// The bid set, as in WordInfo.bid.
        /// </summary>
        public string bid { get; set; }
        public DateTime justtime { get; set; }
        public int Userid { get; set; }
    }
}
