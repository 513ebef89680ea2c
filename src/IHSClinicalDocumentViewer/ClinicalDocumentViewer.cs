/*
 * Loads a patient's C32 document when the dialog opens and shows it, indented, in a read-only text
 * box. The constructor only stores the session, user, referral, patient and host values and builds
 * the controls. The Load handler then asks C32ServiceProxy for the document by patient and host
 * address and prints its attachment. When no attachment comes back, it shows a notice instead,
 * followed by the inner text of the reply's Soap document if there is one. Any exception during
 * retrieval becomes a message in the text box and does not leave the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using C32View;
using CIA_CSS;

namespace IHSClinicalDocumentViewer
{
    /// <summary>
    /// Shows the patient's C32 document, fetched from the document exchange service when the
    /// viewer loads.
    /// </summary>
    public class ClinicalDocumentViewer : Form
    {
        ICSS_Session session;
        string user;
        string referralIEN;
        string patientIEN;
        string hostAddress;
        private TextBox textBoxDocument;
        private Button buttonOk;
        private Button buttonCancel;

        public ClinicalDocumentViewer(ICSS_Session session, string user, string referralIEN, string patientIEN, string hostAddress)
        {
            this.session = session;
            this.user = user;
            this.referralIEN = referralIEN;
            this.patientIEN = patientIEN;
            this.hostAddress = hostAddress;
            InitializeComponent();
        }

        private void ClinicalDocumentViewer_Load(object sender, EventArgs e)
        {
            try
            {
                using (C32ServiceProxy proxy = new C32ServiceProxy())
                {
                    SoapDocument soap = proxy.InvokeC32Service(patientIEN, hostAddress, null);
                    if (soap != null && soap.Attachment != null)
                    {
                        StringBuilder text = new StringBuilder();
                        // CRLF line ends are used because a multiline TextBox breaks lines only on
                        // "\r\n", so each element shows on its own line; the XML declaration is
                        // left out of the display.
                        using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true, NewLineChars = "\r\n", OmitXmlDeclaration = true }))
                            soap.Attachment.Save(writer);
                        // This is read only after the using block has disposed the writer, which
                        // flushes its output into the builder.
                        textBoxDocument.Text = text.ToString();
                    }
                    else
                        textBoxDocument.Text = "No C32 document was returned for this patient."
                            + (soap != null && soap.Soap != null ? "\r\n" + soap.Soap.DocumentElement.InnerText : "");
                }
            }
            catch (Exception ex)
            {
                textBoxDocument.Text = "The C32 document could not be retrieved: " + ex.Message;
            }
        }

        private void InitializeComponent()
        {
            this.textBoxDocument = new TextBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.textBoxDocument.Location = new Point(9, 9);
            this.textBoxDocument.Multiline = true;
            this.textBoxDocument.Name = "textBoxDocument";
            this.textBoxDocument.ReadOnly = true;
            this.textBoxDocument.ScrollBars = ScrollBars.Both;
            this.textBoxDocument.Size = new Size(760, 480);
            this.textBoxDocument.WordWrap = false;
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(567, 498);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(98, 28);
            this.buttonOk.Text = "OK";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(671, 498);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(98, 28);
            this.buttonCancel.Text = "Cancel";
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(778, 536);
            this.Controls.AddRange(new Control[] { this.textBoxDocument, this.buttonOk, this.buttonCancel });
            this.Name = "ClinicalDocumentViewer";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "C32 Clinical Document";
            this.Load += new EventHandler(this.ClinicalDocumentViewer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
