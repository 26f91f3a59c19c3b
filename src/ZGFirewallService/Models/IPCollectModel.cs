namespace ZGFirewallService.Models
{
    /// <summary>
    /// An IP address that reached the user's site more often than the filter allows.
    /// </summary>
    public class IPCollectModel
    {
        public string Ip { get; set; }
    }
}
