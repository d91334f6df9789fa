/*
 * Starts the desktop application by preparing local storage before any window opens, then gating
 * the main window behind a login dialog. InitializeStatics, in its constructor, ensures the
 * Bravadex folders under the user's local application data exist and applies the SQLite schema
 * statements. Main copies the resulting paths and connection string into StaticKeys, which
 * BravadexContext reads later. Home runs only when the login dialog returns OK.
 */
using JallaDex.Common;
using JallaDex.Forms;
using System;
using System.Windows.Forms;
using JallaDex.StaticInit;

namespace JallaDex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.  
        /// </summary>
        [STAThread]
        static void Main()
        {

            // Both calls must come before any form is created; SetCompatibleTextRenderingDefault
            // throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Constructing this creates the data and report folders and runs the schema
            // statements, so the statics below must be set before any BravadexContext is used.
            var initstatics = new InitializeStatics();
            StaticKeys.ReportPath = initstatics.ReportPath;
            StaticKeys.DbConnectionString = initstatics.ConnectionString;
            // This is the DB folder, not the database file; BravadexContext appends Bravadex.db
            // itself.
            StaticKeys.DatabasePath = initstatics.DbPath; 

            LoginForm frmLogin = new LoginForm();
            if (frmLogin.ShowDialog() == DialogResult.OK)
            {
                // Application.Run blocks until Home closes, so Main ends when the main window
                // does.
                Application.Run(new Home { WindowsMenu = frmLogin.WindowsMenu });
            }
            else
            {
                // Reached for any dialog result other than OK, such as Cancel or closing the login
                // window.
                Application.Exit();
            }

        }
    }

    namespace StaticInit
    {
        /// <summary>
        /// Prepares local folders and the SQLite schema under LocalApplicationData\Bravadex on
        /// every start.
        /// </summary>
        public class InitializeStatics
        {
            /// <summary>
            /// Backing fields are assigned only in the constructor and exposed through get-only
            /// properties.
            /// </summary>
            string _dbPath;
            string _connectionString;
            string _reportPath;
            public string DbPath
            {
                get { return _dbPath; }
            }
            public string ConnectionString
            {
                get { return _connectionString; }
            }
            public string ReportPath
            {
                get { return _reportPath; }
            }

            public InitializeStatics()
            {
                // The database path must be computed first because the connection string, and the
                // schema statements run while building it, depend on it.
                _dbPath = GetSQLiteDBPath();
                _connectionString = GetSQLiteConnectionString(_dbPath);
                _reportPath = GetReportPath();
            }

            private string GetSQLiteDBPath()
            {
                // Yields <LocalApplicationData>\Bravadex, and the returned value is
                // <LocalApplicationData>\Bravadex\DB.
                string path = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Bravadex";
                string pathToDb = path + @"\DB";

                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                if (!System.IO.Directory.Exists(pathToDb))
                {
                    System.IO.Directory.CreateDirectory(pathToDb);
                }

                return pathToDb;


            }

            string GetSQLiteConnectionString(string DbPath)
            {
                // A separate connection string from the one BravadexContext builds, though both
                // point at the same Bravadex.db file.
                string strSqlliteConnection = @"Data Source=" + DbPath + @"\Bravadex.db; Version = 3; New = True; Compress = True;";
                // IF NOT EXISTS lets these CREATE statements run on every start without changing
                // existing tables.
                DatabaseUpgrade("CREATE TABLE IF NOT EXISTS LastUser(Id INTEGER NOT NULL, UName Varchar(100), UPass Varchar(100), Company INTEGER, ShowNext INTEGER, PRIMARY KEY(Id AUTOINCREMENT)); ", strSqlliteConnection);
                DatabaseUpgrade("CREATE TABLE IF NOT EXISTS Scan(Id INTEGER NOT NULL, DocTypeId INTEGER, Reference Varchar(50), ImagePath Varchar(500), Status INTEGER, FileId Varchar(100), DocumentDate DateTime, ScanInDate DateTime,ScanSource INTEGER, PRIMARY KEY(Id AUTOINCREMENT));", strSqlliteConnection);
                DatabaseUpgrade("CREATE TABLE IF NOT EXISTS Misc(Id INTEGER NOT NULL, TypeId INTEGER NOT NULL, Detail Varchar(1000),PRIMARY KEY(Id AUTOINCREMENT));", strSqlliteConnection);
                // The Scan CREATE statement lacks these two columns, so they come only from these
                // ALTERs; on every start after the first the column already exists, the ALTER
                // throws, and DatabaseUpgrade's catch lets startup continue.
                DatabaseUpgrade("ALTER TABLE Scan ADD COLUMN JobStatusId INTEGER; ", strSqlliteConnection);
                DatabaseUpgrade("ALTER TABLE Scan ADD COLUMN JobStatusName Varchar(50); ", strSqlliteConnection);
                return strSqlliteConnection;
            }
            private string GetReportPath()
            {
                // Same folder pattern as GetSQLiteDBPath, giving
                // <LocalApplicationData>\Bravadex\Reports.
                string path = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Bravadex";
                string pathToReport = path + @"\Reports";

                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                if (!System.IO.Directory.Exists(pathToReport))
                {
                    System.IO.Directory.CreateDirectory(pathToReport);
                }

                return pathToReport;

            }
            /// <summary>
            /// Opens a fresh connection for each statement and runs it as a non-query; returns "."
            /// whether it succeeded or threw, and callers ignore the result.
            /// </summary>
            private string DatabaseUpgrade(string Sqlstr, string ConnectionString)
            {
                string functionReturnValue = "";
                try
                {
                    using (var sqlite3connection = new System.Data.SQLite.SQLiteConnection())
                    {
                        sqlite3connection.ConnectionString = ConnectionString;
                        sqlite3connection.Open();
                        using (System.Data.SQLite.SQLiteCommand SQLiteCommand = new System.Data.SQLite.SQLiteCommand(sqlite3connection))
                        {
                            SQLiteCommand.CommandText = Sqlstr;
                            SQLiteCommand.ExecuteNonQuery();
                        }
                        sqlite3connection.Close();

                    }
                    functionReturnValue = ".";
                }
                catch (Exception)
                {
                    functionReturnValue = ".";
                }
                return functionReturnValue;

            }
        }
    }

}
