/*
 * Declares add, delete and modify calls in matched pairs: one set takes a clsAnaModeValue, the
 * other a clsUnredeemableMaterialValue. Every member takes the whole value object, delete
 * included, plus p_strHospitlid_chr.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsAnaInfoInitSvc")]
    public interface Inf_clsAnaInfoInitSvc
    {
        long m_lngAddAnaModeService(clsAnaModeValue p_objAnaMode, string p_strHospitlid_chr);
        /// <summary>
        /// The medicine members take clsUnredeemableMaterialValue, the same type that
        /// Inf_clsMaterialQuerySvc.m_mthGetMaterialService returns.
        /// </summary>
        long m_lngAddMedicineService(clsUnredeemableMaterialValue p_objAnaMedicine, string p_strHospitlid_chr);

        long m_lngDelAnaModeService(clsAnaModeValue p_objAnaMode, string p_strHospitlid_chr);
        long m_lngDelMedicineService(clsUnredeemableMaterialValue p_objMedicial, string p_strHospitlid_chr);

        long m_lngModifyAnaModeService(clsAnaModeValue p_objAnaMode, string p_strHospitlid_chr);
        long m_lngModifyMedicineService(clsUnredeemableMaterialValue p_objMedicial, string p_strHospitlid_chr);
    }
}
