/*
 * Wraps the text of a patient health summary taken from a reply string.
 */
using System;

namespace RalriTo
{
    public class PatientHealthSummery
    {
        private string text;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public static PatientHealthSummery Format(string data)
        {
            PatientHealthSummery summary = new PatientHealthSummery();

            string[] lines = data.Split(new char[] { (char)30 }, StringSplitOptions.RemoveEmptyEntries);

            // Only the second piece is kept. With fewer than two pieces, Text stays null.
            if (lines.Length > 1)           
                summary.Text = lines[1];

            return summary;
        }
    }
}
