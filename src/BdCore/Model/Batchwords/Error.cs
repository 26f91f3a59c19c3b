namespace BdCore.Model.Batchwords
{
    /// <summary>
    /// Why one keyword was not added.
    /// </summary>
    public class Error
    {
        /// <summary>
        /// "reason=showword"; the window takes the text after the first '=' as the keyword.
        /// </summary>
        public string message { get; set; }
    }
}
