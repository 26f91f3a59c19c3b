using System.Collections.Generic;

namespace BdCore.Model
{
    /// <summary>
    /// The data part of TiveIdeaModel.
    /// </summary>
    public class TiveIdeaData
    {
        public List<TiveIdeaItem> listdata { get; set; }
    }
}
