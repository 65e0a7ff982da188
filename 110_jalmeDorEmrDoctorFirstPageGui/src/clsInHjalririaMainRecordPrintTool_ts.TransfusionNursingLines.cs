/*
 * Draws the closing rows of a first-page record form, one nested line class per row. Each row
 * prints a fixed label (when the shared title flag is set) and then the values from its object
 * array at fixed X offsets from the shared left margin. The five line classes share page state
 * through static members of the outer class: m_intPages, m_intIndex, m_intPosY, m_intLeftX and
 * m_intRightX. Each row finds its own Y by adding a fixed offset (37, 43, 49, 55, 61, rising by 6)
 * to the caller's Y, so the caller's Y is only changed when a page break is signalled. Resetting
 * clsPrintLine128 sets the page count back to 1, and resetting clsPrintLine129 clears the index
 * used for packed spacing after page 2.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
	public partial class clsInHjalririaMainRecordPrintTool_ts:jalmeDor.Emr.Base.Gui.infPrintRecord
	{
		private partial class clsPrintLine125:jalmeDor.Emr.Base.Gui.clsPrintLineBase
		{
			#region infPrintOnePage 成员

			/// <summary>
			/// Draws the transfusion row 37 below the caller's Y and marks the line done; p_intPosY
			/// itself is changed only on the page-break branch.
			/// </summary>
			public override void  m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
				// Page-break test against the limit 273: with p_intPosY 236, 236+37 = 273 reaches
				// the limit and nothing is drawn, while 235 draws at 272.
				if(p_intPosY+37>=273)
				{
					// Moves the caller's Y far past the 273 limit; m_blnHaveMoreLine is left
					// unchanged, so the row is not marked as printed.
					p_intPosY=1000;
					// Each page break raises the shared page counter, which also picks the spacing
					// mode below once it passes 2.
					clsInHjalririaMainRecordPrintTool_ts.m_intPages=clsInHjalririaMainRecordPrintTool_ts.m_intPages+1;
					return ;
				}
				// After page 2 the rows are packed 6 units apart using the shared m_intIndex
				// instead of the fixed offset: with index 2 the row lands at p_intPosY+12 and the
				// index becomes 3.
				if(clsInHjalririaMainRecordPrintTool_ts.m_intPages>2)
				{
					clsInHjalririaMainRecordPrintTool_ts.m_intPosY=p_intPosY+6*clsInHjalririaMainRecordPrintTool_ts.m_intIndex;
					clsInHjalririaMainRecordPrintTool_ts.m_intIndex=clsInHjalririaMainRecordPrintTool_ts.m_intIndex+1;
				}
				else
				{
					// On the first two pages the row sits a fixed 37 below the caller's Y, six
					// above clsPrintLine126's 43.
					clsInHjalririaMainRecordPrintTool_ts.m_intPosY=p_intPosY+37;
				}
				// The label text and its separator are drawn only while the shared title flag is
				// set; the values below are drawn either way.
				if(clsInHjalririaMainRecordPrintTool_ts.s_blnPrintTitle)
				{
					p_objGrp.DrawString("输血品种 1.红细胞      单位  2.血小板     袋   3.血浆        ml 4.全血       ml 5.其他    ml",m_fotPrintFont,Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+5),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
					// Rule one unit above the row, always spanning X 10 to 200 whatever m_intLeftX
					// is.
					p_objGrp.DrawLine(m_pen,10,clsInHjalririaMainRecordPrintTool_ts.m_intPosY-1,200,clsInHjalririaMainRecordPrintTool_ts.m_intPosY-1);
				}
				// Five values fill the gaps of the label, at m_intLeftX plus 41, 79, 112, 140 and
				// 170; the array must hold at least five non-null items or indexing or ToString
				// throws.
				p_objGrp.DrawString(m_objDataArr[0].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+41),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
				p_objGrp.DrawString(m_objDataArr[1].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+79),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
				p_objGrp.DrawString(m_objDataArr[2].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+112),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
				p_objGrp.DrawString(m_objDataArr[3].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+140),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
				p_objGrp.DrawString(m_objDataArr[4].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+170),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
				// Marks this one-line row as fully printed until m_mthReset sets the flag again.
				m_blnHaveMoreLine=false;
			}


			public override void  m_mthReset()
			{
				m_blnHaveMoreLine=true;
			}

			/// <summary>
			/// The setter keeps a non-null value as the data array, which must be an object[] or
			/// the cast throws, and ignores null, leaving the previous array; the getter returns
			/// m_objPrintLineInfo rather than that array.
			/// </summary>
			public override object m_ObjPrintLineInfo
			{
				get
				{
					return this.m_objPrintLineInfo;
				}
				set
				{
					if(value!=null)
					{
						m_objDataArr=(object[])value;
					}
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Prints the consultation-count and nursing-grade row, 43 below the caller's Y on the
		/// first two pages, with six values.
		/// </summary>
		private class clsPrintLine126:jalmeDor.Emr.Base.Gui.clsPrintLineBase
		{
			/// <summary>
			/// Stays null until the setter receives an array, so a row printed before that throws
			/// at the first value.
			/// </summary>
			private object[] m_objDataArr=null;
			private System.Drawing.Font m_fotPrintFont=new System.Drawing.Font("SimSun",10.50f);
			private System.Drawing.Pen m_pen=new System.Drawing.Pen(Brushes.Black,0.1f);
			public clsPrintLine126()
			{
				
			}
			
			#region infPrintOnePage 成员

			public override void  m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
				
				// Example: p_intPosY 229 gives 272 and prints; 230 gives 273 and signals a page
				// break.
				if(p_intPosY+43>=273)
				{
					p_intPosY=1000;
					clsInHjalririaMainRecordPrintTool_ts.m_intPages=clsInHjalririaMainRecordPrintTool_ts.m_intPages+1;
					return ;
				}
				if(clsInHjalririaMainRecordPrintTool_ts.m_intPages>2)
				{
					// m_intIndex is shared with the other rows, so after page 2 each row printed
					// lands 6 units lower than the one printed before it.
					clsInHjalririaMainRecordPrintTool_ts.m_intPosY=p_intPosY+6*clsInHjalririaMainRecordPrintTool_ts.m_intIndex;
					clsInHjalririaMainRecordPrintTool_ts.m_intIndex=clsInHjalririaMainRecordPrintTool_ts.m_intIndex+1;
				}
				else
				{
					clsInHjalririaMainRecordPrintTool_ts.m_intPosY=p_intPosY+43;
				}
				
				
				if(clsInHjalririaMainRecordPrintTool_ts.s_blnPrintTitle)
				{
					// This label starts at m_intLeftX itself, with no extra shift.
					p_objGrp.DrawString(" 院际会诊    次    远程会诊     次  护理等级 1.特级    小时  2.I级    日 3.II级   日 4.III级  日",m_fotPrintFont,Brushes.Black,(float)clsInHjalririaMainRecordPrintTool_ts.m_intLeftX,(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
					p_objGrp.DrawLine(m_pen,10,clsInHjalririaMainRecordPrintTool_ts.m_intPosY-1,200,clsInHjalririaMainRecordPrintTool_ts.m_intPosY-1);
				}
				// Six values at m_intLeftX plus 20, 54, 98, 127, 152 and 176; the array needs at
				// least six non-null items.
				p_objGrp.DrawString(m_objDataArr[0].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+20),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
				p_objGrp.DrawString(m_objDataArr[1].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+54),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
				p_objGrp.DrawString(m_objDataArr[2].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+98),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
				p_objGrp.DrawString(m_objDataArr[3].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+127),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
				p_objGrp.DrawString(m_objDataArr[4].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+152),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
				p_objGrp.DrawString(m_objDataArr[5].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+176),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
				m_blnHaveMoreLine=false;
			}


			public override void  m_mthReset()
			{
				m_blnHaveMoreLine=true;
			}

			public override object m_ObjPrintLineInfo
			{
				get
				{
					return this.m_objPrintLineInfo;
				}
				set
				{
					if(value!=null)
					{
						m_objDataArr=(object[])value;
					}
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Prints the intensive-care and special-nursing row 49 below the caller's Y, with two
		/// values.
		/// </summary>
		private class clsPrintLine127:jalmeDor.Emr.Base.Gui.clsPrintLineBase
		{
			private object[] m_objDataArr=null;
			private System.Drawing.Font m_fotPrintFont=new System.Drawing.Font("SimSun",10.50f);
			private System.Drawing.Pen m_pen=new System.Drawing.Pen(Brushes.Black,0.1f);
			public clsPrintLine127()
			{
			}
			#region infPrintOnePage 成员

			public override void  m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
				// Offset 49: any p_intPosY of 224 or more signals a page break.
				if(p_intPosY+49>=273)
				{
					p_intPosY=1000;
					clsInHjalririaMainRecordPrintTool_ts.m_intPages=clsInHjalririaMainRecordPrintTool_ts.m_intPages+1;
					return ;
				}
				
				if(clsInHjalririaMainRecordPrintTool_ts.m_intPages>2)
				{
					clsInHjalririaMainRecordPrintTool_ts.m_intPosY=p_intPosY+6*clsInHjalririaMainRecordPrintTool_ts.m_intIndex;
					clsInHjalririaMainRecordPrintTool_ts.m_intIndex=clsInHjalririaMainRecordPrintTool_ts.m_intIndex+1;
				}
				else
				{
					clsInHjalririaMainRecordPrintTool_ts.m_intPosY=p_intPosY+49;
				}
				if(clsInHjalririaMainRecordPrintTool_ts.s_blnPrintTitle)
				{
					p_objGrp.DrawString("5. 重症监护      小时   6. 特殊护理     日",m_fotPrintFont,Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+1),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
					p_objGrp.DrawLine(m_pen,10,clsInHjalririaMainRecordPrintTool_ts.m_intPosY-1,200,clsInHjalririaMainRecordPrintTool_ts.m_intPosY-1);
				}
				// Only the first two array items are drawn, at offsets 23 and 70; any further
				// items are ignored.
				p_objGrp.DrawString(m_objDataArr[0].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+23),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
				p_objGrp.DrawString(m_objDataArr[1].ToString(),m_fotPrintFont,System.Drawing.Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+70),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
				m_blnHaveMoreLine=false;
			}


			public override void  m_mthReset()
			{
				m_blnHaveMoreLine=true;
			}

			public override object m_ObjPrintLineInfo
			{
				get
				{
					return this.m_objPrintLineInfo;
				}
				set
				{
					if(value!=null)
					{
						m_objDataArr=(object[])value;
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// Draws a label row with no values; its setter discards whatever it is given, so it needs
		/// no data array.
		/// </summary>
		private class clsPrintLine128:jalmeDor.Emr.Base.Gui.clsPrintLineBase
		{
			private System.Drawing.Font m_fotPrintFont=new System.Drawing.Font("SimSun",10.50f);
			private System.Drawing.Pen m_pen=new System.Drawing.Pen(Brushes.Black,0.1f);
			public clsPrintLine128()
			{

			}
			#region infPrintOnePage 成员

			public override void  m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
				// Offset 55: any p_intPosY of 218 or more signals a page break.
				if(p_intPosY+55>=273)
				{
					p_intPosY=1000;
					clsInHjalririaMainRecordPrintTool_ts.m_intPages=clsInHjalririaMainRecordPrintTool_ts.m_intPages+1;
					return ;
				}
				if(clsInHjalririaMainRecordPrintTool_ts.m_intPages>2)
				{
					clsInHjalririaMainRecordPrintTool_ts.m_intPosY=p_intPosY+6*clsInHjalririaMainRecordPrintTool_ts.m_intIndex;
					clsInHjalririaMainRecordPrintTool_ts.m_intIndex=clsInHjalririaMainRecordPrintTool_ts.m_intIndex+1;
				}
				else
				{
					clsInHjalririaMainRecordPrintTool_ts.m_intPosY=p_intPosY+55;
				}
				
				
				if(clsInHjalririaMainRecordPrintTool_ts.s_blnPrintTitle)
				{
					p_objGrp.DrawString("说明： 医疗付款方式 1、社会基本保险（补充保险、特大病保险）2、商业保险 3、自费医疗 4、公费医疗 5、 ",m_fotPrintFont,Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+1),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
					p_objGrp.DrawLine(m_pen,10,clsInHjalririaMainRecordPrintTool_ts.m_intPosY-1,200,clsInHjalririaMainRecordPrintTool_ts.m_intPosY-1);

				}
				m_blnHaveMoreLine=false;
			}


			/// <summary>
			/// Besides re-arming the row, this reset sets the shared page counter to 1, so a new
			/// run uses fixed offsets until two page breaks raise the count above 2.
			/// </summary>
			public override void  m_mthReset()
			{
				m_blnHaveMoreLine=true;
				clsInHjalririaMainRecordPrintTool_ts.m_intPages=1; 
								
			}

			public override object m_ObjPrintLineInfo
			{
				get
				{
					return this.m_objPrintLineInfo;
				}
				set
				{

				}
			}
			#endregion
		}
		/// <summary>
		/// Last row: prints the closing label line and, after page 2, a frame around the packed
		/// rows.
		/// </summary>
		private class clsPrintLine129:jalmeDor.Emr.Base.Gui.clsPrintLineBase
		{
			private System.Drawing.Font m_fotPrintFont=new System.Drawing.Font("SimSun",10.50f);
			private System.Drawing.Pen m_pen=new System.Drawing.Pen(Brushes.Black,0.1f);
			public clsPrintLine129()
			{

			}
			#region infPrintOnePage 成员

			public override void  m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
				// Offset 61 is the largest of the five, so from the same caller Y this row breaks
				// first: 212 or more signals a break.
				if(p_intPosY+61>=273)
				{
					p_intPosY=1000;
					clsInHjalririaMainRecordPrintTool_ts.m_intPages=clsInHjalririaMainRecordPrintTool_ts.m_intPages+1;
					return ;
				}
				if(clsInHjalririaMainRecordPrintTool_ts.m_intPages>2)
				{
					clsInHjalririaMainRecordPrintTool_ts.m_intPosY=p_intPosY+6*clsInHjalririaMainRecordPrintTool_ts.m_intIndex;
					clsInHjalririaMainRecordPrintTool_ts.m_intIndex=clsInHjalririaMainRecordPrintTool_ts.m_intIndex+1;
				}
				else
				{
					clsInHjalririaMainRecordPrintTool_ts.m_intPosY=p_intPosY+61;
				}
				if(clsInHjalririaMainRecordPrintTool_ts.s_blnPrintTitle)
				{
					// Unlike the other rows, no separator line is drawn above this label.
					p_objGrp.DrawString("大病统筹 6、其他   住院费用总计   凡可有计算机提供住院费用清单的，住院首页中可不填 ",m_fotPrintFont,Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_ts.m_intLeftX+13),(float)clsInHjalririaMainRecordPrintTool_ts.m_intPosY);
				}
				// After page 2 a rectangle from m_intLeftX to m_intRightX and from Y 16 to 276 is
				// drawn; it depends on m_intPages, not on the title flag.
				if(clsInHjalririaMainRecordPrintTool_ts.m_intPages>2)
				{
					p_objGrp.DrawLine(m_pen,clsInHjalririaMainRecordPrintTool_ts.m_intLeftX,16,clsInHjalririaMainRecordPrintTool_ts.m_intRightX,16);
					p_objGrp.DrawLine(m_pen,clsInHjalririaMainRecordPrintTool_ts.m_intRightX,16,clsInHjalririaMainRecordPrintTool_ts.m_intRightX,276);
					p_objGrp.DrawLine(m_pen,clsInHjalririaMainRecordPrintTool_ts.m_intLeftX,16,clsInHjalririaMainRecordPrintTool_ts.m_intLeftX,276);
					p_objGrp.DrawLine(m_pen,clsInHjalririaMainRecordPrintTool_ts.m_intLeftX,276,clsInHjalririaMainRecordPrintTool_ts.m_intRightX,276);
				}
				m_blnHaveMoreLine=false;
			}


			public override void  m_mthReset()
			{
				m_blnHaveMoreLine=true;
				// Clearing the shared index makes packed spacing restart at p_intPosY+0 on the
				// next run.
				clsInHjalririaMainRecordPrintTool_ts.m_intIndex=0;  
			}

			public override object m_ObjPrintLineInfo
			{
				get
				{
					return this.m_objPrintLineInfo;
				}
				set
				{

				}
			}
			#endregion
		}
		/// <summary>
		/// Title and value slots for the page-header fields, numbered 0 to 19, each value directly
		/// after its title.
		/// </summary>
		private enum enmItemDefination:int
		{
			InPatientID_Title=0,
			InPatientID=1,
			Name_Title=2,
			Name=3,
			Sex_Title=4,
			Sex=5,
			Age_Title=6,
			Age=7,
			Dept_Name_Title=8,
			Dept_Name=9,
			BedNo_Title=10,
			BedNo=11,
			Page_HjalririaName=12,
			Page_Name_Title=13,
			Page_Title=14,
			Page_Num=15,
			Page_Of=16,
			Page_Count=17,
			Print_Date_Title=18,
			Print_Date=19,
		}
		
		/// <summary>
		/// Fixed layout numbers; RowStep1 equals the 6-unit step between the row offsets above, and
		/// LeftX1 and RightX1 equal the 10 and 200 ends of the separator lines.
		/// </summary>
		public enum enmRectangleInfo:int
		{
			TopY=260,//表格顶部
			TopY1=41,
			TopY2=73,

			LeftX=15,//表格左侧X
			LeftX1=10,
			RightX=197,
			RightX1=200,

			RowStep=7,//每行累加
			RowStep1=6,
			SmallRowStep=20,//每行累加
			RowLinesNum=32, //提行行数
			ColumnsMark1=35,//小方格宽度
			
			CheckShift=15,
			BottomLineShift=15,//Bottom线X坐标
			BottomY=1124,//Bottom线Y坐标
		}



	}
}
