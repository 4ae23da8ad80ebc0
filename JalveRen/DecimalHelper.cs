/*
 * Does decimal arithmetic on strings. toDec parses each input after stripping commas and reads
 * null, empty or unparseable text as 0. Results are rounded to a scale and turned back into
 * strings. Helpers also trim trailing fractional zeros and compare numeric strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace JalveRen
{
	/**
	 * decimal helper class
	 */
	public class DecimalHelper
	{

		/// <summary>
		/// A public mutable static, so any caller can change this shared value.
		/// </summary>
		public static decimal zero = 0;

        
		/// <summary>
		/// decimal.Parse uses the current culture; with commas removed, "1,234.5" gives 1234.5 and
		/// "abc" gives 0.
		/// </summary>
		public static decimal toDec(string s)
		{
			try
			{
				if (s == null)
				{
					s = "";
				}
                if (s.IndexOf(",", StringComparison.Ordinal) >= 0)
				{
					s = s.Replace(",", "");
				}
			    return decimal.Parse(s);
			}
			catch (Exception)
			{
			}
			return 0;
		}


		public static string add(string s1, string s2, int scale)
		{
			decimal d1 = toDec(s1);
			decimal d2 = toDec(s2);
			decimal d3 = d1 + d2;
			// Math.Round on a decimal rounds halves to even by default, so 2.345 at scale 2 gives
			// 2.34.
			d3 = Math.Round(d3,scale);
			return d3.ToString();
		}

		public static string sub(string s1, string s2, int scale)
		{
			decimal d1 = toDec(s1);
			decimal d2 = toDec(s2);
			decimal d3 = d1 - d2;
			d3 = Math.Round(d3,scale);
			return d3.ToString();
		}

	    public static string multi(string s1, string s2, int scale)
	    {
	        decimal d1 = toDec(s1);
	        decimal d2 = toDec(s2);
	        decimal d3 = d1 * d2;
	        d3 = Math.Round(d3,scale);
	        return d3.ToString();
	    }

		public static string format(string s, int scale)
		{
			decimal d = toDec(s);
			d = Math.Round(d,scale);
			return d.ToString();
		}

		public static string toNego(string s)
		{
			decimal d = toDec(s);
			d = 0 - d;
			return d.ToString();
		}

		/// <summary>
		/// Works from the last '.'. For example, "12.500" becomes "12.5" and "12.000" becomes "12";
		/// text without a '.' is returned unchanged.
		/// </summary>
		public static string trimZero(string s)
		{
            int idx = s.LastIndexOf(".", StringComparison.Ordinal);
			if (idx < 0)
			{
				return s;
			}

			StringBuilder buf = new StringBuilder();
			buf.Append(s);
			for (int i = buf.Length - 1; i > idx; i--)
			{
				int t = buf[i];
				if (t != '0')
				{
					break;
				}

				buf.Remove(i, 1);
			}
			if (buf[buf.Length-1] == '.')
			{
				buf.Remove(buf.Length-1, 1);
			}

			return buf.ToString();
		}


		/// <summary>
		/// Gives the same results as trimZero but searches for the first '.'; for example, "3.0"
		/// becomes "3".
		/// </summary>
		public static string removeZero(string s)
		{
            int idx = s.IndexOf(".", StringComparison.Ordinal);
			if (idx < 0)
			{
				return s;
			}

			int i = s.Length-1;

			for (; i > idx; i--)
			{
				if (s[i] != '0')
				{
					break;
				}
			
			}

			s = s.Substring(0,i+1);
            if (s.EndsWith(".", StringComparison.Ordinal))
			{
				s = s.Substring(0, s.Length - 1);
			}

			return s;
		}


		/// <summary>
		/// Returns the sign of the comparison of the parsed values, so "1,000" and "1000.0" compare
		/// equal.
		/// </summary>
		public static int comparaDecimal(string s1, string s2)
		{
			decimal d1 = toDec(s1);
			decimal d2 = toDec(s2);
			return d1.CompareTo(d2);
		}
	}
}
