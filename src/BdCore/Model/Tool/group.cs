using System.Collections.Generic;

namespace BdCore.Model.Tool
{
    /// <summary>
    /// A group of related words.
    /// </summary>
    public class group
    {
        public List<resultitem> resultitem { get; set; }
    }
}
