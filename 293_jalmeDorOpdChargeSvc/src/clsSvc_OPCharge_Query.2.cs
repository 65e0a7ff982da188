/*
 * Decides whether an outpatient recipe may be priced in view of the patient's skin-test allergy
 * records, and reads charge and invoice data for an invoice number. Each method opens its own
 * clsHRPTableService, fills positional ? parameters strictly in the order the placeholders appear
 * in the SQL, and disposes the service in finally at the latest. The allergy check finds the
 * patient from the recipe and collects the drug classes to check into a dictionary.
 * clsSvc_PatAllergicMed_Qeury fetches an invalid date and then rewrites each class's code, which
 * the check judges. The charge-info method runs a header query first and uses the charge number of
 * its first row for the detail, order, invoice and payment queries. Exceptions are logged with
 * clsLogText and not rethrown: the check then answers true and the query methods return the last
 * result code they had assigned.
 */
using System;
using System.Data;
using jalmeDor;
using System.Runtime;
using System.EnterpriseServices;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Svc
{
	public partial class clsSvc_OPCharge_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
	{
        /// <summary>
        /// 判定出诊药品是否被允许划价
        /// </summary>
        [AutoComplete]
        public bool m_blnHypeTestChargeEnabled(string p_strOutPatientId,string p_strHjalririaID)
        {
            // Starts as true: the method answers false only when one of the two checks below finds
            // a skin-test drug class without an acceptable allergy record, so an unknown recipe or
            // a recipe with no matching drugs lets pricing go ahead.
            bool blnResult = true;

            #region 获得病人id
            // Stays empty when no recipe row matches, and the test further down then skips both
            // allergy checks.
            string strPatientId = string.Empty;
            // Declared outside try so finally can dispose it if a query throws; the normal path
            // disposes and nulls it itself, so finally does not dispose it a second time.
            clsHRPTableService objHRPServ = null;
            IDataParameter[] objParams = null;
            string strSql = string.Empty;
            System.Data.DataTable objDataTable = null;
            try
            {
                objHRPServ = new clsHRPTableService();

                // Resolves the patient from the recipe id within the given hjalriria id; only the
                // first row is used.
                strSql = @"select t.patientid_chr from t_opr_outpatientrecipe t where t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ?";
                // Every query here follows one pattern: size the parameter array to the
                // placeholder count, bind in placeholder order, run, then treat a null or empty
                // table as no rows.
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strOutPatientId;
                objParams[1].Value = p_strHjalririaID;
                objDataTable = null;
                objHRPServ.lngGetDataTableWithParameters(strSql, out objDataTable, objParams);
                if ((objDataTable != null) && (objDataTable.Rows.Count > 0))
                {
                    strPatientId = objDataTable.Rows[0]["patientid_chr"].ToString().Trim();
                }
                #endregion

                // Without a patient id no allergy history can be looked up, so blnResult stays
                // true.
                if (strPatientId != string.Empty)
                {
                    #region 验证"皮试"药是否过敏
                    // First check: standard drug classes of items on this recipe's temporary
                    // detail rows whose usage is named '皮试', leaving out deleted charge items and
                    // medicines; the five placeholders are the recipe id, then one hjalriria id
                    // for each of t, a, b and c.
                    strSql = @"select b.medicinestdid_chr
                                  from t_tmp_outpatientpwmrecipede t,
                                       t_bse_chargeitem            a,
                                       t_bse_medicine              b,
                                       t_bse_usagetype             c
                                 where  a.deleted_int=0 and  b.deleted_int=0 and t.itemid_chr = a.itemid_chr
                                   and a.itemsrcid_vchr = b.medicineid_chr
                                   and t.usageid_chr = c.usageid_chr
                                   and c.usagename_vchr = '皮试'
                                   and t.outpatrecipeid_chr = ?
                                   and t.hjalririaid_chr = ?
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and c.hjalririaid_chr = ?";

                    objHRPServ.CreateDatabaseParameter(5, out objParams);
                    objParams[0].Value = p_strOutPatientId;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = p_strHjalririaID;
                    objDataTable = null;
                    objHRPServ.lngGetDataTableWithParameters(strSql, out objDataTable, objParams);
                    // When the current recipe carries skin-test drugs, every class among them must
                    // have some allergy record; otherwise the else branch looks back over the
                    // patient's earlier recipes instead.
                    if ((objDataTable != null) && (objDataTable.Rows.Count > 0))
                    {
                        clsSvc_PatAllergicMed_Qeury objSvc_PatAllergicMed_Qeury = new clsSvc_PatAllergicMed_Qeury();
                        // Keys are drug class ids, deduplicated because several items can share a
                        // class; each starts at 0 (no record) and m_lngIsPatAllergic rewrites the
                        // values through ref. Example: rows A, A, B give {A:0, B:0}.
                        System.Collections.Generic.Dictionary<string, Int32> dictResult = new System.Collections.Generic.Dictionary<string, int>();
                        foreach (System.Data.DataRow objRow in objDataTable.Rows)
                        {
                            //需要检验的药品大类
                            if (!dictResult.ContainsKey(objRow["medicinestdid_chr"].ToString().Trim()))
                                dictResult.Add(objRow["medicinestdid_chr"].ToString().Trim(), 0);//默认无记录
                        }
                        //获得需要检查的药品集合
                        System.DateTime dtInvalidDate = DateTime.MinValue;
                        // The date from m_lngGetInvalidDate goes straight into m_lngIsPatAllergic,
                        // so these two calls must stay in this order.
                        objSvc_PatAllergicMed_Qeury.m_lngGetInvalidDate(out dtInvalidDate);
                        objSvc_PatAllergicMed_Qeury.m_lngIsPatAllergic(strPatientId, p_strHjalririaID, ref dictResult, dtInvalidDate);
                        // Released as soon as the dictionary is filled, before its values are
                        // scanned.
                        objSvc_PatAllergicMed_Qeury.Dispose();
                        objSvc_PatAllergicMed_Qeury = null;
                        #region 执行核检获得皮试药过敏结果
                        // Only a value of 0 (no record) blocks in this branch; -1 or -99 from the
                        // codes listed further down still allow pricing, unlike in the else
                        // branch. Example: {A:1, B:0} gives false, while {A:1, B:-1} keeps true.
                        foreach (int item in dictResult.Values)
                        {
                            if (item == 0)
                            {
                                blnResult = false;
                                // One class without a record is enough, so the scan stops at the
                                // first.
                                break;
                            }
                        }
                        #endregion
                    }
                    #endregion
                    else
                    {
                        #region 验证"非皮试"药是否过敏
                        // Created before the history query because m_lngGetCheckDate supplies that
                        // query's date window; it is disposed after the branch whether or not the
                        // query returns rows.
                        clsSvc_PatAllergicMed_Qeury objSvc_PatAllergicMed_Qeury = new clsSvc_PatAllergicMed_Qeury();
                        System.DateTime dtStartTime = System.DateTime.MinValue;
                        System.DateTime dtEndTime = System.DateTime.MinValue;
                        // Supplies the look-back window over the patient's earlier recipes.
                        objSvc_PatAllergicMed_Qeury.m_lngGetCheckDate(out dtStartTime, out dtEndTime);
                        // If either bound comes back unset, both fall back to now, so the window
                        // shrinks to today alone.
                        if (dtStartTime == System.DateTime.MinValue || dtEndTime == System.DateTime.MinValue)
                        {
                            dtStartTime = System.DateTime.Now;
                            dtEndTime = System.DateTime.Now;
                        }

                        // Second check: classes of skin-test drugs on any of the patient's recipes
                        // recorded in the window, joining the recipe header t to its temporary
                        // detail rows a and leaving out deleted items and medicines.
                        strSql = @"select c.medicinestdid_chr
                                  from t_opr_outpatientrecipe      t,
                                       t_tmp_outpatientpwmrecipede a,
                                       t_bse_chargeitem            b,
                                       t_bse_medicine              c,
                                       t_bse_usagetype             d
                                 where t.outpatrecipeid_chr = a.outpatrecipeid_chr
                                   and  b.deleted_int=0 and  c.deleted_int=0 and a.itemid_chr = b.itemid_chr
                                   and b.itemsrcid_vchr = c.medicineid_chr
                                   and a.usageid_chr = d.usageid_chr
                                   and d.usagename_vchr = '皮试'
                                   and t.patientid_chr = ?
                                   and t.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                   and t.hjalririaid_chr = ?
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and c.hjalririaid_chr = ?
                                   and d.hjalririaid_chr = ?";
                        // Parameter order: patient id, start, end, then the hjalriria id for each
                        // of the five tables in the order they appear in the SQL.
                        objHRPServ.CreateDatabaseParameter(8, out objParams);
                        objParams[0].Value = strPatientId;
                        // The start keeps only its date with the time 00:00:00 and the end its
                        // date with 23:59:59, matching the to_date mask, so the window covers
                        // whole days; a start and end on the same day match every recipe recorded
                        // that day.
                        objParams[1].Value = dtStartTime.ToString("yyyy-MM-dd 00:00:00");
                        objParams[2].Value = dtEndTime.ToString("yyyy-MM-dd 23:59:59");
                        objParams[3].Value = p_strHjalririaID;
                        objParams[4].Value = p_strHjalririaID;
                        objParams[5].Value = p_strHjalririaID;
                        objParams[6].Value = p_strHjalririaID;
                        objParams[7].Value = p_strHjalririaID;
                        objDataTable = null;
                        objHRPServ.lngGetDataTableWithParameters(strSql, out objDataTable, objParams);
                        if ((objDataTable != null) && (objDataTable.Rows.Count > 0))
                        {
                            // Holds the classes for which the current recipe still has to be
                            // checked.
                            System.Collections.Generic.List<string> lisMedStdID2check = new System.Collections.Generic.List<string>();
                            // Same deduplicated, 0-initialised dictionary as in the first branch.
                            System.Collections.Generic.Dictionary<string, Int32> dictResult = new System.Collections.Generic.Dictionary<string, int>();
                            foreach (System.Data.DataRow objRow in objDataTable.Rows)
                            {
                                //需要检验的药品大类
                                if (!dictResult.ContainsKey(objRow["medicinestdid_chr"].ToString().Trim()))
                                    dictResult.Add(objRow["medicinestdid_chr"].ToString().Trim(), 0);//默认无记录
                            }
                            //获得需要检查的药品集合
                            System.DateTime dtInvalidDate = DateTime.MinValue;
                            objSvc_PatAllergicMed_Qeury.m_lngGetInvalidDate(out dtInvalidDate);
                            // After this call each class maps to one of the codes listed below;
                            // only classes found in the patient's recent skin-test history are
                            // asked about.
                            objSvc_PatAllergicMed_Qeury.m_lngIsPatAllergic(strPatientId, p_strHjalririaID,
                                                                           ref dictResult, dtInvalidDate);
                            #region 执行核检
                            //dictResult: 1 记录相符；-1 记录不一致；0 无记录； -99 指定查询时间段内没有使用存在于dictResult内MEDICINESTDID_CHR的药品
                            foreach (string p_strMedicinestdid_chr in dictResult.Keys)
                            {
                                int p_intResult = dictResult[p_strMedicinestdid_chr];
                                // Both -1 (record inconsistent) and 0 (no record) need checking
                                // here, while 1 and -99 are passed over. Example: {A:1, B:-1, C:0}
                                // gives the list [B, C].
                                if ((p_intResult == -1) || (p_intResult == 0))
                                {
                                    lisMedStdID2check.Add(p_strMedicinestdid_chr);//需要检查的药品ID
                                }
                            }
                            // An empty list means every recent skin-test class either has a
                            // matching record or was not used in the window, so no further query
                            // runs and the result stays true.
                            if (lisMedStdID2check.Count > 0)
                            {
                                System.Text.StringBuilder strb = new System.Text.StringBuilder(128);
                                // The leading '' literal starts the IN list and each class adds
                                // ",?"; two classes give "'',?,?", so the query reads in ('',?,?)
                                // with two class placeholders.
                                strb.Append("''");
                                foreach (string p_strMedicinestdid_chr in lisMedStdID2check)
                                {
                                    strb.Append(",?");
                                }
                                // Looks for any temporary detail row on this recipe whose charge
                                // item belongs to one of the listed classes; a single match is
                                // enough.
                                strSql = @"select 1
                                          from t_tmp_outpatientpwmrecipede t
                                         where exists (select 1
                                                  from t_bse_chargeitem t1, t_bse_medicine t2
                                                 where t1.deleted_int=0 and  t2.deleted_int=0 and  t1.itemid_chr = t.itemid_chr
                                                   and t1.itemsrcid_vchr = t2.medicineid_chr
                                                   and t2.medicinestdid_chr in ({0})
                                                   and t1.hjalririaid_chr = ?
                                                   and t2.hjalririaid_chr = ?)
                                           and t.outpatrecipeid_chr = ?
                                           and t.hjalririaid_chr = ?";
                                // Only the placeholder list is spliced in, so the class ids
                                // themselves are still bound as parameters.
                                strSql = string.Format(strSql, strb.ToString().Trim());
                                int intMedCount = lisMedStdID2check.Count;
                                // Four fixed placeholders follow the class ids: the two hjalriria
                                // ids of the subquery, then the recipe id and its hjalriria id.
                                // Two classes need 6 parameters, at indexes 0 to 5.
                                objHRPServ.CreateDatabaseParameter(intMedCount + 4, out objParams);
                                // The positional order must follow the ? marks: all class ids
                                // first, then the two hjalriria ids of the subquery, then the
                                // recipe id, then its hjalriria id.
                                for (int intIndex = 0; intIndex < intMedCount; intIndex++)
                                {
                                    objParams[intIndex].Value = lisMedStdID2check[intIndex];
                                }
                                objParams[intMedCount].Value = p_strHjalririaID;
                                objParams[intMedCount + 1].Value = p_strHjalririaID;
                                objParams[intMedCount + 2].Value = p_strOutPatientId;
                                objParams[intMedCount + 3].Value = p_strHjalririaID;
                                objDataTable = null;
                                objHRPServ.lngGetDataTableWithParameters(strSql, out objDataTable, objParams);
                                if ((objDataTable != null) && (objDataTable.Rows.Count > 0))
                                {
                                    // The current recipe contains a drug of a class whose allergy
                                    // record is missing or inconsistent, so pricing is refused.
                                    blnResult = false;
                                }
                            }
                            #endregion
                        }
                        // Disposed here whether or not the history query returned rows.
                        objSvc_PatAllergicMed_Qeury.Dispose();
                        objSvc_PatAllergicMed_Qeury = null;
                        #endregion
                    }
                }
                // Disposed and nulled on the normal path so finally skips it.
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // Covers failures from any query or from the allergy service calls; after logging,
                // whatever the checks had found so far is discarded.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                //默认可以进行收费
                blnResult = true;
            }
            finally
            {
                // Non-null here only when an exception interrupted the try before its own Dispose.
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }

            // true allows pricing; false means a skin-test class lacks an acceptable allergy
            // record.
            return blnResult;
        }

        /// <summary>
        /// 根据发票号查询是否已经收费
        /// </summary>
        /// <param name="p_strInvoiceno">发票号</param>
        [AutoComplete]
        public long m_lngFindChargenoBYInvoiceno(string p_strInvoiceno, int flag, string p_strHjalririaID, ref System.Data.DataTable dtResult)
        {
            // Stays 0 if the query throws, because the assignment from the service call never
            // happens; otherwise it is the service's own result code.
            long lngRes = 0;
            string charge_flag = string.Empty;
            // flag 2 also accepts charges of type 4; the 4 is a literal, so both variants keep
            // exactly one type placeholder and the parameter count stays 6.
            if (flag == 2)
            {
                // The leading line break and spaces only keep the spliced condition on its own
                // line of SQL.
                charge_flag = "\r\n                                 and (c.type_int = ? or c.type_int = 4)";
            }
            else
            {
                charge_flag = "\r\n                                 and c.type_int = ?";
            }
            // Joins charge c to its invoice link e and to the recipe invoice f through the invoice
            // number, returning the charge number with the split, sequence, type and status
            // columns.
            string strSql = @"select c.chargeno_chr, f.split_int, f.seqid_chr, c.type_int, f.status_int
                                from t_opr_charge c, t_opr_chargedefinv e, t_opr_outpatientrecipeinv f
                               where c.chargeno_chr = e.chargeno_chr
                                 and f.invoiceno_vchr = e.invoiceno_vchr" + charge_flag + @"
                                 and f.status_int = ?
                                 and f.invoiceno_vchr = ?
                                 and c.hjalririaid_chr = ?
                                 and e.hjalririaid_chr = ?
                                 and f.hjalririaid_chr = ?";
            // Created outside try so finally can always dispose it.
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(6, out objParams);
                // Indexes 0 and 1 both receive flag, so the charge type test and f.status_int = ?
                // compare against the same value; flag 2 looks for charges of type 2 or 4 whose
                // recipe invoice has status 2.
                objParams[0].Value = flag;
                objParams[1].Value = flag;
                // Then the invoice number and one hjalriria id each for c, e and f, following the
                // placeholder order.
                objParams[2].Value = p_strInvoiceno;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                // dtResult is passed by ref but filled through out, so the caller's table is
                // replaced by the one the service returns.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtResult, objParams);
            }
            catch (System.Exception objEx)
            {
                // Only the message is logged, and the caller gets the 0 result.
                string strMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(strMsg);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 用发票号查询 收费信息 包括缴费单的信息为了电子发票
        /// </summary>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="InvoNo">发票号</param>
        /// <param name="objInvoice_VO">发票</param>
        /// <param name="dtMain">Main</param>
        /// <param name="dtMedDet">Med</param>
        /// <param name="dtOrder">Order</param>
        /// <param name="dtPayment">付费方式</param>
        [AutoComplete]
        public long m_lngGetChargeInfoByInvoNo(string p_strHjalririaId, string InvoNo, out clsInvoice_VO objInvoice_VO, out System.Data.DataTable dtMain, out System.Data.DataTable dtMedDet, out System.Data.DataTable dtOrder, out System.Data.DataTable dtPayment)
        {
            // Holds the result of the most recent query; the method returns whatever the last
            // executed query reported.
            long lngRes = 0;
            string strSQL = "";
            // All outputs are created up front, so the caller receives empty, non-null objects for
            // every table whose query is never reached.
            objInvoice_VO = new clsInvoice_VO();
            dtMain = new System.Data.DataTable();
            dtMedDet = new System.Data.DataTable();
            dtOrder = new System.Data.DataTable();
            dtPayment = new System.Data.DataTable();

            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                #region 第一个DATATABLE  个人及缴费单信息
                // Header query: charge rows with status 1 joined with patient, patient card
                // (status 1 or 3) and pay type as inner joins, so a missing one drops the charge.
                // Doctor and department are left joins, so a charge without them still returns.
                strSQL = @"select distinct a.chargeno_chr,
                                        a.totalsum_mny,
                                        a.sbsum_mny,
                                        a.operdate_dat,
                                        a.type_int,
                                        a.operemp_chr,
                                        a.recflag_int,
                                        a.patientid_chr,
                                        a.paytypeid_chr,
                                        a.flag_int,
                                        d.lastname_vchr,
                                        d.birth_dat,
                                        d.sex_chr,
                                        d.govcard_chr,
                                        d.idcard_chr,
                                        e.patientcardid_chr,
                                        f.paytypename_vchr,
                                        c.split_int,
                                        c.medsendwininfo_vchr,
                                        g.empno_chr           as doctorno,
                                        g.lastname_vchr       as doctorname,
                                        h.code_vchr           as deptno,
                                        h.deptname_vchr       as deptname,
                                        c.outpatrecipeid_chr
                          from t_opr_charge a
                          left join t_bse_employee g
                            on a.doctorid_chr = g.empid_chr
                           and g.hjalririaid_chr = ?
                          left join t_bse_deptdesc h
                            on a.deptid_chr = h.deptid_chr
                           and h.hjalririaid_chr = ?, t_opr_chargedefinv b,
                         t_opr_outpatientrecipeinv c, t_bse_patient d, t_bse_patientcard e,
                         t_bse_patientpaytype f
                         where a.chargeno_chr = b.chargeno_chr
                           and b.invoiceno_vchr = c.invoiceno_vchr
                           and a.patientid_chr = d.patientid_chr
                           and d.patientid_chr = e.patientid_chr
                           and a.paytypeid_chr = f.paytypeid_chr
                           and a.status_int = 1
                           and (e.status_int = 1 or e.status_int = 3)
                           and c.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?
                           and d.hjalririaid_chr = ?
                           and e.hjalririaid_chr = ?
                           and f.hjalririaid_chr = ?
                           and a.hjalririaid_chr = ?
                           and c.invoiceno_vchr = ?
";
                // Nine parameters: two hjalriria ids for the left-join ON clauses, six for the
                // WHERE tables c, b, d, e, f and a, then the invoice number last.
                objHRPServ.CreateDatabaseParameter(9, out objParams);
                objParams[0].Value = p_strHjalririaId;
                objParams[1].Value = p_strHjalririaId;
                objParams[2].Value = p_strHjalririaId;
                objParams[3].Value = p_strHjalririaId;
                objParams[4].Value = p_strHjalririaId;
                objParams[5].Value = p_strHjalririaId;
                objParams[6].Value = p_strHjalririaId;
                objParams[7].Value = p_strHjalririaId;
                objParams[8].Value = InvoNo;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtMain, objParams);
                #endregion

                // The later queries need a charge number, so they run only when the header query
                // returned a positive result and at least one row; otherwise the other tables stay
                // empty and lngRes keeps the header result.
                if (lngRes > 0 && dtMain.Rows.Count > 0)
                {
                    #region 1st 明细表

                    // Only the first row's charge number drives the remaining detail, order and
                    // payment queries.
                    string chargeno = dtMain.Rows[0]["chargeno_chr"].ToString();

                    // Medicine detail in two halves joined by UNION ALL. Items with a
                    // returned-medicine entry (return header status 1) take price, original and
                    // returned amounts from that entry, with medflag 1. Items with no return entry
                    // for the same recipe, item and bill row take price and quantity from the
                    // recipe line, with returned amount 0 and medflag 0. Both halves keep five
                    // recipe type codes and invoice types whose class has flag_int 2.
                    strSQL = @"select b.outpatrecipeid_chr,
                                   r.itemid_chr,
                                   r.itemname_vchr,
                                   d.itemcode_vchr,
                                   d.itemspec_vchr,
                                   c.unitid_chr,
                                   r.price_dec,
                                   r.orgamout_dec,
                                   r.retamout_dec,
                                   1 as medflag,
                                   c.discount_dec,
                                   c.recipetype_int,
                                   c.execdeptid_chr,
                                   c.billrowno_int, 
                                   c.unittype_int,
                                   c.unitscale_dec,
                                   c.ispatientmed_int,
                                   d.itemopcalctype_chr,
                                   d.itemopinvtype_chr,
                                   t.typename_vchr as invname
                              from t_opr_charge a,
                                   t_opr_reciperelation b,
                                   t_opr_oprecipeitemde c,
                                   t_bse_chargeitem d,
                                   (select distinct t1.outpatrecipeid_chr,
                                           t2.itemid_chr,
                                           t2.itemname_vchr,
                                           t2.price_dec,
                                           t2.billrowno_int,
                                           t2.orgamout_dec,
                                           t2.retamout_dec
                                      from t_opr_returnmed t1, t_opr_returnmed_entry t2
                                     where t1.outpatrecipeid_chr = t2.outpatrecipeid_chr
                                       and t1.status_int = 1
                                       and t1.hjalririaid_chr = ?
                                       and t2.hjalririaid_chr = ?) r,
                                   (select typeid_chr, typename_vchr
                                      from t_bse_chargeitemextype
                                     where flag_int = 2
                                     and HJALRIRIAID_CHR = ?) t
                             where d.deleted_int=0 and  a.chargeno_chr = b.chargeno_chr
                               and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                               and b.outpatrecipeid_chr = r.outpatrecipeid_chr
                               and c.billrowno_int = r.billrowno_int
                               and (c.recipetype_int = '0001' or c.recipetype_int = '0002' or
                                   c.recipetype_int = '0006'    or c.recipetype_int = '0007' or c.recipetype_int = '0008' )
                               and r.itemid_chr = c.itemid_chr
                               and r.itemid_chr = d.itemid_chr
                               and d.itemopinvtype_chr = t.typeid_chr
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and d.hjalririaid_chr = ?
                               and a.chargeno_chr = ?
                            union all
                            select b.outpatrecipeid_chr,
                                   c.itemid_chr,
                                   d.itemname_vchr,
                                   d.itemcode_vchr,
                                   d.itemspec_vchr,
                                   c.unitid_chr,
                                   c.price_mny as price_dec,
                                   c.qty_dec as orgamout_dec,
                                   0 as retamout_dec,
                                   0 as medflag,
                                   c.discount_dec,
                                   c.recipetype_int,
                                   c.execdeptid_chr,
                                   c.billrowno_int, 
                                   c.unittype_int,
                                   c.unitscale_dec,
                                   c.ispatientmed_int,
                                   d.itemopcalctype_chr,
                                   d.itemopinvtype_chr,
                                   t.typename_vchr as invname
                              from t_opr_charge a,
                                   t_opr_reciperelation b,
                                   t_opr_oprecipeitemde c,
                                   t_bse_chargeitem d,
                                   (select typeid_chr, typename_vchr
                                      from t_bse_chargeitemextype
                                     where flag_int = 2
                                     and HJALRIRIAID_CHR = ?) t
                             where  d.deleted_int=0 and a.chargeno_chr = b.chargeno_chr
                               and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                               and c.itemid_chr = d.itemid_chr
                               and d.itemopinvtype_chr = t.typeid_chr 
                               and (c.recipetype_int = '0001' or c.recipetype_int = '0002' or c.recipetype_int = '0006'   or c.recipetype_int = '0007' or c.recipetype_int = '0008') 
                               and a.chargeno_chr = ?
                               and not exists (select 1
                                      from t_opr_returnmed_entry r
                                     where b.outpatrecipeid_chr = r.outpatrecipeid_chr
                                       and c.itemid_chr = r.itemid_chr
                                       and c.billrowno_int = r.billrowno_int
                                       and r.hjalririaid_chr = ?)
                                       and a.hjalririaid_chr = ?
                                       and b.hjalririaid_chr = ?
                                       and c.hjalririaid_chr = ?
                                       and d.hjalririaid_chr = ?";
                    // Fifteen parameters in placeholder order: subquery r's two ids, subquery t's
                    // id, the a, b, c and d ids and the charge number (0 to 7); then t's id, the
                    // charge number, the NOT EXISTS id and a, b, c, d (8 to 14).
                    objHRPServ.CreateDatabaseParameter(15, out objParams);
                    objParams[0].Value = p_strHjalririaId;
                    objParams[1].Value = p_strHjalririaId;
                    objParams[2].Value = p_strHjalririaId;
                    objParams[3].Value = p_strHjalririaId;
                    objParams[4].Value = p_strHjalririaId;
                    objParams[5].Value = p_strHjalririaId;
                    objParams[6].Value = p_strHjalririaId;
                    objParams[7].Value = chargeno;
                    objParams[8].Value = p_strHjalririaId;
                    objParams[9].Value = chargeno;
                    objParams[10].Value = p_strHjalririaId;
                    objParams[11].Value = p_strHjalririaId;
                    objParams[12].Value = p_strHjalririaId;
                    objParams[13].Value = p_strHjalririaId;
                    objParams[14].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtMedDet, objParams);

                    #endregion

                    #region 第二个datatable 项目明细  游离

                    // Order items of the recipes linked to this charge, with optional sample type,
                    // check part and execution department names from left joins. Rows are sorted
                    // by bill row number through the sortno alias, and retamout_dec is the
                    // constant '0' on every row.
                    strSQL = @"select a.orderid_int,
                                   a.outpatrecipeid_chr,
                                   a.tableindex_int,
                                   t1.chargeno_chr,
                                   a.orderque_int,
                                   a.orderdicid_chr,
                                   a.orderdicname_vchr,
                                   a.spec_vchr,
                                   a.qty_dec,
                                   a.attachid_vchr,
                                   a.sampleid_vchr,
                                   a.checkpartid_vchr,
                                   a.pricemny_dec,
                                   a.totalmny_dec,
                                   a.attachorderid_vchr,
                                   a.attachorderbasenum_dec,
                                   b.status_int,
                                   d.sample_type_desc_vchr,
                                   f.partname,
                                   b.usercode_chr,
                                   b.engname_vchr,
                                   a.usageid_chr,
                                   a.quickflag_int,
                                   b.lisapplyunitid_chr,
                                   b.applytypeid_chr,
                                   a.sbbasemny_dec,
                                   a.execdeptid_chr,
                                   a.billrowno_int,
                                   a.execdeptname_vchr,
                                   a.billrowno_int          as sortno,
                                   b.opexecdept_chr         as opexecdeptid,
                                   dept.deptname_vchr       as opexecdeptname,
                                   a.billrowno_int,
                                   '0'  retamout_dec
                              from t_opr_outpatient_orderdic a
                              left join t_aid_lis_sampletype d
                                on a.sampleid_vchr = d.sample_type_id_chr
                               and d.hjalririaid_chr = ?
                              left join ar_apply_partlist f
                                on a.checkpartid_vchr = f.partid
                               and f.hjalririaid_chr = ?, t_bse_bih_orderdic b
                              left join t_bse_deptdesc dept
                                on b.opexecdept_chr = dept.deptid_chr
                               and dept.hjalririaid_chr = ?, t_opr_charge t1,
                             t_opr_reciperelation t2
                             where a.orderdicid_chr = b.orderdicid_chr
                               and t1.chargeno_chr = t2.chargeno_chr
                               and t2.outpatrecipeid_chr = a.outpatrecipeid_chr
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and t1.hjalririaid_chr = ?
                               and t2.hjalririaid_chr = ?
                               and t1.chargeno_chr = ?
                             order by sortno";

                    // The first three hjalriria ids belong to the left-join ON clauses for sample
                    // type, part list and department, in that order, ahead of the WHERE
                    // placeholders.
                    objHRPServ.CreateDatabaseParameter(8, out objParams);
                    objParams[0].Value = p_strHjalririaId;
                    objParams[1].Value = p_strHjalririaId;
                    objParams[2].Value = p_strHjalririaId;
                    objParams[3].Value = p_strHjalririaId;
                    objParams[4].Value = p_strHjalririaId;
                    objParams[5].Value = p_strHjalririaId;
                    objParams[6].Value = p_strHjalririaId;
                    objParams[7].Value = chargeno;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtOrder, objParams);

                    #endregion


                    #region 第三个datatabale 10月更改 主要为了电子发票



                    // Reads the recipe invoice row for the invoice number; only some of its
                    // columns are copied into objInvoice_VO.
                    strSQL = @"select invoiceno_vchr,
                                   outpatrecipeid_chr,
                                   invdate_dat,
                                   acctsum_mny,
                                   sbsum_mny,
                                   opremp_chr,
                                   recordemp_chr,
                                   recorddate_dat,
                                   status_int,
                                   seqid_chr,
                                   balanceemp_chr,
                                   balance_dat,
                                   balanceflag_int,
                                   totalsum_mny,
                                   paytype_int,
                                   patientid_chr,
                                   patientname_chr,
                                   deptid_chr,
                                   deptname_chr,
                                   doctorid_chr,
                                   doctorname_chr,
                                   confirmemp_chr,
                                   paytypeid_chr,
                                   internalflag_int,
                                   baseseqid_chr,
                                   groupid_chr,
                                   confirmdeptid_chr,
                                   split_int,
                                   regno_chr,
                                   medsendwininfo_vchr
                              from t_opr_outpatientrecipeinv
                             where hjalririaid_chr = ? 
                               and invoiceno_vchr = ?";
                    objHRPServ.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = p_strHjalririaId;
                    objParams[1].Value = InvoNo;
                    // This new table is replaced by the one the service returns through out.
                    System.Data.DataTable objDataTable = new System.Data.DataTable();
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out objDataTable, objParams);

                    // Only the first invoice row fills objInvoice_VO; with no row the value object
                    // keeps its defaults.
                    if (objDataTable.Rows.Count > 0)
                    {
                        // paytype_int goes through ToString and int.Parse, so a null or
                        // non-numeric value throws. The catch then logs it, dtPayment stays empty,
                        // and lngRes keeps the invoice query's result.
                        objInvoice_VO.m_intPAYTYPE_INT = int.Parse(objDataTable.Rows[0]["paytype_int"].ToString());
                        objInvoice_VO.m_strPATIENTID_CHR = objDataTable.Rows[0]["patientid_chr"].ToString();
                        objInvoice_VO.m_strPATIENTNAME_CHR = objDataTable.Rows[0]["patientname_chr"].ToString();
                        objInvoice_VO.m_strDEPTID_CHR = objDataTable.Rows[0]["deptid_chr"].ToString();
                        objInvoice_VO.m_strDEPTNAME_CHR = objDataTable.Rows[0]["deptname_chr"].ToString();
                        objInvoice_VO.m_strDOCTORID_CHR = objDataTable.Rows[0]["doctorid_chr"].ToString();
                        objInvoice_VO.m_strDOCTORNAME_CHR = objDataTable.Rows[0]["doctorname_chr"].ToString();
                        objInvoice_VO.m_strCONFIRMEMP_CHR = objDataTable.Rows[0]["confirmemp_chr"].ToString();
                        objInvoice_VO.m_strCONFIRMDEPT_CHR = objDataTable.Rows[0]["confirmdeptid_chr"].ToString();
                        objInvoice_VO.m_strPAYTYPEID_CHR = objDataTable.Rows[0]["paytypeid_chr"].ToString();
                    }
                    #endregion

                    #region 第四个datatable 付费方式 电子发票

                    // Payment lines recorded under the charge number, sorted by paytype_int, with
                    // paid and refunded sums.
                    strSQL = @"select t.chargeno_vchr,
                                   t.paytype_int,
                                   t.paycardtype_int,
                                   t.paycardno_vchr,
                                   t.paysum_mny,
                                   t.refusum_mny
                              from t_opr_payment t
                             where t.chargeno_vchr = ?
                               and t.hjalririaid_chr = ?
                             order by t.paytype_int";

                    // Here the charge number comes first because its placeholder precedes the
                    // hjalriria id.
                    objHRPServ.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = chargeno;
                    objParams[1].Value = p_strHjalririaId;
                    // On success this final result code is what the method returns.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtPayment, objParams);
                    #endregion

                }
            }
            catch (System.Exception objEx)
            {
                // Any failure is logged; tables already filled are kept and the rest remain empty.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Disposed whether or not a query failed.
                objHRPServ.Dispose();
                objHRPServ = null;
            }

            return lngRes;
        }
    }
}
