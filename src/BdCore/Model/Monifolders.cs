using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// A monitor folder (监控文件夹) of the ad account, with its statistics.
    /// </summary>
    [Table("Monifolders")]
    public class Monifolders
    {
        /// <summary>
        /// The platform's folder id.
        /// </summary>
        [Key]
        public string Folderid { get; set; }
        public string Foldername { get; set; }
        public int Fstat { get; set; }

        /// <summary>
        /// Number of keywords in the folder.
        /// </summary>
        public int Moniwordcount { get; set; }
        public int Clks { get; set; }
        public int Shows { get; set; }
        public decimal Paysum { get; set; }
        public int Userid { get; set; }
    }
}
