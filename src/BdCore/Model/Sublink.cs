using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// An additional creative (附加创意, 蹊跷子链) of a unit: up to five title and URL links.
    /// </summary>
    [Table("Sublink")]
    public class Sublink
    {
        /// <summary>
        /// The platform's creative id.
        /// </summary>
        [Key]
        public string Creativeid { get; set; }
        public int Userid { get; set; }
        public string Planid { get; set; }
        public string Planname { get; set; }
        public string Unitid { get; set; }
        public string Unitname { get; set; }
        public string Title1 { get; set; }
        public string Url1 { get; set; }
        public string Title2 { get; set; }
        public string Url2 { get; set; }
        public string Title3 { get; set; }
        public string Url3 { get; set; }
        public string Title4 { get; set; }
        public string Url4 { get; set; }
        public string Title5 { get; set; }
        public string Url5 { get; set; }

        /// <summary>
        /// 0 enabled, 1 paused.
        /// </summary>
        public int Pausestat { get; set; }

        /// <summary>
        /// Status: 0 有效, 1 暂停推广, 2 不宜推广, 5 审核中.
        /// </summary>
        public int Stat { get; set; }
        public int Clks { get; set; }
        public int Shows { get; set; }
        public decimal Avgprice { get; set; }
        public decimal Showpay { get; set; }
        public decimal Paysum { get; set; }
        public decimal Clkrate { get; set; }
    }
}
