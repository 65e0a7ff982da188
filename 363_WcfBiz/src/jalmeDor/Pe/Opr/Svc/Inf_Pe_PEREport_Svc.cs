/*
 * Declares a service contract whose methods each return a long and hand their data back through
 * out parameters: a case ID, a DataTable of records, a barcode Image, a list of Images, or item
 * result value objects plus three DataTables. The attribute pairs the contract with an assembly
 * file and a class name.
 */
namespace jalmeDor.Pe.Opr.Svc
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;
    using System.Drawing;

    [ComImport("Pe.Opr.Svc.dll", "jalmeDor.Pe.Opr.Svc.clsWxPeReportSvc")]
    public interface Inf_Pe_PEREport_Svc
    {
        long m_lngGetPatientCaseId(string p_strRegNo, string p_strHjalririaId, out string p_strCaseId);
        long m_lngGetPatientReprotRecordByPhone(string p_strPhoneNumber, string p_strHjalririaId, out DataTable p_lisRegno);
        long m_lngGetPeNoBarcodeImage(string str_peNo, out Image barcodeImages);
        long m_lngGetReportImage(string type, string reportid, string p_strHjalririaid, out System.Collections.Generic.List<Image> ImageCollection);
        /// <summary>
        /// Four out values come back from one call, so a caller must declare all four even if it
        /// only needs the item results.
        /// </summary>
        long m_lngGetResultByRegNo(string p_strRegNo, string p_strHjalririaId, out System.Collections.Generic.List<jalmeDor.Pe.ValueObject.clsPEItemResult_VO> ItemVos, out DataTable p_lstApplyId, out DataTable dtDiseace, out DataTable p_dtCaseInfo);
    }
}
