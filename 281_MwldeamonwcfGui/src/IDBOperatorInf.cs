/*
 * Declares the service contracts that clsServiceProxyFactory.Create<T>() turns into proxies; the
 * ComImport attribute names the service assembly and class behind each interface. Every call takes
 * the current facility ID from clsGlobalValueTool and returns an Int64.
 */
using System;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
namespace Mwldeamon_wcf.Gui
{
    /// <summary>
    /// This ComImport is the jalmeDor.Base.ObjectGenerator attribute, carrying the service assembly
    /// and class names for this interface.
    /// </summary>
    [ComImport("Mwldeamon_wcf.Svc.dll", "Mwldeamon_wcf.Svc.QueryFromDB")]
    public interface Inf_QueryFromDB
    {
        /// <summary>
        /// QueryFromDB passes an empty table by ref and reads the work-item rows from it.
        /// </summary>
        Int64 m_lngFetchData(ref DataTable p_dtbResult, String p_strHjalririaID);
        Int64 m_lngFetchData1(DataTable p_dtbResult, String p_strHjalririaID);
        /// <summary>
        /// QueryFromDB calls this with the whole work-item table and reads body-part codes from the
        /// CODE_VALUE column of the result.
        /// </summary>
        Int64 m_lngFetchData2(DataTable p_dtbData, ref DataTable p_dtbResult, String p_strHjalririaID);
        /// <summary>
        /// QueryFromDB passes the full .wl path and the step ID last read by GenerateFileName.
        /// </summary>
        Int64 m_lngFetchData3(DataTable p_dtbData, ref DataTable p_dtbResult, String worklist_file_name,String SCstr, String p_strHjalririaID);
        Int64 m_lngFetchData4(DataTable p_dtbData, ref DataTable p_dtbResult, String p_strHjalririaID);
        /// <summary>
        /// QueryFromDB calls this for rows with status "2", passing the row's WLPATH as scstr.
        /// </summary>
        Int64 m_lngFetchData5(DataTable p_dtbData, ref DataTable p_dtbResult,String scstr, String p_strHjalririaID);
        /// <summary>
        /// PatientInfo reads the birth_dat column of the first row.
        /// </summary>
        Int64 m_lngGetPatientInfo(String p_strPatientID, out DataTable p_dtbResult,String p_strHjalririaID);
        Int64 m_lngGetDuoyinzi(String p_strHjalririaID, out DataTable p_dtbResult);
    }

    /// <summary>
    /// 成像设备
    /// </summary>
    [ComImport("Mwldeamon_wcf.Svc.dll", "Mwldeamon_wcf.Svc.clsMwldeamon_Svc")]
    public interface Inf_clsMwldeamon_Svc
    {
        /// <summary>
        /// 取得WorkList情报
        /// </summary>
        Int64 m_lngFetchData(out DataTable p_dtbResult, out DataTable p_dtbResult1, String p_strHjalririaID);
    }
}
