using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace C32View
{
    /// <summary>
    /// This software component parses an XOP/MTOM multipart message into the SOAP envelope and the attached document.
    /// </summary>
    public class XOPParser
    {

        /// <summary>
        /// The regular expression that removes the MIME boundaries, part headers and line breaks.
        /// </summary>
        public const string pattern = "--[0-9A-Za-z\\.-]*\r|Content-Type: .*\r|CONTENT-TYPE: .*\r|Content-Transfer-Encoding: .*\r|Content-Id: .*\r|\n|\r";
      
        /// <summary>
        /// Parses the message read from the reader into the given SoapDocument.
        /// It is called from <see cref="C32ServiceProxy.ReceiveTcpResponse"/> and <see cref="C32ServiceProxy.ReceiveHttpResponse"/>.
        /// </summary>
        /// <param name="reader">
        /// The stream reader the message is read from
        /// </param>
        /// <param name="document">
        /// The SoapDocument that receives the raw text, the SOAP envelope and the attachment
        /// </param> 
        public SoapDocument Parse(StreamReader reader, SoapDocument document)
        {
            // The first thing we do is read all of the soap we
            // got from TCP or HTTP.
            string soap = reader.ReadToEnd();

            // Save the raw stream.
            document.RawSoap = soap;

            // Create a pattern that cuts out everything that is not the
            // SOAP envelope.
            Regex regex = new Regex(pattern, RegexOptions.Compiled);
            soap = regex.Replace(soap, string.Empty);

            // Cut everything before the XML declaration.
            int startIndex = soap.IndexOf("<?xml");
            if (startIndex < 0)
                startIndex = 0;
            soap = soap.Substring(startIndex);

            // Parse out the XML "Envelope" section.
            int soapEnd = soap.IndexOf("Envelope>") + 9;
            string soapEnvelope = soap.Substring(0, soapEnd);
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;

            xml.LoadXml(soapEnvelope);
            document.Soap = xml;

            // Parse out the XML "Document" section; a message without one (a fault) has none.
            int documentEnd = soap.IndexOf("</ClinicalDocument>") + 19;
            string content = documentEnd < 19 ? string.Empty : soap.Substring(soapEnd, documentEnd - soapEnd);
            if (string.IsNullOrEmpty(content) == false)
            {
                XmlDocument attachment = new XmlDocument();
                attachment.XmlResolver = null;
                attachment.LoadXml(content);
                document.Attachment = attachment;
            }

            return document;
        }

        /// <summary>
        /// Represents a private method that is used to extract a named value from a header string of the form name=value;name=value.
        /// </summary>
        /// <param name="header">
        /// Represents the header string
        /// </param>
        /// <param name="value">
        /// Represents the name of the value to find
        /// </param>
        /// <returns>The value, or an empty string if it is not found.</returns>
        private string GetValueFromHeaderString(string header, string value)
        {
            string[] parts = header.Split(';');

            foreach (string part in parts)
            {
                string[] headerPart = part.Split('=');
                if (headerPart[0].Trim().Equals(value, StringComparison.CurrentCultureIgnoreCase))
                    return headerPart[1];                               
            }
            return string.Empty;
        }

       
  }
}
