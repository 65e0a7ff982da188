/*
 * Encodes text to bytes with the system default code page and writes each byte as lowercase hex
 * without padding, joined by '|'. The second method turns that format back into text. The
 * separator is what lets the unpadded pieces be parsed, e.g. bytes 0x41 and 0x0A become 41|a.
 */
using System;
using System.Text;
using System.Collections;

namespace com.obsania.Utility
{
	/// <summary>
	/// 字符串轉化為16進制數字化字符串工具
	/// </summary>
	public class clsHexConvert
	{
		/// <summary>
		/// 將字符串轉化為16進制數字化字符串
		/// </summary>
		/// <param name="p_strTextString">
		/// 文本字符串
		/// </param>
		/// <returns>
		/// 16進制數字化字符串
		/// </returns>
		public static string m_strToHexString(string p_strTextString)
		{
			if(p_strTextString==null)return null;
			
			string strRet=null;
			try
			{
				char[] charArr=p_strTextString.ToCharArray();
				System.Text.Encoder encoder=System.Text.Encoding.Default.GetEncoder();
				int intCnt=encoder.GetByteCount(charArr,0,charArr.Length,true);
				byte[] byteArr=new byte[intCnt];
                encoder.GetBytes(charArr, 0, charArr.Length, byteArr, 0, true);
				System.Text.StringBuilder strbuilResult=new System.Text.StringBuilder();
				foreach(byte byteItem in byteArr)
				{
					string str=byteItem.ToString("x");
					strbuilResult.Append(str);
					strbuilResult.Append("|");
				}
				// Drops the trailing '|'; an empty input has no bytes, so the removal throws and
				// the catch returns null.
				strbuilResult.Remove(strbuilResult.Length-1,1);
				strRet=strbuilResult.ToString();
			}
			catch
			{
				strRet=null;
			}
			return strRet;
		}

		/// <summary>
		/// 將16進制數字化字符串轉化為字符串
		/// </summary>
		/// <param name="p_strHexString">16進制數字化字符串</param>
		/// <returns>文本字符串</returns>
		public static string m_strToTextString(string p_strHexString)
		{
			if(p_strHexString==null)return null;
			
			string[] strArr=p_strHexString.Split('|');
			ArrayList arlByteList=new ArrayList();
			foreach(string str in strArr)
			{
				if(str!=null)
				{
					try
					{
						byte bytItem=Convert.ToByte(str,16);
						arlByteList.Add(bytItem);
					}
					catch
					{
						// Any piece that is not valid hex in the byte range makes the whole result
						// null rather than partial text.
						return null;
					}
				}
			}
			byte[] byteArr=(byte[])arlByteList.ToArray(typeof(byte));
			// The round trip restores the original text only if decoding uses the same default
			// code page that encoding used.
			string strRet=System.Text.Encoding.Default.GetString(byteArr);
			return strRet;
		}



	}
}
