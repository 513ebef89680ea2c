/*
 * Dialog that searches for a referral destination of the type passed to the constructor. Search,
 * which Enter also triggers because it is the AcceptButton, sends that type and the typed text to
 * BMC SEARCH REFERRED TO and refills the list with the parsed matches. Double-clicking a match
 * closes the dialog with OK, as the OK button does. The caller then reads the choice through
 * SelectedReferralTo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CIA_CSS;

namespace RalriTo
{
    /// <summary>
    /// Finds the place a referral goes to: a CHS vendor (C), an IHS facility (I), an in-house
    /// clinic (N) or a specific provider (O), by the text typed.
    /// </summary>
    public class ReferredToSearchForm : Form
    {
        ICSS_Session session;
        string targetType;
        private TextBox textBoxSearch;
        private Button buttonSearch;
        private ListBox listBoxMatches;
        private Button buttonOk;
        private Button buttonCancel;

        public ReferredToSearchForm(string targetType, ICSS_Session session)
        {
            this.targetType = targetType;
            this.session = session;
            InitializeComponent();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // The matches come back as ID^Name records separated by '~', the shape
            // ProviderModel.Format reads.
            string data = session.CallRPCStr("BMCRPC^BMC SEARCH REFERRED TO", new object[] { targetType, textBoxSearch.Text });
            // The list is cleared first so that each search replaces the previous matches instead
            // of adding to them.
            listBoxMatches.Items.Clear();
            foreach (ProviderModel match in ProviderModel.Format(data))
                listBoxMatches.Items.Add(match);
        }

        /// <summary>
        /// The chosen match as { ID, name }, or null when none is chosen.
        /// </summary>
        public string[] SelectedReferralTo()
        {
            ProviderModel match = listBoxMatches.SelectedItem as ProviderModel;
            if (match == null)
                return null;
            return new string[] { match.ID, match.Name };
        }

        private void InitializeComponent()
        {
            this.textBoxSearch = new TextBox();
            this.buttonSearch = new Button();
            this.listBoxMatches = new ListBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.textBoxSearch.Location = new Point(9, 9);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new Size(280, 20);
            this.buttonSearch.Location = new Point(295, 7);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new Size(88, 24);
            this.buttonSearch.Text = "Search";
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            this.listBoxMatches.Location = new Point(9, 38);
            this.listBoxMatches.Name = "listBoxMatches";
            this.listBoxMatches.Size = new Size(374, 264);
            this.listBoxMatches.DoubleClick += new EventHandler(this.buttonOk_Click);
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(181, 312);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(98, 28);
            this.buttonOk.Text = "OK";
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(285, 312);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(98, 28);
            this.buttonCancel.Text = "Cancel";
            this.AcceptButton = this.buttonSearch;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(392, 350);
            this.Controls.AddRange(new Control[] { this.textBoxSearch, this.buttonSearch, this.listBoxMatches, this.buttonOk, this.buttonCancel });
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReferredToSearchForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Search Referred To";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
