/*
 * Checks two AppUnit helpers against real temporary files. UnZip is run on an archive holding a
 * directory entry, a file inside that directory and a file at the root. getUpdateInfo is run on a
 * GBK-encoded key:value file. Each test builds its input on disk, calls the helper, reads the
 * result back and then deletes what it made.
 */
using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using JalveRen;
using Xunit;

namespace Selvatec.Tests
{
    /// <summary>AppUnit's update helpers: unzipping a package and reading its info file.</summary>
    public class AppUnitTests
    {
        [Fact]
        public void UnZip_ExtractsDirectoryEntriesAndFilesInSubfolders()
        {
            string dir = Path.Combine(Path.GetTempPath(), "selvatec-unzip-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string zip = Path.Combine(dir, "update.zip");
            using (ZipOutputStream z = new ZipOutputStream(File.Create(zip)))
            {
                foreach (string name in new[] { "bin/", "bin/a.txt", "b.txt" })
                {
                    z.PutNextEntry(new ZipEntry(name));
                    // Directory entries, whose names end in a slash, get no bytes. Each file holds
                    // its own entry name, so its contents show which entry was written where.
                    byte[] data = Encoding.ASCII.GetBytes(name.EndsWith("/") ? "" : name);
                    z.Write(data, 0, data.Length);
                }
            }
            // The target folder is passed with a trailing separator. The assertions then show that
            // UnZip created the bin subfolder from the entries, under out.
            Assert.True(AppUnit.UnZip(zip, Path.Combine(dir, "out") + Path.DirectorySeparatorChar));
            Assert.Equal("bin/a.txt", File.ReadAllText(Path.Combine(dir, "out", "bin", "a.txt")));
            Assert.Equal("b.txt", File.ReadAllText(Path.Combine(dir, "out", "b.txt")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void GetUpdateInfo_KeepsColonsInTheValue()
        {
            string file = Path.GetTempFileName();
            // The url value holds two more colons, so each line must be split only at its first
            // colon to get the whole address back.
            File.WriteAllText(file, "ver1:2.0\nurl:http://127.0.0.1:8088/update.zip\n", Encoding.GetEncoding("GBK"));
            ParamCommand pc = AppUnit.getUpdateInfo(file);
            Assert.Equal("2.0", pc.getValue("ver1"));
            Assert.Equal("http://127.0.0.1:8088/update.zip", pc.getValue("url"));
            File.Delete(file);
        }
    }
}
