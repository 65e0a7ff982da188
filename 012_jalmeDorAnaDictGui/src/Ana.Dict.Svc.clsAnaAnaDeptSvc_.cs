/*
 * Declares insert, update and status-change calls for clsAnaDeptVO records, each returning a long
 * and each taking p_strHospitlid_chr last.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsAnaAnaDeptSvc")]
    public interface Inf_clsAnaAnaDeptSvc
    {
        /// <summary>
        /// 录入麻醉科室信息
        /// </summary>
        /// <param name="p_objAnaDeptVO"></param>
        /// <returns></returns>
        long m_lngInsertAnaDeptInfo(ref clsAnaDeptVO p_objAnaDeptVO,
                                    string p_strHospitlid_chr);

        /// <summary>
        /// Unlike the insert, the VO is passed by value here, so the service cannot replace the
        /// caller's reference.
        /// </summary>
        long m_lngUpdateAnaDept(clsAnaDeptVO p_objDeptInfo,
                                string p_strHospitlid_chr);

        long m_lngStopOrUseAnaDept(string p_strAnaDeptID,
                                   int p_intStatus,
                                   string p_strHospitlid_chr);
    }
}
