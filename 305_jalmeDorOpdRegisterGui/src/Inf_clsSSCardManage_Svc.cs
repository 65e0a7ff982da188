/*
 * Declares two calls with identical parameters, a string array and a campus id, tied by the
 * attribute to a class in Opd.Register.Svc.dll.
 */
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 读写接口类
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsSSCardManage_Svc")]
    public interface Inf_clsSSCardManage_Svc
    {
        /// <summary>
        /// The signature does not fix the count or order of entries in p_strValuesArr.
        /// </summary>
        long lngRelatePatientSSCard(string[] p_strValuesArr, string p_strHjalririaID);
        long lngUnRelatePatientSSCard(string[] p_strValuesArr, string p_strHjalririaID);
    }
}
