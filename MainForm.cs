/*
 * Main application window, built in InitializeComponent with a three-button toolbar, a header, a
 * content panel, a logo and a version label. When the form loads, InitializeSession prepares the
 * session: it sets the caption and version text, creates the work and data folders and loads the
 * settings. If any of those steps fails, the form closes itself; otherwise a PageManager places
 * its editor inside contentPanel. The toolbar buttons close the form, edit the server address
 * through the session settings, or open the session's help file. Every action goes through the
 * AppContext2 given to the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class MainForm : Form
{
	private IContainer components;

	private ToolStrip toolStrip;

	private Panel headerPanel;

	private Panel contentPanel;

	private ToolStripButton closeButton;

	private ToolStripButton connectionButton;

	private ToolStripButton helpButton;

	private Label descriptionLabel;

	private PictureBox logoPictureBox;

	private Label versionLabel;

	private AppContext2 session;

	public MainForm(AppContext2 context)
	{
		this.SetSession(context);
		this.InitializeComponent();
	}

	public AppContext2 GetSession()
	{
		return this.session;
	}

	public void SetSession(AppContext2 value)
	{
		this.session = value;
	}

	/// <summary>
	/// Returns true only when both CreateFolder checks and GetSettings().Load() succeed; each
	/// later check runs only if the earlier one passed.
	/// </summary>
	private bool InitializeSession()
	{
		bool result = false;
		this.GetSession().EnterProgramFolder();
		this.GetSession().ShowMessage(StringLookup.Get(-860846272), false);
		// Overrides the caption set in InitializeComponent with the value from the session.
		this.Text = this.GetSession().GetProductName();
		this.versionLabel.Text = string.Format(StringLookup.Get(-860846437), this.GetSession().GetVersion());
		if (this.GetSession().CreateFolder(this.GetSession().GetWorkFolder()))
		{
			if (this.GetSession().CreateFolder(this.GetSession().GetDataFolder()))
			{
				if (this.GetSession().GetSettings().Load())
				{
					result = true;
				}
			}
		}
		return result;
	}

	private void MainForm_Load(object sender, EventArgs e)
	{
		// A failed setup closes the form from inside Load, and the return keeps the editor from
		// being built on an uninitialized session.
		if (!this.InitializeSession())
		{
			this.Close();
			return;
		}
		this.GetSession().ShowMessage(StringLookup.Get(-860846453), false);
		PageManager pageManager = new PageManager(this.GetSession());
		// contentPanel is docked to fill, so the editor takes all the space below the header
		// panel.
		pageManager.ShowEditor(this.contentPanel);
		this.GetSession().ClearStatus();
	}

	private void MainForm_Shown(object sender, EventArgs e)
	{
		// Processes pending window messages so the form is painted right after it first appears.
		Application.DoEvents();
	}

	private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		this.OnFormClosedCleanup();
	}

	private void CloseForm()
	{
		this.Close();
	}

	private void OnFormClosedCleanup()
	{
	}

	private void CloseButton_Click(object sender, EventArgs e)
	{
		this.CloseApplication();
	}

	private void CloseApplication()
	{
		this.CloseForm();
	}

	private void ConnectionButton_Click(object sender, EventArgs e)
	{
		this.EditConnection();
	}

	private void EditConnection()
	{
		this.GetSession().GetSettings().EditServerAddress();
	}

	private void HelpButton_Click(object sender, EventArgs e)
	{
		this.ShowHelp();
	}

	private void ShowHelp()
	{
		// Opens the help file path supplied by the session, passing the looked-up string as the
		// keyword, with this form as the parent.
		Help.ShowHelp(this, this.GetSession().GetHelpFile(), StringLookup.Get(-860846354));
	}

	protected override void Dispose(bool disposing)
	{
		// components may be null; base.Dispose must run either way so the child controls are
		// released.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm));
		this.toolStrip = new ToolStrip();
		this.closeButton = new ToolStripButton();
		this.connectionButton = new ToolStripButton();
		this.helpButton = new ToolStripButton();
		this.headerPanel = new Panel();
		this.descriptionLabel = new Label();
		this.contentPanel = new Panel();
		this.logoPictureBox = new PictureBox();
		this.versionLabel = new Label();
		this.toolStrip.SuspendLayout();
		this.headerPanel.SuspendLayout();
		((ISupportInitialize)this.logoPictureBox).BeginInit();
		base.SuspendLayout();
		this.toolStrip.BackColor = Color.White;
		this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
		this.toolStrip.Items.AddRange(new ToolStripItem[]
		{
			this.closeButton,
			this.connectionButton,
			this.helpButton
		});
		this.toolStrip.Location = new Point(0, 0);
		this.toolStrip.Name = StringLookup.Get(-860831659);
		this.toolStrip.Size = new Size(697, 67);
		this.toolStrip.TabIndex = 0;
		this.toolStrip.Text = StringLookup.Get(-860831672);
		this.closeButton.AutoSize = false;
		this.closeButton.BackColor = Color.SteelBlue;
		this.closeButton.Font = new Font(StringLookup.Get(-860831647), 12f);
		this.closeButton.ForeColor = Color.White;
		this.closeButton.Image = (Image)componentResourceManager.GetObject(StringLookup.Get(-860846567));
		this.closeButton.ImageScaling = ToolStripItemImageScaling.None;
		this.closeButton.ImageTransparentColor = Color.Magenta;
		this.closeButton.Name = StringLookup.Get(-860846587);
		this.closeButton.Size = new Size(144, 64);
		this.closeButton.Text = StringLookup.Get(-860846533);
		this.closeButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.closeButton.Click += new EventHandler(this.CloseButton_Click);
		this.connectionButton.AutoSize = false;
		this.connectionButton.BackColor = Color.SteelBlue;
		this.connectionButton.Font = new Font(StringLookup.Get(-860831647), 12f);
		this.connectionButton.ForeColor = Color.White;
		this.connectionButton.Image = (Image)componentResourceManager.GetObject(StringLookup.Get(-860846506));
		this.connectionButton.ImageScaling = ToolStripItemImageScaling.None;
		this.connectionButton.ImageTransparentColor = Color.Magenta;
		this.connectionButton.Name = StringLookup.Get(-860846466);
		this.connectionButton.Size = new Size(144, 64);
		this.connectionButton.Text = StringLookup.Get(-860846488);
		this.connectionButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.connectionButton.Click += new EventHandler(this.ConnectionButton_Click);
		this.helpButton.AutoSize = false;
		this.helpButton.BackColor = Color.SteelBlue;
		this.helpButton.Font = new Font(StringLookup.Get(-860831647), 12f);
		this.helpButton.ForeColor = Color.White;
		this.helpButton.Image = (Image)componentResourceManager.GetObject(StringLookup.Get(-860821536));
		this.helpButton.ImageScaling = ToolStripItemImageScaling.None;
		this.helpButton.ImageTransparentColor = Color.Magenta;
		this.helpButton.Name = StringLookup.Get(-860821748);
		this.helpButton.Size = new Size(144, 64);
		this.helpButton.Text = StringLookup.Get(-860846719);
		this.helpButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.helpButton.Click += new EventHandler(this.HelpButton_Click);
		this.headerPanel.BackColor = Color.White;
		this.headerPanel.Controls.Add(this.descriptionLabel);
		this.headerPanel.Dock = DockStyle.Top;
		this.headerPanel.Location = new Point(0, 67);
		this.headerPanel.Name = StringLookup.Get(-860821683);
		this.headerPanel.Size = new Size(697, 71);
		this.headerPanel.TabIndex = 1;
		this.descriptionLabel.Font = new Font(StringLookup.Get(-860831647), 12f);
		this.descriptionLabel.ForeColor = Color.Gray;
		this.descriptionLabel.Location = new Point(4, 4);
		this.descriptionLabel.Name = StringLookup.Get(-860821894);
		this.descriptionLabel.Size = new Size(690, 62);
		this.descriptionLabel.TabIndex = 23;
		this.descriptionLabel.Text = componentResourceManager.GetString(StringLookup.Get(-860821912));
		this.contentPanel.Dock = DockStyle.Fill;
		this.contentPanel.Location = new Point(0, 138);
		this.contentPanel.Name = StringLookup.Get(-860846632);
		this.contentPanel.Size = new Size(697, 267);
		this.contentPanel.TabIndex = 2;
		this.logoPictureBox.Image = (Image)componentResourceManager.GetObject(StringLookup.Get(-860846653));
		this.logoPictureBox.Location = new Point(467, 1);
		this.logoPictureBox.Name = StringLookup.Get(-860846612);
		this.logoPictureBox.Size = new Size(194, 64);
		this.logoPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
		this.logoPictureBox.TabIndex = 3;
		this.logoPictureBox.TabStop = false;
		this.versionLabel.BackColor = Color.White;
		this.versionLabel.ForeColor = Color.SteelBlue;
		this.versionLabel.Location = new Point(469, 36);
		this.versionLabel.Name = StringLookup.Get(-860846621);
		this.versionLabel.Size = new Size(75, 13);
		this.versionLabel.TabIndex = 6;
		this.versionLabel.Text = StringLookup.Get(-860829620);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.White;
		base.ClientSize = new Size(697, 405);
		base.Controls.Add(this.versionLabel);
		base.Controls.Add(this.logoPictureBox);
		base.Controls.Add(this.contentPanel);
		base.Controls.Add(this.headerPanel);
		base.Controls.Add(this.toolStrip);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.Icon = (Icon)componentResourceManager.GetObject(StringLookup.Get(-860829410));
		base.KeyPreview = true;
		base.MaximizeBox = false;
		base.Name = StringLookup.Get(-860846837);
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringLookup.Get(-860829620);
		base.Load += new EventHandler(this.MainForm_Load);
		base.Shown += new EventHandler(this.MainForm_Shown);
		base.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.headerPanel.ResumeLayout(false);
		((ISupportInitialize)this.logoPictureBox).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
