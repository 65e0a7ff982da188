/*
 * Prints an anaesthesia record one page per PrintPage call. Every page first renders
 * m_objPrintTool. Each page before the last asks the record control to paint its chart through the
 * sub-printers registered in m_mthInitSubPrinter. The extra final page prints a block of five
 * labelled conclusion sections instead. The page index lives in a field between calls and goes
 * back to -1 after the last page or after a drawing failure. Setting up the preview form adds a
 * medication-record button, fixes 4 hours per page and reads the interval from a system setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.Control.Trend;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Print.Tool
{
    /// <summary>
    /// Overrides three hooks of clsAneRecordPrintToolBase: the page handler, sub-printer setup and
    /// preview form setup.
    /// </summary>
    public class clsAneRecordPrintTool_Ver2015 : clsAneRecordPrintToolBase
    {
        #region Field

        /// <summary>
        /// Passed to m_mthToPaint as the content-area height; this class only reads it.
        /// </summary>
        private int m_intContentAreaHeight = 0;
        #endregion

        #region Method

        /// <summary>
        /// [功能描述]:获取打印间隔参数 
        /// [参 数]:串库参数有：1,3,5 分钟间隔
        /// </summary>
        private int m_intGetPrintInterval()
        {
            int intAneIntervalTime = 0;
            // Reads setting "6204" for the current hjalriria ID. If the text does not parse,
            // TryParse leaves 0, which the next branch maps to 5.
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("6204", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intAneIntervalTime);
            // Snaps any value to 1, 3 or 5: 0 or below gives 5, 1 gives 1, 2–3 give 3, 4–5 give 5,
            // and above 5 gives 5. Example: "2" gives 3, "10" gives 5.
            if (intAneIntervalTime <= 0)
            {
                intAneIntervalTime = 5;
            }
            else if (intAneIntervalTime <= 1)
            {
                intAneIntervalTime = 1;
            }
            else if (intAneIntervalTime <= 3)
            {
                intAneIntervalTime = 3;
            }
            else if (intAneIntervalTime <= 5)
            {
                intAneIntervalTime = 5;
            }
            else
            {
                intAneIntervalTime = 5;
            }
            return intAneIntervalTime;
        }
        #endregion

        #region 打印工具类字段
        private PinkieControls.ButtonXP btnAnaMedStat;
        private int m_intAllWidth = 800;//用于绘画的总宽度
        private Font fntTitle = new Font("宋体", (float)14, FontStyle.Bold);
        private Font fntNormal = new Font("宋体", (float)10.5);
        /// <summary>
        /// -1 is the idle value; PrintPage treats it, and any index outside the page range, as page
        /// 0.
        /// </summary>
        private int m_intCurPageIndex = -1;//用于记录当前打印的页数
        private clsPrintFormTool m_objPrintTool = new clsPrintFormTool();
        /// <summary>
        /// Kept apart from m_objPrintTool because it is rebuilt every time the conclusion page
        /// prints.
        /// </summary>
        private clsPrintFormTool m_objPrintTool_Conclusion = new clsPrintFormTool();
        string strAnaDoctorNameTemp = "";
       
        #endregion

        public clsAneRecordPrintTool_Ver2015(jalmeDor.Ana.Control.Trend.IRecordControl p_ctlAnaRecord, jalmeDor.Ana.ValueObject.clsAnaesthesiaRecord p_objCollect)
            : base(p_ctlAnaRecord, p_objCollect)
        {

        }

        /// <summary>
        /// 这里初始化麻醉结论打印内容
        /// </summary>
        private void m_mthInitConclusion(Graphics g, jalmeDor.Ana.ValueObject.clsAnaesthesiaRecord p_objCollect, int intAllWidth, int p_intLeft, int p_intTop)
        {
            // Clearing first stops a second pass, such as preview then print, from stacking a new
            // conclusion on the items of the previous one.
            m_objPrintTool_Conclusion.ClearItem();
            m_objPrintTool_Conclusion.ClearRow();
            string anae_Summary = p_objCollect.m_strAnaSummary_All;//麻醉总结
            string anae_SummaryXML = p_objCollect.m_strAnaSummary_XML;//麻醉总结

            string oper_Summary = p_objCollect.m_strOperationSummary_All;//手术小结
            string oper_SummaryXML = p_objCollect.m_strOperationSummary_XML;//手术小结
            string leave_Room = p_objCollect.m_strLeaving_Room_All;//离室时
            string leave_RoomXML = p_objCollect.m_strLeaving_Room_XML;//离室时
            string check_After = p_objCollect.m_strCheck_After_All;//术后随防
            string check_AfterXML = p_objCollect.m_strCheak_After_XML;//术后随防
            string back_Case = p_objCollect.m_strBackCase_All;//返抵病房病例
            string back_CaseXML = p_objCollect.m_strBaceCase_Xml;//返抵病房病例XML

            int intX = p_intLeft;
            int intY = p_intTop + 2;
            // Each section box is 175 high. With the top at T+2, the five sections start at T+2,
            // T+177, T+352, T+527 and T+702.
            int iText = 25 * 7;
            //输出麻醉总结
            Font font = fntNormal;
            m_objPrintTool_Conclusion.AddItem(new PointF(intX, intY), font, "麻醉总结:", anae_Summary, anae_SummaryXML, new Size(intAllWidth, iText));
            intY += iText;
            // The separator sits 2 px above the next section's top and runs from 2 px left of the
            // box to its right edge. No separator follows the last section.
            m_objPrintTool_Conclusion.AddItem(new PointF(intX - 2, intY - 2), new PointF(intX + intAllWidth, intY - 2), Pens.Black);
            //输出手术小结
            m_objPrintTool_Conclusion.AddItem(new PointF(intX, intY), font, "术中小结:", oper_Summary, oper_SummaryXML, new Size(intAllWidth, iText));
            intY += iText;
            m_objPrintTool_Conclusion.AddItem(new PointF(intX - 2, intY - 2), new PointF(intX + intAllWidth, intY - 2), Pens.Black);
            //输出离室时
            m_objPrintTool_Conclusion.AddItem(new PointF(intX, intY), font, "离手术室时:", leave_Room, leave_RoomXML, new Size(intAllWidth, iText));
            intY += iText;
            m_objPrintTool_Conclusion.AddItem(new PointF(intX - 2, intY - 2), new PointF(intX + intAllWidth, intY - 2), Pens.Black);
            //输出术后随访
            m_objPrintTool_Conclusion.AddItem(new PointF(intX, intY), font, "术后随访:", check_After, check_AfterXML, new Size(intAllWidth, iText));
            intY += iText;
            m_objPrintTool_Conclusion.AddItem(new PointF(intX - 2, intY - 2), new PointF(intX + intAllWidth, intY - 2), Pens.Black);
            //输出返抵病房病例
            m_objPrintTool_Conclusion.AddItem(new PointF(intX, intY), font, "返抵病房时病情:", back_Case, back_CaseXML, new Size(intAllWidth, iText));
        }


        #region 构造函数及方法
        /// <summary>
        ///  为用于绘图的打印PrintPage方法
        /// </summary>
        protected override void m_pdcPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            # region 输出打印页头及页码
            m_objPrintTool.ToPrint(e.Graphics);
            #endregion

            #region 输出业务数据
            int intPrintHoursPerPage = this.m_intPrintHoursPerPage;
            //计算出分页计数
            int intPageCount = this.m_ctlAnaRecord.m_intGetPageNum(intPrintHoursPerPage, this.m_intPrintInterval) + 1;

            // Also catches a stale index left from an earlier pass whose page count was larger.
            if (m_intCurPageIndex < 0 || m_intCurPageIndex >= intPageCount)
                m_intCurPageIndex = 0;
            //使用新的输入参数

            int iwidth = m_intAllWidth - (this.m_ctlAnaRecord.m_intGetGridLeft() + 50);
            // Example: a grid left of 100 gives 800 − 150 = 650 px for the chart columns.
            int intInterval = m_intPrintInterval;
            // Integer division runs before the result becomes float. With 4 hours at 5 minutes
            // there are 48 columns, and 650 / 48 gives 13.0.
            float fltWidthPerInterval = iwidth / (intPrintHoursPerPage * 60 / intInterval);
            Point location = new Point(10, this.m_intGridYPosition);
            //计算A4纸宽度
            Size szReport = this.m_ctlAnaRecord.m_szGetReportSize(intPrintHoursPerPage, intInterval, fltWidthPerInterval);
            //调整水平位置
            location.X = (m_intAllWidth - szReport.Width) / 2;
            if (m_intCurPageIndex == intPageCount - 1)//最后一页打印麻醉结论
            {
                // Uses the report width and position so the conclusion lines up with where the
                // chart pages draw.
                m_mthInitConclusion(e.Graphics, m_objPrintInfo, szReport.Width, location.X, location.Y);
                m_objPrintTool_Conclusion.ToPrint(e.Graphics);
            }
            else
            {
                //使用新的参数
                clsRecordPrintParam oblPrintParam = new clsRecordPrintParam(intPrintHoursPerPage, intInterval, fltWidthPerInterval);
                try
                {
                    // Draws the chart slice for the current page index at the centred location.
                    this.m_ctlAnaRecord.m_mthToPaint(oblPrintParam, e.Graphics, location, m_intCurPageIndex, this.m_intContentAreaHeight);
                }
                catch
                {
                    // A page that fails to draw ends the pass, so the next preview or print
                    // starts again at page 1.
                    m_intCurPageIndex = -1;
                    throw;
                }
            }
            // Shows the 1-based page number at the top right.
            e.Graphics.DrawString("第" + Convert.ToString(m_intCurPageIndex + 1) + "页", new Font("宋体", 10), Brushes.Black, 750, 8);

            // More pages are reported until the conclusion page, which is index intPageCount − 1.
            if (m_intCurPageIndex < intPageCount - 1)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
            // Example with 3 pages: after index 2 prints, the index becomes 3 and then -1, so the
            // next pass starts at page 0.
            m_intCurPageIndex++;
            if (m_intCurPageIndex == intPageCount)
                m_intCurPageIndex = -1;
            #endregion
        }

        /// <summary>
        /// [功能描述]:初始化子画图类
        /// </summary>
        protected override void m_mthInitSubPrinter()
        {
            // Hands a new instance of each of ten sub-printers to the record control in this fixed
            // order.
            m_ctlAneRecord.m_mthAddPrinter(new clsGridPrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsOuputInputPrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsEventSymbolPrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsContinuousPrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsSinglePrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsFluidBloodPrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsExtracorporealCirculationPrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsVitalSignsPrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsUrineVolumePrinter());
            m_ctlAneRecord.m_mthAddPrinter(new clsExcursusPrinter());
        }

        /// <summary>
        /// [功能描述]:添加用药记录按钮并设置打印参数
        /// </summary>
        protected override void m_mthSetPrintPreviewDialogForm(Form objForm)
        {
            // With no form, the method returns before the hours per page and the interval are set,
            // so both keep their earlier values.
            if (objForm == null)
            {
                return;
            }

            // Creates a new button on every call and places it at (200, 1) on the preview form.
            this.btnAnaMedStat = new PinkieControls.ButtonXP();
            // m_cmdAnaMedStat
            this.btnAnaMedStat.Location = new System.Drawing.Point(200, 1);
            this.btnAnaMedStat.Name = "m_cmdPrintSet";
            this.btnAnaMedStat.Size = new System.Drawing.Size(60, 20);
            this.btnAnaMedStat.TabIndex = 5;
            this.btnAnaMedStat.Text = "用药记录";
            this.btnAnaMedStat.Click += new EventHandler(btnAnaMedStat_Click);
            objForm.Controls.Add(this.btnAnaMedStat);

            this.btnAnaMedStat.Visible = true;
            this.btnAnaMedStat.BringToFront();
            // With a 1, 3 or 5 minute interval, 4 hours gives 240, 80 or 48 columns per page.
            m_intPrintHoursPerPage = 4;

            //串库获取打印间隔参数
            m_intPrintInterval = m_intGetPrintInterval();
        }

        private void btnAnaMedStat_Click(object sender, EventArgs e)
        {
            // Loads the GUI assembly by file name from the application start folder and looks up
            // frmAnaMedStat by name.
            Type oblType = System.Reflection.Assembly.LoadFrom(  Application.StartupPath + @"\Ana.Opr.Doctor.Gui.dll").GetType("jalmeDor.Ana.Opr.Doctor.Gui.frmAnaMedStat");
            object[] args = new object[] { AnaId, "麻醉医生：" + strAnaDoctorNameTemp };
            // Calls the public static m_mthShow through reflection, passing AnaId and a doctor
            // label. No instance is needed, so the target is null.
            oblType.InvokeMember("m_mthShow", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, null, args);
        }

        #endregion
    }
}
