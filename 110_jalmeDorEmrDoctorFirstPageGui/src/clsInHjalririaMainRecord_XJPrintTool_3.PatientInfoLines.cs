/*
 * Prints the patient-information rows of an inpatient front-page record. Each nested clsPrintLine
 * class draws one form row at the vertical position passed by reference, moves that position down
 * by 7 or 6 units, and clears m_blnHaveMoreLine so the caller goes on to the next row. Row data
 * arrive through the m_ObjPrintLineInfo setter: the first row takes a clsEmrPatient_VO, and the
 * other rows take an object array whose element positions are fixed per row. A null value is
 * ignored and the earlier data are kept. The static s_blnPrintTitle flag decides whether each
 * row's printed labels and underlines are drawn, and in some rows it also decides whether the data
 * are drawn. Every row after the first switches the Graphics to millimetre units for its fixed x
 * positions and restores the caller's unit before it returns.
 */
using System;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
	/// <summary>
	/// 住院病案首页(10cm*20cm) 
	/// </summary>
	public partial class clsInHjalririaMainRecord_XJPrintTool_3 : infPrintRecord
	{

		/// <summary>
		/// These are static, so one copy of each value is shared by every instance of the tool and
		/// by all the nested row classes.
		/// </summary>
		public static int m_intLeftX=10 ;           //标题左坐标
		public static int m_intRightX =200 ;        //内容最右端坐标
		public static int m_intPosY =0 ;            //预留边距
		public static int m_intRows=0;              //实际行数
        public static int m_intRowsZY=0;            //中医诊断疾病编码
		public static int m_intRowsXY=0;            //西医诊断疾病编码
		public static int m_intCurrentIndex=0;      //实际行指征
		public static int m_intCurrentIndex2=0;     // 输出过程“续页”标志
		public static int m_intPages=1;             //页数
		public static int m_intIndex=0;				// gridview执行处理下标
		/// <summary>
		/// When this is true, each row draws its label-and-underline template starting at x 15,
		/// before its data. Rows 5A and 5B draw their data only inside this branch. Row 6 draws
		/// only element 3 outside it, so with the flag false those rows print little or nothing.
		/// </summary>
		private static bool s_blnPrintTitle = false;

		/// <summary>
		/// Maps an integer item code to a fixed print position. Only the eight codes listed have
		/// their own positions.
		/// </summary>
		protected class clsPrintPageSettingForRecord 
		{
			//获取坐标系
			public System.Drawing.PointF m_getCoordinatePoint( int p_intItemName )
			{
				// This offset is zero, so each subtraction below leaves the listed x unchanged.
				// For example, code 23 gives (70, 23) and code 2 gives (15, 28).
				float fltOffset=0 ;
				switch(p_intItemName)
				{
					case 14:
						return new System.Drawing.PointF(80-fltOffset,10);
					case 12:
						return new System.Drawing.PointF(80-fltOffset,8);						
					case 13:
						return new System.Drawing.PointF(80-fltOffset,12);						
					case 15:
						return new System.Drawing.PointF(52-fltOffset,17);
					case 2:
						return new System.Drawing.PointF(15-fltOffset,28);
					case 22:
						return new System.Drawing.PointF(13-fltOffset,7);
					case 23:
						return new System.Drawing.PointF(70-fltOffset,23);
					case 24:
						return new System.Drawing.PointF(140-fltOffset,23);
					// Any code not listed above falls back to (400, 400).
					default :
						return new System.Drawing.PointF(400,400);
				}
			}
			public clsPrintPageSettingForRecord()
			{
			}
		}
		/// <summary>
		/// Holds four per-record strings as plain fields, with no behaviour of its own.
		/// </summary>
		private class clsEveryRecordPageInfo
		{
			public string m_strModeOfPayment;//支付方式
			public string m_strInsuranceNum;//保险号
			public string m_strTimes;//本次住院第**次
			public string m_strPatientHistoryNO;//病史号

		}
		
		#region 第一行语句内容__姓名＋性别＋出生年月＋年龄

		/// <summary>
		/// First row: name, sex, birth date and age, read from a patient object rather than an
		/// array. Unlike the later rows it does not change the Graphics page unit, so its
		/// coordinates are in whatever unit the caller has set.
		/// </summary>
		private class clsPrintLine1 : clsPrintLineBase
		{

			/// <summary>
			/// In this row the regular face draws only the label template, and both bold faces
			/// carry data.
			/// </summary>
			private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun" , 10.5f);
           
            private System.Drawing.Font m_fotPrintFontBold = new System.Drawing.Font("SimSun" , 10.5f , System.Drawing.FontStyle.Bold);

            /// <summary>
            /// This smaller bold face is used only for names longer than 10 characters.
            /// </summary>
            private System.Drawing.Font m_fotPrintFont_1 = new System.Drawing.Font("SimSun" , 9.5f , System.Drawing.FontStyle.Bold);

			/// <summary>
			/// This is set through m_ObjPrintLineInfo. While it is null, the row prints only the
			/// label line, and only when titles are on.
			/// </summary>
			private clsEmrPatient_VO m_objPeople;

			private System.Drawing.Pen m_pen = new System.Drawing.Pen(System.Drawing.Brushes.Black , 0.1f);

			//冲印方法
			public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
                System.Drawing.RectangleF rectIllSection; 
                System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.FitBlackBox); 

                string strNameTrans = string.Empty;

                if (m_objPeople == null)
				{
			        if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("姓名                          性  别            出生      年   月    日        年  龄        "	,
                            m_fotPrintFont , System.Drawing.Brushes.Black , 15 , p_intPosY);
                    }
					// With no patient, the row still moves down 7 and finishes, so the rows below
					// keep their positions.
					p_intPosY += 7 ; //换行
					m_blnHaveMoreLine = false;
					return;
				}
				
				//第一行打印空格子
				if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
				{
                    p_objGrp.DrawString("姓名__________________________性  别____________出生______年___月____日        年  龄________"	,
						m_fotPrintFont , System.Drawing.Brushes.Black , 15 , p_intPosY);
				}

				//开始打印数据
				int intPointX = p_intPosY;
				// The names are swapped here: intPointY holds the horizontal start 25 and
				// intPointX holds the vertical position, because the DrawString calls below pass
				// them in x, y order.
				int intPointY = 25;
                strNameTrans = m_objPeople.m_strLASTNAME_VCHR.ToString();
               
                // Names are fitted by length. Up to 10 characters print in 10.5 pt bold. Exactly
                // 11 print in 9.5 pt bold on one line. Twelve or more print in 9.5 pt bold inside
                // a 45 by 8 box set one unit higher, where DrawString wraps the text within the
                // width and cuts off whatever overflows the height.
                if (strNameTrans.Length>10)
                {
                    if (strNameTrans.Length == 11)
                    {
                        p_objGrp.DrawString(strNameTrans , m_fotPrintFont_1,System.Drawing.Brushes.Black,intPointY , intPointX );
                    }
                    else
                    {
                        rectIllSection= new System.Drawing.RectangleF(intPointY , intPointX-1, 45 ,8);
					    p_objGrp.DrawString(strNameTrans , m_fotPrintFont_1,System.Drawing.Brushes.Black,rectIllSection , strFormat);
                    }
                  
    
                }
                else
                {
                    p_objGrp.DrawString(m_objPeople.m_strLASTNAME_VCHR , m_fotPrintFontBold,System.Drawing.Brushes.Black,intPointY , intPointX );
                }

				//性别
				if (((clsEmrInBedPatient_VO)m_objPeople).m_strSEX_CHR != "")
				{
					if (((clsEmrInBedPatient_VO)m_objPeople).m_strSEX_CHR == "男")
					{
                        p_objGrp.DrawString("男" , m_fotPrintFontBold,System.Drawing.Brushes.Black,85 , p_intPosY);
					}
					else if (((clsEmrInBedPatient_VO)m_objPeople).m_strSEX_CHR == "女")
					{
                        p_objGrp.DrawString("女" , m_fotPrintFontBold,System.Drawing.Brushes.Black,85 , p_intPosY);
					}
				}

				//出生日期＋年龄
				System.DateTime datBIRTH_DAT = string.IsNullOrEmpty(((clsEmrInBedPatient_VO)m_objPeople).m_strBIRTH_DAT) ? System.DateTime.MinValue : System.Convert.ToDateTime(((clsEmrInBedPatient_VO)m_objPeople).m_strBIRTH_DAT);
				// A null or empty birth string becomes DateTime.MinValue, and then both date and
				// age are skipped. A non-empty string that Convert.ToDateTime cannot parse throws.
				// For example, 1980-03-07 prints 1980 at x 114, 3 at x 129 and 7 at x 138, with
				// the age text at x 177. The age prints only when a birth date is present.
				if (datBIRTH_DAT != System.DateTime.MinValue)
				{
                    p_objGrp.DrawString(datBIRTH_DAT.Year.ToString() , m_fotPrintFontBold,System.Drawing.Brushes.Black,114 , p_intPosY);
                    p_objGrp.DrawString(datBIRTH_DAT.Month.ToString() , m_fotPrintFontBold,System.Drawing.Brushes.Black,129 , p_intPosY);
                    p_objGrp.DrawString(datBIRTH_DAT.Day.ToString() , m_fotPrintFontBold,System.Drawing.Brushes.Black,138 , p_intPosY);
                    p_objGrp.DrawString(((clsEmrInBedPatient_VO)m_objPeople).m_strAGELONG_CHR , m_fotPrintFontBold,System.Drawing.Brushes.Black,177 , p_intPosY);
                }

				// Every path through this row moves down the same 7 units, so later rows line up
				// whether or not a patient was set.
				p_intPosY += 7 ; //换行
				m_blnHaveMoreLine = false;
			}//方法结束

			/// <summary>
			/// Sets m_blnHaveMoreLine back to true so the row prints again on the next pass; the
			/// print method clears it after its single line.
			/// </summary>
			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true ;
			}

			/// <summary>
			/// The setter stores the patient in m_objPeople, while the getter returns the base
			/// m_objPrintLineInfo field, which this setter does not write. A null value is ignored,
			/// leaving the previous patient in place.
			/// </summary>
			public override object m_ObjPrintLineInfo
			{
				get
				{
					return m_objPrintLineInfo ;
				}
				set
				{
					if (value != null)
					{
						m_objPeople = (clsEmrPatient_VO)value ;
					}
				}
			}
		}

		#endregion

		#region 第二行语句内容_-民族＋国籍＋职业＋婚况

		/// <summary>
		/// Second row: nation, nationality, occupation and marital status, taken from array
		/// elements 0 to 3. Elements 0 to 2 must be non-null, because ToString is called on them
		/// without a check.
		/// </summary>
		private class clsPrintLine2 : clsPrintLineBase
		{
			private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun" , 10.5f);

			private System.Drawing.Font m_fotPrintFontBold = new System.Drawing.Font("SimSun" , 10.5f , System.Drawing.FontStyle.Bold);

			private object[] m_objDataArr;

			//冲印方法
			public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
                // Saves the caller's page unit and switches to millimetres so the fixed x
                // positions below are in mm. The saved unit is put back as the last step, so later
                // drawing by the caller is unaffected.
                System.Drawing.GraphicsUnit unit1 = p_objGrp.PageUnit;
			    p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
				string strDLZJ0;
				
				if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
				{
                    p_objGrp.DrawString("民族__________________国籍______________________职    业_______________________婚  况______"	,
						m_fotPrintFont , System.Drawing.Brushes.Black , 15 , p_intPosY);
				}

                // Each of the first three values is drawn inside its own 25 mm high box starting
                // at x 26, 68 and 122, so long text wraps within the box width.
                System.Drawing.RectangleF rectIllSection = new System.Drawing.RectangleF(26  , p_intPosY, 80 , 25);
                System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.FitBlackBox); 
				p_objGrp.DrawString(m_objDataArr[0].ToString() , m_fotPrintFontBold , System.Drawing.Brushes.Black , rectIllSection , strFormat);
	           
                rectIllSection = new System.Drawing.RectangleF(68 , p_intPosY  , 100 , 25);
				p_objGrp.DrawString(m_objDataArr[1].ToString() , m_fotPrintFontBold ,System.Drawing.Brushes.Black, rectIllSection , strFormat );

			    rectIllSection = new System.Drawing.RectangleF(122 , p_intPosY  , 83 , 25);
				p_objGrp.DrawString(m_objDataArr[2].ToString() , m_fotPrintFontBold ,System.Drawing.Brushes.Black, rectIllSection , strFormat );
	
				// Only 未婚, 已婚 and 离婚 are printed, at x 177; any other value leaves the box blank.
				if (m_objDataArr[3] != "")
				{

					strDLZJ0=m_objDataArr[3].ToString();
					if(strDLZJ0=="未婚")
					{
						p_objGrp.DrawString("未婚" , m_fotPrintFontBold ,System.Drawing.Brushes.Black, 177  , p_intPosY);
					}
					else  if(strDLZJ0== "已婚")
					{
                        p_objGrp.DrawString("已婚" , m_fotPrintFontBold ,System.Drawing.Brushes.Black, 177  , p_intPosY);
					}
					else  if(strDLZJ0== "离婚")
					{
                        p_objGrp.DrawString("离婚" , m_fotPrintFontBold ,System.Drawing.Brushes.Black, 177  , p_intPosY);
					}
				}
               
				p_intPosY += 7 ; //换行
				m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit1;
			}//冲印方法

			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true ;
			}

			public override object m_ObjPrintLineInfo
			{
				get
				{
					return m_objPrintLineInfo ;
				}
				set
				{
					if (value != null)
					{
						m_objDataArr = (object[])value ;
					}
				}
			}
			
		}

		#endregion

		#region 第三行语句内容-出生地＋身份证号

		/// <summary>
		/// Third row: birthplace from element 0 and ID number from element 1. Values that are blank
		/// after trimming are skipped.
		/// </summary>
		private class clsPrintLine3 : clsPrintLineBase
		{

			private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun" , 10.5f);

            private System.Drawing.Font m_fotPrintFontBold = new System.Drawing.Font("SimSun" , 10.5f , System.Drawing.FontStyle.Bold);


			private object[] m_objDataArr;

			//冲印方法
			public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
                System.Drawing.GraphicsUnit Unit1 = p_objGrp.PageUnit;
			    p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

				if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
				{
                    p_objGrp.DrawString("出生地__________________________________________身 份 证_______________________________________"	,
						m_fotPrintFont , System.Drawing.Brushes.Black , 15 , p_intPosY);
				}
             
                // fontTmp and this first rectangle are only starting values; the birthplace branch
                // below replaces both before drawing.
                System.Drawing.Font fontTmp = m_fotPrintFont;
                System.Drawing.RectangleF rectIllSection = new System.Drawing.RectangleF(27  , p_intPosY, 80 , 8);
                System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.FitBlackBox); 
              
                 
                if (m_objDataArr[0].ToString().Trim() != "")
				{
					rectIllSection = new System.Drawing.RectangleF(27  , p_intPosY, 75 , 8);
                    // Birthplaces of 25 characters or more drop to 9.5 pt bold, and shorter ones
                    // stay at 10.5 pt bold. Both are drawn in a 75 by 8 mm box at x 27, so the
                    // text wraps and anything below 8 mm is cut off.
                    if (m_objDataArr[0].ToString().Length >= 25)
                    {
                        fontTmp = new System.Drawing.Font("SimSun" , 9.5f , System.Drawing.FontStyle.Bold);
                            p_objGrp.DrawString(m_objDataArr[0].ToString() , fontTmp,System.Drawing.Brushes.Black,rectIllSection , strFormat);
                    }
                    else
                    {
                        
				        p_objGrp.DrawString(m_objDataArr[0].ToString() , m_fotPrintFontBold ,System.Drawing.Brushes.Black,rectIllSection, strFormat);
                    }

				}

				if (m_objDataArr[1].ToString().Trim() != "")
				{
				    // The ID number is drawn without a box, so a long value runs on to the right
				    // instead of wrapping.
				    p_objGrp.DrawString(m_objDataArr[1].ToString() , m_fotPrintFontBold , System.Drawing.Brushes.Black ,122  , p_intPosY );

				}

				p_intPosY += 7 ; //换行
				m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = Unit1;
			}//冲印方法

			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true ;
			}

			public override object m_ObjPrintLineInfo
			{
				get
				{
					return m_objPrintLineInfo ;
				}
				set
				{
					if (value != null)
					{
						m_objDataArr = (object[])value ;
					}
				}
			}
			
		}

		#endregion

		#region 第四行语句内容-单位地址＋单位电话＋邮编

		/// <summary>
		/// Fourth row: work address, work phone and postcode from elements 0 to 2. All three are
		/// drawn unchecked, so none may be null.
		/// </summary>
		private class clsPrintLine4 : clsPrintLineBase
		{
			private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun" , 10.5f);

		    private System.Drawing.Font m_fotPrintFontBold = new System.Drawing.Font("SimSun" , 10.5f , System.Drawing.FontStyle.Bold);

			private object[] m_objDataArr;

			//冲印方法
			public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
                System.Drawing.GraphicsUnit Unit1 = p_objGrp.PageUnit;
			    p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
				if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
				{
                    p_objGrp.DrawString("工作单位及地址__________________________________单位电话_______________________邮  编________"	,
						m_fotPrintFont , System.Drawing.Brushes.Black , 15 , p_intPosY);
				}
				
                System.Drawing.Font fontTmp = m_fotPrintFont;
                System.Drawing.RectangleF rectIllSection = new System.Drawing.RectangleF(44 , p_intPosY, 80 , 8);
                System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.FitBlackBox);
			     
                // Addresses over 17 characters drop to 9.5 pt bold in a 75 by 8 mm box raised 2
                // mm. For example, an 18-character address goes into the box at (44, y-2), while a
                // 17-character one is drawn unboxed in 10.5 pt bold at (44, y).
                if (m_objDataArr[0].ToString().Length>17)
                {
                     fontTmp = new System.Drawing.Font("SimSun" , 9.5f , System.Drawing.FontStyle.Bold);
                     rectIllSection = new System.Drawing.RectangleF(44 , p_intPosY-2, 75 , 8);
                     p_objGrp.DrawString(m_objDataArr[0].ToString().ToString() , fontTmp,System.Drawing.Brushes.Black ,rectIllSection,strFormat);
                }
                else
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString() , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,44 , p_intPosY);
                }

			    p_objGrp.DrawString(m_objDataArr[1].ToString() , m_fotPrintFontBold ,System.Drawing.Brushes.Black,122 , p_intPosY );

				p_objGrp.DrawString(m_objDataArr[2].ToString() , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,177 , p_intPosY);
               
				p_intPosY += 7 ; //换行
				m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = Unit1;
			}//冲印方法

			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true ;
			}

			public override object m_ObjPrintLineInfo
			{
				get
				{
					return m_objPrintLineInfo ;
				}
				set
				{
					if (value != null)
					{
						m_objDataArr = (object[])value ;
					}
				}
			}
			
		}

		#endregion

		#region 第五行语句内容-户口地址＋户口电话＋户口邮编

		/// <summary>
		/// Fifth row: household address, home phone and postcode. It is laid out like the fourth
		/// row, but the address starts at x 33.
		/// </summary>
		private class clsPrintLine5 : clsPrintLineBase
		{
			private System.Drawing.Font m_fotPrintFontBold = new System.Drawing.Font("SimSun" , 10.5f , System.Drawing.FontStyle.Bold);

			private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun" , 10.5f);

			private object[] m_objDataArr;

			//冲印方法
			public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
                System.Drawing.GraphicsUnit Unit1 = p_objGrp.PageUnit;
			    p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
				if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
				{
                    p_objGrp.DrawString("户口地址________________________________________住宅电话_______________________邮  编_________"	,
						m_fotPrintFont ,System.Drawing.Brushes.Black , 15 , p_intPosY);
				}

                // Only the address is null-checked. Over 17 characters it drops to 9.5 pt bold,
                // but unlike the fourth row it is drawn without a box, so it neither wraps nor
                // clips.
                if (m_objDataArr[0] != null)
                {
                    if (m_objDataArr[0].ToString().Length > 17)
                    {
                        System.Drawing.Font fontTmp = new System.Drawing.Font("SimSun" , 9.5f , System.Drawing.FontStyle.Bold);
                        p_objGrp.DrawString(m_objDataArr[0].ToString() , fontTmp,System.Drawing.Brushes.Black ,33 , p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString() , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,33, p_intPosY);
                    }

                }

			    // Elements 1 and 2 are drawn without a null check, so they must be present.
			    p_objGrp.DrawString(m_objDataArr[1].ToString() , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,122 , p_intPosY );
				p_objGrp.DrawString(m_objDataArr[2].ToString() , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,177 , p_intPosY);

				p_intPosY += 7 ; //换行
				m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = Unit1;
			}//冲印方法

			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true ;
			}

			public override object m_ObjPrintLineInfo
			{
				get
				{
					return m_objPrintLineInfo ;
				}
				set
				{
					if (value != null)
					{
						m_objDataArr = (object[])value ;
					}
				}
			}
			
		}

		#endregion

		#region 第六行语句内容-联系人姓名＋关系＋地址＋联系人电话

		/// <summary>
		/// Sixth row: contact name, relationship, address and phone from elements 0 to 3. All of
		/// it, data included, is drawn only when s_blnPrintTitle is true, and the row moves down 6
		/// instead of 7.
		/// </summary>
		private class clsPrintLine5A : clsPrintLineBase
		{
			private System.Drawing.Font m_fotPrintFontBold = new System.Drawing.Font("SimSun" , 10.5f , System.Drawing.FontStyle.Bold);
			private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun" , 10.5f);
            private System.Drawing.Font m_fotPrintFont_1 = new System.Drawing.Font("SimSun" , 9.5f , System.Drawing.FontStyle.Bold);
			/// <summary>
			/// m_mthReset restarts this rich-text print context together with the row flag.
			/// </summary>
			private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black , new System.Drawing.Font("SimSun" , 10.5f));

			private object[] m_objDataArr;

            private System.Drawing.Pen m_pen = new System.Drawing.Pen(System.Drawing.Brushes.Black , 0.1f);

			//冲印方法
			public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
                 System.Drawing.GraphicsUnit Unit1 = p_objGrp.PageUnit;
			     p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                 System.Drawing.RectangleF rectIllSection = new System.Drawing.RectangleF(36  , p_intPosY, 38 ,8);
                 System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.FitBlackBox);
                 string strLXRTrans = string.Empty;
				if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
				{
                    p_objGrp.DrawString("联系人姓名____________________关系______________地址______________________联系人电话___________"	,
						m_fotPrintFont , System.Drawing.Brushes.Black ,15 , p_intPosY);
				
                     if (m_objDataArr[0] != null)
                     {
                         strLXRTrans = m_objDataArr[0].ToString();
                            // Contact names are fitted like the first row but with smaller limits.
                            // Up to 8 characters print in 10.5 pt bold. Exactly 9 print in 9.5 pt
                            // bold, lowered 1 mm. Ten or more print in 9.5 pt bold inside the 38
                            // by 8 mm box at x 36, where they wrap and are clipped.
                            if (strLXRTrans.Length >8)
                            {
                                if (strLXRTrans.Length == 9)
                                {
                                    p_objGrp.DrawString(m_objDataArr[0].ToString() ,m_fotPrintFont_1,System.Drawing.Brushes.Black ,36, p_intPosY+1);
                                }
                                else
                                {
                                 rectIllSection = new System.Drawing.RectangleF(36  , p_intPosY, 38 ,8);
				                p_objGrp.DrawString(m_objDataArr[0].ToString() ,m_fotPrintFont_1,System.Drawing.Brushes.Black ,rectIllSection,strFormat);
                                }
                            }
                            else
                            {
                                    p_objGrp.DrawString(m_objDataArr[0].ToString() , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,36 , p_intPosY);
                            }
                        }
					if (m_objDataArr[1] != null)
					{
                        p_objGrp.DrawString(m_objDataArr[1].ToString() , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,80 , p_intPosY);
					}
					if (m_objDataArr[2]!=null)
					{
                    // Addresses over 10 characters switch to a regular 8 pt face, unboxed at x
                    // 114. For example, an 11-character address uses 8 pt, while a 10-character
                    // one stays 10.5 pt bold.
                    if (m_objDataArr[2].ToString().Length>10)
                    {
                        System.Drawing.Font fontTmp = new System.Drawing.Font("SimSun" , 8 );
                        p_objGrp.DrawString(m_objDataArr[2].ToString() , fontTmp,System.Drawing.Brushes.Black,114, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objDataArr[2].ToString() , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,114 , p_intPosY);
                    }
					  
					}
				

                    // The phone at x 173 is not null-checked, unlike elements 0 to 2.
                    p_objGrp.DrawString(m_objDataArr[3].ToString() , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,173 , p_intPosY);
				}
               
				m_blnHaveMoreLine = false;
				// With titles off, this move of 6 mm is the only effect the row has.
				p_intPosY += 6 ; //换行
                p_objGrp.PageUnit = Unit1;
			}//冲印方法

			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true ;
				m_objText1.m_mthRestartPrint();
			}

			public override object m_ObjPrintLineInfo
			{
				get
				{
					return m_objPrintLineInfo ;
				}
				set
				{
					if (value != null)
					{
						m_objDataArr = (object[])value ;
					}
				}
			}
			
		}

		#endregion 

		#region 第7行语句内容-入院时情况＋入院时情况ID＋入院途径ＩＤ＋确诊日期

		/// <summary>
		/// Seventh row: admission condition, admission route, treatment elsewhere before admission,
		/// and diagnosis date. Elements 0 to 2 are codes that are turned into fixed labels, and
		/// everything is drawn only when s_blnPrintTitle is true.
		/// </summary>
		private class clsPrintLine5B : clsPrintLineBase
		{
		    private System.Drawing.Font m_fotPrintFontBold = new System.Drawing.Font("SimSun" , 10.5f , System.Drawing.FontStyle.Bold);
			private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun" , 10.5f);
			private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black , new System.Drawing.Font("SimSun" , 10.5f));
			private object[] m_objDataArr;
		    private System.Drawing.Pen m_pen = new System.Drawing.Pen(System.Drawing.Brushes.Black , 0.1f);

			//冲印方法
			public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
                System.Drawing.GraphicsUnit Unit1 = p_objGrp.PageUnit;
			    p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
				if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
				{
                    p_objGrp.DrawString("入院时情况_________入院途径____________入院前经外院治疗__________确诊日期_____________________"	,
						m_fotPrintFont , System.Drawing.Brushes.Black ,15 , p_intPosY);

                    if (m_objDataArr[0] != null)
					{
						// Trimmed codes 0 to 3 map to 危, 急, 一般 and 疑难 at x 36. For example, " 2 "
						// trims to 2 and prints 一般. Any other code prints nothing.
						if (m_objDataArr[0].ToString().Trim() == "0")
						{
							p_objGrp.DrawString("危" , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,36 , p_intPosY);
						}
						else if (m_objDataArr[0].ToString().Trim() == "1")
						{
							p_objGrp.DrawString("急" , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,36 , p_intPosY);
						}
						else if (m_objDataArr[0].ToString().Trim() == "2")
						{
                            p_objGrp.DrawString("一般" , m_fotPrintFontBold, System.Drawing.Brushes.Black ,36, p_intPosY);
						}
						else if (m_objDataArr[0].ToString().Trim() == "3")
						{
                           p_objGrp.DrawString("疑难" , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,36 , p_intPosY);
						}
					}
                    if (m_objDataArr[1] != null)
					{
						// Route codes 1 to 3 map to 门诊, 急诊 and 转院 at x 68. Code 0, or any other
						// value, prints nothing here.
						if (m_objDataArr[1].ToString().Trim() == "1")
						{
							p_objGrp.DrawString("门诊" , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,68 , p_intPosY);
						}
						else if (m_objDataArr[1].ToString().Trim() == "2")
						{
							p_objGrp.DrawString("急诊" , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,68 , p_intPosY);
						}
						else if (m_objDataArr[1].ToString().Trim() == "3")
						{
							p_objGrp.DrawString("转院" , m_fotPrintFontBold , System.Drawing.Brushes.Black ,68 , p_intPosY);
						}
					}

                    if (m_objDataArr[2] != null)
					{
						// Codes 1 to 3 map to 有, 无 and 未知 at x 121, and other codes leave the box
						// empty.
						if (m_objDataArr[2].ToString().Trim() == "1")
						{
                            p_objGrp.DrawString("有" , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,121 , p_intPosY);
						}
						else if (m_objDataArr[2].ToString().Trim() == "2")
						{
                            p_objGrp.DrawString("无" , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,121 , p_intPosY);
						}
						else if (m_objDataArr[2].ToString().Trim() == "3")
						{
                           p_objGrp.DrawString("未知" , m_fotPrintFontBold ,System.Drawing.Brushes.Black ,121 , p_intPosY);
						}
					}

			     // The diagnosis date at x 155 is printed exactly as given, with no null check.
			     p_objGrp.DrawString(m_objDataArr[3].ToString() ,m_fotPrintFontBold , System.Drawing.Brushes.Black ,155 , p_intPosY);
			
				}
               
				m_blnHaveMoreLine = false;
				p_intPosY += 6 ; //换行
                p_objGrp.PageUnit = Unit1;
			}//冲印方法

			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true ;
				m_objText1.m_mthRestartPrint();
			}

			public override object m_ObjPrintLineInfo
			{
				get
				{
					return m_objPrintLineInfo ;
				}
				set
				{
					if (value != null)
					{
						m_objDataArr = (object[])value ;
					}
				}
			}
			
		}

		#endregion 

		#region 第八行语句内容-入院日期＋入院科别＋实际住院天数

		/// <summary>
		/// Eighth row: admission date from element 0, department from element 1, and days in
		/// hospital from element 3. Element 3 prints whatever the value of s_blnPrintTitle; the
		/// date and department print only when it is true.
		/// </summary>
		private class clsPrintLine6 : clsPrintLineBase
		{
			private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun" , 10.5f);
			private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black , new System.Drawing.Font("SimSun" , 11));
		    private System.Drawing.Font m_fotPrintFontBold = new System.Drawing.Font("SimSun" , 10.5f , System.Drawing.FontStyle.Bold);

			private object[] m_objDataArr;

			//冲印方法
			public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
			{
                System.Drawing.GraphicsUnit Unit1 = p_objGrp.PageUnit;
			    p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                // FontTmp starts as the bold face and may shrink only for a long department name.
                System.Drawing.Font FontTmp = m_fotPrintFontBold;
				if (clsInHjalririaMainRecord_XJPrintTool_3.s_blnPrintTitle)
				{
                    p_objGrp.DrawString("入院日期______年____月____日____时     入院科别__________________实际住院天数______天"	,
						m_fotPrintFont , System.Drawing.Brushes.Black ,15 , p_intPosY);

                    p_objGrp.DrawString(m_objDataArr[0].ToString() , m_fotPrintFontBold , System.Drawing.Brushes.Black ,33 , p_intPosY);

					if (m_objDataArr[1] != null)
					{
                        // Department names over 6 characters use 9.5 pt bold. For example, 7
                        // characters shrink, while 6 stay at 10.5 pt.
                        if (m_objDataArr[1].ToString().Length>6)
                        {
                           FontTmp = new System.Drawing.Font("SimSun" , 9.5f , System.Drawing.FontStyle.Bold);
                        }
						p_objGrp.DrawString(m_objDataArr[1].ToString() , FontTmp,System.Drawing.Brushes.Black ,105  , p_intPosY);

					}

                    FontTmp = m_fotPrintFontBold;
				}
                // FontTmp is set back to bold here so a shrunken department font never carries
                // over to the day count at x 160.
                FontTmp = m_fotPrintFontBold;
				if (m_objDataArr[3] != null)
				{
                    p_objGrp.DrawString(m_objDataArr[3].ToString() ,FontTmp, System.Drawing.Brushes.Black ,160  , p_intPosY);
				}
               
				m_blnHaveMoreLine = false;
				p_intPosY += 6 ; //换行
                p_objGrp.PageUnit = Unit1;
			}//冲印方法

			public override void m_mthReset()
			{
				m_blnHaveMoreLine = true ;
				m_objText1.m_mthRestartPrint();
			}

			public override object m_ObjPrintLineInfo
			{
				get
				{
					return m_objPrintLineInfo ;
				}
				set
				{
					if (value != null)
					{
						m_objDataArr = (object[])value ;
					}
				}
			}
			
		}
        #endregion 

		#region 第九行语句内容-出院日期+出院科别+死亡时间

		private partial class clsPrintLine7 : clsPrintLineBase
		{
			/// <summary>
			/// Like the other rows, this row uses regular 10.5 pt for the label template and bold
			/// 10.5 pt for values.
			/// </summary>
			private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun" , 10.5f);

			private System.Drawing.Font m_fotPrintFontBold = new System.Drawing.Font("SimSun" , 10.5f , System.Drawing.FontStyle.Bold);

			private object[] m_objDataArr;
		}

		#endregion 
	}
}
