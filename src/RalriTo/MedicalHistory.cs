/*
 * Holds one history entry parsed from a '^'-separated string. Format reads the date before the
 * commenter, in the order ID, date, commenter, comment, and turns each '~' in the comment into a
 * line break.
 */
using System;

namespace RalriTo
{
    public class MedicalHistory
    {
        string id;
        string commenter;
        string date;
        string comment;
        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        public string Commenter
        {
            get { return commenter; }
            set { commenter = value; }
        }
        public string Date
        {
            get { return date; }
            set { date = value; }
        }
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }


        internal static MedicalHistory Format(string data)
        {
            MedicalHistory hst = new MedicalHistory();
            // Four fields are required, since fewer makes parts[3] throw IndexOutOfRangeException;
            // fields after the fourth are dropped. Example: "9^d^c^a~b" gives Comment "a", a
            // newline, then "b".
            string[] parts = data.Split(new char[] { '^' });
            hst.ID = parts[0];
            hst.Date = parts[1];
            hst.Commenter = parts[2];
            hst.Comment = parts[3].Replace("~", Environment.NewLine);
            return hst;
        }
    }
}
