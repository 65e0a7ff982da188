/*
 * Prints a resident's health check-up record as a four-page document. m_mthInitPrintTool creates
 * the fonts, pen and brush, and m_mthDisposePrintTools releases them. Either m_mthSetPrintInfo
 * overload stores the resident and the check-up record, and the longer overload also stores four
 * history lists. m_mthPrintPage is called once per page and uses the counter m_intPage to choose
 * which page routine draws it.
 */
using System.Collections.Generic; 
using System.Drawing; 
using System.Windows.Forms; 
using System.Drawing.Printing; 

namespace jalmeDor.CommunitySystem
{
    public partial class clsCheckUpRecordPrintTool_GB : infPrintTool
    {
        //居民健康档案打印标题字体
        private Font m_fotTitleFont;
        /// <summary>
        /// Subtitle font, 12-point bold SimSun, created in m_mthInitPrintTool.
        /// </summary>
        private Font m_fotSubTitleFont;
        //居民健康档案打印内容字体
        private Font m_fotContentFont;
        //表格笔
        private Pen m_GridPen;
        //表格笔刷子
        private SolidBrush m_slbBrush;

        /// <summary>
        /// The resident whose record is printed, set by either m_mthSetPrintInfo overload.
        /// </summary>
        private CommunitySystemVO.clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        //当前的健康体检记录
        private CommunitySystemVO.clsCheckUpRecord_VO m_objCurrentRecordContent;

        /// <summary>
        /// These four lists are assigned only by the six-argument overload. The two-argument
        /// overload leaves whatever they held before.
        /// </summary>
        private List<CommunitySystemVO.clsInhjalririaHistory_VO> m_lstInhjalririaHistory;
        private List<CommunitySystemVO.clsFamilyBedHistory_VO> m_lstFamilyBedHistory;
        private List<CommunitySystemVO.clsMainUseMedicine_VO> m_lstMainUseMedicine;
        private List<CommunitySystemVO.clsUnLayOutVaccinate_VO> m_lstUnLayOutVaccinate;

        /// <summary>
        /// m_mthDisposePrintTools calls Dispose on every object created here, so this method must
        /// run before it.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {

            m_fotTitleFont = new Font("SimSun", 15.0F, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12.0F, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5F);
            m_GridPen = new Pen(Color.Black, 1.0F);
            m_slbBrush = new SolidBrush(Color.Black);

        }

        public void m_mthSetPrintInfo(CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // A non-null argument of another type throws InvalidCastException, while null is
            // stored as null.
            m_objCurrentRecordContent = (CommunitySystemVO.clsCheckUpRecord_VO)p_objCurrentRecordContent;

        }

        public void m_mthSetPrintInfo(CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, CommunitySystemVO.clsCheckUpRecord_VO p_objCurrentRecordContent,
            List<CommunitySystemVO.clsInhjalririaHistory_VO> p_lstInhjalririaHistory, List<CommunitySystemVO.clsFamilyBedHistory_VO> p_lstFamilyBedHistory,
            List<CommunitySystemVO.clsMainUseMedicine_VO> p_lstMainUseMedicine, List<CommunitySystemVO.clsUnLayOutVaccinate_VO> p_lstUnLayOutVaccinate)
        {

            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = p_objCurrentRecordContent;
            m_lstInhjalririaHistory = p_lstInhjalririaHistory;
            m_lstFamilyBedHistory = p_lstFamilyBedHistory;
            m_lstMainUseMedicine = p_lstMainUseMedicine;
            m_lstUnLayOutVaccinate = p_lstUnLayOutVaccinate;

        }

        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        /// When no check-up record has been set, shows a notice that the resident has no check-up
        /// record and returns early.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objCurrentRecordContent == null)
            {
                MessageBox.Show("居民尚没有体检记录。", "提示", MessageBoxButtons.OK);
                return;
            }

        }
        public object m_objGetPrintInfo()
        {
            return null;
        }
        /// <summary>
        /// Releases the GDI objects created in m_mthInitPrintTool.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        public void m_mthBeginPrint(object p_objPrintArg)
        {

        }
        /// <summary>
        /// For example, when m_intPage is 4, page 4 is drawn and the counter goes to 5, then resets
        /// to 1 so the next run starts again at page 1. A counter outside 1 to 4 draws nothing but
        /// is still advanced.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            if (this.m_intPage == 1)
                m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
            else if (this.m_intPage == 2)
                m_mthPrintPageSub1((PrintPageEventArgs)p_objPrintArg);
            else if (this.m_intPage == 3)
                m_mthPrintPageSub2((PrintPageEventArgs)p_objPrintArg);
            else if (this.m_intPage == 4)
                m_mthPrintPageSub3((PrintPageEventArgs)p_objPrintArg);

            m_intPage++;

            if (this.m_intPage > 4)
                this.m_intPage = 1;

        }
        public void m_mthEndPrint(object p_objPrintArg)
        {

        }
    }
}
