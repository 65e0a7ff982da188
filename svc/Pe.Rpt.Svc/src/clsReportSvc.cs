using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Pe.Rpt.Svc
{
    /// <summary>
    /// 体检统计报表(327 frmPE_Report 的团体报告、疾病统计、单病种统计、体检情况登记表、疾患名单汇总): 体检单位(为空串时全部单位)在登记日期
    /// 范围内的体检人(t_pe_register, 作废的 -1 除外)及其疾病(t_pe_dearecord, 疾病字典 t_pe_disease)、工种、总检; 日期为界面按当前区域
    /// 格式写出的日期时间串。均按本院(hjalririaid_chr)取
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReportSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 体检人的条件(别名 r), 参数依次为医院、起止日期、单位(两次; 空串在数据库中为空值, 以 * 代表全部)
        /// </summary>
        internal const string c_strRegister = @" r.hjalririaid_chr = ? and nvl(r.regstatus_int, 0) <> -1 and r.regdate_dat between ? and ? and (? = '*' or r.entcode_chr = ?)";

        internal static object[] s_objRegister(string p_strHjalririaID, string p_strBegDate, string p_strEndDate, string p_strEntCode, params object[] p_objMore)
        {
            object[] objValues = new object[5 + p_objMore.Length];
            objValues[0] = p_strHjalririaID;
            objValues[1] = DateTime.Parse(p_strBegDate);
            objValues[2] = DateTime.Parse(p_strEndDate);
            objValues[3] = s_strAll(p_strEntCode);
            objValues[4] = s_strAll(p_strEntCode);
            p_objMore.CopyTo(objValues, 5);
            return objValues;
        }

        /// <summary>
        /// 可选条件的值: 未选(空)时为 *
        /// </summary>
        internal static string s_strAll(string p_strValue)
        {
            return string.IsNullOrEmpty(p_strValue) ? "*" : p_strValue;
        }

        /// <summary>
        /// 年龄分布: 每个体检人的 sex_chr 与 patage_vchr(登记年龄的整数岁)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientAgeDistribution(string p_strEncode, string p_strRegBegDate, string p_strRegEndDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.regno_chr, p.sex_chr, substring(r.patage_vchr from '^[0-9]+') as patage_vchr
  from t_pe_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where" + c_strRegister + " order by r.regno_chr", out p_dtResult, s_objRegister(p_strHjalririaID, p_strRegBegDate, p_strRegEndDate, p_strEncode));
        }

        /// <summary>
        /// 疾病名单: 每个体检人的每个疾病(体检号、姓名、性别、年龄、单位分组、疾病代码与名称、疾病建议)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientDiseaseList(string p_strEncode, string p_strRegBegDate, string p_strRegEndDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.regno_chr, p.lastname_vchr, p.sex_chr, r.patage_vchr, g.entgroupname_vchr, d.deacode_vchr,
       nvl(s.deaname_vchr, d.deaname_vchr) as deaname_vchr, u.deasuggestion_vchr
  from t_pe_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  join t_pe_dearecord d on d.regno_chr = r.regno_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_disease s on s.deacode_vchr = d.deacode_vchr and s.hjalririaid_chr = d.hjalririaid_chr
  left join t_pe_deasuggestion u on u.deasuggestioncode_vchr = s.deasuggestioncode_vchr and u.hjalririaid_chr = s.hjalririaid_chr
  left join t_pe_entgroup g on g.entgroupcode_chr = r.entgroupcode_chr and g.hjalririaid_chr = r.hjalririaid_chr
 where" + c_strRegister + " order by r.regno_chr, d.deacode_vchr", out p_dtResult, s_objRegister(p_strHjalririaID, p_strRegBegDate, p_strRegEndDate, p_strEncode));
        }

        /// <summary>
        /// 历史对比: 期间内体检人的各次体检(含以往的)及每次的疾病, 按体检人、登记日期
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientAbnormity(string p_strEncode, string p_strRegBegDate, string p_strRegEndDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.lastname_vchr, h.regno_chr, h.regdate_dat, nvl(s.deaname_vchr, d.deaname_vchr) as deaname_vchr
  from t_pe_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  join t_pe_register h on h.patientid_chr = r.patientid_chr and h.hjalririaid_chr = r.hjalririaid_chr and nvl(h.regstatus_int, 0) <> -1 and h.regdate_dat <= r.regdate_dat
  left join t_pe_dearecord d on d.regno_chr = h.regno_chr and d.hjalririaid_chr = h.hjalririaid_chr
  left join t_pe_disease s on s.deacode_vchr = d.deacode_vchr and s.hjalririaid_chr = d.hjalririaid_chr
 where" + c_strRegister + " order by r.patientid_chr, h.regdate_dat, d.deacode_vchr", out p_dtResult, s_objRegister(p_strHjalririaID, p_strRegBegDate, p_strRegEndDate, p_strEncode));
        }

        /// <summary>
        /// 疾病统计: 各工种的患病人数 wtname_vchr, count
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiseaseStatistics(string p_strEncode, string p_strRegBegDate, string p_strRegEndDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select nvl(w.wtname_vchr, '未分工种') as wtname_vchr, count(distinct r.regno_chr) as count
  from t_pe_register r
  join t_pe_dearecord d on d.regno_chr = r.regno_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_worktype w on w.wtcode_chr = r.wtcode_chr and w.hjalririaid_chr = r.hjalririaid_chr
 where" + c_strRegister + " group by w.wtname_vchr order by 1", out p_dtResult, s_objRegister(p_strHjalririaID, p_strRegBegDate, p_strRegEndDate, p_strEncode));
        }

        /// <summary>
        /// 期间内单位的体检人数(一行一列)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPyExamEntCount(string p_strEntCode, string p_strRegBegDate, string p_strRegEndDate, out DataTable m_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select count(*) as count from t_pe_register r where" + c_strRegister,
                out m_dtResult, s_objRegister(p_strHjalririaID, p_strRegBegDate, p_strRegEndDate, p_strEntCode));
        }

        /// <summary>
        /// 单病种统计: 患该疾病的各工种人数 wtname_vchr, count
        /// </summary>
        [AutoComplete]
        public long m_lngGetSingleDeaSta(string p_strEntCode, string p_strDisease, string p_strRegBegDate, string p_strRegEndDate, out DataTable dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select nvl(w.wtname_vchr, '未分工种') as wtname_vchr, count(distinct r.regno_chr) as count
  from t_pe_register r
  join t_pe_dearecord d on d.regno_chr = r.regno_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_worktype w on w.wtcode_chr = r.wtcode_chr and w.hjalririaid_chr = r.hjalririaid_chr
 where" + c_strRegister + " and d.deacode_vchr = ? group by w.wtname_vchr order by 1",
                out dtbResult, s_objRegister(p_strHjalririaID, p_strRegBegDate, p_strRegEndDate, p_strEntCode, p_strDisease));
        }

        /// <summary>
        /// 疾患名单汇总: 各疾病的患病人数 deaname_vchr, num
        /// </summary>
        [AutoComplete]
        public long m_lngGetDisease(out DataTable dtbDisease, string p_strBeginTime, string p_strEndTime, string p_strEntName, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select nvl(s.deaname_vchr, d.deaname_vchr) as deaname_vchr, count(distinct r.regno_chr) as num
  from t_pe_register r
  join t_pe_dearecord d on d.regno_chr = r.regno_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_disease s on s.deacode_vchr = d.deacode_vchr and s.hjalririaid_chr = d.hjalririaid_chr
 where" + c_strRegister + " group by nvl(s.deaname_vchr, d.deaname_vchr) order by 2 desc, 1",
                out dtbDisease, s_objRegister(p_strHjalririaID, p_strBeginTime, p_strEndTime, p_strEntName));
        }

        /// <summary>
        /// 疾患名单汇总的体检人数: 按性别 sex_chr, num
        /// </summary>
        [AutoComplete]
        public long m_lngGetEntInfo(out DataTable dtbEntInfo, string p_strBeginTime, string p_strEndTime, string p_strEntName, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.sex_chr, count(*) as num
  from t_pe_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where" + c_strRegister + " group by p.sex_chr order by 1",
                out dtbEntInfo, s_objRegister(p_strHjalririaID, p_strBeginTime, p_strEndTime, p_strEntName));
        }

        /// <summary>
        /// 体检情况登记表的医生: empid_chr, lastname_vchr, pycode_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpInfo(out DataTable dtbEmpInfo, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select empid_chr, lastname_vchr, pycode_chr from t_bse_employee
 where hjalririaid_chr = ? and nvl(status_int, 1) = 1 order by empid_chr", out dtbEmpInfo, p_strHjalririaID);
        }

        /// <summary>
        /// 体检情况登记表: 体检人的姓名、性别、年龄、总检意见与登记人 doctorname(strEmpID 非空时只取该登记人登记的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPersonalRecord(out DataTable dtbRecord, string strBegingTime, string strEndTime, string strEntName, string strEmpID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.regno_chr, p.lastname_vchr, p.sex_chr, r.patage_vchr, d.audition_vchr, e.lastname_vchr as doctorname
  from t_pe_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_record d on d.regno_chr = r.regno_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = r.regoper_chr
 where" + c_strRegister + " and (? = '*' or r.regoper_chr = ?) order by r.regno_chr desc",
                out dtbRecord, s_objRegister(p_strHjalririaID, strBegingTime, strEndTime, strEntName, s_strAll(strEmpID), s_strAll(strEmpID)));
        }

        /// <summary>
        /// 本院的体检单位: entcode_chr, entname_vchr
        /// </summary>
        [AutoComplete]
        public long m_dtbEntName(string p_strHjalririaID, out DataTable dtbRes)
        {
            return clsParameterSqlTool.s_lngQuery("select entcode_chr, entname_vchr from t_pe_enterprise where hjalririaid_chr = ? order by entcode_chr", out dtbRes, p_strHjalririaID);
        }

        /// <summary>
        /// 工种: wtcode_chr, wtname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetWorkType(out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select wtcode_chr, wtname_vchr, pycode_vchr from t_pe_worktype where hjalririaid_chr = ? order by wtcode_chr", out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 单位(全部)及其登记的体检人数: entcode_chr, entname_vchr, tel_vchr, addr_vchr, regcount
        /// </summary>
        [AutoComplete]
        public long m_mthRptHives(out DataTable dtbHives, string p_strHjalririaID)
        {
            return m_lngRptHivesByEntcode("", out dtbHives, p_strHjalririaID);
        }

        /// <summary>
        /// 单位(编码为空时全部)及其登记的体检人数
        /// </summary>
        [AutoComplete]
        public long m_lngRptHivesByEntcode(string p_strEntCode, out DataTable dtbHives, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select n.entcode_chr, n.entname_vchr, n.tel_vchr, n.addr_vchr,
       (select count(*) from t_pe_register r where r.entcode_chr = n.entcode_chr and r.hjalririaid_chr = n.hjalririaid_chr and nvl(r.regstatus_int, 0) <> -1) as regcount
  from t_pe_enterprise n
 where n.hjalririaid_chr = ? and (? = '*' or n.entcode_chr = ?)
 order by n.entcode_chr", out dtbHives, p_strHjalririaID, s_strAll(p_strEntCode), s_strAll(p_strEntCode));
        }

        /// <summary>
        /// 单位(名称, 空为全部)在登记日期区间内体检人的总检结论: 体检号、姓名、性别、年龄、单位、结论、建议、审核医生与时间
        /// </summary>
        [AutoComplete]
        public long m_lngRecordAudition(out DataTable dtResult, string p_strEntname, string p_strDataTime1, string p_strDataTime2, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.regno_chr, p.lastname_vchr, p.sex_chr, r.patage_vchr, n.entname_vchr, d.audition_vchr, d.suggestion_vchr, d.auditor_vchr, d.audidate_dat
  from t_pe_register r
  join t_pe_record d on d.regno_chr = r.regno_chr and d.hjalririaid_chr = r.hjalririaid_chr
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_enterprise n on n.entcode_chr = r.entcode_chr and n.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? and nvl(r.regstatus_int, 0) <> -1 and r.regdate_dat between ? and ? and (? = '*' or n.entname_vchr = ?)
 order by r.regdate_dat, r.regno_chr", out dtResult, p_strHjalririaID, DateTime.Parse(p_strDataTime1), DateTime.Parse(p_strDataTime2), s_strAll(p_strEntname), s_strAll(p_strEntname));
        }

        /// <summary>
        /// 单位在登记时间区间内体检人某组合(空为全部)的结果: 体检号、姓名、性别、年龄、组合、项目、结果、单位、参考范围、提示
        /// </summary>
        [AutoComplete]
        public long m_lngGetResultByEnt(out DataTable dtValues, DateTime BeginTime, DateTime EndTime, string strEntCode, string strGroupCode, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.regno_chr, p.lastname_vchr, p.sex_chr, r.patage_vchr, e.groupcode_chr, g.groupname_vchr, i.itemname_vchr, e.result_vchr,
       i.itemunit_vchr, e.reflower_vchr, e.refupper_vchr, e.hint_vchr
  from t_pe_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  join t_pe_record d on d.regno_chr = r.regno_chr and d.hjalririaid_chr = r.hjalririaid_chr
  join t_pe_record_entry e on e.recordid_int = d.recordid_int and e.hjalririaid_chr = d.hjalririaid_chr
  join t_pe_item i on i.itemid_chr = e.itemid_chr and i.hjalririaid_chr = e.hjalririaid_chr
  left join t_pe_itemgroup g on g.groupcode_chr = e.groupcode_chr and g.hjalririaid_chr = e.hjalririaid_chr
 where " + c_strRegister + @" and (? = '*' or e.groupcode_chr = ?)
 order by r.regno_chr, e.groupcode_chr, e.diporder_int", out dtValues, s_objRegister(p_strHjalririaID, BeginTime.ToString("yyyy-MM-dd HH:mm:ss"),
                EndTime.ToString("yyyy-MM-dd HH:mm:ss"), strEntCode, s_strAll(strGroupCode), s_strAll(strGroupCode)));
        }
    }
}
