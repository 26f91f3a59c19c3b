using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// A creative (创意), the text ad of a unit, with its landing and display URLs.
    /// </summary>
    [Table("IdeaInfo")]
    public class IdeaInfo
    {
        /// <summary>
        /// The platform's creative id.
        /// </summary>
        [Key]
        public string ideaid { get; set; }
        public int Userid { get; set; }
        public string planid { get; set; }
        public string planname { get; set; }
        public string unitid { get; set; }
        public string unitname { get; set; }
        public string title { get; set; }
        public string desc1 { get; set; }
        public string desc2 { get; set; }

        /// <summary>
        /// Landing URL and display URL, and the same for mobile.
        /// </summary>
        public string url { get; set; }
        public string showurl { get; set; }
        public string miurl { get; set; }
        public string mshowurl { get; set; }

        /// <summary>
        /// Creative status; "0" = active.
        /// </summary>
        public string ideastat { get; set; }
    }
}
