/*
 * Draws a line of text onto a parent form's off-screen background graphics instead of acting as a
 * control. The setters store text, colour, brush or rectangle, and most of them call Show. Show
 * does nothing until SetParent has supplied a parent whose backgroundGraphics is set. After that,
 * each visible change fills the rectangle with the background brush, draws the text at its
 * top-left corner and invalidates that area, with the drawing marshalled to the parent's thread
 * through Invoke.
 */
using System.Drawing;

namespace AlteDor
{
    class BackgroundLabel
    {
        //父窗口
        private FormMain parent;

        //文本
        private string text = "";
        //矩形
        private Rectangle textRect = new Rectangle(0, 0, 0, 0);
        //笔刷
        private SolidBrush textBrush = new SolidBrush(Color.Blue);
        //背景色
        private SolidBrush backgroundBrush;
        //字体
        private Font textFont = new Font("微软雅黑", 16, FontStyle.Regular);

        //文本属性
        public Rectangle Rect
        {
            get { return textRect; }
            set { textRect = value; }
        }

        //文本属性
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        //构造方法,初始化文本为空
        public BackgroundLabel()
        {
            // Parent is still null in every constructor, so the Show calls reached from here draw
            // nothing; a label first appears after SetParent.
            SetText("");
        }

        public BackgroundLabel(string _text)
        {
            SetText(_text);
        }

        public BackgroundLabel(int x, int y, int width, int height)
        {
            SetRect(x, y, width, height);
        }

        public BackgroundLabel(string _text, int x, int y, int width, int height)
        {
            SetText(_text);
            SetRect(x, y, width, height);
        }

        public BackgroundLabel(string _text, Color foreColor, int x, int y, int width, int height)
        {
            SetForeColor(foreColor);
            SetRect(x, y, width, height);
            SetText(_text);
        }

        public BackgroundLabel(string _text, Font font, Color foreColor, int x, int y, int width, int height)
        {
            SetFont(font);
            SetForeColor(foreColor);
            SetRect(x, y, width, height);
            SetText(_text);
        }

        public BackgroundLabel(string _text, Font font, int x, int y, int width, int height)
        {
            SetFont(font);
            SetRect(x, y, width, height);
            SetText(_text);
        }

        public BackgroundLabel(string _text, Font font, Color foreColor, Rectangle rect)
        {
            SetFont(font);
            SetText(_text);
            SetForeColor(foreColor);
            SetRect(rect);
        }

        //设置坐标
        public void SetRect(int x, int y, int width, int height)
        {
            textRect.X = x;
            textRect.Y = y;
            textRect.Width = width;
            textRect.Height = height;
        }

        //设置坐标
        public void SetRect(Rectangle rect)
        {
            textRect = rect;
        }

        //设置父窗口
        public void SetParent(FormMain parent)
        {
            this.parent = parent;
            // Keeps a reference to the parent's brush as it is now and draws at once; if the
            // parent later assigns a different brush, the label keeps the old one until this is
            // called again.
            SetBackgroundBrush(parent.backgroundBrush);
        }

        //设置文本
        public void SetText(string _text)
        {
            text = _text;
            Show();
        }

        //设置字体颜色
        public void SetForeColor(Color color)
        {
            textBrush = new SolidBrush(color);
            Show();
        }

        public void SetFont(Font font)
        {
            // Unlike the other setters this does not call Show, so a new font appears only at the
            // next redraw.
            textFont = font;
        }

        //设置背景笔刷
        public void SetBackgroundBrush(SolidBrush _backgroundBrush)
        {
            backgroundBrush = _backgroundBrush;
            Show();
        }

        //设置背景颜色
        public void SetBackColor(Color color)
        {
            SetBackgroundBrush(new SolidBrush(color));
        }


        //显示文本
        public void Show()
        {
            // The checks are repeated inside the delegate because it runs on the parent's thread;
            // backgroundBrush stays null until SetParent or a background setter has run.
            if (null != parent && null != parent.backgroundGraphics)
            {
                parent.Invoke(new System.Action(() =>
                {
                    if (null != parent.backgroundGraphics && null != backgroundBrush)
                    {
                        // Filling the whole rectangle first erases the previous text, so shorter
                        // new text leaves no remnants; Invalidate then repaints just this area of
                        // the form.
                        parent.backgroundGraphics.FillRectangle(backgroundBrush, textRect);
                        parent.backgroundGraphics.DrawString(
                            text, textFont, textBrush, textRect.Location);
                        parent.Invalidate(textRect);
                    }
                })
                );
            }
        }
    }
}
