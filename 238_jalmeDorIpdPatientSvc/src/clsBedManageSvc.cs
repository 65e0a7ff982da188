using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Patient.Svc
{
    /// <summary>
    /// 床位(clsBIHTransferSvc 的入院登记: 再入院时空出预出院病人的原床). No file held this class; it is written from its caller's call.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsBedManageSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 空出登记 p_strRegisterID 占用的床(status_int 1, 同 226 的结算): 该登记有效出院记录的出院时间未到时不动, 返回 2
        /// </summary>
        [AutoComplete]
        public long m_lngClearBedInfo(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select registerid_chr from t_opr_bih_leave
 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1 and outhjalriria_dat > sysdate", out dtbResult, p_strRegisterID, p_strHjalririaID);
            if (lngRes <= 0) return lngRes;
            if (dtbResult.Rows.Count > 0) return 2;
            return clsParameterSqlTool.s_lngExecute("update t_bse_bed set status_int = 1, bihregisterid_chr = '' where bihregisterid_chr = ? and hjalririaid_chr = ?",
                p_strRegisterID, p_strHjalririaID);
        }
    }
}
