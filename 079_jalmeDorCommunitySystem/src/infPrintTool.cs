using System;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 社区记录打印工具接口: 各记录的打印工具(cls*PrintTool)实现它, 界面按 设置打印信息 -> 初始化打印工具 -> 初始化打印内容 -> 逐页打印 -> 结束打印 调用
    /// </summary>
    public interface infPrintTool
    {
        /// <summary>
        /// 设置打印信息(当前居民及记录内容)
        /// </summary>
        void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent);
        /// <summary>
        /// 初始化打印工具(字体、画笔等)
        /// </summary>
        void m_mthInitPrintTool(object p_objArg);
        /// <summary>
        /// 初始化打印内容
        /// </summary>
        void m_mthInitPrintContent();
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
