using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Properties;
using BdCore.Core;
using BdCore.Model;
using log4net;

namespace BaiduHelperV2.CreativeAssistant
{
    /// <summary>
    /// 创意助手: writes a creative title and description 1 from a keyword, selling points and a
    /// template, then hands them to the add-creative form (SpreadCenter.AddOrModIdea), where the
    /// plan, unit and links are chosen and the creative is sent.
    /// </summary>
    public partial class CreativeAssistant : MetroFramework.Forms.MetroForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CreativeAssistant));

        /// <summary>
        /// Name, title and description 1 of each template: {0} the keyword, {1} the first selling
        /// point, {2} all selling points joined with "，".
        /// </summary>
        private static readonly string[][] Templates =
        {
            new[] { "关键词+卖点", "{0}-{1}", "{0}，{2}。欢迎来电咨询！" },
            new[] { "专业品质", "专业{0}_{1}", "专业{0}服务，{2}，值得信赖，立即了解详情！" },
            new[] { "限时优惠", "{0}限时优惠，{1}", "选{0}找我们：{2}。优惠名额有限，马上咨询！" },
            new[] { "疑问引导", "想找{0}？{1}", "还在为{0}发愁？{2}，点击查看更多！" },
        };

        public CreativeAssistant()
        {
            InitializeComponent();
            mcbTemplate.DataSource = Templates.Select(t => t[0]).ToList();
            mtxtTitle.TextChanged += (s, e) => ShowCount(mtxtTitle, mlbTitleCount, 50);
            mtxtDesc.TextChanged += (s, e) => ShowCount(mtxtDesc, mlbDescCount, 80);
            mbtnCompose.Click += mbtnCompose_Click;
            mbtnAddIdea.Click += mbtnAddIdea_Click;
            mbtnClose.Click += (s, e) => Close();
            this.Load += CreativeAssistant_Load;
        }

        /// <summary>
        /// Offers the user's keywords; any other word can be typed in.
        /// </summary>
        private void CreativeAssistant_Load(object sender, EventArgs e)
        {
            int userid = UserInfo.userid;
            new Thread(() =>
            {
                List<string> words = new List<string>();
                try
                {
                    using (var adapter = TableAdapter<WordInfo>.Open())
                    {
                        words = adapter.Select().Where(Where.Equal("Userid", userid)).Select(w => w.showword)
                            .Where(w => !string.IsNullOrEmpty(w)).Distinct().OrderBy(w => w).ToList();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
                try
                {
                    if (IsDisposed || !IsHandleCreated) return;
                    BeginInvoke(new InvokeHandler(() =>
                    {
                        string typed = mcbKeyword.Text;
                        mcbKeyword.Items.AddRange(words.Cast<object>().ToArray());
                        mcbKeyword.Text = typed;
                    }));
                }
                catch (InvalidOperationException)
                {
                    // The form was closed while reading.
                }
            }) { IsBackground = true }.Start();
        }

        private void mbtnCompose_Click(object sender, EventArgs e)
        {
            // Braces belong to the wildcard, so they are taken out of the typed word.
            string keyword = mcbKeyword.Text.Replace("{", "").Replace("}", "").Trim();
            List<string> points = mtxtPoints.Text.Split(new[] { ',', '，', '、', ';', '；', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            if (keyword.Length == 0)
            {
                MessageBox.Show(string.Format(Resources.IsNull, "关键词"), Resources.Tips);
                return;
            }
            if (points.Count == 0)
            {
                MessageBox.Show(string.Format(Resources.IsNull, "卖点"), Resources.Tips);
                return;
            }
            // "{word}" is the platform's keyword wildcard: the searched word is shown in its place,
            // or the word inside the braces when it does not fit.
            string shownKeyword = mckbWildcard.Checked ? "{" + keyword + "}" : keyword;
            string[] template = Templates[Math.Max(0, mcbTemplate.SelectedIndex)];
            mtxtTitle.Text = string.Format(template[1], shownKeyword, points[0], string.Join("，", points));
            mtxtDesc.Text = string.Format(template[2], shownKeyword, points[0], string.Join("，", points));
        }

        private void mbtnAddIdea_Click(object sender, EventArgs e)
        {
            if (mtxtTitle.Text.Trim().Length == 0)
            {
                MessageBox.Show(string.Format(Resources.IsNull, "创意标题"), Resources.Tips);
                return;
            }
            if (mtxtDesc.Text.Trim().Length == 0)
            {
                MessageBox.Show(string.Format(Resources.IsNull, "创意描述"), Resources.Tips);
                return;
            }
            // The add form checks the lengths itself and lets them be fixed there.
            using (var addForm = new SpreadCenter.AddOrModIdea(mtxtTitle.Text.Trim(), mtxtDesc.Text.Replace("\r\n", "").Trim()))
            {
                addForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Shows the length the way the add form counts it, red past its limit.
        /// </summary>
        private static void ShowCount(Control box, Label label, int max)
        {
            int count = Encoding.Default.GetBytes(box.Text.Replace("\r\n", "")).Length;
            label.Text = count + " / " + max;
            label.ForeColor = count > max ? Color.Red : Color.Black;
        }
    }
}
