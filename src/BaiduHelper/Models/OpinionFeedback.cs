namespace BaiduHelper.Models
{
    /// <summary>
    /// A feedback entry sent to the maker as JSON; picurl holds an optional screenshot.
    /// </summary>
    public class OpinionFeedback
    {
        public string fbtype { get; set; }
        public string title { get; set; }
        public byte[] picurl { get; set; }
        public string content { get; set; }
        public string QQ { get; set; }
        public string Contact { get; set; }
    }
}
