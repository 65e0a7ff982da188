/*
 * Declares the service contract bound by its attribute to clsHISDoctorAdviceNoTransation_Svc in
 * Ipd.Nurse.Rpt.Svc.dll. It covers access lookups, summary and nursing-log queries, nursing
 * statistics, reading and editing the handover book, and dictionary and charge-item searches. Each
 * method takes the IPrincipal first and p_strHjalririaID last and returns a long status. Data
 * comes back through out parameters, mostly DataTable. The interface sets no call order.
 */
using System;
using System.Collections;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using System.Data;
using System.Security.Principal;
namespace jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface
{
    /// <summary>
    /// 护理医嘱不经流转
    /// </summary>
    [ComImport("Ipd.Nurse.Rpt.Svc.dll", "jalmeDor.Ipd.Nurse.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc")]
    public interface Inf_clsHISDoctorAdviceNoTransation_Svc
    { 
        //汇总表
        long m_lngGetDeptCanAccess(IPrincipal p_objPrincipal,string m_strEmpID,out clsBIHArea[] p_objBIHArea, string p_strHjalririaID);
        /// <summary>
        /// Overload of the method above with the same inputs; only the out type differs (DataTable
        /// instead of clsBIHArea[]), so the declared type of the out argument picks the overload.
        /// </summary>
        long m_lngGetDeptCanAccess(IPrincipal p_objPrincipal, String p_strEmpID,
                                             out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Has the same parameter list as the DataTable overload of m_lngGetDeptCanAccess, so only
        /// the member name tells the two lookups apart.
        /// </summary>
        long m_lngGetNurseUnitCanAccess(IPrincipal p_objPrincipal, String p_strEmpID,
                                        out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// The date arrives as a string, not a DateTime, so this signature does not fix its format.
        /// </summary>
        long GetTotalbeinHjalririadept(IPrincipal p_objPrincipal, string p_strAttribute, string p_strDate, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Start, end and status are all plain strings, so range and status values are not
        /// type-checked here.
        /// </summary>
        long m_lngOrderSelectPatientWithCreatDate(IPrincipal p_objPrincipal, string p_strStart, string p_strEnd, String p_strStatus,  
                                                              out DataTable p_dtbResutl, string p_strHjalririaID);
        //护理记录
        long m_lngGetRptNursingLog(IPrincipal p_objPrincipal, DateTime dtmTmp, String DeptID, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// Widens m_lngGetRptNursingLog from one date and one department to a DateTime range and an
        /// ArrayList of department IDs, plus the int intHaocai. Because ArrayList is untyped,
        /// nothing here restricts what its elements are.
        /// </summary>
        long m_lngGetRptNursingLogForCP(IPrincipal p_objPrincipal, DateTime dtmStart, DateTime dtmEnd, ArrayList DeptID, out DataTable dt, int intHaocai, string p_strHjalririaID);
        /// <summary>
        /// p_intType selects how p_strQuery is searched between dtmBegin and dtmEnd. This signature
        /// does not define the type values.
        /// </summary>
        long m_lngGetPreItem(IPrincipal p_objPrincipal, int p_intType, String p_strQuery, DateTime dtmBegin, DateTime dtmEnd, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// Unlike the DateTime-based log queries, this one takes its dates and its department as
        /// strings.
        /// </summary>
        long m_lngNursingWorkloadStatistics(IPrincipal p_objPrincipal, String p_strBeginDate, String p_strEndDate, String p_strDeptid
                                            , out DataTable p_dtbResult, string p_strHjalririaID);

        //护理统计
        long m_lngGetRptNusingPatientCount(IPrincipal p_objPrincipal, DateTime dtmStart, DateTime dtmEnd, ArrayList DeptID, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// 根据科室和时间查询护理统计
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="dtmTmp">时间</param>
        /// <param name="DeptID">科室</param>
        /// <returns></returns>
        long m_lngGetRptNusingPatientCount(IPrincipal p_objPrincipal, DateTime dtmTmp, String DeptID, out DataTable dt, string p_strHjalririaID);

        //主体
        /// <summary>
        /// 获取护理交班本，主体
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objVOArr"></param>
        /// <returns></returns>
        long m_lngGetNursingRpt(IPrincipal p_objPrincipal, out clsRptNursingForCS_VO[] p_objVOArr, string p_strHjalririaID);
        /// <summary>
        /// Same signature as m_lngGetNursingRpt. Only the CP suffix selects this variant, so a call
        /// to the wrong one still compiles.
        /// </summary>
        long m_lngGetNursingRptCP(IPrincipal p_objPrincipal, out clsRptNursingForCS_VO[] p_objVOArr, string p_strHjalririaID);
        /// <summary>
        /// 添加护理交班本
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_objVO">护理交班本VO</param>
        /// <param name="p_objVO_new">新生成的护理交班本VO</param>
        /// <returns>0成功，Long.MinValue失败</returns>
        long m_lngAddNursingField(IPrincipal p_objPrincipal, clsRptNursingForCS_VO p_objVO, out clsRptNursingForCS_VO p_objVO_new, string p_strHjalririaID);
        /// <summary>
        /// CP counterpart of m_lngAddNursingField with the same parameters; the created record
        /// comes back through p_objVO_new.
        /// </summary>
        long m_lngAddNursingFieldCP(IPrincipal p_objPrincipal, clsRptNursingForCS_VO p_objVO, out clsRptNursingForCS_VO p_objVO_new, string p_strHjalririaID);
        /// <summary>
        /// 修改护理交班本
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_objVO">护理交班本VO</param>
        /// <returns>0成功，Long.MinValue失败</returns>
        long m_lngUpdateNursingRptCP(IPrincipal p_objPrincipal, clsRptNursingForCS_VO p_objVO, string p_strHjalririaID);
        /// <summary>
        /// Shares its exact signature with m_lngUpdateNursingRptCP above, so the compiler cannot
        /// tell a call to the wrong one apart.
        /// </summary>
        long m_lngUpdateNursingRpt(IPrincipal p_objPrincipal, clsRptNursingForCS_VO p_objVO, string p_strHjalririaID);
        /// <summary>
        /// 删除护理交班本
        /// </summary>
        /// <param name="p_objPrincipal">安全执照</param>
        /// <param name="p_strSEQID">记录ID</param>
        /// <returns>0成功，Long.MinValue失败</returns>
        long m_lngDeleteNursingRpt(IPrincipal p_objPrincipal, string p_strSEQID, string p_strHjalririaID);

        /// <summary>
        /// 医嘱字典，订制查询
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_intType">搜索类型</param>
        /// <param name="p_strContent">搜索内容</param>
        /// <param name="dtResult">搜索结果</param>
        /// <returns>0成功，Long.MinValue失败</returns>
        long m_lngGetOrderDic(IPrincipal p_objPrincipal, int p_intType, string p_strContent, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// 获取科室
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_dtbDept">搜索结果</param>
        /// <returns>0成功，Long.MinValue失败</returns>
        long m_lngGetDept(IPrincipal p_objPrincipal, out DataTable p_dtbDept, string p_strHjalririaID);
        /// <summary>
        /// 增加或减少医嘱时选择项目
        /// </summary>
        /// <param name="p_objPrincipal">安全执照</param>
        /// <param name="p_intType">搜索类型</param>
        /// <param name="p_strContent">搜索内容</param>
        /// <param name="dtResult">搜索结果</param>
        /// <returns>0成功，Long.MinValue失败</returns>
        long m_lngGetChargeItem(IPrincipal p_objPrincipal, int p_intType,
                                              string p_strContent, out DataTable dtResult, string p_strHjalririaID);
    }
}
