namespace BdCore.Model
{
    /// <summary>
    /// The account's balance, regions and state.
    /// </summary>
    public class UserAccountInfoItem
    {
        /// <summary>
        /// Balance in yuan, e.g. "1234.56"; "" is taken as 0.
        /// </summary>
        public string balance { get; set; }

        /// <summary>
        /// The account's region codes (RegionInfo.ID), comma-separated.
        /// </summary>
        public string wregion { get; set; }

        /// <summary>
        /// Account state; "2" = active (正常生效).
        /// </summary>
        public string userstat { get; set; }
    }
}
