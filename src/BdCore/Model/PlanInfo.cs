using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// A promotion plan (推广计划) of the ad account, with its settings and statistics.
    /// </summary>
    [Table("PlanInfo")]
    public class PlanInfo
    {
        /// <summary>
        /// The platform's plan id.
        /// </summary>
        [Key]
        public string planid { get; set; }
        public string planname { get; set; }
        public int userid { get; set; }

        /// <summary>
        /// Plan status; 0 = active.
        /// </summary>
        public int planstat { get; set; }

        /// <summary>
        /// 0 running, 1 paused.
        /// </summary>
        public int pausestat { get; set; }

        /// <summary>
        /// Daily budget; empty = no limit.
        /// </summary>
        public string wbudget { get; set; }

        /// <summary>
        /// Ad display: "1" 优选, "2" 轮替.
        /// </summary>
        public string showprob { get; set; }

        /// <summary>
        /// Search-intent targeting: "0" on, "1" off.
        /// </summary>
        public string qrstat1 { get; set; }

        /// <summary>
        /// The plan's region ids, comma-separated; empty = the account's regions.
        /// </summary>
        public string wregion { get; set; }
        public string allnegativecnt { get; set; }
        public int allipblackcnt { get; set; }
        public string deviceprefer { get; set; }
        public string phonetrans { get; set; }
        public string trans { get; set; }
        public int clks { get; set; }
        public string shows { get; set; }
        public string showpay { get; set; }
        public string clkrate { get; set; }
        public decimal avgprice { get; set; }
        public decimal paysum { get; set; }

        /// <summary>
        /// The sync state shown in the account sync dialog.
        /// </summary>
        public string synchrostatic { get; set; }
    }
}
