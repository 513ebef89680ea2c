/*
 * Holds the full detail of one referral and moves it between the server text form and positional
 * parameter arrays. Format splits the text into a referral row, a medical history section and a
 * business comment section, copies 47 '^' fields into properties, and turns "YES" flags into
 * booleans. InsertParameters, UpdateParameters and InsertSecondaryParameters read the properties
 * back out into fixed-length object arrays whose slot order carries the meaning, writing booleans
 * as "Y" or "N". The constructor creates both history lists, so Format and callers can add to them
 * without null checks.
 */
using System;
using System.Collections.Generic;

namespace RalriTo
{
    //Create model class replica of VISTA fields to be used in application.
    public class ReferralDetailModel
    {
        /// <summary>
        /// Both lists start empty rather than null. Format only adds to them, so a model built from
        /// text with no history sections still has enumerable lists.
        /// </summary>
        public ReferralDetailModel()
        {
            MedicalHistoryList = new List<MedicalHistory>();
            BusinessCommentsList = new List<BusinessComments>();
        }

        /// <summary>
        /// Defaults to an empty string, so InsertParameters sends an empty value in slot 26 when no
        /// template is set. The other string fields stay null until set.
        /// </summary>
        private string templateId = "";
        public string TemplateId
        {
            get { return templateId; }
            set { templateId = value; }
        }

        private string siteName;
        public string SiteName
        {
            get { return siteName; }
            set { siteName = value; }
        }

        private string eligibilityStatus;
        public string EligibilityStatus
        {
            get { return eligibilityStatus; }
            set { eligibilityStatus = value; }
        }

        private string referralIEN;
        public string ReferralIEN
        {
            get { return referralIEN; }
            set { referralIEN = value; }
        }

        private string referralNumber;
        public string ReferralNumber
        {
            get { return referralNumber; }
            set { referralNumber = value; }
        }

        private string chartNumber;
        public string ChartNumber
        {
            get { return chartNumber; }
            set { chartNumber = value; }
        }

        private string patientName;
        public string PatientName
        {
            get { return patientName; }
            set { patientName = value; }
        }

        private string patientIEN;
        public string PatientIEN
        {
            get { return patientIEN; }
            set { patientIEN = value; }
        }

        private string referralDate;
        public string ReferralDate
        {
            get { return referralDate; }
            set { referralDate = value; }
        }

        private string referralStatus;
        public string ReferralStatus
        {
            get { return referralStatus; }
            set { referralStatus = value; }
        }

        private string referringProvider;
        public string ReferringProvider
        {
            get { return referringProvider; }
            set { referringProvider = value; }
        }

        private string chsStatus;
        public string ChsStatus
        {
            get { return chsStatus; }
            set { chsStatus = value; }
        }

        private string vaStatus;
        public string VAStatus
        {
            get { return vaStatus; }
            set { vaStatus = value; }
        }

        private string facilityReferredTo;
        public string FacilityReferredTo
        {
            get { return facilityReferredTo; }
            set { facilityReferredTo = value; }
        }

        private string facilityReferredTo2;
        public string FacilityReferredTo2
        {
            get { return facilityReferredTo2; }
            set { facilityReferredTo2 = value; }
        }

        private string facilityReferredToID;
        public string FacilityReferredToID
        {
            get { return facilityReferredToID; }
            set { facilityReferredToID = value; }
        }

        private string facilityReferredToID2;
        public string FacilityReferredToID2
        {
            get { return facilityReferredToID2; }
            set { facilityReferredToID2 = value; }
        }

        private string referralType;
        public string ReferralType
        {
            get { return referralType; }
            set { referralType = value; }
        }

        private string visitType;
        public string VisitType
        {
            get { return visitType; }
            set { visitType = value; }
        }

        private string referral;
        public string Referral
        {
            get { return referral; }
            set { referral = value; }
        }

        private string icdCategory;
        public string ICDCategory
        {
            get { return icdCategory; }
            set { icdCategory = value; }
        }

        private string cptCategory;
        public string CPTCategory
        {
            get { return cptCategory; }
            set { cptCategory = value; }
        }

        private string purposeofReferral;
        public string PurposeOfReferral
        {
            get { return purposeofReferral; }
            set { purposeofReferral = value; }
        }

