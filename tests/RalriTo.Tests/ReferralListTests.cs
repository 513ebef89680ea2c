using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RalriTo.Tests
{
    public class ReferralListTests
    {
        static string[] Numbers(Ui ui) { return ui.Rows.Select(r => r.Number).ToArray(); }

        [Fact]
        public void HostedViewListsTheSessionUsersReferralsOfToday()
        {
            Ui.Run(ui =>
            {
                ListViewItem row = ui.Grid.Items.Cast<ListViewItem>().Single(i => ((PatientReferralModel)i.Tag).Number == "2026-0001");
                Assert.Equal(new[] { "DOE,JANE", "Hypertension follow-up", "PROVIDER,ALICE", "2026-0001", "ACTIVE", "VALLEY CARDIOLOGY ASSOCIATES" },
                    new[] { 2, 4, 5, 6, 7, 8 }.Select(c => row.SubItems[c].Text));
                Assert.All(ui.Rows, r => Assert.Equal("PROVIDER,ALICE", r.ReferringProvider));
                Assert.DoesNotContain("2026-0002", Numbers(ui));
            });
        }

        [Fact]
        public void FiltersByDatesStatusProviderAndShowAll()
        {
            Ui.Run(ui =>
            {
                ui.From(DateTime.Today.AddDays(-5));
                Assert.Contains("2026-0001", Numbers(ui));
                Assert.Contains("2026-0002", Numbers(ui));
                Assert.DoesNotContain("2026-0004", Numbers(ui));

                DateTimePicker to = Ui.Get<DateTimePicker>(ui.View, "dateTimePickerTo");
                to.Value = DateTime.Today.AddDays(-2);
                Assert.Equal(new[] { "2026-0002" }, Numbers(ui));

                ui.Status("Closed-Completed");
                ui.From(DateTime.Today.AddDays(-30));
                to.Value = DateTime.Today.AddDays(-15);
                Assert.Equal(new[] { "2026-0003" }, Numbers(ui));
                to.Value = DateTime.Today;

                ui.Status("Active");
                ComboBox provider = Ui.Get<ComboBox>(ui.View, "comboBoxProvider");
                provider.SelectedItem = provider.Items.Cast<ProviderModel>().Single(p => p.Name == "PROVIDER,BRUCE");
                Assert.Equal(new[] { "2026-0004" }, Numbers(ui));

                Assert.DoesNotContain("CLERK,CAROL", provider.Items.Cast<ProviderModel>().Select(p => p.Name));
                Ui.Get<CheckBox>(ui.View, "chkShowAllUsers").Checked = true;
                Assert.Contains("CLERK,CAROL", provider.Items.Cast<ProviderModel>().Select(p => p.Name));
            });
        }

        [Fact]
        public void ColumnHeaderSortsByDateAndFlipsOnASecondClick()
        {
            Ui.Run(ui =>
            {
                ui.From(DateTime.Today.AddDays(-5));
                MethodInfo click = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                click.Invoke(ui.Grid, new object[] { new ColumnClickEventArgs(3) });
                Assert.Equal("2026-0002", Numbers(ui).First());
                click.Invoke(ui.Grid, new object[] { new ColumnClickEventArgs(3) });
                Assert.Equal("2026-0002", Numbers(ui).Last());
            });
        }
    }
}
