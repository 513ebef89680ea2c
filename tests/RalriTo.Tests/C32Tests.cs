using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using C32View;
using IHSClinicalDocumentViewer;
using Xunit;

namespace RalriTo.Tests
{
    public class C32Tests
    {
        static SoapDocument Parse(string message)
        {
            using (StreamReader reader = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(message))))
                return new XOPParser().Parse(reader, new SoapDocument());
        }

        const string Envelope = "--MIMEBoundary.1\r\nContent-Type: application/xop+xml\r\nContent-Id: <envelope>\r\n\r\n"
            + "<?xml version=\"1.0\"?><s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>{0}</s:Body></s:Envelope>\r\n";

        [Fact]
        public void XopParserSplitsTheEnvelopeFromTheDocument()
        {
            SoapDocument soap = Parse(string.Format(Envelope, "<Response/>")
                + "--MIMEBoundary.1\r\nContent-Type: text/xml\r\nContent-Id: <document>\r\n\r\n<ClinicalDocument xmlns=\"urn:hl7-org:v3\"><title>C32</title></ClinicalDocument>\r\n--MIMEBoundary.1--\r\n");
            Assert.Equal("Envelope", soap.Soap.DocumentElement.LocalName);
            Assert.Equal("C32", soap.Attachment.DocumentElement.InnerText);

            SoapDocument fault = Parse(string.Format(Envelope, "<s:Fault><faultstring>Unknown patient</faultstring></s:Fault>") + "--MIMEBoundary.1--\r\n");
            Assert.Equal("Unknown patient", fault.Soap.DocumentElement.InnerText);
            Assert.Null(fault.Attachment);
        }

        [Fact]
        public void ViewerShowsThePatientsDocumentFromTheService()
        {
            new Thread(RheService.Program.Main) { IsBackground = true }.Start();
            for (int i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", 57772).Close(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            Ui.Run(ui =>
            {
                // Each view sends a request; the third finds no free connection unless the
                // earlier requests were answered and released.
                for (int view = 0; view < 3; view++)
                {
                    string document = null;
                    ui.Select("2026-0001");
                    ui.Then<ClinicalDocumentViewer>(f =>
                    {
                        document = Ui.Get<TextBox>(f, "textBoxDocument").Text;
                        Ui.Click(f, "buttonOk");
                    });
                    Ui.Call(ui.View, "toolStripButtonPrint_Click");
                    Assert.Contains("<family>DOE</family>", document);
                    Assert.Contains("Essential hypertension (ICD I10.)", document);
                }
            });
        }
    }
}
