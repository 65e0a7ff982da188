/*
 * These methods are COM+ service operations on clsCharge that write inpatient charge data: they
 * edit and delete lend-bed records, insert insurance settlement rows, undo a drug refund, add
 * bed-attached charges for patients leaving today, save department overdraft limits and copy them
 * to registrations, switch charge item types with a log, and set check flags. Each method first
 * calls m_lngCheckCallPrivilege and returns -1 when that is negative. It then binds values to
 * positional ? parameters through clsHRPTableService and logs any exception through clsLogText.
 * Every insert, update, delete and merge carries the passed hjalriria ID.
 * m_lngSaveAndUpdateDeptOverDraftLimit must run m_lngSaveDeptOverDraftLimit before it updates
 * registrations.
 */
using System;
using System.Security.Principal;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using System.EnterpriseServices;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
namespace jalmeDor.Ipd.Charge.Svc
{
    public partial class clsCharge : clsMiddleTierBase
    {
        /// <summary>
        /// 铺床登记修改
        /// </summary>
        [AutoComplete]
        public long m_lngModifyLendBedInfo(IPrincipal p_objPrincipal, clsLendBedRecord_VO p_objLendBedInfo, string p_strHjalririaID)
        {
            // Holds the return code. It first takes the privilege-check result and is replaced by
            // the execute result only if the update runs. An exception before that leaves the
            // privilege value in place.
            long t_lngRes = 0;
            long t_lngRowsAffected = -1;
            // The privilege key is the full class name plus this method's name as literal strings,
            // so renaming the method does not change the key that is checked.
            t_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngModifyLendBedInfo");
            // Any negative privilege result ends the call with -1 before a database service is
            // created.
            if (t_lngRes < 0)
            {
                return -1;
            }
            // Values are bound in the order the ? marks appear in the text: start date, end date,
            // source department, record index, hjalriria.
            try
            {
                clsHRPTableService t_objHRPServ = new clsHRPTableService();
                // The row is matched on record index and hjalriria. t_lngRowsAffected is not read,
                // so an unknown index is not told apart from a successful update.
                string t_strSQL = "update t_opr_bih_lendbed a\r\n" +
                                  "                                       set a.startdate_dat = ?, a.enddate_dat = ?, a.srcdeptid_chr = ?\r\n" +
                                  "                                     where a.recordindex_chr = ?\r\n" +
                                  "                                       and a.hjalririaid_chr = ?";
                IDataParameter[] t_ParaArr = null;
                t_objHRPServ.CreateDatabaseParameter(5, out t_ParaArr);
                // Convert.ToDateTime gives DateTime.MinValue for a null string and throws for text
                // it cannot parse. The exception goes to the catch below, and no update runs.
                t_ParaArr[0].Value = Convert.ToDateTime(p_objLendBedInfo.m_strStartDate);
                t_ParaArr[1].Value = Convert.ToDateTime(p_objLendBedInfo.m_strEndDate);
                t_ParaArr[2].Value = p_objLendBedInfo.m_strSrcDeptID;
                t_ParaArr[3].Value = p_objLendBedInfo.m_strIndex;
                t_ParaArr[4].Value = p_strHjalririaID;
                // The service's result code becomes the method's return value. The affected-row
                // count is written into t_lngRowsAffected but never read.
                t_lngRes = t_objHRPServ.lngExecuteParameterSQL(t_strSQL, out t_lngRowsAffected, t_ParaArr);
                t_objHRPServ.Dispose();
                t_objHRPServ = null;
            }
            catch (Exception ex)
            {
                // The catch only logs. t_lngRes keeps its last value, so a failure after the
                // privilege check can still return a non-negative code.
                string error = ex.Message;
                clsLogText LogObj = new clsLogText();
                LogObj.LogError(ex);
            }
            // Returns the privilege code, or the update code when the update ran.
            return t_lngRes;
        }
        /// <summary>
        /// 铺床登记删除
        /// </summary>
        [AutoComplete]
        public long m_lngdeleteLendBedInfo(IPrincipal p_objPrincipal, clsLendBedRecord_VO p_objLendBedInfo, string p_strHjalririaID)
        {
            // Same return-code flow as the modify method: privilege result first, then the delete
            // result if the delete runs.
            long t_lngRes = 0;
            long t_lngRowsAffected = -1;
            // The privilege key names m_lngdeleteLendBedInfo with its lower-case d, matching the
            // method as declared.
            t_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngdeleteLendBedInfo");
            if (t_lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService t_objHRPServ = new clsHRPTableService();
                // The row is matched on record index and hjalriria; an index that matches nothing
                // deletes nothing, and the returned code stays the same.
                string t_strSQL = "delete from t_opr_bih_lendbed a where a.recordindex_chr = ? and a.hjalririaid_chr = ?";
                IDataParameter[] t_ParaArr = null;
                // Two positional parameters: record index first, then hjalriria, in the order of
                // the ? marks.
                t_objHRPServ.CreateDatabaseParameter(2, out t_ParaArr);
                t_ParaArr[0].Value = p_objLendBedInfo.m_strIndex;
                t_ParaArr[1].Value = p_strHjalririaID;
                // The delete result replaces the privilege code as the return value.
                t_lngRes = t_objHRPServ.lngExecuteParameterSQL(t_strSQL, out t_lngRowsAffected, t_ParaArr);
                t_objHRPServ.Dispose();
                t_objHRPServ = null;
            }
            catch (Exception ex)
            {
                // The failure is logged and the return code is left as it was. No rollback is
                // requested here.
                string error = ex.Message;
                clsLogText LogObj = new clsLogText();
                LogObj.LogError(ex);
            }
            return t_lngRes;
        }
        /// <summary>
        /// 医保操作插入100406项目
        /// </summary>
        [AutoComplete]
        public long m_lngSaveYbCharge(IPrincipal p_objPrincipal, String p_strEmpId, List<clsBihPatient_VO> p_lstBihPatientArr, string p_strHjalririaID)
        {
            // The text names 20 columns but has only 17 ? marks. status_int is fixed at 1,
            // insuretype at 0 and chargetype_int at 1 in the values list. After the 13 leading
            // marks, the next four go to oneselftexpenses, insuredate_dat, deptid_chr and
            // hjalririaid_chr, in that order.
            string strSql = "insert into t_opr_bih_insurechargeinfo\r\n"
           + "                                        (chargeno_chr,\r\n"
           + "                                         registerid_chr,\r\n"
           + "                                         totalsum_mny,\r\n"
           + "                                         acctsum_mny,\r\n"
           + "                                         accountpay_mny,\r\n"
           + "                                         partitempay_mny,\r\n"
           + "                                         startpay_mny,\r\n"
           + "                                         oneselftpay_mny,\r\n"
           + "                                         oneselftburden_mny,\r\n"
           + "                                         overplan_mny,\r\n"
           + "                                         partake_mny,\r\n"
           + "                                         operemp_chr,\r\n"
           + "                                         operdate_dat,\r\n"
           + "                                         status_int,\r\n"
           + "                                         oneselftexpenses,\r\n"
           + "                                         insuretype,\r\n"
           + "                                         insuredate_dat,\r\n"
           + "                                         chargetype_int,\r\n"
           + "                                         deptid_chr,\r\n"
           + "                                         hjalririaid_chr)\r\n"
           + "                                      values\r\n"
           + "                                        (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, 0, ?,1, ?, ?)";

            long lngRes = 0;
            long lngRowsAffected = -1;
            // Privilege is checked after the SQL text is built. A failed check still returns -1
            // before any database work.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngSaveYbCharge");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objTableService = new clsHRPTableService();
                IDataParameter[] dbParamArr = null;
                clsBihPatient_VO objBihPatient = null;

                // A second service instance is used only to read the database clock, so every row
                // inserted by this call gets the same operdate_dat.
                clsHRPTableService objHrpService = new clsHRPTableService();
                DateTime t_datNow = objHrpService.m_mthGetDateCurrentTimeByDataBase();

                // The count is read once into j. A null list throws here, which the catch turns
                // into -1.
                for (int i = 0, j = p_lstBihPatientArr.Count; i < j; i++)
                {
                    // A fresh array of 17 parameters is created for each patient, so values from
                    // one row never carry over to the next.
                    objTableService.CreateDatabaseParameter(17, out dbParamArr);

                    objBihPatient = p_lstBihPatientArr[i];
                    // Indexes 0 to 12 follow the first 13 columns: charge number, registration,
                    // then the nine money fields, operator and operation time.
                    dbParamArr[0].Value = objBihPatient.m_objYBChargeVO.JYDJH;
                    dbParamArr[1].Value = objBihPatient.RegisterID;
                    dbParamArr[2].Value = objBihPatient.m_objYBChargeVO.ZYZJE;
                    dbParamArr[3].Value = objBihPatient.m_objYBChargeVO.SBZFJE;
                    dbParamArr[4].Value = objBihPatient.m_objYBChargeVO.ZHZFJE;
                    dbParamArr[5].Value = objBihPatient.m_objYBChargeVO.BFXMZFJE;
                    dbParamArr[6].Value = objBihPatient.m_objYBChargeVO.QFJE;
                    dbParamArr[7].Value = objBihPatient.m_objYBChargeVO.GRZFJE2;
                    dbParamArr[8].Value = objBihPatient.m_objYBChargeVO.GRZFJE3;
                    dbParamArr[9].Value = objBihPatient.m_objYBChargeVO.CXZFJE;
                    dbParamArr[10].Value = objBihPatient.m_objYBChargeVO.YYFDJE;
                    dbParamArr[11].Value = p_strEmpId;
                    dbParamArr[12].Value = t_datNow;
                    // Index 13 fills oneselftexpenses, the column after the fixed status_int
                    // value.
                    dbParamArr[13].Value = objBihPatient.m_objYBChargeVO.GRZFJE1;
                    // JSRQ is parsed with the server's current culture. Text it cannot read
                    // throws, the catch logs it, aborts the transaction and returns -1.
                    dbParamArr[14].Value = DateTime.Parse(objBihPatient.m_objYBChargeVO.JSRQ);
                    // Index 15 is the patient's current department and index 16 the hjalriria, the
                    // last two ? marks.
                    dbParamArr[15].Value = objBihPatient.m_strCurrentDeptID;
                    dbParamArr[16].Value = p_strHjalririaID;
                    // Each patient is inserted by its own statement, and lngRes is overwritten
                    // every time. A row that returns a negative code does not stop the loop.
                    lngRes = objTableService.lngExecuteParameterSQL(strSql, out lngRowsAffected, dbParamArr);
                }
               

            }
            catch (Exception ex)
            {
                string error = ex.Message;
                clsLogText LogObj = new clsLogText();
                // Unlike the other methods here, the catch forces -1, so callers see a failure
                // even when earlier rows were inserted.
                lngRes = -1;
                // SetAbort votes against committing the COM+ context, covering the rows this call
                // already inserted.
                ContextUtil.SetAbort();
                LogObj.LogError(ex);
            }

