using System;
using System.Collections.Generic;

namespace RalriTo
{
    //Create model class replica of VISTA fields to be used in application.
    public class ProviderModel : IEquatable<ProviderModel>
    {
        /// <summary>
        /// ID is the only identity. Equals and GetHashCode compare ID alone, so two entries with
        /// the same ID and different names are equal.
        /// </summary>
        private string providerIEN;
        public string ID
        {
            get { return providerIEN; }
            set { providerIEN = value; }
        }

        private string name;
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
        /// From raw text data to ProviderModel Object
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static IList<ProviderModel> Format(string data)
        {
            IList<ProviderModel> providerList = new List<ProviderModel>();

            string delimiter = "~";
            // Get provider List
            string[] providers = data.Split(
                        delimiter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // Records are '~'-separated. Only records with exactly two caret fields (ID^Name) are
            // kept, and any other shape is skipped without notice.
            foreach (string prov in providers)
            {
                ProviderModel provider = new ProviderModel();

                string[] arrProv = prov.Split('^');

                //Add data to the provider object.
                if (arrProv.Length == 2)
                {  
                provider.ID = arrProv[0];
                provider.Name = arrProv[1];

                //Add this dataset to the provider list.
                providerList.Add(provider);
                }
            }

            return providerList;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            ProviderModel objAsPart = obj as ProviderModel;
            if (objAsPart == null)
                return false;
            else
                return Equals(objAsPart);
        }

        public bool Equals(ProviderModel other)
        {
            return (this.ID == other.ID);
        }

        public override int GetHashCode()
        {
            // ID must be non-null before the object is hashed, or GetHashCode throws.
            return ID.GetHashCode();
        }

    }
}
