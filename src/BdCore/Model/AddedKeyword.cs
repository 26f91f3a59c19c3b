using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// A keyword paused for malicious clicks, waiting to be enabled again.
    /// </summary>
    [Table("AddedKeyword")]
    public class AddedKeyword
    {
        /// <summary>
        /// The keyword's WordInfo.winfoid.
        /// </summary>
        [Key]
        public string Keywordid { get; set; }
        public string ShowWord { get; set; }

        /// <summary>
        /// When the keyword is to be enabled again.
        /// </summary>
        public DateTime StartDate { get; set; }
    }
}
