/*
 * Repaints the header cells of a DataGridView with light-gray-to-white gradients and gray
 * outlines, and leaves data cells to the base painting.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlteDor
{
    [ToolboxBitmap(typeof(DataGrid))]
    class CustomDataGridView : DataGridView
    {
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // The base call raises CellPainting for subscribers before the header branches below
            // paint.
            base.OnCellPainting(e);

            // Row and column both −1 is the top-left corner cell, which gets a diagonal gradient;
            // a row of −1 alone is a column header (vertical gradient) and a column of −1 alone is
            // a row header (horizontal gradient).
            if (e.ColumnIndex == -1 && e.RowIndex == -1)
            {

                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, Color.LightGray, Color.White, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal))
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                    Rectangle bounds = e.CellBounds;
                    // DrawRectangle covers width+1 pixels, so shifting up-left by one puts the
                    // right and bottom edges on the cell's last pixels; bounds (0,0,100,20) give
                    // an outline from (-1,-1) to (99,19).
                    bounds.Offset(new Point(-1, -1));
                    e.Graphics.DrawRectangle(Pens.Gray, bounds);
                }
                e.PaintContent(e.CellBounds);
                // PaintContent draws the header text and glyphs over the gradient, and Handled
                // stops the grid's default painting of this cell.
                e.Handled = true;
            }
            else if (e.RowIndex == -1)
            {
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, Color.LightGray, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                    Rectangle bounds = e.CellBounds;
                    bounds.Offset(new Point(-1, -1));
                    e.Graphics.DrawRectangle(Pens.Gray, bounds);
                }
                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }
            else if (e.ColumnIndex == -1)
            {
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(e.CellBounds, Color.LightGray, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                    Rectangle bounds = e.CellBounds;
                    bounds.Offset(new Point(-1, -1));
                    e.Graphics.DrawRectangle(Pens.Gray, bounds);
                }
                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }

        }
    }
}
