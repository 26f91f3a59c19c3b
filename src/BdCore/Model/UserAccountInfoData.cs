using System.Collections.Generic;

namespace BdCore.Model
{
    /// <summary>
    /// The data part of UserAccountInfo: one entry, the account.
    /// </summary>
    public class UserAccountInfoData
    {
        public List<UserAccountInfoItem> listData { get; set; }
    }
}
