/*
 * Writes outpatient charge data through clsHRPTableService: recipe attachment and recipe-to-bill
 * relations, bill numbers, recipe YB sums, cancelled bank payment rows, free-medical numbers,
 * temporary invoice numbers, invoice return applications with their confirmation rounds, and
 * arrearage rows. Each method creates its own service, fills a parameter array whose slots match
 * the "?" placeholders of its SQL in order, runs the statements, and disposes the service in
 * finally. Exceptions are logged and turned into return values, never rethrown. Several methods
 * call ContextUtil.SetAbort when a write already succeeded before the failure, so the COM+
 * transaction is not committed. m_mthGenBillNo checks new bill numbers against the billno_chr
 * column that m_lngSendybdata fills.
 */
namespace jalmeDor.Opd.Charge.Svc
{
    using jalmeDor.Base.HRPService;
    using jalmeDor.Base.MiddleTier;
    using jalmeDor.Ins.ValueObject;
    using jalmeDor.Lis.ValueObject;
    using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
    using jalmeDor.Med.ValueObject;
    using Mkt.Tool.ValueObject;
    using jalmeDor.Opd.ValueObject;
    using jalmeDor.Pacs.ValueObject;
    using jalmeDor.Pub.Utility;
    using jalmeDor.Ris.ValueObject;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.EnterpriseServices;

    public partial class clsSvc_OPCharge_Update : clsMiddleTierBase
    {
        /// <summary>
        /// Inserts one t_opr_attachrelation row per list item, with its id taken from
        /// seq_attachrelation. An empty list runs no SQL and returns 0; otherwise the result of the
        /// last insert is returned.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveRecipeAttachRelation(List<clsATTACHRELATION_VO> lstAtt, string p_strHjalririaID)
        {
            long lngRet;
            long lngRes = 0L;
            long lngAffect = 0L;
            string strSQL = string.Empty;
            IDataParameter[] inputParam = null;
            clsHRPTableService service = new clsHRPTableService();
            try
            {
                foreach (clsATTACHRELATION_VO objAtt in lstAtt)
                {
                    // Each item supplies five values and the hjalriria id is appended last, while
                    // status_int is always written as 0 in the SQL text itself.
                    strSQL = "insert into t_opr_attachrelation\r\n                                                (attarelaid_chr, sysfrom_int, attachtype_int, sourceitemid_vchr,\r\n                                                 attachid_vchr, urgency_int, status_int,hjalririaid_chr\r\n                                                )\r\n                                         values (seq_attachrelation.nextval, ?, ?, ?,\r\n                                                 ?, ?, 0,?\r\n                                                )";
                    service.CreateDatabaseParameter(6, out inputParam);
                    inputParam[0].Value = objAtt.strSYSFROM_INT;
                    inputParam[1].Value = objAtt.strATTACHTYPE_INT;
                    inputParam[2].Value = objAtt.strSOURCEITEMID_VCHR;
                    inputParam[3].Value = objAtt.strATTACHID_VCHR;
                    inputParam[4].Value = objAtt.strURGENCY_INT;
                    inputParam[5].Value = p_strHjalririaID;
                    // lngRes is overwritten on every pass and the loop does not stop on a
                    // non-positive result, so only the last insert decides the return value.
                    lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, inputParam);
                }
                lngRet = lngRes;
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception);
                // After a failure that follows a completed insert, the transaction is set to abort
                // and -1 is returned.
                if (lngRes > 0L)
                {
                    ContextUtil.SetAbort();
                    lngRes = -1L;
                }
                lngRet = lngRes;
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return lngRet;
        }

