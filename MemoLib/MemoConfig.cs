/*
 * Name/value setting row; MemoBookConfig.SaveConfig and LoadConfig find rows by ConfigName and
 * record the value's runtime type name in ConfigValueType.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;


namespace MemoLib
{
    [Table("MemoConfig")]
    public class MemoConfig
    {
        [Key]
        public Int64 ConfigID { get; set; }
        
        public string ConfigName { get; set; }
        
        public string ConfigValue { get; set; }
        
        public string ConfigValueType { get; set; }
    
    }
}
