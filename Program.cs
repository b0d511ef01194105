using System;
using System.IO;
using System.Windows.Forms;

internal static class Program
{
    /// <summary>
    /// Starts the main window. The data folder is the first argument, or Catalog in the user's
    /// local application data.
    /// </summary>
    [STAThread]
    private static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        string dataFolder = args.Length > 0 ? args[0] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Catalog");
        ApplicationContext context = new ApplicationContext(new MainForm(new AppContext2(dataFolder)));
        // Mono's loop waits for the main form's window to go, and a form closed in its Load has none.
        context.MainForm.Disposed += delegate { context.MainForm = null; Application.ExitThread(); };
        Application.Run(context);
    }
}
