/// <summary>
/// Dialog that edits one RowDuplicator record. SetCurrentRecord must be called before the form
/// loads, because LoadFields uses the record without a null check.
/// </summary>
internal sealed class MainForm3 : System.Windows.Forms.Form {
	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.ToolStrip toolStrip;

	private System.Windows.Forms.ToolStripButton homeButton;

	private System.Windows.Forms.ToolStripButton editNameButton;

	private System.Windows.Forms.ToolStripButton lockButton;

	private System.Windows.Forms.ToolStripButton aboutButton;

	private System.Windows.Forms.Panel contentPanel;

	private System.Windows.Forms.TextBox nameTextBox;

	private AccentLine phoneSectionLine;

	private System.Windows.Forms.TextBox imeiTextBox;

	private System.Windows.Forms.Label imeiLabel;

	private System.Windows.Forms.TextBox receivedDateTextBox;

	private System.Windows.Forms.Label receivedDateLabel;

	private System.Windows.Forms.TextBox creatorTextBox;

	private System.Windows.Forms.Label creatorLabel;

	private System.Windows.Forms.TextBox historyTextBox;

	private System.Windows.Forms.Label createdTimeLabel;

	private System.Windows.Forms.TextBox createdTimeTextBox;

	private System.Windows.Forms.Label historyHeaderLabel;

	private AccentLine historySectionLine;

	private System.Windows.Forms.Label phoneHeaderLabel;

	private System.Windows.Forms.Label updatedTimeLabel;

	private System.Windows.Forms.TextBox updatedTimeTextBox;

	private System.Windows.Forms.ToolStripSeparator homeSeparator;

	private System.Windows.Forms.ToolStripSeparator editNameSeparator;

	private System.Windows.Forms.ToolStripSeparator lockSeparator;

	private System.Windows.Forms.ToolStripSeparator aboutSeparator;

	private System.Windows.Forms.Label infoHeaderLabel;

	private AccentLine infoSectionLine;

	private System.Windows.Forms.Label infoLabel;

	private System.Windows.Forms.ToolStripButton unlockButton;

	private System.Windows.Forms.ToolStripSeparator unlockSeparator;

	private System.Windows.Forms.Label messageCountLabel;

	private System.Windows.Forms.TextBox messageCountTextBox;

	private System.Windows.Forms.Button sendMessageButton;

	private System.Windows.Forms.Label newBadgeLabel;

	private AccentLine newBadgeFrame;

	private System.Windows.Forms.TextBox addressTextBox;

	private System.Windows.Forms.Label addressLabel;

	private RowDuplicator currentRecord;

	public MainForm3() {
		InitializeComponent();
	}

	public RowDuplicator GetCurrentRecord() {
		return currentRecord;
	}

	public void SetCurrentRecord(RowDuplicator record) {
		currentRecord = record;
	}

	public void LoadFields() {
		nameTextBox.Text = GetCurrentRecord().GetName();
		addressTextBox.Text = GetCurrentRecord().GetAddress();
		historyTextBox.Text = GetCurrentRecord().GetHistory();
		RefreshReadOnlyFields();
	}

	public bool SaveFields() {
		GetCurrentRecord().SetName(nameTextBox.Text);
		GetCurrentRecord().SetAddress(addressTextBox.Text);
		GetCurrentRecord().SetHistory(historyTextBox.Text);
		return true;
	}

	private void RefreshReadOnlyFields() {
		// A date equal to DataHelper.GetEmptyDate() shows as an empty box instead of a formatted
		// value. The same rule applies to the next three date fields.
		receivedDateTextBox.Text = GetCurrentRecord().GetReceived() == DataHelper.GetEmptyDate() ? string.Empty : DataHelper.FormatDate(GetCurrentRecord().GetReceived());
		imeiTextBox.Text = GetCurrentRecord().GetSerial();
		creatorTextBox.Text = GetCurrentRecord().GetCreator() == DataHelper.GetEmptyDate() ? string.Empty : DataHelper.FormatDate(GetCurrentRecord().GetCreator());
		createdTimeTextBox.Text = GetCurrentRecord().GetCreated() == DataHelper.GetEmptyDate() ? string.Empty : DataHelper.FormatDate(GetCurrentRecord().GetCreated());
		updatedTimeTextBox.Text = GetCurrentRecord().GetUpdated() == DataHelper.GetEmptyDate() ? string.Empty : DataHelper.FormatDate(GetCurrentRecord().GetUpdated());
		messageCountTextBox.Text = GetCurrentRecord().GetEntryCount().ToString();
		// The badge label and its frame follow the same flag, so they are always shown or hidden
		// together.
		newBadgeLabel.Visible = GetCurrentRecord().GetIsNew();
		newBadgeFrame.Visible = GetCurrentRecord().GetIsNew();
	}

