/*
 * Pins com.tools helpers to known outputs. DesUitls.MD5 is checked against the digest of "abc",
 * and DesUitls.encrypt against an openssl-computed ciphertext, with decrypt expected to undo it.
 * FileUitls.CopyFile is checked on zlib data written by SharpZipLib's DeflaterOutputStream. The
 * two-argument form must leave the inflated bytes under the new name and remove the source. The
 * one-argument form must leave the inflated bytes under the original name with no .tmp file
 * behind.
 */
using System.IO;
using com.tools;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using Xunit;

namespace Selvatec.Tests
{
    public class ComToolsTests
    {
        [Fact]
        public void Md5IsTheLowerHexOfTheDigest()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", DesUitls.MD5("abc"));
        }

        [Fact]
        public void DesIsEcbPkcs5WithTheZeroKeyOverGbk()
        {
            // Expected from: printf '密码abc123' | iconv -t GBK | openssl enc -des-ecb -K 0000000000000000 -nosalt -base64
            Assert.Equal("8orm9mEGEr6L2VhkLrg7TA==", DesUitls.encrypt("密码abc123"));
            Assert.Equal("密码abc123", DesUitls.decrypt(DesUitls.encrypt("密码abc123")));
            // For this ciphertext decrypt must return null instead of throwing.
            Assert.Null(DesUitls.decrypt("AAAAAAAAAAA="));
        }

        private static byte[] WriteZlibFile(string path)
        {
            byte[] data = new byte[300000];
            // The bytes cycle through 0 to 250, so the data is not constant yet still compresses.
            // 300000 of them make the compressed file large enough that inflating takes more than
            // one small write.
            for (int i = 0; i < data.Length; i++) data[i] = (byte)(i * 31 % 251);
            using (var z = new DeflaterOutputStream(File.Create(path))) z.Write(data, 0, data.Length);
            return data;
        }

        [Fact]
        public void CopyFileInflatesIntoTheNewFileAndDeletesTheSource()
        {
            string src = Path.GetTempFileName();
            byte[] data = WriteZlibFile(src);
            FileUitls.CopyFile(src, src + ".tmp");
            Assert.Equal(data, File.ReadAllBytes(src + ".tmp"));
            Assert.False(File.Exists(src));
            File.Delete(src + ".tmp");
            // The one-argument form inflates the file in its own place.
            WriteZlibFile(src);
            FileUitls.CopyFile(src);
            Assert.Equal(data, File.ReadAllBytes(src));
            Assert.False(File.Exists(src + ".tmp"));
            File.Delete(src);
        }
    }
}
