using System.Collections.Generic;

namespace BdCore.Model.Tool
{
    /// <summary>
    /// The data part of KeyWordsTools.
    /// </summary>
    public class KeyWordsToolsData
    {
        public List<group> group { get; set; }
    }
}
