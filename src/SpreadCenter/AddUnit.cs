/*
 * Lets the user pick one of their plans and enter a unit name and bid, validates them, then
 * creates the unit remotely through the shared BaiduSpider on a worker thread. On success the id
 * is cut out of the reply text, the unit is saved to the local UnitInfo table and added to
 * UnitShow.listunit on the UI thread, and the dialog closes. The dialog may be closed before the
 * reply arrives. For that case the worker reaches the form only while isClose is false, and it
 * updates the shared list through a separate hidden control.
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
using BdCore.Model;
using BdCore;

namespace BaiduHelperV2.SpreadCenter
{
    public partial class AddUnit : MetroFramework.Forms.MetroForm
    {
        private readonly BaiduSpider _bs = BaiduSpider.GetInstance();
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(AddUnit));
        /// <summary>
        /// Worker thread started by the latest confirm click.
        /// </summary>
        Thread addThread;
        public AddUnit()
        {
            InitializeComponent();
            // Hooked here so isClose turns true as soon as closing starts, before the worker tries
            // to touch this form.
            this.FormClosing +=new FormClosingEventHandler(AddUnit_FormClosing);
            isClose = false;
        }

        void AddUnit_FormClosing(object sender, FormClosingEventArgs e)
        {
            isClose = true;
        }
         
        /// <summary>
        /// Validation stops at the first failure, in this order: plan chosen, name present, bid
        /// present, name unused in that plan, name byte length, non-zero bid, bid at most 999.99.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                //单元名称
                string unitName = txtunitName.Text.Replace("\"", "\\\"");
                //当前计划的id
                if (cbplan.SelectedValue == null)
                {
                    // No selection, for example after the plan list failed to load, ends the click
                    // silently.
                    return;
                }
                // The plan id and bid text are read here on the UI thread, and the worker uses
                // these copies rather than the controls.
                string selectedPlanId = cbplan.SelectedValue.ToString();
                //出价
                string price = txtunitbid.Text;

                if (string.IsNullOrEmpty(txtunitName.Text))
                {
                    MessageBox.Show(Properties.Resources.IsNullUnit, Properties.Resources.Tips);
                    return;

                }
                if (string.IsNullOrEmpty(txtunitbid.Text))
                {
                    MessageBox.Show(Properties.Resources.PriceIsNotNull, Properties.Resources.Tips);
                    return;

                }

                //判断是否已经存在限定相同的单元名称
                // Compared against the in-memory list for the same plan only, using the trimmed
                // name.
                if (UnitShow.listunit.Where(x => x.unitname == txtunitName.Text.Trim() && x.planid == cbplan.SelectedValue.ToString()).Count() > 0)
                {
                    MessageBox.Show(Properties.Resources.IsHaveUnitName, Properties.Resources.Tips);
                    return;
                }
                //当值大于30创单是失败的
                if (Encoding.Default.GetBytes(txtunitName.Text).Length > 30)
                {
                    // Bytes in the system default encoding are counted, so where Chinese
                    // characters take two bytes each, 16 of them are refused.
                    MessageBox.Show(string.Format(Properties.Resources.txtMaxLength, "单元"), Properties.Resources.Tips);
                    return;
                }
                if (Convert.ToDouble(txtunitbid.Text) == 0)
                {
                    MessageBox.Show(Properties.Resources.argUntiPrice);
                    return;
                }
                // For example, 1000 is refused and 999.99 passes.
                if (double.Parse(price) > 999.99)
                {
                    MessageBox.Show(Properties.Resources.MaxPirce, Properties.Resources.Tips);
                    return;
                }

                // The plan name shown in the box is captured now for the local record.
                string planName = cbplan.Text;

                // Disabled before the worker starts so a second click cannot send a duplicate
                // request.
                btnOk.Enabled = false;
                // The shared list is changed on the UI thread through a control of its own, which
                // outlives this dialog when it is closed before the reply comes.
                Control ui = new Control();
                // CreateControl gives the hidden control its window handle on the UI thread, which
                // the later Invoke needs.
                ui.CreateControl();
                addThread = new Thread(delegate()
                {
                    try
                    {

                        var reply=  _bs.AddUnit(selectedPlanId, unitName, price);
                        if (reply != null && reply.status == "200" && reply.data != null)
                        {
                            // The id is cut from the reply text: take the second comma field, then
                            // the text after its colon, then drop the last three characters. For
                            // "a:1, b: 987xyz" this gives "b: 987xyz", then "987xyz", then "987".
                            // A reply with fewer fields throws and is handled by the catch below.
                            string secondField = reply.data.ToString().Split(',')[1].Trim();
                            string idPart = secondField.Split(':')[1].Trim();
                            string unitId = idPart.Substring(0, idPart.Length - 3);

                            using (var table = TableAdapter<UnitInfo>.Open())
                            {                             
                                UnitInfo uif=new UnitInfo()
                                {
                                    unitname=unitName.Replace("\\\"","\""),
                                    showpay="0",
                                    planname=planName,
                                    allnegativecnt="0",
                                    avgprice=0M,
                                    clkrate="0",
                                    clks=0,
                                    extbind="-",
                                    pausestat=0,
                                    paysum=0M,
                                    phonetrans="0",
                                    planid=selectedPlanId,
                                    trans="0",
                                    unitstat=0,
                                    shows="0",
                                    unitbid=decimal.Parse(price),
                                    unitid=unitId,
                                    userid=UserInfo.userid
                                };
                                // Saved before the list update, so a failed write leaves
                                // UnitShow.listunit unchanged.
                                table.CreateUpdate(uif);
                                ui.Invoke(new InvokeHandler(delegate
                                {
                                    UnitShow.listunit.Add(uif);
                                }));
                            }
                            // The form is closed only if the user has not already closed it.
                            if(!isClose)
                            {
                            this.Invoke(new InvokeHandler(delegate
                            {
                                this.Close();
                            }));
                            }
                            // Returning skips re-enabling the button.
                            return;
                        }
                        else if (reply != null && reply.status == "400" && reply.errorCode.ToString().Contains("unitname is exist"))
                        {
                            // Only a "400" reply whose error text contains "unitname is exist"
                            // gets this message; every other failure gets the generic one.
                            MessageBox.Show(string.Format(Properties.Resources.backgroundHave, "单元"), Properties.Resources.Tips);
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.adduniterror, Properties.Resources.adduniterror);

                        }

                        // Runs after either message, so one failed reply can show two boxes in a
                        // row.
                        if (reply != null && reply.errorCode != null)
                        {
                            // Line breaks and quotes are stripped before splitting; for "a: 411,
                            // b: c" the first field is "a: 411" and its value is "411".
                            string[] errorFields = reply.errorCode.ToString().Replace("\r\n", "").Replace("\"", "").Split(',');
                            if (errorFields[0].Split(':')[1].Trim() == "411")
                            {
                                MessageBox.Show(Properties.Resources.dataErrorIdea, Properties.Resources.Tips);
                            }
                        }

                        // Re-enabled only while the dialog is open, so the user can correct the
                        // input and retry.
                        if(!isClose )
                        {
                        this.Invoke(new InvokeHandler(delegate()
                        {
                            btnOk.Enabled = true;
                        }));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logged only; unlike a failed reply, an exception shows no message box.
                        Logger.Error("btnOk_Click", ex);
                        if (!isClose)
                        {
                            this.Invoke(new InvokeHandler(delegate()
                            {
                                btnOk.Enabled = true;
                            }));
                        }
                    }
                    finally
                    {
                        // Disposal is queued on the UI thread that owns the hidden control,
                        // without blocking the worker, on every path out of the try.
                        ui.BeginInvoke(new InvokeHandler(ui.Dispose));
                    }
                });

                addThread.Start();
            }
            catch (Exception ex)
            {
                // Re-enables the button in case it was disabled before the failure, such as when
                // the thread could not start.
                btnOk.Enabled = true;
                Logger.Error("btnOk_Click", ex);
            }
        }

        /// <summary>
        /// Set by FormClosing and read by the worker without locking; the constructor starts it as
        /// false.
        /// </summary>
        private bool isClose;

        private void AddUnit_Load(object sender, EventArgs e)
        {
            try
            {
                using (var table = TableAdapter<PlanInfo>.Open())
                {
                    // Only the current user's plans are offered; the designer binds planname as
                    // the shown text and planid as the value.
                    cbplan.DataSource = table.Select().Where(Where.Equal("userid", UserInfo.userid)).ToList();
                }
            }
            catch (Exception ex)
            {
                // On failure the box stays empty, so the confirm click returns at the null
                // selection check.
                Logger.Error("AddUnit_Load", ex);
            }
        }

        private void txtunitbid_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Filtering of bid keystrokes is left to PriceMargin, and any exception it throws
                // is logged and ignored.
                PriceMargin.KeyPressMethod(e, txtunitbid);
            }
            catch (Exception ex)
            {
                Logger.Error("txtunitbid_KeyPress", ex);
            }
        }
    }
    
}
