/*
 * Reverses inpatient drug charges in one COM+ transaction. After a privilege check it reads the
 * database clock, marks the linked attach-relation and apply records, and opens a new
 * drug-withdrawal slip whose id is stamped on the dispensing and charge rows written afterwards.
 * For each selected item with a dispensing flag of 1, it first adjusts that item's rows in
 * t_bih_opr_putmeddetail. It either retires them and re-inserts them with a reduced quantity, or
 * adds a negative copy. Each selected item then gets a negative charge row copied from its
 * original charge. Setting 1137, and whether a reduced re-insert happened, choose among four
 * near-identical charge inserts. Setup and dispensing failures call SetAbort and return, while a
 * refund row the database declines only puts the item on the error list.
 */
using System;
using System.Data.OleDb;
using System.EnterpriseServices;
using System.Security;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Pub.Utility;
using System.Security.Principal; 
using System.Runtime.Remoting;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System.Collections.Generic;

namespace jalmeDor.Ipd.Charge.Svc
{    
    public partial class clsCharge : clsMiddleTierBase
    {
        /// <summary>
        /// 患者结算扣药
        /// </summary>
        [AutoComplete()]
		public long m_lngPatchRefundment(IPrincipal p_objPrincipal, System.Collections.ArrayList ChargeIDArr
			, string p_strRegisterId, string p_strexecDeptId, string p_strCurrentDeptId, string p_strAreaId, string EmpID, string EmpName
			, List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, bool blnStopOrder, out List<string> p_glstRefPChargeID
            ,out string p_strReturnmedbillno2, string p_strHjalririaID)
        {
            
            // lngRes carries the status of the most recent call and is what the method finally
            // returns; intRow receives the affected-row count of each executed statement.
            long lngRes = 0;
            long intRow = 0;
            p_glsErrorPchargeID = null;
            p_glstRefPChargeID = null;
            p_strReturnmedbillno2 = null;
			string m_strSQL = "";

			clsHRPTableService s_objHRPServic = null;

            // A negative result from the privilege check returns -1 before any database work, so
            // nothing is written or rolled back.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngPatchRefundment");

            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                System.Data.IDataParameter[] objParams = null;

				s_objHRPServic = new clsHRPTableService();
                // Later timestamps (the slip's creation date, its date prefix and the fallback
                // order id) come from the database clock, not the local machine's, so they line up
                // with the sysdate values the inserts write.
                m_strSQL = "select sysdate from dual";

				System.Data.DataTable m_datObject = null;
				lngRes = s_objHRPServic.DoGetDataTable(m_strSQL, ref m_datObject);
                // Only the first cell of the first row is read; the query always yields exactly
                // one row from dual.
                DateTime dt_System = System.Convert.ToDateTime(m_datObject.Rows[0][0]);
                // This initial value is overwritten for every item inside the loop before it is
                // used.
                string p_strOpTime = dt_System.ToString("yyyyMMddHHmmss");

                #region 更新附加关系及申请单状态
                {
                    // Both lists must be non-empty for either update to run; if only one is
                    // supplied, neither table is touched.
                    if (p_glsApplyID != null && p_glsApplyID.Count > 0 
                        && p_glsRelationID != null && p_glsRelationID.Count > 0)
                    {
                        // Each relation id is trimmed and matched together with the hjalriria id,
                        // and its row is set to status 2.
                        m_strSQL = @"update t_opr_attachrelation set status_int = 2 where attarelaid_chr = ?  and hjalririaid_chr = ?";
                        for (int i = 0; i < p_glsRelationID.Count; i++)
                        {
							s_objHRPServic.CreateDatabaseParameter(2, ref objParams);
                            objParams[0].Value = p_glsRelationID[i].Trim();
                            objParams[1].Value = p_strHjalririaID;
							lngRes = s_objHRPServic.lngExecuteParameterSQL(m_strSQL, ref intRow, objParams);
                            // A non-positive result from any single update stops the whole method
                            // and marks the transaction for rollback, undoing updates already made
                            // in this loop.
                            if (lngRes <= 0)
                            {
                                // With AutoComplete, the transaction commits when the method
                                // returns normally unless SetAbort was called, so every early exit
                                // below calls it first.
                                ContextUtil.SetAbort();
                                return lngRes;
                            }
                        }

                        // The same pattern sets chargestatus_int to 3 on each listed apply record.
                        m_strSQL = @"update ar_common_apply set chargestatus_int = 3 where applyid = ? and hjalririaid_chr = ?";
                        for (int i = 0; i < p_glsApplyID.Count; i++)
                        {
							s_objHRPServic.CreateDatabaseParameter(2, ref objParams);
                            objParams[0].Value = p_glsApplyID[i].Trim();
                            objParams[1].Value = p_strHjalririaID;
							lngRes = s_objHRPServic.lngExecuteParameterSQL(m_strSQL, ref intRow, objParams);
                            if (lngRes <= 0)
                            {
                                ContextUtil.SetAbort();
                                return lngRes;
                            }
                        }
                    }
                }
                #endregion

                p_glsApplyID = null;
                p_glsRelationID = null;

                // The error list exists from here on, so any abort after this point returns an
                // empty list rather than null.
                p_glsErrorPchargeID = new List<string>();

                //生成病人明细费唯一标识
                long[] lngOrderId = null;
                // One new charge id is needed per input element, including elements later skipped
                // because their status flag is false.
                int Length = ChargeIDArr.Count;
				s_objHRPServic = new clsHRPTableService();
				// The service object is replaced here and used for the rest of the method; the
				// finally block disposes this second instance.
				lngRes = s_objHRPServic.m_lngGetSequences("seq_pchargeid", Length, ref lngOrderId);
                // The sequence call must return exactly one id per item. An empty ChargeIDArr
                // always stops here, because the array comes back null or empty, and the call's
                // own result is returned after the rollback.
                if (lngRes <= 0 || lngOrderId == null || lngOrderId.Length <= 0 || lngOrderId.Length != Length)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }


