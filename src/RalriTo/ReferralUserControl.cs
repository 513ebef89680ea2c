/*
 * Displays referral search results in a list view and lets the host react to clicks or change a
 * referral's status. LoadReferrals sends the search parameters through the session, parses the
 * reply into PatientReferralModel objects and adds one row per referral, with each row's Tag
 * holding its model. SelectedReferral reads that Tag back for the click events and the
 * context-menu actions. The session stored by LoadReferrals is reused by the status update, and
 * column clicks re-sort the rows through one shared sorter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CIA_CSS;
using System.Runtime.InteropServices;

namespace RalriTo
{
    public partial class ReferralUserControl : UserControl
    {
        /// <summary>
        /// This field is set by LoadReferrals and reused for the status update. If it is still null
        /// at that point, a new server session replaces it. Dispose releases it.
        /// </summary>
        public ICSS_Session sessionContext;
        List<PatientReferralModel> patientReferral;
        /// <summary>
        /// One sorter is attached in the constructor and reconfigured on every column click, so its
        /// column and type settings carry over from one click to the next.
        /// </summary>
        ListViewItemSorter customSorter = new ListViewItemSorter();
        public ReferralUserControl()
        {
            InitializeComponent();
            patientReferral = new List<PatientReferralModel>();
            listViewReferrals.ListViewItemSorter = customSorter;
        }

        /// <summary>
        /// Hides a column only by setting its width to zero. The column and its data stay in place,
        /// so sub-item positions do not change.
        /// </summary>
        public void HideColumn(int columnid)
        {
            listViewReferrals.Columns[columnid].Width=0;
        }

        public void LoadReferrals(ICSS_Session session, ReferralRemoteProdureParams @params)
        {
            // Rows are cleared before the call, so an empty reply leaves the view empty instead of
            // showing the previous results.
            this.listViewReferrals.Items.Clear();
            sessionContext = session;
            string referrals = session.CallRPCStr("BMCRPC^BMC SEARCH REFERRAL", @params.Params);

            if (!string.IsNullOrEmpty(referrals))
                PatientReferral = PatientReferralModel.Format(referrals);
        }
        public IList<PatientReferralModel> PatientReferral
        {
            set
            {
                // Callers must pass a List<PatientReferralModel>, because the cast gives null for
                // any other IList. This setter does not clear existing rows, so setting it
                // directly appends to them.
                patientReferral = value as List<PatientReferralModel>;
                // i is the 1-based running number shown in the "Sr. #" column.
                int i = 0;
                foreach (PatientReferralModel referral in patientReferral)
                {
                    i++;
                    ListViewItem Item = new ListViewItem();
                    Item.Text = referral.ChartNumber;
                    Item.Tag = referral;
                    // Sub-items are inserted in ascending DisplayIndex order, around the chart
                    // number held in sub-item 0. Example: after this first insert at index 0,
                    // SubItems are ["1", chart number], so the chart number moves to column 1 and
                    // the patient name then goes in at index 2.
                    InsertSubItem(Item, columnHeaderSelection.DisplayIndex, i.ToString());
                    InsertSubItem(Item, columnHeaderPatientName.DisplayIndex, referral.PatientName);
                    InsertSubItem(Item, columnHeaderReferralDate.DisplayIndex, referral.ReferralDate);
                    InsertSubItem(Item, columnHeaderPurpose.DisplayIndex, referral.Purpose);
                    InsertSubItem(Item, columnHeaderReferringProvider.DisplayIndex, referral.ReferringProvider);
                    InsertSubItem(Item, columnHeaderReferralNumber.DisplayIndex, referral.Number);
                    InsertSubItem(Item, columnHeaderChsStatus.DisplayIndex, referral.ChsStatus);
                    InsertSubItem(Item, columnHeaderFacilityReferredTo.DisplayIndex, referral.FacilityReferredTo);
                    InsertSubItem(Item, columnHeaderAppointmentDateTime.DisplayIndex, referral.AppointmentDateTime);
                    InsertSubItem(Item, columnConsultStatus.DisplayIndex,referral.ConsultStatus);
                    InsertSubItem(Item, columnHeaderPrintedBy.DisplayIndex, referral.PrintBy);
                    InsertSubItem(Item, columnHeaderPrintDate.DisplayIndex, referral.PrintDate);
                    InsertSubItem(Item, columnHeaderDocType.DisplayIndex, referral.DocType);

                    listViewReferrals.Items.Add(Item);
                }
            }
        }



        /// <summary>
        /// Insert shifts any sub-item already at or after the given index one place to the right.
        /// </summary>
        void InsertSubItem(ListViewItem listItem, int index, string text)
        {
            ListViewItem.ListViewSubItem NewSubItem = new ListViewItem.ListViewSubItem();
            NewSubItem.Text = text;
            listItem.SubItems.Insert(index, NewSubItem);
        }


        /// <summary>
        /// Returns the model stored in the Tag of the first selected row, or null when no row is
        /// selected.
        /// </summary>
        public PatientReferralModel SelectedReferral()
        {
            if (listViewReferrals.SelectedItems.Count > 0)
            {
                return (PatientReferralModel)listViewReferrals.SelectedItems[0].Tag;
            }
            else
                return null;
        }

        void listViewReferrals_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // e.Column is a column index, and it is compared with DisplayIndex values, which agree
            // only while the columns keep their designer order. The two date columns sort as
            // dates, the chart number sorts as a number, and everything else sorts as text.
            customSorter.SortColumn = e.Column;
            if (columnHeaderReferralDate.DisplayIndex == e.Column || 
                columnHeaderAppointmentDateTime.DisplayIndex == e.Column)
            {
                customSorter.TypeToSort = ListViewItemSorter.SortType.DateTime;
            }
            else if (e.Column == columnHeaderChartNumber.DisplayIndex)
            {
                customSorter.TypeToSort = ListViewItemSorter.SortType.Number;
            }
            else
            {
                customSorter.TypeToSort = ListViewItemSorter.SortType.Text;
            }

            listViewReferrals.Sort();
        }

        public event EventHandler ReferralDoubleClicked;
        public event EventHandler ReferralSingleClicked;
        void listViewReferrals_DoubleClick(object sender, EventArgs e)
        {
            // Both click events fire only when a handler is attached and a row is selected, so
            // handlers can call SelectedReferral without checking for null.
            if (ReferralDoubleClicked != null && SelectedReferral()!=null)
                ReferralDoubleClicked(this, EventArgs.Empty);
        }

        void listViewReferrals_Click(object sender, EventArgs e)
        {
            if (ReferralSingleClicked != null && SelectedReferral() != null)
                ReferralSingleClicked(this, EventArgs.Empty);
        }

        void listViewReferrals_Enter(object sender, EventArgs e)
        {
            
        }

        private void listViewReferrals_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void activeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only shows a message; nothing is sent to the server for this status.
            if(SelectedReferral() !=null)
            {
                MessageBox.Show("Referral Number: " + this.SelectedReferral().ReferralNumber 
                                  + " has been marked Active");
            }
        }

        private void closedCompletedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(SelectedReferral() != null)
            {
                // The arguments, in order, are the referral's ReferralIEN and the code "C1".
                System.Object[] oParam = { SelectedReferral().ReferralIEN,"C1"};

                // Opens a new server session when LoadReferrals has not stored one yet.
                if (sessionContext == null) sessionContext = new CSS_ServerClass().Session;
                string sResult = sessionContext.CallRPCStr("BMCRPC^BMC REFERRAL STATUS UPDATE", oParam);

                // After the first two characters the reply is flag^message; "0" is a refusal.
                string[] outcome = sResult.Substring(2).Split('^');
                // Example: the reply "xx0^Not allowed" splits into ["0", "Not allowed"] and shows
                // the error box, while any other flag reports success. A reply shorter than two
                // characters makes Substring throw, and a "0" flag with no '^' after it makes
                // outcome[1] throw.
                if (outcome[0] == "0")
                    MessageBox.Show(outcome[1], "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("Referral Number: " + this.SelectedReferral().ReferralNumber 
                                   + " has been marked CLOSED-COMPLETED");
            }
            
        }

        /// <summary>
        /// FinalReleaseComObject drops the runtime's reference count on the session wrapper to
        /// zero. After that, any holder in the process that uses the same object gets an exception.
        /// </summary>
        protected void Dispose()
        {
            if (sessionContext != null)
            {
                Marshal.FinalReleaseComObject(sessionContext);
            }
        }








    }
}
