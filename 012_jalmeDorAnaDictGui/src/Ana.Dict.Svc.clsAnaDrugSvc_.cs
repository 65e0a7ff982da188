/*
 * Declares write calls over clsAnaDrugDesc records and drug categories. Records go in whole as
 * VOs, or as an array for deletion; categories are handled through bare id, name and type strings.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsAnaDrugSvc")]
    public interface Inf_clsAnaDrugSvc
    {
        /// <summary>
        /// Deletion takes an array, so several records go in one call, unlike the add and update
        /// members, which take one VO each.
        /// </summary>
        long m_lngDelAnaDrugService(clsAnaDrugDesc[] p_objAnaDrugArr,
                                                string p_strHospitlid_chr);  
        long m_lngAddDrugCategoryService(clsAnaDrugDesc p_objAnaDrug,
                                                        string p_strHospitlid_chr);
        long m_lngAddAnaDrugService(clsAnaDrugDesc p_objAnaDrug,
                                    string p_strHospitlid_chr);
        long m_lngAddDrugCategory(string p_strCategory_Name,
                                                 string p_strCategory_Type,
                                                 string p_strHospitlid_chr);

        long m_lngDeleteDrugCategory(string p_strCategory_ID,
                                                    string p_strHospitlid_chr); 

        /// <summary>
        /// Parameter order is id, name, type, matching m_lngAddDrugCategory's name-then-type order
        /// after the id.
        /// </summary>
        long m_lngEditDrugCategory(string p_strCategory_ID,
                                                 string p_strCategory_Name,
                                                 string p_strCategory_Type,
                                                 string p_strHospitlid_chr); 

        long m_lngUpdateDrugDesc(clsAnaDrugDesc p_objAnaDrug,
                                 string p_strHospitlid_chr);

    }
}
