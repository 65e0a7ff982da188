/*
 * Static helpers for the revision XML that goes with the rich text. They build a one-fragment
 * description for new text, merge the descriptions of several texts into one, cut a description
 * down to a character range, and split text into print lines with a description for each line.
 * They also rebuild text and description as they stood at a given time by cutting out DST ranges
 * whose delete time has passed. A description is an r root that holds DI ranges under D, UI users
 * and CI content ranges under U, and SuperSubScript entries; every range is an inclusive pair of
 * character indices. s_objGetXMLInfo turns a string into clsXMLInfos and s_strGetXmlFromInfo turns
 * lists back into a string. The splitting methods call s_strGetSubXml once per line, and the
 * time-based rebuild first sorts the DI entries by start, because it walks the text forward.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.Text;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class ctlRichTextBox_DS
    {
        /// <summary>
        /// 专门用来操作文本分段打印时针对分页符位置的XML操作工具类
        /// </summary>
        public partial class clsXmlTool
        {
            #region 多XML合并
            /// <summary>
            /// 合并演示Xml文本
            /// </summary>
            /// <param name="p_strXmlArr">被合并的Xml文本数组</param>
            /// <returns>返回合并后的Xml文本</returns>
            public static string s_strCombineXml(string[] p_strXmlArr)
			{
				// A null array gives an empty string. Fragments that s_objGetXMLInfo returns as
				// null are skipped, so they add no text length to the offsets below.
				if(p_strXmlArr == null) return "";
				// Holds the parsed fragments in input order; that order decides how far each
				// fragment's ranges are shifted.
				ArrayList objList = new ArrayList();
				//文本内容分析结果信息集
				for(int i = 0; i < p_strXmlArr.Length; i ++)
				{
					clsXMLInfos s_objInfo = s_objGetXMLInfo(p_strXmlArr[i]);
					if(s_objInfo != null)
					{
						objList.Add(s_objInfo);
					}
				}

				// All fragments failed to parse, so there is nothing to merge.
				if(objList.Count <= 0 )	return "";

				//生成总的DST描述集与总的代码使用者集
				ArrayList s_objDSTList = new ArrayList(),		//总DST集
					s_objUserList = new ArrayList(),			//总代码使用者集
					s_objCIList = new ArrayList(),				//总代码说明集
					s_objScriptList = new ArrayList();			//总上下标集

				//1、确定底层代码使用者集
				#region
				for(int i = 0; i < objList.Count; i ++)
				{
					// Step 1 seeds the user list with the first user that has a real modify date,
					// searching fragments in order. A MinValue date marks a user entry with no
					// date.
					clsXMLInfos objInfoIndex = (clsXMLInfos)objList[i];
					for(int j = 0; j < objInfoIndex.m_objUserInfo.Length; j ++)
					{
						if(objInfoIndex.m_objUserInfo[j].m_dtmModifyDate != DateTime.MinValue)
						{
							s_objUserList.Add(objInfoIndex.m_objUserInfo[j]);
							// Only the first dated user of a fragment is taken; the outer loop
							// then stops as soon as one has been found.
							break;
						}
					}
					// One seed is enough; step 2 adds every other dated user around it.
					if(s_objUserList.Count == 1)
					{
						break;
					}
				}
				//如果所有的片段都没有代码信息
				if(s_objUserList.Count == 0)
				{
					// No fragment has any dated user, so the first user of the first fragment gets
					// the current time and becomes the seed. This mutates that parsed fragment.
					clsXMLInfos objInfoIndex = (clsXMLInfos)objList[0];
					// Formatting and parsing the time back drops everything below whole seconds.
					// The date then matches what the yyyy-MM-dd HH:mm:ss text in the XML can hold,
					// so the equality tests further down still match.
					objInfoIndex.m_objUserInfo[0].m_dtmModifyDate = System.DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
					s_objUserList.Add(objInfoIndex.m_objUserInfo[0]);
				}
				#endregion

				//2、生成最终的代码使用者集
				#region
				for(int i = 0; i < objList.Count; i ++)
				{
					// Step 2 builds the merged user list sorted by modify date, ascending, with
					// one entry per distinct date.
					clsXMLInfos s_objInfoIndex = (clsXMLInfos)objList[i];
					for(int j = 0; j < s_objInfoIndex.m_objUserInfo.Length; j ++)
					{
						//如果是本体文本信息集
						if(s_objInfoIndex.m_objUserInfo[j].m_dtmModifyDate == DateTime.MinValue)
						{
							// Undated users are not merged; their CI entries are mapped to the
							// earliest user in step 3.
							continue;
						}
						for(int k = 0; k < s_objUserList.Count; k ++)
						{
							clsModifyUserInfo s_objUserXmlNew = (clsModifyUserInfo)s_objUserList[k];
							//如果套中目标
							if(s_objInfoIndex.m_objUserInfo[j].m_dtmModifyDate < s_objUserXmlNew.m_dtmModifyDate)
							{
								// Inserting before the first later date keeps the list ascending.
								// For example, with dates 10:00 and 12:00 already present, an
								// 11:00 user goes in at index 1.
								s_objUserList.Insert(k,s_objInfoIndex.m_objUserInfo[j]);
								break;
							}
							else if(s_objInfoIndex.m_objUserInfo[j].m_dtmModifyDate == s_objUserXmlNew.m_dtmModifyDate)
							{
								//存在
								break;
							}
							else if((k+1) == s_objUserList.Count)
							{
								// The date is later than all entries, so it is appended. The next
								// pass compares it with itself, finds equal dates and stops the
								// loop.
								s_objUserList.Add(s_objInfoIndex.m_objUserInfo[j]);
							}
						}
					}
				}
				#endregion

				//3、处理代码使用者描述集
				int intTextLength = 0;
				// The earliest merged date; DST entries without a delete time are given this date.
				DateTime s_dtmMinDateTime = ((clsModifyUserInfo)s_objUserList[0]).m_dtmModifyDate;
				// Step 3 shifts each fragment's ranges by the combined length of the fragments
				// before it. For example, with fragment lengths 5 and 3, a DST range 0..2 in the
				// second fragment becomes 5..7. These writes change the parsed fragment objects
				// directly.
				for(int i = 0; i < objList.Count; i ++)
				{
					clsXMLInfos s_objInfoIndex = (clsXMLInfos)objList[i];

					//转化DST描述
					for(int j = 0; j < s_objInfoIndex.m_objDSTArr.Length; j ++)
					{
						clsDSTInfo s_objDSTInfoIndex = s_objInfoIndex.m_objDSTArr[j];
						// Both ends move by the same amount, so the range keeps its length.
						s_objDSTInfoIndex.m_intStartIndex += intTextLength;
						s_objDSTInfoIndex.m_intEndIndex += intTextLength;
						// A MinValue delete time is replaced with the earliest merged date, so
						// every merged DST carries a real time.
						if(s_objDSTInfoIndex.m_dtmDeleteTime == DateTime.MinValue) s_objDSTInfoIndex.m_dtmDeleteTime = s_dtmMinDateTime;
						s_objDSTList.Add(s_objDSTInfoIndex);
					}

					//转化说明文本描述
					for(int j = 0; j < s_objInfoIndex.m_objCIArr.Length; j ++)
					{
						//代码修订说明起始点，结束点修正
						s_objInfoIndex.m_objCIArr[j].m_intStartIndex += intTextLength;
						// Undated CI users are pointed at the earliest merged user.
						s_objInfoIndex.m_objCIArr[j].m_intEndIndex += intTextLength;

						//代码使用者修正
						if(s_objInfoIndex.m_objCIArr[j].objUserInfo.m_dtmModifyDate == DateTime.MinValue)
							s_objInfoIndex.m_objCIArr[j].objUserInfo = (clsModifyUserInfo)s_objUserList[0];
						else
						{
							// Dated CI users are matched by user ID and modify date, and then
							// swapped for the merged list's own object. This makes CI entries from
							// different fragments share the same reference when they belong to the
							// same user.
							for(int k = 0; k < s_objUserList.Count; k ++ )
							{
								clsModifyUserInfo s_objUserXmlNew = (clsModifyUserInfo)s_objUserList[k];
								if(s_objUserXmlNew.m_strUserID == s_objInfoIndex.m_objCIArr[j].objUserInfo.m_strUserID &&
									s_objUserXmlNew.m_dtmModifyDate == s_objInfoIndex.m_objCIArr[j].objUserInfo.m_dtmModifyDate)
								{
									// The shared reference is what makes the reference comparison
									// below work across fragment boundaries.
									s_objInfoIndex.m_objCIArr[j].objUserInfo = s_objUserXmlNew;
									break;
								}
							}
						}

						//时间修正
						if(s_objCIList.Count > 0)
						{
							// A CI entry with the same user object as the last collected one only
							// extends that entry's end. Adjacent runs by one user, even across
							// fragment boundaries, become one range.
							clsUserContentInfo objUserContentIndex = (clsUserContentInfo)s_objCIList[s_objCIList.Count - 1];
							// The casts to object force a reference comparison, not any Equals or
							// operator the user class might define.
							if((object)objUserContentIndex.objUserInfo == (object)s_objInfoIndex.m_objCIArr[j].objUserInfo)
							{
								objUserContentIndex.m_intEndIndex = s_objInfoIndex.m_objCIArr[j].m_intEndIndex;
							}
							else s_objCIList.Add(s_objInfoIndex.m_objCIArr[j]);
						}
						else s_objCIList.Add(s_objInfoIndex.m_objCIArr[j]);
					}

					//处理上下标
					if(s_objInfoIndex.m_objScripts != null && s_objInfoIndex.m_objScripts.Length != 0)
					{
						for(int s = 0; s < s_objInfoIndex.m_objScripts.Length; s++)
						{
							// Scripts have a single index, which is shifted like the range ends.
							s_objInfoIndex.m_objScripts[s].m_intIndex += intTextLength;
							s_objScriptList.Add(s_objInfoIndex.m_objScripts[s]);
						}
					}


					// The offset grows by the length stored in the fragment, not by anything
					// measured here, so that stored length must match the fragment's real text.
					intTextLength += s_objInfoIndex.m_intTextLenght;
				}

				// The four merged lists are serialized into one description.
				return s_strGetXmlFromInfo(s_objDSTList,s_objUserList,s_objCIList,s_objScriptList);
            }
            #endregion

            #region 给定范围获取子XML

            /// <summary>
            /// 根据输入的起始范围与XML描述返回当前的XML描述
            /// </summary>
            /// <param name="p_objInfo">内容描述信息</param>
            /// <param name="p_intStartIndex">起始点</param>
            /// <param name="p_intEndIndex">结束点</param>
            /// <returns>返回XML描述</returns>
            public static string s_strGetSubXml(clsXMLInfos p_objInfo, int p_intStartIndex, int p_intEndIndex)
			{
				// The range p_intStartIndex..p_intEndIndex is inclusive. Ranges in the result are
				// made relative to p_intStartIndex, so the result describes a substring that
				// starts at index 0.
				int indexStart,indexEnd;
				//生成的新DST描述
				ArrayList re_DSTIndexList = new ArrayList();
				//生成的新修订描述
				ArrayList re_ContentInfoList = new ArrayList();
				//生成的新用户身份识别列表
				ArrayList re_ModifyUserList = new ArrayList();
				//生成的上下标描述
				ArrayList re_SuperSubScriptInfoList = new ArrayList();
				//初始化
				bool blnIsFind = true;
				//处理DST描述
				for(int i=0;i<p_objInfo.m_objDSTArr.Length;i ++)
				{
					// The DST loop expects entries sorted by start. While blnIsFind is true it
					// looks for an entry that overlaps the range in any of the four ways tested
					// below.
					clsDSTInfo objDSTInfoTemp = p_objInfo.m_objDSTArr[i];
					indexStart = objDSTInfoTemp.m_intStartIndex;
					indexEnd = objDSTInfoTemp.m_intEndIndex;
					// Source ranges are clipped in place and then restored at the end of the pass,
					// so p_objInfo comes back unchanged.
					if(blnIsFind)
					{
						//锁定开始点位
						if(!((indexStart <= p_intStartIndex && indexEnd >= p_intStartIndex) ||
							(indexStart <= p_intEndIndex && indexEnd >= p_intEndIndex) ||
							(p_intStartIndex <= indexStart && p_intEndIndex >= indexStart) ||
							(p_intStartIndex <= indexEnd && p_intEndIndex >= indexEnd))) continue;
						//修改开始点
						if(objDSTInfoTemp.m_intStartIndex < p_intStartIndex) objDSTInfoTemp.m_intStartIndex = p_intStartIndex;
						// After the first overlap, later entries are accepted without the overlap
						// test until one starts past the range end.
						blnIsFind = false;
						//修改范围
						if(objDSTInfoTemp.m_intEndIndex > p_intEndIndex)
						{
							objDSTInfoTemp.m_intEndIndex = p_intEndIndex;
							// When the first overlapping entry already runs past the range end,
							// the search mode is turned back on. Later entries must then pass the
							// overlap test again.
							blnIsFind = true;
						}
					}
					else
					{
						//如果到终点位置了
						if(objDSTInfoTemp.m_intStartIndex > p_intEndIndex) break;
						// Entries after the first one are only clipped at the end. Their starts
						// are taken to be inside the range already.
						if(objDSTInfoTemp.m_intEndIndex > p_intEndIndex) objDSTInfoTemp.m_intEndIndex = p_intEndIndex;
					}
					// A new DST object is emitted so that the clipped, relative indices do not
					// touch the source. For example, with range 10..19, a DST 5..12 is clipped to
					// 10..12 and emitted as 0..2.
					clsDSTInfo objDSTInfoNew = new clsDSTInfo();
					objDSTInfoNew.m_clrDST = objDSTInfoTemp.m_clrDST;
					objDSTInfoNew.m_intStartIndex = objDSTInfoTemp.m_intStartIndex - p_intStartIndex;
					objDSTInfoNew.m_intEndIndex = objDSTInfoTemp.m_intEndIndex - p_intStartIndex;
					objDSTInfoNew.m_strUserID = objDSTInfoTemp.m_strUserID;
					objDSTInfoNew.m_strUserName = objDSTInfoTemp.m_strUserName;
					objDSTInfoNew.m_intUserSequence = objDSTInfoTemp.m_intUserSequence;
					objDSTInfoNew.m_dtmDeleteTime = objDSTInfoTemp.m_dtmDeleteTime;
					re_DSTIndexList.Add(objDSTInfoNew);
					// Restores the original indices that were clipped above.
					objDSTInfoTemp.m_intStartIndex = indexStart;
					objDSTInfoTemp.m_intEndIndex = indexEnd;
				}
				//处理修订代码
				for(int i = 0; i < p_objInfo.m_objUserInfo.Length; i ++)
				{
					// Every user is copied unfiltered, whatever the range covers.
					clsModifyUserInfo objModifyUserOld = p_objInfo.m_objUserInfo[i];
					clsModifyUserInfo objModifyUserNew = new clsModifyUserInfo();
					objModifyUserNew.m_strUserID = objModifyUserOld.m_strUserID;
					objModifyUserNew.m_strUserName = objModifyUserOld.m_strUserName;
					objModifyUserNew.m_intUserSequence = objModifyUserOld.m_intUserSequence;
					objModifyUserNew.m_dtmModifyDate = objModifyUserOld.m_dtmModifyDate;
					objModifyUserNew.m_clrText = objModifyUserOld.m_clrText;
					re_ModifyUserList.Add(objModifyUserNew);
				}
				//处理修订说明
				blnIsFind = true;
				// CI entries are handled like DST entries: the first one ending at or after the
				// range start opens the run, and entries starting past the range end stop it.
				for(int i = 0; i < p_objInfo.m_objCIArr.Length; i ++)
				{
					clsUserContentInfo objUserContentInfoTemp = p_objInfo.m_objCIArr[i];
					indexStart = objUserContentInfoTemp.m_intStartIndex;
					indexEnd = objUserContentInfoTemp.m_intEndIndex;
					if(blnIsFind)
					{
						//锁定开始点位
						if(objUserContentInfoTemp.m_intEndIndex < p_intStartIndex) continue;
						// Clips the first CI entry to both range ends before making it relative.
						if(objUserContentInfoTemp.m_intStartIndex < p_intStartIndex) objUserContentInfoTemp.m_intStartIndex = p_intStartIndex;
						if(objUserContentInfoTemp.m_intEndIndex > p_intEndIndex) objUserContentInfoTemp.m_intEndIndex = p_intEndIndex;
						blnIsFind = false;
					}
					else
					{
						// Entries are assumed to be in ascending order, so the first one starting
						// after the range end ends the scan.
						if(objUserContentInfoTemp.m_intStartIndex > p_intEndIndex) break;
						if(objUserContentInfoTemp.m_intEndIndex > p_intEndIndex) objUserContentInfoTemp.m_intEndIndex = p_intEndIndex;
					}
					clsUserContentInfo objUserContentInfoNew = new clsUserContentInfo();
					objUserContentInfoNew.m_intStartIndex = objUserContentInfoTemp.m_intStartIndex - p_intStartIndex;
					objUserContentInfoNew.m_intEndIndex = objUserContentInfoTemp.m_intEndIndex - p_intStartIndex;
					// The new CI keeps a reference to the source user object, not to the copy in
					// re_ModifyUserList.
					objUserContentInfoNew.objUserInfo = objUserContentInfoTemp.objUserInfo;
					re_ContentInfoList.Add(objUserContentInfoNew);
					// Restores the source CI indices after clipping.
					objUserContentInfoTemp.m_intStartIndex = indexStart;
					objUserContentInfoTemp.m_intEndIndex = indexEnd;
				}
				//处理上下标
				if(p_objInfo.m_objScripts != null)
				{
					// Scripts are not assumed to be sorted; each one is tested against the
					// inclusive range separately.
					for(int i =0 ; i < p_objInfo.m_objScripts.Length; i++)
					{
						clsSuperSubScript objOldSuperSubScriptInfo = p_objInfo.m_objScripts[i];
						int intIndex = objOldSuperSubScriptInfo.m_intIndex;
						//如果在起始范围内
						if(p_intStartIndex <= intIndex && intIndex <= p_intEndIndex)
						{
							clsSuperSubScript objNewSuperSubScriptInfo = objOldSuperSubScriptInfo;
							objNewSuperSubScriptInfo.m_intCharOffset = p_objInfo.m_objScripts[i].m_intCharOffset;
							objNewSuperSubScriptInfo.m_strValue = p_objInfo.m_objScripts[i].m_strValue;
							// Makes the script index relative to the substring start.
							objNewSuperSubScriptInfo.m_intIndex = intIndex - p_intStartIndex;
							re_SuperSubScriptInfoList.Add(objNewSuperSubScriptInfo);
						}
					}
				}
				// The clipped, relative lists are serialized as the description of the substring.
				return s_strGetXmlFromInfo(re_DSTIndexList,re_ModifyUserList,re_ContentInfoList,re_SuperSubScriptInfoList);
            }

            #endregion

            #region 分割字符与XML

            /// <summary>
            /// 根据分割符与每行字符数将文本拆分成行
            /// </summary>
            /// <param name="p_strText">文本参数</param>
            /// <param name="p_intCharCount">每行字符数</param>
            /// <param name="p_chrSplit">分割符</param>
            /// <returns>分割后文本集</returns>
            private static string[] s_strSplitArr(string p_strText, int p_intCharCount, char p_chrSplit)
			{
				// Splits into chunks that keep the split character at their end, so the chunks
				// joined again equal the input exactly. For example, "abcd\nef" with a count of 3
				// gives "abc", "d\n" and "ef". An empty text gives an empty array.
				ArrayList list_strText = new ArrayList();
				//起始位置
				int intStart = 0;
				//循环
				for(int i = 0; i < p_strText.Length; i ++)
				{
					//如果是换行符或者是指定行字符数则可
					if(p_strText[i] == p_chrSplit ||
						i == p_strText.Length - 1 ||
						i - intStart + 1 == p_intCharCount)
					{
						// A chunk ends at the split character, at the last character, or when it
						// reaches p_intCharCount characters, whichever comes first.
						list_strText.Add(p_strText.Substring(intStart,i - intStart + 1));
						intStart = i + 1;
					}
				}
				return (string[])list_strText.ToArray(typeof(string));
			}

			/// <summary>
			/// Splits by display width and not by character count. It also avoids starting a line
			/// with characters from m_strNotBeginPunctuation and ending one with characters from
			/// m_strNotEndPunctuation.
			/// </summary>
			private static string[] s_strSplitArrByBytes(string p_strText, int p_intBytesCount,char p_chrSplit)
			{
				ArrayList list_strText = new ArrayList();
                //保存汉字偏移量
                ASCIIEncoding encoding = new ASCIIEncoding();

                // The width of the line being built. Characters outside ASCII count as 2, all
                // others as 1.
                int intCharNum = 0;
                string strText = "";
                // ASCIIEncoding replaces characters outside ASCII with '?' (63), which is what the
                // width test below relies on. Byte index i is also used as the character index,
                // which assumes one byte per character.
                byte[] byteString = encoding.GetBytes(p_strText) ;

                bool bHasNextLine = false;

                bool blnIsPunctuation = false;

                // A line is closed once its width plus one exceeds the limit. For example, with a
                // limit of 4, "abcde" gives "abcd" first, and "ab中d" closes as "ab中" when 中 brings
                // the width to 4.
                for (int i = 0; i < byteString.Length; i++)
                {
                    bHasNextLine = false;
                    blnIsPunctuation = false;

                    // Byte 63 stands for a character outside ASCII, and also for a literal '?',
                    // which is therefore counted as 2 as well.
                    if (byteString[i] == 63)
                    {
                        intCharNum += 2;
                    }
                    else
                    {
                        intCharNum += 1;
                    }
                    if ((intCharNum + 1) > p_intBytesCount)
                    {
                        // The character that reached the limit decides where the line breaks.
                        string testStr = p_strText.Substring(i, 1);
                        // A character that must not end a line is kept out of this line and starts
                        // the next one.
                        if (m_strNotEndPunctuation.IndexOf(testStr)>-1)
                        {
                            blnIsPunctuation = true;
                        }
                        else
                        {
                            // Otherwise the character stays on this line.
                            strText += testStr;
                            if (i < byteString.Length - 1)
                            {
                                string addStr = p_strText.Substring(i + 1, 1);
                                // A character that must not begin a line is pulled up onto this
                                // line, and i skips it. The line can then be one character wider
                                // than the limit.
                                if (m_strNotBeginPunctuation.IndexOf(addStr) > -1)
                                {
                                    bHasNextLine = true;

                                    strText += addStr;
                                    i++;
                                }
                            }
                        }
                        // The line is emitted and the width counter is reset for the next line.
                        list_strText.Add(strText);
                        strText = "";
                        intCharNum = 0;
                        //不能位于行尾的标点移到下一行行首
                        if (blnIsPunctuation)
                        {
                            // The held-back punctuation opens the new line with its own width, so
                            // it counts toward the next limit.
                            strText = testStr;
                            intCharNum = byteString[i] == 63 ? 2 : 1;
                        }
                    }
                    else
                    {
                        // Substring throws once i passes the end of the text; the loop then stops.
                        try
                        {
                            strText += p_strText.Substring(i, 1);
                        }
                        catch
                        {
                            break;
                        }
                    }
                    //如果是换行符
                    if (byteString[i] == p_chrSplit && intCharNum > 0)
					{
						// A split character that did not close a line by width closes it here and
						// stays at the end of it. The test intCharNum > 0 skips the case where the
						// limit branch has just emitted the line.
						list_strText.Add(strText);
						strText = "";
						intCharNum = 0;
					}
                    // Any partial line left at the end is flushed, unless it is empty.
                    if (i == byteString.Length - 1)
                    {
                        if (strText != "")
                            list_strText.Add(strText);
                    }
				}
                return (string[])list_strText.ToArray(typeof(string));
			}

			/// <summary>
			/// Splits the text into lines of at most p_intCharPerLine characters, breaking at '\n',
			/// and gives each line the matching slice of the description.
			/// </summary>
			public static void s_mthSplitXml(string p_strText, string p_strXml, int p_intCharPerLine, out string[] p_strTextArr, out string[] p_strXmlArr)
			{
				// Both outputs are assigned on every path.
				p_strTextArr = null;
				p_strXmlArr = null;
				//如果文本信息不存在，XML描述不存在，或者每行字符数为0则直接返回
				if((p_strText == null || p_strText == "") ||
				   (p_strXml == null || p_strXml == "") || (p_intCharPerLine <= 0))
				{
					// With no text, no XML or a non-positive width, the inputs come back unsplit
					// as single-element arrays.
					p_strTextArr = new string[]{p_strText};
					p_strXmlArr = new string[]{p_strXml};
					return;
				}
				//获取XML信息结构
				clsXMLInfos xmlInfo = s_objGetXMLInfo(p_strXml);
				//获取文本长度
				int p_intTextLength = p_strText.Length;
				//分割文本切分成行
				p_strTextArr = s_strSplitArr(p_strText,p_intCharPerLine,'\n');
				//初始化XML描述数组
				p_strXmlArr = new string[p_strTextArr.Length];
				//生成XML描述，记录当前行的起末位置
				int s_intEndIndex = -1,s_intIndexStart = -1;
				// Each line's inclusive range starts just after the previous line's end. For
				// example, lines "abc", "d\n" and "ef" map to 0..2, 3..4 and 5..6. This only lines
				// up because the lines joined together give back the whole text.
				for(int i = 0; i < p_strTextArr.Length; i ++)
				{
					s_intIndexStart = s_intEndIndex + 1;
					s_intEndIndex += p_strTextArr[i].Length;
					// The same parsed info is reused for every line; s_strGetSubXml restores the
					// indices it clips, so each call sees the original ranges.
					p_strXmlArr[i] = s_strGetSubXml(xmlInfo,s_intIndexStart,s_intEndIndex);
				}
			}

            /// <summary>
            /// 根据输入的文本与每行字节数进行XML描述拆分(按字节进行计数)
            /// </summary>
            /// <param name="p_strText">文本参数</param>
            /// <param name="p_strXml">Xml参数</param>
            /// <param name="p_intBytesPerLine">每行字节数</param>
            /// <param name="p_strTextArr">分割后文本集</param>
            /// <param name="p_strXmlArr">分割后Xml文本集</param>
            public static void s_mthSplitXmlByBytes(string p_strText, string p_strXml, int p_intBytesPerLine, out string[] p_strTextArr, out string[] p_strXmlArr)
			{
				// Same as s_mthSplitXml, except that the lines come from the width-based splitter.
				p_strTextArr = null;
				p_strXmlArr = null;
				//如果文本信息不存在，XML描述不存在，或者每行字符数为0则直接返回
				if((p_strText == null || p_strText == "") ||
				   (p_strXml == null || p_strXml == "") || (p_intBytesPerLine <= 0))
				{
					// Invalid input is returned unsplit as single-element arrays.
					p_strTextArr = new string[]{p_strText};
					p_strXmlArr = new string[]{p_strXml};
					return;
				}
				//获取XML信息结构
				clsXMLInfos xmlInfo = s_objGetXMLInfo(p_strXml);
				//获取文本长度
				int p_intTextLength = p_strText.Length;
				//分割文本切分成行
                p_strTextArr = s_strSplitArrByBytes(p_strText, p_intBytesPerLine, '\n');
				//初始化XML描述数组
				p_strXmlArr = new string[p_strTextArr.Length];
				//生成XML描述，记录当前行的起末位置
				int s_intEndIndex = -1,s_intIndexStart = -1;
				// Inclusive ranges follow from the line lengths, as in s_mthSplitXml.
				for(int i = 0; i < p_strTextArr.Length; i ++)
				{
					s_intIndexStart = s_intEndIndex + 1;
					s_intEndIndex += p_strTextArr[i].Length;
					p_strXmlArr[i] = s_strGetSubXml(xmlInfo,s_intIndexStart,s_intEndIndex);
				}
			}

			#endregion
				
			#region XML生成函数

			/// <summary>
			/// 生成DST操作的XML描述
			/// </summary>
			/// <param name="p_strText">文本信息</param>
			/// <param name="p_strUserID">用户ID</param>
			/// <param name="p_strUserName">用户名</param>
			/// <param name="p_clrDST">DST颜色</param>
			/// <param name="p_clrText">修订颜色</param>
			/// <returns>返回拼好的XML描述</returns>
			public static string s_strMakeDSTXml(string p_strText,
				string p_strUserID, string p_strUserName,
				System.Drawing.Color p_clrDST,
				System.Drawing.Color p_clrText)
            {
                // The current time becomes both the DST delete time and the user's modify date,
                // and the whole text is marked as one DST range.
                return s_strMakeXml(p_strText, p_strUserID, p_strUserName,
                    p_clrDST, p_clrText, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), true);
            }

            /// <summary>
            /// 生成普通文本修订的XML描述
            /// </summary>
            /// <param name="p_strText">文本信息</param>
            /// <param name="p_strUserID">用户ID</param>
            /// <param name="p_strUserName">用户名</param>
            /// <param name="p_clrText">颜色</param>
            /// <returns>返回拼好的XML描述</returns>
            public static string s_strMakeTextXml(string p_strText,
				string p_strUserID, string p_strUserName,
				System.Drawing.Color p_clrText)
			{		
				// No DST range is written. The user gets the MinValue date as its modify date,
				// which the merge treats as having no date.
				return s_strMakeXml(p_strText, p_strUserID, p_strUserName,
					System.Drawing.Color.Red, 
					p_clrText, DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss"), false);
            }

            /// <summary>
            /// 生成普通文本修订的XML描述
            /// </summary>
            /// <param name="p_strText">文本信息</param>
            /// <param name="p_strUserID">用户ID</param>
            /// <param name="p_strUserName">用户名</param>
            /// <param name="p_clrText">颜色</param>
            /// <returns>返回拼好的XML描述</returns>
            public static string s_strMakeTextXml(string p_strText,
                string p_strUserID, string p_strUserName,
                System.Drawing.Color p_clrText,string p_strMakeDate)
            {
                // Same as the other overload, except that the caller supplies the date text, which
                // is later parsed with DateTime.Parse.
                return s_strMakeXml(p_strText, p_strUserID, p_strUserName,
                    System.Drawing.Color.Red,
                    p_clrText, p_strMakeDate, false);
            }

            /// <summary>
            /// 生成空白XML信息
            /// </summary>
            /// <param name="p_strText">文本信息</param>
            /// <param name="p_strUserID">用户ID</param>
            /// <param name="p_strUserName">用户名</param>
            /// <param name="p_clrDST">DST颜色</param>
            /// <param name="p_clrText">修订颜色</param>
            /// <param name="p_strMakeTime">生成时间</param>
            /// <returns>返回拼好的XML描述</returns>
            public static string s_strMakeXml(string p_strText,
				string p_strUserID, string p_strUserName,
				System.Drawing.Color p_clrDST,
				System.Drawing.Color p_clrText, string p_strMakeTime, bool p_blnAllDST)
			{
				// Builds the XML by string concatenation. For text "abc" the ranges are S="0"
				// E="2"; for empty text E is "-1".
				string s_strInfos = "<r><D>";
				if(p_blnAllDST) s_strInfos += "<DI S=\"0\" E=\"" + (p_strText.Length - 1).ToString() + 
					"\" C=\"" + p_clrDST.ToArgb().ToString() +
					"\" D=\"" + p_strUserID +
					"\" N=\"" + p_strUserName + "\" I=\"1\" T=\"" + p_strMakeTime + "\" />";
				// UI attributes: D user ID, N name, S sequence (always 1 here), M modify date, C
				// text color. The one CI covers the whole text and points to that user through
				// Q="1".
				s_strInfos += "</D><U><UI D=\"" + p_strUserID + 
					"\" N=\"" + p_strUserName +
					"\" S=\"1\" M=\"" + p_strMakeTime +
					"\" C=\"" + p_clrText.ToArgb().ToString() +
					"\" /><CI S=\"0\" E=\"" + (p_strText.Length - 1).ToString() + 
					"\" Q=\"1\" /></U></r>";
				// The D element is always written, even when empty.
				return s_strInfos;
            }
            #endregion

            #region 带时效性的XML解析

			/// <summary>
			/// 根据时间点保存内容文本
			/// </summary>
			/// <param name="p_strText">原始文本</param>
			/// <param name="p_strXml">原始XML</param>
			/// <param name="p_dtmSeparateTime">时间点</param>
			/// <param name="p_objDSTIndexArr">输出时间点的DST描述</param>
			/// <param name="p_objContentInfoArr">输出时间点的内容修订描述</param>
			/// <param name="p_objModifyUserArr">输出时间点的用户身份识别</param>
			/// <param name="p_objSuperSubScriptArr">输出上下标集信息</param>
			/// <returns>返回输出的文本</returns>
			public static string s_strGetRightText(string p_strText, string p_strXml, DateTime p_dtmSeparateTime, 
				out clsDSTInfo[] p_objDSTIndexArr, out clsUserContentInfo[] p_objContentInfoArr,
				out clsModifyUserInfo[] p_objModifyUserArr,out clsSuperSubScript[] p_objSuperSubScriptArr)
			{
                //返回的文本
				StringBuilder s_strReText = new StringBuilder();
                //DST集合
				ArrayList objDSTIndexList = new ArrayList();
                //内容者集合
				ArrayList objContentInfoList = new ArrayList();
                //对象清理集合
				ArrayList objClearIndexList = new ArrayList();
                //清理后的内容修订集合
                ArrayList objSplitContentList = new ArrayList();
                //修改用户集合
				ArrayList objModifyUserList = new ArrayList();
                //解析出的全部用户集合
                ArrayList objParsedUserList = new ArrayList();
                //上下标集合
                ArrayList objSuperSubScriptInfoList = new ArrayList();
                //重置文本颜色
				Color s_clrTextColor = ctlRichTextBox_DS.s_clrBaseColor;
                //输出偏移量
				int s_intStartIndex = 0, s_intMoveOutIndex = 0;	
                //上一条内容修订描述
				clsUserContentInfo s_objContentInfoOld = null;

                #region 分析XML描述

				// Set before the try, so the out parameter is assigned even on the error path,
				// where it stays null.
				p_objSuperSubScriptArr = null;
				// Any failure while reading or parsing goes to the catch below, which returns
				// fallback outputs.
				try
				{
                    //排序
                    if (!string.IsNullOrEmpty(p_strXml))
                    {
                        // DI entries must be in ascending S order, because the DI case walks the
                        // text forward from s_intStartIndex.
                        XmlDocument xdoc = new XmlDocument();
                        xdoc.LoadXml(p_strXml);
                        p_strXml = m_strSortXML(xdoc);
                    }
					// Reads the XML as a fragment, with whitespace dropped, so only element nodes
					// reach the switch.
					XmlParserContext cnt = new XmlParserContext(null, null, null, XmlSpace.None, Encoding.Unicode); 
					XmlTextReader reader = new XmlTextReader(p_strXml, XmlNodeType.Element, cnt);
					reader.WhitespaceHandling = WhitespaceHandling.None;
					while (reader.Read())
					{
						switch (reader.NodeType)
						{
							case  XmlNodeType.Element:
								switch(reader.Name)
								{
									case "DI":
                                        #region "DI"
                                        //解析DST描述头
                                        Color s_clrDST = Color.FromArgb(Int32.Parse(reader.GetAttribute("C")));
										// Attribute meanings follow s_strMakeXml.
										string s_strUserID = reader.GetAttribute("D");
										string s_strUserName = reader.GetAttribute("N");
										// DateTime.Parse reads the T text written as yyyy-MM-dd
										// HH:mm:ss.
										DateTime s_dtmDeleteTime = DateTime.Parse(reader.GetAttribute("T"));
										int s_intUserSequence = Int32.Parse(reader.GetAttribute("I"));
										int s_intIndexStart = Int32.Parse(reader.GetAttribute("S"));
										int s_intIndexEnd = Int32.Parse(reader.GetAttribute("E"));
										//如果时间小于设定的时间点则确定输出
										if(s_dtmDeleteTime <= p_dtmSeparateTime)
                                        {
                                            // The removed range is recorded in coordinates that
                                            // already exclude earlier removals but still include
                                            // this range. The loops below rely on this when they
                                            // apply the removals one after another.
                                            objClearIndexList.Add(s_intIndexStart - s_intMoveOutIndex);
                                            objClearIndexList.Add(s_intIndexEnd - s_intMoveOutIndex);
                                            // Copies the text between the previous cut and this
                                            // range.
                                            s_strReText.Append(p_strText.Substring(s_intStartIndex,s_intIndexStart - s_intStartIndex));
                                            // Worked example: with text "abcdefgh", removing 2..3
                                            // appends "ab", sets the start to 4 and the shift to
                                            // 2. Removing 6..6 then records (4,4) and appends
                                            // "ef". The tail "h" is added after parsing, giving
                                            // "abefh".
                                            s_intStartIndex = s_intIndexEnd + 1;
                                            s_intMoveOutIndex = s_intMoveOutIndex + s_intIndexEnd - s_intIndexStart + 1;
                                        }
                                        else
                                        {
                                            // DST ranges that are still in effect are kept as
                                            // ranges, shifted left by the length of all earlier
                                            // removals.
                                            clsDSTInfo objDSTInfoIndex = new clsDSTInfo();
                                            objDSTInfoIndex.m_clrDST = s_clrDST;
                                            objDSTInfoIndex.m_strUserID = s_strUserID;
                                            objDSTInfoIndex.m_strUserName = s_strUserName;
                                            objDSTInfoIndex.m_intUserSequence = s_intUserSequence;
                                            objDSTInfoIndex.m_dtmDeleteTime = s_dtmDeleteTime;
                                            objDSTInfoIndex.m_intStartIndex = s_intIndexStart - s_intMoveOutIndex;
                                            objDSTInfoIndex.m_intEndIndex = s_intIndexEnd - s_intMoveOutIndex;
                                            objDSTIndexList.Add(objDSTInfoIndex);
                                        }
                                        
                                        #endregion
										break;
									case "UI":
                                        #region "UI"
                                        //解析代码使用者描述
                                        clsModifyUserInfo objModifyUser = new clsModifyUserInfo();
										// User entries are read before the CI entries that refer
										// to them by sequence.
										objModifyUser.m_strUserID = reader.GetAttribute("D");
										objModifyUser.m_strUserName = reader.GetAttribute("N");
										objModifyUser.m_intUserSequence = Int32.Parse(reader.GetAttribute("S"));
										objModifyUser.m_dtmModifyDate = DateTime.Parse(reader.GetAttribute("M"));
										objModifyUser.m_clrText = Color.FromArgb(Int32.Parse(reader.GetAttribute("C")));
										// The sequence-1 user is always kept, with its color reset
										// to the base color. Other users are kept only if they
										// changed the text after the cut-off time.
										if(objModifyUser.m_intUserSequence == 1)
										{
											objModifyUserList.Add(objModifyUser);
											objModifyUser.m_clrText = s_clrTextColor;
										}
										else if(objModifyUser.m_dtmModifyDate > p_dtmSeparateTime)
										{
											objModifyUserList.Add(objModifyUser);
                                        }
										// objParsedUserList collects every user, kept or not.
										objParsedUserList.Add(objModifyUser);
										break;
                                        #endregion
                                    case "CI":
                                        #region "CI"
                                        //解析修订内容代码
                                        clsUserContentInfo objContentInfo = new clsUserContentInfo();
										//设置索引初始与结束信息
										objContentInfo.m_intStartIndex = Int32.Parse(reader.GetAttribute("S"));
										// CI indices stay in original text coordinates here; the
										// removal loop further down adjusts them.
										objContentInfo.m_intEndIndex = Int32.Parse(reader.GetAttribute("E"));
										//修订索引
										int intUserSeq = Int32.Parse(reader.GetAttribute("Q"));
										//获取修订说明
										for(int s = 0; s < objModifyUserList.Count; s ++)
										{
											// Picks the kept user with sequence Q. If there is
											// none, it picks the kept user whose sequence lies
											// just below Q when the next kept user's sequence is
											// above Q. A later exact match in the loop overrides
											// an earlier choice.
											clsModifyUserInfo s_objIndex=(clsModifyUserInfo)objModifyUserList[s];
											if(intUserSeq == s_objIndex.m_intUserSequence)
											{
												objContentInfo.objUserInfo = s_objIndex;
											}
											else if(intUserSeq > s_objIndex.m_intUserSequence &&
												s + 1 < objModifyUserList.Count &&
												((clsModifyUserInfo)objModifyUserList[s + 1]).m_intUserSequence > intUserSeq)
											{
												//说明需要插入的位置处于当前位置与其相邻后一位置之间
												objContentInfo.objUserInfo = (clsModifyUserInfo)objModifyUserList[s];
											}
										}
                                        //如果仍未取得，则直接设置为最后一个
                                        if (objContentInfo.objUserInfo == null)
										{
											// Falls back to the last kept user. An empty kept list
											// throws here and ends in the catch.
											objContentInfo.objUserInfo = (clsModifyUserInfo)objModifyUserList[objModifyUserList.Count - 1];
										}
										//修改生成对象
										if(objContentInfo.objUserInfo.m_dtmModifyDate <= p_dtmSeparateTime)
										{
											//如果为空则开启新的对象判定
											if(s_objContentInfoOld == null)
											{
												// A CI whose user changed the text at or before the
												// cut-off starts a run. Following such CIs only
												// extend the run, so all older revisions merge into
												// one range.
												objContentInfoList.Add(objContentInfo);
												s_objContentInfoOld = objContentInfo;
											}
											else
											{
												// Extends the open run to this CI's end; this CI
												// object itself is not kept.
												s_objContentInfoOld.m_intEndIndex = objContentInfo.m_intEndIndex;
											}
										}
										else
										{
											// A CI by a user who changed the text after the
											// cut-off stays separate and closes the open run.
											objContentInfoList.Add(objContentInfo);
											s_objContentInfoOld = null;
										}
										break;
                                        #endregion
                                    //上下标描述
									case "SuperSubScript":
                                        #region "SuperSubScript"
                                        // Script indices stay in original coordinates until the
                                        // adjustment loop at the end.
                                        clsSuperSubScript objSuperSubScriptInfo = new clsSuperSubScript();
										objSuperSubScriptInfo.m_intIndex = Int32.Parse(reader.GetAttribute("Index"));
										objSuperSubScriptInfo.m_intCharOffset = Int32.Parse(reader.GetAttribute("CharOffset"));
										objSuperSubScriptInfo.m_strValue = reader.GetAttribute("Value");
										objSuperSubScriptInfoList.Add(objSuperSubScriptInfo);
										break;
                                        #endregion
                                }
								break;
						}
					}
				}
				catch(Exception ex)
				{
					// Shows a dialog with the exception details, then returns fallback outputs: no
					// DST, one CI over the whole original text with a fresh base-color user, null
					// users and an empty text.
					MessageBox.Show(ex.Message + ":\n" + ex.TargetSite.ReflectedType.Name + ":\n" + ex.TargetSite.Name + ex.StackTrace);
					p_objDSTIndexArr = new clsDSTInfo[0];
					p_objContentInfoArr = new clsUserContentInfo[1];
					p_objContentInfoArr[0] = new clsUserContentInfo();
					p_objContentInfoArr[0].m_intStartIndex = 0;
					p_objContentInfoArr[0].m_intEndIndex = p_strText.Length - 1;
					p_objContentInfoArr[0].objUserInfo = new clsModifyUserInfo();
					p_objContentInfoArr[0].objUserInfo.m_clrText = s_clrTextColor;
					p_objModifyUserArr = null;
					return "";
				}
                #endregion

                //返回的文本
				s_strReText.Append(p_strText.Substring(s_intStartIndex,p_strText.Length - s_intStartIndex));
                //DST集合
				p_objDSTIndexArr = (clsDSTInfo[])objDSTIndexList.ToArray(typeof(clsDSTInfo));
                //内容修订区
				p_objContentInfoArr = (clsUserContentInfo[])objContentInfoList.ToArray(typeof(clsUserContentInfo));
				// When no CI survived, one CI with a fresh base-color user covers the whole
				// original length.
				if(p_objContentInfoArr.Length == 0)
				{
					p_objContentInfoArr = new clsUserContentInfo[1];
					p_objContentInfoArr[0] = new clsUserContentInfo();
					p_objContentInfoArr[0].m_intStartIndex = 0;
					p_objContentInfoArr[0].m_intEndIndex = p_strText.Length - 1;
					p_objContentInfoArr[0].objUserInfo = new clsModifyUserInfo();
					p_objContentInfoArr[0].objUserInfo.m_clrText = s_clrTextColor;
				}

                #region 单独删除一部分文本
                // Each recorded removal is applied in turn to the CI array. Because each pair is
                // stored in coordinates that already exclude earlier removals, every pass sees the
                // array in the state the previous pass left.
                for(int i = 0; i < objClearIndexList.Count/2; i ++)
				{
					int s_intIndexStart = (int)objClearIndexList[i * 2];
					int s_intIndexEnd = (int)objClearIndexList[i * 2 + 1];
					// Number of characters this removal takes out.
					int s_intMoveLenght = s_intIndexEnd - s_intIndexStart + 1;
					//是否为第一次区间记录
					bool blnIsFirst = true;	
					bool blnIsFind = false;	
					// Walks the CIs in order: those before the removal are kept, the one holding
					// its start is trimmed, those inside are dropped, the one holding its end is
					// trimmed or merged, and all later ones are shifted left.
					for(int j = 0; j < p_objContentInfoArr.Length; j ++)
					{
						if(blnIsFind)
						{
							// The removal has been passed, so the remaining CIs only shift left by
							// its length.
							p_objContentInfoArr[j].m_intStartIndex -= s_intMoveLenght;
							p_objContentInfoArr[j].m_intEndIndex -= s_intMoveLenght;
							objSplitContentList.Add(p_objContentInfoArr[j]);
						}
						else if(p_objContentInfoArr[j].m_intEndIndex < s_intIndexStart)
						{
							objSplitContentList.Add(p_objContentInfoArr[j]);
						}
						else if(blnIsFirst)
						{
							// The removal starts inside this CI, so the head up to the removal is
							// emitted as a new CI. j -= 1 then checks the same CI again for the
							// removal's end.
							if(s_intIndexStart > p_objContentInfoArr[j].m_intStartIndex && 
								s_intIndexStart <= p_objContentInfoArr[j].m_intEndIndex)
							{
								//如果在首段截取部分处理
								clsUserContentInfo s_objUserContentInfoNew = new clsUserContentInfo();
								// For example, with CIs 0..9 (A) and 10..19 (B) and removal 5..12
								// (length 8), this emits 0..4 for A.
								s_objUserContentInfoNew.objUserInfo = p_objContentInfoArr[j].objUserInfo;
								s_objUserContentInfoNew.m_intStartIndex = p_objContentInfoArr[j].m_intStartIndex;
								s_objUserContentInfoNew.m_intEndIndex = s_intIndexStart - 1;
								objSplitContentList.Add(s_objUserContentInfoNew);
								blnIsFirst = false;
								j -= 1;
							}
							else if(s_intIndexStart == p_objContentInfoArr[j].m_intStartIndex)
							{
								// The removal starts exactly at this CI, so no head is emitted;
								// the same CI is checked again for the end.
								blnIsFirst = false;
								j -= 1;
							}
						}
						else
						{
							// CIs that end before the removal's end lie inside it and are dropped.
							if(p_objContentInfoArr[j].m_intEndIndex < s_intIndexEnd)
							{
								continue;
							}
							else if(s_intIndexEnd >= p_objContentInfoArr[j].m_intStartIndex &&
								s_intIndexEnd < p_objContentInfoArr[j].m_intEndIndex)
							{
								// This CI holds the removal's end, and its tail stays. In the
								// example, B's tail becomes 5..11.
								bool blnIsMerged = false;
								//如果还存在于首部，即为同一用户所修改的
								if(objSplitContentList.Count > 0)
								{
									clsUserContentInfo s_objUserContentInfoOld = 
										(clsUserContentInfo)objSplitContentList[objSplitContentList.Count - 1];
									// When the tail belongs to the same user as the last kept CI,
									// the two join into one range.
									if(s_objUserContentInfoOld.objUserInfo.Equals(p_objContentInfoArr[j].objUserInfo))
									{
										// The shifted end becomes the end of the joined range.
										p_objContentInfoArr[j].m_intEndIndex -= s_intMoveLenght;
										s_objUserContentInfoOld.m_intEndIndex = p_objContentInfoArr[j].m_intEndIndex;
										blnIsMerged = true;
									}
								}
								if(!blnIsMerged)
								{
									// Otherwise the tail starts right where the removal was and
									// its end shifts left.
									p_objContentInfoArr[j].m_intStartIndex = s_intIndexEnd + 1 - s_intMoveLenght;
									p_objContentInfoArr[j].m_intEndIndex -= s_intMoveLenght;
									objSplitContentList.Add(p_objContentInfoArr[j]);
								}
								blnIsFind = true;
							}
							else if(s_intIndexEnd == p_objContentInfoArr[j].m_intEndIndex)
							{
								// The CI ends exactly at the removal's end, so nothing of it is
								// left; later CIs only shift.
								blnIsFind = true;
							}
						}
					}
					// The result of this pass becomes the input of the next removal.
					p_objContentInfoArr = (clsUserContentInfo[])objSplitContentList.ToArray(typeof(clsUserContentInfo));
					objSplitContentList.Clear();
                }
                #endregion

                //修改对象的序列信息
                for (int i = 0; i < objModifyUserList.Count; i++)
				{
					((clsModifyUserInfo)objModifyUserList[i]).m_intUserSequence = i + 1;
                }
				// The kept users were just renumbered 1..n in list order, which closes the gaps
				// left by dropped users. CI entries hold these same objects, so they carry the new
				// numbers.
				p_objModifyUserArr = (clsModifyUserInfo[])objModifyUserList.ToArray(typeof(clsModifyUserInfo));
				//上下标位置随删除文本前移，位于删除文本内的上下标移除
				for (int i = objSuperSubScriptInfoList.Count - 1; i >= 0; i--)
				{
					// Walks scripts backward so that RemoveAt does not move entries that are still
					// unvisited.
					clsSuperSubScript objScript = (clsSuperSubScript)objSuperSubScriptInfoList[i];
					int intPos = objScript.m_intIndex;
					bool blnIsRemoved = false;
					// Applies the removals in order, each in its own coordinates. For example,
					// with removals (2,3) and (4,4), index 7 becomes 5 and then 4, which is the
					// same character 'h' in "abefh".
					for (int k = 0; k < objClearIndexList.Count / 2; k++)
					{
						int intClearStart = (int)objClearIndexList[k * 2];
						int intClearEnd = (int)objClearIndexList[k * 2 + 1];
						if (intPos > intClearEnd)
						{
							intPos -= intClearEnd - intClearStart + 1;
						}
						else
						{
							// An index at or after the start of the first removal it does not pass
							// lies inside that removal, so the script is dropped.
							if (intPos >= intClearStart) blnIsRemoved = true;
							break;
						}
					}
					if (blnIsRemoved)
					{
						objSuperSubScriptInfoList.RemoveAt(i);
					}
					else
					{
						// Writes the shifted entry back into the list.
						objScript.m_intIndex = intPos;
						objSuperSubScriptInfoList[i] = objScript;
					}
				}
				// Scripts now use the coordinates of the returned text.
				p_objSuperSubScriptArr = (clsSuperSubScript[])objSuperSubScriptInfoList.ToArray(typeof(clsSuperSubScript));
                //返回文本
				return s_strReText.ToString();
            }
			/// <summary>
			/// 根据时间分割文本与XML描述
			/// </summary>
			/// <param name="p_strText">原始文本</param>
			/// <param name="p_strXml">原始XML</param>
			/// <param name="p_dtmSeparateTime">时间点</param>
			/// <param name="p_strNewXml">输出时间点的XML描述</param>
			/// <returns>返回输出的文本</returns>
			public static string s_strGetRightText(string p_strText, string p_strXml, DateTime p_dtmSeparateTime, out string p_strNewXml)
			{
				// Returns the text as of the cut-off time together with its description serialized
				// as XML.
				clsDSTInfo[] p_objDSTIndexArr;
				clsUserContentInfo[] p_objContentInfoArr;
				clsModifyUserInfo[] p_objModifyUserArr;
				clsSuperSubScript[] p_objSuperSubScriptArr;

				// The other overload does the work; its output arrays are then combined into one
				// description.
				string strText = s_strGetRightText(p_strText,p_strXml,p_dtmSeparateTime,out p_objDSTIndexArr,out p_objContentInfoArr,out p_objModifyUserArr,out p_objSuperSubScriptArr);

				// An empty result gives an empty description. This covers both a failed parse and
				// text that was removed entirely.
				if(strText == "")
				{
					p_strNewXml = "";
					return strText;
				}

				// Wraps the arrays in clsXMLInfos so they can be serialized.
				clsXMLInfos p_objInfo = new clsXMLInfos();
				p_objInfo.m_intTextLenght = strText.Length;
				p_objInfo.m_objCIArr = p_objContentInfoArr;
				p_objInfo.m_objDSTArr = p_objDSTIndexArr;
				p_objInfo.m_objUserInfo = p_objModifyUserArr;
				p_objInfo.m_objScripts = p_objSuperSubScriptArr;

				// A sub-XML over the full range 0..length-1 serializes the whole description with
				// every index unchanged.
				p_strNewXml = s_strGetSubXml(p_objInfo,0,strText.Length - 1);
				return strText;
            }

            #endregion
            #region XML定顺序
            /// <summary>
            /// 对XML中DST描述按照S值进行排序
            /// </summary>
            /// <param name="xdoc">XML</param>
            /// <returns></returns>
            private static string m_strSortXML(XmlDocument xdoc)
            {
                // Puts the children of the first D element in ascending order of their S
                // attribute; s_strGetRightText needs this order.
                Hashtable ht = new Hashtable();
                // 保存顺序
                ArrayList list = new ArrayList();
                // SelectNodes returns an empty list when there is no D element, and indexing it
                // gives null.
                XmlNode node = xdoc.DocumentElement.SelectNodes("//D")[0];
                if (node == null)
                    return xdoc.InnerXml;
                for(int i=0;i<node.ChildNodes.Count;i++)
                {
                    XmlNode objNode = node.ChildNodes[i];
                    // Every child must have a numeric S; a missing or non-numeric S throws.
                    int f = int.Parse(objNode.Attributes["S"].Value.ToString().Trim());
                    list.Add(f);
                    // Children are keyed by S, so two children with the same start make
                    // Hashtable.Add throw. In s_strGetRightText that ends in the catch.
                    ht.Add(f, objNode.OuterXml);
                }
                // Sorting the start values gives the order in which the stored XML is put back.
                list.Sort();
                int t = node.ChildNodes.Count;
                // Clears the children before writing them back in sorted order.
                node.InnerXml = "";
                for (int m = 0; m < t; m++)
                {
                    node.InnerXml += ht[int.Parse(list[m].ToString())].ToString();
                }
                // Returns the whole document with the sorted D element in place.
                return xdoc.InnerXml;
            }
            #endregion
            /// <summary>
            /// 获得新文本以及完整的修订上标
            /// </summary>
            /// <param name="oldText"></param>
            /// <param name="oldXml"></param>
            /// <param name="p_strNewText"></param>
            /// <param name="p_strNewXml"></param>
            public static void s_strGetRightandSuper(string oldText, string oldXml, out string p_strNewText,out string p_strNewXml) 
            {
                // Builds a print context with a blue color and an 11-point font and passes both
                // texts to m_mthGetSuperText; its outputs become this method's results.
                jalmeDor.Base.Control.clsPrintRichTextContext superContext = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Blue, new Font("", 11f));
                superContext.m_mthGetSuperText(oldText, oldXml, out p_strNewText, out p_strNewXml);
            }

        }

    }
}
