/*
 * Converts text to a "|"-separated list of lowercase hex bytes in the system default encoding and
 * back, so "AB" becomes "41|42" under an ASCII-compatible code page.
 */
using System;
using System.Text;
using System.Collections;

namespace jalmeDor.Pub.Utility
{
	public class clsHexConvert
	{
		public static string m_strToHexString(string p_strTextString)
		{
			if (p_strTextString == null)
				return null;
			string reVal=null;
			try
			{
				char[] chars = p_strTextString.ToCharArray();
				System.Text.Encoder encoder = System.Text.Encoding.Default.GetEncoder();
				int byteCount = encoder.GetByteCount(chars, 0, chars.Length, true);
				byte[] bytes = new byte[byteCount];
				encoder.GetBytes(chars, 0, chars.Length, bytes, 0, true);
				System.Text.StringBuilder strBuilder = new StringBuilder();
				foreach (byte b in bytes)
				{
					// Bytes are not zero-padded, so 0x0A is written as "a"; the "|" separators
					// keep such short values apart.
					string strTemp = b.ToString("x");
					strBuilder.Append(strTemp);
					strBuilder.Append("|");
				}

				// An empty input gives no bytes, so this removal throws and the method returns
				// null.
				strBuilder.Remove(strBuilder.Length-1,1);

				reVal = strBuilder.ToString();
			}
			catch
			{
                reVal = null;
			}
			return reVal;
		}

		public static string m_strToTextString(string p_strHexString)
		{
			if (p_strHexString == null)
				return null;

			string [] strHexStringArr = p_strHexString.Split('|');
			System.Collections.ArrayList arrL = new System.Collections.ArrayList();
			foreach(string strTemp in strHexStringArr)
			{
				if (strTemp != null)
				{
					try
					{
						byte b = Convert.ToByte(strTemp,16);
						arrL.Add(b);
					}
					catch
					{
						// A single piece that is not a valid hex byte makes the whole result null.
						return null;
					}
				}
			}

			byte [] bytes = (byte [])arrL.ToArray(typeof(byte));
			
			string reVal =System.Text.Encoding.Default.GetString(bytes);
			
			return reVal;

		}
	}
}
