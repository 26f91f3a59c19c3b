namespace BdCore.Model
{
    /// <summary>
    /// Reply of GET/folderword: the keywords of one monitor folder.
    /// </summary>
    public class FolderKeywordModel
    {
        /// <summary>
        /// "200" when read.
        /// </summary>
        public string status { get; set; }
        public FolderKeywordData data { get; set; }
    }
}
