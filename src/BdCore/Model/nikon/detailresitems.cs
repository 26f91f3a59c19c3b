namespace BdCore.Model.nikon
{
    /// <summary>
    /// One recommendation.
    /// </summary>
    public class detailresitems
    {
        public Data data { get; set; }
    }
}
