using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The program's host, handed to every part: its folders, help file, title, version, settings,
/// message boxes and status line.
/// </summary>
internal sealed class AppContext2
{
    private readonly string dataFolder;
    private readonly string workFolder;
    private readonly string helpFile;
    private GridLayoutStore settings;
    private Form statusForm;

    /// <summary>
    /// The work folder is dataFolder/work and ends with a separator, because file names are
    /// appended to it directly.
    /// </summary>
    public AppContext2(string dataFolder)
    {
        this.dataFolder = dataFolder;
        this.workFolder = Path.Combine(dataFolder, "work") + Path.DirectorySeparatorChar;
        this.helpFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Help", "descargarPCIM.html");
    }

    public string GetDataFolder()
    {
        return dataFolder;
    }

    public string GetWorkFolder()
    {
        return workFolder;
    }

    public string GetHelpFile()
    {
        return helpFile;
    }

    public string GetVersion()
    {
        return Application.ProductVersion;
    }

    public string GetProductName()
    {
        return Application.ProductName;
    }

    /// <summary>
    /// Makes the folder when it is missing; false, after saying why, when it can't.
    /// </summary>
    public bool CreateFolder(string folder)
    {
        try
        {
            Directory.CreateDirectory(folder);
            return true;
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Starts the session in the program's folder, where relative paths such as the help page
    /// resolve.
    /// </summary>
    public void EnterProgramFolder()
    {
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
    }

    public GridLayoutStore GetSettings()
    {
        if (settings == null)
            settings = new GridLayoutStore(this);
        return settings;
    }

    /// <summary>A message box; it ends the status line first, as do the other message boxes.</summary>
    public void ShowMessage(string text)
    {
        ClearStatus();
        MessageBox.Show(text, GetProductName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        ClearStatus();
        return MessageBox.Show(text, caption, buttons, icon);
    }

    /// <summary>
    /// Modal shows a message box; otherwise the text goes to the status line, a small window
    /// that stays up until ClearStatus().
    /// </summary>
    public void ShowMessage(string text, bool modal)
    {
        if (modal)
        {
            ShowMessage(text);
            return;
        }
        if (statusForm == null)
        {
            statusForm = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen, Size = new Size(360, 40), TopMost = true };
            statusForm.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            statusForm.Show();
        }
        statusForm.Controls[0].Text = text;
        statusForm.Refresh();
    }

    /// <summary>Clears the status line.</summary>
    public void ClearStatus()
    {
        if (statusForm == null)
            return;
        statusForm.Dispose();
        statusForm = null;
    }

    public void ShowError(string text)
    {
        ClearStatus();
        MessageBox.Show(text, GetProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
