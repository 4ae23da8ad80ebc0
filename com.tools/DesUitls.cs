/*
 * Provides static string helpers: an MD5 hex digest, and DES encryption and decryption that pass
 * ciphertext around as Base64 text. encrypt turns text into GBK bytes and encryptbyte takes raw
 * bytes, and both feed a DES cipher built from the same key spec that decrypt uses. decrypt
 * reverses the Base64, decrypts, and reads the result as GBK, so it round-trips what encrypt
 * produced. Failures in the digest and cipher steps are printed and become a null return, so
 * callers must check for null.
 */
namespace com.tools
{
   public class DesUitls : java.lang.Object
   {
      public DesUitls()
      {
      }
      
      /// <summary>
      /// Returns the 32-character lowercase hex MD5 of the string's bytes in the platform default
      /// charset, or null if the digest cannot be created.
      /// </summary>
      public static string MD5(string s)
      {
            try
            {
                byte[] bytes = java.lang.String.instancehelper_getBytes(s);
                java.security.MessageDigest digest = java.security.MessageDigest.getInstance("MD5");
                digest.update(bytes);
                byte[] md5Bytes = digest.digest();
                // Capacity is two hex digits per digest byte, so 16 bytes give 32 characters.
                java.lang.StringBuffer hexValue = new java.lang.StringBuffer(md5Bytes.Length * 2);
                for (int i = 0; i < md5Bytes.Length; i++) {
                    int val = ((int) md5Bytes[i]) & 0xff;
                    // toHexString drops leading zeros, so single-digit values are padded: byte
                    // 0x0A yields "0a", while 0xFF yields "ff".
                    if (val < 0x10) {
                        hexValue.append("0");
                    }
                    hexValue.append(java.lang.Integer.toHexString(val));
                }
                return hexValue.toString();
            }
            catch (java.lang.Exception)
            {
                return null;
            }
      }
      
      /// <summary>
      /// Encodes the text as GBK so that decrypt, which reads GBK, recovers the same string.
      /// </summary>
      public static string encrypt(string str)
      {
            javax.crypto.spec.SecretKeySpec keySpec = new javax.crypto.spec.SecretKeySpec(new byte[]{0, 0, 0, 0, 0, 0, 0, 0}, "DES");
            try
            {
                // Asking only for "DES" leaves mode and padding to the provider's defaults, so
                // decrypt must request the same name to match.
                javax.crypto.Cipher cipher = javax.crypto.Cipher.getInstance("DES");
                cipher.init(javax.crypto.Cipher.ENCRYPT_MODE, keySpec);
                byte[] src = null;
                try
                {
                    src = java.lang.String.instancehelper_getBytes(str, "GBK");
                }
                catch (java.io.UnsupportedEncodingException encodingException)
                {
                    java.lang.Throwable.instancehelper_printStackTrace(encodingException);
                }
                byte[] encrypted = cipher.doFinal(src);
                // Ciphertext is binary, so it is returned as Base64 text.
                return Base64.encodeBytes(encrypted);
            }
            catch (java.lang.Exception ex)
            {
                java.lang.Throwable.instancehelper_printStackTrace(ex);
                return null;
            }
      }
      
      /// <summary>
      /// Works like encrypt but takes the bytes as given and skips the GBK step.
      /// </summary>
      public static string encryptbyte(byte[] str)
      {
            javax.crypto.spec.SecretKeySpec keySpec = new javax.crypto.spec.SecretKeySpec(new byte[]{0, 0, 0, 0, 0, 0, 0, 0}, "DES");
            try
            {
                javax.crypto.Cipher cipher = javax.crypto.Cipher.getInstance("DES");
                cipher.init(javax.crypto.Cipher.ENCRYPT_MODE, keySpec);
                byte[] encrypted = cipher.doFinal(str);
                return Base64.encodeBytes(encrypted);
            }
            catch (java.lang.Exception ex)
            {
                java.lang.Throwable.instancehelper_printStackTrace(ex);
                return null;
            }
      }
      
      public static string decrypt(string str)
      {
            javax.crypto.spec.SecretKeySpec keySpec = new javax.crypto.spec.SecretKeySpec(new byte[]{0, 0, 0, 0, 0, 0, 0, 0}, "DES");
            // Decoding runs before the try block, so anything Base64.decode throws is not caught
            // by this method's handler.
            byte[] bytes = Base64.decode(str);
            try
            {
                javax.crypto.Cipher cipher = javax.crypto.Cipher.getInstance("DES");
                cipher.init(javax.crypto.Cipher.DECRYPT_MODE, keySpec);
                byte[] decrypted = cipher.doFinal(bytes);
                // Decrypted bytes are read as GBK, matching the charset that encrypt used.
                return java.lang.String.newhelper(decrypted, "GBK");
            }
            catch (java.lang.Exception ex)
            {
                java.lang.Throwable.instancehelper_printStackTrace(ex);
                return null;
            }
      }
   }
}
