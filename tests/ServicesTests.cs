extern alias helper;
using System.Linq;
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
            var untyped = UiThread.Show(() => new Suggestions.Suggestions());
            untyped.Do(() =>
            {
                untyped.Field<MetroTextBox>("mtxtTitle").Text = "没有选类型";
                untyped.Field<MetroTextBox>("mtxtMessage").Text = "希望调价间隔可以更短";
                untyped.Field<MetroTextBox>("mtxtContactMethod").Text = "13800000000";
                untyped.Field<MetroButton>("mbtnSendOut").PerformClick();
            });
            var form = UiThread.Show(() => new Suggestions.Suggestions());
            form.Do(() =>
            {
                form.Field<MetroTextBox>("mtxtTitle").Text = "调价太慢";
                form.Field<MetroComboBox>("mcbType").SelectedIndex = 1;
                form.Field<MetroTextBox>("mtxtMessage").Text = "希望调价间隔可以更短";
                form.Field<MetroTextBox>("mtxtContactMethod").Text = "13800000000";
                form.Field<MetroButton>("mbtnSendOut").PerformClick();
            });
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
        }
    }
}
