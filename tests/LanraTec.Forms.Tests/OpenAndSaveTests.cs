/*
 * Checks that the settings dialog loads saved desktop and practitioner settings into its controls,
 * and that the HL7 utility opening hides the practitioner tab and offers fewer environments. It
 * also checks that OK saves edits while Close discards them, that a Yes answer keeps the dialog
 * open with nothing saved, and that the connection radio buttons switch which controls are
 * enabled. Each test seeds settings through Services().SaveSettings before Open and reads results
 * back through a new Services() call after the dialog closes.
 */
using System.Linq;
using System.Windows.Forms;
using LanraTec.Common.Enumerations;
using LanraTec.Common.Settings;
using LanraTec.Models.Enumerations;
using MetroFramework.Controls;
using Xunit;
using static LanraTec.Forms.Tests.Dialog;

namespace LanraTec.Forms.Tests
{
    public class OpenAndSaveTests
    {
        [Fact]
        public void OpeningShowsTheSavedSettings()
        {
            using (var dialog = new Dialog())
            {
                var services = dialog.Services();
                // Only some fields are set, so the rest keep their defaults; the assertions below
                // rely on that, for example for the database radio button and the pop-to-front
                // box.
                services.SaveSettings(new DesktopSettings { CommandTimeout = 42, Environment = CodeEnvironment.Development });
                services.SaveSettings(new PractitionerSettings { AlertPlaySound = true, Telemetry = true });
                dialog.Open();

                Assert.Equal(42, dialog.Get<NumericUpDown>("TimeoutNumericUpDown").Value);
                var environment = dialog.Get<MetroComboBox>("EnvironmentComboBox");
                Assert.Equal("Development", environment.Text);
                // Development is listed for the plain opening, while the HL7 utility opening shows
                // only two items.
                Assert.Equal(new object[] { "Production", "Testing", "Development" }, environment.Items.Cast<object>());
                Assert.True(dialog.Get<MetroRadioButton>("ConnectDatabaseRadioButton").Checked);
                Assert.True(dialog.Get<MetroCheckBox>("AlertsPlaySoundCheckBox").Checked);
                Assert.False(dialog.Get<MetroCheckBox>("AlertsPopToFrontCheckBox").Checked);
                Assert.True(dialog.Get<MetroCheckBox>("TelemetryCheckBox").Checked);
                Assert.Contains(dialog.Get<MetroTabControl>("SettingsTabControl").TabPages.Cast<TabPage>(),
                    page => page.Name == "PractitionerTabPage");
                Assert.Empty(dialog.Messages);
            }
        }

        [Fact]
        public void TheHl7UtilityHasNoPractitionerTabAndListsNoDevelopment()
        {
            using (var dialog = new Dialog())
            {
                dialog.Open(Applications.Hl7Utility);

                // With nothing saved, the environment shows Production.
                Assert.Equal("Production", dialog.Get<MetroComboBox>("EnvironmentComboBox").Text);
                Assert.Equal(2, dialog.Get<MetroComboBox>("EnvironmentComboBox").Items.Count);
                Assert.DoesNotContain(dialog.Get<MetroTabControl>("SettingsTabControl").TabPages.Cast<TabPage>(),
                    page => page.Name == "PractitionerTabPage");
            }
        }

        [Fact]
        public void OkSavesTheEditsAndCancelDiscardsThem()
        {
            using (var dialog = new Dialog())
            {
                dialog.Open();
                dialog.Get<NumericUpDown>("TimeoutNumericUpDown").Value = 60;
                dialog.Get<MetroComboBox>("EnvironmentComboBox").Text = "Testing";
                dialog.Get<MetroCheckBox>("AlertsPopToFrontCheckBox").Checked = true;
                // OK raises two prompts here, each answered No; the dialog then closes with OK and
                // saves, and the count check below confirms that no third message appeared.
                dialog.Click("OkButton", Press(DialogResult.No), Press(DialogResult.No));

                Assert.Equal(2, dialog.Messages.Count);
                Assert.Equal(DialogResult.OK, dialog.Form.DialogResult);
                // A new Services() call reads back the saved settings.
                var saved = dialog.Services();
                Assert.Equal(60, saved.DesktopSettings.CommandTimeout);
                Assert.Equal(CodeEnvironment.Testing, saved.DesktopSettings.Environment);
                Assert.True(saved.PractitionerSettings.AlertPopToFront);

                dialog.Open();
                dialog.Get<NumericUpDown>("TimeoutNumericUpDown").Value = 90;
                dialog.Get<MetroCheckBox>("AlertsPopToFrontCheckBox").Checked = false;
                // Close raises no prompt; the edits to 90 and the unchecked pop-to-front box must
                // be dropped, leaving 60 and true from the first save.
                dialog.Click("CloseButton");

                Assert.Equal(DialogResult.Cancel, dialog.Form.DialogResult);
                saved = dialog.Services();
                Assert.Equal(60, saved.DesktopSettings.CommandTimeout);
                Assert.True(saved.PractitionerSettings.AlertPopToFront);
            }
        }

        [Fact]
        public void AnsweringYesToThePracticePromptKeepsTheDialogOpenUnsaved()
        {
            using (var dialog = new Dialog())
            {
                dialog.Open();
                // Answering Yes to the only prompt leaves DialogResult at None and writes nothing,
                // as the absent folder shows.
                dialog.Click("OkButton", Press(DialogResult.Yes));

                Assert.Single(dialog.Messages);
                Assert.Equal(DialogResult.None, dialog.Form.DialogResult);
                Assert.False(System.IO.Directory.Exists(dialog.Folder));
            }
        }

        [Fact]
        public void TheConnectionMethodEnablesItsControls()
        {
            using (var dialog = new Dialog())
            {
                // With UseApiService saved as true, the API controls open enabled and the database
                // button opens disabled.
                dialog.Services().SaveSettings(new DesktopSettings { UseApiService = true });
                dialog.Open();
                Assert.True(dialog.Get<MetroTextBox>("ApiServerTextBox").Enabled);
                Assert.False(dialog.Get<MetroButton>("DatabaseButton").Enabled);

                // Checking the database option changes which controls are enabled straight away,
                // without reopening the dialog.
                dialog.Get<MetroRadioButton>("ConnectDatabaseRadioButton").Checked = true;
                Assert.False(dialog.Get<MetroTextBox>("ApiServerTextBox").Enabled);
                Assert.False(dialog.Get<NumericUpDown>("ApiNumericUpDown").Enabled);
                Assert.True(dialog.Get<MetroButton>("DatabaseButton").Enabled);
            }
        }
    }
}
