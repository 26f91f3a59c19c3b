extern alias helper;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;
using Xunit;
using HelperServiceImpl = helper::HelperService.HelperServiceImpl;

namespace BaiduHelperV2.Tests
{
    /// <summary>
    /// The maker's services, reached through the program's App.config endpoints.
    /// </summary>
    [Collection("stand-ins")]
    public class ServicesTests
    {
        [Fact]
        public void FeedbackIsSentToTheMakerOnlyWithAType()
        {
            var untyped = Send("没有选类型", null);
            var form = Send("调价太慢", 1);
            UiThread.WaitFor(() => HelperServiceImpl.Feedback.Any(f => f.title == "调价太慢"), "the feedback");
            var sent = HelperServiceImpl.Feedback.Single(f => f.title == "调价太慢");
            Assert.Equal("希望调价间隔可以更短", sent.content);
            Assert.Equal("13800000000", sent.Contact);
            Assert.Equal("bug提交", sent.fbtype);
            Assert.Equal("感谢您的宝贵意见，我们会尽快处理！", Ui.CloseMessageBox());
            // The entry without a type, sent first, never arrives.
            System.Threading.Thread.Sleep(2000);
            Assert.DoesNotContain(HelperServiceImpl.Feedback, f => f.title == "没有选类型");
            untyped.Do(untyped.Close);

            // With the service out of reach the user is told, and the entry stays for another try.
            helper::HelperService.Program.Stop();
            Form unsent = null;
            try
            {
                unsent = Send("服务不通", 1);
                Assert.Equal("网络异常，请检查网络连接后重试！", Ui.CloseMessageBox());
                Assert.Equal("服务不通", Ui.Read(unsent, () => unsent.Field<MetroTextBox>("mtxtTitle").Text));
            }
            finally
            {
                helper::HelperService.Program.Start("http://127.0.0.1:18081/", "");
                unsent?.Do(unsent.Close);
            }
        }

        /// <summary>Opens the feedback window, fills it in (with the type at that index, if any) and sends it.</summary>
        private static Form Send(string title, int? type)
        {
            var form = UiThread.Show(() => new Suggestions.Suggestions());
            form.Do(() =>
            {
                form.Field<MetroTextBox>("mtxtTitle").Text = title;
                if (type != null) form.Field<MetroComboBox>("mcbType").SelectedIndex = type.Value;
                form.Field<MetroTextBox>("mtxtMessage").Text = "希望调价间隔可以更短";
                form.Field<MetroTextBox>("mtxtContactMethod").Text = "13800000000";
                form.Field<MetroButton>("mbtnSendOut").PerformClick();
            });
            return form;
        }
    }
}
