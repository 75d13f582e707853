using System.ComponentModel;
using System.Windows.Forms;

internal sealed partial class AboutForm : Form
{
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel;
    private PictureBox logoPictureBox;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel labelProductName;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel labelVersion;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCopyright;
    private TextBox textBoxDescription;
    private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCompanyName;
    private LinkLabel linkLabelSupport;

    public AboutForm()
    {
        // InitializeComponent must run first because it creates the labels and text box assigned
        // below; assigning before it would dereference null fields.
        this.InitializeComponent();
        this.Text = string.Format(StringDecryptor.DecodeString(-1377860400), GetAssemblyTitle());
        this.labelProductName.Text = GetAssemblyProduct();
        this.labelVersion.Text = string.Format(StringDecryptor.DecodeString(-1377860416), GetAssemblyVersion());
        this.labelCopyright.Text = GetAssemblyCopyright();
        this.labelCompanyName.Text = GetAssemblyCompany();
        this.textBoxDescription.Text = GetAssemblyDescription();
    }

    protected override void Dispose(bool disposing)
    {
        // components stays null when the designer added no container-based components, hence the
        // check before disposing it.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
