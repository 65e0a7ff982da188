using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病人的住院与病历 (160 病人详细视图, 116 引入院前既往史/数据引用, 130 病历列表): 此次住院的病人, 病人的各次住院, 住院的病历与医嘱
    /// </summary>
    internal static class clsPatientVisitQuery
    {
        /// <summary>
        /// 病人 (此次住院的) 的其他各次住院, 新的在前
        /// </summary>
        internal static long s_lngGetOtherStays(string p_strHjalririaID, string p_strRegisterID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.inpatient_dat, r.deptid_chr, d.deptname_vchr, r.inpatientcount_int,
       r.casedoctor_chr, r.mzdiagnose_vchr, r.diagnose_vchr, l.outhjalriria_dat
  from t_opr_bih_register r
  join t_opr_bih_register c on c.patientid_chr = r.patientid_chr and c.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1
 where c.registerid_chr = ? and c.hjalririaid_chr = ? and r.registerid_chr <> c.registerid_chr
 order by r.inpatient_dat desc", out p_dtbResult, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 住院的有效病历 (病历中心的状态、归档状态与时限)
        /// </summary>
        internal static long s_lngGetCaseList(string p_strHjalririaID, string p_strRegisterID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.caseseqid_chr ""CASESEQID_CHR"", c.caseid_chr, c.caseid_chr caseid_vchr, c.casename_vchr, c.casetype_chr casetype_int,
       c.affiliateddeptid_chr affiliateddeptid_vchr, c.registerid_chr, p.lastname_vchr, c.createdate_dat, coalesce(c.timelimitid_chr, t.timelimitid_chr) timelimitid_vchr,
       case when c.commitflag_int = 0 then 0 else 1 end status_int,
       (select max(a.archivedstatus_int) from t_emr_casearchiving a where a.registerid_chr = c.registerid_chr and a.hjalririaid_chr = c.hjalririaid_chr and a.status_int = 1) archivedstatus_int
  from t_emr_case c
  left join t_opr_bih_register r on r.registerid_chr = c.registerid_chr and r.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_emr_casetemplate t on t.caseid_chr = c.caseid_chr and t.hjalririaid_chr = c.hjalririaid_chr
 where c.registerid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1 order by c.createdate_dat, c.caseseqid_chr", out p_dtbResult, p_strRegisterID, p_strHjalririaID);
        }
    }

    public partial class PatientDtailViewServ
    {
        /// <summary>
        /// 此次住院的病人: 列 0 姓名, 列 1 住院号, 及 patientid_chr、性别、出生日期、入院时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByRegisterid(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbPatientInfo, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.lastname_vchr, r.inpatientid_chr, r.patientid_chr, p.sex_chr, p.birth_dat, r.inpatient_dat
  from t_opr_bih_register r left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out p_dtbPatientInfo, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 病人 (此次住院的) 的各次住院: 登记号、入院时间、病人号、出院时间, 按入院时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInHjalririaRegisterIDs(string p_strRegisterID, string p_strHjalririaID, out List<string> p_lstRegisterID, out List<string> p_lstDateTime,
            out List<string> p_lstPatientID, out List<string> p_lstLeaveDateTime)
        {
            p_lstRegisterID = new List<string>();
            p_lstDateTime = new List<string>();
            p_lstPatientID = new List<string>();
            p_lstLeaveDateTime = new List<string>();
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatient_dat, r.patientid_chr, l.outhjalriria_dat
  from t_opr_bih_register r
  join t_opr_bih_register c on c.patientid_chr = r.patientid_chr and c.hjalririaid_chr = r.hjalririaid_chr
  left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1
 where c.registerid_chr = ? and c.hjalririaid_chr = ? order by r.inpatient_dat", out dtbValue, p_strRegisterID, p_strHjalririaID);
            foreach (DataRow dr in dtbValue.Rows)
            {
                p_lstRegisterID.Add(dr["registerid_chr"].ToString());
                p_lstDateTime.Add(dr["inpatient_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr["inpatient_dat"]).ToString("yyyy-MM-dd HH:mm"));
                p_lstPatientID.Add(dr["patientid_chr"].ToString());
                p_lstLeaveDateTime.Add(dr["outhjalriria_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr["outhjalriria_dat"]).ToString("yyyy-MM-dd HH:mm"));
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetCaseListByRegisterID(string p_strHjalririaID, string p_strRegisterID, out DataTable p_dtbResult)
        {
            return clsPatientVisitQuery.s_lngGetCaseList(p_strHjalririaID, p_strRegisterID, out p_dtbResult);
        }

        [AutoComplete]
        public long m_lngGeBihHistroyByRegisterID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            return clsPatientVisitQuery.s_lngGetOtherStays(p_strHjalririaID, p_strRegisterID, out p_dtbResult);
        }

        /// <summary>
        /// 住院的医嘱 (p_intOrderIndex 0 全部, 其他为执行类型: 1 长期, 2 临时), 按开始时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientOrder(string p_strHjalririaID, string p_strRegisterID, out clsBIHOrder[] p_objOrderArr, int p_intOrderIndex)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select orderid_chr, orderdicid_chr, name_vchr, spec_vchr, execfreqname_chr, executetype_int, dosage_dec, dosageunit_chr,
       startdate_dat, finishdate_dat, status_int, createdate_dat, stopdate_dat
  from t_opr_bih_order where registerid_chr = ? and hjalririaid_chr = ? and (? = 0 or executetype_int = ?) order by startdate_dat, orderid_chr",
                out dtbValue, p_strRegisterID, p_strHjalririaID, p_intOrderIndex, p_intOrderIndex);
            List<clsBIHOrder> lst = new List<clsBIHOrder>();
            Func<object, DateTime> Date = o => o == DBNull.Value ? clsBIHOrder.m_dtNullDate : Convert.ToDateTime(o);
            foreach (DataRow dr in dtbValue.Rows)
            {
                lst.Add(new clsBIHOrder { m_strOrderID = dr["orderid_chr"].ToString(), m_strOrderDicID = dr["orderdicid_chr"].ToString(), m_strName = dr["name_vchr"].ToString(),
                    m_strSpec = dr["spec_vchr"].ToString(), m_strExecFreqName = dr["execfreqname_chr"].ToString(),
                    m_intExecuteType = dr["executetype_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["executetype_int"]),
                    m_dmlDosage = dr["dosage_dec"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["dosage_dec"]), m_strDosageUnit = dr["dosageunit_chr"].ToString(),
                    m_dtStartDate = Date(dr["startdate_dat"]), m_dtFinishDate = Date(dr["finishdate_dat"]), m_intStatus = dr["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"]),
                    m_dtCreatedate = Date(dr["createdate_dat"]), m_dtStopdate = Date(dr["stopdate_dat"]) });
            }
            p_objOrderArr = lst.ToArray();
            return lngRes;
        }
    }

    public partial class clsCaseArchivingSvc
    {
        /// <summary>
        /// 病人以往的住院 (此次除外): 登记号、入院时间、科室、住院次数、主管医生、住院号、门诊诊断
        /// </summary>
        [AutoComplete]
        public long m_lngGeBihHistroyByRegisterID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            return clsPatientVisitQuery.s_lngGetOtherStays(p_strHjalririaID, p_strRegisterID, out p_dtbResult);
        }

        [AutoComplete]
        public long m_lngGetCaseListByRegisterID(string p_strHjalririaID, string p_strRegisterID, out DataTable p_dtbResult)
        {
            return clsPatientVisitQuery.s_lngGetCaseList(p_strHjalririaID, p_strRegisterID, out p_dtbResult);
        }

        /// <summary>
        /// 此次住院医嘱的收费明细 (引用资料 医嘱明细): 医嘱、方号、收费项目、规格、单位、数量、开立时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.orderid_chr, o.recipeno_int, c.chargeitemname_chr, c.spec_vchr, c.unit_vchr, c.amount_dec, c.createdate_dat
  from t_opr_bih_orderchargedept c
  join t_opr_bih_order o on o.orderid_chr = c.orderid_chr and o.hjalririaid_chr = c.hjalririaid_chr
 where o.registerid_chr = ? and o.hjalririaid_chr = ?
 order by o.recipeno_int, c.orderid_chr, c.seq_int", out p_dtbResult, p_strRegisterID, p_strHjalririaID);
        }
    }
}

namespace Emr.EditorTool.Svc
{
    public partial class clsCaseArchivingSvc_Modify
    {
        /// <summary>
        /// 病历中心 "更改创建日期": 各住院 (登记号) 这一模板 (caseid) 的未提交病历改用新的建立时间; 三个数组按位置对应
        /// </summary>
        public long m_lngModifyCreateDateOfElectronicMedicalRecord(DateTime[] p_newCreateDates, string p_strHjalririaID, string[] p_ArrayRegisterID, string[] p_ArrayCaseID)
        {
            long lngRes = 0;
            for (int i = 0; p_newCreateDates != null && p_ArrayRegisterID != null && p_ArrayCaseID != null && i < p_newCreateDates.Length; i++)
            {
                long lngRows;
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_case set createdate_dat = ?
 where registerid_chr = ? and caseid_chr = ? and hjalririaid_chr = ? and status_int = 1 and coalesce(commitflag_int, 0) = 0", out lngRows,
                    p_newCreateDates[i], p_ArrayRegisterID[i], p_ArrayCaseID[i], p_strHjalririaID);
                if (lngRes <= 0 || lngRows == 0)
                    return 0;
            }
            return lngRes;
        }
    }
}

