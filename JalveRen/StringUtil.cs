/*
 * String and byte helpers: MD5 hashes of files and text as lowercase hex, a byte count formatter,
 * hex text to bytes, and DES and Triple DES encryption in ECB mode. Most of them catch their own
 * errors and return an empty string or null instead of throwing, so callers must check the result.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace JalveRen
{
    public static class StringUtil
    {
        /// <summary>
        /// Hex text that strToToHexByte turns into the key bytes for Des.
        /// </summary>
        private const string PubScriptPaswd = "0123456789abcdef";

        /// <summary>
        /// 获取文件MD5校验值
        /// </summary>
        /// <param name="pathName"></param>
        /// <returns></returns>
        public static string GetMD5Hash(string pathName)
        {
            string strResult = "";
            string strHashData = "";

            byte[] arrbytHashValue;
            FileStream oFileStream = null;
            MD5 md5 = new MD5CryptoServiceProvider();

            try
            {
                // FileShare.ReadWrite lets the hash be taken while another process has the file
                // open for writing. Any failure, such as a missing file, returns an empty string.
                oFileStream = new FileStream(pathName, System.IO.FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                arrbytHashValue = md5.ComputeHash(oFileStream);
                oFileStream.Close();
                strHashData = null;

                // Each byte becomes two lowercase hex digits, so a 16-byte MD5 gives 32
                // characters. Appending to null works because string concatenation treats null as
                // empty.
                for (int i = 0; i < arrbytHashValue.Length; i++)
                {
                    strHashData += arrbytHashValue[i].ToString("x2");
                }
                strResult = strHashData;
            }
            catch (Exception)
            {
                return "";
            }
            return strResult;
        }

        /// <summary>
        /// 字节大小转化
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static String bytes2string(int bytes)
        {
            StringBuilder s = new StringBuilder();

            // At least 1048576 gives M, above 1024 gives K, anything else gives B. Examples: 1536
            // gives '1.50K', exactly 1024 gives '1024.00B', and 0 gives '.00B' because '#' prints
            // no leading zero.
            double d = bytes;
        
            if (d >= 1024 * 1024)
            {
                s.Append( string.Format("{0:#.00}", (d / 1048576.0))
                        + "M");
            }
            else if (d > 1024)
            {
                s.Append( string.Format("{0:#.00}", (d / 1024.0))
                        + "K");
            }
            else
            {
                s.Append(string.Format("{0:#.00}", d)
                        + "B");
            }
            return s.ToString();
        }

        public static string GetMD5(string myString)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            // Hashes the UTF-8 bytes of the text; a null argument throws from GetBytes.
            byte[] fromData = System.Text.Encoding.UTF8.GetBytes(myString);
            byte[] targetData = md5.ComputeHash(fromData);
            string byte2String = null;

            for (int i = 0; i < targetData.Length; i++)
            {
                byte2String += targetData[i].ToString("x2");

            }
            return byte2String;
        }
  
        public static byte[] strToToHexByte(string hexString)

        {

            // Spaces are removed, and an odd length is padded to even so the last character falls
            // into a pair. For example, '0a 1b' becomes the bytes 0x0A and 0x1B.
            hexString = hexString.Replace(" ", "");

            if ((hexString.Length % 2) != 0)

                hexString += " ";

            byte[] returnBytes = new byte[hexString.Length / 2];

            for (int i = 0; i < returnBytes.Length; i++)

                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);

            return returnBytes;

        }  
	 public static string Des(string hexString)
        {
            string scriptPassword = PubScriptPaswd;
            try
            {
   //待加密密码数组
                byte[] plain = new byte[8];

                int i;
                // Only the first 16 hex digits of the input are used, as one 8-byte block. Shorter
                // or non-hex input throws inside the try, and the method returns null.
                for (i = 0; i < 8; i++)
                {
                    plain[i]=Convert.ToByte(hexString.Substring(i*2,2),16);
                }
                //密钥
                byte[] key =strToToHexByte(scriptPassword);
                DES dCSP = new DESCryptoServiceProvider();
                dCSP.Mode =System.Security.Cryptography.CipherMode.ECB;
                dCSP.Key = key;
                ICryptoTransform encryptor = dCSP.CreateEncryptor();
                // With the provider's default PKCS7 padding, the 8-byte block gives 16 output
                // bytes, which Base64 turns into 24 characters.
                byte[] resultsByte = encryptor.TransformFinalBlock(plain, 0, plain.Length);

                return Convert.ToBase64String(resultsByte);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                Console.Write(e.StackTrace);
                return null;
            }
        }
	/// <summary>
        /// 3DES加密(ECB模式)
        /// </summary>
        /// <param name="key">密钥</param>
        /// <param name="iv">iv向量</param>
        /// <param name="data">数据</param>
        /// <returns></returns>
        public static byte[] Des3EncodeECB(byte[] key, byte[] iv, byte[] data)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                TripleDESCryptoServiceProvider tdsp = new TripleDESCryptoServiceProvider();
                // In ECB mode the iv argument does not change the output. PKCS7 pads to the next
                // multiple of 8 bytes, so 10 data bytes encrypt to 16. Only CryptographicException
                // is caught and turned into null; other exceptions propagate.
                tdsp.Mode = CipherMode.ECB;
                tdsp.Padding = PaddingMode.PKCS7;
                CryptoStream cs = new CryptoStream(ms, tdsp.CreateEncryptor(key, iv), CryptoStreamMode.Write);
                cs.Write(data, 0, data.Length);
                cs.FlushFinalBlock();
                byte[] result = ms.ToArray();
                cs.Close();
                ms.Close();
                return result;
            }
            catch (CryptographicException e)
            {
                Console.WriteLine("A Cryptographic error occurred: {0}", e.Message);
                return null;
            }
        }

      
        /// <summary>
        /// 3DES解密(ECB模式)
        /// </summary>
        /// <param name="key">密钥</param>
        /// <param name="iv">iv向量</param>
        /// <param name="data">数据</param>
        /// <returns></returns>
        public static byte[] Des3DecodeECB(byte[] key, byte[] iv, byte[] data)
        {
            try
            {
                MemoryStream ms = new MemoryStream(data);
                TripleDESCryptoServiceProvider tdsp = new TripleDESCryptoServiceProvider();
                tdsp.Mode = CipherMode.ECB;
                tdsp.Padding = PaddingMode.PKCS7;
                // Decrypts the whole stream and strips the PKCS7 padding. A wrong key or damaged
                // data usually shows up as a padding CryptographicException, which returns null.
                CryptoStream cs = new CryptoStream(ms, tdsp.CreateDecryptor(key, iv), CryptoStreamMode.Read);
                MemoryStream result = new MemoryStream();
                cs.CopyTo(result);
                return result.ToArray();
            }
            catch (CryptographicException e)
            {
                Console.WriteLine("A Cryptographic error occurred: {0}", e.Message);
                return null;
            }
        }
    }
}
