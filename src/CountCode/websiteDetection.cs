using System;
using System.Linq;

namespace BaiduHelperV2.CountCode
{
    /// <summary>
    /// Unreachable landing pages of the user's active creatives, as Main's site check found them.
    /// </summary>
    public partial class websiteDetection : MetroFramework.Forms.MetroForm
    {
        /// <param name="urls">The addresses, joined with commas.</param>
        public websiteDetection(string urls)
        {
            InitializeComponent();
            lbUrls.Items.AddRange((urls ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(u => u.Trim()).Where(u => u.Length > 0).Cast<object>().ToArray());
            mbtnClose.Click += (s, e) => Close();
        }
    }
}
