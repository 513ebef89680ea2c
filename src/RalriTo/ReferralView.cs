/*
 * Hosts the patient referral list as a COM-visible user control. On load it gets a session from
 * the CSS server, looks up the user, patient and encounter services, fills the provider list from
 * reference data, and then fetches referrals filtered by date range, status and provider. Changing
 * a date, the status or the provider fetches again. Toolbar buttons act on the row selected in
 * referralUserControl: they open dialogs to add, edit, add a secondary referral, review a
 * consultation or print. When such a dialog closes with OK, the list reloads. The handlers use the
 * session and the services that Load stores, and Dispose releases them as COM objects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CSS_User;
using CIA_CSS;
using MSC.VC.Common;
using CSS_Patient;
using CSS_Encounter;
using IHSClinicalDocumentViewer;

namespace RalriTo
{
    [Guid("3CE975F7-E359-4717-BAA4-4A610401C579"), ComVisible(true)]
    public partial class ReferralView : UserControl
    {
        private CSS_User.ICSS_User user;
        private CIA_CSS.ICSS_Session session;
        private CSS_Patient.ICSS_Patient patient;
        private CSS_Encounter.ICSS_Encounter encounter;
        
        /// <summary>
        /// Created and loaded in ReferralView_Load, then passed to the add, edit and consultation
        /// dialogs so they share one set of reference data.
        /// </summary>
        private ReferenceDataService referenceDataService;
        
        private int rpcHandle = 0;
        /// <summary>
        /// Write-only property. It replaces the combo's items with the given providers, and a null
        /// list leaves the combo empty.
        /// </summary>
        public IList<ProviderModel> Providers
        {
            set {
                comboBoxProvider.Items.Clear();                                
                if (value != null)
                {                    
                    foreach(ProviderModel p in value)
                    {
                        comboBoxProvider.Items.Add(p);
                    }
                }
            }
        }

        /// <summary>
        /// The selected provider's ID, or an empty string when nothing is selected or the selection
        /// is not a ProviderModel.
        /// </summary>
        public string ReviewingProvider
        {
            get
            {
                ProviderModel pv = comboBoxProvider.SelectedItem as ProviderModel;
                if(pv!=null)
                    return pv.ID;
                return "";
            }
        }

        public ReferralView()
        {
            InitializeComponent();
            // Hides the grid's first two columns, index 0 and 1, in the referral list.
            referralUserControl.HideColumn(0);
            referralUserControl.HideColumn(1);
            // A double-click on a row runs the same path as the Edit Referral button.
            referralUserControl.ReferralDoubleClicked += new EventHandler(ReferralDoubleClicked);
        }

        /// <summary>
        /// The COM wrappers are released before the managed components, and on both the disposing
        /// and finalizer paths. The session gets FinalReleaseComObject, which drops every reference
        /// count at once, while the others drop only one. Objects that are not COM objects are left
        /// alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (patient != null && Marshal.IsComObject(patient))
            {
                Marshal.ReleaseComObject(patient);
            }
                       
            if (session != null && Marshal.IsComObject(session))
            {
                Marshal.FinalReleaseComObject(session);
            }

            if (user != null && Marshal.IsComObject(user))
            {
                Marshal.ReleaseComObject(user);
            }
            if (encounter != null && Marshal.IsComObject(encounter))
            {
                Marshal.ReleaseComObject(encounter);
            }
            
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void referralUserControl_Load(object sender, EventArgs e)
        {            
        }

        private void ReferralView_Load(object sender, EventArgs e)
        {
            // Every service below comes from this session. The `as` casts give null when a
            // ProgID's service does not implement the expected interface, which is why the add and
            // edit paths check encounter for null.
            session = new CSS_ServerClass().Session;
            user = session.FindServiceByProgID("CSS_User.User") as CSS_User.ICSS_User;
            patient = session.FindServiceByProgID("CSS_Patient.Patient") as CSS_Patient.ICSS_Patient;
            encounter = session.FindServiceByProgID("CSS_Encounter.Encounter") as CSS_Encounter.ICSS_Encounter;
            referenceDataService = new ReferenceDataService(session);
            // The reference data has to be loaded before the providers are read from it, and the
            // providers are set before the first fetch.
            referenceDataService.LoadData();
            LoadReferenceData(referenceDataService);
            LoadReferrals();
        }

        private void LoadReferenceData(ReferenceDataService service)
        {
            this.Providers = service.Providers ;            
        }

        private void LoadReferrals()
        {
            ReferralRemoteProdureParams rrpp = new ReferralRemoteProdureParams();
            // With no provider selected, the filter falls back to the current user's handle, so
            // the first fetch after load lists that user's referrals.
            ProviderModel pm = comboBoxProvider.SelectedItem as ProviderModel;
            if (pm != null)
                rrpp.ProviderIEN = pm.ID;
            else
                rrpp.ProviderIEN = user.Handle.ToString();
            // Dates are sent as short date strings, so their format follows the current culture.
            rrpp.DateFrom = dateTimePickerFrom.Value.ToShortDateString();
            rrpp.DateTo = dateTimePickerTo.Value.ToShortDateString();
            // Sends the combo's text, which starts as "Active/Approved".
            rrpp.Status = comboBoxRefStatus.Text;
            referralUserControl.LoadReferrals(session, rrpp);
        }

        void ReferralDoubleClicked(object sender, EventArgs args)
        {
            this.toolStripButtonEdit_Click(sender, args);
        }
        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer also wires the provider and status combos' SelectedIndexChanged to this
        /// handler, so every filter change ends up in LoadReferrals.
        /// </summary>
        private void dateTimePickerFrom_ValueChanged(object sender, EventArgs e)
        {            
            LoadReferrals();
        }

        private void dateTimePickerTo_ValueChanged(object sender, EventArgs e)
        {            
            LoadReferrals();
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            // Adding needs an encounter. A template is picked first, and the referral form only
            // opens if the template dialog returns OK.
            if (encounter == null)
            {
                MessageBox.Show("Please select Encounter Information");
                return;
            }
            ReferralTemplateListForm tf = new ReferralTemplateListForm(session);
            if (tf.ShowDialog(this) == DialogResult.OK)
            {
                // Add mode is the only one given a template. Edit and secondary mode pass null and
                // set ReferralID instead.
                AddReferralView av = new AddReferralView(AddReferralViewStatus.AddReferral, session, tf.SelectedTemplate, referenceDataService, patient.Handle.ToString(), encounter.Handle.ToString());
                if (av.ShowDialog(this) == DialogResult.OK)
                    LoadReferrals();
                av.Dispose();
            }
            tf.Dispose();
        }

        private void toolStripButtonEdit_Click(object sender, EventArgs e)
        {
            // If no row is selected, the click does nothing and shows no message.
            PatientReferralModel prm = referralUserControl.SelectedReferral();
            if (prm != null)
            {
                // As on the secondary path, an edit needs the host's encounter.
                if (encounter == null)
                {
                    MessageBox.Show("Please select Encounter Information");
                    return;
                }
                AddReferralView av = new AddReferralView(AddReferralViewStatus.UpdateReferral, session, null, referenceDataService, patient.Handle.ToString(), encounter.Handle.ToString());
                // Set after construction and before ShowDialog, so the form knows which referral
                // to load for update.
                av.ReferralID = prm.ReferralIEN;

                
                if (av.ShowDialog(this) == DialogResult.OK)
                    LoadReferrals();
                av.Dispose();
            }
        }

        private void toolStripButtonAddSecondary_Click(object sender, EventArgs e)
        {
            PatientReferralModel prm = referralUserControl.SelectedReferral();
            if (prm != null)
            {
                // Only a primary referral can get a secondary one. For a non-primary selection, or
                // no selection, nothing happens. Unlike edit, this path also rejects an encounter
                // whose handle is 0.
                if (prm.IsPrimary)
                {
                    if (encounter != null)
                    {
                        if (encounter.Handle != 0)
                        {
                            AddReferralView av = new AddReferralView(AddReferralViewStatus.SecondaryReferral, session, null, referenceDataService, patient.Handle.ToString(), encounter.Handle.ToString());
                            av.ReferralID = prm.ReferralIEN;
                            if (av.ShowDialog(this) == DialogResult.OK)
                                LoadReferrals();
                            av.Dispose();
                        }
                        else
                        {
                            MessageBox.Show("Please select Encounter Information");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please select Encounter Information");
                    }


                }

            }
        }

        private void toolStripButtonPrint_Click(object sender, EventArgs e)
        {
            // get the C32
            PatientReferralModel prm = referralUserControl.SelectedReferral();
            if (prm != null)
            {
                // The viewer gets the user handle, the referral and patient IENs and the session's
                // host address. It opens without an owner window, and an OK result reloads the
                // list.
                IHSClinicalDocumentViewer.ClinicalDocumentViewer cdv = new ClinicalDocumentViewer(session, user.Handle.ToString(), prm.ReferralIEN, prm.PatientIEN, session.HostAddress);

                if (cdv.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    LoadReferrals();
                cdv.Dispose();
            }
            else
            {
                MessageBox.Show("Please select a referral to print C32", "Information");
            }
        }

        private void toolStripButtonPrintReferral_Click(object sender, EventArgs e)
        {
            PatientReferralModel prm = referralUserControl.SelectedReferral();
            if (prm != null)
            {
                try
                {
                    object[] oParams = new object[1];
                    oParams[0] = prm.ReferralIEN;
                    // The RPC gets the referral IEN as its only parameter and returns the report
                    // text that is shown in the report box.
                    string _paramPrint = session.CallRPCText("BMCRPC^BMC PRINT REFERRAL", oParams);

                    // The page title puts the results of ChrString(13) and ChrString(10) before
                    // the "Page &p" text.
                    string _paramPrintTitle = Utility.ChrString(13) + Utility.ChrString(10) + "Page &p";

                    VCPrinter.CreateReportBox(_paramPrint, "", true, true, "", _paramPrintTitle);
                }
                catch (Exception ex)
                {
                    // A failure in the RPC or in the report box is reported by its message only,
                    // and the list is not reloaded.
                    MSC.VC.Common.Utility.ShowError(ex.Message);
                }
                finally
                { }
            }
        }

        private void toolStripButtonConsulted_Click(object sender, EventArgs e)
        {
            PatientReferralModel prm = referralUserControl.SelectedReferral();
            if (prm != null)
            {
                // The review dialog is not given the selected referral. The referral's IEN and
                // date are used only after the dialog returns.
                ConsultReportReview crv = new ConsultReportReview(session,this.referenceDataService,user.Handle.ToString()) ;
                if (crv.ShowDialog(this) == DialogResult.OK)
                {
                    if(crv!=null)
                    {
                        if (!string.IsNullOrEmpty(crv.ReviewingProvider))
                        {
                            // An '@' in the reviewing date is turned into a space so
                            // Convert.ToDateTime can parse it. The check allows a review on the
                            // referral date itself. The RPC below still gets the date with its '@'
                            // unchanged.
                            if (Convert.ToDateTime(crv.ReviewingDate.Replace('@',' ')) >= Convert.ToDateTime(prm.ReferralDate))
                            {
                                object[] rpcParams=new object[4];
                                rpcParams[0] = prm.ReferralIEN;
                                rpcParams[1] = crv.ReviewingProvider;
                                rpcParams[2] = crv.ReviewingDate;
                                // Fourth parameter is the fixed status code "R".
                                rpcParams[3] ="R";
                                
                                string result = session.CallRPCStr("BMCRPC^BMC CONSULTATION STATUS UPDATE", rpcParams);
                                // The first two characters of the reply are dropped, and the rest
                                // is split on '^'. For example, a reply "xx1^Saved" becomes ["1",
                                // "Saved"], so "Saved" is shown. A leading "0" shows the second
                                // field as an error.
                                string[] rtnresult = result.Substring(2).Split('^');
                                if (rtnresult[0] == "0")
                                {
                                    string errmsg = string.Empty ;
                                    if (rtnresult[1] != null)
                                        errmsg = rtnresult[1];
                                    MessageBox.Show(errmsg,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error );
                                }                            
                                if (rtnresult[0] == "1")
                                    if(rtnresult[1]!="")
                                        MessageBox.Show(rtnresult[1]);
                                // Reloads after any reply, whether it reports success, an error or
                                // neither.
                                LoadReferrals();                            
                            }
                            else
                                MessageBox.Show("Reviewing date can not be less than Referral date");
                        }
                        else
                            MessageBox.Show("Could not save! Missing reviewing provider information.");

                    }

                }
                // Runs on every path through the handler, whatever result the dialog returns.
                crv.Dispose();
            }
            else {
                MessageBox.Show("Please select referral to review");
            }
        }

        private void chkShowAllUsers_CheckedChanged(object sender, EventArgs e)
        {
            object[] oParams = new object[1];

            // Checked sends "0" and unchecked sends "1".
            oParams[0] = chkShowAllUsers.Checked ? "0" : "1";
            string _providerData = session.CallRPCText("BMCRPC^BMC GET USERS/PROVIDERS", oParams);

            // An empty reply leaves the current provider list as it is. Otherwise
            // ProviderModel.Format parses the reply into the new list.
            if (!string.IsNullOrEmpty(_providerData))
            {
                this.Providers = ProviderModel.Format(_providerData);
            }

        }
    }

    /// <summary>
    /// Mode passed to AddReferralView. Add is used with a chosen template, while Update and
    /// Secondary are used with a null template and a set ReferralID.
    /// </summary>
    public enum AddReferralViewStatus
    {
        AddReferral,            
        UpdateReferral,
        SecondaryReferral
    }

}
