/*
 * Holds the fonts, pen, brush and record objects used to print a child health check record through
 * the infPrintTool interface. A caller runs m_mthInitPrintTool to create the drawing resources and
 * sets the inhabitant and record with m_mthSetPrintInfo. It then forwards each PrintPageEventArgs
 * to m_mthPrintPage, which hands it to m_mthPrintPageSub, and m_mthDisposePrintTools releases the
 * resources afterwards.
 */
using System;

using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 儿童健康管理-健康检查
    /// </summary>
    public partial class clsChildHealthCheckedPrintTool_NS : infPrintTool
    {
        /// <summary>
        /// These fonts and drawing tools are created together in m_mthInitPrintTool and disposed
        /// together in m_mthDisposePrintTools.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        private clsChildHealthChecked_VO m_objChildHealthCheckVo;
        public void m_mthInitPrintTool(Object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, Object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // The cast throws InvalidCastException when the content is not a
            // clsChildHealthChecked_VO, while a null content is stored as null.
            m_objChildHealthCheckVo = (clsChildHealthChecked_VO)p_objCurrentRecordContent;
        }

        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, clsChildHealthChecked_VO p_objChildHealthCheckVo)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objChildHealthCheckVo = p_objChildHealthCheckVo;           
        }

        public void m_mthSetPrintContent(object p_objContent) {
            
        }

        public void m_mthInitPrintContent() {
            // A null record means m_mthSetPrintInfo has not supplied one, so the user sees a
            // notice and the method returns.
            if (m_objChildHealthCheckVo == null)
            {
                MessageBox.Show("儿童健康检查记录表尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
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

        public void m_mthBeginPrint(Object p_objPrintArg)
        {

        }

        public void m_mthPrintPage(Object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs, or this cast throws.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(Object p_objPrintArg)
        {
        }


    }
}
