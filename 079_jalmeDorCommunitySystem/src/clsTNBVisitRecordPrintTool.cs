/*
 * Prints a one-page type 2 diabetes follow-up service record form with GDI+. It draws the fixed
 * grid and labels first, then fills up to four visit records into four side-by-side columns. A
 * caller stores the resident, the records and the drug rows through the three-argument
 * m_mthSetPrintInfo. It then creates the fonts, pen and brush with m_mthInitPrintTool, passes each
 * PrintPage event to m_mthPrintPage, and releases the drawing objects with m_mthDisposePrintTools.
 * The grid walks down the page with a running Y value, while record data goes to absolute Y values
 * that line up with those rows. The nested clsPrintContent prints a titled block of text one line
 * per call.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;


using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunitySystem
{
	/// <summary>
	/// <p>功能：2型糖尿病患者随访服务记录表打印工具</p>
	/// </summary>
	public class clsTNBVisitRecordPrintTool : infPrintTool
	{

		/// <summary>
		/// Drawing objects shared by every DrawString and DrawLine in the page routine. They stay
		/// null until m_mthInitPrintTool runs, so printing or disposing before that call throws a
		/// NullReferenceException.
		/// </summary>
		private Font m_fotTitleFont;
		private Font m_fotSubTitleFont;
		private Font m_fotContentFont;
		private Font m_fotSmallContentFont;
		private Pen m_GridPen;
		private System.Drawing.SolidBrush m_slbBrush;

		/// <summary>
		/// Resident whose name and number go in the page header; the page routine dereferences it
		/// with no null check, so it must be set before printing.
		/// </summary>
		private clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;
		
		
		/// <summary>
		/// Visit records in list order. The page routine reads them from the end, so the last
		/// element of the list fills the first column.
		/// </summary>
		private List<clsTNBVisitRecordVO> m_lstTNBVisitRecord_VO = null;
		/// <summary>
		/// Drug rows for every record; each row is tied to a record by comparing its m_lngseqid_int
		/// with the record's m_lngSEQID_INT.
		/// </summary>
		private clsVisitRecordDrugVO[] objVisitRecordDrugVOArr;

		#region infPrintTool 成员

		/// <summary>
		/// Only the resident is stored here and p_objContent is not read, so the record list and
		/// drug array keep whatever the three-argument overload set before.
		/// </summary>
		public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
		{
			//确定个人信息
			m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
		}
       
        /// <summary>
        /// Supplies all three inputs the page routine reads; call it before printing, because
        /// m_mthPrintPageSub uses the resident, the list and the array straight from these fields.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, List<clsTNBVisitRecordVO> p_lstTNBVisitRecordVO, clsVisitRecordDrugVO[] p_objVisitRecordDrugVOArr)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            this.m_lstTNBVisitRecord_VO = p_lstTNBVisitRecordVO;
            this.objVisitRecordDrugVOArr = p_objVisitRecordDrugVOArr;
        }
		public void m_mthInitPrintContent()
		{
			// Only a null list shows the notice. An empty list passes and prints a blank form,
			// because the fill loop sees 0 - 1 < 0 and breaks on its first pass.
			if (m_lstTNBVisitRecord_VO == null )
			{
				MessageBox.Show("糖尿病的随访记录尚未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
		
		}
		public void m_mthSetPrintContent(object p_objPrintContent)
		{
			return;
		}
		public object m_objGetPrintInfo()
		{
			return null;
		}
		/// <summary>
		/// Every object created here is disposed in m_mthDisposePrintTools, so the two calls are
		/// paired and this one must come first.
		/// </summary>
		public void m_mthInitPrintTool(object p_objArg)
		{
			m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
			m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
			m_fotContentFont = new Font("SimSun", 10.5f);
			m_GridPen = new Pen(Color.Black, 1);
			m_slbBrush = new SolidBrush(Color.Black);
			
			m_fotSmallContentFont = new Font("SimSun", 9);
		}
		/// <summary>
		/// Releases each object made by m_mthInitPrintTool; calling it before initialisation
		/// reaches null fields and throws.
		/// </summary>
		public void m_mthDisposePrintTools(object p_objArg)
		{
			m_fotTitleFont.Dispose();
			m_fotSubTitleFont.Dispose();
			m_fotContentFont.Dispose();
			m_GridPen.Dispose();
			m_slbBrush.Dispose();
			m_fotSmallContentFont.Dispose();
		}
		public void m_mthBeginPrint(object p_objPrintArg)
		{
		}
		/// <summary>
		/// The argument must be the PrintPageEventArgs of a PrintDocument.PrintPage event, or the
		/// cast throws InvalidCastException. Everything is drawn on this one page and
		/// e.HasMorePages is not set.
		/// </summary>
		public void m_mthPrintPage(object p_objPrintArg)
		{
			//对表格的具体内容打印进行控制
			m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);


		}
		public void m_mthEndPrint(object p_objPrintArg)
		{
		}

		#region 枚举
		/// <summary>
		/// Page geometry used by the form. Width 747 is 787 - 40, the distance between the left and
		/// right table edges, and BottomY works out to 30 + 1010 + 50 = 1090. The page routine
		/// writes the right edge 787 and the row height 25 as literals, so changing RightX or
		/// RowStep here does not move the grid.
		/// </summary>
		public enum enmRectangleInfo
		{
			/// <summary>
			/// 顶线
			/// </summary>
			TopY = 30,
			/// <summary>
			/// 底线
			/// </summary>
			BottomY = 30 + 1010 + 50,
			/// <summary>
			/// 左侧线
			/// </summary>
			LeftX = 40,
			/// <summary>
			/// 右侧线
			/// </summary>
			RightX = 787,
			/// <summary>
			/// 行高
			/// </summary>
			RowStep = 25,
			/// <summary>
			/// 线宽
			/// </summary>
			Width = 747,
			/// <summary>
			/// 线高
			/// </summary>
			Height = 1010,
		}


		#endregion

		/// <summary>
		/// Draws the empty form first and then overlays the data. The form part starts the table at
		/// y 60 and moves iTemp down 25 per row, 50 for two-line rows and 118 for the symptom
		/// block. The data part uses fixed Y values set about 4 or 5 inside those rows; for
		/// example, the blood-pressure row starts at 253 and its value is drawn at 258. Resizing or
		/// inserting a form row therefore means shifting every data Y below it as well.
		/// </summary>
		private void m_mthPrintPageSub(PrintPageEventArgs e)
		{
			// Header layout: the title at y 20, the name and number at 40, and the table top at
			// 60.
			int iTemp = 20;
			//标题
			SizeF sizTemp = e.Graphics.MeasureString("2型糖尿病患者随访服务记录表", m_fotTitleFont);
			// Centres the title on x = 40 + 373 = 413, close to the midpoint of the table edges 40
			// and 787, by subtracting half the measured text width.
			int iTitlePosX = (int)(373 - sizTemp.Width / 2);

			e.Graphics.DrawString("2型糖尿病患者随访服务记录表", m_fotTitleFont, m_slbBrush,
									(float)((int)enmRectangleInfo.LeftX + iTitlePosX), (float)iTemp);
			iTemp += 20;

			//姓名
			e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60, iTemp);
			SizeF size = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
			//编号
			e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, 787.0f - size.Width - 20, (float)iTemp);

			iTemp += 20;

			// 1010 + 33 = 1043, so the outer frame runs from y 60 to 1103, the bottom of the last
			// row (the signature row, which starts at 1078).
			int iTableHeight = (int)enmRectangleInfo.Height + 33;
			//表格
			e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, iTemp,
						(int)enmRectangleInfo.Width, iTableHeight));
			RectangleF recContent = new RectangleF();
			recContent.X = (int)enmRectangleInfo.LeftX;
			recContent.Y = iTemp;
			recContent.Width = 140;
			recContent.Height = 25;
			// One StringFormat serves every label and value. Blocks below that switch it to Center
			// must set it back to Near, or all later text shifts.
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Near;
			sf.LineAlignment = StringAlignment.Near;
			// The label column spans x 40 to 180; data columns start at 180.
			recContent.X = 160 - 80;
			recContent.Y = iTemp + 5;
			recContent.Width = 140;
			e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, recContent, sf);
			// Four dividers at 180, 331, 482 and 633 split 180–787 into four columns, one per
			// visit, so each per-column x below is a base value plus 151 times the column index.
			// They are 25 + 1010 + 8 = 1043 tall, the full frame height.
			e.Graphics.DrawLine(m_GridPen, 180, iTemp, 180, iTemp + 25 + (int)enmRectangleInfo.Height + 8);	//1
			e.Graphics.DrawLine(m_GridPen, 331, iTemp, 331, iTemp + 25 + (int)enmRectangleInfo.Height + 8); //2
			e.Graphics.DrawLine(m_GridPen, 482, iTemp, 482, iTemp + 25 + (int)enmRectangleInfo.Height + 8); //3
			e.Graphics.DrawLine(m_GridPen, 633, iTemp, 633, iTemp + 25 + (int)enmRectangleInfo.Height + 8); //4

			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 40, iTemp, 787, iTemp);
			recContent.X = 160 - 80;
			recContent.Y = iTemp + 5;
			recContent.Width = 140;
			e.Graphics.DrawString("随访方式", m_fotContentFont, m_slbBrush, recContent, sf);
			recContent.Width = 200;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 180 + 151 * i;
				e.Graphics.DrawString("1门诊 2家庭 3电话 □", m_fotContentFont, m_slbBrush, recContent, sf);
			}

			iTemp += 25;
			// Symptom checkbox row at iTemp 110; the boxes are drawn at 118 in the smaller font,
			// and the data pass writes symptom codes at 117.
			recContent.Y = iTemp + 8;
			e.Graphics.DrawLine(m_GridPen, 40, iTemp, 787, iTemp);
			recContent.Width = 230;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 180 + 151 * i;
				e.Graphics.DrawString("□/□/□/□/□/□/□/□", m_fotSmallContentFont, m_slbBrush, recContent, sf);
			}
			// Inner divider at x 70 separates the vertical section captions from the row labels.
			// It runs from 110 to 110 + 25 + 542 = 677, next to the medication-compliance row that
			// starts at 678.
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 70, iTemp + 25 + 542);

			iTemp += 25;
			// This line starts at 180 rather than 40 so that the symptom list in the label column
			// is not crossed.
			e.Graphics.DrawLine(m_GridPen, 180, iTemp, 787, iTemp);
			recContent.X = 160;
			recContent.Y = iTemp + 5;
			recContent.Width = 140;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 180 + 25 / 5 + 151 * i;
				e.Graphics.DrawString("其他：", m_fotContentFont, m_slbBrush, recContent, sf);
			}





			//症状
			recContent.X = 46;
			recContent.Y = iTemp + 30;
			recContent.Width = 40;
			recContent.Height = 100;
			e.Graphics.DrawString("症\n\n状", m_fotContentFont, m_slbBrush, recContent, sf);

			recContent.X = 77;
			// The list starts 18 above the current row line so its eight lines fit in the label
			// column beside the checkbox row and the rows below it.
			recContent.Y = iTemp - 18;
			recContent.Width = 150;
			recContent.Height = 180;
			e.Graphics.DrawString("1无症状\n2多饮\n3多食\n4多尿\n5视力模糊\n6感染\n7手脚麻木\n8下肢浮肿", m_fotContentFont, m_slbBrush, recContent, sf);


			// Advances from 135 to 253. The data pass draws the free-text symptom note at y 160
			// inside this space.
			iTemp += 118;
			e.Graphics.DrawLine(m_GridPen, 40, iTemp, 787, iTemp);
			//体征
			recContent.X = 46;
			recContent.Y = iTemp + 35;
			recContent.Width = 40;
			recContent.Height = 100;
			e.Graphics.DrawString("体\n\n征", m_fotContentFont, m_slbBrush, recContent, sf);

			recContent.Y = iTemp + 5;
			recContent.X = 45 + 32;
			recContent.Width = 140;
			recContent.Height = 25;
			e.Graphics.DrawString("血压（mmHg）", m_fotContentFont, m_slbBrush, recContent, sf);



			// Rows below the signs caption use the x 70 divider as their left end, leaving the
			// caption cell open.
			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 45 + 40;
			e.Graphics.DrawString("体重（kg)", m_fotContentFont, m_slbBrush, recContent, sf);



			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 45 + 37;
			e.Graphics.DrawString("体质指数", m_fotContentFont, m_slbBrush, recContent, sf);



			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 45 + 33;
			// Foot-artery row at 328; the data pass writes the chosen code at y 332.
			e.Graphics.DrawString("足背动脉搏动", m_fotContentFont, m_slbBrush, recContent, sf);
			recContent.Width = 180;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 185 + 151 * i;
				e.Graphics.DrawString("1未触及  2触及   □", m_fotContentFont, m_slbBrush, recContent, sf);
			}



			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 160 - 78;
			e.Graphics.DrawString("其    他", m_fotContentFont, m_slbBrush, recContent, sf);





			iTemp += 25;
			// Full-width line at 378 opens the lifestyle-guidance section.
			e.Graphics.DrawLine(m_GridPen, 40, iTemp, 787, iTemp);
			recContent.X = 46;
			recContent.Y = iTemp + 40;
			recContent.Width = 40;
			recContent.Height = 120;
			e.Graphics.DrawString("生\n活\n方\n式\n指\n导", m_fotContentFont, m_slbBrush, recContent, sf);


			recContent.Y = iTemp + 5;
			recContent.X = 46 + 31;
			recContent.Width = 140;
			recContent.Height = 25;
			e.Graphics.DrawString("日吸烟量", m_fotContentFont, m_slbBrush, recContent, sf);
			recContent.Width = 50;
			for (int i = 0; i < 4; i++)
			{
				// The unit character sits at 270 + 151 times the column index; the data pass
				// writes the count at 225 in the first column, to its left.
				recContent.X = 230 + 40 + 151 * i;
				e.Graphics.DrawString("支", m_fotContentFont, m_slbBrush, recContent, sf);
			}


			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 46 + 31;
			recContent.Width = 140;
			e.Graphics.DrawString("日饮酒量", m_fotContentFont, m_slbBrush, recContent, sf);
			recContent.Width = 50;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 230 + 40 + 151 * i;
				e.Graphics.DrawString("两", m_fotContentFont, m_slbBrush, recContent, sf);
			}


			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			// Exercise has two sub-lines, each with a times-per-week and a minutes-per-time slot,
			// drawn at iTemp + 8 and iTemp + 30. A short rule at iTemp + 23 separates them, and
			// iTemp then advances by 50.
			recContent.Y = iTemp + 15;
			recContent.X = 46 + 39;
			recContent.Width = 140;
			e.Graphics.DrawString("运    动", m_fotContentFont, m_slbBrush, recContent, sf);
			recContent.Width = 200;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 192 + 151 * i;
				recContent.Y = iTemp + 8;
				e.Graphics.DrawString("  次/周    分钟/次", m_fotContentFont, m_slbBrush, recContent, sf);
				// The rule spans from 5 left of the text to 135 right of it inside each column,
				// for example 187 to 327 in the first column.
				e.Graphics.DrawLine(m_GridPen, recContent.X - 5, iTemp + 25 - 2, recContent.X + 120 + 15, iTemp + 25 - 2);
				recContent.Y = iTemp + 30;
				e.Graphics.DrawString("  次/周    分钟/次", m_fotContentFont, m_slbBrush, recContent, sf);
			}






			// Moves past both exercise sub-lines to 478, the staple-food row.
			iTemp += 25 + 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 45 + 35;
			recContent.Width = 140;
			e.Graphics.DrawString("主食（克/天）", m_fotContentFont, m_slbBrush, recContent, sf);

			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 46 + 39;
			recContent.Height = 25;
			e.Graphics.DrawString("心理调整", m_fotContentFont, m_slbBrush, recContent, sf);
			recContent.Width = 200;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 182 + 151 * i;
				e.Graphics.DrawString("1良好 2一般 3差  □", m_fotContentFont, m_slbBrush, recContent, sf);
			}

			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 46 + 39;
			e.Graphics.DrawString("遵医行为", m_fotContentFont, m_slbBrush, recContent, sf);
			recContent.Width = 200;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 182 + 151 * i;
				e.Graphics.DrawString("1良好 2一般 3差  □", m_fotContentFont, m_slbBrush, recContent, sf);
			}



			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 40, iTemp, 787, iTemp);
			recContent.X = 46;
			recContent.Y = iTemp + 30;
			recContent.Width = 40;
			recContent.Height = 80;
			e.Graphics.DrawString("辅\n助\n检\n查",
				m_fotContentFont, m_slbBrush, recContent, sf);

			// This redraws part of the full-width line above; the auxiliary-check caption cell
			// begins at 553.
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 46 + 39;
			recContent.Width = 140;
			recContent.Height = 25;
			e.Graphics.DrawString("空腹血糖值", m_fotContentFont, m_slbBrush, recContent, sf);
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 232 + 40 + 151 * i;
				// Underline for the fasting glucose value, 45 long and ending 40 left of the unit
				// text. In the first column it runs from 187 to 232, where the data pass writes
				// the value at 225.
				e.Graphics.DrawLine(m_GridPen, recContent.X - 40 - 45,
					iTemp + 25 - 4, recContent.X - 40, iTemp + 25 - 4);
				e.Graphics.DrawString("mmol/L", m_fotContentFont, m_slbBrush, recContent, sf);
			}



			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 40;
			recContent.X = 46 + 44;
			recContent.Width = 140;
			e.Graphics.DrawString("其他检查", m_fotContentFont, m_slbBrush, recContent, sf);
			recContent.Y = iTemp + 5;
			recContent.Width = 160;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 182 + 151 * i;
				e.Graphics.DrawString("糖化血红蛋白", m_fotContentFont, m_slbBrush, recContent, sf);
				// HbA1c underline from X + 88 to X + 128, for example 270 to 310 in the first
				// column; the percent sign sits at 310 + 151 times the column index.
				e.Graphics.DrawLine(m_GridPen, recContent.X + 88,
					iTemp + 25 - 4, recContent.X + 88 + 40, iTemp + 25 - 4);
				recContent.X = 310 + 151 * i;
				e.Graphics.DrawString("％", m_fotContentFont, m_slbBrush, recContent, sf);
			}


			iTemp += 25;
			recContent.Y = iTemp + 5;
			recContent.Width = 160;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 182 + 151 * i;
				e.Graphics.DrawString("检查日期:   月   日", m_fotContentFont, m_slbBrush, recContent, sf);
				// Two underlines for the check month and day, for example 246–270 and 285–310 in
				// the first column; the data pass writes the month at 250 and the day at 290.
				e.Graphics.DrawLine(m_GridPen, recContent.X + 64,
					iTemp + 25 - 4, recContent.X + 64 + 24, iTemp + 25 - 4);
				e.Graphics.DrawLine(m_GridPen, recContent.X + 103,
					iTemp + 25 - 4, recContent.X + 103 + 25, iTemp + 25 - 4);
			}


			iTemp += 25;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 40 + 151 * i;
				// Blank underlines from 148 to 285 right of 40 + 151 times the column index, for
				// example 188 to 325 in the first column. This block is repeated once below.
				e.Graphics.DrawLine(m_GridPen, recContent.X + 70 + 78,
					iTemp + 25 - 4, recContent.X + 285, iTemp + 25 - 4);
			}

			iTemp += 25;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 40 + 151 * i;
				e.Graphics.DrawLine(m_GridPen, recContent.X + 70 + 78,
					iTemp + 25 - 4, recContent.X + 285, iTemp + 25 - 4);
			}


			iTemp += 25;
			// Full-width line at 678; the x 70 divider ended at 677, so these rows have no caption
			// cell.
			e.Graphics.DrawLine(m_GridPen, 40, iTemp, 787, iTemp);
			recContent.X = 160 - 90;
			recContent.Y = iTemp + 5;
			recContent.Width = 140;
			e.Graphics.DrawString("服药依从性", m_fotContentFont, m_slbBrush, recContent, sf);
			recContent.Width = 200;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 180 + 151 * i;
				e.Graphics.DrawString("1规律2间断3不服药 □", m_fotContentFont, m_slbBrush, recContent, sf);
			}

			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 40, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 160 - 93;
			e.Graphics.DrawString("药物不良反应", m_fotContentFont, m_slbBrush, recContent, sf);
			recContent.Width = 200;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 180 + 151 * i;
				e.Graphics.DrawString("1无 2有           □", m_fotContentFont, m_slbBrush, recContent, sf);
			}

			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 40, iTemp, 787, iTemp);
			recContent.X = 160 - 90;
			recContent.Y = iTemp + 5;
			recContent.Width = 140;
			e.Graphics.DrawString("低血糖反应", m_fotContentFont, m_slbBrush, recContent, sf);
			recContent.Width = 200;
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 180 + 151 * i;
				e.Graphics.DrawString("1无 2 偶尔 3频繁  □", m_fotContentFont, m_slbBrush, recContent, sf);
			}

			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 40, iTemp, 787, iTemp);
			recContent.Y = iTemp + 15;
			recContent.X = 160 - 93;
			// The classification label is drawn at iTemp + 15, between the two option lines.
			e.Graphics.DrawString("此次随访分类", m_fotContentFont, m_slbBrush, recContent, sf);
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 180 + 151 * i;
				recContent.Y = iTemp + 8;
				recContent.Width = 200;
				e.Graphics.DrawString("1控制满意2控制不满意", m_fotContentFont, m_slbBrush, recContent, sf);
				recContent.Y = iTemp + 30;
				e.Graphics.DrawString("3不良反应4并发症  □", m_fotContentFont, m_slbBrush, recContent, sf);
			}

			// Classification uses two text lines, so this moves 50 to 803, the top of the
			// medication section.
			iTemp += 25 + 25;
			e.Graphics.DrawLine(m_GridPen, 40, iTemp, 787, iTemp);
			//用药情况
			recContent.X = 46;
			recContent.Y = iTemp + 60;
			recContent.Width = 40;
			recContent.Height = 120;
			e.Graphics.DrawString("用\n药\n情\n况", m_fotContentFont, m_slbBrush, recContent, sf);


			//药物名称
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 70, iTemp + 25 + 50 * 4 + 25);

			// The x 70 divider drawn just above spans 803 to 803 + 250 = 1053. That covers three
			// drug-and-usage pairs, the 50-tall insulin row and the two referral rows.
			recContent.Y = iTemp + 5;
			recContent.X = 46 + 43;
			recContent.Width = 140;
			recContent.Height = 25;
			e.Graphics.DrawString("药物名称1", m_fotContentFont, m_slbBrush, recContent, sf);

			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 46 + 57;
			e.Graphics.DrawString("用法", m_fotContentFont, m_slbBrush, recContent, sf);
			for (int i = 0; i < 4; i++)
			{
				recContent.X = 183 + 151 * i;
				recContent.Width = 200;
				e.Graphics.DrawString("每日  次  每次  ", m_fotContentFont, m_slbBrush, recContent, sf);

				// Short divider at X + 70 in each usage row splits frequency from dose, for
				// example at x 253 in the first column.
				e.Graphics.DrawLine(m_GridPen, recContent.X + 40 + 30, iTemp, recContent.X + 40 + 30, iTemp + 25);

			}

			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 46 + 43;
			e.Graphics.DrawString("药物名称2", m_fotContentFont, m_slbBrush, recContent, sf);

			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 46 + 57;
			e.Graphics.DrawString("用法", m_fotContentFont, m_slbBrush, recContent, sf);

			for (int i = 0; i < 4; i++)
			{
				recContent.X = 183 + 151 * i;
				recContent.Width = 200;
				e.Graphics.DrawString("每日  次  每次   ", m_fotContentFont, m_slbBrush, recContent, sf);

				e.Graphics.DrawLine(m_GridPen, recContent.X + 40 + 30, iTemp, recContent.X + 40 + 30, iTemp + 25);

			}



			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 46 + 43;
			e.Graphics.DrawString("药物名称3", m_fotContentFont, m_slbBrush, recContent, sf);

			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 46 + 57;
			e.Graphics.DrawString("用法", m_fotContentFont, m_slbBrush, recContent, sf);

			for (int i = 0; i < 4; i++)
			{
				recContent.X = 183 + 151 * i;
				recContent.Width = 200;
				e.Graphics.DrawString("每日  次  每次   ", m_fotContentFont, m_slbBrush, recContent, sf);

				e.Graphics.DrawLine(m_GridPen, recContent.X + 40 + 30, iTemp, recContent.X + 40 + 30, iTemp + 25);

			}


			iTemp += 25;

			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 17;
			recContent.X = 46 + 52;
			e.Graphics.DrawString("胰岛素", m_fotContentFont, m_slbBrush, recContent, sf);


			// The insulin row is 50 tall; the full-width line at 1003 opens the referral section.
			iTemp += 25 + 25;
			e.Graphics.DrawLine(m_GridPen, 40, iTemp, 787, iTemp);
			recContent.X = 46;
			recContent.Y = iTemp + 12;
			recContent.Width = 40;
			recContent.Height = 35;
			e.Graphics.DrawString("转\n诊",
				m_fotContentFont, m_slbBrush, recContent, sf);

			recContent.Y = iTemp + 5;
			recContent.X = 46 + 57;
			recContent.Width = 140;
			recContent.Height = 25;
			e.Graphics.DrawString("原因", m_fotContentFont, m_slbBrush, recContent, sf);


			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 70, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 46 + 42;
			e.Graphics.DrawString("机构及科别", m_fotContentFont, m_slbBrush, recContent, sf);

			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 40, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 160 - 93;
			e.Graphics.DrawString("下次随访日期", m_fotContentFont, m_slbBrush, recContent, sf);

			// Last row, starting at 1078 and ending at the frame bottom 1103.
			iTemp += 25;
			e.Graphics.DrawLine(m_GridPen, 40, iTemp, 787, iTemp);
			recContent.Y = iTemp + 5;
			recContent.X = 160 - 93;
			e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, recContent, sf);


			//---------------------------------------
			int iRecordCount = m_lstTNBVisitRecord_VO.Count;

			// Loop pass i fills column i - 1 from record iRecordCount - i. With six records,
			// columns get indices 5, 4, 3 and 2. With two records they get 1 and 0; then 2 - 3 < 0
			// breaks the loop and columns three and four stay blank.
			for (int i = 1; i < 5; i++)
			{
				if (iRecordCount - i < 0) break;

				#region （七）随访日期

				recContent.X = 160 + 43 + 151 * (i - 1);
				recContent.Y = 65;
				recContent.Width = 140;
				// The stored value goes through Convert.ToDateTime and is formatted as year, month
				// and day with Chinese unit characters. A value that cannot be converted throws.
				e.Graphics.DrawString(Convert.ToDateTime(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strRECORDDATE_DAT).ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, recContent, sf);


				// Visit types 1 to 3 write that digit at y 88 near the right end of the column,
				// where the option text ends; any other value leaves the slot empty.
				if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intVISITTYPE_INT == 1)
				{
					recContent.X = 275 + 40 + 151 * (i - 1);
					recContent.Y = 88;
					recContent.Width = 20;
					e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intVISITTYPE_INT == 2)
				{
					recContent.X = 275 + 40 + 151 * (i - 1);
					recContent.Y = 88;
					recContent.Width = 20;
					e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intVISITTYPE_INT == 3)
				{
					recContent.X = 275 + 40 + 151 * (i - 1);
					recContent.Y = 88;
					recContent.Width = 20;
					e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, recContent, sf);
				}





				//症状
				if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strDIABETESSYMPTOM_CHR[0] == '1')
				{
					recContent.X = 143 + 40 + 151 * (i - 1);
					recContent.Y = 117;
					recContent.Width = 20;
					e.Graphics.DrawString("1", m_fotSmallContentFont, m_slbBrush, recContent, sf);
				}
				else
				{
					if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strDIABETESSYMPTOM_CHR[1] == '1')
					{
						recContent.X = 162 + 40 + 151 * (i - 1);
						recContent.Y = 117;
						recContent.Width = 20;
						e.Graphics.DrawString("2", m_fotSmallContentFont, m_slbBrush, recContent, sf);
					}
					if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strDIABETESSYMPTOM_CHR[2] == '1')
					{
						recContent.X = 181 + 40 + 151 * (i - 1);
						recContent.Y = 117;
						recContent.Width = 20;
						e.Graphics.DrawString("3", m_fotSmallContentFont, m_slbBrush, recContent, sf);
					}
					if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strDIABETESSYMPTOM_CHR[3] == '1')
					{
						recContent.X = 200 + 40 + 151 * (i - 1);
						recContent.Y = 117;
						recContent.Width = 20;
						e.Graphics.DrawString("4", m_fotSmallContentFont, m_slbBrush, recContent, sf);
					}
					if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strDIABETESSYMPTOM_CHR[4] == '1')
					{
						recContent.X = 219 + 40 + 151 * (i - 1);
						recContent.Y = 117;
						recContent.Width = 20;
						e.Graphics.DrawString("5", m_fotSmallContentFont, m_slbBrush, recContent, sf);
					}
					if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strDIABETESSYMPTOM_CHR[5] == '1')
					{
						recContent.X = 238 + 40 + 151 * (i - 1);
						recContent.Y = 117;
						recContent.Width = 20;
						e.Graphics.DrawString("6", m_fotSmallContentFont, m_slbBrush, recContent, sf);
					}
					if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strDIABETESSYMPTOM_CHR[6] == '1')
					{
						recContent.X = 256 + 40 + 151 * (i - 1);
						recContent.Y = 117;
						recContent.Width = 20;
						e.Graphics.DrawString("7", m_fotSmallContentFont, m_slbBrush, recContent, sf);
					}
					if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strDIABETESSYMPTOM_CHR[7] == '1')
					{
						recContent.X = 275 + 40 + 151 * (i - 1);
						recContent.Y = 117;
						recContent.Width = 20;
						e.Graphics.DrawString("8", m_fotSmallContentFont, m_slbBrush, recContent, sf);
					}



					recContent.X = 145 + 40 + 151 * (i - 1);
					recContent.Y = 160;
					recContent.Width = 155;
					recContent.Height = 150;
					e.Graphics.DrawString(
						m_lstTNBVisitRecord_VO[iRecordCount - i].m_strDIABETESSYMPTOM_VCHR,
						m_fotContentFont, m_slbBrush, recContent, sf);
				}


				//体征
				recContent.X = 200 + 20 + 151 * (i - 1);
				recContent.Y = 258;
				recContent.Width = 140;
				// Blood pressure prints only when both parts differ from "", for example "130" and
				// "85" give "130/85". A null part is not equal to "", so it passes the test and
				// prints as nothing beside the slash.
				if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strSIGN_BLUTDRUCK_SBP_VCHR != "" &&
					m_lstTNBVisitRecord_VO[iRecordCount - i].m_strSIGN_BLUTDRUCK_DBP_VCHR != "")
					e.Graphics.DrawString(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strSIGN_BLUTDRUCK_SBP_VCHR
						+ "/" + m_lstTNBVisitRecord_VO[iRecordCount - i].m_strSIGN_BLUTDRUCK_DBP_VCHR,
						m_fotContentFont, m_slbBrush, recContent, sf);

				recContent.X = 200 + 30 + 151 * (i - 1);
				recContent.Y = 283;
				recContent.Width = 140;
				e.Graphics.DrawString(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strSIGN_WEIGHT_VCHR,
					m_fotContentFont, m_slbBrush, recContent, sf);
				recContent.X = 200 + 35 + 151 * (i - 1);
				recContent.Y = 308;
				recContent.Width = 140;
				e.Graphics.DrawString(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strSIGN_WEIGHT_BMI_VCHR,
					m_fotContentFont, m_slbBrush, recContent, sf);


				if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intSIGN_FOOTARTERY_INT == 1)
				{
					recContent.X = 273 + 40 + 151 * (i - 1);
					recContent.Y = 332;
					recContent.Width = 20;
					e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intSIGN_FOOTARTERY_INT == 2)
				{
					recContent.X = 273 + 40 + 151 * (i - 1);
					recContent.Y = 332;
					recContent.Width = 20;
					e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				// The other-signs text is centred in a 150-wide cell starting at the column edge.
				// The alignment is restored right after so later values are left-aligned again.
				recContent.X = 40 + 140 + 151 * (i - 1);
				recContent.Y = 358;
				recContent.Width = 150;
				sf.Alignment = StringAlignment.Center;
				e.Graphics.DrawString(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strSIGN_OTHER_VCHR, m_fotContentFont, m_slbBrush, recContent, sf);
				sf.Alignment = StringAlignment.Near;


				recContent.X = 225 + 151 * (i - 1);
				recContent.Y = 383;
				recContent.Width = 140;
				e.Graphics.DrawString(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strSMOKING_VCHR,
					m_fotContentFont, m_slbBrush, recContent, sf);
				recContent.X = 225 + 151 * (i - 1);
				recContent.Y = 408;
				recContent.Width = 140;
				e.Graphics.DrawString(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strDRINKING_VCHR,
					m_fotContentFont, m_slbBrush, recContent, sf);

				recContent.X = 40 + 152 + 151 * (i - 1);
				recContent.Y = 435;
				recContent.Width = 140;
				// Exercise values go on the upper sub-line at y 435: times per week at 192 and
				// minutes at 255 in the first column.
				e.Graphics.DrawString(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strSPORTS_WEEK_VCHR,
					m_fotContentFont, m_slbBrush, recContent, sf);
				recContent.X = 40 + 215 + 151 * (i - 1);
				e.Graphics.DrawString(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strSPORTS_MINUTE_VCHR,
					m_fotContentFont, m_slbBrush, recContent, sf);
				recContent.X = 40 + 195 + 151 * (i - 1);
				recContent.Y = 483;
				recContent.Width = 140;
				e.Graphics.DrawString(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strFOOD_VCHR,
					m_fotContentFont, m_slbBrush, recContent, sf);

				// Trim lets a code stored with padding, such as "1 ", still match. A null field
				// throws on Trim.
				if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strMENTALADJUSTMENT_CHR.Trim() == "1")
				{
					recContent.X = 270 + 40 + 151 * (i - 1);
					recContent.Y = 507;
					recContent.Width = 20;
					e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strMENTALADJUSTMENT_CHR.Trim() == "2")
				{
					recContent.X = 270 + 40 + 151 * (i - 1);
					recContent.Y = 507;
					recContent.Width = 20;
					e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strMENTALADJUSTMENT_CHR.Trim() == "3")
				{
					recContent.X = 270 + 40 + 151 * (i - 1);
					recContent.Y = 507;
					recContent.Width = 20;
					e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, recContent, sf);
				}


				if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strFOLLOWDOC_CHR.Trim() == "1")
				{
					recContent.X = 270 + 40 + 151 * (i - 1);
					recContent.Y = 532;
					recContent.Width = 20;
					e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strFOLLOWDOC_CHR.Trim() == "2")
				{
					recContent.X = 270 + 40 + 151 * (i - 1);
					recContent.Y = 532;
					recContent.Width = 20;
					e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_strFOLLOWDOC_CHR.Trim() == "3")
				{
					recContent.X = 270 + 40 + 151 * (i - 1);
					recContent.Y = 532;
					recContent.Width = 20;
					e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, recContent, sf);
				}


				// Fasting glucose at 225 and HbA1c at 280 in the first column, each placed over
				// the underline drawn in the form pass.
				recContent.X = 185 + 40 + 151 * (i - 1);
				recContent.Y = 558;
				recContent.Width = 140;
				e.Graphics.DrawString(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strSIGN_FBG_VCHR,
					m_fotContentFont, m_slbBrush, recContent, sf);
				recContent.X = 240 + 40 + 151 * (i - 1);
				recContent.Y = 583;
				recContent.Width = 140;
				e.Graphics.DrawString(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strSIGN_HBAIC_VCHR,
					m_fotContentFont, m_slbBrush, recContent, sf);
				// Month and day print only when the converted check time is not DateTime.MinValue.
				// They land at 250 and 290 in the first column, on the two underlines of the
				// check-date line.
				if (Convert.ToDateTime(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strCheckTime_dat) != DateTime.MinValue)
				{
					recContent.X = 210 + 40 + 151 * (i - 1);
					recContent.Y = 608;
					recContent.Width = 140;
					e.Graphics.DrawString
						(Convert.ToDateTime(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strCheckTime_dat).Month.ToString(),
						m_fotContentFont, m_slbBrush, recContent, sf);
					recContent.X = 210 + 40 + 40 + 151 * (i - 1);
					e.Graphics.DrawString
						(Convert.ToDateTime(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strCheckTime_dat).Day.ToString(),
						m_fotContentFont, m_slbBrush, recContent, sf);
				}



				//服药依从性
				if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intTAKEMEDICINE_CHR == 1)
				{
					recContent.X = 276 + 40 + 151 * (i - 1);
					recContent.Y = 682;
					recContent.Width = 20;
					e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intTAKEMEDICINE_CHR == 2)
				{
					recContent.X = 276 + 40 + 151 * (i - 1);
					recContent.Y = 682;
					recContent.Width = 20;
					e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intTAKEMEDICINE_CHR == 3)
				{
					recContent.X = 276 + 40 + 151 * (i - 1);
					recContent.Y = 682;
					recContent.Width = 20;
					e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, recContent, sf);
				}


				// This field is offset from the printed codes. A stored 0 prints option 1 (none),
				// and a stored 1 prints option 2 plus the reaction description at x 237 on the
				// same line, left of the box. Other values print nothing.
				if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intAdverseDrugReactions_int == 0)
				{
					recContent.X = 275 + 40 + 151 * (i - 1);
					recContent.Y = 707;
					recContent.Width = 20;
					e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intAdverseDrugReactions_int == 1)
				{
					recContent.X = 275 + 40 + 151 * (i - 1);
					recContent.Y = 707;
					recContent.Width = 20;
					e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, recContent, sf);

					recContent.X = 197 + 40 + 151 * (i - 1);
					recContent.Y = 707;
					recContent.Width = 140;
					e.Graphics.DrawString(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strAdverseDrugReactionsInfo_vchr,
						m_fotContentFont, m_slbBrush, recContent, sf);
				}




				if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intHYPOGLYCEMICREACTION_INT == 1)
				{
					recContent.X = 276 + 40 + 151 * (i - 1);
					recContent.Y = 732;
					recContent.Width = 20;
					e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intHYPOGLYCEMICREACTION_INT == 2)
				{
					recContent.X = 276 + 40 + 151 * (i - 1);
					recContent.Y = 732;
					recContent.Width = 20;
					e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intHYPOGLYCEMICREACTION_INT == 3)
				{
					recContent.X = 276 + 40 + 151 * (i - 1);
					recContent.Y = 732;
					recContent.Width = 20;
					e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, recContent, sf);
				}

				//随访分类
				if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intVISITCLASSIFY_INT == 1)
				{
					recContent.X = 275 + 40 + 151 * (i - 1);
					recContent.Y = 782;
					recContent.Width = 20;
					e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intVISITCLASSIFY_INT == 2)
				{
					recContent.X = 275 + 40 + 151 * (i - 1);
					recContent.Y = 782;
					recContent.Width = 20;
					e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intVISITCLASSIFY_INT == 3)
				{
					recContent.X = 275 + 40 + 151 * (i - 1);
					recContent.Y = 782;
					recContent.Width = 20;
					e.Graphics.DrawString("3", m_fotContentFont, m_slbBrush, recContent, sf);
				}
				else if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intVISITCLASSIFY_INT == 4)
				{
					recContent.X = 275 + 40 + 151 * (i - 1);
					recContent.Y = 782;
					recContent.Width = 20;
					e.Graphics.DrawString("4", m_fotContentFont, m_slbBrush, recContent, sf);
				}






				//药物1\药物2\药物3
				if (objVisitRecordDrugVOArr != null && objVisitRecordDrugVOArr.Length > 0)
				{
					int Count = 0;
					foreach (clsVisitRecordDrugVO VisitRecordDrugVO in objVisitRecordDrugVOArr)
					{

						if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_lngSEQID_INT == VisitRecordDrugVO.m_lngseqid_int)
						{
							if(Count < 3)
							{
								#region 药物

								//显示药物
								sf.Alignment = StringAlignment.Center;
								//药物名1
								recContent.X = 131 + 40 + 151 * (i - 1);
								// 834 - 25 = 809 sits 6 below the first drug row at 803; each
								// later match moves down by a full pair of rows.
								recContent.Y = 834 - 25 + 50 * Count;
								recContent.Width = 175;
								e.Graphics.DrawString(VisitRecordDrugVO.m_strdrugname_vchr,
									m_fotContentFont, m_slbBrush, recContent, sf);
								recContent.X = 157 + 40 + 151 * (i - 1);
								recContent.Y = 857 - 25 + 50 * Count;
								recContent.Width = 50;
								e.Graphics.DrawString(VisitRecordDrugVO.m_strdrupfrequency_vchr,
									m_fotContentFont, m_slbBrush, recContent, sf);
								recContent.X = 237 + 40 + 151 * (i - 1);
								recContent.Y = 859 - 25 + 50 * Count;
								recContent.Width = 50;
								// Dose and unit are joined with no space, so "0.5" and "g" print
								// as "0.5g".
								e.Graphics.DrawString(VisitRecordDrugVO.m_strdrugdoseones_vchr + VisitRecordDrugVO.m_strdrupdoseunit_vchr,
									m_fotContentFont, m_slbBrush, recContent, sf);
								sf.Alignment = StringAlignment.Near;
								Count++;

								#endregion
							}
							else
							{
								break;
							}
						}


					}
				}



				// Referral data prints only when the referral field is 2; any other value leaves
				// both referral rows blank.
				if (m_lstTNBVisitRecord_VO[iRecordCount - i].m_intREFERRALS_INT == 2)
				{
					#region 转诊
					//转诊
					recContent.X = 131 + 40 + 151 * (i - 1);
					recContent.Width = 170;
					string referralsReason = string.Empty;									
					// Reads two flag characters, so the field must have at least two. "11" gives
					// both phrases, "10" gives the first phrase with its trailing comma trimmed,
					// "01" gives only the patient-request phrase, and "00" gives an empty string.
					if ( m_lstTNBVisitRecord_VO[iRecordCount-i].m_strREFERRALSREASON_VCHR[0] == '1')
					{
						referralsReason = "符合转诊条件,";
					}
					if ( m_lstTNBVisitRecord_VO[iRecordCount-i].m_strREFERRALSREASON_VCHR[1] == '1')
					{
						referralsReason += "患者要求";
					}
					else
					{
						referralsReason = referralsReason.TrimEnd(',');
					}
					
					sf.Alignment = StringAlignment.Center;
					// 1007 and 1032 sit 4 below the referral rows at 1003 and 1028. Both texts are
					// centred over a 170-wide area starting at x 171 in the first column.
					recContent.Y = 1034 - 27;									
					e.Graphics.DrawString(referralsReason  ?? "", m_fotContentFont, m_slbBrush, recContent, sf);
					referralsReason = null;
					
					recContent.Y = 1059 - 27;
					e.Graphics.DrawString( m_lstTNBVisitRecord_VO[iRecordCount-i].m_strREFERRALSORGANIZ_VCHR ??"",  m_fotContentFont, m_slbBrush, recContent, sf);
					sf.Alignment = StringAlignment.Near;
					#endregion
				}

				// 下次随访日期
				recContent.X = 163 + 40 + 151 * (i - 1);
				// Next visit date at 1057, inside the row starting at 1053; it is converted and
				// formatted like the visit date, so an unconvertible value throws.
				recContent.Y = 1059 - 2;
				recContent.Width = 140;
				e.Graphics.DrawString(Convert.ToDateTime(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strNEXTRECORDATE_DAT).ToString("yyyy年MM月dd日"),
					m_fotContentFont, m_slbBrush, recContent, sf);
				//随访医生签名
				recContent.X = 178 + 40 + 151 * (i - 1);
				// The signature goes at 1082, inside the last row of the frame (1078 to 1103).
				recContent.Y = 1059 + 25 - 2;
				recContent.Width = 140;
				e.Graphics.DrawString(m_lstTNBVisitRecord_VO[iRecordCount - i].m_strRECORDDOCNAME_VCHR,
					m_fotContentFont, m_slbBrush, recContent, sf);

				#endregion
			}
		}

		#endregion
		#region //打印内容

		/// <summary>
		/// Prints a bold title followed by rich text, one line per call, through
		/// clsPrintRichTextContext. A caller sets m_ObjPrintLineInfo, then calls m_mthPrintNextLine
		/// while the base-class flag m_blnHaveMoreLine is true; p_intPosY moves down 25 for each
		/// line drawn. m_mthReset rewinds the block so it can be printed again.
		/// </summary>
		private class clsPrintContent : clsPrintInfoBase
		{
			private clsPrintRichTextContext m_objPrintLineTool;
			private string m_strTitle;
			private int m_intTitlePosX;
			private int m_intContentPosX;
			private int m_intContentWidth;
			private bool m_blnIsFirstPrint = true;
			/// <summary>
			/// Read from the sixth element of the line-info array; a value of 1 moves the content
			/// down one row below the title.
			/// </summary>
			private int m_intContentAtNextLine = 1;

			public clsPrintContent()
			{
				m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
			}

			/// <summary>
			/// The first call draws the title and may move down twice. For example, a next-line
			/// flag of 1 with no content lines adds 25 + 25 = 50 and prints no text. Later calls
			/// each draw one content line at m_intContentPosX, wrapped to m_intContentWidth, and
			/// add 25.
			/// </summary>
			public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
			{
				if (m_blnIsFirstPrint)
				{
					Font fntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);

					//首先打印标题
					p_objGrp.DrawString(m_strTitle, fntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);

					m_blnIsFirstPrint = false;

					if (m_intContentAtNextLine == 1)
						p_intPosY += 25;		//如果是第一行，而且内容打印不换行，则增加一行
					if (!m_objPrintLineTool.m_BlnHaveNextLine())
						p_intPosY += 25;	//是一行记录则增加

				}

				if (m_objPrintLineTool.m_BlnHaveNextLine())
				{

					m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
					p_intPosY += 25;
				}

				// Tells the caller whether another call is needed; it becomes false once the
				// rich-text tool reports no remaining line.
				if (m_objPrintLineTool.m_BlnHaveNextLine())
					m_blnHaveMoreLine = true;
				else
					m_blnHaveMoreLine = false;

			}

			//重置当前打印对象
			public override void m_mthReset()
			{

				// Setting the flag back to true makes the caller's loop run again; together with
				// m_blnIsFirstPrint, it makes the title print again.
				m_blnHaveMoreLine = true;
				m_blnIsFirstPrint = true;
				m_objPrintLineTool.m_mthRestartPrint();
			}

			public override object m_ObjPrintLineInfo
			{
				get
				{
					return m_objPrintLineInfo;
				}
				set
				{
					// Expects an object array of at least six items: [0] content text, [1] title,
					// [2] title X, [3] content X, [4] content width and [5] the next-line flag.
					// Items 2 to 5 go through int.Parse, so non-numeric text throws
					// FormatException. A null value leaves the earlier settings in place.
					if (value != null)
					{
						object[] res = (object[])value;

						//改成字符串类型
						m_strTitle = res[1].ToString();
						m_intTitlePosX = int.Parse(res[2].ToString());
						m_intContentPosX = int.Parse(res[3].ToString());
						m_intContentWidth = int.Parse(res[4].ToString());
						m_intContentAtNextLine = int.Parse(res[5].ToString());
						m_objPrintLineTool.m_mthSetContextWithAllCorrect((res[0].ToString())
							, "");
					}

				}
			}
		}

		#endregion


	}
}
