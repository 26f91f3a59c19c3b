/*
 * Collects a plan name, creative display mode and price, checks the name locally, then creates the
 * plan remotely through the shared BaiduSpider on a worker thread. A successful reply is saved to
 * the local PlanInfo table and inserted at the top of PlanUc.listplan on the UI thread, and then
 * the dialog closes. Any other reply shows a message and re-enables the buttons. The name is sent
 * with its double quotes escaped, but it is stored and compared in its raw form.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Spider;
using MetroFramework.Controls;
using BdCore.Core;
using System.Threading;
using System.Globalization;
using BdCore;
using BdCore.Model;

namespace BaiduHelperV2.SpreadCenter
{
    public partial class AddPlan : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Shared spider instance, used from the worker thread to send the create request.
        /// </summary>
        private readonly BaiduSpider _bs = BaiduSpider.GetInstance();
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(AddPlan));
        /// <summary>
        /// Reset to zero when the dialog is built and on each click, and raised by one after a plan
        /// is saved locally.
        /// </summary>
        public static int count = 0;

        Thread addThread;
        public AddPlan()
        {
            count = 0;
            InitializeComponent();
            // The designer wires only the confirm button, so the cancel click is hooked up here,
            // after the controls exist.
            this.btnClose.Click += new EventHandler(btnClose_Click);
        }


        /// <summary>
        /// 添加计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddPlan_Click(object sender, EventArgs e)
        {
            // Covers the synchronous checks and the local lookup; failures inside the worker are
            // handled by its own catch.
            try
            {
                count = 0;
                // An empty name ends the click silently, with no message.
                if (string.IsNullOrEmpty(txtplanname.Text)) { return; }
                //当值大于30创单是失败的
                if (Encoding.Default.GetBytes(txtplanname.Text).Length > 30)
                {
                    // The limit counts bytes in the system default encoding, not characters. Where
                    // each Chinese character takes two bytes, 16 of them give 32 bytes and are
                    // refused, even though the box accepts 30 characters.
                    MessageBox.Show(string.Format(Properties.Resources.txtMaxLength, "计划"), Properties.Resources.Tips);
                    return;
                }
                //有引号问题
                string planName = txtplanname.Text.Replace("\"", "\\\"");
                //查询计划
                using (var tbPlan = TableAdapter<PlanInfo>.Open())
                {
                    // The escaping is undone so the name is compared as typed: for a"b the request
                    // gets a\"b, but a"b is searched here and later stored.
                    var planlist = tbPlan.Select().Where(Where.And(Where.Equal("userid", UserInfo.userid), Where.Equal("planname", planName.Replace("\\\"", "\"")))).ToList();
                    if (planlist.Count > 0)
                    {
                        MessageBox.Show(Properties.Resources.IsHavePlanName, Properties.Resources.Tips);


                        return;
                    }
                }

                // Stays empty only if neither radio button is checked; the designer starts with
                // the first one checked.
                string showWay = "";//展现方式 1--优选 2--轮替
                if (spOptimization.Checked)
                {
                    showWay = "1";
                }
                else if (spRotate.Checked)
                {
                    showWay = "2";
                }
                // The invariant culture keeps the decimal separator a dot, so 1.5 becomes "1.5"
                // whatever the user's regional settings.
                string price = nupPrice.Value.ToString(CultureInfo.InvariantCulture);
                //投放设备价格浮动比率
                if (double.Parse(price) > 999.99)
                {
                    MessageBox.Show(Properties.Resources.againPrice, Properties.Resources.Tips);
                    return;
                }

                // The request runs off the UI thread so the dialog stays responsive; the buttons,
                // the shared list and Close are reached through Invoke.
                addThread = new Thread(delegate()
                {
                    try
                    {
                        // Disabling both buttons blocks a second submission and cancelling while
                        // the request is in flight.
                        Invoke(new InvokeHandler(delegate
                        {
                            btnAddPlan.Enabled = false;
                            btnClose.Enabled = false;
                        }));

                        var reply = _bs.AddPlan(planName, price, showWay, "", "1", "");

                        // Only status "200" counts as success, and reply.data is stored as the new
                        // plan id.
                        if (reply != null && reply.status == "200")
                        {
                            using (TableAdapter<PlanInfo> tbplan = TableAdapter<PlanInfo>.Open())
                            {
                                // The local record starts with zeroed statistics and empty
                                // settings; only the name, display mode, user and id come from
                                // this dialog and the reply.
                                PlanInfo pif = new PlanInfo()
                                {
                                    planname = planName.Replace("\\\"", "\""),
                                    showprob = showWay,
                                    userid = UserInfo.userid,
                                    planid = reply.data.ToString(),
                                    allipblackcnt = 0,
                                    avgprice = 0M,
                                    clkrate = "0",
                                    allnegativecnt = "",
                                    clks = 0,
                                    deviceprefer = "",
                                    pausestat = 0,
                                    paysum = 0M,
                                    phonetrans = "",
                                    planstat = 0,
                                    qrstat1 = "",
                                    showpay = "0",
                                    shows = "0",
                                    trans = "",
                                    wbudget = "",
                                    wregion = ""
                                };
                                // Written before the UI list is touched, so a failed write leaves
                                // the list unchanged and lands in the catch below.
                                tbplan.CreateUpdate(pif);

                                count++;

                                Invoke(new InvokeHandler(delegate
                                {

                                    // Index 0 puts the new plan first in the shared list.
                                    PlanUc.listplan.Insert(0, pif);
                                    this.Close();
                                }));

                            }
                            // Returning skips the button re-enable below, since the form is
                            // closing.
                            return;
                        }
                        else if (reply != null && reply.status == "400")
                        {
                            MessageBox.Show(string.Format(Properties.Resources.backgroundHave, "计划"), Properties.Resources.Tips);
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.addplanerror, Properties.Resources.Tips);
                        }
                        // Reached for every non-success reply once its message box is dismissed,
                        // so the user can edit the input and retry.
                        Invoke(new InvokeHandler(delegate
                        {
                            btnAddPlan.Enabled = true;
                            btnClose.Enabled = true;
                        }));

                    }
                    catch (Exception ex)
                    {
                        Logger.Error("btnAddPlan_Click", ex);
                        // Invoke needs a window handle; once the form's handle is gone, the error
                        // is only logged.
                        if (IsHandleCreated)
                        {
                            Invoke(new InvokeHandler(delegate
                            {
                                MessageBox.Show(Properties.Resources.addplanerror, Properties.Resources.Tips);
                                btnAddPlan.Enabled = true;
                                btnClose.Enabled = true;
                            }));
                        }
                    }


                });
                addThread.Start();
            }
            catch (Exception ex)
            {
                // Catches failures before the worker starts, such as the local table query; the
                // buttons are still enabled at this point.
                Logger.Error("btnAddPlan_Click", ex);
                MessageBox.Show(Properties.Resources.addplanerror, Properties.Resources.Tips);
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
