/*
 * Reads and edits the register fee details of one hjalriria inside a required COM+ transaction.
 * m_lngLoadData returns rows of t_bse_registerdetail together with the names of their register
 * type, charge type and pay type. m_lngSave changes the payment and discount of one detail row,
 * found by the same three IDs the load sorts by plus the hjalriria ID. Both methods check the
 * caller's privilege first and return a negative result from that check unchanged. Each then runs
 * one statement through a new clsHRPTableService, which it disposes afterwards.
 */
using System.EnterpriseServices;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Svc
{
	/// <summary>
	/// clsRegisterDetailSvc 的摘要说明。
	/// </summary>
    [Transaction(TransactionOption.Required)] 
    [ObjectPooling(Enabled=true)]
    public partial class clsRegisterDetailSvc : clsMiddleTierBase
	{

        /// <summary>
        /// 加载数据
        /// </summary>
        [AutoComplete]
        public long m_lngLoadData(IPrincipal objPri,string p_strHjalririaID,out DataTable dt)
        {
            // dt is set before the privilege check, so the out value is an empty table, not null,
            // when the check fails.
            dt = new DataTable();
            long lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", 
                                                                "m_lngLoadData");
            if (lngRes < 0)
                return lngRes;

            // Pay type is an inner join, so a detail row shows only when its pay type exists and
            // is in use for the hjalriria. Rows are sorted by the same three IDs that m_lngSave
            // uses as its key.
            string strSQL = "select a.registertypeid_chr, a.chargeid_chr, a.paytypeid_chr, a.payment_mny,\r\n" +
                            "                    a.discount_dec, b.registertypename_vchr, c.chargename_chr,\r\n" +
                            "                    d.paytypename_vchr\r\n" +
                            "               from t_bse_registerdetail a,\r\n" +
                            "                    t_bse_registertype b,\r\n" +
                            "                    t_bse_registerchargetype c,\r\n" +
                            "                    t_bse_patientpaytype d\r\n" +
                            "              where a.registertypeid_chr = b.registertypeid_chr(+)\r\n" +
                            "                and a.chargeid_chr = c.chargeid_chr(+)\r\n" +
                            "                and a.paytypeid_chr = d.paytypeid_chr\r\n" +
                            "                and a.hjalririaid_chr = ?\r\n" +
                            "                and b.hjalririaid_chr = ?\r\n" +
                            "                and c.hjalririaid_chr = ?\r\n" +
                            "                and d.hjalririaid_chr = ?\r\n" +
                            "                and b.isusing_num = 1\r\n" +
                            "                and c.isusing_num = 1\r\n" +
                            "                and d.isusing_num = 1\r\n" +
                            "           order by a.registertypeid_chr, a.chargeid_chr, a.paytypeid_chr";

            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            IDataParameter[] objParams = null;
            // One hjalriria ID per table, in the order a, b, c, d.
            objHRPSvc.CreateDatabaseParameter(4, out objParams);
            objParams[0].Value = p_strHjalririaID;
            objParams[1].Value = p_strHjalririaID;
            objParams[2].Value = p_strHjalririaID;
            objParams[3].Value = p_strHjalririaID;
            // There is no try here: an exception from the query leaves the method and, under
            // AutoComplete, aborts the transaction.
            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
            objHRPSvc.Dispose();
            objHRPSvc = null;
            return lngRes;
        }

        /// <summary>
        /// 保存
        /// </summary>
        [AutoComplete]
        public long m_lngSave(IPrincipal objPri,string ID1, string ID2, string ID3, string PAYMENT_MNY, string DISCOUNT_DEC,string p_strHjalririaID)
        {
            long lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", 
                                                                                "m_lngSave");
            if (lngRes < 0)
                return lngRes;

            // Only an existing row is changed; nothing is inserted when the key matches no row.
            // The amount and discount are bound as the strings given.
            string strSQL = "update t_bse_registerdetail\r\n" +
                            "                   set payment_mny = ?,\r\n" +
                            "                       discount_dec = ?\r\n" +
                            "                 where registertypeid_chr = ? and chargeid_chr = ? and paytypeid_chr = ? and hjalririaid_chr = ?";

            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            IDataParameter[] objParams = null;
            // Parameter order follows the ? marks: payment, then discount, then ID1 to ID3 as
            // register type, charge and pay type IDs, then the hjalriria ID.
            objHRPSvc.CreateDatabaseParameter(6, out objParams);
            objParams[0].Value = PAYMENT_MNY;
            objParams[1].Value = DISCOUNT_DEC;
            objParams[2].Value = ID1;
            objParams[3].Value = ID2;
            objParams[4].Value = ID3;
            objParams[5].Value = p_strHjalririaID;
            long lngAff = -1;
            // The result is the execute call's return value; lngAff is not passed back, so the
            // caller does not receive the affected row count.
            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAff, objParams);
            objHRPSvc.Dispose();
            return lngRes;
        }
	}
}
