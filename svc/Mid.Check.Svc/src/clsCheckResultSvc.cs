using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Mid.LisValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;
using clsEMR_CheckInterfaceVO = jalmeDor.Mid.CheckValueObject.clsEMR_CheckInterfaceVO;

namespace jalmeDor.Mid.Check.Svc
{
    /// <summary>
    /// 检查与检验结果的公用查询: 住院登记号对应的住院号、病人的影像报告、检验申请与结果(t_opr_lis_application, t_opr_lis_app_sample_relation,
    /// t_opr_lis_sample, t_opr_lis_app_report, t_opr_lis_check_result)
    /// </summary>
    internal static class clsResultSql
    {
        /// <summary>住院登记号的住院号; 没有这个登记时为空</summary>
        internal static string s_strInpatientID(string p_strRegisterID, string p_strHjalririaID)
        {
            DataTable dtb;
            if (string.IsNullOrEmpty(p_strRegisterID)
                || clsParameterSqlTool.s_lngQuery("select inpatientid_chr from t_opr_bih_register where registerid_chr = ? and hjalririaid_chr = ?", out dtb, p_strRegisterID, p_strHjalririaID) <= 0
                || dtb.Rows.Count == 0)
            {
                return string.Empty;
            }
            return dtb.Rows[0][0].ToString();
        }

        /// <summary>病人(patientid)的影像报告, 每份报告的内容由 Base.PatientReport.Svc 取出, 新的在前</summary>
        internal static long s_lngPacsInfo(IPrincipal p_objPrincipal, string p_strPatientID, string p_strHjalririaName, string p_strHjalririaID, out List<clsImageReportPrintValue> p_lstItem)
        {
            p_lstItem = new List<clsImageReportPrintValue>();
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select reportid from imagereport
 where hjalririaid_chr = ? and patientid = ? and nvl(status, 0) <> -1 order by nvl(reportdate, modifydate) desc", out dtb, p_strHjalririaID, p_strPatientID);
            jalmeDor.Base.PatientReport.Svc.clsShowReportsSvc objReports = new jalmeDor.Base.PatientReport.Svc.clsShowReportsSvc();
            foreach (DataRow dr in dtb.Rows)
            {
                clsImageReportPrintValue objItem;
                if (objReports.m_mthGetPacsInfo(p_objPrincipal, dr[0].ToString(), p_strHjalririaName, p_strHjalririaID, out objItem) > 0 && objItem != null)
                {
                    p_lstItem.Add(objItem);
                }
            }
            return lngRes;
        }

