using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
    /// <summary>
    /// 住院药房摆药查询(239): 药房、频率、员工、透支与余额、摆药前的明细状态检查、病区病人的医嘱
    /// </summary>
    public partial class clsTalleRioedStoreManageSupportedSvc
    {
        /// <summary>
        /// 全部药房: medstoreid_chr, medstorename_vchr, deptid_chr(所属科室), 类型
        /// </summary>
        [AutoComplete]
        public long m_lngMedStoreInfo(IPrincipal p_objPrincipal, out DataTable objDT, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select medstoreid_chr, medstorename_vchr, deptid_chr, medstoretype_int, medicnetype_int, urgence_int
  from t_bse_medstore
 where hjalririaid_chr = ?
 order by medstoreid_chr", out objDT, p_strHjalririaID);
        }

        /// <summary>
        /// 频率(按名称)的每日次数、天数; 每周的执行日不记(空)
        /// </summary>
        [AutoComplete]
        public long m_lngGetFreqDetailByFreqName(IPrincipal p_objPrincipal, string p_strFreqName, out string p_strTimes, out string p_strDays, out string p_strExecWeekday, string p_strHjalririaID)
        {
            p_strTimes = string.Empty;
            p_strDays = string.Empty;
            p_strExecWeekday = string.Empty;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select times_int, days_int
  from t_aid_recipefreq
 where freqname_chr = ?
   and hjalririaid_chr = ?", out dtbResult, p_strFreqName, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strTimes = dtbResult.Rows[0]["times_int"].ToString();
                p_strDays = dtbResult.Rows[0]["days_int"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 工号对应的在职员工姓名与ID; 无此工号时两者为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpInfo(IPrincipal p_objPrincipal, string m_strEmpNO, out string m_strName, out string m_strEmpId, string p_strHjalririaID)
        {
            m_strName = string.Empty;
            m_strEmpId = string.Empty;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select empid_chr, lastname_vchr
  from t_bse_employee
 where empno_chr = ?
   and hjalririaid_chr = ?
   and nvl(status_int, 1) = 1", out dtbResult, m_strEmpNO, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                m_strName = dtbResult.Rows[0]["lastname_vchr"].ToString();
                m_strEmpId = dtbResult.Rows[0]["empid_chr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 科室所属的药房ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetStoreId(IPrincipal p_objPrincipal, string p_strDeptId, out string[] p_strStoreIdArr, string p_strHjalririaID)
        {
            p_strStoreIdArr = new string[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select medstoreid_chr
  from t_bse_medstore
 where deptid_chr = ?
   and hjalririaid_chr = ?
 order by medstoreid_chr", out dtbResult, p_strDeptId, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_strStoreIdArr = new string[dtbResult.Rows.Count];
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    p_strStoreIdArr[i] = dtbResult.Rows[i]["medstoreid_chr"].ToString();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 员工所在的病区(t_bse_deptemp 中属病区的科室)
        /// </summary>
        [AutoComplete]
        public long m_lngGetNurserUnitInfomationForOneEmp(IPrincipal p_objPrincipal, string m_strEmpid, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr, d.code_vchr, d.deptname_vchr
  from t_bse_deptdesc d
  join t_bse_deptemp e on e.deptid_chr = d.deptid_chr and e.hjalririaid_chr = d.hjalririaid_chr
 where e.empid_chr = ?
   and d.hjalririaid_chr = ?
   and d.attributeid = '0000003'
   and nvl(d.status_int, 1) = 1
 order by d.code_vchr, d.deptid_chr", out m_dtReuslt, m_strEmpid, p_strHjalririaID);
        }

        /// <summary>
        /// 病人可用预交金与透支额度(登记的 overdraftlimit_mny); 可用金额加透支额度不小于 0 时为 true
        /// </summary>
        [AutoComplete]
        public bool m_blnGetAvailableMoney(IPrincipal p_objPrincipal, string p_strRegisterID, string m_strRelateRegisterID, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, out double p_dblAvailableMoney, out double p_dblOverDraftMny, string p_strHjalririaID)
        {
            int intPStatus;
            double dblIgnored;
            p_dblOverDraftMny = 0;
            m_lngGetPatientInfo(p_objPrincipal, p_strRegisterID, m_strRelateRegisterID, m_strOverDraftMode, m_strControlExpenseInvoiceid, out intPStatus, out p_dblAvailableMoney, out dblIgnored, p_strHjalririaID);
            Dictionary<string, double> dicLimit = s_dicOverDraftLimit(new List<string> { p_strRegisterID }, p_strHjalririaID);
            if (dicLimit.ContainsKey(p_strRegisterID))
            {
                p_dblOverDraftMny = dicLimit[p_strRegisterID];
            }
            return p_dblAvailableMoney + p_dblOverDraftMny >= 0;
        }

        /// <summary>
        /// 病人是否已透支到额度以外(可用预交金加透支额度小于 0)
        /// </summary>
        [AutoComplete]
        public bool m_blnOveDraftLimitEnd(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID)
        {
            double dblAvailable, dblOverDraft;
            return !m_blnGetAvailableMoney(p_objPrincipal, p_strRegisterID, null, null, null, out dblAvailable, out dblOverDraft, p_strHjalririaID);
        }

        /// <summary>
        /// 各病人是否已透支到额度以外, 以登记号为键
        /// </summary>
        [AutoComplete]
        public long m_lngOverDraftLimitEnt(IPrincipal p_objPrincipal, List<string> p_glstRegisterID, out Dictionary<string, bool> p_gdicDraft, string p_strHjalririaID)
        {
            p_gdicDraft = new Dictionary<string, bool>();
            foreach (string strRegisterID in p_glstRegisterID)
            {
                if (!p_gdicDraft.ContainsKey(strRegisterID))
                {
                    p_gdicDraft.Add(strRegisterID, m_blnOveDraftLimitEnd(p_objPrincipal, strRegisterID, p_strHjalririaID));
                }
            }
            return 1;
        }

        /// <summary>
        /// 摆药前检查: 所列明细中已被摆过、已作废或已不在的, 其病人(登记号 -> 床号 姓名)
        /// </summary>
        [AutoComplete]
        public long m_lngCheckPutDetailStatus(IPrincipal p_objPrincipal, List<string> p_glstPutDetailID, out Dictionary<string, string> p_gdicPatientInfo, string p_strHjalririaID)
        {
            p_gdicPatientInfo = new Dictionary<string, string>();
            if (p_glstPutDetailID == null || p_glstPutDetailID.Count == 0)
            {
                return 1;
            }
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(p_glstPutDetailID.ConvertAll<object>(s => s));
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select d.putmeddetailid_chr, d.registerid_chr, d.isput_int, d.status_int, b.code_chr, p.lastname_vchr
  from t_bih_opr_putmeddetail d
  left join t_bse_bed b on b.bedid_chr = d.bedid_chr and b.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = d.paientid_chr and p.hjalririaid_chr = d.hjalririaid_chr
 where d.hjalririaid_chr = ?
   and d.putmeddetailid_chr in (" + s_strMarks(p_glstPutDetailID.Count) + ")", out dtbResult, lstValue.ToArray());
            if (lngRes <= 0)
            {
                return lngRes;
            }
            foreach (DataRow dr in dtbResult.Rows)
            {
                bool blnChanged = dr["isput_int"].ToString() != "0" || (dr["status_int"] != DBNull.Value && Convert.ToInt32(dr["status_int"]) < 0);
                string strRegisterID = dr["registerid_chr"].ToString();
                if (blnChanged && !p_gdicPatientInfo.ContainsKey(strRegisterID))
                {
                    p_gdicPatientInfo.Add(strRegisterID, dr["code_chr"].ToString() + "床 " + dr["lastname_vchr"].ToString());
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 病人的透支额度(登记 overdraftlimit_mny, 空为 0)
        /// </summary>
        private static Dictionary<string, double> s_dicOverDraftLimit(List<string> p_lstRegisterID, string p_strHjalririaID)
        {
            Dictionary<string, double> dicLimit = new Dictionary<string, double>();
            List<object> lstValue = new List<object> { p_strHjalririaID };
            lstValue.AddRange(p_lstRegisterID.ConvertAll<object>(s => s));
            DataTable dtbResult;
            if (clsParameterSqlTool.s_lngQuery(@"select registerid_chr, nvl(overdraftlimit_mny, 0) as overdraftlimit_mny
  from t_opr_bih_register
 where hjalririaid_chr = ?
   and registerid_chr in (" + s_strMarks(p_lstRegisterID.Count) + ")", out dtbResult, lstValue.ToArray()) > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    dicLimit[dr["registerid_chr"].ToString()] = Convert.ToDouble(dr["overdraftlimit_mny"]);
                }
            }
            return dicLimit;
        }
    }
}
