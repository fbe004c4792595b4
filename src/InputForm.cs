/*
 * Shows a fixed-size modal prompt for one line of text: Ask builds the form with the title, prompt
 * and starting text, shows it over the owner, reads the box only after an OK close and disposes
 * the form on the way out. Enter and Escape reach OK and Cancel through AcceptButton and
 * CancelButton, and the password flag masks the typed characters.
 */
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace LanraTec.Forms
{
    /// <summary>A small dialog that asks for one line of text.</summary>
    sealed class InputForm : MetroForm
    {
        /// <summary>
        /// Other code finds the box through Controls["InputTextBox"], so this Name must stay as it
        /// is.
        /// </summary>
        readonly MetroTextBox InputTextBox = new MetroTextBox { Name = "InputTextBox", Location = new Point(20, 85), Size = new Size(360, 25) };

        InputForm(string title, string prompt, string text, bool password)
        {
            var okButton = new MetroButton { Text = "&OK", DialogResult = DialogResult.OK, Location = new Point(174, 125), Size = new Size(100, 25) };
            var cancelButton = new MetroButton { Text = "&Cancel", DialogResult = DialogResult.Cancel, Location = new Point(280, 125), Size = new Size(100, 25) };
            Controls.Add(new MetroLabel { Text = prompt, Location = new Point(20, 60), AutoSize = true });
            Controls.Add(InputTextBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            InputTextBox.Text = text;
            InputTextBox.UseSystemPasswordChar = password;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(400, 170);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InputForm";
            Resizable = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
        }

        /// <summary>The text the user entered, or null when the user cancelled.</summary>
        public static string Ask(IWin32Window owner, string title, string prompt, string text, bool password = false)
        {
            using (var form = new InputForm(title, prompt, text, password))
                return form.ShowDialog(owner) == DialogResult.OK ? form.InputTextBox.Text : null;
        }
    }
}
