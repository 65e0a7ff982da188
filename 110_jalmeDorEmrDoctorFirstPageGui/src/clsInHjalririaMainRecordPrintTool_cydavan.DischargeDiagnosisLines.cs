/*
 * Prints the diagnosis area of a record's second page, and the single-row sections after it,
 * through nested line printers. Each printer is called with a running vertical position in
 * millimetres and a Graphics surface. The two diagnosis tables sit side by side: clsPrintLine1222
 * fills the left column and clsPrintLine11 and clsPrintLine12 fill the right. clsPrintLine12 then
 * pads the rows and draws the grid's vertical rules, so it has to run after the other two. The
 * printers share static counters on the outer class (m_intRowsZY, m_intRowsXY, m_intCurrentIndex2,
 * m_intRows, m_intPages) that cap row counts and pass offsets between them. The single-row
 * printers push the position to 1000 and count another page once it reaches 270.
 */
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui { 
	public partial class clsInHjalririaMainRecordPrintTool_cydavan : infPrintRecord{
		#region   首页第2页
			/// <summary>
			/// Prints the left diagnosis table in one call. Each element of m_objDataArr is itself
			/// an object[]: element 0 is the text, and elements 2 and 1 are drawn at x=87 and
			/// x=101. Rows are counted in the shared m_intRowsZY, and entries stop being drawn once
			/// it reaches 11.
			/// </summary>
			private class clsPrintLine1222 : clsPrintLineBase {
				private clsPrintRichTextContext m_objText1;
				private object[] m_objDataArr=null;
				/// <summary>
				/// Holds the entry row currently being drawn.
				/// </summary>
				private object[] m_objSubDataArr=null;
				private Font m_fotPrintFont = new Font("SimSun", 10.5f);
				/// <summary>
				/// The bold 9.5 font is used for every value in this table.
				/// </summary>
				private Font m_fotPrintFontBold = new Font("SimSun", 9.5f, FontStyle.Bold);
				/// <summary>
				/// Drawing happens with PageUnit set to millimetres, so this pen is 0.1 mm wide.
				/// </summary>
				private Pen m_pen = new Pen(Brushes.Black, 0.1f);
				/// <summary>
				/// Holds the current entry's text; after a wrap it is overwritten with the
				/// remainder.
				/// </summary>
				private string strOtherDiagnose = "";
				public clsPrintLine1222()
				{
					// m_objText1 is only restarted in m_mthReset; this printer draws with
					// DrawString directly.
					m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
				}

				/// <summary>
				/// Draws all entries in one call, then clears m_blnHaveMoreLine. initalPosY tracks
				/// the row being drawn. p_intPosY, which goes back to the caller, moves 6 mm per
				/// drawn entry only while below 209, so a wrapped entry takes two rows on paper but
				/// one row of the returned position.
				/// </summary>
				public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
				{
					GraphicsUnit _units = p_objGrp.PageUnit;
					// Coordinates below are millimetres; the previous unit is saved and put back
					// in both branches.
					p_objGrp.PageUnit = GraphicsUnit.Millimeter;
					if (m_objDataArr != null && m_objDataArr.Length > 0)
					{
						int initalPosY = p_intPosY;
						for (int i = 0; i < m_objDataArr.Length; i++)
						{
							// The budget is checked per entry. Once m_intRowsZY reaches 11, later
							// entries are still iterated, but nothing is drawn and p_intPosY stops
							// moving.
							if (m_intRowsZY < 11)
							{
								m_objSubDataArr = (object[])m_objDataArr[i];
								strOtherDiagnose = m_objSubDataArr[0].ToString();
								// Rule 4 mm below the row top, across the full 13 to 197 mm width.
								p_objGrp.DrawLine(m_pen, 13, initalPosY + 4, 197, initalPosY + 4);
								p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 87f, (float)(initalPosY));
								p_objGrp.DrawString(m_objSubDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 101f, (float)(initalPosY));
								// Texts over 20 characters wrap once. Example: a 25-character text
								// draws characters 0 to 19 at x=15, moves down 6 mm, draws the
								// last 5 and adds 2 to m_intRowsZY. A longer remainder still goes
								// on that single second line.
								if (strOtherDiagnose.Length > 20)
								{
									p_objGrp.DrawString(strOtherDiagnose.Substring(0, 20), m_fotPrintFontBold, Brushes.Black, 15f, (float)(initalPosY));
									clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsZY = clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsZY + 1;
									p_objGrp.DrawLine(m_pen, 13, initalPosY + 4, 197, initalPosY + 4);
									initalPosY = initalPosY + 6;
									strOtherDiagnose = strOtherDiagnose.Substring(20);
									clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsZY = clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsZY + 1;
									// The second line is drawn only if the wrap left room.
									// Entering at m_intRowsZY 10, the counter reaches 12 and the
									// remainder is dropped.
									if (clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsZY < 12)
									{
										p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, 15f, (float)(initalPosY));
										p_objGrp.DrawLine(m_pen, 13, initalPosY + 4, 197, initalPosY + 4);
									}
									// m_intCurrentIndex counts wrapped entries;
									// clsPrintLine12.m_mthReset zeroes it.
									clsInHjalririaMainRecordPrintTool_cydavan.m_intCurrentIndex = clsInHjalririaMainRecordPrintTool_cydavan.m_intCurrentIndex + 1;
								}
								else if (strOtherDiagnose.Length > 0 && strOtherDiagnose.Length < 21)
								{
									p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, 15f, (float)(initalPosY));
									clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsZY = clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsZY + 1;
								}
								initalPosY = initalPosY + 6;
								// The returned position stops growing at the first value at or
								// above 209.
								if (p_intPosY < 209)
								{
									p_intPosY = p_intPosY + 6;
								}
							}
						}
						m_blnHaveMoreLine = false;
						p_objGrp.PageUnit = _units;
					}
					else
					{
						// With no entries, a single empty ruled row is drawn and the position
						// moves 6 mm.
						p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
						p_objGrp.PageUnit = _units;
						m_blnHaveMoreLine = false;
						p_intPosY = p_intPosY + 6;
					}


				}
				/// <summary>
				/// Zeroes m_intCurrentIndex2, the offset that clsPrintLine11 sets when the main
				/// diagnosis wraps. m_intRowsZY is not cleared here; clsPrintLine15.m_mthReset
				/// clears it.
				/// </summary>
				public override void m_mthReset()
				{
					clsInHjalririaMainRecordPrintTool_cydavan.m_intCurrentIndex2 = 0;
					m_blnHaveMoreLine = true;
					m_objText1.m_mthRestartPrint();
				}

				/// <summary>
				/// The getter returns the base field m_objPrintLineInfo, which the setter does not
				/// assign. The setter stores the row array and ignores null, keeping the previous
				/// data.
				/// </summary>
				public override object m_ObjPrintLineInfo
				{
					get
					{
						return m_objPrintLineInfo;
					}
					set
					{
						if (value != null)
						{
							m_objDataArr = (object[])value;
						}
					}
				}
			}
		#endregion

		#region   首页第2页  主要诊断 疾病编码
			/// <summary>
			/// Prints the main diagnosis at the top of the right column. Element 0 is the text, and
			/// elements 2 and 1 are drawn at x=176 and x=191. It always starts at y=148 mm,
			/// whatever position it is given.
			/// </summary>
			private class clsPrintLine11 : clsPrintLineBase {
				private clsPrintRichTextContext m_objText1;
				private object[] m_objDataArr=null;
				private Font m_fotPrintFont = new Font("SimSun", 10.5f);
				private Font m_fotPrintFontBold = new Font("SimSun", 9.5f, FontStyle.Bold);
				private Pen m_pen = new Pen(Brushes.Black, 0.1f);
				/// <summary>
				/// Set by m_mthReset; it makes capturing strMainDiagnose and drawing the codes
				/// happen once per reset.
				/// </summary>
				private bool m_blnFirstPrint = true;
				private string strMainDiagnose = "";
				public clsPrintLine11()
				{
					m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
				}

				public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
				{
					GraphicsUnit _units = p_objGrp.PageUnit;
					p_objGrp.PageUnit = GraphicsUnit.Millimeter;
					// The right column is placed absolutely, not from the running position.
					p_intPosY = 148;
					if (m_blnFirstPrint)
					{
						// The text is captured only on the first call after a reset; any later
						// call reuses whatever strMainDiagnose holds.
						strMainDiagnose = m_objDataArr[0].ToString();
						p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 176f, (float)(p_intPosY));
						p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 191f, (float)(p_intPosY));
						m_blnFirstPrint = false;
					}
					// Texts over 15 characters wrap. Example: a 20-character text draws characters
					// 0 to 14 at (122, 136) and the last 5 at (108, 154), adds 2 to m_intRowsXY
					// and ends with p_intPosY at 160. A shorter text draws at (124, 148) and ends
					// at 154.
					if (strMainDiagnose.Length > 15)
					{
						p_objGrp.DrawString(strMainDiagnose.Substring(0, 15), m_fotPrintFontBold, Brushes.Black, 122f, (float)(136));
						p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
						clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY = clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY + 1;
						p_intPosY = p_intPosY + 6;
						strMainDiagnose = strMainDiagnose.Substring(15);
						m_fotPrintFontBold = new Font("SimSun", 9.5f, FontStyle.Bold);
						// Setting m_intCurrentIndex2 to 1 makes clsPrintLine12 start its first row
						// 6 mm lower, below the wrapped line.
						clsInHjalririaMainRecordPrintTool_cydavan.m_intCurrentIndex2 = 1;
						p_objGrp.DrawString(strMainDiagnose, m_fotPrintFontBold, Brushes.Black, 108f, (float)148  +clsInHjalririaMainRecordPrintTool_cydavan.m_intCurrentIndex2 * 6);
						clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY = clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY + 1;
					}
					else
					{
						// m_intCurrentIndex2 serves as a row offset here; it is 0 after
						// clsPrintLine1222.m_mthReset.
						p_objGrp.DrawString(strMainDiagnose, m_fotPrintFontBold, Brushes.Black, 124f, (float)148 + clsInHjalririaMainRecordPrintTool_cydavan.m_intCurrentIndex2 * 6);
						clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY = clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY + 1;
					}
					p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
					m_blnHaveMoreLine = false;
					p_intPosY = p_intPosY +6;
					p_objGrp.PageUnit = _units;
				}
				public override void m_mthReset()
				{
					m_blnHaveMoreLine = true;
					m_blnFirstPrint = true;
					m_objText1.m_mthRestartPrint();
				}

				public override object m_ObjPrintLineInfo
				{
					get
					{
						return m_objPrintLineInfo;
					}
					set
					{
						if (value != null)
						{
							m_objDataArr = (object[])value;
						}

					}
				}
			}
		#endregion

		#region   首页第2页   其他诊断 疾病编码
			/// <summary>
			/// Prints the other diagnoses under the main one in the right column, then finishes the
			/// whole two-column grid with filler rows, outer borders and column dividers. Entries
			/// are object[] rows like those of the left table. They are limited by the shared
			/// m_intRowsXY to 12 rows, counting the rows clsPrintLine11 already added.
			/// </summary>
			private class clsPrintLine12 : clsPrintLineBase {
				private clsPrintRichTextContext m_objText1;
				private object[] m_objDataArr=null;
				private object[] m_objSubDataArr=null;
				private Font m_fotPrintFont = new Font("SimSun", 10.5f);
				private Font m_fotPrintFontBold = new Font("SimSun", 9.5f, FontStyle.Bold);
				private Pen m_pen = new Pen(Brushes.Black, 0.1f);
				private bool m_blnFirstPrint = true;
				private string strOtherDiagnose = "";
				public clsPrintLine12()
				{
					m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
				}

				public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
				{
					GraphicsUnit _units = p_objGrp.PageUnit;
					p_objGrp.PageUnit = GraphicsUnit.Millimeter;
					if (m_objDataArr != null && m_objDataArr.Length > 0)
					{
						int initalPosY = 148;
						bool blnFirst = true;
						// The start row follows the main diagnosis: with m_intCurrentIndex2 at 0
						// it is 148+6=154, and at 1 (main text wrapped) it is 160.
						initalPosY = initalPosY + 6 * (clsInHjalririaMainRecordPrintTool_cydavan.m_intCurrentIndex2 + 1);
						// The label sits at x=108 on the first row. The first entry's text shares
						// that row, starting further right at x=124; later entries start at x=109.
						p_objGrp.DrawString("其他诊断", m_fotPrintFont, Brushes.Black, 108f, (float)initalPosY);
						for (int i = 0; i < m_objDataArr.Length; i++)
						{
							// Entries are skipped once m_intRowsXY reaches 12, but the rule and
							// position step below still run for each of them.
							if (m_intRowsXY < 12)
							{
								m_objSubDataArr = (object[])m_objDataArr[i];
								// Each entry's row is initalPosY + 6*i. A wrap adds 6 to
								// initalPosY, so every later entry also moves down one row.
								p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 176f, (float)(initalPosY + 6 * i));
								p_objGrp.DrawString(m_objSubDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 191f, (float)(initalPosY + 6 * i));
								strOtherDiagnose = m_objSubDataArr[0].ToString();
								if (blnFirst)
								{
									// Beside the label the first entry wraps after 15 characters
									// and continues at x=108 on the next row; later entries wrap
									// after 19.
									if (strOtherDiagnose.Length > 15)
									{
										p_objGrp.DrawString(strOtherDiagnose.Substring(0, 15), m_fotPrintFontBold, Brushes.Black, 124f, (float)(initalPosY + 6 * i));
										clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY = clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY + 1;
										// These rules use p_intPosY, the caller's running
										// position, not the row being drawn.
										p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
										p_intPosY = p_intPosY + 6;
										strOtherDiagnose = strOtherDiagnose.Substring(15);
										initalPosY = initalPosY + 6;
										p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, 108f, (float)(initalPosY + 6 * i));
										clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY = clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY + 1;
									}
									else
									{
										p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, 124f, (float)(initalPosY + 6 * i));
										clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY = clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY + 1;
									}
									p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
									blnFirst = false;
								}
								else
								{
									// Example: a 25-character later entry draws 19 characters at
									// x=109 and the last 6 on the next row at x=108. It adds 2 to
									// m_intRowsXY and 6 to p_intPosY.
									if (strOtherDiagnose.Length > 19)
									{
										p_objGrp.DrawString(strOtherDiagnose.Substring(0, 19), m_fotPrintFontBold, Brushes.Black, 109f, (float)(initalPosY + 6 * i));
										clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY = clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY + 1;
										p_intPosY = p_intPosY + 6;
										strOtherDiagnose = strOtherDiagnose.Substring(19);
										initalPosY = initalPosY + 6;
										p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, 108f, (float)(initalPosY + 6 * i));
										clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY = clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY + 1;
									}
									else
									{
										p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, 109f, (float)(initalPosY + 6 * i));
										clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY = clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY + 1;
									}
								}
							}
							p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
							// p_intPosY moves once per entry only while below 230.
							if (p_intPosY < 230)
							{
								p_intPosY = p_intPosY + 6;
							}
						}
						m_blnHaveMoreLine = false;
					}
					else
					{
						// With no entries, a blank string, one rule and a 6 mm step are drawn; the
						// filler rows below still run.
						p_objGrp.DrawString("  ", m_fotPrintFontBold, Brushes.Black, 43f, (float)p_intPosY);
						m_blnHaveMoreLine = false;
						p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
						p_intPosY = p_intPosY + 6;
					}
					// Pads the column to a fixed height. Below 12 used rows it draws 13 minus
					// m_intRowsXY rules (4 rows used gives 9), moving 6 mm each while p_intPosY is
					// below 215. With the budget full, p_intPosY is set to 220 and only a short
					// rule from x=13 to x=36 is drawn at 218.
					if (clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY < 12)
					{
						for (int i = 0; i < 13 - clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY; i++)
						{
							p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
							if (p_intPosY < 215)
							{
								p_intPosY = p_intPosY + 6;
							}
						}
					}
					else
					{
						p_intPosY = 220;
						p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4 - 6, 36, p_intPosY + 4 - 6);
					}
					
					// Vertical rules close the grid. The borders at x=13 and x=197 run from 95 mm
					// above the shared m_intPosY to 47.5 mm below p_intPosY. The dividers at 87
					// and 99 end 8 mm above p_intPosY, and those at 107, 176 and 189 end 2 mm
					// above it, framing both tables' code columns.
					p_objGrp.DrawLine(m_pen, 13, clsInHjalririaMainRecordPrintTool_cydavan.m_intPosY + 1 - 96, 13, p_intPosY + 5.5f + 42);

					p_objGrp.DrawLine(m_pen, 197, clsInHjalririaMainRecordPrintTool_cydavan.m_intPosY + 1 - 96, 197, p_intPosY + 5.5f + 42);
					p_objGrp.DrawLine(m_pen, 87, clsInHjalririaMainRecordPrintTool_cydavan.m_intPosY, 87, p_intPosY - 2 - 6);
					p_objGrp.DrawLine(m_pen, 99, clsInHjalririaMainRecordPrintTool_cydavan.m_intPosY, 99, p_intPosY - 2 - 6);
					p_objGrp.DrawLine(m_pen, 107, clsInHjalririaMainRecordPrintTool_cydavan.m_intPosY, 107, p_intPosY + 4 - 6);
					p_objGrp.DrawLine(m_pen, 176, clsInHjalririaMainRecordPrintTool_cydavan.m_intPosY, 176, p_intPosY + 4 - 6);
					p_objGrp.DrawLine(m_pen, 189, clsInHjalririaMainRecordPrintTool_cydavan.m_intPosY, 189, p_intPosY + 4 - 6);
					p_objGrp.PageUnit = _units;

				}
				/// <summary>
				/// Zeroes m_intCurrentIndex, which clsPrintLine1222 increments for each wrapped
				/// entry.
				/// </summary>
				public override void m_mthReset()
				{
					clsInHjalririaMainRecordPrintTool_cydavan.m_intCurrentIndex = 0;
					m_blnHaveMoreLine = true;
					m_blnFirstPrint = true;
					m_objText1.m_mthRestartPrint();
				}

				public override object m_ObjPrintLineInfo
				{
					get
					{
						return m_objPrintLineInfo;
					}
					set
					{
						if (value != null)
						{
							m_objDataArr = (object[])value;
						}

					}
				}
			}
		#endregion

		#region  入院病情
			/// <summary>
			/// Prints a constant legend line and counts it in the shared m_intRows.
			/// </summary>
			private class clsPrintLine13 : clsPrintLineBase {
				private clsPrintRichTextContext m_objText1;
				private object[] m_objDataArr=null;
				private Font m_fotPrintFont = new Font("SimSun", 10.5f);
				private Pen m_pen = new Pen(Brushes.Black, 0.1f);
				public clsPrintLine13()
				{
					m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
				}

				public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
				{
					GraphicsUnit _units = p_objGrp.PageUnit;
					p_objGrp.PageUnit = GraphicsUnit.Millimeter;
					// From the second page on, a separator rule is drawn 1 mm above the entry
					// position; clsPrintLine14, 15 and 16 repeat this test.
					if (clsInHjalririaMainRecordPrintTool_cydavan.m_intPages > 1)
					{
					p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
					}
						// The legend is drawn 7 mm above the given position and the step back down
						// is 6, so the net move is minus 1 mm. Example: entering at 200 draws at
						// 193 and returns 199.
						p_intPosY = p_intPosY - 7;
						p_objGrp.DrawString("入院病情：1.有，2.临床未确定，3.情况不明，4.无"  , m_fotPrintFont, Brushes.Black, 13f, (float)p_intPosY);
						clsInHjalririaMainRecordPrintTool_cydavan.m_intRows =clsInHjalririaMainRecordPrintTool_cydavan.m_intRows+1;
				
					m_blnHaveMoreLine = false;
					p_intPosY = p_intPosY + 6;
					// At 270 mm or more the position is pushed to 1000 and m_intPages grows by
					// one, which also turns on the separator rule for later rows.
					if (p_intPosY >= 270)
					{
						p_intPosY = 1000;
						clsInHjalririaMainRecordPrintTool_cydavan.m_intPages = clsInHjalririaMainRecordPrintTool_cydavan.m_intPages + 1;
					}
				
					p_objGrp.PageUnit = _units;
				}
				public override void m_mthReset()
				{
					// Only this reset and clsPrintLine15's zero m_intRows.
					clsInHjalririaMainRecordPrintTool_cydavan.m_intRows = 0;
					m_blnHaveMoreLine = true;
					m_objText1.m_mthRestartPrint();
				}

				public override object m_ObjPrintLineInfo
				{
					get
					{
						return m_objPrintLineInfo;
					}
					set
					{
						if (value != null)
						{
							m_objDataArr = (object[])value;
						}

					}
				}
			}
		#endregion
		#region   首页第2页  病理诊断 疾病编码
			/// <summary>
			/// Prints a two-line block. Element 0 is free text, element 1 goes on the heading line
			/// at x=161, and element 2 goes on the second line at x=159. It always advances 12 mm.
			/// </summary>
			private class clsPrintLine14 : clsPrintLineBase {
				private clsPrintRichTextContext m_objText1;
				private object[] m_objDataArr=null;
				private Font m_fotPrintFont = new Font("SimSun", 10.5f);
				private Pen m_pen = new Pen(Brushes.Black, 0.1f);
				public clsPrintLine14()
				{
					m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
				}

				public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
				{
					GraphicsUnit _units = p_objGrp.PageUnit;
					p_objGrp.PageUnit = GraphicsUnit.Millimeter;
					// The heading, second label and both lines' underlines appear only when
					// s_blnPrintTitle is set; the values below are drawn either way.
					if (clsInHjalririaMainRecordPrintTool_cydavan.s_blnPrintTitle)
					{
						p_objGrp.DrawString("病理诊断：                                                           疾病编码                  ", m_fotPrintFont, Brushes.Black, 15f, (float)p_intPosY);
						p_objGrp.DrawString("病理号" , m_fotPrintFont, Brushes.Black, 143f, (float)p_intPosY+7);
						p_objGrp.DrawLine(m_pen, 34, p_intPosY + 4, 142, p_intPosY + 4);
						p_objGrp.DrawLine(m_pen, 159, p_intPosY + 4, 190, p_intPosY + 4);
						p_objGrp.DrawLine(m_pen, 15, p_intPosY + 11, 142, p_intPosY + 11);
						p_objGrp.DrawLine(m_pen, 155, p_intPosY + 11, 190, p_intPosY + 11);
						if (clsInHjalririaMainRecordPrintTool_cydavan.m_intPages > 1)
						{
							p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
						}
					}
					// Text over 27 characters continues on the second line from x=15. Example: 30
					// characters print 27 at x=36 and 3 at x=15, 7 mm lower.
					if (m_objDataArr[0].ToString().Length >27)
					{
						p_objGrp.DrawString(m_objDataArr[0].ToString().Substring(0,27), m_fotPrintFont, Brushes.Black, 36f, (float)p_intPosY);
						p_objGrp.DrawString(m_objDataArr[0].ToString().Substring(27), m_fotPrintFont, Brushes.Black, 15f, (float)(p_intPosY+7));
					}
					else
					{
						p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 36f, (float)p_intPosY);
					}
					
					p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 161f, (float)p_intPosY);
					p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 159f, (float)(p_intPosY+7));
					m_blnHaveMoreLine = false;
					// Two 6 mm steps give the block its two rows. The page test then sees the
					// combined value, so entering at 260 gives 272 and triggers the break.
					p_intPosY = p_intPosY + 6;
					p_intPosY = p_intPosY + 6;
					if (p_intPosY >= 270)
					{
						p_intPosY = 1000;
						clsInHjalririaMainRecordPrintTool_cydavan.m_intPages = clsInHjalririaMainRecordPrintTool_cydavan.m_intPages + 1;
					}
					
					p_objGrp.PageUnit = _units;
				}
				public override void m_mthReset()
				{
					m_blnHaveMoreLine = true;
					m_objText1.m_mthRestartPrint();
				}
				public override object m_ObjPrintLineInfo
				{
					get
					{
						return m_objPrintLineInfo;
					}
					set
					{
						if (value != null)
						{
							m_objDataArr = (object[])value;
						}

					}
				}
			}
		#endregion
		#region   首页第2页  损伤、中毒的外部原因  疾病编码
			/// <summary>
			/// Prints one row: element 0 as text at x=56 and element 1 at x=161, with heading and
			/// underlines when s_blnPrintTitle is set.
			/// </summary>
			private class clsPrintLine15 : clsPrintLineBase {
				private clsPrintRichTextContext m_objText1;
				private object[] m_objDataArr=null;
				private Font m_fotPrintFont = new Font("SimSun", 10.5f);
				private Pen m_pen = new Pen(Brushes.Black, 0.1f);
				public clsPrintLine15()
				{
					m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
				}

				public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
				{
					GraphicsUnit _units = p_objGrp.PageUnit;
					p_objGrp.PageUnit = GraphicsUnit.Millimeter;
					if (clsInHjalririaMainRecordPrintTool_cydavan.s_blnPrintTitle)
					{
						p_objGrp.DrawString("损伤、中毒的外部原因                                                 疾病编码                   ", m_fotPrintFont, Brushes.Black, 15f, (float)p_intPosY);
						p_objGrp.DrawLine(m_pen, 55, p_intPosY + 4, 142, p_intPosY + 4);
						p_objGrp.DrawLine(m_pen, 159, p_intPosY + 4, 190, p_intPosY + 4);
						if (clsInHjalririaMainRecordPrintTool_cydavan.m_intPages > 1)
						{
							p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
						}
					}
					p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 56f, (float)p_intPosY);
					p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 161f, (float)p_intPosY);
					m_blnHaveMoreLine = false;
					p_intPosY = p_intPosY + 6;
					if (p_intPosY >= 270)
					{
						p_intPosY = 1000;
						clsInHjalririaMainRecordPrintTool_cydavan.m_intPages = clsInHjalririaMainRecordPrintTool_cydavan.m_intPages + 1;
					}
				
					p_objGrp.PageUnit = _units;
				}
				/// <summary>
				/// Clears m_intRows and the diagnosis tables' row counters (m_intRowsZY for the
				/// left column, m_intRowsXY for the right). The table printers' own resets do not
				/// clear these, so this must run before the tables print again.
				/// </summary>
				public override void m_mthReset()
				{
						clsInHjalririaMainRecordPrintTool_cydavan.m_intRows = 0;
						clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsZY = 0;
						clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsXY = 0;
					m_blnHaveMoreLine = true;
					m_objText1.m_mthRestartPrint();
				}

				public override object m_ObjPrintLineInfo
				{
					get
					{
						return m_objPrintLineInfo;
					}
					set
					{
						if (value != null)
						{
							m_objDataArr = (object[])value;
						}

					}
				}
			}
		#endregion
		#region   首页第2页   药物过敏：及死亡患者尸检
			/// <summary>
			/// Prints one row with two 3 mm boxes at x=32 and x=167. Element 0 picks the digit in
			/// the first box and is also printed as text; element 1 fills the second box.
			/// </summary>
			private class clsPrintLine16 : clsPrintLineBase {
				private clsPrintRichTextContext m_objText1;
				private object[] m_objDataArr=null;
				private Font m_fotPrintFont = new Font("SimSun", 10.5f);
				private Pen m_pen = new Pen(Brushes.Black, 0.1f);
				public clsPrintLine16()
				{
					m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
				}

				public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
				{
					GraphicsUnit _units = p_objGrp.PageUnit;
					p_objGrp.PageUnit = GraphicsUnit.Millimeter;
					if (clsInHjalririaMainRecordPrintTool_cydavan.s_blnPrintTitle)
					{
						p_objGrp.DrawString("药物过敏   1.无 2.有，过敏药物：                                     死亡患者尸检   1.是  2.否", m_fotPrintFont, Brushes.Black, 15f, (float)p_intPosY);
						p_objGrp.DrawLine(m_pen, 73, p_intPosY + 4, 142, p_intPosY + 4);
						p_objGrp.DrawLine(m_pen, 13, p_intPosY + 5, 197, p_intPosY + 5);
						p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
						p_objGrp.DrawRectangle(m_pen, 167, p_intPosY, 3, 3);
						if (clsInHjalririaMainRecordPrintTool_cydavan.m_intPages > 1)
						{
							p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
						}
					}
					// An empty value or the literal 无 puts 1 in the first box; anything else puts
					// 2.
					if (string.IsNullOrEmpty(m_objDataArr[0].ToString()) || m_objDataArr[0].ToString() == "无")
					{
						p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 32f, (float)p_intPosY);
					}
					else
					{
						p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 32f, (float)p_intPosY);
					}
					// The value itself is printed in red after the label, whatever digit was
					// chosen.
					p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Red, 75f, (float)p_intPosY);
					// -1 strikes the second box with a diagonal stroke instead of printing it; any
					// other value, empty included, is printed as is.
					if (m_objDataArr[1].ToString() == "-1")
					{
						p_objGrp.DrawLine(m_pen,170,p_intPosY,167,p_intPosY+3);
					}
					else
					{
						p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 167f, (float)p_intPosY);
					}
					m_blnHaveMoreLine = false;
					p_intPosY = p_intPosY + 6;
					if (p_intPosY >= 270)
					{
						p_intPosY = 1000;
						clsInHjalririaMainRecordPrintTool_cydavan.m_intPages = clsInHjalririaMainRecordPrintTool_cydavan.m_intPages + 1;
					}
					
					p_objGrp.PageUnit = _units;
				}
				public override void m_mthReset()
				{
					m_blnHaveMoreLine = true;
					m_objText1.m_mthRestartPrint();
				}

				public override object m_ObjPrintLineInfo
				{
					get
					{
						return m_objPrintLineInfo;
					}
					set
					{
						if (value != null)
						{
							m_objDataArr = (object[])value;
						}

					}
				}
			}
		#endregion
		#region   首页第2页   血型
		/// <summary>
		/// Prints one row with two 3 mm boxes at x=25 and x=110. Element 0 is the first choice;
		/// element 1 is printed in the second box unchanged.
		/// </summary>
		private class clsPrintLine124 : clsPrintLineBase
		{
			private object[] m_objDataArr=null;
			private Font m_fotPrintFont = new Font("SimSun", 10.5f);
			private Pen m_pen = new Pen(Brushes.Black, 0.1f);
			public clsPrintLine124()
			{
			}
			
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
			{
				GraphicsUnit _units = p_objGrp.PageUnit;
				p_objGrp.PageUnit = GraphicsUnit.Millimeter;

				if (clsInHjalririaMainRecordPrintTool_cydavan.s_blnPrintTitle)
				{
					p_objGrp.DrawString("血型    1.A  2.B  3.O  4.AB  5.不详  6.未查  Rh       1.阴 2.阳 3.不详 4.未查", m_fotPrintFont, Brushes.Black, 15f, (float)p_intPosY);
					p_objGrp.DrawRectangle(m_pen, 25, p_intPosY, 3, 3);
					p_objGrp.DrawRectangle(m_pen, 110, p_intPosY, 3, 3);
					p_objGrp.DrawLine(m_pen, 13, p_intPosY + 5, 197, p_intPosY + 5);
				}
				// An empty value strikes the first box diagonally. Otherwise only values that trim
				// to 1 through 6 are printed, untrimmed as stored; anything else leaves the box
				// blank.
				if (m_objDataArr[0].ToString() == "")
				{
					p_objGrp.DrawLine(m_pen, 28, p_intPosY, 25, p_intPosY + 3);
				}
				else
				{
					switch (m_objDataArr[0].ToString().Trim())
					{
						case "1":
						case "2":
						case "3":
						case "4":
						case "5":
						case "6":
							p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 25f, (float)p_intPosY); 
							break;
						default:
							p_objGrp.DrawString("", m_fotPrintFont, Brushes.Black, 25f, (float)p_intPosY); 
							break;
					}
				}
				p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 110f, (float)p_intPosY);
				// Same page-full test as the other single-row printers: at 270 or more the
				// position becomes 1000 and m_intPages grows.
				p_intPosY = p_intPosY + 6;
					if (p_intPosY >= 270)
					{
						p_intPosY = 1000;
						clsInHjalririaMainRecordPrintTool_cydavan.m_intPages = clsInHjalririaMainRecordPrintTool_cydavan.m_intPages + 1;
					}
				
				m_blnHaveMoreLine = false;
				p_objGrp.PageUnit = _units;
			}

			/// <summary>
			/// Only the flag is reset; this class has no rich-text context and touches no shared
			/// counters on reset.
			/// </summary>
			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true;
			}

			public override object m_ObjPrintLineInfo
			{
				get
				{
					return m_objPrintLineInfo;
				}
				set
				{
					if (value != null)
					{
						m_objDataArr = (object[])value;
					}

				}
			}
		}
		#endregion

			private partial class clsPrintLine19 : clsPrintLineBase {
				/// <summary>
				/// This part of the class declares only its row array, a 10.5 SimSun font and a
				/// 0.1-width pen; the constructor sets nothing more.
				/// </summary>
				private object[] m_objDataArr=null;
				private Font m_fotPrintFont = new Font("SimSun", 10.5f);
				private Pen m_pen = new Pen(Brushes.Black, 0.1f);
				public clsPrintLine19()
				{
				}
			}
	}
}
