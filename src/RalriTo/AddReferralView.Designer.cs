namespace RalriTo
{
    partial class AddReferralView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButtonVisitTypeOutPatient = new System.Windows.Forms.RadioButton();
            this.labelAuthVists = new System.Windows.Forms.Label();
            this.labelVisitType = new System.Windows.Forms.Label();
            this.dateTimePickerReferralDate = new System.Windows.Forms.DateTimePicker();
            this.labelReferralDate = new System.Windows.Forms.Label();
            this.labelEligibilityStatus = new System.Windows.Forms.Label();
            this.labelVAEligibility = new System.Windows.Forms.Label();
            this.labelDiagnosis = new System.Windows.Forms.Label();
            this.labelCPT = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxNotesScheduler = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxDiagnosisCategory = new System.Windows.Forms.ComboBox();
            this.comboBoxProcedureCategory = new System.Windows.Forms.ComboBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxReferredTo = new System.Windows.Forms.TextBox();
            this.radioButtonVisitTypeInPatient = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelCHSEligibilityStatusValue = new System.Windows.Forms.Label();
            this.labelVAEligibilityValue = new System.Windows.Forms.Label();
            this.comboBoxReferralType = new System.Windows.Forms.ComboBox();
            this.richTextBoxInsurance = new System.Windows.Forms.RichTextBox();
            this.buttonAppendMedHistory = new System.Windows.Forms.Button();
            this.checkBoxCallIn = new System.Windows.Forms.CheckBox();
            this.listBoxHealthSummery = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxProvider = new System.Windows.Forms.ComboBox();
            this.checkedListBoxInclude = new System.Windows.Forms.CheckedListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBoxReferralTo = new System.Windows.Forms.GroupBox();
            this.textBoxReferredTo2 = new System.Windows.Forms.TextBox();
            this.buttonOther = new System.Windows.Forms.Button();
            this.buttonInhouse = new System.Windows.Forms.Button();
            this.buttonIhs = new System.Windows.Forms.Button();
            this.buttonChs = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxPriority = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxClinicalIndicaton = new System.Windows.Forms.ComboBox();
            this.btnAppendHx = new System.Windows.Forms.Button();
            this.btnAppendBusiness = new System.Windows.Forms.Button();
            this.labelApprovalStatusValue = new System.Windows.Forms.Label();
            this.labelApprovalStatus = new System.Windows.Forms.Label();
            this.chkShowAllUsers = new System.Windows.Forms.CheckBox();
            this.txtBoxBusinessComments = new WordProcessingTextBox();
            this.numericTextBoxAppointmentDays = new NumericTextBox();
            this.textBoxMedicalHistory = new WordProcessingTextBox();
            this.textBoxAuthorizedVisits = new NumericTextBox();
            this.dateTimePickerExpected = new System.Windows.Forms.DateTimePicker();
            this.lblExpected = new System.Windows.Forms.Label();
            this.flowLayoutPanel2.SuspendLayout();
            this.groupBoxReferralTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonVisitTypeOutPatient
            // 
            this.radioButtonVisitTypeOutPatient.AutoSize = true;
            this.radioButtonVisitTypeOutPatient.Location = new System.Drawing.Point(78, 2);
            this.radioButtonVisitTypeOutPatient.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonVisitTypeOutPatient.Name = "radioButtonVisitTypeOutPatient";
            this.radioButtonVisitTypeOutPatient.Size = new System.Drawing.Size(74, 17);
            this.radioButtonVisitTypeOutPatient.TabIndex = 10;
            this.radioButtonVisitTypeOutPatient.TabStop = true;
            this.radioButtonVisitTypeOutPatient.Tag = "O";
            this.radioButtonVisitTypeOutPatient.Text = "Outpatient";
            this.radioButtonVisitTypeOutPatient.UseVisualStyleBackColor = true;
            // 
            // labelAuthVists
            // 
            this.labelAuthVists.AutoSize = true;
            this.labelAuthVists.Location = new System.Drawing.Point(10, 231);
            this.labelAuthVists.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAuthVists.Name = "labelAuthVists";
            this.labelAuthVists.Size = new System.Drawing.Size(82, 13);
            this.labelAuthVists.TabIndex = 1;
            this.labelAuthVists.Text = "Authorized Vists";
            this.labelAuthVists.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelVisitType
            // 
            this.labelVisitType.AutoSize = true;
            this.labelVisitType.Location = new System.Drawing.Point(215, 231);
            this.labelVisitType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelVisitType.Name = "labelVisitType";
            this.labelVisitType.Size = new System.Drawing.Size(53, 13);
            this.labelVisitType.TabIndex = 0;
            this.labelVisitType.Text = "Visit Type";
            this.labelVisitType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dateTimePickerReferralDate
            // 
            this.dateTimePickerReferralDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerReferralDate.Location = new System.Drawing.Point(591, 127);
            this.dateTimePickerReferralDate.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePickerReferralDate.Name = "dateTimePickerReferralDate";
            this.dateTimePickerReferralDate.Size = new System.Drawing.Size(128, 20);
            this.dateTimePickerReferralDate.TabIndex = 4;
            this.dateTimePickerReferralDate.Value = new System.DateTime(2010, 12, 1, 12, 35, 46, 0);
            this.dateTimePickerReferralDate.ValueChanged += new System.EventHandler(this.dateTimePickerReferralDate_ValueChanged);
            // 
            // labelReferralDate
            // 
            this.labelReferralDate.AutoSize = true;
            this.labelReferralDate.Location = new System.Drawing.Point(513, 129);
            this.labelReferralDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelReferralDate.Name = "labelReferralDate";
            this.labelReferralDate.Size = new System.Drawing.Size(70, 13);
            this.labelReferralDate.TabIndex = 6;
            this.labelReferralDate.Text = "Referral Date";
            this.labelReferralDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelEligibilityStatus
            // 
            this.labelEligibilityStatus.AutoSize = true;
            this.labelEligibilityStatus.Location = new System.Drawing.Point(10, 32);
            this.labelEligibilityStatus.Margin = new System.Windows.Forms.Padding(0);
            this.labelEligibilityStatus.Name = "labelEligibilityStatus";
            this.labelEligibilityStatus.Size = new System.Drawing.Size(118, 13);
            this.labelEligibilityStatus.TabIndex = 0;
            this.labelEligibilityStatus.Text = "Patient Eligibility Status:";
            this.labelEligibilityStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelVAEligibility
            // 
            this.labelVAEligibility.AutoSize = true;
            this.labelVAEligibility.Location = new System.Drawing.Point(341, 32);
            this.labelVAEligibility.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelVAEligibility.Name = "labelVAEligibility";
            this.labelVAEligibility.Size = new System.Drawing.Size(64, 13);
            this.labelVAEligibility.TabIndex = 1;
            this.labelVAEligibility.Text = "VA Eligiblity:";
            this.labelVAEligibility.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDiagnosis
            // 
            this.labelDiagnosis.AutoSize = true;
            this.labelDiagnosis.Location = new System.Drawing.Point(10, 259);
            this.labelDiagnosis.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDiagnosis.Name = "labelDiagnosis";
            this.labelDiagnosis.Size = new System.Drawing.Size(119, 13);
            this.labelDiagnosis.TabIndex = 9;
            this.labelDiagnosis.Text = "ICD Diagnosis Category";
            this.labelDiagnosis.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelCPT
            // 
            this.labelCPT.AutoSize = true;
            this.labelCPT.Location = new System.Drawing.Point(455, 259);
            this.labelCPT.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCPT.Name = "labelCPT";
            this.labelCPT.Size = new System.Drawing.Size(125, 13);
            this.labelCPT.TabIndex = 10;
            this.labelCPT.Text = "CPT Procedure Category";
            this.labelCPT.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 291);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Notes to Appointment Scheduler";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxNotesScheduler
            // 
            this.textBoxNotesScheduler.Location = new System.Drawing.Point(17, 310);
            this.textBoxNotesScheduler.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxNotesScheduler.MaxLength = 100;
            this.textBoxNotesScheduler.Name = "textBoxNotesScheduler";
            this.textBoxNotesScheduler.Size = new System.Drawing.Size(863, 20);
            this.textBoxNotesScheduler.TabIndex = 15;
            this.textBoxNotesScheduler.KeyDown += new System.Windows.Forms.KeyEventHandler(this.blockShiftTwo_KeyDown);
            this.textBoxNotesScheduler.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.blockShiftTwo_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 344);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(142, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Medical History and Findings";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxDiagnosisCategory
            // 
            this.comboBoxDiagnosisCategory.FormattingEnabled = true;
            this.comboBoxDiagnosisCategory.Location = new System.Drawing.Point(139, 256);
            this.comboBoxDiagnosisCategory.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxDiagnosisCategory.Name = "comboBoxDiagnosisCategory";
            this.comboBoxDiagnosisCategory.Size = new System.Drawing.Size(298, 21);
            this.comboBoxDiagnosisCategory.TabIndex = 13;
            // 
            // comboBoxProcedureCategory
            // 
            this.comboBoxProcedureCategory.FormattingEnabled = true;
            this.comboBoxProcedureCategory.Location = new System.Drawing.Point(586, 255);
            this.comboBoxProcedureCategory.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxProcedureCategory.Name = "comboBoxProcedureCategory";
            this.comboBoxProcedureCategory.Size = new System.Drawing.Size(292, 21);
            this.comboBoxProcedureCategory.TabIndex = 14;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(781, 651);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 28);
            this.buttonCancel.TabIndex = 21;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(689, 651);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 28);
            this.buttonSave.TabIndex = 20;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(489, 100);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Referral SNOMED";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxReferredTo
            // 
            this.textBoxReferredTo.Location = new System.Drawing.Point(485, 17);
            this.textBoxReferredTo.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxReferredTo.Name = "textBoxReferredTo";
            this.textBoxReferredTo.Size = new System.Drawing.Size(265, 20);
            this.textBoxReferredTo.TabIndex = 6;
            this.textBoxReferredTo.Text = "<Unknown>";
            // 
            // radioButtonVisitTypeInPatient
            // 
            this.radioButtonVisitTypeInPatient.AutoSize = true;
            this.radioButtonVisitTypeInPatient.Location = new System.Drawing.Point(2, 2);
            this.radioButtonVisitTypeInPatient.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonVisitTypeInPatient.Name = "radioButtonVisitTypeInPatient";
            this.radioButtonVisitTypeInPatient.Size = new System.Drawing.Size(72, 17);
            this.radioButtonVisitTypeInPatient.TabIndex = 9;
            this.radioButtonVisitTypeInPatient.TabStop = true;
            this.radioButtonVisitTypeInPatient.Tag = "I";
            this.radioButtonVisitTypeInPatient.Text = "Inpatient  ";
            this.radioButtonVisitTypeInPatient.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 666);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 13);
            this.label5.TabIndex = 33;
            this.label5.Text = "Patient Insurances";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label5.Visible = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.radioButtonVisitTypeInPatient);
            this.flowLayoutPanel2.Controls.Add(this.radioButtonVisitTypeOutPatient);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(276, 227);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(157, 25);
            this.flowLayoutPanel2.TabIndex = 9;
            // 
            // labelCHSEligibilityStatusValue
            // 
            this.labelCHSEligibilityStatusValue.AutoSize = true;
            this.labelCHSEligibilityStatusValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCHSEligibilityStatusValue.Location = new System.Drawing.Point(136, 30);
            this.labelCHSEligibilityStatusValue.Margin = new System.Windows.Forms.Padding(0);
            this.labelCHSEligibilityStatusValue.Name = "labelCHSEligibilityStatusValue";
            this.labelCHSEligibilityStatusValue.Size = new System.Drawing.Size(46, 15);
            this.labelCHSEligibilityStatusValue.TabIndex = 37;
            this.labelCHSEligibilityStatusValue.Text = "NONE";
            this.labelCHSEligibilityStatusValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelVAEligibilityValue
            // 
            this.labelVAEligibilityValue.AutoSize = true;
            this.labelVAEligibilityValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVAEligibilityValue.Location = new System.Drawing.Point(407, 30);
            this.labelVAEligibilityValue.Margin = new System.Windows.Forms.Padding(0);
            this.labelVAEligibilityValue.Name = "labelVAEligibilityValue";
            this.labelVAEligibilityValue.Size = new System.Drawing.Size(27, 15);
            this.labelVAEligibilityValue.TabIndex = 38;
            this.labelVAEligibilityValue.Text = "NO";
            this.labelVAEligibilityValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxReferralType
            // 
            this.comboBoxReferralType.FormattingEnabled = true;
            this.comboBoxReferralType.Items.AddRange(new object[] {
            "Patient Request",
            "Disease",
            "Polymorph",
            "IsaidSo",
            "Italian"});
            this.comboBoxReferralType.Location = new System.Drawing.Point(589, 97);
            this.comboBoxReferralType.Name = "comboBoxReferralType";
            this.comboBoxReferralType.Size = new System.Drawing.Size(291, 21);
            this.comboBoxReferralType.TabIndex = 2;
            this.comboBoxReferralType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.blockShiftTwo_KeyDown);
            this.comboBoxReferralType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.blockShiftTwo_KeyPress);
            // 
            // richTextBoxInsurance
            // 
            this.richTextBoxInsurance.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxInsurance.Location = new System.Drawing.Point(2, 646);
            this.richTextBoxInsurance.Name = "richTextBoxInsurance";
            this.richTextBoxInsurance.ReadOnly = true;
            this.richTextBoxInsurance.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.richTextBoxInsurance.Size = new System.Drawing.Size(663, 101);
            this.richTextBoxInsurance.TabIndex = 41;
            this.richTextBoxInsurance.Text = "";
            this.richTextBoxInsurance.Visible = false;
            // 
            // buttonAppendMedHistory
            // 
            this.buttonAppendMedHistory.Location = new System.Drawing.Point(740, 366);
            this.buttonAppendMedHistory.Name = "buttonAppendMedHistory";
            this.buttonAppendMedHistory.Size = new System.Drawing.Size(140, 30);
            this.buttonAppendMedHistory.TabIndex = 44;
            this.buttonAppendMedHistory.Text = "Append Medical History";
            this.buttonAppendMedHistory.UseVisualStyleBackColor = true;
            this.buttonAppendMedHistory.Visible = false;
            this.buttonAppendMedHistory.Click += new System.EventHandler(this.buttonAppendMedHistory_Click);
            // 
            // checkBoxCallIn
            // 
            this.checkBoxCallIn.AutoSize = true;
            this.checkBoxCallIn.Location = new System.Drawing.Point(755, 32);
            this.checkBoxCallIn.Name = "checkBoxCallIn";
            this.checkBoxCallIn.Size = new System.Drawing.Size(95, 17);
            this.checkBoxCallIn.TabIndex = 45;
            this.checkBoxCallIn.Text = "Call In Referral";
            this.checkBoxCallIn.UseVisualStyleBackColor = true;
            this.checkBoxCallIn.Visible = false;
            // 
            // listBoxHealthSummery
            // 
            this.listBoxHealthSummery.FormattingEnabled = true;
            this.listBoxHealthSummery.Location = new System.Drawing.Point(685, 385);
            this.listBoxHealthSummery.Name = "listBoxHealthSummery";
            this.listBoxHealthSummery.Size = new System.Drawing.Size(194, 212);
            this.listBoxHealthSummery.TabIndex = 12;
            this.listBoxHealthSummery.Visible = false;
            this.listBoxHealthSummery.SelectedIndexChanged += new System.EventHandler(this.listBoxHealthSummery_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 126);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Referring Provider";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxProvider
            // 
            this.comboBoxProvider.FormattingEnabled = true;
            this.comboBoxProvider.Location = new System.Drawing.Point(121, 126);
            this.comboBoxProvider.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxProvider.Name = "comboBoxProvider";
            this.comboBoxProvider.Size = new System.Drawing.Size(314, 21);
            this.comboBoxProvider.TabIndex = 3;
            // 
            // checkedListBoxInclude
            // 
            this.checkedListBoxInclude.CheckOnClick = true;
            this.checkedListBoxInclude.ColumnWidth = 135;
            this.checkedListBoxInclude.FormattingEnabled = true;
            this.checkedListBoxInclude.IntegralHeight = false;
            this.checkedListBoxInclude.Items.AddRange(new object[] {
            "Consultation Report",
            "Face Sheet",
            "Health Summary",
            "History and Physical",
            "Most Recent EKG",
            "Most Recent Lab Report",
            "PCC Visit Form              ",
            "Pre-Natal Record           ",
            "Signed Tubal Consent",
            "Speciality Clinic Notes",
            "X-Ray / Report",
            "X-Ray Film"});
            this.checkedListBoxInclude.Location = new System.Drawing.Point(685, 366);
            this.checkedListBoxInclude.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.checkedListBoxInclude.MultiColumn = true;
            this.checkedListBoxInclude.Name = "checkedListBoxInclude";
            this.checkedListBoxInclude.Size = new System.Drawing.Size(193, 275);
            this.checkedListBoxInclude.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(686, 344);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 50;
            this.label6.Text = "Include";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(438, 231);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 13);
            this.label7.TabIndex = 51;
            this.label7.Text = "Schedule Appointment within";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(617, 231);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 13);
            this.label8.TabIndex = 53;
            this.label8.Text = "Days";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxReferralTo
            // 
            this.groupBoxReferralTo.Controls.Add(this.textBoxReferredTo2);
            this.groupBoxReferralTo.Controls.Add(this.buttonOther);
            this.groupBoxReferralTo.Controls.Add(this.buttonInhouse);
            this.groupBoxReferralTo.Controls.Add(this.buttonIhs);
            this.groupBoxReferralTo.Controls.Add(this.buttonChs);
            this.groupBoxReferralTo.Controls.Add(this.textBoxReferredTo);
            this.groupBoxReferralTo.Controls.Add(this.label10);
            this.groupBoxReferralTo.Controls.Add(this.comboBoxType);
            this.groupBoxReferralTo.Location = new System.Drawing.Point(4, 148);
            this.groupBoxReferralTo.Name = "groupBoxReferralTo";
            this.groupBoxReferralTo.Size = new System.Drawing.Size(874, 73);
            this.groupBoxReferralTo.TabIndex = 5;
            this.groupBoxReferralTo.TabStop = false;
            this.groupBoxReferralTo.Text = "Referral Type";
            // 
            // textBoxReferredTo2
            // 
            this.textBoxReferredTo2.Location = new System.Drawing.Point(485, 46);
            this.textBoxReferredTo2.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxReferredTo2.Name = "textBoxReferredTo2";
            this.textBoxReferredTo2.Size = new System.Drawing.Size(265, 20);
            this.textBoxReferredTo2.TabIndex = 7;
            this.textBoxReferredTo2.Text = "<Unknown>";
            // 
            // buttonOther
            // 
            this.buttonOther.Location = new System.Drawing.Point(764, 44);
            this.buttonOther.Name = "buttonOther";
            this.buttonOther.Size = new System.Drawing.Size(97, 23);
            this.buttonOther.TabIndex = 4;
            this.buttonOther.Text = "Specific Provider";
            this.buttonOther.UseVisualStyleBackColor = true;
            this.buttonOther.Click += new System.EventHandler(this.buttonOther_Click);
            // 
            // buttonInhouse
            // 
            this.buttonInhouse.Location = new System.Drawing.Point(764, 15);
            this.buttonInhouse.Name = "buttonInhouse";
            this.buttonInhouse.Size = new System.Drawing.Size(97, 23);
            this.buttonInhouse.TabIndex = 3;
            this.buttonInhouse.Text = "In-house";
            this.buttonInhouse.UseVisualStyleBackColor = true;
            this.buttonInhouse.Click += new System.EventHandler(this.buttonInhouse_Click);
            // 
            // buttonIhs
            // 
            this.buttonIhs.Location = new System.Drawing.Point(764, 16);
            this.buttonIhs.Name = "buttonIhs";
            this.buttonIhs.Size = new System.Drawing.Size(97, 23);
            this.buttonIhs.TabIndex = 2;
            this.buttonIhs.Text = "IHS Facility";
            this.buttonIhs.UseVisualStyleBackColor = true;
            this.buttonIhs.Click += new System.EventHandler(this.buttonIhs_Click);
            // 
            // buttonChs
            // 
            this.buttonChs.Location = new System.Drawing.Point(764, 16);
            this.buttonChs.Name = "buttonChs";
            this.buttonChs.Size = new System.Drawing.Size(97, 23);
            this.buttonChs.TabIndex = 1;
            this.buttonChs.Text = "Primary Vendor";
            this.buttonChs.UseVisualStyleBackColor = true;
            this.buttonChs.Click += new System.EventHandler(this.buttonChs_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 21);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 13);
            this.label10.TabIndex = 57;
            this.label10.Text = "Type";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxType
            // 
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Items.AddRange(new object[] {
            "CHS",
            "IHS",
            "OTHER",
            "IN-HOUSE"});
            this.comboBoxType.Location = new System.Drawing.Point(117, 14);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(314, 21);
            this.comboBoxType.TabIndex = 5;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 495);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(111, 13);
            this.label9.TabIndex = 54;
            this.label9.Text = "Business Office Notes";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxPriority
            // 
            this.comboBoxPriority.FormattingEnabled = true;
            this.comboBoxPriority.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.comboBoxPriority.Location = new System.Drawing.Point(121, 62);
            this.comboBoxPriority.Name = "comboBoxPriority";
            this.comboBoxPriority.Size = new System.Drawing.Size(126, 21);
            this.comboBoxPriority.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 65);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 13);
            this.label11.TabIndex = 59;
            this.label11.Text = "Priority";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 100);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 13);
            this.label12.TabIndex = 60;
            this.label12.Text = "Purpose Of Referral";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxClinicalIndicaton
            // 
            this.comboBoxClinicalIndicaton.FormattingEnabled = true;
            this.comboBoxClinicalIndicaton.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.comboBoxClinicalIndicaton.Location = new System.Drawing.Point(121, 97);
            this.comboBoxClinicalIndicaton.Name = "comboBoxClinicalIndicaton";
            this.comboBoxClinicalIndicaton.Size = new System.Drawing.Size(314, 21);
            this.comboBoxClinicalIndicaton.TabIndex = 1;
            this.comboBoxClinicalIndicaton.SelectedIndexChanged += new System.EventHandler(this.comboBoxClinicalIndicaton_SelectedIndexChanged);
            // 
            // btnAppendHx
            // 
            this.btnAppendHx.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAppendHx.Location = new System.Drawing.Point(589, 340);
            this.btnAppendHx.Margin = new System.Windows.Forms.Padding(2);
            this.btnAppendHx.Name = "btnAppendHx";
            this.btnAppendHx.Size = new System.Drawing.Size(90, 24);
            this.btnAppendHx.TabIndex = 17;
            this.btnAppendHx.Text = "Append";
            this.btnAppendHx.UseVisualStyleBackColor = false;
            this.btnAppendHx.Click += new System.EventHandler(this.btnAppendHx_Click);
            // 
            // btnAppendBusiness
            // 
            this.btnAppendBusiness.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAppendBusiness.Location = new System.Drawing.Point(589, 489);
            this.btnAppendBusiness.Margin = new System.Windows.Forms.Padding(2);
            this.btnAppendBusiness.Name = "btnAppendBusiness";
            this.btnAppendBusiness.Size = new System.Drawing.Size(90, 24);
            this.btnAppendBusiness.TabIndex = 19;
            this.btnAppendBusiness.Text = "Append";
            this.btnAppendBusiness.UseVisualStyleBackColor = false;
            this.btnAppendBusiness.Click += new System.EventHandler(this.btnAppendBusiness_Click);
            // 
            // labelApprovalStatusValue
            // 
            this.labelApprovalStatusValue.AutoSize = true;
            this.labelApprovalStatusValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelApprovalStatusValue.Location = new System.Drawing.Point(588, 30);
            this.labelApprovalStatusValue.Name = "labelApprovalStatusValue";
            this.labelApprovalStatusValue.Size = new System.Drawing.Size(59, 15);
            this.labelApprovalStatusValue.TabIndex = 65;
            this.labelApprovalStatusValue.Text = "STATUS";
            this.labelApprovalStatusValue.Visible = false;
            // 
            // labelApprovalStatus
            // 
            this.labelApprovalStatus.AutoSize = true;
            this.labelApprovalStatus.Location = new System.Drawing.Point(518, 32);
            this.labelApprovalStatus.Name = "labelApprovalStatus";
            this.labelApprovalStatus.Size = new System.Drawing.Size(65, 13);
            this.labelApprovalStatus.TabIndex = 64;
            this.labelApprovalStatus.Text = "CHS Status:";
            this.labelApprovalStatus.Visible = false;
            // 
            // chkShowAllUsers
            // 
            this.chkShowAllUsers.AutoSize = true;
            this.chkShowAllUsers.Location = new System.Drawing.Point(438, 128);
            this.chkShowAllUsers.Name = "chkShowAllUsers";
            this.chkShowAllUsers.Size = new System.Drawing.Size(67, 17);
            this.chkShowAllUsers.TabIndex = 66;
            this.chkShowAllUsers.Text = "Show All";
            this.chkShowAllUsers.UseVisualStyleBackColor = true;
            this.chkShowAllUsers.CheckedChanged += new System.EventHandler(this.chkShowAllUsers_CheckedChanged);
            // 
            // txtBoxBusinessComments
            // 
            this.txtBoxBusinessComments.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBoxBusinessComments.FormattedText = "";
            this.txtBoxBusinessComments.Location = new System.Drawing.Point(17, 517);
            this.txtBoxBusinessComments.Margin = new System.Windows.Forms.Padding(2);
            this.txtBoxBusinessComments.Name = "txtBoxBusinessComments";
            this.txtBoxBusinessComments.ReadOnly = true;
            this.txtBoxBusinessComments.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.txtBoxBusinessComments.Size = new System.Drawing.Size(663, 124);
            this.txtBoxBusinessComments.TabIndex = 18;
            this.txtBoxBusinessComments.Text = "";
            // 
            // numericTextBoxAppointmentDays
            // 
            this.numericTextBoxAppointmentDays.AllowSpace = false;
            this.numericTextBoxAppointmentDays.Location = new System.Drawing.Point(586, 228);
            this.numericTextBoxAppointmentDays.Margin = new System.Windows.Forms.Padding(2);
            this.numericTextBoxAppointmentDays.MaxLength = 3;
            this.numericTextBoxAppointmentDays.Name = "numericTextBoxAppointmentDays";
            this.numericTextBoxAppointmentDays.Size = new System.Drawing.Size(32, 20);
            this.numericTextBoxAppointmentDays.TabIndex = 11;
            // 
            // textBoxMedicalHistory
            // 
            this.textBoxMedicalHistory.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMedicalHistory.FormattedText = "";
            this.textBoxMedicalHistory.Location = new System.Drawing.Point(17, 366);
            this.textBoxMedicalHistory.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxMedicalHistory.Name = "textBoxMedicalHistory";
            this.textBoxMedicalHistory.ReadOnly = true;
            this.textBoxMedicalHistory.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.textBoxMedicalHistory.Size = new System.Drawing.Size(663, 120);
            this.textBoxMedicalHistory.TabIndex = 16;
            this.textBoxMedicalHistory.Text = "";
            // 
            // textBoxAuthorizedVisits
            // 
            this.textBoxAuthorizedVisits.AllowSpace = false;
            this.textBoxAuthorizedVisits.Location = new System.Drawing.Point(139, 228);
            this.textBoxAuthorizedVisits.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxAuthorizedVisits.MaxLength = 3;
            this.textBoxAuthorizedVisits.Name = "textBoxAuthorizedVisits";
            this.textBoxAuthorizedVisits.Size = new System.Drawing.Size(65, 20);
            this.textBoxAuthorizedVisits.TabIndex = 8;
            // 
            // dateTimePickerExpected
            // 
            this.dateTimePickerExpected.CustomFormat = " ";
            this.dateTimePickerExpected.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerExpected.Location = new System.Drawing.Point(750, 228);
            this.dateTimePickerExpected.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePickerExpected.Name = "dateTimePickerExpected";
            this.dateTimePickerExpected.Size = new System.Drawing.Size(132, 20);
            this.dateTimePickerExpected.TabIndex = 12;
            this.dateTimePickerExpected.Value = new System.DateTime(2010, 12, 1, 12, 35, 46, 0);
            this.dateTimePickerExpected.Visible = false;
            this.dateTimePickerExpected.ValueChanged += new System.EventHandler(this.dateTimePickerExpected_ValueChanged);
            this.dateTimePickerExpected.DropDown += new System.EventHandler(this.dateTimePickerExpected_DropDown);
            this.dateTimePickerExpected.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePickerExpected_KeyDown);
            // 
            // lblExpected
            // 
            this.lblExpected.AutoSize = true;
            this.lblExpected.Location = new System.Drawing.Point(648, 231);
            this.lblExpected.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblExpected.Name = "lblExpected";
            this.lblExpected.Size = new System.Drawing.Size(102, 13);
            this.lblExpected.TabIndex = 68;
            this.lblExpected.Text = "Exp. Schedule Date";
            this.lblExpected.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblExpected.Visible = false;
            // 
            // AddReferralView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(890, 688);
            this.Controls.Add(this.dateTimePickerExpected);
            this.Controls.Add(this.lblExpected);
            this.Controls.Add(this.chkShowAllUsers);
            this.Controls.Add(this.labelApprovalStatusValue);
            this.Controls.Add(this.labelApprovalStatus);
            this.Controls.Add(this.btnAppendBusiness);
            this.Controls.Add(this.btnAppendHx);
            this.Controls.Add(this.comboBoxClinicalIndicaton);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.comboBoxPriority);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtBoxBusinessComments);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.groupBoxReferralTo);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numericTextBoxAppointmentDays);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.checkedListBoxInclude);
            this.Controls.Add(this.comboBoxProvider);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.listBoxHealthSummery);
            this.Controls.Add(this.checkBoxCallIn);
            this.Controls.Add(this.buttonAppendMedHistory);
            this.Controls.Add(this.richTextBoxInsurance);
            this.Controls.Add(this.comboBoxReferralType);
            this.Controls.Add(this.labelVAEligibilityValue);
            this.Controls.Add(this.labelCHSEligibilityStatusValue);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.comboBoxProcedureCategory);
            this.Controls.Add(this.comboBoxDiagnosisCategory);
            this.Controls.Add(this.textBoxMedicalHistory);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxNotesScheduler);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelCPT);
            this.Controls.Add(this.labelDiagnosis);
            this.Controls.Add(this.labelVisitType);
            this.Controls.Add(this.labelAuthVists);
            this.Controls.Add(this.dateTimePickerReferralDate);
            this.Controls.Add(this.labelVAEligibility);
            this.Controls.Add(this.labelReferralDate);
            this.Controls.Add(this.labelEligibilityStatus);
            this.Controls.Add(this.textBoxAuthorizedVisits);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(900, 720);
            this.Name = "AddReferralView";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Add Referral for Patient";
            this.Load += new System.EventHandler(this.AddReferralView_Load);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.groupBoxReferralTo.ResumeLayout(false);
            this.groupBoxReferralTo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NumericTextBox textBoxAuthorizedVisits;
        private System.Windows.Forms.RadioButton radioButtonVisitTypeOutPatient;
        private System.Windows.Forms.Label labelAuthVists;
        private System.Windows.Forms.Label labelVisitType;
        private System.Windows.Forms.DateTimePicker dateTimePickerReferralDate;
        private System.Windows.Forms.Label labelReferralDate;
        private System.Windows.Forms.Label labelEligibilityStatus;
        private System.Windows.Forms.Label labelVAEligibility;
        private System.Windows.Forms.Label labelDiagnosis;
        private System.Windows.Forms.Label labelCPT;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxNotesScheduler;
        private WordProcessingTextBox textBoxMedicalHistory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxDiagnosisCategory;
        private System.Windows.Forms.ComboBox comboBoxProcedureCategory;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxReferredTo;
        private System.Windows.Forms.RadioButton radioButtonVisitTypeInPatient;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label labelCHSEligibilityStatusValue;
        private System.Windows.Forms.Label labelVAEligibilityValue;
        private System.Windows.Forms.ComboBox comboBoxReferralType;
        private System.Windows.Forms.RichTextBox richTextBoxInsurance;
        private System.Windows.Forms.Button buttonAppendMedHistory;
        private System.Windows.Forms.CheckBox checkBoxCallIn;
        private System.Windows.Forms.ListBox listBoxHealthSummery;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxProvider;
        private System.Windows.Forms.CheckedListBox checkedListBoxInclude;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private NumericTextBox numericTextBoxAppointmentDays;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBoxReferralTo;
        private System.Windows.Forms.Button buttonOther;
        private System.Windows.Forms.Button buttonInhouse;
        private System.Windows.Forms.Button buttonIhs;
        private System.Windows.Forms.Button buttonChs;
        private System.Windows.Forms.Label label9;
        private WordProcessingTextBox txtBoxBusinessComments;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBoxPriority;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBoxClinicalIndicaton;
        private System.Windows.Forms.Button btnAppendHx;
        private System.Windows.Forms.Button btnAppendBusiness;
        private System.Windows.Forms.TextBox textBoxReferredTo2;
        private System.Windows.Forms.Label labelApprovalStatusValue;
        private System.Windows.Forms.Label labelApprovalStatus;
        private System.Windows.Forms.CheckBox chkShowAllUsers;
        private System.Windows.Forms.DateTimePicker dateTimePickerExpected;
        private System.Windows.Forms.Label lblExpected;
    }
}
