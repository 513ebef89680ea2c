/*
 * Holds one comment record parsed from a caret-delimited string. Format splits the input on '^'
 * and reads the fields in the order ID, date, commenter, comment, turning each '~' in the comment
 * text into a line break.
 */
using System;

namespace RalriTo
{
    public class BusinessComments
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


        internal static BusinessComments Format(string data)
        {
            BusinessComments bus = new BusinessComments();
            // The string must have at least four fields, or reading parts[3] throws
            // IndexOutOfRangeException; anything after a fourth '^' is ignored. Example:
            // "1^d^c^one~two" gives ID "1", Date "d", Commenter "c" and a two-line Comment.
            string[] parts = data.Split(new char[] { '^' });
            bus.ID = parts[0];
            bus.Date = parts[1];
            bus.Commenter = parts[2];
            bus.Comment = parts[3].Replace("~", Environment.NewLine);
            return bus;
        }
    }
}
