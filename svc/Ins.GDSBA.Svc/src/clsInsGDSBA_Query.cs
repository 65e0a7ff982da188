using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.GDSBA.Svc
{
    /// <summary>
    /// 病案上传中间层查询(182 Ins.GDSBA.Gui 的 Inf_clsInsGDSBA_Query): 病案分类(t_bse_sysparm GDSBACASE)、
    /// 医保病案字典(t_ins_gdsba_dic / t_ins_gdsba_relation)、文书与文书元素(t_ins_gdsba_emrcase / t_ins_gdsba_emrelement)、
    /// 科室(t_bse_deptdesc)、病案上传列表(t_opr_bih_register / t_bse_patient / t_opr_bih_leave / t_ins_gdsba_upload).
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsInsGDSBA_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsInsGDSBA_Query()
        {
        }

        /// <summary>
        /// 病案分类: 系统参数 GDSBACASE 一行, parmdesc_vchr 为分类名称、parmvalue_vchr 为分类代码, 均以分号分隔按位置对应
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseName(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select parmdesc_vchr, parmvalue_vchr
                                                      from t_bse_sysparm
                                                     where parmcode_chr = 'GDSBACASE'
                                                       and hjalririaid_chr = ?
                                                       and status_int = 1", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 医保病案字典: code_vchr, name_vchr, detail(已对照的文书元素名 + "  [文书名]", 未对照为空)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicalRecordAllBASYdic(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.code_vchr, d.name_vchr,
                                                           (select max(nvl(e.blockname_vchr, r.elementid_vchr) || '  [' || nvl(c.casename_vchr, '') || ']')
                                                              from t_ins_gdsba_relation r
                                                              left join t_ins_gdsba_emrelement e
                                                                on e.blockid_vchr = r.elementid_vchr
                                                               and (r.caseid_chr is null or e.caseid_chr = r.caseid_chr)
                                                               and e.hjalririaid_chr = r.hjalririaid_chr
                                                              left join t_ins_gdsba_emrcase c
                                                                on c.caseid_chr = r.caseid_chr
                                                               and c.hjalririaid_chr = r.hjalririaid_chr
                                                             where r.code_vchr = d.code_vchr
                                                               and r.hjalririaid_chr = d.hjalririaid_chr) as detail
                                                      from t_ins_gdsba_dic d
                                                     where d.hjalririaid_chr = ?
                                                     order by d.code_vchr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 文书名称(id, text); 分类为空取全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmrName(string p_strCaseType, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            if (string.IsNullOrEmpty(p_strCaseType))
            {
                return clsParameterSqlTool.s_lngQuery(@"select caseid_chr as id, casename_vchr as text
                                                          from t_ins_gdsba_emrcase
                                                         where hjalririaid_chr = ? and status_int = 1
                                                         order by caseid_chr", out p_dtbResult, p_strHjalririaID);
            }
            return clsParameterSqlTool.s_lngQuery(@"select caseid_chr as id, casename_vchr as text
                                                      from t_ins_gdsba_emrcase
                                                     where casetype_chr = ? and hjalririaid_chr = ? and status_int = 1
                                                     order by caseid_chr", out p_dtbResult, p_strCaseType, p_strHjalririaID);
        }

        /// <summary>
        /// 文书元素(blockid_vchr, blockname_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngMedicalRecordInfo(string p_strCaseId, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select blockid_vchr, blockname_vchr
                                                      from t_ins_gdsba_emrelement
                                                     where caseid_chr = ? and hjalririaid_chr = ?
                                                     order by blockid_vchr", out p_dtbResult, p_strCaseId, p_strHjalririaID);
        }

        /// <summary>
        /// 科室(deptid_chr, deptname_vchr, code_vchr, pycode_chr): 在用的住院科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDept(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, code_vchr, pycode_chr
                                                      from t_bse_deptdesc
                                                     where hjalririaid_chr = ? and status_int = 1
                                                     order by code_vchr, deptid_chr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 病案上传列表: 住院登记(出院日期, 未出院取入院日期)按科室/日期/住院号筛选; p_strStatus 0 未上传, 1 已上传, 空 全部.
        /// 上传状态按本文书(p_strCaseId)记在 t_ins_gdsba_upload. 住院号/姓名 以 182 列表列的 DataPropertyName 为名.
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicalRecordUploadList(string p_strCaseId, string p_strDeptId, string p_strStart, string p_strEnd, string p_strInpatientId, string p_strStatus, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            List<object> lstValue = new List<object>();
            StringBuilder sbSql = new StringBuilder(@"select r.registerid_chr, r.inpatientid_chr as ""住院号"", p.lastname_vchr as ""姓名"", p.sex_chr, d.deptname_vchr,
                                                             r.inpatient_dat, l.outhjalriria_dat,
                                                             case when u.status_int = 1 then '已上传' else '未上传' end as uploadstatus,
                                                             u.tablename_vchr, u.upload_dat
                                                        from t_opr_bih_register r
                                                        left join t_bse_patient p
                                                          on p.patientid_chr = r.patientid_chr
                                                        left join t_bse_deptdesc d
                                                          on d.deptid_chr = r.deptid_chr
                                                         and d.hjalririaid_chr = r.hjalririaid_chr
                                                        left join t_opr_bih_leave l
                                                          on l.registerid_chr = r.registerid_chr
                                                        left join (select registerid_chr, max(status_int) as status_int, max(tablename_vchr) as tablename_vchr, max(upload_dat) as upload_dat
                                                                     from t_ins_gdsba_upload
                                                                    where hjalririaid_chr = ? and status_int = 1 and " + (string.IsNullOrEmpty(p_strCaseId) ? "caseid_chr is null" : "caseid_chr = ?") + @"
                                                                    group by registerid_chr) u
                                                          on u.registerid_chr = r.registerid_chr
                                                       where r.hjalririaid_chr = ?");
            lstValue.Add(p_strHjalririaID);
            if (!string.IsNullOrEmpty(p_strCaseId)) lstValue.Add(p_strCaseId);
            lstValue.Add(p_strHjalririaID);
            if (!string.IsNullOrEmpty(p_strDeptId))
            {
                sbSql.Append(" and r.deptid_chr = ?");
                lstValue.Add(p_strDeptId);
            }
            DateTime dtmStart, dtmEnd;
            if (DateTime.TryParse(p_strStart, out dtmStart) && DateTime.TryParse(p_strEnd, out dtmEnd))
            {
                sbSql.Append(" and nvl(l.outhjalriria_dat, r.inpatient_dat) between ? and ?");
                lstValue.Add(dtmStart);
                lstValue.Add(dtmEnd);
            }
            if (!string.IsNullOrEmpty(p_strInpatientId))
            {
                sbSql.Append(" and r.inpatientid_chr = ?");
                lstValue.Add(p_strInpatientId);
            }
            if (p_strStatus == "0")
            {
                sbSql.Append(" and u.registerid_chr is null");
            }
            else if (p_strStatus == "1")
            {
                sbSql.Append(" and u.registerid_chr is not null");
            }
            sbSql.Append(" order by r.inpatientid_chr, r.registerid_chr");
            return clsParameterSqlTool.s_lngQuery(sbSql.ToString(), out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>
        /// 病案表(HIS_BA1..HIS_BA9)上传数据: 所选住院登记的病人与住院资料, 列名取病案系统的字段名(FZYID 住院登记ID, FPRN 住院号, FTIMES 住院次数 ...)
        /// </summary>
        [AutoComplete]
        public long m_lngGetHISBAData(string p_strTableName, string p_strCaseId, string[] p_strRegisterIdArr, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            if (p_strRegisterIdArr == null || p_strRegisterIdArr.Length == 0)
            {
                p_dtbResult = new DataTable();
                return 1;
            }
            List<object> lstValue = new List<object>();
            StringBuilder sbIn = new StringBuilder();
            foreach (string strRegisterId in p_strRegisterIdArr)
            {
                sbIn.Append(sbIn.Length == 0 ? "?" : ", ?");
                lstValue.Add(strRegisterId);
            }
            lstValue.Add(p_strHjalririaID);
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr as FZYID, r.inpatientid_chr as FPRN, r.inpatientcount_int as FTIMES, p.lastname_vchr as FNAME,
                                                           p.sex_chr as FSEX, p.birth_dat as FBIRTHDAY, p.birthplace_vchr as FBIRTHPLACE, p.idcard_chr as FIDCard,
                                                           p.nationality_vchr as fcountry, p.race_vchr as fnationality, p.occupation_vchr as FJOB, p.married_chr as FSTATUS,
                                                           p.employer_vchr as FDWNAME, p.officeaddress_vchr as FDWADDR, r.inpatient_dat as FRYDATE, l.outhjalriria_dat as FCYDATE,
                                                           d.deptname_vchr as FRYTYKH, r.diagnose_vchr as FRYZD, nvl(l.diagnose_vchr, r.outdiagnose_vchr) as FCYZD
                                                      from t_opr_bih_register r
                                                     inner join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                                      left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
                                                      left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.hjalririaid_chr = r.hjalririaid_chr and l.status_int = 1
                                                     where r.registerid_chr in (" + sbIn.ToString() + ") and r.hjalririaid_chr = ?", out p_dtbResult, lstValue.ToArray());
        }
    }
}
