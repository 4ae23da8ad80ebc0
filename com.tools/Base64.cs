namespace com.tools
{
	using System;

	/// <summary>
	/// Base64 text of bytes, as DesUitls hands ciphertext on.
	/// </summary>
	public class Base64
	{
		public static string encodeBytes(byte[] source)
		{
			return Convert.ToBase64String(source);
		}

		public static byte[] decode(string s)
		{
			return Convert.FromBase64String(s);
		}
	}
}
