using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BdCore.Model
{
    /// <summary>
    /// The settings of one user: basic, pricing, state checks and malicious-click defence. The
    /// flags hold 1 for on and 0 for off.
    /// </summary>
    [Table("SystemSetting")]
    public class SystemSetting
    {
        [Key]
        public int Userid { get; set; }

        public int Miniright { get; set; }
        public int Styleenable { get; set; }
        public int Autojustwords { get; set; }
        public int DesignationTime { get; set; }

        /// <summary>
        /// Start and end of the automatic pricing window, as DateTime text.
        /// </summary>
        public string Starttime { get; set; }
        public string Endtime { get; set; }
        public int IsCycleFrequency { get; set; }
        public int CycleFrequency { get; set; }
        public int Cycletime { get; set; }
        public int AutoAdvanceend { get; set; }
        public int IsautoShutdown { get; set; }
        public int Justmentendshutdown { get; set; }

        /// <summary>
        /// The shutdown time; 1753-01-01 means "shut down when pricing ends".
        /// </summary>
        public DateTime Shutdowntime { get; set; }
        public int IsAdvanceShutdown { get; set; }
        public int BalanceDetect { get; set; }
        public int AbnormalRemind { get; set; }

        /// <summary>
        /// Minutes between two site reachability checks.
        /// </summary>
        public decimal RemindInterval { get; set; }
        public int CountcodeRemind { get; set; }
        public int VPrompt { get; set; }
        public string MessageEmail { get; set; }
        public int IsMaliceClick { get; set; }

        /// <summary>
        /// How a clicked word is matched to local keywords: "精确" or "广泛".
        /// </summary>
        public string Pattern { get; set; }

        /// <summary>
        /// Minutes after which a keyword paused for malicious clicks is enabled again.
        /// </summary>
        public int Startdate { get; set; }
        public int ClickCount { get; set; }

        /// <summary>
        /// Hits a day above which an IP is excluded; 0 = no IP filter.
        /// </summary>
        public int IpFilter { get; set; }
        public string RemindEmail { get; set; }
    }
}
