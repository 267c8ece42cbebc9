/*
 * Small file helpers: copying a file and writing text both create the destination's parent folder
 * first, and reading returns a file's whole text decoded with Encoding.Default. ReadTextFile
 * reports an unopenable or unreadable file with null and a zero-length file with an empty string.
 * WriteTextFile replaces any existing file, and its two-argument form writes with
 * Encoding.Default.
 */
using System.Text;
using System.IO;

namespace EZMemoLib
{
    public class FileOp
    {
        /// <summary>
        /// Creating a missing parent folder first lets File.Copy succeed on a new path. The result
        /// is 0 whenever File.Copy returns; its exceptions reach the caller.
        /// </summary>
        public static int  CopyFile(string sourcePath, string destPath,bool overwrite)
        {
            DirectoryInfo dir = Directory.GetParent(destPath);
            if (!dir.Exists) dir.Create();
            File.Copy(sourcePath,destPath,overwrite);
            return 0;
        }

        public static string ReadTextFile(string sFilePath)
        {

            FileStream artFileStream = null;
            try
            {
                artFileStream = File.OpenRead(sFilePath);
            }
            catch
            {
                return null;
            }
            // The length only tells empty from non-empty here, so a zero-length file never reaches
            // the reader and gives "" rather than null.
            int sLength = (int)artFileStream.Length;
            if (sLength > 0)
            {
                try
                {
                    StreamReader sRead = new StreamReader(artFileStream, Encoding.Default);
                    string RetStr = sRead.ReadToEnd();
                    // Closing the reader also closes artFileStream, so this path needs no separate
                    // close.
                    sRead.Close();
                    return RetStr;
                }
                catch
                {
                    artFileStream.Close();
                    return null;
                }
            }
            else
            {
                artFileStream.Close();
                return "";
            }
        }
        public static bool WriteTextFile(string destPath, string sTxtCont)
        {
            return WriteTextFile(destPath, sTxtCont, Encoding.Default);
        }
        /// <summary>
        /// The StreamWriter is opened with append set to false, so an existing file is truncated.
        /// The finally block closes the writer, which flushes the text, even when Write throws; the
        /// exception still passes to the caller.
        /// </summary>
        public static bool WriteTextFile(string destPath, string sTxtCont, Encoding ContentEncode)
        {
            DirectoryInfo dir = Directory.GetParent(destPath);
            if (!dir.Exists) dir.Create();

            StreamWriter sWriter = null;

            bool ret = false;
            try
            {
                sWriter = new StreamWriter(destPath, false, ContentEncode);
                sWriter.Write(sTxtCont);

                ret = true;
            }
            finally
            {
                if (sWriter != null) { sWriter.Close(); }
            }
            return ret;
        }
    }
}
