using System;
using System.Drawing;

namespace AlteDor
{
    /// <summary>
    /// The movement trace: while FormSetting.autoMode is on, each move draws a line from the
    /// previous point in the held button's colour and a dot, sized by the settings' zoom, at
    /// the new point.
    /// </summary>
    public class MouseMove
    {
        FormMain parent;
        Pen tracePen = new Pen(Color.FromArgb(100, Color.Gray), 1f);
        SolidBrush dotBrush = new SolidBrush(Color.Black);
        Point lastPoint;
        bool hasLastPoint = false;

        public MouseMove()
        {
        }

        public void SetParent(FormMain parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// The colour of the held button, for the lines.
        /// </summary>
        public void SetColor(Color color)
        {
            tracePen = new Pen(color, 1f);
        }

        /// <summary>
        /// The colour of the dots, which follows the colour mode.
        /// </summary>
        public void SetDotPenColor(Color color)
        {
            dotBrush = new SolidBrush(color);
        }

        public void clear()
        {
            hasLastPoint = false;
        }

        public void Show(int x, int y)
        {
            if (parent == null || parent.backgroundGraphics == null || !FormSetting.autoMode)
            {
                // The trace restarts where the next drawn move begins.
                hasLastPoint = false;
                return;
            }

            Point point = new Point(x, y);
            int size = FormSetting.zoom;
            Rectangle dirty = new Rectangle(x - size, y - size, size * 2, size * 2);
            if (hasLastPoint)
            {
                parent.backgroundGraphics.DrawLine(tracePen, lastPoint, point);
                dirty = Rectangle.Union(dirty, Rectangle.FromLTRB(Math.Min(x, lastPoint.X), Math.Min(y, lastPoint.Y),
                    Math.Max(x, lastPoint.X) + 1, Math.Max(y, lastPoint.Y) + 1));
            }
            parent.backgroundGraphics.FillEllipse(dotBrush, x - size / 2f, y - size / 2f, size, size);
            parent.Invalidate(dirty);

            lastPoint = point;
            hasLastPoint = true;
        }
    }
}
