/*
 * Lists suggested keywords in one shared grid, under four server categories and a search tab, and
 * adds the ticked ones to the account in batches. Each category list is static and filled once per
 * process on a background thread; the search list belongs to each window and is refilled on each
 * search. The selected tab's Text chooses which list is bound, which server type code is sent, and
 * which list loses rows after an add. Adding builds a payload from the ticked rows, posts it
 * through the spider, stores the words the server returns, and then removes the matched rows from
 * the grid.
 */
using BaiduHelperV2.Common;
using BdCore.Core;
using BdCore.Model;
using BdCore.Model.Batchwords;
using BdCore.Model.nikon;
using log4net;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BaiduHelperV2.IntelligentCueing
{
	/// <summary>
	/// A tab's Text value is the key in the three switch statements, so renaming a tab in the
	/// designer means changing all three to match.
	/// </summary>
	public class frmIntelligentCueing : MetroForm
	{
		private readonly ILog Logger = LogManager.GetLogger(typeof(frmIntelligentCueing));

		/// <summary>
		/// Shared spider instance; GetData and mbtnAdd_Click send their server requests through it.
		/// </summary>
		private Spider.BaiduSpider bs = Spider.BaiduSpider.GetInstance();

		/// <summary>
		/// The four category lists are static, so every window of this type shares them and they
		/// outlive any one window. BondingData fills them and RemoveBindingList removes rows from
		/// them.
		/// </summary>
		private static BindingList<Data> bListHeatCable = new BindingList<Data>();

		private static BindingList<Data> bListPotential = new BindingList<Data>();

		private static BindingList<Data> bListTrade = new BindingList<Data>();

		private static BindingList<Data> bListQuality = new BindingList<Data>();

		/// <summary>
		/// Per-window results of the search tab, cleared at the start of every search.
		/// </summary>
		private BindingList<Data> bListUserDefined = new BindingList<Data>();

		public static bool CategoriesNeedLoading = true;

		/// <summary>
		/// Holds only the category-loading thread from BondingData. The close button and the search
		/// button abort it; search threads are never stored here.
		/// </summary>
		private Thread runThread;

		/// <summary>
		/// Number of ticked rows found by the last CollectTickedRows call.
		/// </summary>
		private int selectedCount;

		/// <summary>
		/// Set by FormClosing. GetData checks it to stop queuing UI updates and to report failure.
		/// </summary>
		private bool isClose;

		private IContainer components;

		private MetroFramework.Controls.MetroTabControl mtcIntelligentCueing;

		private MetroFramework.Controls.MetroTabPage metroTabPage1;

		private MetroFramework.Controls.MetroTabPage metroTabPage2;

		private MetroFramework.Controls.MetroTabPage metroTabPage3;

		private MetroFramework.Controls.MetroTabPage metroTabPage4;

		private MetroFramework.Controls.MetroTabPage metroTabPage5;

		private MetroFramework.Controls.MetroButton mbtnAdd;

		private DataGridView dgvNikon;

		private MetroFramework.Controls.MetroButton mbtnEditBid;

		private MetroFramework.Controls.MetroButton mbtnEditMate;

		private MetroFramework.Controls.MetroButton mbtnEditPlanAndUnit;

		private MetroFramework.Controls.MetroButton mbtnClose;

		private MetroFramework.Controls.MetroCheckBox ckSelectAll;

		private PictureBox pbLoading;

		/// <summary>
		/// Shows when the bound list is empty.
		/// </summary>
		public Label lbts;

		/// <summary>
		/// ck is the only column with no DataPropertyName, so its ticks live only in the grid rows
		/// and not in the Data items. The other columns are bound by name to Data properties.
		/// </summary>
		private DataGridViewCheckBoxColumn ck;

		private DataGridViewTextBoxColumn showword;

		private DataGridViewTextBoxColumn dailypv;

		private DataGridViewTextBoxColumn kwc;

		private DataGridViewTextBoxColumn recmbid;

		private DataGridViewTextBoxColumn recmwmatch;

		private DataGridViewTextBoxColumn recmplanname;

		private DataGridViewTextBoxColumn recmunitname;

		private MetroFramework.Controls.MetroPanel mpnlSearch;

		private MetroFramework.Controls.MetroTextBox mtxtWords;

		private MetroFramework.Controls.MetroButton mbtnSelect;

		public frmIntelligentCueing()
		{
			this.InitializeComponent();
			// This process-wide switch turns off the check that throws when a control is used from
			// a non-UI thread. The worker threads here touch controls directly, for example lbts
			// in RemoveBindingList.
			Control.CheckForIllegalCrossThreadCalls = false;
			// With generated columns off, only the designer columns appear, each bound through its
			// DataPropertyName.
			this.dgvNikon.AutoGenerateColumns = false;
			// Freezing column 0 (tick) and column 1 (keyword) keeps them in view when the grid
			// scrolls sideways.
			this.dgvNikon.Columns[0].Frozen = true;
			this.dgvNikon.Columns[1].Frozen = true;
			this.Load += new EventHandler(this.frmIntelligentCueing_Load);
			this.mtcIntelligentCueing.SelectedIndexChanged += new EventHandler(this.mtcIntelligentCueing_SelectedIndexChanged);
			this.mbtnSelect.Click += new EventHandler(this.mbtnSelect_Click);
			this.mbtnEditBid.Click += new EventHandler(this.mbtnEditBid_Click);
			this.dgvNikon.CellClick += new DataGridViewCellEventHandler(this.dgvNikon_CellClick);
			this.mbtnAdd.Click += new EventHandler(this.mbtnAdd_Click);
			this.ckSelectAll.Click += new EventHandler(this.ckSelectAll_Click);
			this.mbtnEditMate.Click += new EventHandler(this.mbtnEditMate_Click);
			this.mbtnEditPlanAndUnit.Click += new EventHandler(this.mbtnEditPlanAndUnit_Click);
			// Closes first, then aborts any category load still running. If that load is cut
			// short, CategoriesNeedLoading stays true.
			this.mbtnClose.Click += delegate(object s, EventArgs e)
			{
				try
				{
					this.Close();
					if (this.runThread != null)
					{
						this.runThread.Abort();
					}
				}
				catch (Exception ex)
				{
					this.Logger.Error(ex);
				}
			};
			this.FormClosing += new FormClosingEventHandler(this.frmIntelligentCueing_FormClosing);
			this.isClose = false;
		}

		private void frmIntelligentCueing_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.isClose = true;
		}

		/// <summary>
		/// Passes the bound Data items of the ticked rows to a modal dialog. Once the dialog
		/// closes, Refresh redraws the grid so it shows those items' current values.
		/// </summary>
		private void mbtnEditPlanAndUnit_Click(object sender, EventArgs e)
		{
			try
			{
				List<Data> list = new List<Data>();
				this.CollectTickedRows(list);
				if (this.selectedCount > 0)
				{
					EditPlanAndUnit editPlanAndUnit = new EditPlanAndUnit(list);
					editPlanAndUnit.ShowDialog();
					this.dgvNikon.Refresh();
				}
				else
				{
					MessageBox.Show(Properties.Resources.SelectEditWords, Properties.Resources.Tips);
				}
			}
			catch (Exception ex)
			{
				this.Logger.Error(ex);
			}
		}

		/// <summary>
		/// Follows the same flow as mbtnEditPlanAndUnit_Click, but opens the match-type dialog.
		/// </summary>
		private void mbtnEditMate_Click(object sender, EventArgs e)
		{
			try
			{
				List<Data> list = new List<Data>();
				this.CollectTickedRows(list);
				if (this.selectedCount > 0)
				{
					EditWmatch editWmatch = new EditWmatch(list);
					editWmatch.ShowDialog();
					this.dgvNikon.Refresh();
				}
				else
				{
					MessageBox.Show(Properties.Resources.SelectEditWords, Properties.Resources.Tips);
				}
			}
			catch (Exception ex)
			{
				this.Logger.Error(ex);
			}
		}

		/// <summary>
		/// Checks how many rows are ticked, then sends them on a worker thread. Words the server
		/// accepts are saved locally and copied into the SmartPricing lists. Accepted rows, and
		/// rows named in server errors, are then taken out of the current tab's list.
		/// </summary>
		private void mbtnAdd_Click(object sender, EventArgs e)
		{
			// The worker delegate captures these three lists. errors is replaced by the server's
			// error list when one comes back.
			List<Error> errors = new List<Error>();
			List<Data> rowsToRemove = new List<Data>();
			List<Data> tickedRows = new List<Data>();
			try
			{
				// Reads the tick column by index 0; the worker reads it by the name "ck", which is
				// the same column.
				int tickedCount = dgvNikon.Rows.OfType<DataGridViewRow>().Count(x => x.Cells[0].Value != null && Convert.ToBoolean(x.Cells[0].Value.ToString()));
				if (tickedCount == 0)
				{
					MessageBox.Show(Properties.Resources.notselectKeyword, Properties.Resources.Tips);
					return;
				}
				// A batch holds at most 100 rows. With 101 ticked, a message is shown and nothing
				// is sent.
				if (tickedCount > 100)
				{
					MessageBox.Show(string.Format(Properties.Resources.selectMax, "关键词"), Properties.Resources.Tips, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// Both the success path and the exception path re-enable the button through
				// Invoke.
				mbtnAdd.Enabled = false;
				new Thread(delegate()
				{
					try
					{
						int submittedCount = 0;
						// If the tab text matches no case, type stays empty and is sent that way.
						string type = "";
						// The payload is a comma-joined run of JSON-like objects, one per ticked
						// row. idx numbers them 0, 1, 2… in grid order, so three ticked rows end
						// with submittedCount = 3.
						StringBuilder stringBuilder = new StringBuilder();
						for (int i = 0; i < dgvNikon.RowCount; i++)
						{
							// Convert.ToBoolean(null) returns false, so rows whose tick cell was
							// never set are skipped.
							if (Convert.ToBoolean(dgvNikon.Rows[i].Cells["ck"].Value))
							{
								Data data = (Data)dgvNikon.Rows[i].DataBoundItem;
								tickedRows.Add(data);
								if (!string.IsNullOrEmpty(stringBuilder.ToString()))
								{
									stringBuilder.Append(",");
								}
								stringBuilder.Append("{\"planid\":\"");
								stringBuilder.Append(data.recmplanid);
								stringBuilder.Append("\",\"unitid\":\"");
								stringBuilder.Append(data.recmunitid);
								stringBuilder.Append("\",\"planname\":\"");
								stringBuilder.Append(data.recmplanname);
								stringBuilder.Append("\",\"unitname\":\"");
								stringBuilder.Append(data.recmunitname);
								stringBuilder.Append("\",\"wmatch\":\"");
								// The grid shows the match label, so it is turned back into its ID
								// here. For example, "精确" becomes "63".
								stringBuilder.Append(this.GetWmatchID(data.recmwmatch));
								stringBuilder.Append("\",\"bid\":\"");
								stringBuilder.Append(data.recmbid);
								stringBuilder.Append("\",\"showword\":\"");
								stringBuilder.Append(data.showword);
								stringBuilder.Append("\",\"wordid\":\"");
								stringBuilder.Append(data.wordid);
								stringBuilder.Append("\",\"idx\":");
								stringBuilder.Append(submittedCount);
								stringBuilder.Append("}");
								submittedCount++;
							}
						}
						// Invoke blocks until the UI thread has read the tab, so type is set
						// before the request. The tab is read again later in RemoveBindingList, so
						// switching tabs in between changes which list loses rows.
						this.Invoke(new InvokeHandler(delegate
						{
							switch (this.mtcIntelligentCueing.SelectedTab.Text)
							{
							case "执搜词":
								type = "501";
								break;
							case "潜力词":
								type = "502";
								break;
							case "行业词":
								type = "504";
								break;
							case "质优词":
								type = "604";
								break;
							case "搜索关键词":
								type = "505";
								break;
							}
						}));
						AddBatchwords addBatchwords = bs.AddBatchwordsList(type, stringBuilder.ToString());
						// Errors are kept whatever the status, and the finally block uses them.
						if (addBatchwords != null && addBatchwords.error != null)
						{
							errors = addBatchwords.error;
						}
						// Only status "200" or "300" with data counts as accepted. Any other
						// response shows the failure message.
						if (addBatchwords != null && addBatchwords.data != null && (addBatchwords.status == "200" || addBatchwords.status == "300"))
						{
							List<WordInfo> list = new List<WordInfo>();
							// Each returned word is matched back to the ticked rows by showword to
							// recover its plan, unit and match. Every matching row is marked for
							// removal, and when several match, the last one's values win. With no
							// match, the match ID stays "15" and the names stay empty.
							foreach (data addedWord in addBatchwords.data)
							{
								string Unitid = "";
								string Unitname = "";
								string Planid = "";
								string Planname = "";
								string Wmatchid = "15";
								string Wmatch = "";
								tickedRows.ForEach(delegate(Data x)
								{
									if (x.showword == addedWord.showword)
									{
										Unitid = x.recmunitid;
										Unitname = x.recmunitname;
										Planid = x.recmplanid;
										Planname = x.recmplanname;
										Wmatchid = this.GetWmatchID(x.recmwmatch);
										Wmatch = x.recmwmatch;
										rowsToRemove.Add(x);
									}
								});
								WordInfo wordInfo = new WordInfo();
								wordInfo.wmatch = Wmatchid;
								wordInfo.showword = addedWord.showword;
								wordInfo.planname = Planname;
								wordInfo.unitname = Unitname;
								wordInfo.planid = Planid;
								wordInfo.unitid = Unitid;
								wordInfo.Userid = UserInfo.userid;
								// Both bid and unitbid get the bid the server returned.
								wordInfo.unitbid = (wordInfo.bid = addedWord.bid);
								wordInfo.wordstat = "5";
								wordInfo.winfoid = addedWord.winfoid;
								wordInfo.wordid = addedWord.wordid;
								wordInfo.showqstat = "11";
								wordInfo.clks = "0";
								wordInfo.Updatetime = DateTime.Now;
								list.Add(wordInfo);
								// Each SmartPricing list is extended only when it is already
								// non-empty; a null or empty list is left alone. New adjustments
								// go in at index 0, so they come first.
								if (SmartPricing.SmartPricingUc.wordList != null && SmartPricing.SmartPricingUc.wordList.Count != 0)
								{
									SmartPricing.SmartPricingUc.wordList.Add(wordInfo);
								}
								if (SmartPricing.SmartPricingUc.wordAndJustList != null && SmartPricing.SmartPricingUc.wordAndJustList.Count != 0)
								{
									SmartPricing.SmartPricingUc.wordAndJustList.Insert(0, new WordAndJustment
									{
										wmatch = Wmatchid,
										newwmatch = Wmatch,
										showword = addedWord.showword,
										planname = Planname,
										unitname = Unitname,
										planid = Planid,
										unitid = Unitid,
										Userid = UserInfo.userid,
										newbid = addedWord.bid,
										unitbid = addedWord.bid,
										bid = addedWord.bid,
										wordstat = "5",
										newwordstat = "审核中",
										winfoid = addedWord.winfoid,
										wordid = addedWord.wordid,
										Updatetime = DateTime.Now,
										showqstat = "11",
										newshowqstat = "一绿星",
										clks = "0"
									});
								}
							}
							// The adapter is opened and disposed even when no word was returned.
							using (TableAdapter<WordInfo> tableAdapter = TableAdapter<WordInfo>.Open())
							{
								if (list.Count > 0)
								{
									tableAdapter.InsertBatch(list);
									Main._spu.LoadToolBoxData(true, false, false);
									// submittedCount is the number of words submitted. Fewer saved rows than
									// that means a partial add, which shows the same message as a
									// failure.
									if (list.Count == submittedCount)
									{
										MessageBox.Show(Properties.Resources.addWordSuccess, Properties.Resources.Tips);
									}
									else
									{
										MessageBox.Show(Properties.Resources.addWordFail1, Properties.Resources.Tips);
									}
								}
							}
						}
						else
						{
							MessageBox.Show(Properties.Resources.addWordFail1, Properties.Resources.Tips);
						}
						this.Invoke(new InvokeHandler(delegate
						{
							this.mbtnAdd.Enabled = true;
						}));
					}
					catch (Exception ex)
					{
						this.Logger.Error(ex);
						// The window may have closed while the request ran, so Invoke is attempted
						// only while a handle exists.
						if (this.IsHandleCreated)
						{
							this.Invoke(new InvokeHandler(delegate
							{
								this.mbtnAdd.Enabled = true;
							}));
						}
					}
					finally
					{
						// Runs after success or exception. An error message's keyword is the text
						// between the first and second '='. For example, "x=手机" gives "手机", and
						// "a=b=c" gives "b". Rows with that keyword are also removed. Messages
						// with no '=' are ignored.
						if (errors.Count > 0)
						{
							string strShowword = "";
							foreach (Error error in errors)
							{
								if (error.message.Split('=').Length > 1)
								{
									strShowword = error.message.Split('=')[1];
									tickedRows.ForEach(delegate(Data x)
									{
										if (x.showword == strShowword)
										{
											rowsToRemove.Add(x);
										}
									});
								}
							}
						}
						this.RemoveBindingList(rowsToRemove);
					}
				}).Start();
			}
			catch (Exception ex)
			{
				this.Logger.Error(ex);
			}
		}

		/// <summary>
		/// Chooses the list by the current tab, then removes each item on the UI thread with one
		/// blocking Invoke per item. If no tab matches, the new empty list is used: nothing is
		/// removed and lbts is shown.
		/// </summary>
		private void RemoveBindingList(List<Data> listData)
		{
			try
			{
				BindingList<Data> bdListData = new BindingList<Data>();
				switch (this.mtcIntelligentCueing.SelectedTab.Text)
				{
				case "执搜词":
					bdListData = frmIntelligentCueing.bListHeatCable;
					break;
				case "潜力词":
					bdListData = frmIntelligentCueing.bListPotential;
					break;
				case "行业词":
					bdListData = frmIntelligentCueing.bListTrade;
					break;
				case "质优词":
					bdListData = frmIntelligentCueing.bListQuality;
					break;
				case "搜索关键词":
					bdListData = this.bListUserDefined;
					break;
				}
				foreach (Data item in listData)
				{
					this.Invoke(new InvokeHandler(delegate
					{
						bdListData.Remove(item);
					}));
				}
				this.lbts.Visible = (bdListData.Count == 0);
			}
			catch (Exception ex)
			{
				this.Logger.Error(ex);
			}
		}

		/// <summary>
		/// Turns the label shown in the grid back into the match-type ID sent to the server. It
		/// must stay the inverse of GetWmatchLabel. Null or unknown labels become "15".
		/// </summary>
		private string GetWmatchID(string wmatch)
		{
			if (wmatch == "广泛")
			{
				return "15";
			}
			if (wmatch == "短语")
			{
				return "31";
			}
			if (wmatch == "精确")
			{
				return "63";
			}
			return "15";
		}

		/// <summary>
		/// Inverse of GetWmatchID: "15", "31" and "63" map to their labels. Null or unknown IDs map
		/// to "广泛", so they come back as "15" on add.
		/// </summary>
		private string GetWmatchLabel(string wmatchID)
		{
			if (wmatchID == "15")
			{
				return "广泛";
			}
			if (wmatchID == "31")
			{
				return "短语";
			}
			if (wmatchID == "63")
			{
				return "精确";
			}
			return "广泛";
		}

		/// <summary>
		/// Follows the same flow as mbtnEditPlanAndUnit_Click, but opens the batch bid dialog.
		/// </summary>
		private void mbtnEditBid_Click(object sender, EventArgs e)
		{
			try
			{
				List<Data> list = new List<Data>();
				this.CollectTickedRows(list);
				if (this.selectedCount > 0)
				{
					SpreadCenter.BatchModifyThePrice batchModifyThePrice = new SpreadCenter.BatchModifyThePrice(list);
					batchModifyThePrice.ShowDialog();
					this.dgvNikon.Refresh();
				}
				else
				{
					MessageBox.Show(Properties.Resources.SelectEditWords, Properties.Resources.Tips);
				}
			}
			catch (Exception ex)
			{
				this.Logger.Error(ex);
			}
		}

		/// <summary>
		/// Collects the ticked rows' bound items and leaves their count in selectedCount. The edit
		/// buttons open their dialog only when that count is above zero.
		/// </summary>
		private void CollectTickedRows(List<Data> tickedRows)
		{
			try
			{
				// Reset first so the count reflects this call only. If the loop throws,
				// selectedCount keeps the partial count.
				this.selectedCount = 0;
				for (int i = 0; i < this.dgvNikon.RowCount; i++)
				{
					if (Convert.ToBoolean(this.dgvNikon.Rows[i].Cells["ck"].Value))
					{
						this.selectedCount++;
						tickedRows.Add((Data)this.dgvNikon.Rows[i].DataBoundItem);
					}
				}
			}
			catch (Exception ex)
			{
				this.Logger.Error(ex);
			}
		}

		/// <summary>
		/// Stops any category load, empties the previous results, then searches the trimmed text
		/// with type "505" on a new thread. The clear comes before the empty-text check, so an
		/// empty search still wipes the results.
		/// </summary>
		private void mbtnSelect_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.runThread != null)
				{
					this.runThread.Abort();
				}
				this.bListUserDefined.Clear();
				if (string.IsNullOrEmpty(this.mtxtWords.Text.Trim()))
				{
					MessageBox.Show(string.Format(Properties.Resources.IsNull, "关键词"), Properties.Resources.Tips);
				}
				else
				{
					this.pbLoading.Visible = true;
					this.lbts.Visible = false;
					new Thread(delegate()
					{
						this.GetData("505", this.mtxtWords.Text.Trim(), this.bListUserDefined);
						if (this.IsHandleCreated)
						{
							// GetData has already queued its clear and adds with BeginInvoke. The
							// UI thread runs queued calls in order, so this rebind sees the full
							// list.
							this.BeginInvoke(new ThreadStart(delegate()
							{
								this.BindSelectedTab();
							}));
						}
					}).Start();
				}
			}
			catch (Exception ex)
			{
				this.Logger.Error(ex);
			}
		}

		/// <summary>
		/// Rebinding the grid builds new rows with empty tick cells, so select-all is cleared to
		/// match.
		/// </summary>
		private void mtcIntelligentCueing_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ckSelectAll.Checked = false;
			this.BindSelectedTab();
		}

		/// <summary>
		/// Binds the tab's list and shows the search panel only on the search tab. It then hides
		/// the spinner and shows lbts when the grid has no rows.
		/// </summary>
		private void BindSelectedTab()
		{
			try
			{
				switch (this.mtcIntelligentCueing.SelectedTab.Text)
				{
				case "执搜词":
					this.BondingDGV(frmIntelligentCueing.bListHeatCable);
					this.mpnlSearch.Visible = false;
					break;
				case "潜力词":
					this.BondingDGV(frmIntelligentCueing.bListPotential);
					this.mpnlSearch.Visible = false;
					break;
				case "行业词":
					this.BondingDGV(frmIntelligentCueing.bListTrade);
					this.mpnlSearch.Visible = false;
					break;
				case "质优词":
					this.BondingDGV(frmIntelligentCueing.bListQuality);
					this.mpnlSearch.Visible = false;
					break;
				case "搜索关键词":
					this.BondingDGV(this.bListUserDefined);
					this.pbLoading.Visible = false;
					this.mpnlSearch.Visible = true;
					break;
				}
				this.pbLoading.Visible = false;
				this.lbts.Visible = (this.dgvNikon.RowCount == 0);
			}
			catch (Exception ex)
			{
				this.Logger.Error(ex);
			}
		}

		/// <summary>
		/// When the lists are cached, the current tab is bound at once. Otherwise the loader
		/// started by BondingData binds it when it finishes.
		/// </summary>
		private void frmIntelligentCueing_Load(object sender, EventArgs e)
		{
			try
			{
				// The four category lists are static. After the first full load in the process,
				// CategoriesNeedLoading is false, and a new window binds the cached lists instead of
				// fetching them again.
				if (!frmIntelligentCueing.CategoriesNeedLoading)
				{
					this.BindSelectedTab();
				}
				this.BondingData();
			}
			catch (Exception ex)
			{
				this.Logger.Error(ex);
			}
		}

		private void BondingDGV(BindingList<Data> bListData)
		{
			this.dgvNikon.DataSource = bListData;
		}

		/// <summary>
		/// Starts the loader only while CategoriesNeedLoading is true; otherwise it does nothing.
		/// </summary>
		private void BondingData()
		{
			try
			{
				if (frmIntelligentCueing.CategoriesNeedLoading)
				{
					this.pbLoading.Visible = true;
					this.runThread = new Thread(delegate()
					{
						bool loaded = this.GetData("501", "", frmIntelligentCueing.bListHeatCable);
						// &= always runs its right side, so the later categories are still fetched
						// after an earlier one fails. Any single failure leaves loaded false.
						loaded &= this.GetData("502", "", frmIntelligentCueing.bListPotential);
						loaded &= this.GetData("504", "", frmIntelligentCueing.bListTrade);
						loaded &= this.GetData("604", "", frmIntelligentCueing.bListQuality);
						// Cleared only after all four fetches have filled their lists. If one
						// fails, or the thread is aborted before then, the flag stays true and the
						// next window fetches again.
						if (loaded)
						{
							frmIntelligentCueing.CategoriesNeedLoading = false;
						}
						// Skips the UI update if the window's handle no longer exists.
						if (this.IsHandleCreated)
						{
							this.BeginInvoke(new InvokeHandler(delegate
							{
								this.pbLoading.Visible = false;
								this.BindSelectedTab();
							}));
						}
					});
					this.runThread.Start();
				}
			}
			catch (Exception ex)
			{
				this.Logger.Error(ex);
			}
		}

		/// <summary>
		/// Fills bListData from the server for one type and keyword. The clear and each add are
		/// queued with BeginInvoke, so they run on the UI thread in order: clear first, then the
		/// adds. False when the fetch failed or the window began closing meanwhile.
		/// </summary>
		private bool GetData(string type, string keyword, BindingList<Data> bListData)
		{
			try
			{
				// The clear is queued only while the window is open. Once closing has begun, the
				// list keeps its old contents.
				if (!this.isClose)
				{
					this.BeginInvoke(new ThreadStart(delegate()
					{
						bListData.Clear();
					}));
				}
				NiKonDetail niKonList = this.bs.GetNiKonList(type, keyword);
				if (niKonList != null && niKonList.data != null && niKonList.status == "200" && niKonList.data.detailresitems != null)
				{
					foreach (detailresitems current in niKonList.data.detailresitems)
					{
						Data modelData = current.data;
						// The item's match ID is replaced in place by its label for display.
						// GetWmatchID converts it back when the word is added.
						modelData.recmwmatch = this.GetWmatchLabel(modelData.recmwmatch);
						// modelData is a fresh local on each pass, so each queued delegate adds
						// its own item.
						this.BeginInvoke(new ThreadStart(delegate()
						{
							bListData.Add(modelData);
						}));
					}
				}
				// A "200" reply with no items still returns true, leaving the list cleared and
				// empty.
				return niKonList != null && niKonList.status == "200" && !this.isClose;
			}
			catch (Exception ex)
			{
				this.Logger.Error(ex);
				return false;
			}
		}

		/// <summary>
		/// Sets column 0 of every row to the Checked state of sender, which ckSelectAll_Click
		/// passes as the select-all box. EndEdit then commits the values.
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
				this.Logger.Error(ex);
			}
		}

		/// <summary>
		/// Clicking any cell of a data row toggles that row's tick; header clicks have RowIndex -1
		/// and are ignored. Select-all is then checked only when every row is ticked. For example,
		/// with 2 of 3 rows ticked it is unchecked.
		/// </summary>
		private void dgvNikon_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.RowIndex > -1)
				{
					// The tick column is read-only, so ticks change only here and in CheckAll.
					this.dgvNikon.CurrentRow.Cells[0].Value = !Convert.ToBoolean(this.dgvNikon.CurrentRow.Cells[0].Value);
					int tickedCount = 0;
					for (int i = 0; i < this.dgvNikon.RowCount; i++)
					{
						if (Convert.ToBoolean(this.dgvNikon.Rows[i].Cells["ck"].Value))
						{
							tickedCount++;
						}
					}
					if (tickedCount == this.dgvNikon.RowCount)
					{
						this.ckSelectAll.Checked = true;
					}
					else
					{
						this.ckSelectAll.Checked = false;
					}
				}
			}
			catch (Exception ex)
			{
				this.Logger.Error("dgvNikon_CellClick", ex);
			}
		}

		private void ckSelectAll_Click(object sender, EventArgs e)
		{
			this.CheckAll(sender, this.dgvNikon);
		}

		/// <summary>
		/// Space toggles the selected row through the click handler. MultiSelect is off, so
		/// SelectedRows[0] is the only selected row. With no row selected, the index throws and the
		/// error is logged.
		/// </summary>
		private void dgvNikon_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == ' ')
				{
					this.dgvNikon_CellClick(sender, new DataGridViewCellEventArgs(0, this.dgvNikon.SelectedRows[0].Index));
				}
			}
			catch (Exception ex)
			{
				this.Logger.Error("dgvNikon_KeyPress", ex);
			}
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
		/// The tab control is only tall enough for its headers. The one grid below it serves all
		/// five tabs, and the tab texts are the keys the switches use. The close button is also the
		/// CancelButton, so Esc triggers it.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmIntelligentCueing));
			this.mtcIntelligentCueing = new MetroFramework.Controls.MetroTabControl();
			this.metroTabPage1 = new MetroFramework.Controls.MetroTabPage();
			this.metroTabPage2 = new MetroFramework.Controls.MetroTabPage();
			this.metroTabPage3 = new MetroFramework.Controls.MetroTabPage();
			this.metroTabPage4 = new MetroFramework.Controls.MetroTabPage();
			this.metroTabPage5 = new MetroFramework.Controls.MetroTabPage();
			this.mbtnAdd = new MetroFramework.Controls.MetroButton();
			this.dgvNikon = new DataGridView();
			this.ck = new DataGridViewCheckBoxColumn();
			this.showword = new DataGridViewTextBoxColumn();
			this.dailypv = new DataGridViewTextBoxColumn();
			this.kwc = new DataGridViewTextBoxColumn();
			this.recmbid = new DataGridViewTextBoxColumn();
			this.recmwmatch = new DataGridViewTextBoxColumn();
			this.recmplanname = new DataGridViewTextBoxColumn();
			this.recmunitname = new DataGridViewTextBoxColumn();
			this.mbtnEditBid = new MetroFramework.Controls.MetroButton();
			this.mbtnEditMate = new MetroFramework.Controls.MetroButton();
			this.mbtnEditPlanAndUnit = new MetroFramework.Controls.MetroButton();
			this.mbtnClose = new MetroFramework.Controls.MetroButton();
			this.ckSelectAll = new MetroFramework.Controls.MetroCheckBox();
			this.pbLoading = new PictureBox();
			this.lbts = new Label();
			this.mpnlSearch = new MetroFramework.Controls.MetroPanel();
			this.mtxtWords = new MetroFramework.Controls.MetroTextBox();
			this.mbtnSelect = new MetroFramework.Controls.MetroButton();
			this.mtcIntelligentCueing.SuspendLayout();
			((ISupportInitialize)this.dgvNikon).BeginInit();
			((ISupportInitialize)this.pbLoading).BeginInit();
			this.mpnlSearch.SuspendLayout();
			this.SuspendLayout();
			this.mtcIntelligentCueing.Controls.Add(this.metroTabPage1);
			this.mtcIntelligentCueing.Controls.Add(this.metroTabPage2);
			this.mtcIntelligentCueing.Controls.Add(this.metroTabPage3);
			this.mtcIntelligentCueing.Controls.Add(this.metroTabPage4);
			this.mtcIntelligentCueing.Controls.Add(this.metroTabPage5);
			this.mtcIntelligentCueing.Location = new Point(3, 53);
			this.mtcIntelligentCueing.Name = "mtcIntelligentCueing";
			this.mtcIntelligentCueing.SelectedIndex = 0;
			this.mtcIntelligentCueing.Size = new Size(852, 39);
			this.mtcIntelligentCueing.TabIndex = 0;
			this.mtcIntelligentCueing.UseSelectable = true;
			this.metroTabPage1.HorizontalScrollbarBarColor = true;
			this.metroTabPage1.HorizontalScrollbarHighlightOnWheel = false;
			this.metroTabPage1.HorizontalScrollbarSize = 10;
			this.metroTabPage1.Location = new Point(4, 36);
			this.metroTabPage1.Name = "metroTabPage1";
			this.metroTabPage1.Size = new Size(844, 0);
			this.metroTabPage1.TabIndex = 0;
			this.metroTabPage1.Text = "执搜词";
			this.metroTabPage1.VerticalScrollbarBarColor = true;
			this.metroTabPage1.VerticalScrollbarHighlightOnWheel = false;
			this.metroTabPage1.VerticalScrollbarSize = 10;
			this.metroTabPage2.HorizontalScrollbarBarColor = true;
			this.metroTabPage2.HorizontalScrollbarHighlightOnWheel = false;
			this.metroTabPage2.HorizontalScrollbarSize = 10;
			this.metroTabPage2.Location = new Point(4, 36);
			this.metroTabPage2.Name = "metroTabPage2";
			this.metroTabPage2.Size = new Size(844, -1);
			this.metroTabPage2.TabIndex = 1;
			this.metroTabPage2.Text = "潜力词";
			this.metroTabPage2.VerticalScrollbarBarColor = true;
			this.metroTabPage2.VerticalScrollbarHighlightOnWheel = false;
			this.metroTabPage2.VerticalScrollbarSize = 10;
			this.metroTabPage3.HorizontalScrollbarBarColor = true;
			this.metroTabPage3.HorizontalScrollbarHighlightOnWheel = false;
			this.metroTabPage3.HorizontalScrollbarSize = 10;
			this.metroTabPage3.Location = new Point(4, 36);
			this.metroTabPage3.Name = "metroTabPage3";
			this.metroTabPage3.Size = new Size(844, -1);
			this.metroTabPage3.TabIndex = 2;
			this.metroTabPage3.Text = "行业词";
			this.metroTabPage3.VerticalScrollbarBarColor = true;
			this.metroTabPage3.VerticalScrollbarHighlightOnWheel = false;
			this.metroTabPage3.VerticalScrollbarSize = 10;
			this.metroTabPage4.HorizontalScrollbarBarColor = true;
			this.metroTabPage4.HorizontalScrollbarHighlightOnWheel = false;
			this.metroTabPage4.HorizontalScrollbarSize = 10;
			this.metroTabPage4.Location = new Point(4, 36);
			this.metroTabPage4.Name = "metroTabPage4";
			this.metroTabPage4.Size = new Size(844, -1);
			this.metroTabPage4.TabIndex = 3;
			this.metroTabPage4.Text = "质优词";
			this.metroTabPage4.VerticalScrollbarBarColor = true;
			this.metroTabPage4.VerticalScrollbarHighlightOnWheel = false;
			this.metroTabPage4.VerticalScrollbarSize = 10;
			this.metroTabPage5.HorizontalScrollbarBarColor = true;
			this.metroTabPage5.HorizontalScrollbarHighlightOnWheel = false;
			this.metroTabPage5.HorizontalScrollbarSize = 10;
			this.metroTabPage5.Location = new Point(4, 36);
			this.metroTabPage5.Name = "metroTabPage5";
			this.metroTabPage5.Size = new Size(844, -1);
			this.metroTabPage5.TabIndex = 4;
			this.metroTabPage5.Text = "搜索关键词";
			this.metroTabPage5.VerticalScrollbarBarColor = true;
			this.metroTabPage5.VerticalScrollbarHighlightOnWheel = false;
			this.metroTabPage5.VerticalScrollbarSize = 10;
			this.mbtnAdd.Location = new Point(23, 419);
			this.mbtnAdd.Name = "mbtnAdd";
			this.mbtnAdd.Size = new Size(75, 23);
			this.mbtnAdd.TabIndex = 2;
			this.mbtnAdd.Text = "添加所选";
			this.mbtnAdd.UseSelectable = true;
			this.dgvNikon.AllowUserToAddRows = false;
			this.dgvNikon.AllowUserToDeleteRows = false;
			this.dgvNikon.AllowUserToResizeColumns = false;
			this.dgvNikon.AllowUserToResizeRows = false;
			this.dgvNikon.BackgroundColor = Color.White;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.dgvNikon.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dgvNikon.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvNikon.Columns.AddRange(new DataGridViewColumn[]
			{
				this.ck,
				this.showword,
				this.dailypv,
				this.kwc,
				this.recmbid,
				this.recmwmatch,
				this.recmplanname,
				this.recmunitname
			});
			this.dgvNikon.Location = new Point(7, 123);
			this.dgvNikon.MultiSelect = false;
			this.dgvNikon.Name = "dgvNikon";
			this.dgvNikon.ReadOnly = true;
			this.dgvNikon.RowHeadersVisible = false;
			this.dgvNikon.RowTemplate.Height = 23;
			this.dgvNikon.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvNikon.Size = new Size(846, 290);
			this.dgvNikon.TabIndex = 1;
			this.ck.HeaderText = "";
			this.ck.Name = "ck";
			this.ck.ReadOnly = true;
			this.ck.Width = 44;
			this.showword.DataPropertyName = "showword";
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.showword.DefaultCellStyle = dataGridViewCellStyle2;
			this.showword.HeaderText = "关键词";
			this.showword.Name = "showword";
			this.showword.ReadOnly = true;
			this.showword.Width = 150;
			this.dailypv.DataPropertyName = "dailypv";
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dailypv.DefaultCellStyle = dataGridViewCellStyle3;
			this.dailypv.HeaderText = "日均搜索量";
			this.dailypv.Name = "dailypv";
			this.dailypv.ReadOnly = true;
			this.kwc.DataPropertyName = "kwc";
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.kwc.DefaultCellStyle = dataGridViewCellStyle4;
			this.kwc.HeaderText = "竞争激烈程度";
			this.kwc.Name = "kwc";
			this.kwc.ReadOnly = true;
			this.recmbid.DataPropertyName = "recmbid";
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.recmbid.DefaultCellStyle = dataGridViewCellStyle5;
			this.recmbid.HeaderText = "建议出价";
			this.recmbid.Name = "recmbid";
			this.recmbid.ReadOnly = true;
			this.recmbid.Width = 80;
			this.recmwmatch.DataPropertyName = "recmwmatch";
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.recmwmatch.DefaultCellStyle = dataGridViewCellStyle6;
			this.recmwmatch.HeaderText = "建议匹配";
			this.recmwmatch.Name = "recmwmatch";
			this.recmwmatch.ReadOnly = true;
			this.recmwmatch.Width = 80;
			this.recmplanname.DataPropertyName = "recmplanname";
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.recmplanname.DefaultCellStyle = dataGridViewCellStyle7;
			this.recmplanname.HeaderText = "目标计划";
			this.recmplanname.Name = "recmplanname";
			this.recmplanname.ReadOnly = true;
			this.recmplanname.Width = 150;
			this.recmunitname.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.recmunitname.DataPropertyName = "recmunitname";
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.recmunitname.DefaultCellStyle = dataGridViewCellStyle8;
			this.recmunitname.HeaderText = "目标单元";
			this.recmunitname.Name = "recmunitname";
			this.recmunitname.ReadOnly = true;
			this.mbtnEditBid.Location = new Point(7, 97);
			this.mbtnEditBid.Name = "mbtnEditBid";
			this.mbtnEditBid.Size = new Size(75, 23);
			this.mbtnEditBid.TabIndex = 4;
			this.mbtnEditBid.Text = "修改出价";
			this.mbtnEditBid.UseSelectable = true;
			this.mbtnEditMate.Location = new Point(112, 97);
			this.mbtnEditMate.Name = "mbtnEditMate";
			this.mbtnEditMate.Size = new Size(75, 23);
			this.mbtnEditMate.TabIndex = 5;
			this.mbtnEditMate.Text = "修改匹配";
			this.mbtnEditMate.UseSelectable = true;
			this.mbtnEditPlanAndUnit.Location = new Point(219, 97);
			this.mbtnEditPlanAndUnit.Name = "mbtnEditPlanAndUnit";
			this.mbtnEditPlanAndUnit.Size = new Size(147, 23);
			this.mbtnEditPlanAndUnit.TabIndex = 6;
			this.mbtnEditPlanAndUnit.Text = "修改目标计划和单元";
			this.mbtnEditPlanAndUnit.UseSelectable = true;
			this.mbtnClose.DialogResult = DialogResult.Cancel;
			this.mbtnClose.Location = new Point(116, 419);
			this.mbtnClose.Name = "mbtnClose";
			this.mbtnClose.Size = new Size(75, 23);
			this.mbtnClose.TabIndex = 8;
			this.mbtnClose.Text = "关闭";
			this.mbtnClose.UseSelectable = true;
			this.ckSelectAll.AutoSize = true;
			this.ckSelectAll.Location = new Point(23, 126);
			this.ckSelectAll.Name = "ckSelectAll";
			this.ckSelectAll.Size = new Size(26, 15);
			this.ckSelectAll.TabIndex = 9;
			this.ckSelectAll.Text = " ";
			this.ckSelectAll.UseSelectable = true;
			this.pbLoading.Anchor = AnchorStyles.None;
			this.pbLoading.BackColor = Color.Transparent;
			this.pbLoading.Image = (Image)resources.GetObject("pbLoading.Image");
			this.pbLoading.Location = new Point(413, 240);
			this.pbLoading.Name = "pbLoading";
			this.pbLoading.Size = new Size(23, 18);
			this.pbLoading.TabIndex = 148;
			this.pbLoading.TabStop = false;
			this.pbLoading.Visible = false;
			this.lbts.Anchor = AnchorStyles.None;
			this.lbts.AutoSize = true;
			this.lbts.BackColor = Color.White;
			this.lbts.Font = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lbts.ForeColor = Color.FromArgb(5, 156, 220);
			this.lbts.Location = new Point(372, 261);
			this.lbts.Name = "lbts";
			this.lbts.Size = new Size(112, 27);
			this.lbts.TabIndex = 147;
			this.lbts.Text = "暂无关键词";
			this.lbts.Visible = false;
			this.mpnlSearch.Controls.Add(this.mtxtWords);
			this.mpnlSearch.Controls.Add(this.mbtnSelect);
			this.mpnlSearch.HorizontalScrollbarBarColor = true;
			this.mpnlSearch.HorizontalScrollbarHighlightOnWheel = false;
			this.mpnlSearch.HorizontalScrollbarSize = 10;
			this.mpnlSearch.Location = new Point(531, 92);
			this.mpnlSearch.Name = "mpnlSearch";
			this.mpnlSearch.Size = new Size(322, 31);
			this.mpnlSearch.TabIndex = 151;
			this.mpnlSearch.VerticalScrollbarBarColor = true;
			this.mpnlSearch.VerticalScrollbarHighlightOnWheel = false;
			this.mpnlSearch.VerticalScrollbarSize = 10;
			this.mpnlSearch.Visible = false;
			this.mtxtWords.Location = new Point(3, 3);
			this.mtxtWords.MaxLength = 32767;
			this.mtxtWords.Name = "mtxtWords";
			this.mtxtWords.PasswordChar = '\0';
			this.mtxtWords.PromptText = "搜索想添加的关键词";
			this.mtxtWords.ScrollBars = ScrollBars.None;
			this.mtxtWords.SelectedText = "";
			this.mtxtWords.Size = new Size(221, 23);
			this.mtxtWords.TabIndex = 151;
			this.mtxtWords.UseSelectable = true;
			this.mbtnSelect.Location = new Point(244, 3);
			this.mbtnSelect.Name = "mbtnSelect";
			this.mbtnSelect.Size = new Size(75, 23);
			this.mbtnSelect.TabIndex = 152;
			this.mbtnSelect.Text = "搜索";
			this.mbtnSelect.UseSelectable = true;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.mbtnClose;
			this.ClientSize = new Size(858, 447);
			this.Controls.Add(this.mpnlSearch);
			this.Controls.Add(this.pbLoading);
			this.Controls.Add(this.lbts);
			this.Controls.Add(this.ckSelectAll);
			this.Controls.Add(this.mbtnAdd);
			this.Controls.Add(this.mbtnClose);
			this.Controls.Add(this.mbtnEditPlanAndUnit);
			this.Controls.Add(this.mbtnEditMate);
			this.Controls.Add(this.mbtnEditBid);
			this.Controls.Add(this.dgvNikon);
			this.Controls.Add(this.mtcIntelligentCueing);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Name = "frmIntelligentCueing";
			this.Resizable = false;
			this.Text = "智能提词";
			this.mtcIntelligentCueing.ResumeLayout(false);
			((ISupportInitialize)this.dgvNikon).EndInit();
			((ISupportInitialize)this.pbLoading).EndInit();
			this.mpnlSearch.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