namespace Emr.EditorTool.Svc
{
    using Emr.EditorToolValueObject;

    public partial class clsCaseArchivingSvc
    {
        /// <summary>
        /// 住院的病历按书写科室分组, 组下为各病历文书 (模板) 与份数 (132 病历分类列表)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptByRegisterID(string p_strHjalririaID, string p_strRegisterID, out List<clsCaseDept> p_lstResult)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select c.affiliateddeptid_chr, d.deptname_vchr, c.caseid_chr, coalesce(max(t.casename_vchr), max(c.casename_vchr)) casename_vchr, count(*) casecount
  from t_emr_case c
  left join t_bse_deptdesc d on d.deptid_chr = c.affiliateddeptid_chr and d.hjalririaid_chr = c.hjalririaid_chr
  left join t_emr_casetemplate t on t.caseid_chr = c.caseid_chr and t.hjalririaid_chr = c.hjalririaid_chr
 where c.registerid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1
 group by c.affiliateddeptid_chr, d.deptname_vchr, c.caseid_chr order by c.affiliateddeptid_chr, c.caseid_chr", out dtbValue, p_strRegisterID, p_strHjalririaID);
            p_lstResult = new List<clsCaseDept>();
            clsCaseDept objDept = null;
            foreach (DataRow dr in dtbValue.Rows)
            {
                string strDept = dr["affiliateddeptid_chr"].ToString();
                if (objDept == null || objDept.CaseDeptId != strDept)
                {
                    objDept = new clsCaseDept { CaseDeptId = strDept, CaseDeptName = dr["deptname_vchr"].ToString(), CaseTypeList = new List<clsDeptCaseType>() };
                    p_lstResult.Add(objDept);
                }
                int intCount = Convert.ToInt32(dr["casecount"]);
                objDept.CaseDeptCount += intCount;
                objDept.CaseTypeList.Add(new clsDeptCaseType { CaseDeptId = strDept, CaseTypeId = dr["caseid_chr"].ToString(), CaseTypeName = dr["casename_vchr"].ToString(), CaseTypeCount = intCount });
            }
            return lngRes;
        }
    }
}

