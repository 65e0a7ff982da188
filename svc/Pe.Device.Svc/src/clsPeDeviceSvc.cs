using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Device.Svc
{
    /// <summary>
    /// 体检仪器设备(322 frmDeviceDicManage): 采集仪器的 FTP 目录配置 t_pe_deviceinfo(列名依界面所读), 删除置状态 1
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsPeDeviceSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 新增仪器, 返回其新编号与创建时间
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDeviceInfo(ref clsPeDeviceInfoVo p_clsDviceInfo)
        {
            clsPeDeviceInfoVo d = p_clsDviceInfo;
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery("select nvl(max(to_number(id_vchr)), 0) + 1 from t_pe_deviceinfo", out dtbResult);
            d.m_strId = dtbResult.Rows.Count == 0 ? "1" : dtbResult.Rows[0][0].ToString();
            d.m_datCreatedate = DateTime.Now;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_pe_deviceinfo (id_vchr, creatorid_vchr, createdate_dat, ftpip_vchr, ftpport_int, ftploginname_vchr, ftppassword_vchr,
       ftpinterval_int, collectioncomputername_vchr, uploadinterval_int, devicename_vchar, devicetype_vchr, devicetypename_vchr, filetype_vchr, hjalririaid_chr, status_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0)",
                d.m_strId, d.m_strCreatorId, d.m_datCreatedate, d.m_strFtpIp, d.m_intFtpPort, d.m_strFtpLoginName, d.m_strFtpPassWord, d.m_intFtpInterval,
                d.m_strCollectionComputerName, d.m_intUploadInterval, d.m_strDevicename, d.m_strdeviceType, d.m_strDeviceTypeName, d.m_strFileType, d.m_strhjalririaId);
        }

        /// <summary>
        /// 本院在用的仪器
        /// </summary>
        [AutoComplete]
        public long m_lngQueryyAllDeviceInfos(string p_strHjalririaId, out DataTable p_dtbDeviceInfos)
        {
            return clsParameterSqlTool.s_lngQuery(@"select id_vchr, creatorid_vchr, createdate_dat, ftpip_vchr, ftpport_int, ftploginname_vchr, ftppassword_vchr, ftpinterval_int,
       collectioncomputername_vchr, uploadinterval_int, devicename_vchar, devicetype_vchr, devicetypename_vchr, filetype_vchr, hjalririaid_chr, status_int
  from t_pe_deviceinfo
 where hjalririaid_chr = ? and status_int = 0
 order by to_number(id_vchr)", out p_dtbDeviceInfos, p_strHjalririaId);
        }

        /// <summary>
        /// 修改仪器配置; 无此仪器返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngModifyDeviceInfos(clsPeDeviceInfoVo p_clsDviceInfo)
        {
            clsPeDeviceInfoVo d = p_clsDviceInfo;
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_pe_deviceinfo set modifyid_vchr = ?, modifydate_dat = ?, ftpip_vchr = ?, ftpport_int = ?, ftploginname_vchr = ?,
       ftppassword_vchr = ?, ftpinterval_int = ?, collectioncomputername_vchr = ?, uploadinterval_int = ?, devicename_vchar = ?, devicetype_vchr = ?, devicetypename_vchr = ?,
       filetype_vchr = ?
 where id_vchr = ? and hjalririaid_chr = ?", out lngAffected, d.m_strModifyId, DateTime.Now, d.m_strFtpIp, d.m_intFtpPort, d.m_strFtpLoginName, d.m_strFtpPassWord,
                d.m_intFtpInterval, d.m_strCollectionComputerName, d.m_intUploadInterval, d.m_strDevicename, d.m_strdeviceType, d.m_strDeviceTypeName, d.m_strFileType, d.m_strId,
                d.m_strhjalririaId);
            return lngRes > 0 && lngAffected > 0 ? lngAffected : -1;
        }

        /// <summary>
        /// 停用仪器(状态 1), 记下操作员
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteDeviceInfos(string p_strHjalririaId, string p_strInfoId, string p_strEmpId)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_pe_deviceinfo set status_int = 1, modifyid_vchr = ?, modifydate_dat = ? where id_vchr = ? and hjalririaid_chr = ?",
                out lngAffected, p_strEmpId, DateTime.Now, p_strInfoId, p_strHjalririaId);
            return lngRes > 0 && lngAffected > 0 ? lngAffected : -1;
        }

        /// <summary>
        /// 是否已有监听同一 FTP 地址、端口与文件类型的在用仪器
        /// </summary>
        [AutoComplete]
        public long m_lngHavedDeviceInfos(string p_strFtpIp, int p_intFtpPort, string p_strFileType, string p_strHjalririaId, out bool p_isHaved)
        {
            return s_lngHaved(p_strFtpIp, p_intFtpPort, p_strFileType, p_strHjalririaId, "", out p_isHaved);
        }

        /// <summary>
        /// 修改时: 是否有另一台在用仪器与之配置相同
        /// </summary>
        [AutoComplete]
        public long m_lngHavedDeviceInfos(clsPeDeviceInfoVo p_clsDviceInfo, out bool p_isHaved)
        {
            return s_lngHaved(p_clsDviceInfo.m_strFtpIp, p_clsDviceInfo.m_intFtpPort, p_clsDviceInfo.m_strFileType, p_clsDviceInfo.m_strhjalririaId, p_clsDviceInfo.m_strId, out p_isHaved);
        }

        private static long s_lngHaved(string p_strFtpIp, int p_intFtpPort, string p_strFileType, string p_strHjalririaId, string p_strExceptId, out bool p_isHaved)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select id_vchr from t_pe_deviceinfo
 where ftpip_vchr = ? and ftpport_int = ? and filetype_vchr = ? and hjalririaid_chr = ? and status_int = 0",
                out dtbResult, p_strFtpIp, p_intFtpPort, p_strFileType, p_strHjalririaId);
            p_isHaved = false;
            foreach (DataRow dr in dtbResult.Rows)
            {
                p_isHaved |= dr["id_vchr"].ToString() != p_strExceptId;
            }
            return lngRes;
        }

        /// <summary>
        /// 新结果文档编号(当前最大数字编号加一)
        /// </summary>
        [AutoComplete]
        public long m_lngGetResultDocumentId(out string p_strId)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select nvl(max(to_number(id_vchr)), 0) + 1 from t_pe_resultdocument", out dtbResult);
            p_strId = lngRes > 0 && dtbResult.Rows.Count > 0 ? dtbResult.Rows[0][0].ToString() : null;
            return lngRes;
        }

        /// <summary>
        /// 保存采集上传的结果文档(未绑定体检人)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveResultDocument(ref clsPeResultDocument p_objResultDocument)
        {
            clsPeResultDocument d = p_objResultDocument;
            d.m_datCreatedate = DateTime.Now;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_pe_resultdocument (id_vchr, hjalririaid_chr, creatorid_vchr, createdate_dat, filename_vchr, filetype_vchr,
       deviceid_vchr, serverpath_vchr, status_int) values (?, ?, ?, ?, ?, ?, ?, ?, 0)",
                d.m_strId, d.m_strHjalririaid, d.m_strCreatorid, d.m_datCreatedate, d.m_strFilename, d.m_strFileType, d.m_strDeviceID, d.m_strServerPath);
        }

        /// <summary>
        /// 按体检号或姓名(调用方已带 % 通配)找体检人: regno_chr, lastname_vchr, sex_chr, patage_vchr, regdate_dat, entname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngQuerryPatientInfo(string p_strInfo, string p_strHjalririaId, out DataTable p_datResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.regno_chr, p.lastname_vchr, p.sex_chr, r.patage_vchr, r.regdate_dat, e.entname_vchr
  from t_pe_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_enterprise e on e.entcode_chr = r.entcode_chr and e.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? and nvl(r.regstatus_int, 0) <> -1 and (r.regno_chr like ? or p.lastname_vchr like ?)
 order by r.regdate_dat desc", out p_datResult, p_strHjalririaId, p_strInfo, p_strInfo);
        }

        /// <summary>
        /// 结果文档绑定体检人(体检号)
        /// </summary>
        [AutoComplete]
        public long m_lngBingdingPatient(string p_strId, string p_strTestID, string p_strHjalririaId)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_pe_resultdocument set testnum_vchr = ?, status_int = 1 where id_vchr = ? and hjalririaid_chr = ?",
                out lngAffected, p_strTestID, p_strId, p_strHjalririaId);
            return lngRes > 0 && lngAffected == 0 ? -1 : lngRes;
        }
    }
}
