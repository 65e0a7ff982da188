using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;

namespace jalmeDor.Ins.MutualAndRecognition.Svc
{
    /// <summary>
    /// 检查检验互认查询类: 迁移(上传)数据(患者、科室、医务人员、活跃工作站)、上传记录、项目对照、平台字典、卡/身份信息、检验检查项目标准化
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public partial class clsSvc_MutualAndRecognition_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {

        /// <summary>
        /// 查询结果第一行第一列(无则空串)
        /// </summary>
        private long m_lngQueryValue(string p_strSQL, out string p_strValue, params object[] p_objValues)
        {
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSQL, out dt, p_objValues);
            p_strValue = (dt != null && dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value) ? dt.Rows[0][0].ToString() : string.Empty;
            return lngRes;
        }

        /// <summary>
        /// 上传状态条件: 0 全部 1 未上传 2 已上传(有成功的上传记录); 键列与上传记录类型由调用方给出
        /// </summary>
        private static string m_strUploadStateFilter(int p_intUploadState, string p_strKeyColumn, string p_strType)
        {
            string strExists = "exists (select 1 from t_ins_hr_uploadhis h where h.hisid_vchr = " + p_strKeyColumn + " and h.type_chr = '" + p_strType + "' and h.hjalririaid_chr = ? and h.result_int = 1)";
            if (p_intUploadState == 1)
                return " and not " + strExists;
            if (p_intUploadState == 2)
                return " and " + strExists;
            return string.Empty;
        }

        private static string m_strLike(string p_strKeyword)
        {
            return "%" + (p_strKeyword ?? string.Empty).Trim() + "%";
        }

        #region 迁移功能查询
        /// <summary>
        /// 患者: 期间内登记(建档/修改/挂号)的患者, 按病人ID、姓名、身份证模糊查找
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatient(string p_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, string p_strHjalririaID, out DataTable p_out_dtResult)
        {
            string strSQL = @"select p.patientid_chr as PATIENTID_CHR, p.lastname_vchr as LASTNAME_VCHR, p.idcard_chr as IDCARD_CHR, p.sex_chr as SEX_CHR,
                                     case when p.nationality_vchr is null or p.nationality_vchr in ('中国', '中华人民共和国') then '1' else '4' end as HZLX,
                                     p.married_chr as MARRIED_CHR, p.birth_dat as BIRTH_DAT, p.birthplace_vchr as BIRTHPLACE_VCHR, p.race_vchr as RACE_VCHR,
                                     p.nationality_vchr as NATIONALITY_VCHR, p.nativeplace_vchr as NATIVEPLACE_VCHR, p.homephone_vchr as HOMEPHONE_VCHR,
                                     p.mobile_chr as MOBILE_CHR, p.employer_vchr as EMPLOYER_VCHR, p.officeaddress_vchr as OFFICEADDRESS_VCHR,
                                     p.homeaddress_vchr as HOMEADDRESS_VCHR, p.contactpersonlastname_vchr as CONTACTPERSONLASTNAME_VCHR,
                                     p.patientrelation_vchr as PATIENTRELATION_VCHR, p.contactpersonaddress_vchr as CONTACTPERSONADDRESS_VCHR,
                                     p.contactpersonphone_vchr as CONTACTPERSONPHONE_VCHR,
                                     (select max(h.result_int) from t_ins_hr_uploadhis h where h.hisid_vchr = p.patientid_chr and h.type_chr = '2' and h.hjalririaid_chr = p.hjalririaid_chr) as UPLOAD_RESULT,
                                     (select max(h.response_vchr) from t_ins_hr_uploadhis h where h.hisid_vchr = p.patientid_chr and h.type_chr = '2' and h.hjalririaid_chr = p.hjalririaid_chr) as UPLOAD_RESPONSE
                                from t_bse_patient p
                               where p.hjalririaid_chr = ?
                                 and (p.patientid_chr like ? or p.lastname_vchr like ? or p.idcard_chr like ?)
                                 and (p.registertime_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                      or p.modify_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                      or exists (select 1 from t_opr_patientregister r where r.patientid_chr = p.patientid_chr and r.hjalririaid_chr = p.hjalririaid_chr
                                                    and r.registerdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')))"
                            + m_strUploadStateFilter(p_intUploadState, "p.patientid_chr", "2") + @"
                               order by p.patientid_chr";
            string strLike = m_strLike(p_strKeyword);
            List<object> lstValues = new List<object> { p_strHjalririaID, strLike, strLike, strLike, p_strDataStart, p_strDataEnd, p_strDataStart, p_strDataEnd, p_strDataStart, p_strDataEnd };
            if (p_intUploadState == 1 || p_intUploadState == 2) lstValues.Add(p_strHjalririaID);
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_out_dtResult, lstValues.ToArray());
        }

        /// <summary>
        /// 科室: 在用科室(不按日期), 按科室ID、名称模糊查找; 科室性质/类别按门诊住院标志
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptList(string p_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, string p_strHjalririaID, out DataTable p_out_dtResult)
        {
            string strSQL = @"select d.deptid_chr as DEPTID_CHR, d.deptname_vchr as DEPTNAME_VCHR, d.briefintroduction_vchr as BRIEFINTRODUCTION_VCHR,
                                     d.code_vchr as NATIONALCODE_CHR, to_char(d.inpatientoroutpatient_int) as XZ, to_char(d.category_int) as ZL, '' as ZZLX,
                                     (select max(h.result_int) from t_ins_hr_uploadhis h where h.hisid_vchr = d.deptid_chr and h.type_chr = '3' and h.hjalririaid_chr = d.hjalririaid_chr) as UPLOAD_RESULT,
                                     (select max(h.response_vchr) from t_ins_hr_uploadhis h where h.hisid_vchr = d.deptid_chr and h.type_chr = '3' and h.hjalririaid_chr = d.hjalririaid_chr) as UPLOAD_RESPONSE
                                from t_bse_deptdesc d
                               where d.hjalririaid_chr = ?
                                 and nvl(d.status_int, 1) = 1
                                 and (d.deptid_chr like ? or d.deptname_vchr like ?)"
                            + m_strUploadStateFilter(p_intUploadState, "d.deptid_chr", "3") + @"
                               order by d.deptid_chr";
            string strLike = m_strLike(p_strKeyword);
            List<object> lstValues = new List<object> { p_strHjalririaID, strLike, strLike };
            if (p_intUploadState == 1 || p_intUploadState == 2) lstValues.Add(p_strHjalririaID);
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_out_dtResult, lstValues.ToArray());
        }