                #region 生成新的扣药单

                //取得扣药单的唯一标识
                m_strSQL = "select seq_dwithdrawalid.nextval from dual";
				// The sequence value becomes the numeric tail of the slip id built below.
				lngRes = s_objHRPServic.DoGetDataTable(m_strSQL, ref m_datObject);
                string NOtxt = m_datObject.Rows[0][0].ToString();
                // The slip id starts with the six date digits of the database clock.
                string dwithdrawalid = dt_System.ToString("yyMMdd");
                // The sequence value is left-padded to at least four digits, so 57 gives "0057"
                // and a ten-character id. PadLeft never truncates, so a value of five or more
                // digits makes the id longer.
                dwithdrawalid = dwithdrawalid + NOtxt.PadLeft(4,'0');

                m_datObject = null;
                NOtxt = null;
                //生成扣药单
                m_strSQL = @"insert into t_opr_bih_drugwithdrawal
  (dwithdrawalid_chr,
   drugdeptid_chr,
   patientdeptid_chr,
   patientareaid_chr,
   creatdate_dat,
   operatorid_chr,
   registerid_chr,
   hjalririaid_chr)
   values(?,?,?,?,?,?,?,?)";

				// Eight values fill the slip insert in column order: the slip id, the executing
				// department as the drug department, the current department as the patient
				// department, then area, creation time, operator, register id and hjalriria id.
				s_objHRPServic.CreateDatabaseParameter(8, ref objParams);
                objParams[0].DbType = System.Data.DbType.String;
                objParams[0].Value = dwithdrawalid;
                objParams[1].DbType = System.Data.DbType.String;
                objParams[1].Value = p_strexecDeptId;
                objParams[2].DbType = System.Data.DbType.String;
                objParams[2].Value = p_strCurrentDeptId;
                objParams[3].DbType = System.Data.DbType.String;
                objParams[3].Value = p_strAreaId;
                objParams[4].DbType = System.Data.DbType.DateTime;
                // Formatting to seconds and parsing back drops the fractional seconds of the
                // database time before storing the creation date.
                objParams[4].Value = Convert.ToDateTime(dt_System.ToString("yyyy-MM-dd HH:mm:ss"));
                objParams[5].DbType = System.Data.DbType.String;
                objParams[5].Value = EmpID;
                objParams[6].DbType = System.Data.DbType.String;
                objParams[6].Value = p_strRegisterId;
                objParams[7].DbType = System.Data.DbType.String;
                objParams[7].Value = p_strHjalririaID;

				lngRes = s_objHRPServic.lngExecuteParameterSQL(m_strSQL, ref intRow, objParams);

                #endregion

                //判断扣药是否成功
                bool flag = false;
                // Successful refund ids are appended here in input order, one per item whose
                // charge insert affected a row.
                p_glstRefPChargeID =new List<string>(Length);

                List<string> l_glstOrderExecID = new List<string>(p_glstRefPChargeID.Count);
                // Collects each distinct order-execution id once, so the bill-number lookup below
                // receives no duplicates.
                for (int i = 0; i < Length; i++)
                {
                    // The as-cast yields null for an element of another type; the next member
                    // access then throws, and the catch block rolls everything back.
                    clsBihRefCharge_VO temp_vo = ChargeIDArr[i] as clsBihRefCharge_VO;

                    if (!l_glstOrderExecID.Contains(temp_vo.m_strOrderExecID))
                    {
                        l_glstOrderExecID.Add(temp_vo.m_strOrderExecID);                        
                    }
                }
                // TrimExcess only shrinks the list's capacity before it is copied into the array
                // for the lookup.
                l_glstOrderExecID.TrimExcess();

                Dictionary<string, string> dicOrderExecMedId = null;
                clsBIHCommonInfo_Svc commonInfo_Svc = new clsBIHCommonInfo_Svc();
                // The returned map pairs an order-execution id with a return bill number. Items
                // whose id is absent from it fall back to a timestamp in the loop below.
                lngRes = commonInfo_Svc.m_lngGetReturnMedBillNO(p_objPrincipal, l_glstOrderExecID.ToArray(), out dicOrderExecMedId , p_strHjalririaID);
                commonInfo_Svc.Dispose(); commonInfo_Svc = null;

