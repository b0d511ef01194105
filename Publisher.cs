using System.Windows.Forms;

/// <summary>Shows the record browser (RecordBrowserForm) on the context it is given.</summary>
internal sealed class Publisher
{
    private AppContext context;

    /// <summary>The host and record reach the browser through the context that SetContext() gives.</summary>
    public Publisher(AppContext2 host, RowDuplicator record)
    {
    }

    public void SetContext(AppContext value)
    {
        context = value;
    }

    public AppContext GetContext()
    {
        return context;
    }

    public void ShowBrowser()
    {
        using (RecordBrowserForm form = new RecordBrowserForm())
        {
            form.SetContext(context);
            form.ShowDialog();
        }
    }
}
