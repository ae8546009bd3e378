using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace AlteDor
{
    /// <summary>
    /// A flat button that paints its own face: the Normal, Move (pointer over it) or Down
    /// (pressed) colour, or the image set for that state, with rounded corners unless Square.
    /// SetBackColor shows one colour whatever the state until SetDefaultBackColor is called.
    /// </summary>
    public class WindButton : Button
    {
        private enum FaceState
        {
            Normal,
            Move,
            Down
        }

        /// <summary>
        /// This is the arc box size, so the corners have radius 8.
        /// </summary>
        private const int CORNER_DIAMETER = 16;
        private static readonly Color DisabledColor = Color.Silver;

        private FaceState faceState = FaceState.Normal;
        // Set by SetBackColor; Empty means the state colours are shown.
        private Color fixedBackColor = Color.Empty;
        private bool disabledLook = false;

        private Color borderColor = Color.Transparent;
        private Color normalColor = Color.Turquoise;
        private Color moveColor = Color.LightSeaGreen;
        private Color downColor = Color.Tomato;
        private Color transparentColor = Color.FromArgb(255, 0, 255);
        private Image normalImage;
        private Image moveImage;
        private Image downImage;
        private bool square = false;

        public WindButton()
        {
            // UserPaint hands all drawing to OnPaint. AllPaintingInWmPaint with double buffering
            // avoids a separate background erase. ResizeRedraw repaints on resize so the corners
            // follow the new size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        [Category("WindButton")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        [Category("WindButton")]
        public Color NormalColor
        {
            get { return normalColor; }
            set { normalColor = value; Invalidate(); }
        }

        [Category("WindButton")]
        public Color MoveColor
        {
            get { return moveColor; }
            set { moveColor = value; Invalidate(); }
        }

        [Category("WindButton")]
        public Color DownColor
        {
            get { return downColor; }
            set { downColor = value; Invalidate(); }
        }

        [Category("WindButton")]
        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; Invalidate(); }
        }

        [Category("WindButton")]
        public Image MoveImage
        {
            get { return moveImage; }
            set { moveImage = value; Invalidate(); }
        }

        [Category("WindButton")]
        public Image DownImage
        {
            get { return downImage; }
            set { downImage = value; Invalidate(); }
        }

        /// <summary>
        /// The colour drawn as see-through in the state images.
        /// </summary>
        [Category("WindButton")]
        public Color TransparentColor
        {
            get { return transparentColor; }
            set { transparentColor = value; Invalidate(); }
        }

        /// <summary>
        /// True draws square corners, false rounded ones.
        /// </summary>
        [Category("WindButton")]
        public bool Square
        {
            get { return square; }
            set { square = value; Invalidate(); }
        }

        /// <summary>
        /// Shows this colour in every state until SetDefaultBackColor.
        /// </summary>
        public void SetBackColor(Color color)
        {
            fixedBackColor = color;
            disabledLook = false;
            Invalidate();
        }

        /// <summary>
        /// True puts the state colours back; false shows the button as disabled.
        /// </summary>
        public void SetDefaultBackColor(bool normal)
        {
            fixedBackColor = Color.Empty;
            disabledLook = !normal;
            Invalidate();
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            // The hover face is set even while disabled; OnPaint checks the disabled look before
            // the state.
            faceState = FaceState.Move;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            faceState = FaceState.Normal;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                faceState = FaceState.Down;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // On release over the button the face returns to hover, and elsewhere to normal, since
            // the pointer may have left while pressed.
            faceState = ClientRectangle.Contains(e.Location) ? FaceState.Move : FaceState.Normal;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Corners outside the face are cleared to the parent colour. A parent colour with any
            // transparency is replaced by the system control colour.
            Color parentColor = Parent != null ? Parent.BackColor : SystemColors.Control;
            if (parentColor.A < 255)
            {
                parentColor = SystemColors.Control;
            }
            g.Clear(parentColor);

            // The rectangle is one pixel smaller each way so the right and bottom border edges
            // fall inside the control. A 136x51 button gives a 135x50 path.
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = GetFacePath(rect))
            {
                Image image = null;
                Color color;
                // A fixed colour beats the disabled look, which beats the pressed, hover and
                // normal states. The fixed and disabled colours never use an image.
                if (fixedBackColor != Color.Empty)
                {
                    color = fixedBackColor;
                }
                else if (disabledLook || !Enabled)
                {
                    color = DisabledColor;
                }
                else if (faceState == FaceState.Down)
                {
                    color = downColor;
                    image = downImage;
                }
                else if (faceState == FaceState.Move)
                {
                    color = moveColor;
                    image = moveImage;
                }
                else
                {
                    color = normalColor;
                    image = normalImage;
                }

                // An image replaces the fill. SetColorKey makes pixels of TransparentColor
                // see-through, and the clip keeps the image inside the rounded corners.
                if (image != null)
                {
                    using (ImageAttributes attributes = new ImageAttributes())
                    {
                        attributes.SetColorKey(transparentColor, transparentColor);
                        g.SetClip(path);
                        g.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                        g.ResetClip();
                    }
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(color))
                    {
                        g.FillPath(brush, path);
                    }
                }

                // A fully transparent border colour skips the outline.
                if (borderColor.A > 0)
                {
                    using (Pen pen = new Pen(borderColor))
                    {
                        g.DrawPath(pen, path);
                    }
                }
            }

            // Text is drawn over the whole client area, not clipped to the face; a disabled button
            // greys it.
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, Enabled ? ForeColor : Color.DimGray,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        private GraphicsPath GetFacePath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();
            if (square)
            {
                path.AddRectangle(rect);
                return path;
            }
            // Four quarter arcs sit in 16x16 boxes at the corners, and the path joins them with
            // straight edges. On a 135x50 rectangle the top edge runs from x=8 to x=127.
            Rectangle arcRect = new Rectangle(rect.Location, new Size(CORNER_DIAMETER, CORNER_DIAMETER));
            path.AddArc(arcRect, 180, 90);
            arcRect.X = rect.Right - CORNER_DIAMETER;
            path.AddArc(arcRect, 270, 90);
            arcRect.Y = rect.Bottom - CORNER_DIAMETER;
            path.AddArc(arcRect, 0, 90);
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
