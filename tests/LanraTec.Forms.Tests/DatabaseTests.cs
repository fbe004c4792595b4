/*
 * Checks the Settings dialog against a test database reset before every test: the practitioner
 * drop-down first holds only the saved practitioner or a placeholder and loads the full list in
 * the background once it drops down, a confirmed choice is saved and written to report_settings,
 * and a connection that fails shows its error in a message box while the dialog stays open. Each
 * expectation is read from the combo box, the saved settings or the recorded messages after a
 * step.
 */
using System.Linq;
using System.Windows.Forms;
using LanraTec.Common.Settings;
using LanraTec.Models;
using MetroFramework.Controls;
using Xunit;
using static LanraTec.Forms.Tests.Dialog;

namespace LanraTec.Forms.Tests
{
    public class DatabaseTests
    {
        public DatabaseTests()
        {
            // xUnit makes a new instance for each test, so every test starts from the same two
            // practices and two practitioners.
            ResetDatabase();
        }

        static string[] Names(MetroComboBox combo)
        {
            // Items are cast to PractitionerModel, so the placeholder entries are expected to be
            // practitioner objects too.
            return combo.Items.Cast<PractitionerModel>().Select(practitioner => practitioner.Name).ToArray();
        }

        [Fact]
        public void TheFirstDropDownListsThePractitionersAndSelectsTheSavedOne()
        {
            using (var dialog = new Dialog())
            {
                var services = dialog.Services();
                services.SaveSettings(new DesktopSettings { Connection = Connection });
                services.SaveSettings(new PractitionerSettings { PractitionerId = 2, PractitionerName = "Bob Baker" });
                dialog.Open();
                var combo = dialog.Get<MetroComboBox>("PractitionerComboBox");
                // Before the drop-down opens only the saved practitioner is expected, taken from
                // the saved settings.
                Assert.Equal(new[] { "Bob Baker" }, Names(combo));

                combo.DroppedDown = true;
                // The count is polled because the items arrive after the background work reports
                // back through the message loop.
                Until(() => combo.Items.Count == 2);
                Assert.Equal(new[] { "Ann Archer", "Bob Baker" }, Names(combo));
                // The saved id 2 is expected to stay selected once the full list replaces the
                // single entry.
                Assert.Equal(2, ((PractitionerModel)combo.SelectedItem).Id);

                // Default settings hold id 0 and an empty name, which the dialog is expected to
                // show as the No Practitioners Available entry.
                services.SaveSettings(new PractitionerSettings());
                dialog.Open();
                combo = dialog.Get<MetroComboBox>("PractitionerComboBox");
                Assert.Equal(new[] { "No Practitioners Available" }, Names(combo));
                combo.DroppedDown = true;
                Until(() => combo.Items.Count == 3);
                // With nothing saved, the loaded list is expected to start with a Select
                // Practitioners entry, giving three items for two rows.
                Assert.Equal(new[] { "Select Practitioners", "Ann Archer", "Bob Baker" }, Names(combo));

                // With the table empty, the load is expected to keep the saved entry rather than
                // clear it, and to show no error.
                Sql("DELETE FROM practitioners");
                services.SaveSettings(new PractitionerSettings { PractitionerId = 2, PractitionerName = "Bob Baker" });
                dialog.Open();
                combo = dialog.Get<MetroComboBox>("PractitionerComboBox");
                combo.DroppedDown = true;
                // The wait cursor is checked at once, before any events run; the hand cursor then
                // marks the end of the load.
                Assert.Equal(Cursors.WaitCursor, combo.Cursor);
                Until(() => combo.Cursor == Cursors.Hand);
                Assert.Equal(new[] { "Bob Baker" }, Names(combo));
                Assert.Equal(2, ((PractitionerModel)combo.SelectedItem).Id);
                Assert.Empty(dialog.Messages);
            }
        }

        [Fact]
        public void AConfirmedPractitionerIsSavedAndRecordedForTheReports()
        {
            using (var dialog = new Dialog())
            {
                dialog.Services().SaveSettings(new DesktopSettings { Connection = Connection });
                dialog.Open();
                var combo = dialog.Get<MetroComboBox>("PractitionerComboBox");
                combo.DroppedDown = true;
                Until(() => combo.Items.Count == 3);
                // Index 1 is Ann Archer, since index 0 holds the Select Practitioners entry.
                combo.SelectedIndex = 1;
                // The first box OK raises is answered No, and the second, the confirmation whose
                // text lands in Messages[1], Yes.
                dialog.Click("OkButton", Press(DialogResult.No), Press(DialogResult.Yes));

                Assert.StartsWith("Are you sure that you want to select \"Ann Archer\"", dialog.Messages[1]);
                Assert.Equal(DialogResult.OK, dialog.Form.DialogResult);
                Assert.Equal(1, dialog.Services().PractitionerSettings.PractitionerId);
                Assert.Equal("Ann Archer", dialog.Services().PractitionerSettings.PractitionerName);
                Assert.Equal(1, Sql("SELECT practitioner_id FROM report_settings"));
            }
        }

        [Fact]
        public void AnUnreachableDatabaseShowsItsErrorAndTheDialogGoesOn()
        {
            using (var dialog = new Dialog())
            {
                // Port 1 on the local machine is expected to refuse the connection, so every
                // database step fails.
                dialog.Services().SaveSettings(new DesktopSettings
                {
                    Connection = "Server=127.0.0.1;Port=1;Database=none",
                    PracticeToken = PracticeTokenTests.TokenOfPractice1
                });
                dialog.Open();
                // The first error is expected during Open itself, before any click.
                Assert.Contains("Unable to connect", dialog.Messages[0]);
                // The DatabaseButton is expected to stay usable after the failure.
                Assert.True(dialog.Get<MetroButton>("DatabaseButton").Enabled);
                dialog.Click("PracticeTextBoxButton");
                Assert.Contains("Unable to connect", dialog.Messages[1]);

                var combo = dialog.Get<MetroComboBox>("PractitionerComboBox");
                combo.DroppedDown = true;
                // The wait covers both the third error box and the hand cursor that ends the
                // failed load.
                Until(() => dialog.Messages.Count == 3 && combo.Cursor == Cursors.Hand);

                Assert.Contains("Unable to connect", dialog.Messages[2]);
                Assert.Equal(new[] { "No Practitioners Available" }, Names(combo));
                Assert.True(dialog.Form.Visible);
            }
        }
    }
}
