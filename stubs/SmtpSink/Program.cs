// Stand-in for the mail provider's SMTP server (the site alert e-mail): it accepts any login and
// any mail on 127.0.0.1 and writes each mail, as received, to a file in the folder "mails".
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSink
{
    public static class Program
    {
        /// <summary>SmtpSink [port], 2525 by default.</summary>
        public static void Main(string[] args)
        {
            var listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 2525);
            listener.Start();
            Directory.CreateDirectory("mails");
            Console.WriteLine("SmtpSink is listening; mails go to " + Path.GetFullPath("mails"));
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)).Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                writer.WriteLine("220 127.0.0.1 SMTP ready");
                var mail = new StringBuilder();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var verb = line.Split(' ')[0].ToUpperInvariant();
                    if (verb == "EHLO")
                    {
                        writer.WriteLine("250-127.0.0.1");
                        writer.WriteLine("250 AUTH LOGIN PLAIN");
                    }
                    else if (verb == "AUTH" && line.ToUpperInvariant().StartsWith("AUTH LOGIN"))
                    {
                        // User name and password are asked for and taken as they come.
                        writer.WriteLine("334 VXNlcm5hbWU6");
                        reader.ReadLine();
                        writer.WriteLine("334 UGFzc3dvcmQ6");
                        reader.ReadLine();
                        writer.WriteLine("235 Authentication successful");
                    }
                    else if (verb == "AUTH")
                    {
                        // Other mechanisms, AUTH PLAIN among them, get 235 at once and no
                        // credentials are read, unlike a real SMTP server, which checks them
                        // before accepting.
                        writer.WriteLine("235 Authentication successful");
                    }
                    else if (verb == "DATA")
                    {
                        writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        while ((line = reader.ReadLine()) != null && line != ".")
                        {
                            mail.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
                        }
                        File.WriteAllText(Path.Combine("mails", DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".eml"), mail.ToString());
                        mail.Clear();
                        writer.WriteLine("250 OK");
                    }
                    else if (verb == "QUIT")
                    {
                        writer.WriteLine("221 Bye");
                        return;
                    }
                    else if (verb == "MAIL" || verb == "RCPT")
                    {
                        mail.AppendLine("X-" + line);
                        writer.WriteLine("250 OK");
                    }
                    else
                    {
                        // Any other command, RSET included, gets 250 and nothing more; a standard
                        // SMTP server clears the gathered MAIL and RCPT lines on RSET, but here
                        // they carry into the next saved mail.
                        writer.WriteLine("250 OK");
                    }
                }
            }
        }
    }
}
