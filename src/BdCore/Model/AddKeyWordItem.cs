namespace BdCore.Model
{
    /// <summary>
    /// One added keyword.
    /// </summary>
    public class AddKeyWordItem
    {
        public string showword { get; set; }

        /// <summary>
        /// The new keyword's id (WordInfo.winfoid).
        /// </summary>
        public string winfoid { get; set; }

        /// <summary>
        /// The id of the word itself (WordInfo.wordid).
        /// </summary>
        public string wordid { get; set; }
    }
}
