using System;
using System.Linq;

namespace BaiduHelperV2.CountCode
{
    /// <summary>
    /// Landing pages of the user's active creatives in which Main's check did not find the tracking code.
    /// </summary>
    public partial class formDetection : MetroFramework.Forms.MetroForm
    {
        /// <param name="urls">The addresses, joined with commas.</param>
        public formDetection(string urls)
        {
            InitializeComponent();
            lbUrls.Items.AddRange((urls ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(u => u.Trim()).Where(u => u.Length > 0).Cast<object>().ToArray());
            mbtnClose.Click += (s, e) => Close();
        }
    }
}
