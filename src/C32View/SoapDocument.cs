using System.Xml;

namespace C32View
{
    /// <summary>
    /// Represents a received SOAP message, split into the raw text, the SOAP envelope and the attached document.
    /// </summary>
    public class SoapDocument
    {
        /// <summary>
        /// The raw text of the received message.
        /// </summary>
        private string rawSoap;

        /// <summary>
        /// The SOAP envelope of the response.
        /// </summary>
        private XmlDocument soap;

        /// <summary>
        /// The attached clinical document.
        /// </summary>
        private XmlDocument attachment;

        /// <summary>
        /// Represents the public property holding the raw text of the received message
        /// </summary>
        public string RawSoap
        {
            get
            {
                return rawSoap;
            }
            // Nothing here parses or validates the text. Setting it does not refresh Soap or
            // Attachment, so keeping the three consistent is up to the caller.
            set
            {
                rawSoap = value;
            }
        }

        /// <summary>
        /// Represents the public property holding the SOAP envelope.
        /// </summary>
        public XmlDocument Soap
        {
            get
            {
                return soap;
            }
            // Stored as given, with no check that it is a SOAP envelope. It is null until
            // assigned.
            set
            {
                soap = value;
            }
        }


        /// <summary>
        /// Represents the public property holding the attached clinical document
        /// </summary>
        public XmlDocument Attachment
        {
            get
            {
                return attachment;
            }
            // Independent of Soap, and null until assigned.
            set
            {
                attachment = value;
            }
        }
    }
}
