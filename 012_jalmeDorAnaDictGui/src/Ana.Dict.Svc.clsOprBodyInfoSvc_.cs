/*
 * Declares add, delete, use and modify calls for clsAnaBodyValue records, addressed by a long id
 * except for the add.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsOprBodyInfoSvc")]
    public interface Inf_clsOprBodyInfoSvc
    {
        long m_lngAddAnaBodyService(clsAnaBodyValue p_objAnaBody, string p_strHjalririaId);

        long m_lngDelAnaBodyService(long m_lngBodyID, string p_strHjalririaId);

        long m_lngUseAnaBodyService(long m_lngBodyID, string p_strHjalririaId);

        /// <summary>
        /// Takes both the new values and the long id of the record to change; the id is passed
        /// separately from the value object.
        /// </summary>
        long m_lngModifyAnaBodyService(clsAnaBodyValue p_objAnaBody,
                                        long m_lngBodyID, string p_strHjalririaId);
    }
}
