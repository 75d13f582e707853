/*
 * Provides a credentials window with user name and password boxes, a close button and a support
 * link. The constructor only builds the controls, and Dispose releases the designer container
 * before the base form cleanup.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class CredentialsForm : ComponentFactory.Krypton.Toolkit.KryptonForm
{
    private IContainer components;
    private ComponentFactory.Krypton.Toolkit.KryptonButton _kryptonButtonClose;
    private LinkLabel _linkLabelPlagiarismFinderSupport;
    private System.Windows.Forms.Label _labelUserName;
    private TextBox _textBoxUserName;
    private TextBox _textBoxPassword;
    private System.Windows.Forms.Label _labelPassword;

    public CredentialsForm()
    {
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