            // This holds the result of the last insert only, or -1 on failure. With an empty list
            // it is the privilege-check result.
            return lngRes;
        }
        /// <summary>
        /// 取消退药，输入批号,退药通知单序号
        /// </summary>
        /// <param name="p_strReturnmedbillno2">退药通知单序号</param>
        [AutoComplete]
        public long m_lngRepealRefundMed(IPrincipal p_objPrincipal, string p_strEmpID, string[] strPchargeArr, string p_strReturnmedbillno2, string p_strHjalririaID)
        {
            // Holds the last statement result. Across the loops below it is overwritten by each
            // select and update in turn.
            long lngRes = 0;
            long lngRowsAffected = 0;
            clsHRPTableService objHRPServ = null;
            DataTable dt = null;
            DataTable dtSaveAfterStop = null;
            string strSql = "";
            // Privilege is checked before the service is created. The finally block below
            // therefore runs only on calls that pass this check.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngRepealRefundMed");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                objHRPServ = new clsHRPTableService();
                IDataParameter[] parms = null;
                // The current time is read from Oracle's sysdate rather than the application
                // server's clock. Every repeal stamp written in this call uses that one value.
                strSql = "select sysdate from dual";
                DataTable dtCurTime = null;
                lngRes = objHRPServ.DoGetDataTable(strSql, out dtCurTime);
                // The value is turned into text and parsed back with Convert.ToDateTime, so it
                // depends on the server culture reading its own date format.
                DateTime dtCur = Convert.ToDateTime(dtCurTime.Rows[0][0].ToString());
                // Each entry is a patient charge key. The steps for one key are: find its
                // execution batch, list the related charges, then restore detail and charge rows.
                for (int i = 0; i < strPchargeArr.Length; i++)
                {
                    //根据pchargeid_chr取原有的orderexecid_chr
                    strSql = "select t.orderexecid_chr\r\n" +
                               "  from t_opr_bih_patientcharge t\r\n" +
                               " where t.pchargeid_chr = ?\r\n" +
                               "   and t.pstatus_int = 0\r\n" +
                               "   and t.hjalririaid_chr = ?";
                    // First lookup: the charge key must be a pstatus 0 row of this hjalriria for
                    // the batch ID to be found.
                    objHRPServ.CreateDatabaseParameter(2, out parms);
                    parms[0].DbType = DbType.String;
                    parms[0].Value = strPchargeArr[i];
                    parms[1].Value = p_strHjalririaID;

                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dt, parms);

                    // Only the first row is used. If the key matches nothing, Rows[0] throws, and
                    // the catch logs it after any updates made for earlier keys have already run.
                    string strExecID = dt.Rows[0][0].ToString();  //获取发药批号

                    //根据orderexecid_chr取所有收费项目主键(出院带药 可能产生同一发药批号产生多次收费项目)
                    strSql = "select t.pchargeid_chr\r\n" +
                               "  from t_opr_bih_patientcharge t\r\n" +
                               " where t.orderexecid_chr = ?\r\n" +
                               "   and t.pstatus_int = 1\r\n" +
                               "   and t.hjalririaid_chr = ?";

                    // dt is reused. From here it holds every pstatus 1 charge in the same batch,
                    // which can be several when one batch was charged more than once.
                    objHRPServ.CreateDatabaseParameter(2, out parms);
                    parms[0].DbType = DbType.String;
                    parms[0].Value = strExecID;
                    parms[1].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dt, parms);

