using System;

namespace BdCore.Model
{
    /// <summary>
    /// A row of the smart-pricing grid: a WordInfo row joined with its JustmentBackup pricing
    /// plan (SmartPricingUc's keyword query), plus the display texts and the state of the
    /// current pricing run. Not a table.
    /// </summary>
    public class WordAndJustment
    {
        public string winfoid { get; set; }
        public string wordid { get; set; }
        public string showword { get; set; }
        public int? Userid { get; set; }
        public string planid { get; set; }
        public string planname { get; set; }
        public string unitid { get; set; }
        public string unitname { get; set; }

        /// <summary>
        /// Match type code (15, 31, 63) and its text (广泛, 短语, 精确).
        /// </summary>
        public string wmatch { get; set; }
        public string newwmatch { get; set; }

        /// <summary>
        /// The stored bid, the unit bid, and the bid in force (bid, or the unit bid when empty).
        /// </summary>
        public string bid { get; set; }
        public string unitbid { get; set; }
        public string newbid { get; set; }

        /// <summary>
        /// Status code as in WordInfo.wordstat, and its text.
        /// </summary>
        public string wordstat { get; set; }
        public string newwordstat { get; set; }

        /// <summary>
        /// Quality star code as in WordInfo.showqstat, and its text.
        /// </summary>
        public string showqstat { get; set; }
        public string newshowqstat { get; set; }
        public string pausestat { get; set; }
        public string activestat { get; set; }
        public string wurl { get; set; }
        public string clks { get; set; }
        public string paysum { get; set; }
        public string avgprice { get; set; }
        public DateTime? Updatetime { get; set; }

        /// <summary>
        /// The rank now ("无" when not ranked), the rank before, and 左 or 右 for the column shown in.
        /// </summary>
        public string NowRank { get; set; }
        public int? Historyrank { get; set; }
        public string Leftorright { get; set; }
        public string Uprank { get; set; }
        public string Downrank { get; set; }

        /// <summary>
        /// The bid before and the bid of the last adjustment; Oldprice1 and Historyprice1 fall
        /// back to the unit bid when 0 or NULL.
        /// </summary>
        public double? Oldprice { get; set; }
        public double? Oldprice1 { get; set; }
        public double? Historyprice { get; set; }
        public double? Historyprice1 { get; set; }

        /// <summary>
        /// The pricing run's state text for this word, e.g. 等待调价, 调价成功, 状态无效.
        /// </summary>
        public string pricingState { get; set; }

        /// <summary>
        /// The plan as text, e.g. "上午左1 | 5元 - 右2 | 不限价 - 下午左…"; NULL when the word has no plan.
        /// </summary>
        public string juestmentTactics { get; set; }

        /// <summary>
        /// The plan's ProgramId; 0 when the word has no plan.
        /// </summary>
        public int ProgramId1 { get; set; }
        public int Userid1 { get; set; }

        /// <summary>
        /// Target ranks of the plan per period and column: 1..8 a position, 13 = 1-3, 15 = 1-5,
        /// 35 = 3-5, 68 = 6-8, 0 = no rank.
        /// </summary>
        public int? MorningLeftRank { get; set; }
        public int? MorningRightRank { get; set; }
        public int? AfternoonLeftRank { get; set; }
        public int? AfternoonRightRank { get; set; }
        public int? NightLeftRank { get; set; }
        public int? NightRightRank { get; set; }

        /// <summary>
        /// Price ceilings of the plan per period and column; 1000 = no limit.
        /// </summary>
        public double? MorningLeftHighPrice { get; set; }
        public double? MorningRightHighPrice { get; set; }
        public double? AfternoonLeftHighPrice { get; set; }
        public double? AfternoonRightHighPrice { get; set; }
        public double? NightLeftHighPrice { get; set; }
        public double? NightRightHighPrice { get; set; }

        /// <summary>
        /// Start and end hours of the plan's periods.
        /// </summary>
        public int? MorningStartTime { get; set; }
        public int? MorningEndTime { get; set; }
        public int? AfternoonStartTime { get; set; }
        public int? AfternoonEndTime { get; set; }
        public int? NightStartTime { get; set; }
        public int? NightEndTime { get; set; }

        /// <summary>
        /// The plan's region id ("0" = detect from this machine's IP), and 1 when the region
        /// comes from the plan or account instead.
        /// </summary>
        public string Region { get; set; }
        public int Autoregion { get; set; }

        /// <summary>
        /// What to do when the ceiling is reached: 0 设为最大价, 1 恢复原价.
        /// </summary>
        public int ExceedHighPrice { get; set; }
    }
}
