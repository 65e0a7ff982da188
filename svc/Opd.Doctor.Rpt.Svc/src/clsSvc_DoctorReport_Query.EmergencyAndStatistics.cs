using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;

using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Doctor.Rpt.Svc
{
    // 科室急诊日志 (clsCtl_OPReport(_3y).m_mthDeptEmerLog) 与门诊用药/处方打印统计 (clsCtl_Report_StatCollections)
    public partial class clsSvc_DoctorReport_Query
    {
        /// <summary>" in (?, ?...)" over the values, which are added to p_lstValue; an empty list gives p_strEmpty</summary>
        private static string s_strIn(string p_strColumn, IEnumerable<string> p_lstID, List<object> p_lstValue, string p_strEmpty)
        {
            StringBuilder sbIn = new StringBuilder();
            foreach (string strID in p_lstID ?? new List<string>())
            {
                sbIn.Append(sbIn.Length == 0 ? "?" : ", ?");
                p_lstValue.Add(strID);
            }
            return sbIn.Length == 0 ? p_strEmpty : " and " + p_strColumn + " in (" + sbIn.ToString() + ")";
        }

        /// <summary>
        /// 员工有权限的科室及其下级科室 (clsCtl_Report_StatCollections.m_mthGetAllDeptByEmpid)：收费报表同名查询的结果
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDeptByEmpid(string p_strHjalririaId, string strEmpid, string[] arrDept, string p_strHjalririaID, out List<clsDepartmentVO> p_lstAllDept)
        {
            return new jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_ChargeReportAssist_Query().m_lngGetAllDeptByEmpid(p_strHjalririaId, strEmpid, arrDept, p_strHjalririaID, out p_lstAllDept);
        }

        /// <summary>
        /// 科室急诊日志: dtResult 每科室急诊挂号 (挂号类型 EmerRegNoArr) 人次 (deptname_vchr, nums)；
        /// intOutCarTimes 收了出车核算分类 (CarCalcIDArr) 费用的处方数，intEmerPersonTimes 收了手术核算分类 (OPSCalcIDArr) 费用的处方数
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPDeptEmerLog(string p_strHjalririaId, string BeginDate, string EndDate, string p_strHjalririaID, List<string> CarCalcIDArr, List<string> OPSCalcIDArr,
            List<string> EmerRegNoArr, out int intOutCarTimes, out int intEmerPersonTimes, out DataTable dtResult)
        {
            intOutCarTimes = intEmerPersonTimes = 0;
            string strBegin = BeginDate + " 00:00:00", strEnd = EndDate + " 23:59:59";
            List<object> lstValue = new List<object> { p_strHjalririaID, strBegin, strEnd };
            string strSql = @"select r.diagdept_chr, d.deptname_vchr, count(*) as nums
                                from t_opr_patientregister r
                                left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr and d.hjalririaid_chr = r.hjalririaid_chr
                               where r.hjalririaid_chr = ? and r.flag_int = 1
                                 and r.registerdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')"
                            + s_strIn("r.registertypeid_chr", EmerRegNoArr, lstValue, " and 1 = 0")
                            + " group by r.diagdept_chr, d.deptname_vchr order by r.diagdept_chr";
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql, out dtResult, lstValue.ToArray());
            if (lngRes <= 0)
                return lngRes;
            for (int i = 0; i < 2; i++)
            {
                lstValue = new List<object> { p_strHjalririaID, strBegin, strEnd };
                string strCat = s_strIn("m.itemcatid_chr", i == 0 ? CarCalcIDArr : OPSCalcIDArr, lstValue, null);
                if (strCat == null)
                    continue;
                DataTable dtCount;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select count(*) from t_opr_outpatientrecipe a
                                                           where a.hjalririaid_chr = ? and a.pstauts_int > 0
                                                             and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                             and exists (select 1 from t_opr_reciperelation l, t_opr_outpatientrecipesumde m
                                                                          where l.outpatrecipeid_chr = a.outpatrecipeid_chr and l.hjalririaid_chr = a.hjalririaid_chr
                                                                            and m.chargeno_chr = l.chargeno_chr and m.hjalririaid_chr = l.hjalririaid_chr" + strCat + ")",
                    out dtCount, lstValue.ToArray());
                if (lngRes <= 0)
                    return lngRes;
                if (i == 0)
                    intOutCarTimes = Convert.ToInt32(dtCount.Rows[0][0]);
                else
                    intEmerPersonTimes = Convert.ToInt32(dtCount.Rows[0][0]);
            }
            return lngRes;
        }

        /// <summary>
        /// 收费了的处方 (开方时间在日期内) 的条件：科室 lstDept (空为全部)，printedflag 0 全部、1 已集中打印、2 未打印
        /// </summary>
        private static string s_strChargedRecipeWhere(int printedflag, List<clsDepartmentVO> lstDept, string strDateBegin, string strDateEnd, string p_strHjalririaID, List<object> p_lstValue)
        {
            p_lstValue.Add(p_strHjalririaID);
            p_lstValue.Add(strDateBegin.Length <= 10 ? strDateBegin + " 00:00:00" : strDateBegin);
            p_lstValue.Add(strDateEnd.Length <= 10 ? strDateEnd + " 23:59:59" : strDateEnd);
            List<string> lstDeptID = new List<string>();
            foreach (clsDepartmentVO objDept in lstDept ?? new List<clsDepartmentVO>())
                lstDeptID.Add(objDept.strDeptID);
            return @" where a.hjalririaid_chr = ? and a.pstauts_int >= 2
                        and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')"
                   + s_strIn("a.diagdept_chr", lstDeptID, p_lstValue, "")
                   + (printedflag == 1 ? " and a.centerprinted_int = 1" : printedflag == 2 ? " and coalesce(a.centerprinted_int, 0) = 0" : "");
        }

        /// <summary>
        /// 门诊用药处方统计：style 0 门诊用药 (每种药品的数量、金额)，1 门诊用药处方 (每张收费处方的药品合计)
        /// </summary>
        [AutoComplete]
        public long m_lngTreatMedListsReport(string p_strHjalririaId, int style, int printedflag, List<clsDepartmentVO> lstDept, string strDateBegin, string strDateEnd, string p_strHjalririaID, out DataTable dt)
        {
            List<object> lstValue = new List<object>();
            string strWhere = s_strChargedRecipeWhere(printedflag, lstDept, strDateBegin, strDateEnd, p_strHjalririaID, lstValue);
            string strFrom = @" from t_opr_outpatientrecipe a
                                join t_opr_outpatientpwmrecipede b on b.outpatrecipeid_chr = a.outpatrecipeid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                left join t_bse_deptdesc d on d.deptid_chr = a.diagdept_chr and d.hjalririaid_chr = a.hjalririaid_chr
                                left join t_bse_employee e on e.empid_chr = a.diagdr_chr and e.hjalririaid_chr = a.hjalririaid_chr
                                left join t_bse_patient p on p.patientid_chr = a.patientid_chr and p.hjalririaid_chr = a.hjalririaid_chr";
            string strSql = style == 0
                ? "select b.itemid_chr, b.itemname_vchr, b.itemspec_vchr, b.unitid_chr, sum(b.tolqty_dec) as tolqty_dec, sum(b.tolprice_mny) as tolprice_mny, count(distinct a.outpatrecipeid_chr) as recipes"
                  + strFrom + strWhere + " group by b.itemid_chr, b.itemname_vchr, b.itemspec_vchr, b.unitid_chr order by b.itemid_chr"
                : "select a.outpatrecipeid_chr, a.recorddate_dat, d.deptname_vchr, e.lastname_vchr as doctorname, p.lastname_vchr as patientname, count(*) as items, sum(b.tolprice_mny) as tolprice_mny"
                  + strFrom + strWhere + " group by a.outpatrecipeid_chr, a.recorddate_dat, d.deptname_vchr, e.lastname_vchr, p.lastname_vchr order by a.recorddate_dat";
            return clsParameterSqlTool.s_lngQuery(strSql, out dt, lstValue.ToArray());
        }

        /// <summary>
        /// 处方打印统计：收费处方 (药房 strMedStoreID，空为全部) 按科室的张数与金额，style 0 每科室一行、其它每张处方一行
        /// </summary>
        [AutoComplete]
        public long m_lngOpRecipePrintReport(string p_strHjalririaId, int style, int printedflag, string strMedStoreID, List<clsDepartmentVO> lstDept, string strDateBegin, string strDateEnd, string p_strHjalririaID, out DataTable dt)
        {
            List<object> lstValue = new List<object>();
            string strWhere = s_strChargedRecipeWhere(printedflag, lstDept, strDateBegin, strDateEnd, p_strHjalririaID, lstValue);
            if (!string.IsNullOrEmpty(strMedStoreID))
            {
                strWhere += " and b.medstoreid_chr = ?";
                lstValue.Add(strMedStoreID);
            }
            string strFrom = @" from t_opr_outpatientrecipe a
                                join t_opr_outpatientpwmrecipede b on b.outpatrecipeid_chr = a.outpatrecipeid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                left join t_bse_deptdesc d on d.deptid_chr = a.diagdept_chr and d.hjalririaid_chr = a.hjalririaid_chr";
            string strSql = style == 0
                ? "select a.diagdept_chr, d.deptname_vchr, count(distinct a.outpatrecipeid_chr) as recipes, sum(b.tolprice_mny) as tolprice_mny, count(distinct case when a.centerprinted_int = 1 then a.outpatrecipeid_chr end) as printed"
                  + strFrom + strWhere + " group by a.diagdept_chr, d.deptname_vchr order by a.diagdept_chr"
                : "select a.outpatrecipeid_chr, a.recorddate_dat, a.diagdept_chr, d.deptname_vchr, coalesce(a.centerprinted_int, 0) as centerprinted_int, sum(b.tolprice_mny) as tolprice_mny"
                  + strFrom + strWhere + " group by a.outpatrecipeid_chr, a.recorddate_dat, a.diagdept_chr, d.deptname_vchr, a.centerprinted_int order by a.recorddate_dat";
            return clsParameterSqlTool.s_lngQuery(strSql, out dt, lstValue.ToArray());
        }
    }
}
