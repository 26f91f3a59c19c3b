using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using log4net;
using MetroFramework.Controls;

namespace BaiduHelperV2.Common
{
    /// <summary>
    /// Keeps a price box to a money amount: digits, one '.', at most two decimals.
    /// </summary>
    public static class PriceMargin
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PriceMargin));

        /// <summary>
        /// Digits first, then at most one '.' and two decimals: "12", "12.", "12.5", "12.55".
        /// </summary>
        private static readonly Regex Money = new Regex(@"^[0-9]+(\.[0-9]{0,2})?$");

        /// <summary>
        /// 价格输入框的按键处理：只放行退格，以及使框内文本仍为合法金额的数字和小数点
        /// </summary>
        public static void KeyPressMethod(KeyPressEventArgs e, MetroTextBox box)
        {
            try
            {
                if (e.KeyChar == '\b')
                {
                    e.Handled = false;
                    return;
                }
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.')
                {
                    e.Handled = true;
                    return;
                }
                // The text as it would be once the key replaces the selection at the caret.
                string text = box.Text ?? "";
                int start = Math.Min(Math.Max(box.SelectionStart, 0), text.Length);
                int length = Math.Min(Math.Max(box.SelectionLength, 0), text.Length - start);
                string next = text.Substring(0, start) + e.KeyChar + text.Substring(start + length);
                e.Handled = !Money.IsMatch(next);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                e.Handled = true;
            }
        }
    }
}
