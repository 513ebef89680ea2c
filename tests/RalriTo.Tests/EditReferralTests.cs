using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MServerStub;
using Xunit;

namespace RalriTo.Tests
{
    public class EditReferralTests
    {
        static void Append(AppendCommentsForm form, string text)
        {
            Ui.Get<WordProcessingTextBox>(form, "textBoxComments").Text = text;
            Ui.Click(form, "buttonOk");
        }

        [Fact]
        public void EditAppendsCommentsAndTheNextEditShowsThemFirst()
        {
            Ui.Run(ui =>
            {
                DateTime appointment = DateTime.Today.AddDays(7).AddHours(10).AddMinutes(30);
                ui.Select("2026-0001");
                ui.Then<AddReferralView>(f =>
                  {
                      Ui.Get<DateTimePicker>(f, "dateTimePickerExpected").Value = appointment;
                      Ui.Click(f, "btnAppendHx");
                      Ui.Click(f, "btnAppendBusiness");
                      Ui.Click(f, "buttonSave");
                  })
                  .Then<AppendCommentsForm>(f => Append(f, "Seen in clinic\nBP 150/95"))
                  .Then<AppendCommentsForm>(f => Append(f, "Copay waived"));
                ui.Toolbar("toolStripButtonEdit");
                Assert.Equal(appointment.ToString("MM/dd/yyyy@HH:mm"), ui.Rows.Single(r => r.Number == "2026-0001").AppointmentDateTime);

                string history = null, comments = null;
                ui.Select("2026-0001");
                ui.Then<AddReferralView>(f =>
                {
                    history = Ui.Get<WordProcessingTextBox>(f, "textBoxMedicalHistory").Text;
                    comments = Ui.Get<WordProcessingTextBox>(f, "txtBoxBusinessComments").Text;
                    Ui.Click(f, "buttonCancel");
                });
                Ui.Call(Ui.Get<ReferralUserControl>(ui.View, "referralUserControl"), "listViewReferrals_DoubleClick");
                Assert.StartsWith("PROVIDER,ALICE\t\t" + DateTime.Today.ToShortDateString() + "\nSeen in clinic\nBP 150/95\n", history);
                Assert.Contains("Blood pressure above goal on two visits", history);
                Assert.StartsWith("PROVIDER,ALICE\t\t" + DateTime.Today.ToShortDateString() + "\nCopay waived\n", comments);
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void OnlyAnOpenReferralWithAnEncounterIsSaved()
        {
            Ui.Run(ui =>
            {
                ui.From(DateTime.Today.AddDays(-30));
                ui.Status("Closed-Completed");
                ui.Select("2026-0003");
                bool canSave = true;
                ui.Then<AddReferralView>(f =>
                {
                    canSave = Ui.Get<Button>(f, "buttonSave").Enabled;
                    Ui.Click(f, "buttonCancel");
                });
                ui.Toolbar("toolStripButtonEdit");
                Assert.False(canSave);

                // Closed at another terminal while it is open here: the refused save keeps the dialog open.
                ui.Status("Active/Approved");
                ui.Select("2026-0006");
                DialogResult afterSave = DialogResult.OK;
                ui.Then<AddReferralView>(f =>
                {
                    MServer.Instance.Call("BMCRPC^BMC REFERRAL STATUS UPDATE", new[] { "6", "C1" });
                    Ui.Click(f, "buttonSave");
                    afterSave = f.DialogResult;
                    Ui.Click(f, "buttonCancel");
                });
                ui.Toolbar("toolStripButtonEdit");
                Assert.Equal(DialogResult.None, afterSave);

                // A host that hands no encounter gets the prompt for one.
                typeof(ReferralView).GetField("encounter", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ui.View, null);
                ui.Toolbar("toolStripButtonAdd");
                ui.Select("2026-0001");
                ui.Toolbar("toolStripButtonEdit");
                Assert.Equal(new[] { "Only an active or approved referral can be changed", "Please select Encounter Information", "Please select Encounter Information" }, ui.Messages);
            });
        }

        [Fact]
        public void SecondaryReferralTakesTheNextSuffixAndKeepsTheComments()
        {
            Ui.Run(ui =>
            {
                ui.From(DateTime.Today.AddDays(-30));
                ui.Select("2026-0002");
                string history = null, comments = null;
                ui.Then<AddReferralView>(f =>
                {
                    history = Ui.Get<WordProcessingTextBox>(f, "textBoxMedicalHistory").Text;
                    comments = Ui.Get<WordProcessingTextBox>(f, "txtBoxBusinessComments").Text;
                    Ui.Get<DateTimePicker>(f, "dateTimePickerReferralDate").Value = DateTime.Today;
                    Ui.Click(f, "buttonSave");
                });
                Ui.Call(ui.View, "toolStripButtonAddSecondary_Click");
                Assert.Equal("", history);
                Assert.Contains("Prior authorization on file", comments);
                PatientReferralModel secondary = ui.Rows.Single(r => r.Number == "2026-0002 - A");
                Assert.Equal("Knee pain", secondary.Purpose);
                Assert.Empty(ui.Messages);
            });
        }
    }
}
