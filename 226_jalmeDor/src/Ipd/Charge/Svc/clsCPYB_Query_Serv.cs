/*
 * Looks up whether a record exists for an invoice, or for an inpatient registration, within one
 * hjalriria. Each method runs a privilege check, then one two-parameter query through
 * clsHRPTableService, and reads the first returned row. A match gives true and passes the status
 * column of that row back through an out parameter. A denied call, an empty result or an exception
 * gives false with the status left null, and exceptions are only logged. The table service and the
 * result table are disposed in finally blocks, so every exit path after the privilege check
 * releases them.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.Charge.Svc;


using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// 医保查询 中间件
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCPYB_Query_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 判断该发票是否已经正在被医保进行上传医保请求
        /// </summary>
        /// <param name="p_strInvoice">发票号</param>
        /// <param name="p_strYBChargeStatus">中心医保返回的状态</param>
        [AutoComplete]
        public bool m_blnCheckInvoIsUsedAtCPYB(IPrincipal p_objPrincipal, string p_strInvoice, out string p_strYBChargeStatus,string p_strHjalririaID)
        {

            // The result stays false unless a row is found, so a denied call, an empty result or a
            // logged exception all report that the invoice is not in use.
            bool rbool = false;
            // Set before the privilege check because an out parameter must be assigned on every
            // return path, including the early return.
            p_strYBChargeStatus = null;
            long lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCPYB_Query_Serv", "m_blnCheckInvoIsUsedAtCPYB");
            if (lngRes < 0)
                return rbool;
            // The placeholders are positional: the first takes the invoice number and the second
            // the hjalriria ID, matching dbParam[0] and dbParam[1] below.
            string strSQL = @"select t.invoiceno_vchr,t.charge_status
                              from t_ins_chargezy_csyb t
                             where t.invoiceno_vchr = ? and t.hjalririaid_chr = ? ";


            System.Data.DataTable dtTemp = null;//传出 字段
            clsHRPTableService m_objHRPTableService = null;
            IDataParameter[] dbParam = null;

            try
            {

                m_objHRPTableService = new clsHRPTableService();
                m_objHRPTableService.CreateDatabaseParameter(2, out dbParam);
                dbParam[0].Value = p_strInvoice;
                dbParam[1].Value = p_strHjalririaID;
                lngRes = m_objHRPTableService.lngGetDataTableWithParameters(strSQL, out dtTemp, dbParam);

                //查到记录
                if (lngRes > 0 && dtTemp.Rows.Count > 0)
                {
                    // This needs both a positive service result and at least one row. If several
                    // rows match, only the first row's charge_status is returned.
                    rbool = true;
                    p_strYBChargeStatus = dtTemp.Rows[0]["charge_status"].ToString().Trim();//中心医保返回的医保状态
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // Runs after success and after a logged exception alike, so the service and the
                // table are released even when the query threw.
                if (m_objHRPTableService != null)
                {
                    m_objHRPTableService.Dispose();
                    m_objHRPTableService = null;
                }

                if (dtTemp != null)
                {
                    dtTemp.Dispose();
                    dtTemp = null;
                }
            }
            return rbool;
        }

        /// <summary>
        /// 判断该住院登记是否存在电子票据登记记录
        /// </summary>
        /// <param name="p_strRegisterID">住院登记ID</param>
        /// <param name="p_strYBChargeStatus">电子票据登记状态</param>
        [AutoComplete]
        public bool m_blnCheckPJ3(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID, out string p_strYBChargeStatus)
        {

            bool rbool = false;
            p_strYBChargeStatus = null;
            long lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCPYB_Query_Serv", "m_blnCheckPJ3");
            if (lngRes < 0)
                return rbool;
            // Only records whose status_int is 1 or 2 count. A registration that has records only
            // in other states returns false, as if no record existed.
            string strSQL = @"select t.status_int,t.jydjh
                              from t_ins_register_pj3 t
                             where t.registerid_chr = ?
                               and t.hjalririaid_chr = ? 
                               and t.status_int in (1,2)";


            System.Data.DataTable dtTemp = null;//传出 字段
            clsHRPTableService m_objHRPTableService = null;
            IDataParameter[] dbParam = null;

            try
            {

                m_objHRPTableService = new clsHRPTableService();
                m_objHRPTableService.CreateDatabaseParameter(2, out dbParam);
                dbParam[0].Value = p_strRegisterID;
                dbParam[1].Value = p_strHjalririaID;
                lngRes = m_objHRPTableService.lngGetDataTableWithParameters(strSQL, out dtTemp, dbParam);

                //查到记录
                if (lngRes > 0 && dtTemp.Rows.Count > 0)
                {
                    rbool = true;
                    // status_int is turned into text, so a found record hands the caller "1" or
                    // "2".
                    p_strYBChargeStatus = dtTemp.Rows[0]["status_int"].ToString().Trim();//电子票返回的状态
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                if (m_objHRPTableService != null)
                {
                    m_objHRPTableService.Dispose();
                    m_objHRPTableService = null;
                }

                if (dtTemp != null)
                {
                    dtTemp.Dispose();
                    dtTemp = null;
                }
            }
            return rbool;
        }
    }
}
