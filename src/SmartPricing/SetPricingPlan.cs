/*
 * Collects a per-day-part pricing plan and assigns it to a set of WordInfo rows. The plan covers
 * morning, afternoon and night, each with left and right expected ranks, left and right price
 * caps, and start and end hours, plus an over-cap choice and a region. The constructor must run
 * InitializeComponent before wiring handlers, and Load then fills the rank combos and the region
 * list and picks defaults. Editing the morning fields mirrors them onto the afternoon and night
 * tabs. On save, the plan is written synchronously as a JustmentBackup, and a background thread
 * stamps its id onto every entry of winfoidList in one transaction, closes the form and refreshes
 * the owning SmartPricingUc.
 */
using BaiduHelperV2.Common;
using BaiduHelperV2.Properties;
using MetroFramework.Controls;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BdCore.Core;
using BdCore.Model;
using log4net;
using System.Data.SQLite;

namespace BaiduHelperV2.SmartPricing
{
    public class SetPricingPlan : MetroForm
    {
        /// <summary>
        /// Rank choices built by GetExpectRankList: key 0 is "no rank", keys 1 to 7 are single
        /// positions, and 13 and 15 are the 1–3 and 1–5 ranges; the keys, not the labels, are what
        /// get saved as rank values.
        /// </summary>
        private Dictionary<int, string> ExpectRankList;

        /// <summary>
        /// Replaced by the constructor argument; each entry is matched against the winfoid column
        /// in the WordInfo update.
        /// </summary>
        private List<string> winfoidList = new List<string>();

        /// <summary>
        /// Owning control, whose MtoolBoxDataRefresh is called from the save thread once the
        /// updates commit.
        /// </summary>
        private SmartPricingUc spu;

        /// <summary>
        /// Created anew on each save that passes validation; it runs the WordInfo updates off the
        /// UI thread.
        /// </summary>
        private Thread saveThread;

        private IContainer components;

        private MetroLabel metroLabel1;
        private MetroTabControl mtcDayParts;
        private MetroTabPage MorningProgram;
        private MetroLabel metroLabel3;
        private MetroLabel metroLabel2;
        private MetroTabPage AfternoonProgram;
        private MetroTabPage NightProgram;
        private MetroLabel metroLabel4;
        private MetroComboBox cbleftexpectrankm;
        private MetroComboBox cbrightexpectrankm;
        private MetroComboBox cbmorningstart;
        private MetroTextBox rightmorninghighprice;
        private MetroTextBox leftmorninghighprice;
        private MetroLabel metroLabel6;
        private MetroLabel metroLabel5;
        private MetroLabel metroLabel7;
        private MetroComboBox cbmorningend;
        private MetroComboBox cbafternoonend;
        private MetroLabel metroLabel8;
        private MetroTextBox rightafternoonhighprice;
        private MetroTextBox leftafternoonhighprice;
        private MetroLabel metroLabel9;
        private MetroLabel metroLabel10;
        private MetroComboBox cbafternoonstart;
        private MetroComboBox cbrightexpectranka;
        private MetroComboBox cbleftexpectranka;
        private MetroLabel metroLabel11;
        private MetroLabel metroLabel12;
        private MetroLabel metroLabel13;
        private MetroComboBox cbnightend;
        private MetroLabel metroLabel14;
        private MetroTextBox rightnighthighprice;
        private MetroTextBox leftnighthighprice;
        private MetroLabel metroLabel15;
        private MetroLabel metroLabel16;
        private MetroComboBox cbnightstart;
        private MetroComboBox cbrightexpectrankn;
        private MetroComboBox cbleftexpectrankn;
        private MetroLabel metroLabel17;
        private MetroLabel metroLabel18;
        private MetroLabel metroLabel19;
        private MetroLabel metroLabel20;
        private MetroComboBox cbHighPrice;
        private MetroLabel metroLabel21;
        private MetroComboBox juestmentregion;
        private MetroCheckBox autoregion;
        private MetroButton btnOk;
        private MetroButton btnClose;
        private MetroLabel mlblSelectedCount;

        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(SetPricingPlan));

        /// <summary>
        /// The controls exist only after InitializeComponent, so every handler below is attached
        /// after it. Each price box filters its keystrokes through PriceMargin.KeyPressMethod.
        /// </summary>
        public SetPricingPlan(List<string> _winfoidList, int _selectCount, SmartPricingUc _spu)
        {
            this.InitializeComponent();
            // The label shows _selectCount as passed in; it is not computed from the list.
            this.mlblSelectedCount.Text = _selectCount + "个";
            this.winfoidList = _winfoidList;
            this.btnClose.Click += delegate(object s, EventArgs e)
            {
                this.Close();
            };
            this.leftmorninghighprice.KeyPress += delegate(object s, KeyPressEventArgs e)
            {
                PriceMargin.KeyPressMethod(e, this.leftmorninghighprice);
            };
            this.rightmorninghighprice.KeyPress += delegate(object s, KeyPressEventArgs e)
            {
                PriceMargin.KeyPressMethod(e, this.rightmorninghighprice);
            };
            this.leftafternoonhighprice.KeyPress += delegate(object s, KeyPressEventArgs e)
            {
                PriceMargin.KeyPressMethod(e, this.leftafternoonhighprice);
            };
            this.rightafternoonhighprice.KeyPress += delegate(object s, KeyPressEventArgs e)
            {
                PriceMargin.KeyPressMethod(e, this.rightafternoonhighprice);
            };
            this.leftnighthighprice.KeyPress += delegate(object s, KeyPressEventArgs e)
            {
                PriceMargin.KeyPressMethod(e, this.leftnighthighprice);
            };
            this.rightnighthighprice.KeyPress += delegate(object s, KeyPressEventArgs e)
            {
                PriceMargin.KeyPressMethod(e, this.rightnighthighprice);
            };
            this.spu = _spu;
        }

