/*
 * Builds the one-click bidding plan dialog: on load it fills the rank, region and over-limit combo
 * boxes, and on save it turns the chosen left/right ranks and price caps into one JustmentBackup
 * plan. The plan is stored through TableAdapter, and its returned ID is written into the current
 * user's WordInfo rows with a direct SQL update. If the skip box is checked, only rows without a
 * plan are updated. After a successful save the form closes and a background thread clears
 * SmartPricingUc's cached word list and rebinds the owning control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BdCore.Model;
using MetroFramework.Controls;
using BaiduHelperV2.Common;
using log4net;
using BdCore.Core;
using BaiduHelperV2.Properties;

namespace BaiduHelperV2.SmartPricing
{
    public partial class OneKeySetPlan : MetroFramework.Forms.MetroForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SmartPricingUc));

        /// <summary>
        /// Maps rank codes to display text; built by GetExpectRankList and bound to both rank
        /// combos.
        /// </summary>
        Dictionary<int, string> ExpectRankList;

        SmartPricingUc spu;
        /// <summary>
        /// The caret-tracking form keeps the owning SmartPricingUc so it can rebind its data after
        /// a save; both price boxes route key presses through PriceMargin.KeyPressMethod.
        /// </summary>
        public OneKeySetPlan(SmartPricingUc _spu)
        {
            InitializeComponent();
            mtxtLeftPrice.KeyPress += delegate(object s, KeyPressEventArgs e)
            {
                PriceMargin.KeyPressMethod(e, mtxtLeftPrice);
            };
            mtxtRightPrice.KeyPress += delegate(object s, KeyPressEventArgs e)
            {
                PriceMargin.KeyPressMethod(e, mtxtRightPrice);
            };
            spu = _spu;
        }

        public void LoadRegion()
        {
            mcbbArea.DataSource = RegionInfo.GetRegion();
            mcbbArea.ValueMember = "ID";
            mcbbArea.DisplayMember = "RegionName";
            // Starts the area combo on the region whose ID is 0.
            mcbbArea.SelectedValue = 0;
        }

        //获取第几位名次列表
        private void GetExpectRankList()
        {
            try
            {
                ExpectRankList = new Dictionary<int, string>();
                ExpectRankList.Add(0, "不排名");
                for (int i = 0; i < 10; i++)
                {
                    ExpectRankList.Add(i + 1, "第" + (i + 1) + "位");
                }
                // Range choices use two-digit keys that cannot clash with the single positions 1
                // to 10, e.g. 13 is shown as positions 1 to 3.
                ExpectRankList.Add(13, "第1-3位");
                ExpectRankList.Add(35, "第3-5位");
                ExpectRankList.Add(68, "第6-8位");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        public void LoadExpectRankData(Dictionary<int, string> _ExpectRankList)
        {        
                // Each combo gets its own BindingSource, so picking a rank in one does not move
                // the selection in the other.
                mcbbLeftRank.DataSource = new BindingSource(_ExpectRankList, null);
                mcbbLeftRank.ValueMember = "Key";
                mcbbLeftRank.DisplayMember = "Value";
                mcbbLeftRank.SelectedValue = 1;

                mcbbRightRank.DataSource = new BindingSource(_ExpectRankList, null);
                mcbbRightRank.ValueMember = "Key";
                mcbbRightRank.DisplayMember = "Value";
                mcbbRightRank.SelectedValue = 1;       
        }

        private void OneKeySetPlan_Load(object sender, EventArgs e)
        {
            try
            {
                mcbbHighPrice.SelectedIndex = 0;

                // Must run before LoadExpectRankData, which binds whatever ExpectRankList holds at
                // that moment.
                GetExpectRankList();

                LoadExpectRankData(ExpectRankList);

                LoadRegion();

                // 180 pixels caps how many items each drop-down shows before it scrolls.
                int combos_height = 180;
                mcbbLeftRank.DropDownHeight = combos_height;//控制一屏显示的条目数
                mcbbRightRank.DropDownHeight = combos_height;//控制一屏显示的条目数
                mcbbArea.DropDownHeight = combos_height;//控制一屏显示的条目数
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
    }

        private void mbtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only empty text is rejected here; text that is not a number makes double.Parse
                // throw, which the catch below reports as a failed save.
                if(mtxtLeftPrice.Text == "" || mtxtRightPrice.Text == "")
                {
                    MessageBox.Show(Resources.noDataSave, Resources.Tips);
                    return;
                }
                JustmentBackup plan = new JustmentBackup();
                double _leftPrice = double.Parse(mtxtLeftPrice.Text.Trim());
                double _rightprice = double.Parse(mtxtRightPrice.Text.Trim());
                int _leftRank = Convert.ToInt32(mcbbLeftRank.SelectedValue);
                int _rightRank = Convert.ToInt32(mcbbRightRank.SelectedValue);
               
                // The same ranks and caps fill three day parts: morning 0 to 12, afternoon 12 to
                // 18, and night 18 to 0.
                plan.AfternoonEndTime = 18;
                plan.NightLeftHighPrice = _leftPrice;
                plan.MorningLeftHighPrice = _leftPrice;
                plan.AfternoonLeftHighPrice = _leftPrice;
                plan.NightLeftRank = _leftRank;
                plan.MorningLeftRank = _leftRank;
                plan.AfternoonLeftRank = _leftRank;
                plan.NightRightHighPrice = _rightprice;
                plan.MorningRightHighPrice = _rightprice;
                plan.AfternoonRightHighPrice = _rightprice;
                plan.MorningRightRank = _rightRank;
                plan.AfternoonRightRank = _rightRank;
                plan.AfternoonStartTime = 12;
                plan.Autoregion = mckbAutoArea.Checked ? 1 : 0;
                // Stores the index of the over-limit choice, so 0 is the first item and 1 is the
                // second, and the combo's item order must stay fixed.
                plan.ExceedHighPrice = mcbbHighPrice.SelectedIndex;
                plan.MorningEndTime = 12;
                plan.MorningStartTime = 0;
                plan.NightEndTime = 0;
                plan.NightRightRank = _rightRank;
                plan.NightStartTime = 18;
                // With auto region on, the region is left empty; otherwise it holds the selected
                // region ID as text.
                plan.Region = mckbAutoArea.Checked ? "" : mcbbArea.SelectedValue.ToString();
                plan.Userid = UserInfo.userid;
                string planId = "";
                using (TableAdapter<JustmentBackup> adapter = TableAdapter<JustmentBackup>.Open())
                {
                    // The ID returned by CreateUpdate is the value assigned to every matching word
                    // below.
                    planId = adapter.CreateUpdate(plan).ToString();
                }

                DirectSql sql = new DirectSql();
                // By default this assigns the new plan to every word of the current user,
                // replacing any plan already set.
                string _execString = string.Format("update WordInfo set ProgramId={1},Updatetime='{2}' where WordInfo.[Userid]={0} ", UserInfo.userid,
                    planId,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                if (mckbSkipSetedPlan.Checked)
                {
                    // With the skip box checked, only words whose ProgramId is empty or null
                    // receive the new plan.
                    _execString = string.Format("update WordInfo set ProgramId={1},Updatetime='{2}' where WordInfo.[Userid]={0} and (WordInfo.[ProgramId]=='' or WordInfo.[ProgramId] is null) ", UserInfo.userid,
                    planId, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                } 
                sql.Execute(_execString);
            }
            catch (Exception ex)
            {
                // A price that can't be read, or a failed save, keeps the dialog open.
                Logger.Error(ex);
                MessageBox.Show(Resources.savefail, Resources.Tips);
                return;
            }
            // This point is reached only after a successful save; the refresh runs on a new thread
            // after the form closes.
            this.Close();
            new System.Threading.Thread(() =>
                {
                    SmartPricingUc.wordAndJustList = null;
                    spu.DataBind(0);
                }).Start();  
        }

        private void mbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
