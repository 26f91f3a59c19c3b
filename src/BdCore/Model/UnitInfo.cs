using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// A promotion unit (推广单元) of a plan, with its bid and statistics.
    /// </summary>
    [Table("UnitInfo")]
    public class UnitInfo
    {
        /// <summary>
        /// The platform's unit id.
        /// </summary>
        [Key]
        public string unitid { get; set; }
        public string unitname { get; set; }
        public string planid { get; set; }
        public string planname { get; set; }
        public int userid { get; set; }

        /// <summary>
        /// Unit status; 0 = active.
        /// </summary>
        public int unitstat { get; set; }

        /// <summary>
        /// 0 running, 1 paused.
        /// </summary>
        public int pausestat { get; set; }

        /// <summary>
        /// The unit bid, used by keywords without a bid of their own.
        /// </summary>
        public decimal unitbid { get; set; }
        public string allnegativecnt { get; set; }
        public string extbind { get; set; }
        public string phonetrans { get; set; }
        public string trans { get; set; }
        public int clks { get; set; }
        public string shows { get; set; }
        public string showpay { get; set; }
        public string clkrate { get; set; }
        public decimal avgprice { get; set; }
        public decimal paysum { get; set; }
    }
}
