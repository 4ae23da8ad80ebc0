/*
 * Helpers for a WinForms client: they build an empty two-column table for combo boxes, read server
 * version numbers into shared static fields, download and unpack update packages, and write a
 * batch script that swaps in the new files and restarts the program. They also read key/value
 * update info files, read and write settings in Selvatec.ini, and load images from disk. getVer
 * fills the ver fields for other code to read. A typical update downloads a zip, unpacks it into
 * the update folder, then writes update.bat to install it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Net;
using ICSharpCode.SharpZipLib.Zip;

using JalveRen;

namespace Selvatec
{
    public class AppUnit
    {
        /// <summary>
        /// The ver fields keep their previous values (initially empty) until getVer reads a row,
        /// and are overwritten only when a row is found.
        /// </summary>
        public static string ver1 = "";
        public static string ver2 = "";
        public static string ver3 = "";
        public static string ver4 = "";
        public static string ver5 = "";
        public static string ver6 = "";
        public static string ver7 = "";
        public static string ver8 = "";

        /// <summary>
        /// Returns nonzero on success; SetConfigValue turns a zero into false.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern Int64 WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        public static extern Int32 GetPrivateProfileString(String section, String key, String def, StringBuilder retVal, Int32 size, String filePath);

        /// <summary> 创建Combox的临时 DataTable </summary>
        public static DataTable CreateComboxDb()
        {
            // The table has no rows; callers add CBVALUE/CBNAME pairs and bind it to a combo box.
            DataTable tTable = new DataTable();
            DataColumn tCol = new DataColumn();
            tCol.ColumnName = "CBVALUE";
            tCol.DataType = Type.GetType("System.String");
            tTable.Columns.Add(tCol);
            tCol = new DataColumn();
            tCol.ColumnName = "CBNAME";
            tCol.DataType = Type.GetType("System.String");
            tTable.Columns.Add(tCol);
            return tTable;
        }

        /// <summary>生成升级文件 </summary>
        public static void CreateUpdateFile(string updateFilePath)
        {
            //updateFilePath 是升级文件存放目录
            string appDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            // The script expects the new files to already be in the update subfolder; nothing here
            // fills it or runs the script.
            string UpdateDir = updateFilePath + @"\update";
            string softname = System.IO.Path.GetFileName(Application.ExecutablePath);
            if (!System.IO.Directory.Exists(updateFilePath))
            {
                System.IO.Directory.CreateDirectory(updateFilePath);
            }
            // Order matters: the running program is killed first so its files are not locked, then
            // the update folder is copied over the program folder, deleted, and the program
            // restarted.
            StringBuilder bat = new StringBuilder();
            // 强制关闭程序
            bat.AppendLine("taskkill /f /im " + softname);
            //复制文件
            bat.AppendLine("xcopy \"" + UpdateDir + "\\*\" \"" + appDir + "\\\" /s/e/y");
            //删除源文件
            bat.AppendLine("rmdir /s/q \"" + UpdateDir + "\\\"");
            //启动可执行程序
            bat.AppendLine("\"" + Application.ExecutablePath + "\" ");
            bat.AppendLine("exit"); 
            // FileMode.Create overwrites any existing update.bat; GB2312 lets cmd read non-ASCII
            // paths.
            Stream stream = new FileStream(updateFilePath + "\\update.bat", FileMode.Create);
            StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding("GB2312"));
            writer.WriteLine(bat.ToString());
            writer.Flush();
            writer.Close();
            stream.Close();
        }

        /// <summary>获取服务器最新版本 </summary>
        public static void getVer()
        {
            RemotesqlHelper sqlHelper = new RemotesqlHelper();
            DBTableModel dBTableModel = null;
            try
            {
                string strSqlSelect = "select * from zx_hd_ver ";
                // Any query failure is printed and treated like an empty result.
                dBTableModel = sqlHelper.doSelect(strSqlSelect, 0, 1);
            }
            catch (Exception ex)
            {
                dBTableModel = null;
                Console.WriteLine(ex.Message);
            }
            // Only the first row is read; if it is missing, the ver fields are left unchanged.
            if (dBTableModel != null && dBTableModel.getRowCount() > 0)
            {
                ver1 = dBTableModel.getItemValue(0, "ver1");
                ver2 = dBTableModel.getItemValue(0, "ver2");
                ver3 = dBTableModel.getItemValue(0, "ver3");
                ver4 = dBTableModel.getItemValue(0, "ver4");
                ver5 = dBTableModel.getItemValue(0, "ver5");
                ver6 = dBTableModel.getItemValue(0, "ver6");
                ver7 = dBTableModel.getItemValue(0, "ver7");
                ver8 = dBTableModel.getItemValue(0, "ver8");
            }
        }

        /// <summary>下载文件到本地 </summary>
        public static string HttpDownloadFile(string url, string path)
        {
            // 设置参数
            HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
            //发送请求并获取相应回应数据
            using HttpWebResponse response = request.GetResponse() as HttpWebResponse;
            using Stream responseStream = response.GetResponseStream();
            //创建本地文件写入流
            using Stream stream = new FileStream(path, FileMode.Create);
            // The body is copied in 1 KB chunks until Read returns 0. Network or file errors are
            // not caught and reach the caller, and an existing file at path is overwritten.
            byte[] bArr = new byte[1024];
            int size = responseStream.Read(bArr, 0, bArr.Length);
            while (size > 0)
            {
                stream.Write(bArr, 0, size);
                size = responseStream.Read(bArr, 0, bArr.Length);
            }
            stream.Close();
            responseStream.Close();
            return path;
        }

        /// <summary>压缩文件解压的方法 </summary>
        public static bool UnZip(string zipFileName,string targetPath)
        {
            bool result = false;
            ZipInputStream zipStream = null;
            try
            {
                // Returns true only if every entry is extracted; any exception is printed and
                // gives false, and files already written stay on disk.
                zipStream = new ZipInputStream(File.OpenRead(zipFileName));
                ZipEntry entry;
                string tmpEntry;
                while ((entry = zipStream.GetNextEntry()) != null)
                {
                    tmpEntry = entry.Name;
                    // The base directory is the parent of targetPath, so targetPath should end
                    // with a separator. For example, "C:\app\" gives base "C:\app".
                    string directorName = Path.GetDirectoryName(targetPath);
                    string fileName =Path.GetFileName(tmpEntry);
                    if (!Directory.Exists(directorName))
                    {
                        Directory.CreateDirectory(directorName);
                    }
                    // Entries with an empty file name are folders; they are skipped, and only a
                    // non-directory entry of that kind is an error.
                    if (fileName != String.Empty)
                    {
                        // For example, entry "lib\a.dll" resolves to "C:\app\lib\a.dll", which
                        // passes the check. An entry containing ".." that resolves outside
                        // "C:\app\" is rejected, and extraction stops.
                        string fullPath = Path.GetFullPath(targetPath + tmpEntry);
                        string baseDir = Path.GetFullPath(directorName).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                        if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new Exception("压缩包文件路径无效！");
                        }
                        // Creates any subfolders named in the entry before the file is written.
                        Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
                        using FileStream streamWriter = File.Create(fullPath);
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            // Read returns 0 at the end of the current entry, not the end of the
                            // archive.
                            size = zipStream.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        streamWriter.Close();
                    }
                    else if (!entry.IsDirectory)
                    {
                        throw new Exception("压缩包文件不存在！");
                    }
                }
                result = true;
            }
            catch (Exception e)
            {
                result=false;
                Console.WriteLine(e.Message);
            }
            finally
            {
                if (zipStream != null)
                {
                    zipStream.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Reads a GBK text file of "key:value" lines into a ParamCommand. A missing file gives an
        /// empty result, and a read error returns whatever was parsed before it.
        /// </summary>
        public static ParamCommand getUpdateInfo(string filename)
        {
            ParamCommand pc = new ParamCommand();
            try
            {
                if (System.IO.File.Exists(filename))
                { //文件存在时,读取文件数据
                    using StreamReader sr = new StreamReader(filename, Encoding.GetEncoding("GBK"));
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        line = line.Trim();
                        if (line.Length > 0)
                        {
                            string[] str = line.Split(new char[] { ':' }, 2);
                            if (str.Length > 1)
                            {
                                pc.addParam(str[0], str[1]);
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                Console.WriteLine(ex.Message);
            }
            return pc;
        }

        /// <summary>
        /// The ini path uses the current directory, not the program folder. If the file is absent
        /// nothing is written, yet true is returned.
        /// </summary>
        public static bool SetConfigValue(String key, String value)
        {
            try
            {
                string path = System.Environment.CurrentDirectory + "\\Selvatec.ini";
                if (File.Exists(path))
                {
                    if (WritePrivateProfileString("appSettings", key, value, path) > 0)
                        return true;
                    else return false;
                }
                else
                    return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Reads from the appSettings section, the same section SetConfigValue writes to.
        /// </summary>
        public static String GetConfigValue(String key)
        {
            return AppUnit.GetConfigValue("appSettings", key);
        }

        public static String GetConfigValue(String Section, String Key)
        {
            string path = System.Environment.CurrentDirectory + "\\Selvatec.ini";
            if (File.Exists(path))
            {
                // Values longer than the 1024-character buffer are truncated, and a missing key
                // gives the empty default.
                StringBuilder strValue = new StringBuilder(1024);
                GetPrivateProfileString(Section, Key, "", strValue, 1024, path);
                return strValue.ToString();
            }
            else
                return string.Empty;
        }

        /// <summary>取按文件名中的产品图片 </summary>
        public static Bitmap ReadImageFile(string path)
        {
            // Any failure, such as a missing file or undecodable data, gives null instead of an
            // exception.
            Bitmap img=null;
            try {
                using FileStream fs = File.OpenRead(path); //OpenRead
                int filelength = (int)fs.Length; //获得文件长度 
                // The whole file is read into memory so the file handle can be released before
                // decoding.
                Byte[] image = new Byte[filelength]; //建立一个字节数组 
                fs.Read(image, 0, filelength); //按字节流读取 
                using Image result = System.Drawing.Image.FromStream(new MemoryStream(image));
                fs.Close();
                // Copying into a new Bitmap detaches the result from the MemoryStream and the
                // disposed Image, so it stays valid after this method returns.
                img =  new Bitmap(result);
            }catch(Exception ex){
                img=null;
            }
            return img;
        }
    }
}
