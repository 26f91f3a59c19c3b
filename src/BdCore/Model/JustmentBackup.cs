using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// A pricing plan: per period (morning, afternoon, night) and column (left, right) the target
    /// rank and the price ceiling. Keywords point at it through WordInfo.ProgramId.
    /// </summary>
    [Table("JustmentBackup")]
    public class JustmentBackup
    {
        /// <summary>
        /// The plan id, assigned on insert.
        /// </summary>
        [Key]
        public int ProgramId { get; set; }
        public int Userid { get; set; }

        /// <summary>
        /// Target ranks: 1..N a position, 13 = 1-3, 15 = 1-5, 35 = 3-5, 68 = 6-8, 0 = no rank.
        /// </summary>
        public int MorningLeftRank { get; set; }
        public int MorningRightRank { get; set; }
        public int AfternoonLeftRank { get; set; }
        public int AfternoonRightRank { get; set; }
        public int NightLeftRank { get; set; }
        public int NightRightRank { get; set; }

        /// <summary>
        /// Price ceilings; 1000 = no limit.
        /// </summary>
        public double MorningLeftHighPrice { get; set; }
        public double MorningRightHighPrice { get; set; }
        public double AfternoonLeftHighPrice { get; set; }
        public double AfternoonRightHighPrice { get; set; }
        public double NightLeftHighPrice { get; set; }
        public double NightRightHighPrice { get; set; }

        /// <summary>
        /// Start and end hours of the periods.
        /// </summary>
        public int MorningStartTime { get; set; }
        public int MorningEndTime { get; set; }
        public int AfternoonStartTime { get; set; }
        public int AfternoonEndTime { get; set; }
        public int NightStartTime { get; set; }
        public int NightEndTime { get; set; }

        /// <summary>
        /// The region id to rank in ("" when Autoregion is 1: take the plan's or account's region).
        /// </summary>
        public string Region { get; set; }
        public int Autoregion { get; set; }

        /// <summary>
        /// What to do when the ceiling is reached: 0 设为最大价, 1 恢复原价.
        /// </summary>
        public int ExceedHighPrice { get; set; }
    }
}
