/*
 * Shows a borderless about dialog with the localised name, the version read from the assembly and
 * an OK button that closes it with DialogResult.OK. Removing the border in the constructor takes
 * away the frame and title bar, so each paint clips the window to a rounded rectangle, and a press
 * then drag with the left button moves it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlteDor
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    public partial class FormAbout : Form
    {
        Point movePoint;

        public FormAbout()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.None;
            label_name.Text = Language.GetString("FormAbout_label_name", label_name.Text);
            // The localised prefix, or the designed one if the language file has no such key, is
            // followed by the assembly's version number.
            label_version.Text = Language.GetString("FormAbout_label_version", label_version.Text) + typeof(FormAbout).Assembly.GetName().Version.ToString();
            wButton_OK.Text = Language.GetString("FormAbout_wButton_OK", wButton_OK.Text);
        }

        private void wButton_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        public void SetWindowRegion(PaintEventArgs e)
        {
            GraphicsPath FormPath;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // Each corner arc sits in a 60-by-60 box, so the corners curve over 30 pixels; on the
            // 402-by-257 client area that leaves straight edges between them.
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

            // The four arcs run clockwise from the top-left corner, each box moved to the next
            // corner before its arc is added, and CloseFigure joins the last arc back to the
            // first.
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

        private void FormAbout_Paint(object sender, PaintEventArgs e)
        {
            SetWindowRegion(e);
        }

        private void FormAbout_MouseDown(object sender, MouseEventArgs e)
        {
            // The press point is kept in client coordinates, so it is the spot on the window that
            // the drag holds under the cursor.
            movePoint = new Point(e.X, e.Y);
        }

        private void FormAbout_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The window shifts by how far the cursor has moved from the press point: pressed
                // at (10,10) and now at (15,12), it moves 5 right and 2 down, which puts the
                // cursor back at (10,10) in client terms.
                Location = new Point(Location.X + e.X - movePoint.X, Location.Y + e.Y - movePoint.Y);
            }
        }
    }
}
