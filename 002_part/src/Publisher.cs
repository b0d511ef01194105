using System.Windows.Forms;

/// <summary>Shows the record browser (RecordBrowserForm) on the context it is given.</summary>
internal sealed class Publisher
{
    private readonly AppContext2 host;
    private readonly RowDuplicator record;
    private AppContext context;

    public Publisher(AppContext2 host, RowDuplicator record)
    {
        this.host = host;
        this.record = record;
    }

    public void anx(AppContext value)
    {
        context = value;
    }

    public AppContext axx()
    {
        return context;
    }

    public void ayb()
    {
        using (RecordBrowserForm form = new RecordBrowserForm())
        {
            form.SetContext(context);
            form.ShowDialog();
        }
    }
}
