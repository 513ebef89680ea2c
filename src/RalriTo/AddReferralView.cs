using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using CIA_CSS;
namespace RalriTo
{
    /// <summary>
    ///  Add referral form
    /// </summary>
    [System.Runtime.InteropServices.Guid("686D0599-841E-43EB-9BF8-52B51D842244")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class AddReferralView : Form, IndianHealthService.BMXNet.EHR.IEhrEvents, CIA_CSS.ICSS_SessionEvents
    {
        #region Private Fields

        public const string CHS = "Referral to CHS Vendor";
        public const string InHouse = "Referral to In-House Clinic";
        public const string IHS = "Referral to IHS Facility";
        public const string Other = "Referral to External Provider";
        
        CSS_Patient.ICSS_Patient patient;
        CIA_CSS.ICSS_Session session;
        CSS_User.ICSS_User user;
        CSS_Encounter.ICSS_Encounter encounter;
        // view status indictes whether that mode it is: Add new Referral,Update Referral or Secondary Referral
        AddReferralViewStatus viewStatus;
        // referral template is used to popuate the view
        ReferralTemplate referralTemplate;
        // handle for Patient selected 
        string patientHandle;
        // Encounter handle
        string encounterHandle;
        // referral IEN - when Edit us used the referral IEN
        string referralID;
        // priority - need this to pass to the backend in case we are in update mode - user cannot edit priority for edit referrals
        string priority;
        // current medical history comment - need this to find diffrence between the existing and the current one
        string currentMedicalHistory;
        // current business comment - need this to find diffrence between the existing and the current one
        string currentBusinessComments;
        // list of comments in the medical history combox
        List<MedicalHistory> medicalHistory;
        // list of comments in the business comments combox
        List<BusinessComments> businessComments;
        // list of clinical Indication
        IList<ClinicalIndicationModel> clinicalIndication;
        // list of health summery types 
        List<HealthSummeryType> healthSummeryType;
        // eligibility status
        string eligibilityStatus;
        // referred to type - this is calculated when the referral type are selected 
        string referredToType;
        #endregion

        #region Private Properties

        private bool IsNewreferral()
        {
            return viewStatus == AddReferralViewStatus.AddReferral;
        }

        private bool IsUpdateReferral()
        {
            return viewStatus == AddReferralViewStatus.UpdateReferral;
        }

        private bool IsSecondaryRefrral()
        {
            return viewStatus == AddReferralViewStatus.SecondaryReferral;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///  Patient Handle
        /// </summary>
        public string PatientHandle
        {
            get { return patientHandle; }
            set { patientHandle = value;  }
        }

        /// <summary>
        ///  Encounter Handle
        /// </summary>
        public string EncounterHandle
        {
            get { return encounterHandle; }
            set { encounterHandle = value; }
        }

        /// <summary>
        ///  Referral IEN
        /// </summary>
        public string ReferralID
        {
            get { return referralID; }
            set { referralID = value; }
        }

        /// <summary>
        ///  current medical history
        /// </summary>
        /// <returns></returns>
        private MedicalHistory CurrentMedicalHistory()
        {
            // This is a placeholder for the comment the user may add in this session. ID "0" marks
            // it as new, and its date is today in the short date format of the current culture.
            // The Append handlers fill the last list entry, so this one must stay last.
            return new MedicalHistory
            {
                ID = "0", 
                Date = DateTime.Now.ToShortDateString(), 
                Commenter = user.Name, 
                Comment = "" 
            };
        }

        /// <summary>
        ///  current business comment
        /// </summary>
        /// <returns></returns>
        private BusinessComments CurrentBusinessComments()
        {
            return new BusinessComments
            {
                ID = "0", 
                Date = DateTime.Now.ToShortDateString(), 
                Commenter = user.Name, 
                Comment = "" 
            };
        }

        /// <summary>
        ///  referral type to populate another widgit
        /// </summary>
        public IList<ReferenceData> Purpose
        {
            set
            {
                if (value != null)
                {
                    foreach (ReferenceData rd in value)
                    {
                    }
                }
            }
        }

        public IList<PurposeOfReferralModel> PurposeReferral
        {
            set
            {
                comboBoxReferralType.Items.Clear();
                if (value != null)
                {
                    
                    foreach (PurposeOfReferralModel rd in value)
                    {
                        comboBoxReferralType.Items.Add(rd);
                    }
                }
            }
        }
        /// <summary>
        /// Clinical Indication
        /// </summary>
        public IList<ClinicalIndicationModel> ClinicalIndication
        {
            get
            {
                return clinicalIndication;
            }
            set
            {
                comboBoxClinicalIndicaton.Items.Clear();
                if (value != null)
                {
                    foreach (ClinicalIndicationModel rd in value)
                    {
                        comboBoxClinicalIndicaton.Items.Add(rd);
                    }
                }
                // The "Other" entry is always appended last, even when value is null. Its ICDCode
                // is "0" and its ID is "-1". Selecting it opens the SNOMED lookup in
                // comboBoxClinicalIndicaton_SelectedIndexChanged, and Validate rejects "Other" as
                // a purpose.
                comboBoxClinicalIndicaton.Items.Add(new ClinicalIndicationModel
                                                        {
                                                            ICDCode = "0", 
                                                            ICDDesc = "Other", 
                                                            ID = "-1", 
                                                            PreferredTerm = "Other"
                                                        });
            }
        }

        /// <summary>
        ///  Reference Template detail model
        /// </summary>
        public ReferralTemplateDetail ReferralTemplateDetail
        {
            set
            {
                if (value != null)
                {
                    UpdateReferralView(value);
                }
            }
        }

        public IList<ReferenceData> CompleteDiagnosisCategoryList { get; set; }

        /// <summary>
        /// Diagnosis category
        /// </summary>
        public IList<ReferenceData> DiagnosisCategory
        {
           set
            {
                comboBoxDiagnosisCategory.Items.Clear();
                if (value != null)
                {
                    foreach (ReferenceData rd in value)
                    {
                        comboBoxDiagnosisCategory.Items.Add(rd);
                    }
                }
            }
        }

        /// <summary>
        /// Providers
        /// </summary>
        public IList<ProviderModel> Providers
        {
           set
            {
                comboBoxProvider.Items.Clear();
                if (value != null)
                {
                    foreach (ProviderModel rd in value)
                    {
                        comboBoxProvider.Items.Add(rd);
                    }
                }
            }
        }

        /// <summary>
        ///  Procedure category
        /// </summary>
        public IList<ReferenceData> ProcedureCategory
        {
           set
            {
                // A null list leaves the existing procedure items in place. The diagnosis and
                // provider setters clear their combos first instead.
                if (value != null)
                {
                    comboBoxProcedureCategory.Items.Clear();
                    foreach (ReferenceData rd in value)
                    {
                        comboBoxProcedureCategory.Items.Add(rd);
                    }
                }
            }
        }
        /// <summary>
        ///  Health Summery Types
        /// </summary>
        public List<HealthSummeryType> HealthSummeryTypes
        {
            get { return healthSummeryType; }
            set 
            {
                healthSummeryType = value;
                listBoxHealthSummery.Items.Clear();
                // The value must not be null, because ToArray is called on it directly.
                listBoxHealthSummery.Items.AddRange(healthSummeryType.ToArray()); 
            }

        }
        /// <summary>
        ///  Eligibility Status
        /// </summary>
        public string EligibilityStatus
        {
            get { return eligibilityStatus; }
            set { eligibilityStatus = value; }
        }

        #endregion

        #region View Update

        /// <summary>
        ///  This function populate the view with the referral detail
        /// </summary>
        /// <param name="referral"><see cref="ReferralDetailModel"/></param>
        private void UpdateIncludeListBox(ReferralDetailModel referral)
        {
            // list box item now  has check box in it so it need to be check based on the user given input
            checkedListBoxInclude.SetItemChecked(0, referral.IncludeConsultReport);
            // The checked-list indexes follow the designer item order. That order is 0
            // Consultation Report, 1 Face Sheet, 2 Health Summary, 3 History and Physical, 4 EKG,
            // 5 Lab Report, 6 PCC Visit Form, 7 Pre-Natal, 8 Tubal Consent, 9 Speciality Notes, 10
            // X-Ray / Report and 11 X-Ray Film. Reordering or removing designer items silently
            // remaps these flags, and fewer than 12 items throws.
            checkedListBoxInclude.SetItemChecked(1, referral.IncludeFacesheet);
            checkedListBoxInclude.SetItemChecked(3, referral.IncludeHistoryPhysical);
            checkedListBoxInclude.SetItemChecked(5, referral.IncludeLabReport);
            checkedListBoxInclude.SetItemChecked(7, referral.IncludePrenatal);
            checkedListBoxInclude.SetItemChecked(9, referral.IncludeSpecialtyNotes);
            checkedListBoxInclude.SetItemChecked(11, referral.IncludeXRayFilm);
            checkedListBoxInclude.SetItemChecked(2, referral.IncludeHealthSummery);
            checkedListBoxInclude.SetItemChecked(4, referral.IncludeEKG);
            checkedListBoxInclude.SetItemChecked(6, referral.IncludeVisitForm);
            checkedListBoxInclude.SetItemChecked(8, referral.IncludeTubalForm);
            checkedListBoxInclude.SetItemChecked(10, referral.IncludeXRayReport);
        }

        /// <summary>
        ///  This function populate the view with the referral detail
        /// </summary>
        /// <param name="referral"><see cref="ReferralDetailModel"/></param>
        private void UpdateReferralView(ReferralDetailModel referral)
        {
            if (!String.IsNullOrEmpty(referral.VisitStr))
            {
                // The clinical indications are reloaded for the referral's own visit. The Problem
                // lookup below then searches that visit's list instead of the list for the
                // encounter handle passed to the constructor.
                EncounterHandle = referral.VisitStr;
                LoadClinicalIndications();
            }

            // update radio button based on the visit type
            switch (referral.VisitType)
            {
                case "I":
                    radioButtonVisitTypeInPatient.Checked = true;
                    break;
                case "O":
                    radioButtonVisitTypeOutPatient.Checked = true;
                    break;
            }
            // update referral type 
            referredToType = referral.ReferralType;
            // The fields set below must come after this switch. Changing
            // comboBoxType.SelectedIndex raises comboBoxType_SelectedIndexChanged, which clears
            // both referred-to boxes and sets their Tags to "-1". Setting the facility first would
            // wipe it out. The indexes follow the designer item order: 0 CHS, 1 IHS, 2 OTHER, 3
            // IN-HOUSE. The backend codes are C, I, O and N. Any other code leaves the combo
            // unchanged and clears referredToType.
            switch (referral.ReferralType)
            {
                case "I":
                    comboBoxType.SelectedIndex = 1;
                    break;

                case "C":
                    comboBoxType.SelectedIndex = 0;
                    break;

                case "N":
                    comboBoxType.SelectedIndex = 3;
                    break;

                case "O":
                    comboBoxType.SelectedIndex = 2;
                    break;

                default:
                    referredToType = "";
                    break;
            }

            // IEN for the facility
            textBoxReferredTo.Text = referral.FacilityReferredTo;
            textBoxReferredTo.Tag=referral.FacilityReferredToID;

            textBoxReferredTo2.Text = referral.FacilityReferredTo2;
            textBoxReferredTo2.Tag = referral.FacilityReferredToID2;

            // update date
            dateTimePickerReferralDate.Value=DateTime.Parse(referral.ReferralDate);
            textBoxAuthorizedVisits.Text = referral.NoOfVisits;
            numericTextBoxAppointmentDays.Text = referral.ScheduleAppointmentDays;
            comboBoxPriority.Text = referral.Priority;
            ProviderModel provider = new ProviderModel{ID = referral.ReferringProvider, Name = !String.IsNullOrEmpty(referral.RefProvName) ? referral.RefProvName : "" };
            // The saved provider is added when the list has no equal item, so a provider missing
            // from the list still shows. The Name falls back to "" when RefProvName is empty.
            if (!comboBoxProvider.Items.Contains(provider))
                comboBoxProvider.Items.Add(provider);

            comboBoxProvider.SelectedItem = provider;
            //update combo boxes
            comboBoxReferralType.SelectedIndex = comboBoxReferralType.Items.IndexOf(referral.SnomedCT);
            comboBoxReferralType.Text = referral.SnomedPreferredTerm;

            if (!string.IsNullOrEmpty(referral.AppointmentDateTime))
            {
                dateTimePickerExpected.CustomFormat = "MM/dd/yyyy@HH:mm";
                // The stored appointment text separates date and time with '@'. That becomes a
                // space so Convert.ToDateTime can parse it. The picker format uses the same '@'
                // form, month/day/year@hour:minute.
                dateTimePickerExpected.Value = Convert.ToDateTime(referral.AppointmentDateTime.Replace("@", " "));
            }
            // A CustomFormat of a single space is how this form shows "no expected date".
            // CreateReferralFromView sends AppointmentDateTime only when the format is anything
            // else.
            if (String.IsNullOrEmpty(referral.AppointmentDateTime)) dateTimePickerExpected.CustomFormat = " ";
            
            try
            {
                // Set Diagnosis Category
                int rdi = -1;
                if (!String.IsNullOrEmpty(referral.ICDCategory))
                {
                    // IndexOf compares a newly built ReferenceData against the items. The index
                    // becomes usable only if that type's equality matches on the category passed
                    // here. Otherwise it stays -1 and the selection is left unchanged. The range
                    // check guards the SelectedIndex assignment.
                    rdi = comboBoxDiagnosisCategory.Items.IndexOf(new ReferenceData(referral.ICDCategory));
                    if ((rdi >= 0) && (rdi < comboBoxDiagnosisCategory.Items.Count)) comboBoxDiagnosisCategory.SelectedIndex = rdi;
                }

                // Set Procedure Category
                rdi = -1;
                if (!String.IsNullOrEmpty(referral.CPTCategory))
                {
                    rdi = comboBoxProcedureCategory.Items.IndexOf(new ReferenceData(referral.CPTCategory));
                    if ((rdi >= 0) && (rdi < comboBoxProcedureCategory.Items.Count)) comboBoxProcedureCategory.SelectedIndex = rdi;
                }

                // Set Referral Category
                rdi = -1;
                if (!String.IsNullOrEmpty(referral.SnomedCT))
                {
                    // Every purpose with a matching SnomedCT code is looked up, so with duplicates
                    // the last match stays selected. A copy is built from the item's own fields
                    // for IndexOf, so the match relies on PurposeOfReferralModel equality.
                    foreach (PurposeOfReferralModel r in comboBoxReferralType.Items)
                    {
                        if (r.SnomedCT == referral.SnomedCT)
                        {
                            rdi = comboBoxReferralType.Items.IndexOf(
                                    new PurposeOfReferralModel
                                    {
                                        PreferredTerm = r.PreferredTerm, 
                                        PurposeOfReferral = r.PurposeOfReferral, 
                                        SnomedCT = r.SnomedCT

                                    });
                            if ((rdi >= 0) && (rdi < comboBoxReferralType.Items.Count)) comboBoxReferralType.SelectedIndex = rdi;
                        }
                    }
                }
                
                // Set Clinical Indication
                rdi = -1;
                if (!String.IsNullOrEmpty(referral.Problem))
                {
                    rdi = comboBoxClinicalIndicaton.Items.IndexOf(
                            new ClinicalIndicationModel
                                     {
                                         ID = referral.Problem
                                     });
                }
                
                if ((rdi >= 0) && (rdi < comboBoxClinicalIndicaton.Items.Count)) comboBoxClinicalIndicaton.SelectedIndex = rdi;

                rdi = -1;
                // An indication picked earlier through the SNOMED lookup is not in the visit's
                // list. It is appended with ICDCode "0" so it can be selected and saved back as
                // SnomedLookupConceptId.
                if (!String.IsNullOrEmpty(referral.SnomedLookupConceptId))
                {
                    comboBoxClinicalIndicaton.Items.Add(new ClinicalIndicationModel
                    {
                        ICDCode = "0", 
                        ICDDesc = referral.PurposeOfReferral, 
                        ID = referral.SnomedLookupConceptId, 
                        PreferredTerm = referral.PurposeOfReferral
                    });
                    rdi =comboBoxClinicalIndicaton.Items.IndexOf(new ClinicalIndicationModel
                        {
                            ICDCode = "0",
                            ICDDesc = referral.PurposeOfReferral,
                            ID      = referral.SnomedLookupConceptId,
                            PreferredTerm = referral.PurposeOfReferral
                        });
                    if ((rdi >= 0) && (rdi < comboBoxClinicalIndicaton.Items.Count)) comboBoxClinicalIndicaton.SelectedIndex = rdi;

                }
            }
            catch (Exception ex)
            {
                String ermsg = ex.ToString();
                if (ex.InnerException != null) ermsg = ermsg + " EXC " + ex.InnerException.ToString();
                MessageBox.Show(ermsg);
            }
            // The combo text is forced to the stored purpose after selection. This keeps the saved
            // wording even when no item matched.
            comboBoxClinicalIndicaton.Text = referral.PurposeOfReferral;
            
            // update notes
            textBoxNotesScheduler.Text = referral.AppointmentSchedulerNotes;
            // update medical history if it has
            // does not apply for new referral and secondary referral
            if (labelCHSEligibilityStatusValue.Text == "NONE")
                labelCHSEligibilityStatusValue.Text = referral.EligibilityStatus.Replace("&", "&&");

            // Only edit and secondary modes show the approval status and rebuild the history boxes
            // from the stored lists. In add mode these lists are not read.
            if (IsUpdateReferral())
            {
                labelApprovalStatusValue.Text = referral.ChsStatus;
                UpdateMedicalHistoryControl(referral.MedicalHistoryList);
                // update business comment
                UpdateBusinessCommentsControl(referral.BusinessCommentsList);
            }
            // update medical history and business comments
            // does not apply for new referral and update referral
            if (IsSecondaryRefrral())
            {
                labelApprovalStatusValue.Text = referral.ChsStatus;
                UpdateMedicalHistoryControl(referral.MedicalHistoryList);
                // update business comment
                UpdateBusinessCommentsControl(referral.BusinessCommentsList);
                // A secondary referral starts without an expected schedule date, even if the
                // source referral had one.
                dateTimePickerExpected.CustomFormat = " ";
            }

            UpdateIncludeListBox(referral);
        }

        /// <summary>
        ///  This function populate the view with the referral Template detail
        ///  this is called when the template is used to populate the widgit
        /// </summary>
        /// <param name="template"><see cref="ReferralTemplateDetail"/></param>
        private void UpdateReferralView(ReferralTemplateDetail template)
        {

            // update radio button based on the visit type
            switch (template.VisitType)
            {
                case "I":
                    radioButtonVisitTypeInPatient.Checked = true;
                    break;
                case "O":
                    radioButtonVisitTypeOutPatient.Checked = true;
                    break;
            }
            // update referral type 
            referredToType = template.ReferralType;
            // Same ordering rule as the referral overload. Selecting an index raises the
            // type-changed handler, which clears the referred-to boxes and Tags. The facility
            // values are therefore assigned only after this switch.
            switch (template.ReferralType)
            {
                case "I":
                    comboBoxType.SelectedIndex = 1;
                    break;

                case "C":
                    comboBoxType.SelectedIndex = 0;
                    break;

                case "N":
                    comboBoxType.SelectedIndex = 3;
                    break;

                case "O":
                    comboBoxType.SelectedIndex = 2;
                    break;

                default:
                    referredToType = "";
                    break;
            }

            // IEN for the facility
            textBoxReferredTo.Text = template.FacilityReferredTo;
            textBoxReferredTo.Tag = template.FacilityReferredToID;

            textBoxReferredTo2.Text = template.FacilityReferredTo2;
            textBoxReferredTo2.Tag = template.FacilityReferredToID2;
            
            textBoxAuthorizedVisits.Text = template.NoOfVisits;
            //Set Diagnosis Category
            try
            {
                int rdi = -1;

                if (!String.IsNullOrEmpty(template.ICDCategory))
                {
                    rdi = comboBoxDiagnosisCategory.Items.IndexOf(new ReferenceData(template.ICDCategory));
                    if ((rdi >= 0) && (rdi < comboBoxDiagnosisCategory.Items.Count)) comboBoxDiagnosisCategory.SelectedIndex = rdi;
                }

                //Set Procedure Category
                if (!String.IsNullOrEmpty(template.CPTCategory))
                {
                    rdi = comboBoxProcedureCategory.Items.IndexOf(new ReferenceData(template.CPTCategory));
                    if ((rdi >= 0)&&(rdi < comboBoxProcedureCategory.Items.Count)) comboBoxProcedureCategory.SelectedIndex = rdi;
                }
                //Set Referral Category
                if (!String.IsNullOrEmpty(template.SnomedCT))
                {
                    foreach (PurposeOfReferralModel r in comboBoxReferralType.Items)
                    {
                        if (r.SnomedCT == template.SnomedCT)
                        {
                            rdi = comboBoxReferralType.Items.IndexOf(
                                    new PurposeOfReferralModel
                                    {
                                        PreferredTerm = r.PreferredTerm,
                                        PurposeOfReferral = r.PurposeOfReferral,
                                        SnomedCT = r.SnomedCT

                                    });
                            if ((rdi >= 0) && (rdi < comboBoxReferralType.Items.Count)) comboBoxReferralType.SelectedIndex = rdi;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String ermsg = ex.ToString();
                if (ex.InnerException != null) ermsg = ermsg + " EXC " + ex.InnerException.ToString();
                MessageBox.Show(ermsg);
            }
            comboBoxClinicalIndicaton.Text = template.PurposeOfReferral;
            // update notes
            textBoxNotesScheduler.Text = template.AppointmentSchedulerNotes;
            // update medical history
            textBoxMedicalHistory.Text = template.MedicalHistory;
            // update business comment
            txtBoxBusinessComments.Text = template.BusinessComments;
            // update priority
            if (!String.IsNullOrEmpty(template.Priority)) comboBoxPriority.Text = template.Priority;
        }

        /// <summary>
        ///  Update the medical History Widgit with the list
        /// </summary>
        /// <param name="list"><see cref="List<MedicalHistory>"/></param>
        private void UpdateMedicalHistoryControl(List<MedicalHistory> list)
        {
            StringBuilder medicalHistoryBuilder = new StringBuilder();
            // The loop runs from the end of the list backwards, so the newest entry, which was
            // appended last, is shown first. Entries with an empty Comment are skipped, including
            // the blank placeholder from CurrentMedicalHistory, until the user appends text to it.
            for (int i = list.Count; i > 0; i--)
            {
                MedicalHistory history = list[i - 1];
                if (!String.IsNullOrEmpty(history.Comment))
                {
                    medicalHistoryBuilder.Append(history.Commenter).Append("\t\t").Append(history.Date).Append("\n");
                    medicalHistoryBuilder.Append(history.Comment);
                    medicalHistoryBuilder.Append("\n");
                }
            }
            textBoxMedicalHistory.Text = medicalHistoryBuilder.ToString();
        }

        /// <summary>
        ///  Update the business comment Widgit with the list
        /// </summary>
        /// <param name="list"><see cref="List<BusinessComments>"/></param>
        private void UpdateBusinessCommentsControl(List<BusinessComments> list)
        {
            StringBuilder bussinessCommentsBuilder = new StringBuilder();
            // Same newest-first order and empty-comment skip as the medical history box.
            for (int i = list.Count; i > 0; i--)
            {
                BusinessComments bussiness = list[i - 1];
                if (!String.IsNullOrEmpty(bussiness.Comment))
                {
                    bussinessCommentsBuilder.Append(bussiness.Commenter).Append("\t\t").Append(bussiness.Date).Append("\n");
                    bussinessCommentsBuilder.Append(bussiness.Comment);
                    bussinessCommentsBuilder.Append("\n");
                }
            }
            txtBoxBusinessComments.Text = bussinessCommentsBuilder.ToString();
        }
        #endregion

        #region  Create Referral From View

        /// <summary>
        ///  This function create referral detail list from the view
        /// </summary>
        /// <param name="referral"><see cref="ReferralDetailModel"/></param>
        private void CreateReferralIncludeFromView(ReferralDetailModel referral)
        {
            // get the user decision from the widgit based on the ticks
            referral.IncludeConsultReport = checkedListBoxInclude.GetItemChecked(0);
            // These must use the same index-to-flag mapping as UpdateIncludeListBox, or a loaded
            // referral will save back with different include flags.
            referral.IncludeFacesheet = checkedListBoxInclude.GetItemChecked(1);
            referral.IncludeHistoryPhysical = checkedListBoxInclude.GetItemChecked(3);
            referral.IncludeLabReport = checkedListBoxInclude.GetItemChecked(5);
            referral.IncludePrenatal = checkedListBoxInclude.GetItemChecked(7);
            referral.IncludeSpecialtyNotes = checkedListBoxInclude.GetItemChecked(9);
            referral.IncludeXRayFilm = checkedListBoxInclude.GetItemChecked(11);
            referral.IncludeHealthSummery = checkedListBoxInclude.GetItemChecked(2);
            referral.IncludeEKG = checkedListBoxInclude.GetItemChecked(4);
            referral.IncludeVisitForm = checkedListBoxInclude.GetItemChecked(6);
            referral.IncludeTubalForm = checkedListBoxInclude.GetItemChecked(8);
            referral.IncludeXRayReport = checkedListBoxInclude.GetItemChecked(10);
        }

        private ReferralDetailModel CreateReferralFromView()
        {
            ReferralDetailModel referral = new ReferralDetailModel();
            
            // IsSecondaryReferral is set only in secondary mode. Secondary referrals are saved
            // with the add call, using InsertParameters.
            if (IsSecondaryRefrral()) referral.IsSecondaryReferral = true;
            // Appointment Due Date
            if (dateTimePickerExpected.CustomFormat != " ") referral.AppointmentDateTime = dateTimePickerExpected.Value.ToString("MM/dd/yyyy@HH:mm");
            // TemplateId
            if (referralTemplate != null)
                referral.TemplateId = referralTemplate.ID;
            else
                referral.TemplateId = string.Empty;
            
            // referring provider
            ProviderModel selectProv = comboBoxProvider.SelectedItem as ProviderModel;
            if (selectProv != null) referral.ReferringProvider = selectProv.ID;

            // visit type for referral...in patient , out patient
            if (radioButtonVisitTypeInPatient.Checked)
                referral.VisitType = "I";
            else if (radioButtonVisitTypeOutPatient.Checked)
                referral.VisitType = "O";

            // With no type chosen and none loaded, the referral is saved as type "C".
            if (String.IsNullOrEmpty(referredToType))
                referral.ReferralType = "C"; //default to communty type referral
            else
                referral.ReferralType = referredToType;

            // referral date
            referral.ReferralDate = dateTimePickerReferralDate.Value.ToShortDateString();

            // authorized additional visits
            referral.NoOfVisits = textBoxAuthorizedVisits.Text;
            // Appointment should be scheduled within
            referral.ScheduleAppointmentDays = numericTextBoxAppointmentDays.Text;
            // Referral diagnosis or condition
            ReferenceData diagnosis = comboBoxDiagnosisCategory.SelectedItem as ReferenceData;
            if (diagnosis != null) referral.ICDCategory = diagnosis.ID;
            // Procedure Category
            ReferenceData procedure = comboBoxProcedureCategory.SelectedItem as ReferenceData;
            if (procedure != null) referral.CPTCategory = procedure.ID;

            referral.PurposeOfReferral = comboBoxClinicalIndicaton.Text;
            // Clinical Indication for Referral - filling in
            ClinicalIndicationModel cim = comboBoxClinicalIndicaton.SelectedItem as ClinicalIndicationModel;
            if (cim != null)
            {
                // ICDCode "0" marks an entry that holds a SNOMED concept. That covers the "Other"
                // sentinel, entries added from the SNOMED lookup, and entries rebuilt from
                // SnomedLookupConceptId. Its ID goes to SnomedLookupConceptId, and any other
                // entry's ID goes to Problem. A selection therefore fills exactly one of the two.
                if (cim.ICDCode != "0")
                    referral.Problem = cim.ID;
                if (cim.ICDCode == "0")
                    referral.SnomedLookupConceptId = cim.ID;
            }
            // SNOMED CT
            if (!String.IsNullOrEmpty(comboBoxReferralType.Text))
            {
                PurposeOfReferralModel rm = comboBoxReferralType.SelectedItem as PurposeOfReferralModel;
                if (rm != null)
                {
                    referral.SnomedCT = rm.SnomedCT;
                    referral.SnomedPreferredTerm = rm.PreferredTerm;
                }
            }
            // Appointment Scheduler Notes
            referral.AppointmentSchedulerNotes = textBoxNotesScheduler.Text;
            // patient
            referral.PatientIEN = PatientHandle;
            // Referral to text = facility being referred to
            if (textBoxReferredTo.Tag != null) if (textBoxReferredTo.Tag.ToString()!="-1") referral.FacilityReferredToID = (string)textBoxReferredTo.Tag;
            if(textBoxReferredTo2.Tag!=null)if(textBoxReferredTo2.Tag.ToString()!="-1") referral.FacilityReferredToID2 = (string)textBoxReferredTo2.Tag;
            
            if (IsUpdateReferral())
            {
                // referral IEN
                referral.ReferralIEN = ReferralID;
                // only need the latest comment
                referral.MedicalHistoryUpdate = currentMedicalHistory;
                // only need the latest comment
                referral.BusinessCommentsUpdate = currentBusinessComments;
                referral.CallIn = checkBoxCallIn.Checked;
            }

            if (IsSecondaryRefrral())
            {
                referral.CallIn = checkBoxCallIn.Checked;
                // referral IEN
                referral.ReferralIEN = ReferralID;
                // only need the latest comment
                referral.MedicalHistoryUpdate = currentMedicalHistory;
                // only need the latest comment
                referral.BusinessCommentsUpdate = currentBusinessComments;
            }

            if (IsNewreferral())
            {
                // medical history and findings
                referral.MedicalHistoryUpdate = textBoxMedicalHistory.FormattedText;
                // Business Office notes
                referral.BusinessCommentsUpdate = txtBoxBusinessComments.FormattedText;
            }

            // priority
            referral.Priority = String.IsNullOrEmpty(comboBoxPriority.Text.Trim()) ? "1" : comboBoxPriority.Text.Trim();
            // Site Name
            referral.SiteName = session.SiteName;
            // Visit Provider
            referral.VisitProvider =  encounter.Provider.ToString();
            // Visit Location
            referral.VisitLocation = encounter.Location.ToString();
            // Visit STR
            referral.VisitStr = encounter.Handle.ToString();
            if (selectProv != null) referral.RefProvName = selectProv.Name;
          
            // check which include data we nedd to pull fro the patient chart
            // by default all is set to true - so if not changes are made all will come through
            CreateReferralIncludeFromView(referral);

            return referral;
        }
        #endregion

        private bool isLoading = false;
        /// <summary>
        ///  This will determine which items are pressed but only allow one of the two to be entered
        /// </summary>
        private bool shiftTwoEntered = false;
        private bool two = false;
        private bool shift = false;
        /// <summary>
        /// constructor 
        /// </summary>
        /// <param name="status"><see cref="AddReferralViewStatus"/></param>
        /// <param name="session"><see cref="CIA_CSS.ICSS_Session"/></param>
        /// <param name="template"><see cref="ReferralTemplate"/></param>
        /// <param name="referenceDataService"><see cref="ReferenceDataService"/></param>
        /// <param name="patientId">Patient Handle</param>
        /// <param name="encounterId">Encounter Handle</param>
        public AddReferralView(AddReferralViewStatus status, CIA_CSS.ICSS_Session session,ReferralTemplate template, ReferenceDataService referenceDataService, string patientId, string encounterId)
        {
            // Reference data and clinical indications are loaded here, before Load.
            // UpdateReferralView and the template code depend on them for their IndexOf lookups.
            isLoading = true;
            viewStatus = status;
            this.referralTemplate = template;
            InitializeComponent();
            // save the session and want to clean up when the view is closed
            this.session = session;
            PatientHandle = patientId;
            EncounterHandle = encounterId;
            medicalHistory = new List<MedicalHistory>();
            businessComments = new List<BusinessComments>();
            LoadReferenceData(referenceDataService);
            LoadClinicalIndications();
        }

        /// <summary>
        ///  Popuate the widgit using the service
        /// </summary>
        /// <param name="service"><see cref="ReferenceDataService"/></param>
        private void LoadReferenceData(ReferenceDataService service)
        {
            CompleteDiagnosisCategoryList = service.DiagnosisCategory;
            DiagnosisCategory = service.DiagnosisCategory;
            ProcedureCategory = service.ProcedureCategory;
            Providers = service.Providers;
            HealthSummeryTypes = service.HealthSummeryTypes;
            PurposeReferral = service.ReferralPurpose;
            // The getter returns the clinicalIndication field, which the setter never assigns.
            // This line therefore leaves the combo holding only the "Other" entry until
            // LoadClinicalIndications supplies real items.
            ClinicalIndication = ClinicalIndication;
        }

        /// <summary>
        /// Release Resouce
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The COM services fetched in the Load handler are released here, whether or not
            // disposing is true. They are null if Load never ran, and only COM objects are released.
            if (patient != null && System.Runtime.InteropServices.Marshal.IsComObject(patient))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(patient);
            }
            if (user != null && System.Runtime.InteropServices.Marshal.IsComObject(user))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(user);
            }
            if (encounter != null && System.Runtime.InteropServices.Marshal.IsComObject(encounter))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(encounter);
            }
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region IHS Service Calls

        /// <summary>
        /// Initialize Controls
        /// </summary>
        private void AddReferralView_Load(object sender, EventArgs e)
        {
            isLoading = true;
            labelVAEligibilityValue.Text = "NO";

            // These COM services are looked up on every Load and released in Dispose. Load must
            // run before the form saves, because CreateReferralFromView reads encounter and user.
            user = session.FindServiceByProgID("CSS_User.User") as CSS_User.ICSS_User;
            patient = session.FindServiceByProgID("CSS_Patient.Patient") as CSS_Patient.ICSS_Patient;
            encounter = session.FindServiceByProgID("CSS_Encounter.Encounter") as CSS_Encounter.ICSS_Encounter;

            // The insurance data is read before the mode-specific code runs. It may set the
            // eligibility label while that label still shows "NONE".
            LoadInsuranceData(patient.Handle.ToString());

            // hiding unnecessary controls on the page
            btnAppendHx.Visible = false;
            btnAppendBusiness.Visible = false;
            textBoxReferredTo.Visible = false;
            textBoxReferredTo2.Visible = false;
            buttonInhouse.Visible = false;
            buttonIhs.Visible = false;
            buttonOther.Visible = false;
            buttonChs.Visible = false;
            comboBoxReferralType.Enabled = true;
            dateTimePickerExpected.Value = DateTime.Today;
            dateTimePickerExpected.CustomFormat = " ";
            chkShowAllUsers.Enabled = true;
            if (IsNewreferral())
            { 
                try
                {
                    int ci = -1;
                    // The selection starts empty. It is set to the provider whose ID equals the
                    // current user's handle, if the list has one.
                    comboBoxProvider.SelectedIndex = ci;
                    if (!String.IsNullOrEmpty(user.Handle.ToString()))
                        foreach (ProviderModel p in comboBoxProvider.Items)
                        {
                            if (p.ID == user.Handle.ToString())
                            {
                                ci = comboBoxProvider.Items.IndexOf(
                                        new ProviderModel
                                        {
                                            ID = p.ID,
                                            Name = p.Name
                                        });
                                if ((ci >= 0) && (ci < comboBoxProvider.Items.Count)) comboBoxProvider.SelectedIndex = ci;
                            }
                        }
                }
                catch (Exception ex)
                {
                    String ermsg = ex.ToString();
                    if (ex.InnerException != null) ermsg = ermsg + " EXC " + ex.InnerException.ToString();
                    MessageBox.Show(ermsg);
                }
                
                //if eligible show VA Eligible Values, otherwise show text "NO".
                if (patient.IsServiceConnected) labelVAEligibilityValue.Text = "YES";
                // default Referrel Date is today
                dateTimePickerReferralDate.Value=DateTime.Today;
                // default the title
                Text = @"Add Referral for " + patient.Name;
                // update patient handle - internal entity number of the patient
                PatientHandle = patient.Handle.ToString();
                // enable and make all important fields editable
                textBoxMedicalHistory.ReadOnly = false;
                textBoxMedicalHistory.BackColor = System.Drawing.Color.White;
                txtBoxBusinessComments.ReadOnly = false;
                txtBoxBusinessComments.BackColor = System.Drawing.Color.White;
                // so the list of health summery types does not display
                listBoxHealthSummery.Visible = false;
                // Set Current Medical History To blank user will enter comment
                medicalHistory.Add(CurrentMedicalHistory());
                // New referrals start at priority 1. The priority combo keeps the text the user or
                // the template gives it.
                priority = "1";
                // if template is specified then load the form
                if (referralTemplate != null) LoadReferralTemplateDetail();
                
                // Get Eligibility Status
                object[] exParam = new object[] { patient.Handle.ToString() };
                // In add mode the eligibility call overrides the face-sheet value. An empty reply
                // shows "NONE".
                EligibilityStatus = session.CallRPCStr("BMCRPC^BMC PATIENT ELIGIBILITY STATUS", exParam);
                //set it to NONE wen it is null or empty
                if (String.IsNullOrEmpty(EligibilityStatus))
                {
                    EligibilityStatus = "NONE";
                }
                labelCHSEligibilityStatusValue.Text = EligibilityStatus; 
            }
            else if (IsUpdateReferral())
            {
                ReferralDetailModel referral = LoadReferralDetail(ReferralID);
                // A null result covers an RPC failure, an invalid session, or the "being edited
                // elsewhere" reply. The form closes at once.
                if (referral == null)
                {
                    Close();
                    return;
                }
                Text = @"Edit Referral for " + referral.PatientName;
                
                if (referral != null)
                {
                    UpdateReferralView(referral);
                }

                PatientHandle = referral.PatientIEN;
                dateTimePickerReferralDate.Enabled = false;

                // Saving an edited referral is allowed only when its status is ACTIVE or APPROVED.
                // The comparison ignores case and surrounding spaces.
                if (referral.ReferralStatus.ToUpper().Trim() == "ACTIVE" || referral.ReferralStatus.ToUpper().Trim() =="APPROVED") buttonSave.Enabled = true;
                else buttonSave.Enabled = false;
                labelApprovalStatus.Visible = true;
                labelApprovalStatusValue.Visible = true;
                // in update referral user can only append old history not edit them
                textBoxMedicalHistory.ReadOnly = true;
                txtBoxBusinessComments.ReadOnly = true;
                buttonAppendMedHistory.Visible = false;
                // so the list of health summery types does not display
                listBoxHealthSummery.Visible = false;
                // The stored history is loaded first and the placeholder is appended last, because
                // the Append handlers write to the last entry.
                medicalHistory.AddRange(referral.MedicalHistoryList);
                medicalHistory.Add(CurrentMedicalHistory());
                businessComments.AddRange(referral.BusinessCommentsList);
                businessComments.Add(CurrentBusinessComments());
                comboBoxProvider.Enabled = false;
                chkShowAllUsers.Enabled = false;
                btnAppendHx.Visible = true;
                btnAppendBusiness.Visible = true;
                comboBoxReferralType.Enabled = true;
                // CSS-1589
                // call in referral for update - patient choise does not appear as an option
                if (string.IsNullOrEmpty(referral.ReferringProvider))
                {
                    checkBoxCallIn.Checked = true;
                    checkBoxCallIn.Visible = false;
                    checkBoxCallIn.Enabled = false;
                }
                lblExpected.Visible = true;
                dateTimePickerExpected.Visible = true;
            }
            // Loading secondary referral
            else if (IsSecondaryRefrral())
            {
                // show for secondary referral
                ReferralDetailModel referralDetail = LoadReferralDetail(ReferralID);
                if (referralDetail == null)
                {
                    Close();
                    return;
                }
                Text = @"Add Secondary Referral for " + referralDetail.PatientName;
                // load the referall detail info
                UpdateReferralView(referralDetail);
                // The patient comes from the source referral, not from the session's current
                // patient.
                PatientHandle = referralDetail.PatientIEN;
                // number of authorized Visits
                textBoxAuthorizedVisits.ReadOnly = true;
                // User should be allowed to enter new comments
                buttonSave.Enabled = true;
                checkBoxCallIn.Visible = false;
                textBoxMedicalHistory.ReadOnly = true;
                txtBoxBusinessComments.ReadOnly = true;
                buttonAppendMedHistory.Visible = false;
                // so the list of health summery types does not display
                listBoxHealthSummery.Visible = false;
                medicalHistory.AddRange(referralDetail.MedicalHistoryList);
                medicalHistory.Add(CurrentMedicalHistory());
                businessComments.AddRange(referralDetail.BusinessCommentsList);
                businessComments.Add(CurrentBusinessComments());
                btnAppendHx.Visible = true;
                btnAppendBusiness.Visible = true;
            }

            isLoading = false;
            
        }

       

        /// <summary>
        /// Load Referral Template and populate the value in the screen
        /// </summary>
        private void LoadReferralTemplateDetail()
        {
            string templateDetail = session.CallRPCStr("BMCRPC^BMC GET RCIS TEMPLATE DETAIL", referralTemplate.ID);
            // The setter ignores null. When it is non-null, it fills the form through
            // UpdateReferralView, so the reference combos must already be loaded.
            ReferralTemplateDetail =  ReferralTemplateDetail.Format(templateDetail);
        }

        /// <summary>
        ///  Load Patient Insurance Data
        /// </summary>
        /// <param name="PatientIen">Patients internal Entity number</param>
        private void LoadInsuranceData(String PatientIen)
        {
            try
            {
                String data = session.CallRPCText("BMCRPC^BMC PATIENT FACE SHEET", PatientIen);
                // update the control
                richTextBoxInsurance.Text = "No Insurance Information";
                if (!String.IsNullOrEmpty(data))
                {
                    // get third party eligible form the data
                    int i = data.IndexOf("*** THIRD PARTY ELIGIBILITY ***");
                    int j = -1;
                    // get insuance data
                    if (i > 0)
                    {
                        // 31 is the length of the marker "*** THIRD PARTY ELIGIBILITY ***". Adding
                        // it moves i to the first character after the marker, so the marker is not
                        // part of the insurance text. Because the check above is i > 0, a marker
                        // at position 0 is treated as not found.
                        i += 31;
                        // The insurance block runs up to the eligibility-for-care marker. When
                        // that marker is missing, the block runs to the last character, so the
                        // final character of the data is dropped.
                        j = data.IndexOf("***  ELIGIBILITY FOR CARE:", i);
                        if (j <= 0) j = data.Length - 1;
                        // check if the last index of patient insurance is greater than starting index
                        // data is not null as of this point
                        if (j > i)
                        {
                            string insurance = data.Substring(i, j - i);
                            insurance = insurance.Replace(char.ToString('\u001E'), Environment.NewLine).TrimStart(Environment.NewLine.ToCharArray());
                            richTextBoxInsurance.Text = String.IsNullOrEmpty(insurance) ? "No Insurance Information" : insurance;
                        }
                    }
                    // The eligibility text is taken from the face sheet only while the label still
                    // shows its designer default "NONE". This method runs before the eligibility
                    // call in the Load handler, so a value read here can later be replaced in add
                    // mode.
                    if (labelCHSEligibilityStatusValue.Text == "NONE")
                    {
                        i = data.IndexOf("***  ELIGIBILITY FOR CARE:");
                        if (i > 0)
                        {
                            // 26 is the length of "***  ELIGIBILITY FOR CARE:", which has two
                            // spaces after the asterisks. The status is the text between that
                            // marker and the next "***".
                            i += 26;
                            //begins after Elegibility for Care:
                            j = data.IndexOf("***", i);
                            if (j > i)
                            {
                                string eligibile = data.Substring(i, j-i);
                                // A Label treats a single '&' as a mnemonic prefix and hides it.
                                // Doubling it makes the ampersand show literally.
                                labelCHSEligibilityStatusValue.Text = eligibile.Replace("&", "&&");
                            }
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {   
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        ///  Load Patient Heath Summery
        /// </summary>
        /// <param name="summeryType">Summery Type <see cref="HealthSummeryType"/></param>
        private void LoadPatientHealthSummery(string summeryType)
        {
            object[] exParam = new object[2];
            exParam[0] = PatientHandle;
            exParam[1] = summeryType;
            // The summary text is appended below the current medical history rather than replacing
            // it.
            string summary = session.CallRPCText("BMCRPC^BMC PATIENT HEALTH SUMMARY", exParam);
            textBoxMedicalHistory.Text += Environment.NewLine + PatientHealthSummery.Format(summary).Text;
        }

        /// <summary>
        ///  Load Clinical Indication
        /// </summary>
        private void LoadClinicalIndications()
        {
            // The patient handle and encounter handle must both be set before this call. The
            // constructor and UpdateReferralView assign EncounterHandle first for that reason. If
            // the reply is empty, the current combo items are kept.
            object[] exParam = new object[4];
            exParam[0] = PatientHandle;
            exParam[1] = EncounterHandle;
            exParam[2] = "3742";
            exParam[3] = "1";
            String indications = session.CallRPCList("BMCRPC^ORWDXIHS CLININD", exParam);
            if (!String.IsNullOrEmpty(indications))
            {
                ClinicalIndication = ClinicalIndicationModel.Format(indications);
            }
        }

        /// <summary>
        ///  Load Referral Detail from database
        /// </summary>
        /// <param name="referralID">Referral IEN </param>
        /// <returns> <see cref="ReferralDetailModel"/></returns>
        private ReferralDetailModel LoadReferralDetail(string referralID)
        {
            string detail = "";
            try
            {
                detail = session.CallRPCStr("BMCRPC^BMC GET REFERRAL", referralID);
                
                if (CheckForError(detail))
                {
                    return null;
                }
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException icex)
            {
                MessageBox.Show(icex.GetType().ToString() + " --- " + icex.ToString());
                if (session != null)
                {
                    try
                    {
                        System.Runtime.InteropServices.Marshal.FinalReleaseComObject(session);
                    }
                    catch (Exception) { }
                }
                // This step runs only when the COM session object has become invalid. The old
                // session is fully released and a fresh one is obtained, and any error from the
                // release is ignored. Detail stays "", so the method returns null and the Load
                // handler closes the form.
                session = new CSS_ServerClass().Session;
                
            }
            if (!String.IsNullOrEmpty(detail))
            {
                return ReferralDetailModel.Format(detail);
            }
            return null;
        }

        /// <summary>
        /// CHeck if someone has edited the previous Referral.
        /// </summary>
        /// <param name="data">Data returned by the RPC</param>
        /// <returns></returns>
        private bool CheckForError(string data)
        {
            string delimiter = "~`";
            // The reply is split on the two-character delimiter "~`", and empty pieces are
            // dropped. Exactly one piece that also has no '^' is read as the "being edited
            // elsewhere" message rather than referral data. A reply with several pieces, or with
            // '^' fields, passes as data.
            string[] pieces = data.Split(new string[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);
            if (pieces.Length == 1)
            {
                string area = pieces[0];
                string[] parts = area.Split(new char[] { '^' });
                if (parts.Length == 1)
                {
                    MessageBox.Show("Another terminal is editing this referral. Please close and try again.");
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        ///  CLickEvent on Save button
        ///  Create Referal from the user Inputs
        ///  and call the RPC to add the referral
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            ReferralDetailModel referral = CreateReferralFromView();
            String response = String.Empty;
            if(Validate(referral))
            {
                if (IsNewreferral())
                {
                    // Add and secondary modes both use the add call. Edit uses the update call,
                    // with the ReferralIEN set in CreateReferralFromView.
                    response = session.CallRPCStr("BMCRPC^BMC ADD REFERRAL", referral.InsertParameters());
                }
                else if (IsUpdateReferral())
                {
                    response = session.CallRPCStr("BMCRPC^BMC UPDATE REFERRAL", referral.UpdateParameters());
                }
                else if (IsSecondaryRefrral())
                {
                    response = session.CallRPCStr("BMCRPC^BMC ADD REFERRAL", referral.InsertParameters());
                }
                // The first two characters of the reply are skipped before it is split on '^'. A
                // first field of "0" means the backend refused, and the second field holds its
                // message; the dialog then stays open with what was entered. Otherwise it closes
                // with DialogResult.OK.
                String[] outcome = response.Substring(2).Split(new char[] { '^' });
                if (outcome[0] == "0")
                {
                    string msg = string.Empty;
                    if( outcome[1]!=null)
                        msg = outcome[1];
                    MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }


        #endregion

        #region Referral Type to Diffrent Locations
        private void ShowReferredToSearchPopup()
        {
            
        }
        /// <summary>
        ///  Search Referral To
        ///  open a poup screen and present the user with the list of specialties to refer patient to 
        /// </summary>
        /// <param name="targetType"></param>
        private void SearchReferralTo(string targetType)
        {
            if (!String.IsNullOrEmpty(targetType))
            {
                ReferredToSearchForm f = new ReferredToSearchForm(targetType,session);
                // Only a confirmed dialog with a selection changes anything. Item 0 is the
                // facility ID kept in the Tag, and item 1 is the name that is shown. Type "O"
                // fills the second box and every other type fills the first.
                if (DialogResult.OK == f.ShowDialog(this))
                {
                    string[] newItem = f.SelectedReferralTo();
                    if (newItem != null)
                    {
                        if (targetType != "O")
                        {
                            textBoxReferredTo.Text = newItem[1];
                            textBoxReferredTo.Tag = newItem[0];
                        }
                        else
                        {
                            textBoxReferredTo2.Text = newItem[1];
                            textBoxReferredTo2.Tag = newItem[0];
                        }
                    }
                }
                f.Dispose();
            }
        }

        /// <summary>
        /// This function does the input validation on the view
        /// if no input is null for Required fields then
        /// auto stops the referral from saving
        /// bring back to the add referral screen with the info 
        /// </summary>
        /// <param name="model"></param>
        /// <returns>
        ///  <code>true</code> all required feilds are met and does not contain invalid entries
        ///  <code>false</code> required all fields are not met and does contain invalid entries
        /// </returns>
        private bool Validate(ReferralDetailModel model)
        {
            List<string> message = new List<string>();

            // check referring provider
            if (String.IsNullOrEmpty(model.ReferringProvider)) message.Add("Referring Provider is required");

            // check visit type
            if (String.IsNullOrEmpty(model.VisitType)) message.Add("Visit Type is required");
            
            // check number of authorized visits
            if (String.IsNullOrEmpty(model.NoOfVisits) || model.NoOfVisits.StartsWith("-"))
                message.Add("Authorized Visits may not be less than 0");

            // Check Purpose Of Referral
            if (String.IsNullOrEmpty(model.PurposeOfReferral) || model.PurposeOfReferral.Equals("Other"))
                message.Add("Purpose Of Referral is required");

            // Check Priority
            if (String.IsNullOrEmpty(model.Priority.Trim())) message.Add("Priority is required");
            
            // when in updat mode the distination can be changed so it is possible to change snomed ct this will be a problem
            if(!IsUpdateReferral())
                if (String.IsNullOrEmpty(model.SnomedCT)) message.Add("Referral SNOMED is required");

            // if ICdci is null
            if (String.IsNullOrEmpty(model.ICDCategory)) message.Add("ICD Diagnosis Category is required");

            // if CPT is null
            if (String.IsNullOrEmpty(model.CPTCategory)) message.Add("CPT Procedure Category is required");

            // All failures are gathered and shown in one message, and nothing is sent to the
            // backend when any are found.
            if (message.Count > 0)
            {
                StringBuilder sb = new StringBuilder("The referral cannot be saved for the following reason(s)");
                sb.Append(Environment.NewLine).Append(Environment.NewLine);
                foreach (string s in message)
                {
                    sb.Append(s).Append(Environment.NewLine);
                }
                MessageBox.Show(sb.ToString(),"Unable to save referral",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void buttonChs_Click(object sender, EventArgs e)
        {
            SearchReferralTo("C");
        }

        private void buttonIhs_Click(object sender, EventArgs e)
        {
            SearchReferralTo("I");
        }

        private void buttonInhouse_Click(object sender, EventArgs e)
        {
            SearchReferralTo("N");
        }

        private void buttonOther_Click(object sender, EventArgs e)
        {
            SearchReferralTo("O");
        }
        #endregion

        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxReferredTo.Text = "";
            textBoxReferredTo2.Text = "";
            textBoxReferredTo.Tag = "-1";
            textBoxReferredTo2.Tag = "-1";
            // The type text decides which search buttons and boxes are visible. CHS and OTHER show
            // both boxes, and IHS and IN-HOUSE show only the first. referredToType is set to the
            // backend code that is saved.
            if (comboBoxType.Text == "CHS")
            {
                textBoxReferredTo.Visible = true;
                textBoxReferredTo2.Visible = true;
                buttonInhouse.Visible = false;
                buttonIhs.Visible = false;
                buttonOther.Visible = true;
                buttonChs.Visible = true;
                

                referredToType = "C";
            }
            else if (comboBoxType.Text == "OTHER")
            {
                textBoxReferredTo.Visible = true;
                textBoxReferredTo2.Visible = true;
                buttonInhouse.Visible = false;
                buttonIhs.Visible = false;
                buttonOther.Visible = true;
                buttonChs.Visible = true;
                
                referredToType = "O";
            }
            else if (comboBoxType.Text == "IHS")
            {
                textBoxReferredTo.Visible = true;
                textBoxReferredTo2.Visible = false;
                buttonInhouse.Visible = false;
                buttonIhs.Visible = true;
                buttonOther.Visible = false;
                buttonChs.Visible = false;
                referredToType = "I";

            }
            else if (comboBoxType.Text == "IN-HOUSE")
            {
                textBoxReferredTo.Visible = true;
                textBoxReferredTo2.Visible = false;
                buttonInhouse.Visible = true;
                buttonIhs.Visible = false;
                buttonOther.Visible = false;
                buttonChs.Visible = false;
                referredToType = "N";
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        ///  open the Append Medical History form 
        ///  this will pull the patient health summery and send to the form
        ///  user can select the patient health summery and append it to the
        ///  text - medical history
        /// </summary>
        private void buttonAppendMedHistory_Click(object sender, EventArgs e)
        {
            // need current medical history for the purpose of updating 
            // rpc bmcrpc^bmc update referral need two comments
            // first comment is saved on top of the medical history
            // second comment is saved on top of the business comment
            AppendMedHistoryForm form = new AppendMedHistoryForm(session, currentMedicalHistory, PatientHandle);
            form.HealthSummeryTypes = HealthSummeryTypes;

            if (form.ShowDialog() == DialogResult.OK)
            {
                // latest comment
                currentMedicalHistory = form.MedicalHistoryFormatted;
                // this will send all comments to the widget
                medicalHistory[medicalHistory.Count - 1].Comment = form.MedicalHistory;
                UpdateMedicalHistoryControl(medicalHistory);
            }
            form.Dispose();
        }

        private void listBoxHealthSummery_SelectedIndexChanged(object sender, EventArgs e)
        {
            HealthSummeryType item = listBoxHealthSummery.SelectedItem as HealthSummeryType;
            if (item != null)
            {
                LoadPatientHealthSummery(item.ID);
            }
        }

        private void blockShiftTwo_KeyDown(object sender, KeyEventArgs e)
        {
            shiftTwoEntered = two = shift =  false;

            // These flags are reset on every key. Only the top-row 2 key pressed with Shift alone
            // sets shiftTwoEntered, and that suppresses the KeyPress character in the notes box
            // and the purpose combo.
            if (e.KeyCode == System.Windows.Forms.Keys.D2)
            {
                two = true;
            }
            if (Control.ModifierKeys == Keys.Shift)
            {
                shift = true;
            }
            if (two && shift)
                shiftTwoEntered = true;

        }

        private void blockShiftTwo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the event handled stops the character from being inserted.
            e.Handled = shiftTwoEntered;
        }

        /// <summary>
        ///  Get Medical History From MedialHistory form
        /// </summary>
        private void btnAppendHx_Click(object sender, EventArgs e)
        {
            // need current medical history for the purpose of updating 
            // rpc bmcrpc^bmc update referral need two comments
            // first comment is saved on top of the medical history
            // second comment is saved on top of the business comment
            AppendCommentsForm form = new AppendCommentsForm(session);

            if (form.ShowDialog() == DialogResult.OK)
            {
                // latest comment
                currentMedicalHistory = form.FormattedComments;
                // this will send all comments to the widget
                medicalHistory[medicalHistory.Count - 1].Comment = form.Comments;
                UpdateMedicalHistoryControl(medicalHistory);
            }
            form.Dispose();
        }

        /// <summary>
        ///  Get Business Comments From AppendCommentForm
        /// </summary>
        private void btnAppendBusiness_Click(object sender, EventArgs e)
        {
            // need current medical history for the purpose of updating 
            // rpc bmcrpc^bmc update referral need two comments
            // first comment is saved on top of the medical history
            // second comment is saved on top of the business comment
            AppendCommentsForm form = new AppendCommentsForm(session);

            if (form.ShowDialog() == DialogResult.OK)
            {
                // latest comment
                currentBusinessComments = form.FormattedComments;
                // this will send all comments to the widget
                businessComments[businessComments.Count - 1].Comment = form.Comments;
                UpdateBusinessCommentsControl(businessComments);
            }
            form.Dispose();
        }
        #region IServerEvent

        public event EventHandler<IndianHealthService.BMXNet.Model.ContextChangedArgs> ContextChanged;
        public event EventHandler<IndianHealthService.BMXNet.Model.ContextChangingArgs> ContextChanging;

        public void RPCCallback(int Handle, string Data)
        {
        }

        public void RPCCallbackError(int Handle, int ErrorCode, string ErrorText)
        {
        }

        public void EventCallback(string EventType, string EventStub)
        {
        }
        #endregion

        private void comboBoxClinicalIndicaton_SelectedIndexChanged(object sender, EventArgs e)
        {
            // other was selected
            if (comboBoxClinicalIndicaton.Text == "Other")
            {
                // bring pop up screen
                BEHSNMDSvc.SNMDSVC snomedLookup = (BEHSNMDSvc.SNMDSVC)session.FindServiceByProgID("BEHSNMDSVC.SNMDSVC");
                String concept = snomedLookup.Execute();
                String[] parts = concept.Split(new char[] { '^' });
                // Any array returned by Split is non-null, so this test always passes. The real
                // guard is the check below for at least three parts with a non-empty third part.
                if (parts != null || parts.Length != 0)
                {
                    if (parts.Length >= 3 && !String.IsNullOrEmpty(parts[2]))
                    {
                        // re-initialize the clinical indulcation
                        comboBoxClinicalIndicaton.Items.Add(new ClinicalIndicationModel
                        {
                            ICDCode = "0",
                            ICDDesc = parts[2],
                            ID = parts[1],
                            PreferredTerm = parts[0]
                        });
                        // IndexOf is called with the description string rather than the model. The
                        // Text assignment that follows is what shows the chosen term.
                        comboBoxClinicalIndicaton.SelectedIndex = comboBoxClinicalIndicaton.Items.IndexOf(parts[2]);
                        comboBoxClinicalIndicaton.Text = parts[2];
                    }
                }
            }

        }

        private void chkShowAllUsers_CheckedChanged(object sender, System.EventArgs e)
        {
            object[] exParam = new object[1];
            // A checked box sends "0" and an unchecked one sends "1". The selection is cleared
            // before the provider list is replaced.
            exParam[0] = (chkShowAllUsers.Checked) ? "0" : "1";
            string provStr = session.CallRPCText("BMCRPC^BMC GET USERS/PROVIDERS", exParam);
            if (!String.IsNullOrEmpty(provStr))
            {
                if (!(comboBoxProvider.SelectedIndex == -1)) comboBoxProvider.SelectedIndex = -1;
                Providers = ProviderModel.Format(provStr);
            }
        }

        private void dateTimePickerExpected_ValueChanged(object sender, System.EventArgs e)
        {
            // Any change or drop-down gives the expected-date picker a real format again. Delete
            // or Backspace in dateTimePickerExpected_KeyDown turns it back to blank.
            dateTimePickerExpected.CustomFormat = "MM/dd/yyyy@HH:mm";
        }

        void dateTimePickerExpected_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                dateTimePickerExpected.CustomFormat = " ";
        }

        private void dateTimePickerExpected_DropDown(object sender, EventArgs e)
        {
            dateTimePickerExpected.CustomFormat = "MM/dd/yyyy@HH:mm";
        }

        private void dateTimePickerReferralDate_ValueChanged(object sender, EventArgs e)
        {
            int rdi = -1;
            object sdcat = comboBoxDiagnosisCategory.SelectedItem;
            List<ReferenceData> rdList = new List<ReferenceData>();

            if (CompleteDiagnosisCategoryList != null)
            {
                foreach (ReferenceData rec in CompleteDiagnosisCategoryList)
                {
                    if (rec == null) continue;
                    DateTime Inactive;
                    // A category is dropped when the referral date is after its inactive date or
                    // before its active date. A missing or unparseable date does not exclude it.
                    // Example: with a referral date of day 10, an inactive date of day 5 drops the
                    // category, while an active date of day 12 also drops it.
                    if (DateTime.TryParse(rec.InactiveDate, out Inactive))
                    {
                        if (dateTimePickerReferralDate.Value > Inactive)
                        {
                            continue;
                        }
                    }
                    DateTime Active;
                    if (DateTime.TryParse(rec.ActiveDate, out Active))
                    {
                        if (dateTimePickerReferralDate.Value < Active)
                        {
                            continue;
                        }
                    }
                    rdList.Add(rec);
                    
                }
                DiagnosisCategory = rdList;
            }
            
            // The previous choice is kept if it is still in the filtered list. Otherwise both the
            // selection and the text are cleared, so Validate will require a new category.
            if (sdcat != null)
            {
                rdi = comboBoxDiagnosisCategory.Items.IndexOf(sdcat);
                if ((rdi >= 0) && (rdi < comboBoxDiagnosisCategory.Items.Count)) comboBoxDiagnosisCategory.SelectedIndex = rdi;
                else
                {
                    comboBoxDiagnosisCategory.SelectedIndex = -1;
                    comboBoxDiagnosisCategory.Text = "";
                }
            }

        }

    }
}
