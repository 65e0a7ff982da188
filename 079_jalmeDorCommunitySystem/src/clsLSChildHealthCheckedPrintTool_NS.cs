/*
 * Holds what is needed to print a child health check record. The m_mthSetPrintInfo overloads store
 * the resident record, the optional base info and the check record in fields. m_mthInitPrintTool
 * creates three SimSun fonts, a 1-unit black pen and a black brush, and m_mthDisposePrintTools
 * releases them. m_mthPrintPage casts its argument and hands it to m_mthPrintPageSub. Call init
 * before dispose, because those fields start as null.
 */
namespace jalmeDor.CommunitySystem
{
    using Base.Gui;
    using jalmeDor.CommunitySystemVO;
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Resources;
    using System.Windows.Forms;

    public partial class clsLSChildHealthCheckedPrintTool_NS : infPrintTool
    {
        private Font m_fotContentFont;
        private Font m_fotSubTitleFont;
        private Font m_fotTitleFont;
        private Pen m_GridPen;
        private clsInhabitantBaseInfo_VO m_objInhabitantBase;
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        private clsChildHealthChecked_VO m_objChildHealthCheckVo;
        private SolidBrush m_slbBrush;

        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Throws on a null field if m_mthInitPrintTool was never called, so dispose only after
            // init.
            this.m_fotTitleFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotContentFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

        public void m_mthInitPrintContent()
        {
            // This only shows a notice; nothing here stops printing when the check record is
            // missing.
            if (this.m_objChildHealthCheckVo == null)
            {
                MessageBox.Show("儿童健康检查记录表尚未初始化。", "提示", MessageBoxButtons.OK);
            }
        }

        public void m_mthInitPrintTool(object p_objArg)
        {
            this.m_fotTitleFont = new Font("SimSun", 15f, FontStyle.Bold);
            this.m_fotSubTitleFont = new Font("SimSun", 12f, FontStyle.Bold);
            this.m_fotContentFont = new Font("SimSun", 10.5f);
            this.m_GridPen = new Pen(Color.Black, 1f);
            this.m_slbBrush = new SolidBrush(Color.Black);
        }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs; any other type throws
            // InvalidCastException.
            this.m_mthPrintPageSub((PrintPageEventArgs) p_objPrintArg);
        }

        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
            // A null content passes the cast, but any other type throws. This overload leaves
            // m_objInhabitantBase unchanged.
            this.m_objChildHealthCheckVo = (clsChildHealthChecked_VO) p_objCurrentRecordContent;
        }

        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, clsInhabitantBaseInfo_VO p_objInhabitantBase, clsChildHealthChecked_VO p_objChildHealthCheckVo)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
            this.m_objInhabitantBase = p_objInhabitantBase;
            this.m_objChildHealthCheckVo = p_objChildHealthCheckVo;
        }
    }
}
