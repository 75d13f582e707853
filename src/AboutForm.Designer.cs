using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

internal sealed partial class AboutForm
{
    private void InitializeComponent()
    {
        this.tableLayoutPanel = new TableLayoutPanel();
        this.logoPictureBox = new PictureBox();
        this.labelProductName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        this.labelVersion = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        this.labelCopyright = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        this.labelCompanyName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        this.linkLabelSupport = new LinkLabel();
        this.textBoxDescription = new TextBox();
        this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        this.tableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        this.tableLayoutPanel.ColumnCount = 2;
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel.RowCount = 7;
        for (int row = 0; row < 5; row++)
        {
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
        }
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
        this.tableLayoutPanel.Dock = DockStyle.Fill;
        this.tableLayoutPanel.Padding = new Padding(9);
        this.tableLayoutPanel.Controls.Add(this.logoPictureBox, 0, 0);
        this.tableLayoutPanel.SetRowSpan(this.logoPictureBox, 7);
        this.tableLayoutPanel.Controls.Add(this.labelProductName, 1, 0);
        this.tableLayoutPanel.Controls.Add(this.labelVersion, 1, 1);
        this.tableLayoutPanel.Controls.Add(this.labelCopyright, 1, 2);
        this.tableLayoutPanel.Controls.Add(this.labelCompanyName, 1, 3);
        this.tableLayoutPanel.Controls.Add(this.linkLabelSupport, 1, 4);
        this.tableLayoutPanel.Controls.Add(this.textBoxDescription, 1, 5);
        this.tableLayoutPanel.Controls.Add(this.okButton, 1, 6);
        this.logoPictureBox.Dock = DockStyle.Fill;
        this.logoPictureBox.BackColor = Color.FromArgb(48, 47, 47);
        this.linkLabelSupport.AutoSize = true;
        this.linkLabelSupport.Text = "Support";
        this.textBoxDescription.Dock = DockStyle.Fill;
        this.textBoxDescription.Multiline = true;
        this.textBoxDescription.ReadOnly = true;
        this.textBoxDescription.ScrollBars = ScrollBars.Vertical;
        this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.okButton.Size = new Size(90, 28);
        this.okButton.Values.Text = "OK";
        this.okButton.Click += new EventHandler(this.okButton_Click);
        this.ClientSize = new Size(440, 260);
        this.Controls.Add(this.tableLayoutPanel);
        this.CancelButton = this.okButton;
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private static string GetAssemblyTitle()
    {
        var title = GetAttribute<AssemblyTitleAttribute>();
        return title != null && title.Title.Length > 0 ? title.Title : System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
    }

    private static string GetAssemblyVersion()
    {
        return Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }

    private static string GetAssemblyDescription()
    {
        var description = GetAttribute<AssemblyDescriptionAttribute>();
        return description == null ? string.Empty : description.Description;
    }

    private static string GetAssemblyProduct()
    {
        var product = GetAttribute<AssemblyProductAttribute>();
        return product == null ? string.Empty : product.Product;
    }

    private static string GetAssemblyCopyright()
    {
        var copyright = GetAttribute<AssemblyCopyrightAttribute>();
        return copyright == null ? string.Empty : copyright.Copyright;
    }

    private static string GetAssemblyCompany()
    {
        var company = GetAttribute<AssemblyCompanyAttribute>();
        return company == null ? string.Empty : company.Company;
    }

    private static T GetAttribute<T>() where T : Attribute
    {
        return (T)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
    }
}
