/*
 * Declares the configuration contract for settings, system parameters, lookup dictionaries,
 * third-party units, and module and modality details, plus a privilege check. Each method returns
 * a long and hands its data back through out parameters.
 */
using System.Collections.Generic;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Ris.Opr.Confim.Gui
{
    /// <summary>
    /// The attribute names the same assembly as the query service, with a different class.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ris.Opr.Confim.Svc.dll", "jalmeDor.Ris.Opr.Confim.Svc.clsSystemConfigSvc")]
    public interface Inf_clsSystemConfigSvc
    {
        long m_lngGetSetting(string p_strKey, out int p_intValue);
        long m_lngGetSystemParam(string p_strKey, out string p_strValue);
        long m_lngGetApplyTypeList(out System.Collections.Generic.Dictionary<int, string> p_lstApplyType);
        long m_lngGetOrderdicList(out System.Collections.Generic.Dictionary<string, int> p_lstOrderdic);
        /// <summary>
        /// This lookup maps int keys to int values, unlike the int-to-string apply-type list above.
        /// </summary>
        long m_lngGetAttachTypeList(out System.Collections.Generic.Dictionary<int, int> p_lstApplyType);
        long m_lngGet3rdPartUnit(out List<cls3rdPartUnit> p_lstUnit);
        /// <summary>
        /// A single module ID yields both a name and a modality string.
        /// </summary>
        long m_lngGetModuleInfo(string p_strModuleID, out string p_strName, out string p_strModality);
        long m_lngGetModalityInfo(string p_strModalityName, out string p_strComment, out string p_strType);
        long m_lngGetAllModalityInfo(out Dictionary<string, string> p_lstModality);
        long m_lngGetModuleCheckType(string p_strModuleID, out List<string> p_lstType);
        /// <summary>
        /// Same signature as the query service's check: the caller's principal, plus class and
        /// method names.
        /// </summary>
        long m_lngCheckCallPrivilege(System.Security.Principal.IPrincipal p_objPrincipal, string p_strClassName, string p_strMethodName);
    }
}
