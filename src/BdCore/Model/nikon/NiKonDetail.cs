namespace BdCore.Model.nikon
{
    /// <summary>
    /// Reply of GET/nikon: keywords recommended for the account (智能提词).
    /// </summary>
    public class NiKonDetail
    {
        /// <summary>
        /// "200" when read.
        /// </summary>
        public string status { get; set; }
        public NiKonData data { get; set; }
    }
}
