/*
 * Fills a dialog from one PlanInfo when it loads, checks the name length and the budget on the UI
 * thread when OK is clicked, and then sends the edited plan to the remote service on a worker
 * thread. The worker passes control changes back to the UI thread with Invoke. On success it
 * writes the sent values, and the status fields the server returns, into the same plan and stores
 * it locally. When the server answers with error 643, it deletes the plan and its dependent rows
 * from the local tables and removes it from PlanUc.listplan. The static count is reset on load and
 * on each click, and is raised just before the worker closes the dialog.
 */
using BaiduHelperV2.Common;
using BaiduHelperV2.Spider;
using BdCore.Core;
using BdCore.Model;
using log4net;
using MetroFramework.Forms;
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BaiduHelperV2.SpreadCenter
{
    public partial class EditPlanInfo : MetroForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EditPlanInfo));
        /// <summary>
        /// Shared by every instance. It reads 1 only after the worker has closed the dialog
        /// following a success or the 643 cleanup; a user close or an early return leaves it at 0.
        /// </summary>
        public static int count = 0;

        /// <summary>
        /// The plan whose fields are overwritten after a successful save, and which is matched when
        /// it is removed from PlanUc.listplan.
        /// </summary>
        private PlanInfo plan;
        BaiduSpider bs = BaiduSpider.GetInstance();
        /// <summary>
        /// Holds the most recent save thread; each click assigns a new one and none is joined.
        /// </summary>
        private Thread tr;
        public EditPlanInfo(PlanInfo plan)
        {
            // The controls are created here, so the handlers below can only be attached after this
            // call.
            InitializeComponent();
            this.plan = plan;
            this.btnOK.Click += btnOK_Click;
            this.mtxtBudget.KeyPress += mtxtBudget_KeyPress;
        }

        /// <summary>
        /// A throw partway through is only logged, so the controls after the failing line keep
        /// their designer defaults.
        /// </summary>
        private void EditPlanInfo_Load(object sender, EventArgs e)
        {
            try
            {
                count = 0;
                planname.Text = plan.planname;
                // Any other planstat, for example 2, selects the paused button, so the two radio
                // buttons cover every value.
                if (plan.planstat == 0 || plan.planstat == 1)
                {
                    this.pausestat0.Checked = true;
                }
                else
                {
                    this.planpausestat1.Checked = true;
                }

                // Copied verbatim; an empty budget shows the prompt text instead.
                mtxtBudget.Text = plan.wbudget;
                if (plan.showprob == "1")
                {
                    this.showprob1.Checked = true;
                }
                else
                {
                    this.showprob2.Checked = true;
                }
                if (plan.qrstat1 == "0")
                {
                    this.qrstat0.Checked = true;
                }
                else
                {
                    this.qrstat1.Checked = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("EditPlanInfo_Load", ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                count = 0;
                // Length is counted in bytes of the default encoding, not in characters. Where
                // Chinese characters take two bytes, 16 of them give 32 bytes and are refused,
                // even though MaxLength (30) counts characters.
                if (Encoding.Default.GetBytes(planname.Text).Length > 30)
                {
                    MessageBox.Show(string.Format(Properties.Resources.txtMaxLength, "计划"), Properties.Resources.Tips);
                    return;
                }
                // An empty budget skips both range checks and is sent as an empty string, which
                // the prompt text presents as no limit. A value that is not a number gets the
                // message of one below 50.
                double budget = 0;
                if (!string.IsNullOrEmpty(mtxtBudget.Text) && (!double.TryParse(mtxtBudget.Text, out budget) || budget < 50))
                {
                    MessageBox.Show(Properties.Resources.smallPrice, Properties.Resources.Tips);
                    return;
                }
                // 999.99 passes and 1000 is refused; budget was already parsed by the check above.
                if (!string.IsNullOrEmpty(mtxtBudget.Text) && budget > 999.99)
                {
                    MessageBox.Show(Properties.Resources.againPrice, Properties.Resources.Tips);
                    return;
                }

                #region 获取数据

                // If neither radio button is checked, this falls to 0, the same as started.
                int pauseStat = (this.planpausestat1.Checked ? 1 : 0);
                string showprob = (this.showprob1.Checked ? "1" : "2");
                string qrstat = (this.qrstat0.Checked == true ? "0" : "1");
                string planName = planname.Text.Replace("\"", "\\\"");
                // All values are read here on the UI thread, so the worker never touches the input
                // controls.
                string budgetText = mtxtBudget.Text;
                #endregion

                tr = new Thread(() =>
                {
                    try
                    {
                        // Invoke blocks until the button is disabled, before the slow remote call
                        // begins.
                        Invoke(new InvokeHandler(() =>
                        {
                            btnOK.Text = "保存中...";
                            btnOK.Enabled = false;
                        }));
                        // Region and negative count are passed on from the plan unchanged; two
                        // arguments are sent empty.
                        var reply = bs.MODPlanSuccess(plan.planid, planName, budgetText, pauseStat.ToString(), qrstat, showprob, plan.wregion, "", plan.allnegativecnt, "");
                        if (reply != null)
                        {
                            // Opened for both branches because the 643 branch also deletes the
                            // plan row through it.
                            using (var oplan = TableAdapter<PlanInfo>.Open())
                            {
                                if (reply.status == "200")
                                {
                                    plan.planname = planName.Replace("\\\"", "\"");
                                    plan.wbudget = budgetText;
                                    plan.showprob = showprob;
                                    plan.qrstat1 = qrstat;
                                    // The two status fields come from the first entry of the
                                    // reply, not from the values sent. An empty listPlan throws,
                                    // and the catch shows the failure message.
                                    plan.planstat = Convert.ToInt32(reply.listPlan[0].planstat);
                                    plan.pausestat = Convert.ToInt32(reply.listPlan[0].pausestat);

                                    // The toolbox is reloaded only after the local row has been
                                    // written.
                                    oplan.CreateUpdate(plan);
                                    Main._spu.LoadToolBoxData(true, false, false);
                                }
                                else
                                {
                                    // The error code is dug out of the error text by splitting on
                                    // '{', ',' and ':'; any change in the response format makes
                                    // this throw, and the catch below tells the user.
                                    int fieldErrorCode = reply.error == null ? 0 : Convert.ToInt32(reply.error.ToString().Split('{')[3].Split(',')[0].Split(':')[1]);
                                    string replyErrorCode = reply.errorCode == null ? "" : reply.errorCode.ToString().Split(',')[0].Split(':')[1].Trim();

                                    // A non-200 reply with neither error nor errorCode skips every
                                    // branch here, leaves the plan unchanged and still reaches the
                                    // close below.
                                    if (reply.error != null || reply.errorCode != null)
                                    {
                                        // Matched on the raw error text, before the numeric codes
                                        // are looked at.
                                        if (reply.error != null && reply.error.ToString().Contains("planname is exist"))
                                        {
                                            Invoke(new InvokeHandler(() =>
                                            {
                                                MessageBox.Show(string.Format(Properties.Resources.backgroundHave, "计划"), Properties.Resources.Tips);
                                                btnOK.Text = "确定";
                                                btnOK.Enabled = true;
                                            }));

                                            return;
                                        }
                                        else if (fieldErrorCode == 643 || replyErrorCode == "643")
                                        {
                                            // Shown straight from the worker thread, not through
                                            // Invoke, and it blocks the cleanup until dismissed.
                                            MessageBox.Show(Properties.Resources.notHavePlan, Properties.Resources.Tips);
                                            // Loaded before any deletion because each word's
                                            // winfoid is needed to delete its monitored-word rows.
                                            List<WordInfo> listword;
                                            using (var adapter = TableAdapter<WordInfo>.Open())
                                            {
                                                // Select() returns rows that are then filtered in
                                                // memory by user and plan.
                                                listword = adapter.Select().Where(Where.And(Where.Equal("userid", UserInfo.userid), Where.Equal("planid", plan.planid))).ToList();
                                                using (var mword = TableAdapter<Moniwords>.Open())
                                                {
                                                    foreach (WordInfo word in listword)
                                                    {
                                                        mword.Delete(Where.And(Where.Equal("userid", UserInfo.userid), Where.Equal("winfoid", word.winfoid)));
                                                    }
                                                }
                                                using (var olinks = TableAdapter<Sublink>.Open())
                                                {
                                                    olinks.Delete(Where.And(Where.Equal("userid", UserInfo.userid), Where.Equal("planid", plan.planid)));
                                                }
                                                using (var oidea = TableAdapter<IdeaInfo>.Open())
                                                {
                                                    oidea.Delete(Where.And(Where.Equal("userid", UserInfo.userid), Where.Equal("planid", plan.planid)));
                                                }

                                                // Words are deleted only after the monitored words,
                                                // links and ideas that refer to this plan.
                                                adapter.Delete(Where.And(Where.Equal("userid", UserInfo.userid), Where.Equal("planid", plan.planid)));

                                                using (var ounit = TableAdapter<UnitInfo>.Open())
                                                {
                                                    ounit.Delete(Where.And(Where.Equal("userid", UserInfo.userid), Where.Equal("planid", plan.planid)));
                                                }
                                            }
                                            // The plan row goes last, through the adapter opened
                                            // for the success path.
                                            oplan.Delete(Where.And(Where.Equal("userid", UserInfo.userid), Where.Equal("planid", plan.planid)));
                                            // The toolbox is reloaded only when the deleted plan
                                            // had words.
                                            if (listword.Count > 0)
                                            {
                                                Main._spu.LoadToolBoxData(true, false, false);
                                            }

                                            Invoke(new InvokeHandler(() =>
                                            {
                                                // Removal is switched on before the plan is taken
                                                // out of the shared list.
                                                PlanUc.listplan.AllowRemove = true;
                                                PlanUc.listplan.Remove(plan);
                                            }));
                                        }
                                        else
                                        {
                                            // Any other refusal keeps the dialog open for another try.
                                            Invoke(new InvokeHandler(() =>
                                            {
                                                MessageBox.Show(Properties.Resources.updatePlan, Properties.Resources.Tips);
                                                btnOK.Text = "确定";
                                                btnOK.Enabled = true;
                                            }));
                                            return;
                                        }
                                    }
                                }
                            }
                            // Reached after a success and after the 643 cleanup; a duplicate-name
                            // error or any other error code returns earlier and keeps the dialog
                            // open.
                            count++;
                            Invoke(new InvokeHandler(() =>
                            {
                                this.Close();
                            }));
                        }
                        else
                        {
                            // A null reply keeps the dialog open with the button enabled again.
                            Invoke(new InvokeHandler(() =>
                            {
                                MessageBox.Show(Properties.Resources.updatePlan, Properties.Resources.Tips);
                                btnOK.Text = "确定";
                                btnOK.Enabled = true;
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("btnOK_Click", ex);
                        // Invoke needs a window handle. If the dialog has already been closed
                        // there is none, so only the log entry remains.
                        if (IsHandleCreated)
                        {
                            Invoke(new InvokeHandler(() =>
                            {
                                MessageBox.Show(Properties.Resources.updatePlan, Properties.Resources.Tips);
                                btnOK.Text = "确定";
                                btnOK.Enabled = true;
                            }));
                        }
                    }
                });
                // Start returns at once, so the outer catch covers only the checks and the thread
                // setup, not the save.
                tr.Start();
            }
            catch (Exception ex)
            {
                Logger.Error("btnOK_Click", ex);
                // Rethrown after logging, so setup failures reach the caller of the click handler.
                throw;
            }
        }

        private void mtxtBudget_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Key filtering is handed to PriceMargin.KeyPressMethod; a failure there is logged
                // and does not stop typing.
                PriceMargin.KeyPressMethod(e, mtxtBudget);
            }
            catch (Exception ex)
            {
                Logger.Error("mtxtBudget_KeyPress", ex);
            }
        }
    }
}
