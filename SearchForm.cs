/*
 * Lets the user edit the SQL text of the session's query and keeps that text only if it validates.
 * On Load the session's SQL is copied into the text box, and on Shown the box takes focus with no
 * text selected. The Save button or Ctrl+Enter runs Accept, which closes the dialog with OK only
 * after SaveQuery succeeds. Esc or the Cancel button closes it with Cancel and leaves the
 * session's query untouched. The session field is the only shared state, and the caller must set
 * it before the form loads.
 */
using System;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Windows.Forms;

/// <summary>
/// Dialog that edits the session's query text. Session must be set before the form loads; otherwise
/// LoadQuery dereferences null.
/// </summary>
internal sealed class SearchForm : Form {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel mainPanel;
    private System.Windows.Forms.Label warningLabel;
    private AccentLine accentLine;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripLabel spacerLabel1;
    private System.Windows.Forms.ToolStripButton saveButton;
    private System.Windows.Forms.ToolStripLabel spacerLabel2;
    private System.Windows.Forms.ToolStripSeparator separator1;
    private System.Windows.Forms.ToolStripButton cancelButton;
    private System.Windows.Forms.ToolStripSeparator separator2;
    private TextBox queryTextBox;
    /// <summary>
    /// Set by the caller through Session(value). Every read and write of the query in this form
    /// goes through it.
    /// </summary>
    private RecordCreator session;

    public SearchForm() {
        InitializeComponent();
    }

    public RecordCreator Session() {
        return session;
    }

    public void Session(RecordCreator value) {
        session = value;
    }

    // Loads the query of the session into the text box
    private bool LoadQuery() {
        queryTextBox.Text = Session().Query().GetSql();
        // The result is always true, and SearchForm_Load ignores it.
        return true;
    }

    // Stores the edited query in the session and validates it
    private bool SaveQuery() {
        bool saved = false;
        // The text is stored in the session for validation; rejected text gives the session back
        // its earlier query, so a later Cancel keeps that one.
        string earlier = Session().Query().GetSql();
        Session().Query().SetSql(queryTextBox.Text);
        // Validate checks the text already stored in the session, so SetSql has to run before it.
        if (!Session().Query().Validate()) {
            Session().Query().SetSql(earlier);
            Session().Messages().ShowError(Session().Query().ErrorMessage());
            return saved;
        }
        // Good
        saved = true;
        return saved;
    }

    // Form event handlers
    private void SearchForm_Load(object sender, EventArgs e) {
        LoadQuery();
    }

    private void SearchForm_Shown(object sender, EventArgs e) {
        // Lets pending paint messages run before focus moves to the text box.
        Application.DoEvents();

        try {
            queryTextBox.Select(); // Select the textbox
            // Leaves only the caret, so the loaded query is not shown fully highlighted.
            queryTextBox.SelectionLength = 0; // Clear the selection
        } catch {
            // Any exception while moving focus is swallowed, and the form stays open as it is.
            return;
        }
    }

    private void Accept() {
        // Check to see whether to pass
        if (!SaveQuery()) {
            // The query is not valid, keep the form open.
            return;
        }
        // On a modal form, setting DialogResult closes it. That only happens after a valid save.
        DialogResult = DialogResult.OK;
    }

    private void Cancel() {
        // SaveQuery is never called on this path, so the session's query keeps its last saved
        // value.
        DialogResult = DialogResult.Cancel;
    }

    // See if key down is esc and route to cancel button if it is
    private void SearchForm_KeyDown(object sender, KeyEventArgs e) {
        // KeyPreview is on, so the form sees these keys before the focused text box does.
        // 27 is Esc and 13 is Enter. Both shortcuts go through PerformClick, so they take the same
        // path as a mouse click.
        if (e.KeyValue == (int)Keys.Escape) {
            cancelButton.PerformClick();
        }
        if (e.Control == true) {
            // Control is held, see what key
            if (e.KeyValue == (int)Keys.Enter) {
                saveButton.PerformClick();
            }
        }
    }

    private void SaveButton_Click(object sender, EventArgs e) {
        Accept();
    }

    private void CancelButton_Click(object sender, EventArgs e) {
        Cancel();
    }

