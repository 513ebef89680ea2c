/*
 * A dialog that collects a review date and a reviewing provider. The constructor fills the
 * provider combo from the reference data service, selects the entry whose ID equals the given
 * user, and starts the date picker at the session's host time. The Show All checkbox replaces the
 * provider list with one fetched by RPC. ReviewingProvider and ReviewingDate expose the choices,
 * and the OK handler only closes the form once a provider is selected.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace RalriTo
{
    public class ConsultReportReview : Form
    {
        /// <summary>
        /// The session supplies the host clock and both RPC calls, so the constructor stores it
        /// before anything else uses it.
        /// </summary>
        CIA_CSS.ICSS_Session session;
        private Button buttonOk;
        private Button buttonCancel;
        private DateTimePicker dateTimePickerReviewDate;
        private Label labelReviewDate;
        private ComboBox comboBoxProvider;
        private Label label4;
        private CheckBox chkShowAllUsers;

        public IList<ProviderModel> Providers
        {
            set
            {
                // Clearing also drops the current selection; a null list leaves the combo empty.
                comboBoxProvider.Items.Clear();
                
                if (value != null)
                {   
                    foreach (ProviderModel model in value)
                    {
                        comboBoxProvider.Items.Add(model);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the provider's ID, not its display text.
        /// </summary>
        public string ReviewingProvider
        {
            get
            {
                ProviderModel model = comboBoxProvider.SelectedItem as ProviderModel;
                // Returns an empty string when nothing is selected, and the OK button relies on
                // this.
                if (model != null) return model.ID;
                else return "";
            }
        }

        /// <summary>
        /// The 24-hour pattern turns 9:07 in the evening into "21:07" after the '@'.
        /// </summary>
        public string ReviewingDate
        {
            get
            {
                // Uses the same pattern as the picker's CustomFormat: month/day/year, then '@',
                // then 24-hour time.
                return dateTimePickerReviewDate.Value.ToString("MM/dd/yyyy@HH:mm");
            }
        }

        public ConsultReportReview(CIA_CSS.ICSS_Session session, ReferenceDataService referenceDataService, string user)
        {
            this.session = session;
            InitializeComponent();
            // The providers must be loaded before the matching loop below, which searches the
            // combo's items.
            LoadReferenceData(referenceDataService);
            // Keep this pattern identical to the one in ReviewingDate so that what the user sees
            // is what gets returned.
            dateTimePickerReviewDate.CustomFormat = "MM/dd/yyyy@HH:mm";
            // The start value comes from the session's host clock, but MaxDate below uses the
            // local clock, capping selection at 23:59 of the local day.
            dateTimePickerReviewDate.Value = this.session.HostDateTime;
            // When MaxDate is set below the current Value, DateTimePicker moves Value down to
            // MaxDate. A host time past local midnight therefore becomes 23:59 of the local day.
            dateTimePickerReviewDate.MaxDate = DateTime.Today.AddHours(23).AddMinutes(59);
            try
            {
                int index = -1;
                // Starts with no selection, so no provider is chosen unless one has an ID equal to
                // user.
                comboBoxProvider.SelectedIndex = index;
                if (!string.IsNullOrEmpty(user))
                {
                    // Every item is cast to ProviderModel, which holds because the Providers
                    // setter adds nothing else. The loop does not stop at a match, so if several
                    // IDs equal user, the last one stays selected.
                    foreach (ProviderModel model in comboBoxProvider.Items)
                        if (model.ID == user)
                        {
                            // The position comes from IndexOf on a new ProviderModel, so selection
                            // depends on how ProviderModel matches; a -1 result is skipped by the
                            // bounds check.
                            index = comboBoxProvider.Items.IndexOf(new ProviderModel() { ID = model.ID, Name = model.Name });
                            if (index >= 0 && index < comboBoxProvider.Items.Count)
                                comboBoxProvider.SelectedIndex = index;
                        }
                }
            }
            catch (Exception ex)
            {
                // Lookup errors are shown with the inner exception appended, and the dialog still
                // opens.
                string message = ex.ToString();
                // The message starts with the outer exception's full text, so the inner one
                // appears after " EXC ".
                if (ex.InnerException != null)
                    message = message + " EXC " + ex.InnerException.ToString();
                MessageBox.Show(message);
            }
        }

        /// <summary>
        /// service.Providers goes straight to the setter, so a null list leaves the combo empty
        /// rather than failing here.
        /// </summary>
        private void LoadReferenceData(ReferenceDataService service)
        {
            this.Providers = service.Providers;
        }

        /// <summary>
        /// Load runs when the form is first shown, after the constructor has already filled and
        /// matched the providers.
        /// </summary>
        private void ConsultReportReview_Load(object sender, EventArgs e)
        {
            this.LoadReferralTemplateList();
        }

        private void LoadReferralTemplateList()
        {
            this.session.CallRPCStr("BMCRPC^BMC GET RCIS TEMPLATE LIST", null);
        }



        private void listBoxReferralTemplates_DoubleClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // OK closes only once a provider is chosen; Cancel closes through the button's
            // DialogResult.
            if (!string.IsNullOrEmpty(this.ReviewingProvider))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
                MessageBox.Show("Please select reviewing provider!");
        }

        /// <summary>
        /// This runs on every toggle, so each change costs one RPC round trip, and the argument is
        /// a one-element array.
        /// </summary>
        private void chkShowAllUsers_CheckedChanged(object sender, EventArgs e)
        {            
            // Sends "0" when Show All is checked and "1" otherwise; an empty reply leaves the
            // current list as is.
            string data = session.CallRPCText("BMCRPC^BMC GET USERS/PROVIDERS", new object[1] { this.chkShowAllUsers.Checked ? "0" : "1" });
            if (!string.IsNullOrEmpty(data))
            {
                // Replacing the list clears the selected provider, so the user must pick again.
                this.Providers = ProviderModel.Format(data);
            }
        }

        /// <summary>
        /// This restores the format after the KeyDown handler blanked it, so picking a value shows
        /// the date again.
        /// </summary>
        private void dateTimePickerReviewDate_ValueChanged(object sender, EventArgs e)
        {
            dateTimePickerReviewDate.CustomFormat = "MM/dd/yyyy@HH:mm";
        }

        private void dateTimePickerReviewDate_KeyDown(object sender, KeyEventArgs e)
        {
            // A single-space format blanks the display without changing Value, so ReviewingDate
            // still returns the old value. ValueChanged and DropDown restore the format.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                dateTimePickerReviewDate.CustomFormat = " ";
        }

        private void dateTimePickerReviewDate_DropDown(object sender, EventArgs e)
        {
            dateTimePickerReviewDate.CustomFormat = "MM/dd/yyyy@HH:mm";
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This releases the components container only on an explicit dispose. The base call then
        /// disposes the controls.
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
        /// Cancel carries DialogResult.Cancel and is also the form's CancelButton, so both the
        /// Cancel button and Esc close the dialog. OK has no DialogResult, so it closes only
        /// through buttonOk_Click's provider check. The picker's Value set here is replaced in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.dateTimePickerReviewDate = new System.Windows.Forms.DateTimePicker();
            this.labelReviewDate = new System.Windows.Forms.Label();
            this.comboBoxProvider = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkShowAllUsers = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(76, 130);
            this.buttonOk.Margin = new System.Windows.Forms.Padding(2);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(108, 30);
            this.buttonOk.TabIndex = 13;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(212, 130);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(108, 30);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerReviewDate
            // 
            this.dateTimePickerReviewDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerReviewDate.Location = new System.Drawing.Point(134, 31);
            this.dateTimePickerReviewDate.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePickerReviewDate.Name = "dateTimePickerReviewDate";
            this.dateTimePickerReviewDate.Size = new System.Drawing.Size(186, 20);
            this.dateTimePickerReviewDate.TabIndex = 15;
            this.dateTimePickerReviewDate.Value = new System.DateTime(2010, 12, 1, 12, 35, 46, 0);
            this.dateTimePickerReviewDate.ValueChanged += new System.EventHandler(this.dateTimePickerReviewDate_ValueChanged);
            this.dateTimePickerReviewDate.DropDown += new System.EventHandler(this.dateTimePickerReviewDate_DropDown);
            this.dateTimePickerReviewDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePickerReviewDate_KeyDown);
            // 
            // labelReviewDate
            // 
            this.labelReviewDate.AutoSize = true;
            this.labelReviewDate.Location = new System.Drawing.Point(39, 37);
            this.labelReviewDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelReviewDate.Name = "labelReviewDate";
            this.labelReviewDate.Size = new System.Drawing.Size(69, 13);
            this.labelReviewDate.TabIndex = 16;
            this.labelReviewDate.Text = "Review Date";
            this.labelReviewDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxProvider
            // 
            this.comboBoxProvider.FormattingEnabled = true;
            this.comboBoxProvider.Location = new System.Drawing.Point(134, 65);
            this.comboBoxProvider.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxProvider.Name = "comboBoxProvider";
            this.comboBoxProvider.Size = new System.Drawing.Size(186, 21);
            this.comboBoxProvider.TabIndex = 48;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 68);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 13);
            this.label4.TabIndex = 49;
            this.label4.Text = "Reviewing Provider";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkShowAllUsers
            // 
            this.chkShowAllUsers.AutoSize = true;
            this.chkShowAllUsers.Location = new System.Drawing.Point(134, 90);
            this.chkShowAllUsers.Name = "chkShowAllUsers";
            this.chkShowAllUsers.Size = new System.Drawing.Size(67, 17);
            this.chkShowAllUsers.TabIndex = 67;
            this.chkShowAllUsers.Text = "Show All";
            this.chkShowAllUsers.UseVisualStyleBackColor = true;
            this.chkShowAllUsers.CheckedChanged += new System.EventHandler(this.chkShowAllUsers_CheckedChanged);
            // 
            // ConsultReportReview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(331, 172);
            this.Controls.Add(this.chkShowAllUsers);
            this.Controls.Add(this.comboBoxProvider);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateTimePickerReviewDate);
            this.Controls.Add(this.labelReviewDate);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConsultReportReview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Clinical Consultation";
            this.Load += new System.EventHandler(this.ConsultReportReview_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
