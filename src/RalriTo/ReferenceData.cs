/*
 * Holds one coded reference item (ID, name and optional active and inactive dates) and parses the
 * combined reference text into four lists. The public Format takes the first two characters as a
 * segment separator and splits the text into segments. It hands segments 0 to 3 in turn to the
 * private one-argument Format, which splits each segment on '~' into records and each record on
 * '^' into fields. Equality and hashing use ID alone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalriTo
{
    public class ReferenceData : IEquatable<ReferenceData>
    {
        private string id;
        private string name;
        private string activeDate;
        private string inactiveDate;
        public ReferenceData()
        {
        }
        /// <summary>
        /// Builds an instance with only ID set. Because equality compares ID only, it equals a
        /// fully loaded item that has the same ID.
        /// </summary>
        public ReferenceData(string id)
        {
            ID = id;
        }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string ActiveDate
        {
            get { return activeDate; }
            set { activeDate = value; }
        }

        public string InactiveDate
        {
            get { return inactiveDate; }
            set { inactiveDate = value; }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Segments are matched by position only: diagnosis 0, procedure 1, purpose 2, referral
        /// status 3. Each out list stays null when its segment is missing, and a message box is
        /// shown for it instead, so callers must handle null. For example, text with only two
        /// segments fills diagnosis and procedure, leaves purpose and referralStatus null, and
        /// shows two messages.
        /// </summary>
        internal static void Format(string Data,
                                    out IList<ReferenceData> diagnosis,
                                    out IList<ReferenceData> procedure,
                                    out IList<ReferenceData> purpose,
                                    out IList<ReferenceData> referralStatus)
        {
            diagnosis = null;
            procedure = null;
            purpose = null;
            referralStatus = null;

            // The input must begin with the separator. Input shorter than two characters makes
            // Substring throw, and RemoveEmptyEntries drops the empty leading piece.
            string sp = Data.Substring(0, 2);
            // Split string data to sagments of diag and procedure data
            string[] refList = Data.Split(new string[]
                              { sp }, StringSplitOptions.RemoveEmptyEntries);

            if (refList != null)
            {
                // Format ICD List and assign to List
                if (refList.Length != 0)
                {//IPD1 ref data
                    // This call has one argument, so it resolves to the private Format(string)
                    // below, not to this overload.
                    diagnosis = Format(refList[0]);
                }
                else
                { MessageBox.Show("ICD Reference data not available."); }

                // Format CPT List and assign to List
                if (refList.Length > 1)
                {//DPD ref data
                    procedure = Format(refList[1]);
                }
                else
                { MessageBox.Show("CPT Reference data not available."); }

                //RPR ref data
                if (refList.Length > 2)
                {
                    purpose = Format(refList[2]);
                }
                else
                { MessageBox.Show("CPT Reference data not available."); }


                //VST ref data
                if (refList.Length > 3)
                {
                    referralStatus = Format(refList[3]);
                }
                else
                { MessageBox.Show("Status Of Referrals Reference data not available."); }
            }
            else
            {
                MessageBox.Show("ICD/CPT Reference data split failed. data not available");
            }
        }

        /// <summary>
        /// From raw text data to ReferenceData Object
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static IList<ReferenceData> Format(string Data)
        {
            IList<ReferenceData> referenceList = new List<ReferenceData>();

            string delimiter = "~";
            // Split string data to sagments of diag|| procedure data
            string[] refData = Data.Split(
                        delimiter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string record in refData)
            {
                ReferenceData reference = new ReferenceData();

                string[] arryData = record.Split('^');

                // A record needs at least an ID and a name; a record with a single field is
                // skipped.
                if (arryData != null && arryData.Length >= 2)
                {
                    //Add data to the reference object.
                    reference.ID = arryData[0];
                    reference.Name = arryData[1];
                    // Dates are copied only when there are exactly four fields. A record with
                    // three, five or more fields keeps ID and Name and leaves both dates null.
                    if (arryData.Length == 4)
                    {
                        reference.ActiveDate = arryData[2];
                        reference.InactiveDate = arryData[3];
                    }
                    //Add this dataset to the referenceData list.
                    referenceList.Add(reference);
                }
            }

            return referenceList;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            ReferenceData objAsPart = obj as ReferenceData;
            if (objAsPart == null)
                return false;
            else
                return Equals(objAsPart);
        }

        public bool Equals(ReferenceData other)
        {
            return (this.ID == other.ID);
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
    }
}
