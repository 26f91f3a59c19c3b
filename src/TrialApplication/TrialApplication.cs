/*
 * A MetroFramework dialog collects a trial application: bidding account, contact name, phone, QQ
 * and email. The constructor pre-fills the account and wires the buttons and a digits-only phone
 * key filter. Clicking apply runs IsNullText and then CorrectVerification, stopping at the first
 * message. Otherwise it DES-encrypts each trimmed field with BdHelperEncrypt and sends them
 * through the service client. The returned string sets BatchLogin.IsGoAhead: empty gives true and
 * non-empty gives false, and the form and client are then closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Drawing;
using System.Text.RegularExpressions;
using BaiduHelperV2.Common;
using BaiduHelperV2.Login;

namespace BaiduHelperV2.TrialApplication
{
    public class TrialApplication : MetroFramework.Forms.MetroForm
    {
        private IContainer components;
        private MetroLabel metroLabel1;
        private MetroLabel metroLabel2;
        private MetroLabel metroLabel3;
        private MetroLabel metroLabel4;
        private MetroLabel metroLabel5;
        private MetroLabel metroLabel6;
        private MetroLabel metroLabel7;
        private MetroLabel metroLabel8;
        private MetroLabel metroLabel9;
        private MetroLabel metroLabel10;
        private MetroLabel metroLabel11;
        private MetroButton mbtnApplyForATrial;
        private MetroButton mbtnCancel;
        public MetroTextBox mtxtBaiduAN;
        public MetroTextBox mtxtName;
        public MetroTextBox mtxtTelephone;
        public MetroTextBox mtxtQQ;
        public MetroTextBox mtxtEmail;

        /// <summary>
        /// 日志组件
        /// </summary>
        static readonly ILog Logger = LogManager.GetLogger(typeof(TrialApplication));

        /// <summary>
        /// 服务
        /// </summary>
        BaiduHelperService.BaiduHelperServiceClient bhs = new BaiduHelperService.BaiduHelperServiceClient();

        /// <summary>
        /// The passed account only fills the box and stays editable. Cancel closes the form
        /// directly, and because it is also the form's CancelButton, pressing Esc triggers the same
        /// click.
        /// </summary>
        public TrialApplication(string _Bdaccount)
        {
            InitializeComponent();
            //填充百度账户
            mtxtBaiduAN.Text = _Bdaccount;
            //取消
            mbtnCancel.Click += (s, e) => { this.Close(); };
            //申请试用
            mbtnApplyForATrial.Click += mbtnApplyForATrial_Click;
            mtxtTelephone.KeyPress += mtxtTelephone_KeyPress;
        }

        private void mtxtTelephone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Codes 48–57 are '0'–'9', and codes 31 and below are control keys such as Backspace
            // (8), which must keep working. For example 'a' (97) is swallowed, while '5' (53) and
            // Backspace pass. Ctrl+V arrives as control code 22, so pasted text is not filtered
            // here; the phone regex still checks it later.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar > 31)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 申请试用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mbtnApplyForATrial_Click(object sender, EventArgs e)
        {
            // Any exception, including a failed service call, is only logged. The form stays open,
            // and this method does not set IsGoAhead on that path.
            try
            {
                //除qq不能为空外，其他信息不能为空
                string mgs = IsNullText();
                if (!string.IsNullOrEmpty(mgs))
                {
                    // Each validation failure shows its message and returns before anything is
                    // encrypted or sent.
                    MessageBox.Show(mgs, Properties.Resources.Tips);
                    return;
                }
                //正确验证，邮箱，电话等
                mgs = CorrectVerification();
                if (!string.IsNullOrEmpty(mgs))
                {
                    MessageBox.Show(mgs, Properties.Resources.Tips);
                    return;
                }
                //加密
                string txtBaiduAN = BdHelperEncrypt.EncryptDES(mtxtBaiduAN.Text.Trim().ToLower());
                string txtName = BdHelperEncrypt.EncryptDES(mtxtName.Text.Trim());
                string txtTelephone = BdHelperEncrypt.EncryptDES(mtxtTelephone.Text.Trim());
                string txtQQ = BdHelperEncrypt.EncryptDES(mtxtQQ.Text.Trim());
                string txtEmail = BdHelperEncrypt.EncryptDES(mtxtEmail.Text.Trim());
                //申请试用
                string tryused = bhs.InsertTrialUserManager(txtBaiduAN, txtName, txtTelephone, txtQQ, txtEmail);
                // A non-empty reply is treated as a refusal and shown to the user as is. An empty
                // reply or null counts as success.
                if (!string.IsNullOrEmpty(tryused))
                {
                    MessageBox.Show(tryused, Properties.Resources.Tips);
                    this.Close();
                    //取消试用
                    BatchLogin.IsGoAhead = false;
                    // The client field is created once per form, so it is closed after the single
                    // submission that closes the form.
                    bhs.Close();
                }
                else
                {
                    //申请试用成功
                    BatchLogin.IsGoAhead = true;
                    this.Close();
                    bhs.Close();
                }
            }
            catch (Exception ex)
            {
                // The handler name is the log message; the user sees no error dialog.
                Logger.Error("mbtnApplyForATrial_Click", ex);
            }
        }

        #region 校验

        /// <summary>
        /// 除qq不能为空外，其他信息不能为空
        /// </summary>
        /// <returns></returns>
        private string IsNullText()
        {
            // All five fields are required here, including QQ, and they are checked in screen
            // order. The first empty one wins. Its label text, with the full-width colon removed,
            // fills the IsNull format, so "联系人：" becomes "联系人".
            if (string.IsNullOrEmpty(mtxtBaiduAN.Text.Trim()))
            {
                return string.Format(Properties.Resources.IsNull, metroLabel2.Text.Replace("：", ""));
            }
            else if (string.IsNullOrEmpty(mtxtName.Text.Trim()))
            {
                return string.Format(Properties.Resources.IsNull, metroLabel4.Text.Replace("：", ""));
            }
            else if (string.IsNullOrEmpty(mtxtTelephone.Text.Trim()))
            {
                return string.Format(Properties.Resources.IsNull, metroLabel5.Text.Replace("：", ""));
            }
            else if (string.IsNullOrEmpty(mtxtQQ.Text.Trim()))
            {
                return string.Format(Properties.Resources.IsNull, metroLabel6.Text.Replace("：", ""));
            }
            else if (string.IsNullOrEmpty(mtxtEmail.Text.Trim()))
            {
                return string.Format(Properties.Resources.IsNull, metroLabel7.Text.Replace("：", ""));
            }
            return "";
        }

        /// <summary>
        /// 正确验证
        /// </summary>
        /// <returns></returns>
        private string CorrectVerification()
        {
            string mgs = "";
            //手机号
            string mobileRex = @"^[1][3-8]\d{9}$";
            // The phone must be exactly 11 digits, with '1' first and 3–8 second. "13812345678"
            // passes and "12812345678" fails. The box's MaxLength of 11 matches this length.
            mgs = CorrectVerification(mobileRex, mtxtTelephone.Text.Trim(), "电话");
            if (!string.IsNullOrEmpty(mgs))
            {
                return mgs;
            }
            //邮箱
            mobileRex = @"^([a-zA-Z0-9_\-\.]+)@((\[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            mgs = CorrectVerification(mobileRex, mtxtEmail.Text.Trim(), "邮箱");
            if (!string.IsNullOrEmpty(mgs))
            {
                return mgs;
            }
            //qq
            mgs = IsOnlyNumber(mtxtQQ.Text.Trim(), "QQ号码");
            if (!string.IsNullOrEmpty(mgs))
            {
                return mgs;
            }
            // An empty string means phone, email and QQ all passed; otherwise the first failure's
            // message is returned.
            return "";
        }

        /// <summary>
        /// 初始化正确验证
        /// </summary>
        /// <param name="emailRegex">正则表达式</param>
        /// <param name="mtb">验证文本</param>
        /// <param name="Object">消息内容</param>
        /// <returns></returns>
        private string CorrectVerification(string emailRegex, string mtb, string Object)
        {
            // The Object argument is the field name shown in the IsCorrectVerification message.
            Regex regEmail = new Regex(emailRegex);
            if (!regEmail.IsMatch(mtb))
            {
                return string.Format(Properties.Resources.IsCorrectVerification, Object);
            }
            return "";
        }

        /// <summary>
        /// 是否是纯数字
        /// </summary>
        /// <param name="value"></param>
        /// <param name="Object"></param>
        /// <returns></returns>
        private string IsOnlyNumber(string value, string Object)
        {
            // '+' needs at least one digit, so an empty value fails as well as "12 345".
            Regex regEmail = new Regex(@"^[0-9]+$");
            if (!regEmail.IsMatch(value))
            {
                return string.Format(Properties.Resources.IsCorrectVerification, Object);
            }
            return "";
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose; the base form is disposed
            // in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is a fixed-size layout with 18 controls. The texts of metroLabel2 and metroLabel4
        /// through metroLabel7 also feed IsNullText's messages, so editing those labels changes the
        /// error wording.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TrialApplication));
            this.metroLabel1 = new MetroLabel();
            this.metroLabel2 = new MetroLabel();
            this.mtxtBaiduAN = new MetroTextBox();
            this.metroLabel3 = new MetroLabel();
            this.mtxtName = new MetroTextBox();
            this.metroLabel4 = new MetroLabel();
            this.mtxtTelephone = new MetroTextBox();
            this.metroLabel5 = new MetroLabel();
            this.mtxtQQ = new MetroTextBox();
            this.metroLabel6 = new MetroLabel();
            this.mtxtEmail = new MetroTextBox();
            this.metroLabel7 = new MetroLabel();
            this.metroLabel8 = new MetroLabel();
            this.metroLabel9 = new MetroLabel();
            this.metroLabel10 = new MetroLabel();
            this.metroLabel11 = new MetroLabel();
            this.mbtnApplyForATrial = new MetroButton();
            this.mbtnCancel = new MetroButton();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new Point(20, 52);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(293, 38);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "      温馨提示：您好！您的联系电话或QQ至少\r\n填写一项，方便我们客服联系您。";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new Point(20, 97);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new Size(107, 19);
            this.metroLabel2.TabIndex = 1;
            this.metroLabel2.Text = "百度竟价账号：";
            // 
            // mtxtBaiduAN
            // 
            this.mtxtBaiduAN.Location = new Point(119, 95);
            this.mtxtBaiduAN.MaxLength = 32767;
            this.mtxtBaiduAN.Name = "mtxtBaiduAN";
            this.mtxtBaiduAN.PasswordChar = '\0';
            this.mtxtBaiduAN.PromptText = "请输入百度竟价账号";
            this.mtxtBaiduAN.ScrollBars = ScrollBars.None;
            this.mtxtBaiduAN.SelectedText = "";
            this.mtxtBaiduAN.Size = new Size(197, 23);
            this.mtxtBaiduAN.TabIndex = 2;
            this.mtxtBaiduAN.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new Point(119, 121);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new Size(197, 19);
            this.metroLabel3.TabIndex = 3;
            this.metroLabel3.Text = "*此处将作为会员认证账户名称";
            // 
            // mtxtName
            // 
            this.mtxtName.Location = new Point(119, 144);
            this.mtxtName.MaxLength = 32767;
            this.mtxtName.Name = "mtxtName";
            this.mtxtName.PasswordChar = '\0';
            this.mtxtName.PromptText = "请输入您的真实姓名";
            this.mtxtName.ScrollBars = ScrollBars.None;
            this.mtxtName.SelectedText = "";
            this.mtxtName.Size = new Size(197, 23);
            this.mtxtName.TabIndex = 5;
            this.mtxtName.UseSelectable = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new Point(20, 146);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new Size(65, 19);
            this.metroLabel4.TabIndex = 4;
            this.metroLabel4.Text = "联系人：";
            // 
            // mtxtTelephone
            // 
            this.mtxtTelephone.Location = new Point(119, 186);
            this.mtxtTelephone.MaxLength = 11;
            this.mtxtTelephone.Name = "mtxtTelephone";
            this.mtxtTelephone.PasswordChar = '\0';
            this.mtxtTelephone.PromptText = "请输入您的联系电话";
            this.mtxtTelephone.ScrollBars = ScrollBars.None;
            this.mtxtTelephone.SelectedText = "";
            this.mtxtTelephone.Size = new Size(197, 23);
            this.mtxtTelephone.TabIndex = 7;
            this.mtxtTelephone.UseSelectable = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new Point(20, 188);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new Size(79, 19);
            this.metroLabel5.TabIndex = 6;
            this.metroLabel5.Text = "联系电话：";
            // 
            // mtxtQQ
            // 
            this.mtxtQQ.Location = new Point(119, 225);
            this.mtxtQQ.MaxLength = 32767;
            this.mtxtQQ.Name = "mtxtQQ";
            this.mtxtQQ.PasswordChar = '\0';
            this.mtxtQQ.PromptText = "请输入您的QQ";
            this.mtxtQQ.ScrollBars = ScrollBars.None;
            this.mtxtQQ.SelectedText = "";
            this.mtxtQQ.Size = new Size(197, 23);
            this.mtxtQQ.TabIndex = 9;
            this.mtxtQQ.UseSelectable = true;
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.Location = new Point(20, 227);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new Size(73, 19);
            this.metroLabel6.TabIndex = 8;
            this.metroLabel6.Text = "联系QQ：";
            // 
            // mtxtEmail
            // 
            this.mtxtEmail.Location = new Point(119, 270);
            this.mtxtEmail.MaxLength = 32767;
            this.mtxtEmail.Name = "mtxtEmail";
            this.mtxtEmail.PasswordChar = '\0';
            this.mtxtEmail.PromptText = "请输入您的邮箱";
            this.mtxtEmail.ScrollBars = ScrollBars.None;
            this.mtxtEmail.SelectedText = "";
            this.mtxtEmail.Size = new Size(197, 23);
            this.mtxtEmail.TabIndex = 11;
            this.mtxtEmail.UseSelectable = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.Location = new Point(20, 272);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new Size(79, 19);
            this.metroLabel7.TabIndex = 10;
            this.metroLabel7.Text = "联系邮箱：";
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.Location = new Point(322, 146);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new Size(15, 19);
            this.metroLabel8.TabIndex = 12;
            this.metroLabel8.Text = "*";
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.Location = new Point(322, 188);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new Size(15, 19);
            this.metroLabel9.TabIndex = 13;
            this.metroLabel9.Text = "*";
            // 
            // metroLabel10
            // 
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.Location = new Point(322, 227);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new Size(15, 19);
            this.metroLabel10.TabIndex = 14;
            this.metroLabel10.Text = "*";
            // 
            // metroLabel11
            // 
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.Location = new Point(322, 274);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new Size(15, 19);
            this.metroLabel11.TabIndex = 15;
            this.metroLabel11.Text = "*";
            // 
            // mbtnApplyForATrial
            // 
            this.mbtnApplyForATrial.Location = new Point(52, 313);
            this.mbtnApplyForATrial.Name = "mbtnApplyForATrial";
            this.mbtnApplyForATrial.Size = new Size(75, 23);
            this.mbtnApplyForATrial.TabIndex = 16;
            this.mbtnApplyForATrial.Text = "申请试用";
            this.mbtnApplyForATrial.UseSelectable = true;
            // 
            // mbtnCancel
            // 
            this.mbtnCancel.DialogResult = DialogResult.Cancel;
            this.mbtnCancel.Location = new Point(195, 313);
            this.mbtnCancel.Name = "mbtnCancel";
            this.mbtnCancel.Size = new Size(75, 23);
            this.mbtnCancel.TabIndex = 17;
            this.mbtnCancel.Text = "取消试用";
            this.mbtnCancel.UseSelectable = true;
            // 
            // TrialApplication
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mbtnCancel;
            this.ClientSize = new Size(343, 345);
            this.Controls.Add(this.mbtnCancel);
            this.Controls.Add(this.mbtnApplyForATrial);
            this.Controls.Add(this.metroLabel11);
            this.Controls.Add(this.metroLabel10);
            this.Controls.Add(this.metroLabel9);
            this.Controls.Add(this.metroLabel8);
            this.Controls.Add(this.mtxtEmail);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.mtxtQQ);
            this.Controls.Add(this.metroLabel6);
            this.Controls.Add(this.mtxtTelephone);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.mtxtName);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.mtxtBaiduAN);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrialApplication";
            this.Resizable = false;
            this.Text = "在线试用申请";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
