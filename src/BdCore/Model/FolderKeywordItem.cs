namespace BdCore.Model
{
    /// <summary>
    /// One keyword of a monitor folder.
    /// </summary>
    public class FolderKeywordItem
    {
        /// <summary>
        /// The keyword's WordInfo.winfoid.
        /// </summary>
        public string winfoid { get; set; }
        public string showword { get; set; }
    }
}
