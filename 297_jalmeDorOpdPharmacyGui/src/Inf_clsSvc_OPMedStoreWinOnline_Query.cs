using System.Data;
using System.Security.Principal;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// Queries for the online-order window. m_lngGetPatientListByWinID, m_lngGetRecipeDetailByid,
    /// m_lngGetRepiceListBySid and m_lngGetPatientList have the same signatures as members of
    /// Inf_clsSvc_OPMedStoreWin_Query, so a signature change here has to be weighed against that
    /// interface too. The two online-charge methods take no IPrincipal and pass the time range and
    /// search text as plain strings. searchType must be one of the four keys in its summary, which
    /// the compiler cannot enforce. m_lngGetOnlineChargeDetail assigns three out tables on every
    /// normal return: recipe, diagnosis, then fee data. Callers must bind them in that order.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Opd.Pharmacy.Svc.dll", "jalmeDor.Opd.Pharmacy.Svc.clsSvc_OPMedStoreWinOnline_Query")]
    public interface Inf_clsSvc_OPMedStoreWinOnline_Query
    {
        /// <summary>
        /// 根据窗口类型查询窗口上的病人信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="windStatus">窗口状态</param>
        /// <param name="strDate">日期</param>
        /// <param name="p_intPatientGreen">是否就诊</param>
        /// <param name="p_dtbResult">查询的结果集</param>
        /// <param name="dtDuty">值班情况</param>
        /// <param name="strDiagDeptID">科室Id</param>
        /// <param name="p_blnOther">是否包含其他数字</param>
        /// <param name="p_strNoDiagDeptID">排除科室Id</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <returns>操作码</returns>
        long m_lngGetPatientListByWinID(IPrincipal p_objPrincipal, clsStatusWindows_VO windStatus, string strDate,
            int p_intPatientGreen, out DataTable p_dtbResult, DataTable dtDuty, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID, string p_strHjalririaID);
        /// <summary>
        /// 按药方查询处方明细
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_intsid">药方的ID</param>
        /// <param name="m_strMedStoreid">药房ID</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <param name="p_dtItemDe">查询的结果</param>
        /// <returns>操作码</returns>
        long m_lngGetRecipeDetailByid(IPrincipal p_objPrincipal, int m_intsid, string m_strMedStoreid, string p_strHjalririaID, out DataTable p_dtItemDe);

        /// <summary>
        /// 按Sid查询门诊处方信息
        /// 
        /// 按条件查询处方信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="m_strSid_int">药方的ID</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <param name="p_objResultArr">查询返回的结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetRepiceListBySid(IPrincipal p_objPrincipal, string m_strSid_int, string p_strHjalririaID, out clsOutpatientRecipe_VO[] p_objResultArr);
        /// <summary>
        /// 按状态查询病人信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_intStatus">状态值</param>
        /// <param name="p_strStorageID">药房ID</param>
        /// <param name="p_strWinID">窗口ID</param>
        /// <param name="p_strCardID">卡号</param>
        /// <param name="p_strPatient">病人姓名</param>
        /// <param name="p_strRegNo">门诊号码</param>
        /// <param name="p_strRegDate">日期</param>
        /// <param name="p_endDate">截止时间</param>
        /// <param name="isShowReturn">是否显示退药处方</param>
        /// <param name="p_intPatientGreen">患者的颜色标记</param>
        /// <param name="p_dtbResult">查询的结果集</param>
        /// <param name="strDiagDeptID">科室Id</param>
        /// <param name="p_blnOther">是否包含其他数字</param>
        /// <param name="p_strNoDiagDeptID">排除科室Id</param>
        /// <param name="strDoctor">处方医生</param>
        /// <param name="p_strHjalririaID">医院的ID</param>
        /// <returns>操作码</returns>
        long m_lngGetPatientList(IPrincipal p_objPrincipal, int p_intStatus, string p_strStorageID, string p_strWinID, string p_strCardID,
           string p_strPatient, string p_strRegNo, string p_strRegDate, string p_endDate, bool isShowReturn, int p_intPatientGreen,
           out DataTable p_dtbResult, string strDiagDeptID, bool p_blnOther, string p_strNoDiagDeptID, string strDoctor, string p_strHjalririaID);

        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="searchType">收费单号：rxno，挂号号码：registerid，姓名：name，患者卡号：bankcardno</param>
        /// <param name="searchText">输入搜索信息</param>
        /// <param name="hjalririaId">医院Id</param>
        /// <param name="dtResult">结果集</param>
        /// <returns>返回结果标志</returns>
        long m_lngGetOnlineChargeData(string beginTime, string endTime, string searchType, string searchText, string hjalririaId, out DataTable dtResult);

        /// <summary>
        /// 获取处方信息
        /// </summary>
        /// <param name="rxno">处方号码</param>
        /// <param name="recipeId">处方流水号</param>
        /// <param name="hjalririaId">医院ID</param>
        /// <param name="dtRecipe">处方信息</param>
        /// <param name="dtDiseinfo">诊断信息</param>
        /// <param name="dtFeeinfo">收费病程信息</param>
        /// <returns>返回结果状态码</returns>
        long m_lngGetOnlineChargeDetail(string rxno, string recipeId, string hjalririaId, out DataTable dtRecipe,
                                          out DataTable dtDiseinfo, out DataTable dtFeeinfo);
    }
}
