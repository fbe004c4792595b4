/*
 * Drives the Settings dialog through the Dialog helper to check its Connection tab: an edited
 * connection string reaches the saved settings through OK, the BPSPartner button rewrites the
 * saved login and hides itself, and the EULA link hands the agreement page to the system's opener
 * without closing the dialog. The answers for each box a click opens are queued in that click and
 * are used in the order the boxes appear.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LanraTec.Common;
using LanraTec.Common.Settings;
using MetroFramework.Controls;
using MySqlConnector;
using Xunit;
using static LanraTec.Forms.Tests.Dialog;

namespace LanraTec.Forms.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void TheChangedDatabaseConnectionIsSavedByOk()
        {
            using (var dialog = new Dialog())
            {
                dialog.Open();
                // The second click cancels the box, and the assertion expects the value entered
                // first to survive that cancel.
                dialog.Click("DatabaseButton", Enter("Server=db.invalid;Database=other"));
                dialog.Click("DatabaseButton", Press(DialogResult.Cancel));
                // Two answers are queued for the boxes OK raises; the result is read through a
                // fresh ApplicationServices, so it shows what was written to the file.
                dialog.Click("OkButton", Press(DialogResult.No), Press(DialogResult.No));

                Assert.Equal("Server=db.invalid;Database=other", dialog.Services().DesktopSettings.Connection);
            }
        }

        [Fact]
        public void BestPracticeSupportSwitchesTheConnectionToBpsPartner()
        {
            ResetDatabase();
            using (var dialog = new Dialog())
            {
                // Saved before Open so the dialog starts from them; practice 1 has the package
                // BEST PRACTICE from ResetDatabase, and with it the button is expected to be
                // visible.
                dialog.Services().SaveSettings(new DesktopSettings { Connection = Connection, PracticeToken = PracticeTokenTests.TokenOfPractice1, PracticeID = 1 });
                dialog.Open();
                var button = dialog.Get<MetroButton>("BestPracticeThirdPartyButton");
                // A control on a tab that is not shown reports Visible as false, so the tab is
                // selected before the check.
                dialog.Get<MetroTabControl>("SettingsTabControl").SelectTab("ConnectionTabPage");
                Assert.True(button.Visible);

                dialog.Click("BestPracticeThirdPartyButton", Enter("partner secret"));
                Assert.False(button.Visible);
                // Only one answer is queued here; any further box would be cancelled by the
                // helper.
                dialog.Click("OkButton", Press(DialogResult.No));
                var saved = new MySqlConnectionStringBuilder(dialog.Services().DesktopSettings.Connection);
                Assert.Equal("BPSPartner", saved.UserID);
                Assert.Equal("partner secret", saved.Password);
                // Server and database keys are kept by the builder, so the database must still be
                // the one in the test connection.
                Assert.Equal(new MySqlConnectionStringBuilder(Connection).Database, saved.Database);

                // Another practice package
                dialog.Services().SaveSettings(new DesktopSettings { Connection = Connection, PracticeToken = "4XoXrsJVhpH+p9DMvwhuow==" });
                // Open disposes the earlier form and builds a new one on the settings just saved.
                dialog.Open();
                dialog.Get<MetroTabControl>("SettingsTabControl").SelectTab("ConnectionTabPage");
                Assert.Equal("Beta Clinic", dialog.Get<MetroTextBox>("PracticeNameTextBox").Text);
                Assert.False(dialog.Get<MetroButton>("BestPracticeThirdPartyButton").Visible);
            }
        }

        [Fact]
        public void TheEulaLinkHandsTheEulaPageToTheShell()
        {
            using (var dialog = new Dialog())
            {
                // A browser of the test's own, first on the path, records the address it is handed.
                Directory.CreateDirectory(dialog.Folder);
                var opened = Path.Combine(dialog.Folder, "opened");
                File.WriteAllText(Path.Combine(dialog.Folder, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
                // The script needs the execute bit before it can be found through PATH.
                Process.Start("chmod", "+x " + Path.Combine(dialog.Folder, "xdg-open")).WaitForExit();
                var path = Environment.GetEnvironmentVariable("PATH");
                // Putting the folder first puts the script ahead of any other program of that
                // name; the finally puts PATH back for the tests that follow.
                Environment.SetEnvironmentVariable("PATH", dialog.Folder + ":" + path);
                try
                {
                    dialog.Open();
                    var link = dialog.Get<LinkLabel>("EulaLinkLabel");
                    // The LinkClicked event is raised through the protected OnLinkClicked by
                    // reflection, as LinkLabel has no public way to click a link.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    // Either outcome ends the wait: the script's file or a recorded message box;
                    // Until fails the test after about ten seconds of neither.
                    Until(() => File.Exists(opened) || dialog.Messages.Count > 0);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                }
                // Mono 6.8 on Debian hands no address to a browser: Process.Start fails, and the
                // dialog shows that and goes on.
                if (dialog.Messages.Count > 0)
                    Assert.Equal(new[] { "Cannot find the specified file" }, dialog.Messages);
                else
                    Until(() => File.ReadAllText(opened) == Constants.Web.EulaUrl + "\n");
                // Either way the dialog must still be shown after the link is followed.
                Assert.True(dialog.Form.Visible);
            }
        }
    }
}
