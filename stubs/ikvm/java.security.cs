// Stand-in for the IKVM runtime types (java.security, javax.crypto) that com.tools calls; IKVM is
// not served here. MD5 through .NET; DES as Java's default "DES" (ECB, PKCS5 padding) through
// BouncyCastle, which, unlike .NET's DES, takes the all-zero key the callers use.
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace java.security
{
    public class GeneralSecurityException : lang.Exception
    {
        public GeneralSecurityException(string message, System.Exception cause) : base(message, cause) { }
    }

    public interface Key { }

    public sealed class MessageDigest
    {
        private readonly System.Security.Cryptography.HashAlgorithm algorithm;
        private readonly System.IO.MemoryStream input = new System.IO.MemoryStream();

        private MessageDigest(System.Security.Cryptography.HashAlgorithm algorithm) { this.algorithm = algorithm; }

        public static MessageDigest getInstance(string name)
        {
            System.Security.Cryptography.HashAlgorithm algorithm = System.Security.Cryptography.HashAlgorithm.Create(name);
            // An unknown name throws GeneralSecurityException itself, where Java throws its
            // subclass NoSuchAlgorithmException.
            if (algorithm == null) throw new GeneralSecurityException(name + " MessageDigest not available", null);
            return new MessageDigest(algorithm);
        }

        public void update(byte[] bytes) => input.Write(bytes, 0, bytes.Length);

        public byte[] digest()
        {
            byte[] hash = algorithm.ComputeHash(input.ToArray());
            input.SetLength(0);
            return hash;
        }
    }
}

namespace javax.crypto
{
    public sealed class Cipher
    {
        public const int ENCRYPT_MODE = 1;
        public const int DECRYPT_MODE = 2;

        private readonly PaddedBufferedBlockCipher cipher;

        private Cipher(PaddedBufferedBlockCipher cipher) { this.cipher = cipher; }

        public static Cipher getInstance(string transformation)
        {
            // Only DES in ECB mode with PKCS5 padding is accepted. Java offers other
            // transformations and throws NoSuchAlgorithmException for unknown ones.
            if (transformation != "DES" && transformation != "DES/ECB/PKCS5Padding")
                throw new java.security.GeneralSecurityException("Cannot find any provider supporting " + transformation, null);
            return new Cipher(new PaddedBufferedBlockCipher(new DesEngine(), new Pkcs7Padding()));
        }

        public void init(int opmode, java.security.Key key)
        {
            cipher.Init(opmode == ENCRYPT_MODE, new KeyParameter(((spec.SecretKeySpec)key).key));
        }

        public byte[] doFinal(byte[] input)
        {
            try
            {
                return cipher.DoFinal(input);
            }
            catch (CryptoException ex)
            {
                throw new java.security.GeneralSecurityException(ex.Message, ex);
            }
        }
    }
}

namespace javax.crypto.spec
{
    public sealed class SecretKeySpec : java.security.Key
    {
        internal readonly byte[] key;

        /// <summary>
        /// The algorithm name is ignored; Java keeps it for getAlgorithm.
        /// </summary>
        public SecretKeySpec(byte[] key, string algorithm) { this.key = (byte[])key.Clone(); }
    }
}