namespace Emr.EditorTool.Svc
{
    public partial class clsCaseArchivingSvc
    {
        /// <summary>
        /// 待办数 (130 待办): [0] 员工所在审核组待审的病历维护申请, [1] 默认住院科室待审的病案借阅申请, [2] 默认住院科室待审的跨科协作申请
        /// </summary>
        [AutoComplete]
        public long m_lngGetToBeDoneListCountByEmpID(string p_strHjalririaID, string p_strEmpID, string p_strDeptID, string p_strDefaultIPDID, ref string[] p_strArrResult)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select
 (select count(*) from t_emr_casemodifyapply a where a.hjalririaid_chr = ? and a.reviewstatus_num = 0
   and a.reviewgroupid_vchr in (select groupid_chr from t_emr_reviewgrouprel where empid_chr = ? and hjalririaid_chr = a.hjalririaid_chr)) modifycount,
 (select count(*) from t_emr_casehistoryborrow where hjalririaid_chr = ? and status_int = 0 and deptid_chr = ?) borrowcount,
 (select count(*) from t_emr_crossdeptapply where hjalririaid_chr = ? and status_int = 1 and cooperationdeptid_chr = ?) crosscount",
                out dtbValue, p_strHjalririaID, p_strEmpID, p_strHjalririaID, p_strDefaultIPDID, p_strHjalririaID, p_strDefaultIPDID);
            p_strArrResult = dtbValue.Rows.Count == 0 ? new string[3] : new[] { dtbValue.Rows[0][0].ToString(), dtbValue.Rows[0][1].ToString(), dtbValue.Rows[0][2].ToString() };
            return lngRes;
        }
    }
}