        private string appointmentSchedulerNotes;
        public string AppointmentSchedulerNotes
        {
            get { return appointmentSchedulerNotes; }
            set { appointmentSchedulerNotes = value; }
        }

        private string medicalHistoryUpdate;
        public string MedicalHistoryUpdate
        {
            get { return medicalHistoryUpdate; }
            set { medicalHistoryUpdate = value; }
        }

        private string businessCommentsUpdate;
        public string BusinessCommentsUpdate
        {
            get { return businessCommentsUpdate; }
            set { businessCommentsUpdate = value; }
        }

        private string appointmentDateTime;
        public string AppointmentDateTime
        {
            get { return appointmentDateTime; }
            set { appointmentDateTime = value; }
        }

        private string denialReason;
        public string DenialReason
        {
            get { return denialReason; }
            set { denialReason = value; }
        }

        private string noOfVisits;
        public string NoOfVisits
        {
            get { return noOfVisits; }
            set { noOfVisits = value; }
        }

        private bool callIn;
        public bool CallIn
        {
            get { return callIn; }
            set { callIn = value; }
        }

        private string suffix;
        public string Suffix
        {
            get { return suffix; }
            set { suffix = value; }
        }

        private string priority;
        public string Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        private string scheduleAppointmentDays;
        public string ScheduleAppointmentDays
        {
            get { return scheduleAppointmentDays; }
            set { scheduleAppointmentDays = value; }
        }

        private bool includeConsultReport;
        public bool IncludeConsultReport
        {
            get { return includeConsultReport; }
            set { includeConsultReport = value; }
        }

        private bool includeFacesheet;
        public bool IncludeFacesheet
        {
            get { return includeFacesheet; }
            set { includeFacesheet = value; }
        }

        private bool includeHistoryPhysical;
        public bool IncludeHistoryPhysical
        {
            get { return includeHistoryPhysical; }
            set { includeHistoryPhysical = value; }
        }

        private bool includelabReport;
        public bool IncludeLabReport
        {
            get { return includelabReport; }
            set { includelabReport = value; }
        }

        private bool includePrenatal;
        public bool IncludePrenatal
        {
            get { return includePrenatal; }
            set { includePrenatal = value; }
        }

        private bool includeSpecialtyNotes;
        public bool IncludeSpecialtyNotes
        {
            get { return includeSpecialtyNotes; }
            set { includeSpecialtyNotes = value; }
        }

        private bool includeXrayFilm;
        public bool IncludeXRayFilm
        {
            get { return includeXrayFilm; }
            set { includeXrayFilm = value; }
        }

        private bool includeHealthSummery;
        public bool IncludeHealthSummery
        {
            get { return includeHealthSummery; }
            set { includeHealthSummery = value; }
        }

        private bool includeEKG;
        public bool IncludeEKG
        {
            get { return includeEKG; }
            set { includeEKG = value; }
        }

        private bool includeVisitForm;
        public bool IncludeVisitForm
        {
            get { return includeVisitForm; }
            set { includeVisitForm = value; }
        }

        private bool includeTubalForm;
        public bool IncludeTubalForm
        {
            get { return includeTubalForm; }
            set { includeTubalForm = value; }
        }


        private bool includeXRayReport;
        public bool IncludeXRayReport
        {
            get { return includeXRayReport; }
            set { includeXRayReport = value; }
        }


        private List<MedicalHistory> medicalHistory;
        public List<MedicalHistory> MedicalHistoryList
        {
            get { return medicalHistory; }
            set { medicalHistory = value; }
        }

        private List<BusinessComments> businessCommentsList;
        public List<BusinessComments> BusinessCommentsList
        {
            get { return businessCommentsList; }
            set { businessCommentsList = value; }
        }

        /// <summary>
        /// Derived from Suffix on each read. It is independent of IsSecondaryReferral, which is a
        /// separately set flag and is the one InsertParameters checks.
        /// </summary>
        public bool IsSecondary 
        {
            get 
            {
                return !string.IsNullOrEmpty(Suffix);
            }
        }

