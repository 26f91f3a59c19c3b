using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// A named group of keywords (分组管理) of one user.
    /// </summary>
    [Table("JustmentGroup")]
    public class JustmentGroup
    {
        /// <summary>
        /// The group id, assigned on insert.
        /// </summary>
        [Key]
        public long GroupId { get; set; }
        public string GroupName { get; set; }
        public int KeywordCount { get; set; }
        public DateTime CreateTime { get; set; }
        public int Userid { get; set; }
    }
}
