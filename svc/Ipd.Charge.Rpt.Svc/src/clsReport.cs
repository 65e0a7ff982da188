using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院医生绩效(225 Inf_clsReport, clsCtl_Report.m_mthRptDoctorPerformance): 每个主管医生(登记的 casedoctor_chr)在日期内的
    /// 入院人次, 出院人次与出院者住院日数, 出院者的有效费用及其中药品(MedCatArr 的发票分类)与非药品费用.
    /// DoctIDArr 为以逗号分隔的医生 ID(可带引号), 空为全部医生; 日期为起止日(含止日)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReport : clsMiddleTierBase
    {
        private static string s_strIn(string p_strColumn, string p_strArr, List<object> p_lstValue)
        {
            List<string> lstMark = new List<string>();
            foreach (string strID in (p_strArr ?? "").Split(','))
            {
                string strValue = strID.Trim().Trim('\'').Trim();
                if (strValue != "")
                {
                    lstMark.Add("?");
                    p_lstValue.Add(strValue);
                }
            }
            return lstMark.Count == 0 ? "" : " and " + p_strColumn + " in (" + string.Join(", ", lstMark.ToArray()) + ")";
        }

        /// <summary>
        /// 医院与起止日(止日次日零时前)的参数
        /// </summary>
        private static List<object> s_lstDates(string BeginDate, string EndDate, string p_strHjalririaID)
        {
            return new List<object> { p_strHjalririaID, Convert.ToDateTime(BeginDate).Date, Convert.ToDateTime(EndDate).Date.AddDays(1) };
        }

        private const string c_strOut = @"from t_opr_bih_register a, t_opr_bih_leave l
 where l.registerid_chr = a.registerid_chr and l.hjalririaid_chr = a.hjalririaid_chr and l.status_int = 1 and a.casedoctor_chr is not null
   and a.hjalririaid_chr = ? and l.outhjalriria_dat >= ? and l.outhjalriria_dat < ?";

        [AutoComplete]
        public long m_lngRptDoctorPerformance_Doct(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, int FeeType, out DataTable dtDoct, string p_strHjalririaID)
        {
            List<object> lstValue = s_lstDates(BeginDate, EndDate, p_strHjalririaID);
            lstValue.AddRange(s_lstDates(BeginDate, EndDate, p_strHjalririaID));
            string strSql = @"select distinct e.empid_chr as doctid, e.empno_chr, e.lastname_vchr
  from t_bse_employee e
 where e.empid_chr in (select a.casedoctor_chr from t_opr_bih_register a
                        where a.status_int = 1 and a.hjalririaid_chr = ? and a.inpatient_dat >= ? and a.inpatient_dat < ?
                       union
                       select a.casedoctor_chr " + c_strOut + ")";
            strSql += s_strIn("e.empid_chr", DoctIDArr, lstValue) + " order by e.empno_chr";
            return clsParameterSqlTool.s_lngQuery(strSql, out dtDoct, lstValue.ToArray());
        }

        [AutoComplete]
        public long m_lngRptDoctorPerformance_Dept(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, out DataTable dtDept, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            string strSql = @"select de.empid_chr as doctid, d.deptname_vchr
  from t_bse_deptemp de, t_bse_deptdesc d
 where d.deptid_chr = de.deptid_chr and de.hjalririaid_chr = ?" + s_strIn("de.empid_chr", DoctIDArr, lstValue) + " order by de.empid_chr, de.default_dept_int desc";
            return clsParameterSqlTool.s_lngQuery(strSql, out dtDept, lstValue.ToArray());
        }

        [AutoComplete]
        public long m_lngRptDoctorPerformance_PersonNums(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, out DataTable dtPersonNums, string p_strHjalririaID)
        {
            List<object> lstValue = s_lstDates(BeginDate, EndDate, p_strHjalririaID);
            string strSql = @"select a.casedoctor_chr as doctid, count(*) as inpersonnums from t_opr_bih_register a
 where a.status_int = 1 and a.casedoctor_chr is not null and a.hjalririaid_chr = ? and a.inpatient_dat >= ? and a.inpatient_dat < ?"
                + s_strIn("a.casedoctor_chr", DoctIDArr, lstValue) + " group by a.casedoctor_chr";
            return clsParameterSqlTool.s_lngQuery(strSql, out dtPersonNums, lstValue.ToArray());
        }

        /// <summary>
        /// 出院人次与出院者的住院日数(出院日减入院日, 当天出院算 1 天)
        /// </summary>
        [AutoComplete]
        public long m_lngRptDoctorPerformance_BedDays(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, out DataTable dtBedDays, string p_strHjalririaID)
        {
            List<object> lstValue = s_lstDates(BeginDate, EndDate, p_strHjalririaID);
            string strSql = @"select a.casedoctor_chr as doctid, count(*) as outpersonnums,
       sum(greatest(cast(trunc(l.outhjalriria_dat) as date) - cast(trunc(a.inpatient_dat) as date), 1)) as days " + c_strOut
                + s_strIn("a.casedoctor_chr", DoctIDArr, lstValue) + " group by a.casedoctor_chr";
            return clsParameterSqlTool.s_lngQuery(strSql, out dtBedDays, lstValue.ToArray());
        }

        /// <summary>
        /// 出院者的有效费用(status_int 1); p_strCatArr 非空时只计(或 p_blnNot 为真时不计)这些发票分类
        /// </summary>
        private static long s_lngFee(string BeginDate, string EndDate, string DoctIDArr, string p_strCatArr, bool p_blnNot, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = s_lstDates(BeginDate, EndDate, p_strHjalririaID);
            string strSql = @"select a.casedoctor_chr as doctid, coalesce(sum(c.totalmoney_dec), 0) as totalsum
  from t_opr_bih_patientcharge c, t_opr_bih_register a, t_opr_bih_leave l
 where c.registerid_chr = a.registerid_chr and c.hjalririaid_chr = a.hjalririaid_chr and c.status_int = 1
   and l.registerid_chr = a.registerid_chr and l.hjalririaid_chr = a.hjalririaid_chr and l.status_int = 1 and a.casedoctor_chr is not null
   and a.hjalririaid_chr = ? and l.outhjalriria_dat >= ? and l.outhjalriria_dat < ?" + s_strIn("a.casedoctor_chr", DoctIDArr, lstValue);
            if (p_strCatArr != null)
            {
                string strCat = s_strIn("c.invcateid_chr", p_strCatArr, lstValue);
                if (p_blnNot && strCat != "")
                {
                    strCat = " and (c.invcateid_chr is null or not c.invcateid_chr" + strCat.Substring(" and c.invcateid_chr".Length) + ")";
                }
                else if (strCat == "" && !p_blnNot)
                {
                    strCat = " and 1 = 0";
                }
                strSql += strCat;
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " group by a.casedoctor_chr", out p_dtbResult, lstValue.ToArray());
        }

        [AutoComplete]
        public long m_lngRptDoctorPerformance_FeeSum(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, int FeeType, out DataTable dtFeeSum, string p_strHjalririaID)
        {
            return s_lngFee(BeginDate, EndDate, DoctIDArr, null, false, out dtFeeSum, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngRptDoctorPerformance_MedSum(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, string MedCatArr, int FeeType, out DataTable dtMedSum, string p_strHjalririaID)
        {
            return s_lngFee(BeginDate, EndDate, DoctIDArr, MedCatArr ?? "", false, out dtMedSum, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngRptDoctorPerformance_NonMedSum(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, string MedCatArr, int FeeType, out DataTable dtNonMedSum, string p_strHjalririaID)
        {
            return s_lngFee(BeginDate, EndDate, DoctIDArr, MedCatArr ?? "", true, out dtNonMedSum, p_strHjalririaID);
        }
            /// <summary>
        /// 科室名称(225 clsDcl_PatientsCostList)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptname(IPrincipal p_objPrincipal, string p_strDepId, out string Deptname, string p_strHjalririaID)
        {
            Deptname = "";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select deptname_vchr from t_bse_deptdesc where deptid_chr = ? and hjalririaid_chr = ?", out dtbResult, p_strDepId, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                Deptname = dtbResult.Rows[0][0].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 病人费用清单: 科室在 p_dtmEnd 当天结束时仍在院(已入院, 未在此前出院)的病人, 到那时的有效费用与有效预交金及其差额
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientsCostList(IPrincipal p_objPrincipal, string p_strDepId, DateTime p_dtmEnd, out DataTable p_dtResult, string p_strHjalririaID)
        {
            DateTime dtmEnd = p_dtmEnd.Date.AddDays(1);
            return clsParameterSqlTool.s_lngQuery(@"select a.registerid_chr, a.inpatientid_chr, d.lastname_vchr, d.sex_chr, b.code_chr as bedcode, a.inpatient_dat,
       coalesce((select sum(c.totalmoney_dec) from t_opr_bih_patientcharge c
                  where c.registerid_chr = a.registerid_chr and c.hjalririaid_chr = a.hjalririaid_chr and c.status_int = 1 and c.create_dat < ?), 0) as totalmoney,
       coalesce((select sum(p.money_dec) from t_opr_bih_prepay p
                  where p.registerid_chr = a.registerid_chr and p.hjalririaid_chr = a.hjalririaid_chr and p.status_int = 1 and p.create_dat < ?), 0) as prepaymoney
  from t_opr_bih_register a
  left join t_opr_bih_registerdetail d on d.registerid_chr = a.registerid_chr and d.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_bed b on b.bedid_chr = a.bedid_chr and b.hjalririaid_chr = a.hjalririaid_chr
 where a.deptid_chr = ? and a.hjalririaid_chr = ? and a.status_int = 1 and a.inpatient_dat < ?
   and not exists (select 1 from t_opr_bih_leave l where l.registerid_chr = a.registerid_chr and l.hjalririaid_chr = a.hjalririaid_chr
                      and l.status_int = 1 and l.outhjalriria_dat < ?)
 order by b.code_chr, a.inpatientid_chr", out p_dtResult, dtmEnd, dtmEnd, p_strDepId, p_strHjalririaID, dtmEnd, dtmEnd);
        }

        /// <summary>
        /// 一次住院到 p_dtmEnd 当天结束时的预交金(押金)记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetPrePay(IPrincipal p_objPrincipal, string p_registerID, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.prepayid_chr, p.prepayinv_vchr, p.money_dec, p.paytype_int, p.create_dat, p.creatorid_chr, p.status_int
  from t_opr_bih_prepay p where p.registerid_chr = ? and p.hjalririaid_chr = ? and p.create_dat < ? order by p.create_dat", out p_dtbResult,
                p_registerID, p_strHjalririaID, p_dtmEnd.Date.AddDays(1));
        }
    }
}
