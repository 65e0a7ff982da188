using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Appointment.Svc
{
    /// <summary>
    /// 门诊预约更新 (续): 导入的预约 (frmAppointmentQuery 导入, 每批 50 条; 失败时按订单号删去整批)
    /// </summary>
    public partial class clsAppointPlatUpdateSvc
    {
        [AutoComplete]
        public long m_lngSaveReserveInfoByImport(List<clsAppointment_VO> p_lstReserveVO, string p_strHjalririaID)
        {
            return m_lngSaveReserveInfo(p_lstReserveVO, true, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteReserveInfoByImport(List<clsAppointment_VO> p_lstReserveVO, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (clsAppointment_VO vo in p_lstReserveVO)
            {
                if (string.IsNullOrEmpty(vo.m_strExtendId))
                    continue;
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_appointmentregister where extendid_vchr = ? and hjalririaid_chr = ?", vo.m_strExtendId, p_strHjalririaID);
                if (lngRes <= 0)
                    break;
            }
            return lngRes;
        }
    }
}
