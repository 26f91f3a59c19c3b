using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BdCore.Core;
using BdCore.Model;
using log4net;

namespace BaiduHelperV2.SpreadCenter
{
    /// <summary>
    /// 创意：列出账户的创意，可添加创意、修改创意
    /// </summary>
    public partial class IdeaUc : UserControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(IdeaUc));

        /// <summary>
        /// The account's creatives. The grid is bound to this list; the account sync and
        /// AddOrModIdea change it, and logout clears it.
        /// </summary>
        public static BindingList<IdeaInfo> listIdea = new BindingList<IdeaInfo>();

        public IdeaUc()
        {
            InitializeComponent();
            mbtnAdd.Click += mbtnAdd_Click;
            mbtnEdit.Click += mbtnEdit_Click;
            dgvIdea.CellDoubleClick += dgvIdea_CellDoubleClick;
            dgvIdea.CellFormatting += dgvIdea_CellFormatting;
            BindIdea();
        }

        /// <summary>
        /// 绑定创意：列表为空时从本地数据库读取当前用户的创意
        /// </summary>
        private void BindIdea()
        {
            try
            {
                if (listIdea.Count == 0)
                {
                    using (var ta = TableAdapter<IdeaInfo>.Open())
                    {
                        // Same order as the account sync: by ideastat.
                        ta.Select().Where(Where.Equal("userid", UserInfo.userid))
                            .OrderBy(x => x.ideastat)
                            .ToList()
                            .ForEach(x => listIdea.Add(x));
                    }
                }
                dgvIdea.AutoGenerateColumns = false;
                dgvIdea.DataSource = listIdea;
            }
            catch (Exception ex)
            {
                Logger.Error("BindIdea", ex);
            }
            ShowCount();
        }

        private void ShowCount()
        {
            mlbCount.Text = string.Format(Properties.Resources.IdeaCount, listIdea.Count);
            lbts.Visible = listIdea.Count == 0;
        }

        /// <summary>
        /// 添加创意
        /// </summary>
        private void mbtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // On success AddOrModIdea reloads the unit's creatives into listIdea itself.
                using (var frm = new AddOrModIdea())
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
        /// 修改所选创意
        /// </summary>
        private void mbtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvIdea.CurrentRow == null || !(dgvIdea.CurrentRow.DataBoundItem is IdeaInfo))
                {
                    MessageBox.Show("请先选择要修改的创意！", Properties.Resources.Tips);
                    return;
                }
                EditIdea((IdeaInfo)dgvIdea.CurrentRow.DataBoundItem);
            }
            catch (Exception ex)
            {
                Logger.Error("mbtnEdit_Click", ex);
            }
        }

        private void dgvIdea_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row -1 is the header row.
                if (e.RowIndex > -1 && dgvIdea.Rows[e.RowIndex].DataBoundItem is IdeaInfo)
                {
                    EditIdea((IdeaInfo)dgvIdea.Rows[e.RowIndex].DataBoundItem);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("dgvIdea_CellDoubleClick", ex);
            }
        }

        /// <summary>
        /// AddOrModIdea changes the bound IdeaInfo in place, or removes it from listIdea when the
        /// creative no longer exists on the platform, so the grid is repainted afterwards.
        /// </summary>
        private void EditIdea(IdeaInfo idea)
        {
            using (var frm = new AddOrModIdea(idea))
            {
                frm.ShowDialog();
            }
            dgvIdea.Refresh();
            ShowCount();
        }

        private void dgvIdea_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.Value == null)
                {
                    return;
                }
                // "0" is the only creative status code the program names; others show as is.
                if (dgvIdea.Columns[e.ColumnIndex].Name == "ideastat")
                {
                    if (e.Value.ToString() == "0")
                    {
                        e.Value = "有效";
                        e.CellStyle.ForeColor = Color.Green;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("dgvIdea_CellFormatting", ex);
            }
        }
    }
}
