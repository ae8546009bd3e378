/*
 * Edits display settings held in static fields, so every instance of the dialog and the classes
 * that read them share one set of values. Load copies the statics into the checkboxes and each
 * checkbox handler writes back; the colour and DPI handlers then have the main window redraw, if
 * SetParent was called. Zoom is changed from outside through ZoomChange and kept between ZOOM_MIN
 * and ZOOM_MAX. Like the about dialog, it has no border, is clipped to a rounded shape on every
 * paint and is dragged with the left button.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlteDor
{
    /// <summary>
    /// The settings dialog. Its modes are static, as FormMain, MouseCursor, MouseMove and
    /// MouseDPI read them without holding the dialog.
    /// </summary>
    public partial class FormSetting : Form
    {
        public const int ZOOM_MIN = 1;
        public const int ZOOM_MAX = 10;

        /// <summary>
        /// The trace is drawn while this is on: while a button is held, or always with the auto
        /// checkbox set.
        /// </summary>
        public static bool autoMode = false;
        /// <summary>
        /// Holds the checkbox's own value, apart from autoMode, so that reopening the dialog shows
        /// the box as the user set it even when autoMode is on for a held button.
        /// </summary>
        public static bool checkBox_auto_state = false;
        public static bool isWhiteColorMode = true;
        public static bool dpiMode = false;
        /// <summary>
        /// The size of the trace's dots, stepped by the wheel over the main window.
        /// </summary>
        public static int zoom = 2;

        FormMain parent;
        Point movePoint;

        public FormSetting()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.None;
            LoadMultiLanguage();
            // Called here as well as after each change, so the label shows the current shared zoom
            // even before the dialog loads.
            ShowZoom();
        }

        private void LoadMultiLanguage()
        {
            checkBox_auto.Text = Language.GetString("FormSetting_checkBox_auto", checkBox_auto.Text);
            checkBox_white.Text = Language.GetString("FormSetting_checkBox_white", checkBox_white.Text);
            checkBox_dpi.Text = Language.GetString("FormSetting_checkBox_dpi", checkBox_dpi.Text);
            wButton_OK.Text = Language.GetString("FormSetting_wButton_OK", wButton_OK.Text);
        }

        public void SetParent(FormMain parent)
        {
            this.parent = parent;
        }

        public void ZoomChange(bool zoomIn)
        {
            // The step is one either way and the result is clamped: at 10 a step in stays 10, and
            // at 1 a step out stays 1.
            zoom = Math.Max(ZOOM_MIN, Math.Min(ZOOM_MAX, zoom + (zoomIn ? 1 : -1)));
            ShowZoom();
        }

        private void ShowZoom()
        {
            // The fallback is a fixed prefix rather than the label's text, because that text
            // already ends with the previous zoom, and reusing it would add "2" and then "3" to
            // the end.
            label_zoom.Text = Language.GetString("FormSetting_label_zoom", "缩放：") + zoom.ToString();
        }

        private void FormSetting_Load(object sender, EventArgs e)
        {
            // The boxes show the modes as they are now, set here or by the main window.
            checkBox_auto.Checked = checkBox_auto_state;
            checkBox_white.Checked = isWhiteColorMode;
            checkBox_dpi.Checked = dpiMode;
        }

        private void checkBox_auto_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_auto_state = checkBox_auto.Checked;
            // No guard here: both fields simply follow the box, and checking it turns the trace on
            // at once.
            autoMode = checkBox_auto.Checked;
        }

        private void checkBox_white_CheckedChanged(object sender, EventArgs e)
        {
            // Load sets Checked from this field, which raises this event; since the designed box
            // starts unchecked and the field starts true, that first event finds them equal and
            // returns without redrawing the main window.
            if (isWhiteColorMode == checkBox_white.Checked)
            {
                return;
            }
            isWhiteColorMode = checkBox_white.Checked;
            // Without a parent the shared mode still changes, and the new value is in the field
            // for every class that reads it.
            if (parent != null)
            {
                parent.SetColor();
                parent.BackgroundInit();
            }
        }

        private void checkBox_dpi_CheckedChanged(object sender, EventArgs e)
        {
            if (dpiMode == checkBox_dpi.Checked)
            {
                return;
            }
            // Only the background is rebuilt here; unlike the white mode, the colours stay as they
            // are.
            dpiMode = checkBox_dpi.Checked;
            if (parent != null)
            {
                parent.BackgroundInit();
            }
        }

        private void wButton_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        public void SetWindowRegion(PaintEventArgs e)
        {
            GraphicsPath FormPath;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // Same rounded shape and same release of the old region as in the about dialog; the
            // dialogs have the same client size.
            FormPath = GetRoundedRectPath(rect, 60);
            // The path and the region it replaces are released here; paints come often.
            Region oldRegion = this.Region;
            this.Region = new Region(FormPath);
            FormPath.Dispose();
            if (oldRegion != null) oldRegion.Dispose();
        }

        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            path.AddArc(arcRect, 180, 90);
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            path.CloseFigure();
            return path;
        }

        private void FormSetting_Paint(object sender, PaintEventArgs e)
        {
            SetWindowRegion(e);
        }

        private void FormSetting_MouseDown(object sender, MouseEventArgs e)
        {
            movePoint = new Point(e.X, e.Y);
        }

        private void FormSetting_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The window moves by the cursor's offset from the press point, so that point
                // stays under the cursor while the left button is held.
                Location = new Point(Location.X + e.X - movePoint.X, Location.Y + e.Y - movePoint.Y);
            }
        }
    }
}
