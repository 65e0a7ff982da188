using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 临床路径报表(088 Inf_clsCpRptSupported_Svc): 由病人路径记录(t_opr_cp_patient)得出的平均住院日、退出路径、出径信息、变异、费用、治愈率、死亡率、出院并发症, 及阶段的费用明细.
    /// 时间为 "yyyy-MM-dd HH:mm:ss" 串; 路径ID 为空时取全部路径
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCpRptSupported_Svc : clsMiddleTierBase
    {
        private const string c_strPatientFrom = @"
  from t_opr_cp_patient p
  join t_cp_main c on c.cpid_vchr = p.cpid_vchr and c.hjalririaid_chr = p.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = p.deptid_chr and d.hjalririaid_chr = p.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = p.registerid_chr and r.hjalririaid_chr = p.hjalririaid_chr
  left join t_bse_patient b on b.patientid_chr = r.patientid_chr and b.hjalririaid_chr = p.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = p.doctorid_chr and e.hjalririaid_chr = p.hjalririaid_chr
  left join t_opr_bih_leave l on l.registerid_chr = p.registerid_chr
 where p.hjalririaid_chr = ?
   and (nullif(cast(? as varchar), '') is null or p.cpid_vchr = ?)";

        /// <summary>
        /// 完成路径病人的平均在径天数, 按科室、出径月份: deptname_vchr, months, days
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpAvg_dayData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptname_vchr, to_char(p.outcp_dat, 'yyyy-mm') months,
       round(avg(cast(p.outcp_dat as date) - cast(p.incp_dat as date)), 1) days" + c_strPatientFrom + @"
   and nvl(p.isdropout_int, 0) = 0
   and p.outcp_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 group by d.deptname_vchr, to_char(p.outcp_dat, 'yyyy-mm')
 order by d.deptname_vchr, months", out dtResult, p_strHjalririaID, strCpId, strCpId, strStart, strEnd);
        }

        /// <summary>
        /// 退出路径的病人: deptname_vchr, doctorname, inpatientid_chr, patientname, cpname_vchr, cpoutdate_dat
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpDropOutData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptname_vchr, e.lastname_vchr doctorname, r.inpatientid_chr, b.lastname_vchr patientname,
       c.cpname_vchr, to_char(p.outcp_dat, 'yyyy-mm-dd hh24:mi:ss') cpoutdate_dat" + c_strPatientFrom + @"
   and nvl(p.isdropout_int, 0) = 1
   and p.outcp_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 order by p.outcp_dat", out dtResult, p_strHjalririaID, strCpId, strCpId, strStart, strEnd);
        }

        /// <summary>
        /// 期间入径的病人及出径情况: deptname_vchr, lastname_vchr, inpatient_dat, outhjalriria_dat, cpname_vchr, dropout(是/否), finished(是/否)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpOutInfoData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptname_vchr, b.lastname_vchr, to_char(r.inpatient_dat, 'yyyy-mm-dd') inpatient_dat,
       to_char(l.outhjalriria_dat, 'yyyy-mm-dd') outhjalriria_dat, c.cpname_vchr,
       case when nvl(p.isdropout_int, 0) = 1 then '是' else '否' end dropout,
       case when nvl(p.isdropout_int, 0) = 0 and p.outcp_dat is not null then '是' else '否' end finished" + c_strPatientFrom + @"
   and p.incp_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 order by p.incp_dat", out dtResult, p_strHjalririaID, strCpId, strCpId, strStart, strEnd);
        }

        /// <summary>
        /// 期间登记的变异(临床路径变异统计): lastname_vchr, sex_chr, inpatient_dat, inpatientid_chr, cp_date(入径日), variatype_vchr, variation_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpChangeData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select b.lastname_vchr, b.sex_chr, to_char(r.inpatient_dat, 'yyyy-mm-dd') inpatient_dat, r.inpatientid_chr,
       to_char(p.incp_dat, 'yyyy-mm-dd') cp_date, v.variatype_vchr, v.variation_vchr
  from t_opr_cp_variation v
  join t_opr_cp_patient p on p.registerid_chr = v.registerid_chr and p.cpid_vchr = v.cpid_vchr and p.hjalririaid_chr = v.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = p.registerid_chr and r.hjalririaid_chr = p.hjalririaid_chr
  left join t_bse_patient b on b.patientid_chr = r.patientid_chr and b.hjalririaid_chr = p.hjalririaid_chr
 where v.hjalririaid_chr = ?
   and (nullif(cast(? as varchar), '') is null or v.cpid_vchr = ?)
   and v.v_date between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 order by v.v_date", out dtResult, p_strHjalririaID, strCpId, strCpId, strStart, strEnd);
        }

        /// <summary>
        /// 期间入径病人的平均住院费用, 按路径(临床路径费用统计): 0 平均费用, 1 cpname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpChargedData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select round(avg(nvl(f.totalmoney, 0)), 2) avgmoney, c.cpname_vchr
  from t_opr_cp_patient p
  join t_cp_main c on c.cpid_vchr = p.cpid_vchr and c.hjalririaid_chr = p.hjalririaid_chr
  left join (select registerid_chr, sum(totalmoney_dec) totalmoney from t_opr_bih_patientcharge group by registerid_chr) f on f.registerid_chr = p.registerid_chr
 where p.hjalririaid_chr = ?
   and (nullif(cast(? as varchar), '') is null or p.cpid_vchr = ?)
   and p.incp_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 group by c.cpname_vchr
 order by c.cpname_vchr", out dtResult, p_strHjalririaID, strCpId, strCpId, strStart, strEnd);
        }

        // 路径病人在期间出院的记录(出院方式 type_int: 1 治愈, 4 死亡, 5 好转), 按科室
        private const string c_strDischargedFrom = @"
  from t_opr_cp_patient p
  join t_opr_bih_leave l on l.registerid_chr = p.registerid_chr and nvl(l.status_int, 1) = 1
  left join t_bse_deptdesc d on d.deptid_chr = p.deptid_chr and d.hjalririaid_chr = p.hjalririaid_chr
 where p.hjalririaid_chr = ?
   and (nullif(cast(? as varchar), '') is null or p.cpid_vchr = ?)
   and l.outhjalriria_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 group by d.deptname_vchr
 order by d.deptname_vchr";

        /// <summary>
        /// 期间出院的路径病人的治愈、好转人数和比率(%), 按科室: ksmc, zyrs, zyl, hzrs, hzl
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpCureRateData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptname_vchr ksmc,
       sum(case when l.type_int = 1 then 1 else 0 end) zyrs, round(100.0 * sum(case when l.type_int = 1 then 1 else 0 end) / count(*), 2) zyl,
       sum(case when l.type_int = 5 then 1 else 0 end) hzrs, round(100.0 * sum(case when l.type_int = 5 then 1 else 0 end) / count(*), 2) hzl" + c_strDischargedFrom,
                out dtResult, p_strHjalririaID, strCpId, strCpId, strStart, strEnd);
        }

        /// <summary>
        /// 期间出院的路径病人数、死亡数与死亡率, 按科室: deptname_vchr, numbers, death, percents("n.nn%")
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpDeathPerData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptname_vchr, count(*) numbers, sum(case when l.type_int = 4 then 1 else 0 end) death,
       to_char(round(100.0 * sum(case when l.type_int = 4 then 1 else 0 end) / count(*), 2), 'fm990.00') || '%' percents" + c_strDischargedFrom,
                out dtResult, p_strHjalririaID, strCpId, strCpId, strStart, strEnd);
        }

        /// <summary>
        /// 期间出径病人的并发症及例数(临床路径出院并发症统计): complication_vchr, numbers
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpOutComplicationData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select m.complication_vchr, count(*) numbers
  from t_opr_cp_complication m
  join t_opr_cp_patient p on p.registerid_chr = m.registerid_chr and p.cpid_vchr = m.cpid_vchr and p.hjalririaid_chr = m.hjalririaid_chr
 where m.hjalririaid_chr = ?
   and (nullif(cast(? as varchar), '') is null or m.cpid_vchr = ?)
   and p.outcp_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 group by m.complication_vchr
 order by numbers desc, m.complication_vchr", out dtResult, p_strHjalririaID, strCpId, strCpId, strStart, strEnd);
        }

        /// <summary>
        /// 病人在路径某阶段期间(进入该阶段到进入下一阶段)的住院费用明细(变异录入的导出): 项目、规格、单位、单价、数量、金额、记账时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetCpChargedPatientData(string ParintID, string strCpId, int cpnode_int, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.chargeitemname_chr, c.spec_vchr, c.unit_vchr, c.unitprice_dec, c.amount_dec, c.totalmoney_dec,
       to_char(c.create_dat, 'yyyy-mm-dd hh24:mi:ss') create_dat
  from t_opr_bih_patientcharge c
  join t_opr_cp_executeprocess e on e.registerid_chr = c.registerid_chr and e.cpid_vchr = ? and e.node_int = ? and e.hjalririaid_chr = ?
 where c.registerid_chr = ?
   and c.create_dat >= e.indate_dat
   and c.create_dat < nvl((select min(n.indate_dat) from t_opr_cp_executeprocess n
                            where n.registerid_chr = e.registerid_chr and n.cpid_vchr = e.cpid_vchr and n.node_int > e.node_int and n.hjalririaid_chr = e.hjalririaid_chr), sysdate + 1)
 order by c.create_dat", out dtResult, strCpId, cpnode_int, p_strHjalririaID, ParintID);
        }
    }
}
