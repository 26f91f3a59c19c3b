namespace BdCore.Model
{
    /// <summary>
    /// One ad-platform address of the embedded BaiduUrlConfig.xml, as XmlHelper.GetUrl reads it.
    /// </summary>
    public class UrlConfigModel
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public string Path { get; set; }
        public string Referer { get; set; }
        public string Type { get; set; }
        public string Encoding { get; set; }
        public string Params { get; set; }

        /// <summary>
        /// Whether the request asks for a gzip reply (HttpHelper's isgzip).
        /// </summary>
        public bool GZip { get; set; }
    }
}
