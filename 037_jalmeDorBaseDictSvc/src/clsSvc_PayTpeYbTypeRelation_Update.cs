/*
 * Sets one discount percentage for a pay type and insurance type pair of a hjalriria. It first
 * updates the relation row. It then updates every undeleted insurance charge item of that pay type
 * whose charge item has that inpatient insurance type. Both updates use one clsHRPTableService
 * inside a required COM+ transaction. Any exception is logged and rethrown, which makes
 * [AutoComplete] vote to abort.
 */
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Base.Dict.Svc
{
    /// <summary>
    /// Required starts a new transaction or joins the caller's, so both updates below commit or
    /// abort together.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsSvc_PayTpeYbTypeRelation_Update : clsMiddleTierBase
    {

        [AutoComplete]
        public long m_lngUpdateHDiscount(string strPayTypeID, string strYBTypeID, string strPercent, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = string.Empty;

            decimal dPercent = 0;
            // TryParse sets dPercent to 0 on failure. Text that does not parse, such as "abc",
            // therefore writes 0 to both tables instead of raising an error.
            decimal.TryParse(strPercent, out dPercent);

            clsHRPTableService clsHRPService = null;
            try
            {
                clsHRPService = new clsHRPTableService();
                IDataParameter[] paraValues = null;

                //Update T_bse_paytypeybtyperla表
                strSql = @"update t_bse_paytypeybtyperla b set b.percent_dec = ? where b.paytypeid_chr = ? and b.ybtypeid_chr = ? and b.hjalririaid_chr = ? ";
                clsHRPService.CreateDatabaseParameter(4, ref paraValues);
                paraValues[0].Value = dPercent;
                paraValues[1].Value = strPayTypeID;
                paraValues[2].Value = strYBTypeID;
                paraValues[3].Value = p_strHjalririaID;
                // lngRes receives this statement's result through ref. The second call overwrites
                // it, so the returned value reflects only the charge item update.
                clsHRPService.lngExecuteParameterSQL(strSql, ref lngRes, paraValues);

                //根据支付类型医保类别,批量更新收费项目表里对应收费项目的折扣比例
                strSql = @" update t_aid_inschargeitem c
                               set c.precent_dec = ?
                             where c.deleted_int=0 and   c.copayid_chr = ?
                               and c.hjalririaid_chr = ?
                               and exists (select 1
                                      from t_bse_chargeitem d
                                     where c.itemid_chr = d.itemid_chr
                                       and d.inpinsurancetype_vchr = ?
                                       and d.hjalririaid_chr = ?) ";

                paraValues = null;
                // The order must follow the placeholders: percentage, pay type, hjalriria,
                // insurance type, hjalriria.
                clsHRPService.CreateDatabaseParameter(5, ref paraValues);
                paraValues[0].Value = dPercent;      //比例
                paraValues[1].Value = strPayTypeID;  //支付类型ID
                paraValues[2].Value = p_strHjalririaID;  //HjalririaID
                paraValues[3].Value = strYBTypeID;   //医保类型
                paraValues[4].Value = p_strHjalririaID;  //医院ID
                clsHRPService.lngExecuteParameterSQL(strSql, ref lngRes, paraValues);

            }
            catch (System.Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnRet = objLogger.LogError(objEx.Message);
                // Unlike the read services, this method rethrows. The caller sees the failure, and
                // COM+ aborts the transaction, undoing the relation update if the second statement
                // fails.
                throw objEx;
            }
            finally
            {
                if (clsHRPService != null)
                {
                    clsHRPService.Dispose();
                    clsHRPService = null;
                }
            }
            return lngRes;
        }
    }
}
