using System;
using System.Windows.Forms;
using System.Drawing;

partial class RecordListForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordListForm));
        this.lCGrid = new lcdgv.LCGrid();
        this.panel1 = new System.Windows.Forms.Panel();
        this.pictureBoxKeys = new System.Windows.Forms.PictureBox();
        this.lblTitle = new System.Windows.Forms.Label();
        this.toolStripMain = new System.Windows.Forms.ToolStrip();
        this.toolStripSuffixLabel = new System.Windows.Forms.ToolStripLabel();
        this.toolStripPrefixLabel = new System.Windows.Forms.ToolStripLabel();
        this.toolStripClose = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparatorClose = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripEdit = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparatorEdit = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripDelete = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparatorDelete = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripInsert = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparatorInsert = new System.Windows.Forms.ToolStripSeparator();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxKeys)).BeginInit();
        this.toolStripMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // lCGrid
        // 
        this.lCGrid.AllowInsertKeyForSelectRows = false;
        this.lCGrid.AllowRowHeaderClickForSelectRows = true;
        this.lCGrid.AllowSearch = true;
        this.lCGrid.AllowSelectRows = false;
        this.lCGrid.AllowSortColumns = true;
        this.lCGrid.AllowSpaceBarKeyForSelectRows = false;
        this.lCGrid.CustomBackColorSelection = global::System.Drawing.SystemColors.AppWorkspace;
        this.lCGrid.Dock = DockStyle.Fill;
        this.lCGrid.FullRowGridColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
        this.lCGrid.FullText = false;
        this.lCGrid.InterlockingSignal = null;
        this.lCGrid.Location = new global::System.Drawing.Point(0, 100);
        this.lCGrid.Name = "lCGrid";
        this.lCGrid.PrimaryGUIDKeyName = "PCId";
        this.lCGrid.SelectionGridColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(96)))));
        this.lCGrid.Size = new global::System.Drawing.Size(784, 462);
        this.lCGrid.TabIndex = 9;
        this.lCGrid.UseClasicDataGridViewMouseWheel = false;
        this.lCGrid.UseSimpleBackColor = false;
        this.lCGrid.VisibleFullTextButton = true;
        this.lCGrid.VisibleSearchColumnCaption = true;
        this.lCGrid.ZebraGridColor = global::System.Drawing.Color.WhiteSmoke;
        // 
        // panel1
        // 
        this.panel1.BackColor = global::System.Drawing.Color.White;
        this.panel1.Controls.Add(this.pictureBoxKeys);
        this.panel1.Controls.Add(this.lblTitle);
        this.panel1.Dock = global::System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new global::System.Drawing.Point(0, 67);
        this.panel1.Name = "panel1";
        this.panel1.Size = new global::System.Drawing.Size(784, 33);
        this.panel1.TabIndex = 8;
        // 
        // pictureBoxKeys
        // 
        this.pictureBoxKeys.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBoxKeys.Image")));
        this.pictureBoxKeys.Location = new global::System.Drawing.Point(7, 9);
        this.pictureBoxKeys.Name = "pictureBoxKeys";
        this.pictureBoxKeys.Size = new global::System.Drawing.Size(16, 16);
        this.pictureBoxKeys.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBoxKeys.TabIndex = 1;
        this.pictureBoxKeys.TabStop = false;
        // 
        // lblTitle
        // 
        this.lblTitle.AutoSize = true;
        this.lblTitle.Font = new global::System.Drawing.Font("Tahoma", 12F);
        this.lblTitle.ForeColor = global::System.Drawing.Color.Black;
        this.lblTitle.Location = new global::System.Drawing.Point(27, 6);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new global::System.Drawing.Size(17, 20);
        this.lblTitle.TabIndex = 0;
        this.lblTitle.Text = "  ";
        // 
        // toolStripMain
        // 
        this.toolStripMain.AutoSize = false;
        this.toolStripMain.BackColor = global::System.Drawing.Color.WhiteSmoke;
        this.toolStripMain.GripStyle = global::System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStripMain.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
        this.toolStripSuffixLabel,
        this.toolStripPrefixLabel,
        this.toolStripClose,
        this.toolStripSeparatorClose,
        this.toolStripEdit,
        this.toolStripSeparatorEdit,
        this.toolStripDelete,
        this.toolStripSeparatorDelete,
        this.toolStripInsert,
        this.toolStripSeparatorInsert});
        this.toolStripMain.Location = new global::System.Drawing.Point(0, 0);
        this.toolStripMain.Name = "toolStripMain";
        this.toolStripMain.ShowItemToolTips = false;
        this.toolStripMain.Size = new global::System.Drawing.Size(784, 67);
        this.toolStripMain.TabIndex = 7;
        this.toolStripMain.Text = "toolStrip1";
        // 
        // toolStripSuffixLabel
        // 
        this.toolStripSuffixLabel.AutoSize = false;
        this.toolStripSuffixLabel.Name = "toolStripSuffixLabel";
        this.toolStripSuffixLabel.Size = new global::System.Drawing.Size(1, 64);
        // 
        // toolStripPrefixLabel
        // 
        this.toolStripPrefixLabel.AutoSize = false;
        this.toolStripPrefixLabel.Name = "toolStripPrefixLabel";
        this.toolStripPrefixLabel.Size = new global::System.Drawing.Size(1, 64);
        // 
        // toolStripClose
        // 
        this.toolStripClose.BackColor = global::System.Drawing.Color.WhiteSmoke;
        this.toolStripClose.Font = new global::System.Drawing.Font("Tahoma", 12F);
        this.toolStripClose.ForeColor = global::System.Drawing.Color.Black;
        this.toolStripClose.Image = ((global::System.Drawing.Image)(resources.GetObject("toolStripClose.Image")));
        this.toolStripClose.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripClose.ImageTransparentColor = global::System.Drawing.Color.Magenta;
        this.toolStripClose.Name = "toolStripClose";
        this.toolStripClose.Padding = new global::System.Windows.Forms.Padding(15, 0, 0, 0);
        this.toolStripClose.Size = new global::System.Drawing.Size(108, 64);
        this.toolStripClose.Text = "Close";
        this.toolStripClose.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripClose.Click += new global::System.EventHandler(this.toolStripButtonClose_Click);
        // 
        // toolStripSeparatorClose
        // 
        this.toolStripSeparatorClose.Name = "toolStripSeparatorClose";
        this.toolStripSeparatorClose.Size = new global::System.Drawing.Size(6, 67);
        // 
        // toolStripEdit
        // 
        this.toolStripEdit.BackColor = global::System.Drawing.Color.WhiteSmoke;
        this.toolStripEdit.Font = new global::System.Drawing.Font("Tahoma", 12F);
        this.toolStripEdit.ForeColor = global::System.Drawing.Color.Black;
        this.toolStripEdit.Image = ((global::System.Drawing.Image)(resources.GetObject("toolStripUpdate.Image")));
        this.toolStripEdit.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripEdit.ImageTransparentColor = global::System.Drawing.Color.Magenta;
        this.toolStripEdit.Name = "toolStripUpdate";
        this.toolStripEdit.Padding = new global::System.Windows.Forms.Padding(15, 0, 0, 0);
        this.toolStripEdit.Size = new global::System.Drawing.Size(175, 64);
        this.toolStripEdit.Text = "Update";
        this.toolStripEdit.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripEdit.Click += new global::System.EventHandler(this.toolStripEdit_Click);
        // 
        // toolStripSeparatorEdit
        // 
        this.toolStripSeparatorEdit.Name = "toolStripSeparatorInsert";
        this.toolStripSeparatorEdit.Size = new global::System.Drawing.Size(6, 67);
        // 
        // toolStripDelete
        // 
        this.toolStripDelete.BackColor = global::System.Drawing.Color.WhiteSmoke;
        this.toolStripDelete.Font = new global::System.Drawing.Font("Tahoma", 12F);
        this.toolStripDelete.ForeColor = global::System.Drawing.Color.Black;
        this.toolStripDelete.Image = ((global::System.Drawing.Image)(resources.GetObject("toolStripDelete.Image")));
        this.toolStripDelete.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripDelete.ImageTransparentColor = global::System.Drawing.Color.Magenta;
        this.toolStripDelete.Name = "toolStripDelete";
        this.toolStripDelete.Padding = new global::System.Windows.Forms.Padding(15, 0, 0, 0);
        this.toolStripDelete.Size = new global::System.Drawing.Size(222, 64);
        this.toolStripDelete.Text = "Delete (Shift+Del)";
        this.toolStripDelete.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripDelete.Click += new global::System.EventHandler(this.toolStripDelete_Click);
        // 
        // toolStripSeparatorDelete
        // 
        this.toolStripSeparatorDelete.Name = "toolStripSeparatorVar3";
        this.toolStripSeparatorDelete.Size = new global::System.Drawing.Size(6, 67);
        // 
        // toolStripInsert
        // 
        this.toolStripInsert.BackColor = global::System.Drawing.Color.WhiteSmoke;
        this.toolStripInsert.Font = new global::System.Drawing.Font("Tahoma", 12F);
        this.toolStripInsert.ForeColor = global::System.Drawing.Color.Black;
        this.toolStripInsert.Image = ((global::System.Drawing.Image)(resources.GetObject("toolStripInsert.Image")));
        this.toolStripInsert.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
        this.toolStripInsert.ImageTransparentColor = global::System.Drawing.Color.Magenta;
        this.toolStripInsert.Name = "toolStripInsert";
        this.toolStripInsert.Padding = new global::System.Windows.Forms.Padding(15, 0, 0, 0);
        this.toolStripInsert.Size = new global::System.Drawing.Size(134, 64);
        this.toolStripInsert.Text = "Insert (F1)";
        this.toolStripInsert.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripInsert.Click += new global::System.EventHandler(this.toolStripInsert_Click);
        // 
        // toolStripSeparatorInsert
        // 
        this.toolStripSeparatorInsert.Name = "toolStripSeparatorVar4";
        this.toolStripSeparatorInsert.Size = new global::System.Drawing.Size(6, 67);
        // 
        // RecordListForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(784, 562);
        this.Controls.Add(this.lCGrid);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.toolStripMain);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DialogListPCs";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "PCs";
        this.Load += new System.EventHandler(this.RecordListForm_Load);
        this.Shown += new System.EventHandler(this.RecordListForm_Shown);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RecordListForm_FormClosed);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RecordListForm_KeyDown);
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxKeys)).EndInit();
        this.toolStripMain.ResumeLayout(false);
        this.toolStripMain.PerformLayout();
        this.ResumeLayout(false);
    }

    private lcdgv.LCGrid lCGrid;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.ToolStrip toolStripMain;
    private System.Windows.Forms.ToolStripLabel toolStripSuffixLabel;
    private System.Windows.Forms.ToolStripLabel toolStripPrefixLabel;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorClose;
    private System.Windows.Forms.ToolStripButton toolStripClose;
    private System.Windows.Forms.ToolStripButton toolStripEdit;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorEdit;
    private System.Windows.Forms.ToolStripButton toolStripDelete;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDelete;
    private System.Windows.Forms.PictureBox pictureBoxKeys;
    private System.Windows.Forms.ToolStripButton toolStripInsert;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorInsert;
}
