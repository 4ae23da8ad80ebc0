namespace com.tools
{
	using global::System;
	
	public partial class FileUitls : global::java.lang.Object
	{
		public static void CopyFile(string fileName, string newfilename)
		{
			global::java.io.File file = new global::java.io.File(fileName);
			// InflaterInputStream expects zlib-format data; plain or gzip input fails while
			// reading.
			global::java.io.BufferedInputStream bufferedInputStream = new global::java.io.BufferedInputStream(new global::java.util.zip.InflaterInputStream(new global::java.io.FileInputStream(file)), 102400);
			global::java.io.BufferedOutputStream bufferedOutputStream = new global::java.io.BufferedOutputStream(new global::java.io.FileOutputStream(newfilename));
			byte[] buffer = new byte[1024];
			int num;
			try
			{
				while (true)
				{
					num = bufferedInputStream.read(buffer);
					// read returns -1 only at end of stream, so a zero-length result keeps looping.
					if (num == -1)
					{
						break;
					}
					bufferedOutputStream.write(buffer, 0, num);
				}
			}
			finally
			{
				bufferedInputStream.close();
				bufferedOutputStream.close();
			}
			// java.io.File.delete returns false instead of throwing on failure.
			file.delete();
		}
	}
}