        /// <summary>检验申请主表: 一个申请一行, 带报告时间、审核人与审核状态; p_strWhere 为病人条件(s. 上)</summary>
        internal static long s_lngLabMain(string p_strWhere, object p_objValue, string p_strHjalririaID, out clsLisCheckResultMainVO[] p_objLisMainArr)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct a.application_id_chr, s.inpatientid_chr, s.patientid_chr, a.check_content_vchr, a.oringin_dat, a.operator_id_chr,
       e.lastname_vchr, r.report_dat, r.confirm_dat, c.lastname_vchr as confirmer, a.pstatus_int, a.summary_vchr, a.modify_dat
  from t_opr_lis_application a
  join t_opr_lis_app_sample_relation sr on sr.application_id_chr = a.application_id_chr
  join t_opr_lis_sample s on s.sample_id_chr = sr.sample_id_chr
  left join t_opr_lis_app_report r on r.application_id_chr = a.application_id_chr
  left join t_bse_employee e on e.empid_chr = a.operator_id_chr
  left join t_bse_employee c on c.empid_chr = r.confirmer_id_chr
 where a.hjalririaid_chr = ? and " + p_strWhere + @"
 order by a.modify_dat desc", out dtb, p_strHjalririaID, p_objValue);
            List<clsLisCheckResultMainVO> lstMain = new List<clsLisCheckResultMainVO>();
            foreach (DataRow dr in dtb.Rows)
            {
                lstMain.Add(new clsLisCheckResultMainVO
                {
                    m_strId = dr["application_id_chr"].ToString(),
                    m_strApplyId = dr["application_id_chr"].ToString(),
                    m_strInpatientId = dr["inpatientid_chr"].ToString(),
                    m_strCheckItems = dr["check_content_vchr"].ToString(),
                    m_dtmApplyDate = dr["oringin_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["oringin_dat"]),
                    m_strApplyDoc = dr["lastname_vchr"].ToString(),
                    m_strComment = dr["summary_vchr"].ToString(),
                    m_dtmReportDate = dr["report_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["report_dat"]),
                    m_strAutidor = dr["confirmer"].ToString(),
                    m_dtmRecordDate = dr["modify_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["modify_dat"]),
                    m_intSTATUS_INT = dr["confirm_dat"] == DBNull.Value ? 0 : 1
                });
            }
            p_objLisMainArr = lstMain.ToArray();
            return lngRes;
        }

        /// <summary>一个检验申请的结果项目(t_opr_lis_check_result), 按序号</summary>
        internal static long s_lngLabItems(string p_strApplyID, string p_strHjalririaID, out clsLisCheckResultItemsVO[] p_objLisSubArr)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select application_id_chr, check_item_id_chr, check_item_name_vchr, result_vchr, unit_vchr, refrange_vchr, abnormal_flag_chr, status_int
  from t_opr_lis_check_result
 where application_id_chr = ? and hjalririaid_chr = ? and nvl(status_int, 1) = 1
 order by idx_int, check_item_id_chr", out dtb, p_strApplyID, p_strHjalririaID);
            List<clsLisCheckResultItemsVO> lstItem = new List<clsLisCheckResultItemsVO>();
            foreach (DataRow dr in dtb.Rows)
            {
                string strFlag = dr["abnormal_flag_chr"].ToString().Trim();
                lstItem.Add(new clsLisCheckResultItemsVO
                {
                    m_strAPPLYID_VCHR = dr["application_id_chr"].ToString(),
                    m_strITEMID_VCHR = dr["check_item_id_chr"].ToString(),
                    m_strITEMNAME_VCHR = dr["check_item_name_vchr"].ToString(),
                    m_strCHECKRESULT_VCHR = dr["result_vchr"].ToString(),
                    m_strUNIT_VCHR = dr["unit_vchr"].ToString(),
                    m_strREFERRANGE_VCHR = dr["refrange_vchr"].ToString(),
                    m_intABNORMALFLAG_INT = strFlag == "H" ? 1 : (strFlag == "L" ? 2 : 0),
                    m_intSTATUS_INT = 1,
                    m_intType = 0
                });
            }
            p_objLisSubArr = lstItem.ToArray();
            return lngRes;
        }
    }

    /// <summary>
    /// 检查报告内容(272 clsCheckResultDomain, 160): 诊疗卡的检查预约与住院登记号对应住院号的已审核影像报告, 由 Mt.Ris.Svc 的 clsCheckResultServ 取出
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCheckResultSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetCheckContent(string p_strHjalririaID, string p_strRegisterID, string p_strCardID, string p_strHjalririaIDForQuery, ref clsEMR_CheckInterfaceVO[] p_objCheckContentArr)
        {
            jalmeDor.Ris.ValueObject.clsEMR_CheckInterfaceVO[] objRisArr;
            long lngRes = new jalmeDor.Mt.Ris.Svc.clsCheckResultServ().m_lngGetCheckContent(p_strCardID, clsResultSql.s_strInpatientID(p_strRegisterID, p_strHjalririaID),
                p_strHjalririaIDForQuery, out objRisArr);
            List<clsEMR_CheckInterfaceVO> lstContent = new List<clsEMR_CheckInterfaceVO>();
            foreach (jalmeDor.Ris.ValueObject.clsEMR_CheckInterfaceVO objRis in objRisArr ?? new jalmeDor.Ris.ValueObject.clsEMR_CheckInterfaceVO[0])
            {
                lstContent.Add(new clsEMR_CheckInterfaceVO
                {
                    m_strRegisterID = objRis.m_strRegisterID,
                    m_strCheckContent = objRis.m_strCheckContent,
                    m_strCheckName = objRis.m_strCheckName,
                    m_dtmCheckDate = objRis.m_dtmCheckDate,
                    m_strApplyNo = objRis.m_strApplyNo,
                    m_strCheckNo = objRis.m_strCheckNo,
                    m_strReportid = objRis.m_strCheckNo
                });
            }
            p_objCheckContentArr = lstContent.ToArray();
            return lngRes;
        }

