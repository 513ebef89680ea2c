/*
 * Collects six string arguments for the referral search call and passes them as one object array
 * through Params. The array order is fixed: patient, provider, date from, date to, records,
 * status.
 */
namespace RalriTo
{
    public class ReferralRemoteProdureParams
    {
        /// <summary>
        /// Every argument starts as an empty string, so one the caller never sets is sent as empty
        /// rather than null.
        /// </summary>
        public ReferralRemoteProdureParams()
        {
            this.PatientIEN = string.Empty;
            this.ProviderIEN = string.Empty;
            this.DateFrom = string.Empty;
            this.DateTo = string.Empty;
            this.Records = string.Empty;
            this.Status = string.Empty;
        }
        string patientIEN;
        string providerIEN;
        string dateFrom;
        string dateTo;
        string records;
        string status;
        public string PatientIEN
        {
            get { return patientIEN; }
            set { patientIEN = value; }
        }
        public string ProviderIEN
        {
            get { return providerIEN; }
            set { providerIEN = value; }
        }
        public string DateFrom
        {
            get { return dateFrom; }
            set { dateFrom = value; }
        }
        public string DateTo
        {
            get { return dateTo; }
            set { dateTo = value; }
        }
        public string Records
        {
            get { return records; }
            set { records = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// Builds a new array from the current property values on each read. Only the position ties
        /// each value to its argument, so reordering the entries changes what is sent. The array is
        /// returned typed as object.
        /// </summary>
        public object Params
        {
            get
            {
                object[] param=new object[6]
                {
                this.PatientIEN,this.ProviderIEN,
                this.DateFrom,this.DateTo,this.Records,this.Status
                };
                return param;
            }
        }

    }
}
