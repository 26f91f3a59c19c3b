using System.Windows.Forms;

namespace BaiduHelperV2.SmartPricing
{
    /// <summary>
    /// The latest bids of one keyword, shown in a popup while the pointer rests on the keyword in
    /// SmartPricingUc. Its only child, Controls[0], is the grid; the caller sets its DataSource to
    /// a table with the columns bid and justtime.
    /// </summary>
    public partial class OldPriceHistory : UserControl
    {
        public OldPriceHistory()
        {
            InitializeComponent();
            dgvHistory.AutoGenerateColumns = false;
        }
    }
}