	private void MainForm3_Load(object sender, System.EventArgs e) {
		LoadFields();
	}

	private void MainForm3_Shown(object sender, System.EventArgs e) {
		// Pending window messages are handled before the focus is set. Failures in the focus step
		// are ignored, so a focus error cannot stop the dialog from showing.
		System.Windows.Forms.Application.DoEvents();
		try {
			historyTextBox.Select();
			// Clears the selection so the history text is not left highlighted when it gets focus.
			historyTextBox.SelectionLength = 0;
		} catch {
		}
	}

	private void HomeButton_Click(object sender, System.EventArgs e) {
		CloseForm();
	}

	private void CloseForm() {
		// Setting DialogResult closes a modal form, which raises FormClosing. Edits are then saved
		// there.
		DialogResult = System.Windows.Forms.DialogResult.OK;
	}

	private void MainForm3_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
		// Edits are saved on every close path, including the title-bar close button.
		if (!SaveFields()) {
			e.Cancel = true;
		}
	}

	private void LockButton_Click(object sender, System.EventArgs e) {
		LockPhone();
	}

	private void LockPhone() {
		// A record whose GetId() is Guid.Empty cannot be locked. It gets a message and nothing else.
		if (GetCurrentRecord().GetId() == System.Guid.Empty) {
			GetCurrentRecord().GetHost().ShowMessage(StringLookup.Get(-860824028));
			return;
		}
		// When GetIsNew() is set, the user is offered the message view instead of a lock.
		if (GetCurrentRecord().GetIsNew()) {
			if (GetCurrentRecord().GetHost().ShowMessage(string.Format(StringLookup.Get(-860824295), System.Environment.NewLine + System.Environment.NewLine), string.Empty, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
				ShowMessages();
			}
			return;
		}
		// Edits are saved first so Publisher works on the current field values.
		SaveFields();
		Cursor = System.Windows.Forms.Cursors.WaitCursor;
		Publisher publisher = new Publisher(GetCurrentRecord().GetHost(), GetCurrentRecord());
		GetCurrentRecord().GetHost().ShowMessage(StringLookup.Get(-860824525), false);
		publisher.SetContext(new AppContext(GetCurrentRecord().GetHost(), GetCurrentRecord()));
		publisher.GetContext().BeginSession();
		if (GetCurrentRecord().GetHost().GetSettings().GetStampOnLock()) {
			GetCurrentRecord().StampCreated();
		}
		GetCurrentRecord().GetHost().ClearStatus();
		publisher.ShowBrowser();
		publisher.GetContext().EndSession();
		Cursor = System.Windows.Forms.Cursors.Default;
		LoadFields();
		try {
			historyTextBox.Select();
			historyTextBox.SelectionLength = 0;
		} catch {
		}
		// Screen values are saved before Save() and reloaded after it, so the form shows the record
		// as it stands after that call.
		SaveFields();
		GetCurrentRecord().Save();
		LoadFields();
	}

	private void EditNameButton_Click(object sender, System.EventArgs e) {
		EditName();
	}

	private void EditName() {
		if (GetCurrentRecord().GetIsNew()) {
			GetCurrentRecord().GetHost().ShowMessage(StringLookup.Get(-860824692));
			return;
		}
		// Edits are saved before the dialog opens. After a confirmation they are saved again and
		// Save() runs. The fields are reloaded in both cases.
		SaveFields();
		SqlCeImporter importer = new SqlCeImporter(GetCurrentRecord().GetHost(), GetCurrentRecord());
		if (importer.ShowConfirmation()) {
			SaveFields();
			GetCurrentRecord().Save();
		}
		LoadFields();
	}

	private void UnlockButton_Click(object sender, System.EventArgs e) {
		UnlockPhone();
	}

	private void UnlockPhone() {
		// Unlock is refused while the message count is zero.
		if (GetCurrentRecord().GetEntryCount() == 0L) {
			GetCurrentRecord().GetHost().ShowMessage(StringLookup.Get(-860824897));
			return;
		}
		if (GetCurrentRecord().GetIsNew()) {
			// When GetIsNew() is set, any answer other than Yes cancels the unlock.
			if (GetCurrentRecord().GetHost().ShowMessage(StringLookup.Get(-860825024), string.Empty, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) {
				return;
			}
		}
		SaveFields();
		ItemDeleter deleter = new ItemDeleter(GetCurrentRecord().GetHost(), GetCurrentRecord());
		if (deleter.DeleteEntries()) {
			SaveFields();
			GetCurrentRecord().Save();
		}
		LoadFields();
	}

	private void SendMessageButton_Click(object sender, System.EventArgs e) {
		ShowMessages();
	}

	private void ShowMessages() {
		SaveFields();
		ListSession session = new ListSession(GetCurrentRecord().GetHost(), GetCurrentRecord());
		// The GetIsNew() flag is passed in before the session runs. Save() runs whatever the session's
		// outcome.
		session.SetReadOnly(GetCurrentRecord().GetIsNew());
		session.Run();
		GetCurrentRecord().Save();
		LoadFields();
	}

	private void NewBadgeLabel_DoubleClick(object sender, System.EventArgs e) {
		ClearNewFlag();
	}

	private void ClearNewFlag() {
		ConnectionOptions options = new ConnectionOptions(GetCurrentRecord().GetHost(), StringLookup.Get(-860825313));
		options.SetReadOnly(true);
		// The flag is cleared only if the dialog is confirmed, the title matches, and the user
		// then answers Yes.
		if (!options.ShowConnectionDialog()) {
			return;
		}
		if (options.GetTitle() == StringLookup.Get(-860825331)) {
			if (GetCurrentRecord().GetHost().ShowMessage(StringLookup.Get(-860825288), string.Empty, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
				GetCurrentRecord().SetIsNew(false);
				GetCurrentRecord().SetReceived(DataHelper.GetEmptyDate());
				GetCurrentRecord().Save();
				// Only the read-only fields are refreshed, so text typed into the editable boxes
				// is kept.
				RefreshReadOnlyFields();
			}
		}
	}

	private void AboutButton_Click(object sender, System.EventArgs e) {
		ShowHelpTopic();
	}

	private void ShowHelpTopic() {
		System.Windows.Forms.Help.ShowHelp(this, GetCurrentRecord().GetHost().GetHelpFile(), StringLookup.Get(-860825409));
	}

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm3));
		this.toolStrip = new System.Windows.Forms.ToolStrip();
		this.homeButton = new System.Windows.Forms.ToolStripButton();
		this.homeSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.editNameButton = new System.Windows.Forms.ToolStripButton();
		this.editNameSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.lockButton = new System.Windows.Forms.ToolStripButton();
		this.lockSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.unlockButton = new System.Windows.Forms.ToolStripButton();
		this.unlockSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.aboutButton = new System.Windows.Forms.ToolStripButton();
		this.aboutSeparator = new System.Windows.Forms.ToolStripSeparator();
		this.contentPanel = new System.Windows.Forms.Panel();
		this.addressTextBox = new System.Windows.Forms.TextBox();
		this.addressLabel = new System.Windows.Forms.Label();
		this.newBadgeLabel = new System.Windows.Forms.Label();
		this.newBadgeFrame = new AccentLine();
		this.sendMessageButton = new System.Windows.Forms.Button();
		this.messageCountLabel = new System.Windows.Forms.Label();
		this.messageCountTextBox = new System.Windows.Forms.TextBox();
		this.infoHeaderLabel = new System.Windows.Forms.Label();
		this.infoSectionLine = new AccentLine();
		this.infoLabel = new System.Windows.Forms.Label();
		this.updatedTimeLabel = new System.Windows.Forms.Label();
		this.updatedTimeTextBox = new System.Windows.Forms.TextBox();
		this.phoneHeaderLabel = new System.Windows.Forms.Label();
		this.historySectionLine = new AccentLine();
		this.historyHeaderLabel = new System.Windows.Forms.Label();
		this.historyTextBox = new System.Windows.Forms.TextBox();
		this.createdTimeLabel = new System.Windows.Forms.Label();
		this.createdTimeTextBox = new System.Windows.Forms.TextBox();
		this.creatorTextBox = new System.Windows.Forms.TextBox();
		this.creatorLabel = new System.Windows.Forms.Label();
		this.imeiTextBox = new System.Windows.Forms.TextBox();
		this.imeiLabel = new System.Windows.Forms.Label();
		this.receivedDateTextBox = new System.Windows.Forms.TextBox();
		this.receivedDateLabel = new System.Windows.Forms.Label();
		this.phoneSectionLine = new AccentLine();
		this.nameTextBox = new System.Windows.Forms.TextBox();
		this.toolStrip.SuspendLayout();
		this.contentPanel.SuspendLayout();
		this.SuspendLayout();
		this.toolStrip.BackColor = System.Drawing.Color.WhiteSmoke;
		this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		System.Windows.Forms.ToolStripItemCollection toolStripItems = this.toolStrip.Items;
		System.Windows.Forms.ToolStripItem[] items = new System.Windows.Forms.ToolStripItem[10];
		items[0] = this.homeButton;
		items[1] = this.homeSeparator;
		items[2] = this.editNameButton;
		items[3] = this.editNameSeparator;
		items[4] = this.lockButton;
		items[5] = this.lockSeparator;
		items[6] = this.unlockButton;
		items[7] = this.unlockSeparator;
		items[8] = this.aboutButton;
		items[9] = this.aboutSeparator;
		toolStripItems.AddRange(items);
		this.toolStrip.Location = new System.Drawing.Point(0, 0);
		this.toolStrip.Name = "ToolStrip1";
		this.toolStrip.Size = new System.Drawing.Size(784, 59);
		this.toolStrip.TabIndex = 1;
		this.toolStrip.Text = "ToolStrip1";
		this.homeButton.BackColor = System.Drawing.Color.WhiteSmoke;
		this.homeButton.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.homeButton.ForeColor = System.Drawing.Color.Black;
		this.homeButton.Image = (System.Drawing.Image)resources.GetObject("ToolbarHome");
		this.homeButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.homeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.homeButton.Name = "ToolStripButton1";
		this.homeButton.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
		this.homeButton.Size = new System.Drawing.Size(73, 56);
		this.homeButton.Text = "Trở về trang chủ";
		this.homeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.homeButton.Click += new System.EventHandler(this.HomeButton_Click);
		this.homeSeparator.Name = "toolStripSeparator5";
		this.homeSeparator.Size = new System.Drawing.Size(6, 59);
		this.editNameButton.BackColor = System.Drawing.Color.WhiteSmoke;
		this.editNameButton.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.editNameButton.ForeColor = System.Drawing.Color.Black;
		this.editNameButton.Image = (System.Drawing.Image)resources.GetObject("ToolbarModifyNormal");
		this.editNameButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.editNameButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.editNameButton.Name = "ToolStripButton4";
		this.editNameButton.Size = new System.Drawing.Size(188, 56);
		this.editNameButton.Text = "Sửa tên - số điện thoại";
		this.editNameButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.editNameButton.Click += new System.EventHandler(this.EditNameButton_Click);
		this.editNameSeparator.Name = "toolStripSeparator4";
		this.editNameSeparator.Size = new System.Drawing.Size(6, 59);
		this.lockButton.BackColor = System.Drawing.Color.WhiteSmoke;
		this.lockButton.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.lockButton.ForeColor = System.Drawing.Color.Black;
		this.lockButton.Image = (System.Drawing.Image)resources.GetObject("ToolbarLock");
		this.lockButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.lockButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.lockButton.Name = "ToolStripButton2";
		this.lockButton.Size = new System.Drawing.Size(192, 56);
		this.lockButton.Text = "Khoá máy điện thoại";
		this.lockButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.lockButton.Click += new System.EventHandler(this.LockButton_Click);
		this.lockSeparator.Name = "ToolStripSeparator1";
		this.lockSeparator.Size = new System.Drawing.Size(6, 59);
		this.unlockButton.BackColor = System.Drawing.Color.WhiteSmoke;
		this.unlockButton.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.unlockButton.ForeColor = System.Drawing.Color.Black;
		this.unlockButton.Image = (System.Drawing.Image)resources.GetObject("ToolbarUnlockGreen");
		this.unlockButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.unlockButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.unlockButton.Name = "ToolStripButton5";
		this.unlockButton.Size = new System.Drawing.Size(162, 56);
		this.unlockButton.Text = "Mở khoá máy";
		this.unlockButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.unlockButton.Click += new System.EventHandler(this.UnlockButton_Click);
		this.unlockSeparator.Name = "toolStripSeparator6";
		this.unlockSeparator.Size = new System.Drawing.Size(6, 59);
		this.aboutButton.BackColor = System.Drawing.Color.WhiteSmoke;
		this.aboutButton.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.aboutButton.ForeColor = System.Drawing.Color.Black;
		this.aboutButton.Image = (System.Drawing.Image)resources.GetObject("ToolbarHome");
		this.aboutButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.aboutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.aboutButton.Name = "ToolStripButton6";
		this.aboutButton.Size = new System.Drawing.Size(85, 56);
		this.aboutButton.Text = "Giới thiệu";
		this.aboutButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.aboutButton.Click += new System.EventHandler(this.AboutButton_Click);
		this.aboutSeparator.Name = "toolStripSeparator7";
		this.aboutSeparator.Size = new System.Drawing.Size(6, 59);
		this.contentPanel.BackColor = System.Drawing.Color.White;
		this.contentPanel.Controls.Add(this.addressTextBox);
		this.contentPanel.Controls.Add(this.addressLabel);
		this.contentPanel.Controls.Add(this.newBadgeLabel);
		this.contentPanel.Controls.Add(this.newBadgeFrame);
		this.contentPanel.Controls.Add(this.sendMessageButton);
		this.contentPanel.Controls.Add(this.messageCountLabel);
		this.contentPanel.Controls.Add(this.messageCountTextBox);
		this.contentPanel.Controls.Add(this.infoHeaderLabel);
		this.contentPanel.Controls.Add(this.infoSectionLine);
		this.contentPanel.Controls.Add(this.infoLabel);
		this.contentPanel.Controls.Add(this.updatedTimeLabel);
		this.contentPanel.Controls.Add(this.updatedTimeTextBox);
		this.contentPanel.Controls.Add(this.phoneHeaderLabel);
		this.contentPanel.Controls.Add(this.historySectionLine);
		this.contentPanel.Controls.Add(this.historyHeaderLabel);
		this.contentPanel.Controls.Add(this.historyTextBox);
		this.contentPanel.Controls.Add(this.createdTimeLabel);
		this.contentPanel.Controls.Add(this.createdTimeTextBox);
		this.contentPanel.Controls.Add(this.creatorTextBox);
		this.contentPanel.Controls.Add(this.creatorLabel);
		this.contentPanel.Controls.Add(this.imeiTextBox);
		this.contentPanel.Controls.Add(this.imeiLabel);
		this.contentPanel.Controls.Add(this.receivedDateTextBox);
		this.contentPanel.Controls.Add(this.receivedDateLabel);
		this.contentPanel.Controls.Add(this.phoneSectionLine);
		this.contentPanel.Controls.Add(this.nameTextBox);
		this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.contentPanel.Location = new System.Drawing.Point(0, 59);
		this.contentPanel.Name = "Panel1";
		this.contentPanel.Size = new System.Drawing.Size(784, 503);
		this.contentPanel.TabIndex = 2;
		this.addressTextBox.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.addressTextBox.Location = new System.Drawing.Point(591, 200);
		this.addressTextBox.MaxLength = 50;
		this.addressTextBox.Name = "TextBox3";
		this.addressTextBox.Size = new System.Drawing.Size(180, 26);
		this.addressTextBox.TabIndex = 32;
		this.addressLabel.AutoSize = true;
		this.addressLabel.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.addressLabel.ForeColor = System.Drawing.Color.Gray;
		this.addressLabel.Location = new System.Drawing.Point(451, 203);
		this.addressLabel.Name = "lblDiaChi";
		this.addressLabel.Size = new System.Drawing.Size(137, 20);
		this.addressLabel.TabIndex = 31;
		this.addressLabel.Text = "Địa Chỉ Sửa Chữa :";
		this.newBadgeLabel.BackColor = System.Drawing.Color.SteelBlue;
		this.newBadgeLabel.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.newBadgeLabel.ForeColor = System.Drawing.Color.White;
		this.newBadgeLabel.Location = new System.Drawing.Point(286, 258);
		this.newBadgeLabel.Name = "Label10";
		this.newBadgeLabel.Size = new System.Drawing.Size(90, 22);
		this.newBadgeLabel.TabIndex = 29;
		this.newBadgeLabel.Text = "TẠO MỚI";
		this.newBadgeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.newBadgeLabel.DoubleClick += new System.EventHandler(this.NewBadgeLabel_DoubleClick);
		this.newBadgeFrame.BackColor = System.Drawing.Color.White;
		this.newBadgeFrame.CapStyle = default(DividerCap);
		this.newBadgeFrame.LineAlignment = default(DividerAlignment);
		this.newBadgeFrame.StartColor = System.Drawing.Color.SteelBlue;
		this.newBadgeFrame.Location = new System.Drawing.Point(284, 256);
		this.newBadgeFrame.Name = "Shape3";
		this.newBadgeFrame.EndColor = System.Drawing.Color.SteelBlue;
		this.newBadgeFrame.Size = new System.Drawing.Size(94, 26);
		this.newBadgeFrame.TabIndex = 30;
		this.newBadgeFrame.TabStop = false;
		this.newBadgeFrame.Text = "Shape3";
		this.sendMessageButton.Font = new System.Drawing.Font("MS PGothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
		this.sendMessageButton.Image = (System.Drawing.Image)resources.GetObject("sendbutton");
		this.sendMessageButton.Location = new System.Drawing.Point(251, 256);
		this.sendMessageButton.Name = "cmdTinNhan";
		this.sendMessageButton.Size = new System.Drawing.Size(28, 26);
		this.sendMessageButton.TabIndex = 27;
		this.sendMessageButton.UseVisualStyleBackColor = true;
		this.sendMessageButton.Click += new System.EventHandler(this.SendMessageButton_Click);
		this.messageCountLabel.AutoSize = true;
		this.messageCountLabel.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.messageCountLabel.ForeColor = System.Drawing.Color.Gray;
		this.messageCountLabel.Location = new System.Drawing.Point(17, 259);
		this.messageCountLabel.Name = "lblTinNhan";
		this.messageCountLabel.Size = new System.Drawing.Size(176, 20);
		this.messageCountLabel.TabIndex = 26;
		this.messageCountLabel.Text = "Số lần đã gửi tin nhắn :";
		this.messageCountTextBox.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.messageCountTextBox.Location = new System.Drawing.Point(197, 256);
		this.messageCountTextBox.MaxLength = 255;
		this.messageCountTextBox.Name = "TextBox1";
		this.messageCountTextBox.ReadOnly = true;
		this.messageCountTextBox.Size = new System.Drawing.Size(54, 26);
		this.messageCountTextBox.TabIndex = 25;
		this.messageCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.infoHeaderLabel.AutoSize = true;
		this.infoHeaderLabel.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.infoHeaderLabel.ForeColor = System.Drawing.Color.SteelBlue;
		this.infoHeaderLabel.Location = new System.Drawing.Point(12, 8);
		this.infoHeaderLabel.Name = "Label1";
		this.infoHeaderLabel.Size = new System.Drawing.Size(81, 20);
		this.infoHeaderLabel.TabIndex = 24;
		this.infoHeaderLabel.Text = "Thông tin";
		this.infoSectionLine.BackColor = System.Drawing.Color.SteelBlue;
		this.infoSectionLine.CapStyle = default(DividerCap);
		this.infoSectionLine.LineAlignment = default(DividerAlignment);
		this.infoSectionLine.StartColor = System.Drawing.Color.SteelBlue;
		this.infoSectionLine.Location = new System.Drawing.Point(96, 20);
		this.infoSectionLine.Name = "Shape1";
		this.infoSectionLine.EndColor = System.Drawing.Color.SteelBlue;
		this.infoSectionLine.Size = new System.Drawing.Size(677, 1);
		this.infoSectionLine.TabIndex = 23;
		this.infoSectionLine.TabStop = false;
		this.infoSectionLine.Text = "Shape4";
		this.infoLabel.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.infoLabel.ForeColor = System.Drawing.Color.Gray;
		this.infoLabel.Location = new System.Drawing.Point(12, 32);
		this.infoLabel.Name = "Label2";
		this.infoLabel.Size = new System.Drawing.Size(763, 110);
		this.infoLabel.TabIndex = 22;
		this.infoLabel.Text = resources.GetString("Label2.Text");
		this.updatedTimeLabel.AutoSize = true;
		this.updatedTimeLabel.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.updatedTimeLabel.ForeColor = System.Drawing.Color.Gray;
		this.updatedTimeLabel.Location = new System.Drawing.Point(400, 231);
		this.updatedTimeLabel.Name = "Label8";
		this.updatedTimeLabel.Size = new System.Drawing.Size(187, 20);
		this.updatedTimeLabel.TabIndex = 19;
		this.updatedTimeLabel.Text = "Thời Gian Cập Nhật :";
		this.updatedTimeTextBox.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.updatedTimeTextBox.Location = new System.Drawing.Point(591, 228);
		this.updatedTimeTextBox.MaxLength = 255;
		this.updatedTimeTextBox.Name = "TextBox9";
		this.updatedTimeTextBox.ReadOnly = true;
		this.updatedTimeTextBox.Size = new System.Drawing.Size(181, 26);
		this.updatedTimeTextBox.TabIndex = 18;
		this.phoneHeaderLabel.AutoSize = true;
		this.phoneHeaderLabel.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.phoneHeaderLabel.ForeColor = System.Drawing.Color.SteelBlue;
		this.phoneHeaderLabel.Location = new System.Drawing.Point(12, 148);
		this.phoneHeaderLabel.Name = "Label4";
		this.phoneHeaderLabel.Size = new System.Drawing.Size(150, 20);
		this.phoneHeaderLabel.TabIndex = 17;
		this.phoneHeaderLabel.Text = "Mã Số Điện Thoại";
		this.historySectionLine.BackColor = System.Drawing.Color.SteelBlue;
		this.historySectionLine.CapStyle = default(DividerCap);
		this.historySectionLine.LineAlignment = default(DividerAlignment);
		this.historySectionLine.StartColor = System.Drawing.Color.SteelBlue;
		this.historySectionLine.Location = new System.Drawing.Point(182, 309);
		this.historySectionLine.Name = "Shape4";
		this.historySectionLine.EndColor = System.Drawing.Color.SteelBlue;
		this.historySectionLine.Size = new System.Drawing.Size(589, 1);
		this.historySectionLine.TabIndex = 16;
		this.historySectionLine.TabStop = false;
		this.historySectionLine.Text = "Shape4";
		this.historyHeaderLabel.AutoSize = true;
		this.historyHeaderLabel.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.historyHeaderLabel.ForeColor = System.Drawing.Color.SteelBlue;
		this.historyHeaderLabel.Location = new System.Drawing.Point(12, 296);
		this.historyHeaderLabel.Name = "Label3";
		this.historyHeaderLabel.Size = new System.Drawing.Size(163, 20);
		this.historyHeaderLabel.TabIndex = 15;
		this.historyHeaderLabel.Text = "Lịch sử sửa chữa";
		this.historyTextBox.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.historyTextBox.Location = new System.Drawing.Point(12, 320);
		this.historyTextBox.Multiline = true;
		this.historyTextBox.Name = "RichTextBox1";
		this.historyTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.historyTextBox.Size = new System.Drawing.Size(759, 170);
		this.historyTextBox.TabIndex = 14;
		this.createdTimeLabel.AutoSize = true;
		this.createdTimeLabel.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.createdTimeLabel.ForeColor = System.Drawing.Color.Gray;
		this.createdTimeLabel.Location = new System.Drawing.Point(379, 259);
		this.createdTimeLabel.Name = "Label7";
		this.createdTimeLabel.Size = new System.Drawing.Size(209, 20);
		this.createdTimeLabel.TabIndex = 12;
		this.createdTimeLabel.Text = "Thời Gian Lập Phiếu :";
		this.createdTimeTextBox.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.createdTimeTextBox.Location = new System.Drawing.Point(591, 256);
		this.createdTimeTextBox.MaxLength = 255;
		this.createdTimeTextBox.Name = "TextBox8";
		this.createdTimeTextBox.ReadOnly = true;
		this.createdTimeTextBox.Size = new System.Drawing.Size(181, 26);
		this.createdTimeTextBox.TabIndex = 11;
		this.creatorTextBox.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.creatorTextBox.Location = new System.Drawing.Point(197, 228);
		this.creatorTextBox.MaxLength = 255;
		this.creatorTextBox.Name = "TextBox6";
		this.creatorTextBox.ReadOnly = true;
		this.creatorTextBox.Size = new System.Drawing.Size(181, 26);
		this.creatorTextBox.TabIndex = 10;
		this.creatorLabel.AutoSize = true;
		this.creatorLabel.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.creatorLabel.ForeColor = System.Drawing.Color.Gray;
		this.creatorLabel.Location = new System.Drawing.Point(12, 231);
		this.creatorLabel.Name = "Label5";
		this.creatorLabel.Size = new System.Drawing.Size(181, 20);
		this.creatorLabel.TabIndex = 9;
		this.creatorLabel.Text = "Người Lập Phiếu :";
		this.imeiTextBox.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.imeiTextBox.Location = new System.Drawing.Point(197, 200);
		this.imeiTextBox.MaxLength = 255;
		this.imeiTextBox.Name = "TextBox2";
		this.imeiTextBox.ReadOnly = true;
		this.imeiTextBox.Size = new System.Drawing.Size(246, 26);
		this.imeiTextBox.TabIndex = 8;
		this.imeiLabel.AutoSize = true;
		this.imeiLabel.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.imeiLabel.ForeColor = System.Drawing.Color.Gray;
		this.imeiLabel.Location = new System.Drawing.Point(33, 203);
		this.imeiLabel.Name = "Label6";
		this.imeiLabel.Size = new System.Drawing.Size(160, 20);
		this.imeiLabel.TabIndex = 7;
		this.imeiLabel.Text = "Số IMEI Điện Thoại :";
		this.receivedDateTextBox.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.receivedDateTextBox.Location = new System.Drawing.Point(591, 172);
		this.receivedDateTextBox.MaxLength = 255;
		this.receivedDateTextBox.Name = "txtNgayNhanMay";
		this.receivedDateTextBox.ReadOnly = true;
		this.receivedDateTextBox.Size = new System.Drawing.Size(181, 26);
		this.receivedDateTextBox.TabIndex = 6;
		this.receivedDateLabel.AutoSize = true;
		this.receivedDateLabel.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.receivedDateLabel.ForeColor = System.Drawing.Color.Gray;
		this.receivedDateLabel.Location = new System.Drawing.Point(476, 175);
		this.receivedDateLabel.Name = "Label9";
		this.receivedDateLabel.Size = new System.Drawing.Size(111, 20);
		this.receivedDateLabel.TabIndex = 5;
		this.receivedDateLabel.Text = "Ngày Nhận :";
		this.phoneSectionLine.BackColor = System.Drawing.Color.SteelBlue;
		this.phoneSectionLine.CapStyle = default(DividerCap);
		this.phoneSectionLine.LineAlignment = default(DividerAlignment);
		this.phoneSectionLine.StartColor = System.Drawing.Color.SteelBlue;
		this.phoneSectionLine.Location = new System.Drawing.Point(167, 160);
		this.phoneSectionLine.Name = "Shape2";
		this.phoneSectionLine.EndColor = System.Drawing.Color.SteelBlue;
		this.phoneSectionLine.Size = new System.Drawing.Size(604, 1);
		this.phoneSectionLine.TabIndex = 4;
		this.phoneSectionLine.TabStop = false;
		this.phoneSectionLine.Text = "Shape2";
		this.nameTextBox.Font = new System.Drawing.Font("MS PGothic", 12f);
		this.nameTextBox.Location = new System.Drawing.Point(12, 172);
		this.nameTextBox.MaxLength = 50;
		this.nameTextBox.Name = "TextBox4";
		this.nameTextBox.Size = new System.Drawing.Size(431, 26);
		this.nameTextBox.TabIndex = 2;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(784, 562);
		base.Controls.Add(this.contentPanel);
		base.Controls.Add(this.toolStrip);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "UpdateInfo";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Mã Số Điện Thoại";
		base.Load += new System.EventHandler(this.MainForm3_Load);
		base.Shown += new System.EventHandler(this.MainForm3_Shown);
		base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm3_FormClosing);
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.contentPanel.ResumeLayout(false);
		this.contentPanel.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
