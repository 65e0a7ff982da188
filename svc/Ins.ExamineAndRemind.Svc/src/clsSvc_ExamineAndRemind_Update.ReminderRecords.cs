using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;

namespace jalmeDor.Ins.ExamineAndRemind.Svc
{
    /// <summary>
    /// 医保智能监管更新的其余部分: 事前提醒(3163 门诊 / 3165 住院)的入参记录(t_ins_examine_record)、自动上传时间、进销存上传标志
    /// </summary>
    public partial class clsSvc_ExamineAndRemind_Update
    {
        [AutoComplete]
        public long m_lngSaveMZData(RequestApi3163_Data_Vo DataVo, string strPatientID, string p_strHjalririaID)
        {
            return m_lngExecute(@"insert into t_ins_examine_record (type_chr, id_chr, mdtrt_id, psn_no, patn_name, insutype, dr_codg, dr_name, hosp_dept_codg, record_dat, hjalririaid_chr)
                                  values ('3163', ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", strPatientID, DataVo.mdtrt_sn, DataVo.psn_no, DataVo.patn_name, DataVo.insutype,
                                DataVo.dr_codg, DataVo.dr_name, DataVo.hosp_dept_codg, DateTime.Now, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngSaveZYData(RequestApi3165_Data_Vo DataVo, string strPatientID, string Diagnoses, string DiagnosesID, string p_strHjalririaID)
        {
            return m_lngExecute(@"insert into t_ins_examine_record (type_chr, id_chr, mdtrt_id, psn_no, patn_name, insutype, dr_codg, dr_name, hosp_dept_codg, diagnoses_vchr,
                                         diagnosesid_vchr, record_dat, hjalririaid_chr)
                                  values ('3165', ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", strPatientID, DataVo.mdtrt_sn, DataVo.psn_no, DataVo.patn_name, DataVo.insutype,
                                DataVo.hosp_dr_codg, DataVo.dr_name, DataVo.hosp_dept_codg, Diagnoses, DiagnosesID, DateTime.Now, p_strHjalririaID);
        }

        /// <summary>
        /// 进销存自动上传时间(t_sys_config: EXAMINEANDREMIND/AUTOTIME)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveAutoTime(string p_strTime, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_sys_config where type_vchr = 'EXAMINEANDREMIND' and code_vchr = 'AUTOTIME' and hjalririaid_chr = ?", p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_sys_config (type_vchr, code_vchr, hjalririaid_chr, value_vchr, status_int) values ('EXAMINEANDREMIND', 'AUTOTIME', ?, ?, 1)",
                                p_strHjalririaID, p_strTime);
        }

        /// <summary>
        /// 进销存已上传的记录(按流水号 SERIESID)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateYBUploadState(List<String> p_lstSERIESID, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (string strSeries in p_lstSERIESID)
            {
                lngRes = m_lngExecute("delete from t_ins_examine_upload where seriesid_vchr = ? and hjalririaid_chr = ?", strSeries, p_strHjalririaID);
                if (lngRes < 0)
                    return lngRes;
                lngRes = m_lngExecute("insert into t_ins_examine_upload (seriesid_vchr, upload_dat, hjalririaid_chr) values (?, ?, ?)", strSeries, DateTime.Now, p_strHjalririaID);
                if (lngRes < 0)
                    return lngRes;
            }
            return lngRes;
        }
    }
}