        /// <summary>
        /// Replaces the relation rows of one recipe group. Element 0 of objRecipeArr is the group's
        /// seqid; all rows of that seqid and hjalriria are deleted, then one row per element is
        /// inserted, element 0 included, each with the same bill number and charge number.
        /// </summary>
        [AutoComplete]
        public long m_lngSendybdata(ArrayList objRecipeArr, string BillNO, string p_strHjalririaID)
        {
            long lngRet;
            long lngRes = 0L;
            clsHRPTableService service = new clsHRPTableService();
            try
            {
                long lngAffect;
                IDataParameter[] array;
                int intIndex;
                string strInsertSQL;
                try
                {
                    IDataParameter[] insertParam;
                    array = null;
                    string strSQL = "delete from t_opr_reciperelation where seqid = ? and hjalririaid_chr = ?";
                    service.CreateDatabaseParameter(2, out array);
                    // An empty objRecipeArr throws on index 0 here; the exception is caught and 0
                    // is returned with nothing written.
                    array[0].Value = objRecipeArr[0].ToString();
                    array[1].Value = p_strHjalririaID;
                    lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array);
                    // The left operand is a string, so "+ 1 + 11" appends the text "1" and then
                    // "11" rather than adding 12: the 14 timestamp digits are followed by "111",
                    // giving 17 characters.
                    string strChargeNo = DateTime.Now.ToString("yyMMddHHmmssff") + 1 + 11;
                    for (intIndex = 0; intIndex < objRecipeArr.Count; intIndex++)
                    {
                        strInsertSQL = "insert into t_opr_reciperelation(seqid, outpatrecipeid_chr, billno_chr, hjalririaid_chr,chargeno_chr) values(?, ?, ?, ?, ?)";
                        service.CreateDatabaseParameter(5, out insertParam);
                        // The seqid slot always takes element 0, which ties every inserted row
                        // back to the group key used by the delete above.
                        insertParam[0].Value = objRecipeArr[0].ToString();
                        insertParam[1].Value = objRecipeArr[intIndex].ToString();
                        insertParam[2].Value = BillNO;
                        insertParam[3].Value = p_strHjalririaID;
                        insertParam[4].Value = strChargeNo;
                        lngRes = service.lngExecuteParameterSQL(strInsertSQL, out lngAffect, insertParam);
                    }
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError(exception);
                    if (lngRes > 0L)
                    {
                        ContextUtil.SetAbort();
                        lngRes = -1L;
                    }
                }
                // Any exception inside is logged. If a statement had already succeeded, the
                // transaction is set to abort and -1 is returned; otherwise the result of the last
                // statement that ran is returned.
                lngRet = lngRes;
            }
            finally
            {
                if (service != null)
                {
                    service.Dispose();
                    service = null;
                }
            }
            return lngRet;
        }

        /// <summary>
        /// Sets ybsum_dec and ybtype_vchr on one recipe of this hjalriria. The catch does not vote
        /// abort; it returns the execute result, or 0 if the exception came before the update
        /// finished.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateRecipeYBSum(string RecipeID, decimal YBSum, string p_strYBType, string p_strHjalririaID)
        {
            long lngRet;
            long lngRes = 0L;
            long lngAffect = 0L;
            clsHRPTableService service = new clsHRPTableService();
            try
            {
                IDataParameter[] array = null;
                string strSQL = "update t_opr_outpatientrecipe t set t.ybsum_dec = ?, t.ybtype_vchr = ? where t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ?";
                service.CreateDatabaseParameter(4, out array);
                array[0].Value = YBSum;
                array[1].Value = p_strYBType;
                array[2].Value = RecipeID;
                array[3].Value = p_strHjalririaID;
                lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array);
                lngRet = lngRes;
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception);
                lngRet = lngRes;
            }
            finally
            {
                if (service != null)
                {
                    service.Dispose();
                    service = null;
                }
            }
            return lngRet;
        }

        /// <summary>
        /// Gives BillNo a seq_billno value that no t_opr_reciperelation row of this hjalriria uses
        /// yet, or an empty string on any exception.
        /// </summary>
        [AutoComplete]
        public void m_mthGenBillNo(string p_strHjalririaID, out string BillNo)
        {
            BillNo = "";
            clsHRPTableService service = new clsHRPTableService();
            try
            {
                long lngRes = 0L;
                string strSQL = "";
                // flag stays true, and another sequence value is drawn, only while the count query
                // succeeds and finds the number already in use.
                bool flag = true;
                IDataParameter[] array = null;
                // Draws sequence values until one is not yet used as billno_chr in
                // t_opr_reciperelation for this hjalriria. If the count query fails, the loop ends
                // and the last drawn value is returned without the check. If the sequence query
                // fails, BillNo keeps its previous value (empty on the first pass) and the count
                // runs on that.
                do
                {
                    strSQL = "select seq_billno.nextval from dual";
                    DataTable iSampleStu = new DataTable();
                    if (service.lngGetDataTableWithoutParameters(strSQL, out iSampleStu) > 0L)
                    {
                        // The single selected cell is read from row 0, column 0 and kept as text.
                        BillNo = iSampleStu.Rows[0][0].ToString();
                    }
                    strSQL = "select count(billno_chr) from t_opr_reciperelation where billno_chr = ? and hjalririaid_chr = ?";
                    iSampleStu = new DataTable();
                    service.CreateDatabaseParameter(2, out array);
                    array[0].Value = BillNo;
                    array[1].Value = p_strHjalririaID;
                    if ((lngRes = service.lngGetDataTableWithParameters(strSQL, out iSampleStu, array)) > 0L)
                    {
                        // The count comes back as a single cell and is parsed as an int; text that
                        // does not parse throws, which the catch turns into an empty BillNo.
                        if (int.Parse(iSampleStu.Rows[0][0].ToString()) == 0)
                        {
                            flag = false;
                        }
                    }
                    else
                    {
                        flag = false;
                    }
                }
                while (flag);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception);
                // Callers must treat an empty BillNo as failure, since the method has no return
                // value to report it.
                BillNo = "";
            }
            finally
            {
                service.Dispose();
                service = null;
            }
        }

        /// <summary>
        /// Sets status_int to -1 on matching payment rows, with the table chosen by intType.
        /// Returns the execute result, or 0 if an exception is logged first.
        /// </summary>
        [AutoComplete]
        public long m_lngCancelGYBank(string strChargeNO, int intFlag, int intType, string p_strHjalririaID)
        {
            long lngRes = 0L;
            long lngAffect = 0L;
            string strSQL = string.Empty;
            clsHRPTableService service = null;
            IDataParameter[] array = null;
            try
            {
                service = new clsHRPTableService();
                // intType picks the table. With 0, rows in t_opr_charge_icbc that match pay flag,
                // charge number and hjalriria get status_int -1. With 2, rows in
                // t_opr_charge_ccbunionpay are matched by charge number alone. intFlag is read
                // only for type 0.
                if (intType == 0)
                {
                    strSQL = "update t_opr_charge_icbc a set a.status_int = -1 where a.payflag_dec = ? and a.chargeno_chr = ? and a.hjalririaid_chr = ?";
                    service.CreateDatabaseParameter(3, out array);
                    array[0].Value = intFlag;
                    array[1].Value = strChargeNO;
                    array[2].Value = p_strHjalririaID;
                }
                else if (intType == 2)
                {
                    strSQL = "update t_opr_charge_ccbunionpay a set a.status_int = -1 where a.chargeno_chr = ?";
                    service.CreateDatabaseParameter(1, out array);
                    array[0].Value = strChargeNO;
                }
                lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array);
            }
            catch (Exception exception)
            {
                clsLogText text = new clsLogText();
                // Only the exception message is logged, and no abort vote is cast here.
                text.LogError(exception.Message);
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Keeps one free-medical number per operator, pay type and hjalriria by deleting any
        /// existing row and inserting the new one.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveChargeFreeMedicalNo(string p_strOperEmpId, string p_strPayTypeId, DateTime p_dtOperDate, long p_lngFreeMedicalNo, string p_strHjalririaID)
        {
            long lngRet;
            long lngRes = 0L;
            // lngAffect is not read after either statement, so the -1 start value has no effect on
            // the result.
            long lngAffect = -1L;
            clsHRPTableService service = null;
            IDataParameter[] array = null;
            try
            {
                service = new clsHRPTableService();
                string strSQL = "delete from t_opr_charge_freemedicalno t where t.operemp_vchr = ? and t.paytypeid_vchr = ? and t.hjalririaid_chr = ?";
                service.CreateDatabaseParameter(3, out array);
                array[0].Value = p_strOperEmpId;
                array[1].Value = p_strPayTypeId;
                array[2].Value = p_strHjalririaID;
                // This tests the execute result, not the number of rows deleted, so the insert
                // also runs when the operator had no earlier row. After a successful call one row
                // remains per operator, pay type and hjalriria.
                if ((lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array)) > 0L)
                {
                    strSQL = "insert into t_opr_charge_freemedicalno\r\n                                          (operemp_vchr, paytypeid_vchr, operdate_dat, freemedicalno_int, hjalririaid_chr)\r\n                                        values\r\n                                          (?, ?, ?, ?, ?)";
                    service.CreateDatabaseParameter(5, out array);
                    array[0].Value = p_strOperEmpId;
                    array[1].Value = p_strPayTypeId;
                    // The operation date comes from the caller, not from the database clock as
                    // sysdate would give.
                    array[2].Value = p_dtOperDate;
                    array[3].Value = p_lngFreeMedicalNo;
                    array[4].Value = p_strHjalririaID;
                    lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array);
                }
                lngRet = lngRes;
            }
            catch (Exception exception)
            {
                clsLogText text = new clsLogText();
                text.LogError(exception.Message);
                // A positive lngRes here means the delete had succeeded before the failure; voting
                // abort keeps that delete from being committed without the matching insert.
                if (lngRes > 0L)
                {
                    ContextUtil.SetAbort();
                    lngRes = -1L;
                }
                lngRet = lngRes;
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return lngRet;
        }

        /// <summary>
        /// Records a settlement row for a charge and copies its serial number and YB sum onto the
        /// recipe. With a null p_objXAYBChargeVO nothing is written and 0 is returned.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateRecipe_Gxjs(string strChargeNO, string strRecipeId, clsXAYB_Charge p_objXAYBChargeVO, string p_strHjalririaID)
        {
            long lngRet;
            long lngRes = 0L;
            long lngAffect = 0L;
            string strSQL = string.Empty;
            clsHRPTableService service = null;
            IDataParameter[] array = null;
            try
            {
                service = new clsHRPTableService();
                if (p_objXAYBChargeVO != null)
                {
                    // One t_opr_charge_xayb row is inserted per call, keyed by the charge number,
                    // with ten values from the arguments and the hjalriria id last.
                    strSQL = "insert into t_opr_charge_xayb\r\n                              (chargeno_chr,\r\n                               mzlsh_vchr,\r\n                               ybkh_vchr,\r\n                               ybzh_vchr,\r\n                               name_vchr,\r\n                               sex_vchr,\r\n                               dwname_vchr,\r\n                               balance_dec,\r\n                               total_dec,\r\n                               ybsum_dec,hjalririaid_chr)\r\n                            values\r\n                              (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    service.CreateDatabaseParameter(11, out array);
                    array[0].Value = strChargeNO;
                    array[1].Value = p_objXAYBChargeVO.m_strMzlsh;
                    array[2].Value = p_objXAYBChargeVO.m_strYbkh;
                    array[3].Value = p_objXAYBChargeVO.m_strYbzh;
                    array[4].Value = p_objXAYBChargeVO.m_strName;
                    array[5].Value = p_objXAYBChargeVO.m_strSex;
                    array[6].Value = p_objXAYBChargeVO.m_strDwname;
                    array[7].Value = p_objXAYBChargeVO.m_decBalance;
                    array[8].Value = p_objXAYBChargeVO.m_decTotal;
                    array[9].Value = p_objXAYBChargeVO.m_decYbsum;
                    array[10].Value = p_strHjalririaID;
                    lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array);
                    // m_strMzlsh goes into the recipe's yblsh_vchr and m_decYbsum into ybsum_dec,
                    // the same values stored in the settlement row.
                    strSQL = "update t_opr_outpatientrecipe t\r\n                               set t.yblsh_vchr = ?, t.ybsum_dec = ?\r\n                             where t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ?";
                    service.CreateDatabaseParameter(4, out array);
                    array[0].Value = p_objXAYBChargeVO.m_strMzlsh;
                    array[1].Value = p_objXAYBChargeVO.m_decYbsum;
                    array[2].Value = strRecipeId;
                    array[3].Value = p_strHjalririaID;
                    // The insert's result is replaced by this update's result without being
                    // checked first, so the update runs even if the insert returned a non-positive
                    // value.
                    lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array);
                }
                lngRet = lngRes;
            }
            catch (Exception exception)
            {
                clsLogText text = new clsLogText();
                text.LogError(exception.Message);
                // A positive lngRes means the insert had gone through, so the abort vote keeps a
                // settlement row from being committed without its recipe update.
                if (lngRes > 0L)
                {
                    ContextUtil.SetAbort();
                    lngRes = -1L;
                }
                lngRet = lngRes;
            }
            finally
            {
                if (service != null)
                {
                    service.Dispose();
                    service = null;
                }
            }
            return lngRet;
        }

        /// <summary>
        /// Keeps a per-employee, per-hjalriria counter in t_opr_chargeempsysinvono and builds a
        /// temporary invoice number from it.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPTmpInvoNo(string p_strEmpID, string p_strEmpName, string p_strHjalririaID, out string p_strTmpInvoNo)
        {
            // The counter is read, then raised by one or created at 1, and written back. The
            // number is built from the new counter value even if the select failed, in which case
            // it uses 1.
            long lngRet;
            long lngRes = 0L;
            long lngAffect = 0L;
            // A first-time employee starts at 1, and this value is also what the insert path
            // writes.
            int intSysNo = 1;
            p_strTmpInvoNo = string.Empty;
            clsHRPTableService service = null;
            try
            {
                service = new clsHRPTableService();
                IDataParameter[] array = null;
                string strSQL = "select t.sysno_int from t_opr_chargeempsysinvono t where t.empid_chr = ? and t.hjalririaid_chr = ?";
                service.CreateDatabaseParameter(2, out array);
                array[0].Value = p_strEmpID;
                array[1].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                if ((lngRes = service.lngGetDataTableWithParameters(strSQL, out dt, array)) > 0L)
                {
                    // Only exactly one matching row takes the update path; zero rows, or more than
                    // one, take the insert path with counter 1.
                    if (dt.Rows.Count == 1)
                    {
                        // For example, a stored sysno_int of 36 becomes 37, which is written back
                        // and used for the number.
                        intSysNo = int.Parse(dt.Rows[0][0].ToString()) + 1;
                        strSQL = "update t_opr_chargeempsysinvono t set t.sysno_int = ? where t.empid_chr = ? and t.hjalririaid_chr = ?";
                        service.CreateDatabaseParameter(3, out array);
                        array[0].Value = intSysNo;
                        array[1].Value = p_strEmpID;
                        array[2].Value = p_strHjalririaID;
                    }
                    else
                    {
                        strSQL = "insert into t_opr_chargeempsysinvono (empid_chr, sysno_int,hjalririaid_chr) values (?, ?, ?)";
                        service.CreateDatabaseParameter(3, out array);
                        array[0].Value = p_strEmpID;
                        array[1].Value = intSysNo;
                        array[2].Value = p_strHjalririaID;
                    }
                    lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array);
                }
                // The last two characters of the employee name are followed by the counter padded
                // to eight digits: a name ending in "xy" with counter 37 gives "xy00000037". A
                // name shorter than two characters throws here; the catch leaves the out value
                // empty, and the counter write already made stays in place.
                p_strTmpInvoNo = p_strEmpName.Substring(p_strEmpName.Length - 2, 2) + intSysNo.ToString().PadLeft(8, '0');
                lngRet = lngRes;
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception);
                lngRet = lngRes;
            }
            finally
            {
                if (service != null)
                {
                    service.Dispose();
                    service = null;
                }
            }
            return lngRet;
        }

        /// <summary>
        /// Inserts an invoice return application with its id from seq_invoicereturnapply, zero
        /// confirmations so far, and the database time as its date. The new id is not returned to
        /// the caller.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertInvoiceReturnApply(string p_strInvo, int p_intNeedComfirmTimes, string p_strRemark, string p_strOperEmpId, decimal p_decTotalMny, string p_strHjalririaID)
        {
            long lngRet;
            // Starting at -1 means an exception raised before the insert runs is reported as -1
            // rather than 0.
            long lngRes = -1L;
            clsHRPTableService service = null;
            try
            {
                service = new clsHRPTableService();
                string strSQL = "insert into t_opr_invoicereturnapply\r\n                              (applyid_chr,\r\n                               invoiceno_vchr,\r\n                               needcomfirmtimes_int,\r\n                               havecomfirmtimes_int,\r\n                               remark_vchr,\r\n                               operempid_chr,\r\n                               operdate_dat,\r\n                               totalmoney_mny,hjalririaid_chr)\r\n                            values\r\n                              (seq_invoicereturnapply.nextval, ?, ?, 0, ?, ?, sysdate, ?, ?)";
                IDataParameter[] array = null;
                service.CreateDatabaseParameter(6, out array);
                array[0].Value = p_strInvo;
                array[1].Value = p_intNeedComfirmTimes;
                array[2].Value = p_strRemark;
                array[3].Value = p_strOperEmpId;
                array[4].Value = p_decTotalMny;
                array[5].Value = p_strHjalririaID;
                long lngAffect = -1L;
                lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array);
                lngRet = lngRes;
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception);
                lngRet = lngRes;
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return lngRet;
        }

        [AutoComplete]
        public long m_lngDeleteInvoiceReturnApply(string p_strApplyId, string p_strHjalririaID)
        {
            long lngRet;
            // As in the insert, -1 is returned if the exception comes before the delete runs.
            long lngRes = -1L;
            clsHRPTableService service = null;
            try
            {
                service = new clsHRPTableService();
                // Only the application row is deleted, matched by id and hjalriria.
                string strSQL = "delete from t_opr_invoicereturnapply where applyid_chr = ? and hjalririaid_chr = ?";
                IDataParameter[] array = null;
                service.CreateDatabaseParameter(2, out array);
                array[0].Value = p_strApplyId;
                array[1].Value = p_strHjalririaID;
                long lngAffect = -1L;
                lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array);
                lngRet = lngRes;
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception);
                lngRet = lngRes;
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return lngRet;
        }

        /// <summary>
        /// Records one confirmation round for an application: it stores the round number on the
        /// application, then writes or overwrites that round's result. It returns the last
        /// statement's result, -99 for an unknown application, or -1 if the first update never ran.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertInvoiceReturnComfirm(string p_strApplyId, int p_intComfirmTimes, int p_intResult, string p_strRemark, string p_strOperEmpId, string p_strHjalririaID)
        {
            long lngRes = -1L;
            long lngAffect = -1L;
            clsHRPTableService service = null;
            string strSQL = "";
            try
            {
                service = new clsHRPTableService();
                IDataParameter[] array = null;
                strSQL = "update t_opr_invoicereturnapply t\r\n                               set t.havecomfirmtimes_int    = ?\r\n                             where t.applyid_chr = ? and t.hjalririaid_chr = ?";
                service.CreateDatabaseParameter(3, out array);
                // havecomfirmtimes_int is set to the round number passed in, not increased from
                // its stored value, so rounds recorded out of order can lower it.
                array[0].Value = p_intComfirmTimes;
                array[1].Value = p_strApplyId;
                array[2].Value = p_strHjalririaID;
                lngAffect = -1L;
                if ((lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array)) > 0L)
                {
                    // The execute result only shows that the statement ran, while the affected
                    // count shows whether an application row matched. The value -99 means the
                    // apply id is unknown for this hjalriria, and no confirmation row is written.
                    if (lngAffect == 0L)
                    {
                        lngRes = -99L;
                    }
                    else
                    {
                        // Confirmation rows are keyed by apply id, round and hjalriria. Repeating a
                        // round overwrites that round's result, remark, operator and time instead
                        // of adding a row. If the select returns no table, the insert path is
                        // taken.
                        strSQL = "select 1 from t_opr_invoicereturncomfirm t where t.applyid_chr = ? and t.comfirmtimes_int = ? and t.hjalririaid_chr = ?";
                        service.CreateDatabaseParameter(3, out array);
                        array[0].Value = p_strApplyId;
                        array[1].Value = p_intComfirmTimes;
                        array[2].Value = p_strHjalririaID;
                        DataTable dt = null;
                        // The select's result is overwritten by the following update or insert, so
                        // only that later statement decides the return value.
                        lngRes = service.lngGetDataTableWithParameters(strSQL, out dt, array);
                        if ((dt != null) && (dt.Rows.Count > 0))
                        {
                            strSQL = "update t_opr_invoicereturncomfirm t\r\n                               set t.result_int    = ?,\r\n                                   t.remark_vchr   = ?,\r\n                                   t.operempid_chr = ?,\r\n                                   t.operdate_dat  = sysdate\r\n                             where t.applyid_chr = ?\r\n                               and t.comfirmtimes_int = ? and t.hjalririaid_chr = ?";
                            service.CreateDatabaseParameter(6, out array);
                            array[0].Value = p_intResult;
                            array[1].Value = p_strRemark;
                            array[2].Value = p_strOperEmpId;
                            array[3].Value = p_strApplyId;
                            array[4].Value = p_intComfirmTimes;
                            array[5].Value = p_strHjalririaID;
                            lngAffect = -1L;
                            lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array);
                        }
                        else
                        {
                            strSQL = "insert into t_opr_invoicereturncomfirm\r\n                              (applyid_chr,\r\n                               comfirmtimes_int,\r\n                               result_int,\r\n                               remark_vchr,\r\n                               operempid_chr,\r\n                               operdate_dat, hjalririaid_chr)\r\n                            values\r\n                              (?, ?, ?, ?, ?, sysdate,?)";
                            service.CreateDatabaseParameter(6, out array);
                            array[0].Value = p_strApplyId;
                            array[1].Value = p_intComfirmTimes;
                            array[2].Value = p_intResult;
                            array[3].Value = p_strRemark;
                            array[4].Value = p_strOperEmpId;
                            array[5].Value = p_strHjalririaID;
                            lngAffect = -1L;
                            lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The catch does not vote abort, so under AutoComplete any write made before the
                // exception is committed when the method returns.
                new clsLogText().LogError(exception);
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Marks a charge as settled when no arrearage remains, then writes one t_opr_arrearage row
        /// per payment. Each row records the first invoice's number, the payment's type, sum and
        /// refund, and the remaining arrearage sum.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateArrearage(string ChargeNo, clsOPCharge_VO OPCharge_VO, clsInvoice_VO[] Invoice_VOArr, ArrayList PaymentArr, string p_strHjalririaID)
        {
            long lngRet;
            long lngRes = 0L;
            long lngAffect = 0L;
            clsHRPTableService service = new clsHRPTableService();
            try
            {
                string strSQL = "";
                IDataParameter[] array = null;
                // Only an arrearage sum of exactly zero clears flag_int; otherwise lngRes stays 0
                // and the payment rows are still written.
                if (OPCharge_VO.ArrearageSum == 0M)
                {
                    strSQL = "update t_opr_charge set flag_int = 0 where chargeno_chr = ? and  hjalririaid_chr = ? ";
                    service.CreateDatabaseParameter(2, out array);
                    array[0].Value = ChargeNo;
                    array[1].Value = p_strHjalririaID;
                    lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array);
                }
                if (lngRes < 0L)
                {
                    // The early return still passes through finally, so the service is disposed.
                    return lngRes;
                }
                for (int intIndex = 0; intIndex < PaymentArr.Count; intIndex++)
                {
                    // The "as" cast gives null for any element that is not a clsBihPayment_VO, and
                    // reading PayType from it then throws into the catch.
                    clsBihPayment_VO objPayment = PaymentArr[intIndex] as clsBihPayment_VO;
                    strSQL = "insert into t_opr_arrearage(chargeno_vchr, invoiceno_vchr, paytype_int, operemp_chr, paysum_mny, unsum_mny, hjalririaid_chr, operdate_dat, refusum_mny) \r\n                                            values (?, ?, ?, ?, ?, ?, ?, sysdate, ?)";
                    service.CreateDatabaseParameter(8, out array);
                    array[0].Value = ChargeNo;
                    // Every row uses the invoice number at index 0, so an empty Invoice_VOArr
                    // throws on the first payment. With an empty PaymentArr, the flag update's
                    // result, or 0, is returned.
                    array[1].Value = Invoice_VOArr[0].m_strINVOICENO_VCHR;
                    array[2].Value = objPayment.PayType;
                    array[3].Value = OPCharge_VO.OperEmp;
                    array[4].Value = objPayment.PaySum;
                    // unsum_mny takes the charge-level arrearage sum, so every payment row of one
                    // call carries the same value.
                    array[5].Value = OPCharge_VO.ArrearageSum;
                    array[6].Value = p_strHjalririaID;
                    array[7].Value = objPayment.RefuSum;
                    lngRes = service.lngExecuteParameterSQL(strSQL, out lngAffect, array);
                }
                lngRet = lngRes;
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception);
                lngRet = lngRes;
            }
            finally
            {
                if (service != null)
                {
                    service.Dispose();
                    service = null;
                }
            }
            return lngRet;
        }
    }
}
