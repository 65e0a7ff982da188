using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;

namespace Emr.Nurse.MiscRecord.Svc
{
    /// <summary>
    /// 皮肤情况跟踪表 (中间层类 clsEMR_SkinStationFollowMainServ 尚无部件持有). Members: those this part calls.
    /// </summary>
    [ComImport("Emr.Nurse.MiscRecord.Svc.dll", "Emr.Nurse.MiscRecord.Svc.clsEMR_SkinStationFollowMainServ")]
    public interface Inf_clsEMR_SkinStationFollowMainServ
    {
        /// <summary>
        /// 取病人(住院流水号)的全部皮肤情况跟踪记录(一个 clsEMR_SkinStationFollowDataInfo, 含各版本); p_strInPatientDate 为 null 时不限入院时间
        /// </summary>
        long m_lngGetTransDataInfoArr(string p_strHjalririaID, string p_strInPatientDate, string p_strRegisterID, out clsTransDataInfo[] p_objTransDataInfoArr);
    }
}
