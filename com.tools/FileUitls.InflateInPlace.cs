namespace com.tools
{
	public partial class FileUitls : global::java.lang.Object
	{
		public FileUitls()
		{
		}

		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
		public static void CopyFile(string fileName)
		{
			global::java.io.File file = new global::java.io.File(fileName);
			// Wraps the file stream in an InflaterInputStream so reads yield decompressed bytes,
			// buffered in 102400-byte blocks.
			global::java.io.BufferedInputStream input = new global::java.io.BufferedInputStream((global::java.io.InputStream)new global::java.util.zip.InflaterInputStream((global::java.io.InputStream)new global::java.io.FileInputStream(file)), 102400);
			// Inflates into fileName + ".tmp" first, which then takes the source's place.
			global::java.io.BufferedOutputStream output = new global::java.io.BufferedOutputStream((global::java.io.OutputStream)new global::java.io.FileOutputStream(fileName + ".tmp"));
			byte[] buffer = new byte[1024];
			int count;
			try
			{
				// read returns -1 only at end of stream; a read can fill less than the buffer.
				while ((count = ((global::java.io.InputStream)input).read(buffer)) != -1)
				{
					// Writes only the count bytes actually read, never the whole 1024-byte buffer.
					output.write(buffer, 0, count);
				}
			}
			finally
			{
				((global::java.io.InputStream)input).close();
				((global::java.io.FilterOutputStream)output).close();
			}
			file.delete();
			new global::java.io.File(fileName + ".tmp").renameTo(file);
		}
	}
}
