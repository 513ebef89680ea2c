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

        /// <summary>
        /// Text is the second non-empty record separated by character 30, and stays null when there
        /// are fewer than two.
        /// </summary>
        public static PatientHealthSummery Format(string data)
        {
            PatientHealthSummery summary = new PatientHealthSummery();

            string s = Convert.ToString((char)30);

            string[] lines = data.Split(s.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            if (lines.Length > 1)           
                summary.Text = lines[1];

            return summary;
        }
    }
}
