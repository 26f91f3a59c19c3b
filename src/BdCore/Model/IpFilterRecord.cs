using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// An IP excluded from the ad account for too many hits (the last 30 are kept).
    /// </summary>
    [Table("IpFilterRecord")]
    public class IpFilterRecord
    {
        public int Userid { get; set; }
        public string Ip { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
