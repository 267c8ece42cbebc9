/*
 * Entity Framework model with one context whose only set holds categories, stored in table
 * MemoCategory and keyed by CategoryID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace EZMemoLib
{
    public class DBContext : DbContext
    {
        public DbSet<MCategory> MemoCategories { get; set; }
        public DBContext() : base() { }
        /// <summary>
        /// Accepts either a connection string name or a full connection string, as the base
        /// DbContext does.
        /// </summary>
        public DBContext(string nameOrConnectionString) : base(nameOrConnectionString) { }
    }

    [Table("MemoCategory")]
    public class MCategory
    {
        [Key]
        public int CategoryID { get; set; }
        public string CategoryName { get; set; }
    }

}