                    strSql = "select t.pchargeid_chr\r\n" +
                               "  from t_opr_bih_patientcharge t\r\n" +
                               " where t.orderexecid_chr = ?\r\n" +
                               "   and t.status_int=1\r\n" +
                               "   and t.pstatus_int = 0\r\n" +
                               "   and t.hjalririaid_chr = ?";

                    //根据orderexecid_chr取停药后还在的收费项目主键
                    objHRPServ.CreateDatabaseParameter(2, out parms);
                    // This list holds the charges in the batch that are still pstatus 0 with
                    // status 1. Only these get their own repeal stamps below.
                    parms[0].DbType = DbType.String;
                    parms[0].Value = strExecID;
                    parms[1].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtSaveAfterStop, parms);

                    // For each pstatus 1 charge in the batch, put-medicine detail rows tied to
                    // this refund note number go from status 2 back to 0. Rows in other states or
                    // on other notes are left alone.
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        strSql = "update t_bih_opr_putmeddetail\r\n" +
                                   "   set status_int = 0\r\n" +
                                   " where returnmedbillno2=?\r\n" +
                                   "   and pchargeid_chr = ?\r\n" +
                                   "   and status_int = 2\r\n" +
                                   "   and hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(3, out parms);
                        parms[0].DbType = DbType.String;
                        parms[0].Value = p_strReturnmedbillno2;
                        parms[1].Value = dt.Rows[j][0].ToString();
                        parms[2].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngRowsAffected, parms);
                    }

                    // Example: batch E holds charge A (pstatus 0, status 1) and charges B and C
                    // (pstatus 1). The detail rows of B and C are reset above, and here A goes to
                    // status 0 with the employee and time recorded.
                    for (int q = 0; q < dtSaveAfterStop.Rows.Count; q++)
                    {
                        // The status_int=1 and returnmedbillno2 filters mean a charge already
                        // restored, or one on a different refund note, is not touched again.
                        strSql = "update t_opr_bih_patientcharge t\r\n" +
                                   "   set t.status_int =0,t.repealrefundmederid_vchr=?,t.repealrefundmeddate_dat=?\r\n" +
                                   " where t.returnmedbillno2=?\r\n" +
                                   "   and t.pchargeid_chr = ?\r\n" +
                                   "   and t.status_int=1\r\n" +
                                   "   and t.pstatus_int = 0\r\n" +
                                   "   and t.hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(5, out parms);
                        parms[0].DbType = DbType.String;
                        parms[0].Value = p_strEmpID; 
                        parms[1].DbType = DbType.DateTime;
                        parms[1].Value = dtCur;
                        parms[2].DbType = DbType.String;
                        parms[2].Value = p_strReturnmedbillno2;
                        parms[3].DbType = DbType.String;
                        parms[3].Value = dtSaveAfterStop.Rows[q][0].ToString();
                        parms[4].DbType = DbType.String;
                        parms[4].Value = p_strHjalririaID;

                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngRowsAffected, parms);
                    }
                }
            }
            catch (Exception ex)
            {
                string error = ex.Message;
                clsLogText LogObj = new clsLogText();
                LogObj.LogError(ex);
            }
            finally
            {
                // The service is disposed on both the normal and the exception path, along with
                // the reused tables.
                objHRPServ.Dispose();
                objHRPServ = null;
                dt = null;
                dtSaveAfterStop = null;
            }

            // Returns the code of the last select or update that ran, not a combined result for
            // every key.
            return lngRes;
        }

        /// <summary>
        /// 检验检查收费类型为50收费项目
        /// </summary>
        [AutoComplete]
        public long m_lngChargeInvestigative(IPrincipal p_objPrincipal, string p_strEmpID, string p_strRegID, string p_strHjalririaID)
        {
            // Starts at -1 and is replaced by the privilege result, then by the insert result.
            long lngRes = -1;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngChargeInvestigative");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                // A single insert-select adds the day's bed-attached charges for one registration.
                // It finds the bed from the latest transfer at or before now and charges every
                // active item attached to that bed, one unit at list price with total equal to
                // price. It inserts only when the patient's leave date is today and no leave-day
                // charge already exists for that registration today.
                string strSql = "insert into t_opr_bih_patientcharge t5\r\n" +
                                  "  (pchargeid_chr,\r\n" +
                                  "   patientid_chr,\r\n" +
                                  "   registerid_chr,\r\n" +
                                  "   chargeactive_dat,\r\n" +
                                  "   orderexectype_int,\r\n" +
                                  "   clacarea_chr,\r\n" +
                                  "   createarea_chr,\r\n" +
                                  "   calccateid_chr,\r\n" +
                                  "   invcateid_chr,\r\n" +
                                  "   chargeitemid_chr,\r\n" +
                                  "   chargeitemname_chr,\r\n" +
                                  "   unit_vchr,\r\n" +
                                  "   unitprice_dec,\r\n" +
                                  "   amount_dec,\r\n" +
                                  "   discount_dec,\r\n" +
                                  "   ismepay_int,\r\n" +
                                  "   des_vchr,\r\n" +
                                  "   createtype_int,\r\n" +
                                  "   creator_chr,\r\n" +
                                  "   create_dat,\r\n" +
                                  "   status_int,\r\n" +
                                  "   pstatus_int,\r\n" +
                                  "   activator_chr,\r\n" +
                                  "   activatetype_int,\r\n" +
                                  "   isrich_int,\r\n" +
                                  "   curareaid_chr,\r\n" +
                                  "   curbedid_chr,\r\n" +
                                  "   doctorid_chr,\r\n" +
                                  "   doctor_vchr,\r\n" +
                                  "   doctorgroupid_chr,\r\n" +
                                  "   totalmoney_dec,\r\n" +
                                  "   chargedoctorid_chr,\r\n" +
                                  "   chargedoctor_vchr,\r\n" +
                                  "   chargedoctorgroupid_chr,\r\n" +
                                  "   hjalririaid_chr)\r\n" +
                                  "  select lpad(seq_pchargeid.nextval, 18, '0') as pchargeid_chr,\r\n" +
                                  "         t1.patientid_chr,\r\n" +
                                  "         t1.registerid_chr,\r\n" +
                                  "         sysdate as chargeactive_dat,\r\n" +
                                  "         0 as orderexectype_int,\r\n" +
                                  "         tbtrans.areaid_chr as clacarea_chr,\r\n" +
                                  "         tbtrans.areaid_chr as createarea_chr,\r\n" +
                                  "         t3.itemipcalctype_chr,\r\n" +
                                  "         t3.itemipinvtype_chr,\r\n" +
                                  "         t3.itemid_chr,\r\n" +
                                  "         t3.itemname_vchr,\r\n" +
                                  "         t3.itemipunit_chr,\r\n" +
                                  "         t3.itemprice_mny,\r\n" +
                                  "         1 as amount_dec,\r\n" +
                                  "         100 as discount_dec,\r\n" +
                                  "         1 as ismepay_int,\r\n" +
                                  "         '*ZJFJF*' as des_vchr,\r\n" +
                                  "         2 as createtype_int,\r\n" +
                                  "         ? as creator_chr,\r\n" +
                                  "         sysdate as create_dat,\r\n" +
                                  "         1 as status_int,\r\n" +
                                  "         1 as pstatus_int,\r\n" +
                                  "         ? as activator_chr,\r\n" +
                                  "         1 as activatetype_int,\r\n" +
                                  "         0 as isrich_int,\r\n" +
                                  "         tbtrans.areaid_chr,\r\n" +
                                  "         t1.bedid_chr,\r\n" +
                                  "         t1.casedoctor_chr,\r\n" +
                                  "         tbemp.lastname_vchr,\r\n" +
                                  "         tbemp.groupid_chr,\r\n" +
                                  "         t3.itemprice_mny,\r\n" +
                                  "         t1.casedoctor_chr,\r\n" +
                                  "         tbemp.lastname_vchr,\r\n" +
                                  "         tbemp.groupid_chr,\r\n" +
                                  "         t1.hjalririaid_chr\r\n" +
                                  "    from t_opr_bih_register t1,\r\n" +
                                  "         t_bse_chargeitem t3,\r\n" +
                                  "         (select a.registerid_chr,\r\n" +
                                  "                 a.targetbedid_chr as bedid_chr,\r\n" +
                                  "                 a.targetdeptid_chr as areaid_chr\r\n" +
                                  "            from t_opr_bih_transfer a\r\n" +
                                  "           where a.hjalririaid_chr = ?\r\n" +
                                  "             and a.modify_dat =\r\n" +
                                  "                 (select max(b.modify_dat)\r\n" +
                                  "                    from t_opr_bih_transfer b\r\n" +
                                  "                   where a.registerid_chr = b.registerid_chr\r\n" +
                                  "                     and b.modify_dat <= sysdate\r\n" +
                                  "                     and b.hjalririaid_chr = ?)) tbtrans,\r\n" +
                                  "         t_opr_bih_leave t4,\r\n" +
                                  "         t_bse_bed_attach t9,\r\n" +
                                  "         (select a.empid_chr, a.lastname_vchr, b.groupid_chr\r\n" +
                                  "            from t_bse_employee a, t_bse_groupemp b\r\n" +
                                  "           where a.empid_chr = b.empid_chr(+)\r\n" +
                                  "             and a.status_int = 1\r\n" +
                                  "             and b.end_dat is null\r\n" +
                                  "             and a.hjalririaid_chr = ?\r\n" +
                                  "             and b.hjalririaid_chr(+) = ? ) tbemp\r\n" +
                                  "   where t1.registerid_chr = t4.registerid_chr\r\n" +
                                  "     and t1.casedoctor_chr = tbemp.empid_chr(+)\r\n" +
                                  "     and trunc(t4.outhjalriria_dat) = trunc(sysdate)\r\n" +
                                  "     and t1.registerid_chr = tbtrans.registerid_chr\r\n" +
                                  "     and t1.inpatient_dat <= sysdate\r\n" +
                                  "     and (tbtrans.bedid_chr = t9.bedid_chr and\r\n" +
                                  "         t3.itemid_chr = t9.itemid_chr)\r\n" +
                                  "     and t1.status_int = 1\r\n" +
                                  "     and t1.pstatus_int = 2\r\n" +
                                  "     and t9.ifstop_int = 0\r\n" +
                                  "     and t4.status_int = 1\r\n" +
                                  "     and t1.registerid_chr = ?\r\n" +
                                  "     and t1.hjalririaid_chr = ?\r\n" +
                                  "     and t3.hjalririaid_chr = ?\r\n" +
                                  "     and t4.hjalririaid_chr = ?\r\n" +
                                  "     and t9.hjalririaid_chr = ?\r\n" +
                                  "     and not exists (select 1\r\n" +
                                  "            from t_opr_bih_warpbedhistory d\r\n" +
                                  "           where (t1.registerid_chr || tbtrans.bedid_chr) =\r\n" +
                                  "                 (d.registerid_chr || d.bedid_chr)\r\n" +
                                  "             and d.hjalririaid_chr = ?)\r\n" +
                                  "     and not exists\r\n" +
                                  "   (select 1\r\n" +
                                  "            from t_opr_bih_patientcharge c\r\n" +
                                  "           where c.registerid_chr = t1.registerid_chr\r\n" +
                                  "             and c.des_vchr = '*ZJFJF*'\r\n" +
                                  "             and c.orderexectype_int = 0\r\n" +
                                  "             and c.chargeactive_dat between trunc(sysdate) and sysdate\r\n" +
                                  "             and c.hjalririaid_chr = ?)";            
                IDataParameter[] parms = null;
                clsHRPTableService objHRPServ = new clsHRPTableService();
                // The 13 values bind by position, in the order the ? marks appear in the text:
                // creator, activator, the two transfer-subquery hjalriria IDs, the two
                // employee-subquery ones, the registration, t1, t3, t4 and t9, then the two
                // not-exists subqueries. Adding a ? anywhere shifts every later index.
                objHRPServ.CreateDatabaseParameter(13, out parms);
                // Creator and activator both get the calling employee. Only the registration ID at
                // index 6 selects the patient. Every other index is the hjalriria ID.
                parms[0].Value = p_strEmpID;     //创建人
                parms[1].Value = p_strEmpID;     //操作人
                parms[2].Value = p_strHjalririaID;
                parms[3].Value = p_strHjalririaID;
                parms[4].Value = p_strHjalririaID;
                parms[5].Value = p_strHjalririaID;
                parms[6].Value = p_strRegID;
                parms[7].Value = p_strHjalririaID;
                parms[8].Value = p_strHjalririaID;
                parms[9].Value = p_strHjalririaID;
                parms[10].Value = p_strHjalririaID;
                parms[11].Value = p_strHjalririaID;
                parms[12].Value = p_strHjalririaID;

                long lngAffectedRow = -1;
                // If no rows qualify (wrong day, bed item stopped, warp-bed history present or
                // already charged) the insert adds zero rows. The affected count is not returned.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, parms);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception ex)
            {
                string error = ex.Message;
                clsLogText LogObj = new clsLogText();
                // Exceptions are logged only, so the caller receives the last assigned code.
                LogObj.LogError(ex);
            }
            return lngRes;
        }

       
        #region 保存科室透支限额
        /// <summary>
        /// 更新科室透支限额
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDeptOverDraftLimit(IPrincipal p_objPrincipal, List<clsDeptOverDraftLimit_VO> p_glsDeptOverDraftLimitVo, string p_strHjalririaID)
        {
            // Holds the update result, or the merge result when the merge runs.
            long lngRes = 0;
            long lngRowsAffected = 0;
            // Rows are keyed by pay type, department and hjalriria. The insert below adds only the
            // entries whose keys have no row yet.
            string strSql1 = "update t_bse_deptoverdraftset t\r\n" +
                               "   set t.overdraftmoney_mny = ?, t.limitrate_mny = ?\r\n" +
                               " where t.paytypeid_chr = ?\r\n" +
                               "   and t.deptid_chr = ?\r\n" +
                               "   and t.hjalririaid_chr = ?";

            // The merge has no matched branch, so it only ever inserts. Existing rows keep the
            // values the update gave them.
            string strSql2 = "merge into t_bse_deptoverdraftset t\r\n" +
                                "using (select ? as overdraftmoney_mny, ? as limitrate_mny, ? as paytypeid_chr, ? as deptid_chr, ? as hjalririaid_chr from dual) s\r\n" +
                                "on (t.paytypeid_chr = s.paytypeid_chr and t.deptid_chr = s.deptid_chr and t.hjalririaid_chr = s.hjalririaid_chr)\r\n" +
                                "when not matched then insert\r\n" +
                                "  (overdraftmoney_mny, limitrate_mny,paytypeid_chr,deptid_chr,hjalririaid_chr)\r\n" +
                                "values\r\n" +
                                "  (s.overdraftmoney_mny, s.limitrate_mny, s.paytypeid_chr, s.deptid_chr, s.hjalririaid_chr)";
            clsHRPTableService objHRPServ = null;

            // The privilege check runs after both statements are defined but before any parameters
            // are built.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngSaveDeptOverDraftLimit");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {

                // One batch row per list entry. Each statement then runs once per entry inside the
                // service's array call.
                int count = p_glsDeptOverDraftLimitVo.Count;

                //数据库 字段类型决定参数类型
                DbType[] types = new DbType[5];
                // types[k] describes column k of the array, in ? order. The update and the insert
                // share this order: amount, rate, pay type, department, hjalriria.
                types[0] = DbType.Decimal;
                types[1] = DbType.Decimal;
                types[2] = DbType.String;
                types[3] = DbType.String;
                types[4] = DbType.String;

                //5个数组 param1,2,3,4,5
                object[][] m_objParamArr = new object[5][];
                // The array is column-major: m_objParamArr[k] holds parameter k for every entry.
                // With two entries, m_objParamArr[0] is {amount1, amount2}.
                for (int i = 0; i < 5; i++)
                {
                    m_objParamArr[i] = new object[count];
                }
                for (int i = 0; i < count; i++)
                {
                    m_objParamArr[0][i] = p_glsDeptOverDraftLimitVo[i].m_decOverDraftmny;//透支限额
                    m_objParamArr[1][i] = p_glsDeptOverDraftLimitVo[i].m_decLimitmny; //透支警戒线
                    m_objParamArr[2][i] = p_glsDeptOverDraftLimitVo[i].m_strPayTypeId; //病人类型代码
                    m_objParamArr[3][i] = p_glsDeptOverDraftLimitVo[i].m_strDeptId;  //科室代码
                    // Every entry gets the same hjalriria, so the caller cannot write limits for
                    // several hjalriria IDs in one batch.
                    m_objParamArr[4][i] = p_strHjalririaID;//医院Id
                }
                objHRPServ = new clsHRPTableService();

                //先更新，如果新增行则更新行数为0
                lngRes = objHRPServ.m_lngSaveArrayWithParametersWithAffected(strSql1, m_objParamArr, out lngRowsAffected, types);

                // The count is the total for the whole batch. The insert runs when fewer entries
                // matched than were sent, and it adds only the entries with no existing row.
                if (lngRowsAffected < count)  //如果没有把现有信息给更新，则，走新增流程
                {
                    // The merge gets the same array and types. Its ? order (amount, rate, pay
                    // type, department, hjalriria) matches the update's.
                    lngRes = objHRPServ.m_lngSaveArrayWithParametersWithAffected(strSql2, m_objParamArr, out lngRowsAffected, types);
                }
            }
            catch (Exception ex)
            {
                string error = ex.Message;
                clsLogText LogObj = new clsLogText();
                LogObj.LogError(ex);
            }
            finally
            {
                // The service is disposed in finally, on both the success and failure paths.
                objHRPServ.Dispose();
                objHRPServ = null;
                strSql1 = null;
                strSql2 = null;
            }

            // The caller sees the merge code when the merge ran, otherwise the update code.
            return lngRes;
        }
        /// <summary>
        /// 更新现有病人表中的科室透支限额
        /// </summary>
        [AutoComplete]
        public long m_lngSaveAndUpdateDeptOverDraftLimit(IPrincipal p_objPrincipal, List<clsDeptOverDraftLimit_VO> p_glsDeptOverDraftLimitVo, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngRowsAffected = 0;

            // The limits table is saved first under that method's own privilege check. A zero or
            // negative result is returned as is, and registrations are left unchanged.
            lngRes = m_lngSaveDeptOverDraftLimit(p_objPrincipal, p_glsDeptOverDraftLimitVo,p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // Copies the new limits onto every registration row of that pay type and department in
            // the hjalriria, with no filter on registration status.
            string strSql = "update t_opr_bih_register t\r\n" +
                              "   set t.overdraftlimit_mny = ?, t.limitrate_mny = ?\r\n" +
                              " where t.paytypeid_chr = ? \r\n" +
                              "  and t.deptid_chr=?\r\n" +
                              "  and t.hjalririaid_chr = ?\r\n";

            clsHRPTableService objHRPServ = null;

            // This second privilege check runs after the save has already written. If it fails,
            // the limit table holds the new values while registrations keep the old ones.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngSaveAndUpdateDeptOverDraftLimit");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {

                int count = p_glsDeptOverDraftLimitVo.Count;

                //数据库 字段类型决定参数类型
                DbType[] types = new DbType[5];
                types[0] = DbType.Decimal;
                types[1] = DbType.Decimal;
                types[2] = DbType.String;
                types[3] = DbType.String;
                types[4] = DbType.String;

                //5个数组 param1,2,3,4,5
                object[][] m_objParamArr = new object[5][];
                for (int i = 0; i < 5; i++)
                {
                    m_objParamArr[i] = new object[count];
                }
                for (int i = 0; i < count; i++)
                {
                    m_objParamArr[0][i] = p_glsDeptOverDraftLimitVo[i].m_decOverDraftmny;//透支限额
                    m_objParamArr[1][i] = p_glsDeptOverDraftLimitVo[i].m_decLimitmny; //透支警戒线
                    m_objParamArr[2][i] = p_glsDeptOverDraftLimitVo[i].m_strPayTypeId; //病人类型代码
                    m_objParamArr[3][i] = p_glsDeptOverDraftLimitVo[i].m_strDeptId;  //科室代码
                    m_objParamArr[4][i] = p_strHjalririaID;//医院Id
                }
                objHRPServ = new clsHRPTableService();
                // The return code is the result of this register update, not of the earlier save.
                lngRes = objHRPServ.m_lngSaveArrayWithParametersWithAffected(strSql, m_objParamArr, out lngRowsAffected, types);
            }
            catch (Exception ex)
            {
                string error = ex.Message;
                clsLogText LogObj = new clsLogText();
                LogObj.LogError(ex);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
                strSql = null;
            }

            return lngRes;
        }
        #endregion
        /// <summary>
        /// 医保登记类型，社保特药类型修改为自费药
        /// </summary>
        /// <param name="m_glstSFLB">社保线路发药类型</param>
        [AutoComplete]
        public long m_lngSetChargeSFLB_Zjwsy(IPrincipal p_objPrincipal, List<clsSFLB_log> m_glstSFLB, string p_strEmpID, string p_strEmpName, string p_strHjalririaID)
        {
            // Return code, replaced first by the privilege result, then by the log insert and
            // finally by the charge update.
            long lngRes = -1;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngSetChargeSFLB_Zjwsy");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                #region 历史记录
                DateTime time = DateTime.Now;
                // One log row per entry records the old and new type codes, the employee and the
                // charge key. Its key comes from seq_changesflb_log and its time from sysdate.
                string strSql = "insert into t_opr_bih_changesflb_log\r\n" +
                                  "                                      (seq_vchr, pchargeid_chr, empid_vchr, empname_vchr, createdat_dat,\r\n" +
                                  "                                       newsflbbh_vchr, oldsflbbh_vchr, itemid_chr, hjalririaid_chr)\r\n" +
                                  "                                    values\r\n" +
                                  "                                      (seq_changesflb_log.nextval, ?, ?, ?, sysdate, ?, ?, ?, ?)";
                DbType[] types1 = new DbType[7];
                types1[0] = DbType.String;
                types1[1] = DbType.String;
                types1[2] = DbType.String;
                types1[3] = DbType.String;
                types1[4] = DbType.String;
                types1[5] = DbType.String;
                types1[6] = DbType.String;


                // One column array per ? mark, sized to the number of entries. The seven string
                // types match the seven ? marks.
                object[][] m_objParamArr1 = new object[types1.Length][];
                for (int i = 0; i < m_objParamArr1.Length; i++)
                {
                    m_objParamArr1[i] = new object[m_glstSFLB.Count];
                }
                int j = 0;
                for (int i = 0; i < m_glstSFLB.Count; i++)
                {
                    // j restarts at 0 for each entry, so the post-increments fill columns 0 to 6
                    // in the order of the ? marks.
                    j = 0;
                    m_objParamArr1[j++][i] = m_glstSFLB[i].m_strPChargeID;
                    m_objParamArr1[j++][i] = p_strEmpID;
                    m_objParamArr1[j++][i] = p_strEmpName;
                    m_objParamArr1[j++][i] = m_glstSFLB[i].m_strNewSFLBBH;
                    m_objParamArr1[j++][i] = m_glstSFLB[i].m_strOLDSFLBBH;
                    m_objParamArr1[j++][i] = m_glstSFLB[i].m_strItemID;
                    m_objParamArr1[j++][i] = p_strHjalririaID;
                }
                clsHRPTableService objHRPServ = new clsHRPTableService();
                // The log is written before the charges change, through the same service instance.
                // Its result code is overwritten by the update below.
                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, m_objParamArr1, types1);

                #endregion

                // Each charge's item type is set to the new code from its entry. The old code
                // survives only in the log rows written above.
                strSql = "update t_opr_bih_patientcharge a set a.itemchargetype_vchr = ? where a.pchargeid_chr = ? and a.hjalririaid_chr = ?";

                DbType[] types2 = new DbType[3];
                types2[0] = DbType.String;
                types2[1] = DbType.String;
                types2[2] = DbType.String;

                object[][] m_objParamArr2 = new object[types2.Length][];
                for (int i = 0; i < m_objParamArr2.Length; i++)
                {
                    m_objParamArr2[i] = new object[m_glstSFLB.Count];
                }
                j = 0;
                // Three columns per entry: new code, charge key, hjalriria, in the order of the
                // update's ? marks.
                for (int i = 0; i < m_glstSFLB.Count; i++)
                {
                    j = 0;
                    m_objParamArr2[j++][i] = m_glstSFLB[i].m_strNewSFLBBH;
                    m_objParamArr2[j++][i] = m_glstSFLB[i].m_strPChargeID;
                    m_objParamArr2[j++][i] = p_strHjalririaID;
                }
                // The caller sees only this update's code, whatever the log insert returned.
                lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSql, m_objParamArr2, types2);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception ex)
            {
                string error = ex.Message;
                clsLogText LogObj = new clsLogText();
                // Exceptions are logged only. The charge update's or log insert's code, whichever
                // was assigned last, is returned.
                LogObj.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// 对照扣，延迟对照扣检查
        /// </summary>
        [AutoComplete]
        public long m_lngCheckCharge(IPrincipal p_objPrincipal, string p_strEmpId, List<string> p_lstPCIDArr, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngRowsAffected = 0;//影响行数
            // Sets the check flag to 1 and stamps the checker and time. The row is matched by
            // charge key and hjalriria, with no condition on its current flag, so a charge already
            // checked is stamped again.
            string strSql = "update t_opr_bih_patientcharge a\r\n" +
                                "                                   set a.checkflag_int = 1, a.checkemp_vchr = ?, a.checkdate_dat = ?\r\n" +
                                "                                 where a.pchargeid_chr = ?\r\n" +
                                "                                   and a.hjalririaid_chr = ?";

            // A negative privilege result returns -1 before the database clock is read.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngCheckCharge");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPServ = null;
                int iLen = p_lstPCIDArr.Count;
                // A separate service instance only reads the database time. The update below runs
                // on a newly created instance.
                clsHRPTableService objHrpService = new clsHRPTableService();
                // One database timestamp is shared by every charge in the batch.
                DateTime t_datNow = objHrpService.m_mthGetDateCurrentTimeByDataBase();

                // 数据库 字段类型决定参数类型
                DbType[] types = new DbType[4];
                types[0] = DbType.String;
                types[1] = DbType.DateTime;
                types[2] = DbType.String;
                types[3] = DbType.String;

                // 4个参数数组 param1,2,3,4
                object[][] m_objParamArr = new object[4][];
                for (int i = 0; i < 4; i++)
                {
                    m_objParamArr[i] = new object[iLen];
                }
                // Every row gets the same checker and hjalriria; only the charge key differs
                // between rows.
                for (int i = 0; i < iLen; i++)
                {
                    m_objParamArr[0][i] = p_strEmpId;            //核对人
                    m_objParamArr[1][i] = t_datNow;              //核对日期
                    m_objParamArr[2][i] = p_lstPCIDArr[i].ToString();//项目收费主键
                    m_objParamArr[3][i] = p_strHjalririaID;   //医院主键

                }
                objHRPServ = new clsHRPTableService();
                // The whole batch goes in one array call. The affected count is received but does
                // not change the return code.
                lngRes = objHRPServ.m_lngSaveArrayWithParametersWithAffected(strSql, m_objParamArr, out lngRowsAffected, types);
            }
            catch (Exception ex)
            {
                string error = ex.Message;
                clsLogText LogObj = new clsLogText();
                LogObj.LogError(ex);
            }

            // Returns the batch update code, or the privilege result if an exception stopped the
            // call before the update.
            return lngRes;
        }
    }
}
