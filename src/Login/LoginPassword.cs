/*
 * Shows a password-and-captcha dialog for one stored account and logs it in through the shared
 * BaiduSpider instance, then passes the result on to the BatchLogin form. When the form loads, a
 * background thread prepares the spider and fetches the first captcha image, then posts it to the
 * UI thread. On the login click, a checked save box first encrypts and stores the password,
 * replaces the account in the shared BatchLogin.Blst, and checks the account's expiry on the UI
 * thread before a worker thread logs in. An unchecked box does the checks and the login on the
 * worker thread. The result goes into the static loginResult, and the RenewCaptchaOnClose flag
 * decides whether closing the form asks the batch form for a new captcha.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Linq;//提取数据集
using BaiduHelperV2.Common;//加密解密
using BaiduHelperV2.Spider;
using BdCore.Core;
using BaiduHelperV2.Properties;
using log4net;
using BaiduHelperV2.BaiduHelperService;
using BaiduHelper.Models;
using Newtonsoft.Json;


namespace BaiduHelperV2.Login
{
    /// <summary>
    /// 密码登录处理
    /// </summary>
    public class LoginPassword : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Used only by the login button's catch block.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(LoginPassword));
        /// <summary>
        /// 百度蜘蛛
        /// </summary>
        private BaiduSpider bs = BaiduSpider.GetInstance();
        /// <summary>
        /// 批量登录
        /// </summary>
        private BatchLogin bl;
        /// <summary>
        /// 验证登录结果
        /// </summary>
        public static string loginResult;
        /// <summary>
        /// 数据持久对象
        /// </summary>
        private BdCore.Model.BdAccount ba;
        /// <summary>
        /// 执行操作返回结果
        /// </summary>
        private long intret;
        /// <summary>
        /// 线程
        /// </summary>
        private Thread loginThread;
       
        /// <summary>
        /// 关闭时是否给登录窗口换验证码
        /// </summary>
        private bool RenewCaptchaOnClose = true;
        /// <summary>
        /// 初始化登录密码页面
        /// </summary>
        /// <param name="_ba">数据持久对象</param>
        /// <param name="_bl">批量登录</param>
        public LoginPassword(BdCore.Model.BdAccount _ba, BatchLogin _bl)
        {
            // The designer controls must exist before the lines below set their text and attach
            // handlers.
            InitializeComponent();
            this.ba = _ba;
            this.bl = _bl;
            //让设置在子线程执行，以确保页面先生成完成后，再初始化里面的控件值和内容
            // The thread starts once the window exists and hands the captcha to the UI thread.
            this.Load += (s, e) => new Thread(new ThreadStart(() =>
            {
                // InItFrom runs before DownLoadImg on the same thread, so the first image is
                // requested only after the spider is prepared.
                bs.InItFrom();
                var image = bs.DownLoadImg();
                // If the window handle is gone by the time the download ends, the image is dropped
                // instead of being posted; BeginInvoke lets this thread finish without waiting for
                // the UI.
                if (IsHandleCreated) BeginInvoke(new InvokeHandler(() => pbVerificationCode.Image = image));
            })).Start();
            // The designer makes this box read-only, so it shows the stored account; the
            // saved-password branch copies it back into ba.
            this.mtxtUserName.Text = this.ba.Bdaccount;
            this.pbVerificationCode.Click += pbVerificationCode_Click;
            this.mbtnCancel.Click += mbtnCancel_Click;
            this.mbtnLogin.Click += (s, e) => {
                try
                {
                    // The button stays disabled while a login is under way, so a second click
                    // cannot start another thread; the branches below re-enable it.
                    this.mbtnLogin.Enabled = false;
                    this.mbtnLogin.Text = "登录中..";
                    if (this.mcbSecret.Checked)
                    {
                        // With an empty password or captcha, this branch returns before anything
                        // is stored.
                        if (string.IsNullOrEmpty(this.mtxtPassword.Text) || string.IsNullOrEmpty(this.mtxtVerificationCode.Text))
                        {
                            this.mbtnLogin.Text = "登录";
                            this.mbtnLogin.Enabled = true;
                            return;
                        }
                        //创建访问对象
                        using (var tbs = TableAdapter<BdCore.Model.BdAccount>.Open())
                        {
                            this.ba.Bdaccount = this.mtxtUserName.Text;
                            this.ba.Bdpwd = BdHelperEncrypt.EncryptDES(this.mtxtPassword.Text);
                            // The result of CreateUpdate is kept in intret, and the login thread
                            // below proceeds only when it is greater than zero.
                            this.intret = tbs.CreateUpdate(this.ba);
                        }

                        //删除已存在的记录
                        foreach (var x in BatchLogin.Blst.Where(item => item.Bdaccount == this.ba.Bdaccount))
                        {
                            // The break is needed: removing from a list inside its own foreach
                            // would throw on the next step of the loop. A list with one entry for
                            // this account ends up holding just this object.
                            BatchLogin.Blst.Remove(x);
                            break;
                        }
                        BatchLogin.Blst.Add(this.ba);
                        // Here the expiry check runs on the UI thread. On false it has already
                        // restored the button.
                        if (!QueryServerEndTime())
                            return;
                        this.loginThread = new Thread(new ThreadStart(() =>
                                {
                                    if (this.intret > 0)
                                    {
                                        // The password is the stored value decrypted again, so the
                                        // login uses exactly what was just saved. The captcha is
                                        // read from the text box on this worker thread.
                                        loginResult = this.bs.Login(this.ba.Bdaccount, BdHelperEncrypt.DecryptDES(this.ba.Bdpwd), this.mtxtVerificationCode.Text.Trim());
                                        // Invoke blocks the worker until the UI thread has closed
                                        // the form and passed the result on.
                                        Invoke(new InvokeHandler(() =>
                                        {
                                            this.Close();
                                            // Clearing the flag tells the FormClosed handler not
                                            // to ask the batch form for a new captcha.
                                            RenewCaptchaOnClose = false;
                                            this.bl.LoginValidate(loginResult);

                                            this.mbtnLogin.Text = "登录";
                                            this.mbtnLogin.Enabled = true;

                                            this.mtxtVerificationCode.Text = "";
                                        }));
                                    }
                                }
                            ));
                        this.loginThread.Start();
                    }
                    else
                    {
                        // The text boxes are read here, on the UI thread.
                        string password = this.mtxtPassword.Text, code = this.mtxtVerificationCode.Text;
                        // In this branch nothing is saved. The empty check and the expiry check
                        // both run on the worker thread, so their button resets go through Invoke.
                        this.loginThread = new Thread(new ThreadStart(() =>
                        {
                            if (string.IsNullOrEmpty(password) || string.IsNullOrEmpty(code))
                            {
                                Invoke(new InvokeHandler(() => { this.mbtnLogin.Text = "登录"; this.mbtnLogin.Enabled = true; }));
                                return;
                            }
                            if (!QueryServerEndTime())
                                return;
                            //不要忘记了填写验证码
                            loginResult = this.bs.Login(this.ba.Bdaccount, password, code.Trim());

                            Invoke(new InvokeHandler(() =>
                            {
                                this.Close();
                                RenewCaptchaOnClose = false;
                                this.bl.LoginValidate(loginResult);
                                this.mbtnLogin.Text = "登录";
                                this.mbtnLogin.Enabled = true;

                                this.mtxtVerificationCode.Text = "";
                            }));
                        }));
                        this.loginThread.Start();
                    }
                }
                catch (Exception ex)
                {
                    // Only code on the UI thread is covered here, which includes the save and the
                    // expiry check of the saved branch. Exceptions thrown inside the worker
                    // threads do not reach this block.
                    Logger.Error(ex);
                    MessageBox.Show(Resources.contact, Resources.Tips);
                    // A new captcha image is fetched after an error.
                    this.pbVerificationCode_Click(s, e);
                    this.mbtnLogin.Text = "登录";
                    this.mbtnLogin.Enabled = true;
                }

            };
            this.FormClosed += (s, e) =>
              {
                  // The flag is still true when the form closes without a finished login, for
                  // example through Cancel or Escape. A new thread then runs the batch form's
                  // captcha refresh.
                  if (RenewCaptchaOnClose)
                  {
                      new Thread(new ThreadStart(() => { this.bl.lbCode_Click(s, e); })).Start();
                  }
              };

        }
        /// <summary>
        /// 验证账户的有效期
        /// </summary>
        /// <returns>是或否</returns>
        private bool QueryServerEndTime()
        {
            // A new service client is created for each check and closed after its single request.
            var service = new BaiduHelperServiceClient();
            // The account name is DES-encrypted before it is sent, and the reply comes back as
            // bytes.
            byte[] results = service.SelUserModel(BdHelperEncrypt.EncryptDES(ba.Bdaccount));
            service.Close();

            // ExtractString turns the bytes into JSON text, which is then mapped onto UserManager.
            var stringresults = CommonString.ExtractString(results);
            var user = (UserManager)JsonConvert.DeserializeObject(stringresults, typeof(UserManager));
            // A null user skips the expiry test and the method returns true. With an endtime of
            // yesterday it returns false; with tomorrow it returns true.
            if (user != null)
            {
                UserInfo.userid = user.userid;
                if (user.endtime < DateTime.Now)
                {
                    MessageBox.Show(Resources.Expiredmessage, Resources.Tips);
                    // Invoke restores the button both from the worker thread and, when already on
                    // the UI thread, directly.
                    Invoke(new InvokeHandler(() => { this.mbtnLogin.Text = "登录"; mbtnLogin.Enabled = true; }));
                    return false;
                }
            }
            // A null user is also passed here, where it is ignored.
            GetUserDataBinding(user);
            return true;
        }

        /// <summary>
        /// 获取数据绑定
        /// </summary>
        /// <param name="um"></param>
        private static void GetUserDataBinding(UserManager um)
        {
            // Copies the server record into the static UserInfo fields, where it is kept after
            // this form closes.
            if (um != null)
            {
                UserInfo.userid = um.userid;
                UserInfo.bdaccount = um.bdaccount;
                UserInfo.Balance = um.Balance;
                UserInfo.email = um.email;
                UserInfo.endtime = um.endtime;
                UserInfo.Heat = um.Heat;
                UserInfo.lastip = um.lastip;
                UserInfo.lasttime = um.lasttime;
                UserInfo.openingtime = um.openingtime;
                UserInfo.phonenumber = um.phonenumber;
                UserInfo.qq = um.qq;
                UserInfo.region = um.region;
                UserInfo.siteurl = um.siteurl;
                UserInfo.svid = um.svid;
                UserInfo.userid = um.userid;

            }
        }


        /// <summary>
        /// 取消操作
        /// </summary>
        /// <param name="sender">控件广播对国</param>
        /// <param name="e">参数</param>
        private void mbtnCancel_Click(object sender, System.EventArgs e)
        {
            // A login thread exists only after a login click has started one.
            if (loginThread!=null)
            {
                this.loginThread.Abort();
            }
            // RenewCaptchaOnClose stays true unless a login has finished, so this close also
            // refreshes the batch form's captcha.
            this.Close();
        }

        /// <summary>
        /// 点击验证码
        /// </summary>
        /// <param name="sender">控件广播对国</param>
        /// <param name="e">参数</param>
        private void pbVerificationCode_Click(object sender, System.EventArgs e)
        {
            // The download runs on the UI thread, so the form waits until the new image arrives.
            this.pbVerificationCode.Image = this.bs.DownLoadImg();
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is disposed together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginPassword));
            this.mtxtUserName = new MetroFramework.Controls.MetroTextBox();
            this.mtxtPassword = new MetroFramework.Controls.MetroTextBox();
            this.mcbSecret = new MetroFramework.Controls.MetroCheckBox();
            this.pbVerificationCode = new System.Windows.Forms.PictureBox();
            this.mtxtVerificationCode = new MetroFramework.Controls.MetroTextBox();
            this.mbtnLogin = new MetroFramework.Controls.MetroButton();
            this.mbtnCancel = new MetroFramework.Controls.MetroButton();
            this.mbtnContactUs = new MetroFramework.Controls.MetroButton();
            this.mlbMessage = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbVerificationCode)).BeginInit();
            this.SuspendLayout();
            // 
            // mtxtUserName
            // 
            this.mtxtUserName.Location = new System.Drawing.Point(70, 80);
            this.mtxtUserName.MaxLength = 32767;
            this.mtxtUserName.Name = "mtxtUserName";
            this.mtxtUserName.PasswordChar = '\0';
            this.mtxtUserName.ReadOnly = true;
            this.mtxtUserName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtUserName.SelectedText = "";
            this.mtxtUserName.Size = new System.Drawing.Size(191, 23);
            this.mtxtUserName.TabIndex = 1;
            this.mtxtUserName.UseSelectable = true;
            // 
            // mtxtPassword
            // 
            this.mtxtPassword.Location = new System.Drawing.Point(70, 123);
            this.mtxtPassword.MaxLength = 32767;
            this.mtxtPassword.Name = "mtxtPassword";
            this.mtxtPassword.PasswordChar = '*';
            this.mtxtPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtPassword.SelectedText = "";
            this.mtxtPassword.Size = new System.Drawing.Size(191, 23);
            this.mtxtPassword.TabIndex = 2;
            this.mtxtPassword.UseSelectable = true;
            // 
            // mcbSecret
            // 
            this.mcbSecret.AutoSize = true;
            this.mcbSecret.Location = new System.Drawing.Point(70, 152);
            this.mcbSecret.Name = "mcbSecret";
            this.mcbSecret.Size = new System.Drawing.Size(71, 15);
            this.mcbSecret.TabIndex = 3;
            this.mcbSecret.Text = "保存密码";
            this.mcbSecret.UseSelectable = true;
            // 
            // pbVerificationCode
            // 
            this.pbVerificationCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbVerificationCode.Location = new System.Drawing.Point(163, 169);
            this.pbVerificationCode.Name = "pbVerificationCode";
            this.pbVerificationCode.Size = new System.Drawing.Size(86, 33);
            this.pbVerificationCode.TabIndex = 9;
            this.pbVerificationCode.TabStop = false;
            // 
            // mtxtVerificationCode
            // 
            this.mtxtVerificationCode.Location = new System.Drawing.Point(70, 179);
            this.mtxtVerificationCode.MaxLength = 4;
            this.mtxtVerificationCode.Name = "mtxtVerificationCode";
            this.mtxtVerificationCode.PasswordChar = '\0';
            this.mtxtVerificationCode.PromptText = "验证码不能为空";
            this.mtxtVerificationCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtVerificationCode.SelectedText = "";
            this.mtxtVerificationCode.Size = new System.Drawing.Size(78, 23);
            this.mtxtVerificationCode.TabIndex = 4;
            this.mtxtVerificationCode.UseSelectable = true;
            // 
            // mbtnLogin
            // 
            this.mbtnLogin.Location = new System.Drawing.Point(88, 230);
            this.mbtnLogin.Name = "mbtnLogin";
            this.mbtnLogin.Size = new System.Drawing.Size(75, 23);
            this.mbtnLogin.TabIndex = 5;
            this.mbtnLogin.Text = "登录";
            this.mbtnLogin.UseSelectable = true;
            // 
            // mbtnCancel
            // 
            this.mbtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mbtnCancel.Location = new System.Drawing.Point(186, 230);
            this.mbtnCancel.Name = "mbtnCancel";
            this.mbtnCancel.Size = new System.Drawing.Size(75, 23);
            this.mbtnCancel.TabIndex = 6;
            this.mbtnCancel.Text = "取消";
            this.mbtnCancel.UseSelectable = true;
            // 
            // mbtnContactUs
            // 
            this.mbtnContactUs.Location = new System.Drawing.Point(316, 292);
            this.mbtnContactUs.Name = "mbtnContactUs";
            this.mbtnContactUs.Size = new System.Drawing.Size(75, 23);
            this.mbtnContactUs.TabIndex = 14;
            this.mbtnContactUs.Text = "联系我们";
            this.mbtnContactUs.UseSelectable = true;
            // 
            // mlbMessage
            // 
            this.mlbMessage.AutoSize = true;
            this.mlbMessage.Location = new System.Drawing.Point(70, 58);
            this.mlbMessage.Name = "mlbMessage";
            this.mlbMessage.Size = new System.Drawing.Size(0, 0);
            this.mlbMessage.TabIndex = 15;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(267, 44);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(226, 209);
            this.metroLabel1.TabIndex = 16;
            this.metroLabel1.Text = "登录失败的原因：\r\n\r\n1、百度竞价账号和密码是否正解？\r\n\r\n2、验证码是否正确？\r\n\r\n3、网络是否正常。\r\n\r\n4、用户文件是" +
    "否有被删除或损坏。\r\n\r\n5、检查是否防火墙拦截了软件。";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(7, 261);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(388, 57);
            this.metroLabel2.TabIndex = 17;
            this.metroLabel2.Text = "如果软件一直无法登录，请人工登录www2.baidu.com查看结果\r\n\r\n或马上联系客服人员解" +
    "决！";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(14, 82);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(51, 19);
            this.metroLabel3.TabIndex = 18;
            this.metroLabel3.Text = "用户名";
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(14, 126);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(37, 19);
            this.metroLabel4.TabIndex = 19;
            this.metroLabel4.Text = "密码";
            // 
            // LoginPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mbtnCancel;
            this.ClientSize = new System.Drawing.Size(497, 329);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.mlbMessage);
            this.Controls.Add(this.mbtnContactUs);
            this.Controls.Add(this.mbtnCancel);
            this.Controls.Add(this.mbtnLogin);
            this.Controls.Add(this.pbVerificationCode);
            this.Controls.Add(this.mtxtVerificationCode);
            this.Controls.Add(this.mcbSecret);
            this.Controls.Add(this.mtxtPassword);
            this.Controls.Add(this.mtxtUserName);
            this.Controls.Add(this.metroLabel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginPassword";
            this.Resizable = false;
            this.Text = "请输入百度账户密码";
            ((System.ComponentModel.ISupportInitialize)(this.pbVerificationCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// These controls are created in InitializeComponent. The constructor attaches handlers to
        /// the captcha picture and the two buttons.
        /// </summary>
        private MetroFramework.Controls.MetroTextBox mtxtUserName;
        private MetroFramework.Controls.MetroTextBox mtxtPassword;
        private MetroFramework.Controls.MetroCheckBox mcbSecret;
        private System.Windows.Forms.PictureBox pbVerificationCode;
        private MetroFramework.Controls.MetroTextBox mtxtVerificationCode;
        private MetroFramework.Controls.MetroButton mbtnLogin;
        private MetroFramework.Controls.MetroButton mbtnCancel;
        private MetroFramework.Controls.MetroButton mbtnContactUs;
        private MetroFramework.Controls.MetroLabel mlbMessage;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
    }
}
