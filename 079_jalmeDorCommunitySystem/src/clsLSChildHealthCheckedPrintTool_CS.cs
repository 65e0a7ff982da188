/*
 * Prepares a child health check record for printing. m_mthInitPrintTool creates the fonts, pen and
 * brush, a m_mthSetPrintInfo overload stores the records, and m_mthPrintPage passes each page's
 * event arguments to m_mthPrintPageSub. These drawing objects are shared fields, so initialisation
 * must run before printing and before m_mthDisposePrintTools releases them.
 */
#region Microsoft Using
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace jalmeDor.CommunitySystem
{
    public partial class clsLSChildHealthCheckedPrintTool_CS : infPrintTool
    {
        #region 字体设置
        // Create and set up needed fonts
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        #endregion

        #region 画笔设置
        // Create and set up pen and SolidBrush
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        #endregion
        #region 声明变量
        //记录档案类
        jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        //居民基础信息类
        jalmeDor.CommunitySystemVO.clsInhabitantBaseInfo_VO m_objInhabitantBase;
        //儿童检查类
        jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO m_objChildHealthCheckVo;
        
        #endregion

        //初始化打印工具区域
        public void m_mthInitPrintTool(object p_objArg)
        {
            //初始化字体
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            // Font sizes given without a unit are in points, so this is 10.5 pt.
            m_fotContentFont = new Font("SimSun", 10.5f);
            //初始化画笔
            m_GridPen = new Pen(System.Drawing.Color.Black, 1);
            m_slbBrush = new SolidBrush(System.Drawing.Color.Black);

            
        }
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // A null argument is stored as null, but any other type throws InvalidCastException.
            // This overload leaves m_objInhabitantBase as it was.
            m_objChildHealthCheckVo = (jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO)p_objCurrentRecordContent;
        }
        
        //赋值页面信息，使其与打印页面信息接轨
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, jalmeDor.CommunitySystemVO.clsInhabitantBaseInfo_VO p_objInhabitantBase,jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO p_objChildHealthCheckVo)
        {
            // This overload also sets the base information, which the two-argument overload never
            // does.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objInhabitantBase = p_objInhabitantBase;
            m_objChildHealthCheckVo = p_objChildHealthCheckVo;
            

        }
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        //初始化打印内容方式不能统一的时候可以选择
        public void m_mthInitPrintContent()
        {
            // This only shows a notice; it does not stop the caller from going on to print.
            if (m_objChildHealthCheckVo == null)
            {
                MessageBox.Show("儿童健康检查记录表尚未初始化。", "提示", MessageBoxButtons.OK);
            }
        }

        public object m_objGetPrintInfo()
        {
            // Always returns null.
            return null;
        }
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // If m_mthInitPrintTool never ran, these fields are null and Dispose throws
            // NullReferenceException.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        //打印开始操作
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }
        //打印页面操作
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Throws InvalidCastException unless the argument is a PrintPageEventArgs.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        //打印操作结束
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

    }
}
