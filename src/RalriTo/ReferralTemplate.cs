/*
 * Models a referral template as an ID and name pair. Format parses the template list reply into a
 * list of these pairs, and ToString returns the name so a list box shows it directly.
 */
using System;
using System.Collections.Generic;

namespace RalriTo
{
    public class ReferralTemplate
    {
        string id;
        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public override string ToString()
        {
            return Name;
        }


        /// <summary>
        /// Data must not be null, because calling Split on null throws. Example:
        /// "1^Cardiology~`2^Eye" yields two templates with IDs "1" and "2".
        /// </summary>
        public static IList<ReferralTemplate> Format(string Data)
        {
            IList<ReferralTemplate> list = new List<ReferralTemplate>();
            ReferralTemplate template;
            string delimiter = @"~`";
            // Records are split on the whole "~`" string, so a name may hold either character
            // alone. An empty reply gives an empty list.
            string[] data = Data.Split(new string[] { delimiter }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string val in data)
            {
                template = new ReferralTemplate();
                string[] nameandIEN = val.Split(new char[] { '^' });
                // Only records with exactly two '^'-separated parts are kept. A record with no
                // '^', or one like "5^Name^x", is skipped with no error.
                if (nameandIEN != null && nameandIEN.Length == 2)
                {
                    template.ID = nameandIEN[0];
                    template.Name = nameandIEN[1];
                    list.Add(template);
                }
            }
            return list;
        }
    }
}