                #region
                // The flag defaults to "0" when the query fails or finds no row; only the exact
                // value "1" changes which charge insert is used.
                string sysLogCheckPrint = "0";
                // Only the first matching row is read, filtered to the caller's hjalriria id.
                m_strSQL = @"select a.setstatus_int from t_sys_setting a where a.setid_chr = '1137' and hjalririaid_chr = ?";
				DataTable dt_t_sys_setting = new DataTable();
				objParams = null;
				s_objHRPServic.CreateDatabaseParameter(1, ref objParams);
				objParams[0].Value = p_strHjalririaID;
				lngRes = s_objHRPServic.lngGetDataTableWithParameters(m_strSQL, ref dt_t_sys_setting, objParams);
				// Both a positive status and at least one row are required before the stored value
				// replaces the default.
				if (lngRes > 0 && dt_t_sys_setting.Rows.Count > 0)
				{
					sysLogCheckPrint = dt_t_sys_setting.Rows[0]["setstatus_int"].ToString();
				}
                #endregion

                // The main loop handles items in input order, so item i always takes the
                // pre-allocated id lngOrderId[i].
                for (int i = 0; i < Length; i++)
                {
                    // This value stays the same for every item because dt_System does not change.
                    // It has four fractional-second digits and is only used as the order id of a
                    // refund row whose original charge has none.
                    string temp_opTime = dt_System.ToString("yyyyMMddHHmmssffff");
                    flag = false;
                    // flag is reset per item above, so a reduced re-insert for one item never
                    // changes the insert chosen for the next.
                    clsBihRefCharge_VO temp_vo = ChargeIDArr[i] as clsBihRefCharge_VO;
                    // The return bill number comes from the lookup map when present. Otherwise it
                    // is the database time to the second, for example fourteen digits in
                    // yyyyMMddHHmmss form.
                    if (dicOrderExecMedId.ContainsKey(temp_vo.m_strOrderExecID))
                    {
                        p_strOpTime = dicOrderExecMedId[temp_vo.m_strOrderExecID];
                    }
                    else
                    {
                        p_strOpTime = dt_System.ToString("yyyyMMddHHmmss");
                    }
                    // Items whose status flag is false are skipped entirely. They get no
                    // dispensing change, no refund row and no entry in either output list.
                    if (temp_vo.m_blnStatus)
                    {
                        // Only items with a dispensing flag of 1 touch t_bih_opr_putmeddetail; any
                        // other value goes straight to the charge insert.
                        if (temp_vo.m_intPutMedicineFlag == 1)
                        {
                            #region
                            // flagDrugWith selects between the two dispensing paths: true retires
                            // the active row and may re-insert a reduced copy, false adds a
                            // negative copy instead.
                            bool flagDrugWith = true;
                            string backerid_vchr = string.Empty;
                            string putmeddetailid_chr = string.Empty;
                            // The lookup needs an active row (status_int 1) for this exact charge
                            // id and hjalriria id.
                            m_strSQL = @"select a.pchargeid_chr,a.status_int,isput_int,a.putmeddetailid_chr
                                      from t_bih_opr_putmeddetail a
                                     where a.pchargeid_chr = ? 
                                       and a.status_int = 1
                                       and a.hjalririaid_chr = ?";
                            s_objHRPServic.CreateDatabaseParameter(2, ref objParams);
                            objParams[0].Value = temp_vo.PChargeID;
                            objParams[1].Value = p_strHjalririaID;
                            lngRes = s_objHRPServic.lngGetDataTableWithParameters(m_strSQL, ref m_datObject, objParams);
                            // A failed query or a missing active row aborts the whole transaction
                            // with -1, including work already done for earlier items.
                            if (lngRes < 0 || m_datObject.Rows.Count < 1)
                            {
                                ContextUtil.SetAbort();
                                return -1;
                            }
                            else
                            {
                                // When several active rows match, only the first one's id and
                                // flags steer the path taken.
                                DataRow temp_dr = m_datObject.Rows[0];
                                putmeddetailid_chr = temp_dr["putmeddetailid_chr"].ToString();
                                if (int.Parse(temp_dr["isput_int"].ToString()) == 0)
                                {
                                    if (int.Parse(temp_dr["status_int"].ToString()) == 1)
                                    {
                                        // backerid_vchr is the charge id whose dispensing rows are
                                        // retired, and it is also stamped on the replacement row.
                                        backerid_vchr = temp_vo.PChargeID;
                                    }
                                    else if (temp_vo.m_glsRefPChargeID != null && temp_vo.m_glsRefPChargeID.Count > 0)
                                    {
                                        int k = 0;
                                        // Builds one placeholder per referenced charge. Three ids
                                        // give "?,?,?", and the hjalriria id takes the next index,
                                        // k after the loop.
                                        StringBuilder sbPChargeID = new StringBuilder(2 * temp_vo.m_glsRefPChargeID.Count);

                                        for (k = 0; k < temp_vo.m_glsRefPChargeID.Count - 1; k++)
                                        {
                                            sbPChargeID.Append("?,");
                                        }
                                        sbPChargeID.Append("?");

                                        m_strSQL = @"select a.pchargeid_chr,a.isput_int
                                              from t_bih_opr_putmeddetail a
                                             where a.pchargeid_chr in (" + sbPChargeID.ToString().Trim() + @")
                                               and a.status_int = 1
                                               and a.hjalririaid_chr = ?";
                                        sbPChargeID = null;
										objParams = null;
                                        s_objHRPServic.CreateDatabaseParameter(temp_vo.m_glsRefPChargeID.Count + 1, ref objParams);
                                        for (k = 0; k < temp_vo.m_glsRefPChargeID.Count; k++)
                                        {
                                            objParams[k].Value = temp_vo.m_glsRefPChargeID[k].ToString();
                                        }
                                        objParams[k].Value = p_strHjalririaID;
										
                                        lngRes = s_objHRPServic.lngGetDataTableWithParameters(m_strSQL, ref m_datObject, objParams);
                                        if (lngRes > 0 && m_datObject.Rows.Count == 1)
                                        {
                                            if (int.Parse(m_datObject.Rows[0]["isput_int"].ToString()) == 1)
                                            {
                                                flagDrugWith = false;
                                            }

                                            backerid_vchr = temp_vo.PChargeID;
                                        }
                                        else
                                        {
                                            ContextUtil.SetAbort();
                                            return -1;
                                        }
                                    }
                                }
                                else
                                {
                                    // A non-zero isput_int means the existing row is kept, and a
                                    // negative copy is added for the refunded amount.
                                    flagDrugWith = false;
                                }
                            }

                            // The retire-and-replace path only runs when the row read above had
                            // isput_int 0.
                            if (flagDrugWith)
                            {
                                // Setting status_int to 0 retires the active row. The replacement
                                // insert below looks for exactly this retired state, so the update
                                // must run first.
                                m_strSQL = @"update t_bih_opr_putmeddetail set status_int = 0
                                 where pchargeid_chr = ?
                                   and hjalririaid_chr = ?
                                   and status_int = 1
                                   and isput_int = 0";

								// Both placeholders are bound: the charge id whose active row is
								// retired, and the hjalriria id.
								s_objHRPServic.CreateDatabaseParameter(2, ref objParams);
                                objParams[0].Value = backerid_vchr;
                                objParams[1].Value = p_strHjalririaID;
								lngRes = s_objHRPServic.lngExecuteParameterSQL(m_strSQL, ref intRow, objParams);
                                // A zero refund-all flag means only part of the quantity is
                                // returned, so a replacement row keeps the rest. With any other
                                // value the row is only retired and flag stays false.
                                if (temp_vo.m_intRefAllFlag == 0)
                                {


                                    #region 插入扣减退药数量后的摆药记录
                                    // Copies the retired row by its putmeddetail id into a new
                                    // active row (status 1) with get_dec reduced by the refunded
                                    // amount. For example, get_dec 10 and RefAmount 4 give a new
                                    // row with 4 subtracted, 6. The new id is the next
                                    // seq_putmeddetail value left-padded to 18 characters, and
                                    // returnmedbillno2 takes the slip id.
                                    m_strSQL = @"insert into t_bih_opr_putmeddetail
                                              (putmeddetailid_chr, areaid_chr, paientid_chr, registerid_chr,
                                               orderid_chr, orderexecid_chr, orderexectype_int, recipeno_int, dosage_dec,
                                               dosageunit_vchr, chargeitemid_chr, medid_chr, medname_vchr, isrich_int,
                                               dosetypeid_chr, execfreqid_chr, exectimes_int, execdays_int,
                                               unitprice_mny, unit_vchr, get_dec, pchargeid_chr, creator_chr, create_dat,
                                               isput_int, puttype_int, putmedreqid_chr, exectime_vchr, pubdate_dat,
                                               needconfirm_int, activatetype_int, isrecruit_int, areaseq_int,
                                               outgetmeddays_int, medstoreid_chr, medicnetype_int, putmedtype_int,
                                               bedid_chr, examreturnmed_int, examreturnmed_dat, status_int,
                                               nurserexecorder_dat, nurserexecbillno_chr, deptid_chr, returnmedbillno2,hjalririaid_chr)
                                              select lpad(seq_putmeddetail.nextval, 18, '0'), a.areaid_chr,
                                                     a.paientid_chr, a.registerid_chr, a.orderid_chr, a.orderexecid_chr,
                                                     a.orderexectype_int, a.recipeno_int, a.dosage_dec,
                                                     a.dosageunit_vchr, a.chargeitemid_chr, a.medid_chr, a.medname_vchr,
                                                     a.isrich_int, a.dosetypeid_chr, a.execfreqid_chr, a.exectimes_int,
                                                     a.execdays_int, a.unitprice_mny, a.unit_vchr, a.get_dec - ?, ?, ?,
                                                     sysdate, a.isput_int, a.puttype_int, a.putmedreqid_chr,
                                                     a.exectime_vchr, a.pubdate_dat, a.needconfirm_int,
                                                     a.activatetype_int, a.isrecruit_int, a.areaseq_int,
                                                     a.outgetmeddays_int, a.medstoreid_chr, a.medicnetype_int,
                                                     a.putmedtype_int, a.bedid_chr, a.examreturnmed_int,
                                                     a.examreturnmed_dat, 1, a.nurserexecorder_dat,
                                                     a.nurserexecbillno_chr, a.deptid_chr,?,a.hjalririaid_chr
                                                from t_bih_opr_putmeddetail a
                                               where a.pchargeid_chr = ?
                                                 and a.hjalririaid_chr = ?
                                                 and a.status_int = 0
                                                 and isput_int = 0
                                                 and a.putmeddetailid_chr = ?";

                                    // The seven values follow the placeholder order: amount
                                    // subtracted, charge id for the new row, creator, slip id,
                                    // then the where-clause charge id, hjalriria id and the source
                                    // row's id.
                                    s_objHRPServic.CreateDatabaseParameter(7, ref objParams);
                                    objParams[0].Value = temp_vo.RefAmount;
                                    objParams[1].Value = backerid_vchr;
                                    objParams[2].Value = EmpID;
                                    objParams[3].Value = dwithdrawalid;
                                    objParams[4].Value = backerid_vchr;
                                    objParams[5].Value = p_strHjalririaID;
                                    objParams[6].Value = putmeddetailid_chr;
									lngRes = s_objHRPServic.lngExecuteParameterSQL(m_strSQL, ref intRow, objParams);
                                    // Marking flag sends this item to the charge inserts that
                                    // write a null attachorderid_vchr and a putmedicineflag_int of
                                    // -1.
                                    flag = true;
                                    #endregion 
                                }
                            }
                            else
                            {
                                #region
                                // Adds a negative copy of every active row for the charge. Its
                                // status is 2, get_dec is the refunded amount negated,
                                // originalputmeddetailid_chr holds the source row's id and
                                // returnmedbillno2 holds the slip id. The source row itself is not
                                // changed.
                                m_strSQL = @"insert into t_bih_opr_putmeddetail
                                              (putmeddetailid_chr, areaid_chr, paientid_chr, registerid_chr,
                                               orderid_chr, orderexecid_chr, orderexectype_int, recipeno_int, dosage_dec,
                                               dosageunit_vchr, chargeitemid_chr, medid_chr, medname_vchr, isrich_int,
                                               dosetypeid_chr, execfreqid_chr, exectimes_int, execdays_int,
                                               unitprice_mny, unit_vchr, get_dec, pchargeid_chr, creator_chr, create_dat,
                                               isput_int, puttype_int, putmedreqid_chr, exectime_vchr, pubdate_dat,
                                               needconfirm_int, activatetype_int, isrecruit_int, areaseq_int,
                                               outgetmeddays_int, medstoreid_chr, medicnetype_int, putmedtype_int,
                                               bedid_chr, repare_int, putmedmsg_vchr, seriesid_vchr,
                                               ipavailablegross_vchr, examreturnmed_int, examreturnmed_dat, status_int,
                                               nurserexecorder_dat, nurserexecbillno_chr, dsseriesid_vchr,
                                               iprealgross_vchr, doctorid_chr, originalputmeddetailid_chr, deptid_chr,returnmedbillno2,hjalririaid_chr)
                                              select lpad(seq_putmeddetail.nextval, 18, '0'), a.areaid_chr,
                                                     a.paientid_chr, a.registerid_chr, a.orderid_chr, a.orderexecid_chr,
                                                     a.orderexectype_int, a.recipeno_int, a.dosage_dec,
                                                     a.dosageunit_vchr, a.chargeitemid_chr, a.medid_chr, a.medname_vchr,
                                                     a.isrich_int, a.dosetypeid_chr, a.execfreqid_chr, a.exectimes_int,
                                                     a.execdays_int, a.unitprice_mny, a.unit_vchr, ?, a.pchargeid_chr, ?,
                                                     sysdate, a.isput_int, a.puttype_int, a.putmedreqid_chr,
                                                     a.exectime_vchr, a.pubdate_dat, a.needconfirm_int,
                                                     a.activatetype_int, a.isrecruit_int, a.areaseq_int,
                                                     a.outgetmeddays_int, a.medstoreid_chr, a.medicnetype_int,
                                                     a.putmedtype_int, a.bedid_chr, a.repare_int, a.putmedmsg_vchr,
                                                     a.seriesid_vchr, a.ipavailablegross_vchr, a.examreturnmed_int,
                                                     a.examreturnmed_dat, 2, a.nurserexecorder_dat,
                                                     a.nurserexecbillno_chr, a.dsseriesid_vchr, a.iprealgross_vchr,
                                                     a.doctorid_chr, a.putmeddetailid_chr, a.deptid_chr,?,a.hjalririaid_chr
                                                from t_bih_opr_putmeddetail a
                                               where a.status_int = 1
                                                 and a.pchargeid_chr = ?
                                                 and a.hjalririaid_chr = ?";

                                // Five values in placeholder order: the negated amount, creator,
                                // slip id, source charge id and hjalriria id.
                                s_objHRPServic.CreateDatabaseParameter(5, ref objParams);
                                // A RefAmount of 4 stores get_dec -4 on the new row.
                                objParams[0].Value = temp_vo.RefAmount * -1;
                                objParams[1].Value = EmpID;
                                objParams[2].Value = dwithdrawalid;
                                objParams[3].Value = temp_vo.PChargeID;
                                objParams[4].Value = p_strHjalririaID;
                                lngRes = s_objHRPServic.lngExecuteParameterSQL(m_strSQL, ref intRow, objParams);

                                #endregion
                            }
                            #endregion
                        }
                        // flag is set only by a partial dispensing refund of the current item,
                        // and such an item takes the else branch below.
                        // That branch writes null attachorderid_vchr and putmedicineflag_int -1.
                        if (!flag)
                        {
                            // With setting 1137 at "1", the refund row keeps the original
                            // orderexectype_int. Otherwise the variant below writes 9 in that
                            // column, and the two inserts are otherwise identical.
                            if (sysLogCheckPrint == "1")
                            {
                                    #region 执行退药
                                    // Copies the original charge as a negative row: the amount is
                                    // negated and the total is round(amount × unit price, 2)
                                    // negated, so 2 × 1.235 gives -2.47. The not-exists guard
                                    // blocks the insert when the requested amount exceeds the
                                    // original plus earlier refunds, which are stored as
                                    // negatives. For example, 10 with earlier -3 and -2 leaves 5,
                                    // so a request of 6 inserts nothing. With no earlier refunds
                                    // the SUM is null, the comparison is unknown, and the insert
                                    // goes ahead.
                                    m_strSQL = @"insert into t_opr_bih_patientcharge
                                    (pchargeid_chr, patientid_chr, registerid_chr, active_dat,
                                     orderid_chr, orderexectype_int, orderexecid_chr, clacarea_chr,
                                     createarea_chr, calccateid_chr, invcateid_chr, chargeitemid_chr,
                                     chargeitemname_chr, unit_vchr, unitprice_dec, amount_dec,
                                     discount_dec, ismepay_int, des_vchr, createtype_int, creator_chr,
                                     create_dat, operator_chr, modify_dat, deactivator_chr,
                                     deactivate_dat, status_int, pstatus_int, chearaccount_dat,
                                     dayaccountid_chr, paymoneyid_chr, activator_chr,
                                     activatetype_int, isrich_int, isconfirmrefundment,
                                     refundmentchecker, refundmentdate, bmstatus_int, curareaid_chr,
                                     curbedid_chr, doctorid_chr, doctor_vchr, doctorgroupid_chr,
                                     needconfirm_int, confirmerid_chr, confirmer_vchr, confirm_dat,
                                     chargeactive_dat, totalmoney_dec, acctmoney_dec,
                                     attachorderid_vchr, attachorderbasenum_dec, spec_vchr,
                                     putmedicineflag_int, chargedoctorid_chr, chargedoctor_vchr,
                                     chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,returnmedbillno2,itemchargetype_vchr,totaldiffcostmoney_dec,hjalririaid_chr)
                           select ?, ta.patientid_chr,
                                  ta.registerid_chr, sysdate, nvl (orderid_chr, ?),ta.orderexectype_int,
                                  ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                  ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                  ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                  ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                  sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                  ta.status_int, 1, ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                  2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                  ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                  ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                  ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, sysdate,
                                  round (? * ta.unitprice_dec, 2) * -1, 0, attachorderid_vchr, null, ta.spec_vchr,
                                  ta.putmedicineflag_int, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                  ta.chargedoctorgroupid_chr, ?, ?,?,ta.itemchargetype_vchr,nvl(ta.totaldiffcostmoney_dec,0)*-1,ta.hjalririaid_chr
                             from t_opr_bih_patientcharge ta
                            where ta.pchargeid_chr = ?
                              and not exists (
                                     select 1
                                       from dual
                                      where ? > ta.amount_dec + (
                                             select sum(tb.amount_dec)
                                               from t_opr_bih_patientcharge tb
                                              where ta.pchargeid_chr = tb.pchargeidorg_chr
                                                and tb.hjalririaid_chr = ?))
                              and ta.hjalririaid_chr = ?";
                                    #endregion
                            }
                            else
                            {
                                    #region 执行退药
                                    // Same as the insert above except that orderexectype_int is
                                    // written as 9 instead of being copied from the original
                                    // charge.
                                    m_strSQL = @"insert into t_opr_bih_patientcharge
                                    (pchargeid_chr, patientid_chr, registerid_chr, active_dat,
                                     orderid_chr, orderexectype_int, orderexecid_chr, clacarea_chr,
                                     createarea_chr, calccateid_chr, invcateid_chr, chargeitemid_chr,
                                     chargeitemname_chr, unit_vchr, unitprice_dec, amount_dec,
                                     discount_dec, ismepay_int, des_vchr, createtype_int, creator_chr,
                                     create_dat, operator_chr, modify_dat, deactivator_chr,
                                     deactivate_dat, status_int, pstatus_int, chearaccount_dat,
                                     dayaccountid_chr, paymoneyid_chr, activator_chr,
                                     activatetype_int, isrich_int, isconfirmrefundment,
                                     refundmentchecker, refundmentdate, bmstatus_int, curareaid_chr,
                                     curbedid_chr, doctorid_chr, doctor_vchr, doctorgroupid_chr,
                                     needconfirm_int, confirmerid_chr, confirmer_vchr, confirm_dat,
                                     chargeactive_dat, totalmoney_dec, acctmoney_dec,
                                     attachorderid_vchr, attachorderbasenum_dec, spec_vchr,
                                     putmedicineflag_int, chargedoctorid_chr, chargedoctor_vchr,
                                     chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,returnmedbillno2,itemchargetype_vchr,totaldiffcostmoney_dec,hjalririaid_chr)
                           select ?, ta.patientid_chr,
                                  ta.registerid_chr, sysdate, nvl (orderid_chr, ?), 9,
                                  ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                  ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                  ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                  ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                  sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                  ta.status_int, 1, ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                  2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                  ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                  ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                  ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, sysdate,
                                  round (? * ta.unitprice_dec, 2) * -1, 0, attachorderid_vchr, null, ta.spec_vchr,
                                  ta.putmedicineflag_int, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                  ta.chargedoctorgroupid_chr, ?, ?,?,ta.itemchargetype_vchr,nvl(ta.totaldiffcostmoney_dec,0)*-1,ta.hjalririaid_chr
                             from t_opr_bih_patientcharge ta
                            where ta.pchargeid_chr = ?
                              and not exists (
                                     select 1
                                       from dual
                                      where ? > ta.amount_dec + (
                                             select sum(tb.amount_dec)
                                               from t_opr_bih_patientcharge tb
                                              where ta.pchargeid_chr = tb.pchargeidorg_chr
                                                and tb.hjalririaid_chr = ?))
                              and ta.hjalririaid_chr = ?";
                                    #endregion 

                            }
                        }
                        else
                        {
                            // This pair runs only after a reduced re-insert; setting 1137 again
                            // decides whether orderexectype_int is copied or set to 9.
                            if (sysLogCheckPrint == "1")
                            {
                                    #region 执行退药
                                    // Like the first variant, but attachorderid_vchr is written as
                                    // null and putmedicineflag_int as -1 instead of being copied
                                    // from the original charge.
                                    m_strSQL = @"insert into t_opr_bih_patientcharge
                                    (pchargeid_chr, patientid_chr, registerid_chr, active_dat,
                                     orderid_chr, orderexectype_int, orderexecid_chr, clacarea_chr,
                                     createarea_chr, calccateid_chr, invcateid_chr, chargeitemid_chr,
                                     chargeitemname_chr, unit_vchr, unitprice_dec, amount_dec,
                                     discount_dec, ismepay_int, des_vchr, createtype_int, creator_chr,
                                     create_dat, operator_chr, modify_dat, deactivator_chr,
                                     deactivate_dat, status_int, pstatus_int, chearaccount_dat,
                                     dayaccountid_chr, paymoneyid_chr, activator_chr,
                                     activatetype_int, isrich_int, isconfirmrefundment,
                                     refundmentchecker, refundmentdate, bmstatus_int, curareaid_chr,
                                     curbedid_chr, doctorid_chr, doctor_vchr, doctorgroupid_chr,
                                     needconfirm_int, confirmerid_chr, confirmer_vchr, confirm_dat,
                                     chargeactive_dat, totalmoney_dec, acctmoney_dec,
                                     attachorderid_vchr, attachorderbasenum_dec, spec_vchr,
                                     putmedicineflag_int, chargedoctorid_chr, chargedoctor_vchr,
                                     chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,returnmedbillno2, itemchargetype_vchr,totaldiffcostmoney_dec,hjalririaid_chr)
                           select ?, ta.patientid_chr,
                                  ta.registerid_chr, sysdate, nvl (orderid_chr, ?), ta.orderexectype_int,
                                  ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                  ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                  ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                  ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                  sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                  ta.status_int, 1, ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                  2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                  ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                  ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                  ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, sysdate,
                                  round (? * ta.unitprice_dec, 2) * -1, 0, null, null, ta.spec_vchr,
                                  -1, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                  ta.chargedoctorgroupid_chr, ?, ?,?,ta.itemchargetype_vchr,nvl(ta.totaldiffcostmoney_dec,0)*-1,ta.hjalririaid_chr
                             from t_opr_bih_patientcharge ta
                            where ta.pchargeid_chr = ?
                              and not exists (
                                     select 1
                                       from dual
                                      where ? > ta.amount_dec + (
                                             select sum(tb.amount_dec)
                                               from t_opr_bih_patientcharge tb
                                              where ta.pchargeid_chr = tb.pchargeidorg_chr
                                                and tb.hjalririaid_chr = ?))
                              and ta.hjalririaid_chr = ?";
                                    #endregion 
                            }
                            else
                            {
                                    #region 执行退药
                                    // Combines both differences: orderexectype_int is 9,
                                    // attachorderid_vchr is null and putmedicineflag_int is -1.
                                    m_strSQL = @"insert into t_opr_bih_patientcharge
                                    (pchargeid_chr, patientid_chr, registerid_chr, active_dat,
                                     orderid_chr, orderexectype_int, orderexecid_chr, clacarea_chr,
                                     createarea_chr, calccateid_chr, invcateid_chr, chargeitemid_chr,
                                     chargeitemname_chr, unit_vchr, unitprice_dec, amount_dec,
                                     discount_dec, ismepay_int, des_vchr, createtype_int, creator_chr,
                                     create_dat, operator_chr, modify_dat, deactivator_chr,
                                     deactivate_dat, status_int, pstatus_int, chearaccount_dat,
                                     dayaccountid_chr, paymoneyid_chr, activator_chr,
                                     activatetype_int, isrich_int, isconfirmrefundment,
                                     refundmentchecker, refundmentdate, bmstatus_int, curareaid_chr,
                                     curbedid_chr, doctorid_chr, doctor_vchr, doctorgroupid_chr,
                                     needconfirm_int, confirmerid_chr, confirmer_vchr, confirm_dat,
                                     chargeactive_dat, totalmoney_dec, acctmoney_dec,
                                     attachorderid_vchr, attachorderbasenum_dec, spec_vchr,
                                     putmedicineflag_int, chargedoctorid_chr, chargedoctor_vchr,
                                     chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,returnmedbillno2, itemchargetype_vchr,totaldiffcostmoney_dec,hjalririaid_chr)
                           select ?, ta.patientid_chr,
                                  ta.registerid_chr, sysdate, nvl (orderid_chr, ?), 9,
                                  ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                  ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                  ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                  ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                  sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                  ta.status_int, 1, ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                  2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                  ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                  ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                  ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, sysdate,
                                  round (? * ta.unitprice_dec, 2) * -1, 0, null, null, ta.spec_vchr,
                                  -1, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                  ta.chargedoctorgroupid_chr, ?, ?,?,ta.itemchargetype_vchr,nvl(ta.totaldiffcostmoney_dec,0)*-1,ta.hjalririaid_chr
                             from t_opr_bih_patientcharge ta
                            where ta.pchargeid_chr = ?
                              and not exists (
                                     select 1
                                       from dual
                                      where ? > ta.amount_dec + (
                                             select sum(tb.amount_dec)
                                               from t_opr_bih_patientcharge tb
                                              where ta.pchargeid_chr = tb.pchargeidorg_chr
                                                and tb.hjalririaid_chr = ?))
                              and ta.hjalririaid_chr = ?";
                                    #endregion 

                            }
                        }
                        

                        // These 15 values fill the placeholders in the order they appear in the
                        // chosen insert: new id, fallback order id, amount, creator, operator,
                        // activator, refund checker, amount for the total, original charge id,
                        // returnmedbillno, slip number, source charge id, threshold for the
                        // earlier-refund check, then the hjalriria id twice.
                        s_objHRPServic.CreateDatabaseParameter(15, ref objParams);
                        objParams[0].Value = lngOrderId[i].ToString().PadLeft(18, '0');
                        // Used only through nvl when the original charge has no order id.
                        objParams[1].Value = temp_opTime;
                        objParams[2].Value = temp_vo.RefAmount;
                        objParams[3].Value = EmpID;
                        objParams[4].Value = EmpID;
                        objParams[5].Value = EmpID;
                        objParams[6].Value = EmpID;
                        objParams[7].Value = temp_vo.RefAmount;
                        objParams[8].Value = temp_vo.PChargeID;
                        objParams[9].Value = p_strOpTime;
                        objParams[10].Value = dwithdrawalid;
                        objParams[11].Value = temp_vo.PChargeID;
                        objParams[12].Value = temp_vo.RefAmount;
                        objParams[13].Value = p_strHjalririaID;

                        objParams[14].Value = p_strHjalririaID;
						lngRes = s_objHRPServic.lngExecuteParameterSQL(m_strSQL, ref intRow, objParams);
                        // A zero row count means the guard rejected the amount or no charge
                        // matched the id and hjalriria id. The item then goes to the error list
                        // instead of aborting, and any dispensing-row changes already made for it
                        // stay in the transaction.
                        if (lngRes <= 0 || intRow < 1)
                        {
                            // The original charge id, not the new one, is reported, so the caller
                            // can tell which input failed.
                            p_glsErrorPchargeID.Add(temp_vo.PChargeID);
                        }
                        else
                        {
                            // Only ids that were actually inserted are returned, so this list can
                            // be shorter than the input.
                            p_glstRefPChargeID.Add(lngOrderId[i].ToString().PadLeft(18, '0'));
                           
                        }
                    }
                }

                // The slip number is returned even when some items ended up on the error list.
                p_strReturnmedbillno2 = dwithdrawalid;

            }
            catch (Exception error)
            {
                // Any exception, including a failed cast or a missing row during parsing, is
                // logged before the transaction is marked for rollback.
                clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(error);
                // Aborting here also rolls back the relation, apply, slip and dispensing writes
                // made before the exception.
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally
            {
                // Runs on both normal completion and exceptions, releasing the service instance
                // currently held in s_objHRPServic.
                s_objHRPServic.Dispose(); s_objHRPServic = null;
            }
            // On normal completion this is the status of the last database call in the loop, while
            // per-item outcomes are reported through the two lists.
            return lngRes;
        }
    }
}