        /// <summary>
        /// Set by the caller; Format never sets it. When true, InsertParameters packs ReferralIEN
        /// after the date in slot 0.
        /// </summary>
        private bool isSecondaryReferral;
        public bool IsSecondaryReferral
        {
            get { return isSecondaryReferral; }
            set { isSecondaryReferral = value; }
        }

        private string visitProvider;
        public string VisitProvider
        {
            get { return visitProvider; }
            set { visitProvider = value; }
        }

        private string visitLocation;
        public string VisitLocation
        {
            get { return visitLocation; }
            set { visitLocation = value; }
        }

        private string visitStr;
        public string VisitStr
        {
            get { return visitStr; }
            set { visitStr = value; }
        }

        private string refProvName;
        public string RefProvName
        {
            get { return refProvName; }
            set { refProvName = value; }
        }

        private string snomedCT;
        public string SnomedCT
        {
            get { return snomedCT; }
            set { snomedCT = value; }
        }

        private string snomedPreferredTerm;
        public string SnomedPreferredTerm
        {
            get { return snomedPreferredTerm; }
            set { snomedPreferredTerm = value; }
        }

        private string problem;
        public string Problem
        {
            get { return problem; }
            set { problem = value; }
        }

        private string snomedLookupConceptId;
        public string SnomedLookupConceptId
        {
            get { return snomedLookupConceptId; }
            set { snomedLookupConceptId = value; }
        }
	 
		/// <summary>
		/// The three consult fields are filled from fields 41 to 43 by Format and are not written
		/// to any parameter array.
		/// </summary>
		private string referralConsultStatus;
        public string ReferralConsultStatus
        {
            get { return referralConsultStatus; }
            set { referralConsultStatus = value; }
        }

        private string referralConsultDate;
        public string ReferralConsultDate
        {
            get { return referralConsultDate; }
            set { referralConsultDate = value; }
        }

        private string referralConsultBy;
        public string ReferralConsultBy
        {
            get { return referralConsultBy; }
            set { referralConsultBy = value; }
        }


        /// <summary>
        /// Builds the 38-slot array for creating a referral. Each index has a fixed meaning, so
        /// adding or moving a field means changing both the array size and every later index.
        /// Values are passed as they are, so unset string properties go out as null.
        /// </summary>
        public object InsertParameters()
        {
            object[] parameter = new object[38];

            // For a secondary referral, the date and the IEN share slot 0: ReferralDate "D" and
            // ReferralIEN "55" give "D^55". Otherwise slot 0 holds the date alone.
            if (IsSecondaryReferral)
            {
				parameter[0] = ReferralDate + "^" + ReferralIEN;
            }
            else
            {
                parameter[0] = ReferralDate;
            }

            parameter[1] = PatientIEN;
            // From ReferralType to MedicalHistoryUpdate, the order matches UpdateParameters
            // shifted by one: insert slot 2 is update slot 1, and insert slot 11 is update slot
            // 10. Keeping the two runs aligned means editing both arrays.
            parameter[2] = ReferralType;
            parameter[3] = VisitType;
            parameter[4] = ICDCategory;
            parameter[5] = CPTCategory;
            parameter[6] = PurposeOfReferral;
            parameter[7] = Priority;
            parameter[8] = FacilityReferredToID;
            // NoOfVisits is passed as a string, exactly as read or entered; no numeric check is
            // made here.
            parameter[9] = NoOfVisits;
            parameter[10] = AppointmentSchedulerNotes;
            parameter[11] = MedicalHistoryUpdate;
            parameter[12] = ReferringProvider;
            // The caret is always written, even with no appointment time. ScheduleAppointmentDays
            // "14" and a null AppointmentDateTime give "14^", since string concatenation treats
            // null as empty. UpdateParameters builds this value differently.
            parameter[13] = ScheduleAppointmentDays + "^" + AppointmentDateTime;
            // Slots 14 to 25 are the attachment flags, each written as "Y" or "N" by ToYN.
            // UpdateParameters uses the same order in slots 12 to 23, InsertSecondaryParameters in
            // slots 14 to 25, and Format reads them in that order from fields 23 to 34.
            parameter[14] = ToYN(IncludeConsultReport);
            parameter[15] = ToYN(IncludeFacesheet);
            parameter[16] = ToYN(IncludeHealthSummery);
            parameter[17] = ToYN(IncludeHistoryPhysical);
            parameter[18] = ToYN(IncludeEKG);
            parameter[19] = ToYN(IncludeLabReport);
            parameter[20] = ToYN(IncludeVisitForm);
            parameter[21] = ToYN(IncludePrenatal);
            parameter[22] = ToYN(IncludeTubalForm);
            parameter[23] = ToYN(IncludeSpecialtyNotes);
            parameter[24] = ToYN(IncludeXRayReport);
            parameter[25] = ToYN(IncludeXRayFilm);
            // Template, site, visit provider, visit location, visit string and referring provider
            // name (slots 26, 27 and 29 to 32) appear only in this array. Business comments in
            // slot 28 are also sent by the other two builders.
            parameter[26] = TemplateId;
            parameter[27] = SiteName;
            parameter[28] = BusinessCommentsUpdate;
            parameter[29] = VisitProvider;
            parameter[30] = VisitLocation;
            parameter[31] = VisitStr;
            parameter[32] = RefProvName;
            // Slots 33 to 36 carry the SNOMED data and problem text. Slot 37 carries the second
            // facility ID, which UpdateParameters sends in slot 25 instead.
            parameter[33] = SnomedCT;
            parameter[34] = SnomedPreferredTerm;
            parameter[35] = Problem;
            parameter[36] = SnomedLookupConceptId;
            parameter[37] = FacilityReferredToID2;


