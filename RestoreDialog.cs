/*
 * A fixed-size modal dialog takes an archive path, typed or picked with the browse button, and
 * hands it to the Workspace importer when OK is pressed. The caller must set Workspace before OK
 * is clicked, because the handler uses it without a check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Imports the record from a legacy archive: the user picks the archive, and OK loads it and
/// imports it, closing only when both steps succeed.
/// </summary>
internal sealed class RestoreDialog : Form
{
    private readonly TextBox archiveTextBox = new TextBox { Location = new Point(12, 12), Size = new Size(280, 20) };
    private readonly Button browseButton = new Button { Text = "...", Location = new Point(298, 10), Size = new Size(74, 23) };
    private readonly Button okButton = new Button { Text = "Aceptar", Location = new Point(216, 44) };
    /// <summary>
    /// Only Cancel carries a DialogResult; OK sets its own after the import, so a failure leaves
    /// the dialog open.
    /// </summary>
    private readonly Button cancelButton = new Button { Text = "Cancelar", Location = new Point(297, 44), DialogResult = DialogResult.Cancel };

    public RestoreDialog()
    {
        ClientSize = new Size(384, 78);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = Application.ProductName;
        Controls.AddRange(new Control[] { archiveTextBox, browseButton, okButton, cancelButton });
        CancelButton = cancelButton;
        browseButton.Click += BrowseButton_Click;
        okButton.Click += OkButton_Click;
    }

    public SqlCeImporter Workspace { get; set; }

    private void BrowseButton_Click(object sender, EventArgs e)
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            // The picker refuses a file that doesn't exist, but a path typed into the box is
            // passed on unchecked.
            dialog.CheckFileExists = true;
            if (dialog.ShowDialog() == DialogResult.OK)
                archiveTextBox.Text = dialog.FileName;
        }
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        Workspace.SetSourceName(archiveTextBox.Text);
        // Short-circuit order: the import runs only after the load succeeds, and either failure
        // shows the importer's last error.
        if (!Workspace.DownloadAndLoad() || !Workspace.ImportRecord())
        {
            Workspace.GetContext().ShowError(Workspace.GetLastError());
            return;
        }
        DialogResult = DialogResult.OK;
    }
}