        /// <summary>同上, 无诊疗卡(160 病人详细视图在 soldedex 以外的医院): 住院登记号对应住院号的报告, 如 Mt.Ris.Svc 的医院枚举重载不限医院</summary>
        [AutoComplete]
        public long m_lngGetCheckContent(string p_strHjalririaID, string p_strRegisterID, enmHjalriria p_enmHjalriria, out clsEMR_CheckInterfaceVO[] p_objCheckContentArr)
        {
            p_objCheckContentArr = null;
            return m_lngGetCheckContent(p_strHjalririaID, p_strRegisterID, string.Empty, null, ref p_objCheckContentArr);
        }
    }

    /// <summary>
    /// 检验结果(272 clsLisCheckResultDomain, 160): 病人或住院登记的检验申请与其结果项目
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLisCheckResultSvc : clsMiddleTierBase
    {
        /// <summary>病人(patientid_chr)的检验申请</summary>
        [AutoComplete]
        public long m_lngGetLabMainInfo(string p_strHjalririaID, string p_strPatientID, out clsLisCheckResultMainVO[] p_objLisMainArr)
        {
            return clsResultSql.s_lngLabMain("s.patientid_chr = ?", p_strPatientID, p_strHjalririaID, out p_objLisMainArr);
        }

        /// <summary>住院登记号(其住院号)的检验申请</summary>
        [AutoComplete]
        public long m_lngGetLabMainInfoByRegisterID(string p_strHjalririaID, string p_strRegisterID, out clsLisCheckResultMainVO[] p_objLisMainArr)
        {
            long lngRes = clsResultSql.s_lngLabMain("s.inpatientid_chr = ?", clsResultSql.s_strInpatientID(p_strRegisterID, p_strHjalririaID), p_strHjalririaID, out p_objLisMainArr);
            foreach (clsLisCheckResultMainVO objMain in p_objLisMainArr) objMain.m_strRegisterid = p_strRegisterID;
            return lngRes;
        }

        /// <summary>一个申请的结果项目</summary>
        [AutoComplete]
        public long m_lngGetLabItemInfo(string p_strHjalririaID, string p_strApplyID, out clsLisCheckResultItemsVO[] p_objLisSubArr)
        {
            return clsResultSql.s_lngLabItems(p_strApplyID, p_strHjalririaID, out p_objLisSubArr);
        }
    }

    /// <summary>
    /// 结果接口(272 clsCheckResultDomain, clsLisCheckResultDomain; 050 clsPacssReport): 影像报告、超声报告列表、住院时间与检验报告.
    /// 不是 ServicedComponent: Mono 的远程调用代理传不回 out DateTime? 参数(m_lngGetPaintInHjalririaInfo 的入出院时间), 调用在进入方法前即失败
    /// </summary>
    public class clsResultInterfaceSvc
    {
        /// <summary>病人的影像报告(新的在前)</summary>
        [AutoComplete]
        public long m_mthGetPacsInfo(IPrincipal p_objPrincipal, string p_strPatientID, string p_strHjalririaName, string p_strHjalririaID, out List<clsImageReportPrintValue> p_lstItem)
        {
            return clsResultSql.s_lngPacsInfo(p_objPrincipal, p_strPatientID, p_strHjalririaName, p_strHjalririaID, out p_lstItem);
        }

