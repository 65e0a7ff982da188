/*
 * Declares the RIS query service calls a GUI makes, with the implementing assembly and class named
 * in the ComImport attribute. The calls look up patients, read the database clock and fetch USB
 * image paths.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using System.Data;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// Function Description: RIS中心的公共Query
    /// 功能说明：RIS中心的公共Query
    /// </summary>   
    // 加载dll并生成class type(注释不能删除)
    [ComImport("Ris.Base.Utility.Svc.dll", "jalmeDor.Ris.Base.Utility.Svc.clsRisUtilityQuerySvc")]
    public interface Inf_clsRisUtilityQuerySvc
    {
        /// <summary>
        /// Takes the hjalriria as an enmHjalriria value, unlike the string hjalriria IDs used
        /// elsewhere.
        /// </summary>
        long m_lngGetPatientByCardID(string p_strCardID, enmHjalriria p_enmHjalriria
                                    , out clsPatientInfo_Value p_objPatient);

        #region 改好的接口
        /// <summary>
        /// Returns the DateTime itself rather than a long status code, despite its m_lng prefix.
        /// </summary>
        DateTime m_lngGetCurrentDateTimeByDB();
        #endregion

        #region USB
        /// <summary>
        /// The out path comes before the hjalriria ID.
        /// </summary>
        long m_lngGetImagePathUSB(string p_strSerialID, out string p_strImagePath,
            string p_strHjalririaID);
        #endregion

        /// <summary>
        /// Returns the matches both as a DataTable and as a dictionary of patient values keyed by
        /// string.
        /// </summary>
        long m_lngGetPatientInfo(string p_strPatientCardID, string p_strPatientName, string p_strPatientMobile, string p_strInPatientID,
            string p_strIDCard, out DataTable p_dtbResult, out Dictionary<string, clsPatientInfo_Value> p_dicResult, string p_strHjalririaID);
    }
}
