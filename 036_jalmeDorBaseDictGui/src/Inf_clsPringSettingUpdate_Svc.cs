/*
 * Declares the write side of login-file and printer settings: saving, modifying, importing and
 * deleting clsLoginFile entries per hjalriria, plus printer names. Every member returns a long.
 */
namespace jalmeDor.Base.Dict.Gui {
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using System.Collections.Generic;

    [ComImport("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsPringSettingUpdate_Svc")]
    public interface Inf_clsPringSettingUpdate_Svc
    {
        long m_lngSaveData(clsLoginFile p_objLogin, string p_strHjalririaID);
        /// <summary>
        /// Printer names are keyed by IP address and item alone, with no hjalriria id.
        /// m_lngDeletePrintItem is keyed the same way.
        /// </summary>
        long m_lngSetPrintName(string p_strIPAdress, string p_strPrintItem, string p_strPrinterName);
        /// <summary>
        /// The first three strings locate the existing entry. The four _New strings, ending with
        /// the user id, carry its replacement. All of them are positional strings, so a wrong order
        /// still compiles.
        /// </summary>
        long m_lngModdifyData(string p_strHjalririaID, string p_strIPAdress, string p_strItemValue, string p_strIP_New, string p_strItem_New, string p_strItemValue_New, string p_strUserID_New);
        long m_lngDeletePrintItem(string p_strIPAdress,string p_strPrintValue);
        /// <summary>
        /// Takes the whole list in one call rather than one clsLoginFile at a time.
        /// </summary>
        long m_lngImportToOracle(List<clsLoginFile> lstLoginFile, string p_strHjalririaId);
        long m_lngModdifySetting(string p_strHjalririaID, string p_strParentPath, string p_strName, string p_strName_New, string p_strValue_New, int p_intIsPrint, string p_strPrintDec);
        long m_lngSaveSetting(string p_strHjalririaID, clsLoginFile objLoginFile);
        long m_lngDeleteNode(string p_strHjalririaID, clsLoginFile p_objLogin);
    }
}
