/*
 * Prints a one-page kindergarten admission health-check certificate for a child with GDI+. The
 * caller must call m_mthInitPrintTool first to create the shared fonts and brush, then
 * m_mthSetPrintInfo to store the inhabitant record and check record. m_mthPrintPage then hands the
 * print event to m_mthPrintPageSub, which draws each row top to bottom. m_mthDisposePrintTools
 * frees the drawing objects afterwards. Printing before the first two calls hits null fields.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using jalmeDor;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    public class clsChildKinderGartenCheckProvePrintTool : infPrintTool
    {
        /// <summary>
        /// Width is RightX minus LeftX, 787 - 40 = 747.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            LeftX = 40,
            RightX = 787,
            RowStep = 40,
            Width = 787 - 40,
            Height = 200
        }

        private System.Drawing.Font m_fotTitleFont;
        private System.Drawing.Font m_fotSubTitleFont;
        private System.Drawing.Font m_fotContentFont;
        private System.Drawing.Pen m_GridPen;
        private System.Drawing.SolidBrush m_slbBrush;

        private clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;
        private clsChildKinderCheck_VO m_objPrintContent = null;
        #region infPrintTool 成员

        /// <summary>
        /// 初始化打印工具的信息
        /// </summary>
        /// <param name="p_objArg">打印工具的初始化参数</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // All text uses SimSun at three point sizes: the title font also prints the child's
            // name and the approval phrase.
            m_fotTitleFont = new System.Drawing.Font("SimSun", 18, FontStyle.Bold);
            m_fotSubTitleFont = new System.Drawing.Font("SimSun", 15);
            m_fotContentFont = new System.Drawing.Font("SimSun", 12);
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// 设置打印信息
        /// </summary>
        /// <param name="p_objCurrentPatient">当前病员信息</param>
        /// <param name="p_objContent">打印内容</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objContent)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
            // A content object of another type throws InvalidCastException here, while null passes
            // and only fails later when the page is drawn.
            this.m_objPrintContent = (clsChildKinderCheck_VO)p_objContent;
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objContent">页面上待打印的内容</param>
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Only warns and returns when no inhabitant is set; it loads nothing, so printing can
            // still fail afterwards.
            if (this.m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            
            }
        }

        /// <summary>
        /// 获取打印信息
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// 结束打印工具
        /// </summary>
        /// <param name="p_objArg">结束运行参数</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Each field must have been created by m_mthInitPrintTool, or these calls throw
            // NullReferenceException.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        
        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg">开始打印参数</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// 打印页面
        /// </summary>
        /// <param name="p_objPrintArg">打印页面参数</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of a PrintDocument.PrintPage event, or
            // the cast throws.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="p_objPrintArg">打印结束参数</param>
        public void m_mthEndPrint(object p_objPrintArg)
        { 
        }
        #endregion

        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // iLineStep is the running y position: each row adds 40, except the first step of 30
            // and the final gap of 50.
            int iLineStep = 30; 

            SizeF titleSize = e.Graphics.MeasureString("康宁卫生院儿童入幼(托)体检证明", m_fotTitleFont);
            // Centres the title between x=40 and x=787: (747)/2 uses integer division to give 373,
            // so a 400-wide title gives 373 - 200 = 173 and is drawn at x=213.
            int iOffset = (int)((787 - 40) / 2 - titleSize.Width / 2);
            e.Graphics.DrawString("康宁卫生院儿童入幼(托)体检证明", m_fotTitleFont, m_slbBrush, (float)(40 + iOffset), (float)iLineStep);
            
            // 打印 患者姓名及医生等信息
            iLineStep += 30;

            // One rectangle is reused for every row, with only X and Y changed; with LineAlignment
            // Center, text sits in the middle of the 40-high band.
            RectangleF rectJL = new RectangleF();
            rectJL.X = 170; //letf
            rectJL.Y = iLineStep; //top
            rectJL.Width = 750;
            rectJL.Height = 40;// width, height 

            StringFormat stringJLFormat = new StringFormat();
            stringJLFormat.Alignment = StringAlignment.Near;
            stringJLFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotTitleFont, m_slbBrush, rectJL, stringJLFormat);
            // The phrase after the name starts at a fixed x=260, whatever the measured width of
            // the name.
            rectJL.X = 260;
            e.Graphics.DrawString("小孩，于我院行入幼（托）前健康检查，结果如下:", m_fotContentFont, m_slbBrush, rectJL, stringJLFormat);


            iLineStep += 40;
            rectJL.Y = iLineStep; //top

            rectJL.X = 60; //letf
            // The label leaves spaces before the unit, and the value is drawn separately at x=280
            // so that it lands in that gap.
            e.Graphics.DrawString("一、谷丙转氨酶(ALT):        U/L", m_fotSubTitleFont, m_slbBrush, rectJL, stringJLFormat);
            rectJL.X = 280; //letf
            e.Graphics.DrawString(m_objPrintContent.m_intGBZAM_INT.ToString(), m_fotSubTitleFont, m_slbBrush, rectJL, stringJLFormat);


            iLineStep += 40;
            rectJL.Y = iLineStep; //top
            rectJL.X = 60; //letf
            e.Graphics.DrawString("二、骨碱性磷酸酶(BALP):        U/L", m_fotSubTitleFont, m_slbBrush, rectJL, stringJLFormat);
            rectJL.X = 310; //letf
            e.Graphics.DrawString(m_objPrintContent.m_intALKAL_INT.ToString(), m_fotSubTitleFont, m_slbBrush, rectJL, stringJLFormat);

            iLineStep += 40;
            rectJL.Y = iLineStep; //top
            rectJL.X = 60; //letf
            e.Graphics.DrawString("三、血红蛋白(Hb):        g/L，血型:", m_fotSubTitleFont, m_slbBrush, rectJL, stringJLFormat);
            rectJL.X = 250; //letf
            // The haemoglobin value is formatted with the current culture's ToString.
            e.Graphics.DrawString(m_objPrintContent.m_fltHEMATIN_INT.ToString(), m_fotSubTitleFont, m_slbBrush, rectJL, stringJLFormat);
            rectJL.X = 440; //letf
            // The blood type comes from the inhabitant record, not from the check record.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR, m_fotSubTitleFont, m_slbBrush, rectJL, stringJLFormat);



            iLineStep += 40;
            rectJL.Y = iLineStep; //top
            rectJL.X = 60; //letf
            e.Graphics.DrawString("四、意见:", m_fotSubTitleFont, m_slbBrush, rectJL, stringJLFormat);

            rectJL.X = 160; //letf
            e.Graphics.DrawString("同意入幼（托）", m_fotTitleFont, m_slbBrush, rectJL, stringJLFormat);
            // Each optional note pushes the later rows down by 40. With both notes, the hepatitis
            // B line lands at y=340 and the date line at y=390. With neither, they land at 260 and
            // 310.
            if (m_objPrintContent.m_intALKAL_INT > 200)
            {
                iLineStep += 40;
                rectJL.Y = iLineStep; //top
                rectJL.X = 160; //letf
                e.Graphics.DrawString("骨碱性磷酸酶偏高，建议多晒太阳及补钙，两个月后复查。", m_fotSubTitleFont, m_slbBrush, rectJL, stringJLFormat);
            }
            // This note prints for values strictly below 100, so 100 itself adds no line.
            if (m_objPrintContent.m_fltHEMATIN_INT < 100)
            {
                iLineStep += 40;
                rectJL.Y = iLineStep; //top
                rectJL.X = 160; //letf
                e.Graphics.DrawString("轻度贫血，建议多吃含铁的食物，两个月后复查血常规。", m_fotSubTitleFont, m_slbBrush, rectJL, stringJLFormat);
            }

            iLineStep += 40;
            rectJL.Y = iLineStep; //top
            rectJL.X = 160; //letf
            // This advice line is printed on every certificate, whatever the results.
            e.Graphics.DrawString("建议每三年进行乙肝抗体的检测。", m_fotSubTitleFont, m_slbBrush, rectJL, stringJLFormat);

            iLineStep += 50;
            rectJL.Y = iLineStep; //top
            rectJL.X = 90; //letf
            // Date and doctor name are joined into one string with fixed runs of spaces between
            // them, so a long date pushes the signature to the right.
            e.Graphics.DrawString("检查日期:" + m_objPrintContent.m_strCHECKEDDATE_DAT + "            医生签名:" + m_objPrintContent.m_strDocName, m_fotSubTitleFont, m_slbBrush, rectJL, stringJLFormat);


            // The certificate always fits on a single page, so no further PrintPage call is
            // requested.
            e.HasMorePages = false;
 
        }
  
        
    }
}
