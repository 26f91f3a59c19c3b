using System;

namespace BaiduHelper.Models
{
    /// <summary>
    /// The maker's record of a customer account, sent and received as JSON; endtime is when the
    /// account's licence runs out.
    /// </summary>
    public class UserManager
    {
        public int userid { get; set; }
        public string bdaccount { get; set; }
        public decimal? Balance { get; set; }
        public string email { get; set; }
        public DateTime? endtime { get; set; }
        public int? Heat { get; set; }
        public string lastip { get; set; }
        public DateTime? lasttime { get; set; }
        public DateTime? openingtime { get; set; }
        public string phonenumber { get; set; }
        public string qq { get; set; }
        public string region { get; set; }
        public string siteurl { get; set; }
        public int? svid { get; set; }
        public string Company { get; set; }
    }
}
