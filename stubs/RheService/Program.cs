// Stand-in for the remote document exchange service. It answers a RetrieveDocument request
// with 202, then sends the patient's C32 (an HL7 CDA ClinicalDocument built from the M server
// stand-in's data file) to the request's wsa:ReplyTo address over TCP as an XOP/MTOM
// multipart/related message; an unknown patient gets a SOAP fault and no document.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using MServerStub;

namespace RheService
{
    public static class Program
    {
        public static void Main()
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:57772/");
            listener.Start();
            Console.WriteLine("RheService listening on 127.0.0.1:57772");
            while (true)
                Handle(listener.GetContext());
        }

        static void Handle(HttpListenerContext context)
        {
            bool known = context.Request.HttpMethod == "POST"
                && Regex.IsMatch(context.Request.Url.AbsolutePath, @"^/csp/[^/]+/BJMD\.Prod\.Service\.DocumentRepository\.cls$");
            XmlDocument request = new XmlDocument();
            if (known)
                request.Load(context.Request.InputStream);
            context.Response.StatusCode = known ? 202 : 404;
            context.Response.Close();
            if (!known)
                return;
            XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("wsa", "http://schemas.xmlsoap.org/ws/2004/03/addressing");
            ns.AddNamespace("urn", "urn:hl7-org:v3");
            Reply(new Uri(request.SelectSingleNode("//wsa:ReplyTo/wsa:Address", ns).InnerText),
                request.SelectSingleNode("//wsa:MessageID", ns).InnerText,
                request.SelectSingleNode("//urn:PatientID", ns).InnerText);
        }

        static XElement ClinicalDocument(XElement patient)
        {
            XNamespace v3 = "urn:hl7-org:v3";
            string[] name = patient.Attribute("name").Value.Split(',');
            return new XElement(v3 + "ClinicalDocument",
                new XElement(v3 + "typeId", new XAttribute("root", "2.16.840.1.113883.1.3"), new XAttribute("extension", "POCD_HD000040")),
                new XElement(v3 + "templateId", new XAttribute("root", "2.16.840.1.113883.3.88.11.32.1")),
                new XElement(v3 + "id", new XAttribute("root", Guid.NewGuid().ToString())),
                new XElement(v3 + "code", new XAttribute("code", "34133-9"), new XAttribute("codeSystem", "2.16.840.1.113883.6.1"), new XAttribute("displayName", "Summarization of episode note")),
                new XElement(v3 + "title", "Continuity of Care Document"),
                new XElement(v3 + "effectiveTime", new XAttribute("value", DateTime.Now.ToString("yyyyMMddHHmmss"))),
                new XElement(v3 + "recordTarget", new XElement(v3 + "patientRole",
                    new XElement(v3 + "id", new XAttribute("extension", patient.Attribute("id").Value), new XAttribute("assigningAuthorityName", "CHART " + patient.Attribute("chart").Value)),
                    new XElement(v3 + "patient",
                        new XElement(v3 + "name", new XElement(v3 + "given", name.Last()), new XElement(v3 + "family", name.First())),
                        new XElement(v3 + "administrativeGenderCode", new XAttribute("code", patient.Attribute("sex").Value)),
                        new XElement(v3 + "birthTime", new XAttribute("value", patient.Attribute("birth").Value))))),
                new XElement(v3 + "component", new XElement(v3 + "structuredBody", new XElement(v3 + "component", new XElement(v3 + "section",
                    new XElement(v3 + "code", new XAttribute("code", "11450-4"), new XAttribute("codeSystem", "2.16.840.1.113883.6.1")),
                    new XElement(v3 + "title", "Problems"),
                    new XElement(v3 + "text", new XElement(v3 + "list", patient.Elements("problem")
                        .Select(p => new XElement(v3 + "item", p.Attribute("desc").Value + " (ICD " + p.Attribute("icd").Value + ")")))))))));
        }

        static void Reply(Uri replyTo, string messageId, string patientId)
        {
            XElement patient = MServer.Instance.Patient(patientId);
            string boundary = "MIMEBoundary." + Guid.NewGuid().ToString("N");
            string body = patient == null
                ? "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Unknown patient " + SecurityElement.Escape(patientId) + "</faultstring></soap:Fault>"
                : "<RetrieveDocumentResponse xmlns=\"urn:hl7-org:v3\"><Document><xop:Include xmlns:xop=\"http://www.w3.org/2004/08/xop/include\" href=\"cid:document\" /></Document></RetrieveDocumentResponse>";
            StringBuilder message = new StringBuilder();
            message.Append("--" + boundary + "\r\nContent-Type: application/xop+xml; charset=utf-8; type=\"text/xml\"\r\nContent-Transfer-Encoding: binary\r\nContent-Id: <envelope>\r\n\r\n");
            message.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/03/addressing\">"
                + "<soap:Header><wsa:Action>RetrieveDocumentResponse</wsa:Action><wsa:RelatesTo>" + SecurityElement.Escape(messageId) + "</wsa:RelatesTo></soap:Header>"
                + "<soap:Body>" + body + "</soap:Body></soap:Envelope>\r\n");
            if (patient != null)
                message.Append("--" + boundary + "\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Transfer-Encoding: binary\r\nContent-Id: <document>\r\n\r\n"
                    + ClinicalDocument(patient).ToString(SaveOptions.DisableFormatting) + "\r\n");
            message.Append("--" + boundary + "--\r\n");
            byte[] content = Encoding.UTF8.GetBytes(message.ToString());
            string head = "POST " + replyTo.AbsolutePath + " HTTP/1.1\r\nHost: " + replyTo.Authority
                + "\r\nContent-Type: multipart/related; type=\"application/xop+xml\"; boundary=\"" + boundary + "\"; start=\"<envelope>\"; start-info=\"text/xml\"\r\nContent-Length: "
                + content.Length + "\r\nConnection: close\r\n\r\n";
            using (TcpClient client = new TcpClient(replyTo.Host, replyTo.Port))
            {
                NetworkStream stream = client.GetStream();
                byte[] header = Encoding.ASCII.GetBytes(head);
                stream.Write(header, 0, header.Length);
                stream.Write(content, 0, content.Length);
                // Closing the sending side ends the proxy's reader; its 202 then comes back.
                client.Client.Shutdown(SocketShutdown.Send);
                Console.WriteLine("Sent the C32 of patient " + patientId + "; " + new StreamReader(stream).ReadLine());
            }
        }
    }
}
