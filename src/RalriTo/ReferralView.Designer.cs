namespace RalriTo
{
    partial class ReferralView
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReferralView));
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAddSecondary = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonConsult = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkShowAllUsers = new System.Windows.Forms.CheckBox();
            this.comboBoxProvider = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxRefStatus = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.referralUserControl = new ReferralUserControl();
            this.toolStripButtonPrintReferral = new System.Windows.Forms.ToolStripButton();
            this.toolStripMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMain
            // 
            this.toolStripMain.BackColor = System.Drawing.SystemColors.MenuBar;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonEdit,
            this.toolStripButtonAddSecondary,
            this.toolStripButtonConsult,
            this.toolStripButtonPrint,
            this.toolStripButtonPrintReferral});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.MinimumSize = new System.Drawing.Size(100, 40);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(743, 40);
            this.toolStripMain.TabIndex = 3;
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAdd.Image")));
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(74, 37);
            this.toolStripButtonAdd.Text = "Add Referral";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripButtonEdit
            // 
            this.toolStripButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEdit.Image")));
            this.toolStripButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEdit.Name = "toolStripButtonEdit";
            this.toolStripButtonEdit.Size = new System.Drawing.Size(74, 37);
            this.toolStripButtonEdit.Text = "Edit Referral";
            this.toolStripButtonEdit.Click += new System.EventHandler(this.toolStripButtonEdit_Click);
            // 
            // toolStripButtonAddSecondary
            // 
            this.toolStripButtonAddSecondary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonAddSecondary.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAddSecondary.Image")));
            this.toolStripButtonAddSecondary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddSecondary.Name = "toolStripButtonAddSecondary";
            this.toolStripButtonAddSecondary.Size = new System.Drawing.Size(134, 37);
            this.toolStripButtonAddSecondary.Text = "Add Secondary Referral";
            this.toolStripButtonAddSecondary.Visible = false;
            this.toolStripButtonAddSecondary.Click += new System.EventHandler(this.toolStripButtonAddSecondary_Click);
            // 
            // toolStripButtonConsult
            // 
            this.toolStripButtonConsult.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonConsult.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonConsult.Image")));
            this.toolStripButtonConsult.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonConsult.Name = "toolStripButtonConsult";
            this.toolStripButtonConsult.Size = new System.Drawing.Size(121, 37);
            this.toolStripButtonConsult.Text = "Clinical Consultation";
            this.toolStripButtonConsult.Click += new System.EventHandler(this.toolStripButtonConsulted_Click);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrint.Image")));
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(102, 37);
            this.toolStripButtonPrint.Text = "Print C32 Referral";
            this.toolStripButtonPrint.Visible = false;
            this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStripButtonPrint_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkShowAllUsers);
            this.panel1.Controls.Add(this.comboBoxProvider);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.comboBoxRefStatus);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dateTimePickerTo);
            this.panel1.Controls.Add(this.dateTimePickerFrom);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(743, 39);
            this.panel1.TabIndex = 4;
            // 
            // chkShowAllUsers
            // 
            this.chkShowAllUsers.AutoSize = true;
            this.chkShowAllUsers.Location = new System.Drawing.Point(920, 10);
            this.chkShowAllUsers.Name = "chkShowAllUsers";
            this.chkShowAllUsers.Size = new System.Drawing.Size(67, 17);
            this.chkShowAllUsers.TabIndex = 68;
            this.chkShowAllUsers.Text = "Show All";
            this.chkShowAllUsers.UseVisualStyleBackColor = true;
            this.chkShowAllUsers.CheckedChanged += new System.EventHandler(this.chkShowAllUsers_CheckedChanged);
            // 
            // comboBoxProvider
            // 
            this.comboBoxProvider.FormattingEnabled = true;
            this.comboBoxProvider.Location = new System.Drawing.Point(770, 5);
            this.comboBoxProvider.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxProvider.Name = "comboBoxProvider";
            this.comboBoxProvider.Size = new System.Drawing.Size(139, 21);
            this.comboBoxProvider.TabIndex = 66;
            this.comboBoxProvider.SelectedIndexChanged += new System.EventHandler(this.dateTimePickerFrom_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(714, 11);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 67;
            this.label4.Text = "Provider";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxRefStatus
            // 
            this.comboBoxRefStatus.FormattingEnabled = true;
            this.comboBoxRefStatus.Items.AddRange(new object[] {
            "Active/Approved",
            "Active",
            "Approved",
            "Closed-Completed",
            "Closed-Not Completed"});
            this.comboBoxRefStatus.Location = new System.Drawing.Point(604, 5);
            this.comboBoxRefStatus.Name = "comboBoxRefStatus";
            this.comboBoxRefStatus.Size = new System.Drawing.Size(97, 21);
            this.comboBoxRefStatus.TabIndex = 65;
            this.comboBoxRefStatus.Text = "Active/Approved";
            this.comboBoxRefStatus.SelectedIndexChanged += new System.EventHandler(this.dateTimePickerFrom_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(561, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 64;
            this.label3.Text = "Status";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Location = new System.Drawing.Point(348, 5);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerTo.TabIndex = 4;
            this.dateTimePickerTo.ValueChanged += new System.EventHandler(this.dateTimePickerTo_ValueChanged);
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Location = new System.Drawing.Point(116, 5);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerFrom.TabIndex = 3;
            this.dateTimePickerFrom.ValueChanged += new System.EventHandler(this.dateTimePickerFrom_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(322, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "To";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Referral Date From";
            // 
            // referralUserControl
            // 
            this.referralUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.referralUserControl.Location = new System.Drawing.Point(0, 79);
            this.referralUserControl.Name = "referralUserControl";
            this.referralUserControl.Size = new System.Drawing.Size(743, 456);
            this.referralUserControl.TabIndex = 5;
            // 
            // toolStripButtonPrintReferral
            // 
            this.toolStripButtonPrintReferral.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPrintReferral.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrintReferral.Image")));
            this.toolStripButtonPrintReferral.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrintReferral.Name = "toolStripButtonPrintReferral";
            this.toolStripButtonPrintReferral.Size = new System.Drawing.Size(79, 37);
            this.toolStripButtonPrintReferral.Text = "Print Referral";
            this.toolStripButtonPrintReferral.ToolTipText = "Print Referral";
            this.toolStripButtonPrintReferral.Click += new System.EventHandler(this.toolStripButtonPrintReferral_Click);
            // 
            // ReferralView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.referralUserControl);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStripMain);
            this.Name = "ReferralView";
            this.Size = new System.Drawing.Size(743, 535);
            this.Load += new System.EventHandler(this.ReferralView_Load);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ReferralUserControl referralUserControl;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddSecondary;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxRefStatus;
        private System.Windows.Forms.ComboBox comboBoxProvider;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripButton toolStripButtonConsult;
        private System.Windows.Forms.CheckBox chkShowAllUsers;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrintReferral;
    }
}
