using System;
using System.Data;
using CStoreMonitor.ValueObject;

namespace CStoreMonitor_wcf.Svc
{
    /// <summary>
    /// C-STORE 监听的中间层接口 (clsDcl_CStoreMonitor 经 clsServiceProxyFactory.Create 调用),
    /// 对应 CStoreMonitor_wcf.Svc.dll 中的 clsDicomCstoreService_Svc。最后一个 string 参数为医院ID。
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("CStoreMonitor_wcf.Svc.dll", "CStoreMonitor_wcf.Svc.clsDicomCstoreService_Svc")]
    public interface Inf_clsDicomCstoreService_Svc
    {
        long m_lngSaveToDB(clsDicomVO objDicomPatientVO, string p_strHjalririaID);
        long m_lngSaveToDBUseMerge(clsDicomVO objDicomPatientVO, string p_strHjalririaID);
        long m_lngGetSet(string hjalririaid, out DataTable p_dtbCheckCategory);
        long UpdateStatus(string dcm_exp, string p_strHjalririaID);
        long m_lngRecordImagesArchive(string p_strInstanceUID, string p_strHjalririaID, string p_strFileName);
        long m_lngRecordImagesArchive(clsDicomVO p_objDcmVO, string p_strHjalririaID, string p_strFileName);
        long m_lngConfirmImagesArchive(int p_intUploadStatus, string p_strInstanceUID, string p_strHjalririaID);
        long m_lngQueryNoArchivedImages(string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngQueryNoArchivedImagesByStatus(int p_intStauts, string p_strHjalririaID, out DataTable p_dtResult);
    }
}
