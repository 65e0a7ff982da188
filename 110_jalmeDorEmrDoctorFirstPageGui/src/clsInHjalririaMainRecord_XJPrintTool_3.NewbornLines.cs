/*
 * Draws the newborn section of a printed record as a chain of print-line objects, each a nested
 * subclass of clsPrintLineBase whose m_mthPrintNextLine paints one slice and then clears
 * m_blnHaveMoreLine so it runs once until m_mthReset sets it back. clsPrintLine104 rules the table
 * grid and the first header text, 105 to 108 add further header characters at growing Y offsets,
 * 109 writes row numbers and the data rows passed in through m_ObjPrintLineInfo, and 110 prints
 * the next section title and advances Y. Among these classes only 104 and 110 change the Y passed
 * by ref, so the offsets in 105 to 109 are measured from the grid top that 104 produced. Headings
 * are stacked one character per line class: the leftmost column gets 婴 at +3, 儿 at +7, 序 at +12
 * and 号 at +18. Header drawing depends on s_blnPrintTitle, but the data rows in 109 and the Y
 * movement in 110 do not.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
 

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
	public partial class clsInHjalririaMainRecord_XJPrintTool_3 : jalmeDor.Emr.Base.Gui.infPrintRecord
	{
		private partial class clsPrintLine104 : clsPrintLineBase //婴产
		{
			/// <summary>
			/// Rules a 46-unit-high table whose full-width rules at +0, +22, +28, +34, +40 and +46
			/// give a 22-unit header band over four 6-unit data bands.
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY,Graphics p_objGrp,Font p_fntNormalText)
			{		
				if(s_blnPrintTitle==true)
				{ 
					// The 3-unit shift happens only when the title is printed, so with
					// s_blnPrintTitle false the incoming Y is left as it was.
					p_intPosY = p_intPosY+3;
					p_objGrp.DrawLine(m_pen,m_intLeftX,p_intPosY,m_intRightX,p_intPosY);//横线1
					// These short rules at +5 sit under the group headings; the sub-column
					// verticals below start at +5 so the group heading text above them stays in
					// one merged cell.
					p_objGrp.DrawLine(m_pen,m_intLeftX+8,p_intPosY+5,m_intLeftX+47,p_intPosY+5);//横线2相连线，为了打印分娩结果
					p_objGrp.DrawLine(m_pen,m_intLeftX+58,p_intPosY+5,m_intLeftX+105,p_intPosY+5);//横线2相连线,为了打印婴儿转归

					
					p_objGrp.DrawLine(m_pen,m_intLeftX,p_intPosY+22,m_intRightX,p_intPosY+22);//横线3
					p_objGrp.DrawLine(m_pen,m_intLeftX,p_intPosY+28,m_intRightX,p_intPosY+28);//横线3相连线
					p_objGrp.DrawLine(m_pen,m_intLeftX,p_intPosY+34,m_intRightX,p_intPosY+34);//横线4
					p_objGrp.DrawLine(m_pen,m_intLeftX,p_intPosY+40,m_intRightX,p_intPosY+40);//横线5
				    p_objGrp.DrawLine(m_pen,m_intLeftX,p_intPosY+46,m_intRightX,p_intPosY+46);//横线最后一个相连线
			
					p_objGrp.DrawLine(m_pen,m_intLeftX,p_intPosY,m_intLeftX,p_intPosY+46);//竖线1
					p_objGrp.DrawLine(m_pen,m_intLeftX+8,p_intPosY,m_intLeftX+8,p_intPosY+46);//第一个表格
					p_objGrp.DrawLine(m_pen,m_intLeftX+23,p_intPosY,m_intLeftX+23,p_intPosY+46);//第二个表格
					p_objGrp.DrawLine(m_pen,m_intLeftX+47,p_intPosY,m_intLeftX+47,p_intPosY+46);//分娩结果又打印了一条
					p_objGrp.DrawLine(m_pen,m_intLeftX+58,p_intPosY,m_intLeftX+58,p_intPosY+46);
					p_objGrp.DrawLine(m_pen,m_intLeftX+82,p_intPosY,m_intLeftX+82,p_intPosY+46);
					p_objGrp.DrawLine(m_pen,m_intLeftX+106,p_intPosY,m_intLeftX+106,p_intPosY+46);
					p_objGrp.DrawLine(m_pen,m_intLeftX+117,p_intPosY,m_intLeftX+117,p_intPosY+46);
					p_objGrp.DrawLine(m_pen,m_intLeftX+151,p_intPosY,m_intLeftX+151,p_intPosY+46);
					p_objGrp.DrawLine(m_pen,m_intLeftX+165,p_intPosY,m_intLeftX+165,p_intPosY+46);
					p_objGrp.DrawLine(m_pen,m_intLeftX+173,p_intPosY,m_intLeftX+173,p_intPosY+46);
					//继续打印婴儿床次 的表格
					p_objGrp.DrawLine(m_pen,m_intLeftX+15,p_intPosY+5,m_intLeftX+15,p_intPosY+46);
					// Sub-column dividers start at +5, not at the top: +15, +23, +31 and +39 split
					// the span from +8 to +47, and +66, +74, +90 and +98 split the span from +58
					// to +105 together with the full-height line at +82.
					p_objGrp.DrawLine(m_pen,m_intLeftX+23,p_intPosY+5,m_intLeftX+23,p_intPosY+46);
					p_objGrp.DrawLine(m_pen,m_intLeftX+31,p_intPosY+5,m_intLeftX+31,p_intPosY+46);
					p_objGrp.DrawLine(m_pen,m_intLeftX+39,p_intPosY+5,m_intLeftX+39,p_intPosY+46);

					p_objGrp.DrawLine(m_pen,m_intLeftX+66,p_intPosY+5,m_intLeftX+66,p_intPosY+46);
					p_objGrp.DrawLine(m_pen,m_intLeftX+74,p_intPosY+5,m_intLeftX+74,p_intPosY+46);

					p_objGrp.DrawLine(m_pen,m_intLeftX+90,p_intPosY+5,m_intLeftX+90,p_intPosY+46);
					p_objGrp.DrawLine(m_pen,m_intLeftX+98,p_intPosY+5,m_intLeftX+98,p_intPosY+46);//呼吸所占的一列
					
					

					// Single characters such as 婴 here and 抢 at +166 are the tops of headings that
					// clsPrintLine105 to clsPrintLine107 continue downward in the same columns.
					p_objGrp.DrawString("婴",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+2,p_intPosY+3);
                    p_objGrp.DrawString("性别",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+12,p_intPosY+1);
					p_objGrp.DrawString("分娩结果",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+27,p_intPosY+1);
					p_objGrp.DrawString("婴儿",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+49,p_intPosY+2);
					p_objGrp.DrawString("婴儿转归",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+63,p_intPosY+1);
					p_objGrp.DrawString("呼吸",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+90,p_intPosY+1);
					p_objGrp.DrawString("抢",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+166,p_intPosY+2);
				}
				// Cleared even when nothing was drawn, so the line reports no further output after
				// one call.
				m_blnHaveMoreLine = false; 
			} 
			/// <summary>
			/// Re-arms the line so the next print pass draws it again.
			/// </summary>
			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true;
			}

			public override object m_ObjPrintLineInfo
			{
				get{return this.m_objPrintLineInfo;}
				// Assigned values are discarded; the getter returns m_objPrintLineInfo, which this
				// class never sets.
				set{} 
			} 
		}
		/// <summary>
		/// Second header row: under 性别 it puts 男 and 女 over the sub-columns at +9 and +17, under
		/// 分娩结果 it writes 活 and two 死, and it continues other headings one character lower.
		/// </summary>
		private class clsPrintLine105 : clsPrintLineBase //婴产
		{
			/// <summary>
			/// Each instance builds its own 10.5-point SimSun font and 0.1-wide black pen instead
			/// of sharing them with other line classes.
			/// </summary>
			private Font m_fotPrintFont = new Font("SimSun",10.5f);
			private Pen m_pen = new Pen(Brushes.Black, (float)0.1); 
 
			public clsPrintLine105()
			{
			}
			public override void m_mthPrintNextLine(ref int p_intPosY,Graphics p_objGrp,Font p_fntNormalText)
			{  
				// All text here is header text, so with s_blnPrintTitle false this line draws
				// nothing.
				if(s_blnPrintTitle==true)
				{ 
					
					
					//---------添加数据----------------------------
					p_objGrp.DrawString("儿",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+2,p_intPosY+7); 					
					p_objGrp.DrawString("男",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+9,p_intPosY+8);
					p_objGrp.DrawString("女",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+17,p_intPosY+8);
					p_objGrp.DrawString("活",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+25,p_intPosY+8);

					p_objGrp.DrawString("死",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+33,p_intPosY+8);
					p_objGrp.DrawString("死",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+40,p_intPosY+8);
					p_objGrp.DrawString("体重",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+49,p_intPosY+10);
                    p_objGrp.DrawString("死",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+60,p_intPosY+8);
					p_objGrp.DrawString("转",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+68,p_intPosY+8);
					p_objGrp.DrawString("出",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+76,p_intPosY+8);
					p_objGrp.DrawString("自",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+84,p_intPosY+8);

					p_objGrp.DrawString("I",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+93,p_intPosY+6);
					p_objGrp.DrawString("II",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+100,p_intPosY+6);
					p_objGrp.DrawString("医院",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+107,p_intPosY+3);
					p_objGrp.DrawString("主要医院感染名称",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+119,p_intPosY+8);
					p_objGrp.DrawString("ICD-10",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+152,p_intPosY+7);

					p_objGrp.DrawString("救",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+166,p_intPosY+7);
					p_objGrp.DrawString("抢救",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+174,p_intPosY+3);
				}
				m_blnHaveMoreLine = false; 
			} 
			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true;
			}
			public override object m_ObjPrintLineInfo
			{
				get{return this.m_objPrintLineInfo;}
				set{} 
			} 
		}
		/// <summary>
		/// Third header row; only a few columns need a third character, such as 序 at +12 in the
		/// leftmost column and 成功 at +174 beneath 抢救.
		/// </summary>
		private class clsPrintLine106 : clsPrintLineBase //婴产
		{
			private Font m_fotPrintFont = new Font("SimSun",10.5f);
			private Pen m_pen = new Pen(Brushes.Black, (float)0.1); 
 
			public clsPrintLine106()
			{
			}
			public override void m_mthPrintNextLine(ref int p_intPosY,Graphics p_objGrp,Font p_fntNormalText)
			{  
				if(s_blnPrintTitle==true)
				{  	
					p_objGrp.DrawString("序",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+2,p_intPosY+12); 					
					p_objGrp.DrawString("度",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+92,p_intPosY+10);

					p_objGrp.DrawString("度",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+100,p_intPosY+10);
					p_objGrp.DrawString("感染",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+107,p_intPosY+10);

					p_objGrp.DrawString("次",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+166,p_intPosY+12);
					p_objGrp.DrawString("成功",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+174,p_intPosY+10);
				}
				m_blnHaveMoreLine = false; 
			} 
			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true;
			}
			public override object m_ObjPrintLineInfo
			{
				get{return this.m_objPrintLineInfo;}
				set{} 
			}
		}
		/// <summary>
		/// Fourth header row, which also adds one marker whose appearance is chosen by the string
		/// given at construction.
		/// </summary>
		private class clsPrintLine107 : clsPrintLineBase //婴产
		{
 			private Font m_fotPrintFont = new Font("SimSun",10.5f);
			private Pen m_pen = new Pen(Brushes.Black, (float)0.1); 

			private System.String strBaby;
			public clsPrintLine107(System.String p_strBaby)
			{ 
				// The string is kept as given and only read by the equality test during printing.
				strBaby=p_strBaby;
			}
 			public override void m_mthPrintNextLine(ref int p_intPosY,Graphics p_objGrp,Font p_fntNormalText)
			{  
				if(s_blnPrintTitle==true)
				{
					p_objGrp.DrawString("号",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+2,p_intPosY+18); 

					p_objGrp.DrawString("性",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+9,p_intPosY+15);
					// Only the exact string "1" adds the mark; null or any other value skips it.
					if(strBaby=="1")
					{
						// At +23 this character lands in the first data band between the rules at
						// +22 and +28, not in the header band.
						p_objGrp.DrawString("无",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+9,p_intPosY+23);
					} 
					p_objGrp.DrawString("性",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+17,p_intPosY+15);
					p_objGrp.DrawString("产",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+25,p_intPosY+15);
					p_objGrp.DrawString("产",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+33,p_intPosY+15);
					p_objGrp.DrawString("胎",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+40,p_intPosY+15);
					p_objGrp.DrawString("（g）",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+48,p_intPosY+16);

					p_objGrp.DrawString("亡",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+60,p_intPosY+15);
					p_objGrp.DrawString("科",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+68,p_intPosY+15);
					p_objGrp.DrawString("院",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+76,p_intPosY+15);
					p_objGrp.DrawString("然",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+84,p_intPosY+15);
					p_objGrp.DrawString("窒",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+92,p_intPosY+14);
					p_objGrp.DrawString("窒",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+100,p_intPosY+14);
					p_objGrp.DrawString("次数",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+107,p_intPosY+16);

					p_objGrp.DrawString("数",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+166,p_intPosY+17);
					p_objGrp.DrawString("次数",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+174,p_intPosY+17);
				}
				m_blnHaveMoreLine = false; 
			} 

			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true;
			}
			public override object m_ObjPrintLineInfo
			{
				get{return this.m_objPrintLineInfo;}
				set{} 
			} 
		}
		/// <summary>
		/// Adds only 息 at +18 under each 窒 in columns +92 and +100, completing the two 呼吸
		/// sub-headings.
		/// </summary>
		private class clsPrintLine108 : clsPrintLineBase //婴产
		{
			private Font m_fotPrintFont = new Font("SimSun",10.5f);
			private Pen m_pen = new Pen(Brushes.Black, (float)0.1); 

  			public clsPrintLine108()
			{
			}
			public override void m_mthPrintNextLine(ref int p_intPosY,Graphics p_objGrp,Font p_fntNormalText)
			{  
				if(s_blnPrintTitle==true)
				{
					p_objGrp.DrawString("息",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+92,p_intPosY+18);
					p_objGrp.DrawString("息",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+100,p_intPosY+18);
				}
				m_blnHaveMoreLine = false; 
			} 
			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true;
			}
			public override object m_ObjPrintLineInfo
			{
				get{return this.m_objPrintLineInfo;}
				set{} 
			} 
		}
		/// <summary>
		/// Prints the body of the newborn table: fixed row numbers and one text line per element of
		/// the array set through m_ObjPrintLineInfo.
		/// </summary>
		private class clsPrintLine109:clsPrintLineBase //婴产
		{
			clsPrintRichTextContext m_objText1;
			private Font m_fotPrintFont = new Font("SimSun",10.5f);
			private Pen m_pen = new Pen(Brushes.Black, (float)0.1); 
			/// <summary>
			/// Null until a non-null value is assigned through m_ObjPrintLineInfo.
			/// </summary>
			object[] m_objDataArr; 
 
			public clsPrintLine109()
			{   
                // The rich-text context is only created here and restarted in m_mthReset; printing
                // below draws plain strings.
                m_objText1 = new clsPrintRichTextContext(Color.Black,new Font("SimSun",10.5f));
			}
			public override void m_mthPrintNextLine(ref int p_intPosY,Graphics p_objGrp,Font p_fntNormalText)
			{
				// Row numbers 1 to 4 go at +23, +29, +35 and +41, one in each 6-unit data band
				// ruled by clsPrintLine104.
				if(s_blnPrintTitle == true)
				{
					//明细数据
				p_objGrp.DrawString("1",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+3,p_intPosY+23);  
					p_objGrp.DrawString("2",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+3,p_intPosY+29);
					p_objGrp.DrawString("3",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+3,p_intPosY+35);
					p_objGrp.DrawString("4",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+3,p_intPosY+41);
					}
				// Data rows print whether or not the title flag is set; a null or empty array
				// prints none.
				if(m_objDataArr !=null && m_objDataArr.Length>0)
				{
					int m=0;
					for (int i=0;i<m_objDataArr.Length;i++)
					{
						// Each element must be an object[] with at least 18 entries, and entries 1
						// to 17 must be non-null for ToString; entry 0 is not printed.
						object[] infAry=(object[])m_objDataArr[i];

						// With m starting at 0 the first row is drawn at +24 and the second at
						// +30, just under the rules at +22 and +28.
						p_objGrp.DrawString(infAry[1].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+9,p_intPosY+24+m);  
						p_objGrp.DrawString(infAry[2].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+17,p_intPosY+24+m);
						p_objGrp.DrawString(infAry[3].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+25,p_intPosY+24+m);
						p_objGrp.DrawString(infAry[4].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+33,p_intPosY+24+m);
						p_objGrp.DrawString(infAry[5].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+40,p_intPosY+24+m);
						p_objGrp.DrawString(infAry[6].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+49,p_intPosY+24+m);
                        p_objGrp.DrawString(infAry[7].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+60,p_intPosY+24+m);
						p_objGrp.DrawString(infAry[8].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+68,p_intPosY+24+m);
						p_objGrp.DrawString(infAry[9].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+76,p_intPosY+24+m);
						p_objGrp.DrawString(infAry[10].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+84,p_intPosY+24+m);

						p_objGrp.DrawString(infAry[11].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+93,p_intPosY+24+m);
						p_objGrp.DrawString(infAry[12].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+100,p_intPosY+24+m);
						p_objGrp.DrawString(infAry[13].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+108,p_intPosY+24+m);
						p_objGrp.DrawString(infAry[14].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+119,p_intPosY+24+m);
						p_objGrp.DrawString(infAry[15].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+152,p_intPosY+24+m);
						p_objGrp.DrawString(infAry[16].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+166,p_intPosY+24+m);
						p_objGrp.DrawString(infAry[17].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+174,p_intPosY+24+m);
                        // Steps one band per row: the fourth row is at +42, above the bottom rule
                        // at +46, and a fifth would be at +48, below it.
                        m=m+6;
					}
					
				}

				// Y is left unchanged, so clsPrintLine110 starts from the same grid top.
				m_blnHaveMoreLine = false; 
			} 
			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true;
				// Also rewinds the rich-text context along with the flag.
				m_objText1.m_mthRestartPrint();
			}
			public override object m_ObjPrintLineInfo
			{
				get{return this.m_objPrintLineInfo;}
				set{
					// A null assignment is ignored and the earlier array stays; any non-null value
					// must be an object[] or the cast throws InvalidCastException.
					if(value!=null)
					{
						m_objDataArr = (object[])value;
					}
					}
			} 
		}
		/// <summary>
		/// Ends the newborn table by printing the next section title and moving Y past it.
		/// </summary>
		private class clsPrintLine110:clsPrintLineBase //婴产
		{
			private Font m_fotPrintFont = new Font("SimSun",10.5f);
			private Pen m_pen = new Pen(Brushes.Black, (float)0.1); 
 
			public clsPrintLine110()
			{
			}
			public override void m_mthPrintNextLine(ref int p_intPosY,Graphics p_objGrp,Font p_fntNormalText)
			{ 
				p_intPosY=p_intPosY-2;//因为在第二个行往下移动了两格
				if(s_blnPrintTitle==true)
				{	
					p_objGrp.DrawString("肿瘤专科病人治疗记录表：",m_fotPrintFont,System.Drawing.Brushes.Black,m_intLeftX+2,p_intPosY+50);
				}
				// The net move is +53: for example Y 200 becomes 198, the title is drawn at 248,
				// and Y ends at 253.
				p_intPosY = p_intPosY+55;//下面的所有内容往下移动55格
				// The Y position is replaced by 1000 once it reaches 277; for example 230 becomes
				// 228 and then 283, so Y becomes 1000.
				if(p_intPosY>=277)
				{
					p_intPosY=1000; 
				}
				// Unlike the header lines, the Y change above happens even when s_blnPrintTitle is
				// false.
				m_blnHaveMoreLine = false;  

			} 
			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true;
			}
			public override object m_ObjPrintLineInfo
			{
				get{return this.m_objPrintLineInfo;}
				set{} 
			}
		}
		private partial class clsPrintLine111:clsPrintLineBase //婴产
		{
			/// <summary>
			/// Holds rows as an untyped object array, in the same form as clsPrintLine109 receives
			/// them.
			/// </summary>
			private object[] m_objDataArr; 
			private Font m_fotPrintFont = new Font("SimSun",10.5f);
			/// <summary>
			/// A bold 16-point SimSun, separate from and larger than the 10.5-point text font.
			/// </summary>
			private Font m_fotCheckFont = new Font("SimSun",16f,FontStyle.Bold);
			private Pen m_pen = new Pen(Brushes.Black, (float)0.1);

			public clsPrintLine111()
			{
			}
		}
	}
}
