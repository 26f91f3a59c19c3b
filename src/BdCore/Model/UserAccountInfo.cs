namespace BdCore.Model
{
    /// <summary>
    /// Reply of GET/material at the account level (useracct): balance, regions and state.
    /// </summary>
    public class UserAccountInfo
    {
        /// <summary>
        /// "200" when the account was read.
        /// </summary>
        public string status { get; set; }
        public UserAccountInfoData data { get; set; }
    }
}
