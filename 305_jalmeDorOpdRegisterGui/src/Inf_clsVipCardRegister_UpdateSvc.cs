/*
 * Declares the save and cancel write calls for VIP cards, tied by the attribute to a class in
 * Opd.Register.Svc.dll.
 */
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 读写接口类
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsVipCardRegister_UpdateSvc")]
    public interface Inf_clsVipCardRegister_UpdateSvc
    {
        /// <summary>
        /// p_lstAssignClassId comes after the campus id, unlike every other input here.
        /// </summary>
        long m_lngSaveVipCardInfo(string p_strPatientId, string p_strVipCardNo, bool p_blnIsRegFree, bool p_blnIsStop, bool p_blnIsAssignClass, string p_strEmpId,string p_strUnitId, string p_strHjalririaID,
           List<string> p_lstAssignClassId);

        /// <summary>
        /// Only a patient id and campus id are passed, with no VIP card number.
        /// </summary>
        long m_lngCancelVipCardInfo(string p_strPatientId,  string p_strHjalririaID);
    }
}
