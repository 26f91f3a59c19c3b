using System.Collections.Generic;

namespace BdCore.Model
{
    /// <summary>
    /// Reply of GET/childrennodes: the plans of the account, or the units of one plan, each with
    /// the number of its children.
    /// </summary>
    public class Childrennodes
    {
        /// <summary>
        /// "200" when read.
        /// </summary>
        public string status { get; set; }
        public List<ChildrenNode> data { get; set; }
    }
}
