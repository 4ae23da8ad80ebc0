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
    }
}