            return parameter;
        }

        /// <summary>
        /// Builds the 29-slot array for changing an existing referral, starting from the referral
        /// IEN. Slot 0 reads the backing field directly, which holds the same value as ReferralIEN.
        /// No date, patient, template, site, visit or referring-provider values reach this array.
        /// </summary>
        public object UpdateParameters()
        {
            object[] parameter = new object[29];

            parameter[0] = referralIEN;
            parameter[1] = ReferralType;
            parameter[2] = VisitType;
            parameter[3] = ICDCategory;
            parameter[4] = CPTCategory;
            parameter[5] = PurposeOfReferral;
            parameter[6] = Priority;
            parameter[7] = FacilityReferredToID;
            parameter[8] = NoOfVisits;
            parameter[9] = AppointmentSchedulerNotes;
            parameter[10] = MedicalHistoryUpdate;

            // Unlike InsertParameters, the caret is added only when an appointment time exists.
            // "14" with no time stays "14", while "14" with a time T becomes "14^T".
            if (string.IsNullOrEmpty(AppointmentDateTime))
            {
                parameter[11] = ScheduleAppointmentDays;
            }
            else
            {
                parameter[11] = ScheduleAppointmentDays + "^" + AppointmentDateTime;
            }

            
            parameter[12] = ToYN(IncludeConsultReport);
            parameter[13] = ToYN(IncludeFacesheet);
            parameter[14] = ToYN(IncludeHealthSummery);
            parameter[15] = ToYN(IncludeHistoryPhysical);
            parameter[16] = ToYN(IncludeEKG);
            parameter[17] = ToYN(IncludeLabReport);          
            parameter[18] = ToYN(IncludeVisitForm);
            parameter[19] = ToYN(IncludePrenatal);
            parameter[20] = ToYN(IncludeTubalForm);
            parameter[21] = ToYN(IncludeSpecialtyNotes);
            parameter[22] = ToYN(IncludeXRayReport);
            parameter[23] = ToYN(IncludeXRayFilm);
            // After the flags, the order differs from InsertParameters: business comments, second
            // facility ID, SNOMED code, problem and lookup concept ID. The preferred term is not
            // sent.
            parameter[24] = BusinessCommentsUpdate;
            parameter[25] = FacilityReferredToID2;
            parameter[26] = SnomedCT;
            parameter[27] = Problem;
            parameter[28] = SnomedLookupConceptId;
            

            return parameter;
        }

        /// <summary>
        /// Builds the 26-slot array for adding a secondary referral, with ReferralIEN in slot 0 and
        /// CallIn in slot 1. No notes, visit count, appointment time or SNOMED values are included.
        /// </summary>
        public object InsertSecondaryParameters()
        {
            object[] parameter = new object[26];

