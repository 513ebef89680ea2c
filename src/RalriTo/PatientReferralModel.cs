/*
 * Holds one referral row from the referral list text and turns that text into a list of these
 * rows. Format takes the first two characters of its input as the record separator and splits the
 * rest into records. It then splits each record on '^' and copies the fields, by fixed position,
 * into string properties. Number and IsPrimary are computed from ReferralNumber and Suffix on each
 * read and are not stored, so changing Suffix changes both at once.
 */
using System;
using System.Collections.Generic;

namespace RalriTo
{
    //Create model class replica of VISTA fields to be used in application.
    public class PatientReferralModel
    {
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

        /// <summary>
        /// Builds the display number from the referral number and suffix. With ReferralNumber
        /// "1234" and Suffix "A" it returns "1234 - A"; with a null or empty Suffix it returns
        /// "1234" alone. It is read-only, so change ReferralNumber or Suffix to change it.
        /// </summary>
        public string Number
        {
            get 
            {
                return IsPrimary ? ReferralNumber : ReferralNumber + " - " + Suffix;
            }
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

        private string purpose;
        public string Purpose
        {
            get { return purpose; }
            set { purpose = value; }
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

        private string facilityReferredTo;
        public string FacilityReferredTo
        {
            get { return facilityReferredTo; }
            set { facilityReferredTo = value; }
        }

        private string appointmentDateTime;
        public string AppointmentDateTime
        {
            get { return appointmentDateTime; }
            set { appointmentDateTime = value; }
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

        private string denialReason;
        public string DenialReason
        {
            get { return denialReason; }
            set { denialReason = value; }
        }

        private string suffix;
        public string Suffix
        {
            get { return suffix; }
            set { suffix = value; }
        }

        private string printBy;
        public string PrintBy
        {
            get { return printBy; }
            set { printBy = value; }
        }

        private string printDate;
        public string PrintDate
        {
            get { return printDate; }
            set { printDate = value; }
        }

        private string docType;
        public string DocType
        {
            get { return docType; }
            set { docType = value; }
        }
             
        /// <summary>
        /// A row is primary exactly when Suffix is null or empty. Any non-empty suffix, even
        /// whitespace, makes it non-primary and adds the " - " part to Number.
        /// </summary>
        public bool IsPrimary
        {
            get
            {
                return string.IsNullOrEmpty(Suffix);
            }
        }

        private string consultStatus;
        public string ConsultStatus
        {
            get { return consultStatus; }
            set { consultStatus = value; }
        }

        private string consultDate;
        public string ConsultDate
        {
            get { return consultDate; }
            set { consultDate = value; }
        }

        private string consultBy;
        public string ConsultBy
        {
            get { return consultBy; }
            set { consultBy = value; }
        }
        
         /// <summary>
         /// From raw text data to Patient Referral Object
         /// </summary>
         /// <param name="Data"></param>
         /// <returns></returns>
        internal static IList<PatientReferralModel> Format(string Data)
        {
            IList<PatientReferralModel> referralList = new List<PatientReferralModel>();

            // Get Referral List with in the Bulletins
           string sp=Data.Substring(0, 2);
            // The input has to start with its own record separator, because the first two
            // characters are taken as the separator. Input shorter than two characters makes
            // Substring throw ArgumentOutOfRangeException. With a separator such as "#~", the text
            // "#~r1#~r2" splits into "r1" and "r2". RemoveEmptyEntries drops the empty piece
            // before the first separator and any empty pieces between back-to-back separators.
            string[] dataSplit = Data.Split(new string[]  
                              { sp }, StringSplitOptions.RemoveEmptyEntries);
             
               foreach (string record in dataSplit)
                {
                PatientReferralModel referralModel = new PatientReferralModel();
                
                // Fields are positional, so each record needs at least 22 '^'-separated fields
                // (indexes 0 to 21). A shorter record makes the indexing below throw
                // IndexOutOfRangeException, and no list is returned. Extra trailing fields are
                // ignored.
                string[] fields = record.Split('^');
                      
                referralModel.ReferralIEN = fields[0];
                referralModel.ReferralDate = fields[1];
                referralModel.ReferralNumber = fields[2];
                referralModel.PatientIEN = fields[3];
                referralModel.PatientName = fields[4];
                referralModel.ChartNumber = fields[5];
                referralModel.ReferringProvider = fields[6];
                referralModel.FacilityReferredTo = fields[7];
                referralModel.AppointmentDateTime = fields[8];
                referralModel.ChsStatus = fields[9];
                // Field 10 goes into Purpose, not PurposeOfReferral; Format leaves
                // PurposeOfReferral, ReferralType and VisitType null.
                referralModel.Purpose = fields[10];
                referralModel.DenialReason = fields[11];                
                // Indexes 12 and 13 are not read, so AppointmentSchedulerNotes comes from 14 and
                // every later field keeps its position in the record.
                referralModel.AppointmentSchedulerNotes = fields[14];
                // The Suffix read here decides IsPrimary and the form of Number for this row.
                referralModel.Suffix = fields[15];                
                referralModel.PrintBy = fields[16];
                referralModel.PrintDate = fields[17];
                referralModel.DocType = fields[18];
                referralModel.ConsultStatus = fields[19];
                referralModel.ConsultDate = fields[20];
                referralModel.ConsultBy = fields[21];
                

                // Rows are added in input order, one per non-empty record, so input that holds
                // only the separator, such as "#~", yields an empty list.
                referralList.Add(referralModel);

            }
            return referralList;
        }
    }
}
