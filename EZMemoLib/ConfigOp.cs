/*
 * Builds Entity Framework connection strings for SQLite database files kept in a Data folder
 * beside the executing assembly, and reads and writes named string settings in the MemoConfig
 * table. The two parameterless or single-argument builders each pick a metadata name and a file
 * name and pass them to GetEFConnectionString(metadataName, dbFileName), which fills
 * ConnectionStringFormat. GetEFConnection opens a connection with the system string as a check
 * before returning it. SaveConfig and LoadConfig each create their own EZMemoEntities context and
 * match settings by ConfigName.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SqlClient;

namespace EZMemoLib
{
    public class ConfigOp
    {
        /// <summary>
        /// {0} is the metadata name used for all three model resources (csdl, ssdl, msl), and {1}
        /// is the full path of the SQLite file.
        /// </summary>
        public const string ConnectionStringFormat = "metadata=\"res://*/{0}.csdl|res://*/{0}.ssdl|res://*/{0}.msl\";provider=System.Data.SQLite;provider connection string=\"data source={1}\"";
        private const string SystemMetadataName = "EZMemo";

        private const string BookMetadataName = "MemoBook";
        private const string DBFileFolder = "Data";
        private const string DBFileName = "EZMemo2";
        private const string DBFileExt = ".db3";

        public const string CONFIGNAME_GlobalFlow = "GlobalFlow";



        /// <summary>
        /// 获取某个知识点对应的书的EF连接字符串
        /// </summary>
        public static string GetEFConnectionStringForBook(string bookID)
        {
            // Example: bookID "12" gives metadata MemoBook and file "12.db3", resolved to
            // <assembly folder>\Data\12.db3.
            string metadataName = BookMetadataName;
            string dbFileName = string.Format("{0}{1}", bookID, DBFileExt);
            return GetEFConnectionString(metadataName, dbFileName);
        }

        /// <summary>
        /// 获取当前系统数据库的EF连接字符串
        /// </summary>
        public static string GetEFConnectionString()
        {
            // Resolves to metadata EZMemo and file EZMemo2.db3 in the Data folder.
            string metadataName = SystemMetadataName;
            string dbFileName = string.Format("{0}{1}", DBFileName, DBFileExt);
            return GetEFConnectionString(metadataName, dbFileName);
        }
        /// <summary>
        /// 构造EF连接字符串
        /// </summary>
        public static string GetEFConnectionString(string metadataName,string dbFileName)
        {
            // A null or empty metadata name falls back to the system model. dbFileName gets no
            // such default, and a null value makes Path.Combine throw ArgumentNullException.
            if (string.IsNullOrEmpty(metadataName))
            {
                metadataName = SystemMetadataName;
            }


            // The path is anchored to the assembly's own folder, so it does not depend on the
            // process working directory.
            string dbFileFullPath =
             Path.Combine(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                DBFileFolder,
                dbFileName
            );

            string efConnectionString =
            string.Format(
            ConnectionStringFormat, metadataName,dbFileFullPath);

            return efConnectionString;
            
        }

        public static EntityConnection GetEFConnection()
        {
            #region 原始连接代码，仍做保存，供SQL知识参考
            string providerName = "System.Data.SqlClient";
            string sqlServerName = ".";
            string databaseName = "AdventureWorks";
            SqlConnectionStringBuilder sqlBuilder =
            new SqlConnectionStringBuilder();
            sqlBuilder.DataSource = sqlServerName;
            sqlBuilder.InitialCatalog = databaseName;
            sqlBuilder.IntegratedSecurity = true;
            String providerString = sqlBuilder.ToString();
            EntityConnectionStringBuilder entityBuilder =
            new EntityConnectionStringBuilder();
            entityBuilder.Provider = providerName;
            entityBuilder.ProviderConnectionString = providerString;
            entityBuilder.Metadata =
            @"res://*/AdventureWorksModel.csdl|
                            res://*/AdventureWorksModel.ssdl|
                            res://*/AdventureWorksModel.msl"; 
            #endregion
            string connectionString = entityBuilder.ToString();

            // The connection that is opened and returned uses the system SQLite string from
            // GetEFConnectionString().
            connectionString = GetEFConnectionString();

            // Closed after the test but not disposed: it is returned to the caller.
            EntityConnection conn = new EntityConnection(connectionString);
            // Must explicity call GetMetadataWorkspace to load the metadata
            // into the connection.
            MetadataWorkspace workspace = conn.GetMetadataWorkspace();
            // Opening and then closing proves the database file can be reached. Any failure
            // propagates to the caller as an exception.
            conn.Open();
            Console.WriteLine("Just testing the connection.");
            conn.Close();

            return conn;
        }
        /// <summary>
        /// 保存配置项，存在就更新，不存在就增加
        /// </summary>
        public static int SaveConfig(string name, string value)
        {
            
            MemoConfig mConfig = null;
            EZMemoEntities ctx = new EZMemoEntities();
            // This is an upsert keyed on ConfigName. If duplicate names exist, the first matching
            // row is the one used.
            mConfig = (from c in ctx.MemoConfig where c.ConfigName == name select c).FirstOrDefault();
            if (mConfig == null)
            {
                // ConfigValueType is set only when the row is inserted. Because value is a string,
                // it is recorded as System.String. A null value throws here on the insert path.
                mConfig = new MemoConfig { ConfigName = name, ConfigValue = value, ConfigValueType = value.GetType().ToString() };
                ctx.AddToMemoConfig(mConfig);
            }
            else
            {
                mConfig.ConfigValue = value;
            }
            // Returns the number of rows SaveChanges wrote.
            int result = ctx.SaveChanges();
            return result;
        }

        public static string LoadConfig(string name)
        {
            
            MemoConfig mConfig = null;
            EZMemoEntities ctx = new EZMemoEntities();
            // Returns null when no row has this name, so callers must supply their own default.
            mConfig = (from c in ctx.MemoConfig where c.ConfigName == name select c).FirstOrDefault();
            string result = null;
            if (mConfig != null)
                result = mConfig.ConfigValue;
            return result;
        }
    }
}
