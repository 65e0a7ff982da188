using System.Drawing;
using jalmeDor.Lis.ValueObject;


namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// This is the print lifecycle contract. Every step takes an untyped object argument, and the
    /// implementation decides what it expects.
    /// </summary>
    public interface infPrintRecord
    {
        /// <summary>
        /// 初始化打印内容
        /// </summary>
        /// <param name="p_objArg">打印内容信息</param>
        void m_mthInitPrintContent(object p_objArg);

        /// <summary>
        /// 初始化打印工具
        /// </summary>
        void m_mthInitPrintTool(object p_objArg);


        /// <summary>
        /// 释放打印资源
        /// </summary>
        void m_mthDisposePrintTools(object p_objArg);

        /// <summary>
        /// 打开打印
        /// </summary>
        /// <param name="p_objPrintArg">打印内容信息</param>
        void m_mthBeginPrint(object p_objPrintArg);

        /// <summary>
        /// 打印页面
        /// </summary>
        /// <param name="p_objPrintArg">打印内容信息</param>
        void m_mthPrintPage(object p_objPrintArg);

        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="p_objPrintArg">打印内容信息</param>
        void m_mthEndPrint(object p_objPrintArg);


        /// <summary>
        /// 获取打印的宽度
        /// </summary>
        SizeF m_SFGetPrintSize(int p_intPrintWidth, System.Drawing.Graphics p_docGraphics);

      
    }
}
