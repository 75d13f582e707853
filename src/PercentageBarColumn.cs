/*
 * Provides a grid column whose template is a PercentageBarCell. The constructor installs that
 * template and then applies DefaultBarColor. The CellTemplate setter rejects any non-null cell not
 * assignable to PercentageBarCell. SetBarColor updates the template, then the cell of this column
 * in each existing row, then invalidates the column so it repaints.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

public sealed class PercentageBarColumn : DataGridViewImageColumn
{
    /// <summary>
    /// Read only in the constructor, so changing it affects columns created afterwards.
    /// </summary>
    public static Color DefaultBarColor = Color.LimeGreen;

    public PercentageBarColumn()
    {
        // Must precede SetBarColor, which throws InvalidOperationException when there is no
        // template.
        this.CellTemplate = new PercentageBarCell();
        this.SetBarColor(DefaultBarColor);
    }

    public override DataGridViewCell CellTemplate
    {
        get {return base.CellTemplate;
        }
        set
        {
            if ((value != null) && !typeof(PercentageBarCell).IsAssignableFrom(value.GetType()))
            {
                throw new InvalidCastException("Value provided for CellTemplate must be of type PDFCommon.PDFReport.CustomDGVCell or derive from it.");
            }
            base.CellTemplate = value;
        }
    }

    public Color GetBarColor()
    {
        if (this.GetCellTemplate() == null)
        {
            throw new InvalidOperationException("The Column has no template");
        }
        return this.GetCellTemplate().GetBarColor();
    }

    public void SetBarColor(Color barColor)
    {
        if (this.GetCellTemplate() == null)
        {
            throw new InvalidOperationException("The Column has no template");
        }
        this.GetCellTemplate().SetBarColor(barColor);
        if (base.DataGridView != null)
        {
            DataGridViewRowCollection rows = base.DataGridView.Rows;
            int count = rows.Count;
            for (int i = 0; i < count; i++)
            {
                // SharedRow reads each row without unsharing it, so recolouring does not force a
                // copy of every row.
                DataGridViewRow row = rows.SharedRow(i);
                PercentageBarCell cell = row.Cells[base.Index] as PercentageBarCell;
                if (cell != null)
                {
                    cell.SetBarColor(i, barColor);
                }
            }
            // Repaints only this column so the new colour shows at once.
            base.DataGridView.InvalidateColumn(base.Index);
        }
    }

    private PercentageBarCell GetCellTemplate()
    {
        return (PercentageBarCell)base.CellTemplate;
    }
}
