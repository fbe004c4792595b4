using System;
using System.Windows.Forms;
using LanraTec.Common.Services;
using LanraTec.Common.Settings;
using MetroFramework;
using MySqlConnector;

namespace LanraTec.Forms
{
    public static class FormUtilities
    {
        /// <summary>
        /// Runs the action for the form; when it throws and showError is set, the error is shown in
        /// a message box owned by the form, on the form's thread, and the form goes on. The
        /// services are the caller's; nothing here needs them.
        /// </summary>
        public static void Execute(Form form, Action action, bool showError, ApplicationServices services)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                if (!showError)
                    throw;
                // A background worker's action fails on the worker's thread.
                form.Invoke((Action)(() => MetroMessageBox.Show(form, "\n" + exception.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error)));
            }
        }

        /// <summary>Lets the user edit the connection string; Cancel leaves it unchanged.</summary>
        public static void EditDatabaseConnection(Form owner, DesktopSettings settings)
        {
            var connection = InputForm.Ask(owner, "Database Connection", "Connection string", settings.Connection);
            if (connection != null)
                settings.Connection = connection;
        }

        /// <summary>
        /// Switches the connection to the BPSPartner login with the password the user gives, keeping
        /// server and database; with confirm, the user is asked first. False when the user
        /// cancelled.
        /// </summary>
        public static bool EnableBestPracticeThirdPartySupport(Form owner, DesktopSettings settings, bool confirm)
        {
            if (confirm && MetroMessageBox.Show(owner, "\nConnect to the database with the BPSPartner login?",
                    "Best Practice", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            var password = InputForm.Ask(owner, "Best Practice 3rd Party Support", "BPSPartner password", "", true);
            if (password == null)
                return false;
            settings.Connection = new MySqlConnectionStringBuilder(settings.Connection)
            {
                UserID = "BPSPartner",
                Password = password
            }.ConnectionString;
            return true;
        }
    }

    public static class ComputerBrowser
    {
        /// <summary>The computer's name the user gives, or an empty string on cancel.</summary>
        public static string GetComputerName(string title)
        {
            return InputForm.Ask(null, title, "Computer name", "") ?? "";
        }
    }
}
