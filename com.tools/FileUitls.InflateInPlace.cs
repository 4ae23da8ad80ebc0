/*
 * Replaces a zlib-compressed file with its decompressed contents, copying them through a 1024-byte
 * buffer.
 */
namespace com.tools
{
	public partial class FileUitls : java.lang.Object
	{
		public FileUitls()
		{
		}

		public static void CopyFile(string fileName)
		{
			java.io.File file = new java.io.File(fileName);
			// Reads the file through a zlib inflater, so the loop receives bytes that are already
			// decompressed.
			java.io.BufferedInputStream input = new java.io.BufferedInputStream(new java.util.zip.InflaterInputStream(new java.io.FileInputStream(file)), 102400);
			// Inflates into fileName + ".tmp" first, which then takes the source's place.
			java.io.BufferedOutputStream output = new java.io.BufferedOutputStream(new java.io.FileOutputStream(fileName + ".tmp"));
			byte[] buffer = new byte[1024];
			int count;
			try
			{
				while ((count = input.read(buffer)) != -1)
				{
					output.write(buffer, 0, count);
				}
			}
			finally
			{
				input.close();
				output.close();
			}
			// With both streams closed, the original is deleted and the temporary file is renamed
			// onto its path.
			file.delete();
			new java.io.File(fileName + ".tmp").renameTo(file);
		}
	}
}
