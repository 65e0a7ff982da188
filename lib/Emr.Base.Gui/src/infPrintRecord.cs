namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 病历记录打印工具接口: 各记录的打印工具(cls*PrintTool、PhysicianOrder_*PrintTool)实现它;
    /// 调用方按 设置打印内容 -> 初始化打印工具 -> 初始化打印内容 -> 开始打印 -> 逐页打印 -> 结束打印 -> 释放打印工具 调用
    /// </summary>
    public interface infPrintRecord
    {
        /// <summary>
        /// 设置打印内容
        /// </summary>
        void m_mthSetPrintContent(object p_objPrintContent);
        /// <summary>
        /// 取得打印信息(打印内容)
        /// </summary>
        object m_objGetPrintInfo();
        /// <summary>
        /// 初始化打印内容
        /// </summary>
        void m_mthInitPrintContent();
        /// <summary>
        /// 初始化打印工具(字体、画笔等)
        /// </summary>
        void m_mthInitPrintTool(object p_objArg);
        /// <summary>
        /// 释放打印工具
        /// </summary>
        void m_mthDisposePrintTools(object p_objArg);
        /// <summary>
        /// 开始打印
        /// </summary>
        void m_mthBeginPrint(object p_objPrintArg);
        /// <summary>
        /// 打印一页(参数为 PrintPageEventArgs)
        /// </summary>
        void m_mthPrintPage(object p_objPrintArg);
        /// <summary>
        /// 结束打印
        /// </summary>
        void m_mthEndPrint(object p_objPrintArg);
    }
}
