/*
 * Declares two writes of material links: one takes an untyped ArrayList plus an operator string
 * and a server time, the other a typed array of clsRelationAnaModeMaterialValue.
 */
using System;
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsMaterialSvc")]
    public interface Inf_clsMaterialSvc
    {
        /// <summary>
        /// ArrayList is untyped, so the compiler cannot check what element type goes in.
        /// </summary>
        long m_lngAddMaterialOnAna(System.Collections.ArrayList p_arlRelation,
                                                string p_strOperator,
                                                DateTime p_dtmServerTime,
                                                string p_strHospitlid_chr);

        long m_lngModifyMaterialOnMode(clsRelationAnaModeMaterialValue[] p_objRelation,
                                             string p_strHospitlid_chr);
    }
}
