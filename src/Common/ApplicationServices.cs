/*
 * Builds the services one program shares: the constructor reads DesktopSettings and
 * PractitionerSettings from XML files in the settings folder, and the lazily made DesktopData and
 * ReportsData call back into the DesktopSettings property on each use, so they see whatever
 * SaveSettings stored last. SaveSettings writes the file first and then keeps a clone, so later
 * edits to the caller's object reach neither the file nor the shared copy until that object is
 * saved again.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using LanraTec.Common.Enumerations;
using LanraTec.Common.Settings;
using LanraTec.Data.Data;

namespace LanraTec.Common.Services
{
    /// <summary>
    /// What one LanraTec program shares with its screens: which program it is, its settings, kept as
    /// files in one folder, and the data classes, which use the settings saved last.
    /// </summary>
    public class ApplicationServices
    {
        readonly string _settingsFolder;

        public ApplicationServices(Applications application, string settingsFolder)
        {
            Application = application;
            _settingsFolder = settingsFolder;
            // A missing file gives the type's defaults, such as an empty Connection and a
            // CommandTimeout of 300; a file that does not deserialize throws out of the
            // constructor.
            DesktopSettings = Load<DesktopSettings>();
            PractitionerSettings = Load<PractitionerSettings>();
            Desktop = new Lazy<DesktopData>(() => new DesktopData(() => DesktopSettings));
            Reports = new Lazy<ReportsData>(() => new ReportsData(() => DesktopSettings));
        }

        public Applications Application { get; }
        public DesktopSettings DesktopSettings { get; private set; }
        public PractitionerSettings PractitionerSettings { get; private set; }
        public Lazy<DesktopData> Desktop { get; }
        public Lazy<ReportsData> Reports { get; }

        public void SaveSettings(DesktopSettings settings)
        {
            Save(settings);
            // The file is written before the property changes, so a write that throws leaves the
            // property as it was.
            DesktopSettings = (DesktopSettings)settings.Clone();
        }

        public void SaveSettings(PractitionerSettings settings)
        {
            Save(settings);
            PractitionerSettings = (PractitionerSettings)settings.Clone();
        }

        string PathOf<T>()
        {
            // The file name is the type's short name, so the two types give DesktopSettings.xml
            // and PractitionerSettings.xml in the same folder.
            return Path.Combine(_settingsFolder, typeof(T).Name + ".xml");
        }

        T Load<T>() where T : new()
        {
            if (!File.Exists(PathOf<T>()))
                return new T();
            using (var stream = File.OpenRead(PathOf<T>()))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }

        void Save<T>(T settings)
        {
            // The folder is made on the first save; File.Create then overwrites any earlier file
            // of that type.
            Directory.CreateDirectory(_settingsFolder);
            using (var stream = File.Create(PathOf<T>()))
                new XmlSerializer(typeof(T)).Serialize(stream, settings);
        }
    }
}
