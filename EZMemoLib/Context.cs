/*
 * Holds process-wide state for the signed-in user and a flow override, builds media file paths
 * under a Data folder, and manages login records and a database connectivity check. Each login
 * method creates a fresh EZMemoEntities context and looks up a row by name or ID. CreateLogin
 * stores passwords through BuildSaltedHash. VerifyLogin accepts both that salted "salt:hash" form
 * and the older unsalted hex form produced by BuildHash. IsDBConnected depends on both a named
 * connection string and ConfigOp.GetEFConnection.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Data.Entity.Core.EntityClient;

namespace EZMemoLib
{
    public class Context
    {
        public static string DefaultFlow = "QP=AS";
        public static string FileFolderRoot = string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, "Data");
        /// <summary>
        /// Static, so one value is shared by every caller in the process. Nothing in this class
        /// assigns it.
        /// </summary>
        private static MemoLogin _Login;
        public static MemoLogin Login
        {
            get { return _Login; }
            set { _Login = value; }
        }

        private static string _ForceFlow;
        public static string ForceFlow
        {
            get { return _ForceFlow; }
            set { _ForceFlow = value; }
        }

        public static string FileFolderBook(long bookID)
        {
            // Example: bookID 7 gives "<FileFolderRoot>\7".
            string folder = string.Format("{0}\\{1}", FileFolderRoot, bookID);
            return folder;
        }

        public static string FilePathLesson(long bookID, string lessonNumber)
        {
            // Example: bookID 7 and lessonNumber "03" give "<FileFolderRoot>\7\03.mp3".
            string file = string.Format("{0}\\{1}.mp3", FileFolderBook(bookID), lessonNumber);
            return file;
        }

        public static List<MemoLogin> GetLoginList()
        {
            EZMemoEntities db = new EZMemoEntities(); 
            // Only rows with Status 1 are listed, which is the status CreateLogin assigns.
            List<MemoLogin> loginList = db.MemoLogin.Where(c => c.Status == 1).ToList();
            return loginList;
        }

        public static string CreateLogin(string loginName, string password)
        {
            // The password is hashed exactly as given and is not trimmed, whereas the login name
            // is trimmed.
            string hashPassword = BuildSaltedHash(password, null);
            loginName = loginName.Trim();

            int cn = 0;
            EZMemoEntities db = new EZMemoEntities();   
            MemoLogin login = db.MemoLogin.Where(c => c.LoginName == loginName).FirstOrDefault();
            // If the trimmed name already exists, nothing is saved, cn stays 0, and the method
            // returns null.
            if (login == null)
            {
                login = new MemoLogin
                {
                    LoginID = Guid.NewGuid().ToString(),
                    LoginName = loginName.Trim(),
                    LoginPassword = hashPassword,
                    Number = 1,
                    Status = 1,
                    RegisterDate = DateTime.Now,
                    RememberMe=0,
                 };
                db.AddToMemoLogin(login);
                cn = db.SaveChanges();
            }

            // Returns the new LoginID only when SaveChanges reported a written row.
            if (cn > 0)
                return login.LoginID;
            else
                return null;
        }

        public static string RemoveLogin(string loginID)
        {
            int cn = 0;
            EZMemoEntities db = new EZMemoEntities();
            MemoLogin login = db.MemoLogin.Where(c => c.LoginID == loginID).FirstOrDefault();
            if (login != null)
            {
                db.MemoLogin.DeleteObject(login);
                cn = db.SaveChanges();
            }

            // Returns the removed login's ID, or null when no login has that ID.
            if (cn > 0)
                return login.LoginID;
            else
                return null;
        }

        public static string RememberMe(string loginName, int rememberValue)
        {
            int cn = 0;
            EZMemoEntities db = new EZMemoEntities();
            MemoLogin login = db.MemoLogin.Where(c => c.LoginName == loginName).FirstOrDefault();
            if (login != null)
            {
                login.RememberMe = rememberValue;
                cn = db.SaveChanges();
            }

            // Returns the login's ID once the flag is saved, or null when the name is not found or
            // nothing was written.
            if (cn > 0)
                return login.LoginID;
            else
                return null;
        }

        public static bool VerifyLogin(string loginName, string password)
        {
            bool result = false;

            EZMemoEntities db = new EZMemoEntities();
            MemoLogin login = db.MemoLogin.Where(c => c.LoginName == loginName).FirstOrDefault();
            if (login != null)
            {
                // Salted values hold exactly one ':' and split into salt and hash. Legacy hex
                // values contain no ':' and fall to BuildHash.
                string[] stored = login.LoginPassword.Split(':');
                // The stored salt is reused so that the same password reproduces the same
                // "salt:hash" string, which is then compared as a whole.
                string hashPassword = stored.Length == 2 ? BuildSaltedHash(password, Convert.FromBase64String(stored[0])) : BuildHash(password);
                if (hashPassword == login.LoginPassword)
                    result = true;
            }

            return result;
        }

        /// <summary>
        /// The PBKDF2 iteration count. Changing it stops every existing salted hash from verifying.
        /// </summary>
        private const int HashIterations = 10000;

        /// <summary>
        /// Salted PBKDF2 hash, stored as "salt:hash" in Base64; a null salt makes a new random one.
        /// </summary>
        private static string BuildSaltedHash(string source, byte[] salt)
        {
            if (salt == null)
            {
                // 16 random bytes from a cryptographic RNG. Each new login gets its own salt, so
                // equal passwords store different values.
                salt = new byte[16];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                    rng.GetBytes(salt);
            }
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(source, salt, HashIterations, HashAlgorithmName.SHA256))
                return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(kdf.GetBytes(32));
        }

        /// <summary>
        /// The unsalted SHA-1 form of logins saved before BuildSaltedHash; VerifyLogin still reads it.
        /// </summary>
        private static string BuildHash(string source)
        {
            string result = "";
            SHA1 shaObj = SHA1.Create();
            byte[] bs = Encoding.UTF8.GetBytes(source);
            byte[] data = shaObj.ComputeHash(bs);
            for (int i = 0; i < data.Length; i++)
            {
                // Each byte is written in uppercase hex without zero padding, so byte 0x0A adds
                // "A" and 0xFF adds "FF". Stored legacy values only match this exact form.
                result += data[i].ToString("X");
            }
            return result;
        }

        public static bool IsDBConnected()
        {
            bool result = false;

            // This context uses the named EZMemoEntities connection string rather than the SQLite
            // string from ConfigOp.
            EntityConnection entityConn = new EntityConnection("name=EZMemoEntities");
            // GetEFConnection throws if its own open test fails. That call sits outside the try,
            // so such an exception escapes this method instead of returning false.
            EntityConnection efConn = ConfigOp.GetEFConnection();
            EZMemoEntities db = new EZMemoEntities(entityConn);
            try
            {
                db.Connection.Open();
                // Reading MemoConfig proves that the schema is queryable, not just that the
                // connection opens.
                List<MemoConfig> testConfigList = db.MemoConfig.ToList();
                db.Connection.Close();
                result = true;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                db.Dispose();
                entityConn.Dispose();
                efConn.Dispose();
            }

            return result;
        }

        public static void DBDisconnect()
        {
            try
            {
                EZMemoEntities db = new EZMemoEntities();
                // Only a newly created context's connection is closed here.
                if (db.Connection != null)
                {
                    db.Connection.Close();
                }

            }
            catch (Exception ex)
            {
            }
        }
    }
}
