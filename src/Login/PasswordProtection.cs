/*
 * Shows a security question fetched through the BaiduSpider instance and submits the typed answer,
 * reporting success back to the BatchLogin window. The constructor parses the question id and
 * text; when the reply cannot be split, it closes at once and renews the login captcha. Submission
 * runs on a worker thread and touches controls only through BeginInvoke. A result of "0" closes
 * the form and calls LoginValidate, while anything else is shown and the button is re-enabled.
 */
using System;
using System.Windows.Forms;
using BaiduHelperV2.Spider;
using BaiduHelperV2.Common;
using MetroFramework.Forms;
using BdCore.Model;

using System.Threading;
using BaiduHelperV2.Properties;

namespace BaiduHelperV2.Login
{
    public partial class PasswordProtection : MetroForm
    {
        private BaiduSpider bs;
        private BatchLogin bl;
        /// <summary>
        /// Question id parsed in the constructor and sent back with the answer.
        /// </summary>
        private int intsecretId;
        private string strret;
        public PasswordProtection(BdAccount _ba, BatchLogin _bl)
        {
            InitializeComponent();
            bs = BaiduSpider.GetInstance();
            bl = _bl;
            strret = "";
            mbtnDetermine.Click += mbtnDetermine_Click;
            // A reply such as {"7":"text"} loses its braces and quotes to become 7:text, then
            // splits into ["7","text"]; fewer than two parts is treated as failure.
            var rlt = bs.ProtectionList().Replace("{", "").Replace("}", "");
            var rltList = rlt.Replace("\"", "").Split(':');
            if (rltList.Length > 1)
            {
                intsecretId = Convert.ToInt32(rltList[0]);
            }
            else
            {
                MessageBox.Show(Properties.Resources.error,Resources.Tips);
                // The closed handler below is not attached yet, so the login's captcha is renewed here.
                new Thread(() => bl.lbCode_Click(this, EventArgs.Empty)).Start();
                this.Close();
                return;
            }
            mlbTheProblem.Text = UnCodeTranCommon.UnCodeTran(rltList[1].Trim().Replace("\\u", "u"));

            // Attached only on the success path, so a later close starts lbCode_Click on a new
            // thread to fetch a fresh captcha.
            FormClosed+=(s, e) => new Thread(() =>
            {
                bl.lbCode_Click(s, e);
            }).Start();
        }
        void mbtnDetermine_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(mtxtAnswer.Text.Trim()))
            {
                MessageBox.Show(Resources.NoNullPwdAns,Resources.Tips);
                return;
            }
            new Thread(()=> 
            {
                this.BeginInvoke((ThreadStart)(() =>
                {
                    mbtnDetermine.Text = "密保提交中..";
                    mbtnDetermine.Enabled = false;
                }));


                strret = bs.PwdProtection(intsecretId, mtxtAnswer.Text.Trim()); 
                // A window closed meanwhile has nothing left to update.
                if (IsDisposed) return;
                this.BeginInvoke((ThreadStart)(() =>
                {
                    if (strret == "0")
                    {
                        this.Close();
                        bl.LoginValidate(strret);
                    }
                    else
                    {
                        MessageBox.Show(strret);
                        mbtnDetermine.Text = "确定";
                        mbtnDetermine.Enabled = true;
                    }
                }));
            
            }).Start();

  
        }
        /// <summary>
        /// Starts lbCode_Click on a new thread with the closing sender and arguments, as the
        /// handler attached in the constructor does.
        /// </summary>
        private void RenewLoginCaptcha(object s, FormClosedEventArgs e)
        {
            new Thread(() =>
            {
                bl.lbCode_Click(s, e);
            }).Start();
        }
    }
}
