/*
 * Lists catalog rows from a PageManager's PageBindings in a grid and runs the download, select,
 * edit, delete and help actions from a bottom tool strip. SetDataContext must be called before the
 * form loads, because the Load handler binds the grid to PageBindings and every action reads the
 * context. Each action that changes the list calls LoadPages on the context and then
 * altaBajaDeBotoneshabilitada, so the Select and Delete buttons follow the current row count.
 * Download builds a new catalog with DatabaseBuilder and then runs the select path on whatever row
 * is current after the reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

internal sealed class MainForm2 : Form
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolStrip mnuVertical;
    /// <summary>
    /// Grid whose inner DataGridView, dgwMain, is configured and bound in showGrid.
    /// </summary>
    private lcdgv.LCGrid MainGrid;
    private System.Windows.Forms.ToolStripButton cmdDownload;
    private System.Windows.Forms.ToolStripButton cmdSelect;
    private System.Windows.Forms.ToolStripButton cmdDelete;
    private System.Windows.Forms.Panel pnlTitle;
    private System.Windows.Forms.Label lblTitle;
    /// <summary>
    /// Holds the two row-header images: index 0 for rows whose currentPCIM is true and index 1 for
    /// the rest.
    /// </summary>
    private System.Windows.Forms.ImageList arrowImages;
    private System.Windows.Forms.ToolStripLabel lnkHelp;
    private System.Windows.Forms.ToolStripButton cmdEdit;
    //Constructors

    //'''<summary>
    //'''Método para construir los objetos
    //'''</summary>
    public MainForm2()
    {
        this.InitializeComponent();
    }

    //Properties

    private PageManager _dataContext;

    /// <summary>
    /// Returns null until SetDataContext has been called.
    /// </summary>
    public PageManager GetDataContext()
    {
        return this._dataContext;
    }

    public void SetDataContext(PageManager dataContext)
    {
        this._dataContext = dataContext;
    }

    //Methods

    //'''<summary>
    //'''Maneja el evento click para el botón Descargar
    //'''</summary>
    //'''<param name="sender">Quien llama</param>
    //'''<param name="e">Argumentos del evento</param>
    private void cmdDownload_Click(object sender, EventArgs e)
    {
        this.downloadPCIM();
    }

    //'''<summary>
    //'''Descargamos un PCIM
    //'''</summary>
    private void downloadPCIM()
    {
        this.Cursor = Cursors.WaitCursor;
        // DatabaseBuilder takes the host from the data context; on success its GetDatabasePath
        // returns the new base name that is loaded below.
        var lcPCIMDownload = new DatabaseBuilder(this.GetDataContext().GetHost());
        if (!lcPCIMDownload.Build())
        {
            // The cursor is restored before the error is shown, so the wait cursor does not stay
            // up behind the error.
            this.Cursor = Cursors.Default;
            this.GetDataContext().GetHost().ShowError(string.Format("No se pudo descargar el PCIM. {0}", lcPCIMDownload.GetErrorMessage()));
            return;
        }

        this.GetDataContext().LoadPages(lcPCIMDownload.GetDatabasePath());
        this.altaBajaDeBotoneshabilitada();
        this.Cursor = Cursors.Default;
        // Runs the select steps on the row that is current after LoadPages, not necessarily the
        // newly built catalog.
        this.cmdSelect_Click();
    }

    //'''<summary>
    //'''Damos de alta o de baja los botones Seleccionar y Eliminar dependiendo
    //'''de si hay filas en el grid
    //'''</summary>
    private void altaBajaDeBotoneshabilitada()
    {
        // With zero rows both buttons are disabled; Download and Edit are not touched here and
        // stay as they were.
        bool lcStatus = this.GetDataContext().PageBindings().Count > 0;
        this.cmdSelect.Enabled = lcStatus;
        this.cmdDelete.Enabled = lcStatus;
    }

    //'''<summary>
    //'''Maneja el evento Load del formulario
    //'''</summary>
    //'''<param name="sender">Quien llama</param>
    //'''<param name="e">Argumentos del evento</param>
    private void MainForm2_Load(object sender, EventArgs e)
    {
        this.showGrid();
    }

    //'''<summary>
    //'''Maneja el evento click para el botón Seleccionar
    //'''</summary>
    //'''<param name="sender">Quien llama</param>
    //'''<param name="e">Argumentos del evento</param>
    private void cmdSelect_Click(object sender, EventArgs e)
    {
        this.cmdSelect_Click();
    }

    //'''<summary>
    //'''Seleccionar un catálogo PCIM
    //'''</summary>
    private void cmdSelect_Click()
    {
        this.Cursor = Cursors.WaitCursor;
        // The current item must be a DataRowView; its "pcim" column gives the catalog name used by
        // the steps below.
        string lcPCIM = ((DataRowView)this.GetDataContext().PageBindings().Current).Row["pcim"].ToString();
        var lcPCIM_Select = new RowDuplicator(this.GetDataContext().GetHost(), lcPCIM);
        lcPCIM_Select.EditRecord();
        // Host settings are saved after EditRecord and before the pages are reloaded with the same
        // name.
        this.GetDataContext().GetHost().GetSettings().Save();
        this.GetDataContext().LoadPages(lcPCIM);
        this.altaBajaDeBotoneshabilitada();
        this.Cursor = Cursors.Default;
    }

    //'''<summary>
    //'''Maneja el evento click para el botón Ayuda
    //'''</summary>
    //'''<param name="sender">Quien llama</param>
    //'''<param name="e">Argumentos del evento</param>
    private void cmdHelp_Click(object sender, EventArgs e)
    {
        this.mostrarAyuda();
    }

    //'''<summary>
    //'''Mostramos la ayuda Html.
    //'''</summary>
    private void mostrarAyuda()
    {
        var lcStartInfo = new ProcessStartInfo();
        lcStartInfo.UseShellExecute = true;
        // With UseShellExecute the relative path is resolved against the current working directory
        // and the file opens with its associated program.
        lcStartInfo.FileName = @"Resources\Help\descargarPCIM.html";
        Process.Start(lcStartInfo);
    }

    //'''<summary>
    //'''Maneja el evento click para el botón Editar
    //'''</summary>
    //'''<param name="sender">Quien llama</param>
    //'''<param name="e">Argumentos del evento</param>
    private void cmdEdit_Click(object sender, EventArgs e)
    {
        this.editPCIM();
    }

    //'''<summary>
    //'''Editar un catálogo PCIM.
    //'''Si existe algún catálogo en el grid, se proyecta en pantalla
    //'''</summary>
    private void editPCIM()
    {
        this.Cursor = Cursors.WaitCursor;
        string lcPCIM = string.Empty;
        string lcFriendlyName = string.Empty;
        // With no rows both values stay empty strings and the editor is opened with an empty
        // source name and display text.
        if (this.GetDataContext().PageBindings().Count > 0)
        {
            lcPCIM = ((DataRowView)this.GetDataContext().PageBindings().Current).Row["pcim"].ToString();
            lcFriendlyName = ((DataRowView)this.GetDataContext().PageBindings().Current).Row["friendlyname"].ToString();
        }

        var lcEdit = new RecordEditor2(this.GetDataContext().GetHost());
        lcEdit.SetMode(RecordMode.Edit); //modificar
        lcEdit.SetSourceName(lcPCIM);
        lcEdit.SetSourceDisplay(lcFriendlyName);
        // The editor is opened in Edit mode, but pages are reloaded only if the dialog returns
        // true and the editor then reports New mode. GetSourceName supplies the name to load.
        if (lcEdit.ShowSetup() && lcEdit.GetMode() == RecordMode.New)
        {
            this.GetDataContext().LoadPages(lcEdit.GetSourceName());
            this.altaBajaDeBotoneshabilitada();
        }

        this.Cursor = Cursors.Default;
    }

    //'''<summary>
    //'''Construimos el grid
    //'''</summary>
    private void showGrid()
    {
        this.MainGrid.InterlockingSignal = "YOUR_INTERLOCKING_SIGNAL";
        this.MainGrid.SetGridSimpleColors();
        this.MainGrid.AllowSearch = false;
        this.MainGrid.VisibleFullTextButton = false;
        this.MainGrid.AddColumn("friendlyname", "Nombre", true, 150);
        this.MainGrid.AddColumn("pcim", "PCIM", true, 150);
        this.MainGrid.AddColumn("description", "Descripción", true, 250);
        this.MainGrid.dgwMain.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.MainGrid.dgwMain.DefaultCellStyle.Font = this.mnuVertical.Font;
        this.MainGrid.dgwMain.RowTemplate.Height = 32;
        this.MainGrid.dgwMain.BackgroundColor = Color.White;
        this.MainGrid.dgwMain.BorderStyle = BorderStyle.None;
        this.MainGrid.dgwMain.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        this.MainGrid.dgwMain.RowHeadersWidth = 29;
        this.MainGrid.dgwMain.RowHeadersDefaultCellStyle = this.MainGrid.dgwMain.DefaultCellStyle;
        this.MainGrid.dgwMain.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        this.MainGrid.dgwMain.CellBorderStyle = DataGridViewCellBorderStyle.None;
        // Both SelectRow overloads end in cmdSelect.PerformClick, which does nothing while the
        // button is disabled, so double-click and Enter are ignored when the grid has no rows.
        this.MainGrid.dgwMain.CellMouseDoubleClick += this.SelectRow;
        this.MainGrid.dgwMain.KeyPress += this.SelectRow;
        this.MainGrid.dgwMain.CellPainting += this.dgwPaint;
        // The binding is set after the columns and handlers, then the buttons are refreshed to
        // match the bound row count.
        this.MainGrid.dgwMain.DataSource = this.GetDataContext().PageBindings();
        this.altaBajaDeBotoneshabilitada();
    }

    //'''<summary>
    //'''Dibuja en la cabecera de fila la imagen que indica si el catálogo es el actual
    //'''</summary>
    //'''<param name="sender">Quien envía</param>
    //'''<param name="e">Argumentos del evento</param>
    private void dgwPaint(object sender, DataGridViewCellPaintingEventArgs e)
    {
        // Only row-header cells pass: a data row has RowIndex 0 or more and the header column has
        // ColumnIndex -1.
        if (e.RowIndex > -1 & e.ColumnIndex < 0)
        {
            // Rows that are not bound to a DataRowView are left to the default painting.
            DataRowView lcRowView = this.MainGrid.MainGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (lcRowView != null)
            {
                // Example: currentPCIM true gives image 0, false gives image 1.
                int i = (bool)lcRowView["currentPCIM"] ? 0 : 1;
                // The background is painted first so the image sits on a cleared header; the image
                // is drawn 3 px right and 4 px down from the cell corner.
                e.PaintBackground(e.ClipBounds, false);
                Point point2 = e.CellBounds.Location;
                point2.X += 3;
                point2.Y += 4;
                this.arrowImages.Draw(e.Graphics, point2, i);
                // Marking the event handled stops the grid from drawing its default header content
                // over the image.
                e.Handled = true;
            }
        }
    }

    //'''<summary>
    //'''Seleccionamos la tecla Enter en el grid
    //'''</summary>
    //'''<param name="sender">Quien envía</param>
    //'''<param name="e">Argumentos del evento</param>
    private void SelectRow(object sender, KeyPressEventArgs e)
    {
        // Enter arrives as a carriage return character.
        if (e.KeyChar == '\r')
        {
            this.cmdSelect.PerformClick();
        }
    }

    //'''<summary>
    //'''Seleccionar un catálogo PCIM al hacer doble clic sobre una fila del grid.
    //'''</summary>
    //'''<param name="sender">Quien envía</param>
    //'''<param name="e">Argumentos del evento</param>
    private void SelectRow(object sender, DataGridViewCellMouseEventArgs e)
    {
        // RowIndex -1 is the column header row, so double-clicking a header does not select.
        if (e.RowIndex == -1)
            return;
        this.cmdSelect.PerformClick();
    }

    //'''<summary>
    //'''Procesamos los mensajes pendientes al mostrar el formulario
    //'''</summary>
    //'''<param name="sender">Quien envía</param>
    //'''<param name="e">Argumentos del evento</param>
    private void MainForm2_Shown(object sender, EventArgs e)
    {
        // Processes pending window messages once the form is first shown.
        System.Windows.Forms.Application.DoEvents();
    }

    //'''<summary>
    //'''Maneja el evento click para el botón Eliminar
    //'''</summary>
    //'''<param name="sender">Quien llama</param>
    //'''<param name="e">Argumentos del evento</param>
    private void cmdDelete_Click(object sender, EventArgs e)
    {
        this.deletePCIM();
    }

    //'''<summary>
    //'''Eliminar un catálogo PCIM
    //'''</summary>
    private void deletePCIM()
    {
        // Clears the host message before the confirmation dialog opens.
        this.GetDataContext().GetHost().ShowMessage("");
        var lcMessageModal = new ConnectionOptions(this.GetDataContext().GetHost(), "Eliminar");
        // Closing or cancelling the dialog ends the delete without any message.
        if (!lcMessageModal.ShowConnectionDialog())
            return;
        // The answer is lower-cased before the check: "SI" or "Si" passes, while "sí" with an
        // accent or "no" is reported as cancelled.
        if (lcMessageModal.GetTitle().ToLower() != "si")
        {
            this.GetDataContext().GetHost().ShowError("Cancelado.");
            return;
        }

        this.Cursor = Cursors.WaitCursor;
        // On failure LastError supplies the text shown, and the button state is left unchanged.
        if (!this.GetDataContext().DeleteCurrentPage())
        {
            this.GetDataContext().GetHost().ShowError("Error al eliminar. " + this.GetDataContext().LastError());
            this.Cursor = Cursors.Default;
            return;
        }

        // After a delete the count may have fallen to zero, which disables Select and Delete.
        this.altaBajaDeBotoneshabilitada();
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Disposes the designer container, which owns the image list, before the base form disposes
    /// its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: tool strip docked at the bottom, title panel at the top, grid filling the
    /// rest. The grid is added first, so it is docked last and fills the space the other two leave.
    /// Grid columns and binding are added later in showGrid.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
        this.mnuVertical = new System.Windows.Forms.ToolStrip();
        this.cmdDownload = new System.Windows.Forms.ToolStripButton();
        this.cmdSelect = new System.Windows.Forms.ToolStripButton();
        this.cmdDelete = new System.Windows.Forms.ToolStripButton();
        this.lnkHelp = new System.Windows.Forms.ToolStripLabel();
        this.cmdEdit = new System.Windows.Forms.ToolStripButton();
        this.MainGrid = new lcdgv.LCGrid();
        this.pnlTitle = new System.Windows.Forms.Panel();
        this.lblTitle = new System.Windows.Forms.Label();
        this.arrowImages = new System.Windows.Forms.ImageList(this.components);
        this.mnuVertical.SuspendLayout();
        this.pnlTitle.SuspendLayout();
        this.SuspendLayout();
        //
        // mnuVertical
        //
        this.mnuVertical.BackColor = System.Drawing.Color.SteelBlue;
        this.mnuVertical.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.mnuVertical.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12f);
        this.mnuVertical.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.mnuVertical.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdDownload,
            this.cmdSelect,
            this.cmdDelete,
            this.lnkHelp,
            this.cmdEdit});
        this.mnuVertical.Location = new System.Drawing.Point(0, 203);
        this.mnuVertical.Name = StringLookup.Get(-860831659);
        this.mnuVertical.Size = new System.Drawing.Size(854, 59);
        this.mnuVertical.TabIndex = 0;
        this.mnuVertical.Text = StringLookup.Get(-860831672);
        //
        // cmdDownload
        //
        this.cmdDownload.BackColor = System.Drawing.Color.SteelBlue;
        this.cmdDownload.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12f);
        this.cmdDownload.ForeColor = System.Drawing.Color.White;
        this.cmdDownload.Image = (System.Drawing.Image)resources.GetObject(StringLookup.Get(-860823344));
        this.cmdDownload.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.cmdDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.cmdDownload.Name = StringLookup.Get(-860823298);
        this.cmdDownload.Size = new System.Drawing.Size(176, 56);
        this.cmdDownload.Text = StringLookup.Get(-860823314);
        this.cmdDownload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.cmdDownload.Click += new System.EventHandler(this.cmdDownload_Click);
        //
        // cmdSelect
        //
        this.cmdSelect.BackColor = System.Drawing.Color.SteelBlue;
        this.cmdSelect.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12f);
        this.cmdSelect.ForeColor = System.Drawing.Color.White;
        this.cmdSelect.Image = (System.Drawing.Image)resources.GetObject(StringLookup.Get(-860823499));
        this.cmdSelect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.cmdSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.cmdSelect.Name = StringLookup.Get(-860823519);
        this.cmdSelect.Size = new System.Drawing.Size(128, 56);
        this.cmdSelect.Text = StringLookup.Get(-860823465);
        this.cmdSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.cmdSelect.Click += new System.EventHandler(this.cmdSelect_Click);
        //
        // cmdDelete
        //
        this.cmdDelete.BackColor = System.Drawing.Color.SteelBlue;
        this.cmdDelete.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12f);
        this.cmdDelete.ForeColor = System.Drawing.Color.White;
        this.cmdDelete.Image = (System.Drawing.Image)resources.GetObject(StringLookup.Get(-860823442));
        this.cmdDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.cmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.cmdDelete.Name = StringLookup.Get(-860819564);
        this.cmdDelete.Size = new System.Drawing.Size(147, 56);
        this.cmdDelete.Text = StringLookup.Get(-860819580);
        this.cmdDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
        //
        // lnkHelp
        //
        this.lnkHelp.ActiveLinkColor = System.Drawing.Color.Cyan;
        this.lnkHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.lnkHelp.BackColor = System.Drawing.Color.SteelBlue;
        this.lnkHelp.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 8.25f);
        this.lnkHelp.ForeColor = System.Drawing.Color.White;
        this.lnkHelp.IsLink = true;
        this.lnkHelp.LinkColor = System.Drawing.Color.White;
        this.lnkHelp.Name = StringLookup.Get(-860819538);
        this.lnkHelp.Padding = new System.Windows.Forms.Padding(10);
        this.lnkHelp.Size = new System.Drawing.Size(116, 56);
        this.lnkHelp.Text = StringLookup.Get(-860819490);
        this.lnkHelp.Click += new System.EventHandler(this.cmdHelp_Click);
        //
        // cmdEdit
        //
        this.cmdEdit.BackColor = System.Drawing.Color.SteelBlue;
        this.cmdEdit.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12f);
        this.cmdEdit.ForeColor = System.Drawing.Color.White;
        this.cmdEdit.Image = (System.Drawing.Image)resources.GetObject(StringLookup.Get(-860819514));
        this.cmdEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.cmdEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.cmdEdit.Name = StringLookup.Get(-860819476);
        this.cmdEdit.Size = new System.Drawing.Size(90, 56);
        this.cmdEdit.Text = StringLookup.Get(-860829384);
        this.cmdEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
        //
        // MainGrid
        //
        this.MainGrid.AllowInsertKeyForSelectRows = false;
        this.MainGrid.AllowRowHeaderClickForSelectRows = true;
        this.MainGrid.AllowSearch = true;
        this.MainGrid.AllowSelectRows = false;
        this.MainGrid.AllowSortColumns = true;
        this.MainGrid.AllowSpaceBarKeyForSelectRows = false;
        this.MainGrid.CustomBackColorSelection = System.Drawing.SystemColors.AppWorkspace;
        this.MainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.MainGrid.FullRowGridColor = System.Drawing.Color.FromArgb(176, 196, 222);
        this.MainGrid.FullText = false;
        this.MainGrid.InterlockingSignal = null;
        this.MainGrid.Location = new System.Drawing.Point(0, 26);
        this.MainGrid.Name = StringLookup.Get(-860819684);
        this.MainGrid.PrimaryGUIDKeyName = StringLookup.Get(-860822655);
        this.MainGrid.SelectionGridColor = System.Drawing.Color.FromArgb(0, 32, 96);
        this.MainGrid.Size = new System.Drawing.Size(854, 177);
        this.MainGrid.TabIndex = 1;
        this.MainGrid.UseClasicDataGridViewMouseWheel = false;
        this.MainGrid.UseSimpleBackColor = false;
        this.MainGrid.VisibleFullTextButton = true;
        this.MainGrid.VisibleSearchColumnCaption = true;
        this.MainGrid.ZebraGridColor = System.Drawing.Color.WhiteSmoke;
        //
        // pnlTitle
        //
        this.pnlTitle.BackColor = System.Drawing.Color.SteelBlue;
        this.pnlTitle.Controls.Add(this.lblTitle);
        this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlTitle.Location = new System.Drawing.Point(0, 0);
        this.pnlTitle.Name = StringLookup.Get(-860819693);
        this.pnlTitle.Size = new System.Drawing.Size(854, 26);
        this.pnlTitle.TabIndex = 2;
        //
        // lblTitle
        //
        this.lblTitle.AutoSize = true;
        this.lblTitle.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12f);
        this.lblTitle.ForeColor = System.Drawing.Color.White;
        this.lblTitle.Location = new System.Drawing.Point(4, 3);
        this.lblTitle.Name = StringLookup.Get(-860819712);
        this.lblTitle.Size = new System.Drawing.Size(222, 20);
        this.lblTitle.TabIndex = 0;
        this.lblTitle.Text = StringLookup.Get(-860819663);
        //
        // arrowImages
        //
        this.arrowImages.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(StringLookup.Get(-860819630));
        this.arrowImages.TransparentColor = System.Drawing.Color.Transparent;
        this.arrowImages.Images.SetKeyName(0, StringLookup.Get(-860819596));
        this.arrowImages.Images.SetKeyName(1, StringLookup.Get(-860819611));
        //
        // MainForm2
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(854, 262);
        this.Controls.Add(this.MainGrid);
        this.Controls.Add(this.pnlTitle);
        this.Controls.Add(this.mnuVertical);
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringLookup.Get(-860829410));
        this.Name = StringLookup.Get(-860819820);
        this.ShowInTaskbar = false;
        this.Text = StringLookup.Get(-860819778);
        this.Load += new System.EventHandler(this.MainForm2_Load);
        this.Shown += new System.EventHandler(this.MainForm2_Shown);
        this.mnuVertical.ResumeLayout(false);
        this.mnuVertical.PerformLayout();
        this.pnlTitle.ResumeLayout(false);
        this.pnlTitle.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
