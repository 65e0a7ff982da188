/*
 * Refunds an outpatient charge in full inside one COM+ transaction. It finds the charge record
 * behind an invoice and checks that each prescription in the return map is in an accepted
 * dispensing state. It then returns the ticket, once per invoice when the charge is split or once
 * for the whole charge. Next it marks the linked lab requests, study records and the charge row as
 * refunded, and on a full return it adds drug stock back per batch. One clsHRPTableService
 * instance runs every statement, with its parameter array rebuilt before each one, and each
 * failing check calls SetAbort so the whole refund rolls back together.
 */
using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Med.ValueObject;
using jalmeDor.Opd.Pharmacy.Utility;


namespace jalmeDor.Opd.Charge.Svc
{
    [ObjectPooling(true), Transaction(TransactionOption.Required)]
    public partial class clsSvc_OPCharge_Update : clsMiddleTierBase
    {
        /// <summary>
        /// Fully refunds invoice OrgInvoNo inside the COM+ transaction. AutoComplete commits on a
        /// normal return unless SetAbort was called. Return codes are -100 when a prescription
        /// fails the dispensing check, -2 when stock restore fails, and a negative ticket-return
        /// result as it is. Otherwise the status of the last data call is returned. Any exception
        /// aborts the transaction and yields 0.
        /// </summary>
        [AutoComplete]
        public long m_lngAllReturnInvoice( string OrgInvoNo, string OperID, string ReturnType,
                                                        Hashtable ReturnPayModeArr,
                                                        bool PartReturnFlag,
                                                        ArrayList RecipeItemArr,
                                                        bool p_blnReturnMedFlag,
                                                        jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria,
                                                        string p_strHjalririaID )
        {
            // lngRes is overwritten by each step in turn, so the value returned at the end is the
            // status of whichever call ran last.
            long lngRes = 0;
            try
            {
                //根据发票来获取计价单号
                DataTable tblChargeno = new DataTable();
                clsSvc_OPCharge_Query objQuery = new clsSvc_OPCharge_Query();
                // tblChargeno receives the charge rows for the invoice; a result of zero or less
                // skips every later step, and that value is returned with nothing written.
                lngRes = objQuery.m_lngFindChargenoBYInvoiceno( OrgInvoNo, 1, p_strHjalririaID, ref tblChargeno );

                if ( lngRes > 0 )
                {
                    clsHRPTableService objHRPService = new clsHRPTableService();
                    IDataParameter[] objDbPara = null;
                    long lngAffect = 0;
                    string strSelSql = "";
                    string strUpSql = "";
                    // The last row supplies the charge number, split flag and seq id; with three
                    // matching rows, index 2 is used.
                    int intInvoice = tblChargeno.Rows.Count - 1;
                    string strChargeno = tblChargeno.Rows[intInvoice][ "chargeno_chr" ].ToString();
                    string strSplit = tblChargeno.Rows[intInvoice][ "split_int" ].ToString();
                    string strSeqID = tblChargeno.Rows[intInvoice][ "seqid_chr" ].ToString();
                    string strInvoiceno = "";

                    #region 检测处方是否允许退
                    // The dispensing check runs for a full return, or for a partial return that
                    // also returns medicine; a partial return without medicine skips it.
                    if ( PartReturnFlag == false || p_blnReturnMedFlag )
                    {
                        // strSelSql accepts a dispensing record whose pstatus_int equals the value
                        // given in the map, or is 0 or -1.
                        strSelSql = @"select 1 from t_opr_recipesend a,t_opr_recipesendentry b
                                    where a.sid_int=b.sid_int
                                    and b.outpatrecipeid_chr=?
                                    and (a.pstatus_int=? or a.pstatus_int = 0 or a.pstatus_int = -1)
                                    and a.hjalririaid_chr = ?
                                    and b.hjalririaid_chr = ?";
                        // strUpSql matches on returnmedtype_int instead and is used only for map
                        // entries whose value is "-1".
                        strUpSql = @"select 1 from t_opr_recipesend a,t_opr_recipesendentry b
                                    where a.sid_int=b.sid_int
                                    and b.outpatrecipeid_chr=?
                                    and a.returnmedtype_int=?
                                    and a.hjalririaid_chr = ?
                                    and b.hjalririaid_chr = ?";

                        DataTable dtValue = null;
                        // The map is read as prescription id (key) to required status (value); the
                        // same map is passed on to m_lngReturnTicket below.
                        foreach ( DictionaryEntry entry in ReturnPayModeArr )
                        {
                            objDbPara = null;
                            // Placeholder order is prescription id, status or type, then the
                            // hjalriria id twice, once for each joined table.
                            objHRPService.CreateDatabaseParameter( 4, out objDbPara );
                            objDbPara[ 0 ].Value = entry.Key.ToString();
                            objDbPara[ 1 ].Value = entry.Value.ToString();
                            objDbPara[ 2 ].Value = p_strHjalririaID;
                            objDbPara[ 3 ].Value = p_strHjalririaID;

                            if ( entry.Value.ToString().Equals( "-1" ) )
                            {
                                // For "-1" the second parameter becomes 1, so the query looks for
                                // returnmedtype_int = 1; entry {"R01", "-1"} checks that R01 has
                                // returnmedtype 1.
                                objDbPara[ 1 ].Value = 1;
                                lngRes = objHRPService.lngGetDataTableWithParameters( strUpSql, out dtValue, objDbPara );
                            }
                            else
                            {
                                lngRes = objHRPService.lngGetDataTableWithParameters( strSelSql, out dtValue, objDbPara );
                            }

                            // The first prescription with no matching row aborts and returns; only
                            // selects have run by this point, so nothing has been written yet.
                            if ( lngRes <= 0 || dtValue.Rows.Count <= 0 )
                            {
                                ContextUtil.SetAbort();
                                return -100;
                            }
                        }
                    }
                    #endregion

                    #region 退费
                    // intNo is the index passed to each ticket return, counting from 0 in the
                    // order invoices are processed.
                    int intNo = 0;
                    // A split flag of "1" means the charge spans several invoices; each invoice
                    // found for the charge number is returned separately with its own seq id.
                    if ( strSplit.Equals( "1" ) )
                    {
                        DataTable tblInvoiceno = new DataTable();
                        objQuery.m_mthFindInvoicenoBYChargeno( strChargeno, p_strHjalririaID, ref tblInvoiceno );
                        DataTable tblSub = new DataTable();
                        for ( int edao = 0; edao < tblInvoiceno.Rows.Count; edao++ )
                        {
                            objQuery.m_mthFindSeqidBYInvoiceno( tblInvoiceno.Rows[ edao ][ "invoiceno_vchr" ].ToString(), 1, p_strHjalririaID, ref tblSub );
                            // Only the first seq id row of each invoice is read, and tblSub is
                            // passed again on every iteration.
                            strSeqID = tblSub.Rows[ 0 ][ "seqid_chr" ].ToString();
                            // Each call's result replaces lngRes, so the check after this branch
                            // sees the value from the final invoice in the loop.
                            lngRes = m_lngReturnTicket( null, intNo, strChargeno, strSeqID, OperID, p_strHjalririaID, ref strInvoiceno, ReturnType, ReturnPayModeArr, p_enmHjalriria );
                            intNo += 1;
                        }
                    }
                    else
                    {
                        // An unsplit charge has one ticket return, at index 0, using the seq id
                        // taken from the invoice row above.
                        lngRes = m_lngReturnTicket( null, 0, strChargeno, strSeqID, OperID, p_strHjalririaID, ref strInvoiceno, ReturnType, ReturnPayModeArr, p_enmHjalriria );
                    }

                    // A negative ticket result is passed back unchanged after the abort, so
                    // callers can tell it apart from -100 and -2.
                    if ( lngRes < 0 )
                    {
                        ContextUtil.SetAbort();
                        return lngRes;
                    }
                    #endregion

                    #region 改变收费、处方标志
                    // Sets pat_sf_flag to 2 on lab request rows whose pat_zyh is a prescription
                    // linked to this charge, restricted to charge rows with status_int 1.
                    strUpSql = @"update lis_getyz t
                               set t.pat_sf_flag = 2
                             where t.pat_zyh in (select b.outpatrecipeid_chr
                                                   from t_opr_charge a, t_opr_reciperelation b
                                                  where a.chargeno_chr = b.chargeno_chr
                                                    and a.status_int = 1
                                                    and a.chargeno_chr = ?    
                                                    and a.hjalririaid_chr = ?
                                                    and b.hjalririaid_chr = ?)
                                                    and t.hjalririaid_chr = ?";
                    objHRPService.CreateDatabaseParameter( 4, out objDbPara );
                    objDbPara[ 0 ].Value = strChargeno;
                    objDbPara[ 1 ].Value = p_strHjalririaID;
                    objDbPara[ 2 ].Value = p_strHjalririaID;
                    objDbPara[ 3 ].Value = p_strHjalririaID;
                    // The results of these three updates are not tested; lngRes keeps the last
                    // one's status, which becomes the return value unless the stock step below
                    // replaces it.
                    lngRes = objHRPService.lngExecuteParameterSQL( strUpSql, out lngAffect, objDbPara );

                    // Resets charged and status_int to 0 on study records linked to the charge's
                    // prescriptions, but only those still in studystate 0; records in any other
                    // state are left as they are.
                    strUpSql = @" update t_patientandstudyinfo t
                               set t.charged = 0,
                                   t.status_int=0
                             where t.studystate = 0
                              and t.studypatientin in ( select b.outpatrecipeid_chr
                                                           from t_opr_charge a, t_opr_reciperelation b
                                                          where a.chargeno_chr = b.chargeno_chr
                                                            and a.status_int = 1
                                                            and a.chargeno_chr = ?
                                                            and a.hjalririaid_chr = ?
                                                            and b.hjalririaid_chr = ?)
                              and t.hjalririaid_chr = ?";
                    objHRPService.CreateDatabaseParameter( 4, out objDbPara );
                    objDbPara[ 0 ].Value = strChargeno;
                    objDbPara[ 1 ].Value = p_strHjalririaID;
                    objDbPara[ 2 ].Value = p_strHjalririaID;
                    objDbPara[ 3 ].Value = p_strHjalririaID;
                    lngRes = objHRPService.lngExecuteParameterSQL( strUpSql, out lngAffect, objDbPara );

                    // Marks the charge row itself with flag_int 2; this does not touch status_int,
                    // which the two subqueries above filter on.
                    strUpSql = @" update t_opr_charge t
                               set t.flag_int = 2
                             where t.chargeno_chr = ?
                               and t.hjalririaid_chr = ?";
                    objHRPService.CreateDatabaseParameter( 2, out objDbPara );
                    objDbPara[ 0 ].Value = strChargeno;
                    objDbPara[ 1 ].Value = p_strHjalririaID;
                    lngRes = objHRPService.lngExecuteParameterSQL( strUpSql, out lngAffect, objDbPara );

                    #region 配药临床库操作
                    // Stock is restored only on a full return; a partial return ends after the
                    // flag updates.
                    if ( PartReturnFlag == false )
                    {
                        // htbMedIDRecipeID records item ids already handled, so a second item with
                        // the same id first goes through the batch-count check below.
                        Hashtable htbMedIDRecipeID = new Hashtable();
                        for ( int edao = 0; edao < RecipeItemArr.Count; edao++ )
                        {
                            jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO objItems = RecipeItemArr[ edao ] as jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO;
                            // Only medicine items (MedFlag 1) whose OrgAmount differs from Qty and
                            // whose DealStockFlag is "0" restore stock; all other items are passed
                            // over.
                            if ( objItems.MedFlag == 1 && objItems.OrgAmount != objItems.Qty && objItems.DealStockFlag == "0" )
                            {
                                if ( htbMedIDRecipeID.ContainsKey( objItems.ItemID ) )
                                {
                                    // For a repeated item id, counts deduct rows per batch for
                                    // that prescription and item.
                                    strSelSql = @"select count(a.medseriesid_int) as nums
                                          from t_opr_recipededuct a, t_bse_chargeitem b
                                         where a.medicineid_chr = b.itemsrcid_vchr
                                           and a.outpatrecipeid_chr = ?
                                           and b.itemid_chr = ?
                                           and a.hjalririaid_chr = ?
                                           and b.hjalririaid_chr = ?
                                         group by a.medseriesid_int, a.medseriesid_int";
                                    objHRPService.CreateDatabaseParameter( 4, out objDbPara );
                                    objDbPara[ 0 ].Value = objItems.RecipeID;
                                    objDbPara[ 1 ].Value = objItems.ItemID;
                                    objDbPara[ 2 ].Value = p_strHjalririaID;
                                    objDbPara[ 3 ].Value = p_strHjalririaID;

                                    DataTable dtRec = new DataTable();
                                    objHRPService.lngGetDataTableWithParameters( strSelSql, out dtRec, objDbPara );
                                    // The repeat is skipped when there is exactly one batch group,
                                    // its count is above 1, and the first charge row's first
                                    // column is not empty; one batch with 2 deduct rows gives
                                    // count 2, so the item is skipped. Otherwise it goes on to
                                    // restore again.
                                    if ( dtRec.Rows.Count == 1 && tblChargeno.Rows[ 0 ][ 0 ].ToString() != string.Empty
                                            && int.Parse( dtRec.Rows[ 0 ][ 0 ].ToString() ) > 1 )
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    htbMedIDRecipeID.Add( objItems.ItemID, objItems.ItemID );
                                }
                                // Sums the outpatient and inpatient deducted amounts for this
                                // prescription and item, giving one row per batch id.
                                strSelSql = @"select t.medseriesid_int,
                                           sum(t.opamount_dec) as opamount_dec,
                                           sum(t.ipamount_dec) as ipamount_dec
                                      from t_opr_recipededuct t, t_bse_chargeitem a
                                     where t.medicineid_chr = a.itemsrcid_vchr
                                       and t.outpatrecipeid_chr = ?
                                       and a.itemid_chr = ?
                                       and t.hjalririaid_chr = ?
                                       and a.hjalririaid_chr = ?
                                     group by t.medseriesid_int";
                                objHRPService.CreateDatabaseParameter( 4, out objDbPara );
                                // The ids are trimmed here, while the count query above passes
                                // them untrimmed.
                                objDbPara[ 0 ].Value = objItems.RecipeID.Trim();
                                objDbPara[ 1 ].Value = objItems.ItemID.Trim();
                                objDbPara[ 2 ].Value = p_strHjalririaID;
                                objDbPara[ 3 ].Value = p_strHjalririaID;

                                DataTable tblReturnItems = null;
                                lngRes = objHRPService.lngGetDataTableWithParameters( strSelSql, out tblReturnItems, objDbPara );
                                
                                if ( tblReturnItems != null && tblReturnItems.Rows.Count > 0 )
                                {
                                    int intCount = tblReturnItems.Rows.Count;
                                    // One storage record is built per batch row, so an item
                                    // deducted from two batches yields two records in one call.
                                    clsDS_UpdateStorageInf_VO[] p_objStorageInfo = new clsDS_UpdateStorageInf_VO[ intCount ];
                                    for ( int k = 0; k < intCount; k++ )
                                    {
                                        DataRow row = tblReturnItems.Rows[ k ];
                                        p_objStorageInfo[ k ] = new clsDS_UpdateStorageInf_VO();
                                        p_objStorageInfo[ k ].m_lngSERIESID_INT = long.Parse( row[ "medseriesid_int" ].ToString().Trim() );
                                        p_objStorageInfo[ k ].m_dblIPREALGROSS_INT = Convert.ToDouble( row[ "ipamount_dec" ].ToString().Trim() );
                                        p_objStorageInfo[ k ].m_dblOPREALGROSS_INT = Convert.ToDouble( row[ "opamount_dec" ].ToString().Trim() );
                                        //配药站滚动执行时用到
                                        p_objStorageInfo[ k ].m_strRelateRecipeId = objItems.RecipeID.Trim();
                                        // Operator and department are left empty, and a fixed
                                        // source label marks these entries as coming from the
                                        // cashier's full refund.
                                        p_objStorageInfo[ k ].m_strOperatorid = "";
                                        p_objStorageInfo[ k ].m_strRelatedeptid = "";
                                        p_objStorageInfo[ k ].m_strOPSOURCEFLAG_VCHR = "恢复理论库存-收费处全退费";
                                    }

                                    try
                                    {
                                        if ( objHRPService == null )
                                        {
                                            objHRPService = new clsHRPTableService();
                                        }
                                        bool blnIsAvailableCountBeforeMedicineTake = true;
                                        // Setting "0401" equal to "2" switches to the call that
                                        // restores full stock; any other value restores only
                                        // available stock.
                                        string strPara = objHRPService.m_strGetSysSettingValue( "0401", p_strHjalririaID );
                                        if ( strPara == "2" )
                                        {//  退药则回退库存
                                            blnIsAvailableCountBeforeMedicineTake = false;
                                        }

                                        // A new storage service is created for each qualifying
                                        // item and used for a single call.
                                        jalmeDor.Med.Pharmacy.Extra.SvcProvider.clsSVC_UpdateStorage objAvailableStorage = new jalmeDor.Med.Pharmacy.Extra.SvcProvider.clsSVC_UpdateStorage();
                                        string strSerialNo = "";
                                        long lngResult = -1;
                                        // Both branches take the same batch records and hjalriria
                                        // id and treat a negative result the same way; they differ
                                        // only in which storage method is called.
                                        if ( blnIsAvailableCountBeforeMedicineTake == false )
                                        {
                                            lngResult = objAvailableStorage.m_lngAddAllStorageByMZ( p_objStorageInfo, out strSerialNo, p_strHjalririaID );  //门诊退药，本地理论库存累加
                                            if ( lngResult < 0 )
                                            {
                                                ContextUtil.SetAbort();
                                                return -2;
                                            }
                                        }
                                        else
                                        {
                                            lngResult = objAvailableStorage.m_lngAddAvailableStorageByMZ( p_objStorageInfo, out strSerialNo, p_strHjalririaID );  //门诊退药，本地理论库存累加
                                            if ( lngResult < 0 )
                                            {
                                                ContextUtil.SetAbort();
                                                return -2;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // Any exception from the setting lookup or the storage
                                        // call aborts with -2, which keeps storage failures apart
                                        // from the outer catch's 0.
                                        ContextUtil.SetAbort();
                                        return -2;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    #endregion
                }
                // Reached on normal completion, including when no charge row was found for the
                // invoice.
                objQuery.Dispose();
                objQuery = null;
            }
            catch
            {
                // Any exception not caught above lands here, including failures in the dispensing
                // check, the ticket returns or the flag updates; it aborts the transaction and
                // sets the result to 0.
                ContextUtil.SetAbort();
                lngRes = 0;
            }
            // On a successful run this is the status of the last data call, either a flag update
            // or a stock-restore select, and AutoComplete then commits.
            return lngRes;
        }
    }
}
