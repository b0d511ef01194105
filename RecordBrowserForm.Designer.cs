using System.Drawing;
using System.Windows.Forms;

internal sealed partial class RecordBrowserForm : Form
{
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    // Требуется конструктору форм Windows Forms
    private System.ComponentModel.IContainer components;
    // Примечание: следующая процедура является обязательной для конструктора форм Windows Forms
    // Для ее изменения используйте конструктор форм Windows Form.  
    // Не изменяйте ее в редакторе исходного кода.
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordBrowserForm));
        ToolStrip1 = new ToolStrip();
        ToolStripLabel1 = new ToolStripLabel();
        SelectButton = new ToolStripButton();
        ToolStripLabel2 = new ToolStripLabel();
        ToolStripSeparator1 = new ToolStripSeparator();
        CloseButton = new ToolStripButton();
        ToolStripSeparator2 = new ToolStripSeparator();
        ToggleModeButton = new ToolStripButton();
        ToolStripSeparator3 = new ToolStripSeparator();
        SearchButton = new ToolStripButton();
        ListButton = new ToolStripButton();
        ToolStripSeparator4 = new ToolStripSeparator();
        CreateButton = new ToolStripButton();
        ToolStripSeparator5 = new ToolStripSeparator();
        StatusPanel = new Panel();
        WarningLabel = new Label();
        StatusPictureBox = new PictureBox();
        TitleLabel = new Label();
        GroupPanel = new Panel();
        GroupGrid = new lcdgv.LCGrid();
        MainSplitter = new Splitter();
        RecordPanel = new Panel();
        RecordGrid = new lcdgv.LCGrid();
        SearchInfoPanel = new Panel();
        SearchPictureBox = new PictureBox();
        SearchHintLabel = new Label();
        SearchResultLabel = new Label();
        ToolStrip1.SuspendLayout();
        StatusPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)StatusPictureBox).BeginInit();
        GroupPanel.SuspendLayout();
        RecordPanel.SuspendLayout();
        SearchInfoPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)SearchPictureBox).BeginInit();
        SuspendLayout();
        // 
        // ToolStrip1
        // 
        ToolStrip1.AutoSize = false;
        ToolStrip1.BackColor = Color.WhiteSmoke;
        ToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
        ToolStrip1.Items.AddRange(new ToolStripItem[] { ToolStripLabel1, SelectButton, ToolStripLabel2, ToolStripSeparator1, CloseButton, ToolStripSeparator2, ToggleModeButton, ToolStripSeparator3, SearchButton, ListButton, ToolStripSeparator4, CreateButton, ToolStripSeparator5 });
        ToolStrip1.Location = new Point(0, 0);
        ToolStrip1.Name = StringLookup.Get(-860831659);
        ToolStrip1.ShowItemToolTips = false;
        ToolStrip1.Size = new Size(774, 67);
        ToolStrip1.TabIndex = 5;
        ToolStrip1.Text = StringLookup.Get(-860831672);
        // 
        // ToolStripLabel1
        // 
        ToolStripLabel1.AutoSize = false;
        ToolStripLabel1.Name = StringLookup.Get(-860831621);
        ToolStripLabel1.Size = new Size(1, 64);
        // 
        // SelectButton
        // 
        SelectButton.BackColor = Color.WhiteSmoke;
        SelectButton.Font = new Font(StringLookup.Get(-860831647), 12f);
        SelectButton.ForeColor = Color.Black;
        SelectButton.Image = (Image)resources.GetObject(StringLookup.Get(-860827766));
        SelectButton.ImageScaling = ToolStripItemImageScaling.None;
        SelectButton.ImageTransparentColor = Color.Magenta;
        SelectButton.Name = StringLookup.Get(-860827724);
        SelectButton.Padding = new Padding(25, 0, 0, 0);
        SelectButton.Size = new Size(113, 64);
        SelectButton.Text = StringLookup.Get(-860829637);
        SelectButton.TextImageRelation = TextImageRelation.ImageAboveText;
        SelectButton.Click += SelectButton_Click;
        // 
        // ToolStripLabel2
        // 
        ToolStripLabel2.AutoSize = false;
        ToolStripLabel2.Name = StringLookup.Get(-860827695);
        ToolStripLabel2.Size = new Size(1, 64);
        // 
        // ToolStripSeparator1
        // 
        ToolStripSeparator1.Name = StringLookup.Get(-860827649);
        ToolStripSeparator1.Size = new Size(6, 67);
        // 
        // CloseButton
        // 
        CloseButton.BackColor = Color.WhiteSmoke;
        CloseButton.Font = new Font(StringLookup.Get(-860831647), 12f);
        CloseButton.ForeColor = Color.Black;
        CloseButton.Image = (Image)resources.GetObject(StringLookup.Get(-860827679));
        CloseButton.ImageScaling = ToolStripItemImageScaling.None;
        CloseButton.ImageTransparentColor = Color.Magenta;
        CloseButton.Name = StringLookup.Get(-860827889);
        CloseButton.Padding = new Padding(10, 0, 0, 0);
        CloseButton.Size = new Size(177, 64);
        CloseButton.Text = StringLookup.Get(-860837485);
        CloseButton.TextImageRelation = TextImageRelation.ImageAboveText;
        CloseButton.Click += CloseButton_Click;
        // 
        // ToolStripSeparator2
        // 
        ToolStripSeparator2.Name = StringLookup.Get(-860827854);
        ToolStripSeparator2.Size = new Size(6, 67);
        // 
        // ToggleModeButton
        // 
        ToggleModeButton.BackColor = Color.WhiteSmoke;
        ToggleModeButton.Font = new Font(StringLookup.Get(-860831647), 12f);
        ToggleModeButton.ForeColor = Color.Black;
        ToggleModeButton.Image = (Image)resources.GetObject(StringLookup.Get(-860837470));
        ToggleModeButton.ImageScaling = ToolStripItemImageScaling.None;
        ToggleModeButton.ImageTransparentColor = Color.Magenta;
        ToggleModeButton.Name = StringLookup.Get(-860837437);
        ToggleModeButton.Padding = new Padding(15, 0, 0, 0);
        ToggleModeButton.Size = new Size(117, 64);
        ToggleModeButton.Text = StringLookup.Get(-860837398);
        ToggleModeButton.TextImageRelation = TextImageRelation.ImageAboveText;
        ToggleModeButton.Click += ToggleModeButton_Click;
        // 
        // ToolStripSeparator3
        // 
        ToolStripSeparator3.Name = StringLookup.Get(-860821717);
        ToolStripSeparator3.Size = new Size(6, 67);
        // 
        // SearchButton
        // 
        SearchButton.BackColor = Color.WhiteSmoke;
        SearchButton.Font = new Font(StringLookup.Get(-860831647), 12f);
        SearchButton.ForeColor = Color.Black;
        SearchButton.Image = (Image)resources.GetObject(StringLookup.Get(-860837609));
        SearchButton.ImageScaling = ToolStripItemImageScaling.None;
        SearchButton.ImageTransparentColor = Color.Magenta;
        SearchButton.Name = StringLookup.Get(-860837629);
        SearchButton.Padding = new Padding(15, 0, 0, 0);
        SearchButton.Size = new Size(92, 64);
        SearchButton.Text = StringLookup.Get(-860837583);
        SearchButton.TextImageRelation = TextImageRelation.ImageAboveText;
        SearchButton.Click += SearchButton_Click;
        // 
        // ListButton
        // 
        ListButton.BackColor = Color.WhiteSmoke;
        ListButton.Font = new Font(StringLookup.Get(-860831647), 12f);
        ListButton.ForeColor = Color.Black;
        ListButton.Image = (Image)resources.GetObject(StringLookup.Get(-860837600));
        ListButton.ImageScaling = ToolStripItemImageScaling.None;
        ListButton.ImageTransparentColor = Color.Magenta;
        ListButton.Name = StringLookup.Get(-860837554);
        ListButton.Padding = new Padding(15, 0, 0, 0);
        ListButton.Size = new Size(222, 64);
        ListButton.Text = StringLookup.Get(-860816571);
        ListButton.TextImageRelation = TextImageRelation.ImageAboveText;
        ListButton.Click += ListButton_Click;
        // 
        // ToolStripSeparator4
        // 
        ToolStripSeparator4.Name = StringLookup.Get(-860821506);
        ToolStripSeparator4.Size = new Size(6, 67);
        // 
        // CreateButton
        // 
        CreateButton.BackColor = Color.WhiteSmoke;
        CreateButton.Font = new Font(StringLookup.Get(-860831647), 12f);
        CreateButton.ForeColor = Color.Black;
        CreateButton.Image = (Image)resources.GetObject(StringLookup.Get(-860817949));
        CreateButton.ImageScaling = ToolStripItemImageScaling.None;
        CreateButton.ImageTransparentColor = Color.Magenta;
        CreateButton.Name = StringLookup.Get(-860818167);
        CreateButton.Padding = new Padding(15, 0, 0, 0);
        CreateButton.Size = new Size(134, 56);
        CreateButton.Text = StringLookup.Get(-860818119);
        CreateButton.TextImageRelation = TextImageRelation.ImageAboveText;
        CreateButton.Click += CreateButton_Click;
        // 
        // ToolStripSeparator5
        // 
        ToolStripSeparator5.Name = StringLookup.Get(-860821612);
        ToolStripSeparator5.Size = new Size(6, 67);
        // 
        // StatusPanel
        // 
        StatusPanel.BackColor = Color.White;
        StatusPanel.Controls.Add(WarningLabel);
        StatusPanel.Controls.Add(StatusPictureBox);
        StatusPanel.Controls.Add(TitleLabel);
        StatusPanel.Dock = DockStyle.Bottom;
        StatusPanel.Location = new Point(0, 520);
        StatusPanel.Name = StringLookup.Get(-860837506);
        StatusPanel.Size = new Size(774, 32);
        StatusPanel.TabIndex = 6;
        // 
        // WarningLabel
        // 
        WarningLabel.AutoSize = true;
        WarningLabel.Dock = DockStyle.Right;
        WarningLabel.Font = new Font(StringLookup.Get(-860831647), 12f);
        WarningLabel.ForeColor = Color.Red;
        WarningLabel.Location = new Point(466, 0);
        WarningLabel.Name = StringLookup.Get(-860837521);
        WarningLabel.Padding = new Padding(0, 5, 5, 0);
        WarningLabel.Size = new Size(308, 25);
        WarningLabel.TabIndex = 3;
        WarningLabel.Text = StringLookup.Get(-860837748);
        // 
        // StatusPictureBox
        // 
        StatusPictureBox.Image = (Image)resources.GetObject(StringLookup.Get(-860837645));
        StatusPictureBox.Location = new Point(6, 9);
        StatusPictureBox.Name = StringLookup.Get(-860837861);
        StatusPictureBox.Size = new Size(16, 16);
        StatusPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
        StatusPictureBox.TabIndex = 2;
        StatusPictureBox.TabStop = false;
        // 
        // TitleLabel
        // 
        TitleLabel.AutoSize = true;
        TitleLabel.Font = new Font(StringLookup.Get(-860831647), 12f);
        TitleLabel.ForeColor = Color.Black;
        TitleLabel.Location = new Point(25, 6);
        TitleLabel.Name = StringLookup.Get(-860837883);
        TitleLabel.Size = new Size(17, 20);
        TitleLabel.TabIndex = 1;
        TitleLabel.Text = StringLookup.Get(-860829620);
        // 
        // GroupPanel
        // 
        GroupPanel.BackColor = Color.White;
        GroupPanel.Controls.Add(GroupGrid);
        GroupPanel.Dock = DockStyle.Left;
        GroupPanel.Location = new Point(0, 67);
        GroupPanel.Name = StringLookup.Get(-860837839);
        GroupPanel.Size = new Size(300, 453);
        GroupPanel.TabIndex = 7;
        // 
        // GroupGrid
        // 
        GroupGrid.AllowInsertKeyForSelectRows = false;
        GroupGrid.AllowRowHeaderClickForSelectRows = true;
        GroupGrid.AllowSearch = true;
        GroupGrid.AllowSelectRows = false;
        GroupGrid.AllowSortColumns = true;
        GroupGrid.AllowSpaceBarKeyForSelectRows = false;
        GroupGrid.CustomBackColorSelection = SystemColors.AppWorkspace;
        GroupGrid.Dock = DockStyle.Fill;
        GroupGrid.FullRowGridColor = Color.FromArgb(176, 196, 222);
        GroupGrid.FullText = false;
        GroupGrid.InterlockingSignal = null;
        GroupGrid.Location = new Point(0, 0);
        GroupGrid.Name = StringLookup.Get(-860837856);
        GroupGrid.PrimaryGUIDKeyName = StringLookup.Get(-860822655);
        GroupGrid.SelectionGridColor = Color.FromArgb(0, 32, 96);
        GroupGrid.Size = new Size(300, 453);
        GroupGrid.TabIndex = 0;
        GroupGrid.UseClasicDataGridViewMouseWheel = false;
        GroupGrid.UseSimpleBackColor = false;
        GroupGrid.VisibleFullTextButton = true;
        GroupGrid.VisibleSearchColumnCaption = true;
        GroupGrid.ZebraGridColor = Color.WhiteSmoke;
        // 
        // MainSplitter
        // 
        MainSplitter.Location = new Point(300, 67);
        MainSplitter.MinSize = 50;
        MainSplitter.Name = StringLookup.Get(-860837808);
        MainSplitter.Size = new Size(7, 453);
        MainSplitter.TabIndex = 8;
        MainSplitter.TabStop = false;
        // 
        // RecordPanel
        // 
        RecordPanel.BackColor = Color.White;
        RecordPanel.Controls.Add(RecordGrid);
        RecordPanel.Controls.Add(SearchInfoPanel);
        RecordPanel.Dock = DockStyle.Fill;
        RecordPanel.Location = new Point(307, 67);
        RecordPanel.Name = StringLookup.Get(-860837821);
        RecordPanel.Size = new Size(467, 453);
        RecordPanel.TabIndex = 9;
        // 
        // RecordGrid
        // 
        RecordGrid.AllowInsertKeyForSelectRows = false;
        RecordGrid.AllowRowHeaderClickForSelectRows = true;
        RecordGrid.AllowSearch = true;
        RecordGrid.AllowSelectRows = false;
        RecordGrid.AllowSortColumns = true;
        RecordGrid.AllowSpaceBarKeyForSelectRows = false;
        RecordGrid.CustomBackColorSelection = SystemColors.AppWorkspace;
        RecordGrid.Dock = DockStyle.Fill;
        RecordGrid.FullRowGridColor = Color.FromArgb(176, 196, 222);
        RecordGrid.FullText = false;
        RecordGrid.InterlockingSignal = null;
        RecordGrid.Location = new Point(0, 59);
        RecordGrid.Name = StringLookup.Get(-860837773);
        RecordGrid.PrimaryGUIDKeyName = StringLookup.Get(-860822655);
        RecordGrid.SelectionGridColor = Color.FromArgb(0, 32, 96);
        RecordGrid.Size = new Size(467, 394);
        RecordGrid.TabIndex = 0;
        RecordGrid.UseClasicDataGridViewMouseWheel = false;
        RecordGrid.UseSimpleBackColor = false;
        RecordGrid.VisibleFullTextButton = true;
        RecordGrid.VisibleSearchColumnCaption = true;
        RecordGrid.ZebraGridColor = Color.WhiteSmoke;
        // 
        // SearchInfoPanel
        // 
        SearchInfoPanel.Controls.Add(SearchPictureBox);
        SearchInfoPanel.Controls.Add(SearchHintLabel);
        SearchInfoPanel.Controls.Add(SearchResultLabel);
        SearchInfoPanel.Dock = DockStyle.Top;
        SearchInfoPanel.Location = new Point(0, 0);
        SearchInfoPanel.Name = StringLookup.Get(-860837792);
        SearchInfoPanel.Size = new Size(467, 59);
        SearchInfoPanel.TabIndex = 1;
        SearchInfoPanel.Click += SearchInfoPanel_Click;
        // 
        // SearchPictureBox
        // 
        SearchPictureBox.Cursor = Cursors.Default;
        SearchPictureBox.Image = (Image)resources.GetObject(StringLookup.Get(-860833910));
        SearchPictureBox.Location = new Point(6, 6);
        SearchPictureBox.Name = StringLookup.Get(-860833886);
        SearchPictureBox.Size = new Size(32, 32);
        SearchPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
        SearchPictureBox.TabIndex = 3;
        SearchPictureBox.TabStop = false;
        SearchPictureBox.Click += SearchPictureBox_Click;
        // 
        // SearchHintLabel
        // 
        SearchHintLabel.AutoSize = true;
        SearchHintLabel.Font = new Font(StringLookup.Get(-860831647), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
        SearchHintLabel.ForeColor = Color.Gray;
        SearchHintLabel.Location = new Point(6, 38);
        SearchHintLabel.Name = StringLookup.Get(-860833796);
        SearchHintLabel.Size = new Size(16, 16);
        SearchHintLabel.TabIndex = 4;
        SearchHintLabel.Text = StringLookup.Get(-860829620);
        SearchHintLabel.Click += SearchHintLabel_Click;
        // 
        // SearchResultLabel
        // 
        SearchResultLabel.AutoSize = true;
        SearchResultLabel.Font = new Font(StringLookup.Get(-860831647), 12f);
        SearchResultLabel.ForeColor = Color.Green;
        SearchResultLabel.Location = new Point(45, 11);
        SearchResultLabel.Name = StringLookup.Get(-860834023);
        SearchResultLabel.Size = new Size(17, 20);
        SearchResultLabel.TabIndex = 2;
        SearchResultLabel.Text = StringLookup.Get(-860829620);
        SearchResultLabel.Click += SearchResultLabel_Click;
        // 
        // RecordBrowserForm
        // 
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(774, 552);
        Controls.Add(RecordPanel);
        Controls.Add(MainSplitter);
        Controls.Add(GroupPanel);
        Controls.Add(StatusPanel);
        Controls.Add(ToolStrip1);
        Icon = (Icon)resources.GetObject(StringLookup.Get(-860829410));
        KeyPreview = true;
        MinimizeBox = false;
        Name = StringLookup.Get(-860833989);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringLookup.Get(-860834006);
        WindowState = FormWindowState.Maximized;
        Load += RecordBrowserForm_Load;
        Shown += RecordBrowserForm_Shown;
        FormClosed += RecordBrowserForm_FormClosed;
        KeyDown += RecordBrowserForm_KeyDown;
        ToolStrip1.ResumeLayout(false);
        ToolStrip1.PerformLayout();
        StatusPanel.ResumeLayout(false);
        StatusPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)StatusPictureBox).EndInit();
        GroupPanel.ResumeLayout(false);
        RecordPanel.ResumeLayout(false);
        SearchInfoPanel.ResumeLayout(false);
        SearchInfoPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)SearchPictureBox).EndInit();
        ResumeLayout(false);
    }

    private ToolStrip ToolStrip1;
    private ToolStripLabel ToolStripLabel1;
    private ToolStripButton SelectButton;
    private ToolStripLabel ToolStripLabel2;
    private ToolStripSeparator ToolStripSeparator1;
    private ToolStripButton CloseButton;
    private ToolStripSeparator ToolStripSeparator2;
    private Panel StatusPanel;
    private Panel GroupPanel;
    private Splitter MainSplitter;
    private Panel RecordPanel;
    private lcdgv.LCGrid GroupGrid;
    private lcdgv.LCGrid RecordGrid;
    private Label TitleLabel;
    private ToolStripButton CreateButton;
    private ToolStripSeparator ToolStripSeparator5;
    private ToolStripButton ToggleModeButton;
    private ToolStripSeparator ToolStripSeparator3;
    private ToolStripButton ListButton;
    private ToolStripSeparator ToolStripSeparator4;
    private ToolStripButton SearchButton;
    private Panel SearchInfoPanel;
    private Label SearchResultLabel;
    private PictureBox SearchPictureBox;
    private Label SearchHintLabel;
    private PictureBox StatusPictureBox;
    private Label WarningLabel;
}
