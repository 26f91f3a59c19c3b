/*
 * Takes a folder name in a dialog, checks it against the current user's local records, then asks a
 * remote service to create the monitored folder. On success it saves a record with zeroed counters
 * to the local table, bumps a static counter, puts the record at the front of a static list on
 * GuardUc, reloads toolbox data and closes. The OK click checks input on the UI thread and starts
 * a single worker thread for the store and service work. Cancel aborts that thread when it is
 * running, then closes. Failures show a message and re-enable OK through RestoreOkButton.
 */
using BaiduHelperV2.Common;
using BaiduHelperV2.Properties;
using BaiduHelperV2.Spider;
using BdCore.Core;
using BdCore.Model;
using log4net;
using MetroFramework.Forms;
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace BaiduHelperV2.Guard
{
    public partial class AddGuard : MetroForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AddGuard));

        /// <summary>
        /// Holds the current save thread, so a second OK click can be ignored and Cancel can abort
        /// it.
        /// </summary>
        private Thread saveThread;
        readonly BaiduSpider _bs = BaiduSpider.GetInstance();

        /// <summary>
        /// Counts the folders added since the dialog was last constructed. The constructor resets
        /// it and each successful save increments it; being static, it can still be read after the
        /// dialog closes.
        /// </summary>
        public static int addedCount = 0;

        public AddGuard()
        {
            InitializeComponent();
            btnOK.Click += btnOK_Click;
            btnClose.Click += btnClose_Click;
            addedCount = 0;
        }

        /// <summary>
        /// Abort is called only when the thread state equals Running; in any other state the form
        /// just closes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        { 
            if (saveThread != null)
            {
                if (saveThread.ThreadState == ThreadState.Running)
                {
                    saveThread.Abort();
                }
            } 
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Double quotes are escaped with a backslash only for the service call. The store
                // query and the saved name undo this, so a"b is sent as a\"b but stored and
                // compared as a"b.
                string escapedName = txtFoldName.Text.Replace("\"", "\\\"");

                // Empty text gives an empty escaped name, so the click does nothing;
                // whitespace-only text passes this check.
                if (string.IsNullOrEmpty(escapedName))
                {
                    return;
                }
                // Length is counted in bytes of the system default encoding, not in characters.
                // With a double-byte code page, 16 Chinese characters make 32 bytes and are
                // rejected, although the box's MaxLength of 30 characters lets them be typed.
                if (System.Text.Encoding.Default.GetBytes(txtFoldName.Text).Length > 30)
                {
                    MessageBox.Show(Resources.MaxLength, Resources.Tips);
                    return;
                }
                // The store lookup and the service call run off the UI thread so the dialog stays
                // responsive; every control change from here on has to go through Invoke. A click
                // while they run is ignored.
                if (saveThread != null && saveThread.IsAlive)
                {
                    return;
                }
                saveThread = new Thread(() =>
                {
                    try
                    {


                        // The table stays open for the whole worker run, and the insert after a
                        // successful reply reuses it.
                        using (var tbMonitorFolders = TableAdapter<Monifolders>.Open())
                        {
                            var data =
                                tbMonitorFolders.Select().Where(
                                    Where.And(new Where[]
                                  {
                                      Where.Equal("userid", UserInfo.userid),
                                      Where.Equal("foldername",escapedName.Replace("\\\"", "\"")),
                                  })).ToList();

                            // A duplicate name for this user is caught before the button is
                            // disabled, so returning here leaves nothing to restore.
                            if (data.Count > 0)
                            {
                                MessageBox.Show(Resources.folderExist, Resources.Tips);
                                return;
                            }
                            Invoke(new InvokeHandler(() =>
                                                         {
                                                             {
                                                                 btnOK.Text = "保存中";
                                                                 btnOK.Enabled = false;
                                                             }
                                                         }));
                            // A null reply is treated as a network error. The "false" and ""
                            // arguments are passed through as they stand.
                            DelSuccessModel backModel = _bs.AddMonifolder(escapedName, "false", "");
                            if (backModel != null)
                            {
                                if (backModel.status == "200")
                                {
                                    // The folder id is the second piece left after splitting the
                                    // returned data on ":" and "}". Text shaped like
                                    // {"folderId":123} gives 123; data with no ":" makes index 1
                                    // fail, and the catch below reports it.
                                    var FolderId = backModel.data.ToString().Split(new[] { ":", "}" }, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                                    // The new record takes the id from the service and starts with
                                    // every counter and the status at zero.
                                    var model = new Monifolders()
                                    {
                                        Clks = 0,
                                        Folderid = FolderId,
                                        Foldername = escapedName.Replace("\\\"", "\""),
                                        Fstat = 0,
                                        Moniwordcount = 0,
                                        Paysum = 0,
                                        Shows = 0,
                                        Userid = UserInfo.userid
                                    };
                                    tbMonitorFolders.CreateUpdate(model);
                                    addedCount++;
                                    // The list insert, the toolbox reload and Close run on the UI
                                    // thread. Returning afterwards skips RestoreOkButton, since
                                    // the form is closing.
                                    Invoke(new InvokeHandler(() =>
                                        {
                                            GuardUc.Listmonifolders.Insert(0, model);
                                            Main._spu.LoadToolBoxData(false, true, false);
                                            Close();
                                        }));
                                    return;
                                }
                                else if (backModel.status == "400" && (backModel.errorCode.ToString()).Contains("fold name is exist"))
                                {
                                    MessageBox.Show(string.Format(Resources.backgroundHave, "监控文件夹"), Resources.Tips);
                                }
                                else
                                {
                                    MessageBox.Show(Resources.addfoldererror, Resources.Tips);
                                }
                            }
                            else
                            {
                                MessageBox.Show(Resources.networkerror, Resources.Tips);
                            }
                        }

                        // Reached after any reply other than success, so OK is enabled again for a
                        // retry.
                        RestoreOkButton();

                    }
                    catch (Exception exception)
                    {
                        Logger.Error(exception);
                        // Invoke needs a window handle. When the form is already gone, the error
                        // message and button reset are skipped and the exception is only logged.
                        if (IsHandleCreated)
                        {
                            MessageBox.Show(Resources.addfoldererror, Resources.Tips);
                            RestoreOkButton();
                        }
                    }
                });
                saveThread.Start();

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Puts the OK button back to its original text and enabled state. Invoke is used because
        /// the worker thread calls this method, and the call blocks until the UI thread has applied
        /// the change.
        /// </summary>
        private void RestoreOkButton()
        {
            Invoke(new InvokeHandler(() =>
                                                         {
                                                                btnOK.Text = "确定";
                                                                btnOK.Enabled = true;
                                                         }));

        }
    }
}
