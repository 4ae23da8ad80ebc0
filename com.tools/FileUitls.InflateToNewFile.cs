namespace com.tools
{
	public partial class FileUitls : java.lang.Object
	{
		public static void CopyFile(string fileName, string newfilename)
		{
			java.io.File file = new java.io.File(fileName);
			// Reading inflates zlib data, so newfilename gets the decompressed bytes, not a
			// byte-for-byte copy.
			java.io.BufferedInputStream input = new java.io.BufferedInputStream(new java.util.zip.InflaterInputStream(new java.io.FileInputStream(file)), 102400);
			java.io.BufferedOutputStream output = new java.io.BufferedOutputStream(new java.io.FileOutputStream(newfilename));
			byte[] buffer = new byte[1024];
			int count;
			try
			{
				while (true)
				{
					count = input.read(buffer);
					// read returns -1 only at end of the inflated stream.
					if (count == -1)
					{
						break;
					}
					output.write(buffer, 0, count);
				}
			}
			finally
			{
				input.close();
				// Closing flushes buffered output; the source is deleted afterwards only if no
				// exception escaped.
				output.close();
			}
			// java.io.File.delete returns false instead of throwing on failure.
			file.delete();
		}
	}
}
