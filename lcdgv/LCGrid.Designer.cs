namespace lcdgv {
    partial class LCGrid {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LCGrid));
            this.dgwMain = new lcdgv.ClassicWheelGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TextSearchBoxLabel = new System.Windows.Forms.ToolStripLabel();
            this.TextSearchBox = new lcdgv.SearchBox();
            this.CloseButton = new System.Windows.Forms.ToolStripButton();
            this.FullTextButton = new System.Windows.Forms.ToolStripButton();
            this.rightmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copygrid = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.colshowall = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgwMain)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.rightmenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgwMain
            // 
            this.dgwMain.AllowUserToAddRows = false;
            this.dgwMain.AllowUserToDeleteRows = false;
            this.dgwMain.AllowUserToOrderColumns = true;
            this.dgwMain.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgwMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgwMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwMain.ColumnHeadersHeight = 21;
            this.dgwMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwMain.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwMain.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgwMain.EnableHeadersVisualStyles = false;
            this.dgwMain.GridColor = System.Drawing.SystemColors.Control;
            this.dgwMain.Location = new System.Drawing.Point(0, 25);
            this.dgwMain.MultiSelect = false;
            this.dgwMain.Name = "dgwMain";
            this.dgwMain.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwMain.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgwMain.RowHeadersWidth = 21;
            this.dgwMain.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgwMain.RowTemplate.Height = 18;
            this.dgwMain.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwMain.ShowCellToolTips = false;
            this.dgwMain.Size = new System.Drawing.Size(571, 248);
            this.dgwMain.TabIndex = 13;
            this.dgwMain.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwMain_ColumnHeaderMouseClick);
            this.dgwMain.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwMain_CellMouseDown);
            this.dgwMain.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgwMain_RowPostPaint);
            this.dgwMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgwMain_MouseUp);
            this.dgwMain.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgwMain_CellPainting);
            this.dgwMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgwMain_KeyDown);
            this.dgwMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwMain_CellEnter);
            this.dgwMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgwMain_KeyPress);
            this.dgwMain.DataSourceChanged += new System.EventHandler(this.dgwMain_DataSourceChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TextSearchBoxLabel,
            this.TextSearchBox,
            this.CloseButton,
            this.FullTextButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(571, 25);
            this.toolStrip1.TabIndex = 14;
            this.toolStrip1.Text = "ts2";
            // 
            // TextSearchBoxLabel
            // 
            this.TextSearchBoxLabel.Name = "TextSearchBoxLabel";
            this.TextSearchBoxLabel.Size = new System.Drawing.Size(25, 22);
            this.TextSearchBoxLabel.Text = "...";
            // 
            // TextSearchBox
            // 
            this.TextSearchBox.Name = "TextSearchBox";
            this.TextSearchBox.Size = new System.Drawing.Size(100, 25);
            this.TextSearchBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextSearchBox_KeyDown);
            this.TextSearchBox.TextChanged += new System.EventHandler(this.TextSearchBox_TextChanged);
            // 
            // CloseButton
            // 
            this.CloseButton.Image = ((System.Drawing.Image)(resources.GetObject("CloseButton.Image")));
            this.CloseButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(99, 22);
            this.CloseButton.Text = "Clear All";
            this.CloseButton.ToolTipText = "Remove column filter";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // FullTextButton
            // 
            this.FullTextButton.CheckOnClick = true;
            this.FullTextButton.Image = ((System.Drawing.Image)(resources.GetObject("FullTextButton.Image")));
            this.FullTextButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FullTextButton.Name = "FullTextButton";
            this.FullTextButton.Size = new System.Drawing.Size(84, 22);
            this.FullTextButton.Text = "Full text";
            this.FullTextButton.Click += new System.EventHandler(this.FullTextButton_Click);
            // 
            // rightmenu
            // 
            this.rightmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copygrid,
            this.toolStripSeparator1,
            this.colshowall});
            this.rightmenu.Name = "rightmenu";
            this.rightmenu.Size = new System.Drawing.Size(207, 54);
            // 
            // copygrid
            // 
            this.copygrid.Name = "copygridToolStripMenuItem";
            this.copygrid.Size = new System.Drawing.Size(206, 22);
            this.copygrid.Text = "Copy visible columns to clipboard";
            this.copygrid.Click += (sender, e) => this.CopyToClipboard();
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(203, 6);
            // 
            // colshowall
            // 
            this.colshowall.Name = "colshowallToolStripMenuItem";
            this.colshowall.Size = new System.Drawing.Size(206, 22);
            this.colshowall.Text = "Show all columns";
            this.colshowall.Click += new System.EventHandler(this.colshowall_Click);
            // 
            // LCGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgwMain);
            this.Controls.Add(this.toolStrip1);
            this.Name = "LCGrid";
            this.Size = new System.Drawing.Size(571, 273);
            ((System.ComponentModel.ISupportInitialize)(this.dgwMain)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.rightmenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
