/*
 * Prints a resident's health check-up record on paper through the infPrintTool interface. A caller
 * first runs m_mthInitPrintTool to create the fonts, pen and brush, then passes in the resident
 * and record with m_mthSetPrintInfo. After that, each page event goes to m_mthPrintPage. It draws
 * one of four pages in turn, using the page counter m_intPage. m_mthDisposePrintTools frees the
 * drawing objects at the end. Several interface members are empty or return null, so all printed
 * data comes from the fields set by m_mthSetPrintInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// CheckUpRecordPrintTool_CS.cs
    /// 功能说明：　　居民档案体检记录打印类
    /// </summary>
    public partial class clsCheckUpRecordPrintTool_CS : infPrintTool
    {
        #region 字段定义
        /// <summary>
        /// 打印字体:标题字体
        /// </summary>
        private Font m_fotTitleFont;

        /// <summary>
        /// 打印字体:小标题字体
        /// </summary>
        private Font m_fotSubTitleFont;

        /// <summary>
        /// 打印字体:内容字体
        /// </summary>
        private Font m_fotContentFont;

        /// <summary>
        /// 表格画笔
        /// </summary>
        private Pen m_GridPen;

        /// <summary>
        /// 黑色画盆
        /// </summary>
        private SolidBrush m_slbBrush;

        /// <summary>
        /// 当前的查询居民VO
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;

        /// <summary>
        /// 当前的体检记录VO
        /// </summary>
        private clsCheckUpRecord_VO m_objCurrentRecordContent;

        /// <summary>
        /// 历史住院史记录集
        /// </summary>
        private List<clsInhjalririaHistory_VO> m_lstInhjalririaHistory;

        /// <summary>
        /// 家庭病床史记录集
        /// </summary>
        private List<clsFamilyBedHistory_VO> m_lstFamilyBedHistory;

        /// <summary>
        /// 长期服药情况记录集
        /// </summary>
        private List<clsMainUseMedicine_VO> m_lstMainUseMedicine;

        /// <summary>
        /// 非免疫接种记录
        /// </summary>
        private List<clsUnLayOutVaccinate_VO> m_lstUnLayOutVaccinate;
     
        #endregion

        /// <summary>
        /// 初始化打印环境
        /// </summary>
        /// <param name="p_objArg">未用参数</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            //初始化打印字体
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5F);
            // A one-unit black pen is used for table grid lines; the solid black brush below fills
            // text.
            m_GridPen = new Pen(System.Drawing.Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// 设置打印参数
        /// </summary>
        /// <param name="p_objCurrentPatient">当前设置打印内容的居民</param>
        /// <param name="p_objCurrentRecordContent">当前设置打印内容的体检记录</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, Object p_objCurrentRecordContent)
        {
            // This overload only replaces the resident and record. The four history lists keep
            // whatever an earlier call stored, or stay null.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // A non-null argument of any other type throws InvalidCastException here. A null
            // argument is stored as null and is reported later by m_mthInitPrintContent.
            m_objCurrentRecordContent = (clsCheckUpRecord_VO)p_objCurrentRecordContent;
        }
        /// <summary>
        /// This overload stores the resident, the record and the four history lists together. Lists
        /// are reference types, so later changes the caller makes to them show up in the printout.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, clsCheckUpRecord_VO p_objCurrentRecordContent,List<clsInhjalririaHistory_VO> p_lstInhjalririaHistory
            , List<clsFamilyBedHistory_VO> p_lstFamilyBedHistory, List<clsMainUseMedicine_VO> p_lstMainUseMedicine, List<clsUnLayOutVaccinate_VO> p_lstUnLayOutVaccinate)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = p_objCurrentRecordContent;
            m_lstInhjalririaHistory = p_lstInhjalririaHistory;
            m_lstFamilyBedHistory = p_lstFamilyBedHistory;
            m_lstMainUseMedicine = p_lstMainUseMedicine;
            m_lstUnLayOutVaccinate = p_lstUnLayOutVaccinate;
        }
        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objContent">未用参数</param>
        public void m_mthSetPrintContent(Object p_objContent)
        {
            // Does nothing, since all print content comes from m_mthSetPrintInfo.
            return;
        }

        /// <summary>
        /// 初始化打印内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // A missing record only shows a notice. The method returns nothing, so the caller is
            // not told and printing is not blocked here.
            if (m_objCurrentRecordContent == null)
            {
                MessageBox.Show("居民尚没有体检记录。", "提示", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// 获取打印的内容
        /// </summary>
        /// <returns>打印的内容</returns>
        public object m_objGetPrintInfo()
        {
            // Always returns null; content is held in fields rather than handed back.
            return null;
        }
        /// <summary>
        /// 释放打印环境
        /// </summary>
        /// <param name="p_objArg">未用参数</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // m_mthInitPrintTool must run first, or these fields are null and Dispose throws.
            // After disposal, run initialisation again before printing.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg">打印机参数</param>
        public void m_mthBeginPrint(object p_objPrintArg) 
        {
        }

        /// <summary>
        /// 打印页面
        /// </summary>
        /// <param name="p_objPrintArg">打印机参数</param>
        public void m_mthPrintPage(Object p_objPrintArg)
        {
            // Each call prints exactly one page, chosen by the counter. A counter outside 1 to 4
            // prints nothing but is still advanced below.
            if (this.m_intPage == 1)
            {
                m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
            }
            else if (this.m_intPage == 2)
            {
                m_mthPrintPageSub1((PrintPageEventArgs)p_objPrintArg);
            }
            else if (this.m_intPage == 3)
            {
                m_mthPrintPageSub2((PrintPageEventArgs)p_objPrintArg);
            }
            else if (this.m_intPage == 4)
            {
                m_mthPrintPageSub3((PrintPageEventArgs)p_objPrintArg);
            }

            // The counter moves on after every page. For example, after page 4 it reaches 5 and is
            // reset to 1, so the next run of four calls starts again at page one.
            m_intPage++;

            if (m_intPage > 4)
            {
                m_intPage = 1;
            }
        }

        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="p_objPrintArg">打印机参数</param>
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }
    }
}
