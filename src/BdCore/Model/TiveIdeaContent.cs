namespace BdCore.Model
{
    /// <summary>
    /// One link of a sublink creative.
    /// </summary>
    public class TiveIdeaContent
    {
        public string title { get; set; }
        public string url { get; set; }
    }
}
