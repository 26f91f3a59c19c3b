using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// One action of the malicious-click defence: keywords paused or enabled again, IPs excluded.
    /// </summary>
    [Table("MaliceLog")]
    public class MaliceLog
    {
        public DateTime MonitorTime { get; set; }
        public string MonitorInfo { get; set; }
        public int Userid { get; set; }
    }
}
