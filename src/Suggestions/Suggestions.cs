/*
 * Shows a feedback form and sends what the user enters to the helper service. The send button
 * copies the field texts, then a worker thread checks them, builds a feedback model, serializes it
 * to JSON, compresses it and makes one service call. The browse button reads an image file into a
 * field that the next send includes.
 */
using MetroFramework.Controls;
using System;
using System.IO;
using System.Windows.Forms;

namespace BaiduHelperV2.Suggestions
{
    public partial class Suggestions : MetroFramework.Forms.MetroForm
    {
        #region 属性
        /// <summary>
        /// Bytes of the chosen image file; null until the user picks a file, and set back to null
        /// after a successful send.
        /// </summary>
        private byte[] _picture = null;
        #endregion
        private readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(Suggestions));

        public Suggestions()
        {
            InitializeComponent();
            // Close only shuts the window; nothing entered is sent or kept.
            mbtnClose.Click += (s, e) =>
            {
                this.Close();
            };

            mbtnSendOut.Click += (s, e) =>
            {
                try
                {
                    // The send runs on a background thread so the service call does not block the
                    // window while it connects and uploads. The text boxes are read here, on the UI
                    // thread.
                    string title = mtxtTitle.Text, message = mtxtMessage.Text, contact = mtxtContactMethod.Text, qq = txtqq.Text;
                    new System.Threading.Thread(() =>
                    {
                        BaiduHelper.Models.OpinionFeedback opinion = new BaiduHelper.Models.OpinionFeedback();

                        // An empty title, type, message or contact phone ends the send quietly with
                        // no prompt; the QQ number and the image are optional.
                        if (string.IsNullOrWhiteSpace(title))
                        {
                            return;
                        }
                        // Invoke runs synchronously on the UI thread because the combo box may
                        // only be read there. The return inside the lambda leaves only the lambda,
                        // so an unselected type shows up as fbtype still being null.
                        this.Invoke(new Action(() =>
                        {
                            // SelectedItem is null while only the prompt text shows and no type
                            // has been picked.
                            if (mcbType.SelectedItem == null || string.IsNullOrWhiteSpace(mcbType.SelectedItem.ToString()))
                            {
                                return;
                            }
                            opinion.fbtype = mcbType.SelectedItem.ToString();
                        }));
                        if (opinion.fbtype == null)
                        {
                            return;
                        }
                        if (string.IsNullOrWhiteSpace(message))
                        {
                            return;
                        }
                        if (string.IsNullOrWhiteSpace(contact))
                        {
                            return;
                        }
                        opinion.title = title;
                        // May be null, in which case the feedback goes out without an image.
                        opinion.picurl = _picture;
                        opinion.content = message;
                        opinion.QQ = qq;
                        opinion.Contact = contact;

                        var json = Newtonsoft.Json.JsonConvert.SerializeObject(opinion);
                        // The compressed JSON string is the single argument the service receives.
                        var jsoncompress = Common.CommonString.CompressString(json);
                        /**
                         * 
                         * 维护服务 
                         */
                        // A failed send is told to the user, and the entry stays in the window for
                        // another try.
                        try
                        {
                            // A new client is made for each send and closed straight after the one
                            // call; an exception at Open, the call or Close goes to the catch
                            // below.
                            var client = new BaiduHelperV2.BaiduHelperService.BaiduHelperServiceClient();
                            client.Open();
                            client.InsertFeedBook(jsoncompress);
                            client.Close();
                        }
                        catch (Exception ex)
                        {
                            _log.Error("mbtnSendOut", ex);
                            this.BeginInvoke(new Action(() => MessageBox.Show(Properties.Resources.networkerror, Properties.Resources.Tips)));
                            return;
                        }
                        // BeginInvoke posts the reset to the UI thread without making the worker
                        // wait, and it is reached only after the call succeeded.
                        this.BeginInvoke(new Action(() =>
                        {
                            mtxtTitle.Text = "";
                            _picture = null;
                            mtxtMessage.Text = "";
                            txtqq.Text = "";
                            // Index 0 selects the first entry of the type list instead of leaving
                            // the field empty.
                            mcbType.SelectedIndex = 0;
                            mtxtContactMethod.Text = "";
                            // Disposing ends the form, so the thank-you box appears after the
                            // window is gone.
                            this.Dispose();
                            MessageBox.Show(Properties.Resources.thanks, Properties.Resources.Tips);
                        }));
                    }).Start();
                }
                catch (Exception ex)
                {
                    // Only errors raised while copying the texts or starting the thread reach this
                    // catch; errors inside the worker are handled there.
                    _log.Error("mbtnSendOut", ex);
                }
            };

            btnBrowse.Click += (s, e) =>
             {
                 try
                 {
                     //调用操作系统文件管理器，选择图片文件   
                     var t = new System.Threading.Thread(() =>
                      {
                          var openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                          openFileDialog1.Filter = "(*.jpg)|*.jpg|(*.jpeg)|*.jpeg|(*.gif)|*.gif|(*.png)|*.png|(*.bmp)|*.bmp";
                          // FilterIndex counts from 1, so 2 preselects the *.jpeg filter.
                          openFileDialog1.FilterIndex = 2;
                          if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                          {
                              FileStream fs = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                              // The buffer is sized from the file length and the whole file is
                              // read in one call.
                              _picture = new byte[fs.Length];
                              fs.Read(_picture, 0, _picture.Length);
                              fs.Close();
                          }
                      });
                     // The apartment state must be set before Start; afterwards it can no longer
                     // be changed.
                     t.SetApartmentState(System.Threading.ApartmentState.STA);
                     t.Start();
                 }
                 catch (Exception ex)
                 {
                     _log.Error("btnBrowse", ex);
                 }
             };
        }
    }
}
