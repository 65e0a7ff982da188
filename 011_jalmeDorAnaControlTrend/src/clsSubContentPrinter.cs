/*
 * Abstract base for the trend-record sub-printers. It supplies per-instance fonts, pens and
 * brushes, so a subclass can change m_penSubLine's DashStyle without affecting other printers. It
 * also holds the shared state the printers read: the detail object, the grid set through Grid, the
 * print parameters, and the position and bottom values. Subclasses override m_mthSetPrintData to
 * load their items and m_mthPrint(Graphics, int) to draw one page. They rely on InTimeArea for
 * page filtering, m_strGetTagNumber for item tags and m_mthDrawGridLine for vertical grid lines.
 * Grid and m_objPrintParam must be assigned before printing, because members use them without null
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    public abstract class clsSubContentPrinter : IRecordSubContentPrinter
    {
        #region 统一风格
        //Font
        protected Font m_fntMini = new Font("SimSun", 5.25f);
        protected Font m_fntTiny = new Font("SimSun", 7.5f);
        protected Font m_fntTiny_Blod = new Font("SimSun", 7.5f , FontStyle.Bold);  
        protected Font m_fntSmall = new Font("SimSun", 9);
        /// <summary>
        /// Uses FontStyle.Regular, so it renders the same as m_fntSmall.
        /// </summary>
        protected Font m_fntSmall_Bold = new Font("SimSun", 9,FontStyle.Regular);
        protected Font m_fntBig = new Font("SimSun", 10.5f);
        protected Font m_fntMax = new Font("SimSun", 12.0f);
        protected Font m_fntMiddle = new Font("SimSun", 8.25f);


        //控件Pen
        protected Pen m_penControlBorder = new Pen(Color.Red, 2);
        protected Pen m_penSample = new Pen(Color.Red, 2);
        protected int m_intSampleLineLength = 60;
        //界面控制
        protected Pen m_penMainLine = new Pen(Color.Red);
        protected Pen m_penSubLine = new Pen(Color.Red);
        protected Pen m_penCurrTime = new Pen(Color.Blue, 1);
        //刷子
        protected SolidBrush m_bruStringBlack = new SolidBrush(Color.Black);
        protected SolidBrush m_bruParam = new SolidBrush(Color.Blue);
        protected SolidBrush m_bruStringRed = new SolidBrush(Color.Red);
        protected Color m_clrMarkedText = Color.Black;
        protected SolidBrush m_bruCoordinate = new SolidBrush(Color.Blue);
        protected SolidBrush m_bruSymbol = new SolidBrush(Color.Blue);
        protected SolidBrush m_bruUnMarkedBrush = new SolidBrush(Color.Blue);
        protected SolidBrush m_bruMarkedBrush = new SolidBrush(Color.Black);
        //Pen
        protected Pen m_penValueLine = new Pen(Color.Black, 2f);  //数值曲线
        protected Pen m_penContinueDrugLine = new Pen(Color.DeepSkyBlue, 1.5f); //持续用药
        protected Pen m_penSupplyLiquidLine = new Pen(Color.DeepSkyBlue, 1.5f); //补液输液

        #endregion

        protected const int c_intQuarter = 18;

        /// <summary>
        /// 附记栏每行的列数
        /// </summary>
        protected int m_intColumnNumber = 4;

        /// <summary>
        /// Each printer starts with its own empty clsRecordDetail unless the caller replaces this
        /// public field. m_mthSetPrintData overloads and m_IntSpaceBetweenStartHour read from it.
        /// </summary>
        public clsRecordDetail m_objDetail = new clsRecordDetail();

        #region IRecordSubContentPrinter 成员

        /// <summary>
        /// Write-only: the grid is stored in m_objGrid, which printing and
        /// m_IntSpaceBetweenStartHour dereference directly.
        /// </summary>
        public clsMainGrid Grid
        {
            set { this.m_objGrid = value; }
        }

        /// <summary>
        /// The base implementation throws, so callers must not use this overload unless a subclass
        /// overrides it.
        /// </summary>
        public virtual void m_mthPrint(int x, int y)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public abstract void m_mthSetPrintData(System.Collections.ICollection p_lstContent);
        

        /// <summary>
        /// Throws unless overridden; every printer meant to draw a page must override this.
        /// </summary>
        public virtual void m_mthPrint(System.Drawing.Graphics g, int intPageIndex)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Empty by default, so calling it on a printer that does not override it leaves that
        /// printer's data unchanged.
        /// </summary>
        public virtual void m_mthSetPrintData()
        {}


        protected clsMainGrid m_objGrid = null;

        private int m_intX = 0;

        public int m_IntX
        {
            get { return this.m_intX; }
            set { this.m_intX = value; }
        }
        private int m_intY = 0;
        public int m_IntY
        {
            get { return this.m_intY; }
            set { this.m_intY = value; }
        }


        /// <summary>
        /// Always 0 here.
        /// </summary>
        public int m_IntWidth
        {
            get { return 0; }
        }

        /// <summary>
        /// Always 0 here.
        /// </summary>
        public int m_IntHeight
        {
            get { return 0; }
        }

        /// <summary>
        /// Set by subclasses at the end of m_mthPrint; stays 0 for printers that never assign it.
        /// </summary>
        protected int m_intBottom = 0;

        public int m_IntBottom
        {
            get { return this.m_intBottom; }
        }
        clsRecordPrintParam objPrintParam = null;

        public virtual clsRecordPrintParam m_objPrintParam
        {
            get
            {
                return this.objPrintParam;
            }
            set
            {
                this.objPrintParam = value;
            }
        }

        /// <summary>
        /// Compares only the minute fields, not hours or dates. A detail start of 08:20 against a
        /// grid start of 08:00 gives 20, while 09:05 against 08:50 gives -45.
        /// </summary>
        public int m_IntSpaceBetweenStartHour
        {
            get
            {
                return this.m_objDetail.m_DtmStart.Minute - this.m_objGrid.m_dtmGridStart.Minute;
            }
        }

        #endregion

        /// <summary>
        /// 判断某值是否在时间区段中
        /// </summary>
        protected bool InTimeArea(DateTime dtValue, DateTime dtBegin, DateTime dtEnd)
        {
            // Both ends are inclusive.
            if (dtValue >= dtBegin && dtValue <= dtEnd) return true;
            return false;
        }
        protected bool InTimeArea(clsAnaPublicInfo objItem, DateTime dtBegin, DateTime dtEnd)
        {
            // A null item counts as outside the window; otherwise its m_DtmOperateTime is tested
            // with inclusive bounds.
            if (objItem == null) return false;
            if (objItem.m_DtmOperateTime >= dtBegin && objItem.m_DtmOperateTime <= dtEnd) return true;
            return false;
        }

        /// <summary>
        /// 生成标记类型字符
        /// </summary>
        /// <param name="intNo">序数</param>
        /// <param name="intType">类型</param>
        public string m_strGetTagNumber(int intNo, int intType)
        {
            // Types 1, 3 and 4 take the character at index intNo - 1 from a 20-character table for
            // 1..20. Outside that range, types 1 and 3 give "(21)" and type 4 gives "21.". Type 2
            // gives "<n>", type 5 gives "n)", and any other type, such as the 0 used by
            // clsSinglePrinter, gives the bare number.
            if (intType == 1)
            {
                string strTemp = "⑴⑵⑶⑷⑸⑹⑺⑻⑼⑽⑾⑿⒀⒁⒂⒃⒄⒅⒆⒇";
                if (intNo > 0 && intNo <= 20) return strTemp[intNo - 1].ToString().Trim();
                return "(" + intNo.ToString().Trim() + ")";
            }
            else if (intType == 2)
            {
                return "<" + intNo.ToString().Trim() + ">";
            }
            else if (intType == 3)
            {
                string strTemp = "①②③④⑤⑥⑦⑧⑨⑩⑾⑿⒀⒁⒂⒃⒄⒅⒆⒇";
                if (intNo > 0 && intNo <= 20) return strTemp[intNo - 1].ToString().Trim();
                return "(" + intNo.ToString().Trim() + ")";
            }
            else if (intType == 4)
            {
                string strTemp = "⒈⒉⒊⒋⒌⒍⒎⒏⒐⒑⒒⒓⒔⒕⒖⒗⒘⒙⒚⒛";
                if (intNo > 0 && intNo <= 20) return strTemp[intNo - 1].ToString().Trim();
                return intNo.ToString().Trim() + ".";
            }
            else if (intType == 5)
            {
                return intNo.ToString().Trim() + ")";
            }
            return intNo.ToString().Trim();
        }

        /// <summary>
        /// 绘制网格纵线
        /// </summary>
        /// <param name="g">图形接口</param>
        protected DateTime m_mthDrawGridLine(Graphics g, Pen penMainLine, Pen penSubLine, Font fntNormal, DateTime dtStartTime, int intStartX, int intStartY, int intEndY, bool p_blnIsPaintTime)
        {
            // When cells are narrower than 6 units, minor lines are drawn only on every third
            // column to avoid clutter.
            bool blnIsSparse = false;
            if (this.m_objGrid.FltCellWidth < 6)
            {
                blnIsSparse = true;
            }
            for (int i = 1; i <= m_objGrid.IntGridColumnCount; i++)
            {
                //绘制网格纵线
                if ((i * m_objPrintParam.IntInterval) % 60 == 0)
                {

                    g.DrawLine(penMainLine, intStartX + i * m_objGrid.FltCellWidth, intStartY,
                        intStartX + i * m_objGrid.FltCellWidth, intEndY);
                }
                else
                {
                    if (!blnIsSparse || i % 3 == 0)
                    {
                        g.DrawLine(penSubLine, intStartX + i * m_objGrid.FltCellWidth, intStartY,
                        intStartX + i * m_objGrid.FltCellWidth, intEndY);
                    }
                }

                //绘制时间
                switch (m_objPrintParam.IntInterval)
                {
                    case 1:
                        if ((i * m_objPrintParam.IntInterval) % 15 == 0)
                        {
                            g.DrawLine(penMainLine, intStartX + i * m_objGrid.FltCellWidth, intStartY,
                            intStartX + i * m_objGrid.FltCellWidth, intEndY);
                            if (p_blnIsPaintTime)
                            {
                                g.DrawString(dtStartTime.AddMinutes(i * m_objPrintParam.IntInterval).ToString("HH:mm"), fntNormal, Brushes.Black
                                , intStartX + i * m_objGrid.FltCellWidth - 18, m_objGrid.ptOrigin.Y + 4);
                            }
                        }
                        break;

                    case 3:
                        if ((i * m_objPrintParam.IntInterval) % 30 == 0)
                        {
                            g.DrawLine(penMainLine, intStartX + i * m_objGrid.FltCellWidth, intStartY,
                                intStartX + i * m_objGrid.FltCellWidth, intEndY);

                            if (p_blnIsPaintTime)
                            {
                                g.DrawString(dtStartTime.AddMinutes(i * m_objPrintParam.IntInterval).ToString("HH:mm"), fntNormal, Brushes.Black
                                , intStartX + i * m_objGrid.FltCellWidth - 18, m_objGrid.ptOrigin.Y + 4);
                            }
                        }
                        break;

                    case 5:
                        if ((i * m_objPrintParam.IntInterval) % 30 == 0)
                        {
                            g.DrawLine(penMainLine, intStartX + i * m_objGrid.FltCellWidth, intStartY,
                                intStartX + i * m_objGrid.FltCellWidth, intEndY);

                            if (p_blnIsPaintTime)
                            {
                                g.DrawString(dtStartTime.AddMinutes(i * m_objPrintParam.IntInterval).ToString("HH:mm"), fntNormal, Brushes.Black
                                , intStartX + i * m_objGrid.FltCellWidth - 18, m_objGrid.ptOrigin.Y + 4);
                            }
                        }
                        break;

                    case 10:
                        if ((i * m_objPrintParam.IntInterval) % 60 == 0 && p_blnIsPaintTime) //绘制时间
                        {
                            g.DrawString(dtStartTime.AddMinutes(i * m_objPrintParam.IntInterval).ToString("HH:mm"), fntNormal, Brushes.Black
                            , intStartX + m_objGrid.m_intDescWidth + i * m_objGrid.FltCellWidth - 18, m_objGrid.ptOrigin.Y + 4);
                        }
                        break;

                    case 15:
                        if ((i * m_objPrintParam.IntInterval) % 60 == 0 && p_blnIsPaintTime)//绘制时间
                        {
                            g.DrawString(dtStartTime.AddMinutes(i * m_objPrintParam.IntInterval).ToString("HH:mm"), fntNormal, Brushes.Black
                            , intStartX + m_objGrid.m_intDescWidth + i * m_objGrid.FltCellWidth - 18, m_objGrid.ptOrigin.Y + 4);
                        }
                        break;

                    case 20:

                    case 30:
                        if ((i * m_objPrintParam.IntInterval) % 120 == 0) // 时间取消30分钟
                        {
                            if (p_blnIsPaintTime)
                            {
                                g.DrawString(dtStartTime.AddMinutes(i * m_objPrintParam.IntInterval).ToString("HH:mm"), fntNormal, Brushes.Black
                                , intStartX + m_objGrid.m_intDescWidth + i * m_objGrid.FltCellWidth - 18, m_objGrid.ptOrigin.Y + 4);
                            }
                        }
                        break;
                    default:
                        break;
                }

                
            }
            // Returns dtStartTime unchanged.
            return dtStartTime;
        }


        /// <summary>
        /// Left offset that centres the text in the given width: a width of 200 and a text width of
        /// 80 give 60. The result is negative when the text is wider than the width.
        /// </summary>
        public static float m_fltGetStartPosition(Graphics g, Font fntNormal, string strItemTitle, float p_fltTotalWidth)
        {
            SizeF sizeTitle = g.MeasureString(strItemTitle, fntNormal);
            return (p_fltTotalWidth - sizeTitle.Width) / 2;
        }
    }
}
