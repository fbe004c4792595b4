/*
 * Runs the SQL the settings screens need: one practice by id, all practitioners by name, and the
 * practitioner recorded for the reports. Each method takes a fresh command from
 * DataAccess.CreateCommand, which reads the current settings and opens the connection, and
 * disposes both the command and its connection before it returns, so no connection outlives a
 * call. Values go in as parameters, never in the SQL text.
 */
using System;
using System.Collections.Generic;
using LanraTec.Common.Settings;
using LanraTec.Data.Core;
using LanraTec.Models;

namespace LanraTec.Data.Data
{
    /// <summary>Practices and practitioners.</summary>
    public class DesktopData : DataAccess
    {
        public DesktopData(Func<DesktopSettings> settings) : base(settings)
        {
        }

        /// <summary>The practice with this id, or null when there is none.</summary>
        public PracticeModel GetPractice(int practiceId)
        {
            // The using on command.Connection is needed because CreateCommand leaves the open
            // connection to the caller; disposing the command alone does not close it.
            using (var command = CreateCommand("SELECT id, name, package FROM practices WHERE id = @id"))
            using (command.Connection)
            {
                command.Parameters.AddWithValue("@id", practiceId);
                // Only the first row is read, and no row gives null rather than an exception.
                using (var reader = command.ExecuteReader())
                    return reader.Read()
                        ? new PracticeModel { Id = reader.GetInt32(0), Name = reader.GetString(1), Package = reader.GetString(2) }
                        : null;
            }
        }

        public List<PractitionerModel> GetPractitioners()
        {
            using (var command = CreateCommand("SELECT id, name FROM practitioners ORDER BY name"))
            using (command.Connection)
            using (var reader = command.ExecuteReader())
            {
                // An empty table gives an empty list, not null.
                var practitioners = new List<PractitionerModel>();
                while (reader.Read())
                    practitioners.Add(new PractitionerModel { Id = reader.GetInt32(0), Name = reader.GetString(1) });
                return practitioners;
            }
        }
    }

    /// <summary>What the reports read from the database.</summary>
    public class ReportsData : DataAccess
    {
        public ReportsData(Func<DesktopSettings> settings) : base(settings)
        {
        }

        /// <summary>Records the practitioner the reports are made for.</summary>
        public void UpdatePractitionerID(int practitionerId)
        {
            // With MySQL's REPLACE, a row that already holds id 1 under a key on id is deleted
            // before the insert, so repeated calls leave one row rather than failing on a
            // duplicate.
            using (var command = CreateCommand("REPLACE INTO report_settings (id, practitioner_id) VALUES (1, @practitionerId)"))
            using (command.Connection)
            {
                command.Parameters.AddWithValue("@practitionerId", practitionerId);
                command.ExecuteNonQuery();
            }
        }
    }
}
