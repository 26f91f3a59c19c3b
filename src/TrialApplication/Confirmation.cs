/*
 * Collects a phone verification code for a trial application and, when it matches the code the
 * service returned, submits the applicant's details. The constructor DES-encrypts the fields read
 * from the parent TrialApplication form, requests a code on Load, and starts a one-second
 * countdown that re-enables the resend button when it runs out. The confirm handler compares the
 * typed code with the stored one and calls InsertTrialUserManager. A non-empty reply is shown and
 * sets BatchLogin.IsGoAhead to false, while an empty reply sets it to true and closes both forms.
 * Each handler logs exceptions instead of rethrowing.
 */
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using BaiduHelperV2.BaiduHelperService;
using BaiduHelperV2.Common;
using System;
using System.Windows.Forms;
using log4net;
using BaiduHelperV2.Properties;
using BaiduHelperV2.Login;

namespace BaiduHelperV2.TrialApplication
{
    public partial class Confirmation : MetroForm
    {
        TrialApplication ta;

        public Confirmation(TrialApplication _ta)
        {
            InitializeComponent();
            ta = _ta;
            // The fields are read once here, so edits made on the parent form after this dialog
            // opens are not submitted.
            BaiduAN = BdHelperEncrypt.EncryptDES(ta.mtxtBaiduAN.Text.Trim().ToLower());
            Contacts = BdHelperEncrypt.EncryptDES(ta.mtxtName.Text.Trim());
            Telephone = BdHelperEncrypt.EncryptDES(ta.mtxtTelephone.Text.Trim());
            QQ = BdHelperEncrypt.EncryptDES(ta.mtxtQQ.Text.Trim());
            Email = BdHelperEncrypt.EncryptDES(ta.mtxtEmail.Text.Trim());
            mbtnConfirm.Click += mbtnConfirm_Click;
            this.Load += (s, e) => {
                try
                {
                    // The service's return value is kept as the expected code. If the call throws,
                    // VerificationCode stays empty and Confirm reports failure instead of
                    // accepting input.
                    VerificationCode = bhs.SendTheCerification(Telephone);
                }
                catch (Exception ex)
                {
                    Logger.Error("Confirmation", ex);
                }
            };
            mbtnAgainTBR.Click += (s, e) => {
                try
                {
                    // Disabling the button and restarting the countdown locks it for another 180
                    // seconds, since the tick handler reset TimeSecond when the previous run
                    // ended.
                    mbtnAgainTBR.Enabled = false;
                    timer_Time.Start();
                    VerificationCode = bhs.SendTheCerification(ta.mtxtTelephone.Text.Trim());
                }
                catch (Exception ex)
                {
                    Logger.Error("Confirmation", ex);
                }
            };
            timer_Time.Interval = 1000;
            timer_Time.Start();
            timer_Time.Tick += new EventHandler(timer_Time_Tick);

        }
        private string strConfirmation = "";
        private string VerificationCode = "";
        private string BaiduAN = "";
        private string Contacts = "";
        private string Telephone = "";
        private string QQ = "";
        private string Email = "";
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(Confirmation));
        /// <summary>
        /// Countdown length in seconds, shared by the timer and the resend flow.
        /// </summary>
        int TimeSecond = 180;
        BaiduHelperServiceClient bhs = new BaiduHelperServiceClient();
        Timer timer_Time = new Timer();

        private void timer_Time_Tick(object sender, EventArgs e)
        {
            try
            {
                // The post-decrement shows the current value and then lowers it, so the label
                // counts from 180 down to 0. The 181st tick finds -1 and ends the run, about three
                // minutes in all.
                mlabTime.Text = (TimeSecond--).ToString();
                if (TimeSecond < 0)
                {
                    mbtnAgainTBR.Enabled = true;
                    timer_Time.Stop();
                    mlabTime.Text = "";
                    TimeSecond = 180;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("timer_Time_Tick", ex);
            }
        }

        private void mbtnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                mbtnAgainTBR.Enabled = false;
                strConfirmation = mtxtConfirmation.Text;
                if (string.IsNullOrEmpty(strConfirmation))
                {
                    MessageBox.Show(string.Format(Resources.IsNull, "手机验证码"));
                    return;
                }
                // An empty stored code means no code was obtained from the service.
                if (string.IsNullOrEmpty(VerificationCode))
                {
                    MessageBox.Show(Resources.Messagefail, Resources.Tips);
                    return;
                }
                else
                {
                    mbtnConfirm.Enabled = false;
                    // Only the typed text is trimmed; the stored code is compared exactly as
                    // returned.
                    if (VerificationCode == mtxtConfirmation.Text.Trim())
                    {
                        string str = bhs.InsertTrialUserManager(BaiduAN, Contacts, Telephone, QQ, Email);
                        // A non-empty reply is shown as a message and stops further work, while an
                        // empty reply means success.
                        if (!string.IsNullOrEmpty(str))
                        {
                            MessageBox.Show(str, Resources.Tips);
                            Close();
                            BatchLogin.IsGoAhead = false;
                            bhs.Close();
                        }
                        else
                        {
                            // On success the parent form is closed as well.
                            BatchLogin.IsGoAhead = true;
                            this.Close();
                            ta.Close();
                            bhs.Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.IsVerificationThrough, Resources.Tips);
                        mbtnConfirm.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("mbtnConfirm_Click", ex);
            }

        }
    }
}
