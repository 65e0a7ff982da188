using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.Nurse.Special.Svc
{
    /// <summary>
    /// 记录单的空白行(lib/Emr.Base.Gui clsDiseaseTrackAddBlankDomain): t_emr_trackrecordblank, 病人某份记录(记录时间 opendate)前预留的空行数
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDiseaseTrackAddBlankServ : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetBlankRecordContent(string p_strHjalririaID, string p_strRegisterID, out DataTable p_dtbBlank)
        {
            return clsParameterSqlTool.s_lngQuery(@"select registerid_chr, recordtype_int, opendate_dat as opendate, blankcount_int
  from t_emr_trackrecordblank
 where hjalririaid_chr = ? and registerid_chr = ?
 order by opendate_dat", out p_dtbBlank, p_strHjalririaID, p_strRegisterID);
        }
    }
}
