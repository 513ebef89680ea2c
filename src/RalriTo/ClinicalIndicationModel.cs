/*
 * Turns a delimited reply string into ClinicalIndicationModel records and gives them value
 * equality on the ICD description alone. Format splits the input into quoted records, then splits
 * each record into caret-separated fields and keeps only records with exactly five fields.
 * ToString, Equals and GetHashCode all use ICDDesc. Two records with the same description but
 * different codes therefore count as equal in sets, dictionaries and list lookups.
 */
using System;
using System.Collections.Generic;

namespace RalriTo
{
    public class ClinicalIndicationModel : IEquatable<ClinicalIndicationModel>
    {
        public string ICDDesc { get; set; }
        public string ICDCode { get; set; }
        public string ID { get; set; }
        public string PreferredTerm { get; set; }

        public override string ToString()
        {
            return this.ICDDesc;
        }

        public override bool Equals(object obj)
        {
            ClinicalIndicationModel other = obj as ClinicalIndicationModel;

            if (other != null)
                return this.Equals(other);
            else
                return false;
        }
         
        public override int GetHashCode()
        {
            return this.ICDDesc.GetHashCode();
        }

        #region Formatter

        internal static IList<ClinicalIndicationModel> Format(string data)
        {
            IList<ClinicalIndicationModel> records = new List<ClinicalIndicationModel>();
            // Records arrive as "a","b". The "," between them becomes "~", and once the outer
            // quotes are trimmed the split below breaks on that three-character sequence alone,
            // so a quote or tilde inside a field stays in it.
            data = data.Replace("\",\"", "\"~\"");
            string separator = "\"~\"";
            // Trim removes every leading and trailing quote. For example, "a^b","c^d" first
            // becomes "a^b"~"c^d", and the split then yields a^b and c^d. Empty pieces are
            // dropped.
            string[] lines = data.Trim('"').Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in lines)
            {
                ClinicalIndicationModel record = new ClinicalIndicationModel();
                string[] fields = line.Split('^');
                // A record with any other field count, such as a^b^c, is skipped rather than added
                // half-filled. The second field, fields[1], is never read.
                if (fields != null && fields.Length == 5)
                {
                    record.ICDDesc = fields[0];
                    record.ICDCode = fields[2];
                    record.ID = fields[3];
                    record.PreferredTerm = fields[4];
                    records.Add(record);
                }
            }

            return records;

        }

        #endregion

        #region IEquatable<ClinicalIndicationModel> Members

        /// <summary>
        /// Uses ordinal string equality on ICDDesc, which matches the hash in GetHashCode.
        /// Equals(object) routes here whenever the argument casts to this type.
        /// </summary>
        public bool Equals(ClinicalIndicationModel other)
        {
            return this.ICDDesc == other.ICDDesc;
        }

        #endregion
    }
}
