/*
 * Lists the current user's monitor folders in a grid bound to the shared static Listmonifolders
 * list, and opens dialogs to add a folder or view a folder's words. The constructor wires the
 * button and grid events and then calls BindFolders. BindFolders fills the list from the local
 * Monifolders table only when the list is empty, so it reuses a filled list as it is.
 * Double-clicking a row and the words button both go through ShowWords, which opens ShowGuardWords
 * for that folder. After the add dialog closes, ShowCount refreshes the count label and the
 * empty-list hint.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BdCore.Core;
using BdCore.Model;
using log4net;

namespace BaiduHelperV2.Guard
{
    /// <summary>
    /// 监控文件夹：列出账户的监控文件夹，可添加文件夹、查看文件夹下的监控词
    /// </summary>
    public partial class GuardUc : UserControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GuardUc));

        /// <summary>
        /// The account's monitor folders. The grid is bound to this list; the account sync and
        /// AddGuard change it, and logout clears it.
        /// </summary>
        public static BindingList<Monifolders> Listmonifolders = new BindingList<Monifolders>();

        public GuardUc()
        {
            // The controls are created here, so this must run before any handler is attached or
            // before BindFolders touches dgvGuard.
            InitializeComponent();
            mbtnAdd.Click += mbtnAdd_Click;
            mbtnShowWords.Click += mbtnShowWords_Click;
            dgvGuard.CellDoubleClick += dgvGuard_CellDoubleClick;
            dgvGuard.CellFormatting += dgvGuard_CellFormatting;
            BindFolders();
        }

        /// <summary>
        /// 绑定监控文件夹：列表为空时从本地数据库读取当前用户的文件夹
        /// </summary>
        private void BindFolders()
        {
            try
            {
                // The database is read only when the list is empty. A list already filled by other
                // code is shown as it stands, while a user with no folders is queried again each
                // time.
                if (Listmonifolders.Count == 0)
                {
                    using (var ta = TableAdapter<Monifolders>.Open())
                    {
                        ta.Select().Where(Where.Equal("userid", UserInfo.userid))
                            .ToList()
                            .ForEach(x => Listmonifolders.Add(x));
                    }
                }
                // Turning off generated columns means only the columns set up for dgvGuard appear,
                // even though Monifolders may have more properties.
                dgvGuard.AutoGenerateColumns = false;
                dgvGuard.DataSource = Listmonifolders;
            }
            catch (Exception ex)
            {
                Logger.Error("BindFolders", ex);
            }
            // This runs even after a failed load, so the label and hint show whatever the list
            // holds.
            ShowCount();
        }

        private void ShowCount()
        {
            mlbCount.Text = string.Format(Properties.Resources.GuardCount, Listmonifolders.Count);
            // The hint label shows only when there are no folders, for example a count of 0.
            lbts.Visible = Listmonifolders.Count == 0;
        }

        /// <summary>
        /// 添加监控文件夹
        /// </summary>
        private void mbtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // AddGuard saves the new folder and inserts it at the top of Listmonifolders itself.
                using (var frm = new AddGuard())
                {
                    frm.ShowDialog();
                }
                // The count is refreshed however the dialog was closed, because the list may have
                // changed while it was open.
                ShowCount();
            }
            catch (Exception ex)
            {
                Logger.Error("mbtnAdd_Click", ex);
            }
        }

        /// <summary>
        /// 查看所选文件夹的监控词
        /// </summary>
        private void mbtnShowWords_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid has no rows. The type test also rejects a row
                // whose bound item is null or not a folder.
                if (dgvGuard.CurrentRow == null || !(dgvGuard.CurrentRow.DataBoundItem is Monifolders))
                {
                    MessageBox.Show("请先选择监控文件夹！", Properties.Resources.Tips);
                    return;
                }
                ShowWords((Monifolders)dgvGuard.CurrentRow.DataBoundItem);
            }
            catch (Exception ex)
            {
                Logger.Error("mbtnShowWords_Click", ex);
            }
        }

        private void dgvGuard_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row -1 is the header row.
                if (e.RowIndex > -1 && dgvGuard.Rows[e.RowIndex].DataBoundItem is Monifolders)
                {
                    ShowWords((Monifolders)dgvGuard.Rows[e.RowIndex].DataBoundItem);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("dgvGuard_CellDoubleClick", ex);
            }
        }

        private void ShowWords(Monifolders folder)
        {
            // The dialog gets the folder's name and id and is disposed when it closes.
            using (var frm = new ShowGuardWords(folder.Foldername, folder.Folderid))
            {
                frm.ShowDialog();
            }
        }

        private void dgvGuard_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Header cells and null values are left alone, so an empty cell never becomes a
                // bare unit.
                if (e.RowIndex < 0 || e.Value == null)
                {
                    return;
                }
                switch (dgvGuard.Columns[e.ColumnIndex].Name)
                {
                    case "Clks":
                        // A click count of 5 displays as "5 次".
                        e.Value = e.Value + " 次";
                        break;
                    case "Paysum":
                        // Rounded to two decimals before the unit, so 3.14159 displays as "3.14
                        // 元". A value Convert.ToDecimal cannot read throws, is logged, and leaves
                        // the cell unformatted.
                        e.Value = Math.Round(Convert.ToDecimal(e.Value), 2) + " 元";
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("dgvGuard_CellFormatting", ex);
            }
        }
    }
}
