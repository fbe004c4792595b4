/*
 * Tests the practice token check in the settings dialog against a test database that is reset
 * before each test. The connection is saved first so that the dialog can reach that database. One
 * test walks through the messages raised for an empty, malformed, unknown and valid token. The
 * other confirms the found practice, saves it together with the practitioner settings, and checks
 * that the next opening shows it again.
 */
using System.Windows.Forms;
using LanraTec.Common.Settings;
using MetroFramework.Controls;
using Xunit;
using static LanraTec.Forms.Tests.Dialog;

namespace LanraTec.Forms.Tests
{
    public class PracticeTokenTests
    {
        // Made as the README shows, for the practices 1 and 99 (which the test database lacks).
        public const string TokenOfPractice1 = "G2PSgxg3Kp1YQKzVV6dMyQ==";
        const string TokenOfPractice99 = "eX7SHliOMaV3Q42mmAOqPA==";

        public PracticeTokenTests()
        {
            // xUnit builds a new instance for every test, so each test starts from a freshly reset
            // database.
            ResetDatabase();
        }

        [Fact]
        public void TheTokenButtonChecksTheToken()
        {
            using (var dialog = new Dialog())
            {
                dialog.Services().SaveSettings(new DesktopSettings { Connection = Connection });
                dialog.Open();
                var token = dialog.Get<MetroTextBox>("PracticeTokenTextBox");

                dialog.Click("PracticeTextBoxButton");
                Assert.Equal(new[] { "Please enter your practice token." }, dialog.Messages);

                token.Text = "not a token";
                dialog.Click("PracticeTextBoxButton");
                Assert.StartsWith("Invalid practice token", dialog.Messages[1]);

                token.Text = TokenOfPractice99;
                // An unknown practice raises two messages at once, taking the count from two to
                // four, and leaves the name box empty.
                dialog.Click("PracticeTextBoxButton");
                Assert.StartsWith("Invalid practice token", dialog.Messages[2]);
                Assert.StartsWith("Practice not found", dialog.Messages[3]);
                Assert.Equal("", dialog.Get<MetroTextBox>("PracticeNameTextBox").Text);

                token.Text = TokenOfPractice1;
                dialog.Click("PracticeTextBoxButton");
                // A valid token adds no message, so the count stays at four.
                Assert.Equal(4, dialog.Messages.Count);
                Assert.Equal("Alpha Clinic", dialog.Get<MetroTextBox>("PracticeNameTextBox").Text);
                Assert.Equal("BEST PRACTICE", dialog.Get<MetroTextBox>("PracticeSoftwareTextbox").Text);
            }
        }

        [Fact]
        public void TheCheckedTokenIsSavedAndShowsThePracticeAtTheNextOpening()
        {
            using (var dialog = new Dialog())
            {
                dialog.Services().SaveSettings(new DesktopSettings { Connection = Connection });
                dialog.Services().SaveSettings(new PractitionerSettings { PractitionerId = 2, PractitionerName = "Bob Baker" });
                dialog.Open();
                dialog.Get<MetroTextBox>("PracticeTokenTextBox").Text = TokenOfPractice1;
                dialog.Click("PracticeTextBoxButton");
                // The confirmation prompt is the first message because checking the valid token
                // raised none; answering No keeps the dialog open and PracticeID at 0.
                dialog.Click("OkButton", Press(DialogResult.No));
                Assert.StartsWith("Are you sure that you want to select \"Alpha Clinic\" as the practice?", dialog.Messages[0]);
                Assert.Equal(DialogResult.None, dialog.Form.DialogResult);
                Assert.Equal(0, dialog.Services().DesktopSettings.PracticeID);

                dialog.Click("OkButton", Press(DialogResult.Yes));
                Assert.Equal(2, dialog.Messages.Count);
                Assert.Equal(1, dialog.Services().DesktopSettings.PracticeID);
                // The practitioner id seeded earlier ends up in the report_settings table, which
                // is read directly with Sql.
                Assert.Equal(2, Sql("SELECT practitioner_id FROM report_settings"));

                dialog.Open();
                Assert.Equal(TokenOfPractice1, dialog.Get<MetroTextBox>("PracticeTokenTextBox").Text);
                Assert.Equal("Alpha Clinic", dialog.Get<MetroTextBox>("PracticeNameTextBox").Text);
                // Reopening fills the token and practice name from what was saved without adding
                // any message.
                Assert.Equal(2, dialog.Messages.Count);
            }
        }
    }
}
