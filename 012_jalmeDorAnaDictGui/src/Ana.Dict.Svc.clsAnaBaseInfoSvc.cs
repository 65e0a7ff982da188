/*
 * Declares maintenance calls for four dictionaries: ASA levels, events, doctor types and base
 * units. Each dictionary follows the same pattern of add, update and a stop-or-use switch that
 * takes an id string and an int p_intStatus. Adds of VO-based entries pass the VO by ref, so the
 * caller's variable may point at another object once the call returns; updates pass the VO by
 * value. Doctor types have no VO: they travel as bare strings, and an update names the old value
 * and then the new one. Every member takes p_strHospitlid_chr last and returns a long.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsAnaBaseInfoSvc")]
    public interface Inf_clsAnaBaseInfoSvc
    {
        /// <summary>
        /// 录入ASA分级
        /// </summary>
        /// <param name="p_objAsaVO"></param>
        /// <returns></returns>
        long m_lngAddAsaInfo(ref clsAsALeavalVO p_objAsaVO,
                                string p_strHospitlid_chr);

        /// <summary>
        /// 编辑ASA分级
        /// </summary>
        /// <param name="p_objAsaVO"></param>
        /// <returns></returns>
        long m_lngUpdateAsaInfo(clsAsALeavalVO p_objAsaVO,
                                        string p_strHospitlid_chr);

        /// <summary>
        /// 停止/启用ASA分级
        /// </summary>
        /// <param name="p_strAsaID"></param>
        /// <param name="p_intStatus"></param>
        /// <returns></returns>
        long m_lngStopOrUseAsaLeaval(string p_strAsaID,
                                                   int p_intStatus,
                                                   string p_strHospitlid_chr);

        /// <summary>
        /// 录入手术事件
        /// </summary>
        /// <param name="p_objEventVO"></param>
        /// <returns></returns>
        long m_lngInsertEvent(ref clsCustomEventVO p_objEventVO,
                                   string p_strHospitlid_chr);

        /// <summary>
        /// 编辑手术事件
        /// </summary>
        /// <param name="p_objEventVO"></param>
        /// <returns></returns>
        long m_lngUpdateEventInfo(clsCustomEventVO p_objEventVO,
                                         string p_strHospitlid_chr);

        /// <summary>
        /// 启用/停用手术事件
        /// </summary>
        /// <param name="p_strEventID"></param>
        /// <param name="p_intStatus"></param>
        /// <returns></returns>
        long m_lngUseOrStopEvent(string p_strEventID,
                                            int p_intStatus,
                                            string p_strHospitlid_chr);

        /// <summary>
        /// 录入手术医师类型
        /// </summary>
        /// <param name="p_strDoctorType"></param>
        /// <returns></returns>
        long m_lngInsertDoctorType(string p_strDoctorType,
                         string p_strHospitlid_chr);

        /// <summary>
        /// 编辑手术医师类型
        /// </summary>
        /// <param name="p_strNewDoctorType"></param>
        /// <returns></returns>
        long m_lngUpdateDoctorType(string p_strOldDoctorType,
                                            string p_strNewDoctorType,
                                            string p_strHospitlid_chr); 

        /// <summary>
        /// 停止/使用手术医师类型
        /// </summary>
        /// <param name="p_strDoctorType"></param>
        /// <param name="p_intStatus"></param>
        /// <returns></returns>
        long m_lngStopOrUseDoctorType(string p_strDoctorType,
                                               int p_intStatus,
                                               string p_strHospitlid_chr); 

        /// <summary>
        /// 录入基本单位
        /// </summary>
        /// <param name="p_objAnaBseUnitVO"></param>
        /// <param name="p_strHospitlid_chr"></param>
        /// <returns></returns>
        long m_lngAddBseUnit(ref clsAnaBseUnitVO p_objAnaBseUnitVO,
                                             string p_strHospitlid_chr);
        /// <summary>
        /// Update counterpart of m_lngAddBseUnit: same VO type, but passed by value, so the service
        /// cannot replace the caller's reference the way the add can.
        /// </summary>
        long m_lngUpdateBseUnit(clsAnaBseUnitVO p_objAnaBseUnitVO,
                                             string p_strHospitlid_chr);
        /// <summary>
        /// Same shape as m_lngStopOrUseAsaLeaval and m_lngUseOrStopEvent: the id string comes
        /// first, then the int p_intStatus, then p_strHospitlid_chr.
        /// </summary>
        long m_lngStopOrUseBseUnit(string p_strBseUnitID,
                                                int p_intStatus,
                                                string p_strHospitlid_chr);
    }
}
