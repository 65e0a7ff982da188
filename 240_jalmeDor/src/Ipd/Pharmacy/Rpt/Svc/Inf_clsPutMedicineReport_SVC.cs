/*
 * Service contract for the put-medicine reports: put and self-collected medicine summary sheets,
 * medicine store and area lookups, large-infusion issue sheets, put-medicine orders, return
 * queries, delivery summaries, usage types and bottle-label change logs. Every method takes the
 * caller's principal first and p_strHjalririaID last, returns a long status and passes results
 * back through out parameters as a DataTable, a Hashtable array or a string. GetPutMedDetailByDate
 * is overloaded; the longer form adds a report type and an area id to split the summary by grid
 * area. Date ranges arrive as strings in some methods and as DateTime in others.
 */
using System.Collections;
using System.Data;
using System.Security.Principal;
using System.Collections.Generic;
using System;

namespace Ipd.Pharmacy.Rpt.Svc
{
    /// <summary>
    /// 业务逻辑接口的类,具体功能参见 CSDD 文档！！！
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Pharmacy.Rpt.Svc.dll", "jalmeDor.Ipd.Pharmacy.Rpt.Svc.clsPutMedicineReport_SVC")]
    public interface Inf_clsPutMedicineReport_SVC
    {
        /// <summary>
        /// 取得放药汇总单数据
        /// </summary>
        long GetPutMedDetailByDate(IPrincipal p_objPrincipal, string p_strBegin, string p_strEnd, int p_intIsput, string p_strMedStoreId, string p_strMedType, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 取得药库区域信息
        /// </summary>
        long GetAreaById(IPrincipal p_objPrincipal, string medStoreId, out Hashtable[] hastArea, string p_strHjalririaID);

        /// <summary>
        /// 取得药库信息
        /// </summary>
        long m_lngGetMedStoreInfo(IPrincipal p_objPrincipal, out DataTable m_dtMedStore, string p_strHjalririaID);

        /// <summary>
        /// 6.4.1.2	取得药剂科所有药库目录
        /// </summary>
        long GetAreaByMedStoreId(IPrincipal p_objPrincipal, string medStoreId, out Hashtable[] hastArea, string p_strHjalririaID);

        /// <summary>
        /// 取得药品自领药汇总单
        /// </summary>
        long GetMedicineDetailByDate(IPrincipal p_objPrincipal, int p_intRptType, string p_strBegin, string p_strEnd, int p_intIsput, string p_strMedStoreId,string m_strSurgeryDeptid, string p_strMedType, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 取得药品汇总单按格子区域分类
        /// </summary>
        long GetPutMedDetailByDate(IPrincipal p_objPrincipal, int p_intRptType, string p_strBegin, string p_strEnd, int p_intIsput, string p_strMedStoreId, string p_strMedType, string p_strAreaId, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// Returns the department id for a storage id string through the out string;
        /// Inf_clsMedReturnStatisticsSVC declares the same signature.
        /// </summary>
        long m_lngGetDeptIDForStore(IPrincipal p_objPrincipal, string p_intStorageID, out string p_strDeptID, string p_strHjalririaID);

        /// <summary>
        /// Returns a drug store room's name for its id through the out string; also declared
        /// identically on Inf_clsMedReturnStatisticsSVC.
        /// </summary>
        long m_lngGetDrugStoreRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID);

        /// <summary>
        /// 大输液出库单
        /// </summary>
        /// <param name="p_blnDetail">true为单页打印false为双页</param>
        long m_lngGetTransfusionReport(IPrincipal p_objPrincipal, string p_strDrugStoreDeptID,bool p_blnDetail, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strNurseUnit, out DataTable p_dtbReport, string p_strHjalririaID);

        
        /// <summary>
        /// Begin and end days are strings here, and usage types come in as a list of strings rather
        /// than a single value.
        /// </summary>
        long m_lngQueryPutmedOrder(IPrincipal p_objPrincipal,string p_strBeginDay, string p_strEndDay, List<string> p_strUsageType, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// 药品退药查询
        /// </summary>
        long m_lngQueryMedicineRetrun(IPrincipal p_objPrincipal,DateTime p_dtBegin, DateTime p_dtEnd, string p_strEmpId,
                          string p_strUnitContent, int p_intType, string p_strDrugStore, int p_intDrugStore, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 查询药库
        /// </summary>
        long m_lngQueryDrugStore(IPrincipal p_objPrincipal, List<string> p_lstDstore, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 配送药品汇总表
        /// </summary>
        long m_lngGetPutMachineReport(IPrincipal p_objPrincipal, string p_strDrugStoreID, bool p_blnTotal, DateTime p_dtmStartTime, DateTime p_dtmEndTime, string p_strUnitID, string p_strLot, string p_strSend, out DataTable p_dtbReport, string p_strHjalririaID);

        //取得药品用法
        long m_lngGetUsageTypeInfo(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);

        //取得修改瓶签的日志信息
        long m_lngGetPutedBottleMarkListByConditions(IPrincipal p_objPrincipal,
             DateTime m_dtmBeginTime, DateTime m_dtmEndTime, string m_strSQLContent,
            List<string> p_lstParamValue, out DataTable p_dtbRerult, string p_strHjalririaID);
    }
}
