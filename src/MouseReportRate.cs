using System.Diagnostics;
using System.Drawing;

namespace AlteDor
{
    /// <summary>
    /// The report rate: move events per second, measured over windows of RATE_WINDOW_MS while
    /// the mouse moves. FormMain clears it 500 ms after the last move.
    /// </summary>
    public class MouseReportRate
    {
        public const int RATE_WINDOW_MS = 250;

        FormMain parent;
        BackgroundLabel rateLabel = new BackgroundLabel("", new Font("微软雅黑", 16, FontStyle.Bold), Color.Gold, 340, 0, 160, 24);
        Stopwatch rateWindow = new Stopwatch();
        int moveCount = 0;

        public MouseReportRate()
        {
        }

        public void SetParent(FormMain parent)
        {
            this.parent = parent;
            rateLabel.SetParent(parent);
        }

        public void SetForeColor(Color color)
        {
            rateLabel.SetForeColor(color);
        }

        public void SetBackColor(Color color)
        {
            rateLabel.SetBackColor(color);
        }

        public void clear()
        {
            rateWindow.Reset();
            moveCount = 0;
            rateLabel.SetText("");
        }

        /// <summary>
        /// Counts one move; the first move after a clear only starts the clock.
        /// </summary>
        public void Show()
        {
            if (!rateWindow.IsRunning)
            {
                moveCount = 0;
                rateWindow.Start();
                return;
            }

            moveCount++;
            long elapsed = rateWindow.ElapsedMilliseconds;
            if (elapsed >= RATE_WINDOW_MS)
            {
                rateLabel.SetText((moveCount * 1000 / elapsed).ToString() + " Hz");
                moveCount = 0;
                rateWindow.Restart();
            }
        }
    }
}
