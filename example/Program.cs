using System;
using System.IO;
using System.Windows.Forms;
using LanraTec.Common.Enumerations;
using LanraTec.Common.Services;
using LanraTec.Forms;

namespace SettingsExample
{
    /// <summary>Opens the Settings dialog as the program named by the argument, Desktop or Hl7Utility (Desktop when none).</summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var application = args.Length > 0
                ? (Applications)Enum.Parse(typeof(Applications), args[0], true)
                : Applications.Desktop;
            var settingsFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LanraTec");
            Application.EnableVisualStyles();
            Application.Run(new SettingsForm(new ApplicationServices(application, settingsFolder)));
        }
    }
}
