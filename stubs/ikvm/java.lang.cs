// Stand-in for the IKVM runtime types (java.lang) that com.tools calls; IKVM is not served here.
// Only the called members, doing the real work through .NET.
using System.Text;

namespace java.lang
{
    public class Object { }

    public class Throwable : System.Exception
    {
        public Throwable(string message) : base(message) { }
        public Throwable(string message, System.Exception cause) : base(message, cause) { }

        public static void instancehelper_printStackTrace(System.Exception ex)
        {
            System.Console.Error.WriteLine(ex);
        }
    }

    public class Exception : Throwable
    {
        public Exception(string message) : base(message) { }
        public Exception(string message, System.Exception cause) : base(message, cause) { }
    }

    public class String
    {
        /// <summary>The platform's default charset of the client's Windows: GBK.</summary>
        internal static Encoding DefaultCharset => Encoding.GetEncoding("GBK");

        public static byte[] instancehelper_getBytes(string s) => DefaultCharset.GetBytes(s);

        public static byte[] instancehelper_getBytes(string s, string charsetName) => Charset(charsetName).GetBytes(s);

        public static string newhelper(byte[] bytes) => DefaultCharset.GetString(bytes);

        public static string newhelper(byte[] bytes, string charsetName) => Charset(charsetName).GetString(bytes);

        private static Encoding Charset(string charsetName)
        {
            try { return Encoding.GetEncoding(charsetName); }
            catch (System.ArgumentException ex) { throw new io.UnsupportedEncodingException(charsetName, ex); }
        }
    }

    /// <summary>
    /// There is no locking here, unlike Java's StringBuffer, whose methods are synchronized.
    /// </summary>
    public sealed class StringBuffer
    {
        private readonly StringBuilder builder;

        public StringBuffer(int capacity) { builder = new StringBuilder(capacity); }

        /// <summary>
        /// A null string appends nothing here, whereas Java appends the text null.
        /// </summary>
        public StringBuffer append(string s) { builder.Append(s); return this; }

        public override string ToString() => builder.ToString();

        public string toString() => builder.ToString();
    }

    public static class Integer
    {
        public static string toHexString(int i) => ((uint)i).ToString("x");
    }
}
