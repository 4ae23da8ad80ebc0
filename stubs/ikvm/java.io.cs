// Stand-in for the IKVM runtime types (java.io) that com.tools calls; IKVM is not served here.
// Each stream wraps a .NET stream that does the real work.
namespace java.io
{
    public class IOException : lang.Exception
    {
        public IOException(string message, System.Exception cause) : base(message, cause) { }
    }

    public class UnsupportedEncodingException : IOException
    {
        public UnsupportedEncodingException(string message, System.Exception cause) : base(message, cause) { }
    }

    public class File : lang.Object
    {
        internal readonly string path;

        public File(string pathname) { path = pathname; }

        public bool delete()
        {
            try
            {
                // A directory gives false here, because File.Exists sees only files; Java's delete
                // also removes an empty directory.
                if (!System.IO.File.Exists(path)) return false;
                System.IO.File.Delete(path);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public bool renameTo(File dest)
        {
            try
            {
                System.IO.File.Move(path, dest.path);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }

    public class InputStream : lang.Object
    {
        internal System.IO.Stream stream;

        /// <summary>Reads into the buffer; -1 at the end of the stream.</summary>
        public virtual int read(byte[] b)
        {
            int n = stream.Read(b, 0, b.Length);
            return n == 0 && b.Length > 0 ? -1 : n;
        }

        public virtual void close() => stream.Dispose();
    }

    public class FileInputStream : InputStream
    {
        /// <summary>
        /// A missing file raises .NET's FileNotFoundException, which is not this
        /// java.io.IOException. Java throws java.io.FileNotFoundException here instead.
        /// </summary>
        public FileInputStream(File file) { stream = new System.IO.FileStream(file.path, System.IO.FileMode.Open, System.IO.FileAccess.Read); }
    }

    public class FilterInputStream : InputStream { }

    public class BufferedInputStream : FilterInputStream
    {
        public BufferedInputStream(InputStream input, int size) { stream = new System.IO.BufferedStream(input.stream, size); }
    }

    public class OutputStream : lang.Object
    {
        internal System.IO.Stream stream;

        public virtual void write(byte[] b, int off, int len) => stream.Write(b, off, len);

        public virtual void close() => stream.Dispose();
    }

    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(string name) { stream = new System.IO.FileStream(name, System.IO.FileMode.Create, System.IO.FileAccess.Write); }
    }

    public class FilterOutputStream : OutputStream { }

    public class BufferedOutputStream : FilterOutputStream
    {
        public BufferedOutputStream(OutputStream output) { stream = new System.IO.BufferedStream(output.stream); }
    }
}

namespace java.util.zip
{
    /// <summary>Reads the zlib-format data of the wrapped stream inflated, through SharpZipLib.</summary>
    public class InflaterInputStream : io.FilterInputStream
    {
        public InflaterInputStream(io.InputStream input)
        {
            stream = new ICSharpCode.SharpZipLib.Zip.Compression.Streams.InflaterInputStream(input.stream);
        }
    }
}
