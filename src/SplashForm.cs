using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The plain window shown while the main window loads.
/// </summary>
internal sealed class SplashForm : Form
{
    public SplashForm()
    {
        FormBorderStyle = FormBorderStyle.None;
        StartPosition = FormStartPosition.CenterScreen;
        ClientSize = new Size(420, 180);
        BackColor = Color.FromArgb(48, 47, 47);
        ShowInTaskbar = false;
        Controls.Add(new Label
        {
            Dock = DockStyle.Fill,
            Font = new Font(FontFamily.GenericSansSerif, 16f),
            ForeColor = Color.White,
            Text = Application.ProductName + "\n\nLoading...",
            TextAlign = ContentAlignment.MiddleCenter
        });
    }

    /// <summary>
    /// The caller blocks the UI thread while the splash shows, so it paints itself at once.
    /// </summary>
    protected override void SetVisibleCore(bool value)
    {
        base.SetVisibleCore(value);
        if (value)
        {
            Refresh();
        }
    }
}
