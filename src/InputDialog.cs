/*
 * Prompts for a single line of text and exposes it through InputValue. The submit and cancel
 * buttons carry OK and Cancel dialog results, so clicking either closes a modal dialog. Pressing
 * Enter in the text box copies the text, sets OK and closes explicitly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class InputDialog : ComponentFactory.Krypton.Toolkit.KryptonForm
{
    private IContainer components;
    private ComponentFactory.Krypton.Toolkit.KryptonButton krypton_btn_submit;
    private ComponentFactory.Krypton.Toolkit.KryptonButton krypton_btn_cancel;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox _kryptonTextBoxInput;
    /// <summary>
    /// Stays empty when the dialog is cancelled, so callers should check DialogResult before using
    /// it.
    /// </summary>
    public string InputValue = string.Empty;

    public InputDialog()
    {
        this.InitializeComponent();
    }

    private void krypton_btn_submit_Click(object sender, EventArgs e)
    {
        this.InputValue = this._kryptonTextBoxInput.Text;
    }

    private void _kryptonTextBoxInput_KeyPress(object sender, KeyPressEventArgs e)
    {
        // '\r' is the character a KeyPress reports for Enter; the copy happens before Close so the
        // value is ready when ShowDialog returns.
        if (e.KeyChar == '\r')
        {
            this.InputValue = this._kryptonTextBoxInput.Text;
            base.DialogResult = DialogResult.OK;
            base.Close();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(InputDialog));
        this.krypton_btn_cancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        this.krypton_btn_submit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        this._kryptonTextBoxInput = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
        this.SuspendLayout();
        this.krypton_btn_cancel.DialogResult = DialogResult.Cancel;
        resources.ApplyResources(this.krypton_btn_cancel, StringDecryptor.DecodeString(-1377856394));
        this.krypton_btn_cancel.Name = StringDecryptor.DecodeString(-1377856394);
        this.krypton_btn_cancel.StateNormal.Content.LongText.Color1 = Color.FromArgb(192, 0, 0);
        this.krypton_btn_cancel.StateNormal.Content.LongText.Color2 = Color.FromArgb(192, 0, 0);
        this.krypton_btn_cancel.StateNormal.Content.ShortText.Color1 = Color.FromArgb(192, 0, 0);
        this.krypton_btn_cancel.StateNormal.Content.ShortText.Color2 = Color.FromArgb(192, 0, 0);
        this.krypton_btn_cancel.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377856391));
        this.krypton_btn_submit.DialogResult = DialogResult.OK;
        resources.ApplyResources(this.krypton_btn_submit, StringDecryptor.DecodeString(-1377856420));
        this.krypton_btn_submit.Name = StringDecryptor.DecodeString(-1377856420);
        this.krypton_btn_submit.StateCommon.Content.LongText.Color1 = Color.Navy;
        this.krypton_btn_submit.StateCommon.Content.LongText.Color2 = Color.Navy;
        this.krypton_btn_submit.StateCommon.Content.ShortText.Color1 = Color.Navy;
        this.krypton_btn_submit.StateCommon.Content.ShortText.Color2 = Color.Navy;
        this.krypton_btn_submit.StateNormal.Content.LongText.Color1 = Color.Navy;
        this.krypton_btn_submit.StateNormal.Content.LongText.Color2 = Color.Navy;
        this.krypton_btn_submit.StateNormal.Content.ShortText.Color1 = Color.FromArgb(0, 192, 0);
        this.krypton_btn_submit.StateNormal.Content.ShortText.Color2 = Color.FromArgb(0, 192, 0);
        this.krypton_btn_submit.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377856448));
        this.krypton_btn_submit.Click += new EventHandler(this.krypton_btn_submit_Click);
        resources.ApplyResources(this._kryptonTextBoxInput, StringDecryptor.DecodeString(-1377856072));
        this._kryptonTextBoxInput.Name = StringDecryptor.DecodeString(-1377856072);
        this._kryptonTextBoxInput.Tag = LocalizedResources.GetEmptyText();
        this._kryptonTextBoxInput.KeyPress += new KeyPressEventHandler(this._kryptonTextBoxInput_KeyPress);
        resources.ApplyResources(this, StringDecryptor.DecodeString(-1377859988));
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.White;
        this.CancelButton = this.krypton_btn_cancel;
        this.Controls.Add(this._kryptonTextBoxInput);
        this.Controls.Add(this.krypton_btn_submit);
        this.Controls.Add(this.krypton_btn_cancel);
        this.ForeColor = Color.Navy;
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecryptor.DecodeString(-1377856083);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
