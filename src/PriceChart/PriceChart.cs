/*
 * Shows how the bids on one of the current user's keywords changed over time, as a step line and
 * as a newest-first grid. On load, a background thread reads the user's WordInfo rows and passes
 * them back to the window thread with BeginInvoke. There they are bound to the combo box, its
 * selection handler is hooked and ShowHistory runs. ShowHistory reads the selected keyword's
 * AdjustmentHistoryLog rows on the window thread, rebuilds the shared points list, binds the grid
 * and invalidates the panel. pnlChart_Paint then draws from points alone.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaiduHelperV2.Common;
using BaiduHelperV2.Properties;
using BdCore.Core;
using BdCore.Model;
using log4net;

namespace BaiduHelperV2.PriceChart
{
    /// <summary>
    /// 出价走势: the bids the pricing run set on one of the user's keywords (AdjustmentHistoryLog),
    /// as a line over time and as a list, newest first.
    /// </summary>
    public partial class PriceChart : MetroFramework.Forms.MetroForm
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PriceChart));

        /// <summary>
        /// The chosen keyword's bids in time order; only rows whose bid is a number.
        /// </summary>
        private List<KeyValuePair<DateTime, decimal>> points = new List<KeyValuePair<DateTime, decimal>>();

        public PriceChart()
        {
            InitializeComponent();
            // Only the designer's justtime and bid columns are shown, bound through their
            // DataPropertyName; without this, each bindable property of AdjustmentHistoryLog would
            // get a column of its own.
            dgvHistory.AutoGenerateColumns = false;
            pnlChart.Paint += pnlChart_Paint;
            // The plot area is worked out from the panel's client size at each paint, so a resize
            // must repaint it whole.
            pnlChart.Resize += (s, e) => pnlChart.Invalidate();
            this.Load += PriceChart_Load;
        }

        private void PriceChart_Load(object sender, EventArgs e)
        {
            // Read on the window thread before the thread starts, so the query uses the user
            // current when the form loaded.
            int userid = UserInfo.userid;
            new Thread(() =>
            {
                List<KeyValuePair<string, string>> words = new List<KeyValuePair<string, string>>();
                try
                {
                    using (var adapter = TableAdapter<WordInfo>.Open())
                    {
                        // A word can stand in several units, so the plan and unit tell them apart.
                        words = adapter.Select().Where(Where.Equal("Userid", userid)).ToList()
                            .OrderBy(w => w.showword)
                            .Select(w => new KeyValuePair<string, string>(w.winfoid, string.Format("{0}  [{1}-{2}]", w.showword, w.planname, w.unitname)))
                            .ToList();
                    }
                }
                catch (Exception ex)
                {
                    // After a failed read, words stays empty and is still bound, leaving no
                    // keywords and a count of zero.
                    Logger.Error(ex);
                }
                try
                {
                    // BeginInvoke needs a live window handle; a form closed between this check and
                    // the call throws InvalidOperationException, which is caught below.
                    if (IsDisposed || !IsHandleCreated) return;
                    BeginInvoke(new InvokeHandler(() =>
                    {
                        mcbKeyword.DataSource = words;
                        mcbKeyword.DisplayMember = "Value";
                        mcbKeyword.ValueMember = "Key";
                        // Hooked only after binding, since setting DataSource can raise
                        // SelectedIndexChanged; the explicit call below then loads the history
                        // once for whatever item binding selected.
                        mcbKeyword.SelectedIndexChanged += mcbKeyword_SelectedIndexChanged;
                        ShowHistory();
                    }));
                }
                catch (InvalidOperationException)
                {
                    // The form was closed while reading.
                }
            }) { IsBackground = true }.Start();
        }

        private void mcbKeyword_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowHistory();
        }

        /// <summary>
        /// Loads the selected keyword's adjustment rows into the list and the line.
        /// </summary>
        private void ShowHistory()
        {
            List<AdjustmentHistoryLog> rows = new List<AdjustmentHistoryLog>();
            try
            {
                // With nothing selected, as with an empty keyword list, winfoid is null, no query
                // runs and the view is cleared.
                string winfoid = mcbKeyword.SelectedIndex < 0 ? null : Convert.ToString(mcbKeyword.SelectedValue);
                if (!string.IsNullOrEmpty(winfoid))
                {
                    using (var adapter = TableAdapter<AdjustmentHistoryLog>.Open())
                    {
                        // Filtered by both keyword and user, in ascending time order; the chart
                        // takes the first and last points as its time range, so this order must
                        // hold.
                        rows = adapter.Select().Where(Where.And(Where.Equal("winfoid", winfoid), Where.Equal("Userid", UserInfo.userid)))
                            .OrderBy(a => a.justtime).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            // A fresh list replaces the old one, so nothing of the previous keyword stays on the
            // chart.
            points = new List<KeyValuePair<DateTime, decimal>>();
            foreach (var row in rows)
            {
                decimal value;
                // bid is text: "1.50" or "1,200.00" parse under the invariant culture, while a row
                // whose bid fails to parse stays in the grid and the count but gets no point.
                if (decimal.TryParse(row.bid, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                {
                    points.Add(new KeyValuePair<DateTime, decimal>(row.justtime, value));
                }
            }
            // Reversed only after points is built, so the grid lists newest first while points
            // keeps ascending time.
            rows.Reverse();
            dgvHistory.DataSource = rows;
            mlbCount.Text = string.Format(Resources.KeyWordCount, rows.Count);
            pnlChart.Invalidate();
        }

        private void pnlChart_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Color.White);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The 60-pixel left and 40-pixel bottom margins hold the axis labels; a 565 by 418
            // client area gives a plot of 485 by 358 starting at (60, 20).
            Rectangle area = new Rectangle(60, 20, pnlChart.ClientSize.Width - 80, pnlChart.ClientSize.Height - 60);
            // On a panel too small for a plot, only the white background is drawn.
            if (area.Width < 20 || area.Height < 20) return;
            Font font = pnlChart.Font;
            using (Pen axis = new Pen(Color.Gray))
            using (Pen grid = new Pen(Color.Gainsboro) { DashStyle = DashStyle.Dot })
            {
                g.DrawLine(axis, area.Left, area.Top, area.Left, area.Bottom);
                g.DrawLine(axis, area.Left, area.Bottom, area.Right, area.Bottom);
                if (points.Count == 0)
                {
                    g.DrawString("该关键词暂无调价记录", font, Brushes.Gray, area.Left + 10, area.Top + 10);
                    return;
                }
                decimal min = points.Min(p => p.Value), max = points.Max(p => p.Value);
                // Equal bids would make max - min zero, and it is divided by below, so the range
                // is widened by one each way but not below zero: 0.50 gives 0 to 1.50, and 3.00
                // gives 2.00 to 4.00.
                if (max == min)
                {
                    min = Math.Max(0, min - 1);
                    max = max + 1;
                }
                DateTime first = points[0].Key, last = points[points.Count - 1].Key;
                double span = (last - first).TotalSeconds;
                // X is the share of the time from first to last, and y is the share of the bid
                // range from the bottom. If all points share one time, they are spread by index
                // instead (three points land at 0, 0.5 and 1 of the width), and a single point
                // sits in the middle.
                Func<int, PointF> pointAt = i => new PointF(
                    area.Left + (float)(span > 0 ? (points[i].Key - first).TotalSeconds / span : (points.Count > 1 ? (double)i / (points.Count - 1) : 0.5)) * area.Width,
                    area.Bottom - (float)((points[i].Value - min) / (max - min)) * area.Height);
                // Five levels on the bid axis, with their values.
                for (int k = 0; k <= 4; k++)
                {
                    // Levels sit at quarters of the height, and k = 0 lies on the time axis so it
                    // gets no dotted line. With min 2 and max 4, the labels read 2.00, 2.50, 3.00,
                    // 3.50 and 4.00, each right-aligned 4 pixels left of the axis.
                    float y = area.Bottom - area.Height * k / 4f;
                    if (k > 0) g.DrawLine(grid, area.Left, y, area.Right, y);
                    string label = (min + (max - min) * k / 4).ToString("0.00");
                    g.DrawString(label, font, Brushes.Black, area.Left - g.MeasureString(label, font).Width - 4, y - 6);
                }
                // Only the first and last times are labelled, the last one right-aligned to the
                // plot's end.
                g.DrawString(first.ToString("MM-dd HH:mm"), font, Brushes.Black, area.Left, area.Bottom + 6);
                string end = last.ToString("MM-dd HH:mm");
                g.DrawString(end, font, Brushes.Black, area.Right - g.MeasureString(end, font).Width, area.Bottom + 6);
                using (Pen line = new Pen(Color.SteelBlue, 2f))
                {
                    PointF[] pts = Enumerable.Range(0, points.Count).Select(pointAt).ToArray();
                    // A bid holds until the next change, so the line runs in steps.
                    List<PointF> steps = new List<PointF>();
                    // Each point after the first adds a corner at its own x and the previous y, so
                    // (0,10) then (5,4) becomes (0,10), (5,10), (5,4).
                    for (int i = 0; i < pts.Length; i++)
                    {
                        if (i > 0) steps.Add(new PointF(pts[i].X, pts[i - 1].Y));
                        steps.Add(pts[i]);
                    }
                    // DrawLines needs at least two points, so a single bid shows as a dot only.
                    if (steps.Count > 1) g.DrawLines(line, steps.ToArray());
                    foreach (PointF p in pts)
                    {
                        // The 6-pixel dots are centred on the actual change points, not on the
                        // corners.
                        g.FillEllipse(Brushes.SteelBlue, p.X - 3, p.Y - 3, 6, 6);
                    }
                }
            }
        }
    }
}
