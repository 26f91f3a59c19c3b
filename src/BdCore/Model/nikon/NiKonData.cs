using System.Collections.Generic;

namespace BdCore.Model.nikon
{
    /// <summary>
    /// The data part of NiKonDetail.
    /// </summary>
    public class NiKonData
    {
        public List<detailresitems> detailresitems { get; set; }
    }
}