    // Summary:
    //     Clean up any resources being used.
    protected override void Dispose(bool disposing) {
        // InitializeComponent never assigns components, so it stays null unless something else
        // sets it.
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Turns on KeyPreview so SearchForm_KeyDown sees keys first. It also wires the Load, Shown and
    /// KeyDown handlers and both button Click handlers.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
        this.mainPanel = new System.Windows.Forms.Panel();
        this.queryTextBox = new System.Windows.Forms.TextBox();
        this.warningLabel = new System.Windows.Forms.Label();
        this.accentLine = new AccentLine();
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.spacerLabel1 = new System.Windows.Forms.ToolStripLabel();
        this.saveButton = new System.Windows.Forms.ToolStripButton();
        this.spacerLabel2 = new System.Windows.Forms.ToolStripLabel();
        this.separator1 = new System.Windows.Forms.ToolStripSeparator();
        this.cancelButton = new System.Windows.Forms.ToolStripButton();
        this.separator2 = new System.Windows.Forms.ToolStripSeparator();
        this.mainPanel.SuspendLayout();
        this.toolStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // pa31jm
        // 
        this.mainPanel.BackColor = System.Drawing.Color.White;
        this.mainPanel.Controls.Add(this.queryTextBox);
        this.mainPanel.Controls.Add(this.warningLabel);
        this.mainPanel.Controls.Add(this.accentLine);
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainPanel.Location = new System.Drawing.Point(0, 67);
        this.mainPanel.Name = "pa31jm";
        this.mainPanel.Size = new System.Drawing.Size(784, 495);
        this.mainPanel.TabIndex = 4;
        // 
        // tb19f
        // 
        this.queryTextBox.Font = new System.Drawing.Font("Attach-Mono", 12F);
        this.queryTextBox.Location = new System.Drawing.Point(12, 32);
        this.queryTextBox.Multiline = true;
        this.queryTextBox.Name = "tb19f";
        this.queryTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.queryTextBox.Size = new System.Drawing.Size(759, 449);
        this.queryTextBox.TabIndex = 27;
        // 
        // lb1a4
        // 
        this.warningLabel.AutoSize = true;
        this.warningLabel.Font = new System.Drawing.Font("Attach-Mono", 12F);
        this.warningLabel.ForeColor = System.Drawing.Color.SteelBlue;
        this.warningLabel.Location = new System.Drawing.Point(12, 8);
        this.warningLabel.Name = "lb1a4";
        this.warningLabel.Size = new System.Drawing.Size(376, 20);
        this.warningLabel.TabIndex = 26;
        this.warningLabel.Text = "This will ERASE the current table content";
        // 
        // ln19b
        // 
        this.accentLine.BackColor = System.Drawing.Color.SteelBlue;
        this.accentLine.CapStyle = DividerCap.None;
        this.accentLine.LineAlignment = DividerAlignment.Horizontal;
        this.accentLine.StartColor = System.Drawing.Color.SteelBlue;
        this.accentLine.Location = new System.Drawing.Point(390, 20);
        this.accentLine.Name = "ln19b";
        this.accentLine.EndColor = System.Drawing.Color.SteelBlue;
        this.accentLine.Size = new System.Drawing.Size(380, 1);
        this.accentLine.TabIndex = 25;
        this.accentLine.TabStop = false;
        this.accentLine.Text = "line1";
        // 
        // ts1a7
        // 
        this.toolStrip.AutoSize = false;
        this.toolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
        this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.spacerLabel1,
        this.saveButton,
        this.spacerLabel2,
        this.separator1,
        this.cancelButton,
        this.separator2});
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = "ts1a7";
        this.toolStrip.ShowItemToolTips = false;
        this.toolStrip.Size = new System.Drawing.Size(784, 67);
        this.toolStrip.TabIndex = 5;
        this.toolStrip.Text = "toolStrip1";
        // 
        // lb19f
        // 
        this.spacerLabel1.AutoSize = false;
        this.spacerLabel1.Name = "lb19f";
        this.spacerLabel1.Size = new System.Drawing.Size(1, 64);
        // 
        // btn1a0
        // 
        this.saveButton.BackColor = System.Drawing.Color.WhiteSmoke;
        this.saveButton.Font = new System.Drawing.Font("Attach-Mono", 12F);
        this.saveButton.ForeColor = System.Drawing.Color.Black;
        this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("btn1a0.Image")));
        this.saveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.saveButton.Name = "btn1a0";
        this.saveButton.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
        this.saveButton.Size = new System.Drawing.Size(146, 64);
        this.saveButton.Text = "Save Changes";
        this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
        // 
        // lb19d
        // 
        this.spacerLabel2.AutoSize = false;
        this.spacerLabel2.Name = "lb19d";
        this.spacerLabel2.Size = new System.Drawing.Size(1, 64);
        // 
        // line1
        // 
        this.separator1.Name = "line1";
        this.separator1.Size = new System.Drawing.Size(6, 67);
        // 
        // btn1ab
        // 
        this.cancelButton.BackColor = System.Drawing.Color.WhiteSmoke;
        this.cancelButton.Font = new System.Drawing.Font("Attach-Mono", 12F);
        this.cancelButton.ForeColor = System.Drawing.Color.Black;
        this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("btn1ab.Image")));
        this.cancelButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.cancelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.cancelButton.Name = "btn1ab";
        this.cancelButton.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
        this.cancelButton.Size = new System.Drawing.Size(112, 64);
        this.cancelButton.Text = "Cancel";
        this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // line13
        // 
        this.separator2.Name = "line13";
        this.separator2.Size = new System.Drawing.Size(6, 67);
        // 
        // TitleSetter
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(784, 562);
        this.Controls.Add(this.mainPanel);
        this.Controls.Add(this.toolStrip);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "TitleSetter";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Renritia Database Query";
        this.Load += new System.EventHandler(this.SearchForm_Load);
        this.Shown += new System.EventHandler(this.SearchForm_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchForm_KeyDown);
        this.mainPanel.ResumeLayout(false);
        this.mainPanel.PerformLayout();
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.ResumeLayout(false);

    }
}
