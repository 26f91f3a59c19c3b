/*
 * Shows a small loading box whose dots grow every 500 ms. It can only be closed after a caller
 * sets IsClose to true.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace BaiduHelperV2.SmartPricing
{
    public partial class frmLoading : MetroForm
    {
        public bool IsClose { get; set; }
        public frmLoading()
        {
            InitializeComponent();
            timerDots.Start();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (IsClose==false)
            {
                e.Cancel = true;
            }
            else
            {
                base.OnFormClosing(e);
            }
            // Resetting IsClose after every attempt means each later close needs IsClose set
            // again.
            IsClose = false;
        }

        private void timerDots_Tick(object sender, EventArgs e)
        {
            // Adds one "。" per tick; when the text equals the full original string with three
            // marks, it goes back to none.
            mlblNotice.Text= mlblNotice.Text == "配置载入中，请稍后。。。" ? "配置载入中，请稍后" : (mlblNotice.Text += "。");
        }
    }
}
