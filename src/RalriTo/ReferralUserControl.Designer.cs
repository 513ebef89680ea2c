namespace RalriTo
{
    partial class ReferralUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.listViewReferrals = new System.Windows.Forms.ListView();
            this.columnHeaderSelection = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderChartNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPatientName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderReferralDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPurpose = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderReferringProvider = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderReferralNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderChsStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFacilityReferredTo = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAppointmentDateTime = new System.Windows.Forms.ColumnHeader();
            this.columnConsultStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPrintedBy = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPrintDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDocType = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.activeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.approvedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closedCompletedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closedNotCompletedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewReferrals
            // 
            this.listViewReferrals.CheckBoxes = true;
            this.listViewReferrals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSelection,
            this.columnHeaderChartNumber,
            this.columnHeaderPatientName,
            this.columnHeaderReferralDate,
            this.columnHeaderPurpose,
            this.columnHeaderReferringProvider,
            this.columnHeaderReferralNumber,
            this.columnHeaderChsStatus,
            this.columnHeaderFacilityReferredTo,
            this.columnHeaderAppointmentDateTime,
            this.columnConsultStatus,
            this.columnHeaderPrintedBy,
            this.columnHeaderPrintDate,
            this.columnHeaderDocType});
            this.listViewReferrals.ContextMenuStrip = this.contextMenuStatus;
            this.listViewReferrals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewReferrals.FullRowSelect = true;
            this.listViewReferrals.GridLines = true;
            this.listViewReferrals.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            this.listViewReferrals.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listViewReferrals.Location = new System.Drawing.Point(0, 0);
            this.listViewReferrals.Margin = new System.Windows.Forms.Padding(4);
            this.listViewReferrals.Name = "listViewReferrals";
            this.listViewReferrals.Size = new System.Drawing.Size(400, 369);
            this.listViewReferrals.TabIndex = 4;
            this.listViewReferrals.UseCompatibleStateImageBehavior = false;
            this.listViewReferrals.View = System.Windows.Forms.View.Details;
            this.listViewReferrals.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewReferrals_ColumnClick);
            this.listViewReferrals.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewReferrals_ItemChecked);
            this.listViewReferrals.Click += new System.EventHandler(this.listViewReferrals_Click);
            this.listViewReferrals.DoubleClick += new System.EventHandler(this.listViewReferrals_DoubleClick);
            this.listViewReferrals.Enter += new System.EventHandler(this.listViewReferrals_Enter);
            // 
            // columnHeaderSelection
            // 
            this.columnHeaderSelection.Text = "Sr. #";
            // 
            // columnHeaderChartNumber
            // 
            this.columnHeaderChartNumber.Text = "Chart Number";
            this.columnHeaderChartNumber.Width = 100;
            // 
            // columnHeaderPatientName
            // 
            this.columnHeaderPatientName.Text = "Patient Name";
            this.columnHeaderPatientName.Width = 140;
            // 
            // columnHeaderReferralDate
            // 
            this.columnHeaderReferralDate.Text = "Referral Date";
            this.columnHeaderReferralDate.Width = 90;
            // 
            // columnHeaderPurpose
            // 
            this.columnHeaderPurpose.Text = "Purpose";
            this.columnHeaderPurpose.Width = 210;
            // 
            // columnHeaderReferringProvider
            // 
            this.columnHeaderReferringProvider.Text = "Referring Provider";
            this.columnHeaderReferringProvider.Width = 140;
            // 
            // columnHeaderReferralNumber
            // 
            this.columnHeaderReferralNumber.Text = "Referral Number";
            this.columnHeaderReferralNumber.Width = 120;
            // 
            // columnHeaderChsStatus
            // 
            this.columnHeaderChsStatus.Text = "Status";
            this.columnHeaderChsStatus.Width = 80;
            // 
            // columnHeaderFacilityReferredTo
            // 
            this.columnHeaderFacilityReferredTo.Text = "Facility Referred To";
            this.columnHeaderFacilityReferredTo.Width = 140;
            // 
            // columnHeaderAppointmentDateTime
            // 
            this.columnHeaderAppointmentDateTime.Text = "Appointment Date/Time";
            this.columnHeaderAppointmentDateTime.Width = 130;
            // 
            // columnConsultStatus
            // 
            this.columnConsultStatus.Text = "Clinical Consultation";
            this.columnConsultStatus.Width = 100;
            // 
            // columnHeaderPrintedBy
            // 
            this.columnHeaderPrintedBy.Text = "Printed By";
            this.columnHeaderPrintedBy.Width = 120;
            // 
            // columnHeaderPrintDate
            // 
            this.columnHeaderPrintDate.Text = "Print Date";
            this.columnHeaderPrintDate.Width = 140;
            // 
            // columnHeaderDocType
            // 
            this.columnHeaderDocType.Text = "Type";
            this.columnHeaderDocType.Width = 100;
            // 
            // contextMenuStatus
            // 
            this.contextMenuStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activeToolStripMenuItem,
            this.approvedToolStripMenuItem,
            this.closedCompletedToolStripMenuItem,
            this.closedNotCompletedToolStripMenuItem});
            this.contextMenuStatus.Name = "contextMenuStatus";
            this.contextMenuStatus.Size = new System.Drawing.Size(233, 100);
            // 
            // activeToolStripMenuItem
            // 
            this.activeToolStripMenuItem.Name = "activeToolStripMenuItem";
            this.activeToolStripMenuItem.Size = new System.Drawing.Size(232, 24);
            this.activeToolStripMenuItem.Text = "Active";
            this.activeToolStripMenuItem.Click += new System.EventHandler(this.activeToolStripMenuItem_Click);
            // 
            // approvedToolStripMenuItem
            // 
            this.approvedToolStripMenuItem.Name = "approvedToolStripMenuItem";
            this.approvedToolStripMenuItem.Size = new System.Drawing.Size(232, 24);
            this.approvedToolStripMenuItem.Text = "Approved";
            // 
            // closedCompletedToolStripMenuItem
            // 
            this.closedCompletedToolStripMenuItem.Name = "closedCompletedToolStripMenuItem";
            this.closedCompletedToolStripMenuItem.Size = new System.Drawing.Size(232, 24);
            this.closedCompletedToolStripMenuItem.Text = "Closed-Completed";
            this.closedCompletedToolStripMenuItem.Click += new System.EventHandler(this.closedCompletedToolStripMenuItem_Click);
            // 
            // closedNotCompletedToolStripMenuItem
            // 
            this.closedNotCompletedToolStripMenuItem.Name = "closedNotCompletedToolStripMenuItem";
            this.closedNotCompletedToolStripMenuItem.Size = new System.Drawing.Size(232, 24);
            this.closedNotCompletedToolStripMenuItem.Text = "Closed-Not Completed";
            // 
            // ReferralUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewReferrals);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ReferralUserControl";
            this.Size = new System.Drawing.Size(400, 369);
            this.contextMenuStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.ListView listViewReferrals;
        private System.Windows.Forms.ColumnHeader columnHeaderChartNumber;
        private System.Windows.Forms.ColumnHeader columnHeaderPatientName;
        private System.Windows.Forms.ColumnHeader columnHeaderReferralDate;
        private System.Windows.Forms.ColumnHeader columnHeaderPurpose;
        private System.Windows.Forms.ColumnHeader columnHeaderReferringProvider;
        private System.Windows.Forms.ColumnHeader columnHeaderChsStatus;
        private System.Windows.Forms.ColumnHeader columnHeaderFacilityReferredTo;
        private System.Windows.Forms.ColumnHeader columnHeaderAppointmentDateTime;
        private System.Windows.Forms.ColumnHeader columnHeaderReferralNumber;
        private System.Windows.Forms.ColumnHeader columnHeaderPrintedBy;
        private System.Windows.Forms.ColumnHeader columnHeaderPrintDate;
        private System.Windows.Forms.ColumnHeader columnHeaderSelection;
        private System.Windows.Forms.ContextMenuStrip contextMenuStatus;
        private System.Windows.Forms.ToolStripMenuItem activeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem approvedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closedCompletedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closedNotCompletedToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeaderDocType;
        private System.Windows.Forms.ColumnHeader columnConsultStatus;

    }
}
