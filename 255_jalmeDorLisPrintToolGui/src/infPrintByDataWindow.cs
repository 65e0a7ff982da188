/*
 * Declares a one-method contract that fills a Sybase DataStore report from a clsPrintValuePara.
 * The store is passed by ref, so an implementer may replace it.
 */
using Sybase.DataWindow;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    public interface infPrintByDataWindow 
    {
        /// <summary>
        /// 构造打印数据窗口的报告
        /// </summary>
        /// <param name="dsReport">根据报告组和打印类型查询出来的报告格式数据窗口</param>
        /// <param name="p_objPrintContent">报告的打印内容包含标本,申请,病人信息,检验数据等</param>
        void m_mthConstructionPrintContent(ref DataStore dsReport, clsPrintValuePara p_objPrintContent);

    }
}
