namespace BdCore.Model
{
    /// <summary>
    /// The plain reply of a change: status, what was made, and why it was refused. Used by the
    /// sublink (ADD/MOD/DEL), folder (ADD) and IP exclusion (MOD) requests.
    /// </summary>
    public class DelSuccessModel
    {
        /// <summary>
        /// "200" done, "400" refused (see errorCode), "500" refused because an object is unknown.
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// What was made, e.g. {"creativeid": 42} or {"folderId": 7}. A JSON object here is
        /// handed to the callers as its indented text (see BaiduSpider).
        /// </summary>
        public object data { get; set; }

        /// <summary>
        /// Why it was refused, e.g. {"code": 3, "message": "..."}; handed over as text too.
        /// </summary>
        public object errorCode { get; set; }
    }
}
