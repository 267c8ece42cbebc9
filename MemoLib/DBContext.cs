/*
 * Entity Framework context exposing the category, config and item tables; the database comes from
 * the connection string passed in, or from EF's default when none is given.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;


namespace MemoLib
{
    public class DBContext : DbContext
    {
        public DBContext() { }

        public DBContext(string nameOrConnectionString)
            : base(nameOrConnectionString)
        {
        }

        public DbSet<MemoCategory> MemoCategory { get; set; }
        public DbSet<MemoConfig> MemoConfig { get; set; }
        public DbSet<MemoItem> MemoItem { get; set; }
    }
}
