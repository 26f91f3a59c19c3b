/*
 * Holds the signed-in account's details and settings as static properties, so every part of the
 * process reads and writes one shared copy. Nothing in this class sets or checks the values. Each
 * property stays null, zero or its type's default until other code assigns it.
 */
using System;

namespace BaiduHelperV2.Common
{
    public static class UserInfo
    {
        /// <summary>
        /// 包的百度账号
        /// </summary>
        public static string pkgContext { get; set; }
        public static string Token { get; set; }

        /// <summary>
        /// 百度客服代理的webtoken
        /// </summary>
        public static string LOGINUID { get; set; }

        /// <summary>
        /// ZGFW老软件使用session
        /// </summary>
        public static string httpSessionId { get; set; }

        public static int userid { get; set; }
        public static string bdaccount { get; set; }
        public static string phonenumber { get; set; }
        /// <summary>
        /// openingtime, endtime, lasttime, Heat, svid and Balance are nullable, so an unset value
        /// reads as null rather than 0 or DateTime.MinValue. The plain int, decimal and DateTime
        /// properties cannot tell "unset" apart from their default.
        /// </summary>
        public static DateTime? openingtime { get; set; }
        public static DateTime? endtime { get; set; }
        public static string qq { get; set; }
        public static DateTime? lasttime { get; set; }
        public static string lastip { get; set; }
        public static int? Heat { get; set; }
        public static string email { get; set; }
        public static int? svid { get; set; }
        public static string siteurl { get; set; }
        public static decimal? Balance { get; set; }
        public static string region { get; set; }
        public static string countcode { get; set; }
        public static int Styleenable { get; set; }

        public static int BalanceDetect { get; set; }
        public static int AbnormalRemind { get; set; }
        public static decimal RemindInterval { get; set; }
        public static int CountcodeRemind { get; set; }
        public static int VPrompt { get; set; }
        public static string Groupurls { get; set; }
        public static int Autojustwords { get; set; }

        public static int DesignationTime { get; set; }
        public static string Starttime { get; set; }
        /// <summary>
        /// Endtime is a separate property from endtime above. C# names are case-sensitive, so the
        /// two hold different values of different types: a string here and a nullable DateTime
        /// there.
        /// </summary>
        public static string Endtime { get; set; }
        public static int CycleFrequency { get; set; }
        public static int IsCycleFrequency { get; set; }
        public static int AutoAdvanceend { get; set; }
        public static int IsautoShutdown { get; set; }
        /// <summary>
        /// Shutdowntime is a non-nullable DateTime and reads as DateTime.MinValue until assigned.
        /// By contrast, Starttime and Endtime hold their times as strings.
        /// </summary>
        public static DateTime Shutdowntime { get; set; }
        public static int IsAdvanceShutdown { get; set; }
        public static int Cycletime { get; set; }
        public static string Justmentsiteurl { get; set; }
        public static string Pattern { get; set; }
        public static int ClickCount { get; set; }
        public static int Startdate { get; set; }
        public static string RemindEmail { get; set; }
        public static int IpFilter { get; set; }
        public static int Miniright { get; set; }
        public static int Justmentendshutdown { get; set; }
        public static int IsMaliceClick { get; set; }
        public static string MessageEmail { get; set; }
        public static string userstate { get; set; }
    }
}
