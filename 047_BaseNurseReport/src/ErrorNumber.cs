// 与 175_talvaNex/src/ErrorNumber.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;

namespace Base.Nurse.Report
{
	/// <summary>
	/// ErrorNumber 的摘要说明。
	/// </summary>
	class ErrorNumber
	{
		public ErrorNumber()
		{
		}

		/// <summary>
		/// Returns the keyword whose last match lies furthest into the text before line tLine, or
		/// null when tLine is 2 or less. If no keyword matches, the first keyword is returned and
		/// tNewLine is -1.
		/// </summary>
		public ErrKeyWord FindErr(string tStr,CollKeyWord tKeyWords,int tLine,ref int tNewLine)
		{
			string tErrStr=tStr;
			System.Text.RegularExpressions.Regex o=new System.Text.RegularExpressions.Regex("\n");
			System.Text.RegularExpressions.MatchCollection Matches=o.Matches(tErrStr);
			if(tLine>2)
			{
				int findLen=Matches[tLine-2].Index+1;
				int tMaxIndex=-1;
				int tErrType=-1;
				int tErrTypeIndex=0;

				string searchStr=tStr.Substring(0,findLen);

				for(int i=0;i<tKeyWords.Count;i++)
				{
					// Keyword strings are used as regular expressions.
					o=new System.Text.RegularExpressions.Regex(tKeyWords[i].Str);
					Matches=o.Matches(searchStr);
					if(Matches.Count>0) 
					{
						if(tMaxIndex<Matches[Matches.Count-1].Index)
						{
							tMaxIndex=Matches[Matches.Count-1].Index;
							tErrType=tKeyWords[i].Type;
							tErrTypeIndex=i;
						}
					}
				}

				o=new System.Text.RegularExpressions.Regex("\n");
				if(tMaxIndex>0)
				{
					System.Text.RegularExpressions.MatchCollection matche=o.Matches(tStr.Substring(tMaxIndex,findLen-tMaxIndex));

					// With the last match at 25 in that example, newlines 30 and 40 are counted,
					// so tNewLine is 1.
					tNewLine=matche.Count-1;
				}
				else tNewLine=-1;

				return tKeyWords[tErrTypeIndex];
			}
			else return null;
		}
	}
}
