using System;
using LanraTec.Common.Settings;
using MySqlConnector;

namespace LanraTec.Data.Core
{
    /// <summary>
    /// Base of the data classes: each command opens its own connection to the database that the
    /// current settings name, with their command timeout.
    /// </summary>
    public abstract class DataAccess
    {
        readonly Func<DesktopSettings> _settings;

        protected DataAccess(Func<DesktopSettings> settings)
        {
            _settings = settings;
        }

        /// <summary>A command on an open connection; disposing the connection is the caller's.</summary>
        protected MySqlCommand CreateCommand(string sql)
        {
            var settings = _settings();
            var connection = new MySqlConnection(settings.Connection);
            connection.Open();
            return new MySqlCommand(sql, connection) { CommandTimeout = settings.CommandTimeout };
        }
    }
}
