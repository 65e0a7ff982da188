/*
 * Service contract, bound by ComImport to clsComboBoxService in Ana.Base.Svc.dll, for reading,
 * adding, deleting and changing stored combo box entries. Every call returns a long status and
 * takes p_strHospitlid_chr last.
 */
namespace jalmeDor.Ana.Base.Gui
{
    using jalmeDor.Emr.ValueObject;
    using jalmeDor.Ana.ValueObject;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    /// <summary>
    /// Inf_clsComboBoxService 的摘要说明。
    /// </summary>
    [ComImport("Ana.Base.Svc.dll", @"jalmeDor.Ana.Base.Svc.clsComboBoxService")]
    public interface Inf_clsComboBoxService
    {
        /// <summary>
        /// Takes department, type and item IDs as filters and hands the matching entries back
        /// through the out array.
        /// </summary>
        long m_lngGetAllItem(string p_strDeptID, string p_strTypeID, string p_strItemID, out clsComboBoxValue[] p_objValueArr, string p_strHospitlid_chr);
        long m_lngAddItemToDB(clsComboBoxValue p_objValue, string p_strHospitlid_chr);
        long m_lngDeleteItem(clsComboBoxValue p_objValue, string p_strHospitlid_chr);
        /// <summary>
        /// Takes the existing clsComboBoxValue plus a plain content string, not a second value
        /// object.
        /// </summary>
        long m_lngModifyItem(clsComboBoxValue p_objOldValue, string p_strNewItemContent, string p_strHospitlid_chr);
    }
}
