/*
 * Modal dialog that collects one comment in a WordProcessingTextBox and gives it back two ways:
 * Comments is the plain text as typed, and FormattedComments is the same text with each line break
 * turned into a "~". The OK and Cancel buttons close the dialog through their DialogResult values.
 */
using System.Drawing;
using System.Windows.Forms;
using CIA_CSS;

namespace RalriTo
{
    /// <summary>
    /// Takes one comment to append to a referral's medical history or business comments.
    /// </summary>
    public class AppendCommentsForm : Form
    {
        ICSS_Session session;
        private WordProcessingTextBox textBoxComments;
        private Button buttonOk;
        private Button buttonCancel;

        public AppendCommentsForm(ICSS_Session session)
        {
            this.session = session;
            InitializeComponent();
        }

        /// <summary>
        /// The comment as typed, as the view shows it.
        /// </summary>
        public string Comments
        {
            get { return textBoxComments.Text; }
        }

        /// <summary>
        /// The comment in the server's word-processing form, as the update sends it.
        /// </summary>
        public string FormattedComments
        {
            get { return textBoxComments.FormattedText; }
        }

        private void InitializeComponent()
        {
            this.textBoxComments = new WordProcessingTextBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.textBoxComments.Font = new Font("Courier New", 9.75F);
            this.textBoxComments.Location = new Point(9, 9);
            this.textBoxComments.Name = "textBoxComments";
            this.textBoxComments.ScrollBars = RichTextBoxScrollBars.ForcedVertical;
            this.textBoxComments.Size = new Size(560, 200);
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(367, 218);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(98, 28);
            this.buttonOk.Text = "OK";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(471, 218);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(98, 28);
            this.buttonCancel.Text = "Cancel";
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(578, 256);
            this.Controls.AddRange(new Control[] { this.textBoxComments, this.buttonOk, this.buttonCancel });
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppendCommentsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Append Comments";
            this.ResumeLayout(false);
        }
    }
}
