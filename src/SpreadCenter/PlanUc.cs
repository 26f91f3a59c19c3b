using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BdCore.Core;
using BdCore.Model;
using log4net;

namespace BaiduHelperV2.SpreadCenter
{
    /// <summary>
    /// 推广计划：列出账户的推广计划，可新建计划、编辑计划信息
    /// </summary>
    public partial class PlanUc : UserControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PlanUc));

        /// <summary>
        /// The account's plans. The grid is bound to this list; the account sync, AddPlan and
        /// EditPlanInfo change it, and logout clears it.
        /// </summary>
        public static BindingList<PlanInfo> listplan = new BindingList<PlanInfo>();

        public PlanUc()
        {
            InitializeComponent();
            mbtnAdd.Click += mbtnAdd_Click;
            mbtnEdit.Click += mbtnEdit_Click;
            dgvPlan.CellDoubleClick += dgvPlan_CellDoubleClick;
            dgvPlan.CellFormatting += dgvPlan_CellFormatting;
            BindPlan();
        }

        /// <summary>
        /// 绑定计划：列表为空时从本地数据库读取当前用户的计划
        /// </summary>
        private void BindPlan()
        {
            try
            {
                if (listplan.Count == 0)
                {
                    using (var ta = TableAdapter<PlanInfo>.Open())
                    {
                        // Same order as the account sync: by planstat.
                        ta.Select().Where(Where.Equal("userid", UserInfo.userid))
                            .OrderBy(x => x.planstat)
                            .ToList()
                            .ForEach(x => listplan.Add(x));
                    }
                }
                dgvPlan.AutoGenerateColumns = false;
                dgvPlan.DataSource = listplan;
            }
            catch (Exception ex)
            {
                Logger.Error("BindPlan", ex);
            }
            ShowCount();
        }

        /// <summary>
        /// 刷新计划数量和无数据提示
        /// </summary>
        private void ShowCount()
        {
            mlbCount.Text = string.Format(Properties.Resources.PlanCount, listplan.Count);
            lbts.Visible = listplan.Count == 0;
        }

        /// <summary>
        /// 新建推广计划
        /// </summary>
        private void mbtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // AddPlan saves the new plan and inserts it at the top of listplan itself.
                using (var frm = new AddPlan())
                {
                    frm.ShowDialog();
                }
                ShowCount();
            }
            catch (Exception ex)
            {
                Logger.Error("mbtnAdd_Click", ex);
            }
        }

        /// <summary>
        /// 编辑所选计划
        /// </summary>
        private void mbtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvPlan.CurrentRow == null || !(dgvPlan.CurrentRow.DataBoundItem is PlanInfo))
                {
                    MessageBox.Show(Properties.Resources.selectPlan, Properties.Resources.Tips);
                    return;
                }
                EditPlan((PlanInfo)dgvPlan.CurrentRow.DataBoundItem);
            }
            catch (Exception ex)
            {
                Logger.Error("mbtnEdit_Click", ex);
            }
        }

        private void dgvPlan_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row -1 is the header row.
                if (e.RowIndex > -1 && dgvPlan.Rows[e.RowIndex].DataBoundItem is PlanInfo)
                {
                    EditPlan((PlanInfo)dgvPlan.Rows[e.RowIndex].DataBoundItem);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("dgvPlan_CellDoubleClick", ex);
            }
        }

        /// <summary>
        /// EditPlanInfo changes the bound PlanInfo in place, or removes it from listplan when the
        /// plan no longer exists on the platform, so the grid is repainted afterwards.
        /// </summary>
        private void EditPlan(PlanInfo plan)
        {
            using (var frm = new EditPlanInfo(plan))
            {
                frm.ShowDialog();
            }
            dgvPlan.Refresh();
            ShowCount();
        }

        private void dgvPlan_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.Value == null)
                {
                    return;
                }
                switch (dgvPlan.Columns[e.ColumnIndex].Name)
                {
                    case "pausestat":
                        if (Convert.ToInt32(e.Value) == 1)
                        {
                            e.Value = "暂停";
                            e.CellStyle.ForeColor = Color.Orange;
                        }
                        else
                        {
                            e.Value = "启用";
                            e.CellStyle.ForeColor = Color.Green;
                        }
                        break;
                    case "planstat":
                        // 0 is the only plan status code the program names; others show as is.
                        if (Convert.ToInt32(e.Value) == 0)
                        {
                            e.Value = "有效";
                            e.CellStyle.ForeColor = Color.Green;
                        }
                        else
                        {
                            e.CellStyle.ForeColor = Color.Red;
                        }
                        break;
                    case "wbudget":
                        // An empty budget means no daily limit.
                        e.Value = string.IsNullOrEmpty(e.Value.ToString()) ? "不限定" : e.Value + " 元";
                        break;
                    case "showprob":
                        e.Value = e.Value.ToString() == "1" ? "优选" : (e.Value.ToString() == "2" ? "轮替" : e.Value);
                        break;
                    case "avgprice":
                    case "paysum":
                        e.Value = Math.Round(Convert.ToDecimal(e.Value), 2);
                        break;
                    case "clkrate":
                        // The rate is a fraction, shown as a percentage, as on the 附加创意 tab.
                        decimal rate;
                        if (decimal.TryParse(e.Value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out rate))
                        {
                            e.Value = Math.Round(rate * 100, 2) + "%";
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("dgvPlan_CellFormatting", ex);
            }
        }
    }
}