            parameter[0] = ReferralIEN;
            // CallIn is turned into "Y" or "N" inline, the same mapping ToYN uses.
            parameter[1] = CallIn ? "Y" : "N";
            parameter[2] = ReferralDate;
            parameter[3] = PatientIEN;
            parameter[4] = ReferralType;
            parameter[5] = VisitType;
     		parameter[6] = ICDCategory;
            parameter[7] = CPTCategory;
            parameter[8] = PurposeOfReferral;
            parameter[9] = Priority;
            parameter[10] = FacilityReferredToID;
            parameter[11] = MedicalHistoryUpdate;
            parameter[12] = BusinessCommentsUpdate;
            // Only the days value is sent here. No caret and no appointment time are added, even
            // when AppointmentDateTime is set.
            parameter[13] = ScheduleAppointmentDays;
            parameter[14] = ToYN(IncludeConsultReport);
            parameter[15] = ToYN(IncludeFacesheet);
            parameter[16] = ToYN(IncludeHealthSummery);
            parameter[17] = ToYN(IncludeHistoryPhysical);
            parameter[18] = ToYN(IncludeEKG);
            parameter[19] = ToYN(IncludeLabReport);   
            parameter[20] = ToYN(IncludeVisitForm);
            parameter[21] = ToYN(IncludePrenatal);
            parameter[22] = ToYN(IncludeTubalForm);
            parameter[23] = ToYN(IncludeSpecialtyNotes);
            parameter[24] = ToYN(IncludeXRayReport);
            parameter[25] = ToYN(IncludeXRayFilm);
            

            return parameter;
        }

        /// <summary>
        /// Writes a flag as "Y" or "N". This is not the inverse of FromYN, which expects "YES", so
        /// a value written here reads back as false if parsed with FromYN.
        /// </summary>
        private static string ToYN(bool b)
        {
            return b ? "Y": "N";
        }

        /// <summary>
        /// Only the exact, case-sensitive text "YES" gives true; "Y", "yes", an empty string and
        /// null all give false.
        /// </summary>
        private static bool FromYN(string s)
        {
            return s=="YES";
        }


