using System.Collections.Generic;

namespace BdCore.Model
{
    /// <summary>
    /// Reply of ADD/word: the keywords that were added.
    /// </summary>
    public class AddKeyWorkModel
    {
        /// <summary>
        /// "200" all added, "300" some refused, "400" none added.
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// The added keywords; empty when none was added.
        /// </summary>
        public List<AddKeyWordItem> data { get; set; }
        public object errorCode { get; set; }
    }
}
