/*
 * Turns one server reply into a referral template's detail fields, kept as strings. Format builds
 * the object and maps the first record's caret fields to its properties by position. Priority is
 * the one field it converts: Roman numerals become digits. A property stays null when Format does
 * not set it.
 */
using System;

namespace RalriTo
{
    /// <summary>
    /// Holds one referral template's fields, parsed from the server's template detail reply.
    /// </summary>
    public class ReferralTemplateDetail
    {
        string referralType;
        string visitType;
        string icdCategory;
        string cptCategory;
        string purposeofReferral;
        /// <summary>
        /// After Format, this holds text "1" to "5", or null when the source field was empty or
        /// matched neither form.
        /// </summary>
        string priority;
        string appointmentSchedulerNotes;
        string medicalHistory;
        string businessComments;
        string facilityReferredTo;
        string facilityReferredTo2;
        /// <summary>
        /// The facility IDs are held apart from the facility names. Each ID/name pair comes from
        /// two adjacent caret fields.
        /// </summary>
        string facilityReferredToID;
        string facilityReferredToID2;
        /// <summary>
        /// This is kept as the raw text from the reply and is never checked as a number.
        /// </summary>
        string noOfVisits;
        string snomedCT;
        string snomedPreferredTerm;

        public string ReferralType
        {
            get { return referralType; }
            set { referralType = value; }
        }
        public string VisitType
        {
            get { return visitType; }
            set { visitType = value; }
        }
        public string ICDCategory
        {
            get { return icdCategory; }
            set { icdCategory = value; }
        }
        public string CPTCategory
        {
            get { return cptCategory; }
            set { cptCategory = value; }
        }
        public string PurposeOfReferral
        {
            get { return purposeofReferral; }
            set { purposeofReferral = value; }
        }
        public string Priority
        {
            get { return priority; }
            set { priority = value; }
        }
        public string AppointmentSchedulerNotes
        {
            get { return appointmentSchedulerNotes; }
            set { appointmentSchedulerNotes = value; }
        }
        public string MedicalHistory
        {
            get { return medicalHistory; }
            set { medicalHistory = value; }
        }
        public string BusinessComments
        {
            get { return businessComments; }
            set { businessComments = value; }
        }
        public string FacilityReferredTo
        {
            get { return facilityReferredTo; }
            set { facilityReferredTo = value; }
        }
        public string FacilityReferredTo2
        {
            get { return facilityReferredTo2; }
            set { facilityReferredTo2 = value; }
        }
        public string FacilityReferredToID
        {
            get { return facilityReferredToID; }
            set { facilityReferredToID = value; }
        }
        public string FacilityReferredToID2
        {
            get { return facilityReferredToID2; }
            set { facilityReferredToID2 = value; }
        }
        public string NoOfVisits
        {
            get { return noOfVisits; }
            set { noOfVisits = value; }
        }
        public string SnomedCT
        {
            get {return snomedCT; }
            set { snomedCT = value; }
        }
        public string SnomedPreferredTerm
        {
            get { return snomedPreferredTerm; }
            set { snomedPreferredTerm = value; }
        }


        /// <summary>
        /// Only the first "~`"-separated record is used. Its caret fields map by position, and at
        /// least 15 are needed or indexing throws. An empty reply leaves every property null.
        /// </summary>
        public static ReferralTemplateDetail Format(string data)
        {
            // The object is created before the input is checked, so every path returns a non-null
            // instance. A null data string throws at Split instead.
            ReferralTemplateDetail details = new ReferralTemplateDetail();
            
            string delimiter = @"~`";
            // This splits on the whole two-character "~`" string, as ReferralTemplate.Format does.
            string[] templateData = data.Split(new string[] { delimiter },
                                                              StringSplitOptions.RemoveEmptyEntries);
            if (templateData.Length > 0)
            {
                string templateDetail = templateData[0];
                // Split on a single char keeps empty fields, so "A^^B" gives three parts with an
                // empty middle one. This keeps every later field at its fixed index.
                string[] tempDetailParts = templateDetail.Split(new char[] { '^' });
                

                details.ReferralType = tempDetailParts[0];
                details.VisitType = tempDetailParts[1];
                details.ICDCategory = tempDetailParts[2];
                details.CPTCategory = tempDetailParts[3];
                details.PurposeOfReferral = tempDetailParts[4];
                // An empty priority field skips all the mapping below, and Priority stays null.
                if (tempDetailParts[5] != "")
                {
                    // Each test trims and uppercases the field first, so " iii " becomes "III" and
                    // maps to "3". The tests compare against distinct strings, so at most one of
                    // them matches. A value such as "VI" or "0" matches none and leaves Priority
                    // null.
                    if (tempDetailParts[5].Trim().ToUpper() == "I")
                        details.Priority = "1";
                    if (tempDetailParts[5].Trim().ToUpper() == "II")
                        details.Priority = "2";
                    if (tempDetailParts[5].Trim().ToUpper() == "III")
                        details.Priority = "3";
                    if (tempDetailParts[5].Trim().ToUpper() == "IV")
                        details.Priority = "4";
                    if (tempDetailParts[5].Trim().ToUpper() == "V")
                        details.Priority = "5";
                    // The digits "1" to "5" are kept, trimmed, so " 3" becomes "3".
                    if (tempDetailParts[5].Trim().ToUpper() == "1" ||
                        tempDetailParts[5].Trim().ToUpper() == "2" ||
                        tempDetailParts[5].Trim().ToUpper() == "3" ||
                        tempDetailParts[5].Trim().ToUpper() == "4" ||
                        tempDetailParts[5].Trim().ToUpper() == "5")
                        details.Priority = tempDetailParts[5].Trim();
                    
                }
                // Field 6 is the facility ID and field 7 its name. Fields 12 and 13 follow the
                // same order for the second facility.
                details.FacilityReferredToID = tempDetailParts[6];
                details.FacilityReferredTo = tempDetailParts[7];
                // The visit count is copied as text, with no parsing or range check.
                details.NoOfVisits = tempDetailParts[8];
                details.AppointmentSchedulerNotes = tempDetailParts[9];
                // Medical history and business comments are stored exactly as received, with no
                // "~" to line-break conversion here.
                details.MedicalHistory = tempDetailParts[10];
                // As with the medical history, any "~" stays in the text here.
                // BusinessComments.Format is the one that turns "~" into line breaks.
                details.BusinessComments = tempDetailParts[11];
                details.FacilityReferredToID2 = tempDetailParts[12];
                details.FacilityReferredTo2 = tempDetailParts[13];
                // Field 14 is the last one read. Any caret fields after it are ignored.
                details.SnomedCT = tempDetailParts[14];
                
                
                
                

            }
            // Callers get the same instance whether or not a record was parsed, so they should
            // test properties for null rather than the result.
            return details;
        }
    }
}
