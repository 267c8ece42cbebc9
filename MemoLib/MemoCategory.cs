/*
 * Entity for the MemoCategory table, keyed by a 64-bit CategoryID; DBContext exposes it, but
 * MemoBook never queries it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;


namespace MemoLib
{
    [Table("MemoCategory")]
    public class MemoCategory
    {
        [Key]
        public Int64 CategoryID { get; set; }
        
        public string CategoryName { get; set; }
    
    }
}
