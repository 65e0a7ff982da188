using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// 住院预交金中间件(Inf_clsPrePay: [ComImport("Ipd.Charge.Svc.dll", "jalmeDor.Ipd.Charge.Svc.clsPrePay")])。
    /// 只含被调用的方法：结算时 clsCharge 生成预交单调用 m_lngAddPrePay。
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsPrePay : clsMiddleTierBase
    {
        public clsPrePay()
        {
        }

        #region 增加预交金记录
        /// <summary>
        /// 增加预交金记录(t_opr_bih_prepay)
        /// </summary>
        /// <param name="PrePay_VO">预交金(开单人、收据号)</param>
        /// <param name="PrePayID">返回预交金ID(seq_prepayid，左补0至12位)</param>
        /// <returns>大于0成功</returns>
        [AutoComplete]
        public long m_lngAddPrePay(IPrincipal p_objPrincipal, clsBihPrePay_VO PrePay_VO, out string PrePayID,
            enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            PrePayID = "";
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsPrePay", "m_lngAddPrePay");
            if (lngRes < 0)
            {
                return -1;
            }
            if (PrePay_VO == null)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                long lngSeq = 0;
                lngRes = objHRPSvc.m_lngGetSequences("seq_prepayid", out lngSeq);
                if (lngRes <= 0)
                {
                    return -1;
                }
                PrePayID = lngSeq.ToString().PadLeft(12, '0');

                string strSql = @"insert into t_opr_bih_prepay
                                    (prepayid_chr, prepayinv_vchr, creatorid_chr, create_dat, status_int, hjalririaid_chr)
                                  values
                                    (?, ?, ?, sysdate, 1, ?)";
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = PrePayID;
                objParams[1].Value = PrePay_VO.strPrePayInv;
                objParams[2].Value = PrePay_VO.strCreatorID;
                objParams[3].Value = p_strHjalririaID;
                long lngAffected = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffected, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion
    }
}
