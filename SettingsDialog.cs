/*
 * Edits a ConnectionSettings profile in a small modal dialog: SetProfile fills the form from the
 * profile, and the OK handler writes the text back, stamps the time and saves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits a catalog's display name and description. OK saves the profile; an empty name is
/// refused with the profile's validation message and the dialog stays open.
/// </summary>
internal sealed class SettingsDialog : Form
{
    private readonly TextBox nameTextBox = new TextBox { Location = new Point(12, 32), Size = new Size(360, 20) };
    private readonly TextBox descriptionTextBox = new TextBox { Location = new Point(12, 80), Size = new Size(360, 60), Multiline = true };
    /// <summary>
    /// OK has no DialogResult of its own, so a click never closes the dialog by itself;
    /// OkButton_Click closes it by setting DialogResult after SaveToXml succeeds.
    /// </summary>
    private readonly Button okButton = new Button { Text = "Aceptar", Location = new Point(216, 152) };
    private readonly Button cancelButton = new Button { Text = "Cancelar", Location = new Point(297, 152), DialogResult = DialogResult.Cancel };
    private ConnectionSettings profile;

    public SettingsDialog()
    {
        ClientSize = new Size(384, 186);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Controls.AddRange(new Control[] { new Label { Text = "Nombre", Location = new Point(12, 12) }, nameTextBox, new Label { Text = "Descripción", Location = new Point(12, 60) }, descriptionTextBox, okButton, cancelButton });
        // Escape triggers Cancel, whose DialogResult.Cancel closes the dialog directly without
        // touching the profile.
        CancelButton = cancelButton;
        okButton.Click += OkButton_Click;
    }

    /// <summary>
    /// Must be called before OK can be clicked, since OkButton_Click uses profile without checking
    /// it.
    /// </summary>
    public void SetProfile(ConnectionSettings value)
    {
        profile = value;
        Text = profile.GetTitle();
        nameTextBox.Text = profile.GetDisplayName();
        descriptionTextBox.Text = profile.GetDescription();
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        // The profile is changed before saving, so after a failed SaveToXml it still holds the new
        // name, description and time while the dialog stays open.
        profile.SetDisplayName(nameTextBox.Text);
        profile.SetDescription(descriptionTextBox.Text);
        profile.SetLastModified(DateTime.Now);
        if (!profile.SaveToXml())
        {
            profile.GetHost().ShowError(profile.GetValidationMessage());
            return;
        }
        DialogResult = DialogResult.OK;
    }
}
