/*
 * Entity Framework context over the SQLite file Bravadex.db, exposing the Scan, LastUser and Misc
 * tables; removing the pluralizing convention keeps table names singular so they match the tables
 * created at startup.
 */
using JallaDex.Common;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace JallaDex.Model
{
    public class BravadexContext :DbContext
    {
        public virtual DbSet<Scan> Scans { get; set; }

        public DbSet<LastUser> LastUsers { get; set; }

        public DbSet<Misc> MiscValues { get; set; }

        public BravadexContext()
            {
                // StaticKeys.DatabasePath is the DB folder without a trailing backslash, so the
                // file name is appended here.
                this.Database.Connection.ConnectionString = @"Data Source=" + StaticKeys.DatabasePath + @"\Bravadex.db; providerName=System.Data.SQLite";
            }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            {
                modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            };
        }
    }
}
