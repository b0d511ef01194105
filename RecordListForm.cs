/*
 * Shows a session's entries in an LCGrid and lets the user update, delete or insert them from
 * toolbar buttons, the keyboard or a row double-click. The session must be set through
 * Session(ListSession) before the form loads, because the Load handler runs ConfigureGrid, which
 * reads it for read-only mode, saved column layout and the BindingSource of entries. Key presses
 * and double-clicks go through PerformClick, so they follow the same path as mouse clicks. Update
 * and delete act on the BindingSource's current row and change that bound DataRow only after the
 * editor reports success. On close, the grid's column layout is saved back to the host settings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using lcdgv;

internal sealed partial class RecordListForm : Form
{
    /// <summary>
    /// Stays null until Session(ListSession) is called; every handler reads it through Session().
    /// </summary>
    private ListSession _session;

    public RecordListForm()
    {
        InitializeComponent();
    }

    public ListSession Session()
    {
        return _session;
    }

    public void Session(ListSession session)
    {
        _session = session;
    }

    // Procedures

    public void ConfigureGrid()
    {
        // When IsReadOnly() is true, the edit, delete and insert buttons and their separators are hidden.
        toolStripEdit.Visible = !Session().IsReadOnly();
        toolStripDelete.Visible = !Session().IsReadOnly();
        toolStripInsert.Visible = !Session().IsReadOnly();
        toolStripSeparatorEdit.Visible = !Session().IsReadOnly();
        toolStripSeparatorDelete.Visible = !Session().IsReadOnly();
        toolStripSeparatorInsert.Visible = !Session().IsReadOnly();

        RefreshTitle();

        // The column names and headers come from StringLookup, so the same key must be used
        // wherever a column is named again, as in toolStripEdit_Click.
        lCGrid.InterlockingSignal = StringLookup.Get(-860822765);
        lCGrid.SetGridSimpleColors();
        lCGrid.dgwMain.RowHeadersVisible = false;
        lCGrid.AddColumn(StringLookup.Get(-860820125), StringLookup.Get(-860820125), true, 300);
        lCGrid.AddColumn(StringLookup.Get(-860820306), StringLookup.Get(-860820306), false, 150);
        lCGrid.AddColumn(StringLookup.Get(-860820146), StringLookup.Get(-860817440), new DataGridViewTextBoxCell(), DataGridViewContentAlignment.TopRight, StringLookup.Get(-860820247), true, 120);
        lCGrid.AddColumn(StringLookup.Get(-860820100), StringLookup.Get(-860817645), true, 60);
        lCGrid.AddColumn(StringLookup.Get(-860820329), StringLookup.Get(-860821066), false, 150);
        lCGrid.AddColumn(StringLookup.Get(-860826071), StringLookup.Get(-860817660), true, 150);
        lCGrid.AddColumn(StringLookup.Get(-860820346), StringLookup.Get(-860820346), false, 150);
        lCGrid.AddColumn(StringLookup.Get(-860820300), StringLookup.Get(-860820300), false, 100);
        lCGrid.AddColumn(StringLookup.Get(-860820260), StringLookup.Get(-860821056), false, 150);
        lCGrid.AddColumn(StringLookup.Get(-860820269), StringLookup.Get(-860817621), new DataGridViewTextBoxCell(), DataGridViewContentAlignment.TopRight, StringLookup.Get(-860817582), false, 120);
        lCGrid.AddColumn(StringLookup.Get(-860820228), StringLookup.Get(-860817595), new DataGridViewTextBoxCell(), DataGridViewContentAlignment.TopRight, StringLookup.Get(-860817582), true, 120);
        lCGrid.AddColumn(StringLookup.Get(-860820179), StringLookup.Get(-860820925), false, 60);
        lCGrid.AddColumn(StringLookup.Get(-860820129), StringLookup.Get(-860817550), false, 60);

        // The cells use the title label's font, which the designer sets to Tahoma 12.
        lCGrid.dgwMain.DefaultCellStyle.Font = lblTitle.Font;

        lCGrid.dgwMain.RowTemplate.Height = 32;

        // These handlers are added here, not in the designer, so each extra call to ConfigureGrid
        // would add another subscription.
        lCGrid.ScrollDataChanged += new EventHandler(LCGrid_ScrollDataChanged);

        lCGrid.dgwMain.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(LCGrid_CellMouseDoubleClick);

        DataHelper.ApplyColumnLayout(lCGrid.dgwMain, Session().GetHost().GetSettings().GetListLayout());

        // RefreshButtons casts this DataSource to BindingSource, so GetEntries() has to return
        // one.
        lCGrid.dgwMain.DataSource = Session().GetEntries();

        RefreshButtons();
    }

    private void LCGrid_ScrollDataChanged(object sender, EventArgs e)
    {
        RefreshButtons();
    }

    private void LCGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // RowIndex -1 is the header row, so a header double-click does not open the editor.
        if (e.RowIndex == -1)
            return;

        toolStripEdit.PerformClick();
    }

    private void RefreshButtons()
    {
        if (lCGrid.dgwMain.DataSource != null)
        {
            // With zero rows, Update and Delete are disabled and their handlers never read a
            // missing Current row; with one or more rows, both are enabled.
            bool b = ((BindingSource)lCGrid.dgwMain.DataSource).Count > 0;
            toolStripDelete.Enabled = b;
            toolStripEdit.Enabled = b;
        }
    }

    private void RefreshTitle()
    {
        // The entry count fills the first placeholder of the looked-up format string.
        lblTitle.Text = string.Format(StringLookup.Get(-860817771), Session().GetEntryCount());
    }

    private void RecordListForm_Load(object sender, EventArgs e)
    {
        ConfigureGrid();
    }

    private void RecordListForm_Shown(object sender, EventArgs e)
    {
        // Handles pending window messages so the form finishes painting right after it is shown.
        Application.DoEvents();
    }

    private void toolStripButtonClose_Click(object sender, EventArgs e)
    {
        toolStripButtonClose_Click();
    }

    private void toolStripButtonClose_Click()
    {
        // When the form is shown modally, setting DialogResult closes it.
        DialogResult = DialogResult.Cancel;
    }

    private void toolStripEdit_Click(object sender, EventArgs e)
    {
        toolStripEdit_Click();
    }

    private void toolStripEdit_Click()
    {
        // Current follows the grid's selected row, so the selected record is the one edited.
        DataRow r = ((DataRowView)Session().GetEntries().Current).Row;

        RecordEditor editor = new RecordEditor(Session().GetHost(), Session().GetRecord());

        // The key column matches the grid's PrimaryGUIDKeyName and must hold a Guid for this cast.
        if (editor.Edit((Guid)r["PCId"]))
        {
            // The editor's two returned values are copied into the bound row, and AcceptChanges
            // then marks the row unchanged.
            r.BeginEdit();
            r[StringLookup.Get(-860820146)] = editor.GetPointDiscount();
            r[StringLookup.Get(-860826071)] = editor.GetOperatorName();
            r.AcceptChanges();
        }
    }

    private void toolStripDelete_Click(object sender, EventArgs e)
    {
        toolStripDelete_Click();
    }

    private void toolStripDelete_Click()
    {
        DataRow r = ((DataRowView)Session().GetEntries().Current).Row;

        RecordEditor editor = new RecordEditor(Session().GetHost(), Session().GetRecord());

        if (editor.Delete((Guid)r["PCId"]))
        {
            // The title is refreshed only after a successful delete, since GetEntryCount()
            // supplies its count.
            r.Delete();
            RefreshTitle();
            return;
        }

        // On failure the row stays in the list and the editor's error is shown through the host.
        Session().GetHost().ShowError(editor.GetError());
    }

    /// <summary>
    /// ToolStripItem.PerformClick does nothing for disabled or hidden buttons, so these keys
    /// respect read-only mode and an empty list.
    /// </summary>
    private void RecordListForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyValue == (int)Keys.Escape)
        {
            toolStripClose.PerformClick();
        }

        if (e.KeyValue == (int)Keys.Enter)
        {
            toolStripEdit.PerformClick();
        }

        if (e.KeyValue == (int)Keys.F1)
        {
            toolStripInsert.PerformClick();
        }

        // Only Shift+Delete deletes; a plain Delete key is ignored here.
        if (e.Shift == true && e.KeyValue == (int)Keys.Delete)
        {
            toolStripDelete.PerformClick();
        }
    }

    private void toolStripInsert_Click(object sender, EventArgs e)
    {
        toolStripInsert_Click();
    }

    private void toolStripInsert_Click()
    {
        RecordCreator creator = new RecordCreator(Session().GetHost(), Session().GetRecord());
        creator.Run();
    }

    private void RecordListForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        // The saved layout is the one ConfigureGrid applies the next time the form loads.
        Session().GetHost().GetSettings().SetListLayout(DataHelper.GetColumnLayout(lCGrid.dgwMain));
    }
}
