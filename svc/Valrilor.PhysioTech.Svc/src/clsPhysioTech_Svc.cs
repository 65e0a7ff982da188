using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Valrilor.PhysioTech.Svc
{
    /// <summary>
    /// 理疗设备查询(211 Inf_PhysioTech_Query_Svc)：设备列表(t_physiotech)、设备的绑定(t_physiotech_bind)、
    /// 理疗记录(t_physiotech_record)及其治疗明细(t_physiotech_recorddetail)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPhysioTech_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 按设备名称、型号（模糊，空为不限）查询设备，带所在科室名
        /// </summary>
        [AutoComplete]
        public long m_lngPhysioTechList(string p_strHjalririaID, string p_strDevName, string p_strDevModel, out DataTable dtPhysioTech)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.physiotechid_chr, t.physiotechserial_chr, t.physiotech_model_id_chr, t.physiotechname_vchr,
                                                           t.place_vchr, t.deptid_chr, d.deptname_vchr, t.begin_date_dat, t.end_date_dat, t.manufacturer_vchr
                                                      from t_physiotech t
                                                      left join t_bse_deptdesc d on d.deptid_chr = t.deptid_chr and d.hjalririaid_chr = t.hjalririaid_chr
                                                     where t.hjalririaid_chr = ?
                                                       and t.physiotechname_vchr like ?
                                                       and nvl(t.physiotech_model_id_chr, ' ') like ?
                                                     order by t.physiotechid_chr",
                out dtPhysioTech, p_strHjalririaID, "%" + p_strDevName + "%", "%" + p_strDevModel + "%");
        }

        /// <summary>
        /// 设备的绑定记录（绑定设备、型号、名称、科室、地点、起止日期）
        /// </summary>
        [AutoComplete]
        public long m_lngGetPhysioTechInfo(string p_strHjalririaID, string p_strphyId, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select b.deviceid_chr, b.device_model, b.devicename_vchr, b.deptid_chr, b.place_vchr,
                                                           to_char(b.begin_date_dat, 'yyyy-mm-dd') as begin_date_dat, to_char(b.end_date_dat, 'yyyy-mm-dd') as end_date_dat
                                                      from t_physiotech_bind b
                                                     where b.hjalririaid_chr = ? and b.physiotechid_chr = ?
                                                     order by b.begin_date_dat",
                out dt, p_strHjalririaID, p_strphyId);
        }

        /// <summary>
        /// 病人姓名（模糊）、治疗开始时间段内的理疗记录，带设备
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecordList(string strPatientName, string dat1, string dat2, string p_strHjalririaID, out DataTable m_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.therapyrecordid_chr, r.patientid_chr, r.patientname_vchr, t.physiotechid_chr, t.physiotechserial_chr,
                                                           t.physiotechname_vchr, t.physiotech_model_id_chr, r.packagename_vchr, r.planname_vchr, r.status_chr,
                                                           r.begin_dat, r.end_dat, r.result_vchr, r.experience_vchr, r.assess_vchr
                                                      from t_physiotech_record r
                                                      left join t_physiotech t on t.physiotechid_chr = r.physiotechid_chr and t.hjalririaid_chr = r.hjalririaid_chr
                                                     where r.hjalririaid_chr = ? and nvl(r.patientname_vchr, ' ') like ?
                                                       and r.begin_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                     order by r.begin_dat",
                out m_dtResult, p_strHjalririaID, "%" + strPatientName + "%", dat1, dat2);
        }

        /// <summary>
        /// 理疗记录的治疗明细（治疗方式、时长、脉冲、超声等参数）
        /// </summary>
        [AutoComplete]
        public long m_lngGetDetailByRecordId(string strRecordId, string p_strHjalririaID, out DataTable dtRecordDetail)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.* from t_physiotech_recorddetail d
                                                     where d.therapyrecordid_chr = ? and d.hjalririaid_chr = ? order by d.treatid_chr",
                out dtRecordDetail, strRecordId, p_strHjalririaID);
        }
    }
}
