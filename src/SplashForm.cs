using System.Drawing;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// The plain window shown while the main window loads.
/// </summary>
internal sealed class SplashForm : Form
{
    private bool painted;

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
    /// The caller blocks the UI thread while the splash shows, so the splash handles the messages
    /// of its own first paint (for a second at most).
    /// </summary>
    protected override void SetVisibleCore(bool value)
    {
        base.SetVisibleCore(value);
        for (int wait = 0; value && !painted && wait < 100; wait++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        painted = true;
    }
}
