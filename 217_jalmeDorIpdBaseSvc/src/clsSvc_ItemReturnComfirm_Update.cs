/*
 * Writes the item-return workflow to the database: it creates a return application with its charge
 * detail rows, records each confirmation round, records a medical confirmation, and deletes an
 * application. Each public method checks the caller's privilege with m_lngCheckCallPrivilege and
 * returns -1 if that fails. It then opens a clsHRPTableService, runs SQL with positional ?
 * placeholders, and disposes the service. A positive result from the service counts as success.
 * Any caught exception is logged, sets the result to -1 and calls ContextUtil.SetAbort, so the
 * surrounding COM+ transaction rolls back every write made in that call.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.EnterpriseServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Collections;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// Instances may be pooled and every call joins or starts a COM+ transaction. The class holds
    /// no fields, so a pooled instance carries nothing between calls.
    /// </summary>
    [ObjectPooling(true), Transaction(TransactionOption.Required)]
    public class clsSvc_ItemReturnComfirm_Update : clsMiddleTierBase
    {
        /// <summary>
        /// Records one confirmation round for a return application. It first asks the query service
        /// about this round, then sets havecomfirmtimes_int on the application, then updates or
        /// inserts the confirm row keyed by apply id, round and hjalriria id. It returns -1 on
        /// failure, -99 when no application matched, or else the table service's result.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertInvoiceReturnComfirm(IPrincipal p_objPrincipal, string p_strApplyId, int p_intComfirmTimes, int p_intResult, string p_strRemark, string p_strOperEmpId,
            string p_strHjalririaID)
        {
            bool blnCheck = true;
            // The query runs before the privilege check below, so a rejected round returns -1 even
            // for a caller without the privilege.
            clsSvc_ItemReturnComfirm_Query objQuery = new clsSvc_ItemReturnComfirm_Query();
            long lngResult = objQuery.m_lngCheckInvoiceReturnApplyIsHaveConfirmed(p_objPrincipal, p_strApplyId, p_intComfirmTimes, out blnCheck, p_strHjalririaID);
            objQuery.Dispose();
            objQuery = null;
            // A failed lookup stops the call before anything is written.
            if (lngResult < 0)
            {
                return -1;
            }

            // A true flag from the check also returns -1 with no writes; a caller cannot tell this
            // case apart from a lookup failure.
            if (blnCheck)
            {
                return -1;
            }

            long rtn = -1;
            long lngEffectRows = -1;
            clsHRPTableService objHRPServ = null;
            string SQL = "";

            //检查权限
            rtn = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsSvc_ItemReturnComfirm_Update", "m_lngInsertInvoiceReturnComfirm");
            if (rtn < 0)
                return -1;

            try
            {
                objHRPServ = new clsHRPTableService();

                IDataParameter[] objMySQLParams = null;
                // Stores the round number itself rather than adding one, so confirming round 2
                // sets the count to 2 whatever it held before. The affected-row count of this
                // update decides whether the application exists.
                SQL = @"update t_opr_bih_itemreturnapply t
                               set t.havecomfirmtimes_int    = ?
                             where t.applyid_chr = ? and t.hjalririaid_chr=?";
                objHRPServ.CreateDatabaseParameter(3, out objMySQLParams);
                objMySQLParams[0].Value = p_intComfirmTimes;
                objMySQLParams[1].Value = p_strApplyId;
                objMySQLParams[2].Value = p_strHjalririaID;

                lngEffectRows = -1;
                rtn = objHRPServ.lngExecuteParameterSQL(SQL, out lngEffectRows, objMySQLParams);
                // A failed update skips the confirm row and its rtn is returned unchanged.
                if (rtn > 0)
                {
                    // No request matches this id and hjalriria. -99 tells this apart from a
                    // database failure, and no confirm row is written.
                    if (lngEffectRows == 0)
                    {
                        rtn = -99;
                    }
                    else
                    {
                        //存在时，update，不存在，insert
                        SQL = @"select 1 from t_opr_bih_itemreturncomfirm t where t.applyid_chr = ? and t.comfirmtimes_int = ? and t.hjalririaid_chr=? ";

                        objHRPServ.CreateDatabaseParameter(3, out objMySQLParams);
                        objMySQLParams[0].Value = p_strApplyId;
                        objMySQLParams[1].Value = p_intComfirmTimes;
                        objMySQLParams[2].Value = p_strHjalririaID;
                        DataTable dtbResult = null;
                        rtn = objHRPServ.lngGetDataTableWithParameters(SQL, out dtbResult, objMySQLParams);
                        if (dtbResult != null && dtbResult.Rows.Count > 0)
                        {
                            // Re-confirming the same round overwrites the result, remark and
                            // operator, and stamps operdate_dat with the database clock.
                            SQL = @"update t_opr_bih_itemreturncomfirm t
                               set t.result_int    = ?,
                                   t.remark_vchr   = ?,
                                   t.operempid_chr = ?,
                                   t.operdate_dat  = sysdate
                             where t.applyid_chr = ?
                               and t.comfirmtimes_int = ? and t.hjalririaid_chr=?";

                            // Values bind by position, so they go in placeholder order: the three
                            // set values, then the three key columns.
                            objHRPServ.CreateDatabaseParameter(6, out objMySQLParams);
                            objMySQLParams[0].Value = p_intResult;
                            objMySQLParams[1].Value = p_strRemark;
                            objMySQLParams[2].Value = p_strOperEmpId;
                            objMySQLParams[3].Value = p_strApplyId;
                            objMySQLParams[4].Value = p_intComfirmTimes;
                            objMySQLParams[5].Value = p_strHjalririaID;

                            lngEffectRows = -1;
                            rtn = objHRPServ.lngExecuteParameterSQL(SQL, out lngEffectRows, objMySQLParams);

                        }
                        else
                        {
                            // operdate_dat comes from sysdate in the SQL, so only six of the seven
                            // columns take parameters.
                            SQL = @"insert into t_opr_bih_itemreturncomfirm
                              (applyid_chr,
                               comfirmtimes_int,
                               result_int,
                               remark_vchr,
                               operempid_chr,
                               operdate_dat,hjalririaid_chr)
                            values
                              (?, ?, ?, ?, ?, sysdate,?)";

                            objHRPServ.CreateDatabaseParameter(6, out objMySQLParams);
                            objMySQLParams[0].Value = p_strApplyId;
                            objMySQLParams[1].Value = p_intComfirmTimes;
                            objMySQLParams[2].Value = p_intResult;
                            objMySQLParams[3].Value = p_strRemark;
                            objMySQLParams[4].Value = p_strOperEmpId;
                            objMySQLParams[5].Value = p_strHjalririaID;

                            lngEffectRows = -1;
                            rtn = objHRPServ.lngExecuteParameterSQL(SQL, out lngEffectRows, objMySQLParams);

                        }

                    }

                }
                // Dispose runs only on the normal path; after an exception the finally block just
                // clears the reference.
                objHRPServ.Dispose();

            }
            catch (Exception objEx)
            {
                string strTemp = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                rtn = -1;
                // The transaction is doomed here, so the earlier update of havecomfirmtimes_int is
                // rolled back along with everything else.
                ContextUtil.SetAbort();
            }
            finally
            {
                objHRPServ = null;
            }

            // After a caught exception, rtn is -1 and the transaction votes to abort.
            return rtn;
        }


        /// <summary>
        /// Creates a return application for a registration. It builds a new apply id, inserts the
        /// header with havecomfirmtimes_int fixed at 0, then bulk-inserts one detail row per
        /// element of p_objChargeArr. It returns the table service's result, or -1 on a privilege
        /// failure or exception.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertInvoiceReturnApply(IPrincipal p_objPrincipal, string p_strRegisterId, int p_intNeedComfirmTimes, string p_strOperEmpId, int p_intType,
           string p_strReturnReason, string p_strMedDeptId, ArrayList p_objChargeArr, string p_strHjalririaID)
        {
            long rtn = -1;
            clsHRPTableService objHRPServ = null;
            IDataParameter[] objMySQLParams = null;
            //检查权限
            rtn = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsSvc_ItemReturnComfirm_Update", "m_lngInsertInvoiceReturnApply");
            if (rtn < 0)
                return -1;

            try
            {
                
                objHRPServ = new clsHRPTableService();
                // The date part of the new id comes from the database clock, not the local
                // machine.
                DateTime objOperateDateTime = objHRPServ.m_mthGetDateCurrentTimeByDataBase();

                string strApplyId = "";
                string SQL = "select seq_itemreturncomfirm.nextval as applyid from dual";
                DataTable dtbResult = null;
                rtn = objHRPServ.lngGetDataTableWithoutParameters(SQL, out dtbResult);
                // If the sequence read fails or yields no row, its rtn is returned as is and
                // nothing is inserted.
                if (rtn <= 0 || dtbResult == null || dtbResult.Rows.Count == 0)
                    return rtn;
                // The id is the eight-digit yyyyMMdd date followed by the sequence value
                // left-padded with zeros to ten characters. A sequence value of 1234 gives the
                // date plus 0000001234, 18 characters in all. A value longer than ten digits is
                // kept whole, because PadLeft never truncates.
                strApplyId = objOperateDateTime.ToString("yyyyMMdd") + dtbResult.Rows[0]["applyid"].ToString().Trim().PadLeft(10, '0');

                SQL = @"insert into t_opr_bih_itemreturnapply
                              (applyid_chr,
                               needcomfirmtimes_int,
                               havecomfirmtimes_int,
                               operempid_chr,
                               operdate_dat,
                               registerid_chr,
                               type_int,
                               remark_vchr,
                               meddept_vchr,hjalririaid_chr)
                            values
                              (?, ?, 0, ?, sysdate, ?, ?, ?, ?,?)";
                // Eight values fill the eight placeholders; the confirm count 0 and sysdate are
                // literals in the SQL.
                objHRPServ.CreateDatabaseParameter(8, out objMySQLParams);
                objMySQLParams[0].Value = strApplyId;
                objMySQLParams[1].Value = p_intNeedComfirmTimes;
                objMySQLParams[2].Value = p_strOperEmpId;
                objMySQLParams[3].Value = p_strRegisterId;
                objMySQLParams[4].Value = p_intType;
                objMySQLParams[5].Value = p_strReturnReason;
                objMySQLParams[6].Value = p_strMedDeptId;
                objMySQLParams[7].Value = p_strHjalririaID;

                long lngEffectRows = -1;
                rtn = objHRPServ.lngExecuteParameterSQL(SQL, out lngEffectRows, objMySQLParams);

                if (rtn > 0)
                {
                    // Detail rows are written only after the header insert succeeds. A null or
                    // empty list leaves a header with no details and returns the header insert's
                    // rtn.
                    if (p_objChargeArr != null && p_objChargeArr.Count > 0)
                    {

                        SQL = @"insert into t_opr_bih_itemreturndetail
  (applyid_chr,
   pchargeid_chr,
   returnamount_dec,hjalririaid_chr)
values
  (?, ?, ?,?)";
                        int i, intCount;
                        intCount = p_objChargeArr.Count;
                        // One type per placeholder, in the same order as the columns of the
                        // insert.
                        DbType[] dbtParameters = new DbType[] {
                                           System.Data.DbType.String,//applyid
                                           System.Data.DbType.String,//pchargeid
                                           System.Data.DbType.Decimal,//returnamount 
                                            System.Data.DbType.String
                        };

                        // Values are stored column by column: objValues[k][i] is placeholder k for
                        // charge i. Three charges give four arrays of length three.
                        object[][] objValues = new object[dbtParameters.Length][];
                        for (int j = 0; j < objValues.Length; j++)
                        {
                            objValues[j] = new object[intCount];
                        }

                        for (i = 0; i < intCount; i++)
                        {
                            // jointIndex starts at -1 and is incremented inside each assignment,
                            // so the four lines below fill columns 0 to 3 in placeholder order.
                            int jointIndex = -1;

                            // An element of another type becomes null here; the next line then
                            // throws, and the catch aborts the transaction, header insert
                            // included.
                            jalmeDor.Ipd.ValueObject.clsBihRefCharge_VO objItem = p_objChargeArr[i] as jalmeDor.Ipd.ValueObject.clsBihRefCharge_VO;
                            objValues[jointIndex = jointIndex + 1][i] = strApplyId;
                            objValues[jointIndex = jointIndex + 1][i] = objItem.PChargeID;
                            objValues[jointIndex = jointIndex + 1][i] = objItem.RefAmount;
                            objValues[jointIndex = jointIndex + 1][i] = p_strHjalririaID;
                        }

                        // All rows go to the database in one call, and its result becomes the
                        // method's result.
                        rtn = objHRPServ.m_lngSaveArrayWithParameters(SQL, objValues, dbtParameters);

                    }
                }

                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                string strTemp = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                rtn = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                objHRPServ = null;
            }

            return rtn;
        }

        /// <summary>
        /// Deletes the application header that matches both the apply id and the hjalriria id. Only
        /// t_opr_bih_itemreturnapply is named in the statement, and a match of zero rows is not
        /// reported separately from success.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteInvoiceReturnApply(IPrincipal p_objPrincipal, string p_strApplyId, string p_strHjalririaID)
        {
            long rtn = -1;
            clsHRPTableService objHRPServ = null;
            //检查权限
            rtn = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsSvc_ItemReturnComfirm_Update", "m_lngDeleteInvoiceReturnApply");
            if (rtn < 0)
                return -1;

            try
            {
                
                objHRPServ = new clsHRPTableService();
                string SQL = "delete from t_opr_bih_itemreturnapply where applyid_chr = ? and hjalririaid_chr=? ";
                IDataParameter[] objMySQLParams = null;
                objHRPServ.CreateDatabaseParameter(2, out objMySQLParams);
                objMySQLParams[0].Value = p_strApplyId;
                objMySQLParams[1].Value = p_strHjalririaID;

                long lngEffectRows = -1;
                rtn = objHRPServ.lngExecuteParameterSQL(SQL, out lngEffectRows, objMySQLParams);


                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                string strTemp = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                rtn = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                objHRPServ = null;
            }

            return rtn;
        }



        /// <summary>
        /// Records the medical department's decision on an application: the result, the reason, the
        /// confirming employee and the database time. Unlike the confirmation method above, an
        /// update that matches no row is not turned into -99; rtn is returned as the service gives
        /// it.
        /// </summary>
        [AutoComplete]
        public long m_lngMedConfirm(IPrincipal p_objPrincipal, string p_strApplyId, int p_intMedConfirmResult, string p_strMedConfirmReason, string p_strMedConfirmEmpId,
string p_strHjalririaID)
        {
            long rtn = -1;
            long lngEffectRows = -1;
            clsHRPTableService objHRPServ = null;
            string SQL = "";
            //检查权限
            rtn = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsSvc_ItemReturnComfirm_Update", "m_lngMedConfirm");
            if (rtn < 0)
                return -1;

            try
            {
                
                objHRPServ = new clsHRPTableService();

                IDataParameter[] objMySQLParams = null;
                SQL = @"update t_opr_bih_itemreturnapply t
                               set t.medconfirm_int    = ?, medreason_vchr = ?, medconfirmdate_dat = sysdate, medconfirmempid_vchr = ?
                             where t.applyid_chr = ? and t.hjalririaid_chr=?";
                // Five values bind by position: the three set values, then apply id and hjalriria
                // id for the where clause.
                objHRPServ.CreateDatabaseParameter(5, out objMySQLParams);
                objMySQLParams[0].Value = p_intMedConfirmResult;
                objMySQLParams[1].Value = p_strMedConfirmReason;
                objMySQLParams[2].Value = p_strMedConfirmEmpId;
                objMySQLParams[3].Value = p_strApplyId;
                objMySQLParams[4].Value = p_strHjalririaID;

                lngEffectRows = -1;
                rtn = objHRPServ.lngExecuteParameterSQL(SQL, out lngEffectRows, objMySQLParams);



                objHRPServ.Dispose();

            }
            catch (Exception objEx)
            {
                string strTemp = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                rtn = -1;
                // As in the other methods, aborting here rolls back the whole transaction the call
                // joined, not only this update.
                ContextUtil.SetAbort();
            }
            finally
            {
                objHRPServ = null;
            }

            return rtn;
        }
    }
}
