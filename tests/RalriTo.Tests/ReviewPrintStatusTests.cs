using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalriTo.Tests
{
    public class ReviewPrintStatusTests
    {
        [Fact]
        public void ReviewIsRecordedAndShownButRefusedBeforeTheReferralDate()
        {
            Ui.Run(ui =>
            {
                ui.From(DateTime.Today.AddDays(-5));
                ui.Select("2026-0001");
                ui.Then<ConsultReportReview>(f => Ui.Click(f, "buttonOk"));
                ui.Toolbar("toolStripButtonConsult");
                PatientReferralModel reviewed = ui.Rows.Single(r => r.Number == "2026-0001");
                Assert.Equal(new[] { "R", "PROVIDER,ALICE" }, new[] { reviewed.ConsultStatus, reviewed.ConsultBy });
                Assert.StartsWith(DateTime.Today.ToString("MM/dd/yyyy@"), reviewed.ConsultDate);

                ui.Select("2026-0002");
                ui.Then<ConsultReportReview>(f =>
                {
                    Ui.Get<DateTimePicker>(f, "dateTimePickerReviewDate").Value = DateTime.Today.AddDays(-4);
                    Ui.Click(f, "buttonOk");
                });
                ui.Toolbar("toolStripButtonConsult");
                Assert.Equal(new[] { "Clinical consultation recorded", "Reviewing date can not be less than Referral date" }, ui.Messages);
                Assert.Equal("", ui.Rows.Single(r => r.Number == "2026-0002").ConsultStatus);
            });
        }

        [Fact]
        public void PrintShowsTheReferralInTheReportWindow()
        {
            Ui.Run(ui =>
            {
                string report = null;
                ui.Select("2026-0001");
                ui.Then(f =>
                {
                    report = f.Controls["report"].Text;
                    f.Close();
                });
                ui.Toolbar("toolStripButtonPrintReferral");
                Assert.Contains("REFERRAL 2026-0001", report);
                Assert.Contains("PATIENT: DOE,JANE", report);
            });
        }

        [Fact]
        public void ContextMenuClosesTheReferral()
        {
            Ui.Run(ui =>
            {
                ui.From(DateTime.Today.AddDays(-12));
                ui.Select("2026-0005");
                ui.Grid.ContextMenuStrip.Items["closedCompletedToolStripMenuItem"].PerformClick();
                Assert.Equal("Referral Number: 2026-0005 has been marked CLOSED-COMPLETED", ui.Messages[0]);
                ui.Status("Closed-Completed");
                Assert.Contains("2026-0005", ui.Rows.Select(r => r.Number));
                ui.Select("2026-0005");
                ui.Grid.ContextMenuStrip.Items["closedCompletedToolStripMenuItem"].PerformClick();
                Assert.Equal("Only an active or approved referral can be changed", ui.Messages[1]);
            });
        }
    }
}
