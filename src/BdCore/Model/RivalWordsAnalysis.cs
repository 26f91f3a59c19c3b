using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// One keyword of a rival analysis (对手挖掘): a word expanded from a seed, and whether and
    /// where the rival's ad shows for it.
    /// </summary>
    [Table("RivalWordsAnalysis")]
    public class RivalWordsAnalysis
    {
        public string Keywords { get; set; }

        /// <summary>
        /// Search volume (pv) given by the keyword tool.
        /// </summary>
        public int Pv { get; set; }
        public string Url { get; set; }

        /// <summary>
        /// Column and position of the rival's ad, e.g. "左1"; "-" when not shown.
        /// </summary>
        public string Rank { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// "有推广" or "无推广".
        /// </summary>
        public string Spreadstate { get; set; }

        /// <summary>
        /// The seed keyword the word was expanded from.
        /// </summary>
        public string Expandwords { get; set; }
        public DateTime Createtime { get; set; }
        public int Userid { get; set; }
    }
}
