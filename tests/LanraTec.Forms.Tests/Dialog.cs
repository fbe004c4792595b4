/*
 * Hosts the Settings dialog in a test without Application.Run: Open builds the form on a fresh
 * ApplicationServices over a temporary folder, Click and Until pump messages with
 * Application.DoEvents, and a 20 ms Windows Forms timer finds newly shown modal forms, records
 * their text in Messages and applies the next queued answer, or Cancel when none is left. The
 * timer only ticks while a modal loop or DoEvents runs, so answers must be queued before the click
 * that opens a box. Sql and ResetDatabase work on the test database directly, and Dispose stops
 * the timer and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LanraTec.Common.Enumerations;
using LanraTec.Common.Services;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanraTec.Forms.Tests
{
    /// <summary>
    /// The Settings dialog opened as a program opens it, on a settings folder of its own; each
    /// message box or small dialog it opens is recorded and answered with the next answer given.
    /// </summary>
    sealed class Dialog : IDisposable
    {
        /// <summary>The test database, which test.sh creates.</summary>
        public static readonly string Connection = System.Environment.GetEnvironmentVariable("LANRATEC_TEST_CONNECTION")
            ?? "Server=127.0.0.1;Database=lanratec_test;User ID=lanratec;Password=lanratec";

        /// <summary>
        /// A new folder for each Dialog keeps each test's settings files apart; Services and Open
        /// both use it.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Answers are used first in, first out, one for each modal form as the timer finds it.
        /// </summary>
        readonly Queue<Action<Form>> _answers = new Queue<Action<Form>>();
        /// <summary>
        /// Each modal form is remembered once answered, so a box still closing on the next tick is
        /// neither recorded nor answered twice.
        /// </summary>
        readonly HashSet<Form> _answered = new HashSet<Form>();
        readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 20 };

        public Dialog()
        {
            // As Application.Run does, so that the background worker reports back on this thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            _timer.Tick += AnswerOpenDialogs;
            _timer.Start();
        }

        public SettingsForm Form { get; private set; }

        /// <summary>
        /// Each call makes a new ApplicationServices that loads the files again, so it shows what
        /// was saved, not what the dialog holds in memory.
        /// </summary>
        public ApplicationServices Services(Applications application = Applications.Desktop)
        {
            return new ApplicationServices(application, Folder);
        }

        public void Open(Applications application = Applications.Desktop)
        {
            Form?.Dispose();
            Form = new SettingsForm(Services(application));
            Form.Show();
            // Lets the shown form handle the messages that showing it queued before the test looks
            // at it.
            Application.DoEvents();
        }

        public T Get<T>(string name) where T : Control
        {
            // Single throws when the name matches no control or more than one, so a renamed
            // control fails the test at once.
            return (T)Form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the button as the user does, on its own tab.</summary>
        public void Click(string name, params Action<Form>[] answers)
        {
            foreach (var answer in answers)
                _answers.Enqueue(answer);
            var button = Get<Button>(name);
            // A button on a hidden tab is not Visible, and PerformClick does nothing for a button
            // that cannot be selected, so its tab is selected first.
            if (button.Parent is TabPage page)
                ((TabControl)page.Parent).SelectedTab = page;
            button.PerformClick();
            // Boxes the click opens are answered by the timer inside their own modal loops; this
            // DoEvents then handles what the click left queued.
            Application.DoEvents();
        }

        public static Action<Form> Press(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        public static Action<Form> Enter(string text)
        {
            return form =>
            {
                // The string indexer looks only among direct children, by Name, which is where
                // InputForm adds its text box.
                form.Controls["InputTextBox"].Text = text;
                form.DialogResult = DialogResult.OK;
            };
        }

        public static void Until(Func<bool> condition)
        {
            // At most 1000 tries about 10 ms apart, so roughly ten seconds plus the time events
            // take; the last Assert reports a condition that never came true.
            for (var tries = 0; tries < 1000 && !condition(); tries++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        public static object Sql(string sql)
        {
            using (var connection = new MySqlConnection(Connection))
            {
                connection.Open();
                // ExecuteScalar gives the first column of the first row, or null when there is no
                // row.
                return new MySqlCommand(sql, connection).ExecuteScalar();
            }
        }

        /// <summary>Two practices and two practitioners; no practitioner recorded for the reports.</summary>
        public static void ResetDatabase()
        {
            // All statements go in one command; the two practices have different packages so tests
            // can see how the package changes the dialog.
            Sql("DELETE FROM practices; DELETE FROM practitioners; DELETE FROM report_settings;" +
                "INSERT INTO practices VALUES (1, 'Alpha Clinic', 'BEST PRACTICE'), (2, 'Beta Clinic', 'Medical Director');" +
                "INSERT INTO practitioners VALUES (1, 'Ann Archer'), (2, 'Bob Baker');");
        }

        void AnswerOpenDialogs(object sender, EventArgs e)
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Only modal forms are answered, so the Settings form, shown with Show, is never
                // touched.
                if (!form.Modal || !_answered.Add(form))
                    continue;
                // The private field is read by reflection where the form's type has one; other
                // forms, such as InputForm, have their title recorded instead.
                var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Messages.Add(((string)text?.GetValue(form) ?? form.Text).Trim());
                // With no answer left the box is cancelled, so no test hangs on it; an answer that
                // throws, such as Enter on a message box that has no InputTextBox, is recorded and
                // the form cancelled.
                try
                {
                    (_answers.Count > 0 ? _answers.Dequeue() : Press(DialogResult.Cancel))(form);
                }
                catch (Exception exception)
                {
                    Messages.Add("The answer failed: " + exception.Message);
                    form.DialogResult = DialogResult.Cancel;
                }
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
            Form?.Dispose();
            // Deleting the folder removes the settings files that every ApplicationServices of
            // this test wrote.
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
        }
    }
}
