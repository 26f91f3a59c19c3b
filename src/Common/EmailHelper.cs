using System.Configuration;
using System.Net;
using System.Net.Mail;

namespace BaiduHelperV2.Common
{
    public static class EmailHelper
    {
        /// <summary>
        /// Sends a plain-text mail through the provider's SMTP host, the EnumDescription of its
        /// EmailServer member. The settings SmtpHost and SmtpPort, where App.config sets them,
        /// send it to another server instead.
        /// </summary>
        public static void Send(EmailServer server, string from, string password, string to, string subject, string body)
        {
            var member = typeof(EmailServer).GetField(server.ToString());
            var host = ConfigurationManager.AppSettings["SmtpHost"]
                ?? ((AttributeExpand.EnumDescriptionAttribute)member.GetCustomAttributes(typeof(AttributeExpand.EnumDescriptionAttribute), false)[0]).Description;
            var port = int.Parse(ConfigurationManager.AppSettings["SmtpPort"] ?? "25");
            using (var client = new SmtpClient(host, port))
            using (var mail = new MailMessage(from, to, subject, body))
            {
                client.Credentials = new NetworkCredential(from, password);
                client.Send(mail);
            }
        }
    }
}
