using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// One keyword in a keyword group: links JustmentGroup.GroupId to WordInfo.winfoid.
    /// </summary>
    [Table("JustmentGroupDetails")]
    public class JustmentGroupDetails
    {
        public long GroupId { get; set; }
        public string Winfoid { get; set; }
        public int Userid { get; set; }
    }
}
