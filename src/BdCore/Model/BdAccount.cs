using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// An ad-platform account saved for batch login, with its password.
    /// </summary>
    [Table("BdAccount")]
    public class BdAccount
    {
        /// <summary>
        /// The account name on the ad platform.
        /// </summary>
        [Key]
        public string Bdaccount { get; set; }

        /// <summary>
        /// The password, DES-encrypted with BdHelperEncrypt.EncryptDES.
        /// </summary>
        public string Bdpwd { get; set; }
    }
}
