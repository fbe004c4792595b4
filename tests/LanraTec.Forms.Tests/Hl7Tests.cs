/*
 * Drives the settings dialog opened for the HL7 utility, answering its prompts with Press and
 * reading the shown messages from Messages. One test shows that OK is refused until an import
 * folder is chosen. The other picks a folder through Choose, which walks the folder browser's
 * tree, and checks that the choice is saved and survives later OK presses from both kinds of
 * opening.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanraTec.Common.Enumerations;
using LanraTec.Common.Settings;
using MetroFramework.Controls;
using Xunit;
using static LanraTec.Forms.Tests.Dialog;

namespace LanraTec.Forms.Tests
{
    public class Hl7Tests
    {
        /// <summary>Chooses the folder in the folder browser, opening the tree down to it.</summary>
        static void Choose(Form browser, string folder)
        {
            // Single throws unless the browser holds exactly one TreeView, so a changed layout
            // fails the test at once; the walk starts at the first root node.
            var tree = browser.Controls.OfType<TreeView>().Single();
            var node = tree.Nodes[0];
            while ((string)node.Tag != folder)
            {
                node.Expand();
                // Each child's Tag is trimmed and given one trailing slash before the prefix test,
                // so for the folder C:/x/hl7 the child C:/x/ matches while C:/x/hl70 does not;
                // First throws when no child matches.
                node = node.Nodes.Cast<TreeNode>().First(child => (folder + "/").StartsWith(((string)child.Tag).TrimEnd('/') + "/"));
            }
            tree.SelectedNode = node;
            browser.DialogResult = DialogResult.OK;
        }

        [Fact]
        public void OkInTheHl7UtilityNeedsTheImportFolder()
        {
            using (var dialog = new Dialog())
            {
                dialog.Open(Applications.Hl7Utility);
                dialog.Click("OkButton", Press(DialogResult.No));

                // The refusal is the second message shown, after the prompt answered with No.
                Assert.Equal("The HL7 Import Folder must be selected before using this software.", dialog.Messages[1]);
                Assert.Equal(DialogResult.None, dialog.Form.DialogResult);
                // The folder is still absent, so the refused OK wrote nothing under it.
                Assert.False(Directory.Exists(dialog.Folder));
            }
        }

        [Fact]
        public void TheChosenImportFolderIsSavedAndKept()
        {
            using (var dialog = new Dialog())
            {
                var chosen = Directory.CreateDirectory(Path.Combine(dialog.Folder, "hl7")).FullName;
                dialog.Services().SaveSettings(new DesktopSettings { HL7ImportFolder = dialog.Folder });
                dialog.Open(Applications.Hl7Utility);
                Assert.Equal(dialog.Folder, dialog.Get<MetroTextBox>("HL7ImportFolderTextBox").Text);

                dialog.Click("SelectHL7FolderButton", browser => Choose(browser, chosen));
                Assert.True(dialog.Get<MetroTextBox>("HL7ImportFolderTextBox").Visible);
                dialog.Click("OkButton", Press(DialogResult.No));
                Assert.Equal(DialogResult.OK, dialog.Form.DialogResult);
                Assert.Equal(chosen, dialog.Services().DesktopSettings.HL7ImportFolder);

                dialog.Open(Applications.Hl7Utility);
                dialog.Click("OkButton", Press(DialogResult.No));
                dialog.Open();
                // A plain opening raises two prompts; the saved import folder must still be the
                // chosen one afterwards.
                dialog.Click("OkButton", Press(DialogResult.No), Press(DialogResult.No));
                Assert.Equal(chosen, dialog.Services().DesktopSettings.HL7ImportFolder);
            }
        }
    }
}
