using System.Drawing;

/// <summary>
/// The bar colour, shared by every cell and row of the column.
/// </summary>
internal sealed partial class PercentageBarCell
{
    public Color GetBarColor()
    {
        return customColor;
    }

    public void SetBarColor(Color barColor)
    {
        customColor = barColor;
    }

    public void SetBarColor(int rowIndex, Color barColor)
    {
        customColor = barColor;
    }
}
