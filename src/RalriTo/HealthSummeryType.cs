/*
 * Holds one health summary type as an ID and name pair, and builds a list of them from a reply
 * string. Format splits the string on char 30 and skips the first piece. Each remaining
 * caret-separated piece with exactly two fields becomes one entry, and ToString shows the name.
 */
using System;
using System.Collections.Generic;

namespace RalriTo
{
    public class HealthSummeryType
    {
        private string id;
        private string name;

        public string ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public static List<HealthSummeryType> Format(string data)
        {
           
            List<HealthSummeryType> types = new List<HealthSummeryType>();

            string[] lines = data.Split(new char[] { (char)30 }, StringSplitOptions.RemoveEmptyEntries);

            if (lines.Length > 1)
            {
                // Starting at 1 drops the first piece. With zero or one pieces the loop never
                // runs, and an empty list is returned rather than null.
                for (int i = 1; i < lines.Length; i++)
                {
                    string line = lines[i];

                    HealthSummeryType summaryType = new HealthSummeryType();
                    string[] fields = line.Split('^');
                    if (fields != null && fields.Length == 2)
                    {
                        summaryType.ID = fields[0];
                        summaryType.Name = fields[1];
                        
                        types.Add(summaryType);
                    }
                }
            }

            return types;
        }

        public override string ToString()
        {
            return this.Name; 
        }
    }
}
