using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using BaiduHelperV2.Spider;
using log4net;
using BdCore.Model;
namespace BaiduHelperV2.SmartPricing
{
    public partial class SmartPricingUc : UserControl
    {

        private static readonly ILog Logger = LogManager.GetLogger(typeof(SmartPricingUc));
        static int pricingCount = 20;
        /// <summary>
        /// Lowest and highest bid the pricing run sets, in yuan: EditKeywords refuses bids below
        /// 0.2 and the platform takes at most 999.99. A plan ceiling of 1000 means no limit, that
        /// is maxPricingBid.
        /// </summary>
        const decimal minPricingBid = 0.2m;
        const decimal maxPricingBid = 999.99m;
        /// <summary>
        /// These lists are static, so every SmartPricingUc instance and the worker thread share the
        /// same grid and queue contents.
        /// </summary>
        public static BindingList<WordAndJustment> wordAndJustList = new BindingList<WordAndJustment>();//程序运行需调价的
        public static BindingList<WordAndJustment> tempList = new BindingList<WordAndJustment>();//列表控件上的
        /// <summary>
        /// Stays null until keyword records are loaded, so readers must check before enumerating.
        /// </summary>
        public static List<WordInfo> wordList = null;
        static BaiduSpider spider =  BaiduSpider.GetInstance();
        /// <summary>
        /// Static, so at most one worker thread reference is held across all panel instances.
        /// </summary>
        public static Thread scheduledThread = null;
        static int recycleCount = 0;
        static bool stopRequested = false;
        public static SystemSetting Ss = new SystemSetting();

        static List<WordAndJustment> list = new List<WordAndJustment>();

    }
}
