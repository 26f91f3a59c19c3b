using System.Collections.Generic;

namespace BdCore.Model
{
    /// <summary>
    /// The data part of FolderRightModel.
    /// </summary>
    public class FolderRightData
    {
        public List<FolderRightItem> listdata { get; set; }
    }
}
