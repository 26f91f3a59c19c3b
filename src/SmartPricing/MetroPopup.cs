using System;
using System.Windows.Forms;

namespace BaiduHelperV2.SmartPricing
{
    /// <summary>
    /// A borderless popup that shows one control next to the pointer, as SmartPricingUc does with
    /// the bid history. It does not close by itself: the owner calls Close when the pointer leaves.
    /// </summary>
    public class MetroPopup : ToolStripDropDown
    {
        public MetroPopup(Control content)
        {
            AutoSize = false;
            AutoClose = false;
            DropShadowEnabled = false;
            Margin = Padding.Empty;
            Padding = Padding.Empty;
            var host = new ToolStripControlHost(content)
            {
                AutoSize = false,
                Margin = Padding.Empty,
                Padding = Padding.Empty,
                Size = content.Size
            };
            // Mono's host disposes the hosted control from its finalizer too, which fails once the
            // display is gone at exit; the popup disposes its items itself when disposed.
            GC.SuppressFinalize(host);
            Size = content.Size;
            Items.Add(host);
        }
    }
}
