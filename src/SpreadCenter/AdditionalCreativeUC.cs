/*
 * Shows the current user's additional creatives in a grid and lets the user add, edit, delete, and
 * switch them between running and paused. Reload fills the shared static listsublink from the
 * local TableAdapter<Sublink> store and binds it to the grid. SynchorSubLink replaces both the
 * store rows and that list with the data returned by GetTiveIdeaList. Delete and enable/pause run
 * their requests on a new thread, disable all four buttons first, and send changes to the bound
 * list and the button states back through Invoke. Which rows an action works on is decided by the
 * unbound check column, which each action reads.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Spider;
using BdCore.Core;
using BdCore.Extensions;
using BdCore.Model;
using BdCore.Model.TIM;
using log4net;
using MetroFramework.Controls;

namespace BaiduHelperV2.SpreadCenter
{
    /// <summary>
    /// The designer layout and the event logic live in this one class. The constructor attaches the
    /// handlers after InitializeComponent has built the controls.
    /// </summary>
    public class AdditionalCreativeUC : UserControl
    {   
        /// <summary>
        /// Holds either the rows last mapped by SynchorSubLink or the Sublink objects of the rows
        /// checked in mbtnIsEnable_Click. ChangeState looks up returned ids in it, so it must be
        /// filled before the status calls are made.
        /// </summary>
        private List<Sublink> skList = new List<Sublink>();
        /// <summary>
        /// Scratch reference shared by mbtnIsEnable_Click and ChangeState. ChangeState points it at
        /// the matched Sublink before writing that object back to the store.
        /// </summary>
        private Sublink model = new Sublink();
        BaiduSpider bs = BaiduSpider.GetInstance();
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AdditionalCreativeUC));
        /// <summary>
        /// Static, so every instance of this control sees the same list. Reload swaps in a new list
        /// and rebinds, while SynchorSubLink and the delete path change the existing list in place,
        /// which the bound grid shows without rebinding.
        /// </summary>
        public static BindingList<Sublink> listsublink = new BindingList<Sublink>();
        public AdditionalCreativeUC()
        {
            InitializeComponent();
            mbtnIsEnable.Click += mbtnIsEnable_Click;
            mbtnEdit.Click += mbtnEdit_Click;
            mbtnAdd.Click += mbtnAdd_Click;
            mbtnDelete.Click += mbtnDelete_Click;
            dgvAdditionalCreative.CellClick += dgvAdditionalCreative_CellClick;
            ckSelectAll.Click += ckSelectAll_Click;
            dgvAdditionalCreative.CellFormatting += dgvAdditionalCreative_CellFormatting;
            dgvAdditionalCreative.KeyPress += dgvAdditionalCreative_KeyPress;
            dgvAdditionalCreative.CellDoubleClick += dgvAdditionalCreative_CellDoubleClick;
            // lbts is recomputed whenever the count label's text changes, so update paths refresh
            // the empty hint by writing mlabCount rather than by touching lbts.
            mlabCount.TextChanged += (s,e) => { lbts.Visible = listsublink.Count <= 0; };
        }

        private void dgvAdditionalCreative_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 for the column header, which has no bound Sublink to edit.
                if (e.RowIndex != -1)
                {
                    EditRow(e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("dgvAdditionalCreative_CellDoubleClick", ex);
            }
        }

        private void dgvAdditionalCreative_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;
                // Only the displayed value changes here; the bound Sublink keeps its numbers.
                // Convert.ToInt32 turns null into 0, so an empty stat shows the case 0 label,
                // while codes other than 0, 1, 2 and 5 keep their raw number and the default
                // colour.
                if (dgv.Columns[e.ColumnIndex].Name == "stat")
                {
                    switch (Convert.ToInt32(e.Value))
                    {
                        case 0:
                            e.CellStyle.ForeColor = Color.Green;
                            e.Value = "有效";
                            break;
                        case 1:
                            e.CellStyle.ForeColor = Color.Orange;
                            e.Value = "暂停推广";
                            break;
                        case 2:
                            e.CellStyle.ForeColor = Color.Red;
                            e.Value = "不宜推广";
                            break;
                        case 5:
                            e.CellStyle.ForeColor = Color.Blue;
                            e.Value = "审核中";
                            break;
                    }
                }
                if (dgv.Columns[e.ColumnIndex].Name == "avgprice")
                {
                    // Math.Round uses banker's rounding by default, so 1.235 becomes 1.24 and
                    // 1.225 becomes 1.22.
                    e.Value = Math.Round(Convert.ToDecimal(e.Value), 2);
                }
                if (dgv.Columns[e.ColumnIndex].Name == "clkrate")
                {
                    // The stored rate is a fraction that is scaled here: 0.0345 becomes 3.45 and
                    // is shown as "3.45%".
                    e.Value = Math.Round(Convert.ToDecimal(e.Value) * 100, 2) + "%";
                }
                if (dgv.Columns[e.ColumnIndex].Name == "showpay")
                {
                    e.Value = Math.Round(Convert.ToDecimal(e.Value), 2);
                }
            }
            catch (Exception ex)
            {
                // A value that cannot be converted throws before e.Value is assigned, so the cell
                // keeps its unformatted value after the error is logged.
                Logger.Error("dgvAdditionalCreative_CellFormatting", ex);
            }
        }
        /// <summary>
        /// 重新加载
        /// </summary>
        public void Reload()
        {
            try
            {
                // Loads only the current user's rows, sorted by Stat ascending, into a new binding
                // list. The previous list object is replaced rather than cleared, so BindGrid must
                // run to point the grid at the new one.
                using (var ta = TableAdapter<Sublink>.Open())
                {
                    listsublink = ta
                        .Select().Where(Where.Equal("userid", UserInfo.userid))
                        .OrderBy(x => x.Stat)
                        .ToList()
                        .ToBindingList();
                    BindGrid();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Reload", ex);
            }
        }

        private void BindGrid()
        {
            // Keeps the grid to the designer columns, which find their values through
            // DataPropertyName.
            dgvAdditionalCreative.AutoGenerateColumns = false;
            // Freezes the check, plan name, unit name and status columns so they stay in view
            // while scrolling sideways. This depends on the column order set in
            // InitializeComponent.
            dgvAdditionalCreative.Columns[0].Frozen = true;
            dgvAdditionalCreative.Columns[1].Frozen = true;
            dgvAdditionalCreative.Columns[2].Frozen = true;
            dgvAdditionalCreative.Columns[3].Frozen = true;
            dgvAdditionalCreative.DataSource = listsublink;
            // The count text goes through the resource format string, with the list size as its
            // only argument.
            mlabCount.Text = string.Format(Properties.Resources.AdditideaCount, listsublink.Count);  
            dgvAdditionalCreative.Refresh();
        }
        /// <summary>
        /// 删除附加创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mbtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int count = 0;
                string creativeids = "";
                // Collects the ids of checked rows into one comma-separated string. For checked
                // rows with ids 11 and 42 the result is "11,42" with count 2.
                for (int i = 0; i < dgvAdditionalCreative.RowCount; i++)
                {
                    if (Convert.ToBoolean(dgvAdditionalCreative.Rows[i].Cells["ck"].Value))
                    {
                        count++;
                        if (creativeids != "")
                        {
                            creativeids += ",";
                        }
                        creativeids += dgvAdditionalCreative.Rows[i].Cells["creativeid"].Value;
                    }
                }
                // When no row is checked, a prompt is shown and the method stops before any
                // request is made.
                if (count == 0)
                {
                    MessageBox.Show(Properties.Resources.selectAppendIdea, Properties.Resources.Tips);
                    return;
                }
                // More than 100 checked rows are refused as a whole, and none of them is deleted.
                if (count > 100)
                {
                    MessageBox.Show(string.Format(Properties.Resources.selectMax, "附加创意"), Properties.Resources.Tips);
                    return;
                }
                // From 50 rows upward the confirmation uses the warning icon and caption; below 50
                // it uses the question icon and the tips caption.
                MessageBoxIcon icon = count >=50? MessageBoxIcon.Warning : MessageBoxIcon.Question;
                string caption = count >= 50 ? Properties.Resources.warning : Properties.Resources.Tips;
                DialogResult dr = MessageBox.Show(string.Format(Properties.Resources.yesdelselect, count), caption,
                    MessageBoxButtons.YesNo, icon);
                if (dr == DialogResult.Yes)
                {
                    // The request runs on its own thread. The buttons are disabled first so that
                    // no second action starts while it is running.
                    new System.Threading.Thread(() =>
                    {
                        try
                        {
                            this.Invoke((InvokeHandler)(() =>
                            {
                                mbtnEdit.Enabled = false;
                                mbtnIsEnable.Enabled = false;
                                mbtnAdd.Enabled = false;
                                mbtnDelete.Enabled = false;
                            }));
                            // All ids are sent in one DelTiveIdea call. A "200" status removes
                            // them locally, "500" shows an error and resyncs through
                            // SynchorSubLink, and any other status changes nothing before the
                            // buttons are enabled again.
                            DelSuccessModel delData = bs.DelTiveIdea(creativeids);
                            using (var ta = TableAdapter<Sublink>.Open())
                            {
                                if (delData.status == "200")
                                {
                                    // Empty entries are dropped, so a stray comma cannot produce a
                                    // delete with an empty id.
                                    string[] creativeidList = creativeids.Split(',').Where(x => !string.IsNullOrEmpty(x)).ToArray();
                                    foreach (var creativeid in creativeidList)
                                    {
                                        // Each id is removed from the store on this worker thread
                                        // and from the bound list on the UI thread, one id at a
                                        // time.
                                        ta.Delete(Where.Equal("creativeid", creativeid));//删除数据
                                        this.Invoke((InvokeHandler)(() =>
                                        {
                                            // The list is copied first because removing items from
                                            // listsublink while enumerating it directly would
                                            // throw.
                                            listsublink.ToList().ForEach(x =>
                                            {
                                                if (x.Creativeid == creativeid) { listsublink.Remove(x); }
                                            });
                                        }));
                                    }
                                }
                                else if (delData.status == "500")
                                {
                                    MessageBox.Show(string.Format(Properties.Resources.DataErrors, "附加创意"), Properties.Resources.Tips);
                                    // SynchorSubLink runs here on the worker thread; it uses
                                    // Invoke itself for its changes to the bound list.
                                    SynchorSubLink();
                                }
                            }
                            // Reached after either status branch, so the label and buttons are
                            // restored even when nothing was deleted.
                            this.Invoke((InvokeHandler)(() =>
                            {
                                mlabCount.Text = string.Format(Properties.Resources.AdditideaCount, listsublink.Count);
                                mbtnEdit.Enabled = true;
                        mbtnIsEnable.Enabled = true;
                        mbtnAdd.Enabled = true;
                        mbtnDelete.Enabled = true;
                    }));
                        }
                        catch (Exception ex)
                        {
                            // A failed delete is told, and the buttons are enabled again.
                            Logger.Error(ex);
                            // This runs on the worker thread, so the message and the button
                            // updates go through Invoke.
                            this.Invoke((InvokeHandler)(() =>
                            {
                                MessageBox.Show(Properties.Resources.networkerror, Properties.Resources.Tips);
                                mbtnEdit.Enabled = true;
                                mbtnIsEnable.Enabled = true;
                                mbtnAdd.Enabled = true;
                                mbtnDelete.Enabled = true;
                            }));
                        }
                    }).Start();
                }
            }
            catch (Exception ex)
            {
                // Only failures before the thread starts, such as errors while reading the cells,
                // land here. The worker handles its own errors inside the thread.
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// 同步附加创意
        /// </summary>
        public void SynchorSubLink()
        {
            try
            {
                using (var ta = TableAdapter<Sublink>.Open())
                {
                    // The list is fetched while the store is already open but before any local row
                    // is deleted.
                    TiveIdeaModel tidm = bs.GetTiveIdeaList();
                    // Reset so that skList no longer holds an earlier selection, even when the
                    // fetch below returns nothing usable.
                    skList = new List<Sublink>();
                    // A failed request leaves the store and the bound list as they are. Otherwise
                    // every local row for this user is deleted before the service data is mapped,
                    // so an empty reply leaves both empty.
                    if (tidm == null || tidm.data == null) return;
                    // Removes this user's stored rows; the batch insert below writes the fresh set
                    // back.
                    ta.Delete(Where.Equal("Userid", UserInfo.userid));
                    if (tidm != null && tidm.data != null && tidm.data.listdata != null)
                    {
                        // Each listdata item becomes one Sublink. Numeric fields arrive as strings
                        // and are parsed, so a malformed value throws and ends the sync in the
                        // catch. Up to five content entries fill the Title and Url pairs in order,
                        // and empty slots get "". For example, an item with two entries fills
                        // Title1/Url1 and Title2/Url2 and leaves slots 3 to 5 empty; entries past
                        // the fifth are not kept.
                        skList.AddRange(tidm.data.listdata.Select(t => new { t, linkCount = t.content.Count }).Select(a => new Sublink
                        {
                            Planname = a.t.planname,
                            Planid = a.t.planid,
                            Pausestat = Convert.ToInt32(a.t.pausestat),
                            Avgprice = decimal.Parse(a.t.avgprice),
                            Clks = Convert.ToInt32(a.t.clks),
                            Stat = Convert.ToInt32(a.t.stat),
                            Showpay = decimal.Parse(a.t.showpay),
                            Clkrate = Convert.ToDecimal(a.t.clkrate),
                            Creativeid = a.t.creativeid,
                            Shows = Convert.ToInt32(a.t.shows),
                            Unitname = a.t.unitname,
                            Paysum = decimal.Parse(a.t.paysum),
                            Unitid = a.t.unitid,
                            Title1 = a.linkCount >= 1 ? a.t.content[0].title : "",
                            Title2 = a.linkCount >= 2 ? a.t.content[1].title : "",
                            Title3 = a.linkCount >= 3 ? a.t.content[2].title : "",
                            Title4 = a.linkCount >= 4 ? a.t.content[3].title : "",
                            Title5 = a.linkCount >= 5 ? a.t.content[4].title : "",
                            Url1 = a.linkCount >= 1 ? a.t.content[0].url : "",
                            Url2 = a.linkCount >= 2 ? a.t.content[1].url : "",
                            Url3 = a.linkCount >= 3 ? a.t.content[2].url : "",
                            Url4 = a.linkCount >= 4 ? a.t.content[3].url : "",
                            Url5 = a.linkCount >= 5 ? a.t.content[4].url : "",
                            Userid = UserInfo.userid
                        }));
                    }
                    // The bound list is emptied on the UI thread because the grid reacts to its
                    // changes. Invoke also works when this method is already running on that
                    // thread.
                    this.Invoke((InvokeHandler)(() =>
                    {
                        listsublink.Clear();
                    }));
                    // With an empty result the list stays cleared and nothing is inserted.
                    if (skList != null && skList.Count > 0)
                    {
                        ta.InsertBatch(skList);
                        this.Invoke((InvokeHandler)(() =>
                        {
                            // Rows are added sorted by Stat, the same order Reload uses.
                            skList.OrderBy(x => x.Stat).ToList().ForEach(x => listsublink.Add(x));
                            mlabCount.Text = string.Format(Properties.Resources.AdditideaCount, listsublink.Count);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("SynchorSubLink", ex);
            }
        }
        /// <summary>
        /// 添加附加创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mbtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes null where EditRow passes the row's Sublink. ShowDialog blocks until the
                // dialog closes.
                AddOrModAppendIdea frm = new AddOrModAppendIdea(null);
                frm.ShowDialog();
                // The count is refreshed after the dialog closes, here with an inline string
                // instead of the resource format used elsewhere.
                mlabCount.Text = "当前共有【" + listsublink.Count + "】个附加创意";
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// 编辑附加创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mbtnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Counts checked rows by reading column 0, and a null cell counts as unchecked.
                // Only exactly one checked row leads to editing.
                int count = dgvAdditionalCreative.Rows.OfType<DataGridViewRow>().Count(x => x.Cells[0].Value!=null && Boolean.Parse(x.Cells[0].Value.ToString()));
                if (count > 0)
                {
                    if (count > 1)
                    {
                        MessageBox.Show(Properties.Resources.selectOneAppendIdea, Properties.Resources.Tips);
                    }
                    else
                    {
                        // Finds the single checked row through the ck column and stops at it.
                        for (int i = 0; i < dgvAdditionalCreative.RowCount; i++)
                        {
                            if (Convert.ToBoolean(dgvAdditionalCreative.Rows[i].Cells["ck"].Value))
                            {
                                EditRow(i);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.selectAppendIdea, Properties.Resources.Tips);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        /// <summary>
        /// 编辑附加创意具体
        /// </summary>
        /// <param name="rowIndex">行索引</param>
        private void EditRow(int rowIndex)
        {
            // DataBoundItem is the Sublink object held in the bound list, so the dialog receives
            // that same instance.
            var sublink = (Sublink)dgvAdditionalCreative.Rows[rowIndex].DataBoundItem;
            AddOrModAppendIdea frm = new AddOrModAppendIdea(sublink);
            frm.ShowDialog();
            mlabCount.Text = string.Format(Properties.Resources.AdditideaCount, listsublink.Count);
        }
        /// <summary>
        /// 启用暂停附加创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mbtnIsEnable_Click(object sender, EventArgs e)
        {
            try
            {
                // The whole handler, including reading the grid, runs on a new thread. Only the
                // button states and skList.Clear go through Invoke.
                new System.Threading.Thread(() =>
                {
                    try
                    {
                        this.Invoke((InvokeHandler)(() =>
                        {
                            mbtnIsEnable.Enabled = false;
                            mbtnAdd.Enabled = false;
                            mbtnDelete.Enabled = false;
                            mbtnEdit.Enabled = false;
                            // Emptied so that skList holds only this run's checked rows for
                            // ChangeState to search.
                            skList.Clear();
                        }));
                        int count = 0;
                        model = new Sublink();
                        StringBuilder runningIds = new StringBuilder();
                        StringBuilder pausedIds = new StringBuilder();
                        // Sorts checked rows by pausestat: 0 goes to runningIds, 1 goes to
                        // pausedIds, and any other value is counted but sent in neither call. With
                        // checked rows 7 (0), 9 (1) and 12 (0), runningIds is "7,12", pausedIds is
                        // "9", and skList holds all three rows.
                        for (int i = 0; i < dgvAdditionalCreative.RowCount; i++)
                        {
                            if (Convert.ToBoolean(dgvAdditionalCreative.Rows[i].Cells["ck"].Value))
                            {
                                count++;
                                var creativeid = dgvAdditionalCreative.Rows[i].Cells["creativeid"].Value.ToString();
                                if (Convert.ToInt32(dgvAdditionalCreative.Rows[i].Cells["pausestat"].Value) == 0)
                                {
                                    if (!string.IsNullOrEmpty(runningIds.ToString()))
                                    {
                                        runningIds.Append(",");
                                    }
                                    runningIds.Append(creativeid);
                                }
                                else if (Convert.ToInt32(dgvAdditionalCreative.Rows[i].Cells["pausestat"].Value) == 1)
                                {
                                    if (!string.IsNullOrEmpty(pausedIds.ToString()))
                                    {
                                        pausedIds.Append(",");
                                    }
                                    pausedIds.Append(creativeid);
                                }
                                // Every checked row's bound Sublink goes into skList, whether or
                                // not its pausestat matched either list.
                                model = (Sublink)dgvAdditionalCreative.Rows[i].DataBoundItem;
                                skList.Add(model);
                            }
                        }
                        // count is the number of checked rows, including rows that are in neither
                        // id list.
                        if (count > 0)
                        {
                            DialogResult dr = MessageBox.Show(Properties.Resources.yesselectupdate, Properties.Resources.Tips, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            if (dr == DialogResult.Cancel)
                            {
                                this.Invoke((InvokeHandler)(() =>
                                {
                                    mbtnIsEnable.Enabled = true;
                                    mbtnAdd.Enabled = true;
                                    mbtnDelete.Enabled = true;
                                    mbtnEdit.Enabled = true;
                                }));
                                return;
                            }
                            TiveIdeaDataModel tidm;
                            var err = false;
                            // The running rows' pause request is sent before the paused rows' enable
                            // request, and err is carried from the first call into the second. A null
                            // reply from either call triggers the resync below.
                            if (!string.IsNullOrEmpty(runningIds.ToString()))
                            {
                                // Running rows are sent with "1" and paused rows with "0", so each
                                // selected row flips state. ChangeState stores the same value as
                                // the new Pausestat.
                                tidm = bs.ModTiveIdeaStatus(runningIds.ToString(), "1");
                                err = ChangeState(tidm, err, 1);
                            }
                            if (!string.IsNullOrEmpty(pausedIds.ToString()))
                            {
                                tidm = bs.ModTiveIdeaStatus(pausedIds.ToString(), "0");
                                err = ChangeState(tidm, err, 0);
                            }
                            this.Invoke((InvokeHandler)(() =>
                            {
                                // Inside this Invoke, SynchorSubLink and its fetch run on the UI
                                // thread.
                                if (err)
                                {
                                    SynchorSubLink();
                                    MessageBox.Show(Properties.Resources.notHaveAdditionIdea, Properties.Resources.Tips);
                                }
                                mbtnIsEnable.Enabled = true;
                                mbtnAdd.Enabled = true;
                                mbtnDelete.Enabled = true;
                                mbtnEdit.Enabled = true;
                                mlabCount.Text = string.Format(Properties.Resources.AdditideaCount, listsublink.Count);
                            }));
                        }
                        else
                        {
                            this.Invoke((InvokeHandler)(() =>
                            {
                                MessageBox.Show(Properties.Resources.selectAppendIdea, Properties.Resources.Tips);
                                mbtnIsEnable.Enabled = true;
                                mbtnAdd.Enabled = true;
                                mbtnDelete.Enabled = true;
                                mbtnEdit.Enabled = true;
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure, such as a row without an id, is logged and the buttons are
                        // enabled again.
                        Logger.Error(ex);
                        this.Invoke((InvokeHandler)(() =>
                        {
                            mbtnIsEnable.Enabled = true;
                            mbtnAdd.Enabled = true;
                            mbtnDelete.Enabled = true;
                            mbtnEdit.Enabled = true;
                        }));
                    }
                }).Start();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Applies one status reply. For each returned id, the matching Sublink from skList gets
        /// the new Pausestat and the returned creativestat as Stat, is written with CreateUpdate,
        /// and the grid is repainted. That Sublink is the row's bound object, so Refresh is what
        /// makes the new values visible. err is returned unchanged unless tidm is null, in which
        /// case true is returned, so an error from the first call survives the second.
        /// </summary>
        private bool ChangeState(TiveIdeaDataModel tidm, bool err, int pausestat)
        {
            using (var ta = TableAdapter<Sublink>.Open())
            {
                if (tidm != null)
                {
                    if (tidm.listtiveidea != null)
                    {
                        foreach (var item in tidm.listtiveidea)
                        {
                            // When several skList entries share the id, model ends on the last of
                            // them.
                            foreach (var c in skList.Where(x => x.Creativeid == item.tiveideaid))
                            {
                                model = c;
                            }
                            model.Creativeid = item.tiveideaid;
                            model.Pausestat = pausestat;
                            model.Stat = Convert.ToInt32(item.creativestat);
                            ta.CreateUpdate(model);//修改数据
                            this.Invoke((InvokeHandler)(() =>
                            {
                                dgvAdditionalCreative.Refresh();
                            }));
                        }
                    }
                }
                else
                {
                    err = true;
                }
            }
            return err;
        }
        /// <summary>
        /// Copies the select-all box's state into column 0 of every row, then ends any pending
        /// edit. sender must be a CheckBox; otherwise the cast throws and the error is logged.
        /// </summary>
        private void CheckAll(object sender, DataGridView dgv)
        {
            try
            {
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    dgv.Rows[i].Cells[0].Value = ((CheckBox)sender).Checked;
                }
                dgv.EndEdit();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
        private void dgvAdditionalCreative_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    // Any click on a data row toggles that row's check mark, not only clicks on
                    // the check column. The value is read and written through CurrentRow rather
                    // than e.RowIndex.
                    dgvAdditionalCreative.CurrentRow.Cells[0].Value = Convert.ToBoolean(dgvAdditionalCreative.CurrentRow.Cells[0].Value) ? false : true;
                    int count = 0;
                    for (int i = 0; i < dgvAdditionalCreative.RowCount; i++)
                    {
                        if (Convert.ToBoolean(dgvAdditionalCreative.Rows[i].Cells["ck"].Value))
                        {
                            count++;
                        }
                    }
                    // The select-all box is checked only when every row is checked: at 3 of 3 it
                    // is checked, at 2 of 3 it is cleared.
                    if (count == dgvAdditionalCreative.RowCount)
                    {
                        ckSelectAll.Checked = true;
                    }
                    else
                    {
                        ckSelectAll.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("dgvAdditionalCreative_CellClick", ex);
            }
        }
        private void ckSelectAll_Click(object sender, EventArgs e)
        {
            // sender here is ckSelectAll itself, which CheckAll reads as the CheckBox.
            CheckAll(sender, dgvAdditionalCreative);
        }

        private void dgvAdditionalCreative_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Space toggles the selected row the same way a click does. MultiSelect is off, so
                // at most one row is selected; with no row selected, SelectedRows[0] throws and
                // the error is logged.
                if (e.KeyChar == ' ')
                {
                    DataGridViewCellEventArgs ev = new DataGridViewCellEventArgs(0, dgvAdditionalCreative.SelectedRows[0].Index);
                    dgvAdditionalCreative_CellClick(sender, ev);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("dgvAdditionalCreative_KeyPress", ex);
            }
        }

        /// <summary>
        /// Designer container that Dispose releases.
        /// </summary>
        private IContainer components = null;
        private SplitContainer splitContainer1;
        private MetroButton mbtnDelete;
        private MetroButton mbtnAdd;
        private MetroButton mbtnEdit;
        private CheckBox ckSelectAll;
        private MetroButton mbtnIsEnable;
        /// <summary>
        /// Public, as are mlabCount and lbts, so they can be reached from outside this control.
        /// </summary>
        public DataGridView dgvAdditionalCreative;
        public MetroLabel mlabCount;
        /// <summary>
        /// Unbound check column with no DataPropertyName, so check marks are not part of Sublink.
        /// It is ReadOnly, so a click does not tick it directly; CellClick toggles the value in
        /// code instead.
        /// </summary>
        private DataGridViewCheckBoxColumn ck;
        private DataGridViewTextBoxColumn planname;
        private DataGridViewTextBoxColumn unitname;
        /// <summary>
        /// Looked up by the name "stat" in CellFormatting to map status codes to labels and
        /// colours.
        /// </summary>
        private DataGridViewTextBoxColumn stat;
        private DataGridViewTextBoxColumn planid;
        /// <summary>
        /// Hidden, but mbtnIsEnable_Click reads it to decide which call each row goes into.
        /// </summary>
        private DataGridViewTextBoxColumn pausestat;
        private DataGridViewTextBoxColumn avgprice;
        private DataGridViewTextBoxColumn clks;
        private DataGridViewTextBoxColumn unitid;
        private DataGridViewTextBoxColumn showpay;
        private DataGridViewTextBoxColumn clkrate;
        /// <summary>
        /// Hidden, but delete and enable/pause read the ids they send from it.
        /// </summary>
        private DataGridViewTextBoxColumn creativeid;
        private DataGridViewTextBoxColumn shows;
        private DataGridViewTextBoxColumn paysum;
        private DataGridViewTextBoxColumn title1;
        private DataGridViewTextBoxColumn url1;
        private DataGridViewTextBoxColumn title2;
        private DataGridViewTextBoxColumn url2;
        private DataGridViewTextBoxColumn title3;
        private DataGridViewTextBoxColumn url3;
        private DataGridViewTextBoxColumn title4;
        private DataGridViewTextBoxColumn url4;
        private DataGridViewTextBoxColumn title5;
        private DataGridViewTextBoxColumn url5;
        public Label lbts;

        /// <summary>
        /// Releases the designer container only on an explicit dispose, and only if the container
        /// exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a fixed horizontal split with the buttons and count label on top, and
        /// the grid, select-all box and empty hint below. Column order matters, because the code
        /// reads column 0 as the check column and BindGrid freezes columns 0 to 3. Hidden columns
        /// still carry the ids and pausestat that the handlers read.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            this.splitContainer1 = new SplitContainer();
            this.mlabCount = new MetroLabel();
            this.mbtnDelete = new MetroButton();
            this.mbtnAdd = new MetroButton();
            this.mbtnEdit = new MetroButton();
            this.mbtnIsEnable = new MetroButton();
            this.lbts = new Label();
            this.ckSelectAll = new CheckBox();
            this.dgvAdditionalCreative = new DataGridView();
            this.ck = new DataGridViewCheckBoxColumn();
            this.planname = new DataGridViewTextBoxColumn();
            this.unitname = new DataGridViewTextBoxColumn();
            this.stat = new DataGridViewTextBoxColumn();
            this.planid = new DataGridViewTextBoxColumn();
            this.pausestat = new DataGridViewTextBoxColumn();
            this.avgprice = new DataGridViewTextBoxColumn();
            this.clks = new DataGridViewTextBoxColumn();
            this.unitid = new DataGridViewTextBoxColumn();
            this.showpay = new DataGridViewTextBoxColumn();
            this.clkrate = new DataGridViewTextBoxColumn();
            this.creativeid = new DataGridViewTextBoxColumn();
            this.shows = new DataGridViewTextBoxColumn();
            this.paysum = new DataGridViewTextBoxColumn();
            this.title1 = new DataGridViewTextBoxColumn();
            this.url1 = new DataGridViewTextBoxColumn();
            this.title2 = new DataGridViewTextBoxColumn();
            this.url2 = new DataGridViewTextBoxColumn();
            this.title3 = new DataGridViewTextBoxColumn();
            this.url3 = new DataGridViewTextBoxColumn();
            this.title4 = new DataGridViewTextBoxColumn();
            this.url4 = new DataGridViewTextBoxColumn();
            this.title5 = new DataGridViewTextBoxColumn();
            this.url5 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.dgvAdditionalCreative)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.BackColor = Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.mlabCount);
            this.splitContainer1.Panel1.Controls.Add(this.mbtnDelete);
            this.splitContainer1.Panel1.Controls.Add(this.mbtnAdd);
            this.splitContainer1.Panel1.Controls.Add(this.mbtnEdit);
            this.splitContainer1.Panel1.Controls.Add(this.mbtnIsEnable);
            this.splitContainer1.Panel2.Controls.Add(this.lbts);
            this.splitContainer1.Panel2.Controls.Add(this.ckSelectAll);
            this.splitContainer1.Panel2.Controls.Add(this.dgvAdditionalCreative);
            this.splitContainer1.Size = new Size(1014, 552);
            this.splitContainer1.SplitterDistance = 70;
            this.splitContainer1.TabIndex = 7;
            // 
            // mlabCount
            // 
            this.mlabCount.AutoSize = true;
            this.mlabCount.Location = new Point(20, 45);
            this.mlabCount.Name = "mlabCount";
            this.mlabCount.Size = new Size(0, 0);
            this.mlabCount.TabIndex = 15;
            // 
            // mbtnDelete
            // 
            this.mbtnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mbtnDelete.Location = new Point(928, 17);
            this.mbtnDelete.Name = "mbtnDelete";
            this.mbtnDelete.Size = new Size(64, 35);
            this.mbtnDelete.TabIndex = 13;
            this.mbtnDelete.Text = "删除";
            this.mbtnDelete.UseSelectable = true;
            // 
            // mbtnAdd
            // 
            this.mbtnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mbtnAdd.Location = new Point(724, 17);
            this.mbtnAdd.Name = "mbtnAdd";
            this.mbtnAdd.Size = new Size(59, 35);
            this.mbtnAdd.TabIndex = 12;
            this.mbtnAdd.Text = "添加";
            this.mbtnAdd.UseSelectable = true;
            // 
            // mbtnEdit
            // 
            this.mbtnEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mbtnEdit.Location = new Point(826, 17);
            this.mbtnEdit.Name = "mbtnEdit";
            this.mbtnEdit.Size = new Size(59, 35);
            this.mbtnEdit.TabIndex = 9;
            this.mbtnEdit.Text = "编辑";
            this.mbtnEdit.UseSelectable = true;
            // 
            // mbtnIsEnable
            // 
            this.mbtnIsEnable.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mbtnIsEnable.Location = new Point(585, 17);
            this.mbtnIsEnable.Name = "mbtnIsEnable";
            this.mbtnIsEnable.Size = new Size(96, 35);
            this.mbtnIsEnable.TabIndex = 14;
            this.mbtnIsEnable.Text = "启用/暂停";
            this.mbtnIsEnable.UseSelectable = true;
            // 
            // lbts
            // 
            this.lbts.Anchor = AnchorStyles.None;
            this.lbts.AutoSize = true;
            this.lbts.BackColor = Color.White;
            this.lbts.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbts.ForeColor = Color.FromArgb(5, 156, 220);
            this.lbts.Location = new Point(369, 201);
            this.lbts.Name = "lbts";
            this.lbts.Size = new Size(212, 27);
            this.lbts.TabIndex = 144;
            this.lbts.Text = "暂无您的附加创意信息";
            this.lbts.Visible = false;
            // 
            // ckSelectAll
            // 
            this.ckSelectAll.AutoSize = true;
            this.ckSelectAll.BackColor = Color.Transparent;
            this.ckSelectAll.Location = new Point(20, 6);
            this.ckSelectAll.Name = "ckSelectAll";
            this.ckSelectAll.Size = new Size(15, 14);
            this.ckSelectAll.TabIndex = 1;
            this.ckSelectAll.UseVisualStyleBackColor = false;
            // 
            // dgvAdditionalCreative
            // 
            this.dgvAdditionalCreative.AllowUserToAddRows = false;
            this.dgvAdditionalCreative.AllowUserToDeleteRows = false;
            this.dgvAdditionalCreative.AllowUserToResizeColumns = false;
            this.dgvAdditionalCreative.AllowUserToResizeRows = false;
            this.dgvAdditionalCreative.BackgroundColor = Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            this.dgvAdditionalCreative.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAdditionalCreative.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAdditionalCreative.Columns.AddRange(new DataGridViewColumn[] {
            this.ck,
            this.planname,
            this.unitname,
            this.stat,
            this.planid,
            this.pausestat,
            this.avgprice,
            this.clks,
            this.unitid,
            this.showpay,
            this.clkrate,
            this.creativeid,
            this.shows,
            this.paysum,
            this.title1,
            this.url1,
            this.title2,
            this.url2,
            this.title3,
            this.url3,
            this.title4,
            this.url4,
            this.title5,
            this.url5});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvAdditionalCreative.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAdditionalCreative.Dock = DockStyle.Fill;
            this.dgvAdditionalCreative.Location = new Point(0, 0);
            this.dgvAdditionalCreative.MultiSelect = false;
            this.dgvAdditionalCreative.Name = "dgvAdditionalCreative";
            this.dgvAdditionalCreative.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvAdditionalCreative.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAdditionalCreative.RowHeadersVisible = false;
            this.dgvAdditionalCreative.RowTemplate.Height = 23;
            this.dgvAdditionalCreative.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAdditionalCreative.Size = new Size(1014, 478);
            this.dgvAdditionalCreative.TabIndex = 0;
            // 
            // ck
            // 
            this.ck.HeaderText = "";
            this.ck.Name = "ck";
            this.ck.ReadOnly = true;
            this.ck.Width = 50;
            // 
            // planname
            // 
            this.planname.DataPropertyName = "planname";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.planname.DefaultCellStyle = dataGridViewCellStyle4;
            this.planname.HeaderText = "推广计划名称";
            this.planname.Name = "planname";
            this.planname.ReadOnly = true;
            this.planname.Width = 200;
            // 
            // unitname
            // 
            this.unitname.DataPropertyName = "unitname";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.unitname.DefaultCellStyle = dataGridViewCellStyle5;
            this.unitname.HeaderText = "单元名称";
            this.unitname.Name = "unitname";
            this.unitname.ReadOnly = true;
            // 
            // stat
            // 
            this.stat.DataPropertyName = "stat";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.stat.DefaultCellStyle = dataGridViewCellStyle6;
            this.stat.HeaderText = "状态";
            this.stat.Name = "stat";
            this.stat.ReadOnly = true;
            // 
            // planid
            // 
            this.planid.DataPropertyName = "planid";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.planid.DefaultCellStyle = dataGridViewCellStyle7;
            this.planid.HeaderText = "推广计划编号";
            this.planid.Name = "planid";
            this.planid.ReadOnly = true;
            this.planid.Visible = false;
            // 
            // pausestat
            // 
            this.pausestat.DataPropertyName = "pausestat";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.pausestat.DefaultCellStyle = dataGridViewCellStyle8;
            this.pausestat.HeaderText = "启动暂停";
            this.pausestat.Name = "pausestat";
            this.pausestat.ReadOnly = true;
            this.pausestat.Visible = false;
            // 
            // avgprice
            // 
            this.avgprice.DataPropertyName = "avgprice";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.avgprice.DefaultCellStyle = dataGridViewCellStyle9;
            this.avgprice.HeaderText = "平均点击价格";
            this.avgprice.Name = "avgprice";
            this.avgprice.ReadOnly = true;
            this.avgprice.Width = 200;
            // 
            // clks
            // 
            this.clks.DataPropertyName = "clks";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.clks.DefaultCellStyle = dataGridViewCellStyle10;
            this.clks.HeaderText = "点击数";
            this.clks.Name = "clks";
            this.clks.ReadOnly = true;
            // 
            // unitid
            // 
            this.unitid.DataPropertyName = "unitid";
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.unitid.DefaultCellStyle = dataGridViewCellStyle11;
            this.unitid.HeaderText = "单元编号";
            this.unitid.Name = "unitid";
            this.unitid.ReadOnly = true;
            this.unitid.Visible = false;
            // 
            // showpay
            // 
            this.showpay.DataPropertyName = "showpay";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.showpay.DefaultCellStyle = dataGridViewCellStyle12;
            this.showpay.HeaderText = "千次消费";
            this.showpay.Name = "showpay";
            this.showpay.ReadOnly = true;
            // 
            // clkrate
            // 
            this.clkrate.DataPropertyName = "clkrate";
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.clkrate.DefaultCellStyle = dataGridViewCellStyle13;
            this.clkrate.HeaderText = "点击率";
            this.clkrate.Name = "clkrate";
            this.clkrate.ReadOnly = true;
            // 
            // creativeid
            // 
            this.creativeid.DataPropertyName = "creativeid";
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.creativeid.DefaultCellStyle = dataGridViewCellStyle14;
            this.creativeid.HeaderText = "附加创意编号";
            this.creativeid.Name = "creativeid";
            this.creativeid.ReadOnly = true;
            this.creativeid.Visible = false;
            // 
            // shows
            // 
            this.shows.DataPropertyName = "shows";
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.shows.DefaultCellStyle = dataGridViewCellStyle15;
            this.shows.HeaderText = "展现";
            this.shows.Name = "shows";
            this.shows.ReadOnly = true;
            // 
            // paysum
            // 
            this.paysum.DataPropertyName = "paysum";
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.paysum.DefaultCellStyle = dataGridViewCellStyle16;
            this.paysum.HeaderText = "消费";
            this.paysum.Name = "paysum";
            this.paysum.ReadOnly = true;
            this.paysum.Width = 200;
            // 
            // title1
            // 
            this.title1.DataPropertyName = "title1";
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.title1.DefaultCellStyle = dataGridViewCellStyle17;
            this.title1.HeaderText = "title1";
            this.title1.Name = "title1";
            this.title1.ReadOnly = true;
            this.title1.Visible = false;
            // 
            // url1
            // 
            this.url1.DataPropertyName = "url1";
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.url1.DefaultCellStyle = dataGridViewCellStyle18;
            this.url1.HeaderText = "url1";
            this.url1.Name = "url1";
            this.url1.ReadOnly = true;
            this.url1.Visible = false;
            // 
            // title2
            // 
            this.title2.DataPropertyName = "title2";
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.title2.DefaultCellStyle = dataGridViewCellStyle19;
            this.title2.HeaderText = "title2";
            this.title2.Name = "title2";
            this.title2.ReadOnly = true;
            this.title2.Visible = false;
            // 
            // url2
            // 
            this.url2.DataPropertyName = "url2";
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.url2.DefaultCellStyle = dataGridViewCellStyle20;
            this.url2.HeaderText = "url2";
            this.url2.Name = "url2";
            this.url2.ReadOnly = true;
            this.url2.Visible = false;
            // 
            // title3
            // 
            this.title3.DataPropertyName = "title3";
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.title3.DefaultCellStyle = dataGridViewCellStyle21;
            this.title3.HeaderText = "title3";
            this.title3.Name = "title3";
            this.title3.ReadOnly = true;
            this.title3.Visible = false;
            // 
            // url3
            // 
            this.url3.DataPropertyName = "url3";
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.url3.DefaultCellStyle = dataGridViewCellStyle22;
            this.url3.HeaderText = "url3";
            this.url3.Name = "url3";
            this.url3.ReadOnly = true;
            this.url3.Visible = false;
            // 
            // title4
            // 
            this.title4.DataPropertyName = "title4";
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.title4.DefaultCellStyle = dataGridViewCellStyle23;
            this.title4.HeaderText = "title4";
            this.title4.Name = "title4";
            this.title4.ReadOnly = true;
            this.title4.Visible = false;
            // 
            // url4
            // 
            this.url4.DataPropertyName = "url4";
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.url4.DefaultCellStyle = dataGridViewCellStyle24;
            this.url4.HeaderText = "url4";
            this.url4.Name = "url4";
            this.url4.ReadOnly = true;
            this.url4.Visible = false;
            // 
            // title5
            // 
            this.title5.DataPropertyName = "title5";
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.title5.DefaultCellStyle = dataGridViewCellStyle25;
            this.title5.HeaderText = "title5";
            this.title5.Name = "title5";
            this.title5.ReadOnly = true;
            this.title5.Visible = false;
            // 
            // url5
            // 
            this.url5.DataPropertyName = "url5";
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.url5.DefaultCellStyle = dataGridViewCellStyle26;
            this.url5.HeaderText = "url5";
            this.url5.Name = "url5";
            this.url5.ReadOnly = true;
            this.url5.Visible = false;
            // 
            // AdditionalCreativeUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "AdditionalCreativeUC";
            this.Size = new Size(1014, 552);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvAdditionalCreative)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
