/*
 * A fixed-size modal form shows one entry's read-only figures from the RecordEditor passed to
 * SetOrder and lets the user edit only the point discount. Load fills every field through
 * RefreshFields, and Shown moves focus to the discount box. Save or Enter runs _tryFinalSave,
 * which checks the value against the configured maximum before handing it back to the editor. The
 * form never touches the database; RecordEditor.Edit saves the value after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

sealed class SaleEditorForm : Form
{
    #region Public Properties

    public SaleEditorForm()
    {
        InitializeComponent();
    }

    public RecordEditor GetOrder()
    {
        return _order;
    }

    public void SetOrder(RecordEditor order)
    {
        _order = order;
    }

    #endregion

    #region Private Members

    /// <summary>
    /// Set by SetOrder before ShowDialog; RefreshFields and _tryFinalSave use it without a null
    /// check.
    /// </summary>
    private RecordEditor _order;

    #endregion


    #region Public Methods

    /// <summary>
    /// SetOrder must be called before the form loads, because Load calls this and GetOrder would
    /// otherwise return null.
    /// </summary>
    public void RefreshFields()
    {
        txtUPC.Text = GetOrder().GetUpc();
        txtDMRPoints.Text = GetOrder().GetDmrPoints();
        txtZPoints.Text = GetOrder().GetZPoints();
        txtYPoints.Text = GetOrder().GetYPoints();
        txtAvgPurchase.Text = GetOrder().GetAvgPurchase();
        txtMaxDiscPerc.Text = GetOrder().GetMaxDiscountPercent();
        // GetLastTicket already maps a null to 0, so a missing ticket shows as "0".
        txtLastTicket.Text = GetOrder().GetLastTicket().ToString();
        // "0.##" keeps at most two decimals and drops trailing zeros, so 12.50 shows as "12.5",
        // 3.456 as "3.46" and 7 as "7".
        txtTARM.Text = GetOrder().GetTarm().ToString("0.##");
        txtYARM.Text = GetOrder().GetYarm().ToString("0.##");
        txtLastSource.Text = GetOrder().GetLastSource();
        numPointDisc.SetAmount(GetOrder().GetMaxPointDiscount());
        numPointDisc.SetAmount(GetOrder().GetPointDiscount());
    }

    #endregion

    #region Private Events

    /// <summary>
    /// Load runs before the form is first displayed, so the fields are filled before the user sees
    /// them.
    /// </summary>
    private void SaleEditorForm_Load(object Sender, EventArgs E)
    {
        RefreshFields();
    }

    private void SaleEditorForm_Shown(object Sender, EventArgs E)
    {
        // Pending messages are processed first so focus moves after the form is displayed. A focus
        // failure is ignored.
        Application.DoEvents();

        try
        {
            numPointDisc.Focus();
        }
        catch
        {
            return;
        }
    }


    /// <summary>
    /// KeyPreview lets the form see these keys before the focused control. 27 is Escape and 13 is
    /// Enter, so Enter in the discount box submits.
    /// </summary>
    private void SaleEditorForm_KeyDown(object Sender, KeyEventArgs Key)
    {
        if (Key.KeyValue == (int)Keys.Escape) cmdCancel.PerformClick();
        if (Key.KeyValue == (int)Keys.Enter) cmdSave.PerformClick();
    }

    private void cmdSave_Click(object Sender, EventArgs E)
    {
        FinalSave();
    }

    private void FinalSave()
    {
        // DialogResult is set only on a successful save. Setting it closes a modal dialog, so a
        // rejected value keeps the form open for correction.
        if (!_tryFinalSave())
        {
            return;
        }

        DialogResult = DialogResult.OK;
    }

    private void cmdCancel_Click(object Sender, EventArgs E)
    {
        // Setting Cancel closes the dialog, and RecordEditor.Edit then returns false without
        // saving.
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Returns false and leaves the stored discount unchanged when the entered value exceeds the
    /// configured limit. A value equal to the limit is accepted because the test is strictly
    /// greater-than, and the warning shows the limit itself.
    /// </summary>
    private bool _tryFinalSave()
    {
        // Example: with a limit of 10, an entered 10 is saved, while 10.01 shows the warning and
        // keeps the form open.
        if (numPointDisc.GetAmount() > GetOrder().GetHost().GetSettings().GetMaxPointDiscount())
        {
            // Decimal's plain ToString keeps the value's scale, so a limit stored as 7.50 reads
            // "7.50" here, unlike the "0.##" text in the max-discount box.
            GetOrder().GetHost().ShowError(string.Format(StringLookup.Get(-860820256), GetOrder().GetHost().GetSettings().GetMaxPointDiscount().ToString()));
            return false;
        }

        // The order is written only after the limit check, so a rejected value never reaches it.
        GetOrder().SetPointDiscount(numPointDisc.GetAmount());
        return true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code

    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleEditorForm));
        this.ToolStrip5 = new ToolStrip();
        this.ToolStripLabel1 = new ToolStripLabel();
        this.cmdSave = new System.Windows.Forms.ToolStripButton();
        this.ToolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
        this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.cmdCancel = new System.Windows.Forms.ToolStripButton();
        this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.Panel9 = new System.Windows.Forms.Panel();
        this.numPointDisc = new AmountBox();
        this.txtLastSource = new System.Windows.Forms.TextBox();
        this.Label39 = new System.Windows.Forms.Label();
        this.Label38 = new System.Windows.Forms.Label();
        this.Label37 = new System.Windows.Forms.Label();
        this.gb11 = new AccentLine();
        this.txtYARM = new System.Windows.Forms.TextBox();
        this.Label34 = new System.Windows.Forms.Label();
        this.txtTARM = new System.Windows.Forms.TextBox();
        this.Label33 = new System.Windows.Forms.Label();
        this.txtLastTicket = new System.Windows.Forms.TextBox();
        this.Label30 = new System.Windows.Forms.Label();
        this.txtMaxDiscPerc = new System.Windows.Forms.TextBox();
        this.Label28 = new System.Windows.Forms.Label();
        this.txtAvgPurchase = new System.Windows.Forms.TextBox();
        this.Label27 = new System.Windows.Forms.Label();
        this.txtYPoints = new System.Windows.Forms.TextBox();
        this.Label31 = new System.Windows.Forms.Label();
        this.txtZPoints = new System.Windows.Forms.TextBox();
        this.Label29 = new System.Windows.Forms.Label();
        this.txtDMRPoints = new System.Windows.Forms.TextBox();
        this.Label26 = new System.Windows.Forms.Label();
        this.Label23 = new System.Windows.Forms.Label();
        this.gb10 = new AccentLine();
        this.txtUPC = new System.Windows.Forms.TextBox();
        this.Label21 = new System.Windows.Forms.Label();
        this.ToolStrip5.SuspendLayout();
        this.Panel9.SuspendLayout();
        this.SuspendLayout();
        this.ToolStrip5.AutoSize = false;
        this.ToolStrip5.BackColor = System.Drawing.Color.WhiteSmoke;
        this.ToolStrip5.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.ToolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ToolStripLabel1, cmdSave, ToolStripLabel3, ToolStripSeparator3, cmdCancel, ToolStripSeparator2});
        this.ToolStrip5.Location = new System.Drawing.Point(0, 0);
        this.ToolStrip5.Name = "ToolStrip5";
        this.ToolStrip5.ShowItemToolTips = false;
        this.ToolStrip5.Size = new System.Drawing.Size(470, 67);
        this.ToolStrip5.TabIndex = 5;
        this.ToolStrip5.Text = "ToolStrip5";
        this.ToolStripLabel1.AutoSize = false;
        this.ToolStripLabel1.Name = "ToolStripLabel1";
        this.ToolStripLabel1.Size = new System.Drawing.Size(1, 64);
        this.cmdSave.BackColor = System.Drawing.Color.WhiteSmoke;
        this.cmdSave.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.cmdSave.ForeColor = System.Drawing.Color.Black;
        this.cmdSave.Image = (System.Drawing.Image)resources.GetObject("cmdSave.Image");
        this.cmdSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.cmdSave.Name = "cmdSave";
        this.cmdSave.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
        this.cmdSave.Size = new System.Drawing.Size(113, 64);
        this.cmdSave.Text = "Save       ";
        this.cmdSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.cmdSave.Click += new System.EventHandler(cmdSave_Click);
        this.ToolStripLabel3.AutoSize = false;
        this.ToolStripLabel3.Name = "ToolStripLabel3";
        this.ToolStripLabel3.Size = new System.Drawing.Size(1, 64);
        this.ToolStripSeparator3.Name = "ToolStripSeparator3";
        this.ToolStripSeparator3.Size = new System.Drawing.Size(6, 67);
        this.cmdCancel.BackColor = System.Drawing.Color.WhiteSmoke;
        this.cmdCancel.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.cmdCancel.ForeColor = System.Drawing.Color.Black;
        this.cmdCancel.Image = (System.Drawing.Image)resources.GetObject("cmdCancel.Image");
        this.cmdCancel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.cmdCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
        this.cmdCancel.Size = new System.Drawing.Size(112, 64);
        this.cmdCancel.Text = "Cancel      ";
        this.cmdCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.cmdCancel.Click += new System.EventHandler(cmdCancel_Click);
        this.ToolStripSeparator2.Name = "ToolStripSeparator2";
        this.ToolStripSeparator2.Size = new System.Drawing.Size(6, 67);
        this.Panel9.BackColor = System.Drawing.Color.White;
        this.Panel9.Controls.Add(numPointDisc);
        this.Panel9.Controls.Add(txtLastSource);
        this.Panel9.Controls.Add(Label39);
        this.Panel9.Controls.Add(Label38);
        this.Panel9.Controls.Add(Label37);
        this.Panel9.Controls.Add(gb11);
        this.Panel9.Controls.Add(txtYARM);
        this.Panel9.Controls.Add(Label34);
        this.Panel9.Controls.Add(txtTARM);
        this.Panel9.Controls.Add(Label33);
        this.Panel9.Controls.Add(txtLastTicket);
        this.Panel9.Controls.Add(Label30);
        this.Panel9.Controls.Add(txtMaxDiscPerc);
        this.Panel9.Controls.Add(Label28);
        this.Panel9.Controls.Add(txtAvgPurchase);
        this.Panel9.Controls.Add(Label27);
        this.Panel9.Controls.Add(txtYPoints);
        this.Panel9.Controls.Add(Label31);
        this.Panel9.Controls.Add(txtZPoints);
        this.Panel9.Controls.Add(Label29);
        this.Panel9.Controls.Add(txtDMRPoints);
        this.Panel9.Controls.Add(Label26);
        this.Panel9.Controls.Add(Label23);
        this.Panel9.Controls.Add(gb10);
        this.Panel9.Controls.Add(txtUPC);
        this.Panel9.Controls.Add(Label21);
        this.Panel9.Dock = System.Windows.Forms.DockStyle.Fill;
        this.Panel9.Location = new System.Drawing.Point(0, 67);
        this.Panel9.Name = "Panel9";
        this.Panel9.Size = new System.Drawing.Size(470, 414);
        this.Panel9.TabIndex = 6;
        this.numPointDisc.SetSelectOnEnter(true);
        this.numPointDisc.SetDecimals(2);
        this.numPointDisc.SetFirstText(StringLookup.Get(-860829811));
        this.numPointDisc.SetSecondText(StringLookup.Get(-860829819));
        this.numPointDisc.SetAmount(new decimal(new int[] { 0, 0, 0, 131072 }));
        this.numPointDisc.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.numPointDisc.Location = new System.Drawing.Point(12, 368);
        this.numPointDisc.SetThirdText(StringLookup.Get(-860820533));
        this.numPointDisc.SetFourthText(StringLookup.Get(-860829771));
        this.numPointDisc.Name = "numPointDisc";
        this.numPointDisc.SetMinimum(new decimal(new int[] { 0, 0, 0, 131072 }));
        this.numPointDisc.Size = new System.Drawing.Size(216, 26);
        this.numPointDisc.TabIndex = 49;
        this.numPointDisc.Text = "0";
        this.numPointDisc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtLastSource.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.txtLastSource.Location = new System.Drawing.Point(234, 368);
        this.txtLastSource.Name = "txtLastSource";
        this.txtLastSource.ReadOnly = true;
        this.txtLastSource.Size = new System.Drawing.Size(115, 26);
        this.txtLastSource.TabIndex = 48;
        this.Label39.AutoSize = true;
        this.Label39.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.Label39.ForeColor = System.Drawing.Color.Gray;
        this.Label39.Location = new System.Drawing.Point(234, 344);
        this.Label39.Name = "Label39";
        this.Label39.Size = new System.Drawing.Size(104, 20);
        this.Label39.TabIndex = 47;
        this.Label39.Text = "(LAST SOURCE)";
        this.Label38.AutoSize = true;
        this.Label38.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.Label38.ForeColor = System.Drawing.Color.Gray;
        this.Label38.Location = new System.Drawing.Point(16, 344);
        this.Label38.Name = "Label38";
        this.Label38.Size = new System.Drawing.Size(78, 20);
        this.Label38.TabIndex = 45;
        this.Label38.Text = "(VISIT POINT DISC)";
        this.Label37.AutoSize = true;
        this.Label37.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.Label37.ForeColor = System.Drawing.Color.SteelBlue;
        this.Label37.Location = new System.Drawing.Point(12, 320);
        this.Label37.Name = "Label37";
        this.Label37.Size = new System.Drawing.Size(121, 20);
        this.Label37.TabIndex = 44;
        this.Label37.Text = "Skip Subtotal %";
        this.gb11.BackColor = System.Drawing.Color.SteelBlue;
        this.gb11.CapStyle = DividerCap.None;
        this.gb11.LineAlignment = DividerAlignment.Center;
        this.gb11.StartColor = System.Drawing.Color.SteelBlue;
        this.gb11.Location = new System.Drawing.Point(138, 332);
        this.gb11.Name = "gb11";
        this.gb11.EndColor = System.Drawing.Color.SteelBlue;
        this.gb11.Size = new System.Drawing.Size(312, 1);
        this.gb11.TabIndex = 43;
        this.gb11.TabStop = false;
        this.gb11.Text = "gb11";
        this.txtYARM.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.txtYARM.Location = new System.Drawing.Point(234, 284);
        this.txtYARM.Name = "txtYARM";
        this.txtYARM.ReadOnly = true;
        this.txtYARM.Size = new System.Drawing.Size(216, 26);
        this.txtYARM.TabIndex = 42;
        this.Label34.AutoSize = true;
        this.Label34.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.Label34.ForeColor = System.Drawing.Color.Gray;
        this.Label34.Location = new System.Drawing.Point(234, 260);
        this.Label34.Name = "Label34";
        this.Label34.Size = new System.Drawing.Size(155, 20);
        this.Label34.TabIndex = 41;
        this.Label34.Text = "(Y AVG REAL MARKUP)";
        this.txtTARM.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.txtTARM.Location = new System.Drawing.Point(12, 284);
        this.txtTARM.Name = "txtTARM";
        this.txtTARM.ReadOnly = true;
        this.txtTARM.Size = new System.Drawing.Size(216, 26);
        this.txtTARM.TabIndex = 40;
        this.Label33.AutoSize = true;
        this.Label33.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.Label33.ForeColor = System.Drawing.Color.Gray;
        this.Label33.Location = new System.Drawing.Point(12, 260);
        this.Label33.Name = "Label33";
        this.Label33.Size = new System.Drawing.Size(173, 20);
        this.Label33.TabIndex = 39;
        this.Label33.Text = "(T AVG REAL MARKUP)";
        this.txtLastTicket.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.txtLastTicket.Location = new System.Drawing.Point(355, 227);
        this.txtLastTicket.Name = "txtLastTicket";
        this.txtLastTicket.ReadOnly = true;
        this.txtLastTicket.Size = new System.Drawing.Size(95, 26);
        this.txtLastTicket.TabIndex = 38;
        this.Label30.AutoSize = true;
        this.Label30.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.Label30.ForeColor = System.Drawing.Color.Gray;
        this.Label30.Location = new System.Drawing.Point(355, 203);
        this.Label30.Name = "Label30";
        this.Label30.Size = new System.Drawing.Size(91, 20);
        this.Label30.TabIndex = 37;
        this.Label30.Text = "LAST TICKET";
        this.txtMaxDiscPerc.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.txtMaxDiscPerc.Location = new System.Drawing.Point(12, 227);
        this.txtMaxDiscPerc.Name = "txtMaxDiscPerc";
        this.txtMaxDiscPerc.ReadOnly = true;
        this.txtMaxDiscPerc.Size = new System.Drawing.Size(337, 26);
        this.txtMaxDiscPerc.TabIndex = 36;
        this.Label28.AutoSize = true;
        this.Label28.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.Label28.ForeColor = System.Drawing.Color.Gray;
        this.Label28.Location = new System.Drawing.Point(12, 203);
        this.Label28.Name = "Label28";
        this.Label28.Size = new System.Drawing.Size(103, 20);
        this.Label28.TabIndex = 35;
        this.Label28.Text = "MAX DISC %";
        this.txtAvgPurchase.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.txtAvgPurchase.Location = new System.Drawing.Point(202, 170);
        this.txtAvgPurchase.Name = "txtAvgPurchase";
        this.txtAvgPurchase.ReadOnly = true;
        this.txtAvgPurchase.Size = new System.Drawing.Size(248, 26);
        this.txtAvgPurchase.TabIndex = 34;
        this.Label27.AutoSize = true;
        this.Label27.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.Label27.ForeColor = System.Drawing.Color.Gray;
        this.Label27.Location = new System.Drawing.Point(202, 146);
        this.Label27.Name = "Label27";
        this.Label27.Size = new System.Drawing.Size(87, 20);
        this.Label27.TabIndex = 33;
        this.Label27.Text = "AVG. PURCH";
        this.txtYPoints.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.txtYPoints.Location = new System.Drawing.Point(12, 170);
        this.txtYPoints.Name = "txtYPoints";
        this.txtYPoints.ReadOnly = true;
        this.txtYPoints.Size = new System.Drawing.Size(184, 26);
        this.txtYPoints.TabIndex = 32;
        this.Label31.AutoSize = true;
        this.Label31.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.Label31.ForeColor = System.Drawing.Color.Gray;
        this.Label31.Location = new System.Drawing.Point(12, 146);
        this.Label31.Name = "Label31";
        this.Label31.Size = new System.Drawing.Size(40, 20);
        this.Label31.TabIndex = 31;
        this.Label31.Text = "(Y) PT";
        this.txtZPoints.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.txtZPoints.Location = new System.Drawing.Point(202, 113);
        this.txtZPoints.Name = "txtZPoints";
        this.txtZPoints.ReadOnly = true;
        this.txtZPoints.Size = new System.Drawing.Size(248, 26);
        this.txtZPoints.TabIndex = 30;
        this.Label29.AutoSize = true;
        this.Label29.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.Label29.ForeColor = System.Drawing.Color.Gray;
        this.Label29.Location = new System.Drawing.Point(202, 89);
        this.Label29.Name = "Label29";
        this.Label29.Size = new System.Drawing.Size(63, 20);
        this.Label29.TabIndex = 29;
        this.Label29.Text = "(Z) PT";
        this.txtDMRPoints.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.txtDMRPoints.Location = new System.Drawing.Point(12, 113);
        this.txtDMRPoints.Name = "txtDMRPoints";
        this.txtDMRPoints.ReadOnly = true;
        this.txtDMRPoints.Size = new System.Drawing.Size(184, 26);
        this.txtDMRPoints.TabIndex = 28;
        this.Label26.AutoSize = true;
        this.Label26.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.Label26.ForeColor = System.Drawing.Color.Gray;
        this.Label26.Location = new System.Drawing.Point(12, 89);
        this.Label26.Name = "Label26";
        this.Label26.Size = new System.Drawing.Size(63, 20);
        this.Label26.TabIndex = 27;
        this.Label26.Text = "DMR PT";
        this.Label23.AutoSize = true;
        this.Label23.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.Label23.ForeColor = System.Drawing.Color.SteelBlue;
        this.Label23.Location = new System.Drawing.Point(12, 8);
        this.Label23.Name = "Label23";
        this.Label23.Size = new System.Drawing.Size(79, 20);
        this.Label23.TabIndex = 26;
        this.Label23.Text = "DEMO INFO";
        this.gb10.BackColor = System.Drawing.Color.SteelBlue;
        this.gb10.CapStyle = DividerCap.None;
        this.gb10.LineAlignment = DividerAlignment.Center;
        this.gb10.StartColor = System.Drawing.Color.SteelBlue;
        this.gb10.Location = new System.Drawing.Point(93, 20);
        this.gb10.Name = StringLookup.Get(-860829120);
        this.gb10.EndColor = System.Drawing.Color.SteelBlue;
        this.gb10.Size = new System.Drawing.Size(357, 1);
        this.gb10.TabIndex = 25;
        this.gb10.TabStop = false;
        this.gb10.Text = "gb11";
        this.txtUPC.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.txtUPC.Location = new System.Drawing.Point(12, 56);
        this.txtUPC.Name = "txtUPC";
        this.txtUPC.ReadOnly = true;
        this.txtUPC.Size = new System.Drawing.Size(438, 26);
        this.txtUPC.TabIndex = 1;
        this.Label21.AutoSize = true;
        this.Label21.Font = new System.Drawing.Font("Open Sans", 12.0F);
        this.Label21.ForeColor = System.Drawing.Color.Gray;
        this.Label21.Location = new System.Drawing.Point(12, 32);
        this.Label21.Name = "Label21";
        this.Label21.Size = new System.Drawing.Size(48, 20);
        this.Label21.TabIndex = 0;
        this.Label21.Text = "UPC";
        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(470, 481);
        this.Controls.Add(Panel9);
        this.Controls.Add(ToolStrip5);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "az";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "       Demographic Info";
        this.Load += new System.EventHandler(SaleEditorForm_Load);
        this.Shown += new System.EventHandler(SaleEditorForm_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(SaleEditorForm_KeyDown);
        this.ToolStrip5.ResumeLayout(false);
        this.ToolStrip5.PerformLayout();
        this.Panel9.ResumeLayout(false);
        this.Panel9.PerformLayout();
        this.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components;
    private ToolStrip ToolStrip5;
    private ToolStripLabel ToolStripLabel1;
    /// <summary>
    /// ToolStripButtons have no DialogResult property, so the click handlers set the form's result
    /// themselves.
    /// </summary>
    private System.Windows.Forms.ToolStripButton cmdSave;
    private System.Windows.Forms.ToolStripLabel ToolStripLabel3;
    private System.Windows.Forms.ToolStripSeparator ToolStripSeparator3;
    private System.Windows.Forms.ToolStripButton cmdCancel;
    private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
    private System.Windows.Forms.Panel Panel9;
    private System.Windows.Forms.Label Label23;
    private AccentLine gb10;
    private System.Windows.Forms.TextBox txtUPC;
    private System.Windows.Forms.Label Label21;
    private System.Windows.Forms.TextBox txtDMRPoints;
    private System.Windows.Forms.Label Label26;
    private System.Windows.Forms.TextBox txtZPoints;
    private System.Windows.Forms.Label Label29;
    private System.Windows.Forms.TextBox txtYARM;
    private System.Windows.Forms.Label Label34;
    private System.Windows.Forms.TextBox txtTARM;
    private System.Windows.Forms.Label Label33;
    private System.Windows.Forms.TextBox txtLastTicket;
    private System.Windows.Forms.Label Label30;
    private System.Windows.Forms.TextBox txtMaxDiscPerc;
    private System.Windows.Forms.Label Label28;
    private System.Windows.Forms.TextBox txtAvgPurchase;
    private System.Windows.Forms.Label Label27;
    private System.Windows.Forms.TextBox txtYPoints;
    private System.Windows.Forms.Label Label31;
    private System.Windows.Forms.TextBox txtLastSource;
    private System.Windows.Forms.Label Label39;
    private System.Windows.Forms.Label Label38;
    private System.Windows.Forms.Label Label37;
    private AccentLine gb11;
    /// <summary>
    /// The only editable control; it is set to two decimal places, and its amount is what
    /// _tryFinalSave checks and hands back.
    /// </summary>
    private AmountBox numPointDisc;

    #endregion
}
