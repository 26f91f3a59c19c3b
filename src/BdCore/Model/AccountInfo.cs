namespace BdCore.Model
{
    /// <summary>
    /// Reply of GET/userinfo: the account's basic data.
    /// </summary>
    public class AccountInfo
    {
        /// <summary>
        /// "200" when the account was read.
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// The account name (the login name).
        /// </summary>
        public string username { get; set; }

        /// <summary>
        /// The advertiser's site, host only, e.g. "www.example.com".
        /// </summary>
        public string url { get; set; }
        public string phone { get; set; }
        public string companyname { get; set; }
    }
}
