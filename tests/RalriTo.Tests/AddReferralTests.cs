using System.Linq;
using System.Windows.Forms;
using MServerStub;
using Xunit;

namespace RalriTo.Tests
{
    public class AddReferralTests
    {
        static void PickTemplate(ReferralTemplateListForm form, string name)
        {
            ListBox templates = Ui.Get<ListBox>(form, "listBoxReferralTemplates");
            templates.SelectedItem = templates.Items.Cast<ReferralTemplate>().SingleOrDefault(t => t.Name == name);
            Ui.Click(form, "buttonOk");
        }

        [Fact]
        public void AddsAReferralFromATemplateWithTheDialogsAndListsIt()
        {
            Ui.Run(ui =>
            {
                int before = ui.Rows.Count;
                ui.Then<ReferralTemplateListForm>(f => PickTemplate(f, "CARDIOLOGY CONSULT"))
                  .Then<AddReferralView>(f =>
                  {
                      Ui.Click(f, "buttonChs");
                      ComboBox indication = Ui.Get<ComboBox>(f, "comboBoxClinicalIndicaton");
                      indication.SelectedItem = indication.Items.Cast<ClinicalIndicationModel>().Single(c => c.ICDDesc == "Other");
                      Ui.Get<WordProcessingTextBox>(f, "textBoxMedicalHistory").Text = "Wheezing at night\nWorse in winter";
                      Ui.Click(f, "buttonSave");
                  })
                  .Then<ReferredToSearchForm>(f =>
                  {
                      Ui.Get<TextBox>(f, "textBoxSearch").Text = "imaging";
                      Ui.Click(f, "buttonSearch");
                      Ui.Get<ListBox>(f, "listBoxMatches").SelectedIndex = 0;
                      Ui.Click(f, "buttonOk");
                  })
                  .Then(f =>
                  {
                      f.Controls["search"].Text = "asthma";
                      ((ListBox)f.Controls["concepts"]).SelectedIndex = 0;
                      ((Button)f.AcceptButton).PerformClick();
                  });
                ui.Toolbar("toolStripButtonAdd");

                Assert.Empty(ui.Messages);
                Assert.Equal(before + 1, ui.Rows.Count);
                PatientReferralModel added = ui.Rows.Single(r => r.Purpose == "Asthma");
                Assert.Equal("MOUNTAIN IMAGING CENTER", added.FacilityReferredTo);
                Assert.Equal("DOE,JANE", added.PatientName);
                string[] sections = MServer.Instance.Call("BMCRPC^BMC GET REFERRAL", new[] { added.ReferralIEN }).Split(new[] { "~`" }, System.StringSplitOptions.None);
                Assert.Equal("195967001", sections[0].Split('^')[45]);
                Assert.EndsWith("^Wheezing at night~Worse in winter", sections[1]);
            });
        }

        [Fact]
        public void CancelOrARequiredFieldLeftEmptyAddsNothing()
        {
            Ui.Run(ui =>
            {
                int before = ui.Rows.Count;
                ui.Then<ReferralTemplateListForm>(f => Ui.Click(f, "buttonCancel"));
                ui.Toolbar("toolStripButtonAdd");

                ui.Then<ReferralTemplateListForm>(f => PickTemplate(f, null))
                  .Then<AddReferralView>(f =>
                  {
                      Ui.Click(f, "buttonSave");
                      Application.DoEvents();
                      Ui.Click(f, "buttonCancel");
                  });
                ui.Toolbar("toolStripButtonAdd");

                Assert.Equal(2, ui.Dialogs.Count(d => d is ReferralTemplateListForm));
                Assert.Contains("Visit Type is required", Assert.Single(ui.Messages));
                Assert.Equal(before, ui.Rows.Count);
            });
        }
    
        [Fact]
        public void HealthSummaryIsAppendedToTheMedicalHistory()
        {
            Ui.Run(ui =>
            {
                string history = null;
                ui.Then<ReferralTemplateListForm>(f => PickTemplate(f, null))
                  .Then<AddReferralView>(f =>
                  {
                      Ui.Call(f, "buttonAppendMedHistory_Click");
                      history = Ui.Get<WordProcessingTextBox>(f, "textBoxMedicalHistory").Text;
                      Ui.Click(f, "buttonCancel");
                  })
                  .Then<AppendMedHistoryForm>(f =>
                  {
                      Ui.Get<WordProcessingTextBox>(f, "textBoxMedicalHistory").Text = "Current medicines:";
                      ListBox types = Ui.Get<ListBox>(f, "listBoxHealthSummery");
                      types.SelectedItem = types.Items.Cast<HealthSummeryType>().Single(t => t.Name == "MEDICATIONS");
                      Ui.Click(f, "buttonOk");
                  });
                ui.Toolbar("toolStripButtonAdd");
                Assert.Contains("Current medicines:\nMEDICATIONS: lisinopril 10 mg daily; metformin 500 mg twice daily.", history);
            });
        }
    }
}
