/*
 * Holds one purpose-of-referral entry with its SNOMED CT code and preferred term, and builds a
 * list of them from '~'-separated text. Equality and the hash code use only SnomedCT, so two
 * entries with the same code but different wording count as the same item.
 */
using System;
using System.Collections.Generic;

namespace RalriTo
{
    //Create model class replica of VISTA fields to be used in application.
    public class PurposeOfReferralModel : IEquatable<PurposeOfReferralModel>
    {
        private string snomedCt;
        public string SnomedCT
        {
            get { return snomedCt; }
            set { snomedCt = value; }
        }

        private string preferredTerm;
        public string PreferredTerm
        {
            get { return preferredTerm; }
            set { preferredTerm = value; }
        }

        private string purposeOfReferral;
        public string PurposeOfReferral
        {
            get { return purposeOfReferral; }
            set { purposeOfReferral = value; }
        }

        public override string ToString()
        {
            // Shows the PurposeOfReferral text, which is null when that property was never set.
            return PurposeOfReferral;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            PurposeOfReferralModel objAsPart = obj as PurposeOfReferralModel;
            if (objAsPart == null)
                return false;
            else
                return Equals(objAsPart);
        }

        public override int GetHashCode()
        {
            // Hashes only SnomedCT, matching Equals. A null SnomedCT makes this throw
            // NullReferenceException, so instances kept in hash-based collections need SnomedCT
            // set.
            return SnomedCT.GetHashCode();
        }

        /// <summary>
        /// From raw text data to PurposeOfReferralModel Object
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static IList<PurposeOfReferralModel> Format(string data)
        {
            IList<PurposeOfReferralModel> purposeList = new List<PurposeOfReferralModel>();

            string delimiter = "~";
            // Get purpose List
            string[] purposes = data.Split(
                        delimiter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            foreach (string record in purposes)
            {
                PurposeOfReferralModel purpose = new PurposeOfReferralModel();
                
                string[] arrayPurp = record.Split('^');
                
                // Only records with exactly three '^' fields are kept, in the order code,
                // preferred term, purpose text. A record with two or four fields is skipped
                // without any message.
                if (arrayPurp != null && arrayPurp.Length == 3)
                {
                    purpose.SnomedCT = arrayPurp[0];
                    purpose.PreferredTerm = arrayPurp[1];
                    purpose.PurposeOfReferral = arrayPurp[2];

                    //Add this dataset to the purpose list.
                    purposeList.Add(purpose);
                }
            }

            return purposeList;
        }

        public bool Equals(PurposeOfReferralModel other)
        {
            return (SnomedCT == other.SnomedCT);
        }
    }
}
