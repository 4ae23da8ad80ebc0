namespace com.tools
{
   using System;
   
   public class DesUitls : java.lang.Object
   {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      
      [IKVM.Attributes.LineNumberTable(7)]
      public DesUitls()
      {
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      
      [IKVM.Attributes.LineNumberTable(new byte[] {159, 155, 103, 107, 103, 135, 111, 136, 102, 104, 138, 105, 140, 238, 55, 236, 75, 159, 45, 97})]
      public static string MD5(string s)
      {
            try
            {
                byte[] bytes = java.lang.String.instancehelper_getBytes(s);
                java.security.MessageDigest digest = java.security.MessageDigest.getInstance("MD5");
                digest.update(bytes);
                byte[] md5Bytes = digest.digest();
                java.lang.StringBuffer hexValue = new java.lang.StringBuffer(md5Bytes.Length * 2);
                for (int i = 0; i < md5Bytes.Length; i++) {
                    int val = ((int) md5Bytes[i]) & 0xff;
                    if (val < 0x10) {
                        hexValue.append("0");
                    }
                    hexValue.append(java.lang.Integer.toHexString(val));
                }
                return java.lang.String.newhelper(hexValue.toString());
            }
            catch (java.lang.Exception)
            {
                return null;
            }
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      
      [IKVM.Attributes.LineNumberTable(new byte[] {159, 178, 159, 24, 107, 104, 130, 127, 0, 127, 34, 159, 29, 105, 159, 
        41, 98, 103})]
      public static string encrypt(string str)
      {
            javax.crypto.spec.SecretKeySpec keySpec = new javax.crypto.spec.SecretKeySpec(new byte[]{0, 0, 0, 0, 0, 0, 0, 0}, "DES");
            try
            {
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
                return Base64.encodeBytes(encrypted);
            }
            catch (java.lang.Exception ex)
            {
                java.lang.Throwable.instancehelper_printStackTrace(ex);
                return null;
            }
      }
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      
      [IKVM.Attributes.LineNumberTable(new byte[] {6, 159, 24, 107, 136, 104, 159, 37, 98, 103})]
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
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      
      [IKVM.Attributes.LineNumberTable(new byte[] {22, 127, 24, 167, 107, 104, 136, 159, 40, 130, 135})]
      public static string decrypt(string str)
      {
            javax.crypto.spec.SecretKeySpec keySpec = new javax.crypto.spec.SecretKeySpec(new byte[]{0, 0, 0, 0, 0, 0, 0, 0}, "DES");
            byte[] bytes = Base64.decode(str);
            try
            {
                javax.crypto.Cipher cipher = javax.crypto.Cipher.getInstance("DES");
                cipher.init(javax.crypto.Cipher.DECRYPT_MODE, keySpec);
                byte[] decrypted = cipher.doFinal(bytes);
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
