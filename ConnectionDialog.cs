using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks one question: the options' address is the prompt and their path the hint, and the typed
/// answer becomes the options' title on OK.
/// </summary>
internal sealed class ConnectionDialog : Form
{
    private readonly Label promptLabel = new Label { Location = new Point(12, 12), Size = new Size(360, 20) };
    private readonly TextBox answerTextBox = new TextBox { Location = new Point(12, 36), Size = new Size(360, 20) };
    private readonly Label hintLabel = new Label { Location = new Point(12, 60), Size = new Size(360, 20), ForeColor = Color.Gray };
    private readonly Button okButton = new Button { Text = "Aceptar", Location = new Point(216, 88) };
    private readonly Button cancelButton = new Button { Text = "Cancelar", Location = new Point(297, 88), DialogResult = DialogResult.Cancel };
    private ConnectionOptions options;

    public ConnectionDialog()
    {
        ClientSize = new Size(384, 122);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Controls.AddRange(new Control[] { promptLabel, answerTextBox, hintLabel, okButton, cancelButton });
        AcceptButton = okButton;
        CancelButton = cancelButton;
        okButton.Click += OkButton_Click;
    }

    public void SetOptions(ConnectionOptions value)
    {
        options = value;
        Text = Application.ProductName;
        promptLabel.Text = options.GetAddress();
        hintLabel.Text = options.GetPath();
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        options.SetTitle(answerTextBox.Text);
        DialogResult = DialogResult.OK;
    }
}
