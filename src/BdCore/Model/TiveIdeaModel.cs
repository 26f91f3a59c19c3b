namespace BdCore.Model
{
    /// <summary>
    /// Reply of GET/sublink: every sublink creative (附加创意/蹊径子链) of the account.
    /// </summary>
    public class TiveIdeaModel
    {
        /// <summary>
        /// "200" when read.
        /// </summary>
        public string status { get; set; }
        public TiveIdeaData data { get; set; }
    }
}
