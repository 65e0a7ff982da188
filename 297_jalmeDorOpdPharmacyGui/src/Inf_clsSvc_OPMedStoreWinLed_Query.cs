using System.Collections.Generic;
using System.Data;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// Data for the waiting-room LED screens. No member takes an IPrincipal, unlike most pharmacy
    /// services. Creation dates are passed as strings, so the compiler does not check their format.
    /// The first six methods fill tables by ref, so the caller's variable must be definitely
    /// assigned before the call, even if only to null, and the callee may replace it. The later
    /// methods use out and need no preset. m_lngGetSendMedPatientList_CP fills three tables in one
    /// call; if the same variable is passed twice, the results overwrite each other.
    /// m_lngGetSendMedPatientList_ForScreen_Sollavio takes its row limit as an int, and the window-list
    /// methods take a List&lt;string&gt; of window numbers.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Opd.Pharmacy.Svc.dll", "jalmeDor.Opd.Pharmacy.Svc.clsSvc_OPMedStoreWinLed_Query")]
    public interface Inf_clsSvc_OPMedStoreWinLed_Query
    {
        /// <summary>
        /// 查寻待发药品列表
        /// </summary>
        /// <param name="m_strCreateDate">时间</param>
        /// <param name="m_strMedStoreid">药房ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">返回结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetSendMedPatientList(string m_strCreateDate, string m_strMedStoreid, string p_strHjalririaID, ref DataTable dtResult);
        /// <summary>
        /// 获取所有发药窗口信息
        /// </summary>
        /// <param name="m_strMedStoreid">药房ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">返回结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetWindowInfo(string m_strMedStoreid, string p_strHjalririaID, ref DataTable dtResult);
        /// <summary>
        /// 获取所有需要叫号的病人
        /// </summary>
        /// <param name="m_strCreateDate">时间</param>
        /// <param name="m_strMedStoreid">药房ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtEcResult">返回结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetEcSendMedPatientList(string m_strCreateDate, string m_strMedStoreid, string p_strHjalririaID, ref DataTable p_dtEcResult);
        /// <summary>
        /// 窗口发药排队
        /// </summary>
        /// <param name="m_strCreateDate">时间</param>
        /// <param name="m_strMedStoreid">药房ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtEcResult">返回结果集</param>
        /// <param name="p_dtScResult">返回结果集</param>
        /// <param name="p_dtDcResult">返回结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetSendMedPatientList_CP(string m_strCreateDate, string m_strMedStoreid, string p_strHjalririaID, ref DataTable p_dtEcResult, ref DataTable p_dtScResult, ref DataTable p_dtDcResult);
        /// <summary>
        /// 查寻待发药品列表
        /// </summary>
        /// <param name="m_strCreateDate">时间</param>
        /// <param name="m_strMedStoreid">药房ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">返回结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetSandCreatePatientList(string m_strCreateDate, string m_strMedStoreid, string p_strHjalririaID, ref DataTable dtResult);
        /// <summary>
        /// 查寻待发药品列表
        /// </summary>
        /// <param name="m_strCreateDate">时间</param>
        /// <param name="m_strMedStoreid">药房ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">返回结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetDoctorCreatePatientList(string m_strCreateDate, string m_strMedStoreid, string p_strHjalririaID, ref DataTable dtResult);
        /// <summary>
        /// 获取发药窗口名称
        /// </summary>
        /// <param name="p_lstSendWindowId">发药窗口编号集合</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">返回结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetSendWindowInfo(List<string> p_lstSendWindowId, string p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// 获取药品一级窗待发药品列表
        /// </summary>
        /// <param name="m_strCreateDate">时间</param>
        /// <param name="p_lstSendWindowId">发药窗口编号集合</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">返回结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetSendMedPatientList_GY(string m_strCreateDate, List<string> p_lstSendWindowId, string p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// 获取发药窗口名称-药信科院内药房屏专用
        /// </summary>
        /// <param name="p_strMedStoreId">药房ID</param>
        /// <param name="p_strSendWindowId">发药窗口编号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strSendWindowName">发药窗口名称</param>
        /// <returns>操作码</returns>
        long m_lngGetSendWindowInfo_ForScreen_Sollavio(string p_strMedStoreId, string p_strSendWindowId, string p_strHjalririaID, out string p_strSendWindowName);

        /// <summary>
        /// 获取待发药品列表-药信科取药刷新
        /// </summary>
        /// <param name="m_strCreateDate">时间</param>
        /// <param name="p_strMedStoreId">药房编号</param>
        /// <param name="p_strSendWindowId">发药窗口号</param>
        /// <param name="p_intTopRowNumber">取top的条目数</param>
        /// <param name="p_strHjalririaID">医院编号</param>
        /// <param name="dtResult">返回值</param>
        /// <returns>操作码</returns>
        long m_lngGetSendMedPatientList_ForScreen_Sollavio(string m_strCreateDate, string p_strMedStoreId, string p_strSendWindowId, int p_intTopRowNumber, string p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// 根据药房id获取药品信息表
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">返回结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetItemPrice_ForScreen_Sollavio(string p_strHjalririaID, out DataTable dtResult);
    }
}