        /// <summary>超声报告列表: 条件与参数由调用方给出, 由 Ris.Opr.US.Svc 查询</summary>
        [AutoComplete]
        public long m_lngGetReportList(string p_strSqlCase, List<object> p_lstParam, string p_strHjalririaID, out List<clsUltraSoundReport> p_lstReport)
        {
            return new jalmeDor.Ris.Opr.US.Svc.clsBultrasoundWorkStationQuerySvc().m_lngGetReportList(p_strSqlCase, p_lstParam, p_strHjalririaID, out p_lstReport);
        }

        /// <summary>住院登记的入院时间(inpatient_dat)与出院时间(t_opr_bih_leave 的最近一次); 没有时为 null</summary>
        [AutoComplete]
        public long m_lngGetPaintInHjalririaInfo(string p_strRegisterID, string p_strHjalririaID, out DateTime? p_dtmInHjalririaTime, out DateTime? p_dtmOutHjalririaTime)
        {
            p_dtmInHjalririaTime = null;
            p_dtmOutHjalririaTime = null;
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.inpatient_dat, (select max(l.outhjalriria_dat) from t_opr_bih_leave l where l.registerid_chr = r.registerid_chr and nvl(l.status_int, 1) = 1) as out_dat
  from t_opr_bih_register r where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtb, p_strRegisterID, p_strHjalririaID);
            if (lngRes > 0 && dtb.Rows.Count > 0)
            {
                if (dtb.Rows[0][0] != DBNull.Value) p_dtmInHjalririaTime = Convert.ToDateTime(dtb.Rows[0][0]);
                if (dtb.Rows[0][1] != DBNull.Value) p_dtmOutHjalririaTime = Convert.ToDateTime(dtb.Rows[0][1]);
            }
            return lngRes;
        }

        /// <summary>
        /// 病人(patientid_chr)有报告的检验申请: application_id_chr, check_content_vchr, report_dat, confirm_dat, status_int; p_blnConfirmed 时只列已审核的
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisReportPrintInfo(string p_strPatientID, bool p_blnConfirmed, string p_strHjalririaID, out DataTable p_dtReportInfo)
        {
            return clsParameterSqlTool.s_lngQuery(@"select distinct a.application_id_chr, a.check_content_vchr, r.report_group_id_chr, r.report_dat, r.confirm_dat, r.status_int, s.patient_name_vchr
  from t_opr_lis_application a
  join t_opr_lis_app_sample_relation sr on sr.application_id_chr = a.application_id_chr
  join t_opr_lis_sample s on s.sample_id_chr = sr.sample_id_chr
  join t_opr_lis_app_report r on r.application_id_chr = a.application_id_chr
 where a.hjalririaid_chr = ? and s.patientid_chr = ?" + (p_blnConfirmed ? " and r.confirm_dat is not null" : string.Empty) + @"
 order by r.report_dat desc", out p_dtReportInfo, p_strHjalririaID, p_strPatientID);
        }

        /// <summary>一个检验申请的结果项目</summary>
        [AutoComplete]
        public long m_lngGetLisInfoDetailByApplicationId(string p_strApplicationID, string p_strHjalririaID, out clsLisCheckResultItemsVO[] p_objLisSubArr)
        {
            return clsResultSql.s_lngLabItems(p_strApplicationID, p_strHjalririaID, out p_objLisSubArr);
        }
    }

    /// <summary>
    /// 影像报告接口(272 clsCheckResultDomain 的另一接口): 同 clsResultInterfaceSvc.m_mthGetPacsInfo
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsResultInterface : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_mthGetPacsInfo(IPrincipal p_objPrincipal, string p_strPatientID, string p_strHjalririaName, string p_strHjalririaID, out List<clsImageReportPrintValue> p_lstItem)
        {
            return clsResultSql.s_lngPacsInfo(p_objPrincipal, p_strPatientID, p_strHjalririaName, p_strHjalririaID, out p_lstItem);
        }
    }
}
