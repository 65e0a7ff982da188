/*
 * Each method passes its arguments in order to a service proxy and returns the service's long
 * result, along with any out or ref values it fills. Most methods build a new proxy through
 * clsServiceProxyFactory for that one call, so no proxy or query state is kept between calls and
 * they can be called in any order. Inf_clsHISReportZYNoTransation_Svc carries most queries.
 * Inf_clsHISReportZy_Supported_Svc, Inf_clsReportZY_Svc and Inf_clsReport handle the rest. Nearly
 * every call sends objPrincipal first and the hjalriria id from clsGlobalValueTool last. Only
 * m_lngGetBankCard catches exceptions; in the other methods a failing proxy call throws straight
 * to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using Ipd.Charge.Rpt.Svc;


namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Declares no fields of its own. The only per-instance value the methods read is objPrincipal,
    /// which comes from the base controller because it is not declared here. Calls on one instance
    /// therefore do not depend on each other.
    /// </summary>
    public class clsDcl_ReportZY : clsDomainController_Base
    {
        #region 住院项目统计
        /// <summary>
        /// CodeNo, the two date strings and the untyped ArrayList of department ids are passed
        /// through unchanged. The ArrayList elements are not inspected here, so their type is
        /// whatever the caller put in. dt is whatever table the service returns.
        /// </summary>
        public long m_lngRptItemDetailStat(string CodeNo, string BeginDate, string EndDate, ArrayList DeptIDArr, out System.Data.DataTable dt)
        {
            // The proxy is created for this call alone and is dropped when the method returns.
            // Most methods below repeat this, so no connection state carries over between report
            // queries.
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // The hjalriria id is read from clsGlobalValueTool on every call and not stored. If the
            // global hjalriria changes, later calls in this class are scoped to the new one.
            return m_objClient.m_lngRptItemDetailStat(objPrincipal, CodeNo, BeginDate, EndDate, DeptIDArr, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 收入业绩业绩分析按医生查询
        /// <summary>
        /// Both arguments are ref, so the caller must assign them before calling. The service
        /// receives the same variables and can replace the value object or the table, and the
        /// caller sees any replacement once the call returns.
        /// </summary>
        public long m_lngGetGroupInComeByDoctor(ref com.obsania.jalmeDor.ValueObject.clsGroupInComeByDoctorOrArea_VO objvalue_Param, ref DataTable dtbResult)
        {
            long lngRes = 0;
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // lngRes gets only the service's return value. If the proxy call throws, the exception
            // leaves the method and the initial 0 is never returned.
            lngRes = m_objClient.m_lngGetGroupInComeByDoctor(objPrincipal, ref objvalue_Param, ref dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion

        #region 收入业绩业绩分析按病区查询
        public long m_lngGetGroupInComeByArea(ref com.obsania.jalmeDor.ValueObject.clsGroupInComeByDoctorOrArea_VO objvalue_Param, ref DataTable dtbResult)
        {
            long lngRes = 0;
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            return lngRes;
        }
        #endregion

        #region 查找病区
        /// <summary>
        /// Declared internal, so only code in the same assembly can call it. strFindCode goes to
        /// the service as given, and objItemArr is the clsBIHArea array the service fills.
        /// </summary>
        internal long m_lngFindArea(string strFindCode, out clsBIHArea[] objItemArr)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            return m_objClient.m_lngFindArea(objPrincipal, strFindCode, out objItemArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 获取病人复合id
        /// <summary>
        /// 获取病人复合id
        /// </summary>
        /// <param name="inPatientID">住院号</param>
        /// <param name="dt">包好复合id的DataTable</param>
        /// <param name="p_intType"></param>
        /// <returns>出错信息</returns>
        internal long m_lngGetRegisterID(string inPatientID, out DataTable dt,int p_intType)
        {
            // The parameter order, with p_intType after the out table, matches the service call
            // position for position. p_intType is not checked here, so any int reaches the
            // service.
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            return m_objClient.m_lngGetRegisterID(objPrincipal, inPatientID, out dt, p_intType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 查询医保自负项目
        public long m_lngGetOwnCastItem(string strInpinsurancetype, string RegisterID, out DataTable dtResult)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // strInpinsurancetype and RegisterID are both strings, so a swap at a call site still
            // compiles. This method forwards them in declared order, insurance type first.
            return m_objClient.m_lngGetOwnCastItem(objPrincipal, strInpinsurancetype, RegisterID, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 获取上期结转记录 
        /// <summary>
        /// 获取上期结转记录 
        /// </summary>
        /// <param name="p_intType"> 0为全部 1为住院 2为门诊</param>
        /// <param name="p_strQuery">条件查询</param>
        /// <param name="dtmBegin">开始时间</param>
        /// <param name="dtmEnd">结束时间</param>
        /// <param name="dtResult">结果集</param>
        /// <returns></returns>
        public long m_lngGetPreItem(int p_intType, string p_strQuery, DateTime dtmBegin, DateTime dtmEnd, out DataTable dtResult)
        {
            // p_intType is forwarded unchanged, with no check that it is 0, 1 or 2. p_strQuery
            // goes to the service as a raw string, so whatever condition text the caller builds
            // reaches the service as is.
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            return m_objClient.m_lngGetPreItem(objPrincipal, p_intType, p_strQuery, dtmBegin, dtmEnd, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 护理记录单
        #region "查询护理记录单"
        public long m_lngGetRptNursingLog(DateTime dtmTmp, string DeptID, out DataTable dt)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // dtmTmp is passed as a full DateTime, time of day included, and is not cut down to a
            // date here. DeptID is forwarded even if empty.
            return m_objClient.m_lngGetRptNursingLog(objPrincipal, dtmTmp, DeptID, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #endregion

        #region 护理统计
        #region 查询护理统计
        /// <summary>
        ///  查询护理统计
        /// </summary>
        /// <param name="dtmTmp"></param>
        /// <param name="DeptID"></param>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        public long m_lngGetRptNusingStable(DateTime dtmTmp,string DeptID,out clsRptNursingResult_VO p_objVO)
        {
            // Unlike the table-returning queries, this one yields a single clsRptNursingResult_VO
            // through p_objVO. The object comes from the service, and this method neither checks
            // it nor supplies a default.
            Inf_clsHISReportZYNoTransation_Svc objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            return objClient.m_lngGetRptNusingStable(objPrincipal,dtmTmp,DeptID,out p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #endregion

        #region 科室日报表
        #region 获取病区列表
        public long m_lngGetsickArea(out DataTable p_dtbResult)
        {
            long lngRes = 0;
            // The null set here is overwritten by the out argument in the service call. On a
            // normal return the caller gets the service's table, and on an exception the method
            // exits without returning.
            p_dtbResult = null;
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            lngRes = m_objClient.m_lngGetsickArea(objPrincipal, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion

        #region 科室日报统计
        /// <summary>
        /// 查询科室日报表
        /// </summary>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_datReportDate">日期</param>
        /// <param name="p_objResult">出参，结果集</param>
        /// <returns></returns>
        internal long m_lngGetDeptReport(string p_strDeptID, DateTime p_datReportDate, out clsRptDeptZyVO p_objResult)
        {
            long lngRes = 0;
            Inf_clsHISReportZYNoTransation_Svc lngClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // The report date is forwarded as a DateTime with its time part. p_objResult is a
            // clsRptDeptZyVO filled by the service, the same type that m_lngSaveOrUpdateRecord
            // sends.
            lngRes =lngClient.m_lngGetDeptReport(objPrincipal,p_strDeptID,p_datReportDate,out p_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion

        #region 插入科室日报表
        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="p_objRptDeptZyVO">值对象</param>
        /// <returns></returns>
        internal long m_lngSaveOrUpdateRecord(clsRptDeptZyVO p_objRptDeptZyVO)
        {
            long lngRes = 0;
            Inf_clsReportZY_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsReportZY_Svc>();
            // This call goes through Inf_clsReportZY_Svc, not the
            // Inf_clsHISReportZYNoTransation_Svc used by m_lngGetDeptReport. A read and a save of
            // the same clsRptDeptZyVO type therefore go through two different service interfaces.
            lngRes =m_objClient.m_lngSaveOrUpdateRecord(objPrincipal, p_objRptDeptZyVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion

        #region 查询科室表头信息
        internal long m_lngGetDeptInformation(string p_strEmpID, out DataTable p_dtbDeptInfo)
        {
            long m_lngReg = 0;
            Inf_clsHISReportZYNoTransation_Svc objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // The service method is m_lngGetDeptInfo, not m_lngGetDeptInformation as here, so
            // searching for one name will not find the other end of the call. p_strEmpID is
            // forwarded as given.
            m_lngReg =objClient.m_lngGetDeptInfo(objPrincipal, p_strEmpID, out p_dtbDeptInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return m_lngReg;
        }
        #endregion

        #region 查询固定报表统计数据
        /// <summary>
        /// 查询固定报表统计数据
        /// </summary>
        /// <param name="p_lstDeptID">科室ID集合</param>
        /// <param name="p_dtmStart">开始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns></returns>
        internal long m_lngSearchResultData(List<string> p_lstDeptID, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult)
        {
            // This overload takes only the department list and the date range. A call with four
            // arguments binds here, and inserting an inpatient number as the second argument
            // selects the overload below. An empty or null list is forwarded without a check.
            Inf_clsHISReportZYNoTransation_Svc client = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            return client.m_lngSearchResultData(objPrincipal, p_lstDeptID, p_dtmStart, p_dtmEnd, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #region 查询固定报表统计数据
        /// <summary>
        /// 查询固定报表统计数据
        /// </summary>
        /// <param name="p_lstDeptID">科室ID集合</param>
        /// <param name="p_strInhosptalNo">住院号</param>
        /// <param name="p_dtmStart">开始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns></returns>
        internal long m_lngSearchResultData(List<string> p_lstDeptID,string p_strInhosptalNo, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult)
        {
            // Same query as the overload above, narrowed by the inpatient number that sits between
            // the department list and the dates. The service call uses the matching overload with
            // that extra string in the same position.
            Inf_clsHISReportZYNoTransation_Svc client = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            return client.m_lngSearchResultData(objPrincipal, p_lstDeptID, p_strInhosptalNo,p_dtmStart, p_dtmEnd, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #endregion
        #endregion

        #region 查询固定报表统计数据(按医嘱日期统计)
        /// <summary>
        /// 查询固定报表统计数据
        /// </summary>
        /// <param name="p_lstDeptID">科室ID集合</param>
        /// <param name="p_dtmStart">开始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns></returns>
        internal long m_lngSearchResultDataForOrderic(List<string> p_lstDeptID, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult)
        {
            // Signature identical to the first m_lngSearchResultData. It differs only in
            // forwarding to the service's m_lngSearchResultDataForOrderic, so the two are chosen
            // by name alone.
            Inf_clsHISReportZYNoTransation_Svc client = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            return client.m_lngSearchResultDataForOrderic(objPrincipal, p_lstDeptID, p_dtmStart, p_dtmEnd, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #region 查询固定报表统计数据
        /// <summary>
        /// 查询固定报表统计数据
        /// </summary>
        /// <param name="p_lstDeptID">科室ID集合</param>
        /// <param name="p_strInhosptalNo">住院号</param>
        /// <param name="p_dtmStart">开始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns></returns>
        internal long m_lngSearchResultDataForOrderic(List<string> p_lstDeptID, string p_strInhosptalNo, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult)
        {
            // Adds the inpatient number as the second m_lngSearchResultData overload does. Across
            // all four search methods, the choice is only a matter of name and argument count,
            // since each is a single forwarding call.
            Inf_clsHISReportZYNoTransation_Svc client = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            return client.m_lngSearchResultDataForOrderic(objPrincipal, p_lstDeptID, p_strInhosptalNo, p_dtmStart, p_dtmEnd, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #endregion
        #region 住院收治患者产生情况统计报表
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_strType"></param>
        /// <param name="p_dtbDate"></param>
        /// <returns></returns>
        public long m_lngGetInceptPatientData(string p_strStartDate,string p_strEndDate,string p_strType,out DataTable p_dtbDate)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // The dates and p_strType are strings, so their format is agreed between the caller
            // and the service. Nothing here parses or validates them.
            return m_objClient.m_lngGetInceptPatientData(objPrincipal, p_strStartDate, p_strEndDate, p_strType, out p_dtbDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 主管医师住院收治患者产生情况统计
        /// <summary>
        /// 查询主管医师住院收治患者产生情况统计
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_strType"></param>
        /// <param name="p_strStatus"></param>
        /// <param name="p_strDeptId"></param>
        /// <param name="p_dtbData"></param>
        /// <returns></returns>
        public long m_lngGetDoctorInceptPatientDate(string p_strStartDate, string p_strEndDate, string p_strType, string p_strStatus,string p_strDeptId , out DataTable p_dtbData)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Five string inputs in a row (two dates, type, status, department) share one type, so
            // the compiler cannot catch a swapped pair. The order here matches the service call
            // position for position.
            return m_objClient.m_lngGetDoctorInceptPatientDate(objPrincipal, p_strStartDate, p_strEndDate, p_strType, p_strStatus,p_strDeptId, out p_dtbData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 主管医生住院收治患者产生情况统计明细
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_strType"></param>
        /// <param name="p_strStatus"></param>
        /// <param name="p_strDeptId"></param>
        /// <param name="p_dtbData"></param>
        /// <returns></returns>
        public long m_lngGetDoctorInceptPatientDetial(string p_strStartDate, string p_strEndDate, string p_strType, string p_strStatus, string p_strDeptId, out DataTable p_dtbData)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Detail counterpart of the method above with the same six parameters, forwarded to
            // the service's m_lngGetDoctorInceptPatientDetial overload of the same shape.
            return m_objClient.m_lngGetDoctorInceptPatientDetial(objPrincipal, p_strStartDate, p_strEndDate, p_strType, p_strStatus, p_strDeptId, out p_dtbData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Drops type, status and department and filters by p_strDoctorId instead. A call with
        /// three strings and an out table binds to this overload, and one with five strings binds
        /// to the overload above.
        /// </summary>
        public long m_lngGetDoctorInceptPatientDetial(string p_strStartDate, string p_strEndDate, string p_strDoctorId, out DataTable p_dtbData)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            return m_objClient.m_lngGetDoctorInceptPatientDetial(objPrincipal, p_strStartDate, p_strEndDate, p_strDoctorId, out p_dtbData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 住院区域社保费用统计(市级省外)
        public long m_lngQueryAreaSocialized(string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, string[] p_strAreaArr, out DataTable p_dtDate, out DataTable p_dtDateDetial)
        {
            long lngRes = 0;
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // The two string arrays sit on either side of the dates: p_strAreaSocializedIDArr
            // comes first and p_strAreaArr comes after the end date. Both out tables, p_dtDate and
            // p_dtDateDetial, are assigned by the single service call.
            lngRes = m_objClient.m_lngQueryAreaSocialized(objPrincipal, p_strAreaSocializedIDArr, p_strStartDate, p_strEndDate, p_strAreaArr, out p_dtDate, out p_dtDateDetial, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion

        #region 住院全省各市社保汇总统计--省医保
        public long m_lngQueryProvinceSocialized(string[] p_strProvinceSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, out DataTable p_dtDateDetial,string strRptID)
        {
            // No area array is taken here, unlike m_lngQueryAreaSocialized. Only the id array, the
            // two date strings and strRptID shape this query.
            long lngRes = 0;
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // strRptID is the last business argument, right before the hjalriria id. This is unlike
            // most methods here, which put the report id first.
            lngRes = m_objClient.m_lngQueryProvinceSocialized(objPrincipal, p_strProvinceSocializedIDArr, p_strStartDate, p_strEndDate, out p_dtDate, out p_dtDateDetial, strRptID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion

        #region 住院区域社保费用统计
        public long m_lngQueryCitySocialized(string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, out DataTable p_dtDateDetial
            ,out DataTable p_dtbBedInfo,bool m_bolFylb,string m_strPIdentity,string m_strTxcw)
        {
            long lngRes = 0;
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Three out tables come back, the third being p_dtbBedInfo. The bool and the two
            // strings declared after the out parameters go to the service in that same order, just
            // before the hjalriria id.
            lngRes = m_objClient.m_lngQueryCitySocialized(objPrincipal, p_strAreaSocializedIDArr, p_strStartDate, p_strEndDate, out p_dtDate, out p_dtDateDetial, out p_dtbBedInfo,m_bolFylb, m_strPIdentity, m_strTxcw,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion

        #region 住院区域医保费用按市统计 汇总统计
        public long m_lngQueryCityCollectSocialized(string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, out DataTable p_dtDateDetial)
        {
            long lngRes = 0;
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Same inputs as m_lngQueryCitySocialized without the bed table and the three trailing
            // filters, forwarded to m_lngQueryCityCollectSocialized.
            lngRes = m_objClient.m_lngQueryCityCollectSocialized(objPrincipal, p_strAreaSocializedIDArr, p_strStartDate, p_strEndDate, out p_dtDate, out p_dtDateDetial, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion

        #region 医院日报表统计
        /// <summary>
        /// 获取医院住院费用统计表
        ///(入院登记科室--收入按照科室，按照大类统计;入院登记科室--收入按照科室，按照明细统计;而各科出院病人收费汇总统计表;各科入院病人收费汇总统计表;而各科转过来的病人医疗收费汇总统计表(转院转科);各科病人异动医疗收费汇总统计表(出院、死亡异动日期-1);医院日病人统计表;)
        /// </summary>
        /// <param name="p_strReptID">报表ID</param>
        /// <param name="dtmBegin">开始时间</param>
        /// <param name="dtmEnd">结束时间</param>
        /// <param name="p_arrDept">科室列表</param>
        /// <param name="p_intFlag">判断是否是单个科室查询１代表是</param>
        /// <param name="p_dsResult">存放结果集和rdlc变量的集合</param>
        /// <returns></returns>
        public long m_lngGetHjalririaIncome_HY(string p_strReptID, DateTime dtmBegin, DateTime dtmEnd, ArrayList p_arrDept, int p_intFlag, out DataSet p_dsResult)
        {
           Inf_clsHISReportZy_Supported_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
           // This is the only factory-built proxy call here that sends no hjalriria id. p_intFlag
           // is forwarded as given and not compared with the department count, so a flag of 1 with
           // three departments in p_arrDept reaches the service unchanged.
           return m_objClient.m_lngGetHjalririaIncome_HY(objPrincipal, p_strReptID, dtmBegin, dtmEnd, p_arrDept, p_intFlag, out p_dsResult);
        }

        #region 医院日报表统计
        /// <summary>
        /// 获取医院住院补充统计表
        /// 1.收入按照科室，按照明细统计表（汇总合计）（院区转科和出院病人还是要查）
        /// 2.各科出院病人收费汇总统计表（汇总合计）
        /// 3.各科入院病人收费汇总统计表（汇总合计）
        /// 4.医院日病人统计表（汇总合计）
        /// 5.各科室医疗收费汇总统计表（按照登记科室统计表）(转院转科)（汇总合计）
        /// 6.各科室医疗收费汇总统计表（按照转入科室科室统计表）(转院转科)（汇总合计）
        /// 7.各科室医疗收费汇总统计表（按照转出科室统计表）(转院转科)（汇总合计）
        /// 8.各科病人异动医疗收费汇总统计表(出院、死亡异动日期-1)（汇总合计）
        /// </summary>
        /// <param name="p_strReptID">模板号</param>
        /// <param name="dtmBegin">开始时间</param>
        /// <param name="dtmEnd">结束时间</param>
        /// <param name="p_dsResult">结果集</param>
        /// <returns></returns>
        public long m_lngGetHjalririaIncome_HYFroAll(string p_strReptID, DateTime dtmBegin, DateTime dtmEnd, out DataSet p_dsResult)
        {
            // Uses the same interface as m_lngGetHjalririaIncome_HY, but unlike that method it
            // sends the hjalriria id as the final argument.
            Inf_clsHISReportZy_Supported_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            // This whole-hjalriria variant takes no department list or flag. It returns a DataSet
            // covering all the supplementary tables listed in the summary.
            return m_objClient.m_lngGetHjalririaIncome_HYFroAll(objPrincipal, p_strReptID, dtmBegin, dtmEnd, out p_dsResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
       #endregion

        #region 获取病人住院日数统计表
        /// <summary>
        /// 获取病人住院日数统计表
        /// </summary>
        /// <param name="dtmBegin">开始时间</param>
        /// <param name="dtmEnd">结束时间</param>
        /// <param name="p_arrDept">科室列表</param>
        /// <param name="dt">结果集</param>
        /// <returns></returns>
        public long m_lngGetHjalririaDay(DateTime dtmBegin, DateTime dtmEnd, ArrayList p_arrDept, out System.Data.DataTable dt)
        {
             // p_arrDept is an ArrayList, as in m_lngGetHjalririaIncome_HY, and is not read here,
             // so an empty list goes to the service as it is.
             Inf_clsHISReportZy_Supported_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
             // This query uses the Inf_clsHISReportZy_Supported_Svc interface, like the other
             // hjalriria daily statistics, and not the query interface used by most methods here.
             return m_objClient.m_lngGetHjalririaDay(objPrincipal, dtmBegin, dtmEnd, p_arrDept, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 获取病人住院日数统计表For全院
        /// <summary>
        /// 获取病人住院日数统计表For全院
        /// </summary>
        /// <param name="dtmBegin">开始时间</param>
        /// <param name="dtmEnd">结束时间</param>
        /// <param name="dt">结果集</param>
        /// <returns></returns>
        public long m_lngGetHjalririaDay_ForAll(DateTime dtmBegin, DateTime dtmEnd, out System.Data.DataTable dt)
        {
            Inf_clsHISReportZy_Supported_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            // This is the same statistic as m_lngGetHjalririaDay for the whole hjalriria, with no
            // department list.
            return m_objClient.m_lngGetHjalririaDay_ForAll(objPrincipal, dtmBegin, dtmEnd, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region ICU病人本期业务收入明细、介入手术收费明细
        /// <summary>
        /// ICU病人本期业务收入明细: p_intFlag 为统计口径(界面的科室类型序号), p_intStatus 为病人状态(1 在院, 2 出院未结, 3 出院已结, -1 全部)
        /// </summary>
        public long m_lngGetChargeICUPer(DateTime p_dtmStartTime, DateTime p_dtmEndTime, int p_intFlag, string p_strDeptID, int p_intStatus, out DataTable p_dtbResult)
        {
            Inf_clsHISReportZy_Supported_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            // p_intFlag and p_intStatus go to the service unchecked. A status such as 4, outside
            // the values the summary lists, is forwarded just like 1 or -1, and how it is handled
            // is left to the service.
            return m_objClient.m_lngGetChargeICUPer(objPrincipal, p_dtmStartTime, p_dtmEndTime, p_intFlag, p_strDeptID, p_intStatus, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 介入手术收费明细: 参数同 m_lngGetChargeICUPer
        /// </summary>
        public long m_lngGetJRSurgeryCharge(DateTime p_dtmStartTime, DateTime p_dtmEndTime, int p_intFlag, string p_strDeptID, int p_intStatus, out DataTable p_dtbResult)
        {
            Inf_clsHISReportZy_Supported_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            // Same parameter list and flow as m_lngGetChargeICUPer; only the service method,
            // m_lngGetJRSurgeryCharge, differs. A change to the shared parameter meanings
            // therefore touches both methods.
            return m_objClient.m_lngGetJRSurgeryCharge(objPrincipal, p_dtmStartTime, p_dtmEndTime, p_intFlag, p_strDeptID, p_intStatus, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 获取自己拥有的科室
        public long m_lngGetAllDeptByEmpid(string strEmpid,out List<clsDepartmentVO> p_lstAllDept)
        {
            Inf_clsHISReportZYNoTransation_Svc item = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Calls the service overload that takes a third argument, passed here as a literal
            // null between strEmpid and the out list. The department list is filled by that call.
            return item.m_lngGetAllDeptByEmpid(objPrincipal, strEmpid, null, out p_lstAllDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #region 获取自己拥有的科室
        /// <summary>
        /// 根据科室查询
        /// </summary>
        /// <param name="strDeptID"></param>
        /// <param name="p_lstAllDept"></param>
        /// <returns></returns>
        public long m_lngGetAllDeptByDeptArray(string[] strDeptID, out List<clsDepartmentVO> p_lstAllDept)
        {
            Inf_clsHISReportZYNoTransation_Svc item = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Despite its own name, this method calls the service's m_lngGetAllDeptByEmpid,
            // picking the overload whose second argument is a string array of department ids. The
            // other overload takes an employee id plus an extra argument.
            return item.m_lngGetAllDeptByEmpid(objPrincipal, strDeptID, out p_lstAllDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        #endregion

        #region 医疗业务科室收入统计表
        /// <summary>
        /// 查询医疗业务科室收入统计表
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="p_strDateBegin">开始日期</param>
        /// <param name="p_strDateEnd">结束日期</param>
        /// <param name="p_lstDeptid">科室</param>
        /// <param name="dtResult">结果集</param>
        /// <returns></returns>
        public long m_lngGetChargeDeptRpt(string flag, string p_strDateBegin, string p_strDateEnd, List<clsDepartmentVO> p_lstDeptid, out DataTable dtResult)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // flag is the first business argument and is a string. It is forwarded with the date
            // strings as is. p_lstDeptid carries whole clsDepartmentVO objects of the kind the two
            // department lookups above return.
            return m_objClient.m_lngGetChargeDeptRpt(objPrincipal, flag, p_strDateBegin, p_strDateEnd,  p_lstDeptid, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 全院统计
        /// <summary>
        /// 全院统计
        /// </summary>
        /// <param name="dtmEdit">结算日期</param>
        /// <param name="p_dclAllInCome">总收入</param>
        /// <param name="p_dclCharge">住院费用</param>
        /// <param name="p_dclPatientCount">总病人数量</param>
        /// <param name="p_intInNum">入院病人数量</param>
        /// <param name="p_intOutNum">出院病人数量</param>
        /// <param name="p_dclBedPre">病床周转次数</param>
        /// <returns></returns>
        public long m_lngHjalririaStatistics(DateTime dtmEdit, out decimal p_dclAllInCome, out decimal p_dclCharge, out decimal p_dclPatientCount, out int p_intInNum, out int p_intOutNum, out decimal p_dclBedPre)
        {
            Inf_clsHISReportZy_Supported_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            // p_dclPatientCount is a decimal while the admission and discharge counts are ints, so
            // the three counts do not share a type. All six out values are assigned by this one
            // service call.
            long lngRes = m_objClient.m_lngHjalririaStatistics(objPrincipal,dtmEdit, out p_dclAllInCome, out p_dclCharge, out p_dclPatientCount, out p_intInNum, out p_intOutNum, out p_dclBedPre, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Clearing the local reference does not affect the out values, which the call has
            // already assigned.
            m_objClient = null;
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 获取住院费用报表分析项目分类
        /// </summary>
        /// <param name="p_strRpt"></param>
        /// <param name="p_gdicGroup"></param>
        /// <returns></returns>
        public long m_lngGetRptGroup(string p_strRpt, out Dictionary<string, string> p_gdicGroup)
        {
            Inf_clsHISReportZy_Supported_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            // The dictionary of string keys and string values is returned as the service builds
            // it. This method does not check it for null or for an empty result.
            long lngRes = m_objClient.m_lngGetRptGroup(objPrincipal, p_strRpt, out p_gdicGroup, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objClient = null;
            return lngRes;
        }
        #region 住院处日病人运作情况明细表
        /// <summary>
        /// 住院处日病人运作情况明细表
        /// </summary>
        /// <param name="p_dtmStartTime"></param>
        /// <param name="p_dtmEndTime"></param>
        /// <param name="p_strDeptID"></param>
        /// <param name="blnType"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngRptAllOutHjalririaRegByDate(DateTime p_dtmStartTime, DateTime p_dtmEndTime,string p_strDeptID,bool blnType, out DataTable p_dtbResult)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // blnType is forwarded between the department id and the out table. No department id
            // check happens here, so an empty string reaches the service.
            return m_objClient.m_lngRptAllOutHjalririaRegByDate(objPrincipal, p_dtmStartTime, p_dtmEndTime, p_strDeptID, blnType, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 住院手术质控统计
        /// <summary>
        /// 住院手术质控统计
        /// </summary>
        /// <param name="p_dtmStartTime"></param>
        /// <param name="p_dtmEndTime"></param>
        /// <param name="p_intFlag"></param>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_intStatus"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetTableDetailsSurgeryCosts(DateTime p_dtmStartTime , DateTime p_dtmEndTime ,int p_intFlag , string p_strDeptID , int p_intStatus , out DataTable p_dtbResult)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Has the same start, end, flag, department and status shape as m_lngGetChargeICUPer,
            // but goes through Inf_clsHISReportZYNoTransation_Svc rather than the supported
            // interface.
            long lngRes = m_objClient.m_lngGetTableDetailsSurgeryCosts(objPrincipal, p_dtmStartTime, p_dtmEndTime, p_intFlag, p_strDeptID, p_intStatus, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objClient = null;
            return lngRes;
        }
        #endregion


        #region "查询报表需要的参数值"
        /// <summary>
        /// 查询报表需要的参数值
        /// </summary>
        /// <param name="p_strExecDeptId"></param>
        /// <returns></returns>
        public long m_lngGetParm(out string p_strExecDeptId)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Takes no input but the principal and the hjalriria id. The single string result
            // comes back through p_strExecDeptId.
            long lngRes = m_objClient.m_lngGetParm(objPrincipal, out p_strExecDeptId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objClient = null;
            return lngRes;
        }
        #endregion

        #region 住院逃费统计表
        /// <summary>
        /// 住院逃费统计表
        /// </summary>
        /// <param name="p_strStartDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_dtbReulst">结果</param>
        /// <returns></returns>
        public long m_lngGetEscapeChargeRpt(string p_strStartDate, string p_strEndDate, out DataTable p_dtbReulst)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // The start and end dates are strings forwarded without parsing. m_lngEscapePart below
            // takes the same inputs and differs only in the service method it names.
            long lngRes = m_objRpt.m_lngGetEscapeChargeRpt(objPrincipal, p_strStartDate, p_strEndDate, out p_dtbReulst, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion


        #region 住院逃费统计表(显示之前特定报表)
        /// <summary>
        /// 住院逃费统计表(显示之前特定报表)
        ///  逃费统计表以出院登记时间统计。只统计在院的病人，包括请假病人，基本项目含往来账目、药剂费用、医疗费用、临床检验、血费、X线费用、CT费用、
        ///  超声费用、核磁费用、病理检查、眼科诊疗、床位费用、详见逃费统计表
        /// </summary>
        /// <param name="p_strStartDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_dtbReulst">出参数集合</param>
        /// <returns></returns>
        public long m_lngEscapePart(string p_strStartDate, string p_strEndDate, out DataTable p_dtbReulst)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Same argument list as m_lngGetEscapeChargeRpt, forwarded to m_lngEscapePart. Which
            // of the two a caller uses decides which service query produces the table.
            long lngRes = m_objRpt.m_lngEscapePart(objPrincipal, p_strStartDate, p_strEndDate, out p_dtbReulst, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 医嘱查询病人
        /// <summary>
        /// 医嘱查询病人
        /// </summary>
        /// <param name="p_strStart">开始时间</param>
        /// <param name="p_strEnd">结束时间</param>
        /// <param name="p_strStatus">状态</param>
        /// <param name="p_dtbResutl">结果集</param>
        /// <returns></returns>
        public long m_lngOrderSelectPatientWithCreatDate(string p_strStart, string p_strEnd, string p_strStatus, out DataTable p_dtbResutl)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // p_strStatus is a string, not an int code, and is passed through unchanged with the
            // two date strings.
            long lngRes = m_objRpt.m_lngOrderSelectPatientWithCreatDate(objPrincipal, p_strStart, p_strEnd, p_strStatus, out p_dtbResutl, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion



        #region 发票汇总表
        /// <summary>
        /// 发票汇总表
        /// </summary>
        /// <param name="p_strStart">开始时间</param>
        /// <param name="p_strEnd">结束时间</param>
        /// <param name="p_dtbInvoice">结果集</param>
        /// <returns></returns>
        public long m_lngGetInvoiceInfoByDate(string p_strStart, string p_strEnd, out DataTable p_dtbInvoice)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Selects by date range. m_lngGetInvoiceInfoByNO below takes an invoice number range
            // in the same two string positions, so the two differ only in which service method
            // reads those strings.
            long lngRes = m_objRpt.m_lngGetInvoiceInfoByDate(objPrincipal, p_strStart, p_strEnd, out p_dtbInvoice, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        /// <summary>
        /// 发票汇总表
        /// </summary>
        /// <param name="p_strInvoiceStart">开始号</param>
        /// <param name="p_strInvoiceEnd">结束号</param>
        /// <param name="p_dtbInvoice">结果集</param>
        /// <returns></returns>
        public long m_lngGetInvoiceInfoByNO(string p_strInvoiceStart,string p_strInvoiceEnd,out DataTable p_dtbInvoice)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Both invoice bounds are strings, so number padding or format is not normalised here
            // before the service receives them.
            long lngRes = m_objRpt.m_lngGetInvoiceInfoByNO(objPrincipal, p_strInvoiceStart, p_strInvoiceEnd, out p_dtbInvoice, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 发票分类统计表
        /// <summary>
        /// 发票明细(按发票打印时间进行查询)
        /// </summary>
        /// <param name="p_strStart">开始日期</param>
        /// <param name="p_strEnd">结束日期</param>
        /// <param name="p_strRptId">报表内含的分类</param>
        /// <param name="p_dtbInvoiceClassify">结果集</param>
        /// <returns></returns>
        public long m_lngGetInvoiceClassifyByDate(string p_strStart, string p_strEnd, string p_strRptId, out DataTable p_dtbInvoiceClassify)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // p_strRptId sits between the date range and the out table, and the ByNO variant below
            // keeps it in the same slot.
            long lngRes = m_objRpt.m_lngGetInvoiceClassifyByDate(objPrincipal, p_strStart, p_strEnd,p_strRptId, out p_dtbInvoiceClassify, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }

        /// <summary>
        /// 发票明细(按发票号进行查询)
        /// </summary>
        /// <param name="p_strInvoiceStart">开始号</param>
        /// <param name="p_strInvoiceEnd">结束号</param>
        /// <param name="p_strRptId">报表内含的分类</param>
        /// <param name="p_dtbInvoiceClassify">结果集</param>
        /// <returns></returns>
        public long m_lngGetInvoiceClassifyByNO(string p_strInvoiceStart, string p_strInvoiceEnd, string p_strRptId, out DataTable p_dtbInvoiceClassify)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Same shape as m_lngGetInvoiceClassifyByDate, with invoice numbers in place of dates,
            // forwarded to m_lngGetInvoiceClassifyByNO.
            long lngRes = m_objRpt.m_lngGetInvoiceClassifyByNO(objPrincipal, p_strInvoiceStart, p_strInvoiceEnd, p_strRptId, out p_dtbInvoiceClassify, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 出院病人收费汇总
        /// <summary>
        /// 出院病人收费汇总
        /// </summary>
        /// <param name="p_strStartDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns></returns>
        public long m_lngOutHjalririaPatientCharge(string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Two date strings go in and one table comes out, with no filtering or checks added on
            // this side.
            long lngRes = m_objRpt.m_lngOutHjalririaPatientCharge(objPrincipal, p_strStartDate, p_strEndDate, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 各科住院病人收费分类
        /// <summary>
        /// 各科住院病人收费分类
        /// </summary>
        /// <param name="p_strStratDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns></returns>
        public long m_lngDeptChargeCateStat_gy(string p_strStratDate, string p_strEndDate, out DataTable p_dtbResult)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Same two-date, one-table shape as the discharge summary above, forwarded to
            // m_lngDeptChargeCateStat_gy.
            long lngRes = m_objRpt.m_lngDeptChargeCateStat_gy(objPrincipal, p_strStratDate, p_strEndDate, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 各科室医疗收费汇总统计表
        /// <summary>
        /// 各科室医疗收费汇总统计表
        /// </summary>
        /// <param name="p_strStartDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_strXiyaoArr"></param>
        /// <param name="p_strZhongchengyaoArr"></param>
        /// <param name="p_strZhongcaoyaoArr"></param>
        /// <param name="p_strQitaArr"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngLaborDeptYearReport(string p_strStartDate, string p_strEndDate, string[] p_strXiyaoArr, string[] p_strZhongchengyaoArr, string[] p_strZhongcaoyaoArr, string[] p_strQitaArr, out DataTable p_dtbResult)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // The four string arrays must be in the positions m_lngSelectReportCate returns them.
            // Because all four are string[], a swap compiles and the service receives the arrays
            // in different roles.
            long lngRes = m_objRpt.m_lngLaborDeptYearReport(objPrincipal, p_strStartDate, p_strEndDate, p_strXiyaoArr, p_strZhongchengyaoArr, p_strZhongcaoyaoArr, p_strQitaArr, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }

        /// <summary>
        /// 获取医疗业务报表各种类型的字符串数组
        /// </summary>
        /// <param name="p_strParmReport"></param>
        /// <param name="p_strXiyaoArr"></param>
        /// <param name="p_strZhongchengyaoArr"></param>
        /// <param name="p_strZhongcaoyaoArr"></param>
        /// <param name="p_strQitaArr"></param>
        /// <returns></returns>
        public long m_lngSelectReportCate(string p_strParmReport, out string[] p_strXiyaoArr, out string[] p_strZhongchengyaoArr, out string[] p_strZhongcaoyaoArr, out string[] p_strQitaArr)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Fills, from one report parameter string, the four arrays that
            // m_lngLaborDeptYearReport takes, in the same order. Calling this first and passing
            // the results straight on keeps the categories aligned.
            long lngRes = m_objRpt.m_lngSelectReportCate(objPrincipal, p_strParmReport, out p_strXiyaoArr, out p_strZhongchengyaoArr, out p_strZhongcaoyaoArr, out p_strQitaArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 病人病区手术费用统计表
        /// <summary>
        /// 病员病区手术费用统计表
        /// </summary>
        /// <param name="p_strParmReport"></param>
        /// <param name="p_strYaopinArr"></param>
        /// <param name="p_strshoushuArr"></param>
        /// <param name="p_strMazuiArr"></param>
        /// <param name="p_strCailiaoArr"></param>
        /// <param name="p_strXuefeiArr"></param>
        /// <param name="p_strXiyangArr"></param>
        /// <param name="p_strJianyanArr"></param>
        /// <param name="p_strXuexingPeixueArr"></param>
        /// <param name="p_strBinglijianchaArr"></param>
        /// <param name="p_strQitaArr"></param>
        /// <returns></returns>
        public long m_lngSelectReportCatePatientSurgeryCharge(string p_strParmReport, out string[] p_strYaopinArr, out string[] p_strshoushuArr, out string[] p_strMazuiArr, out string[] p_strCailiaoArr, out string[] p_strXuefeiArr, out string[] p_strXiyangArr, out string[] p_strJianyanArr, out string[] p_strXuexingPeixueArr, out string[] p_strBinglijianchaArr, out string[] p_strQitaArr)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // The ten out arrays match the ten array inputs of m_lngPatientSurgeryChargeReprort
            // position for position. The expected order is this method first, then that one with
            // the arrays passed unchanged.
            long lngRes = m_objRpt.m_lngSelectReportCatePatientSurgeryCharge(objPrincipal, p_strParmReport, out p_strYaopinArr, out p_strshoushuArr, out p_strMazuiArr, out p_strCailiaoArr, out p_strXuefeiArr, out p_strXiyangArr, out p_strJianyanArr, out p_strXuexingPeixueArr, out p_strBinglijianchaArr, out p_strQitaArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }

        /// <summary>
        /// 病员病区手术费用统计表
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_strSurgeryDeptId"></param>
        /// <param name="p_strDeptId"></param>
        /// <param name="p_strYaopinArr"></param>
        /// <param name="p_strshoushuArr"></param>
        /// <param name="p_strMazuiArr"></param>
        /// <param name="p_strCailiaoArr"></param>
        /// <param name="p_strXuefeiArr"></param>
        /// <param name="p_strXiyangArr"></param>
        /// <param name="p_strJianyanArr"></param>
        /// <param name="p_strXuexingPeixueArr"></param>
        /// <param name="p_strBinglijianchaArr"></param>
        /// <param name="p_strQitaArr"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngPatientSurgeryChargeReprort(string p_strStartDate, string p_strEndDate, string p_strSurgeryDeptId, string p_strDeptId, string[] p_strYaopinArr, string[] p_strshoushuArr, string[] p_strMazuiArr, string[] p_strCailiaoArr, string[] p_strXuefeiArr, string[] p_strXiyangArr, string[] p_strJianyanArr, string[] p_strXuexingPeixueArr, string[] p_strBinglijianchaArr, string[] p_strQitaArr, out DataTable p_dtbResult)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // p_strSurgeryDeptId and then p_strDeptId come before the ten category arrays, and all
            // are forwarded in declared order. Any two of the ten arrays can be swapped without a
            // compile error.
            long lngRes = m_objRpt.m_lngPatientSurgeryChargeReprort(objPrincipal, p_strStartDate, p_strEndDate, p_strSurgeryDeptId, p_strDeptId, p_strYaopinArr, p_strshoushuArr, p_strMazuiArr, p_strCailiaoArr, p_strXuefeiArr, p_strXiyangArr, p_strJianyanArr, p_strXuexingPeixueArr, p_strBinglijianchaArr, p_strQitaArr, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 各科病人转科收费统计表
        /// <summary>
        /// 各科病人转科收费统计表
        /// </summary>
        /// <param name="p_strStratDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_strDeptId"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngDeptPatientTransferDeptCharge(string p_strStratDate, string p_strEndDate, string p_strDeptId, out DataTable p_dtbResult)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // A single department id narrows this report and is passed as given, even when empty.
            long lngRes = m_objRpt.m_lngDeptPatientTransferDeptCharge(objPrincipal, p_strStratDate, p_strEndDate, p_strDeptId, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 住院票据报表
        #region 查询住院空白票据
        /// <summary>
        /// 查询住院空白票据
        /// </summary>
        /// <param name="p_dtmStart">查询开始时间</param>
        /// <param name="p_dtmEnd">查询结束时间</param>
        /// <param name="p_stEmpNo">收款员工号</param>
        /// <param name="p_dtbReulst">查询结果集</param>
        /// <returns></returns>
        public long m_lngGetCollectorReport_Blank(DateTime p_dtmStart, DateTime p_dtmEnd, string p_stEmpNo, out DataTable p_dtbReulst)
        {
            Inf_clsHISReportZy_Supported_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            // The collector reports go through the supported interface. p_stEmpNo is forwarded
            // with both DateTime bounds, time parts included.
            long lngRes = m_objRpt.m_lngGetCollectorReport_Blank(objPrincipal, p_dtmStart, p_dtmEnd, p_stEmpNo, out p_dtbReulst, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region "查询住院收款员日记帐"
        /// <summary>
        /// 查询住院收款员日记帐
        /// </summary>
        /// <param name="p_dtmStart">查询开始时间</param>
        /// <param name="p_dtmEnd">查询结束时间</param>
        /// <param name="p_stEmpNo">收款员工号</param>
        /// <param name="p_dtbReulst">查询结果集</param>
        /// <returns></returns>
        public long m_lngGetCollectorReport_charge(DateTime p_dtmStart, DateTime p_dtmEnd, string p_stEmpNo, out DataTable p_dtbReulst)
        {
            Inf_clsHISReportZy_Supported_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            // Same arguments as m_lngGetCollectorReport_Blank, sent to
            // m_lngGetCollectorReport_charge on the same interface.
            long lngRes = m_objRpt.m_lngGetCollectorReport_charge(objPrincipal, p_dtmStart, p_dtmEnd, p_stEmpNo, out p_dtbReulst, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion
        #endregion

        #region 血透收费统计表
        /// <summary>
        /// 住院血透费用明细统计表
        /// </summary>
        /// <param name="p_strBeginYear"></param>
        /// <param name="p_strEndYear"></param>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_intDateType"></param>
        /// <param name="p_intDiagnoseType"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngHemodialysisReport(string p_strBeginYear, string p_strEndYear, string p_strBeginDate, string p_strEndDate, int p_intDateType, int p_intDiagnoseType, out DataTable p_dtbResult)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Takes both a year range and a date range as strings, plus p_intDateType and
            // p_intDiagnoseType. All six are forwarded in order; which range applies is not
            // decided here.
            long lngRes = m_objRpt.m_lngHemodialysisReport(objPrincipal, p_strBeginYear, p_strEndYear, p_strBeginDate, p_strEndDate, p_intDateType, p_intDiagnoseType, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 市保病人信息
        /// <summary>
        /// 市保病人信息
        /// </summary>
        /// <param name="p_intType"></param>
        /// <param name="p_strDate"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngSBPatientInfoReport(int p_intType, string p_strDate, out DataTable p_dtbResult)
        {
            Inf_clsHISReportZy_Supported_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            // p_intType and a single date string go to the supported interface. There is no range
            // here, only one date.
            long lngRes = m_objRpt.m_lngSBPatientInfoReport(objPrincipal, p_intType, p_strDate, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 医生医疗项目比例分析报表
        /// <summary>
        /// 取医生医疗项目比例分析报表数据
        /// </summary>
        /// <param name="p_gdicOPDoctorCharge">医生医疗项目</param>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_glsOPMedCateID">门诊类目数组</param>
        /// <param name="p_glsIPMedCateID">住院类目数组</param>
        /// <returns></returns>
        public long m_lngGetOPChargeDoctor(out Dictionary<string, jalmeDor.Opd.ValueObject.clsDoctorMedChargeRatio> p_gdicOPDoctorCharge, string p_strBeginDate, string p_strEndDate, List<string> p_glsOPMedCateID, List<string> p_glsIPMedCateID)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Here the out dictionary is the first parameter and goes to the service right after
            // objPrincipal. Its values are clsDoctorMedChargeRatio from the Opd value objects,
            // keyed by string. The two category lists are passed unchanged.
            long lngRes = m_objRpt.m_lngGetOPChargeDoctor(objPrincipal, out p_gdicOPDoctorCharge, p_strBeginDate, p_strEndDate, p_glsOPMedCateID, p_glsIPMedCateID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }

        /// <summary>
        /// 取医生所属病区信息
        /// </summary>
        /// <param name="p_glstDoctorIDs"></param>
        /// <param name="p_gdicDoctorGroupName">医生病区信息</param>
        /// <returns></returns>
        public long m_lngGetDoctorGroupName(List<string> p_glstDoctorIDs, out Dictionary<string, string> p_gdicDoctorGroupName)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // The doctor id list is forwarded as given, and the string-to-string dictionary is
            // returned as the service fills it.
            long lngRes = m_objRpt.m_lngGetDoctorGroupName(objPrincipal, p_glstDoctorIDs, out p_gdicDoctorGroupName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR); ;
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 出院病人基本信息
        /// <summary>
        /// 出院病人基本信息
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_strPayType"></param>
        /// <param name="p_dtbReulst"></param>
        /// <returns></returns>
        public long m_lngGetOutHosYBPatientInfo(string p_strStartDate, string p_strEndDate, string p_strPayType, out DataTable p_dtbReulst)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // p_strPayType is a string forwarded after the two dates, with no check that it is
            // non-empty.
            long lngRes = m_objRpt.m_lngGetOutHosYBPatientInfo(objPrincipal, p_strStartDate, p_strEndDate, p_strPayType, out p_dtbReulst, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 医保审核送清单
        /// <summary>
        /// 医保审核送清单
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_dtbReulst"></param>
        /// <returns></returns>
        public long m_lngGetYBCHeckBill(string p_strStartDate, string p_strEndDate, out DataTable p_dtbReulst)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Two date strings in, one table out, through the query interface.
            long lngRes = m_objRpt.m_lngGetYBCHeckBill(objPrincipal, p_strStartDate, p_strEndDate, out p_dtbReulst, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 病人来源统计
        /// <summary>
        /// 病人来源统计
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_dtbReulst"></param>
        /// <returns></returns>
        public long m_lngGetCollectorReport_PatientSource(string p_strStartDate,string p_strEndDate, out DataTable p_dtbReulst)
        {
            Inf_clsHISReportZy_Supported_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            // Patient source statistics use the supported interface and take only two date
            // strings.
            long lngRes = m_objRpt.m_lngGetCollectorReport_PatientSource(objPrincipal, p_strStartDate, p_strEndDate, out p_dtbReulst, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 查医保类型统计
        /// <summary>
        /// 查医保类型统计
        /// </summary>
        /// <param name="p_strRptID">模板号</param>
        /// <param name="p_strStartDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_strPayType">医保类型VOID</param>
        /// <param name="p_intFlag"></param>
        /// <param name="p_dtbReulst">结果集</param>
        /// <returns></returns>
        public long m_lngGetChargeByType(string p_strRptID, string p_strStartDate, string p_strEndDate, string p_strPayType, int p_intFlag, out DataTable p_dtbReulst)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            long lngRes = -1;
            // The -1 set above is overwritten by the service's return value. If the call throws,
            // the method exits with the exception, so -1 never reaches the caller.
            lngRes = m_objRpt.m_lngGetChargeByType(objPrincipal, p_strRptID, p_strStartDate, p_strEndDate, p_strPayType,p_intFlag, out p_dtbReulst, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region 专科护理工作量统计
        /// <summary>
        /// 专科护理工作量统计
        /// </summary>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_strDeptid"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngNursingWorkloadStatistics(string p_strBeginDate,string p_strEndDate,string p_strDeptid,out DataTable p_dtbResult)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // The date strings and p_strDeptid are forwarded in declared order, with no check on
            // the department id.
            long lngRes = m_objRpt.m_lngNursingWorkloadStatistics(objPrincipal, p_strBeginDate, p_strEndDate, p_strDeptid, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion

        #region "获取门诊医生收住院病人数统计表"
        public long m_lngMZDoctorInpatientCount(string p_strSartDate, string p_strEndDate, out DataTable p_dtbResult)
        {
            Inf_clsHISReportZYNoTransation_Svc m_objRpt = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            // Forwards the two date strings and returns the service's table, with no other inputs.
            long lngRes = m_objRpt.m_lngMZDoctorInpatientCount(objPrincipal, p_strSartDate, p_strEndDate, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_objRpt = null;
            return lngRes;
        }
        #endregion


        #region 查找窗体名称
        public long m_lngFindModeName(string p_strFullClassName, string p_strOpeWay, out string p_strFormName)
        {
            long lngRes = 0;
            p_strFormName = string.Empty;
            Inf_clsReportZY_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsReportZY_Svc>();
            // p_strFormName starts as string.Empty and is then overwritten by the out argument, so
            // on a normal return the caller gets the service's value. The class name and
            // p_strOpeWay go through Inf_clsReportZY_Svc.
            lngRes = m_objClient.m_lngFindModeName(objPrincipal, p_strFullClassName, p_strOpeWay, out p_strFormName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion

        #region 查询报表医院名称
        /// <summary>
        /// 查询报表医院名称
        /// </summary>
        /// <returns></returns>
        public static string m_mthGetHjalririaTitle()
        {
            // Static, so it uses no objPrincipal and no service proxy. It creates a clsDclReport,
            // asks it for the name by ref, and disposes it. The long result of
            // m_lngDclGetHjalririaName is not read, so if that call leaves the string as it was,
            // the method returns string.Empty.
            string hjalririaTitle = string.Empty;
            clsDclReport objDCL = new clsDclReport();
            objDCL.m_lngDclGetHjalririaName(ref hjalririaTitle);
            objDCL.Dispose();
            objDCL = null;
            return hjalririaTitle;
        }
        #endregion



        #region "护理病人统计"
        public long m_lngGetRptNusingPatientCount(DateTime dtmTmp, String DeptID, out System.Data.DataTable dt)
        {
            Inf_clsReportZY_Svc objClient = clsServiceProxyFactory.Create<Inf_clsReportZY_Svc>();
            // Uses Inf_clsReportZY_Svc, while the other nursing queries above use the query
            // interface. The parameters mirror m_lngGetRptNursingLog.
            return objClient.m_lngGetRptNusingPatientCount(objPrincipal, dtmTmp, DeptID, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        #endregion

        #region B/S获取发票分析统计表
        public long m_lngGetInvoiceCat_cp(DateTime dtmStart, DateTime dtmEnd, string strType, string strOperID, out DataTable dtResult)
        {

            Inf_clsHISReportZy_Supported_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            // strType and strOperID are strings forwarded with the DateTime range in declared
            // order.
            return m_objClient.m_lngGetInvoiceCat_cp(objPrincipal, dtmStart, dtmEnd, strType, strOperID, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        #endregion

        #region B/S获取住院开票员
        public long m_lngGetRecEmp(out DataTable dtResult)
        {
            Inf_clsHISReportZy_Supported_Svc m_objClient = clsServiceProxyFactory.Create<Inf_clsHISReportZy_Supported_Svc>();
            // Takes no filter. The table is whatever the service returns for the current hjalriria
            // id.
            return m_objClient.m_lngGetRecEmp(objPrincipal, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 住院银行报表
        public long m_lngGetBankCard(int order, string p_strStart, string p_strEnd, int p_intFlag, out DataTable p_dtbBankCard)
        {
            // Set before the try so the out parameter is assigned even when the proxy call throws.
            // In that case the caller gets a null table.
            p_dtbBankCard = null;
            long lngRes = 0;
            Inf_clsReport m_dclReport = null;
            try
            {
                // Proxy creation sits inside the try, so a failure to build the proxy is logged
                // the same way as a failure in the report call.
                m_dclReport = clsServiceProxyFactory.Create<Inf_clsReport>();
                // lngRes is assigned only after the call returns. On any exception it stays at 0,
                // and the method returns 0 with a null table.
                lngRes = m_dclReport.m_lngRptGetBankCard(objPrincipal, order, p_strStart, p_strEnd, p_intFlag, out p_dtbBankCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // The exception message is logged through clsLogText and nothing is rethrown, so
                // control always reaches the return below.
                clsLogText objLogTest = new clsLogText();
                objLogTest.LogError("连接中间件clsReport)操作异常，" + ex.Message);
            }
            finally
            {
                // The finally block runs on both the success and the failure path and only clears
                // the local reference.
                if (m_dclReport != null)
                {
                    m_dclReport = null;
                }
            }
            return lngRes;
        }
        #endregion
    }
}
