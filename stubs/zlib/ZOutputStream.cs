// Stand-in for zlib.net's ZOutputStream (not served here), as Sendworker and RemoteConnector use it,
// handing on to SharpZipLib: new ZOutputStream(stream, level) deflates what is written to it in zlib
// format; new ZOutputStream(stream) inflates zlib data written to it. Disposing finishes and closes
// the wrapped stream.
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace zlib
{
    public class ZOutputStream : Stream
    {
        private readonly Stream output;
        private readonly Deflater deflater;
        private readonly Inflater inflater;
        private readonly byte[] buffer = new byte[16384];

        public ZOutputStream(Stream output, int level)
        {
            this.output = output;
            deflater = new Deflater(level);
        }

        public ZOutputStream(Stream output)
        {
            this.output = output;
            inflater = new Inflater();
        }

        public override void Write(byte[] data, int offset, int count)
        {
            if (deflater != null)
            {
                deflater.SetInput(data, offset, count);
                while (!deflater.IsNeedingInput) Drain(deflater.Deflate(buffer));
                return;
            }
            inflater.SetInput(data, offset, count);
            int n;
            while (!inflater.IsFinished && (n = inflater.Inflate(buffer)) > 0) output.Write(buffer, 0, n);
        }

        private void Drain(int n)
        {
            if (n > 0) output.Write(buffer, 0, n);
        }

        public override void Flush() => output.Flush();

        protected override void Dispose(bool disposing)
        {
            if (disposing && deflater != null)
            {
                deflater.Finish();
                while (!deflater.IsFinished) Drain(deflater.Deflate(buffer));
            }
            if (disposing) output.Dispose();
            base.Dispose(disposing);
        }

        public override bool CanRead => false;
        public override bool CanSeek => false;
        public override bool CanWrite => true;
        public override long Length => throw new System.NotSupportedException();
        public override long Position { get => throw new System.NotSupportedException(); set => throw new System.NotSupportedException(); }
        public override int Read(byte[] data, int offset, int count) => throw new System.NotSupportedException();
        public override long Seek(long offset, SeekOrigin origin) => throw new System.NotSupportedException();
        public override void SetLength(long value) => throw new System.NotSupportedException();
    }
}
