/*
 * Holds the fixed table that maps each platform region code to its Chinese name. GetRegion is
 * static and builds a new list on every call, so callers share no state and each may sort or trim
 * its own copy.
 */
using System.Collections.Generic;

namespace BaiduHelperV2.Common
{
    /// <summary>
    /// A promotion region of the ad platform. ID is the platform's region code, the one found in
    /// PlanInfo.wregion and UserInfo.region (comma lists of these codes); 0 stands for the whole
    /// country.
    /// </summary>
    public class RegionInfo
    {
        /// <summary>
        /// Codes in the table are unique and ascending from 0 to 36 with 6 and 7 absent, so a code
        /// is not a list position: ID 8 (海南) sits at index 6.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// The name shown for the code, e.g. 4 gives 广东.
        /// </summary>
        public string RegionName { get; set; }

        /// <summary>
        /// 获取地区列表（全国及各省、直辖市、自治区、特别行政区）
        /// </summary>
        public static List<RegionInfo> GetRegion()
        {
            // Look a code up by ID, not by position: Find(r => r.ID == 12) yields 广西, while an
            // absent code such as 6 makes Find return null.
            return new List<RegionInfo>
            {
                new RegionInfo { ID = 0, RegionName = "全国" },
                new RegionInfo { ID = 1, RegionName = "北京" },
                new RegionInfo { ID = 2, RegionName = "上海" },
                new RegionInfo { ID = 3, RegionName = "天津" },
                new RegionInfo { ID = 4, RegionName = "广东" },
                new RegionInfo { ID = 5, RegionName = "福建" },
                new RegionInfo { ID = 8, RegionName = "海南" },
                new RegionInfo { ID = 9, RegionName = "安徽" },
                new RegionInfo { ID = 10, RegionName = "贵州" },
                new RegionInfo { ID = 11, RegionName = "甘肃" },
                new RegionInfo { ID = 12, RegionName = "广西" },
                new RegionInfo { ID = 13, RegionName = "河北" },
                new RegionInfo { ID = 14, RegionName = "河南" },
                new RegionInfo { ID = 15, RegionName = "黑龙江" },
                new RegionInfo { ID = 16, RegionName = "湖北" },
                new RegionInfo { ID = 17, RegionName = "湖南" },
                new RegionInfo { ID = 18, RegionName = "吉林" },
                new RegionInfo { ID = 19, RegionName = "江苏" },
                new RegionInfo { ID = 20, RegionName = "江西" },
                new RegionInfo { ID = 21, RegionName = "辽宁" },
                new RegionInfo { ID = 22, RegionName = "内蒙古" },
                new RegionInfo { ID = 23, RegionName = "宁夏" },
                new RegionInfo { ID = 24, RegionName = "青海" },
                new RegionInfo { ID = 25, RegionName = "山东" },
                new RegionInfo { ID = 26, RegionName = "山西" },
                new RegionInfo { ID = 27, RegionName = "陕西" },
                new RegionInfo { ID = 28, RegionName = "四川" },
                new RegionInfo { ID = 29, RegionName = "西藏" },
                new RegionInfo { ID = 30, RegionName = "新疆" },
                new RegionInfo { ID = 31, RegionName = "云南" },
                new RegionInfo { ID = 32, RegionName = "浙江" },
                new RegionInfo { ID = 33, RegionName = "重庆" },
                new RegionInfo { ID = 34, RegionName = "香港" },
                new RegionInfo { ID = 35, RegionName = "台湾" },
                new RegionInfo { ID = 36, RegionName = "澳门" }
            };
        }
    }
}
