/*
 * Declares four lookups of body records, each filling an out DataTable: one by a long id, one by a
 * name string, and two with no filter.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using System.Data;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsOprBodyInfoQuerySvc")]
    public interface Inf_clsOprBodyInfoQuerySvc
    {
        /// <summary>
        /// This is the only member here that takes a long id, and the id follows the out table
        /// rather than preceding it. Inf_clsOprBodyInfoSvc passes the same long id type to its
        /// delete, use and modify calls.
        /// </summary>
        long m_longGetAnaBodySingle(out DataTable p_objTable, long p_lngBodyID, string p_strHjalririaId);

        /// <summary>
        /// 体位信息查询
        /// </summary>
        /// <param name="m_objbodyinfoTable"></param>
        /// <param name="m_strBodyName"></param>
        /// <returns></returns>
        long m_longGetAnaBodyQuery(out DataTable m_objbodyinfoTable, string m_strBodyName, string p_strHjalririaId);

        /// <summary>
        /// UC_体位信息查询
        /// </summary>
        /// <param name="m_objbodyinfoTable"></param>
        /// <returns></returns>
        long m_longGetAnaBodyInfo(out DataTable m_objbodyinfoTable, string p_strHjalririaId);

        /// <summary>
        /// UC_获取体位信息
        /// </summary>
        /// <param name="m_objController"></param>
        /// <returns></returns>
        long m_lngGetAnaUseBodyInfo(out DataTable m_objController, string p_strHjalririaId);
    }
}
