namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    using System;
    using System.Drawing;
    using System.Collections;				// For the ArrayList class.
    using jalmeDor.Emr.Base.Gui;
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Emr.ValueObject.Value;
    using jalmeDor.Emr.Signature.Gui;
    using jalmeDor.Emr.Control;

    public partial class clsInHjalririaMainRecord_XJPrintTool_3:infPrintRecord
    {
        /// <summary>
        /// 第一组
        /// </summary>
        private partial class clsPrintLine7:clsPrintLineBase
        {
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit pageVar = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;


                string strOutDate = m_objDataArr[3].ToString().Trim();
                string[] strvalue = strOutDate.Split(' ');
                string value1 = String.Empty;
                string value2 = String.Empty;
                string value3 = String.Empty;
                if (s_blnPrintTitle)
                {
                    if (strvalue.Length > 1)
                    {
                        p_objGrp.DrawString("出院日期______年____月____日____时     出院科别_____________", m_fotPrintFont,
                                            Brushes.Black, 15, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString("出院日期______年____月____日____时     出院科别__________________转科科别____________", m_fotPrintFont,
                                    Brushes.Black, 15, p_intPosY);
                    }
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold,
                                    Brushes.Black, 33, p_intPosY);


                Font fotT1 = m_fotPrintFontBold;
                if (m_objDataArr[1] != null)
                {
                    if (m_objDataArr[1].ToString().Length > 6)
                    {
                        fotT1 = new Font("SimSun", 9.5f, FontStyle.Bold);
                    }

                    p_objGrp.DrawString(m_objDataArr[1].ToString(), fotT1,
                                        Brushes.Black, 105, p_intPosY);
                }


                //转科科室后面的文本需要特别处理，它可能为多个科别
                Font fotT2 = m_fotPrintFontBold;
                if (strvalue.Length > 1)
                {
                    p_intPosY = p_intPosY + 7;
                    p_objGrp.DrawString("转科科别", m_fotPrintFont,
                                        Brushes.Black, 15, p_intPosY);

                    if (strvalue.Length > 3)
                    {
                        for (int i = 0; i < strvalue.Length; i++)
                        {
                            if (i < 3)
                            {
                                value1 = value1 + strvalue[i];
                            }
                            else if (i < 6)
                            {
                                value2 = value2 + strvalue[i];
                            }
                            else
                            {
                                value3 = value3 + strvalue[i];
                            }
                        }
                        p_objGrp.DrawString(value1, fotT2,
                                                        Brushes.Black, 33, p_intPosY);
                        if (value2.Length != 0)
                        {
                            p_intPosY = p_intPosY + 6;
                            p_objGrp.DrawString(value2, fotT2,
                                                        Brushes.Black, 33, p_intPosY);
                            if (value3.Length != 0)
                            {
                                p_intPosY = p_intPosY + 6;
                                p_objGrp.DrawString(value3, fotT2,
                                                        Brushes.Black, 33, p_intPosY);

                            }

                        }
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objDataArr[3].ToString().Trim(), fotT2,
                                                        Brushes.Black, 33, p_intPosY);
                    }
                }
                else
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString().Trim(), fotT2,
                                                    Brushes.Black, 155, p_intPosY);
                }

                p_intPosY = p_intPosY + 6;
                this.m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = pageVar;
            }

            /// <summary>
            /// 重置内部变量状态
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }


            #region 数据访问接口


            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    else
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }

            #endregion
        }


        /// <summary>
        /// 下行文字打印类
        /// </summary>
        private class clsPrintLine8:clsPrintLineBase
        {
            clsPrintRichTextContext m_objText1 ;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
 
            Object[] m_objDataArr;

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);



            public clsPrintLine8()
            {
                m_objText1 =
                    new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit pageVar = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("出院方式___________治疗类别___________自制中药制剂_______________门诊医生____________________", m_fotPrintFont,
                                                   Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawString("门(急)诊诊断：中医：____________________________西医：____________________________________", m_fotPrintFont,
                                                  Brushes.Black, 15, p_intPosY + 6);



                        if (m_objDataArr[5]!= null)
                        {
                            if (m_objDataArr[5].ToString().Trim() == "1")
                            {
                                p_objGrp.DrawString("常规", m_fotPrintFontBold,
                                      Brushes.Black, 34, p_intPosY);
                            }
                            else if (m_objDataArr[5].ToString().Trim() == "2")
                            {
                                p_objGrp.DrawString("自动", m_fotPrintFontBold,
                                        Brushes.Black, 34, p_intPosY);
                            }
                            else if (m_objDataArr[5].ToString().Trim() == "3")
                            {
                                p_objGrp.DrawString("转院", m_fotPrintFontBold,
                                        Brushes.Black, 34, p_intPosY);
                            }
                            else if (m_objDataArr[5].ToString().Trim() == "4")
                            {
                                p_objGrp.DrawString("死亡", m_fotPrintFontBold,
                                       Brushes.Black, 34, p_intPosY);
                            }
                        }
                        if (m_objDataArr[6] != null)
                        {
                            if (m_objDataArr[6].ToString().Trim() == "1")
                            {
                                p_objGrp.DrawString("中", m_fotPrintFontBold,
                                      Brushes.Black, 67, p_intPosY);
                            }
                            else if (m_objDataArr[6].ToString().Trim() == "2")
                            {
                                p_objGrp.DrawString("西", m_fotPrintFontBold,
                                        Brushes.Black, 67, p_intPosY);
                            }
                            else if (m_objDataArr[6].ToString().Trim() == "3")
                            {
                                p_objGrp.DrawString("中西结合", m_fotPrintFontBold,
                                        Brushes.Black, 67, p_intPosY);
                            }
                        }
                        if (m_objDataArr[7] != null)
                        {
                            if (m_objDataArr[7].ToString().Trim() == "0")
                            {
                                p_objGrp.DrawString("未知", m_fotPrintFontBold,
                                       Brushes.Black, 112, p_intPosY);
                            }
                            else if (m_objDataArr[7].ToString().Trim() == "1")
                            {
                                p_objGrp.DrawString("有", m_fotPrintFontBold,
                                       Brushes.Black, 112, p_intPosY);
                            }
                            else if (m_objDataArr[7].ToString().Trim() == "2")
                            {
                                p_objGrp.DrawString("无", m_fotPrintFontBold,
                                       Brushes.Black, 112, p_intPosY);
                            }
                        }      
                }



                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold,
                                                    Brushes.Black, 155, p_intPosY);

                    Font fotT1 = new Font("SimSun", 9.5f, FontStyle.Bold);
                    RectangleF reFtemp1 = new RectangleF(53, p_intPosY + 6, 55, 8);
                    RectangleF reFtemp2 = new RectangleF(115, p_intPosY + 6, 85, 8);
                    StringFormat strFormat = new StringFormat(StringFormatFlags.FitBlackBox); //自动填充矩形大小格式
                    string text = string.Empty;
                    text = m_objDataArr[3].ToString();
                    if (text.Length > 13)
                    {
                        if (text.Length == 14)
                        {
                            p_objGrp.DrawString(text, fotT1,
                                                Brushes.Black, reFtemp1, strFormat);
                        }
                        else
                        {
                            reFtemp1 = new RectangleF(53, p_intPosY + 4, 55, 8);
                            p_objGrp.DrawString(text, fotT1,
                                                Brushes.Black, reFtemp1, strFormat);
                        }
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold,
                                                   Brushes.Black, reFtemp1, strFormat);
                    }

                    text = m_objDataArr[0].ToString();
                    if (text.Length > 21)
                    {
                        if (text.Length <= 24)
                        {
                            p_objGrp.DrawString(text, fotT1,
                                                Brushes.Black, reFtemp2, strFormat);
                        }
                        else
                        {
                            reFtemp2 = new RectangleF(115, p_intPosY + 4, 85, 8);
                            p_objGrp.DrawString(text, fotT1,
                                                Brushes.Black, reFtemp2, strFormat);
                        }
                    }
                    else
                    {
                        p_objGrp.DrawString(text, m_fotPrintFontBold,
                                                   Brushes.Black, reFtemp2, strFormat);
                    }


                this.m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = pageVar;
            }

            /// <summary>
            /// 重置内部变量状态
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }


            #region 数据访问接口


            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    else
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }

            #endregion
        }

        private class clsPrintLine8a : clsPrintLineBase
        {
            clsPrintRichTextContext m_objText1;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            Object[] m_objDataArr;

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);



            public clsPrintLine8a()
            {
                m_objText1 =
                    new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit pageVar = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院时病例分型       A.单纯普通型   B.单纯急症型   C.复杂疑难型   D.复杂危重型", m_fotPrintFont,
                                                   Brushes.Black, 15, p_intPosY + 6);

                    p_objGrp.DrawRectangle(m_pen, 45, p_intPosY + 6, 3, 3);

                    if (m_objDataArr[0] != null)
                    {
                        if(m_objDataArr[0].ToString()=="1")
                        {
                            p_objGrp.DrawString("A",m_fotPrintFont,Brushes.Black,45,p_intPosY+6);
                        }

                        if (m_objDataArr[0].ToString() == "2")
                        {
                            p_objGrp.DrawString("B", m_fotPrintFont, Brushes.Black, 45, p_intPosY + 6);
                        }

                        if (m_objDataArr[0].ToString() == "3")
                        {
                            p_objGrp.DrawString("C", m_fotPrintFont, Brushes.Black, 45, p_intPosY + 6);
                        }

                        if (m_objDataArr[0].ToString() == "4")
                        {
                            p_objGrp.DrawString("D", m_fotPrintFont, Brushes.Black, 45, p_intPosY + 6);
                        }
                    }
                }


                this.m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = pageVar;
            }

            /// <summary>
            /// 重置内部变量状态
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }


            #region 数据访问接口


            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    else
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// 入院诊断
        /// </summary>
        private class clsPrintLine9:clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);



            Object[] m_objDataArr;
            Object[] m_objSubDataArr;
         
            public clsPrintLine9()
            {
                m_objText1 =
                   new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                p_intPosY = p_intPosY + 6;
                GraphicsUnit pageVar = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入 院 诊  断：中医______________________________西医_____________________________________", m_fotPrintFont,
                                                   Brushes.Black, 15, p_intPosY);
                }
                
                  Font fotT1 = new Font("SimSun", 9.5f, FontStyle.Bold);
                                  RectangleF reFtemp1 = new RectangleF(53, p_intPosY, 60, 8);
                                  RectangleF reFtemp2 = new RectangleF(115, p_intPosY, 85, 8);
                                  StringFormat strFormat = new StringFormat(StringFormatFlags.FitBlackBox); //自动填充矩形大小格式

                                  string text = string.Empty;
                                  if (m_objDataArr == null || m_objDataArr.Length <= 0)
                                  {
                                      this.m_blnHaveMoreLine = false;
                                      p_intPosY = p_intPosY + 7;
                                      p_objGrp.PageUnit = pageVar;
                                      return;
                                  }

                                  text = ((m_objDataArr[0]==null)?"":m_objDataArr[0].ToString());
                                  if (text.Length > 15)
                                  {
                                      p_objGrp.DrawString(text, fotT1,Brushes.Black, reFtemp1, strFormat);
                                  }
                                  else
                                  {
                                      p_objGrp.DrawString(text, m_fotPrintFontBold, Brushes.Black, reFtemp1, strFormat);
                                  }

                                  text = ((m_objDataArr[1]==null)?"":m_objDataArr[1].ToString());
                                  if (text.Length > 21)
                                  {
                                      p_objGrp.DrawString(text, fotT1, Brushes.Black, reFtemp2, strFormat);
                                  }
                                  else
                                  {
                                      p_objGrp.DrawString(text, m_fotPrintFontBold, Brushes.Black, reFtemp2, strFormat);
                                  }


                this.m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                p_objGrp.PageUnit = pageVar;
            }

            /// <summary>
            /// 重置内部变量状态
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }


            #region 数据访问接口


            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    else
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// 出院诊断头
        /// </summary>
        private class clsPrintLine10:clsPrintLineBase
        {


            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            Object[] m_objDataArr;

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);



            public clsPrintLine10()
            {
             
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit pageVar = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                m_intPosY = p_intPosY;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 118, p_intPosY + 8, 168, p_intPosY + 8);
                    p_objGrp.DrawString("出院情况", m_fotPrintFont,
                                                  Brushes.Black, 135, p_intPosY + 2);

                    p_objGrp.DrawString("出院诊断", m_fotPrintFont,
                                                   Brushes.Black, 58, p_intPosY + 6);
                    p_objGrp.DrawString("ICD-10", m_fotPrintFont,
                                                  Brushes.Black, 175, p_intPosY + 6);


                    p_objGrp.DrawString("1治愈", m_fotPrintFont,
                                    Brushes.Black, 118, p_intPosY + 10);

                    p_objGrp.DrawString("2好转", m_fotPrintFont,
                                    Brushes.Black, 128, p_intPosY + 10);

                    p_objGrp.DrawString("3未愈", m_fotPrintFont,
                                    Brushes.Black, 138, p_intPosY + 10);

                    p_objGrp.DrawString("4死亡", m_fotPrintFont,
                                    Brushes.Black, 148, p_intPosY + 10);

                    p_objGrp.DrawString("5其他", m_fotPrintFont,
                                   Brushes.Black, 158, p_intPosY + 10);
                    p_intPosY = p_intPosY + 15;
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_intPosY = p_intPosY + 2;
                }
                else
                {
                    p_intPosY = p_intPosY + 17;
                }


                this.m_blnHaveMoreLine = false;


                p_objGrp.PageUnit = pageVar;
            }

            /// <summary>
            /// 重置内部变量状态
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }


            #region 数据访问接口


            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    else
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// 出院诊断
        /// </summary>
        private class clsPrintLine11:clsPrintLineBase
        {
            #region 私有变量
            private clsPrintRichTextContext m_objText1;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            Object[] m_objDataArr;
           
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private bool m_blnFirstPrint =true;

            string strMainDiagnose="";
            #endregion



            public clsPrintLine11()
            {
                m_objText1 =
                     new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit pageVar = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if(m_blnFirstPrint )
                {
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_objGrp.DrawString("主要诊断", m_fotPrintFont,
                                                  Brushes.Black, 37, p_intPosY);
                                           

                    switch (m_objDataArr[1].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFontBold,
                                                Brushes.Black, 120, p_intPosY);
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFontBold,
                                                Brushes.Black, 130, p_intPosY);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFontBold,
                                                Brushes.Black, 140, p_intPosY);
                            break;
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFontBold,
                                                Brushes.Black, 150, p_intPosY);
                            break;
                        case "4":
                            p_objGrp.DrawString("√", m_fotPrintFontBold,
                                                Brushes.Black, 160, p_intPosY);
                            break;

                    }


                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold,
                                                                        Brushes.Black, 170, p_intPosY);
                                        

                    m_blnFirstPrint = false;
                }

                while (strMainDiagnose.Length > 15)
                {
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 15), m_fotPrintFontBold,
                                                Brushes.Black, 55, p_intPosY);
                    m_intRowsXY++;
                    p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                    p_intPosY = p_intPosY + 7;

                    strMainDiagnose = strMainDiagnose.Substring(15);
                }

                p_objGrp.DrawString(strMainDiagnose, m_fotPrintFontBold,
                                            Brushes.Black, 55, p_intPosY);
                m_intRowsXY++;
                p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);


                this.m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                p_objGrp.PageUnit = pageVar;
            }

            /// <summary>
            /// 重置内部变量状态
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnFirstPrint = true;
                this.m_objText1.m_mthRestartPrint();
            }


            #region 数据访问接口


            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    else
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }

            #endregion
        }
        /// <summary>
        /// 出院其他诊断
        /// </summary>
        private partial class clsPrintLine12:clsPrintLineBase
        {
            #region 私有变量
            private clsPrintRichTextContext m_objText1;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            Object[] m_objDataArr;
            Object[] m_objSubDataArr;
            
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private bool m_blnFirstPrint =true;


            string strOtherDiagnose="";
            #endregion

            public clsPrintLine12()
            {
                m_objText1 =
                     new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
 
        }
 
    }
}
