using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using Ipd.Charge.Rpt.Detail.Svc;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    /// <summary>
    /// Thin client-side controller. Every method forwards to a remote service proxy and adds two
    /// things: the current principal, and the hjalriria id read from clsGlobalValueTool at the
    /// moment of the call. Because the id is read per call, a change to the global hjalriria applies
    /// to the very next request. The long returned is the service's own status value.
    /// </summary>
    public class clsDcl_Report_StatCollections : clsDomainController_Base
    {
        public clsDcl_Report_StatCollections() { }

        public Inf_clsStatCollectionsSvc m_objSvc
        {
            // The getter calls the factory on every read and stores nothing on the instance. Each
            // use of m_objSvc asks the factory anew.
            get { return clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>(); }
        }

        public Inf_clsStatCollectRequiredSvc m_objRequiredSvc
        {
            // All writes go through this service: save, add, modify, delete and flag update. A few
            // lookups use it as well, such as outpatient departments, registration types and
            // charge item categories.
            get { return clsServiceProxyFactory.Create<Inf_clsStatCollectRequiredSvc>(); }
        }
        #region 得到部门
        public long m_lngGetAllDeptByEmpid(string strEmpid, out List<clsDepartmentVO> p_lstAllDept)
        {
            // This shares one service overload with m_lngGetAllDeptByDeptID. Here the employee id
            // is filled and the department array is null; there the employee id is empty and the
            // array is filled.
            return this.m_objSvc.m_lngGetAllDeptByEmpid(this.objPrincipal, strEmpid, null, out p_lstAllDept,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public long m_lngGetAllDeptByDeptID(string[] strDeptVal, out List<clsDepartmentVO> p_lstAllDept)
        {
            // Passing an empty employee id together with the array is what separates this call
            // from the by-employee lookup above.
            return this.m_objSvc.m_lngGetAllDeptByEmpid(this.objPrincipal, "", strDeptVal, out p_lstAllDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public long m_lngGetAllDeptByDeptArray(string[] strDeptVal, out List<clsDepartmentVO> p_lstAllDept)
        {
            // This uses a different service overload that has no employee id parameter at all,
            // unlike m_lngGetAllDeptByDeptID, which sends an empty one.
            return this.m_objSvc.m_lngGetAllDeptByEmpid(this.objPrincipal, strDeptVal, out p_lstAllDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        public long m_lngGetItemsByInitChar(string strText, out DataTable dtbResult)
        {
            // This overload applies no exclusion. Use the three-argument overload to leave out
            // current entries.
            return this.m_objSvc.m_lngGetItemsByInitChar(this.objPrincipal, strText, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 排除当前诊疗科目
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="strNotIn"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetItemsByInitChar(string strText, string strNotIn, out DataTable dtbResult)
        {
            // strNotIn is forwarded unchanged. Its format is whatever the service expects; nothing
            // is built or checked here.
            return this.m_objSvc.m_lngGetItemsByInitChar(this.objPrincipal, strText, strNotIn, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 查询诊断
        /// </summary>
        /// <param name="p_strInitChar">诊断首拼</param>
        /// <param name="dtResult">诊断列表</param>
        /// <returns>错误</returns>
        public long m_lngGetDiagItemByInitChar(string p_strInitChar, out DataTable dtResult)
        {
            return this.m_objSvc.m_lngGetDiagItemByInitChar(this.objPrincipal, p_strInitChar, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);     
        }

        /// <summary>
        /// 查询药剂类型
        /// </summary>
        /// <param name="p_strInitChar">药剂类型首拼</param>
        /// <param name="dtResult">药剂类型列表</param>
        /// <returns>错误</returns>
        public long m_lngGetPharmaTypeByInitChar(string p_strInitChar,out DataTable dtResult)
        {
            return this.m_objSvc.m_lngGetPharmaTypeByInitChar(this.objPrincipal, p_strInitChar, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 门诊药剂处方诊断统计报表查询
        /// </summary>
        /// <param name="p_strMedCatID">药剂类别查询条件</param>
        /// <param name="p_strDiag">诊断查询条件</param>
        /// <param name="p_dtBegin">查询开始时间</param>
        /// <param name="p_dtEnd">查询结束时间</param>
        /// <param name="dtbResult">药剂处方诊断统计报表表</param>
        /// <returns>错误</returns>
        public long m_lngGetDiagMedCatRpt(string p_strMedCatID, string p_strDiag, DateTime p_dtBegin, DateTime p_dtEnd, 
            out DataTable dtbResult)
        {
            // The dates go through as DateTime values. Nothing here checks that p_dtBegin is
            // before p_dtEnd, so a reversed range reaches the service as is.
            return this.m_objSvc.m_lngGetDiagMedCatRpt(this.objPrincipal, p_strMedCatID, p_strDiag, p_dtBegin, 
                p_dtEnd, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 全院成本收费统计（编码-21）                                                                     
        /// </summary>
        /// <param name="p_strItemKey">收费项目</param>
        /// <param name="lstchoseDeptVo">选择的科室(如是全院，为空)</param>
        /// <param name="intDateType">查询流转方式(1为住院、2为出院、3为结算)</param>
        /// <param name="p_dtBegin">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <param name="dtResult">返回数组</param>
        /// <returns>错误</returns>
        public long m_lngDiagItemStatRpt(string p_strItemKey, List<clsDepartmentVO> lstchoseDeptVo,
                                        int intDateType, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable dtResult)
        {
            // The department list is forwarded as given. This overload has no department mode, so
            // the list alone sets the scope.
            return this.m_objSvc.m_lngDiagItemStatRpt(objPrincipal, p_strItemKey, lstchoseDeptVo, intDateType, p_dtBegin,
                p_dtEnd, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 全院成本收费统计（编码-21）                                                                   
        /// </summary>
        /// <param name="p_strItemKey">项目ID</param>
        /// <param name="intDeptType">科室模式(0为全院、1为医生科室、2为护士科室)</param>
        /// <param name="lstchoseDeptVo">选择的科室(全院为空)</param>
        /// <param name="intDateType">查询流转方式(1为住院、2为出院、3为结算)</param>
        /// <param name="p_dtBegin">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <param name="dtResult">返回参数</param>
        /// <returns></returns>
        public long m_lngDiagItemStatRpt(string p_strItemID, int intDeptType,
                                        List<clsDepartmentVO> lstchoseDeptVo, int intDateType, DateTime p_dtBegin, DateTime p_dtEnd,
                                        out DataTable dtResult)
        {
            // This is the same report as the overload above, plus intDeptType. Which overload runs
            // depends on whether an int follows the item id, so argument order decides the service
            // method that is reached.
            return this.m_objSvc.m_lngDiagItemStatRpt(this.objPrincipal, p_strItemID, intDeptType, lstchoseDeptVo, intDateType, p_dtBegin,
                p_dtEnd, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 住院药剂统计报表统计数据抓取
        /// </summary>
        /// <param name="strItemID">药剂key</param>
        /// <param name="lstdept">科室key</param>
        /// <param name="strDateFrom">日期起始</param>
        /// <param name="strDateTo">日期结束</param>
        /// <param name="dtbResult">返回DataTable</param>
        /// <returns></returns>
        public long m_lngStatInOutReport(string p_strItemID, 
            List<clsDepartmentVO> p_lstDeptid, 
            string p_strBeginDate, 
            string p_strEndDate, 
            out DataTable dtbResult,
            int p_intHjalririaMode)
        {
            // The begin and end dates are strings, forwarded unparsed and unchecked.
            // p_intHjalririaMode also goes through unchanged.
            return this.m_objSvc.m_lngStatInOutReport(objPrincipal, p_strItemID, p_lstDeptid, p_strBeginDate,
                p_strEndDate, out dtbResult, p_intHjalririaMode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 住院药剂统计明细表统计数据抓取
        /// </summary>
        /// <param name="stritemid">药剂key</param>
        /// <param name="strdeptid">科室key</param>
        /// <param name="strDateFrom">日期起始</param>
        /// <param name="strDateTo">日期结束</param>
        /// <param name="dtbResult">返回DataTable</param>
        public void m_mthStatInOutReportAll(string stritemid, 
                                            List<clsDepartmentVO> lstdept, 
                                            string strDateFrom, 
                                            string strDateTo, 
                                            out DataTable dtbResult,
                                            string p_strContainsDrug,
                                            int p_intHjalririaMode)
        {
            // This wrapper is void, so the status returned by the service is dropped. Callers can
            // judge the outcome only from dtbResult.
            this.m_objSvc.m_lngStatInOutReportAll(objPrincipal, stritemid,lstdept,strDateFrom,strDateTo,out dtbResult,
                p_strContainsDrug,p_intHjalririaMode,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 获取医院名称 不需要登录
        /// </summary>
        /// <returns></returns>
        public static string m_mthGetHjalririaTitle()
        {
            // This method is static and passes no principal, which is why it can run without a
            // login. The name starts as an empty string, so the caller gets empty rather than null
            // if the service leaves the ref value unchanged.
            string strHopName = string.Empty;
            Inf_clsStatCollectionsSvc objSvc = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
            // The service status is not passed on. Only the ref string reaches the caller.
            objSvc.m_lngGetHjalririaName(ref strHopName,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return strHopName;
        }
        /// <summary>
        ///  得到所有科室信息列表，现在已无下级科室的概念
        /// </summary>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetDeptList(out DataTable p_objResultArr)
        {
            return this.m_objSvc.m_lngGetDeptList(this.objPrincipal,out p_objResultArr,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 得到科室组合数据
        /// </summary>
        /// <param name="p_lstDept">返回科室组合数据列表</param>
        /// <returns></returns>
        public long m_lngGetDeptGroup(out List<clsDeptGroupVO> p_lstDeptGroup)
        {
            // This overload takes no type and fetches groups of every type. The overload below
            // filters by p_strType.
            return this.m_objSvc.m_lngGetDeptGroup(objPrincipal, out  p_lstDeptGroup,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 根据科室组合类型得到科室组合数据
        /// </summary>
        /// <param name="p_strType">科室组合类型1 业务科室 2 收费科室 3 供应室科室</param>
        /// <param name="p_lstDept">返回科室组合数据列表</param>
        /// <returns></returns>
        public long m_lngGetDeptGroup(string p_strType,out List<clsDeptGroupVO> p_lstDeptGroup)
        {
            // p_strType is forwarded unchanged. A value outside the types listed in the summary is
            // not rejected here.
            return this.m_objSvc.m_lngGetDeptGroup(objPrincipal, p_strType, out  p_lstDeptGroup,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 根据科室组合id得到科室组合下级信息
        /// </summary>
        /// <param name="strGroupID">科室组合ID</param>
        /// <param name="p_lstDept">科室组合下级列表</param>
        /// <returns></returns>
        public long m_lngGetDeptGroupEntry(string p_strGroupID, out List<clsDepartmentVO> p_lstDept)
        {
            // The group id is forwarded unchanged. An unknown id is left to the service to handle.
            return this.m_objSvc.m_lngGetDeptGroupEntry(objPrincipal, p_strGroupID, out p_lstDept,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 根据科室组合id删除一条科室组合记录，同时清除该科室组合的下级，同时清除收费科室组合与电脑组合的关系
        /// </summary>
        /// <param name="p_strGroupID">科室ID组合</param>
        /// <returns></returns>
        public long m_lngDelDeptGroupRecord(string p_strGroupID)
        {
            // The cascade described in the summary happens inside the service call. This wrapper
            // does nothing before or after it.
            return this.m_objRequiredSvc.m_lngDelDeptGroupRecord(this.objPrincipal, p_strGroupID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 根据科室组合id修改一条科室组合信息
        /// </summary>
        /// <param name="p_strGroupID">科室组合ID</param>
        /// <param name="p_strAccountDeptid">帐务科室ID</param>
        /// <param name="p_strAccountDeptname">帐务科室名</param>
        /// <returns></returns>
        public long m_lngModifyDeptGroup(string p_strGroupID, clsDeptGroupVO objDeptgroupVo)
        {
            // The group id and the value object travel as separate arguments. The wrapper does not
            // compare them with each other.
            return this.m_objRequiredSvc.m_lngModifyDeptGroup(objPrincipal, p_strGroupID, objDeptgroupVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 添加一条科室组合记录，groupid是sys_guid重新生产的,这是主桌的GroupId重新生成
        /// </summary>
        /// <param name="objDeptgroupVo"></param>
        /// <returns></returns>
        public long m_lngAddDeptGroup(clsDeptGroupVO objDeptgroupVo)
        {
            // Only the status comes back. Any id generated on the server is not copied into
            // objDeptgroupVo by this wrapper.
            return this.m_objRequiredSvc.m_lngAddDeptGroup(objPrincipal, objDeptgroupVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 添加一条科室下级
        /// </summary>
        /// <param name="strGroupID">科室组合id</param>
        /// <param name="strDeptID">科室id</param>
        /// <param name="strDeptName">科室名称</param>
        /// <returns></returns>
        public long m_lngAddDeptEntry(List<clsDeptGroupVO> p_lstDeptGroup)
        {
            // The whole list is sent in one call. An empty or null list reaches the service
            // unchanged.
            return this.m_objRequiredSvc.m_lngAddDeptEntry(objPrincipal,p_lstDeptGroup, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 添加科室组合下级（用电脑医生科室或者护士科室组合）
        /// </summary>
        /// <param name="p_objDeptgroupVo">科室组合下级信息</param>
        /// <returns>应影响的结果数</returns>
        public long m_lngInsertSingelEntry(clsDeptGroupVO p_objDeptgroupVo)
        {
            // A single entry is sent. For several entries, m_lngAddDeptEntry takes a list.
            return this.m_objRequiredSvc.m_lngInsertSingelEntry(objPrincipal, p_objDeptgroupVo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 删除科室组合下级（用电脑医生科室或者护士科室组合）
        /// </summary>
        /// <param name="p_lstDeptGroup">科室组合下集</param>
        /// <returns>应影响的结果数</returns>
        public long m_lngDeleteEntryBatch(List<clsDeptGroupVO> p_lstDeptGroup)
        {
            // The whole list goes out in one batch call. An empty or null list is passed through
            // without a check.
            return this.m_objRequiredSvc.m_lngDeleteEntryBatch(objPrincipal, p_lstDeptGroup, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #region
        /// <summary>
        ///  获取页眉页脚值
        /// </summary>
        /// <returns>错误</returns>
        public long m_lngGetPageCount(ref List<int> p_lstpageCount)
        {
            // The list is passed by ref. The service may fill it or hand back a different list
            // instance.
            return this.m_objSvc.m_lngGetPageCount(this.objPrincipal,ref p_lstpageCount,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        /// <summary>
        /// 满足门诊收费表要求的科室列表
        /// </summary>
        /// <returns>pv_objResultArr</returns>
        public long m_lngGetOPDeptList(out clsDepartmentVO[] p_objResultArr)
        {
            // The by-date service method is called with both date arguments as empty strings. Any
            // narrowing by date depends on how the service treats those empty values.
            return (this.m_objRequiredSvc as Inf_clsStatCollectRequiredSvc).m_lngGetOPDeptListByDate(this.objPrincipal, "", "", out p_objResultArr,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngGetAllEmpInfo(out DataTable p_dtbEmp)
        {
            // The full staff table is fetched in one call, with no filter beyond the hjalriria id.
            return this.m_objSvc.m_lngGetAllEmpInfo(this.objPrincipal, out p_dtbEmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        ///  注册类型
        /// </summary>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetRegType(out clsRegisterType_VO[] p_objResultArr)
        {
            // This lookup goes through m_objRequiredSvc, not m_objSvc.
            return (this.m_objRequiredSvc as Inf_clsStatCollectRequiredSvc).m_lngGetRegType(this.objPrincipal, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// The flag and all filter strings are forwarded unchanged. Empty values are not turned
        /// into "all" here.
        /// </summary>
        public long m_lngRegisterStat(int p_intFlag,
       string p_strDateBegin,
       string p_strDateEnd,
       string p_strRegEmpid,
       string p_strDeptid,
       string p_strRegtypeid,
       out DataTable dtbResult)
        {
            return this.m_objSvc.m_lngRegisterStat(this.objPrincipal, p_intFlag,
           p_strDateBegin, p_strDateEnd, p_strRegEmpid, p_strDeptid, p_strRegtypeid, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// The name carries an m_mth prefix, but like the m_lng methods it returns the service
        /// status.
        /// </summary>
        public long m_mthFindCat(out clsCharegeItemCat_VO[] p_objResultArr)
        {
            return (this.m_objRequiredSvc as Inf_clsStatCollectRequiredSvc).m_lngFindChargeItemCatList(this.objPrincipal, out p_objResultArr,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 科室收费明细查询
        /// </summary>
        /// <param name="flag">查看或输出</param>
        /// <param name="p_strDateBegin">开始时间，如果门诊挂号统计则是挂号日期，如果是门诊收费统计则是收费日期</param>
        /// <param name="p_strDateEnd">结束时间</param>
        /// <param name="p_arrRecType">处方类别</param>
        /// <param name="p_lstDeptid">查询科室列表</param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        /// <remarks>
        /// 门诊医技收费科室统计表的sql语句为：
        /// 门诊收费：      [5]
        /// SELECT c.chargedevicatid_int 收费大类ID, c.chargedevicatname_vchr 收费大类名称, c.chargedevicatmnemonic_chr Mnemonic,
        ///       SUM (d.totalfee_mny) 总金额
        ///  FROM chaf_charge_master a,
        ///       chaf_charge_detail d,
        ///       cist_dept b,
        ///       cist_charge_item_cat c
        /// WHERE chargedate_dtm BETWEEN '2005-08-02' AND '2005-08-02 23:59:59'
        ///   AND ychargechargemasterid_var = d.chargemasterid_var
        ///   AND d.chargedeptid_chr = b.deptid_chr
        ///   AND (d.chargetype_chr = '1' OR d.chargetype_chr = '2' OR d.chargetype_chr = '3' OR d.chargetype_chr = '4')
        ///   AND d.chargedevicatid_chr = c.chargedevicatid_int
        ///GROUP BY c.chargedevicatid_int, c.chargedevicatname_vchr, c.chargedevicatmnemonic_chr 
        /// </remarks>
        public long m_lngGetDeptCharitemStat(string flag,string p_strDateBegin, string p_strDateEnd,string[] p_arrRecType,
            List<clsDepartmentVO>  p_lstDeptid, out DataTable dtResult)
        {
            // flag, the date strings and the record type array go through unchanged. Null arrays
            // or lists are not checked here.
            return this.m_objSvc.m_lngGetDeptCharitemStat(this.objPrincipal,flag, p_strDateBegin, p_strDateEnd, 
                p_arrRecType,p_lstDeptid, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 获取处方单汇总统计
        /// </summary>
        /// <param name="style">编码-44</param>
        /// <param name="printedflag"></param>
        /// <param name="lstDept"></param>
        /// <param name="strDateBegin"></param>
        /// <param name="strDateEnd"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngTreatMedListsReport(int style, int printedflag, List<clsDepartmentVO> lstDept, 
            string strDateBegin, string strDateEnd,
            out DataTable dt)
        {
            // style and printedflag are forwarded as plain ints. Their meaning is decided by the
            // service.
            return this.m_objSvc.m_lngTreatMedListsReport(objPrincipal, style, printedflag,lstDept, strDateBegin, strDateEnd, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 门诊手术申请单统计报表
        /// </summary>
        /// <param name="p_intFlag">1=补打，0=非补打</param>
        /// <param name="strMedStoreID"></param>
        /// <param name="lstDept"></param>
        /// <param name="strDateBegin"></param>
        /// <param name="strDateEnd"></param>
        /// <param name="dt">门诊手术申请单统计报表的搜索结果</param>
        /// <remarks>
        /// 用到 Recipe_Master表
        /// SQL如下：
        ///--补打的SQL
        ///SELECT *
        ///  FROM recipe_master l, cist_medicalstore m
        // WHERE l.medicalstoreid_var = m.medicalstoreid_chr
        ///   AND rep_date_dtm BETWEEN '2006-03-01' AND '2006-03-07'
        ///   AND pat_type_chr = '7' or pat_type_chr = '8'
        ///   AND m.medicalstoreid_chr = 'FS01'
        ///   AND rep_deptid_chr = '5061'
        /// ORDER BY m.medicalstoreid_chr, rep_date_dtm
        ///--非补打的SQL
        ///SELECT   l.*, m.*
        ///    FROM recipe_master l, cist_medicalstore m
        ///WHERE l.medicalstoreid_var = m.medicalstoreid_chr
        ///	    AND rep_date_dtm BETWEEN '2006-03-01' AND '2006-03-07'
        ///	    AND printflag_int = 0
        ///	    AND pat_type_chr = '7' or pat_type_chr = '8'
        ///	    AND m.medicalstoreid_chr = 'FS01'
        /// ORDER BY m.medicalstoreid_chr,rep_date_dtm
        /// </remarks>
        /// <returns></returns>
        public long m_lngOpRecipePrintReport(int style,int printedflag, string strMedStoreID, 
            List<clsDepartmentVO> lstDept,string strDateBegin, string strDateEnd,
            out DataTable dt)
        {
            // strMedStoreID and the department list are both forwarded. Leaving one of them empty
            // is not handled here.
            return this.m_objSvc.m_lngOpRecipePrintReport(this.objPrincipal, style, printedflag, strMedStoreID, 
                lstDept,strDateBegin, strDateEnd, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Only a status comes back. The report data stays on the service side.
        /// </summary>
        public long m_lngSaveEcoIncomeReport(string strBeginDate, string strEndDate)
        {
            return m_objRequiredSvc.m_lngSaveEcoIncomeReport(objPrincipal, strBeginDate, strEndDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// strRange is set by the service through the out parameter. flag is forwarded as is.
        /// </summary>
        public long m_lngGetHistortyRange(int flag, out string strRange)
        {
            return this.m_objSvc.m_lngGetHistortyRange(this.objPrincipal, flag, out strRange,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public long m_lngSaveGroupIncomeReport(string strBeginDate, string strEndDate, string strReportID, string strSumGroupID)
        {
            // The report id and the sum group id are forwarded unchanged, and only a status is
            // returned.
            return m_objRequiredSvc.m_lngSaveGroupIncomeReport(objPrincipal, strBeginDate, strEndDate, strReportID, strSumGroupID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 按医生年度业务量总结统计
        /// </summary>
        /// <param name="strBeginDate">查询开始时间</param>
        /// <param name="strEndDate">查询结束时间</param>
        /// <param name="strReportID">指定的统计id</param>
        /// <returns>查询结果表</returns>
        public long m_lngSaveDocIncomeReport(string strBeginDate, string strEndDate, string strReportID)
        {
            // Only a status value is returned, with no result table.
            return this.m_objRequiredSvc.m_lngSaveDocIncomeReport(this.objPrincipal, strBeginDate, strEndDate, strReportID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 职工医疗消费统计报表（编码-32）
        /// </summary>
        /// <param name="strBeginDate">职工开始时间</param>
        /// <param name="strEndDate">职工结束时间</param>
        /// <param name="dtResult">职工医疗消费统计报表返回结果</param>
        /// <returns>错误</returns>
        public long m_lngFindEmployeeTreatFeeData(string strBeginDate,string strEndDate,out DataTable dtResult)
        {
            // The date strings are forwarded unparsed.
            return this.m_objSvc.m_lngFindEmployeeTreatFeeData(this.objPrincipal, strBeginDate, strEndDate, out dtResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 根据卡号查询患者名称
        /// </summary>
        /// <param name="strCardNO">卡号</param>
        /// <param name="strPatientName">患者名称</param>
        /// <returns>错误信息</returns>
        public long m_lngFindPatientByNO(string strCardNO, out string strPatientName)
        {
            // The patient name comes back through the out parameter. An unknown card number is
            // left to the service to handle.
            return this.m_objSvc.m_lngFindPatientByNO(this.objPrincipal, strCardNO, out strPatientName,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 根绝发票号查询卡号、领药姓名和流水号
        /// </summary>
        /// <param name="strInvoiNo">发票号</param>
        /// <param name="strCardNo">卡号</param>
        /// <param name="strPatientName">患者姓名</param>
        /// <param name="strChargeNO">流水号</param>
        /// <returns>错误</returns>
        public long m_lngFindChargeNobyInvoNo(string strInvoiNo, out string strCardNo, out string strPatientName, out string strChargeNO)
        {
            // The card number, the name and the charge number all come back as out values from a
            // single service call.
            return this.m_objSvc.m_lngFindChargeNobyInvoNo(this.objPrincipal, strInvoiNo, out strCardNo, out strPatientName, out strChargeNO,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 取得全院患者费用表
        /// </summary>
        /// <param name="strDateBegin">发药统计开始时间</param>
        /// <param name="strDateEnd">结束时间</param>
        /// <param name="strReportID">指定的统计Id</param>
        /// <param name="strPaytypeID">患者支付方式ID</param>
        /// <param name="dtbResult">返回的查询表</param>
        /// <returns></returns>
        public long m_lngGetThisHjalririaMedFee(string strDateBegin, string strDateEnd, string strReportID, 
            string strPaytypeID, out DataTable dtbResult, string strEmployeeName, string p_strEmpNO, ref List<string> p_lstChargeNO)
        {
            // The charge number list is passed by ref, so the service may fill it or replace the
            // caller's list object. Read the list again after the call instead of keeping an
            // earlier reference.
            return this.m_objSvc.m_lngGetThisHjalririaMedFee(this.objPrincipal, strDateBegin, strDateEnd, strReportID, 
                strPaytypeID, out dtbResult,strEmployeeName, p_strEmpNO, ref p_lstChargeNO,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 取得全院患者费用表
        /// </summary>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_strEmpNO"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetThisHjalririaMedFee(string p_strBeginDate, string p_strEndDate, string p_strEmpNO, out DataTable p_dtResult)
        {
            // This overload has no report id, pay type or ref list. The employee number is the
            // only filter besides the dates.
            return this.m_objSvc.m_lngGetThisHjalririaMedFee(this.objPrincipal, p_strBeginDate,p_strEndDate, p_strEmpNO, out p_dtResult,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 更新流水表中统计状态栏
        /// </summary>
        /// <param name="lstSeqid"></param>
        /// <returns></returns>
        public long m_lngUpdateIsPayFlag(List<string> lstSeqid)
        {
            // The sequence id list is forwarded as given. A null or empty list reaches the service
            // unchanged.
            return this.m_objRequiredSvc.m_lngUpdateIsPayFlag(this.objPrincipal, lstSeqid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 得到所有收费员
        /// </summary>
        /// <param name="p_dtbChargeEmp">返回收费员</param>
        /// <returns>错误</returns>
        public long m_lngGetChargeEmpList(out DataTable p_dtbChargeEmp)
        {
            // The charge staff are fetched in one call, scoped only by the hjalriria id.
            return this.m_objSvc.m_lngGetChargeEmpList(this.objPrincipal, out p_dtbChargeEmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 查询所有医保类型
        /// </summary>
        /// <param name="p_strPatientTypeList"></param>
        /// <param name="dtbTypeList"></param>
        /// <returns></returns>
        public long m_lngGetGovPayTypelist(string[] p_strPatientTypeList, out DataTable dtbTypeList)
        {
            // The patient type array is forwarded unchanged. A null array is not replaced here.
            return this.m_objSvc.m_lngGetGovPayTypelist(this.objPrincipal, p_strPatientTypeList, out dtbTypeList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        // {[code-57]根据条件查询医保统计报表数据}
        public long m_lngSelectGovStatData(string strDateBegin, string strDateEnd, string[] p_strPatientTypeList, 
            string strChargeEmpid, out DataTable dtbSource)
        {
            // The same patient type array form as m_lngGetGovPayTypelist is used here. The charge
            // employee id is forwarded as is.
            return this.m_objSvc.m_lngSelectGovStatData(this.objPrincipal, strDateBegin, strDateEnd, p_strPatientTypeList, 
                strChargeEmpid, out dtbSource, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 五名医师处方金额统计
        /// </summary>
        /// <param name="p_strDateBegin">开始日期</param>
        /// <param name="p_strDateEnd">结束日期</param>
        /// <param name="p_strMoney">人数</param>
        /// <param name="dtbResult">返回表</param>
        /// <returns>错误</returns>
        public long m_lngFindWmStatByMoney(string p_strDateBegin, string p_strDateEnd, 
            string p_strMoney, out DataTable dtbResult)
        {
            // p_strMoney is forwarded as a string. No numeric conversion happens here.
            return this.m_objSvc.m_lngFindWmStatByMoney(this.objPrincipal, p_strDateBegin, p_strDateEnd, p_strMoney, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 抗菌药物统计明细表[34]
        /// </summary>
        /// <param name="strBeginDate">开始日期</param>
        /// <param name="strEndDate">结束日期</param>
        /// <param name="dtResult">返回表</param>
        /// <returns>错误</returns>
        internal long m_lngFindBacStatDetail(string strBeginDate, string strEndDate, string p_strTypeID, bool p_blnDateType, out DataTable dtResult)
        {
            // This overload adds a bool date type. The overload below narrows by store and
            // medicine id instead.
            return this.m_objSvc.m_lngFindBacStatDetail(this.objPrincipal, strBeginDate, strEndDate, p_strTypeID, p_blnDateType, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        ///抗菌药物明细
        /// </summary>
        /// <param name="strBeginDate">开始日期</param>
        /// <param name="strEndDate">结束日期</param>
        /// <param name="p_strTypeID">类型</param>
        /// <param name="p_strMedStoreID">药房id</param>
        /// <param name="p_strMedID">药品ID</param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        internal long m_lngFindBacStatDetail(string strBeginDate, string strEndDate, 
            string p_strTypeID, string p_strMedStoreID, string p_strMedID, 
            out DataTable dtResult)
        {
            // The store id and the medicine id are forwarded as given. Empty values are passed
            // through.
            return this.m_objSvc.m_lngFindBacStatDetail(
                this.objPrincipal, strBeginDate, strEndDate, p_strTypeID,p_strMedStoreID,p_strMedID,
                out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 得到抗菌药品key-名称集合
        /// </summary>
        /// <param name="p_strkey">key</param>
        /// <param name="p_strType">药品类别</param>
        /// <param name="dtbResult">抗菌药物的id-name表</param>
        /// <returns>错误</returns>
        public long m_lngGetBacterins(string p_strkey, string p_strType, out DataTable dtbResult)
        {
            // The key and the type are forwarded unchanged into the id-name lookup.
            return this.m_objSvc.m_lngGetBacterins(this.objPrincipal, p_strkey,p_strType, out dtbResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 根据表单类名查询面板名称
        /// </summary>
        /// <param name="p_strFullClassName">表单类名</param>
        /// <param name="p_strFormName">面板名称</param>
        /// <returns>错误</returns>
        public long m_lngFindModeName(string p_strFullClassName, string p_strOpeWay, out string p_strFormName)
        {
            p_strFormName = string.Empty;
            return this.m_objSvc.m_lngFindModeName(this.objPrincipal, p_strFullClassName, p_strOpeWay,  out p_strFormName,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 绿色通道统计
        /// </summary>
        /// <param name="strBeginDate">开始时间</param>
        /// <param name="strEndDate">结束时间</param>
        /// <param name="p_strTypeID">绿色通道序号</param>
        /// <param name="dtResult">查询结果</param>
        internal long m_lngFindGreenChannelDetail(string strBeginDate, string strEndDate, string p_strTypeID,  out DataTable dtResult)
        {
            // The type id is forwarded unchanged.
            return this.m_objSvc.m_lngFindGreenChannelDetail(this.objPrincipal, strBeginDate, strEndDate, p_strTypeID, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 发票统计明细查询
        /// </summary>
        /// <param name="strBeginDate">开始时间</param>
        /// <param name="strEndDate">结束时间</param>
        /// <param name="p_strTypeID">发票类型 当前操作员操作的所有类型，或当前操作员操作的指定类型(如果类型为0则查询全部类型的发票)</param>
        /// <param name="dtResult">查询到的发票记录信息</param>
        /// <param name="dtbInvoice">查询到的作废或退费的发票号</param>
        /// <param name="dtCharge">根据发票号查询的对应收据号</param>
        internal long m_lngFindInvoiceStatDetail(string strBeginDate, string strEndDate, string p_strTypeID, out DataTable dtResult,out DataTable dtbInvoice,out DataTable dtCharge)
        {
            return this.m_objSvc.m_lngFindInvoiceStatDetail(this.objPrincipal, strBeginDate, strEndDate,out dtResult,out dtbInvoice,out dtCharge, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 发票统计明细查询（根据发票号查询）
        /// </summary>
        /// <param name="strBeginDate"></param>
        /// <param name="strEndDate"></param>
        /// <param name="p_strTypeID"></param>
        /// <param name="dtResult"></param>
        /// <param name="dtbInvoice"></param>
        /// <param name="dtCharge"></param>
        /// <returns></returns>
        internal long m_lngFindInvoiceStatDetailByInvoNo(string strBeginInvoNo, string strEndInvoNo, string p_strTypeID, out DataTable dtResult, out DataTable dtbInvoice, out DataTable dtCharge)
        {
            return this.m_objSvc.m_lngFindInvoiceStatDetailByInvoNo(this.objPrincipal, strBeginInvoNo, strEndInvoNo, out dtResult, out dtbInvoice, out dtCharge, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 查询门口统计
        /// </summary>
        /// <param name="strBeginDate">开始日期</param>
        /// <param name="strEndDate">结束日期</param>
        /// <param name="dtResult">查询结果</param>
        internal long m_lngFindOutPatintSortDetail(string strBeginDate, string strEndDate,  out DataTable dtResult)
        {
            // Only the date range is sent.
            return this.m_objSvc.m_lngFindOutPatintSortDetail(this.objPrincipal, strBeginDate, strEndDate, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 全院药剂收入分类统计  编码-6
        /// </summary>
        /// <param name="p_strCatIDs">类别IDs</param>
        /// <param name="p_dtBegin">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <param name="p_dtbResult">结果表</param>
        /// <returns>错误</returns>
        public long m_lngGetOPDrugPercentRpt(string p_strCatIDs, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable p_dtbResult)
        {
            // The category ids travel as one string, forwarded unchanged.
            return this.m_objSvc.m_lngGetOPDrugPercentRpt(this.objPrincipal, p_strCatIDs, p_dtBegin, p_dtEnd, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 查询门口统计单病种统计
        /// </summary>
        /// <param name="strBeginDate">开始日期</param>
        /// <param name="strEndDate">结束日期</param>
        /// <param name="dtResult">查询结果</param>
        internal long m_lngFindOutPatintSingleDisStat(string strBeginDate, string strEndDate, string strQueryMode, string strQueryText, out DataTable dtResult)
        {
            // The query mode and the query text are forwarded as strings. Their pairing is
            // interpreted by the service.
            return this.m_objSvc.m_lngFindOutPatintSingleDisStat(this.objPrincipal, strBeginDate, strEndDate, strQueryMode, strQueryText, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 查询门诊常见病TOP10
        /// </summary>
        /// <param name="strBeginDate">开始日期</param>
        /// <param name="strEndDate">结束日期</param>
        /// <param name="dtResult">查询结果</param>
        internal long m_lngFindOutPatintDisStatTop10(string strBeginDate, string strEndDate, out DataTable dtResult)
        {
            return this.m_objSvc.m_lngFindOutPatintDisStatTop10(this.objPrincipal, strBeginDate, strEndDate, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 门诊抗菌药物调查表统计
        /// </summary>
        /// <param name="strBeginDate">开始日期</param>
        /// <param name="strEndDate">结束日期</param>
        /// <param name="dtResult">查询结果</param>
        internal long m_lngFindOutpatientAntibiotic(string strBeginDate, string strEndDate, out DataTable dtResult)
        {
            return this.m_objSvc.m_lngFindOutpatientAntibiotic(this.objPrincipal, strBeginDate, strEndDate, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 门诊业务量统计
        /// </summary>
        /// <param name="strBeginDate">开始日期</param>
        /// <param name="strEndDate">结束日期</param>
        /// <param name="dtResult">查询结果</param>
        internal long m_lngFindOutpatientCountSort(string strBeginDate, string strEndDate, out DataTable dtResult)
        {
            return this.m_objSvc.m_lngFindOutpatientCountSort(this.objPrincipal, strBeginDate, strEndDate, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }


        /// <summary>
        /// 门诊非常住人口医疗保险统计表
        /// </summary>
        /// <param name="intType">类型</param>
        /// <param name="p_strTypeID">医保类型</param>
        /// <param name="strBeginDate">开始日期</param>
        /// <param name="strEndDate">结束日期</param>
        /// <param name="dtResult">查询结果</param>
        internal long m_lngFindCommunityMBalanceDetail(int intType, string p_strTypeID, string strBeginDate, string strEndDate, out DataTable dtResult)
        {
            // intType and the type id are forwarded together. No combination of the two is checked
            // here.
            return this.m_objSvc.m_lngFindCommunityMBalanceDetail(this.objPrincipal, intType, p_strTypeID, strBeginDate, strEndDate, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 门诊发票统计--根据发票号查询(补打信息)
        /// </summary>
        /// <param name="p_strStartInvo">起始发票</param>
        /// <param name="p_strEndInvo">结束发票</param>
        /// <param name="p_dtbResult">所有正常信息的表</param>
        /// <param name="p_dtbRePrint">补打信息表</param>
        /// <returns>错误</returns>
        internal long m_lngGetInvoData(string p_strStartInvo, string p_strEndInvo, out DataTable p_dtbResult, out DataTable p_dtbRePrint,int intFlag)
        {
            // intFlag is forwarded after the two out tables, in the service's parameter order.
            return this.m_objSvc.m_lngGetInvoData(this.objPrincipal, p_strStartInvo, p_strEndInvo, out p_dtbResult, out p_dtbRePrint,intFlag,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 门诊退款统计-按科室
        /// </summary>
        /// <param name="p_dtBegin"></param>
        /// <param name="p_dtEnd"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetOutPatientRefundmentSort(DateTime p_dtBegin, DateTime p_dtEnd,
            out DataTable dtResult)
        {
            // The DateTime range is forwarded with no ordering check. The by-department and
            // by-person refund reports differ only in which service method they call.
            return this.m_objSvc.m_lngGetOutPatientRefundmentSort(this.objPrincipal, p_dtBegin, p_dtEnd, out dtResult,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 门诊退款统计-按人员
        /// </summary>
        /// <param name="p_dtBegin"></param>
        /// <param name="p_dtEnd"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetOutPatientRefundmentde(DateTime p_dtBegin, DateTime p_dtEnd,
            out DataTable dtResult)
        {
            return this.m_objSvc.m_lngGetOutPatientRefundmentde(this.objPrincipal, p_dtBegin, p_dtEnd, out dtResult,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 门诊银行卡结算对账表（编码-7）
        /// </summary>
        /// <param name="strStart">开始日期</param>
        /// <param name="strEnd">结束日期</param>
        /// <param name="intflag">标志(门诊银行卡结算0，普通患者转出卡1，普通患者转入卡2)</param>
        /// <param name="dtMZBankCard">门诊银行卡结算对账表结果数据</param>
        /// <returns>错误</returns>
        public long m_lngMZBankCard(string strStart, string strEnd, int intflag, out DataTable dtMZBankCard)
        {
            // intflag is forwarded unchanged. A value other than those listed in the summary is
            // not rejected here.
            return this.m_objSvc.m_lngMZBankCard(this.objPrincipal, strStart, strEnd, intflag, out dtMZBankCard,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 病区打印统计（编码-7）
        /// </summary>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_dtStart">开始日期</param>
        /// <param name="p_dtEnd">结束日期</param>
        /// <param name="dtbResult">查询结果</param>
        /// <returns>错误</returns>
        public long m_lngGetNursePrintRecord(string p_strDeptID,DateTime p_dtStart,DateTime p_dtEnd,out DataTable dtbResult)
        {
            // The department id and the DateTime range are forwarded as given.
            return this.m_objSvc.m_lngGetNursePrintRecord(this.objPrincipal, p_strDeptID, p_dtStart, p_dtEnd, out dtbResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 日常检查统计
        /// </summary>
        /// <param name="strStart">统计开始时间</param>
        /// <param name="strEnd">统计结束时间</param>
        /// <param name="dtResult">日常检查统计结果</param>
        /// <returns>错误</returns>
        public long m_lngGetDayCheckCollect(string strStart, string strEnd, out DataTable dtResult)
        {
            return this.m_objSvc.m_lngGetDayCheckCollect(this.objPrincipal, strStart, strEnd, out dtResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 门诊医师特殊工作效绩报表统计
        /// </summary>
        /// <param name="p_strDateBegin">门诊医师特殊工作效绩报表统计开始时间</param>
        /// <param name="p_strDateEnd">门诊医师特殊工作效绩报表统计结束时间</param>
        /// <param name="p_lstDeptid">指定科室的ID</param>
        /// <param name="dtResult">门诊医师特殊工作效绩报表统计结果</param>
        /// <returns>错误</returns>
        public long m_lngMZExpertEspecialWorkRpt(string p_strDateBegin, string p_strDateEnd,
                                                  List<clsDepartmentVO> p_lstDeptid, out DataTable dtResult)
        {
            // The department list is forwarded unchanged. An empty or null list is passed through.
            return this.m_objSvc.m_lngMZExpertEspecialWorkRpt(this.objPrincipal, p_strDateBegin, p_strDateEnd,
                                                               p_lstDeptid, out dtResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 优惠处方统计
        /// </summary>
        /// <param name="dtmStart">开始时间</param>
        /// <param name="dtmEnd">结束时间</param>
        /// <param name="strDoctor">指定医生</param>
        /// <param name="strRptID">指定报表的ID</param>
        /// <param name="intType">优惠类型</param>
        /// <param name="dtResult">优惠处方统计结果</param>
        public long m_lngYouHuiRecipeStat(DateTime dtmStart, DateTime dtmEnd, string strDoctor,
                                           string strRptID, int intType, out DataTable dtResult)
        {
            // The doctor, the report id and intType are forwarded as given, alongside a DateTime
            // range.
            return this.m_objSvc.m_lngYouHuiRecipeStat(this.objPrincipal, dtmStart, dtmEnd, strDoctor, strRptID,
                                                        intType, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 医保病人数据操作申请统计
        /// </summary>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_strAreaId">病区ID</param>
        /// <param name="p_strZyh">住院号</param>
        /// <param name="p_dtbApply">医保病人数据操作申请统计结果</param>
        /// <returns></returns>
        public long m_lngDclItemReturnApplyPatient(string p_strBeginDate, string p_strEndDate, string p_strAreaId, string p_strZyh, string p_strApplyId, out DataTable p_dtbApply)
        {
            // The out table is set to null and the result to -1 before the call. If the proxy
            // throws, the caller gets this pair back instead of an exception. Most other methods
            // here have no try/catch and let proxy exceptions reach the caller, so this one
            // behaves differently on failure.
            p_dtbApply = null;
            long lngRes = -1;
            try
            {
                lngRes = this.m_objSvc.m_lngItemReturnApplyPatient(this.objPrincipal, p_strBeginDate, p_strEndDate, p_strAreaId, p_strZyh, p_strApplyId, out p_dtbApply,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // The exception is only logged and not rethrown. Callers learn of the failure only
                // through the -1 result and the null table.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }


        /// <summary>
        /// 得到指定门证号的医保病人数据操作申请统计明细
        /// </summary>
        /// <param name="p_strZyh">如果为空，则站点信息</param>
        /// <param name="p_dtbDetail">明细统计数</param>
        /// <returns></returns>
        public long m_lngGetDclItemReturnDetailByApplyId(string p_strRegisterId, out DataTable p_dtbDetail, out DataTable p_dtbConfirm)
        {
            // Both out tables start as null and the result as -1. A throwing call therefore
            // returns -1 with two null tables, and callers must expect nulls whenever the result
            // is -1.
            p_dtbDetail = null;
            p_dtbConfirm = null;
            long lngRes = -1;
            try
            {
                lngRes = this.m_objSvc.m_lngGetItemReturnDetailByApplyId(this.objPrincipal, p_strRegisterId, out p_dtbDetail, out p_dtbConfirm,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// 保存院内查询人确认记录
        /// </summary>
        /// <param name="p_objRegisterNoArr">挂号流水号数组</param>
        /// <param name="p_objVO">确认人和确认原因</param>
        /// <returns></returns>
        public long m_lngDclSaveHjalririaEmpConfirmRec(clsOPConfirmHjalririaEmp_VO[] p_objConfrimVO, List<string> p_lstChargeNo)
        {
            // The result stays -1 when the save throws. The exception is logged and swallowed, so
            // a failed save shows up only in the return value.
            long lngRes = -1;
            try
            {
                // This goes through the factory directly. It is the same call the m_objRequiredSvc
                // getter makes.
                lngRes = clsServiceProxyFactory.Create<Inf_clsStatCollectRequiredSvc>().m_lngSaveHjalririaEmpConfirmRec(objPrincipal, p_objConfrimVO, p_lstChargeNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            return lngRes; 
        }
    }
}
