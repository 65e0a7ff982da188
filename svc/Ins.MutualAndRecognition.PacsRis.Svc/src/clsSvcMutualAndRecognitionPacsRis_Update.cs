using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.Svc
{
    /// <summary>
    /// 检查检验互认(PACS)更新类: 记录/删除已上传的检查记录, 登记上传的报告图像
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsSvcMutualAndRecognitionPacsRis_Update : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {

        /// <summary>
        /// 记录已上传的检查记录
        /// </summary>
        [AutoComplete]
        public long m_lngSavePacsUploadInfo(string p_strJCH, string p_strJCJLID, string p_strAppID, string p_strEmpID,
            string p_strEmpName, string p_strHjalririaID)
        {
            string strSQL = @"insert into t_ins_hr_pacsupload
                                (jch_chr, jcjlid_chr, application_id_chr, uploadempid_chr, uploadempname_chr, uploadtime_dat, hjalririaid_chr)
                              values (?, ?, ?, ?, ?, sysdate, ?)";
            return clsParameterSqlTool.s_lngExecute(strSQL, p_strJCH, p_strJCJLID, p_strAppID, p_strEmpID, p_strEmpName, p_strHjalririaID);
        }

        /// <summary>
        /// 删除已上传的检查记录
        /// </summary>
        [AutoComplete]
        public long m_lngDeletePacsUploadInfo(string p_strJCH, string p_strJCJLID, string p_strAppID,
            string p_strHjalririaID)
        {
            string strSQL = @"delete from t_ins_hr_pacsupload
                               where jch_chr = ? and jcjlid_chr = ? and application_id_chr = ? and hjalririaid_chr = ?";
            return clsParameterSqlTool.s_lngExecute(strSQL, p_strJCH, p_strJCJLID, p_strAppID, p_strHjalririaID);
        }

        /// <summary>
        /// 登记上传的报告图像
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDicomUploadInfo(string p_strJCH, string p_strJCJLID, string p_strAppID, string p_strStudyuid,
            string p_strSeriesuid, string p_strFileName, string p_strFilefullpath, string p_strFilerefpath,
            string p_strEmpID, string p_strEmpName, string p_strHjalririaID)
        {
            string strSQL = @"insert into t_ins_hr_dicomupload
                                (jch_chr, jcjlid_chr, application_id_chr, studyuid_vchr, seriesuid_vchr, filename_vchr, filefullpath_vchr,
                                 filerefpath_vchr, uploadempid_chr, uploadempname_chr, uploadtime_dat, hjalririaid_chr)
                              values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate, ?)";
            return clsParameterSqlTool.s_lngExecute(strSQL, p_strJCH, p_strJCJLID, p_strAppID, p_strStudyuid, p_strSeriesuid, p_strFileName,
                p_strFilefullpath, p_strFilerefpath, p_strEmpID, p_strEmpName, p_strHjalririaID);
        }
    }
}
