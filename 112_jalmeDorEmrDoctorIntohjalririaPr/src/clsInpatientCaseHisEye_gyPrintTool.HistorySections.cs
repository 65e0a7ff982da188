/*
 * Prints the fixed patient header and the history sections of an inpatient eye case record onto a
 * Graphics surface, with one nested printer class per section. Each class derives from
 * clsPrintInPatientCaseInfo and overrides m_mthPrintNextLine and m_mthReset. A print call draws at
 * the current y, sets or advances the shared p_intPosY through the ref parameter, and sets
 * m_blnHaveMoreLine to report whether the section has more to print. Text sections draw their
 * label on the first call, load the body into a clsPrintRichTextContext, and then emit at most one
 * wrapped line per call. m_mthReset returns a section to its first-call state, and the static
 * m_blnIsPrintMark chooses how each body is loaded.
 */
using System;
using System.Drawing;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
	/// <summary>
	/// clsInpatientCaseHisEye_gyPrintTool
	/// 眼内科入院病历打印工具类
	/// </summary>
	public partial class clsInpatientCaseHisEye_gyPrintTool : infPrintRecord
	{
		
		#region "//--病历相关信息--"

		/// <summary>
		/// Draws the whole patient header block in a single call: name, age, sex, occupation,
		/// marital status, birthplace and nationality on the first row, then address, informant and
		/// the two dates on the rows below.
		/// </summary>
		private class clsPrintPatientFixInfo : clsPrintInPatientCaseInfo
		{
			/// <summary>
			/// This context is never filled here. It is only restarted in m_mthReset, so the
			/// header's output does not depend on it.
			/// </summary>
			private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("",10));
			/// <summary>
			/// SimSun 12 is used for every label in this class. Values use the p_fntNormalText
			/// passed in by the caller.
			/// </summary>
			private Font m_fotSmallFont = new Font("SimSun", 12);

			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
			{
				// The header ignores the incoming y and starts at the absolute position 130 plus
				// m_intRecBaseX. For example, with m_intRecBaseX = 50 the rows fall at 180, 205,
				// 230 and 255, and the method leaves p_intPosY at 280.
				p_intPosY = 130;
				p_intPosY += m_intRecBaseX;
				//打印病人的固定姓名、年龄、性别、职业、婚姻、出生地、民族
				//、住址、病史陈述者、入院时间、记录时间

				p_objGrp.DrawString("             " + this.m_objPrintInfo.m_strPatientName, p_fntNormalText, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
				// Each value is drawn first, prefixed with spaces, and its label is drawn
				// afterwards at the same point. The leading spaces push the value past the label's
				// width, so the number of spaces must grow if a label gets longer.
				p_objGrp.DrawString("姓名：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);

				p_objGrp.DrawString("            " + ((this.m_objPrintInfo == null) ? "" : this.m_objPrintInfo.m_strAge), p_fntNormalText, Brushes.Black, m_intPatientInfoX + 100, p_intPosY);
				p_objGrp.DrawString("年龄：", m_fotSmallFont, Brushes.Black, m_intPatientInfoX + 100, p_intPosY);

				p_objGrp.DrawString("            " + this.m_objPrintInfo.m_strSex, p_fntNormalText, Brushes.Black, m_intPatientInfoX + 180, p_intPosY);
				p_objGrp.DrawString("性别：", m_fotSmallFont, Brushes.Black, m_intPatientInfoX + 180, p_intPosY);

				p_objGrp.DrawString("            " + this.m_objPrintInfo.m_strOccupation, p_fntNormalText, Brushes.Black, m_intPatientInfoX + 260, p_intPosY);
				p_objGrp.DrawString("职业：", m_fotSmallFont, Brushes.Black, m_intPatientInfoX + 260, p_intPosY);

				p_objGrp.DrawString("                    " + this.m_objPrintInfo.m_strMarried, p_fntNormalText, Brushes.Black, m_intPatientInfoX + 350, p_intPosY);
				p_objGrp.DrawString("婚姻状况：", m_fotSmallFont, Brushes.Black, m_intPatientInfoX + 350, p_intPosY);

				// Birthplace is the one field placed in an 80 by 50 rectangle, so a long value
				// wraps inside that box instead of running on. Its label sits 70 units to the left
				// at +470, and no space padding is used.
				p_objGrp.DrawString(this.m_objPrintInfo.m_strBirthplace, p_fntNormalText, Brushes.Black, new RectangleF(m_intPatientInfoX + 540, p_intPosY, 80, 50));
				p_objGrp.DrawString("出生地：", m_fotSmallFont, Brushes.Black, m_intPatientInfoX + 470, p_intPosY);

				p_objGrp.DrawString("            " + this.m_objPrintInfo.m_strNationality, p_fntNormalText, Brushes.Black, m_intPatientInfoX + 610, p_intPosY);
				p_objGrp.DrawString("民族：", m_fotSmallFont, Brushes.Black, m_intPatientInfoX + 610, p_intPosY);

				// Each header row is 25 units below the previous one.
				p_intPosY += 25;
				// When the content is null or the address is empty, two spaces are printed so the
				// label still appears with nothing after it.
				p_objGrp.DrawString("                 " + ((this.m_objContent == null || string.IsNullOrEmpty(this.m_objPrintInfo.m_strHomeAddress)) ? "  " : this.m_objPrintInfo.m_strHomeAddress), p_fntNormalText, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
				p_objGrp.DrawString("住址：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
				// The native place value is drawn only when both the content and the value are
				// non-null. The 籍贯 label below is drawn in every case.
				if (this.m_objContent != null && this.m_objPrintInfo.m_strNativePlace != null)
				{
					// Values shorter than 10 characters use the normal font. For example, a
					// 9-character value prints normally, while a value of 10 or more characters
					// drops to an 8-point font so it fits on the row.
					if (this.m_objPrintInfo.m_strNativePlace.Length < 10)
					{
						p_objGrp.DrawString("                " + ((this.m_objContent == null || string.IsNullOrEmpty(this.m_objPrintInfo.m_strNativePlace)) ? "  " : this.m_objPrintInfo.m_strNativePlace), p_fntNormalText, Brushes.Black, m_intRecBaseX + 350, p_intPosY);
					}
					else
					{
						p_objGrp.DrawString("                " + ((this.m_objContent == null || string.IsNullOrEmpty(this.m_objPrintInfo.m_strNativePlace)) ? "  " : this.m_objPrintInfo.m_strNativePlace), new Font("", 8), Brushes.Black, m_intRecBaseX + 350, p_intPosY);
					}
				}
				p_objGrp.DrawString("籍贯：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 350, p_intPosY); 

				p_intPosY += 25;
				p_objGrp.DrawString("                          " + ((this.m_objContent == null || string.IsNullOrEmpty(this.m_objContent.m_strRepresentor)) ? "  " : this.m_objContent.m_strRepresentor), p_fntNormalText, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
				p_objGrp.DrawString("病史陈述者：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY); 
				// The reliability field is printed only when the global hjalriria setting equals
				// enmHjalriria.belrinia. For every other value the row holds the informant alone.
				if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.belrinia)
				{
					p_objGrp.DrawString("                      " + ((this.m_objContent == null || string.IsNullOrEmpty(this.m_objContent.m_strCredibility)) ? "  " : this.m_objContent.m_strCredibility), p_fntNormalText, Brushes.Black, m_intRecBaseX + 350, p_intPosY);
					p_objGrp.DrawString("可靠度：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 350, p_intPosY); 
				}
				p_intPosY += 25;
				// The test is on m_dtmInPatientDate, but the printed value comes from
				// m_dtmHISInPatientDate. When the tested date is DateTime.MinValue, only the label
				// is drawn.
				if (this.m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
				{
					p_objGrp.DrawString("                      " + this.m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy年MM月dd日HH时"), p_fntNormalText, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
					p_objGrp.DrawString("入院日期：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY); 
				}
				else
					p_objGrp.DrawString("入院日期：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY); 
					
				// The record date is the content's m_dtmCreateDate, in the same yyyy年MM月dd日HH时
				// pattern. It is left blank when there is no content.
				p_objGrp.DrawString("                      " + ((this.m_objContent == null) ? "" : this.m_objContent.m_dtmCreateDate.ToString("yyyy年MM月dd日HH时")), p_fntNormalText, Brushes.Black, m_intPatientInfoX + 350, p_intPosY);
				p_objGrp.DrawString("记录日期：", m_fotSmallFont, Brushes.Black, m_intPatientInfoX + 350, p_intPosY);

				p_intPosY += 25;

				// The header finishes in one call, so it reports no further lines. It also clears
				// the static m_blnHasPrintPic flag shared by all clsPrintInPatientCaseInfo
				// instances.
				this.m_blnHaveMoreLine = false;
				clsPrintInPatientCaseInfo.m_blnHasPrintPic = false;
			}

			/// <summary>
			/// Restarts the unused context and marks the header as printable again. This lets the
			/// next call redraw the whole block.
			/// </summary>
			public override void m_mthReset()
			{
				this.m_objPrintContext.m_mthRestartPrint();
				this.m_blnHaveMoreLine = true;
			}
		}

		/// <summary>
		/// 住院病历主述病历相关信息
		/// </summary>
		private class clsPrintInPatientCaseMain : clsPrintInPatientCaseInfo
		{
			/// <summary>
			/// Holds the wrapped main-complaint text between calls. The black colour and 10-point
			/// font given here apply to the body text.
			/// </summary>
			private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("",10));
			private Font m_fotSmallFont = new Font("SimSun", 12);
			/// <summary>
			/// 是否第一次打印
			/// </summary>
			private bool m_blnIsFirstPrint = true;
			/// <summary>
			/// 已打印行数
			/// </summary>
			private int m_intLine;

			/// <summary>
			/// The first call draws the 主诉 label and loads the body. Each call, including the
			/// first, then prints at most one line of body text.
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
			{
				// The section is skipped entirely, with no label, when the content is missing or
				// m_strMainDescription is empty. The printed body itself comes from
				// m_strMainDescriptionAll.
				if (this.m_objContent == null || this.m_objContent.m_strMainDescription == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

				// The label and context setup run once per print pass. m_blnIsFirstPrint stays
				// false until m_mthReset sets it back.
				if (this.m_blnIsFirstPrint == true)
				{
					//打印主诉的标识
					p_objGrp.DrawString("主诉：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
					// If the full text is empty, the label stays on the page alone and the section
					// ends without moving p_intPosY.
					if (this.m_objContent != null && this.m_objContent.m_strMainDescriptionAll.Length == 0)
					{
						this.m_blnHaveMoreLine = false;
						return;
					}
					// With the static mark flag set, the text and its XML are loaded together with
					// m_dtmFirstPrintTime. The context's m_ObjModifyUserArr is then passed to
					// m_mthAddSign2 under this section's label. Otherwise
					// m_mthSetContextWithAllCorrect loads the same text and XML without the time.
					if (clsInpatientCaseHisEye_gyPrintTool.m_blnIsPrintMark == true)
					{
						this.m_objPrintContext.m_mthSetContextWithCorrectBefore(
							this.m_objContent == null ? "" : this.m_objContent.m_strMainDescriptionAll,
							this.m_objContent == null ? "<root />" : this.m_objContent.m_strMainDescriptionXML,
							m_dtmFirstPrintTime, (this.m_objContent != null));
						m_mthAddSign2("主诉：", m_objPrintContext.m_ObjModifyUserArr);
					}
					else
					{
						this.m_objPrintContext.m_mthSetContextWithAllCorrect(
							this.m_objContent == null ? "" : this.m_objContent.m_strMainDescriptionAll,
							this.m_objContent == null ? "<root />" : this.m_objContent.m_strMainDescriptionXML);
					}
					this.m_blnIsFirstPrint = false;
				}

				// The first line starts at m_intRecBaseX + 45 with 642 as its first argument, to
				// the right of the label. Later lines start at +40 with 657, so the first line is
				// laid out differently from the rest.
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
				{
					//如果是第一行,则减去打印首行缩进
					if (m_intLine == 0)
						this.m_objPrintContext.m_mthPrintLine(642, m_intRecBaseX + 45, p_intPosY, p_objGrp);
					else
						this.m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + 40, p_intPosY, p_objGrp);
					// Only a printed line advances y, by 25. A call that finds no line left leaves
					// p_intPosY unchanged.
					p_intPosY += 25;
					m_intLine += 1;
				}
				// Asked again after printing, so the flag is false right after the last line is
				// drawn rather than on a later empty call.
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
					this.m_blnHaveMoreLine = true;
				else
					this.m_blnHaveMoreLine = false;
			}

			/// <summary>
			/// Every piece of per-pass state must be cleared here. If m_intLine kept its old count,
			/// a reprint would lay out its first line with the continuation settings.
			/// </summary>
			public override void m_mthReset()
			{
				this.m_objPrintContext.m_mthRestartPrint();
				this.m_blnHaveMoreLine = true;
				this.m_blnIsFirstPrint = true;
				this.m_intLine = 0;
			}
		}
		/// <summary>
		/// 住院病历现病史相关信息
		/// </summary>
		private class clsPrintInPatientCaseCurrent : clsPrintInPatientCaseInfo
		{
			/// <summary>
			/// Present-illness section. It follows the same first-call and one-line-per-call
			/// pattern as the main complaint, with wider first-line offsets for the longer label.
			/// </summary>
			private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("",10));
			/// <summary>
			/// 是否第一次打印
			/// </summary>
			private bool m_blnIsFirstPrint = true;
			/// <summary>
			/// Counts printed lines so that only line zero gets the first-line layout.
			/// </summary>
			private int intLine;
			private Font m_fotSmallFont = new Font("SimSun", 12);

			/// <summary>
			/// Gated by m_strCurrentStatus, but the body comes from m_strCurrentStatusXAll and
			/// m_strCurrentStatusXML.
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
			{
				if (this.m_objContent == null || this.m_objContent.m_strCurrentStatus == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

				if (this.m_blnIsFirstPrint == true)
				{
					//打印现病史的标识
					p_objGrp.DrawString("现病史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
					// A non-empty m_strCurrentStatus paired with an empty m_strCurrentStatusXAll
					// prints the 现病史 label and nothing else.
					if (this.m_objContent != null && this.m_objContent.m_strCurrentStatusXAll.Length == 0)
					{
						this.m_blnHaveMoreLine = false;
						return;
					}
					// The load mode follows the static m_blnIsPrintMark, as in the other sections.
					// Modifying users are registered under the 现病史 label.
					if (clsInpatientCaseHisEye_gyPrintTool.m_blnIsPrintMark == true)
					{
						this.m_objPrintContext.m_mthSetContextWithCorrectBefore(
							this.m_objContent == null ? "" : this.m_objContent.m_strCurrentStatusXAll,
							this.m_objContent == null ? "<root />" : this.m_objContent.m_strCurrentStatusXML,
							m_dtmFirstPrintTime, (this.m_objContent != null));
						m_mthAddSign2("现病史：", m_objPrintContext.m_ObjModifyUserArr);
					}
					else
					{
						this.m_objPrintContext.m_mthSetContextWithAllCorrect(
							this.m_objContent == null ? "" : this.m_objContent.m_strCurrentStatusXAll,
							this.m_objContent == null ? "<root />" : this.m_objContent.m_strCurrentStatusXML);
					}
					this.m_blnIsFirstPrint = false;
				}

				//减去打印首行缩进
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
				{
					//	打印病人现病史的信息
					if (intLine == 0)
						this.m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 65, p_intPosY, p_objGrp);
					else
						this.m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + 60, p_intPosY, p_objGrp);
					// One line per call, 25 units apart. The first line starts at +65 with
					// argument 622, and later lines start at +60 with 657.
					p_intPosY += 25;
					intLine += 1;
				}
				// m_blnHaveMoreLine mirrors whether the context still holds an unprinted line.
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
					this.m_blnHaveMoreLine = true;
				else
					//打印完当前结果后，设置无还有下一行信息
					this.m_blnHaveMoreLine = false;
			}

			/// <summary>
			/// Restores the first-call state, including the line counter, so the label and
			/// first-line layout repeat on the next pass.
			/// </summary>
			public override void m_mthReset()
			{
				this.m_objPrintContext.m_mthRestartPrint();
				this.m_blnHaveMoreLine = true;
				this.m_blnIsFirstPrint = true;
				this.intLine = 0;
			}
		}
		/// <summary>
		/// 住院病历既往史相关信息
		/// </summary>
		private class clsPrintInPatientBeforetimeStatus : clsPrintInPatientCaseInfo
		{
			/// <summary>
			/// Past-history section, built like the present-illness section. It reads the
			/// m_strBeforetimeStatus fields.
			/// </summary>
			private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("",10));
			/// <summary>
			/// 是否第一次打印
			/// </summary>
			private bool m_blnIsFirstPrint = true;
			private Font m_fotSmallFont = new Font("SimSun", 12);

			/// <summary>
			/// Counts lines printed in this pass. It selects the first-line layout when it is zero.
			/// </summary>
			private int m_intTimes;
			/// <summary>
			/// Skips the section when m_strBeforetimeStatus is empty. On the first call it prints
			/// the label and stops if m_strBeforetimeStatusAll is empty.
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
			{
				if (this.m_objContent == null || this.m_objContent.m_strBeforetimeStatus == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

				if (this.m_blnIsFirstPrint == true)
				{
					//打印既往史的标识
					p_objGrp.DrawString("既往史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
					// Past this point the body is loaded from m_strBeforetimeStatusAll and its
					// XML.
					if (this.m_objContent != null)
					{
						if (this.m_objContent.m_strBeforetimeStatusAll.Length == 0)
						{
							this.m_blnHaveMoreLine = false;
							return;
						}
					}
					else
					{
						this.m_blnHaveMoreLine = false;
						return;
					}
					if (clsInpatientCaseHisEye_gyPrintTool.m_blnIsPrintMark == true)
					{
						this.m_objPrintContext.m_mthSetContextWithCorrectBefore(
							this.m_objContent == null ? "" : this.m_objContent.m_strBeforetimeStatusAll,
							this.m_objContent == null ? "<root />" : this.m_objContent.m_strBeforetimeStatusXML,
							m_dtmFirstPrintTime, (this.m_objContent != null));
						m_mthAddSign2("既往史：", m_objPrintContext.m_ObjModifyUserArr);
					}
					else
					{
						this.m_objPrintContext.m_mthSetContextWithAllCorrect(
							this.m_objContent == null ? "" : this.m_objContent.m_strBeforetimeStatusAll,
							this.m_objContent == null ? "<root />" : this.m_objContent.m_strBeforetimeStatusXML);
					}
					this.m_blnIsFirstPrint = false;
				}

				//减去打印首行缩进
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
				{
					//	打印病人既往史的信息
					if (this.m_intTimes == 0)
						this.m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 65, p_intPosY, p_objGrp);
					else
						this.m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + 60, p_intPosY, p_objGrp);
					// Advances 25 per printed line and bumps the counter. Line zero uses +65 and
					// 622, and every later line uses +60 and 657.
					p_intPosY += 25;
					this.m_intTimes += 1;
				}
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
					this.m_blnHaveMoreLine = true;
				else
					//打印完当前结果后，设置无还有下一行信息
					this.m_blnHaveMoreLine = false;
			}

			/// <summary>
			/// Clears the counter and first-print flag and marks the section as having lines. The
			/// next call then starts over with the label.
			/// </summary>
			public override void m_mthReset()
			{
				this.m_objPrintContext.m_mthRestartPrint();
				this.m_blnIsFirstPrint = true;
				this.m_blnHaveMoreLine = true;
				this.m_intTimes = 0;
			}
		}
		/// <summary>
		/// 住院病历个人史相关信息
		/// </summary>
		private class clsPrintInPatientOwenStatus : clsPrintInPatientCaseInfo
		{
			private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("",10));
			private Font m_fotSmallFont = new Font("SimSun", 12);

			/// <summary>
			/// 是否第一次打印
			/// </summary>
			private bool m_blnIsFirstPrint = true;
			private int m_intTimes;
			/// <summary>
			/// Personal-history section, using the m_strOwnHistory fields. Its label, layout and
			/// line step match the past-history section.
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
			{
				// With no content or an empty m_strOwnHistory, nothing is drawn, not even the
				// label.
				if (this.m_objContent == null || this.m_objContent.m_strOwnHistory == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

				if (this.m_blnIsFirstPrint == true)
				{
					//打印个人史的标识
					p_objGrp.DrawString("个人史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
					// An empty m_strOwnHistoryAll ends the section after the label is drawn.
					if (this.m_objContent != null)
					{
						if (this.m_objContent.m_strOwnHistoryAll.Length == 0)
						{
							this.m_blnHaveMoreLine = false;
							return;
						}
					}
					else
					{
						this.m_blnHaveMoreLine = false;
						return;
					}
					if (clsInpatientCaseHisEye_gyPrintTool.m_blnIsPrintMark == true)
					{
						this.m_objPrintContext.m_mthSetContextWithCorrectBefore(
							this.m_objContent == null ? "" : this.m_objContent.m_strOwnHistoryAll,
							this.m_objContent == null ? "<root />" : this.m_objContent.m_strOwnHistoryXML,
							m_dtmFirstPrintTime, (this.m_objContent != null));
						m_mthAddSign2("个人史：", m_objPrintContext.m_ObjModifyUserArr);
					}
					else
					{
						this.m_objPrintContext.m_mthSetContextWithAllCorrect(
							this.m_objContent == null ? "" : this.m_objContent.m_strOwnHistoryAll,
							this.m_objContent == null ? "<root />" : this.m_objContent.m_strOwnHistoryXML);
					}
					this.m_blnIsFirstPrint = false;
				}

				//减去打印首行缩进
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
				{
					//	打印病人个人史的信息
					if (this.m_intTimes == 0)
						this.m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 65, p_intPosY, p_objGrp);
					else
						this.m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + 60, p_intPosY, p_objGrp);
					// 25 units per printed line. The counter decides whether the next line uses
					// the first-line or continuation layout.
					p_intPosY += 25;
					this.m_intTimes += 1;
				}
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
					this.m_blnHaveMoreLine = true;
				else
					//打印完当前结果后，设置无还有下一行信息
					this.m_blnHaveMoreLine = false;
			}

			/// <summary>
			/// Needed before a reprint. Without it, m_blnIsFirstPrint would stay false and the
			/// label and body load would be skipped.
			/// </summary>
			public override void m_mthReset()
			{
				this.m_objPrintContext.m_mthRestartPrint();
				this.m_blnIsFirstPrint = true;
				this.m_blnHaveMoreLine = true;
				this.m_intTimes = 0;
			}
		}
		/// <summary>
		/// 住院病历婚姻史相关信息
		/// </summary>
		private class clsPrintInPatientMarriageStatus : clsPrintInPatientCaseInfo
		{
			private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("",10));

			private Font m_fotSmallFont = new Font("SimSun", 12);
			/// <summary>
			/// 是否第一次打印
			/// </summary>
			private bool m_blnIsFirstPrint = true;
			private int m_intTimes;
			/// <summary>
			/// Marriage-history section over the m_strMarriageHistory fields. It is laid out like
			/// the other history sections.
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
			{
				// m_strMarriageHistory being empty suppresses the whole section, label included.
				if (this.m_objContent == null || this.m_objContent.m_strMarriageHistory == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

				if (this.m_blnIsFirstPrint == true)
				{
					//打印婚姻史的标识
					p_objGrp.DrawString("婚姻史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
					// The label is already drawn at this point. An empty m_strMarriageHistoryAll
					// leaves it standing alone.
					if (this.m_objContent != null)
					{
						if (this.m_objContent.m_strMarriageHistoryAll.Length == 0)
						{
							this.m_blnHaveMoreLine = false;
							return;
						}
					}
					else
					{
						this.m_blnHaveMoreLine = false;
						return;
					}
					if (clsInpatientCaseHisEye_gyPrintTool.m_blnIsPrintMark == true)
					{
						this.m_objPrintContext.m_mthSetContextWithCorrectBefore(
							this.m_objContent == null ? "" : this.m_objContent.m_strMarriageHistoryAll,
							this.m_objContent == null ? "<root />" : this.m_objContent.m_strMarriageHistoryXML,
							m_dtmFirstPrintTime, (this.m_objContent != null));
						m_mthAddSign2("婚姻史：", m_objPrintContext.m_ObjModifyUserArr);
					}
					else
					{
						this.m_objPrintContext.m_mthSetContextWithAllCorrect(
							this.m_objContent == null ? "" : this.m_objContent.m_strMarriageHistoryAll,
							this.m_objContent == null ? "<root />" : this.m_objContent.m_strMarriageHistoryXML);
					}
					this.m_blnIsFirstPrint = false;
				}

				//减去打印首行缩进
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
				{
					//	打印病人婚姻史的信息
					if (this.m_intTimes == 0)
						this.m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 65, p_intPosY, p_objGrp);
					else
						this.m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + 60, p_intPosY, p_objGrp);
					p_intPosY += 25;
					this.m_intTimes += 1;
				}
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
					this.m_blnHaveMoreLine = true;
				else
					//打印完当前结果后，设置无还有下一行信息
					this.m_blnHaveMoreLine = false;
			}

			/// <summary>
			/// Resets the context, counter and flags so the marriage history prints from its label
			/// again.
			/// </summary>
			public override void m_mthReset()
			{
				this.m_objPrintContext.m_mthRestartPrint();
				this.m_blnIsFirstPrint = true;
				this.m_blnHaveMoreLine = true;
				this.m_intTimes = 0;
			}
		}

		/// <summary>
		/// Menstrual and childbearing history. On the first call it draws a fixed summary line,
		/// then prints the free-text body one line per call, 20 units apart.
		/// </summary>
		private class clsPrintInPatientCaseCatameniaHistory : clsPrintInPatientCaseInfo
		{
			private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("",10));
			private bool m_blnIsFirstPrint = true;
			private Font m_fotSmallFont = new Font("SimSun", 12);

			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
			{
				// The section is skipped when there is no content, when m_intSelectedMC is 0, or
				// when the trimmed sex is 男.
				if (this.m_objContent == null || this.m_objContent.m_intSelectedMC == 0 || m_objPrintInfo.m_strSex.Trim() == "男")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

				// Checked on every call, not just the first. For example, at y 1060, 1060 + 70 =
				// 1130 exceeds 1125, so nothing is drawn and y jumps to 1560 with more lines still
				// pending. At y 1055 the sum is exactly 1125, so printing goes ahead.
				if (p_intPosY + 70 > 1125)
				{
					this.m_blnHaveMoreLine = true;
					p_intPosY += 500; // 跳到下一页打印
					return;
				}

				if (this.m_blnIsFirstPrint == true)
				{
					//打印月经生育史的标识
					p_objGrp.DrawString("月经生育史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
					// Only one of these two is filled. The last-period date, formatted yyyy年M月d日
					// and followed by a full-width comma, wins when its selector is 1. The
					// amenorrhoea age is used only when the date selector is not 1 and the age
					// selector is.
					string date = "";
					string amenia_age = string.Empty;
					if (this.m_objContent.m_intSELECTEDLASTCATAMENIATIME == 1)
					{
						date = this.m_objContent.m_dtmLastCatameniaTime.ToString("yyyy年M月d日") + "，";
					}
					else if (this.m_objContent.m_intSELECTEDAMENIAAGE == 1)
					{
						amenia_age = this.m_objContent.m_strAMENIAAGE;
					}
					// The run of spaces after the first-menstruation text leaves room for the
					// stacked values drawn next. The amenorrhoea part is appended only when an age
					// was taken.
					string content = this.m_objContent.m_strFirstCatamenia + "                  " + date + this.m_objContent.m_strCatameniaCase + (!string.IsNullOrEmpty(amenia_age) ? "闭经年龄：" + amenia_age + "；" : "");
					p_objGrp.DrawString(content, p_fntNormalText, Brushes.Black, m_intRecBaseX + 110, p_intPosY);
					// A short rule from +140 to +200 at y + 10 separates two 8-point values.
					// m_strCatameniaLastTime is drawn above it at y - 5 and m_strCatameniaCycle
					// below it at y + 13.
					p_objGrp.DrawLine(new Pen(Brushes.Black), m_intRecBaseX + 140, p_intPosY + 10, m_intRecBaseX + 200, p_intPosY + 10);
					p_objGrp.DrawString(this.m_objContent.m_strCatameniaLastTime, new Font("",8), Brushes.Black, m_intRecBaseX + 150, p_intPosY - 5);
					p_objGrp.DrawString(this.m_objContent.m_strCatameniaCycle, new Font("",8), Brushes.Black, m_intRecBaseX + 150, p_intPosY + 13);
					// After the summary line, y advances by m_intRecBaseX rather than by a fixed
					// row step.
					p_intPosY += m_intRecBaseX;
					// The gate here is m_strCatameniaHistory, while the body is loaded from
					// m_strCatameniaHistoryAll and its XML.
					if (this.m_objContent.m_strCatameniaHistory.Length == 0)
					{
						this.m_blnHaveMoreLine = false;
						return;
					}
					if (clsInpatientCaseHisEye_gyPrintTool.m_blnIsPrintMark == true)
					{
						this.m_objPrintContext.m_mthSetContextWithCorrectBefore(
							this.m_objContent.m_strCatameniaHistoryAll,
							this.m_objContent.m_strCatameniaHistoryXML,
							m_dtmFirstPrintTime, true);
						// The label passed to m_mthAddSign2 here has no trailing colon, unlike the
						// other sections.
						m_mthAddSign2("月经生育史", m_objPrintContext.m_ObjModifyUserArr);
					}
					else
					{
						this.m_objPrintContext.m_mthSetContextWithAllCorrect(
							this.m_objContent.m_strCatameniaHistoryAll,
							this.m_objContent.m_strCatameniaHistoryXML);
					}
					this.m_blnIsFirstPrint = false;
				}

				// There is no line counter, so every body line uses the same +60 start and 657
				// argument.
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
				{
					//	打印病人月经生育史的信息
					this.m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + 60, p_intPosY, p_objGrp);
					p_intPosY += 20;
				}
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
					this.m_blnHaveMoreLine = true;
				else
					//打印完当前结果后，设置无还有下一行信息
					this.m_blnHaveMoreLine = false;
			}

			/// <summary>
			/// Only the context and flags need resetting, since this section keeps no line count.
			/// </summary>
			public override void m_mthReset()
			{
				this.m_objPrintContext.m_mthRestartPrint();
				this.m_blnIsFirstPrint = true;
				this.m_blnHaveMoreLine = true;
			}
		}
		/// <summary>
		/// 住院病历家族史相关信息
		/// </summary>
		private class clsPrintInPatientFamilyStatus : clsPrintInPatientCaseInfo
		{
			/// <summary>
			/// Family-history section over the m_strFamilyHistory fields. It matches the other
			/// history sections except that lines are 20 units apart.
			/// </summary>
			private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("",10));

			/// <summary>
			/// 是否第一次打印
			/// </summary>
			private bool m_blnIsFirstPrint = true;
			private Font m_fotSmallFont = new Font("SimSun", 12);
			private int m_intTimes;
			/// <summary>
			/// Returns with no label when m_strFamilyHistory is empty. Otherwise it draws 家族史 on
			/// the first call and ends there if m_strFamilyHistoryAll is empty.
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
			{
				if (this.m_objContent == null || this.m_objContent.m_strFamilyHistory == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

				if (this.m_blnIsFirstPrint == true)
				{
					//打印家族史的标识
					p_objGrp.DrawString("家族史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
					if (this.m_objContent != null)
					{
						if (this.m_objContent.m_strFamilyHistoryAll.Length == 0)
						{
							this.m_blnHaveMoreLine = false;
							return;
						}
					}
					else
					{
						this.m_blnHaveMoreLine = false;
						return;
					}
					if (clsInpatientCaseHisEye_gyPrintTool.m_blnIsPrintMark == true)
					{
						this.m_objPrintContext.m_mthSetContextWithCorrectBefore(
							this.m_objContent == null ? "" : this.m_objContent.m_strFamilyHistoryAll,
							this.m_objContent == null ? "<root />" : this.m_objContent.m_strFamilyHistoryXML,
							m_dtmFirstPrintTime, (this.m_objContent != null));
						m_mthAddSign2("家族史：", m_objPrintContext.m_ObjModifyUserArr);
					}
					else
					{
						this.m_objPrintContext.m_mthSetContextWithAllCorrect(
							this.m_objContent == null ? "" : this.m_objContent.m_strFamilyHistoryAll,
							this.m_objContent == null ? "<root />" : this.m_objContent.m_strFamilyHistoryXML);
					}
					this.m_blnIsFirstPrint = false;
				}

				//减去打印首行缩进
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
				{
					//	打印病人家族史的信息
					if (this.m_intTimes == 0)
						this.m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 65, p_intPosY, p_objGrp);
					else
						this.m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + 60, p_intPosY, p_objGrp);
					// 20 units per line here, against 25 in most other sections. A five-line
					// family history therefore advances y by 100.
					p_intPosY += 20;
					this.m_intTimes += 1;
				}
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
					this.m_blnHaveMoreLine = true;
				else
					//打印完当前结果后，设置无还有下一行信息
					this.m_blnHaveMoreLine = false;
			}

			/// <summary>
			/// Restores the first-call state, including the counter, for the next print pass.
			/// </summary>
			public override void m_mthReset()
			{
				this.m_objPrintContext.m_mthRestartPrint();
				this.m_blnIsFirstPrint = true;
				this.m_blnHaveMoreLine = true;
				this.m_intTimes = 0;
			}
		}

		#endregion

		#region "//--实验室检查相关信息--"
		private partial class clsPrintInPatientLabStatus : clsPrintInPatientCaseInfo
		{
			/// <summary>
			/// Auxiliary-examination section over the m_strLabCheck fields. It keeps its own
			/// context and line counter.
			/// </summary>
			private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("",10));
			private Font m_fotSmallFont = new Font("SimSun", 12);
			/// <summary>
			/// 是否第一次打印
			/// </summary>
			private bool m_blnIsFirstPrint = true;
			private int m_intTimes;
			/// <summary>
			/// With content present, the null-guarded arguments used elsewhere are dropped here.
			/// The body is loaded straight from m_strLabCheckAll and m_strLabCheckXML.
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
			{
				// An empty m_strLabCheck or missing content skips the section, label included.
				if (this.m_objContent == null || this.m_objContent.m_strLabCheck == "")
				{
					this.m_blnHaveMoreLine = false;
					return;
				}

				if (this.m_blnIsFirstPrint == true)
				{
					//打印辅助检查的标识
					p_objGrp.DrawString("辅助检查：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
					// Stops after the 辅助检查 label when the full text is empty.
					if (this.m_objContent.m_strLabCheckAll.Length == 0)
					{
						this.m_blnHaveMoreLine = false;
						return;
					}
					if (clsInpatientCaseHisEye_gyPrintTool.m_blnIsPrintMark == true)
					{
						this.m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent.m_strLabCheckAll, this.m_objContent.m_strLabCheckXML, m_dtmFirstPrintTime, true);
						m_mthAddSign2("辅助检查：", m_objPrintContext.m_ObjModifyUserArr);
					}
					else
					{
						this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent.m_strLabCheckAll, this.m_objContent.m_strLabCheckXML);
					}
					this.m_blnIsFirstPrint = false;
				}

				// The first line starts at +75, further right than the other sections' +65,
				// because the label has five characters. Later lines use +60 and 657, with 25
				// units per line.
				if (this.m_objPrintContext.m_BlnHaveNextLine() == true)
				{
					//	打印辅助检查的信息
					if (this.m_intTimes == 0)
						this.m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 75, p_intPosY, p_objGrp);
					else
						this.m_objPrintContext.m_mthPrintLine(657, m_intRecBaseX + 60, p_intPosY, p_objGrp);
					p_intPosY += 25;
					this.m_intTimes += 1;
				}
				// Assigns the context's remaining-line result directly. The effect is the same as
				// the if/else form used in the other sections.
				this.m_blnHaveMoreLine = this.m_objPrintContext.m_BlnHaveNextLine();
			}

			/// <summary>
			/// Clears the counter and flags and restarts the context so a later pass prints the
			/// label and first line again.
			/// </summary>
			public override void m_mthReset()
			{
				this.m_objPrintContext.m_mthRestartPrint();
				this.m_blnIsFirstPrint = true;
				this.m_blnHaveMoreLine = true;
				this.m_intTimes = 0;
			}
		}
		#endregion

	}
}
