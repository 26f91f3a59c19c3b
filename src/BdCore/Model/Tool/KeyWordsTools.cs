namespace BdCore.Model.Tool
{
    /// <summary>
    /// Reply of GET/krword, the keyword tool: words related to a seed word, with their searches.
    /// </summary>
    public class KeyWordsTools
    {
        /// <summary>
        /// "200" when read.
        /// </summary>
        public string status { get; set; }
        public KeyWordsToolsData data { get; set; }
    }
}
