using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.Control.Svc;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 麻醉记录单设置页的病人: 按诊疗卡号取(Ana.Control.Svc 的病人查找)
    /// </summary>
    public partial class clsAnaesthesiaRecordSvc
    {
        /// <summary>
        /// 诊疗卡号为所给值的病人(设置页的诊疗卡框回车); 无此卡时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngQueyPatintInfo(string p_strPatientCard, out clsPatient_VO p_objPatientVO, string p_strHjalririaId)
        {
            p_objPatientVO = null;
            clsPatient_VO[] objPatientArr;
            long lngRes = clsPatientListQuerySvc.s_lngGetPatients("b.patientcardid_chr = ?", p_strPatientCard, p_strHjalririaId, out objPatientArr);
            if (lngRes > 0 && objPatientArr != null && objPatientArr.Length > 0)
            {
                p_objPatientVO = objPatientArr[0];
            }
            return lngRes;
        }
    }
}
