/*
 * Checks what AppTest's constructor sets up through InitializeStatics: the database and report
 * folders under the test's temporary home, and the SQLite schema. The test reads table names from
 * sqlite_master, and a select naming the two upgraded Scan columns throws if either column is
 * missing.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using JallaDex.Common;
using Xunit;

namespace JallaDex.Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public void StartCreatesFoldersAndSchema()
        {
            Assert.True(Directory.Exists(StaticKeys.DatabasePath));
            Assert.True(Directory.Exists(StaticKeys.ReportPath));
            // The path starts under Home only because the static constructor pointed XDG_DATA_HOME
            // there before InitializeStatics ran.
            Assert.StartsWith(Home, StaticKeys.DatabasePath);
            var tables = new List<string>();
            // This is the connection string the constructor copied from InitializeStatics into
            // StaticKeys.
            using (var connection = new SQLiteConnection(StaticKeys.DbConnectionString))
            {
                connection.Open();
                using (var reader = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type = 'table'", connection).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        tables.Add(reader.GetString(0));
                    }
                }
                // The two columns added by the upgrade steps are there.
                new SQLiteCommand("SELECT JobStatusId, JobStatusName FROM Scan", connection).ExecuteReader().Close();
            }
            Assert.Contains("LastUser", tables);
            Assert.Contains("Scan", tables);
            Assert.Contains("Misc", tables);
        }
    }
}
