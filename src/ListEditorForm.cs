/*
 * A modal dialog that edits a list of strings as the lines of a multiline text box. The
 * constructor fills the box by joining the given list with new lines. The OK and Cancel buttons
 * close the form through their DialogResult values, with no click handlers. After OK the caller
 * reads Items, which builds a fresh list from the box on each read. The list passed in is only
 * read, never changed by the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// Edits a list of strings, one a line. OK keeps the edit, Cancel drops it.
/// </summary>
public sealed class ListEditorForm : KryptonForm
{
    /// <summary>
    /// The one control kept as a field, because Items reads it after the constructor has returned.
    /// </summary>
    private readonly KryptonTextBox _itemsTextBox = new KryptonTextBox();

    public ListEditorForm(List<string> items)
    {
        var hintLabel = new KryptonLabel();
        var okButton = new KryptonButton();
        var cancelButton = new KryptonButton();
        SuspendLayout();
        hintLabel.Location = new Point(12, 9);
        hintLabel.Values.Text = "Pages at these addresses are left out of the check, one address a line:";
        // Lets Enter start a new line in the box.
        _itemsTextBox.AcceptsReturn = true;
        _itemsTextBox.Multiline = true;
        _itemsTextBox.ScrollBars = ScrollBars.Vertical;
        _itemsTextBox.Location = new Point(12, 34);
        _itemsTextBox.Size = new Size(436, 210);
        // An empty list gives an empty box.
        _itemsTextBox.Text = string.Join(Environment.NewLine, items);
        // With DialogResult set, a click closes the modal form with that result, so no Click
        // handler is needed.
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(262, 254);
        okButton.Size = new Size(90, 28);
        okButton.Values.Text = "OK";
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(358, 254);
        cancelButton.Size = new Size(90, 28);
        cancelButton.Values.Text = "Cancel";
        ClientSize = new Size(460, 294);
        Controls.AddRange(new Control[] { hintLabel, _itemsTextBox, okButton, cancelButton });
        // Escape clicks Cancel, which drops the edit.
        CancelButton = cancelButton;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Ignored addresses";
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// The lines of the editor, trimmed, without empty ones.
    /// </summary>
    public List<string> Items
    {
        get
        {
            // Each read splits the current text again. For example, lines "  a ", "" and "b" give
            // ["a", "b"]; duplicates are kept.
            return _itemsTextBox.Lines.Select(line => line.Trim()).Where(line => line.Length > 0).ToList();
        }
    }
}
