/*
 * Prints a child health check record with its inhabitant data by implementing the infPrintTool
 * callbacks. The caller must run m_mthInitPrintTool first to create the fonts, pen and brush. It
 * then hands over the inhabitant and record through either m_mthSetPrintInfo overload. Each page
 * callback receives a PrintPageEventArgs and passes it to m_mthPrintPageSub, which draws with
 * these shared fields. m_mthDisposePrintTools releases the drawing objects when printing is done.
 */
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using System.Drawing.Printing;
using System.Drawing;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// clsChildHealthChecked_VO内容的打印。
    /// </summary>
    public partial class clsChildHealthCheckedPrintTool : infPrintTool
    {
        /// <summary>
        /// 标题字体
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// 表头字体
        /// </summary>
        private Font m_fotSubTitleFont;
        /// <summary>
        /// 表格内容字体
        /// </summary>
        private Font m_fotContentFont;
        /// <summary>
        /// Pen
        /// </summary>
        private Pen m_GridPen;
        /// <summary>
        /// 填充方框的画刷
        /// </summary>
        private SolidBrush m_slbBrush;
        /// <summary>
        /// 居民信息
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// 儿童健康检查记录
        /// </summary>
        private clsChildHealthChecked_VO m_objChildHealthCheckVo;


        /// <summary>
        /// 设置打印模板的相关对象
        /// </summary>
        /// <param name="p_objArg">打印的参数。<para/>
        /// 用于传入打印需要的参数，通常包括PrintDocument和PrintModule。</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // These sizes are in points, the default unit of this Font constructor, so the title
            // is 15 pt bold and the table text 10.5 pt.
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5F);
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
        }
        /// <summary>
        /// 设置打印的基本信息，如打印病人的基本信息
        /// </summary>
        /// <param name="p_objCurrentPatient">打印的病人基本信息</param>
        /// <param name="p_objCurrentRecordContent">打印的内容数据</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            // Stored as given, so a null inhabitant is kept and only fails later when something
            // reads it.
            m_objCurrentInhabitantVO = p_objCurrentPatient;

            // The direct cast throws InvalidCastException for any other type, while null passes
            // and leaves the record unset.
            this.m_objChildHealthCheckVo = (clsChildHealthChecked_VO)p_objCurrentRecordContent;

        }

        /// <summary>
        /// 设置打印的基本信息，如打印病人的基本信息
        /// </summary>
        /// <param name="p_objCurrentPatient">打印的病人基本信息</param>
        /// <param name="p_objChildHealthCheckVo">打印的儿童健康检查记录</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, clsChildHealthChecked_VO p_objChildHealthCheckVo)
        {
            // This typed overload needs no cast, so a wrong record type is caught at compile time.
            m_objCurrentInhabitantVO = p_objCurrentPatient;

            // A null record here is reported by m_mthInitPrintContent, which checks this field.
            this.m_objChildHealthCheckVo = p_objChildHealthCheckVo;

        }
        /// <summary>
        /// 设置打印的实际内容
        /// </summary>
        /// <param name="p_objContent">可以打印的数据</param>
        public void m_mthSetPrintContent(object p_objContent)
        {

        }

        /// <summary>
        /// 初始化打印实际内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            //儿童健康检查记录表未初始化，则提示错误。
            if (this.m_objChildHealthCheckVo == null)
            {
                // The message only warns the user and the method returns normally, so printing can
                // still go ahead with no record.
                MessageBox.Show("儿童健康检查记录表尚未初始化。", "提示", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// 取打印的输出结果
        /// </summary>
        /// <returns>打印的输出结果</returns>
        public object m_objGetPrintInfo()
        {
            // Callers always receive null, so they get no output object from this tool.
            return null;
        }
        /// <summary>
        /// 释放打印接口获得的对象资源
        /// </summary>
        /// <param name="p_objArg">释放的参数。<para/>
        /// 用于传入释放需要的参数。</param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // These fields exist only after m_mthInitPrintTool has run; disposing before that
            // throws NullReferenceException on the null font.
            this.m_fotTitleFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotContentFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        /// <summary>
        /// 首页打印
        /// </summary>
        /// <param name="p_objPrintArg">和具体的打印类型相关的打印参数</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {

        }
        /// <summary>
        /// 每页打印
        /// </summary>
        /// <param name="p_objPrintArg">和具体的打印类型相关的打印参数</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The cast requires the PrintPageEventArgs from a PrintDocument.PrintPage event; any
            // other argument throws InvalidCastException.
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 尾页打印
        /// </summary>
        /// <param name="p_objPrintArg">和具体的打印类型相关的打印参数</param>
        public void m_mthEndPrint(object p_objPrintArg)
        {

            
        }
    }
}
