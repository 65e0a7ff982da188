using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.ECG.Svc
{
    /// <summary>
    /// 心电仪器(348 frmECGMonitor): 仪器的 FTP 目录 t_ris_ecg_deviceftpinfo(ECGDeviceFtpInfo, 列名依界面所读; 删除置状态 1)与仪器上传的心电文件
    /// t_ris_ecg_patientfile(按文件名中的病人号归到病人), 均按本院(hjalririaid_chr)取
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsECGBaseSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 本院的仪器(界面只列出采集电脑为本机的): id_vchr, devicename_vchar, ftpip_vchr, ftpport_int, ftploginname_vchr, ftppassword_vchr, ftpinterval_int, collectioncomputername_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeviceFtpInfos(string p_strHjalririaID, out DataTable dt_result)
        {
            return clsParameterSqlTool.s_lngQuery(@"select id_vchr, devicename_vchar, ftpip_vchr, ftpport_int, ftploginname_vchr, ftppassword_vchr, ftpinterval_int, collectioncomputername_vchr
  from t_ris_ecg_deviceftpinfo
 where hjalririaid_chr = ? and nvl(status_int, 0) = 0
 order by id_vchr", out dt_result, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddNewDeviceFtpInfo(string p_strHjalririaID, string p_strEmpId, ECGDeviceFtpInfo p_clsDeviceInfo)
        {
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery("select nvl(max(to_number(id_vchr)), 0) + 1 from t_ris_ecg_deviceftpinfo", out dtbResult);
            string strId = dtbResult.Rows.Count == 0 ? "1" : dtbResult.Rows[0][0].ToString();
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ris_ecg_deviceftpinfo (id_vchr, hjalririaid_chr, devicename_vchar, ftpip_vchr, ftpport_int, ftploginname_vchr,
       ftppassword_vchr, ftpinterval_int, creatorid_vchr, createdate_dat, status_int) values (?, ?, ?, ?, to_number(?), ?, ?, ?, ?, ?, 0)",
                strId, p_strHjalririaID, p_clsDeviceInfo.DeviceName, p_clsDeviceInfo.FtpIp, p_clsDeviceInfo.Port, p_clsDeviceInfo.LoginName, p_clsDeviceInfo.Password,
                p_clsDeviceInfo.Interval, p_strEmpId, DateTime.Now);
        }

        [AutoComplete]
        public long m_lngUpdateDeviceFtpInfo(string p_strHjalririaID, string p_strDeviceInfoId, string p_strEmpId, ECGDeviceFtpInfo p_clsDeviceInfo)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_ris_ecg_deviceftpinfo set devicename_vchar = ?, ftpip_vchr = ?, ftpport_int = to_number(?), ftploginname_vchr = ?,
       ftppassword_vchr = ?, ftpinterval_int = ?, creatorid_vchr = ? where id_vchr = ? and hjalririaid_chr = ?",
                p_clsDeviceInfo.DeviceName, p_clsDeviceInfo.FtpIp, p_clsDeviceInfo.Port, p_clsDeviceInfo.LoginName, p_clsDeviceInfo.Password, p_clsDeviceInfo.Interval,
                p_strEmpId, p_strDeviceInfoId, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDelDeviceFtpInfo(string p_strHjalririaID, string p_strDeviceInfoId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_ris_ecg_deviceftpinfo set status_int = 1 where id_vchr = ? and hjalririaid_chr = ?", p_strDeviceInfoId, p_strHjalririaID);
        }

        /// <summary>
        /// 心电文件名中的病人号(诊疗卡号或病人 ID)对应的病人 ID; 找不到时为空
        /// </summary>
        [AutoComplete]
        public long m_lngFindPaitentId(string p_strEcgPatientId, string p_strHjalririaID, out string p_strPatientId)
        {
            p_strPatientId = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select patientid_chr from t_bse_patientcard where patientcardid_chr = ? and hjalririaid_chr = ?
union select patientid_chr from t_bse_patient where patientid_chr = ? and hjalririaid_chr = ?", out dtbResult, p_strEcgPatientId, p_strHjalririaID, p_strEcgPatientId, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                p_strPatientId = dtbResult.Rows[0][0].ToString().Trim();
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngAddPatientEcgFileInfo(string p_strHjalririaID, string p_strEmpId, string p_strFileName, string p_strPatientId, DateTime p_dtReportTime,
            string p_strSevrPath, string p_strDeviceInfoId, string p_strOriginalData)
        {
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery("select nvl(max(to_number(id_vchr)), 0) + 1 from t_ris_ecg_patientfile", out dtbResult);
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ris_ecg_patientfile (id_vchr, hjalririaid_chr, filename_vchr, patientid_chr, reportdate_dat, serverpath_vchr,
       deviceinfoid_vchr, originaldata_clob, creatorid_vchr, createdate_dat, status_int) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0)",
                dtbResult.Rows[0][0].ToString(), p_strHjalririaID, p_strFileName, p_strPatientId, p_dtReportTime, p_strSevrPath, p_strDeviceInfoId, p_strOriginalData,
                p_strEmpId, DateTime.Now);
        }

        [AutoComplete]
        public long m_lngDelPatientEcgFileInfo(string p_strHjalririaID, string p_strFileInfoId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_ris_ecg_patientfile set status_int = 1 where id_vchr = ? and hjalririaid_chr = ?", p_strFileInfoId, p_strHjalririaID);
        }
    }
}
