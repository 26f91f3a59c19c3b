using System.Collections.Generic;

namespace BdCore.Model
{
    /// <summary>
    /// The data part of FolderKeywordModel.
    /// </summary>
    public class FolderKeywordData
    {
        public List<FolderKeywordItem> listData { get; set; }
    }
}
