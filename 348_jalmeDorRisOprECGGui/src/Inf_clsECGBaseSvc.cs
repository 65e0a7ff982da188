using System;
using System.Data;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.ECG.Gui
{
    /// <summary>
    /// 心电服务基类
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ris.Opr.ECG.Svc.dll", "jalmeDor.Ris.Opr.ECG.Svc.clsECGBaseSvc")]
    public interface Inf_clsECGBaseSvc
    {
        /// <summary>
        /// 添加新的心电设备FTP信息
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_clsDeviceInfo"></param>
        /// <returns></returns>
        long m_lngAddNewDeviceFtpInfo(string p_strHjalririaID,string p_strEmpId,ECGDeviceFtpInfo p_clsDeviceInfo);

        /// <summary>
        /// 修改心电设备FTP信息
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strDeviceInfoId"></param>
        /// <param name="p_clsDeviceInfo"></param>
        /// <returns></returns>
        long m_lngUpdateDeviceFtpInfo(string p_strHjalririaID, string p_strDeviceInfoId, string p_strEmpId, ECGDeviceFtpInfo p_clsDeviceInfo);

        /// <summary>
        /// 添加心电的文件信息
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_strDeviceInfoId"></param>
        /// <returns></returns>
        long m_lngAddPatientEcgFileInfo(
            string p_strHjalririaID, string p_strEmpId, string p_strFileName, string p_strPatientId, DateTime p_dtReportTime, string p_strSevrPath, string p_strDeviceInfoId, string p_strOriginalData);


        /// <summary>
        /// 删除文件信息
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strFileInfoId"></param>
        /// <returns></returns>
        long m_lngDelPatientEcgFileInfo(string p_strHjalririaID, string p_strFileInfoId);

        /// <summary>
        /// The controller binds this table to its grid as is, so renaming a column breaks the cell
        /// lookups by name there.
        /// </summary>
        long m_lngGetDeviceFtpInfos(string p_strHjalririaID, out DataTable dt_result);

        /// <summary>
        /// Deletes by the device info ID taken from the grid's id_vchr column. Unlike add and
        /// update, it takes no employee ID.
        /// </summary>
        long m_lngDelDeviceFtpInfo(string p_strHjalririaID, string p_strDeviceInfoId);

        /// <summary>
        /// 通过配置的前缀去查门诊ID
        /// </summary>
        /// <param name="p_strEcgPatientId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strPatientId"></param>
        /// <returns></returns>
        long m_lngFindPaitentId(string p_strEcgPatientId, string p_strHjalririaID, out string p_strPatientId);




    }
}
