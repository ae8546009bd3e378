/*
 * Runs a mouse test window: mouse events on the form are passed to display objects for buttons,
 * movement, cursor position, DPI, report rate and the wheel, and window messages are offered to
 * the wheel object and the USB device set. FormMain owns an off-screen bitmap, its Graphics and
 * the background brush, and FormMain_Paint copies that bitmap to the screen. MouseDPI and
 * MouseImage draw straight into parent.backgroundGraphics and invalidate only the area they
 * changed. RePaint builds a fresh bitmap and BackgroundInit follows it with clear() on every
 * display object. This happens on Load, on Resize, on Space, and when a left+right press is fully
 * released. SetParent has to run before any display object can draw, since each one reaches the
 * form only through it.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using WindUSB;
using AlteDor.AddPid;

namespace AlteDor
{    
    public partial class FormMain : Form
    {
        [DllImport("user32.dll")]
        static extern int SetCursorPos(int x, int y);

        /// <summary>
        /// Settings dialog; it also gets the form through SetParent, and mouse wheel turns on the
        /// form are sent to its ZoomChange.
        /// </summary>
        FormSetting appSetting = new FormSetting();
        /// <summary>
        /// Sized to the whole window (Width x Height), not just the client area; it stays null
        /// until the first RePaint, which Paint and Resize both check for.
        /// </summary>
        public Bitmap backgroudBitmap;
        public Graphics backgroundGraphics;
        /// <summary>
        /// Recreated from BackColor in RePaint, so a colour change from SetColor is used from the
        /// next RePaint on.
        /// </summary>
        public SolidBrush backgroundBrush;

        public MouseReportRate mouseReportRate = new MouseReportRate();
        public MouseButton mouseButton = new MouseButton();
        public MouseMove mouseMove = new MouseMove();
        public MouseCursor mouseCursor = new MouseCursor();
        /// <summary>
        /// Bit mask of the held buttons, made of the MouseButtons flag values; MouseCursor reads it
        /// to freeze the coordinate display while any button is down.
        /// </summary>
        public int mouseButtonState = 0;
        public MouseWheel mouseWheel = new MouseWheel();
        public MouseDPI mouseDPI = new MouseDPI();

        /// <summary>
        /// Set when left and right are held together; the background is reset once every button has
        /// been released.
        /// </summary>
        bool clearBackgroud = false;

        USBDeviceSet usbDeviceSet = new USBDeviceSet();
        Timer reportRateTimer;
        public ApMousePair application;
        /// <summary>
        /// Set only by an Enter press that ProcessCmdKey captured, so a Return key-up without a
        /// matching press on this form does not start pairing.
        /// </summary>
        bool keyDownPending;

        public FormMain()
        {
            InitializeComponent();
            // The controls reach past the 524x321 design size (the setting buttons sit at y=610),
            // so the window opens at 800x660, scaled as the designer scaled the controls.
            this.ClientSize = new Size(ClientSize.Width * 800 / 524, ClientSize.Height * 660 / 321);
            // The designer does not wire MouseWheel, so it is hooked here.
            this.MouseWheel += new MouseEventHandler(FormMain_MouseWheel);
            // The form is invalidated in small regions many times per second during mouse moves,
            // so painting goes through a buffer.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            
            mouseWheel.SetPictureBox(pictureBox_wheel);

            backgroundBrush = new SolidBrush(this.BackColor);
            label_vidPid.Text = "";

            // application must exist before SetParent, which calls application.SetParent, and
            // before SetColor, which colours it.
            application = new ApMousePair(usbDeviceSet);

            ReportRateTimerInit();
            SetParent();
            SetColor();
            // Runs after the designer set the texts, which are passed to Language.GetString along
            // with each key.
            LoadMultiLanguage();
            application.Update();
        }

        public void LoadMultiLanguage()
        {
            wButton_setting.Text = Language.GetString("FormMain_wButton_setting", wButton_setting.Text);
            wButton_Engineer.Text = Language.GetString("FormMain_wButton_Engineer", wButton_Engineer.Text);

        }

        /// <summary>
        /// The timer starts disabled and is only started by mouse moves.
        /// </summary>
        private void ReportRateTimerInit()
        {
            reportRateTimer = new Timer();
            reportRateTimer.Tick += new EventHandler(ReportRateTimerCallBack);
            reportRateTimer.Enabled = false;
            reportRateTimer.Interval = 500;
        }

        /// <summary>
        /// Stops itself first, so each start gives at most one clear of the report rate display.
        /// </summary>
        private void ReportRateTimerCallBack(object sender, EventArgs e)
        {
            reportRateTimer.Stop();
            mouseReportRate.clear();
        }

        private void SetParent()
        {
            mouseReportRate.SetParent(this);
            mouseButton.SetParent(this);
            mouseMove.SetParent(this);
            mouseCursor.SetParent(this);
            mouseWheel.SetParent(this);
            mouseDPI.SetParent(this);

            appSetting.SetParent(this);
            application.SetParent(this);
        }
        /// <summary>
        /// Builds a new background and draws application.show output and the grid into it; the
        /// display objects redraw their parts only when BackgroundInit clears them.
        /// </summary>
        public void RePaint()
        {
            // The old bitmap and its graphics are kept until the replacement is built and
            // assigned, and only then disposed.
            Bitmap lastBitmap = backgroudBitmap;
            Graphics lastGraphics = backgroundGraphics;
            backgroudBitmap = new Bitmap(Width, Height);
            backgroundBrush = new SolidBrush(this.BackColor);
            backgroundGraphics = Graphics.FromImage(backgroudBitmap);
            backgroundGraphics.SmoothingMode = 
            System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            backgroundGraphics.FillRectangle(backgroundBrush, this.ClientRectangle);
            application.show();
            // Cleared on every rebuild; FormMain_Load sets it again after its own BackgroundInit.
            label_VID.Text = "";
            // Drawn after application.show, so the faint grid lines lie over what it painted.
            ShowBackgroundGrid();
            if (lastGraphics != null) lastGraphics.Dispose();
            if (lastBitmap != null) lastBitmap.Dispose();
        }
        public void BackgroundInit()
        {
            // RePaint must come first, so that each clear() below draws onto the new bitmap rather
            // than the one being disposed.
            RePaint();
            mouseReportRate.clear();
            mouseButton.clear();
            mouseMove.clear();
            mouseCursor.clear();
            mouseWheel.clear();
            mouseDPI.clear();
            application.clear();
            // The whole form is invalidated once at the end, in addition to any regions the
            // clear() calls invalidated.
            Invalidate();
        }

        /// <summary>
        /// Lines come every 40 pixels. The offset grows before each draw, so there is no line at 0,
        /// and the last one lands on the first multiple of 40 at or past the edge; with Width 810
        /// lines go at 40 through 800, then 840, which falls outside the bitmap.
        /// </summary>
        public void ShowBackgroundGrid()
        {
            Pen penGrid = new Pen(Color.Gray, 1f);
            SolidBrush brushGrid = new SolidBrush(Color.FromArgb(50, Color.Gray));
            // Assigning Brush makes the pen paint with the alpha-50 gray rather than the opaque
            // Gray given to the constructor.
            penGrid.Brush = brushGrid;
            penGrid.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            int offSet = 0;
            int painSize = 40;
            while (offSet < Width)
            {
                offSet += painSize;
                backgroundGraphics.DrawLine(penGrid, offSet, 0, offSet, Height);
            }

            offSet = 0;
            while (offSet < Height)
            {
                offSet += painSize;
                backgroundGraphics.DrawLine(penGrid, 0, offSet, Width, offSet);
            }
            penGrid.Dispose();
            brushGrid.Dispose();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Creates the first bitmap; until then Resize returns early and Paint draws nothing.
            BackgroundInit();
            usbDeviceSet.UpdateDevices();
            label_VID.Text = "CID: " + AddPid.MouseImageFile.Cid.ToString() + "        MID: " + AddPid.MouseImageFile.Pid.ToString();
        }

        /// <summary>
        /// Every message that reaches default processing is offered to the wheel object and the USB
        /// device set before the base handling.
        /// </summary>
        protected override void DefWndProc(ref Message message)
        {
            mouseWheel.FindHWheel(message);
            usbDeviceSet.FindUsb(message);
            base.DefWndProc(ref message);
        }

        private void FormMain_MouseWheel(object sender, MouseEventArgs e)
        {
            // A positive Delta (wheel turned away from the user) passes true.
            appSetting.ZoomChange(e.Delta > 0);
        }

        private void FormMain_MouseMove(object sender, MouseEventArgs e)
        {
            mouseMove.Show(e.X, e.Y);
            mouseCursor.Show(e.X, e.Y);
            mouseDPI.Show(e.X);
            // Each move restarts the 500 ms timer.
            mouseReportRate.Show();
            // Restarted on every move, so the rate clears 500 ms after the last one.
            reportRateTimer.Stop();
            reportRateTimer.Start();
        }

        /// <summary>
        /// The picture box reports coordinates relative to itself, so the cursor is taken from the
        /// screen position and converted to form coordinates before being passed on as a form move.
        /// </summary>
        private void pictureBox_wheel_MouseMove(object sender, MouseEventArgs e)
        {
            Point myCursorpoint = this.PointToClient(Control.MousePosition);
            MouseEventArgs mouse = new MouseEventArgs(MouseButtons.None, 0, myCursorpoint.X, myCursorpoint.Y, e.Delta);
            FormMain_MouseMove(null, mouse);
        }

        private void FormMain_Paint(object sender, PaintEventArgs e)
        {
            if (backgroudBitmap != null)
            {
                e.Graphics.DrawImageUnscaled(backgroudBitmap, 0, 0);
            }
        }
        /// <summary>
        /// Keys.Enter and Keys.Return have the same value; returning true stops an Enter press here
        /// from reaching a focused button. A modifier such as Shift+Enter does not match and goes
        /// to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Enter))
            {
                keyDownPending = true;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Gets keys before the controls because the designer sets KeyPreview.
        /// </summary>
        private void FormMain_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                BackgroundInit();
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (keyDownPending)
                {
                    // Pairing starts on the release, and only after a press that ProcessCmdKey
                    // recorded; the flag is cleared either way.
                    application.StartPair();
                }
                keyDownPending = false;
            }
            e.Handled = true;
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            // Before Load there is no background yet, and a minimized window has no size.
            if (backgroudBitmap == null || WindowState == FormWindowState.Minimized)
                return;
            // Runs before BackgroundInit, so the redraw that follows comes after application has
            // been updated for the new size.
            application.Update();
            BackgroundInit();
        }

        private void FormMain_MouseDown(object sender, MouseEventArgs e)
        {
            // For example, Left (0x100000) then Right (0x200000) gives 0x300000, which passes both
            // checks below.
            mouseButtonState |= (int)e.Button;
            mouseButton.Show(e.Button, true, true);
            // Turning autoMode on here freezes the cursor coordinate display while buttons are
            // held.
            FormSetting.autoMode = true;

            mouseMove.SetColor(mouseButton.GetColor(mouseButtonState));
            if (mouseButton.CheckButtonState(mouseButtonState, MouseButtons.Left) &&
                mouseButton.CheckButtonState(mouseButtonState, MouseButtons.Right))
            {
                clearBackgroud = true;
            }
        }

        private void FormMain_MouseUp(object sender, MouseEventArgs e)
        {
            mouseButtonState &= ~(int)e.Button;
            mouseButton.Show(e.Button, false, true);
            // With the auto checkbox set, autoMode stays on; otherwise it stays on only while some
            // button is still held. Left+Right released one at a time leaves 0x200000 and then 0,
            // and only at 0 is the background reset.
            FormSetting.autoMode = FormSetting.checkBox_auto_state?true: mouseButtonState > 0;
            mouseMove.SetColor(mouseButton.GetColor(mouseButtonState));

            if (mouseButtonState == 0 && clearBackgroud)
            {
                clearBackgroud = false;
                BackgroundInit();
            }
        }
        /// <summary>
        /// Only sets colours; the new BackColor reaches the background brush at the next RePaint,
        /// which the constructor's later Load provides.
        /// </summary>
        public void SetColor()
        {
            Color colorDot, colorReportRate;
            if (FormSetting.isWhiteColorMode)
            {
                this.BackColor = Color.White;
                colorDot = Color.Black;
                colorReportRate = Color.Blue;
            }
            else
            {
                this.BackColor = Color.Black;
                colorDot = Color.White;
                colorReportRate = Color.Gold;
            }
            mouseMove.SetDotPenColor(colorDot);
            mouseButton.SetBackColor(this.BackColor);
            mouseCursor.SetForeColor(colorDot);
            mouseCursor.SetBackColor(this.BackColor);
            mouseWheel.SetForeColor(colorDot);
            mouseWheel.SetBackColor(this.BackColor);
            mouseReportRate.SetForeColor(colorReportRate);
            mouseReportRate.SetBackColor(this.BackColor);
            application.SetForeColor(colorDot);
            application.SetBackColor(this.BackColor);
        }

        private void wButton_Engineer_Click(object sender, EventArgs e)
        {
            // Modal; the form's events stop until the dialog closes.
            application.formFactory.ShowDialog();
        }

        private void wButton_setting_Click(object sender, EventArgs e)
        {
            appSetting.ShowDialog();
        }

        private void wButton_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void wButton_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void wButton_about_Click(object sender, EventArgs e)
        {
            FormAbout formAbout = new FormAbout();
            formAbout.ShowDialog();
        }
    }

    /// <summary>
    /// Five button panels side by side, 150 px apart from y=24. Each has a large letter in a 90 px
    /// wide label and down/up counters in the 60 px beside it; button 2 (R) sits at x=300, with its
    /// counters at x=390 and y=36 and y=70.
    /// </summary>
    public class MouseButton
    {
        public const int LEFT_BUTTON_ID = 0;
        public const int MIDDLE_BUTTON_ID = 1;
        public const int RIGHT_BUTTON_ID = 2;
        public const int XBUTTON1_BUTTON_ID = 3;
        public const int XBUTTON2_BUTTON_ID = 4;
        const int BUTTON_COUNT = 5;
        const int BUTTON_START_X = 0;
        const int BUTTON_START_Y = 24;
        FormMain parent;

        BackgroundLabel[] ButtonLabel = new BackgroundLabel[BUTTON_COUNT];
        BackgroundLabel[] downCountLabel = new BackgroundLabel[BUTTON_COUNT];
        BackgroundLabel[] upCountLabel = new BackgroundLabel[BUTTON_COUNT];

        /// <summary>
        /// Indexed by button ID; used for the pressed letter and both counters of that button.
        /// </summary>
        Color[] foreColor = { Color.Red, Color.Blue, Color.Green, Color.Fuchsia, Color.DarkMagenta };
        /// <summary>
        /// Released letters are drawn in half-transparent gray.
        /// </summary>
        Color releaseForeColor = Color.FromArgb(100, Color.Gray);
        Font buttonFont = new Font("微软雅黑", 48, FontStyle.Bold);
        Font keyCountFont = new Font("微软雅黑", 16);

        int[] keyDownCount = new int[BUTTON_COUNT];
        int[] keyUpCount = new int[BUTTON_COUNT];

        /// <summary>
        /// Indexed by the button IDs, like foreColor.
        /// </summary>
        static readonly MouseButtons[] buttonsById = { MouseButtons.Left, MouseButtons.Middle, MouseButtons.Right, MouseButtons.XButton1, MouseButtons.XButton2 };
        static readonly string[] buttonText = { "L", "M", "R", "X1", "X2" };
        const int BUTTON_WIDTH = 150;
        const int BUTTON_LABEL_WIDTH = 90;

        public MouseButton()
        {
            for (int i = 0; i < BUTTON_COUNT; i++)
            {
                int x = BUTTON_START_X + i * BUTTON_WIDTH;
                ButtonLabel[i] = new BackgroundLabel(buttonText[i], buttonFont, releaseForeColor, x, BUTTON_START_Y, BUTTON_LABEL_WIDTH, 86);
                downCountLabel[i] = new BackgroundLabel("↓0", keyCountFont, foreColor[i], x + BUTTON_LABEL_WIDTH, BUTTON_START_Y + 12, BUTTON_WIDTH - BUTTON_LABEL_WIDTH, 30);
                upCountLabel[i] = new BackgroundLabel("↑0", keyCountFont, foreColor[i], x + BUTTON_LABEL_WIDTH, BUTTON_START_Y + 46, BUTTON_WIDTH - BUTTON_LABEL_WIDTH, 30);
            }
        }
        public void SetBackColor(Color color)
        {
            for (int i = 0; i < BUTTON_COUNT; i++)
            {
                ButtonLabel[i].SetBackColor(color);
                downCountLabel[i].SetBackColor(color);
                upCountLabel[i].SetBackColor(color);
            }
        }

        public void SetParent(FormMain parent)
        {
            this.parent = parent;
            for (int i = 0; i < BUTTON_COUNT; i++)
            {
                ButtonLabel[i].SetParent(parent);
                downCountLabel[i].SetParent(parent);
                upCountLabel[i].SetParent(parent);
            }
        }

        /// <summary>
        /// Maps one MouseButtons value to an index 0..4 into the per-button arrays.
        /// </summary>
        public static int GetButtonsId(MouseButtons mouseButtons)
        {
            int btnIndex = 0;
            // Left, and anything that is not a single known button, give LEFT_BUTTON_ID.
            switch (mouseButtons)
            {
                case MouseButtons.Middle: btnIndex = MIDDLE_BUTTON_ID; break;
                case MouseButtons.Right: btnIndex = RIGHT_BUTTON_ID; break;
                case MouseButtons.XButton1: btnIndex = XBUTTON1_BUTTON_ID; break;
                case MouseButtons.XButton2: btnIndex = XBUTTON2_BUTTON_ID; break;
            }
            return btnIndex;
        }
        /// <summary>
        /// Zeroes both counts, shows every letter as released and redraws the counters.
        /// </summary>
        public void clear()
        {
            for (int i = 0; i < BUTTON_COUNT; i++)
            {
                keyDownCount[i] = keyUpCount[i] = 0;
                ButtonLabel[i].SetForeColor(releaseForeColor);
                ShowCount(i);
            }
        }

        /// <summary>
        /// keyDown picks the down counter and the pressed colour, otherwise the up counter and the
        /// release colour; with keyAdd false only the colour changes.
        /// </summary>
        public void Show(MouseButtons mouseButtons, bool keyDown, bool keyAdd)
        {
            int id = GetButtonsId(mouseButtons);
            if (keyDown)
            {
                if (keyAdd) keyDownCount[id]++;
                ButtonLabel[id].SetForeColor(foreColor[id]);
            }
            else
            {
                if (keyAdd) keyUpCount[id]++;
                ButtonLabel[id].SetForeColor(releaseForeColor);
            }
            ShowCount(id);
        }

        private void ShowCount(int id)
        {
            downCountLabel[id].SetText("↓" + keyDownCount[id].ToString());
            upCountLabel[id].SetText("↑" + keyUpCount[id].ToString());
        }

        /// <summary>
        /// True only when every bit of mouseButtons is set in the state, so MouseButtons.None (0)
        /// always gives true.
        /// </summary>
        public bool CheckButtonState(int mouseButtonState, MouseButtons mouseButtons)
        {
            return (mouseButtonState & ((int)mouseButtons)) == ((int)mouseButtons);
        }
        /// <summary>
        /// With Right and Middle held, Left fails and Middle matches, giving Blue.
        /// </summary>
        public Color GetColor(int mouseButtonState)
        {
            // The held button with the lowest ID gives the colour.
            foreach (MouseButtons button in buttonsById)
            {
                if (CheckButtonState(mouseButtonState, button))
                {
                    return foreColor[GetButtonsId(button)];
                }
            }
            return releaseForeColor;
        }
    }

    /// <summary>
    /// Shows the cursor's client X and Y as half-transparent text at (140, 0) and (240, 0).
    /// </summary>
    public class MouseCursor
    {
        FormMain parent;
        BackgroundLabel cursorXLabel = new BackgroundLabel();
        BackgroundLabel cursorYLabel = new BackgroundLabel();

        public MouseCursor()
        {
            Font cursorFont = new Font("微软雅黑", 16, FontStyle.Bold);
            Color cursorColor = Color.FromArgb(100, Color.Black);
            cursorXLabel = new BackgroundLabel("0", cursorFont, cursorColor, 140, 0, 100, 24);
            cursorYLabel = new BackgroundLabel("0", cursorFont, cursorColor, 240, 0, 100, 24);
        }

        public void SetParent(FormMain parent)
        {
            this.parent = parent;
            cursorXLabel.SetParent(parent);
            cursorYLabel.SetParent(parent);
        }
        /// <summary>
        /// Before SetParent there is no form to measure against, so nothing is shown.
        /// </summary>
        public void clear()
        {
            if (parent == null) return;
            Point cursorPoint = parent.PointToClient(Control.MousePosition);
            Show(cursorPoint.X, cursorPoint.Y);
        }
        /// <summary>
        /// Updates only while autoMode is off and no button is held, so the last shown values stay
        /// during a click test.
        /// </summary>
        public void Show(int cursorX, int cursorY)
        {
            if (!FormSetting.autoMode && parent != null && parent.mouseButtonState == 0)
            {
                cursorXLabel.SetText("X: " + cursorX.ToString());
                cursorYLabel.SetText("Y: " + cursorY.ToString());
            }
        }
        /// <summary>
        /// The alpha is always forced to 100, whatever colour is passed in.
        /// </summary>
        public void SetForeColor(Color color)
        {
            Color newColor = Color.FromArgb(100, color);
            cursorXLabel.SetForeColor(newColor);
            cursorYLabel.SetForeColor(newColor);
        }

        public void SetBackColor(Color color)
        {
            cursorXLabel.SetBackColor(color);
            cursorYLabel.SetBackColor(color);
        }
    }

    /// <summary>
    /// While dpiMode is on, adds up horizontal cursor movement in pixels and shows the running sum
    /// centred on the form; near the right edge it moves the cursor back to the left edge so the
    /// count can keep growing.
    /// </summary>
    public class MouseDPI
    {

        [DllImport("user32.dll")]
        static extern int SetCursorPos(int x, int y);

        FormMain parent;
        public int currentDPIValue = 0;
        public int lastDPIValue = 0;
        /// <summary>
        /// The text block is this many glyph boxes wide: 10 x 60 = 600 px.
        /// </summary>
        public const int DPI_VALUE_TEXT_LENGTH = 10;
        public int lastPostionX = 0;

        /// <summary>
        /// Makes the next Show skip counting once, so the jump caused by moving the cursor back is
        /// not added.
        /// </summary>
        bool lockOneTime = false;

        Font dpiFont = new Font("微软雅黑", 48, FontStyle.Bold);
        SolidBrush dpiBrush = new SolidBrush(Color.FromArgb(255, Color.Blue));
        public Rectangle textRect = new Rectangle(0, 0, 60, 96);
        public string lastDPIValueText = "";
        StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        public MouseDPI()
        {
        }
        public void clear()
        {
            currentDPIValue = lastDPIValue = 0;
            lastPostionX = 0;
            ShowValue("");
        }
        public void SetParent(FormMain parent)
        {
            this.parent = parent;
            // Centred on the form size at the time of the call; with Width 816, X = (816 - 600) /
            // 2 = 108.
            textRect.X = (parent.Width - textRect.Width * DPI_VALUE_TEXT_LENGTH) / 2;
            textRect.Y = (parent.Height - textRect.Height) / 2;
        }

        /// <summary>
        /// When counting is off or locked, only the position is stored, so the next counted move
        /// measures from here and not from an older x.
        /// </summary>
        public void Show(int moveX)
        {
            if (parent == null || !FormSetting.dpiMode || lockOneTime)
            {
                lastPostionX = moveX;
                lockOneTime = false;
                return;
            }

            // Moving from x=600 to x=720 adds 120. With Width 800, 720 is past 700, so the cursor
            // is sent to the left edge at mid-height; the next move near x=0 hits the lock and
            // only resets lastPostionX.
            currentDPIValue += (moveX - lastPostionX);
            if (moveX > parent.Width - 100)
            {
                SetLock(true);
                Point start = parent.PointToScreen(new Point(0, parent.Height / 2));
                SetCursorPos(start.X, start.Y);
            }
            lastPostionX = moveX;
            ShowValue(currentDPIValue.ToString());
        }

        /// <summary>
        /// Draws the text centred in the block of DPI_VALUE_TEXT_LENGTH glyph widths at textRect,
        /// only when it changes.
        /// </summary>
        private void ShowValue(string text)
        {
            // Skips the redraw when the text is unchanged and before RePaint has made a bitmap;
            // clear's ShowValue("") erases only when a value was shown.
            if (text == lastDPIValueText || parent == null || parent.backgroundGraphics == null)
                return;
            lastDPIValueText = text;
            Rectangle block = new Rectangle(textRect.X, textRect.Y, textRect.Width * DPI_VALUE_TEXT_LENGTH, textRect.Height);
            // The whole block is filled with the background first, so a shorter number leaves no
            // digits of the old one behind.
            parent.backgroundGraphics.FillRectangle(parent.backgroundBrush, block);
            parent.backgroundGraphics.DrawString(text, dpiFont, dpiBrush, block, centred);
            parent.Invalidate(block);
        }

        public void SetLock(bool locker)
        {
            lockOneTime = locker;
        }
    }

    /// <summary>
    /// Draws a picture in a square at the bottom right of the form, half the form height on a side,
    /// with a product name and CID/PID labels to its left.
    /// </summary>
    public class MouseImage
    {
        FormMain parent;
        Bitmap mouseImage;
        public Rectangle imageRect;
        BackgroundLabel cidPidLabel = new BackgroundLabel();

        BackgroundLabel productNameLabel = new BackgroundLabel();
        Font pnFont = new Font("微软雅黑", 48, FontStyle.Bold);
        public MouseImage()
        {
        }

        public void SetParent(FormMain parent)
        {
            this.parent = parent;
            cidPidLabel.SetParent(parent);
            cidPidLabel.SetFont(new Font("微软雅黑", 20, FontStyle.Bold));

            productNameLabel.SetParent(parent);
            productNameLabel.SetFont(pnFont);
        }
        public void clear()
        {
            Show();
        }

        /// <summary>
        /// Fills the square with the background before drawing, so when there is no picture the
        /// area is simply blank; the label back colours are taken from the form each time.
        /// </summary>
        public void Show()
        {
            if (parent == null || parent.backgroundGraphics == null)
                return;
            parent.backgroundGraphics.FillRectangle(parent.backgroundBrush, imageRect);
            if (mouseImage != null)
            {
                parent.backgroundGraphics.DrawImage(mouseImage, imageRect);
            }
            parent.Invalidate(imageRect);

            productNameLabel.SetBackColor(parent.BackColor);
            cidPidLabel.SetBackColor(parent.BackColor);
            productNameLabel.SetText(MouseImageFile.productName);
            cidPidLabel.SetText("CID：" + MouseImageFile.Cid.ToString() + "  PID：" + MouseImageFile.Pid.ToString());
        }

        /// <summary>
        /// Recomputes the layout from the current form size. With a 816x699 form the square is 349
        /// px at (467, 350), the name label at (147, 380) and the CID/PID label at (147, 470).
        /// </summary>
        public void UpdateImage(bool rightNow)
        {
            if (parent != null)
            {
                Size imageSize = new Size(parent.Height / 2, parent.Height / 2);
                imageRect = new Rectangle(new Point(parent.Width - imageSize.Width, parent.Height - imageSize.Height), imageSize);
                // The rectangle is passed to MouseImageFile.LoadDefaultImageFile along with the
                // load.
                mouseImage = MouseImageFile.LoadDefaultImageFile(imageRect);
                // Name and CID/PID stand to the left of the picture.
                productNameLabel.SetRect(imageRect.X - 320, imageRect.Y + 30, 320, 86);
                cidPidLabel.SetRect(imageRect.X - 320, imageRect.Y + 120, 320, 40);
                // With rightNow false the new layout is only drawn by the next Show or clear.
                if (rightNow)
                {
                    Show();
                }
            }
        }
    }
}
