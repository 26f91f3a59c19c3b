/*
 * Dialog that reads one bid from the text box, checks it, writes it as the same recmbid string
 * onto every item of the caller's list, and closes; Cancel closes without touching the list, so
 * the caller reads the outcome from its own items afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Properties;
using BdCore.Model.nikon;
using MetroFramework.Forms;

namespace BaiduHelperV2.SpreadCenter
{
    /// <summary>
    /// 批量修改出价：给调用方列表中的每个推荐关键词设同一个建议出价。取消时不改动。
    /// </summary>
    public partial class BatchModifyThePrice : MetroForm
    {
        /// <summary>
        /// The caller's own list, not a copy; its items are changed in place.
        /// </summary>
        private readonly List<Data> words;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="words">要修改出价的推荐关键词</param>
        public BatchModifyThePrice(List<Data> words)
        {
            // Must run first, because the controls that get handlers below are created here.
            InitializeComponent();
            this.words = words;
            mtxtBid.KeyPress += (s, e) => PriceMargin.KeyPressMethod(e, mtxtBid);
            mbtnOK.Click += mbtnOK_Click;
            mbtnCancel.Click += (s, e) => Close();
        }

        private void mbtnOK_Click(object sender, EventArgs e)
        {
            decimal bid;
            if (string.IsNullOrEmpty(mtxtBid.Text))
            {
                MessageBox.Show(string.Format(Resources.IsNull, "出价"), Resources.Tips);
                return;
            }
            // Parsing allows only digits and a '.' point, so "1,5", "-1" or " 2" fail; "0.19"
            // parses but is below 0.2. Accepted range is 0.2 to 999.99 inclusive.
            if (!decimal.TryParse(mtxtBid.Text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out bid)
                || bid < 0.2M)
            {
                MessageBox.Show(Resources.argUntiPrice, Resources.Tips);
                return;
            }
            // For example, "1000" parses but gets the maximum-amount message.
            if (bid > 999.99M)
            {
                MessageBox.Show(Resources.maxMoney, Resources.Tips);
                return;
            }
            // Every item gets the same bid, written with a '.' separator as the add request sends
            // it; an empty list just closes.
            string text = bid.ToString(CultureInfo.InvariantCulture);
            words.ForEach(x => x.recmbid = text);
            Close();
        }
    }
}
