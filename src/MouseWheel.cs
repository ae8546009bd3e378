/*
 * Counts wheel notches in four directions and shows them in two labels attached to the main
 * window, beside a picture that appears while the wheel is in use. Vertical events come from the
 * form's MouseWheel subscription made in SetParent, and horizontal ones must be passed in to
 * FindHWheel as raw messages. Each event, whatever its size, adds one to a count, refreshes both
 * labels and restarts a timer that hides the picture once PICTURE_SHOW_MS pass with no wheel
 * event.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlteDor
{
    /// <summary>
    /// Wheel counts: up and down from the form's MouseWheel event, left and right tilt from
    /// WM_MOUSEHWHEEL, which reaches FindHWheel through FormMain.DefWndProc. The wheel picture
    /// shows beside the counts while the wheel turns.
    /// </summary>
    public class MouseWheel
    {
        public const int WM_MOUSEHWHEEL = 0x020E;
        const int PICTURE_SHOW_MS = 500;

        FormMain parent;
        PictureBox pictureBox;
        Timer pictureTimer = new Timer();
        BackgroundLabel wheelLabel = new BackgroundLabel("", new Font("微软雅黑", 14), Color.Black, 0, 0, 100, 26);
        BackgroundLabel tiltLabel = new BackgroundLabel("", new Font("微软雅黑", 14), Color.Black, 0, 0, 100, 26);
        int upCount = 0;
        int downCount = 0;
        int leftCount = 0;
        int rightCount = 0;

        public MouseWheel()
        {
            pictureTimer.Interval = PICTURE_SHOW_MS;
            pictureTimer.Tick += PictureTimerCallBack;
        }

        public void SetParent(FormMain parent)
        {
            this.parent = parent;
            wheelLabel.SetParent(parent);
            tiltLabel.SetParent(parent);
            // Every call adds another subscription, so calling this once per form is what makes
            // each event count once.
            parent.MouseWheel += new MouseEventHandler(Wheel_MouseWheel);
        }

        public void SetPictureBox(PictureBox pictureBox)
        {
            this.pictureBox = pictureBox;
            // The counts stand just right of the picture.
            wheelLabel.SetRect(pictureBox.Right + 5, pictureBox.Top - 11, 100, 26);
            tiltLabel.SetRect(pictureBox.Right + 5, pictureBox.Top + 17, 100, 26);
        }

        public void SetForeColor(Color color)
        {
            wheelLabel.SetForeColor(color);
            tiltLabel.SetForeColor(color);
        }

        public void SetBackColor(Color color)
        {
            wheelLabel.SetBackColor(color);
            tiltLabel.SetBackColor(color);
        }

        public void clear()
        {
            upCount = downCount = leftCount = rightCount = 0;
            ShowCounts();
        }

        /// <summary>
        /// The high word of wParam is the tilt: positive to the right, negative to the left.
        /// </summary>
        public void FindHWheel(Message message)
        {
            if (message.Msg == WM_MOUSEHWHEEL)
            {
                // The mask keeps the 16 bits of the high word and the cast to short restores their
                // sign: 0x00780000 gives 120, a right tilt, and 0xFF880000 gives -120, a left
                // tilt. A zero delta counts nothing but still refreshes the labels and shows the
                // picture.
                short delta = (short)((message.WParam.ToInt64() >> 16) & 0xffff);
                if (delta > 0)
                {
                    rightCount++;
                }
                else if (delta < 0)
                {
                    leftCount++;
                }
                ShowCounts();
                ShowPicture();
            }
        }

        private void Wheel_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only the sign matters, so a delta of 240 counts once, as does 120.
            if (e.Delta > 0)
            {
                upCount++;
            }
            else if (e.Delta < 0)
            {
                downCount++;
            }
            ShowCounts();
            ShowPicture();
        }

        private void ShowCounts()
        {
            wheelLabel.SetText("↑" + upCount + " ↓" + downCount);
            tiltLabel.SetText("←" + leftCount + " →" + rightCount);
        }

        private void ShowPicture()
        {
            if (pictureBox != null)
            {
                pictureBox.Visible = true;
                // Stopping before starting restarts the countdown, so the picture stays up until
                // 500 ms after the last notch instead of the first.
                pictureTimer.Stop();
                pictureTimer.Start();
            }
        }

        private void PictureTimerCallBack(object sender, System.EventArgs e)
        {
            // The timer is stopped so it fires once; it is only started when pictureBox is set, so
            // that field is not null here.
            pictureTimer.Stop();
            pictureBox.Visible = false;
        }
    }
}
