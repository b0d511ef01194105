/// <summary>
/// Modal dialog for choosing where records are stored. Combo index 0 is a new local database file
/// and index 1 is an existing file elsewhere.
/// </summary>
internal sealed class StorageSetupForm : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    
    /// <summary>
    /// Top toolbar: closeButton cancels the dialog and saveButton runs Save; the labels and
    /// separators only pad and space the items.
    /// </summary>
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripLabel leftSpacerLabel;
    private System.Windows.Forms.ToolStripButton closeButton;
    private System.Windows.Forms.ToolStripLabel logoLabel;
    private System.Windows.Forms.ToolStripLabel spacerLabel;
    private System.Windows.Forms.ToolStripSeparator separator1;
    private System.Windows.Forms.ToolStripButton saveButton;
    private System.Windows.Forms.ToolStripSeparator separator2;
    
    /// <summary>
    /// Fills the area below the toolbar and holds the mode combo, its heading and the tab control.
    /// </summary>
    private System.Windows.Forms.Panel mainPanel;
    private System.Windows.Forms.ComboBox modeComboBox;
    private System.Windows.Forms.Label modeHeaderLabel;
    private AccentLine modeHeaderLine;
    /// <summary>
    /// InitializeComponent gives it 1-pixel-high tab headers and calls SetAllowSelection(false);
    /// pages are switched through SetSelectedTab in FixLayout.
    /// </summary>
    private GuardedTabControl modeTabs;
    
    /// <summary>
    /// Page for combo index 0: the read-only source display, an editable local file path with a
    /// save-file browse button, and a note.
    /// </summary>
    private System.Windows.Forms.TabPage localTabPage;
    /// <summary>
    /// Page for combo index 1: a read-only path that only the open-file browse button fills.
    /// </summary>
    private System.Windows.Forms.TabPage remoteTabPage;
    private System.Windows.Forms.TextBox sourceTextBox;
    private System.Windows.Forms.Label sourceLabel;
    private System.Windows.Forms.TextBox localFileTextBox;
    private System.Windows.Forms.Label localFileLabel;
    private System.Windows.Forms.Label modeLabel;
    private System.Windows.Forms.Label localHeaderLabel;
    private AccentLine localHeaderLine;
    private System.Windows.Forms.Button localBrowseButton;
    private System.Windows.Forms.Label localNoteLabel;
    private System.Windows.Forms.Label localNoteHeaderLabel;
    private AccentLine localNoteLine;
    private System.Windows.Forms.Button remoteBrowseButton;
    private System.Windows.Forms.Label remoteHeaderLabel;
    private AccentLine remoteHeaderLine;
    private System.Windows.Forms.TextBox remoteFileTextBox;
    private System.Windows.Forms.Label remoteFileLabel;
    private System.Windows.Forms.Label spareNoteHeaderLabel;
    private System.Windows.Forms.Label spareNoteLabel;
    private AccentLine spareNoteLine;
    private System.Windows.Forms.Button spareBrowseButton;
    private System.Windows.Forms.Label spareHeaderLabel;
    private AccentLine spareHeaderLine;
    private System.Windows.Forms.TextBox spareFileTextBox;
    private System.Windows.Forms.Label spareFileLabel;
    private System.Windows.Forms.TextBox spareSourceTextBox;
    private System.Windows.Forms.Label spareSourceLabel;
    private System.Windows.Forms.Label remoteNoteHeaderLabel;
    private AccentLine remoteNoteLine;
    private System.Windows.Forms.Label remoteNoteLabel;
    
    /// <summary>
    /// Stays true until CreateData has filled the controls. This keeps the SelectedIndexChanged
    /// raised by setting SelectedIndex from switching tabs too early.
    /// </summary>
    private bool loading = true;
    
    /// <summary>
    /// Must be set through SetModel before the form loads, because CreateData dereferences it.
    /// </summary>
    private RecordEditor2 model;
    
    /// <summary>
    /// Only builds the controls; the combo items and field values come later, in Setup_Load,
    /// because they need the model.
    /// </summary>
    public StorageSetupForm()
    {
        InitializeComponent();
    }
    
    public RecordEditor2 GetModel()
    {
        return model;
    }
    
    /// <summary>
    /// The form calls setters on this same object in CopySetupData and Save, so the caller reads
    /// the outcome from the reference it passed in.
    /// </summary>
    public void SetModel(RecordEditor2 value)
    {
        model = value;
    }
    
    /// <summary>
    /// Load runs before the form first appears, so the fields are filled before they are drawn.
    /// </summary>
    private void Setup_Load(object sender, System.EventArgs e)
    {
        CreateData();
    }
    
    private void CreateData()
    {
        // Item order fixes the indexes used everywhere else: 0 selects the local page and branch,
        // 1 the remote ones.
        modeComboBox.Items.Add(StringLookup.Get(-860830212));
        modeComboBox.Items.Add(StringLookup.Get(-860830441));
        // Casting the mode to an index assumes the item order above matches the RecordMode values.
        // SetMode casts back the same way.
        modeComboBox.SelectedIndex = (int)GetModel().GetMode();
        
        // Shows a fixed text instead of the display value when no source name is set.
        sourceTextBox.Text = string.IsNullOrEmpty(GetModel().GetSourceName()) ? StringLookup.Get(-860830424) : GetModel().GetSourceDisplay();
        // Prefills the path remembered from the last successful local validation.
        localFileTextBox.Text = GetModel().GetHost().GetSettings().GetLastLocalFile();
        
        loading = false;
        // The tab is selected here once, since the guard suppressed it during setup.
        FixLayout();
    }
    
    /// <summary>
    /// Index 0 selects the local page and every other index selects the remote page.
    /// </summary>
    private void FixLayout()
    {
        // The tabs have no visible headers, so the combo alone decides which page is shown.
        modeTabs.SetSelectedTab(modeComboBox.SelectedIndex == 0 ? localTabPage : remoteTabPage);
    }
    
    /// <summary>
    /// Returns false after showing an error, or when the user declines to reuse an existing file.
    /// The model is changed only when every check passes.
    /// </summary>
    private bool CopySetupData()
    {
        bool result = false;
        
        // The local branch checks, in order, that the model has a source name, that a path is
        // typed, and that an existing file may be reused; the first failed check ends the method.
        if (modeComboBox.SelectedIndex == 0)
        {
            // The name is read from the model, not from the read-only box, whose text may be the
            // fixed placeholder.
            if (string.IsNullOrEmpty(GetModel().GetSourceName()))
            {
                GetModel().GetHost().ShowError(StringLookup.Get(-860830357));
                return result;
            }
            
            if (string.IsNullOrEmpty(localFileTextBox.Text))
            {
                GetModel().GetHost().ShowError(StringLookup.Get(-860830472));
                return result;
            }
            
            // The save dialog does not prompt on overwrite, so this is the single confirmation.
            // Any answer other than Yes aborts.
            if (System.IO.File.Exists(localFileTextBox.Text) && GetModel().GetHost().ShowMessage(string.Format(StringLookup.Get(-860830649), localFileTextBox.Text), StringLookup.Get(-860830790), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                return result;
            
            // Only the local path is stored in this branch; the model's remote path is left as it
            // was.
            GetModel().SetLocalFile(localFileTextBox.Text);
            // The path is remembered before the database is created, so a failed creation still
            // keeps it for next time.
            GetModel().GetHost().GetSettings().SetLastLocalFile(localFileTextBox.Text);
            // The settings are saved here, before the mode is set and before Save creates the
            // database.
            GetModel().GetHost().GetSettings().Save();
        }
        else
        {
            // The remote branch only checks that a path was chosen; the open dialog already
            // required the file to exist when it was picked.
            if (string.IsNullOrEmpty(remoteFileTextBox.Text))
            {
                GetModel().GetHost().ShowError(StringLookup.Get(-860830805));
                return result;
            }
            
            GetModel().SetRemoteFile(remoteFileTextBox.Text);
        }
        
        // Reached only when the branch checks pass; for example, index 1 is cast to the RecordMode
        // whose value is 1.
        GetModel().SetMode((RecordMode)modeComboBox.SelectedIndex);
        result = true;
        
        return result;
    }
    
    /// <summary>
    /// Goes through the private Close below, so the toolbar button ends the dialog with Cancel.
    /// </summary>
    private void CloseButton_Click(object sender, System.EventArgs e)
    {
        Close();
    }
    
    /// <summary>
    /// Hides Form.Close. Setting DialogResult on a form shown with ShowDialog closes it and reports
    /// Cancel.
    /// </summary>
    private new void Close()
    {
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }
    
    private void SaveButton_Click(object sender, System.EventArgs e)
    {
        Save();
    }
    
    /// <summary>
    /// DialogResult becomes OK only after the database step succeeds. On any failure the dialog
    /// stays open so the user can correct the input.
    /// </summary>
    private void Save()
    {
        // Returns without a message because CopySetupData has already shown its error or the user
        // declined to reuse the file.
        if (!CopySetupData())
            return;
        
        // The combo index is read again instead of the model's mode; CopySetupData has just made
        // the two match.
        if (modeComboBox.SelectedIndex == 0)
        {
            GetModel().GetHost().ShowMessage(StringLookup.Get(-860830944), false);
            
            if (!GetModel().CreateLocalDatabase())
            {
                // By now CopySetupData has already set the path and mode and remembered the file,
                // so these stay changed even though the database step failed.
                GetModel().GetHost().ShowError(string.Format(StringLookup.Get(-860831051), GetModel().GetLastError()));
                return;
            }
            
            // Reports the model's path, which CopySetupData copied from the text box.
            GetModel().GetHost().ShowMessage(string.Format(StringLookup.Get(-860831214), GetModel().GetLocalFile()));
            
            // Setting OK closes the modal dialog; this is the only success exit of the local
            // branch.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        else
        {
            GetModel().GetHost().ShowMessage(StringLookup.Get(-860831337), false);
            
            // Same order as the local branch: a notice, the attempt, then either an error with
            // GetLastError that keeps the dialog open or a success message and OK.
            if (!GetModel().ConnectRemoteDatabase())
            {
                GetModel().GetHost().ShowError(string.Format(StringLookup.Get(-860831460), GetModel().GetLastError()));
                return;
            }
            
            GetModel().GetHost().ShowMessage(StringLookup.Get(-860831379));
            
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
    
    private void Setup_Shown(object sender, System.EventArgs e)
    {
        // Processes queued window messages right after the form first appears.
        System.Windows.Forms.Application.DoEvents();
    }
    
    /// <summary>
    /// SelectedIndex set in CreateData raises this event while loading is still true, so it is
    /// ignored then; CreateData calls FixLayout itself afterwards.
    /// </summary>
    private void ModeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (!loading)
            FixLayout();
    }
    
    private void LocalBrowseButton_Click(object sender, System.EventArgs e)
    {
        SelectSqlCeFile();
    }
    
    private void SelectSqlCeFile()
    {
        using (System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog())
        {
        
            // Starts from whatever path is typed, which may be empty or the remembered last file.
            sfd.FileName = localFileTextBox.Text;
            // A save dialog lets the user name a file that does not exist yet.
            sfd.OverwritePrompt = false;
            sfd.Filter = StringLookup.Get(-860831532);
            sfd.DefaultExt = StringLookup.Get(-860831709);
        
            // Cancelling leaves the text box unchanged.
            if (sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
        
            // The chosen path is only copied to the box; whether it exists is checked later in
            // CopySetupData.
            localFileTextBox.Text = sfd.FileName;
        }
    }
    
    private void RemoteBrowseButton_Click(object sender, System.EventArgs e)
    {
        SelectRemoteSqlCeFile();
    }
    
    private void SelectRemoteSqlCeFile()
    {
        using (System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog())
        {
        
            ofd.CheckFileExists = true;
            // Uses the same filter and default extension strings as the local save dialog.
            ofd.Filter = StringLookup.Get(-860831532);
            ofd.DefaultExt = StringLookup.Get(-860831709);
        
            if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
        
            // The remote text box is read-only, so this dialog is the only way to fill it.
            // CheckFileExists limits it to existing files.
            remoteFileTextBox.Text = ofd.FileName;
        }
    }
    
    /// <summary>
    /// Managed components are released only when disposing is true; the base form then disposes its
    /// own controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageSetupForm));
        toolStrip = new System.Windows.Forms.ToolStrip();
        leftSpacerLabel = new System.Windows.Forms.ToolStripLabel();
        closeButton = new System.Windows.Forms.ToolStripButton();
        logoLabel = new System.Windows.Forms.ToolStripLabel();
        spacerLabel = new System.Windows.Forms.ToolStripLabel();
        separator1 = new System.Windows.Forms.ToolStripSeparator();
        saveButton = new System.Windows.Forms.ToolStripButton();
        separator2 = new System.Windows.Forms.ToolStripSeparator();
        mainPanel = new System.Windows.Forms.Panel();
        modeLabel = new System.Windows.Forms.Label();
        modeTabs = new GuardedTabControl();
        localTabPage = new System.Windows.Forms.TabPage();
        localNoteHeaderLabel = new System.Windows.Forms.Label();
        localNoteLine = new AccentLine();
        localNoteLabel = new System.Windows.Forms.Label();
        localBrowseButton = new System.Windows.Forms.Button();
        localHeaderLabel = new System.Windows.Forms.Label();
        localHeaderLine = new AccentLine();
        localFileTextBox = new System.Windows.Forms.TextBox();
        localFileLabel = new System.Windows.Forms.Label();
        sourceTextBox = new System.Windows.Forms.TextBox();
        sourceLabel = new System.Windows.Forms.Label();
        remoteTabPage = new System.Windows.Forms.TabPage();
        remoteNoteHeaderLabel = new System.Windows.Forms.Label();
        remoteNoteLine = new AccentLine();
        remoteNoteLabel = new System.Windows.Forms.Label();
        remoteBrowseButton = new System.Windows.Forms.Button();
        remoteHeaderLabel = new System.Windows.Forms.Label();
        remoteHeaderLine = new AccentLine();
        remoteFileTextBox = new System.Windows.Forms.TextBox();
        remoteFileLabel = new System.Windows.Forms.Label();
        modeComboBox = new System.Windows.Forms.ComboBox();
        modeHeaderLabel = new System.Windows.Forms.Label();
        modeHeaderLine = new AccentLine();
        spareNoteHeaderLabel = new System.Windows.Forms.Label();
        spareNoteLabel = new System.Windows.Forms.Label();
        spareNoteLine = new AccentLine();
        spareBrowseButton = new System.Windows.Forms.Button();
        spareHeaderLabel = new System.Windows.Forms.Label();
        spareHeaderLine = new AccentLine();
        spareFileTextBox = new System.Windows.Forms.TextBox();
        spareFileLabel = new System.Windows.Forms.Label();
        spareSourceTextBox = new System.Windows.Forms.TextBox();
        spareSourceLabel = new System.Windows.Forms.Label();
        toolStrip.SuspendLayout();
        mainPanel.SuspendLayout();
        modeTabs.SuspendLayout();
        localTabPage.SuspendLayout();
        remoteTabPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolStrip
        // 
        toolStrip.AutoSize = false;
        toolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
        toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { leftSpacerLabel, closeButton, logoLabel, spacerLabel, separator1, saveButton, separator2 });
        toolStrip.Location = new System.Drawing.Point(0, 0);
        toolStrip.Name = StringLookup.Get(-860831659);
        toolStrip.ShowItemToolTips = false;
        toolStrip.Size = new System.Drawing.Size(579, 67);
        toolStrip.TabIndex = 5;
        toolStrip.Text = StringLookup.Get(-860831672);
        // 
        // leftSpacerLabel
        // 
        leftSpacerLabel.AutoSize = false;
        leftSpacerLabel.Name = StringLookup.Get(-860831621);
        leftSpacerLabel.Size = new System.Drawing.Size(1, 64);
        // 
        // closeButton
        // 
        closeButton.BackColor = System.Drawing.Color.WhiteSmoke;
        closeButton.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        closeButton.ForeColor = System.Drawing.Color.Black;
        closeButton.Image = (System.Drawing.Image)resources.GetObject(StringLookup.Get(-860827766));
        closeButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        closeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        closeButton.Name = StringLookup.Get(-860827724);
        closeButton.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
        closeButton.Size = new System.Drawing.Size(61, 64);
        closeButton.Text = StringLookup.Get(-860827736);
        closeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        closeButton.Click += new System.EventHandler(CloseButton_Click);
        // 
        // logoLabel
        // 
        logoLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        logoLabel.AutoSize = false;
        logoLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        logoLabel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        logoLabel.Name = StringLookup.Get(-860827741);
        logoLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
        logoLabel.Size = new System.Drawing.Size(64, 64);
        logoLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        // 
        // spacerLabel
        // 
        spacerLabel.AutoSize = false;
        spacerLabel.Name = StringLookup.Get(-860827695);
        spacerLabel.Size = new System.Drawing.Size(1, 64);
        // 
        // separator1
        // 
        separator1.Name = StringLookup.Get(-860827649);
        separator1.Size = new System.Drawing.Size(6, 67);
        // 
        // saveButton
        // 
        saveButton.BackColor = System.Drawing.Color.WhiteSmoke;
        saveButton.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        saveButton.ForeColor = System.Drawing.Color.Black;
        saveButton.Image = (System.Drawing.Image)resources.GetObject(StringLookup.Get(-860827679));
        saveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        saveButton.Name = StringLookup.Get(-860827889);
        saveButton.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
        saveButton.Size = new System.Drawing.Size(71, 64);
        saveButton.Text = StringLookup.Get(-860827841);
        saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        saveButton.Click += new System.EventHandler(SaveButton_Click);
        // 
        // separator2
        // 
        separator2.Name = StringLookup.Get(-860827854);
        separator2.Size = new System.Drawing.Size(6, 67);
        // 
        // mainPanel
        // 
        mainPanel.BackColor = System.Drawing.Color.White;
        mainPanel.Controls.Add(modeLabel);
        mainPanel.Controls.Add(modeTabs);
        mainPanel.Controls.Add(modeComboBox);
        mainPanel.Controls.Add(modeHeaderLabel);
        mainPanel.Controls.Add(modeHeaderLine);
        mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        mainPanel.Location = new System.Drawing.Point(0, 67);
        mainPanel.Name = StringLookup.Get(-860827820);
        mainPanel.Size = new System.Drawing.Size(579, 252);
        mainPanel.TabIndex = 6;
        // 
        // modeLabel
        // 
        modeLabel.AutoSize = true;
        modeLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        modeLabel.ForeColor = System.Drawing.Color.Gray;
        modeLabel.Location = new System.Drawing.Point(158, 38);
        modeLabel.Name = StringLookup.Get(-860827830);
        modeLabel.Size = new System.Drawing.Size(62, 20);
        modeLabel.TabIndex = 30;
        modeLabel.Text = StringLookup.Get(-860827783);
        // 
        // modeTabs
        // 
        modeTabs.Controls.Add(localTabPage);
        modeTabs.Controls.Add(remoteTabPage);
        modeTabs.ItemSize = new System.Drawing.Size(58, 1);
        modeTabs.Location = new System.Drawing.Point(5, 65);
        modeTabs.Name = StringLookup.Get(-860827793);
        modeTabs.SetSelectedIndex(0);
        modeTabs.SetAllowSelection(false);
        modeTabs.Size = new System.Drawing.Size(570, 181);
        modeTabs.TabIndex = 29;
        // 
        // localTabPage
        // 
        localTabPage.Controls.Add(localNoteHeaderLabel);
        localTabPage.Controls.Add(localNoteLine);
        localTabPage.Controls.Add(localNoteLabel);
        localTabPage.Controls.Add(localBrowseButton);
        localTabPage.Controls.Add(localHeaderLabel);
        localTabPage.Controls.Add(localHeaderLine);
        localTabPage.Controls.Add(localFileTextBox);
        localTabPage.Controls.Add(localFileLabel);
        localTabPage.Controls.Add(sourceTextBox);
        localTabPage.Controls.Add(sourceLabel);
        localTabPage.Location = new System.Drawing.Point(4, 5);
        localTabPage.Name = StringLookup.Get(-860828003);
        localTabPage.Padding = new System.Windows.Forms.Padding(3);
        localTabPage.Size = new System.Drawing.Size(562, 172);
        localTabPage.TabIndex = 0;
        localTabPage.Text = StringLookup.Get(-860828003);
        localTabPage.UseVisualStyleBackColor = true;
        // 
        // localNoteHeaderLabel
        // 
        localNoteHeaderLabel.AutoSize = true;
        localNoteHeaderLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        localNoteHeaderLabel.ForeColor = System.Drawing.Color.SteelBlue;
        localNoteHeaderLabel.Location = new System.Drawing.Point(8, 87);
        localNoteHeaderLabel.Name = StringLookup.Get(-860828014);
        localNoteHeaderLabel.Size = new System.Drawing.Size(37, 20);
        localNoteHeaderLabel.TabIndex = 32;
        localNoteHeaderLabel.Text = StringLookup.Get(-860828031);
        // 
        // localNoteLine
        // 
        localNoteLine.BackColor = System.Drawing.Color.SteelBlue;
        localNoteLine.CapStyle = DividerCap.None;
        localNoteLine.LineAlignment = DividerAlignment.Center;
        localNoteLine.StartColor = System.Drawing.Color.SteelBlue;
        localNoteLine.Location = new System.Drawing.Point(49, 99);
        localNoteLine.Name = StringLookup.Get(-860827974);
        localNoteLine.EndColor = System.Drawing.Color.SteelBlue;
        localNoteLine.Size = new System.Drawing.Size(510, 1);
        localNoteLine.TabIndex = 31;
        localNoteLine.TabStop = false;
        localNoteLine.Text = StringLookup.Get(-860827974);
        // 
        // localNoteLabel
        // 
        localNoteLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        localNoteLabel.ForeColor = System.Drawing.Color.Gray;
        localNoteLabel.Location = new System.Drawing.Point(8, 111);
        localNoteLabel.Name = StringLookup.Get(-860827994);
        localNoteLabel.Size = new System.Drawing.Size(551, 62);
        localNoteLabel.TabIndex = 30;
        localNoteLabel.Text = StringLookup.Get(-860827950);
        // 
        // localBrowseButton
        // 
        localBrowseButton.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        localBrowseButton.Location = new System.Drawing.Point(491, 54);
        localBrowseButton.Name = StringLookup.Get(-860828415);
        localBrowseButton.Size = new System.Drawing.Size(69, 26);
        localBrowseButton.TabIndex = 29;
        localBrowseButton.Text = StringLookup.Get(-860828373);
        localBrowseButton.UseVisualStyleBackColor = true;
        localBrowseButton.Click += new System.EventHandler(LocalBrowseButton_Click);
        // 
        // localHeaderLabel
        // 
        localHeaderLabel.AutoSize = true;
        localHeaderLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        localHeaderLabel.ForeColor = System.Drawing.Color.SteelBlue;
        localHeaderLabel.Location = new System.Drawing.Point(8, 2);
        localHeaderLabel.Name = StringLookup.Get(-860828326);
        localHeaderLabel.Size = new System.Drawing.Size(160, 20);
        localHeaderLabel.TabIndex = 28;
        localHeaderLabel.Text = StringLookup.Get(-860828343);
        // 
        // localHeaderLine
        // 
        localHeaderLine.BackColor = System.Drawing.Color.SteelBlue;
        localHeaderLine.CapStyle = DividerCap.None;
        localHeaderLine.LineAlignment = DividerAlignment.Center;
        localHeaderLine.StartColor = System.Drawing.Color.SteelBlue;
        localHeaderLine.Location = new System.Drawing.Point(171, 14);
        localHeaderLine.Name = StringLookup.Get(-860828302);
        localHeaderLine.EndColor = System.Drawing.Color.SteelBlue;
        localHeaderLine.Size = new System.Drawing.Size(388, 1);
        localHeaderLine.TabIndex = 27;
        localHeaderLine.TabStop = false;
        localHeaderLine.Text = StringLookup.Get(-860827974);
        // 
        // localFileTextBox
        // 
        localFileTextBox.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        localFileTextBox.Location = new System.Drawing.Point(215, 54);
        localFileTextBox.MaxLength = 255;
        localFileTextBox.Name = StringLookup.Get(-860828514);
        localFileTextBox.Size = new System.Drawing.Size(275, 26);
        localFileTextBox.TabIndex = 12;
        // 
        // localFileLabel
        // 
        localFileLabel.AutoSize = true;
        localFileLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        localFileLabel.ForeColor = System.Drawing.Color.Gray;
        localFileLabel.Location = new System.Drawing.Point(13, 57);
        localFileLabel.Name = StringLookup.Get(-860828537);
        localFileLabel.Size = new System.Drawing.Size(198, 20);
        localFileLabel.TabIndex = 11;
        localFileLabel.Text = StringLookup.Get(-860828508);
        // 
        // sourceTextBox
        // 
        sourceTextBox.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        sourceTextBox.Location = new System.Drawing.Point(215, 26);
        sourceTextBox.MaxLength = 255;
        sourceTextBox.Name = StringLookup.Get(-860828476);
        sourceTextBox.ReadOnly = true;
        sourceTextBox.Size = new System.Drawing.Size(344, 26);
        sourceTextBox.TabIndex = 10;
        // 
        // sourceLabel
        // 
        sourceLabel.AutoSize = true;
        sourceLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        sourceLabel.ForeColor = System.Drawing.Color.Gray;
        sourceLabel.Location = new System.Drawing.Point(28, 29);
        sourceLabel.Name = StringLookup.Get(-860828440);
        sourceLabel.Size = new System.Drawing.Size(183, 20);
        sourceLabel.TabIndex = 9;
        sourceLabel.Text = StringLookup.Get(-860828657);
        // 
        // remoteTabPage
        // 
        remoteTabPage.Controls.Add(remoteNoteHeaderLabel);
        remoteTabPage.Controls.Add(remoteNoteLine);
        remoteTabPage.Controls.Add(remoteNoteLabel);
        remoteTabPage.Controls.Add(remoteBrowseButton);
        remoteTabPage.Controls.Add(remoteHeaderLabel);
        remoteTabPage.Controls.Add(remoteHeaderLine);
        remoteTabPage.Controls.Add(remoteFileTextBox);
        remoteTabPage.Controls.Add(remoteFileLabel);
        remoteTabPage.Location = new System.Drawing.Point(4, 5);
        remoteTabPage.Name = StringLookup.Get(-860828622);
        remoteTabPage.Padding = new System.Windows.Forms.Padding(3);
        remoteTabPage.Size = new System.Drawing.Size(562, 172);
        remoteTabPage.TabIndex = 1;
        remoteTabPage.Text = StringLookup.Get(-860828622);
        remoteTabPage.UseVisualStyleBackColor = true;
        // 
        // remoteNoteHeaderLabel
        // 
        remoteNoteHeaderLabel.AutoSize = true;
        remoteNoteHeaderLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        remoteNoteHeaderLabel.ForeColor = System.Drawing.Color.SteelBlue;
        remoteNoteHeaderLabel.Location = new System.Drawing.Point(8, 87);
        remoteNoteHeaderLabel.Name = StringLookup.Get(-860828638);
        remoteNoteHeaderLabel.Size = new System.Drawing.Size(37, 20);
        remoteNoteHeaderLabel.TabIndex = 39;
        remoteNoteHeaderLabel.Text = StringLookup.Get(-860828031);
        // 
        // remoteNoteLine
        // 
        remoteNoteLine.BackColor = System.Drawing.Color.SteelBlue;
        remoteNoteLine.CapStyle = DividerCap.None;
        remoteNoteLine.LineAlignment = DividerAlignment.Center;
        remoteNoteLine.StartColor = System.Drawing.Color.SteelBlue;
        remoteNoteLine.Location = new System.Drawing.Point(49, 99);
        remoteNoteLine.Name = StringLookup.Get(-860828592);
        remoteNoteLine.EndColor = System.Drawing.Color.SteelBlue;
        remoteNoteLine.Size = new System.Drawing.Size(510, 1);
        remoteNoteLine.TabIndex = 38;
        remoteNoteLine.TabStop = false;
        remoteNoteLine.Text = StringLookup.Get(-860828592);
        // 
        // remoteNoteLabel
        // 
        remoteNoteLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        remoteNoteLabel.ForeColor = System.Drawing.Color.Gray;
        remoteNoteLabel.Location = new System.Drawing.Point(8, 111);
        remoteNoteLabel.Name = StringLookup.Get(-860828548);
        remoteNoteLabel.Size = new System.Drawing.Size(551, 62);
        remoteNoteLabel.TabIndex = 37;
        remoteNoteLabel.Text = StringLookup.Get(-860828558);
        // 
        // remoteBrowseButton
        // 
        remoteBrowseButton.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        remoteBrowseButton.Location = new System.Drawing.Point(491, 26);
        remoteBrowseButton.Name = StringLookup.Get(-860829043);
        remoteBrowseButton.Size = new System.Drawing.Size(69, 26);
        remoteBrowseButton.TabIndex = 36;
        remoteBrowseButton.Text = StringLookup.Get(-860828373);
        remoteBrowseButton.UseVisualStyleBackColor = true;
        remoteBrowseButton.Click += new System.EventHandler(RemoteBrowseButton_Click);
        // 
        // remoteHeaderLabel
        // 
        remoteHeaderLabel.AutoSize = true;
        remoteHeaderLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        remoteHeaderLabel.ForeColor = System.Drawing.Color.SteelBlue;
        remoteHeaderLabel.Location = new System.Drawing.Point(8, 2);
        remoteHeaderLabel.Name = StringLookup.Get(-860829002);
        remoteHeaderLabel.Size = new System.Drawing.Size(135, 20);
        remoteHeaderLabel.TabIndex = 35;
        remoteHeaderLabel.Text = StringLookup.Get(-860829019);
        // 
        // remoteHeaderLine
        // 
        remoteHeaderLine.BackColor = System.Drawing.Color.SteelBlue;
        remoteHeaderLine.CapStyle = DividerCap.None;
        remoteHeaderLine.LineAlignment = DividerAlignment.Center;
        remoteHeaderLine.StartColor = System.Drawing.Color.SteelBlue;
        remoteHeaderLine.Location = new System.Drawing.Point(147, 14);
        remoteHeaderLine.Name = StringLookup.Get(-860828974);
        remoteHeaderLine.EndColor = System.Drawing.Color.SteelBlue;
        remoteHeaderLine.Size = new System.Drawing.Size(412, 1);
        remoteHeaderLine.TabIndex = 34;
        remoteHeaderLine.TabStop = false;
        remoteHeaderLine.Text = StringLookup.Get(-860827974);
        // 
        // remoteFileTextBox
        // 
        remoteFileTextBox.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        remoteFileTextBox.Location = new System.Drawing.Point(153, 26);
        remoteFileTextBox.MaxLength = 255;
        remoteFileTextBox.Name = StringLookup.Get(-860828930);
        remoteFileTextBox.ReadOnly = true;
        remoteFileTextBox.Size = new System.Drawing.Size(337, 26);
        remoteFileTextBox.TabIndex = 33;
        // 
        // remoteFileLabel
        // 
        remoteFileLabel.AutoSize = true;
        remoteFileLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        remoteFileLabel.ForeColor = System.Drawing.Color.Gray;
        remoteFileLabel.Location = new System.Drawing.Point(7, 29);
        remoteFileLabel.Name = StringLookup.Get(-860828954);
        remoteFileLabel.Size = new System.Drawing.Size(142, 20);
        remoteFileLabel.TabIndex = 32;
        remoteFileLabel.Text = StringLookup.Get(-860829164);
        // 
        // modeComboBox
        // 
        modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        modeComboBox.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        modeComboBox.FormattingEnabled = true;
        modeComboBox.Location = new System.Drawing.Point(224, 34);
        modeComboBox.Name = StringLookup.Get(-860829124);
        modeComboBox.Size = new System.Drawing.Size(340, 28);
        modeComboBox.TabIndex = 28;
        modeComboBox.SelectedIndexChanged += new System.EventHandler(ModeComboBox_SelectedIndexChanged);
        // 
        // modeHeaderLabel
        // 
        modeHeaderLabel.AutoSize = true;
        modeHeaderLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        modeHeaderLabel.ForeColor = System.Drawing.Color.SteelBlue;
        modeHeaderLabel.Location = new System.Drawing.Point(12, 12);
        modeHeaderLabel.Name = StringLookup.Get(-860829144);
        modeHeaderLabel.Size = new System.Drawing.Size(96, 20);
        modeHeaderLabel.TabIndex = 26;
        modeHeaderLabel.Text = StringLookup.Get(-860829097);
        // 
        // modeHeaderLine
        // 
        modeHeaderLine.BackColor = System.Drawing.Color.SteelBlue;
        modeHeaderLine.CapStyle = DividerCap.None;
        modeHeaderLine.LineAlignment = DividerAlignment.Center;
        modeHeaderLine.StartColor = System.Drawing.Color.SteelBlue;
        modeHeaderLine.Location = new System.Drawing.Point(112, 24);
        modeHeaderLine.Name = StringLookup.Get(-860829120);
        modeHeaderLine.EndColor = System.Drawing.Color.SteelBlue;
        modeHeaderLine.Size = new System.Drawing.Size(450, 1);
        modeHeaderLine.TabIndex = 25;
        modeHeaderLine.TabStop = false;
        modeHeaderLine.Text = StringLookup.Get(-860827974);
        // 
        // spareNoteHeaderLabel
        // 
        spareNoteHeaderLabel.AutoSize = true;
        spareNoteHeaderLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        spareNoteHeaderLabel.ForeColor = System.Drawing.Color.SteelBlue;
        spareNoteHeaderLabel.Location = new System.Drawing.Point(8, 87);
        spareNoteHeaderLabel.Name = StringLookup.Get(-860829069);
        spareNoteHeaderLabel.Size = new System.Drawing.Size(37, 20);
        spareNoteHeaderLabel.TabIndex = 32;
        spareNoteHeaderLabel.Text = StringLookup.Get(-860828031);
        // 
        // spareNoteLabel
        // 
        spareNoteLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        spareNoteLabel.ForeColor = System.Drawing.Color.Gray;
        spareNoteLabel.Location = new System.Drawing.Point(8, 111);
        spareNoteLabel.Name = StringLookup.Get(-860829082);
        spareNoteLabel.Size = new System.Drawing.Size(551, 62);
        spareNoteLabel.TabIndex = 30;
        spareNoteLabel.Text = StringLookup.Get(-860827950);
        // 
        // spareNoteLine
        // 
        spareNoteLine.BackColor = System.Drawing.Color.SteelBlue;
        spareNoteLine.CapStyle = DividerCap.None;
        spareNoteLine.LineAlignment = DividerAlignment.Center;
        spareNoteLine.StartColor = System.Drawing.Color.SteelBlue;
        spareNoteLine.Location = new System.Drawing.Point(49, 99);
        spareNoteLine.Name = StringLookup.Get(-860829291);
        spareNoteLine.EndColor = System.Drawing.Color.SteelBlue;
        spareNoteLine.Size = new System.Drawing.Size(510, 1);
        spareNoteLine.TabIndex = 31;
        spareNoteLine.TabStop = false;
        spareNoteLine.Text = StringLookup.Get(-860827974);
        // 
        // spareBrowseButton
        // 
        spareBrowseButton.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        spareBrowseButton.Location = new System.Drawing.Point(491, 54);
        spareBrowseButton.Name = StringLookup.Get(-860829311);
        spareBrowseButton.Size = new System.Drawing.Size(69, 26);
        spareBrowseButton.TabIndex = 29;
        spareBrowseButton.Text = StringLookup.Get(-860828373);
        spareBrowseButton.UseVisualStyleBackColor = true;
        // 
        // spareHeaderLabel
        // 
        spareHeaderLabel.AutoSize = true;
        spareHeaderLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        spareHeaderLabel.ForeColor = System.Drawing.Color.SteelBlue;
        spareHeaderLabel.Location = new System.Drawing.Point(8, 2);
        spareHeaderLabel.Name = StringLookup.Get(-860829257);
        spareHeaderLabel.Size = new System.Drawing.Size(160, 20);
        spareHeaderLabel.TabIndex = 28;
        spareHeaderLabel.Text = StringLookup.Get(-860828343);
        // 
        // spareHeaderLine
        // 
        spareHeaderLine.BackColor = System.Drawing.Color.SteelBlue;
        spareHeaderLine.CapStyle = DividerCap.None;
        spareHeaderLine.LineAlignment = DividerAlignment.Center;
        spareHeaderLine.StartColor = System.Drawing.Color.SteelBlue;
        spareHeaderLine.Location = new System.Drawing.Point(171, 14);
        spareHeaderLine.Name = StringLookup.Get(-860829270);
        spareHeaderLine.EndColor = System.Drawing.Color.SteelBlue;
        spareHeaderLine.Size = new System.Drawing.Size(388, 1);
        spareHeaderLine.TabIndex = 27;
        spareHeaderLine.TabStop = false;
        spareHeaderLine.Text = StringLookup.Get(-860827974);
        // 
        // spareFileTextBox
        // 
        spareFileTextBox.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        spareFileTextBox.Location = new System.Drawing.Point(215, 54);
        spareFileTextBox.MaxLength = 255;
        spareFileTextBox.Name = StringLookup.Get(-860829226);
        spareFileTextBox.Size = new System.Drawing.Size(275, 26);
        spareFileTextBox.TabIndex = 12;
        // 
        // spareFileLabel
        // 
        spareFileLabel.AutoSize = true;
        spareFileLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        spareFileLabel.ForeColor = System.Drawing.Color.Gray;
        spareFileLabel.Location = new System.Drawing.Point(13, 57);
        spareFileLabel.Name = StringLookup.Get(-860829241);
        spareFileLabel.Size = new System.Drawing.Size(198, 20);
        spareFileLabel.TabIndex = 11;
        spareFileLabel.Text = StringLookup.Get(-860828508);
        // 
        // spareSourceTextBox
        // 
        spareSourceTextBox.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        spareSourceTextBox.Location = new System.Drawing.Point(215, 26);
        spareSourceTextBox.MaxLength = 255;
        spareSourceTextBox.Name = StringLookup.Get(-860829190);
        spareSourceTextBox.ReadOnly = true;
        spareSourceTextBox.Size = new System.Drawing.Size(344, 26);
        spareSourceTextBox.TabIndex = 10;
        // 
        // spareSourceLabel
        // 
        spareSourceLabel.AutoSize = true;
        spareSourceLabel.Font = new System.Drawing.Font(StringLookup.Get(-860831647), 12F);
        spareSourceLabel.ForeColor = System.Drawing.Color.Gray;
        spareSourceLabel.Location = new System.Drawing.Point(28, 29);
        spareSourceLabel.Name = StringLookup.Get(-860829205);
        spareSourceLabel.Size = new System.Drawing.Size(183, 20);
        spareSourceLabel.TabIndex = 9;
        spareSourceLabel.Text = StringLookup.Get(-860828657);
        // 
        // StorageSetupForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(579, 319);
        this.Controls.Add(mainPanel);
        this.Controls.Add(toolStrip);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.Get(-860829410))));
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        this.Name = StringLookup.Get(-860829431);
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringLookup.Get(-860829384);
        Load += new System.EventHandler(Setup_Load);
        Shown += new System.EventHandler(Setup_Shown);
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        mainPanel.ResumeLayout(false);
        mainPanel.PerformLayout();
        modeTabs.ResumeLayout(false);
        localTabPage.ResumeLayout(false);
        localTabPage.PerformLayout();
        remoteTabPage.ResumeLayout(false);
        remoteTabPage.PerformLayout();
        this.ResumeLayout(false);
    }
}
