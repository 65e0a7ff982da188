/*
 * Declares a two-method reconciliation contract whose results come back as value objects instead
 * of DataTables. One returns an array of clsYYTVO_CCBXJ for an employee and time, the other a
 * single clsYYTVO_CCBUNIONPAY for a date.
 */
using System.Data.Odbc;
using System.Data.SqlClient;
using com.obsania.Utility;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// Both dates travel as plain strings, so their format is not checked at compile time.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_OPReckoning_Supported")]
    public interface Inf_clsSvc_OPReckoning_Supported
    {
        /// <summary>
        /// 医院通：建行报表2
        /// </summary>
        long m_lngGetCCBXJ(string p_strEmpID, string p_strRecTime, string p_strHjalririaID, out clsYYTVO_CCBXJ[] p_objYYT_CCBXJ);

        /// <summary>
        /// 中行刷卡金额核查
        /// </summary>
        long m_lngGetReckingCcbunionpay(string p_strReckDate, string p_strHjalririaID, out clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY);
    }
}
