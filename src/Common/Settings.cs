/*
 * Holds the two groups of settings that ApplicationServices keeps as XML: the shared practice,
 * connection and environment values, and the practitioner and alert options. The property
 * initializers are the defaults a load without a file returns. Clone gives the member-wise copy
 * that SaveSettings keeps, which is a full copy here because every member is a value type or an
 * immutable string.
 */
using System;
using LanraTec.Models;
using LanraTec.Models.Enumerations;

namespace LanraTec.Common.Settings
{
    /// <summary>The settings every LanraTec program shares: practice, connection and environment.</summary>
    public class DesktopSettings : ICloneable
    {
        public string PracticeToken { get; set; } = "";
        public int PracticeID { get; set; }
        public string PracticeName { get; set; } = "";
        public string PracticePackage { get; set; } = "";
        /// <summary>The database connection string.</summary>
        public string Connection { get; set; } = "";
        public bool UseApiService { get; set; }
        /// <summary>Seconds each database command may take, 1 to 3600.</summary>
        public int CommandTimeout { get; set; } = 300;
        public CodeEnvironment Environment { get; set; } = CodeEnvironment.Production;
        public string HL7ImportFolder { get; set; } = "";

        public void UpdatePractice(PracticeModel practice)
        {
            // Only id, name and package change; PracticeToken stays as it was.
            PracticeID = practice.Id;
            // A null name or package becomes an empty string, matching the defaults, so callers
            // need no null check.
            PracticeName = practice.Name ?? "";
            PracticePackage = practice.Package ?? "";
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>The settings of the practitioner who uses the Desktop application.</summary>
    public class PractitionerSettings : ICloneable
    {
        public int PractitionerId { get; set; }
        public string PractitionerName { get; set; } = "";
        public bool AlertPlaySound { get; set; }
        public bool AlertPopToFront { get; set; }
        public bool Telemetry { get; set; }

        public void UpdatePractitioner(int practitionerId, string practitionerName)
        {
            PractitionerId = practitionerId;
            // A null name is stored as an empty string, like the default.
            PractitionerName = practitionerName ?? "";
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