        /// <summary>
        /// 医务人员: 在职员工(不按日期), 按工号、姓名模糊查找
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpList(string p_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, string p_strHjalririaID, out DataTable p_out_dtResult)
        {
            string strSQL = @"select e.empid_chr as EMPID_CHR, e.empno_chr as EMPNO_CHR, e.lastname_vchr as LASTNAME_VCHR, e.sex_chr as SEX_CHR,
                                     e.empidcard_chr as EMPIDCARD_CHR, e.birthdate_dat as BIRTHDATE_DAT, e.mobile_vchr as MOBILE_VCHR,
                                     e.technicalrank_chr as TECHNICALRANK_CHR,
                                     (select max(h.result_int) from t_ins_hr_uploadhis h where h.hisid_vchr = e.empid_chr and h.type_chr = '4' and h.hjalririaid_chr = e.hjalririaid_chr) as UPLOAD_RESULT,
                                     (select max(h.response_vchr) from t_ins_hr_uploadhis h where h.hisid_vchr = e.empid_chr and h.type_chr = '4' and h.hjalririaid_chr = e.hjalririaid_chr) as UPLOAD_RESPONSE
                                from t_bse_employee e
                               where e.hjalririaid_chr = ?
                                 and nvl(e.status_int, 1) = 1
                                 and (e.empid_chr like ? or e.empno_chr like ? or e.lastname_vchr like ?)"
                            + m_strUploadStateFilter(p_intUploadState, "e.empid_chr", "4") + @"
                               order by e.empid_chr";
            string strLike = m_strLike(p_strKeyword);
            List<object> lstValues = new List<object> { p_strHjalririaID, strLike, strLike, strLike };
            if (p_intUploadState == 1 || p_intUploadState == 2) lstValues.Add(p_strHjalririaID);
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_out_dtResult, lstValues.ToArray());
        }

        /// <summary>
        /// 活跃工作站: 期间内登录过的机器(登录日志), 每日每台一行; 门诊/住院按登录员工的默认科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetWorkstationPerDayList(string p_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, string p_strHjalririaID, out DataTable p_out_dtResult)
        {
            string strSQL = @"select t.HYRQ, t.MACNAME_VCHR, t.IP, t.OPIP,
                                     (select max(h.result_int) from t_ins_hr_uploadhis h where h.hisid_vchr = t.HYRQ and h.type_chr = '6' and h.hjalririaid_chr = ?) as UPLOAD_RESULT
                                from (select to_char(l.logtime_dat, 'yyyy-mm-dd') as HYRQ, l.macname_vchr as MACNAME_VCHR, l.mac_vchr as IP,
                                             max(case when d.inpatientoroutpatient_int = 1 then '住院' else '门诊' end) as OPIP
                                        from t_sys_log l
                                        left join t_bse_deptemp de on de.empid_chr = l.empid_chr and de.hjalririaid_chr = l.hjalririaid_chr and de.default_dept_int = 1
                                        left join t_bse_deptdesc d on d.deptid_chr = de.deptid_chr and d.hjalririaid_chr = de.hjalririaid_chr
                                       where l.hjalririaid_chr = ?
                                         and l.logtime_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                         and (nvl(l.macname_vchr, ' ') like ? or nvl(l.mac_vchr, ' ') like ?)
                                       group by to_char(l.logtime_dat, 'yyyy-mm-dd'), l.macname_vchr, l.mac_vchr) t
                               where 1 = 1"
                            + m_strUploadStateFilter(p_intUploadState, "t.HYRQ", "6") + @"
                               order by t.HYRQ, t.MACNAME_VCHR";
            string strLike = m_strLike(p_strKeyword);
            List<object> lstValues = new List<object> { p_strHjalririaID, p_strHjalririaID, p_strDataStart, p_strDataEnd, strLike, strLike };
            if (p_intUploadState == 1 || p_intUploadState == 2) lstValues.Add(p_strHjalririaID);
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_out_dtResult, lstValues.ToArray());
        }

        /// <summary>
        /// 上传记录: 按类型, 记录ID为空时列出该类型全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetUploadHis(string p_strHisID, string p_strType, string p_strHjalririaID, out DataTable p_out_dtResult)
        {
            string strSQL = @"select h.hisid_vchr as HISID_VCHR, h.type_chr as TYPE_CHR, h.result_int as RESULT_INT, h.response_vchr as RESPONSE_VCHR,
                                     h.empid_chr as EMPID_CHR, h.empname_vchr as EMPNAME_VCHR, h.upload_dat as UPLOAD_DAT
                                from t_ins_hr_uploadhis h
                               where h.type_chr = ?
                                 and h.hjalririaid_chr = ?"
                            + (string.IsNullOrEmpty(p_strHisID) ? string.Empty : " and h.hisid_vchr = ?") + @"
                               order by h.upload_dat desc";
            if (string.IsNullOrEmpty(p_strHisID))
                return clsParameterSqlTool.s_lngQuery(strSQL, out p_out_dtResult, p_strType, p_strHjalririaID);
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_out_dtResult, p_strType, p_strHjalririaID, p_strHisID);
        }
        #endregion

        /// <summary>
        /// 项目对照: 按类型(1 诊疗项目 2 检验项目 3 检查项目 4 标本 5 人员类别), 项目编码为空时列出该类型全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemRelation(string p_strItemType, string p_strItemCode, string p_strHjalririaID, out DataTable p_out_dtResult)
        {
            string strSQL = @"select r.itemcode_vchr as ITEMID_CHR, r.itemname_vchr as ITEMNAME_VCHR, r.platitemcode_vchr as PLATITEMCODE_VCHR,
                                     r.platitemname_vchr as PLATITEMNAME_VCHR, r.itemtype_chr as ITEMTYPE_CHR
                                from t_ins_hr_itemrelation r
                               where r.itemtype_chr = ?
                                 and r.hjalririaid_chr = ?"
                            + (string.IsNullOrEmpty(p_strItemCode) ? string.Empty : " and r.itemcode_vchr = ?");
            if (string.IsNullOrEmpty(p_strItemCode))
                return clsParameterSqlTool.s_lngQuery(strSQL, out p_out_dtResult, p_strItemType, p_strHjalririaID);
            return clsParameterSqlTool.s_lngQuery(strSQL, out p_out_dtResult, p_strItemType, p_strHjalririaID, p_strItemCode);
        }

        /// <summary>
        /// 平台字典项(代码、名称), 如 No_Recognition 不互认原因
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBDictItems(string p_strType, string p_strHjalririaID, out DataTable dtDictItems)
        {
            string strSQL = @"select d.code_vchr as CODE, d.name_vchr as NAME
                                from t_ins_hr_dict d
                               where d.type_vchr = ?
                                 and d.hjalririaid_chr = ?
                               order by d.code_vchr";
            return clsParameterSqlTool.s_lngQuery(strSQL, out dtDictItems, p_strType, p_strHjalririaID);
        }

        /// <summary>
        /// 就诊卡的卡类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegisterCardInfo(string m_strPatientID, string p_strHjalririaID, out string dtCardInfo)
        {
            string strSQL = @"select to_char(c.cardtype_int)
                                from t_bse_patientcard c
                               where c.patientcardid_chr = ?
                                 and c.hjalririaid_chr = ?";
            return m_lngQueryValue(strSQL, out dtCardInfo, m_strPatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 身份证号对应病人的证件类别
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegisterCardId(string m_strIDCard, string m_strHJALRIRIAID_CHR, out string dtCardId)
        {
            string strSQL = @"select max(p.cardtype_chr)
                                from t_bse_patient p
                               where p.idcard_chr = ?
                                 and p.hjalririaid_chr = ?";
            return m_lngQueryValue(strSQL, out dtCardId, m_strIDCard, m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 根据病人id查询身份证号
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientCardInfo(string m_strPatientID, string m_strHJALRIRIAID_CHR, out string patientcardId)
        {
            string strSQL = @"select p.idcard_chr
                                from t_bse_patient p
                               where p.patientid_chr = ?
                                 and p.hjalririaid_chr = ?";
            return m_lngQueryValue(strSQL, out patientcardId, m_strPatientID, m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 医生身份证号(按工号/员工ID与姓名)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorCardInfo(string currentDoctorNo, string currentDoctorName, string m_strHJALRIRIAID_CHR, out string dtDoctorCardInfo)
        {
            string strSQL = @"select max(e.empidcard_chr)
                                from t_bse_employee e
                               where (e.empid_chr = ? or e.empno_chr = ?)
                                 and e.lastname_vchr = ?
                                 and e.hjalririaid_chr = ?";
            return m_lngQueryValue(strSQL, out dtDoctorCardInfo, currentDoctorNo, currentDoctorNo, currentDoctorName, m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 检验检查项目标准化: 医嘱项目(编码或名称)经项目对照转为平台标准项目; 检查项目(类型 3 或无类型的 PACS 对照)为 1, 其余为 2
        /// </summary>
        [AutoComplete]
        public long m_lngDataStandardization(List<string> FindList, string p_strHjalririaID, out List<JCJYXM> jCJYXMs)
        {
            jCJYXMs = new List<JCJYXM>();
            if (FindList == null || FindList.Count == 0)
                return 1;
            List<string> lstKeys = new List<string>();
            long lngRes = 1;
            foreach (string strFind in FindList)
            {
                if (string.IsNullOrEmpty(strFind))
                    continue;
                DataTable dt;
                string strSQL = @"select r.platitemcode_vchr as PLATITEMCODE_VCHR, r.platitemname_vchr as PLATITEMNAME_VCHR, r.itemtype_chr as ITEMTYPE_CHR
                                    from t_ins_hr_itemrelation r
                                   where (r.itemcode_vchr = ? or r.itemname_vchr = ?)
                                     and r.hjalririaid_chr = ?
                                     and r.platitemcode_vchr is not null";
                lngRes = clsParameterSqlTool.s_lngQuery(strSQL, out dt, strFind.Trim(), strFind.Trim(), p_strHjalririaID);
                if (lngRes < 0)
                    return lngRes;
                foreach (DataRow dr in dt.Rows)
                {
                    string strCode = dr["PLATITEMCODE_VCHR"].ToString();
                    if (lstKeys.Contains(strCode))
                        continue;
                    lstKeys.Add(strCode);
                    string strType = dr["ITEMTYPE_CHR"].ToString();
                    jCJYXMs.Add(new JCJYXM()
                    {
                        JCJYXM_DM = strCode,
                        JCJYXM_MC = dr["PLATITEMNAME_VCHR"].ToString(),
                        JCJYLX = (strType == "" || strType == "3") ? "1" : "2"
                    });
                }
            }
            return lngRes;
        }
    }
}
