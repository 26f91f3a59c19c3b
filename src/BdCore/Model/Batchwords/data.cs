namespace BdCore.Model.Batchwords
{
    /// <summary>
    /// One added keyword.
    /// </summary>
    public class data
    {
        public string showword { get; set; }

        /// <summary>
        /// The keyword's bid as added.
        /// </summary>
        public string bid { get; set; }

        /// <summary>
        /// The new keyword's id (WordInfo.winfoid).
        /// </summary>
        public string winfoid { get; set; }
        public string wordid { get; set; }
    }
}
