using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Appointment.Svc
{
    /// <summary>
    /// 业务层：门诊预约登记与取消 (t_opr_appointmentregister; 挂号取号时 Opd.Register.Svc 读写同一表)
    /// 调用者: Opd.Appointment.Gui (clsDcl_Appointment)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public partial class clsAppointPlatUpdateSvc : clsMiddleTierBase
    {
        public clsAppointPlatUpdateSvc()
            : base()
        {
            this.strObjectName = "clsAppointPlatUpdateSvc";
        }

        /// <summary>
        /// 保存预约 (新预约取新预约编号, 回写 VO 的 m_strReserveId)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveReserveInfo(List<clsAppointment_VO> p_lstReserveVO, bool p_blnIsNew, string p_strHjalririaID)
        {
            long lngRes = 0;
            foreach (clsAppointment_VO vo in p_lstReserveVO)
            {
                if (p_blnIsNew || string.IsNullOrEmpty(vo.m_strReserveId))
                {
                    DataTable dtID;
                    clsParameterSqlTool.s_lngQuery("select to_char(sysdate, 'yyyymmdd') || lpad(to_char(seq_opr_appointment.nextval), 6, '0') as reserveid from dual", out dtID);
                    vo.m_strReserveId = dtID.Rows.Count > 0 ? dtID.Rows[0]["reserveid"].ToString() : "";
                }
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_appointmentregister
                    (reserveid, hjalririaid_chr, patientid_chr, patientcardid_chr, patientname, patientsex, patientbirth_dat, patientidentity, connectphone, email,
                     address_vchr, reservedate, reserveperiod, reservetype, reserveno_chr, expertid_chr, reserveexpert, docindept_chr, status, djuser_chr, djdate_dat,
                     extendid_vchr, companyid_chr, ghfee_dec, zlfee_dec)
                    values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    vo.m_strReserveId, p_strHjalririaID, vo.m_strPatientId, vo.m_strPatientCard, vo.m_strPatientName, vo.m_strSex,
                    vo.m_dtBirth == DateTime.MinValue ? (object)DBNull.Value : vo.m_dtBirth, vo.m_strIdCardNo, vo.m_strPhone, vo.m_strEmail,
                    vo.m_strAddress, vo.m_dtReserveDate.Date, vo.m_strReservePeriod, vo.m_strReserveType, vo.m_strReserveNo, vo.m_strReserveDocId,
                    vo.m_strReserveDocName, vo.m_strReserveDeptId, vo.m_intStatus.ToString(), vo.m_strOpEmpId, vo.m_dtOpDate == DateTime.MinValue ? DateTime.Now : vo.m_dtOpDate,
                    vo.m_strExtendId, vo.m_strCompanyId, vo.m_decGhfee, vo.m_decZlfee);
                if (lngRes <= 0)
                {
                    break;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取消预约: 状态 2, 记下取消时间与取消人
        /// </summary>
        [AutoComplete]
        public long m_lngCancleReserve(string p_strReserveId, DateTime p_dtmCancelDate, string p_strCancelUser, int p_intIsTranException, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_appointmentregister set status = '2', canceldate = ?, canceluser = ? where reserveid = ? and hjalririaid_chr = ?",
                p_dtmCancelDate, p_strCancelUser, p_strReserveId, p_strHjalririaID);
        }
    }
}
