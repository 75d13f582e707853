using System;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class CredentialsForm
{
    private void InitializeComponent()
    {
        this._labelUserName = new System.Windows.Forms.Label();
        this._textBoxUserName = new TextBox();
        this._labelPassword = new System.Windows.Forms.Label();
        this._textBoxPassword = new TextBox();
        this._linkLabelPlagiarismFinderSupport = new LinkLabel();
        this._kryptonButtonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        this.SuspendLayout();
        this._labelUserName.AutoSize = true;
        this._labelUserName.Location = new Point(12, 18);
        this._labelUserName.Text = "User name:";
        this._textBoxUserName.Location = new Point(110, 15);
        this._textBoxUserName.Size = new Size(210, 20);
        this._labelPassword.AutoSize = true;
        this._labelPassword.Location = new Point(12, 50);
        this._labelPassword.Text = "Password:";
        this._textBoxPassword.Location = new Point(110, 47);
        this._textBoxPassword.Size = new Size(210, 20);
        this._textBoxPassword.UseSystemPasswordChar = true;
        this._linkLabelPlagiarismFinderSupport.AutoSize = true;
        this._linkLabelPlagiarismFinderSupport.Location = new Point(12, 88);
        this._linkLabelPlagiarismFinderSupport.Text = "Ask support for your credentials";
        this._kryptonButtonClose.Location = new Point(230, 80);
        this._kryptonButtonClose.Size = new Size(90, 28);
        this._kryptonButtonClose.Values.Text = "Close";
        this._kryptonButtonClose.Click += new EventHandler(this._kryptonButtonClose_Click);
        this.ClientSize = new Size(334, 120);
        this.Controls.Add(this._labelUserName);
        this.Controls.Add(this._textBoxUserName);
        this.Controls.Add(this._labelPassword);
        this.Controls.Add(this._textBoxPassword);
        this.Controls.Add(this._linkLabelPlagiarismFinderSupport);
        this.Controls.Add(this._kryptonButtonClose);
        this.CancelButton = this._kryptonButtonClose;
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Credentials";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void _kryptonButtonClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }
}
