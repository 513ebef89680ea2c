/*
 * Dialog for editing a referral's medical history. The text is loaded from the "~"-separated form
 * and can be read back both as plain text and in that form. The caller fills the health summary
 * list through HealthSummeryTypes. Picking an entry calls BMC PATIENT HEALTH SUMMARY with the
 * patient handle and the chosen type's ID, then appends the result, as rendered by
 * PatientHealthSummery.Format, on a new line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CIA_CSS;

namespace RalriTo
{
    /// <summary>
    /// Takes the medical history comment of a referral; picking a health summary type appends the
    /// patient's summary of that type to the text.
    /// </summary>
    public class AppendMedHistoryForm : Form
    {
        ICSS_Session session;
        string patientHandle;
        private WordProcessingTextBox textBoxMedicalHistory;
        private ListBox listBoxHealthSummery;
        private Button buttonOk;
        private Button buttonCancel;

        public AppendMedHistoryForm(ICSS_Session session, string currentMedicalHistory, string patientHandle)
        {
            this.session = session;
            this.patientHandle = patientHandle;
            InitializeComponent();
            // This is set after InitializeComponent so the text box already exists; each "~" in
            // the stored history becomes a line break, and null gives an empty box.
            textBoxMedicalHistory.FormattedText = currentMedicalHistory;
        }

        public List<HealthSummeryType> HealthSummeryTypes
        {
            set
            {
                // Setting the list replaces every item, and null leaves the list empty.
                listBoxHealthSummery.Items.Clear();
                if (value != null)
                    listBoxHealthSummery.Items.AddRange(value.ToArray());
            }
        }

        public string MedicalHistory
        {
            get { return textBoxMedicalHistory.Text; }
        }

        public string MedicalHistoryFormatted
        {
            get { return textBoxMedicalHistory.FormattedText; }
        }

        private void listBoxHealthSummery_SelectedIndexChanged(object sender, EventArgs e)
        {
            HealthSummeryType item = listBoxHealthSummery.SelectedItem as HealthSummeryType;
            if (item != null)
            {
                string summary = session.CallRPCText("BMCRPC^BMC PATIENT HEALTH SUMMARY", new object[] { patientHandle, item.ID });
                textBoxMedicalHistory.Text += Environment.NewLine + PatientHealthSummery.Format(summary).Text;
            }
        }

        private void InitializeComponent()
        {
            this.textBoxMedicalHistory = new WordProcessingTextBox();
            this.listBoxHealthSummery = new ListBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.textBoxMedicalHistory.Font = new Font("Courier New", 9.75F);
            this.textBoxMedicalHistory.Location = new Point(9, 9);
            this.textBoxMedicalHistory.Name = "textBoxMedicalHistory";
            this.textBoxMedicalHistory.ScrollBars = RichTextBoxScrollBars.ForcedVertical;
            this.textBoxMedicalHistory.Size = new Size(560, 240);
            this.listBoxHealthSummery.Location = new Point(578, 9);
            this.listBoxHealthSummery.Name = "listBoxHealthSummery";
            this.listBoxHealthSummery.Size = new Size(180, 240);
            this.listBoxHealthSummery.SelectedIndexChanged += new EventHandler(this.listBoxHealthSummery_SelectedIndexChanged);
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(556, 258);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(98, 28);
            this.buttonOk.Text = "OK";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(660, 258);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(98, 28);
            this.buttonCancel.Text = "Cancel";
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(767, 296);
            this.Controls.AddRange(new Control[] { this.textBoxMedicalHistory, this.listBoxHealthSummery, this.buttonOk, this.buttonCancel });
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppendMedHistoryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Append Medical History";
            this.ResumeLayout(false);
        }
    }
}
