/*
 * A user control that lists the account's units in a grid bound to the shared static listunit, so
 * every instance shows the same list. BindUnit fills that list from the local database only while
 * it is empty, binds the grid to it and updates the count label. The Add button opens the AddUnit
 * dialog and refreshes the count afterwards. CellFormatting turns the raw status, money and rate
 * values into display text as each cell is drawn.
 */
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
    /// 推广单元：列出账户的推广单元，可新建单元
    /// </summary>
    public partial class UnitShow : UserControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(UnitShow));

        /// <summary>
        /// The account's units. The grid is bound to this list; the account sync and AddUnit
        /// change it, and logout clears it.
        /// </summary>
        public static BindingList<UnitInfo> listunit = new BindingList<UnitInfo>();

        public UnitShow()
        {
            InitializeComponent();
            mbtnAdd.Click += mbtnAdd_Click;
            dgvUnit.CellFormatting += dgvUnit_CellFormatting;
        }

        /// <summary>
        /// 绑定单元：列表为空时从本地数据库读取当前用户的单元
        /// </summary>
        public void BindUnit()
        {
            try
            {
                // The database is read only when the list is empty, so data already loaded is
                // never reloaded here; a user with no stored units is queried again on every call.
                if (listunit.Count == 0)
                {
                    using (var ta = TableAdapter<UnitInfo>.Open())
                    {
                        // Same order as the account sync: by unitstat.
                        ta.Select().Where(Where.Equal("userid", UserInfo.userid))
                            .OrderBy(x => x.unitstat)
                            .ToList()
                            .ForEach(x => listunit.Add(x));
                    }
                }
                // Only the designer's columns are shown, and their Names are the keys that
                // dgvUnit_CellFormatting switches on.
                dgvUnit.AutoGenerateColumns = false;
                dgvUnit.DataSource = listunit;
            }
            catch (Exception ex)
            {
                Logger.Error("BindUnit", ex);
            }
            // This runs even when loading failed, so the label shows whatever count listunit
            // holds.
            ShowCount();
        }

        private void ShowCount()
        {
            mlabUnitCount.Text = string.Format(Properties.Resources.unitCount, listunit.Count);
        }

        /// <summary>
        /// 新建推广单元
        /// </summary>
        private void mbtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // AddUnit saves the new unit and adds it to listunit itself.
                using (var frm = new AddUnit())
                {
                    // ShowDialog blocks until the dialog closes, and its result is not checked.
                    // The count is refreshed either way, while the bound grid picks up any added
                    // unit through BindingList notifications.
                    frm.ShowDialog();
                }
                ShowCount();
            }
            catch (Exception ex)
            {
                Logger.Error("mbtnAdd_Click", ex);
            }
        }

        private void dgvUnit_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // RowIndex -1 is the header row; both it and empty cells keep their raw value.
                if (e.RowIndex < 0 || e.Value == null)
                {
                    return;
                }
                switch (dgvUnit.Columns[e.ColumnIndex].Name)
                {
                    case "pausestat":
                        // Only 1 shows as 暂停; 0 and every other number show as 启用. A non-numeric
                        // value makes Convert throw, which is logged below and leaves the raw
                        // value in the cell.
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
                    case "unitstat":
                        // 0 is the only unit status code the program names; others show as is.
                        if (Convert.ToInt32(e.Value) == 0)
                        {
                            e.Value = "有效";
                            e.CellStyle.ForeColor = Color.Green;
                        }
                        else
                        {
                            // Nonzero codes keep their number and are only coloured red.
                            e.CellStyle.ForeColor = Color.Red;
                        }
                        break;
                    case "unitbid":
                        // Math.Round on a decimal rounds halves to even, so 2.345 shows as "2.34
                        // 元" and 2.355 as "2.36 元".
                        e.Value = Math.Round(Convert.ToDecimal(e.Value), 2) + " 元";
                        break;
                    case "avgprice":
                    case "paysum":
                        e.Value = Math.Round(Convert.ToDecimal(e.Value), 2);
                        break;
                    case "clkrate":
                        // The rate is a fraction, shown as a percentage, as on the 附加创意 tab.
                        decimal rate;
                        // The value is parsed with the invariant culture. For example, "0.0123"
                        // becomes 1.23 and is shown as "1.23%". If parsing fails, the cell keeps
                        // its original text.
                        if (decimal.TryParse(e.Value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out rate))
                        {
                            e.Value = Math.Round(rate * 100, 2) + "%";
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // After an error, the cell shows whatever e.Value held at that point, which may be
                // the raw value.
                Logger.Error("dgvUnit_CellFormatting", ex);
            }
        }
    }
}