        /// <summary>
        /// From raw text data to ReferralDetail Object
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static ReferralDetailModel Format(string data)
        {
            ReferralDetailModel referralModel = new ReferralDetailModel();

            // Sections are separated by "~`": section 0 is the referral row, section 1 medical
            // history and section 2 business comments. Empty sections are kept, so each section
            // stays at its position.
            string delimiter = "~`";
            // Get data rows
            string[] dataRow = data.Split(new string[] { delimiter }, StringSplitOptions.None);

            // Empty input splits into a single empty section, so "" (or text that begins with
            // "~`") returns a model with only the empty lists and the default TemplateId, leaving
            // every other field unset.
            if (dataRow[0].Length == 0)
                return referralModel;

            // Append data
            string referralStr = dataRow[0];

            

            // The referral row must have at least 47 '^' fields (indexes 0 to 46). Otherwise the
            // indexing below throws IndexOutOfRangeException before the history sections are read.
            string[] referralFields = referralStr.Split('^');

            referralModel.ReferralIEN = referralFields[0];
            referralModel.ReferralDate = referralFields[1];
            referralModel.ReferralNumber = referralFields[2];
            referralModel.PatientIEN = referralFields[3];
            referralModel.PatientName = referralFields[4];
            referralModel.ChartNumber = referralFields[5];
            referralModel.ReferringProvider = referralFields[6];
            referralModel.FacilityReferredTo = referralFields[7];
            // In UpdateParameters, AppointmentDateTime from field 8 decides whether slot 11 gets a
            // caret and the time.
            referralModel.AppointmentDateTime = referralFields[8];
            referralModel.ChsStatus = referralFields[9];
            referralModel.PurposeOfReferral = referralFields[10];
            referralModel.DenialReason = referralFields[11];
            referralModel.EligibilityStatus = referralFields[12];
            referralModel.VAStatus = referralFields[13];
            referralModel.AppointmentSchedulerNotes = referralFields[14];
            // The field order here differs from the parameter arrays, so a property's Format index
            // and its parameter slot are unrelated. For example, ReferralType is field 15 here but
            // slot 2 on insert and slot 1 on update.
            referralModel.ReferralType = referralFields[15];
            referralModel.VisitType = referralFields[16];
            referralModel.NoOfVisits = referralFields[17];
            referralModel.ICDCategory = referralFields[18];
            referralModel.CPTCategory = referralFields[19];
            // FacilityReferredToID is the value sent back in the parameter arrays (slot 8 on
            // insert, 7 on update, 10 on secondary), while FacilityReferredTo from field 7 is only
            // read.
            referralModel.FacilityReferredToID = referralFields[20];
            // Suffix drives IsSecondary; IsSecondaryReferral is not set here.
            referralModel.Suffix = referralFields[21];
            referralModel.ScheduleAppointmentDays = referralFields[22];
            // Flags 23 to 34 are turned into booleans with FromYN, so only "YES" counts as set.
            referralModel.IncludeConsultReport = FromYN(referralFields[23]);
            referralModel.IncludeFacesheet = FromYN(referralFields[24]);
            referralModel.IncludeHealthSummery = FromYN(referralFields[25]);
            referralModel.IncludeHistoryPhysical = FromYN(referralFields[26]);
            referralModel.IncludeEKG = FromYN(referralFields[27]);
            referralModel.IncludeLabReport = FromYN(referralFields[28]);
            referralModel.IncludeVisitForm = FromYN(referralFields[29]);
            referralModel.IncludePrenatal = FromYN(referralFields[30]);
            referralModel.IncludeTubalForm = FromYN(referralFields[31]);
            referralModel.IncludeSpecialtyNotes = FromYN(referralFields[32]);
            referralModel.IncludeXRayReport = FromYN(referralFields[33]);
            referralModel.IncludeXRayFilm = FromYN(referralFields[34]);
            referralModel.Priority = referralFields[35];
            referralModel.Problem = referralFields[36];
            referralModel.FacilityReferredToID2 = referralFields[37];
            // The second facility name is read here but sent in no parameter array. Format never
            // fills SiteName, VisitProvider, VisitLocation, RefProvName, CallIn or the two update
            // strings, and it leaves TemplateId at its default.
            referralModel.FacilityReferredTo2 = referralFields[38];
            referralModel.SnomedCT = referralFields[39];
            referralModel.SnomedPreferredTerm = referralFields[40];
            referralModel.ReferralConsultStatus = referralFields[41];
            referralModel.ReferralConsultDate = referralFields[42];
            referralModel.ReferralConsultBy = referralFields[43];
            // ReferralStatus comes from field 44, after the consult fields, and like them is only
            // read.
            referralModel.ReferralStatus = referralFields[44];
            referralModel.SnomedLookupConceptId = referralFields[45];
            // VisitStr is the last field read, at index 46, which sets the 47-field minimum. Only
            // InsertParameters sends it back, in slot 31.
            referralModel.VisitStr = referralFields[46];



            if (dataRow.Length > 1)
            {
                //Medical History
                delimiter = "M'~M";
                // Section 1 holds the medical history entries. Each non-empty piece between "M'~M"
                // separators is handed to MedicalHistory.Format and added in order, so empty
                // pieces create no entries.
                string[] arrMH = dataRow[1].Split(new string[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);


                if (arrMH.Length != 0)
                {
                    for (int i=0; i< arrMH.Length ; i++)
                    {
                        referralModel.MedicalHistoryList.Add(MedicalHistory.Format(arrMH[i]));
                    }
                }

               //Business Comments
                if (dataRow.Length > 2)
                {
                // Business comments are read only inside the medical-history branch, so they need
                // section 1 to be present, even when it is empty. Their entries are separated by
                // "B'~B" and added in order.
                delimiter = "B'~B";
                string[] arrBC = dataRow[2].Split(new string[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);

                if (arrBC.Length != 0)
                {
                    for ( int i = 0; i < arrBC.Length; i++)
                    {
                        referralModel.BusinessCommentsList.Add(BusinessComments.Format(arrBC[i]));
                    }
                }
                }
            }

            // The returned model always has non-null lists, with zero entries when a section is
            // missing or empty.
            return referralModel;

        }
    }
}
