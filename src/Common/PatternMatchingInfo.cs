/*
 * Pairs each keyword match code with its display name and hands out all three as a list.
 */
using System.Collections.Generic;

namespace BaiduHelperV2.Common
{
    /// <summary>
    /// A keyword match type. ID is the WordInfo.wmatch code.
    /// </summary>
    public class PatternMatchingInfo
    {
        public int ID { get; set; }
        public string PatterMatchingName { get; set; }

        /// <summary>
        /// 获取匹配方式列表：广泛、短语、精确
        /// </summary>
        public static List<PatternMatchingInfo> GetPatternMatching()
        {
            // Each call builds a new list in rising code order (15, 31, 63), so one caller's edits
            // never reach another's.
            return new List<PatternMatchingInfo>
            {
                new PatternMatchingInfo { ID = 15, PatterMatchingName = "广泛" },
                new PatternMatchingInfo { ID = 31, PatterMatchingName = "短语" },
                new PatternMatchingInfo { ID = 63, PatterMatchingName = "精确" }
            };
        }
    }
}
