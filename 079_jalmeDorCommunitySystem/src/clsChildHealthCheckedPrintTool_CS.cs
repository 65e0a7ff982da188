/*
 * Prints a child health check record through the infPrintTool contract. m_mthInitPrintTool creates
 * SimSun fonts, a black pen and a black brush. m_mthSetPrintInfo stores the resident and the check
 * record for drawing. m_mthPrintPage hands each page's event data to m_mthPrintPageSub.
 * m_mthDisposePrintTools releases the drawing objects, so initialisation has to come before page
 * printing and disposal.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunitySystem
{
    public partial class clsChildHealthCheckedPrintTool_CS : infPrintTool
    {
        /// <summary>
        /// 模版名称（标题）字体
        /// </summary>
        private Font m_fotTitleFont;

        /// <summary>
        /// 子标题部分字体
        /// </summary>
        private Font m_fotSubTitleFont;

        /// <summary>
        /// 正文中的字体
        /// </summary>
        private Font m_fotContentFont;

        /// <summary>
        /// 用来划线的
        /// </summary>
        private Pen m_GridPen;

        private SolidBrush m_slbBrush;

        /// <summary>
        /// 当前病人
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;

        /// <summary>
        /// 由主窗体传递进来的信息
        /// </summary>
        private clsChildHealthChecked_VO m_objChildHealthCheckVo;
        
        #region infPrintTool 成员

        /// <summary>
        /// The argument is ignored. Every object created here is disposed later without a null
        /// check, so skipping this call makes m_mthDisposePrintTools throw NullReferenceException.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15f, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12f, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f, FontStyle.Regular);
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// A direct cast is used here, so a non-null record of another type throws
        /// InvalidCastException, while null is stored as null.
        /// </summary>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objChildHealthCheckVo = (clsChildHealthChecked_VO)p_objCurrentRecordContent;
        }

        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, clsChildHealthChecked_VO p_objChildHealthCheckVo)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objChildHealthCheckVo = p_objChildHealthCheckVo;
        }

        public void m_mthSetPrintContent(object p_objContent)
        {
            
        }

        /// <summary>
        /// Only shows a prompt when no check record has been set; it does not stop later printing
        /// from running.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objChildHealthCheckVo == null)
            {
                MessageBox.Show("儿童健康检查记录表尚未初始化。", "提示", MessageBoxButtons.OK);
            }
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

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
        /// Expects the PrintPageEventArgs of a PrintDocument PrintPage event; any other argument
        /// type makes the cast throw InvalidCastException.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {

        }

        #endregion
    }
}
