/*
 * Server-side routines for inpatient charging that run in a COM+ context ([AutoComplete],
 * ContextUtil.SetAbort). They copy prescription detail rows for registrations into
 * t_bih_opr_putmeddetail and stamp the linked patient charges as activated. They also list invoice
 * or prepayment receipts in a number range, test whether a number is already used, renumber
 * invoices across related tables with a log row, read that log, and move a register's check
 * status. Each method runs m_lngCheckCallPrivilege before any database access and talks to the
 * database through clsHRPTableService with positional ? markers, so values must be bound in marker
 * order. Exceptions are logged through clsLogText instead of rethrown, and the write paths call
 * SetAbort to vote the transaction down.
 */
using System;
using System.Collections.Generic; 
using System.EnterpriseServices; 
using System.Security.Principal;
using System.Data; 

using jalmeDor; 
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Ipd.Charge.Svc
{
    public partial class clsCharge : clsMiddleTierBase
    {



        #region 处方发药到医人明细

        /// <summary>
        ///新开医嘱根据处方发药到医人明细表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="arrRegisterId">病人标识列表</param>
        /// <param name="operatorId">操作人</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long CreatePutMedDetailByDptType(IPrincipal p_objPrincipal, System.Collections.ArrayList arrRegisterId, string operatorId, int dptType, string p_strHjalririaID)
        {
            // Holds the result of the most recent query or write and is what the method returns;
            // an empty arrRegisterId skips the loop and returns 0.
            long lngRes = 0;
            long functionReturnValue = 0;

            // Failing the privilege check returns -1 before any query, so nothing is read or
            // written.
            functionReturnValue = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "CreatePutMedDetailByDptType");
            if (functionReturnValue < 0)
            {
                return -1;
            }


            // Reused for every registration; each query call reassigns it through its out
            // parameter.
            clsT_Bih_Opr_Putmeddetail_VO[] emOrder = null;
            // Registrations are handled in list order, and ToString lets the ArrayList hold any
            // element type that renders as a register id.
            for (int i = 0; i < arrRegisterId.Count; i++)
            {
                // dptType 1 reads rows through GetCDRecipeDetailByRegisterId; every other value,
                // including 0 and negatives, uses GetRecipeDetailByRegisterId. Both fill emOrder
                // with put-med detail value objects.
                if (dptType == 1)
                {
                    // A fresh clsCommonQuery is built and disposed for each registration, so no
                    // query object outlives one iteration.
                    clsCommonQuery boCommonQuery = new clsCommonQuery();
                    lngRes = boCommonQuery.GetCDRecipeDetailByRegisterId(p_objPrincipal, arrRegisterId[i].ToString(), out emOrder, p_strHjalririaID);
                    boCommonQuery.Dispose();
                    boCommonQuery = null;
                }
                else
                {
                    clsCommonQuery boCommonQuery = new clsCommonQuery();
                    lngRes = boCommonQuery.GetRecipeDetailByRegisterId(p_objPrincipal, arrRegisterId[i].ToString(), out emOrder, p_strHjalririaID);
                    boCommonQuery.Dispose();
                    boCommonQuery = null;
                }
                // Short-circuit evaluation means emOrder.Length is read only after a positive
                // query result. A registration whose query returns zero or a negative value is
                // skipped without aborting, and that value stays in lngRes for the next pass or
                // for the return.
                if (lngRes > 0 && emOrder.Length > 0)
                {
                    for (int j = 0; j < emOrder.Length; j++)
                    {
                        // The caller's operator overwrites the creator on every row before the
                        // insert, so creator_chr in the new row is operatorId and not whatever the
                        // query returned.
                        emOrder[j].m_strCREATOR_CHR = operatorId;
                        // Only rows whose item source type is 1 produce a put-med detail row;
                        // every row, whatever its source type, still has its patient charge
                        // stamped below.
                        if (emOrder[j].m_intITEMSRCTYPE_INT == 1)
                        {
                            // AddNewPutMedDetail repeats the privilege check under its own method
                            // name, so the principal must be allowed both methods for the insert
                            // to run.
                            lngRes = AddNewPutMedDetail(p_objPrincipal, emOrder[j], p_strHjalririaID);
                            if (lngRes < 0)
                            {
                                // The first negative result cancels the transaction and is returned
                                // at once; the remaining items and registrations are not processed.
                                ContextUtil.SetAbort();
                                return lngRes;
                            }
                        }

                        // Called for each row using the row's pchargeid; a row of source type 1
                        // reaches this only after its insert returned a non-negative result.
                        lngRes = this.UpdatePatientCharge(p_objPrincipal, emOrder[j].m_strPCHARGEID_CHR, operatorId, p_strHjalririaID);
                        if (lngRes < 0)
                        {
                            // A failed charge update aborts the same way as a failed insert, so
                            // the inserts already made in this call are part of the vetoed
                            // transaction.
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                    }
                }
            }

            // After a full run this is the result of the last UpdatePatientCharge, or the last
            // query result when the final registration returned no rows.
            return lngRes;
        }

        /// <summary>
        /// 添加新的发药到医人明细
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord">发药到医人明细表对象</param>
        /// <returns>大于0成功，小于0失败</returns>
        [AutoComplete]
        private long AddNewPutMedDetail(System.Security.Principal.IPrincipal p_objPrincipal, 
            clsT_Bih_Opr_Putmeddetail_VO p_objRecord, string p_strHjalririaID)
        { 
            #region
            // Returned to the caller: negative on privilege failure or exception, otherwise
            // whatever lngExecuteParameterSQL reported.
            long lngRes = 0;

            // Checks the privilege under the name AddNewPutMedDetail, separate from the check made
            // by CreatePutMedDetailByDptType.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "AddNewPutMedDetail");
            if (lngRes < 0)
            {
                return -1;
            }
             

            // Created before the try block and disposed only on the success path inside it.
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            #region 为保持原作者的方式此处保留，其实CheckConnected已带有检查连接的功能
            if (lngRes < 0)
            {
                return lngRes;
            }
            #endregion

            // The key is the next value of seq_putmeddetail, left-padded with zeros to 18
            // characters, and create_dat takes the database sysdate. The 36 columns therefore take
            // 34 ? markers, matching the 34 parameters created below.
            string strSQL = "insert into t_bih_opr_putmeddetail \r\n" +
                    "                (putmeddetailid_chr, areaid_chr, paientid_chr, registerid_chr, orderid_chr,\r\n" +
                    "                 orderexecid_chr, orderexectype_int, recipeno_int, dosage_dec, dosageunit_vchr,\r\n" +
                    "                 chargeitemid_chr, medid_chr,medname_vchr, isrich_int,dosetypeid_chr, \r\n" +
                    "                 execfreqid_chr, exectimes_int, execdays_int, unitprice_mny, unit_vchr, \r\n" +
                    "                 get_dec, pchargeid_chr, creator_chr, create_dat, isput_int,\r\n" +
                    "                 puttype_int, putmedreqid_chr, exectime_vchr, needconfirm_int, activatetype_int, \r\n" +
                    "                 isrecruit_int, outgetmeddays_int, medicnetype_int, putmedtype_int, bedid_chr, hjalririaid_chr) \r\n" +
                    "                values (lpad(seq_putmeddetail.nextval,18,'0'), ?, ?, ?, ?,\r\n" +
                    "                        ?, ?, ?, ?, ?,\r\n" +
                    "                        ?, ?, ?, ?, ?,\r\n" +
                    "                        ?, ?, ?, ?, ?,\r\n" +
                    "                        ?, ?, ?, sysdate, ?,\r\n" +
                    "                        ?, ?, ?, ?, ?,\r\n" +
                    "                        ?, ?, ?, ?, ?, ? )";

            try
            {
                //参数准备
                IDataParameter[] objSqlParams = null;
                // One parameter per marker; index n fills the (n+1)-th marker in the column list,
                // so index 0 goes to areaid_chr and index 33 to hjalririaid_chr.
                objHRPSvc.CreateDatabaseParameter(34, out objSqlParams);


                // Assignments must follow the column order of the insert exactly, because binding
                // is by position and not by name.
                objSqlParams[0].Value = p_objRecord.m_strAREAID_CHR;
                objSqlParams[1].Value = p_objRecord.m_strPAIENTID_CHR;
                objSqlParams[2].Value = p_objRecord.m_strREGISTERID_CHR;
                objSqlParams[3].Value = p_objRecord.m_strORDERID_CHR;
                objSqlParams[4].Value = p_objRecord.m_strORDEREXECID_CHR;
                objSqlParams[5].Value = p_objRecord.m_intORDEREXECTYPE_INT;
                objSqlParams[6].Value = p_objRecord.m_intRECIPENO_INT;
                objSqlParams[7].Value = p_objRecord.m_dblDOSAGE_DEC;
                objSqlParams[8].Value = p_objRecord.m_strDOSAGEUNIT_VCHR;
                objSqlParams[9].Value = p_objRecord.m_strCHARGEITEMID_CHR;
                objSqlParams[10].Value = p_objRecord.m_strMEDID_CHR;
                objSqlParams[11].Value = p_objRecord.m_strMEDNAME_VCHR;
                objSqlParams[12].Value = p_objRecord.m_intISRICH_INT;
                objSqlParams[13].Value = p_objRecord.m_strDOSETYPEID_CHR;
                objSqlParams[14].Value = p_objRecord.m_strEXECFREQID_CHR;
                objSqlParams[15].Value = p_objRecord.m_intEXECTIMES_INT;
                objSqlParams[16].Value = p_objRecord.m_intEXECDAYS_INT;
                objSqlParams[17].Value = p_objRecord.m_dblUNITPRICE_MNY;
                objSqlParams[18].Value = p_objRecord.m_strUNIT_VCHR;
                objSqlParams[19].Value = p_objRecord.m_dblGET_DEC;
                objSqlParams[20].Value = p_objRecord.m_strPCHARGEID_CHR;
                objSqlParams[21].Value = p_objRecord.m_strCREATOR_CHR;
                // Index 22 lands on isput_int because create_dat, which sits between creator_chr
                // and isput_int, is filled by sysdate and has no marker.
                objSqlParams[22].Value = 0;// 是否已发药
                objSqlParams[23].Value = p_objRecord.m_intPUTTYPE_INT;  // 发药类型；普通/加急
                objSqlParams[24].Value = p_objRecord.m_strPUTMEDREQID_CHR;  // 发药申请明细标识
                objSqlParams[25].Value = p_objRecord.m_strEXECTIME_VCHR;  // 频次执行时间
                objSqlParams[26].Value = p_objRecord.m_intNEEDCONFIRM_INT;  // 是否需要信息确认
                objSqlParams[27].Value = p_objRecord.m_intACTIVATETYPE_INT;  // 激活方式
                objSqlParams[28].Value = p_objRecord.m_intISRECRUIT_INT;  // 是否物资回收
                objSqlParams[29].Value = p_objRecord.m_intOUTGETMEDDAYS_INT;  // 补领估计天数
                objSqlParams[30].Value = p_objRecord.m_intMEDICNETYPE_INT;  // 医疗机构制剂
                objSqlParams[31].Value = p_objRecord.m_intPUTMEDTYPE_INT;  
                objSqlParams[32].Value = p_objRecord.m_strBedID;
                // The caller's hjalriria id is stored on the row instead of a value taken from
                // p_objRecord.
                objSqlParams[33].Value = p_strHjalririaID; 


                long lngRowAffected = -1;
                // The affected-row count is not examined; only the service's return value decides
                // success.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objSqlParams);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                // 此处需要处理任何可能产生的异常
                // 此类情况大多数因为SQL执行参数传递错误，或者网络连接、数据库连接问题

                string strMsg = objEx.Message;
                // Exceptions are logged and not rethrown. The method then returns -1, so the
                // caller stops.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
            }

            return lngRes;
            #endregion
        }


        /// <summary>
        /// 更新患者收费单为处方发药到医人收取成功
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="patCharegeId">收费单标识</param>
        /// <param name="operatorId">操作人</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>大于0成功，小于0失败</returns>
        [AutoComplete]
        private long UpdatePatientCharge(System.Security.Principal.IPrincipal p_objPrincipal, 
            string patCharegeId, string operatorId, string p_strHjalririaID)
        {
            #region
            long lngRes = 0;

            // Runs for every charge id, so a batch of N rows in CreatePutMedDetailByDptType makes
            // N privilege checks here.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "UpdatePatientCharge");
            if (lngRes < 0)
            {
                return -1;
            }


            // Sets the activation time to the database sysdate and the activator to the operator,
            // matched by charge id and hjalriria. The number of rows matched is not checked.
            string strSQL = "\r\n" +
                "\t\t\t\tupdate t_opr_bih_patientcharge\r\n" +
                "   set active_dat = sysdate, activator_chr = ?\r\n" +
                " where pchargeid_chr = ? and hjalririaid_chr = ?";


            try
            {
                // Built inside the try, so a failure while constructing it is logged and returned
                // as -1.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                //参数准备
                IDataParameter[] objSqlParams = null;
                objHRPSvc.CreateDatabaseParameter(3, out objSqlParams);


                objSqlParams[0].Value = operatorId;
                // The charge id is trimmed before binding so padded ids still match; a null id
                // throws here, which the catch turns into a logged -1.
                objSqlParams[1].Value = patCharegeId.Trim();
                objSqlParams[2].Value = p_strHjalririaID; 


                long lngRowAffected = -1;
                // Zero matched rows are not treated as an error; the service result is returned as
                // is.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objSqlParams);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                // 此处需要处理任何可能产生的异常
                // 此类情况大多数因为SQL执行参数传递错误，或者网络连接、数据库连接问题

                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                // Any exception yields -1, which makes CreatePutMedDetailByDptType abort and stop.
                lngRes = -1;
            } 
            return lngRes;

            #endregion
        }

        #endregion


        /// <summary>
        /// 门诊结帐界面加载发票信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strBeginNO"></param>
        /// <param name="p_strEndNO"></param>
        /// <param name="p_dtbInoice"></param>
        /// <param name="intType"></param>
        /// <param name="UID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetOutpatientinv(IPrincipal p_objPrincipal, string p_strBeginNO, string p_strEndNO, ref DataTable p_dtbInoice, int intType, string UID, string p_strHjalririaID)
        {
            // This is overwritten by the privilege check at once, so the -1 start value is never
            // what gets returned.
            long lngRes = -1;

            string strGetInoice = string.Empty;
            // Cleared first, so every early return leaves the caller with a null table.
            p_dtbInoice = null;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngGetOutpatientinv");
            if (lngRes < 0)
            {
                return -1;
            }

            // With a null or empty UID the method returns the non-negative privilege result
            // without running any query.
            if (string.IsNullOrEmpty(UID))
            {
                return lngRes;
            }

            #region 操作员是ALL时
            // The comparison is case-sensitive, so only lower-case "all" drops the operator
            // filter; any other text, such as "ALL", is used as an operator id.
            if (UID == "all")
            {
                #region 不填操作员时，sql

                // intType 0 reads invoices from t_opr_bih_invoice2 and intType 1 reads prepayment
                // receipts from t_opr_bih_prepay. Any other value leaves strGetInoice empty, and
                // that empty text is still passed to the query call below.
                if (intType == 0)
                {
                    // 2007-09-14 修正查询在同一次收费中，多种费用的W1发票信息重复出现的问题
                    strGetInoice = "select distinct f.patientcardid_chr as patientid,\r\n" +
                                   "                                   h.lastname_vchr as patientname,\r\n" +
                                   "                                   a.invoiceno_vchr as invoiceno,\r\n" +
                                   "                                   '' newinvoiceno,\r\n" +
                                   "                                   e.lastname_vchr as opremp,\r\n" +
                                   "                                   a.invdate_dat as balancedate,\r\n" +
                                   "                                   '' as status\r\n" +
                                   "                              from t_opr_bih_invoice2       a,\r\n" +
                                   "                                   t_opr_bih_chargedefinv   b,\r\n" +
                                   "                                   t_opr_bih_charge         c,\r\n" +
                                   "                                   t_opr_bih_register       d,\r\n" +
                                   "                                   t_bse_employee           e,\r\n" +
                                   "                                   t_bse_patientcard        f,\r\n" +
                                   "                                   t_opr_bih_registerdetail h\r\n" +
                                   "                             where a.invoiceno_vchr = b.invoiceno_vchr(+)\r\n" +
                                   "                               and b.chargeno_chr = c.chargeno_chr(+)\r\n" +
                                   "                               and c.operemp_chr = e.empid_chr(+)\r\n" +
                                   "                               and c.registerid_chr = d.registerid_chr(+)\r\n" +
                                   "                               and c.registerid_chr = h.registerid_chr(+)\r\n" +
                                   "                               and d.patientid_chr = f.patientid_chr(+)\r\n" +
                                   "                               and a.invoiceno_vchr >= ?\r\n" +
                                   "                               and a.invoiceno_vchr <= ?\r\n" +
                                   "                               and a.hjalririaid_chr(+) = ?\r\n" +
                                   "                               and b.hjalririaid_chr(+) = ?\r\n" +
                                   "                               and c.hjalririaid_chr(+) = ?\r\n" +
                                   "                               and d.hjalririaid_chr(+) = ?\r\n" +
                                   "                               and e.hjalririaid_chr(+) = ?\r\n" +
                                   "                               and f.hjalririaid_chr(+) = ?\r\n" +
                                   "                               and h.hjalririaid_chr(+) = ?\r\n" +
                                   "                               order by a.invoiceno_vchr";
                }
                else if (intType == 1)
                {
                    // Patient and employee are inner joins, so a receipt whose patient or creator
                    // row is missing for this hjalriria is dropped. The card is an outer join, so
                    // a missing card only leaves patientid null, and only receipts with status_int
                    // 1 are listed.
                    strGetInoice = "select c.patientcardid_chr as patientid,\r\n" +
                               "                                   p.lastname_vchr as patientname,\r\n" +
                               "                                   r.prepayinv_vchr as invoiceno,\r\n" +
                               "                                   '' newinvoiceno,\r\n" +
                               "                                   e.lastname_vchr as opremp,\r\n" +
                               "                                   r.create_dat as balancedate,\r\n" +
                               "                                   '' as status\r\n" +
                               "                              from t_opr_bih_prepay r, t_bse_patient p, t_bse_employee e,t_bse_patientcard c\r\n" +
                               "                             where p.patientid_chr = r.patientid_chr\r\n" +
                               "                               and e.empid_chr = r.creatorid_chr\r\n" +
                               "                               and r.patientid_chr = c.patientid_chr(+)\r\n" +
                               "                               and r.status_int = 1\r\n" +
                               "                               and r.prepayinv_vchr >= ?\r\n" +
                               "                               and r.prepayinv_vchr <= ?\r\n" +
                               "                               and r.hjalririaid_chr = ?\r\n" +
                               "                               and p.hjalririaid_chr = ?\r\n" +
                               "                               and e.hjalririaid_chr = ?\r\n" +
                               "                               and c.hjalririaid_chr(+) = ?\r\n" +
                               "                             order by r.prepayinv_vchr";
                }

                #endregion
            }
            else
            {
                #region 填写了操作员时，sql

                // Same invoice query plus c.operemp_chr = ?. Because that predicate carries no
                // (+), invoices without a charge row from this operator are excluded.
                if (intType == 0)
                {
                    // 2007-09-14 修正查询在同一次收费中，多种费用的W1发票信息重复出现的问题
                    strGetInoice = "select distinct f.patientcardid_chr as patientid,\r\n" +
                                   "                                   h.lastname_vchr as patientname,\r\n" +
                                   "                                   a.invoiceno_vchr as invoiceno,\r\n" +
                                   "                                   '' newinvoiceno,\r\n" +
                                   "                                   e.lastname_vchr as opremp,\r\n" +
                                   "                                   a.invdate_dat as balancedate,\r\n" +
                                   "                                   '' as status\r\n" +
                                   "                              from t_opr_bih_invoice2       a,\r\n" +
                                   "                                   t_opr_bih_chargedefinv   b,\r\n" +
                                   "                                   t_opr_bih_charge         c,\r\n" +
                                   "                                   t_opr_bih_register       d,\r\n" +
                                   "                                   t_bse_employee           e,\r\n" +
                                   "                                   t_bse_patientcard        f,\r\n" +
                                   "                                   t_opr_bih_registerdetail h\r\n" +
                                   "                             where a.invoiceno_vchr = b.invoiceno_vchr(+)\r\n" +
                                   "                               and b.chargeno_chr = c.chargeno_chr(+)\r\n" +
                                   "                               and c.operemp_chr = e.empid_chr(+)\r\n" +
                                   "                               and c.registerid_chr = d.registerid_chr(+)\r\n" +
                                   "                               and c.registerid_chr = h.registerid_chr(+)\r\n" +
                                   "                               and d.patientid_chr = f.patientid_chr(+)\r\n" +
                                   "                               and a.invoiceno_vchr >= ?\r\n" +
                                   "                               and a.invoiceno_vchr <= ?\r\n" +
                                   "                               and c.operemp_chr = ?\r\n" +
                                   "                               and a.hjalririaid_chr(+) = ?\r\n" +
                                   "                               and b.hjalririaid_chr(+) = ?\r\n" +
                                   "                               and c.hjalririaid_chr(+) = ?\r\n" +
                                   "                               and d.hjalririaid_chr(+) = ?\r\n" +
                                   "                               and e.hjalririaid_chr(+) = ?\r\n" +
                                   "                               and f.hjalririaid_chr(+) = ?\r\n" +
                                   "                               and h.hjalririaid_chr(+) = ?\r\n" +
                                   "                               order by a.invoiceno_vchr";
                }
                else if (intType == 1)
                {
                    // Same prepayment query, narrowed to receipts whose creatorid_chr equals the
                    // operator id.
                    strGetInoice = "select c.patientcardid_chr as patientid,\r\n" +
                               "                                   p.lastname_vchr as patientname,\r\n" +
                               "                                   r.prepayinv_vchr as invoiceno,\r\n" +
                               "                                   '' newinvoiceno,\r\n" +
                               "                                   e.lastname_vchr as opremp,\r\n" +
                               "                                   r.create_dat as balancedate,\r\n" +
                               "                                   '' as status\r\n" +
                               "                              from t_opr_bih_prepay r, t_bse_patient p, t_bse_employee e,t_bse_patientcard c\r\n" +
                               "                             where p.patientid_chr = r.patientid_chr\r\n" +
                               "                               and e.empid_chr = r.creatorid_chr\r\n" +
                               "                               and r.patientid_chr = c.patientid_chr(+)\r\n" +
                               "                               and r.status_int = 1\r\n" +
                               "                               and r.prepayinv_vchr >= ?\r\n" +
                               "                               and r.prepayinv_vchr <= ?\r\n" +
                               "                               and r.creatorid_chr = ?\r\n" +
                               "                               and r.hjalririaid_chr = ?\r\n" +
                               "                               and p.hjalririaid_chr = ?\r\n" +
                               "                               and e.hjalririaid_chr = ?\r\n" +
                               "                               and c.hjalririaid_chr(+) = ?\r\n" +
                               "                             order by r.prepayinv_vchr";
                }

                #endregion
            }
            #endregion

            try
            {
                // Created inside the try, so construction failures are only logged.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                //参数准备
                IDataParameter[] objSqlParams = null;

                // 操作员为“ALL”时
                if (UID == "all")
                {
                    // Values bind by position and must follow the ? markers: begin, end, then the
                    // hjalriria id once for each hjalriria filter.
                    objHRPSvc.CreateDatabaseParameter(intType == 0 ? 9 : 6, out objSqlParams);
                    // For intType 0 this fills 2 + 7 = 9 slots and for intType 1 it fills 2 + 4 =
                    // 6, matching the hjalriria markers in each query.
                    objSqlParams[0].Value = p_strBeginNO;
                    objSqlParams[1].Value = p_strEndNO;
                    // Every slot after the two range bounds receives the same hjalriria id.
                    for (int i = 2; i < objSqlParams.Length; i++)
                    {
                        objSqlParams[i].Value = p_strHjalririaID;
                    }
                }
                else
                {
                    // With an operator, the invoice query takes 10 parameters: begin, end,
                    // operator and seven hjalriria ids. The prepayment query takes 7: begin, end,
                    // operator and four hjalriria ids. The loop fills every slot from index 3 with
                    // the hjalriria id.
                    objHRPSvc.CreateDatabaseParameter(intType == 0 ? 10 : 7, out objSqlParams);
                    objSqlParams[0].Value = p_strBeginNO;
                    objSqlParams[1].Value = p_strEndNO;
                    // The operator sits at index 2 because in both operator queries its marker
                    // comes straight after the two range markers.
                    objSqlParams[2].Value = UID;
                    for (int i = 3; i < objSqlParams.Length; i++)
                    {
                        objSqlParams[i].Value = p_strHjalririaID;
                    }
                }
                // Fills p_dtbInoice with the rows and returns the service result as the method
                // result.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strGetInoice, out p_dtbInoice, objSqlParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                // 此处需要处理任何可能产生的异常
                // 此类情况大多数因为SQL执行参数传递错误，或者网络连接、数据库连接问题

                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                // lngRes is not reset here, so the caller receives whatever value it held last,
                // possibly non-negative with a null table.
                objLogger.LogError(objEx);
            } 
            return lngRes;
        }

        /// <summary>
        /// 检验所填写的发票信息是否已经存在过
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strBegin"></param>
        /// <param name="p_strEnd"></param>
        /// <param name="intType"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public bool m_blCountSameInvo(IPrincipal p_objPrincipal, string p_strBegin, string p_strEnd, int intType, string p_strHjalririaID)
        {
            // Never set to true; a found row returns true directly, so reaching the end always
            // gives false.
            bool blnResult = false;
            // Replaced by the out argument of the first query, so this instance is never filled.
            System.Data.DataTable dtbResult = new System.Data.DataTable();
            string strInvoINoBySql = string.Empty;
            string strRtpinvoino = string.Empty;
            long lngResult = 0;

            lngResult = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_blCountSameInvo");
            if (lngResult < 0)
            {
                return false;
            }

            try
            {
                // Slot 0 holds the parameters for the invoice or prepayment lookup and slot 1
                // those for the reprint-bill lookup; each query gets its own array.
                IDataParameter[][] objSqlParams = new IDataParameter[2][];
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // Equal bounds switch to exact-match queries with two parameters, for example
                // begin and end both set to one number. Different bounds use range queries with
                // three parameters.
                if (p_strBegin == p_strEnd)//只定义了一个值串
                {
                    objHRPSvc.CreateDatabaseParameter(2, out objSqlParams[0]);
                    objSqlParams[0][0].Value = p_strBegin;
                    objSqlParams[0][1].Value = p_strHjalririaID;
                    // intType 0 checks t_opr_bih_invoice2 and intType 1 checks t_opr_bih_prepay;
                    // any other value leaves the SQL empty and skips the reprint lookup.
                    if (intType == 0)
                    {
                        strInvoINoBySql = "select i.status_int from t_opr_bih_invoice2 i where i.invoiceno_vchr = ? and i.hjalririaid_chr = ?";


                    }
                    else if (intType == 1)
                    {
                        strInvoINoBySql = "select r.status_int from t_opr_bih_prepay r where r.prepayinv_vchr = ? and r.hjalririaid_chr = ?";
                    }

                    if (intType == 0 || intType == 1)
                    {
                        objHRPSvc.CreateDatabaseParameter(2, out objSqlParams[1]);
                        objSqlParams[1][0].Value = p_strBegin;
                        objSqlParams[1][1].Value = p_strHjalririaID;

                        // A number that appears as repprnbillno_vchr in t_opr_bih_billrepeatprint
                        // also counts as already in use.
                        strRtpinvoino = "select rp.printstatus_int from t_opr_bih_billrepeatprint rp where rp.repprnbillno_vchr = ? and rp.hjalririaid_chr = ?";

                    }


                }
                else
                {
                    objHRPSvc.CreateDatabaseParameter(3, out objSqlParams[0]);
                    objSqlParams[0][0].Value = p_strBegin;
                    objSqlParams[0][1].Value = p_strEnd;
                    objSqlParams[0][2].Value = p_strHjalririaID;
                    if (intType == 0)
                    {
                        strInvoINoBySql = "select i.status_int from t_opr_bih_invoice2 i where i.invoiceno_vchr>=? and i.invoiceno_vchr<=? and i.hjalririaid_chr = ?";

                    }
                    else if (intType == 1)
                    {
                        strInvoINoBySql = "select r.status_int from t_opr_bih_prepay r where r.prepayinv_vchr>=? and r.prepayinv_vchr<=?  and r.hjalririaid_chr = ?";
                    }

                    if (intType == 0 || intType == 1)
                    {
                        objHRPSvc.CreateDatabaseParameter(3, out objSqlParams[1]);
                        objSqlParams[1][0].Value = p_strBegin;
                        objSqlParams[1][1].Value = p_strEnd;
                        objSqlParams[1][2].Value = p_strHjalririaID;

                        strRtpinvoino = "select rp.printstatus_int from t_opr_bih_billrepeatprint rp where rp.repprnbillno_vchr>=? and rp.repprnbillno_vchr<=?  and rp.hjalririaid_chr = ?";

                    }


                }
                // Any returned row counts as a match; the status_int values it selects are never
                // read.
                lngResult = objHRPSvc.lngGetDataTableWithParameters(strInvoINoBySql, out dtbResult, objSqlParams[0]);
                // On a match the method returns at once, so the reprint table is not consulted.
                if (dtbResult.Rows.Count > 0)//存在有改过的记录
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                    return true;
                }
                // Reached only when the first lookup found nothing.
                dtbResult.Dispose();
                if (intType == 0 || intType == 1)
                {
                    dtbResult = new DataTable();
                    // Runs only for intType 0 or 1, the only cases in which slot 1 and
                    // strRtpinvoino were set up.
                    lngResult = objHRPSvc.lngGetDataTableWithParameters(strRtpinvoino, out dtbResult, objSqlParams[1]);
                    if (dtbResult.Rows.Count > 0)//存在有改过的记录
                    {
                        objHRPSvc.Dispose();
                        objHRPSvc = null;
                        return true;
                    }
                    dtbResult.Dispose();
                }


                // Reached only when neither lookup found a row.
                dtbResult = null;
            }
            catch (Exception objEx)
            {
                // 此处需要处理任何可能产生的异常
                // 此类情况大多数因为SQL执行参数传递错误，或者网络连接、数据库连接问题

                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            // False here covers no match, an exception, and any result the earlier branches did
            // not turn into true.
            return blnResult;
        }

        /// <summary>
        /// 保存修改后的发票信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_MIDetail"></param>
        /// <param name="p_intType"></param>
        /// <param name="p_strUID"></param>
        /// <param name="p_lstResult"></param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateNewInvNO(System.Security.Principal.IPrincipal p_objPrincipal, clsModifyInvoiceDetail_VO[] p_MIDetail, int p_intType, string p_strUID, out List<string> p_lstResult, string p_strHjalririaID)
        {
            // A null p_MIDetail throws here, outside the try block, so that exception reaches the
            // caller instead of being logged.
            int cnt = p_MIDetail.Length;
            string strNewInvoiceNO;//新的发票值
            string strOldInvoiceNO;//旧的发票值
            long lngRes = -1;
            long lngRowAffected = 0;
            // Set once any new number already exists and never cleared. Every later entry is then
            // skipped for renumbering, though entries that also clash are still added to the
            // result list.
            bool isInsert = false;
            // The type code stored in t_opr_invnomodifyrcd: 4 for invoices (p_intType 0), 5 for
            // prepayment receipts (1), and 4 for any other value. m_lngGetModificationLog maps its
            // intType the same way.
            int intType = 4;
            if (p_intType == 0)
            {
                intType = 4;
            }
            else if (p_intType == 1)
            {
                intType = 5;
            }
            // p_lstResult gets the list before the privilege check, so the caller holds a non-null
            // list even when -1 is returned.
            List<string> lstResult = new List<string>();
            p_lstResult = lstResult;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngUpdateNewInvNO");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                IDataParameter[] objSqlParams = null;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                for (int i = 0; i < cnt; i++)
                {
                    strNewInvoiceNO = p_MIDetail[i].m_strNewInvoiceNO;
                    strOldInvoiceNO = p_MIDetail[i].m_strOldInvoiceNO;
                    // Passing the new number as both bounds makes m_blCountSameInvo do an
                    // exact-match lookup. That method also checks privileges and returns false on
                    // failure or exception, in which case the entry is renumbered.
                    if (this.m_blCountSameInvo(p_objPrincipal, strNewInvoiceNO, strNewInvoiceNO, p_intType, p_strHjalririaID))//已存在此发票值
                    {
                        // The old number is recorded so the caller can tell which entry clashed.
                        lstResult.Add(strOldInvoiceNO);
                        isInsert = true;
                        // Once a clash occurs no later statement assigns lngRes, so the method
                        // returns 0 unless an exception sets -1.
                        lngRes = 0;
                    }
                    if (!isInsert)
                    {
                        string strSQL;
                        // Prepares the reprint-table update that both branches below run first.
                        objHRPSvc.CreateDatabaseParameter(3, out objSqlParams);
                        objSqlParams[0].Value = strNewInvoiceNO;
                        objSqlParams[1].Value = strOldInvoiceNO;
                        objSqlParams[2].Value = p_strHjalririaID;

                        // Moves reprint records from the old source bill number to the new one for
                        // this hjalriria.
                        strSQL = "update t_opr_bih_billrepeatprint r\r\n                           set r.sourcebillno_vchr = ?\r\n                         where r.sourcebillno_vchr = ?\r\n                           and r.hjalririaid_chr = ?";

                        if (p_intType == 0)
                        {
                            // For invoices six tables are renumbered in turn: billrepeatprint,
                            // invoice2, chargedefinv, invoice2de, operinvonorecord and lis_getyz.
                            // Each call replaces lngRes and none is tested, so only the last
                            // statement's result survives.
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objSqlParams);
                            strSQL = "update t_opr_bih_invoice2 i\r\n                           set i.invoiceno_vchr = ?\r\n                         where i.invoiceno_vchr = ?\r\n                           and i.hjalririaid_chr = ?";
                            // A new parameter array is built for each statement; it always holds
                            // the same new, old and hjalriria values.
                            objHRPSvc.CreateDatabaseParameter(3, out objSqlParams);
                            objSqlParams[0].Value = strNewInvoiceNO;
                            objSqlParams[1].Value = strOldInvoiceNO;
                            objSqlParams[2].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objSqlParams);

                            strSQL = "update t_opr_bih_chargedefinv c\r\n                           set c.invoiceno_vchr = ?\r\n                         where c.invoiceno_vchr = ?\r\n                           and c.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(3, out objSqlParams);
                            objSqlParams[0].Value = strNewInvoiceNO;
                            objSqlParams[1].Value = strOldInvoiceNO;
                            objSqlParams[2].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objSqlParams);

                            strSQL = "update t_opr_bih_invoice2de d\r\n                           set d.invoiceno_vchr = ?\r\n                         where d.invoiceno_vchr = ?\r\n                           and d.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(3, out objSqlParams);
                            objSqlParams[0].Value = strNewInvoiceNO;
                            objSqlParams[1].Value = strOldInvoiceNO;
                            objSqlParams[2].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objSqlParams);

                            strSQL = "update t_opr_bih_operinvonorecord o\r\n                           set o.invono_vchr = ?\r\n                         where o.invono_vchr = ?\r\n                           and o.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(3, out objSqlParams);
                            objSqlParams[0].Value = strNewInvoiceNO;
                            objSqlParams[1].Value = strOldInvoiceNO;
                            objSqlParams[2].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objSqlParams);

                            strSQL = "update lis_getyz g set g.pat_rcpt_no = ? where g.pat_rcpt_no = ? and g.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(3, out objSqlParams);
                            objSqlParams[0].Value = strNewInvoiceNO;
                            objSqlParams[1].Value = strOldInvoiceNO;
                            objSqlParams[2].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objSqlParams);

                        }
                        else if (p_intType == 1)
                        {
                            // For prepayment receipts this runs the reprint update with the array
                            // built above, then renumbers t_opr_bih_prepay and
                            // t_opr_bih_operinvonorecord.
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objSqlParams);
                            strSQL = "update t_opr_bih_prepay pr set pr.prepayinv_vchr = ? where pr.prepayinv_vchr = ? and pr.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(3, out objSqlParams);
                            objSqlParams[0].Value = strNewInvoiceNO;
                            objSqlParams[1].Value = strOldInvoiceNO;
                            objSqlParams[2].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objSqlParams);

                            strSQL = "update t_opr_bih_operinvonorecord o\r\n                           set o.invono_vchr = ?\r\n                         where o.invono_vchr = ?\r\n                           and o.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(3, out objSqlParams);
                            objSqlParams[0].Value = strNewInvoiceNO;
                            objSqlParams[1].Value = strOldInvoiceNO;
                            objSqlParams[2].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objSqlParams);
                        }


                        // Runs for every non-clashing entry whatever p_intType is, so a type other
                        // than 0 or 1 writes a log row without renumbering anything. The sequence
                        // seq_opr_invnomodify supplies seqid_vchr.
                        strSQL = "insert into t_opr_invnomodifyrcd\r\n                                  (seqid_vchr,\r\n                                   oldinvoiceno_vchr,\r\n                                   newinvoiceno_vchr,\r\n                                   modify_dat,\r\n                                   opremp_vchr,\r\n                                   invoicetype_int,\r\n                                   hjalririaid_chr)\r\n                                values\r\n                                  (seq_opr_invnomodify.nextval,?,?,?,?,?,?)";

                        objHRPSvc.CreateDatabaseParameter(6, out objSqlParams);
                        objSqlParams[0].Value = strOldInvoiceNO;
                        objSqlParams[1].Value = strNewInvoiceNO;
                        // The modify time comes from the application server's clock through
                        // DateTime.Now, unlike the sysdate used elsewhere, and is typed explicitly
                        // as DateTime.
                        objSqlParams[2].DbType = System.Data.DbType.DateTime;
                        objSqlParams[2].Value = DateTime.Now;
                        objSqlParams[3].Value = p_strUID;
                        // Stores the 4 or 5 code mapped from p_intType at the top of the method.
                        objSqlParams[4].Value = intType;
                        objSqlParams[5].Value = p_strHjalririaID;

                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objSqlParams);

                    }
                }
                // Disposed only when the loop finishes without throwing.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                // 此处需要处理任何可能产生的异常
                // 此类情况大多数因为SQL执行参数传递错误，或者网络连接、数据库连接问题

                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                // An exception votes the transaction down and returns -1, whatever partial updates
                // were made.
                System.EnterpriseServices.ContextUtil.SetAbort();
                lngRes = -1;
            }
            if (isInsert)
            {
                // Any clash votes the whole transaction down, so renumbering already done for
                // earlier entries in this call is not committed along with it.
                System.EnterpriseServices.ContextUtil.SetAbort();
            }
            // Reassigns the same list instance that was handed out at the start.
            p_lstResult = lstResult;
            return lngRes;
        }
        /// <summary>
        /// 查询发票修改记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strBeginNO"></param>
        /// <param name="p_strEndNO"></param>
        /// <param name="p_dtbInoice"></param>
        /// <param name="intType"></param>
        /// <param name="UID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngGetModificationLog(System.Security.Principal.IPrincipal p_objPrincipal, string p_strBeginNO, string p_strEndNO, ref DataTable p_dtbInoice, int intType, string UID, string p_strHjalririaID)
        {
            // Unlike the other readers, an empty UID returns this -1, because the privilege check
            // runs only later.
            long lngRes = -1;
            string strGetInoice = string.Empty;
            p_dtbInoice = null;
            // Uses the same mapping as m_lngUpdateNewInvNO: 0 gives 4, 1 gives 5, and any other
            // value gives 4.
            int Type = 4;
            if (intType == 0)
            {
                Type = 4;
            }
            else if (intType == 1)
            {
                Type = 5;
            }
            // Reached before the privilege check, so an empty UID returns -1 whatever the
            // principal's rights.
            if (string.IsNullOrEmpty(UID))
            {
                return lngRes;
            }
            //如果操作员是ALL，那么以No查询并不添加操作员查询条件
            if (UID == "all")
            {
                // The range applies to the new invoice number. The employee outer join keeps log
                // rows whose operator has no employee record, with a null name, and the query sets
                // no ORDER BY.
                strGetInoice = "select i.oldinvoiceno_vchr,i.newinvoiceno_vchr,i.modify_dat,e.lastname_vchr\r\n                          from t_opr_invnomodifyrcd i,t_bse_employee e\r\n                         where i.opremp_vchr = e.empid_chr(+)\r\n                           and i.invoicetype_int = ?\r\n                           and i.newinvoiceno_vchr >= ?\r\n                           and i.newinvoiceno_vchr <= ?\r\n                           and i.hjalririaid_chr = ?\r\n                           and e.hjalririaid_chr(+) = ?";
            }
            else
            {
                //如果操作员填写的有，那么以其为准查询
                strGetInoice = "select i.oldinvoiceno_vchr,i.newinvoiceno_vchr,i.modify_dat,e.lastname_vchr\r\n                          from t_opr_invnomodifyrcd i,t_bse_employee e\r\n                         where i.opremp_vchr = e.empid_chr(+)\r\n                           and i.invoicetype_int = ?\r\n                           and i.opremp_vchr = ?\r\n                           and i.newinvoiceno_vchr >= ?\r\n                           and i.newinvoiceno_vchr <= ?\r\n                           and i.hjalririaid_chr = ?\r\n                           and e.hjalririaid_chr(+) = ?";
            }

            // Runs after the SQL text is chosen but still before any database access.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngGetModificationLog");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                //参数准备
                IDataParameter[] objSqlParams = null;
                //操作员为ALL时执行此代码
                if (UID == "all")
                {
                    // Five markers in the operator-free query: type, begin, end, and two hjalriria
                    // ids.
                    objHRPSvc.CreateDatabaseParameter(5, out objSqlParams);
                    // Order follows the markers: type, begin, end, then the hjalriria id for the
                    // log and for the employee join.
                    objSqlParams[0].Value = Type;
                    objSqlParams[1].Value = p_strBeginNO;
                    objSqlParams[2].Value = p_strEndNO;
                    objSqlParams[3].Value = p_strHjalririaID;
                    objSqlParams[4].Value = p_strHjalririaID;
                }
                else
                {
                    //非空操作员，那么带操作员查询
                    objHRPSvc.CreateDatabaseParameter(6, out objSqlParams);
                    // Order follows the markers: type, operator, begin, end, then the hjalriria id
                    // for the log and for the employee join.
                    objSqlParams[0].Value = Type;
                    objSqlParams[1].Value = UID;
                    objSqlParams[2].Value = p_strBeginNO;
                    objSqlParams[3].Value = p_strEndNO;
                    objSqlParams[4].Value = p_strHjalririaID;
                    objSqlParams[5].Value = p_strHjalririaID;
                }
                // Fills p_dtbInoice with the log rows and returns the service result.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strGetInoice, out p_dtbInoice, objSqlParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                // lngRes is not reset, so the caller sees the privilege result with a possibly
                // null table.
                objLogger.LogError(objEx);
            } 
            return lngRes;

        }

        /// <summary>
        /// 取消后，医生站标识为：取消归费,护士站表示未完成归费
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterid"></param>
        /// <param name="p_intCheckStatus"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSetSecondCommitStatus(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterid, int p_intCheckStatus, string p_strHjalririaID)
        {
            // Ends as the execute result on success, 0 when the row count is wrong, or the
            // privilege result after an exception.
            long lngRes = 0;
            long lngRowAffected = 0;
            string strSql = "";

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngSetSecondCommitStatus");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                //参数准备
                IDataParameter[] objSqlParams = null;
                // A request of 8 moves the register's check status from 2 or 7 to 8; any other
                // value moves it from 2 or 8 to 7. For example, a register at 7 asked for 8 is
                // updated, while one already at 8 matches no row.
                if (p_intCheckStatus == 8)
                {
                    strSql = "update t_opr_bih_register a\r\n   set a.checkstatus_int = 8\r\n where registerid_chr = ?\r\n   and a.hjalririaid_chr = ?\r\n   and a.checkstatus_int in (2, 7)";
                }
                else
                {
                    strSql = "update t_opr_bih_register a\r\n   set a.checkstatus_int = 7\r\n where registerid_chr = ?\r\n   and a.hjalririaid_chr = ?\r\n   and a.checkstatus_int in (2, 8)";
                }
                objHRPSvc.CreateDatabaseParameter(2, out objSqlParams);
                objSqlParams[0].Value = p_strRegisterid;
                objSqlParams[1].Value = p_strHjalririaID;
                // The status filter in the WHERE clause makes the change conditional, so
                // lngRowAffected shows whether the register was in an allowed starting state.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objSqlParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                // Exactly one row must change. Zero rows (unknown register or wrong current
                // status) or several rows abort the transaction and return 0.
                if (lngRowAffected != 1)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    lngRes = 0;
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                // An exception is logged without SetAbort and leaves lngRes at the privilege-check
                // value.
                objLogger.LogError(objEx);
            }
            return lngRes;
         
        }


    }
}
