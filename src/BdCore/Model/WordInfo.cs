using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// A keyword of the ad account, with its plan and unit, its statistics and the state of
    /// its bid adjustment.
    /// </summary>
    [Table("WordInfo")]
    public class WordInfo
    {
        /// <summary>
        /// The platform's keyword id.
        /// </summary>
        [Key]
        public string winfoid { get; set; }
        public string wordid { get; set; }
        public string showword { get; set; }
        public int Userid { get; set; }
        public string planid { get; set; }
        public string planname { get; set; }
        public string unitid { get; set; }
        public string unitname { get; set; }

        /// <summary>
        /// Match type: 15 广泛, 31 短语, 63 精确.
        /// </summary>
        public string wmatch { get; set; }

        /// <summary>
        /// The keyword's own bid; empty or NULL means the unit bid applies.
        /// </summary>
        public string bid { get; set; }
        public string unitbid { get; set; }

        /// <summary>
        /// Status: 0 有效, 1 暂停推广, 2 不宜推广, 3 搜索无效, 4 待激活, 5 审核中, 6 搜索量过低,
        /// 7 部分无效, 13 计算机搜索无效, 14 移动搜索无效.
        /// </summary>
        public string wordstat { get; set; }

        /// <summary>
        /// Quality stars: 11 一绿星, 12 一黄星, 13 一灰星, 21 二绿星, 23 二黄星, 30 三黄星.
        /// </summary>
        public string showqstat { get; set; }

        /// <summary>
        /// "0" enabled, "1" paused.
        /// </summary>
        public string pausestat { get; set; }
        public string activestat { get; set; }
        public string wurl { get; set; }
        public string clks { get; set; }
        public string shows { get; set; }
        public string paysum { get; set; }
        public string avgprice { get; set; }

        /// <summary>
        /// The JustmentBackup.ProgramId of the word's pricing plan; NULL when it has none.
        /// </summary>
        public int? ProgramId { get; set; }
        public string NowRank { get; set; }
        public int? Historyrank { get; set; }
        public decimal? Historyprice { get; set; }
        public decimal? Oldprice { get; set; }

        /// <summary>
        /// The site shown just above and just below this keyword's ad.
        /// </summary>
        public string Uprank { get; set; }
        public string Downrank { get; set; }
        public DateTime? Updatetime { get; set; }
    }
}
