/*
 * Dialog that saves a comma-separated keyword list into a plan and unit that the current user
 * picks. The constructor loads that user's plans, which in turn loads the units of the selected
 * plan, then fills the match-mode list. Each later plan change reloads the units. A click on the
 * save button opens one WordInfo adapter and writes one record per keyword, all sharing the chosen
 * plan, unit, match mode and bid.
 */
using log4net;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using BaiduHelperV2.Common;
using BaiduHelperV2.Properties;
using BdCore.Core;
using BdCore.Model;

namespace BaiduHelperV2.EstimationTool
{
    public partial class AddToAccount : MetroFramework.Forms.MetroForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AddToAccount));
        private string words;   
        private string bid;
        /// <summary>
        /// words holds the keywords to save, and bid is the bid applied to each one.
        /// </summary>
        public AddToAccount(string words, string bid)
        {
            InitializeComponent();
            this.words = words;
            this.bid = bid;
            // BondingCbPlan loads the first units itself, because the plan-change handler is
            // attached only afterwards.
            BondingCbPlan();
            BondingCbPm();
            mcbPlan.SelectedIndexChanged += (s, e) => { BondingCbUnit(); };
            mbtnAddWord.Click += mbtnAddWord_Click;
        }
        private void mbtnAddWord_Click(object sender, EventArgs e)
        {
            // An empty unit, for example when the chosen plan has no units, stops the save with a
            // message box before anything is written.
            if (string.IsNullOrEmpty(mcbUnit.Text))
            {
                MessageBox.Show(Resources.IsNullUnit, Resources.Tips);
                return;
            }
            using (var ad = TableAdapter<WordInfo>.Open())
            {
                // words is a comma-separated list; empty entries such as "a,,b" or a trailing
                // comma are skipped, so "a,,b," saves two words.
                string[] wordsArr = words.Split(',');
                foreach (var item in wordsArr.Where(x=>!string.IsNullOrEmpty(x)))
                {
                    WordInfo word = new WordInfo();
                    word.showword = item;
                    word.planid = mcbPlan.SelectedValue.ToString();
                    word.planname = mcbPlan.Text;
                    word.unitid = mcbUnit.SelectedValue.ToString();
                    word.unitname = mcbUnit.Text;
                    word.wmatch = mcbPatternMatching.SelectedValue.ToString();
                    // Every word saved in one click gets the same bid, taken from the
                    // constructor's bid.
                    word.unitbid = bid;
                    word.Updatetime = DateTime.Now;
                    // Each word is written separately through the adapter opened above, and
                    // Updatetime holds the local time of the click.
                    ad.CreateUpdate(word);
                }
            }
        }
        private void BondingCbPlan()
        {
            try
            {
                using (var ad = TableAdapter<PlanInfo>.Open())
                {
                    mcbPlan.ValueMember = "planid";
                    // Only plans whose userid equals UserInfo.userid are listed, and SelectedValue
                    // returns a plan's planid.
                    mcbPlan.DataSource = ad.Select().Where(Where.Equal("userid", UserInfo.userid)).ToList();
                    BondingCbUnit();
                }
            }
            catch (Exception ex)
            {
                // A failed query is only logged, so the dialog still opens.
                Logger.Error(ex);
            }
        }
        private void BondingCbUnit()
        {
            try
            {
                using (var ad = TableAdapter<UnitInfo>.Open())
                {
                    mcbUnit.ValueMember = "unitid";
                    // Units are filtered by the planid currently selected in mcbPlan.
                    mcbUnit.DataSource = ad.Select().Where(Where.Equal("planid", mcbPlan.SelectedValue)).ToList();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        private void BondingCbPm()
        {
            mcbPatternMatching.ValueMember = "ID";
            // SelectedValue is the chosen entry's ID, which is saved as WordInfo.wmatch.
            this.mcbPatternMatching.DataSource = PatternMatchingInfo.GetPatternMatching();
        }
    }
}
