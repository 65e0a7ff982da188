/*
 * Keeps invoice print records in the hospital database through clsHRPTableService: a chain of
 * reprint numbers per original bill, one invoice number per operation and type, and the admission
 * and discharge dates tied to an invoice number. Every method except the constructor first runs
 * the base class privilege check and returns a negative value when it is denied.
 * m_lngSaveRepeatPrn calls the private m_strGetrepeatprnbillno to find the active reprint, retires
 * it, and then inserts the new one. m_lngRegOperInvoNO and m_lngSaveInvoice look for an existing
 * row first, then update it or insert one. m_strGetInvoice reads back the dates that
 * m_lngSaveInvoice writes. Every statement is also filtered or stamped by the hjalriria id.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
namespace jalmeDor.Ipd.Print.Invoice.Svc
{
    /// <summary>
    /// Required joins the caller's COM+ transaction or starts one. Each method catches and logs its
    /// own exceptions, so AutoComplete sees a normal return; m_lngSaveRepeatPrn votes abort itself
    /// when one of its statements fails.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsInvioceTransation_Svc : clsMiddleTierBase  
	{	
		/// <summary>
		/// Holds no state of its own. Each method builds its own clsHRPTableService, so a pooled
		/// instance carries nothing from one call to the next.
		/// </summary>
		public clsInvioceTransation_Svc()
		{
		}
        /// <summary>
        /// 保存补打清单
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="BillID"></param>
        /// <param name="OldBillNo"></param>
        /// <param name="NewBillNo"></param>
        /// <param name="Empid"></param>
        /// <param name="BillType">1.新生儿 2.成人</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSaveRepeatPrn(IPrincipal p_objPrincipal, string BillID, string OldBillNo, string NewBillNo, string Empid, string BillType,string p_strHjalririaID)
        {
            // Returns -1 when the privilege check, the lookup or a statement fails; otherwise the result of the last
            // statement run, so the update's result is overwritten by the insert's.
            long lngRes = 0, lngRowsAffected = 0;

            // The class and method names go to the base check as strings, so they must be kept in
            // step with the real names if either is renamed.
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Print.Invoice.Svc.clsInvioceTransation_Svc", "m_lngSaveRepeatPrn");

            if (lngRes < 0)
            {
                return -1;
            }

            string strSql = "";
            // Null means the lookup threw. An empty string means there is no single active
            // reprint, or the helper's own privilege check was denied. Any other value is the
            // repprnbillno_vchr of the reprint that is now active.
            string RePrbillno = m_strGetrepeatprnbillno(p_objPrincipal, BillID, OldBillNo, BillType,p_strHjalririaID);
            if (RePrbillno == null)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objDBParameters = null;

                // Example: original bill A is reprinted as B with no active row, so only the
                // insert runs (source A, reprint B, status 0). Reprinting A again as C finds B,
                // sets B's row to -1, and inserts (source B, reprint C).
                if (RePrbillno != "")
                {
                    strSql = @"update t_opr_bih_billrepeatprint
                                set printstatus_int = -1   
                              where billid_chr = ?
                                and billtype_chr = ?  
                                and repprnbillno_vchr = ?
                                and hjalririaid_chr=?";
                    objHRPService.CreateDatabaseParameter(4, out objDBParameters);
                    objDBParameters[0].Value = BillID;
                    objDBParameters[1].Value = BillType;
                    objDBParameters[2].Value = RePrbillno;
                    objDBParameters[3].Value = p_strHjalririaID;

                    lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objDBParameters);
                    // Reassigning OldBillNo makes the new row's source the reprint that was just
                    // retired rather than the first bill, which links the rows into a chain.
                    OldBillNo = RePrbillno;
                }

                strSql = @"insert into t_opr_bih_billrepeatprint(billtype_chr, billid_chr, sourcebillno_vchr, repprnbillno_vchr, printemp_chr, printdate_dat, printstatus_int,hjalririaid_chr)
                        values(?, ?, ?, ?, ?, sysdate, 0,?)";
                objHRPService.CreateDatabaseParameter(6, out objDBParameters);
                objDBParameters[0].Value = BillType;
                objDBParameters[1].Value = BillID;
                objDBParameters[2].Value = OldBillNo;
                objDBParameters[3].Value = NewBillNo;
                objDBParameters[4].Value = Empid;
                objDBParameters[5].Value = p_strHjalririaID;

                // The new row gets printstatus_int 0, the value m_strGetrepeatprnbillno filters
                // on, so it becomes the active reprint for its source number.
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objDBParameters);

                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                lngRes = -1;
                // Voting abort inside the Required transaction undoes the status -1 update along
                // with the failed insert, so the retired reprint is not left orphaned.
                ContextUtil.SetAbort();
            }

            return lngRes;
        }

        /// <summary>
        /// 获取原单据当前有效的补打单据号
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="BillID"></param>
        /// <param name="OldBillNo"></param>
        /// <param name="BillType">1.新生儿 2.成人</param>
        /// <returns></returns>
        [AutoComplete]
        private string m_strGetrepeatprnbillno(IPrincipal p_objPrincipal, string BillID, string OldBillNo, string BillType, string p_strHjalririaID)
        {
            long lngRes = 0;
            // lsgEmpid is the return value. It stays empty unless the query finds exactly one row.
            string lsgEmpid = "";

            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Print.Invoice.Svc.clsInvioceTransation_Svc", "m_strGetrepeatprnbillno");

            if (lngRes < 0)
            {
                // A denied check here returns an empty string, not null. The caller reads that as
                // "no active reprint" and goes straight to the insert.
                return lsgEmpid;
            }

            // printstatus_int 0 marks the active reprint, and m_lngSaveRepeatPrn sets it to -1
            // when that reprint is replaced.
            string strSql = @" select repprnbillno_vchr
                              from t_opr_bih_billrepeatprint
                             where printstatus_int = 0
                               and billtype_chr = ?   
                               and billid_chr = ? 
                               and sourcebillno_vchr = ?
                               and hjalririaid_chr=?";
            DataTable objData = new DataTable();

            try
            {
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objDBParameters = null;
                objHRPService.CreateDatabaseParameter(4, out objDBParameters);
                objDBParameters[0].Value = BillType;
                objDBParameters[1].Value = BillID;
                objDBParameters[2].Value = OldBillNo;
                objDBParameters[3].Value = p_strHjalririaID;

                // The four parameters are positional, so their order must match the placeholders:
                // type, bill id, source number, hjalriria id.
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out objData, objDBParameters);
                
                objHRPService.Dispose();
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                // Returning null rather than an empty string lets the caller tell a failed query
                // apart from a lookup that found nothing, and abandon the save.
                return null;
            }

            // Both zero rows and more than one row give an empty string. With duplicates the
            // caller inserts a new row and retires none of them.
            if (lngRes > 0 && objData.Rows.Count == 1)
            {
                lsgEmpid = objData.Rows[0][0].ToString().Trim();
            }

            return lsgEmpid;
        }

        /// <summary>
        /// 记录营养餐发票号(手术不收费的、1.手术发票 2.新生儿出院单)
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="OperID"></param>
        /// <param name="InvoNo"></param>
        /// <param name="Type">1.手术发票 2.新生儿出院单</param>
        /// <returns></returns>
        [AutoComplete]//手术的发票号与新生儿安非服打印申请单记录在一张表里
        public long m_lngRegOperInvoNO(IPrincipal p_objPrincipal, string OperID, string InvoNo, int Type, string p_strHjalririaID)
        {
            // Returns -1 on a denied privilege or a database error; otherwise the result of the update or insert.
            long lngRes = 0, lngRowsAffected = 0;
            string strSql = "";

            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Print.Invoice.Svc.clsInvioceTransation_Svc", "m_lngRegOperInvoNO");

            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objDBParameters = null;
                bool blnExist = false;
                DataTable objData = new DataTable();

                // One row is kept per operation id, type and hjalriria. The count decides whether
                // to overwrite it or add it. Type 1 is a surgery invoice and type 2 a newborn
                // discharge form.
                strSql = @"select count(a.operid_chr) from t_opr_bih_operinvonorecord a where a.operid_chr = ? and a.type_int = ?
and a.hjalririaid_chr=?";
                // Type is bound as an int, matching type_int, while the ids are bound as strings.
                objHRPService.CreateDatabaseParameter(3, out objDBParameters);
                objDBParameters[0].Value = OperID;
                objDBParameters[1].Value = Type;
                objDBParameters[2].Value = p_strHjalririaID;

                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out objData, objDBParameters);

                // The count query returns a single row. A failed query (lngRes not above zero) is
                // treated as "no row", so the code falls through to the insert.
                if (lngRes > 0 && Convert.ToInt32(objData.Rows[0][0].ToString()) > 0)
                {
                    blnExist = true;
                }

                // Example: registering invoice X for operation 7, type 1 inserts a row.
                // Registering Y for the same operation and type later overwrites X with Y and
                // refreshes usedate_dat.
                if (blnExist)
                {
                    strSql = @"update t_opr_bih_operinvonorecord a set a.invono_vchr = ?, a.usedate_dat = sysdate where a.operid_chr = ? and a.type_int = ? and a.hjalririaid_chr=?";
                    objHRPService.CreateDatabaseParameter(4, out objDBParameters);
                    objDBParameters[0].Value = InvoNo;
                    objDBParameters[1].Value = OperID;
                    objDBParameters[2].Value = Type;
                    objDBParameters[3].Value = p_strHjalririaID;
                }
                else
                {
                    strSql = @"insert into t_opr_bih_operinvonorecord (operid_chr, invono_vchr, usedate_dat, type_int,hjalririaid_chr) 
                                                            values (?, ?, sysdate, ?,?)";
                    objHRPService.CreateDatabaseParameter(4, out objDBParameters);
                    objDBParameters[0].Value = OperID;
                    objDBParameters[1].Value = InvoNo;
                    objDBParameters[2].Value = Type;
                    objDBParameters[3].Value = p_strHjalririaID;
                }

                // Both branches bind four parameters in the order of their own statement, so this
                // one call runs whichever statement was chosen.
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objDBParameters);

            }
            catch (Exception ex)
            {
                string s = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                // Unlike m_lngSaveRepeatPrn, this path does not vote abort. The -1 return is the
                // only sign of failure.
                lngRes = -1;
            }

            return lngRes;
        }

        /// <summary>
        /// 记录住院号的总和住日期
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strInvoiceno"></param>
        /// <param name="strInDate"></param>
        /// <param name="strOutDate"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSaveInvoice(IPrincipal p_objPrincipal, string strInvoiceno, string strInDate, string strOutDate,string p_strHjalririaID)
        {
            long lngRes = 0, lngRowsAffected = 0;
            string strSql = "";

            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Print.Invoice.Svc.clsInvioceTransation_Svc", "m_lngSaveInvoice");
            if (lngRes < 0)
            {
                return -1;
            }
            //检查表中是否存在相应的住院号，主要是为了兼容旧单据
            string sql = "select 1 from t_opr_bih_invoiceTime where invoiceno_vchr=? and hjalririaid_chr=?";
            try
            {
                DataTable dt = new DataTable();
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objQueryParameters = null;
                objHRPService.CreateDatabaseParameter(2, out objQueryParameters);
                objQueryParameters[0].Value = strInvoiceno;
                objQueryParameters[1].Value = p_strHjalririaID;
                // The row count of dt decides the branch. The lngRes from this query is
                // overwritten by the later statement.
                lngRes = objHRPService.lngGetDataTableWithParameters(sql, out dt, objQueryParameters);
                IDataParameter[] objDBParameters = null;
                //存在 更新日期
                if (dt.Rows.Count > 0)
                {
                    // The dates are bound as the strings the caller passed in. Their format is
                    // whatever the database accepts for InDate and OutDate.
                    strSql = @"update t_opr_bih_invoiceTime
                                set InDate = ?,OutDate=?,recordday=sysdate   
                              where invoiceno_vchr = ?
                               and status=1
                                and hjalririaid_chr=?";
                    objHRPService.CreateDatabaseParameter(4, out objDBParameters);
                    objDBParameters[0].Value = strInDate;
                    objDBParameters[1].Value = strOutDate;
                    objDBParameters[2].Value = strInvoiceno;
                    objDBParameters[3].Value = p_strHjalririaID;
                    lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objDBParameters);
                }
                //不存在 新  建日期 插入记录
                else
                {
                    // New rows are stamped status 1, the status that both the update above and
                    // m_strGetInvoice filter on.
                    strSql = @"insert into t_opr_bih_invoiceTime(InDate, OutDate, recordday, status, invoiceno_vchr, hjalririaid_chr)
                        values(?, ?, sysdate, 1, ?, ?)";
                    objHRPService.CreateDatabaseParameter(4, out objDBParameters);
                    objDBParameters[0].Value = strInDate;
                    objDBParameters[1].Value = strOutDate;
                    objDBParameters[2].Value = strInvoiceno;
                    objDBParameters[3].Value = p_strHjalririaID;
                    lngRes = objHRPService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objDBParameters);
                }

                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                lngRes = -1;
            }

            return lngRes;
        }

        /// <summary>
        /// Returns the query's long result, with the rows in dt: InDate and OutDate for the invoice
        /// number.
        /// </summary>
        public long m_strGetInvoice(IPrincipal p_objPrincipal, string strInvoiceno,string p_strHjalririaID, out DataTable dt)
        {
            long lngRes = 0;

            // dt must be assigned before the early return because it is an out parameter.
            // Assigning it first also gives a caller that was denied an empty table rather than
            // null.
            dt = new DataTable();
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Print.Invoice.Svc.clsInvioceTransation_Svc", "m_strGetInvoice");

            if (lngRes < 0)
            {
                return -1;
            }

            // Only status 1 rows are returned. A duplicate invoice number within a hjalriria would
            // give several rows.
            string strSql = @" select InDate,OutDate
                              from t_opr_bih_invoiceTime
                             where invoiceno_vchr = ?
                               and status = 1   
                               and hjalririaid_chr=?";
            try
            {
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objDBParameters = null;
                objHRPService.CreateDatabaseParameter(2, out objDBParameters);
                objDBParameters[0].Value = strInvoiceno;
                objDBParameters[1].Value = p_strHjalririaID;

                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dt, objDBParameters);

                objHRPService.Dispose();
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            // An exception is logged but not turned into -1. lngRes keeps the value from the last
            // step that finished, so callers should also check dt.Rows.Count.
            return  lngRes;
        }
        
	}
}