        /// <summary>
        /// ValueMember "ID" makes SelectedValue the region id, which btnOk_Click stores as Region
        /// when auto-matching is off.
        /// </summary>
        public void LoadRegion()
        {
            this.juestmentregion.DataSource = RegionInfo.GetRegion();
            this.juestmentregion.ValueMember = "ID";
            this.juestmentregion.DisplayMember = "RegionName";
        }

        /// <summary>
        /// GetExpectRankList must run before LoadExpectRankData because it fills the field that
        /// call reads. An exception is only logged, and every step after it is skipped.
        /// </summary>
        private void SetPricingPlan_Load(object sender, EventArgs e)
        {
            try
            {
                this.GetExpectRankList();
                this.LoadExpectRankData(this.ExpectRankList);
                this.LoadRegion();
                int dropDownHeight = 180;
                this.mtcDayParts.SelectTab(0);
                this.juestmentregion.DropDownHeight = dropDownHeight;
                this.cbmorningstart.DropDownHeight = dropDownHeight;
                this.cbmorningend.DropDownHeight = dropDownHeight;
                this.cbafternoonstart.DropDownHeight = dropDownHeight;
                this.cbafternoonend.DropDownHeight = dropDownHeight;
                this.cbnightstart.DropDownHeight = dropDownHeight;
                this.cbnightend.DropDownHeight = dropDownHeight;
                this.cbleftexpectranka.DropDownHeight = dropDownHeight;
                this.cbleftexpectrankm.DropDownHeight = dropDownHeight;
                this.cbleftexpectrankn.DropDownHeight = dropDownHeight;
                this.cbrightexpectranka.DropDownHeight = dropDownHeight;
                this.cbrightexpectrankm.DropDownHeight = dropDownHeight;
                this.cbrightexpectrankn.DropDownHeight = dropDownHeight;
                // Each start combo gets its first hour and each end combo its last: morning 0 to
                // 12, afternoon 12 to 18, night 18 to "0". The morning end uses the start combo's
                // count, which works because both lists have 13 items.
                this.cbmorningstart.SelectedIndex = 0;
                this.cbmorningend.SelectedIndex = this.cbmorningstart.Items.Count - 1;
                this.cbafternoonstart.SelectedIndex = 0;
                this.cbafternoonend.SelectedIndex = this.cbafternoonend.Items.Count - 1;
                this.cbnightstart.SelectedIndex = 0;
                this.cbnightend.SelectedIndex = this.cbnightend.Items.Count - 1;
                // ExceedHighPrice is saved as this index, so 0 is the first option ("set to
                // maximum price") and 1 is the second.
                this.cbHighPrice.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Each combo gets its own BindingSource over the shared dictionary so selections move
        /// independently. The morning combos are bound last because their SelectedIndexChanged
        /// handlers copy the index into the afternoon and night combos, which must already hold
        /// items. SelectedValue = 1 selects key 1, the first position.
        /// </summary>
        public void LoadExpectRankData(Dictionary<int, string> _ExpectRankList)
        {
            try
            {
                this.cbleftexpectranka.DataSource = new BindingSource(_ExpectRankList, null);
                this.cbleftexpectranka.ValueMember = "Key";
                this.cbleftexpectranka.DisplayMember = "Value";
                this.cbleftexpectranka.SelectedValue = 1;
                this.cbleftexpectrankn.DataSource = new BindingSource(_ExpectRankList, null);
                this.cbleftexpectrankn.ValueMember = "Key";
                this.cbleftexpectrankn.DisplayMember = "Value";
                this.cbleftexpectrankn.SelectedValue = 1;
                this.cbrightexpectranka.DataSource = new BindingSource(_ExpectRankList, null);
                this.cbrightexpectranka.ValueMember = "Key";
                this.cbrightexpectranka.DisplayMember = "Value";
                this.cbrightexpectranka.SelectedValue = 1;
                this.cbrightexpectrankn.DataSource = new BindingSource(_ExpectRankList, null);
                this.cbrightexpectrankn.ValueMember = "Key";
                this.cbrightexpectrankn.DisplayMember = "Value";
                this.cbrightexpectrankn.SelectedValue = 1;
                this.cbleftexpectrankm.DataSource = new BindingSource(_ExpectRankList, null);
                this.cbleftexpectrankm.ValueMember = "Key";
                this.cbleftexpectrankm.DisplayMember = "Value";
                this.cbleftexpectrankm.SelectedValue = 1;
                this.cbrightexpectrankm.DataSource = new BindingSource(_ExpectRankList, null);
                this.cbrightexpectrankm.ValueMember = "Key";
                this.cbrightexpectrankm.DisplayMember = "Value";
                this.cbrightexpectrankm.SelectedValue = 1;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// The order of insertion sets the display order: 0, 1–7, 13, 15, ten entries in all. For
        /// example, index 8 holds key 13 ("positions 1–3").
        /// </summary>
        private void GetExpectRankList()
        {
            this.ExpectRankList = new Dictionary<int, string>();
            this.ExpectRankList.Add(0, "不排名");
            for (int i = 0; i < 7; i++)
            {
                this.ExpectRankList.Add(i + 1, "第" + (i + 1) + "位");
            }
            this.ExpectRankList.Add(13, "第1-3位");
            this.ExpectRankList.Add(15, "第1-5位");
        }

        /// <summary>
        /// Saving needs all six price boxes to be non-empty; otherwise a message is shown and
        /// nothing is written.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.leftmorninghighprice.Text == "" || this.leftafternoonhighprice.Text == "" || this.leftnighthighprice.Text == "" || this.rightmorninghighprice.Text == "" || this.rightafternoonhighprice.Text == "" || this.rightnighthighprice.Text == "")
                {
                    MessageBox.Show(Resources.noDataSave, Resources.Tips);
                }
                else
                {
                    // The buttons are disabled so no second save or close can start while the work
                    // runs; the failure paths re-enable them.
                    this.btnOk.Text = "保存中";
                    this.btnOk.Enabled = false;
                    this.btnClose.Enabled = false;
                    // Hours come from parsing the combo text, and ranks from SelectedValue,
                    // meaning dictionary keys (a "positions 1–3" choice saves 13). Because empty
                    // text is rejected above, the 1000.0 fallback applies only to text made solely
                    // of spaces. Region is empty when auto-matching is checked and the region id
                    // otherwise. A non-numeric value makes Convert throw, which the outer catch
                    // handles.
                    JustmentBackup entity = new JustmentBackup
                    {
                        AfternoonEndTime = Convert.ToInt32(this.cbafternoonend.Text),
                        AfternoonLeftHighPrice = ((this.leftafternoonhighprice.Text.Trim() == "") ? 1000.0 : Convert.ToDouble(this.leftafternoonhighprice.Text)),
                        AfternoonLeftRank = Convert.ToInt32(this.cbleftexpectranka.SelectedValue),
                        AfternoonRightHighPrice = ((this.rightafternoonhighprice.Text.Trim() == "") ? 1000.0 : Convert.ToDouble(this.rightafternoonhighprice.Text)),
                        AfternoonRightRank = Convert.ToInt32(this.cbrightexpectranka.SelectedValue),
                        AfternoonStartTime = Convert.ToInt32(this.cbafternoonstart.Text),
                        Autoregion = (this.autoregion.Checked ? 1 : 0),
                        ExceedHighPrice = this.cbHighPrice.SelectedIndex,
                        MorningEndTime = Convert.ToInt32(this.cbmorningend.Text),
                        MorningLeftHighPrice = ((this.leftmorninghighprice.Text.Trim() == "") ? 1000.0 : Convert.ToDouble(this.leftmorninghighprice.Text)),
                        MorningLeftRank = Convert.ToInt32(this.cbleftexpectrankm.SelectedValue),
                        MorningRightHighPrice = ((this.rightmorninghighprice.Text.Trim() == "") ? 1000.0 : Convert.ToDouble(this.rightmorninghighprice.Text)),
                        MorningRightRank = Convert.ToInt32(this.cbrightexpectrankm.SelectedValue),
                        MorningStartTime = Convert.ToInt32(this.cbmorningstart.Text),
                        NightEndTime = Convert.ToInt32(this.cbnightend.Text),
                        NightLeftHighPrice = ((this.leftnighthighprice.Text.Trim() == "") ? 1000.0 : Convert.ToDouble(this.leftnighthighprice.Text)),
                        NightLeftRank = Convert.ToInt32(this.cbleftexpectrankn.SelectedValue),
                        NightRightHighPrice = ((this.rightnighthighprice.Text.Trim() == "") ? 1000.0 : Convert.ToDouble(this.rightnighthighprice.Text)),
                        NightRightRank = Convert.ToInt32(this.cbrightexpectrankn.SelectedValue),
                        NightStartTime = Convert.ToInt32(this.cbnightstart.Text),
                        Region = (this.autoregion.Checked ? "" : this.juestmentregion.SelectedValue.ToString()),
                        Userid = UserInfo.userid
                    };
                    // Runs on the UI thread before the worker starts; whatever CreateUpdate
                    // returns, as a string, becomes the ProgramId written to every row.
                    string programId = "";
                    using (var adapter = TableAdapter<JustmentBackup>.Open())
                    {
                        programId = adapter.CreateUpdate(entity).ToString();
                    }
                    // All updates share one transaction, and Commit is reached only after every
                    // row has been updated. An empty winfoidList commits with nothing changed and
                    // still closes the form.
                    this.saveThread = new Thread(() =>
                    {
                        try
                        {
                            using (var transaction = DbTransaction.Open(SqliteTransactionType.ReplaceInto))
                            {
                                foreach (var wid in winfoidList)
                                {
                                    // Only the current user's row with that winfoid is touched,
                                    // and its Updatetime is set to SQLite's local-time now.
                                    using (var cmd = new SQLiteCommand("update WordInfo set ProgramId=@ProgramId,Updatetime = datetime('now', 'localtime') where Userid=@Userid and winfoid=@winfoid", DbTransaction.Conn))
                                    {
                                        cmd.Parameters.AddWithValue("@ProgramId", programId);
                                        cmd.Parameters.AddWithValue("@Userid", UserInfo.userid);
                                        cmd.Parameters.AddWithValue("@winfoid", wid);
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                                transaction.Commit();
                            }
                            // Close has to be marshalled to the UI thread through Invoke. The
                            // static lists on SmartPricingUc are reset before the owner is asked
                            // to refresh.
                            this.Invoke(new InvokeHandler(delegate
                            {
                                this.Close();
                            }));
                            SmartPricingUc.wordAndJustList = null;
                            SmartPricingUc.wordList.Clear();
                            this.spu.MtoolBoxDataRefresh(false);
                        }
                        catch (Exception e2)
                        {
                            // On failure the form stays open, and the button state is restored
                            // through Invoke so the user can retry.
                            Logger.Error(e2);
                            this.Invoke(new InvokeHandler(delegate
                            {
                                this.btnOk.Text = "保存";
                                this.btnOk.Enabled = true;
                                this.btnClose.Enabled = true;
                            }));
                        }
                    });
                    this.saveThread.Start();
                }
            }
            catch (Exception ex)
            {
                // This catch covers failures before the worker starts, such as parsing or
                // CreateUpdate. It runs on the UI thread, so the controls are reset directly.
                Logger.Error(ex);
                this.btnOk.Text = "保存";
                this.btnOk.Enabled = true;
                this.btnClose.Enabled = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void autoregion_CheckedChanged(object sender, EventArgs e)
        {
            // The region combo can be edited only when auto-matching is off, matching the empty
            // Region saved in that case.
            this.juestmentregion.Enabled = !this.autoregion.Checked;
        }

        private void leftmorninghighprice_TextChanged(object sender, EventArgs e)
        {
            // Both morning price boxes share this handler, so any edit to either one overwrites
            // both afternoon and night boxes. For example, typing 5 into the left morning box sets
            // the left afternoon and night boxes to 5 and copies the right morning value again.
            this.leftnighthighprice.Text = (this.leftafternoonhighprice.Text = this.leftmorninghighprice.Text);
            this.rightnighthighprice.Text = (this.rightafternoonhighprice.Text = this.rightmorninghighprice.Text);
        }

        private void cbleftexpectrankm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copying the index rather than the value works because all rank combos list the same
            // ten entries in the same order. This also fires while LoadExpectRankData binds the
            // combo.
            this.cbleftexpectranka.SelectedIndex = this.cbleftexpectrankm.SelectedIndex;
            this.cbleftexpectrankn.SelectedIndex = this.cbleftexpectrankm.SelectedIndex;
        }

        private void cbrightexpectrankm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the right-side morning rank onto the afternoon and night tabs in the same
            // way.
            this.cbrightexpectranka.SelectedIndex = this.cbrightexpectrankm.SelectedIndex;
            this.cbrightexpectrankn.SelectedIndex = this.cbrightexpectrankm.SelectedIndex;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the morning price boxes and morning rank combos get change handlers here, which is
        /// what drives the mirroring. The hour lists are morning 0–12, afternoon 12–18, night start
        /// 18–24 and night end 18–23 then 0. The Load handler is attached here too.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetPricingPlan));
            this.metroLabel1 = new MetroLabel();
            this.mtcDayParts = new MetroTabControl();
            this.MorningProgram = new MetroTabPage();
            this.cbmorningend = new MetroComboBox();
            this.metroLabel7 = new MetroLabel();
            this.rightmorninghighprice = new MetroTextBox();
            this.leftmorninghighprice = new MetroTextBox();
            this.metroLabel6 = new MetroLabel();
            this.metroLabel5 = new MetroLabel();
            this.cbmorningstart = new MetroComboBox();
            this.cbrightexpectrankm = new MetroComboBox();
            this.cbleftexpectrankm = new MetroComboBox();
            this.metroLabel4 = new MetroLabel();
            this.metroLabel3 = new MetroLabel();
            this.metroLabel2 = new MetroLabel();
            this.NightProgram = new MetroTabPage();
            this.cbnightend = new MetroComboBox();
            this.metroLabel14 = new MetroLabel();
            this.rightnighthighprice = new MetroTextBox();
            this.leftnighthighprice = new MetroTextBox();
            this.metroLabel15 = new MetroLabel();
            this.metroLabel16 = new MetroLabel();
            this.cbnightstart = new MetroComboBox();
            this.cbrightexpectrankn = new MetroComboBox();
            this.cbleftexpectrankn = new MetroComboBox();
            this.metroLabel17 = new MetroLabel();
            this.metroLabel18 = new MetroLabel();
            this.metroLabel19 = new MetroLabel();
            this.AfternoonProgram = new MetroTabPage();
            this.cbafternoonend = new MetroComboBox();
            this.metroLabel8 = new MetroLabel();
            this.rightafternoonhighprice = new MetroTextBox();
            this.leftafternoonhighprice = new MetroTextBox();
            this.metroLabel9 = new MetroLabel();
            this.metroLabel10 = new MetroLabel();
            this.cbafternoonstart = new MetroComboBox();
            this.cbrightexpectranka = new MetroComboBox();
            this.cbleftexpectranka = new MetroComboBox();
            this.metroLabel11 = new MetroLabel();
            this.metroLabel12 = new MetroLabel();
            this.metroLabel13 = new MetroLabel();
            this.metroLabel20 = new MetroLabel();
            this.cbHighPrice = new MetroComboBox();
            this.metroLabel21 = new MetroLabel();
            this.juestmentregion = new MetroComboBox();
            this.autoregion = new MetroCheckBox();
            this.btnOk = new MetroButton();
            this.btnClose = new MetroButton();
            this.mlblSelectedCount = new MetroLabel();
            this.mtcDayParts.SuspendLayout();
            this.MorningProgram.SuspendLayout();
            this.NightProgram.SuspendLayout();
            this.AfternoonProgram.SuspendLayout();
            this.SuspendLayout();
            // metroLabel1
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new Point(33, 67);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(121, 19);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "设置方案词个数：";
            // mtcDayParts
            this.mtcDayParts.Controls.Add(this.MorningProgram);
            this.mtcDayParts.Controls.Add(this.AfternoonProgram);
            this.mtcDayParts.Controls.Add(this.NightProgram);
            this.mtcDayParts.Location = new Point(33, 102);
            this.mtcDayParts.Name = "mtcDayParts";
            this.mtcDayParts.SelectedIndex = 0;
            this.mtcDayParts.Size = new Size(494, 156);
            this.mtcDayParts.TabIndex = 0;
            this.mtcDayParts.UseSelectable = true;
            // MorningProgram
            this.MorningProgram.Controls.Add(this.cbmorningend);
            this.MorningProgram.Controls.Add(this.metroLabel7);
            this.MorningProgram.Controls.Add(this.rightmorninghighprice);
            this.MorningProgram.Controls.Add(this.leftmorninghighprice);
            this.MorningProgram.Controls.Add(this.metroLabel6);
            this.MorningProgram.Controls.Add(this.metroLabel5);
            this.MorningProgram.Controls.Add(this.cbmorningstart);
            this.MorningProgram.Controls.Add(this.cbrightexpectrankm);
            this.MorningProgram.Controls.Add(this.cbleftexpectrankm);
            this.MorningProgram.Controls.Add(this.metroLabel4);
            this.MorningProgram.Controls.Add(this.metroLabel3);
            this.MorningProgram.Controls.Add(this.metroLabel2);
            this.MorningProgram.HorizontalScrollbarBarColor = true;
            this.MorningProgram.HorizontalScrollbarHighlightOnWheel = false;
            this.MorningProgram.HorizontalScrollbarSize = 10;
            this.MorningProgram.Location = new Point(4, 36);
            this.MorningProgram.Name = "MorningProgram";
            this.MorningProgram.Size = new Size(486, 116);
            this.MorningProgram.TabIndex = 0;
            this.MorningProgram.Text = "上午方案";
            this.MorningProgram.VerticalScrollbarBarColor = true;
            this.MorningProgram.VerticalScrollbarHighlightOnWheel = false;
            this.MorningProgram.VerticalScrollbarSize = 10;
            // cbmorningend
            this.cbmorningend.FormattingEnabled = true;
            this.cbmorningend.ItemHeight = 23;
            this.cbmorningend.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" });
            this.cbmorningend.Location = new Point(284, 80);
            this.cbmorningend.Name = "cbmorningend";
            this.cbmorningend.Size = new Size(124, 29);
            this.cbmorningend.TabIndex = 13;
            this.cbmorningend.UseSelectable = true;
            // metroLabel7
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.Location = new Point(246, 86);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new Size(23, 19);
            this.metroLabel7.TabIndex = 12;
            this.metroLabel7.Text = "至";
            // rightmorninghighprice
            this.rightmorninghighprice.Location = new Point(360, 50);
            this.rightmorninghighprice.MaxLength = 32767;
            this.rightmorninghighprice.Name = "rightmorninghighprice";
            this.rightmorninghighprice.PasswordChar = '\0';
            this.rightmorninghighprice.ScrollBars = ScrollBars.None;
            this.rightmorninghighprice.SelectedText = "";
            this.rightmorninghighprice.Size = new Size(123, 23);
            this.rightmorninghighprice.TabIndex = 11;
            this.rightmorninghighprice.UseSelectable = true;
            this.rightmorninghighprice.TextChanged += new EventHandler(this.leftmorninghighprice_TextChanged);
            // leftmorninghighprice
            this.leftmorninghighprice.Location = new Point(360, 15);
            this.leftmorninghighprice.MaxLength = 32767;
            this.leftmorninghighprice.Name = "leftmorninghighprice";
            this.leftmorninghighprice.PasswordChar = '\0';
            this.leftmorninghighprice.ScrollBars = ScrollBars.None;
            this.leftmorninghighprice.SelectedText = "";
            this.leftmorninghighprice.Size = new Size(123, 23);
            this.leftmorninghighprice.TabIndex = 10;
            this.leftmorninghighprice.UseSelectable = true;
            this.leftmorninghighprice.TextChanged += new EventHandler(this.leftmorninghighprice_TextChanged);
            // metroLabel6
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.Location = new Point(256, 51);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new Size(107, 19);
            this.metroLabel6.TabIndex = 9;
            this.metroLabel6.Text = "右侧最高限价：";
            // metroLabel5
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new Point(256, 16);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new Size(107, 19);
            this.metroLabel5.TabIndex = 8;
            this.metroLabel5.Text = "左侧最高限价：";
            // cbmorningstart
            this.cbmorningstart.FormattingEnabled = true;
            this.cbmorningstart.ItemHeight = 23;
            this.cbmorningstart.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" });
            this.cbmorningstart.Location = new Point(107, 80);
            this.cbmorningstart.Name = "cbmorningstart";
            this.cbmorningstart.Size = new Size(124, 29);
            this.cbmorningstart.TabIndex = 7;
            this.cbmorningstart.UseSelectable = true;
            // cbrightexpectrankm
            this.cbrightexpectrankm.FormattingEnabled = true;
            this.cbrightexpectrankm.ItemHeight = 23;
            this.cbrightexpectrankm.Location = new Point(107, 45);
            this.cbrightexpectrankm.Name = "cbrightexpectrankm";
            this.cbrightexpectrankm.Size = new Size(124, 29);
            this.cbrightexpectrankm.TabIndex = 6;
            this.cbrightexpectrankm.UseSelectable = true;
            this.cbrightexpectrankm.SelectedIndexChanged += new EventHandler(this.cbrightexpectrankm_SelectedIndexChanged);
            // cbleftexpectrankm
            this.cbleftexpectrankm.FormattingEnabled = true;
            this.cbleftexpectrankm.ItemHeight = 23;
            this.cbleftexpectrankm.Location = new Point(107, 10);
            this.cbleftexpectrankm.Name = "cbleftexpectrankm";
            this.cbleftexpectrankm.Size = new Size(124, 29);
            this.cbleftexpectrankm.TabIndex = 5;
            this.cbleftexpectrankm.UseSelectable = true;
            this.cbleftexpectrankm.SelectedIndexChanged += new EventHandler(this.cbleftexpectrankm_SelectedIndexChanged);
            // metroLabel4
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new Point(3, 86);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new Size(107, 19);
            this.metroLabel4.TabIndex = 4;
            this.metroLabel4.Text = "上午调价时间：";
            // metroLabel3
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new Point(3, 51);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new Size(107, 19);
            this.metroLabel3.TabIndex = 3;
            this.metroLabel3.Text = "右侧期望排名：";
            // metroLabel2
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new Point(3, 16);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new Size(107, 19);
            this.metroLabel2.TabIndex = 2;
            this.metroLabel2.Text = "左侧期望排名：";
            // NightProgram
            this.NightProgram.Controls.Add(this.cbnightend);
            this.NightProgram.Controls.Add(this.metroLabel14);
            this.NightProgram.Controls.Add(this.rightnighthighprice);
            this.NightProgram.Controls.Add(this.leftnighthighprice);
            this.NightProgram.Controls.Add(this.metroLabel15);
            this.NightProgram.Controls.Add(this.metroLabel16);
            this.NightProgram.Controls.Add(this.cbnightstart);
            this.NightProgram.Controls.Add(this.cbrightexpectrankn);
            this.NightProgram.Controls.Add(this.cbleftexpectrankn);
            this.NightProgram.Controls.Add(this.metroLabel17);
            this.NightProgram.Controls.Add(this.metroLabel18);
            this.NightProgram.Controls.Add(this.metroLabel19);
            this.NightProgram.HorizontalScrollbarBarColor = true;
            this.NightProgram.HorizontalScrollbarHighlightOnWheel = false;
            this.NightProgram.HorizontalScrollbarSize = 10;
            this.NightProgram.Location = new Point(4, 36);
            this.NightProgram.Name = "NightProgram";
            this.NightProgram.Size = new Size(486, 116);
            this.NightProgram.TabIndex = 2;
            this.NightProgram.Text = "晚上方案";
            this.NightProgram.VerticalScrollbarBarColor = true;
            this.NightProgram.VerticalScrollbarHighlightOnWheel = false;
            this.NightProgram.VerticalScrollbarSize = 10;
            // cbnightend
            this.cbnightend.FormattingEnabled = true;
            this.cbnightend.ItemHeight = 23;
            this.cbnightend.Items.AddRange(new object[] { "18", "19", "20", "21", "22", "23", "0" });
            this.cbnightend.Location = new Point(284, 80);
            this.cbnightend.Name = "cbnightend";
            this.cbnightend.Size = new Size(124, 29);
            this.cbnightend.TabIndex = 25;
            this.cbnightend.UseSelectable = true;
            // metroLabel14
            this.metroLabel14.AutoSize = true;
            this.metroLabel14.Location = new Point(246, 86);
            this.metroLabel14.Name = "metroLabel14";
            this.metroLabel14.Size = new Size(23, 19);
            this.metroLabel14.TabIndex = 24;
            this.metroLabel14.Text = "至";
            // rightnighthighprice
            this.rightnighthighprice.Location = new Point(360, 50);
            this.rightnighthighprice.MaxLength = 32767;
            this.rightnighthighprice.Name = "rightnighthighprice";
            this.rightnighthighprice.PasswordChar = '\0';
            this.rightnighthighprice.ScrollBars = ScrollBars.None;
            this.rightnighthighprice.SelectedText = "";
            this.rightnighthighprice.Size = new Size(123, 23);
            this.rightnighthighprice.TabIndex = 23;
            this.rightnighthighprice.UseSelectable = true;
            // leftnighthighprice
            this.leftnighthighprice.Location = new Point(360, 15);
            this.leftnighthighprice.MaxLength = 32767;
            this.leftnighthighprice.Name = "leftnighthighprice";
            this.leftnighthighprice.PasswordChar = '\0';
            this.leftnighthighprice.ScrollBars = ScrollBars.None;
            this.leftnighthighprice.SelectedText = "";
            this.leftnighthighprice.Size = new Size(123, 23);
            this.leftnighthighprice.TabIndex = 22;
            this.leftnighthighprice.UseSelectable = true;
            // metroLabel15
            this.metroLabel15.AutoSize = true;
            this.metroLabel15.Location = new Point(256, 51);
            this.metroLabel15.Name = "metroLabel15";
            this.metroLabel15.Size = new Size(107, 19);
            this.metroLabel15.TabIndex = 21;
            this.metroLabel15.Text = "右侧最高限价：";
            // metroLabel16
            this.metroLabel16.AutoSize = true;
            this.metroLabel16.Location = new Point(256, 16);
            this.metroLabel16.Name = "metroLabel16";
            this.metroLabel16.Size = new Size(107, 19);
            this.metroLabel16.TabIndex = 20;
            this.metroLabel16.Text = "左侧最高限价：";
            // cbnightstart
            this.cbnightstart.FormattingEnabled = true;
            this.cbnightstart.ItemHeight = 23;
            this.cbnightstart.Items.AddRange(new object[] { "18", "19", "20", "21", "22", "23", "24" });
            this.cbnightstart.Location = new Point(107, 80);
            this.cbnightstart.Name = "cbnightstart";
            this.cbnightstart.Size = new Size(124, 29);
            this.cbnightstart.TabIndex = 19;
            this.cbnightstart.UseSelectable = true;
            // cbrightexpectrankn
            this.cbrightexpectrankn.FormattingEnabled = true;
            this.cbrightexpectrankn.ItemHeight = 23;
            this.cbrightexpectrankn.Location = new Point(107, 45);
            this.cbrightexpectrankn.Name = "cbrightexpectrankn";
            this.cbrightexpectrankn.Size = new Size(124, 29);
            this.cbrightexpectrankn.TabIndex = 18;
            this.cbrightexpectrankn.UseSelectable = true;
            // cbleftexpectrankn
            this.cbleftexpectrankn.FormattingEnabled = true;
            this.cbleftexpectrankn.ItemHeight = 23;
            this.cbleftexpectrankn.Location = new Point(107, 10);
            this.cbleftexpectrankn.Name = "cbleftexpectrankn";
            this.cbleftexpectrankn.Size = new Size(124, 29);
            this.cbleftexpectrankn.TabIndex = 17;
            this.cbleftexpectrankn.UseSelectable = true;
            // metroLabel17
            this.metroLabel17.AutoSize = true;
            this.metroLabel17.Location = new Point(3, 86);
            this.metroLabel17.Name = "metroLabel17";
            this.metroLabel17.Size = new Size(107, 19);
            this.metroLabel17.TabIndex = 16;
            this.metroLabel17.Text = "晚上调价时间：";
            // metroLabel18
            this.metroLabel18.AutoSize = true;
            this.metroLabel18.Location = new Point(3, 51);
            this.metroLabel18.Name = "metroLabel18";
            this.metroLabel18.Size = new Size(107, 19);
            this.metroLabel18.TabIndex = 15;
            this.metroLabel18.Text = "右侧期望排名：";
            // metroLabel19
            this.metroLabel19.AutoSize = true;
            this.metroLabel19.Location = new Point(3, 16);
            this.metroLabel19.Name = "metroLabel19";
            this.metroLabel19.Size = new Size(107, 19);
            this.metroLabel19.TabIndex = 14;
            this.metroLabel19.Text = "左侧期望排名：";
            // AfternoonProgram
            this.AfternoonProgram.Controls.Add(this.cbafternoonend);
            this.AfternoonProgram.Controls.Add(this.metroLabel8);
            this.AfternoonProgram.Controls.Add(this.rightafternoonhighprice);
            this.AfternoonProgram.Controls.Add(this.leftafternoonhighprice);
            this.AfternoonProgram.Controls.Add(this.metroLabel9);
            this.AfternoonProgram.Controls.Add(this.metroLabel10);
            this.AfternoonProgram.Controls.Add(this.cbafternoonstart);
            this.AfternoonProgram.Controls.Add(this.cbrightexpectranka);
            this.AfternoonProgram.Controls.Add(this.cbleftexpectranka);
            this.AfternoonProgram.Controls.Add(this.metroLabel11);
            this.AfternoonProgram.Controls.Add(this.metroLabel12);
            this.AfternoonProgram.Controls.Add(this.metroLabel13);
            this.AfternoonProgram.HorizontalScrollbarBarColor = true;
            this.AfternoonProgram.HorizontalScrollbarHighlightOnWheel = false;
            this.AfternoonProgram.HorizontalScrollbarSize = 10;
            this.AfternoonProgram.Location = new Point(4, 36);
            this.AfternoonProgram.Name = "AfternoonProgram";
            this.AfternoonProgram.Size = new Size(486, 116);
            this.AfternoonProgram.TabIndex = 1;
            this.AfternoonProgram.Text = "下午方案";
            this.AfternoonProgram.VerticalScrollbarBarColor = true;
            this.AfternoonProgram.VerticalScrollbarHighlightOnWheel = false;
            this.AfternoonProgram.VerticalScrollbarSize = 10;
            // cbafternoonend
            this.cbafternoonend.FormattingEnabled = true;
            this.cbafternoonend.ItemHeight = 23;
            this.cbafternoonend.Items.AddRange(new object[] { "12", "13", "14", "15", "16", "17", "18" });
            this.cbafternoonend.Location = new Point(284, 80);
            this.cbafternoonend.Name = "cbafternoonend";
            this.cbafternoonend.Size = new Size(124, 29);
            this.cbafternoonend.TabIndex = 25;
            this.cbafternoonend.UseSelectable = true;
            // metroLabel8
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.Location = new Point(246, 86);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new Size(23, 19);
            this.metroLabel8.TabIndex = 24;
            this.metroLabel8.Text = "至";
            // rightafternoonhighprice
            this.rightafternoonhighprice.Location = new Point(360, 50);
            this.rightafternoonhighprice.MaxLength = 32767;
            this.rightafternoonhighprice.Name = "rightafternoonhighprice";
            this.rightafternoonhighprice.PasswordChar = '\0';
            this.rightafternoonhighprice.ScrollBars = ScrollBars.None;
            this.rightafternoonhighprice.SelectedText = "";
            this.rightafternoonhighprice.Size = new Size(123, 23);
            this.rightafternoonhighprice.TabIndex = 23;
            this.rightafternoonhighprice.UseSelectable = true;
            // leftafternoonhighprice
            this.leftafternoonhighprice.Location = new Point(360, 15);
            this.leftafternoonhighprice.MaxLength = 32767;
            this.leftafternoonhighprice.Name = "leftafternoonhighprice";
            this.leftafternoonhighprice.PasswordChar = '\0';
            this.leftafternoonhighprice.ScrollBars = ScrollBars.None;
            this.leftafternoonhighprice.SelectedText = "";
            this.leftafternoonhighprice.Size = new Size(123, 23);
            this.leftafternoonhighprice.TabIndex = 22;
            this.leftafternoonhighprice.UseSelectable = true;
            // metroLabel9
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.Location = new Point(256, 51);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new Size(107, 19);
            this.metroLabel9.TabIndex = 21;
            this.metroLabel9.Text = "右侧最高限价：";
            // metroLabel10
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.Location = new Point(256, 16);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new Size(107, 19);
            this.metroLabel10.TabIndex = 20;
            this.metroLabel10.Text = "左侧最高限价：";
            // cbafternoonstart
            this.cbafternoonstart.FormattingEnabled = true;
            this.cbafternoonstart.ItemHeight = 23;
            this.cbafternoonstart.Items.AddRange(new object[] { "12", "13", "14", "15", "16", "17", "18" });
            this.cbafternoonstart.Location = new Point(107, 80);
            this.cbafternoonstart.Name = "cbafternoonstart";
            this.cbafternoonstart.Size = new Size(124, 29);
            this.cbafternoonstart.TabIndex = 19;
            this.cbafternoonstart.UseSelectable = true;
            // cbrightexpectranka
            this.cbrightexpectranka.FormattingEnabled = true;
            this.cbrightexpectranka.ItemHeight = 23;
            this.cbrightexpectranka.Location = new Point(107, 45);
            this.cbrightexpectranka.Name = "cbrightexpectranka";
            this.cbrightexpectranka.Size = new Size(124, 29);
            this.cbrightexpectranka.TabIndex = 18;
            this.cbrightexpectranka.UseSelectable = true;
            // cbleftexpectranka
            this.cbleftexpectranka.FormattingEnabled = true;
            this.cbleftexpectranka.ItemHeight = 23;
            this.cbleftexpectranka.Location = new Point(107, 10);
            this.cbleftexpectranka.Name = "cbleftexpectranka";
            this.cbleftexpectranka.Size = new Size(124, 29);
            this.cbleftexpectranka.TabIndex = 17;
            this.cbleftexpectranka.UseSelectable = true;
            // metroLabel11
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.Location = new Point(3, 86);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new Size(107, 19);
            this.metroLabel11.TabIndex = 16;
            this.metroLabel11.Text = "下午调价时间：";
            // metroLabel12
            this.metroLabel12.AutoSize = true;
            this.metroLabel12.Location = new Point(3, 51);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new Size(107, 19);
            this.metroLabel12.TabIndex = 15;
            this.metroLabel12.Text = "右侧期望排名：";
            // metroLabel13
            this.metroLabel13.AutoSize = true;
            this.metroLabel13.Location = new Point(3, 16);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new Size(107, 19);
            this.metroLabel13.TabIndex = 14;
            this.metroLabel13.Text = "左侧期望排名：";
            // metroLabel20
            this.metroLabel20.AutoSize = true;
            this.metroLabel20.Location = new Point(40, 283);
            this.metroLabel20.Name = "metroLabel20";
            this.metroLabel20.Size = new Size(107, 19);
            this.metroLabel20.TabIndex = 26;
            this.metroLabel20.Text = "超过最高限价：";
            // cbHighPrice
            this.cbHighPrice.FormattingEnabled = true;
            this.cbHighPrice.ItemHeight = 23;
            this.cbHighPrice.Items.AddRange(new object[] { "设为最大价", "恢复原价" });
            this.cbHighPrice.Location = new Point(144, 276);
            this.cbHighPrice.Name = "cbHighPrice";
            this.cbHighPrice.Size = new Size(133, 29);
            this.cbHighPrice.TabIndex = 27;
            this.cbHighPrice.UseSelectable = true;
            // metroLabel21
            this.metroLabel21.AutoSize = true;
            this.metroLabel21.Location = new Point(321, 281);
            this.metroLabel21.Name = "metroLabel21";
            this.metroLabel21.Size = new Size(79, 19);
            this.metroLabel21.TabIndex = 28;
            this.metroLabel21.Text = "调价地区：";
            // juestmentregion
            this.juestmentregion.FormattingEnabled = true;
            this.juestmentregion.ItemHeight = 23;
            this.juestmentregion.Location = new Point(394, 276);
            this.juestmentregion.Name = "juestmentregion";
            this.juestmentregion.Size = new Size(126, 29);
            this.juestmentregion.TabIndex = 29;
            this.juestmentregion.UseSelectable = true;
            // autoregion
            this.autoregion.AutoSize = true;
            this.autoregion.Location = new Point(144, 316);
            this.autoregion.Name = "autoregion";
            this.autoregion.Size = new Size(95, 15);
            this.autoregion.TabIndex = 32;
            this.autoregion.Text = "自动匹配地区";
            this.autoregion.UseSelectable = true;
            this.autoregion.CheckedChanged += new EventHandler(this.autoregion_CheckedChanged);
            // btnOk
            this.btnOk.Location = new Point(144, 354);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(93, 34);
            this.btnOk.TabIndex = 33;
            this.btnOk.Text = "保存";
            this.btnOk.UseSelectable = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // btnClose
            this.btnClose.Location = new Point(335, 354);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(93, 34);
            this.btnClose.TabIndex = 34;
            this.btnClose.Text = "关闭";
            this.btnClose.UseSelectable = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // mlblSelectedCount
            this.mlblSelectedCount.AutoSize = true;
            this.mlblSelectedCount.Location = new Point(144, 67);
            this.mlblSelectedCount.Name = "mlblSelectedCount";
            this.mlblSelectedCount.Size = new Size(30, 19);
            this.mlblSelectedCount.TabIndex = 0;
            this.mlblSelectedCount.Text = "0个";
            // SetPricingPlan
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(563, 411);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.autoregion);
            this.Controls.Add(this.juestmentregion);
            this.Controls.Add(this.metroLabel21);
            this.Controls.Add(this.cbHighPrice);
            this.Controls.Add(this.metroLabel20);
            this.Controls.Add(this.mtcDayParts);
            this.Controls.Add(this.mlblSelectedCount);
            this.Controls.Add(this.metroLabel1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "SetPricingPlan";
            this.Resizable = false;
            this.Text = "设置关键词方案";
            this.Load += new EventHandler(this.SetPricingPlan_Load);
            this.mtcDayParts.ResumeLayout(false);
            this.MorningProgram.ResumeLayout(false);
            this.MorningProgram.PerformLayout();
            this.NightProgram.ResumeLayout(false);
            this.NightProgram.PerformLayout();
            this.AfternoonProgram.ResumeLayout(false);
            this.AfternoonProgram.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
