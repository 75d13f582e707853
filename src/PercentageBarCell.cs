/*
 * Draws an integer percentage in a grid cell as a horizontal bar with a "N%" label. The formatted
 * value is always a shared blank bitmap, so the image cell's own image drawing adds nothing. Paint
 * lets the base draw every requested part except the content background, then fills the bar in
 * customColor and draws the label placed by the cell style alignment. Clone carries the bar colour
 * over to the copy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class PercentageBarCell : DataGridViewImageCell
{
    /// <summary>
    /// Created once in the static constructor and returned for every cell, so no per-cell image is
    /// allocated.
    /// </summary>
    private static Image emptyImage;
    /// <summary>
    /// Static, so a single bar colour is shared by every instance.
    /// </summary>
    private static Color customColor;

    static PercentageBarCell()
    {
        emptyImage = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
    }

    public PercentageBarCell()
    {
        base.ValueType = typeof(int);
    }

    protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
    {
        // The value is ignored here; all visible output comes from Paint.
        return emptyImage;
    }

    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
    {
        // Convert.ToInt16 turns null into 0, so null and zero both end as 0; a value outside the
        // Int16 range, such as 40000, throws here.
        if ((Convert.ToInt16(value) == 0) || (value == null))
        {
            value = 0;
        }
        int percentage = Convert.ToInt32(value);
        // No clamping: 45 gives 0.45, while 150 gives 1.5 and -10 gives -0.1.
        float fraction = percentage / 100f;
        Brush backBrush = new SolidBrush(cellStyle.BackColor);
        Brush textBrush = new SolidBrush(cellStyle.ForeColor);
        // Runs before the custom drawing so that the bar and text are painted on top of the
        // background and borders.
        base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentBackground);
        float x = cellBounds.X;
        float y = cellBounds.Y;
        float width = 0f;
        float height;
        Size size = TextRenderer.MeasureText(percentage.ToString() + "%", cellStyle.Font);
        width = size.Width;
        height = TextRenderer.MeasureText(percentage.ToString() + "%", cellStyle.Font).Height;
        // For example, MiddleCenter in a cell at X=100, Width=80 with text 30 px wide gives x =
        // 100 + 40 - 15 = 125. An alignment not listed, such as NotSet, leaves the label at the
        // cell's top-left.
        switch (cellStyle.Alignment)
        {
            case DataGridViewContentAlignment.BottomCenter:
                x = (cellBounds.X + (cellBounds.Width / 2)) - (width / 2f);
                y = (cellBounds.Y + cellBounds.Height) - height;
                break;

            case DataGridViewContentAlignment.BottomLeft:
                x = cellBounds.X;
                y = (cellBounds.Y + cellBounds.Height) - height;
                break;

            case DataGridViewContentAlignment.BottomRight:
                x = (cellBounds.X + cellBounds.Width) - width;
                y = (cellBounds.Y + cellBounds.Height) - height;
                break;

            case DataGridViewContentAlignment.MiddleCenter:
                x = (cellBounds.X + (cellBounds.Width / 2)) - (width / 2f);
                y = (cellBounds.Y + (cellBounds.Height / 2)) - (height / 2f);
                break;

            case DataGridViewContentAlignment.MiddleLeft:
                x = cellBounds.X;
                y = (cellBounds.Y + (cellBounds.Height / 2)) - (height / 2f);
                break;

            case DataGridViewContentAlignment.MiddleRight:
                x = (cellBounds.X + cellBounds.Width) - width;
                y = (cellBounds.Y + (cellBounds.Height / 2)) - (height / 2f);
                break;

            case DataGridViewContentAlignment.TopCenter:
                x = (cellBounds.X + (cellBounds.Width / 2)) - (width / 2f);
                y = cellBounds.Y;
                break;

            case DataGridViewContentAlignment.TopLeft:
                x = cellBounds.X;
                y = cellBounds.Y;
                break;

            case DataGridViewContentAlignment.TopRight:
                x = (cellBounds.X + cellBounds.Width) - width;
                y = cellBounds.Y;
                break;
        }
        // Every non-negative percentage takes this branch and gets a bar; only negative values
        // fall through to the text-only branches.
        if (fraction >= 0.0)
        {
            using (Brush barBrush = new SolidBrush(customColor))
            {
                // The bar starts 2 px inside the cell, and its width is fraction × cell width ×
                // 0.8; for example 50% in a 100 px cell gives 40 px. Its height is the cell height
                // minus 5.
                graphics.FillRectangle(barBrush, cellBounds.X + 2, cellBounds.Y + 2, Convert.ToInt32(fraction * cellBounds.Width * 0.8), cellBounds.Height - 5);
            }
            graphics.DrawString(percentage.ToString() + "%", cellStyle.Font, textBrush, x, y);
        }
        else if (base.DataGridView.CurrentRow.Index == rowIndex)
        {
            using (Brush selectionBrush = new SolidBrush(cellStyle.SelectionForeColor))
            {
                graphics.DrawString(percentage.ToString() + "%", cellStyle.Font, selectionBrush, x, y);
            }
        }
        else
        {
            graphics.DrawString(percentage.ToString() + "%", cellStyle.Font, textBrush, x, y);
        }
        backBrush.Dispose();
        textBrush.Dispose();
    }

    public override object Clone()
    {
        // base.Clone builds the copy; the bar colour is then copied explicitly through
        // SetBarColor.
        PercentageBarCell cell = base.Clone() as PercentageBarCell;
        if (cell != null)
        {
            cell.SetBarColor(this.GetBarColor());
        }
        return cell;
    }
}
