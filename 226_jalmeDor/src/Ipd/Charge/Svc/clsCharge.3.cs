/*
 * Discharge settlement for inpatients, with one overload for a single registration and one for a
 * batch. Each overload first stamps a charge number from the current time, then runs the base
 * class privilege check, and only on a non-negative result runs the same five statements in order.
 * Those statements close the registration, mark the leave record and free the bed. They then add a
 * type 6 transfer row and a type 13 transfer detail row, both copied from the newest type 7
 * transfer. All statements go through one clsHRPTableService with positional parameters inside the
 * COM+ transaction, and any exception is logged, yields -1 and aborts the transaction.
 */
using System;
using System.Data;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Charge.Svc
{
    public partial class clsCharge : clsMiddleTierBase
    {
        /// <summary>
        /// Settles one patient at discharge: closes the registration, confirms the leave
        /// certificate, frees the bed and writes a transfer record and a transfer detail record.
        /// AutoComplete lets COM+ complete the transaction when the method returns, unless a
        /// failed statement has voted it down with SetAbort.
        /// </summary>
        [AutoComplete()]
        public long m_lngReckoning(IPrincipal p_objPrincipal, clsBihCharge_VO Charge_VO, out string ChargeNo, string p_strHjalririaID)
        {
            // lngRes is overwritten by every statement, so the earlier updates' results do not
            // reach the caller once a later statement runs.
            long lngRes = 0;
            long lngRowAffected = 0;
            string strSql = "";
            DateTime time1 = DateTime.Now;


            // ChargeNo is a 20-character local time stamp: a four-digit year, then two digits each
            // for month, day, hour, minute and second, then six digits of fractions of a second.
            // It is set before the privilege check because an out parameter must be assigned on
            // every return path, including the early -1.
            ChargeNo = time1.ToString("yyyyMMddHHmmssffffff");

            // Both overloads pass the same class and method names, so the check does not tell
            // single and batch calls apart. A negative result ends the call before any SQL runs.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngReckoning");

            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                // One service object runs every statement in this call. Each statement gets its
                // own array from CreateDatabaseParameter, and the count passed must match the
                // question marks in that SQL.
                clsHRPTableService objHRPSql = new clsHRPTableService();
                IDataParameter[] objParam = null;

                //修改挂号表稳定性（出院）
                strSql = @"update t_opr_bih_register set pstatus_int = 3, feestatus_int = 3, operatorid_chr = ? where registerid_chr = ? and hjalririaid_chr = ?";
                // Binding order is operator, registration, hjalriria. The value 3 is written to
                // both pstatus_int and feestatus_int. A registration with no matching row updates
                // nothing, and the call goes on to the next statement.
                objHRPSql.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = Charge_VO.OperEmp;
                objParam[1].Value = Charge_VO.RegisterID;
                objParam[2].Value = p_strHjalririaID;
                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);

                //修改离院证明状态
                strSql = @"update t_opr_bih_leave set modify_dat = sysdate, pstatus_int = 1, operatorid_chr = ? where status_int = 1 and registerid_chr = ? and hjalririaid_chr = ?";
                // Only leave rows whose status_int is 1 are touched. Their pstatus_int becomes 1,
                // and modify_dat takes the database clock through sysdate rather than time1, so it
                // can differ from the moment encoded in ChargeNo.
                objHRPSql.CreateDatabaseParameter(3, out objParam);
                objParam[0].Value = Charge_VO.OperEmp;
                objParam[1].Value = Charge_VO.RegisterID;
                objParam[2].Value = p_strHjalririaID;
                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);

                //病床状态转为空闲
                strSql = @"update t_bse_bed set status_int = 1, bihregisterid_chr = '' where bihregisterid_chr = ? and hjalririaid_chr = ?";
                // The bed is found by the registration it holds, not by a bed id, so every bed
                // linked to this registration in this hjalriria is set to status 1 and unlinked.
                // Only two values are bound here, registration then hjalriria, with no operator.
                objHRPSql.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = Charge_VO.RegisterID;
                objParam[1].Value = p_strHjalririaID;
                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);

                //添加结算转床记录
                strSql = @"insert into t_opr_bih_transfer (transferid_chr, sourcebedid_chr, targetbedid_chr, type_int, des_vchr, operatorid_chr, registerid_chr, 
                                                            modify_dat, sourcedeptid_chr, sourceareaid_chr, targetdeptid_chr, targetareaid_chr,hjalririaid_chr)
                                       select LPAD (seq_opr_bih_transfer.NEXTVAL, 12, '0'),
                                              a.sourcebedid_chr,
                                              a.targetbedid_chr,
                                              6,
                                              '', ?,                                               
                                              a.registerid_chr,
                                              sysdate,
                                              a.sourcedeptid_chr,
                                              a.sourceareaid_chr, 
                                              a.targetdeptid_chr, 
                                              a.targetareaid_chr,
                                              a.hjalririaid_chr 
                                          from t_opr_bih_transfer a 
                                         where a.transferid_chr = (
                                                                    select max(b.transferid_chr) 
                                                                      from t_opr_bih_transfer b 
                                                                     where b.type_int = 7                                
                                                                       and b.registerid_chr = ?
                                                                       and b.hjalririaid_chr = ?)
                                            and a.hjalririaid_chr = ?";
                // The copied row is the newest type 7 transfer of this registration. Ids are
                // zero-padded to 12 characters, so the string max follows sequence order. With no
                // type 7 row, nothing is inserted and no error is raised. Values bind by position,
                // so their order must follow the question marks: operator in the select list, then
                // registration and hjalriria in the subquery, then hjalriria again for the outer
                // row.
                objHRPSql.CreateDatabaseParameter(4, out objParam);
                objParam[0].Value = Charge_VO.OperEmp;
                objParam[1].Value = Charge_VO.RegisterID;
                objParam[2].Value = p_strHjalririaID;
                objParam[3].Value = p_strHjalririaID;
                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);
				
				// The detail row reads the same newest type 7 transfer as the insert above. The
				// type 6 row just added does not match the subquery, so this order of the two
				// inserts does not change which row is copied. Its id comes from a separate
				// NEXTVAL, so it differs from the id of the type 6 row. LPAD turns, for example,
				// sequence value 345 into '000000000345', and a value longer than 12 digits would
				// be cut to 12 characters.
				strSql = @"insert into t_opr_bih_transferdetail
  (transferid_vchr,
   registerid_vchr,
   type_int,
   operator_vchr,
   operatedate_dat,
   sourcedeptid_vchr,
   sourceareaid_vchr,
   sourcebedid_vchr,
   targetdeptid_vchr,
   targetareaid_vchr,
   targetbedid_vchr,
   assigndate_dat,
   des_vchr,
   hjalririaid_chr)
  select lpad(seq_opr_bih_transfer.nextval, 12, '0'),
         a.registerid_chr,
         13,
         ?,
         sysdate,
         a.sourcedeptid_chr,
         a.sourceareaid_chr,
         a.sourcebedid_chr,
         a.targetdeptid_chr,
         a.targetareaid_chr,
         a.targetbedid_chr,
         null,
         null,
         a.hjalririaid_chr
    from t_opr_bih_transfer a
   where a.transferid_chr =
         (select max(b.transferid_chr)
            from t_opr_bih_transfer b
           where b.type_int = 7
             and b.registerid_chr = ?
             and b.hjalririaid_chr = ?)
     and a.hjalririaid_chr = ?";
                // Bound exactly like the transfer insert. The operator lands in operator_vchr,
                // while assigndate_dat and des_vchr are written as null.
                objHRPSql.CreateDatabaseParameter(4, out objParam);
                objParam[0].Value = Charge_VO.OperEmp;
                objParam[1].Value = Charge_VO.RegisterID;
                objParam[2].Value = p_strHjalririaID;
                objParam[3].Value = p_strHjalririaID;
                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);
            }
            catch (Exception objEx)
            {
                // The exception is logged, -1 is returned and SetAbort votes the transaction down,
                // so the statements already run are rolled back.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }

            // Returns -1 after a failed privilege check or an exception, otherwise whatever
            // lngExecuteParameterSQL reported for the transfer detail insert.
            return lngRes;
        }

        /// <summary>
        /// 出院结算
        /// </summary>
        [AutoComplete()]
        public long m_lngReckoning(IPrincipal p_objPrincipal, clsBihCharge_VO[] Charge_VO, out string ChargeNo, string p_strHjalririaID)
        {
            // Runs the same statements as the single overload for each element of Charge_VO, in
            // array order, inside the one transaction of this call.
            long lngRes = 0;
            long lngRowAffected = 0;
            string strSql = "";
            DateTime time1 = DateTime.Now;
            

            // A single ChargeNo is returned for the whole batch, not one per element.
            ChargeNo = time1.ToString("yyyyMMddHHmmssffffff");
            
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngReckoning");

            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPSql = new clsHRPTableService();
                IDataParameter[] objParam = null;
                int i;
                // Each element uses its own operator, but all share p_strHjalririaID. A failure in
                // one element stops the loop and aborts the transaction for all elements. An empty
                // array runs nothing and returns the privilege check result. A null array throws
                // inside the try, is logged and returns -1.
                for (i = 0; i < Charge_VO.Length; i++)
                {
                    //修改挂号表稳定性（出院）
                    strSql = @"update t_opr_bih_register set pstatus_int = 3, feestatus_int = 3, operatorid_chr = ? where registerid_chr = ? and hjalririaid_chr = ?";
                    objHRPSql.CreateDatabaseParameter(3, out objParam);
                    // Each element supplies its own OperEmp and RegisterID. If two elements carry
                    // the same RegisterID, the statements run twice for it, and the second pass
                    // inserts another type 6 and type 13 row from the same type 7 source.
                    objParam[0].Value = Charge_VO[i].OperEmp;
                    objParam[1].Value = Charge_VO[i].RegisterID;
                    objParam[2].Value = p_strHjalririaID;
                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);

                    //修改离院证明状态
                    strSql = @"update t_opr_bih_leave set modify_dat = sysdate, pstatus_int = 1, operatorid_chr = ? where status_int = 1 and registerid_chr = ? and hjalririaid_chr = ?";
                    objHRPSql.CreateDatabaseParameter(3, out objParam);
                    objParam[0].Value = Charge_VO[i].OperEmp;
                    objParam[1].Value = Charge_VO[i].RegisterID;
                    objParam[2].Value = p_strHjalririaID;
                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);

                    //病床状态转为空闲
                    strSql = @"update t_bse_bed set status_int = 1, bihregisterid_chr = '' where bihregisterid_chr = ? and hjalririaid_chr = ?";
                    objHRPSql.CreateDatabaseParameter(2, out objParam);
                    objParam[0].Value = Charge_VO[i].RegisterID;
                    objParam[1].Value = p_strHjalririaID;
                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);

                    //添加结算转床记录
                    strSql = @"insert into t_opr_bih_transfer (transferid_chr, sourcebedid_chr, targetbedid_chr, type_int, des_vchr, operatorid_chr, registerid_chr, 
                                                            modify_dat, sourcedeptid_chr, sourceareaid_chr, targetdeptid_chr, targetareaid_chr,hjalririaid_chr)
                                       select LPAD (seq_opr_bih_transfer.NEXTVAL, 12, '0'),
                                              a.sourcebedid_chr,
                                              a.targetbedid_chr,
                                              6,
                                              '', ?,                                               
                                              a.registerid_chr,
                                              sysdate,
                                              a.sourcedeptid_chr,
                                              a.sourceareaid_chr, 
                                              a.targetdeptid_chr, 
                                              a.targetareaid_chr,
                                              a.hjalririaid_chr
                                          from t_opr_bih_transfer a 
                                         where a.transferid_chr = (
                                                                    select max(b.transferid_chr) 
                                                                      from t_opr_bih_transfer b 
                                                                     where b.type_int = 7                                
                                                                       and b.registerid_chr = ?
                                                                       and b.hjalririaid_chr = ?)
                                            and a.hjalririaid_chr = ?";
                    // As in the single overload, an element whose registration has no type 7
                    // transfer adds no rows here, and the loop carries on to the next element.
                    objHRPSql.CreateDatabaseParameter(4, out objParam);
                    objParam[0].Value = Charge_VO[i].OperEmp;
                    objParam[1].Value = Charge_VO[i].RegisterID;
                    objParam[2].Value = p_strHjalririaID;
                    objParam[3].Value = p_strHjalririaID;
                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);
					
					strSql = @"insert into t_opr_bih_transferdetail
  (transferid_vchr,
   registerid_vchr,
   type_int,
   operator_vchr,
   operatedate_dat,
   sourcedeptid_vchr,
   sourceareaid_vchr,
   sourcebedid_vchr,
   targetdeptid_vchr,
   targetareaid_vchr,
   targetbedid_vchr,
   assigndate_dat,
   des_vchr,
   hjalririaid_chr)
  select lpad(seq_opr_bih_transfer.nextval, 12, '0'),
         a.registerid_chr,
         13,
         ?,
         sysdate,
         a.sourcedeptid_chr,
         a.sourceareaid_chr,
         a.sourcebedid_chr,
         a.targetdeptid_chr,
         a.targetareaid_chr,
         a.targetbedid_chr,
         null,
         null,
         a.hjalririaid_chr
    from t_opr_bih_transfer a
   where a.transferid_chr =
         (select max(b.transferid_chr)
            from t_opr_bih_transfer b
           where b.type_int = 7
             and b.registerid_chr = ?
             and b.hjalririaid_chr = ?)
    and a.hjalririaid_chr = ?";
                    objHRPSql.CreateDatabaseParameter(4, out objParam);
                    objParam[0].Value = Charge_VO[i].OperEmp;
                    objParam[1].Value = Charge_VO[i].RegisterID;
                    objParam[2].Value = p_strHjalririaID;
                    objParam[3].Value = p_strHjalririaID;
                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, out lngRowAffected, objParam);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }

            // For a non-empty array that completes, this is the result of the last element's
            // transfer detail insert.
            return lngRes;
        }
    }
}
