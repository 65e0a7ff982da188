using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Valrilor.NucleicAcidReport.Svc
{
    /// <summary>
    /// 核酸检验报告上报平台后记下的状态（按 LIS 申请单）
    /// </summary>
    public partial class clsNucleicAcidUpdateSvc
    {
        /// <summary>
        /// 记下申请单的上报状态与时间（已有则改）
        /// </summary>
        [AutoComplete]
        public long SaveReportUploadStatus(string appid, string hjalririaID, int uploadStatus)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_nucleicacid_reportupload set upload_int = ?, upload_dat = sysdate where application_id_chr = ? and hjalririaid_chr = ?",
                out lngAffected, uploadStatus, appid, hjalririaID);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_nucleicacid_reportupload (application_id_chr, hjalririaid_chr, upload_int, upload_dat) values (?, ?, ?, sysdate)",
                    appid, hjalririaID, uploadStatus);
            }
            return lngRes;
        }
    }
}
