/*
 * Prints diagnosis rows and labelled form rows onto a Graphics in millimetres, using nested line
 * classes that each override clsPrintLineBase. For each line, m_ObjPrintLineInfo receives an
 * object[] of values, m_mthPrintNextLine draws them at the ref Y cursor and moves it down, and
 * m_mthReset rearms the line. Main- and other-diagnosis lines work in two columns. On the left,
 * clsPrintLine1111 or clsPrintLine3333 and then clsPrintLine1222 share the static row count
 * m_intRowsZY. On the right, clsPrintLine11 and then clsPrintLine12 share m_intRowsXY and
 * m_intCurrentIndex2, so each other-diagnosis line reads what its main line left there.
 * clsPrintLine12 also pads the right column with blank rules and draws the table's vertical lines,
 * while clsPrintLine13 and clsPrintLine14 print labelled rows and count pages in the shared
 * m_intPages.
 */
using System.Drawing;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Signature.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
	/// <summary>
	/// 住院病历主页打印
	/// </summary>
	public partial class clsInHjalririaMainRecordPrintTool_lormedex : infPrintRecord
	{
		#region LineTitle
		#region clsPrintLine1111

		/// <summary>
		/// 输出:主要诊断疾病转归情况时间-天
		/// </summary>
		private partial class clsPrintLine1111 : clsPrintLineBase
		{
			#region 重载方法

			/// <summary>
			/// 打印下一行
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
				// Each print method saves PageUnit, switches to millimetres and restores the saved
				// unit at the end, so every X/Y value below, including the 6-unit row step, is in
				// millimetres on the page.
				GraphicsUnit objUnit = p_objGrp.PageUnit;
				p_objGrp.PageUnit = GraphicsUnit.Millimeter;
				// Only the first call after m_mthReset loads the text from [0] and prints [2] at
				// x=87 and [1] at x=101; later calls work on what is left in strMainDiagnose.
				if (m_blnFirstPrint)
				{
					strMainDiagnose = m_objDataArr[0].ToString();
					p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 87, p_intPosY);
					p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 101, p_intPosY);
					m_blnFirstPrint = false;
				}

				// Names over 18 characters split after the 18th. For example, 25 characters print
				// 18 at x=22 and the other 7 at x=16 one row lower, m_intRowsZY rises by 2 and the
				// cursor moves 12 in total. The tail is printed whole, with no further splitting.
				if(strMainDiagnose.Length > 18)
				{
					p_objGrp.DrawString(strMainDiagnose.Substring(0,18), m_fotPrintFontBold, Brushes.Black, 22, p_intPosY);
					p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);

					strMainDiagnose = strMainDiagnose.Substring(18);
					clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsZY++;
					// With m_intCurrentIndex set to 1, the tail lands one 6-unit row below
					// p_intPosY.
					clsInHjalririaMainRecordPrintTool_lormedex.m_intCurrentIndex = 1;
					p_objGrp.DrawString(strMainDiagnose, m_fotPrintFontBold, Brushes.Black, 16, p_intPosY + clsInHjalririaMainRecordPrintTool_lormedex.m_intCurrentIndex*6);
					clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsZY++;
					p_intPosY += 6;
				}
				else if(strMainDiagnose.Length > 0 && strMainDiagnose.Length < 19)
				{
					// A name of 1 to 18 characters takes a single row; an empty name draws nothing
					// and adds no row to m_intRowsZY.
					p_objGrp.DrawString(strMainDiagnose, m_fotPrintFontBold, Brushes.Black, 22, p_intPosY);
					clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsZY++;
				}

				// After a split, p_intPosY has already moved one row, so this rule underlines the
				// tail row.
				p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);

				// 更换打印影响值
				m_blnHaveMoreLine = false;
				p_intPosY += 6;//每行加6个像素
				p_objGrp.PageUnit = objUnit;
			}

			/// <summary>
			/// 重置打印信息
			/// </summary>
			public override void m_mthReset()
			{
				// Rearms the line so the next pass reloads the text from m_objDataArr.
				m_blnHaveMoreLine = true;
				m_blnFirstPrint = true;
				m_objText1.m_mthRestartPrint();
			}
			#endregion

			#region 属性

			/// <summary>
			/// 打印相关属性
			/// </summary>
			public override object m_ObjPrintLineInfo
			{
				get
				{
					return m_objPrintLineInfo;
				}
				set
				{
					// A null value is ignored and keeps the previous array; any other value must
					// be an object[], or the cast throws. The array is read as [0] text, [1] at
					// x=101, [2] at x=87.
					if (value != null)
					{
						m_objDataArr = (object[])value;
					}
				}
			}

			#endregion
		}

		#endregion

		#region clsPrintLine3333

		/// <summary>
		/// 输出
		/// </summary>
		private class clsPrintLine3333 : clsPrintLineBase
		{
			private clsPrintRichTextContext m_objText1;	//住院转归
			private object[] m_objDataArr;				//数据

			//输出属性
			private System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
			/// <summary>
			/// Values use 9.5-point bold SimSun, and the label uses the 10.5-point regular font.
			/// </summary>
			private System.Drawing.Font m_fotPrintFontBold = new Font("SimSun", 9.5f, FontStyle.Bold);
			private System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
			/// <summary>
			/// These two fields carry state between calls: the text is loaded once per reset and
			/// trimmed as it is printed.
			/// </summary>
			private bool m_blnFirstPrint = true;
			private string strMainDiagnose = "";


			public clsPrintLine3333()
			{
				m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5f));
			}

			#region 重载方法

			/// <summary>
			/// 打印下一行
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
				GraphicsUnit objUnit = p_objGrp.PageUnit;
				p_objGrp.PageUnit = GraphicsUnit.Millimeter;
				// Loading works as in clsPrintLine1111: [0] becomes the text, and [2] and [1]
				// print at x=87 and x=101.
				if (m_blnFirstPrint)
				{
					strMainDiagnose = m_objDataArr[0].ToString();
					p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 87, p_intPosY);
					p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 101, p_intPosY);
					m_blnFirstPrint = false;
				}

				// The label is redrawn at x=14 on each call, and the text starts after it at x=22.
				p_objGrp.DrawString("主症", m_fotPrintFont, Brushes.Black, 14, p_intPosY);
				// Unlike clsPrintLine1111, a split increments m_intCurrentIndex rather than
				// setting it to 1, and it moves p_intPosY down before drawing the tail at x=16, so
				// the closing rule underlines the tail row.
				if(strMainDiagnose.Length > 18)
				{
					p_objGrp.DrawString(strMainDiagnose.Substring(0,18), m_fotPrintFontBold, Brushes.Black, 22, p_intPosY);
					clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsZY++;
					p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
					strMainDiagnose = strMainDiagnose.Substring(18);
					clsInHjalririaMainRecordPrintTool_lormedex.m_intCurrentIndex++;
					p_intPosY += 6;
					p_objGrp.DrawString(strMainDiagnose, m_fotPrintFontBold, Brushes.Black, 16, p_intPosY);
					clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsZY++;
				}
				else if(strMainDiagnose.Length > 0 && strMainDiagnose.Length < 19)
				{
					p_objGrp.DrawString(strMainDiagnose, m_fotPrintFontBold, Brushes.Black, 22, p_intPosY);
					clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsZY++;
				}

				p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);

				// 更换打印影响值
				m_blnHaveMoreLine = false;
				p_intPosY += 6;//每行加6个像素
				p_objGrp.PageUnit = objUnit;
			}

			/// <summary>
			/// 重置打印信息
			/// </summary>
			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true;
				m_blnFirstPrint = true;
				m_objText1.m_mthRestartPrint();
			}
			#endregion

			#region 属性

			/// <summary>
			/// 打印相关属性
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

			#endregion
		}

		#endregion

		#region clsPrintLine1222

		/// <summary>
		/// 输出:其他诊断治疗结果时间-医师
		/// </summary>
		private class clsPrintLine1222 : clsPrintLineBase
		{
			private clsPrintRichTextContext m_objText1;	//诊断名称
			private object[] m_objDataArr;				//数据
			/// <summary>
			/// Holds the current row of m_objDataArr while the loop runs.
			/// </summary>
			private object[] m_objSubDataArr;
			private string strOtherDiagnose = "";

			//输出属性
			private System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
			private System.Drawing.Font m_fotPrintFontBold = new Font("SimSun", 9.5f, FontStyle.Bold);
			private System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);

			public clsPrintLine1222()
			{
				m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5f));
			}

			#region 重载方法

			/// <summary>
			/// 打印下一行
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
				GraphicsUnit objUnit = p_objGrp.PageUnit;
				p_objGrp.PageUnit = GraphicsUnit.Millimeter;

				// m_objDataArr is a list of rows, each an object[] with the name at [0] and values
				// at [1] (x=101) and [2] (x=87). A null or empty list only rules one empty row.
				if (m_objDataArr != null && m_objDataArr.Length > 0)
				{
					// intY tracks where text goes, including the extra rows of split names.
					// p_intPosY moves only one row per printed entry and stops rising at 209.
					int intY = p_intPosY;
					for(int i=0; i< m_objDataArr.Length; i++)
					{

						// m_intRowsZY already holds the rows of the main-diagnosis line, so those
						// count toward the cap. An entry starts only while fewer than 11 rows are
						// used, and later entries are skipped.
						if(clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsZY < 11 )
						{
							
							m_objSubDataArr = (object[])(m_objDataArr[i]);
							strOtherDiagnose = m_objSubDataArr[0].ToString();  
							p_objGrp.DrawLine(m_pen, 13, intY + 4, 197, intY + 4);
							p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 87, intY);
							p_objGrp.DrawString(m_objSubDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 101, intY);

							// Names over 20 characters split after the 20th, and the tail is drawn
							// only if the count is still under 12 after both increments. With
							// m_intRowsZY at 10, a 25-character name shows its first 20
							// characters, the count becomes 12 and the last 5 are not drawn.
							if( strOtherDiagnose.Length > 20)
							{
								p_objGrp.DrawString(strOtherDiagnose.Substring(0,20), m_fotPrintFontBold, Brushes.Black, 15, intY);
								clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsZY++;
								p_objGrp.DrawLine(m_pen, 13, intY + 4, 197, intY + 4);
								intY += 6;
								strOtherDiagnose = strOtherDiagnose.Substring(20);
								clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsZY++;
								if(clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsZY < 12)
								{
									p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, 15, intY);
									p_objGrp.DrawLine(m_pen, 13, intY + 4, 197, intY + 4);
								}
								clsInHjalririaMainRecordPrintTool_lormedex.m_intCurrentIndex++;
							
							}
							else if(strOtherDiagnose.Length > 0 && strOtherDiagnose.Length < 21)
							{
								p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, 15, intY);
								clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsZY++;
							}
							intY += 6;

							// Starting at 197, three entries leave p_intPosY at 209, and any
							// further entry leaves it there.
							if(p_intPosY<209)
							{
								p_intPosY += 6;//每行加6个像素
							}							

						}
					}					

					// 更换打印影响值
					m_blnHaveMoreLine = false;
					// p_intPosY was already advanced inside the loop, so this branch adds no final
					// step.
					p_objGrp.PageUnit = objUnit;					
				}
				else
				{
					// With no rows, one empty ruled row is drawn and the cursor moves down 6.
					p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);

					p_objGrp.PageUnit = objUnit;
					// 更换打印影响值
					m_blnHaveMoreLine = false;
					p_intPosY += 6;//每行加6个像素
				}
			}

			/// <summary>
			/// 重置打印信息
			/// </summary>
			public override void m_mthReset()
			{			
				// Sets the shared m_intCurrentIndex2 back to 0; clsPrintLine11 and clsPrintLine12
				// use it to place the right-hand rows.
				clsInHjalririaMainRecordPrintTool_lormedex.m_intCurrentIndex2 = 0;
				m_blnHaveMoreLine = true;	
				m_objText1.m_mthRestartPrint();		
			}
			#endregion

			#region 属性

			/// <summary>
			/// 打印相关属性
			/// </summary>
			public override object m_ObjPrintLineInfo
			{
				get
				{
					return m_objPrintLineInfo;
				}
				set
				{
					// Each element of the stored array must itself be an object[], since the print
					// loop casts it row by row.
					if (value != null)
					{
						m_objDataArr = (object[])value;
					}
				}
			}
			#endregion
		}

		#endregion

		#region clsPrintLine11

		/// <summary>
		/// 输出:主要诊断疾病转归情况时间-天
		/// </summary>
		private class clsPrintLine11 : clsPrintLineBase
		{
			private clsPrintRichTextContext m_objText1;	//主诊断疾病转归
			private object[] m_objDataArr;				//数据

			//输出属性
			private System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
			private System.Drawing.Font m_fotPrintFontBold = new Font("SimSun", 9.5f, FontStyle.Bold);
			private System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
			private bool m_blnFirstPrint = true;
			private string strMainDiagnose = "";

			public clsPrintLine11()
			{
				m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5f));
			}
			#region 重载方法

			/// <summary>
			/// 打印下一行
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
				GraphicsUnit objUnit = p_objGrp.PageUnit;
				p_objGrp.PageUnit = GraphicsUnit.Millimeter;
				// The right-hand column always starts at y=148, whatever cursor the caller passes
				// in.
				p_intPosY = 148;
				// On the first call, [0] is loaded as the text, and [2] and [1] print at x=176 and
				// x=191.
				if(m_blnFirstPrint)
				{
					strMainDiagnose = m_objDataArr[0].ToString();
					p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 176, p_intPosY);
					p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 191, p_intPosY);
					m_blnFirstPrint = false;
				}

				// Names over 14 characters print the first 14 at x=124 and the tail one row lower
				// at x=108, and set m_intCurrentIndex2 to 1 so clsPrintLine12 starts below the
				// tail. For example, 20 characters give 14 + 6, add 2 to m_intRowsXY and leave
				// p_intPosY at 160 instead of 154.
				if(strMainDiagnose.Length > 14)
				{
					p_objGrp.DrawString(strMainDiagnose.Substring(0,14), m_fotPrintFontBold, Brushes.Black, 124, 148);
					p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
					clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsXY++;
					p_intPosY += 6;
					strMainDiagnose = strMainDiagnose.Substring(14);
					m_fotPrintFontBold = new Font("SimSun",9.5f, FontStyle.Bold);
					clsInHjalririaMainRecordPrintTool_lormedex.m_intCurrentIndex2 = 1;
					p_objGrp.DrawString(strMainDiagnose, m_fotPrintFontBold, Brushes.Black, 108, 148+clsInHjalririaMainRecordPrintTool_lormedex.m_intCurrentIndex2*6);
					clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsXY++;
				}
				else
				{
					// Here even an empty name counts one row in m_intRowsXY. The Y is 148 plus 6
					// per unit of m_intCurrentIndex2, so a 1 left by an earlier split moves this
					// row down by 6 until clsPrintLine1222.m_mthReset clears it.
					p_objGrp.DrawString(strMainDiagnose, m_fotPrintFontBold, Brushes.Black, 124, 148+clsInHjalririaMainRecordPrintTool_lormedex.m_intCurrentIndex2*6);
					clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsXY++;
				}

				p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);

				// 更换打印影响值
				m_blnHaveMoreLine = false;
				p_intPosY += 6;//每行加6个像素
				p_objGrp.PageUnit = objUnit;
			}

			/// <summary>
			/// 重置打印信息
			/// </summary>
			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true;
				m_blnFirstPrint = true;
				m_objText1.m_mthRestartPrint();
			}
			#endregion

			#region 属性

			/// <summary>
			/// 打印相关属性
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

			#endregion
		}

		#endregion

		#region clsPrintLine12

		/// <summary>
		/// 输出:其他诊断治疗结果时间-医师
		/// </summary>
		private class clsPrintLine12 : clsPrintLineBase
		{
			private clsPrintRichTextContext m_objText1;	//诊断名称
			private object[] m_objDataArr;				//数据
			private object[] m_objSubDataArr;
			private string strOtherDiagnose = "";

			//输出属性
			private System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
			private System.Drawing.Font m_fotPrintFontBold = new Font("SimSun", 9.5f, FontStyle.Bold);
			private System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
			private bool m_blnFirstPrint = true;

			public clsPrintLine12()
			{
				m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5f));
			}

			#region 重载方法

			/// <summary>
			/// 打印下一行
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
				GraphicsUnit objUnit = p_objGrp.PageUnit;
				p_objGrp.PageUnit = GraphicsUnit.Millimeter;

				if (m_objDataArr != null && m_objDataArr.Length > 0)
				{
					// The first entry is placed one row below the main diagnosis, at 154, or two
					// rows below it, at 160, when the main diagnosis was split (m_intCurrentIndex2
					// of 0 or 1).
					int intY = 148;
					// flag marks the first entry, which shares its row with the label.
					bool flag = true;

					intY += 6*(clsInHjalririaMainRecordPrintTool_lormedex.m_intCurrentIndex2+1);
					p_objGrp.DrawString("其他诊断", m_fotPrintFont, Brushes.Black, 108, intY);
					for(int i=0; i< m_objDataArr.Length; i++)
					{
						// Entries are drawn only while m_intRowsXY is under 11, and the
						// main-diagnosis rows count too. The rule and cursor step after this check
						// still run for entries that are skipped.
						if(clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsXY < 11 )
						{
							m_objSubDataArr = (object[])(m_objDataArr[i]);
							p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 176, intY+6*i);
							p_objGrp.DrawString(m_objSubDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 191, intY+6*i);
							strOtherDiagnose = m_objSubDataArr[0].ToString();

							if(flag)
							{
								// The first entry starts at x=124, after the label, so it splits
								// after 14 characters; its tail goes to x=108 on the next row.
								if(strOtherDiagnose.Length > 14)
								{
									p_objGrp.DrawString(strOtherDiagnose.Substring(0,14), m_fotPrintFontBold, Brushes.Black, 124, intY+6*i);
									clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsXY++;
									p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
									p_intPosY += 6;
									strOtherDiagnose = strOtherDiagnose.Substring(14);
									// Because each row is placed at intY + 6*i, raising intY
									// shifts every later entry down one row.
									intY += 6;
									p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, 108, intY+6*i);
									clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsXY++;
								}
								else
								{
									p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, 124, intY+6*i);
									clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsXY++;
								}
								p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
								flag = false;
							}
								
							else
							{
								// Later entries start at x=109 and fit 19 characters before
								// splitting. For example, 25 characters print 19, then the other 6
								// on the next row at x=108.
								if(strOtherDiagnose.Length > 19)
								{
										p_objGrp.DrawString(strOtherDiagnose.Substring(0,19), m_fotPrintFontBold, Brushes.Black, 109, intY+6*i);
										clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsXY++;
										p_intPosY += 6;
										strOtherDiagnose = strOtherDiagnose.Substring(19);
										intY += 6;
										p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, 108, intY+6*i);
										clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsXY++;
								}
								else
								{
									p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, 109, intY+6*i);
									clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsXY++;
								}
							}
						}
						// Rules follow p_intPosY, not intY. p_intPosY moves once per entry,
						// stopping at 230, and once more for each split tail.
						p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
						if(p_intPosY < 230)
						{
							p_intPosY += 6;//每行加6个像素
						}						
					}					

					// 更换打印影响值
					m_blnHaveMoreLine = false;
				}
				else
				{					
					// With no entries, the label is not drawn; a blank string and one rule fill
					// the row.
					p_objGrp.DrawString("  ", m_fotPrintFontBold, Brushes.Black, 43, p_intPosY);
					// 更换打印影响值
					m_blnHaveMoreLine = false;
					p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
					p_intPosY += 6;//每行加6个像素
				}

				// Pads the column to a fixed height. With m_intRowsXY at 5, 13 − 5 = 8 more rules
				// are drawn. The cursor stops advancing once it reaches 215, so any further rules
				// overdraw the same line.
				if(clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsXY < 12)
				{
					for(int i=0; i < (13 - clsInHjalririaMainRecordPrintTool_lormedex.m_intRowsXY); i++)
					{
						p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
						if(p_intPosY < 215 )
						{
							p_intPosY += 6;//每行加6个像素
						}
					}
				}
				else
				{
					// At 12 or more rows, the cursor is fixed at 220 and only a short rule is
					// drawn, from x=13 to x=36 at y=218.
					p_intPosY = 220;					
					p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4 -6, 36, p_intPosY + 4-6);
				}


				// The outer edges at x=13 and x=197 run from m_intPosY − 95 to 47.5 below the
				// final cursor. The inner lines at x=87, 99, 107, 176 and 189 run from m_intPosY
				// to 8 above the cursor and bound the value columns printed at x=87/101 and
				// x=176/191.
				p_objGrp.DrawLine(m_pen, 13, m_intPosY+1-96, 13, p_intPosY + 5.5f+42.0f);
				p_objGrp.DrawLine(m_pen, 197, m_intPosY+1-96, 197, p_intPosY + 5.5f+42.0f);

				p_objGrp.DrawLine(m_pen, 87, m_intPosY, 87, p_intPosY-2-6);
				p_objGrp.DrawLine(m_pen, 99, m_intPosY, 99, p_intPosY-2-6);
				p_objGrp.DrawLine(m_pen, 107, m_intPosY, 107, p_intPosY-2-6);

				p_objGrp.DrawLine(m_pen, 176, m_intPosY, 176, p_intPosY-2-6);
				p_objGrp.DrawLine(m_pen, 189, m_intPosY, 189, p_intPosY-2-6);
				p_objGrp.PageUnit = objUnit;
				
			}

			/// <summary>
			/// 重置打印信息
			/// </summary>
			public override void m_mthReset()
			{			
				// Sets the shared m_intCurrentIndex back to 0; the left-column main-diagnosis
				// lines set or increment it when they split.
				clsInHjalririaMainRecordPrintTool_lormedex.m_intCurrentIndex = 0;
				m_blnHaveMoreLine = true;	
				m_blnFirstPrint = true;
				m_objText1.m_mthRestartPrint();		
			}
			#endregion

			#region 属性

			/// <summary>
			/// 打印相关属性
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
			#endregion
		}

		#endregion

		#region clsPrintLine13

		/// <summary>
		/// 输出
		/// </summary>
		private class clsPrintLine13 : clsPrintLineBase
		{
			private clsPrintRichTextContext m_objText1;	//住院转归
			private object[] m_objDataArr;				//数据

			//输出属性
			private System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
			private System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);

			public clsPrintLine13()
			{
				m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5f));
			}
			#region 重载方法

			/// <summary>
			/// 打印下一行
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
				GraphicsUnit objUnit = p_objGrp.PageUnit;
				p_objGrp.PageUnit = GraphicsUnit.Millimeter;
				// From the second page on, a wide rule from x=10 to x=200 is drawn just above the
				// row.
				if (clsInHjalririaMainRecordPrintTool_lormedex.m_intPages > 1)
				{
					p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
				}
				//数据部分
				p_intPosY -= 7;
				// The row is drawn 7 above the incoming cursor, so after the 6-unit step the
				// cursor ends 1 above where it started. The values at x=119, 168 and 187 are drawn
				// over the gaps in the fixed label text.
				p_objGrp.DrawString("入院病情：1.有,2.临床未确定,3.情况不明,4.无  病例分型：□ A一般B急C疑难D危重 抢救___次 成功___次", m_fotPrintFont, Brushes.Black, 13, p_intPosY);
				p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 119, p_intPosY);
				p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 168, p_intPosY);
				p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 187, p_intPosY);
				// m_intRows counts the rows printed by this line, and m_mthReset sets it back to
				// 0.
				clsInHjalririaMainRecordPrintTool_lormedex.m_intRows++;

				// 更换打印影响值
				m_blnHaveMoreLine = false;
				p_intPosY += 6;//每行加6个像素

				// Reaching 270 sets the cursor to 1000, far past the threshold, and adds one to
				// m_intPages, which switches on the top rule for later rows.
				if (p_intPosY >= 270)
				{
					p_intPosY = 1000;
					clsInHjalririaMainRecordPrintTool_lormedex.m_intPages++;
				}

				p_objGrp.PageUnit = objUnit;
			}

			/// <summary>
			/// 重置打印信息
			/// </summary>
			public override void m_mthReset()
			{
				clsInHjalririaMainRecordPrintTool_lormedex.m_intRows = 0;
				m_blnHaveMoreLine = true;
				m_objText1.m_mthRestartPrint();
			}
			#endregion

			#region 属性

			/// <summary>
			/// 打印相关属性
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

			#endregion
		}

		#endregion

		#region clsPrintLine14

		/// <summary>
		/// 输出:病理诊断及诊断符合情况
		/// </summary>
		private class clsPrintLine14 : clsPrintLineBase
		{
			private clsPrintRichTextContext m_objText1;	//诊断名称
			private object[] m_objDataArr;				//数据

			//输出属性
			private System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
			private System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);

			public clsPrintLine14()
			{
				m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5f));
			}

			#region 重载方法

			/// <summary>
			/// 打印下一行
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
				GraphicsUnit objUnit = p_objGrp.PageUnit;
				p_objGrp.PageUnit = GraphicsUnit.Millimeter;
				// Labels and underlines are drawn only while s_blnPrintTitle is set; otherwise
				// only the values are printed.
				if (clsInHjalririaMainRecordPrintTool_lormedex.s_blnPrintTitle)
				{
					// The mellavex layout puts a second label line with three 3-unit boxes on the
					// row below. The other layout instead draws a label at x=143 and two
					// underlines on that row.
					if(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.mellavex)
					{
						p_objGrp.DrawString("病理诊断：                                           疾病编码              病理号", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
						p_objGrp.DrawLine(m_pen, 33, p_intPosY + 4, 113, p_intPosY + 4);
						p_objGrp.DrawLine(m_pen, 130, p_intPosY + 4, 155, p_intPosY + 4);
						p_objGrp.DrawLine(m_pen, 167, p_intPosY + 4, 190, p_intPosY + 4);
						p_objGrp.DrawString("诊断符合情况   中医：门诊与出院   西医：门诊与出院    临床与病理  （1.符合 2.不符合 3.不肯定） ", m_fotPrintFont, Brushes.Black, 15, p_intPosY+7);
						p_objGrp.DrawRectangle(m_pen, 75, p_intPosY + 7, 3, 3);
						p_objGrp.DrawRectangle(m_pen, 111, p_intPosY + 7, 3, 3);
						p_objGrp.DrawRectangle(m_pen, 137, p_intPosY + 7, 3, 3);
					}
					else
					{ 
						p_objGrp.DrawString("病理诊断：                                           疾病编码                  ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
						p_objGrp.DrawString("病理号", m_fotPrintFont, Brushes.Black, 143, p_intPosY+7);
						p_objGrp.DrawLine(m_pen, 34, p_intPosY + 4, 142, p_intPosY + 4);
						p_objGrp.DrawLine(m_pen, 159, p_intPosY + 4, 190, p_intPosY + 4);
						p_objGrp.DrawLine(m_pen, 15, p_intPosY + 11, 142, p_intPosY + 11);
						p_objGrp.DrawLine(m_pen, 155, p_intPosY + 11, 190, p_intPosY + 11);
					}
					// Unlike clsPrintLine13, the page-start rule here is drawn only together with
					// the labels.
					if (clsInHjalririaMainRecordPrintTool_lormedex.m_intPages > 1)
					{
						p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
					}
				}
				// Only the non-mellavex layout wraps a pathology diagnosis longer than 27
				// characters onto the second row at x=15; in the mellavex layout that row holds
				// the agreement text. For example, 30 characters print as 27 and then 3.
				if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.mellavex && m_objDataArr[0].ToString().Length > 27)//对于该项中长度过长的
				{
					p_objGrp.DrawString(m_objDataArr[0].ToString().Substring(0, 27), m_fotPrintFont, Brushes.Black, 34, p_intPosY);
					p_objGrp.DrawString(m_objDataArr[0].ToString().Substring(27), m_fotPrintFont, Brushes.Black, 15, p_intPosY + 7);
				}
				else
				{
					p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 34, p_intPosY);
				}
				// In both layouts, [1] and [2] print on the first row at x=131 and x=168.
				p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 131, p_intPosY);
				p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 168, p_intPosY);

				// A "-1" in [3]–[5] prints as blank. The three values land at x=75, 111 and 137,
				// where the mellavex layout draws its boxes.
				p_objGrp.DrawString(m_objDataArr[3].ToString() == "-1" ? "" : m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 75, p_intPosY+7);
				p_objGrp.DrawString(m_objDataArr[4].ToString() == "-1" ? "" : m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black, 111, p_intPosY+7);
				p_objGrp.DrawString(m_objDataArr[5].ToString() == "-1" ? "" : m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black, 137, p_intPosY+7);


				// 更换打印影响值
				m_blnHaveMoreLine = false;
				p_intPosY += 6;//每行加6个像素
				// The line takes two rows, so the cursor moves 12 before the same 270 page-end
				// check as in clsPrintLine13.
				p_intPosY+=6;
				if (p_intPosY >= 270)
				{
					p_intPosY = 1000;
					clsInHjalririaMainRecordPrintTool_lormedex.m_intPages++;
				}

				p_objGrp.PageUnit = objUnit;
			}

			/// <summary>
			/// 重置打印信息
			/// </summary>
			public override void m_mthReset()
			{						
				m_blnHaveMoreLine = true;
				m_objText1.m_mthRestartPrint();		
			}
			#endregion

			#region 属性

			/// <summary>
			/// 打印相关属性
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
			#endregion
		}

		#endregion

		#region clsPrintLine15

		/// <summary>
		/// 输出:其他诊断治疗结果时间-医师
		/// </summary>
		private partial class clsPrintLine15 : clsPrintLineBase
		{
			private clsPrintRichTextContext m_objText1;	//诊断名称
			private object[] m_objDataArr;				//数据

			//输出属性
			private System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
			private System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);

			public clsPrintLine15()
			{
				m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5f));
			}
		}

		#endregion
		#endregion
	}
}
