using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 单病种月报表(088 frmSingleDiseaseRptMonth): 期间入径病人的住院、出院、感染、并发症、费用指标
    /// </summary>
    public partial class clsCpSupported_Svc
    {
        /// <summary>
        /// 一条路径期间(入径时间)的病人: 总住院人数, 进入路径人次, 完成路径人次(未退出且已出径), 出现变异患者数; 其中已出院者的平均住院日与
        /// 死亡率、治愈率、好转率(出院方式 4、1、5), 院内感染率、手术部位感染率(出径时的标记), 例数最多的三种并发症及其比例;
        /// 次均(按人次)与人均(按人)住院总费用及药费(收费项目来源 1 药品). 耗材、检查费用比: 收费项目没有可区分耗材与检查的分类, 留空.
        /// 比率为 "n.nn%", 费用两位小数
        /// </summary>
        [AutoComplete]
        public long m_lngSingleDiseaseRptMonth(string strStart, string strEnd, string strCpId, out clsSingleDiseaseRpt_VO objVO, out string strDeptName, string p_strHjalririaID)
        {
            objVO = new clsSingleDiseaseRpt_VO();
            strDeptName = string.Empty;
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select d.deptname_vchr from t_cp_main c
  left join t_bse_deptdesc d on d.deptid_chr = c.deptid_chr and d.hjalririaid_chr = c.hjalririaid_chr
 where c.cpid_vchr = ? and c.hjalririaid_chr = ?", out dtb, strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            if (dtb.Rows.Count > 0) strDeptName = dtb.Rows[0]["deptname_vchr"].ToString();

            const string c_strPeriod = @"
  from t_opr_cp_patient p
 where p.hjalririaid_chr = ? and p.cpid_vchr = ?
   and p.incp_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
            lngRes = clsParameterSqlTool.s_lngQuery(@"select count(*) entries, count(distinct p.registerid_chr) patients,
       sum(case when nvl(p.isdropout_int, 0) = 0 and p.outcp_dat is not null then 1 else 0 end) finished,
       sum(case when nvl(p.isvariation_int, 0) = 1 then 1 else 0 end) varied,
       sum(case when nvl(p.isinfection_int, 0) = 1 then 1 else 0 end) infected,
       sum(case when nvl(p.issurgeryinfect_int, 0) = 1 then 1 else 0 end) surgeryinfected,
       count(l.registerid_chr) discharged,
       avg(cast(l.outhjalriria_dat as date) - cast(r.inpatient_dat as date)) avgdays,
       sum(case when l.type_int = 4 then 1 else 0 end) died, sum(case when l.type_int = 1 then 1 else 0 end) cured,
       sum(case when l.type_int = 5 then 1 else 0 end) improved,
       (select nvl(sum(c.totalmoney_dec), 0) from t_opr_bih_patientcharge c
         where c.registerid_chr in (select p.registerid_chr" + c_strPeriod + @")) totalmoney,
       (select nvl(sum(c.totalmoney_dec), 0) from t_opr_bih_patientcharge c
          join t_bse_chargeitem i on i.itemid_chr = c.chargeitemid_chr and i.hjalririaid_chr = c.hjalririaid_chr and i.itemsrctype_int = 1
         where c.registerid_chr in (select p.registerid_chr" + c_strPeriod + @")) drugmoney
  from t_opr_cp_patient p
  left join t_opr_bih_register r on r.registerid_chr = p.registerid_chr and r.hjalririaid_chr = p.hjalririaid_chr
  left join t_opr_bih_leave l on l.registerid_chr = p.registerid_chr and nvl(l.status_int, 1) = 1
 where p.hjalririaid_chr = ? and p.cpid_vchr = ?
   and p.incp_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')", out dtb,
                p_strHjalririaID, strCpId, strStart, strEnd, p_strHjalririaID, strCpId, strStart, strEnd, p_strHjalririaID, strCpId, strStart, strEnd);
            if (lngRes < 0 || dtb.Rows.Count == 0) return lngRes;
            DataRow dr = dtb.Rows[0];
            decimal dmlEntries = s_dmlValue(dr["entries"]), dmlPatients = s_dmlValue(dr["patients"]), dmlDischarged = s_dmlValue(dr["discharged"]);
            objVO.strZyzrs = dmlPatients.ToString("0");
            objVO.strJrljhzzrcs = dmlEntries.ToString("0");
            objVO.strWcljrcs = s_dmlValue(dr["finished"]).ToString("0");
            objVO.strCxbyhzs = s_dmlValue(dr["varied"]).ToString("0");
            objVO.strPjzyr = dr["avgdays"] == DBNull.Value ? string.Empty : s_dmlValue(dr["avgdays"]).ToString("0.0");
            objVO.strBzswl = s_strRate(s_dmlValue(dr["died"]), dmlDischarged);
            objVO.strZyl = s_strRate(s_dmlValue(dr["cured"]), dmlDischarged);
            objVO.strHzl = s_strRate(s_dmlValue(dr["improved"]), dmlDischarged);
            objVO.strYygrl = s_strRate(s_dmlValue(dr["infected"]), dmlEntries);
            objVO.strSsbrgrl = s_strRate(s_dmlValue(dr["surgeryinfected"]), dmlEntries);
            decimal dmlTotal = s_dmlValue(dr["totalmoney"]), dmlDrug = s_dmlValue(dr["drugmoney"]);
            if (dmlEntries > 0)
            {
                objVO.strCjzfy = (dmlTotal / dmlEntries).ToString("0.00");
                objVO.strCjzyf = (dmlDrug / dmlEntries).ToString("0.00");
                objVO.strRjzfy = (dmlTotal / dmlPatients).ToString("0.00");
                objVO.strRjzyf = (dmlDrug / dmlPatients).ToString("0.00");
            }

            lngRes = clsParameterSqlTool.s_lngQuery(@"select m.complication_vchr, count(*) numbers
  from t_opr_cp_complication m
  join t_opr_cp_patient p on p.registerid_chr = m.registerid_chr and p.cpid_vchr = m.cpid_vchr and p.hjalririaid_chr = m.hjalririaid_chr
 where p.hjalririaid_chr = ? and p.cpid_vchr = ?
   and p.incp_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 group by m.complication_vchr
 order by numbers desc, m.complication_vchr", out dtb, p_strHjalririaID, strCpId, strStart, strEnd);
            if (lngRes < 0) return lngRes;
            string[] strNameArr = new string[3], strRateArr = new string[3];
            for (int i = 0; i < 3; i++)
            {
                strNameArr[i] = i < dtb.Rows.Count ? dtb.Rows[i]["complication_vchr"].ToString() : string.Empty;
                strRateArr[i] = i < dtb.Rows.Count ? s_strRate(s_dmlValue(dtb.Rows[i]["numbers"]), dmlEntries) : string.Empty;
            }
            objVO.strBfz1 = strNameArr[0]; objVO.strBfz2 = strNameArr[1]; objVO.strBfz3 = strNameArr[2];
            objVO.strBfzbl1 = strRateArr[0]; objVO.strBfzbl2 = strRateArr[1]; objVO.strBfzbl3 = strRateArr[2];
            return 1;
        }

        private static decimal s_dmlValue(object p_objValue)
        {
            return p_objValue == null || p_objValue == DBNull.Value ? 0 : Convert.ToDecimal(p_objValue);
        }

        private static string s_strRate(decimal p_dmlCount, decimal p_dmlAll)
        {
            return p_dmlAll > 0 ? (100 * p_dmlCount / p_dmlAll).ToString("0.00") + "%" : string.Empty;
        }
    }
}
