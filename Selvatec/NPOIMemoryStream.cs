/*
 * A MemoryStream whose Close can be switched off at construction, so a writer that closes the
 * stream leaves its contents readable.
 */
using System.IO;

namespace Selvatec
{
    /// <summary>
    /// NPOI 的 Write 写完会关闭流；构造时传 false 则忽略关闭，写完仍可读取。
    /// </summary>
    public class NPOIMemoryStream : MemoryStream
    {
        private bool allowClose;

        public NPOIMemoryStream(bool allowClose)
        {
            this.allowClose = allowClose;
        }

        /// <summary>
        /// Stream.Dispose calls Close, so a using block does not release the buffer either while
        /// allowClose is false.
        /// </summary>
        public override void Close()
        {
            if (allowClose)
            {
                base.Close();
            }
        }
    }
}
