using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Svc
{
    /// <summary>
    /// 药房处方出库报表: 药房(t_bse_medstore 所属科室)在统计时间内发出的药品, 按开方科室汇总.
    /// 发出取药房台账(门诊 t_ds_recipeaccount_detail, 住院 t_ds_putmedaccount_detail; type_int 2 出账, 1 退药入账冲减), 以住院单位计.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRecipeReport_Supported_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// 处方出库按品种科室分布(268 frmRecipeByMedicineDeptReport): 每个科室每种药品一行(科室、药品、规格、单位、厂家、数量、零售金额);
        /// p_strDeptID、p_strMedicineID 为空时不限; intIndexType 0 全部, 1 门诊, 2 住院; p_dblSumMoney 为零售金额合计
        /// </summary>
        [AutoComplete]
        public long m_lngRecipeByMedicineDeptReport(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, string p_strDeptID, string p_strMedicineID,
                                                    DateTime p_dtmStartDate, DateTime p_dtmEndDate, int intIndexType, out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID)
        {
            return m_lngQueryByDept(p_strDrugID, p_strDeptID, p_strMedicineID, null, p_dtmStartDate, p_dtmEndDate, intIndexType, out p_dtbResult, out p_dblSumMoney, p_strHjalririaID);
        }

        /// <summary>
        /// 处方汇总表(268 clsDcl_RecipeByEachDeptReport): 每个科室每种药品一行; p_objPrepTypeArr 非空时只含这些剂型的药品
        /// </summary>
        [AutoComplete]
        public long m_lngRecipeByEachDeptReport(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, string p_strDeptID, DateTime p_dtmStartDate, DateTime p_dtmEndDate,
                                                int intIndexType, clsMedicinePrepType_VO[] p_objPrepTypeArr, out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID)
        {
            return m_lngQueryByDept(p_strDrugID, p_strDeptID, null, p_objPrepTypeArr ?? new clsMedicinePrepType_VO[0], p_dtmStartDate, p_dtmEndDate, intIndexType, out p_dtbResult, out p_dblSumMoney, p_strHjalririaID);
        }

        /// <summary>
        /// 处方按科室统计(268 clsDcl_RecipeByDeptReport): 每个开方科室一行(deptid_chr, deptname_vchr, cfs 处方数, je 金额);
        /// intIndexType 0 全部, 1 门诊, 2 住院; p_dblSumMoney 为金额合计
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeByDept(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, int intIndexType,
                                         out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID)
        {
            DataTable dtbLines;
            long lngRes = m_lngQueryByDept(p_strDrugID, null, null, null, p_dtmStartDate, p_dtmEndDate, intIndexType, out dtbLines, out p_dblSumMoney, p_strHjalririaID);
            p_dtbResult = new DataTable();
            p_dtbResult.Columns.Add("deptid_chr", typeof(string));
            p_dtbResult.Columns.Add("deptname_vchr", typeof(string));
            p_dtbResult.Columns.Add("cfs", typeof(double));
            p_dtbResult.Columns.Add("je", typeof(double));
            if (lngRes > 0)
            {
                DataTable dtbCount;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select a.deptid_chr, count(distinct a.outpatrecipeid_chr)
  from t_ds_recipeaccount_detail a
 where a.hjalririaid_chr = ? and a.type_int = 2 and a.operatedate_dat between ? and ?
   and a.drugstoreid_int = nvl((select s.deptid_chr from t_bse_medstore s where s.medstoreid_chr = ? and s.hjalririaid_chr = ?), ?)
 group by a.deptid_chr", out dtbCount, p_strHjalririaID, p_dtmStartDate, p_dtmEndDate, p_strDrugID, p_strHjalririaID, p_strDrugID);
                foreach (DataRow dr in dtbLines.Rows)
                {
                    DataRow[] drDept = p_dtbResult.Select("deptid_chr = '" + dr["deptid_chr"].ToString().Replace("'", "''") + "'");
                    DataRow drResult = drDept.Length > 0 ? drDept[0] : p_dtbResult.Rows.Add(dr["deptid_chr"], dr["deptname_vchr"], 0d, 0d);
                    drResult["je"] = (double)drResult["je"] + Convert.ToDouble(dr["sumprice"]);
                }
                foreach (DataRow dr in dtbCount.Rows)
                {
                    DataRow[] drDept = p_dtbResult.Select("deptid_chr = '" + dr[0].ToString().Replace("'", "''") + "'");
                    if (drDept.Length > 0 && intIndexType != 2)
                    {
                        drDept[0]["cfs"] = Convert.ToDouble(dr[1]);
                    }
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 处方按科室统计, 门诊与住院合计
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeByDept_zy(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate,
                                            out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID)
        {
            return m_lngGetRecipeByDept(p_objPrincipal, p_blnIsHjalriria, p_strDrugID, p_dtmStartDate, p_dtmEndDate, 0, out p_dtbResult, out p_dblSumMoney, p_strHjalririaID);
        }

        private static long m_lngQueryByDept(string p_strDrugID, string p_strDeptID, string p_strMedicineID, clsMedicinePrepType_VO[] p_objPrepTypeArr,
                                            DateTime p_dtmStartDate, DateTime p_dtmEndDate, int intIndexType, out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID)
        {
            p_dblSumMoney = 0;
            List<object> lstValue = new List<object>();
            string strUnion = m_strLedgerUnion(p_strDrugID, p_dtmStartDate, p_dtmEndDate, intIndexType, lstValue, p_strHjalririaID);
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(p_strHjalririaID);
            string strFilter = string.Empty;
            if (!string.IsNullOrEmpty(p_strDeptID))
            {
                strFilter += "\r\n   and v.deptid_chr = ?";
                lstValue.Add(p_strDeptID);
            }
            if (!string.IsNullOrEmpty(p_strMedicineID))
            {
                strFilter += "\r\n   and v.medicineid_chr = ?";
                lstValue.Add(p_strMedicineID);
            }
            if (p_objPrepTypeArr != null && p_objPrepTypeArr.Length > 0)
            {
                strFilter += "\r\n   and m.medicinepreptype_chr in (" + string.Join(", ", Array.ConvertAll(p_objPrepTypeArr, p => "?")) + ")";
                lstValue.AddRange(Array.ConvertAll(p_objPrepTypeArr, p => (object)p.m_strMedicinePrepTypeID));
            }
            const string strGroup = ", m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr";
            string strSql = "select v.deptid_chr, nvl(d.deptname_vchr, v.deptid_chr) as deptname_vchr" + strGroup + @",
       m.medspec_vchr, m.ipunit_chr, m.productorid_chr,
       sum(v.amount) as ipamount, sum(v.amount * nvl(v.ipretailprice_int, 0)) as sumprice, cast(null as numeric) as sumcallprice
  from (" + strUnion + @") v
  join t_bse_medicine m on m.medicineid_chr = v.medicineid_chr and m.hjalririaid_chr = ?
  left join t_bse_deptdesc d on d.deptid_chr = v.deptid_chr and d.hjalririaid_chr = ?
 where 1 = 1" + strFilter + @"
 group by v.deptid_chr, d.deptname_vchr" + strGroup + @", m.medspec_vchr, m.ipunit_chr, m.productorid_chr
 order by v.deptid_chr" + strGroup;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql, out p_dtbResult, lstValue.ToArray());
            foreach (DataRow dr in p_dtbResult.Rows)
            {
                p_dblSumMoney += Convert.ToDouble(dr["sumprice"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 药房台账在统计时间内的发出行(门诊/住院, intIndexType 0 全部, 1 门诊, 2 住院), 退回入账为负数:
        /// deptid_chr, medicineid_chr, billid (处方号或摆药单号), ipretailprice_int, amount; 参数依次加入 p_lstValue
        /// </summary>
        private static string m_strLedgerUnion(string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, int intIndexType, List<object> p_lstValue, string p_strHjalririaID)
        {
            return @"select l.deptid_chr, l.medicineid_chr, l.billid, l.ipretailprice_int,
         case when l.type_int = 1 then -nvl(l.ipamount_int, 0) else nvl(l.ipamount_int, 0) end as amount
    from (" + clsStoreStatisticsSql.s_strLedger(p_strDrugID, p_dtmStartDate, p_dtmEndDate, intIndexType, 0, p_lstValue, p_strHjalririaID) + ") l";
        }

        /// <summary>
        /// 处方按身份统计(268 clsDcl_RecipeByIdentityReport): 门诊处方(t_opr_outpatientrecipe)按病人身份(paytypeid_chr)分组,
        /// 每种身份一行(paytypeid_chr, paytypename_vchr, cfs 处方数, je 金额); p_dblSumMoney 为金额合计, intZs 为处方总数.
        /// 身份记在门诊处方上, 住院摆药(intIndexType 2)没有身份, 只统计门诊台账
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeByIdentity(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, int intIndexType,
                                             out DataTable p_dtbResult, out double p_dblSumMoney, out int intZs, string p_strHjalririaID)
        {
            p_dblSumMoney = 0;
            intZs = 0;
            List<object> lstValue = new List<object>();
            string strUnion = m_strLedgerUnion(p_strDrugID, p_dtmStartDate, p_dtmEndDate, 1, lstValue, p_strHjalririaID);
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(p_strHjalririaID);
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.paytypeid_chr, t.paytypename_vchr, count(distinct v.billid) as cfs, sum(v.amount * nvl(v.ipretailprice_int, 0)) as je
  from (" + strUnion + @") v
  join t_opr_outpatientrecipe r on r.outpatrecipeid_chr = v.billid and r.hjalririaid_chr = ?
  left join t_bse_patientpaytype t on t.paytypeid_chr = r.paytypeid_chr and t.hjalririaid_chr = ?
 where " + (intIndexType == 2 ? "1 = 0" : "1 = 1") + @"
 group by r.paytypeid_chr, t.paytypename_vchr
 order by r.paytypeid_chr", out p_dtbResult, lstValue.ToArray());
            foreach (DataRow dr in p_dtbResult.Rows)
            {
                p_dblSumMoney += Convert.ToDouble(dr["je"]);
                intZs += Convert.ToInt32(dr["cfs"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 特殊药品的条件: p_intType 0 全部, 1 贵重药品(iscostly_chr), 2 精神麻醉药品(isanaesthesia_chr / ischlorpromazine_chr / ischlorpromazine2_chr),
        /// 3 限制性用药(有抗菌药物分级 mgrdcode_vchr 的)
        /// </summary>
        private static string m_strSpecialFilter(int p_intType)
        {
            switch (p_intType)
            {
                case 1: return " and m.iscostly_chr = 'T'";
                case 2: return " and (m.isanaesthesia_chr = 'T' or m.ischlorpromazine_chr = 'T' or m.ischlorpromazine2_chr = 'T')";
                case 3: return " and m.mgrdcode_vchr is not null";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 每种药品一行: 分类(msortcode_vchr, msortname_vchr)、药品、规格、单位、厂家、数量 ipamount、零售金额 sumprice, 处方数 cfs
        /// </summary>
        private static long m_lngQueryByMedicine(string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, int p_intType, int intIndexType, bool p_blnBySort,
                                                 out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            string strUnion = m_strLedgerUnion(p_strDrugID, p_dtmStartDate, p_dtmEndDate, intIndexType, lstValue, p_strHjalririaID);
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(p_strHjalririaID);
            string strGroup = p_blnBySort ? "m.basicmedicine_int, s.msortname_vchr"
                : "m.basicmedicine_int, s.msortname_vchr, m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.ipunit_chr, m.productorid_chr";
            return clsParameterSqlTool.s_lngQuery("select " + strGroup.Replace("m.basicmedicine_int", "m.basicmedicine_int as msortcode_vchr") + @",
       count(distinct v.billid) as cfs, sum(v.amount) as ipamount, sum(v.amount * nvl(v.ipretailprice_int, 0)) as sumprice
  from (" + strUnion + @") v
  join t_bse_medicine m on m.medicineid_chr = v.medicineid_chr and m.hjalririaid_chr = ?
  left join t_bse_medicinesort s on s.msortcode_vchr = cast(m.basicmedicine_int as varchar(10)) and s.hjalririaid_chr = ?
 where 1 = 1" + m_strSpecialFilter(p_intType) + @"
 group by " + strGroup + @"
 order by " + strGroup, out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>
        /// 特殊药品处方统计(268 clsDcl_RecipeBySpecialMedicineReport): p_intType 所指药品的发出, 每种药品一行
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeBySpecialMedicine(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate,
                                                    int p_intType, int intIndexType, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngQueryByMedicine(p_strDrugID, p_dtmStartDate, p_dtmEndDate, p_intType, intIndexType, false, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 按药品分类(t_bse_medicinesort, 药品的 basicmedicine_int)的明细: 每个分类每种药品一行
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeByMedicineSort(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate,
                                                 int p_intType, int intIndexType, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngQueryByMedicine(p_strDrugID, p_dtmStartDate, p_dtmEndDate, p_intType, intIndexType, false, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 按药品分类的汇总: 每个分类一行(处方数、数量、零售金额)
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeByMedicineSort_summary(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate,
                                                         int p_intType, int intIndexType, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngQueryByMedicine(p_strDrugID, p_dtmStartDate, p_dtmEndDate, p_intType, intIndexType, true, out p_dtbResult, p_strHjalririaID);
        }
    }
}
