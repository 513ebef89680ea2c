/*
 * Shows a modal dialog listing referral templates that are fetched through the session when the
 * form loads. It records the highlighted template so the caller can read SelectedTemplate after
 * the dialog closes. Double-clicking an entry closes the dialog with OK, like the OK button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CIA_CSS;

namespace RalriTo
{
    public partial class ReferralTemplateListForm : Form
    {
        public ReferralTemplateListForm(ICSS_Session session)
        {
            this.session = session;
            InitializeComponent();
        }

        ICSS_Session session;


        ReferralTemplate selectedTemplate;

        void ReferralTemplateList_Load(object sender, EventArgs e)
        {
            LoadReferralTemplateList();


        }

        void LoadReferralTemplateList()
        {
            // The session passed to the constructor is used here for the only server call the form
            // makes, with no arguments.
            string templateData = session.CallRPCStr("BMCRPC^BMC GET RCIS TEMPLATE LIST", null);
            ReferralTemplateList = ReferralTemplate.Format(templateData);
        }


        public ReferralTemplate SelectedTemplate
        {
            get { return selectedTemplate; }
            set { selectedTemplate = value; }
        }

        /// <summary>
        /// This property is write-only: it clears the list box and then adds each template. Each
        /// entry is displayed through ReferralTemplate.ToString, which is its name.
        /// </summary>
        public IList<ReferralTemplate> ReferralTemplateList
        {
            set
            {
                listBoxReferralTemplates.Items.Clear();
                foreach (ReferralTemplate referralTemplate in value)
                {
                    listBoxReferralTemplates.Items.Add(referralTemplate);
                }
            }
        }

        void listBoxReferralTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The 'as' cast yields null when nothing is selected, so SelectedTemplate can still be
            // null after the user presses OK.
            SelectedTemplate = listBoxReferralTemplates.SelectedItem as ReferralTemplate;
        }

        void listBoxReferralTemplates_DoubleClick(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

    }
}
