/*
 * Writes requisition data for the examination workflow: it inserts requisition headers into
 * ar_common_apply with their item rows in t_opr_attachrelation, updates status flags, marks visits
 * charged and cancels requisitions. m_lngAdd inserts the header and then hands its item list to
 * m_lngAddAttachRelation, which inserts one row per item and stops at the first failure. The
 * four-argument m_lngCancel deactivates every item of a requisition and re-adds the kept ones,
 * either under the same ID or under a new requisition built through m_strGetApplyID and m_lngAdd.
 * It may then call m_lngCancelPacs to move the booking order, technician signatures and image
 * report onto a new booking. Most methods open their own clsHRPTableService, dispose it in
 * finally, log any exception and return whatever result was last assigned, and the internal
 * callers treat a result of 0 or less as failure.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Mt.Ris.Utility
{
    /// <summary>
    /// 申请单
    /// </summary>
    public class clsRequisition_ModifySvc
    {
        /// <summary>
        /// 特殊需求：自动收费后显示
        /// </summary>
        public long m_lngSetChargeStatus(string p_strOutpatRecipeID, string p_strHjalririaID )
        {
            // Marks a visit as charged. t_patientandstudyinfo is always updated. The second table
            // is updated only for hjalriria ID "0000506", where readed is reset to '0' and the
            // charge time is stamped. The result is that of the last statement run.
            long lngRes = 0;
            // Receives the row count from each execute, but the method's result ignores it, so a
            // statement that matches no row still returns the service's own result.
            long lngAffectRow = 0;
            IDataParameter[] objSqlParams = null;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                //HIS那边是更改信息表对应的状态为已收费
                string strQry = @"update t_patientandstudyinfo a set a.charged = 1 where a.studypatientin = ?";
                // Each statement gets a fresh one-element parameter array holding the same visit
                // ID, and the single positional ? placeholder binds to element 0.
                objHRPSvc.CreateDatabaseParameter(1, out objSqlParams);
                objSqlParams[0].Value = p_strOutpatRecipeID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objSqlParams);

                // Plain string equality, so a null or differently padded ID skips the second
                // update.
                if (p_strHjalririaID == "0000506")
                {
                    //修改病人医技系统里面的信息 收费状态、已审核转识别为 0、收费时间
                    strQry = @"update t_patientandstudyinfo_b a set a.charged = 1 , a.readed = '0',
                                    a.CHARGEDATETIME=sysdate where a.studypatientin = ?";
                    objHRPSvc.CreateDatabaseParameter(1, out objSqlParams);
                    objSqlParams[0].Value = p_strOutpatRecipeID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objSqlParams);
                }
            }
            catch (Exception objEx)
            {
                // If the first update throws, the result stays 0; if only the second throws, the
                // result is that of the first update, so a positive result does not by itself show
                // that both tables changed.
                string strErr = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                objSqlParams = null;
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Sets status_int on the ar_common_apply row whose applyid matches. Parameters go in
        /// placeholder order, status first and ID second. Returns the service result, or 0 when the
        /// execute throws, since lngRes is only assigned on success. m_lngCancelPacs uses it to set
        /// a new requisition to 1 and, when a report already exists, to 2.
        /// </summary>
        public long m_lngUpdateRequisitionStatus(string p_strApplyID, int p_intStatus)
        {

            string strQry = @"update ar_common_apply set status_int = ? where applyid = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            long lngRes = 0;

            try
            {
                IDataParameter[] objSqlParams = null;
                long lngAffectRow = 0;
                objHRPSvc.CreateDatabaseParameter(2, out objSqlParams);
                objSqlParams[0].Value = p_intStatus;
                objSqlParams[1].Value = p_strApplyID;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objSqlParams);
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// Updates applystatus_int of a single item row, keyed by its own relation ID
        /// attarelaid_chr; m_lngUpdateAllAttachStatus below keys on the requisition instead.
        /// </summary>
        public long m_lngUpdateAttachStatus(string p_strAttachID, int p_intStatus)
        {

            string strQry = @"update t_opr_attachrelation set applystatus_int = ? where attarelaid_chr = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;

            try
            {
                IDataParameter[] objSqlParams = null;
                long lngAffectRow = 0;
                objHRPSvc.CreateDatabaseParameter(2, out objSqlParams);
                objSqlParams[0].Value = p_intStatus;
                objSqlParams[1].Value = p_strAttachID;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objSqlParams);
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// Keys on attachid_vchr, which holds the requisition ID (m_lngCancel joins
        /// ar_common_apply.applyid to it), so every item row belonging to that requisition gets the
        /// same status in one statement.
        /// </summary>
        public long m_lngUpdateAllAttachStatus(string p_strApplyID, int p_intStatus)
        {

            string strQry = @"update t_opr_attachrelation set applystatus_int = ? where attachid_vchr = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;

            try
            {
                IDataParameter[] objSqlParams = null;
                long lngAffectRow = 0;
                objHRPSvc.CreateDatabaseParameter(2, out objSqlParams);
                objSqlParams[0].Value = p_intStatus;
                objSqlParams[1].Value = p_strApplyID;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objSqlParams);
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// Draws the next value of SEQ_AR_COMMON_APPLYID through Oracle's dual table and returns it
        /// as text; an empty string comes back when the query fails or yields no row. Each call
        /// consumes a sequence value whether or not the ID is used. It has no try block, so a
        /// thrown exception reaches the caller.
        /// </summary>
        public string m_strGetApplyID()
        {
            string strApplyID = string.Empty;

            string strQry = @"select SEQ_AR_COMMON_APPLYID.NEXTVAL from dual";

            DataTable objDataTable = new DataTable();
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            long lngRes = objHRPSvc.DoGetDataTable(strQry, out objDataTable);
            if ((lngRes > 0) && (objDataTable.Rows.Count > 0))
            {
                // First column of the first row; ToString turns the numeric sequence value into
                // its decimal text.
                strApplyID = objDataTable.Rows[0][0].ToString();
            }

            return strApplyID;
        }

        /// <summary>
        /// Inserts one item row whose key comes from seq_attachrelation inside the SQL, so only the
        /// other twelve columns are bound, in the order listed. A relation object read back from
        /// the database still gets a new key, which is how m_lngCancel re-inserts items it has
        /// loaded.
        /// </summary>
        public long m_lngAddAttachRelation(clsAttachRelation objRelation)
        {
            string strQry = @"insert into t_opr_attachrelation
                                        (attarelaid_chr, sysfrom_int, attachtype_int, sourceitemid_vchr,
                                         attachid_vchr, urgency_int, status_int, chargedetail_vchr,
                                         diagnosepart_vchr, diagnosepartid_int, chargeitemid_chr, 
                                            applystatus_int,serialid_chr)
                                 values (seq_attachrelation.nextval, ?, ?, ?,
                                         ?, ?, ?, ?,
                                         ?, ?, ?, ?, ?)";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;

            try
            {
                IDataParameter[] objSqlParams = null;
                long lngAffectRow = 0;

                // Twelve parameters for the twelve ? placeholders; element 0 lines up with
                // sysfrom_int and element 11 with serialid_chr.
                objHRPSvc.CreateDatabaseParameter(12, out objSqlParams);
                objSqlParams[0].Value = objRelation.m_intSysFrom;
                // int.Parse throws on a null or non-numeric attach type or urgency; the catch
                // below logs it and the method returns 0 without inserting.
                objSqlParams[1].Value = int.Parse(objRelation.strATTACHTYPE_INT);
                objSqlParams[2].Value = objRelation.m_strSourceItemID;
                objSqlParams[3].Value = objRelation.strATTACHID_VCHR;
                objSqlParams[4].Value = int.Parse(objRelation.strURGENCY_INT);
                // The status is bound as the string held by the object, not parsed like the type
                // and urgency.
                objSqlParams[5].Value = objRelation.strSTATUS_INT;
                objSqlParams[6].Value = objRelation.m_strChargeDetail;
                objSqlParams[7].Value = objRelation.m_strDiagnosePart;
                objSqlParams[8].Value = objRelation.m_strDiagnosePartID;
                objSqlParams[9].Value = objRelation.m_strChargeItemID;
                objSqlParams[10].Value = objRelation.m_intApplyStatus;
                // The item ID is stored in serialid_chr; m_lngCancel matches items by m_strItemID.
                objSqlParams[11].Value = objRelation.m_strItemID;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objSqlParams);

                //因为的内在逻辑功能问题导致存放申请信息的记录重复 会报错作相应处理 2010-11-8
                if (lngRes <= 0 || lngAffectRow == 0)
                {
                    lngRes = 0;
                }
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLog = new clsLogText();
                // Only the message is logged here, not the whole exception as in most other
                // methods.
                objLog.LogError(objEx.Message);
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// Inserts items in list order and stops at the first result of 0 or less, returning it;
        /// rows already inserted are not removed here. An empty list returns 0, which m_lngAdd
        /// treats as failure; otherwise the result is that of the last insert.
        /// </summary>
        public long m_lngAddAttachRelation(List<clsAttachRelation> p_lstRelation)
        {
            long lngRes = 0;
            foreach (clsAttachRelation objRelation in p_lstRelation)
            {
                lngRes = m_lngAddAttachRelation(objRelation);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Inserts a requisition header and then its items. The first query looks up
        /// pepatientid_chr in t_opr_lis_middle for the outpatient recipe ID where status_int is 1,
        /// and the first row's trimmed value, or an empty string, is stored with the header.
        /// Returns 0 if the header insert touches no row or any item insert fails, the item result
        /// when an item list exists, and otherwise the header result.
        /// </summary>
        public long m_lngAdd(clsApplyRecord p_objApply)
        {
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            IDataParameter[] objSqlParams;
            string strGetSql = @"select t.pepatientid_chr from t_opr_lis_middle t where t.outpatrecipeid_chr = ? and t.status_int = 1";
            string strQry = @"insert into ar_common_apply
                                            (chargestatus_int, deposit, balance, checkno, clinicno, bihno,
                                             name, sex, age, area, bedno, tel, address, summary, diagnose,
                                             doctorname, doctorno, extrano, cardno, department, chargedetail,
                                             finishdate, applydate, deleted, applytitle, diagnoseaim,
                                             diagnosepart, typeid, deptid_chr, areaid_chr, doctorid_chr,
                                             submitted, applyid, patientid_chr,hjalririaid_chr,execdeptid,pepatientid_chr)
                                     values (?, ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?,
                                             ?, ?, ?,?,?,?)";
            try
            {
                objHRPSvc.CreateDatabaseParameter(1, out objSqlParams);
                // A null recipe ID is written back to the caller's object as an empty string, so
                // the lookup binds a string instead of null.
                if (p_objApply.m_strOUTPATRECIPEID == null)
                    p_objApply.m_strOUTPATRECIPEID = "";
                objSqlParams[0].Value = p_objApply.m_strOUTPATRECIPEID;
                DataTable dt = new DataTable();
                string strOldPepatientid = string.Empty;
                long lngRestmp = objHRPSvc.lngGetDataTableWithParameters(strGetSql, out dt, objSqlParams);
                if (lngRestmp > 0 && dt.Rows.Count > 0)
                {
                    // Only the first matching row counts when several are active.
                    strOldPepatientid = dt.Rows[0]["pepatientid_chr"].ToString().Trim();
                }
                else
                {
                    strOldPepatientid = "";
                }
                // A new 37-element array replaces the lookup's, matching the 37 columns and 37
                // placeholders of the insert.
                objSqlParams = null;
                long lngAffectRow = 0;
                objHRPSvc.CreateDatabaseParameter(37, out objSqlParams);
                objSqlParams[0].Value = p_objApply.m_intChargeStatus;
                objSqlParams[1].Value = p_objApply.m_strDeposit;
                objSqlParams[2].Value = p_objApply.m_strBalance;
                objSqlParams[3].Value = p_objApply.m_strCheckNO;
                objSqlParams[4].Value = p_objApply.m_strClinicNO;
                objSqlParams[5].Value = p_objApply.m_strBIHNO;
                objSqlParams[6].Value = p_objApply.m_strName;
                objSqlParams[7].Value = p_objApply.m_strSex;
                objSqlParams[8].Value = p_objApply.m_strAge;
                objSqlParams[9].Value = p_objApply.m_strArea;
                objSqlParams[10].Value = p_objApply.m_strBedNO;
                objSqlParams[11].Value = p_objApply.m_strTel;
                objSqlParams[12].Value = p_objApply.m_strAddress;
                objSqlParams[13].Value = p_objApply.m_strSummary;
                objSqlParams[14].Value = p_objApply.m_strDiagnose;
                objSqlParams[15].Value = p_objApply.m_strDoctorName;
                objSqlParams[16].Value = p_objApply.m_strDoctorNO;
                objSqlParams[17].Value = p_objApply.m_strExtraNO;
                objSqlParams[18].Value = p_objApply.m_strCardNO;
                objSqlParams[19].Value = p_objApply.m_strDepartment;
                objSqlParams[20].Value = p_objApply.m_strChargeDetail;
                // finishdate takes only the date part of the apply time and applydate the full
                // time, e.g. an apply time of 14:30 on a day gives finishdate at 00:00 of that
                // same day.
                objSqlParams[21].Value = p_objApply.m_datApplyDate.Date;
                objSqlParams[22].Value = p_objApply.m_datApplyDate;
                objSqlParams[23].Value = p_objApply.m_intDeleted;
                objSqlParams[24].Value = p_objApply.m_strApplyTitle;
                objSqlParams[25].Value = p_objApply.m_strDiagnoseAim;
                objSqlParams[26].Value = p_objApply.m_strDiagnosePart;
                objSqlParams[27].Value = p_objApply.m_strCheckTypeID;
                objSqlParams[28].Value = p_objApply.m_strDeptID;
                objSqlParams[29].Value = p_objApply.m_strAreaID;
                objSqlParams[30].Value = p_objApply.m_strDoctorID;
                objSqlParams[31].Value = p_objApply.m_intSubmitted;
                objSqlParams[32].Value = p_objApply.m_strApplyID;
                objSqlParams[33].Value = p_objApply.m_strPatientID;
                objSqlParams[34].Value = p_objApply.m_strHjalririaid_chr;//主机构ID 用于查询私人数据
                objSqlParams[35].Value = p_objApply.m_strExcuteDeptID;
                // The value found by the lookup above, not a field of the record.
                objSqlParams[36].Value = strOldPepatientid;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objSqlParams);

                //因为的内在逻辑功能问题导致存放申请信息的记录重复 会报错作相应处理 2010-11-8
                if (lngRes <= 0 || lngAffectRow == 0)
                {
                    // Returning here skips the item inserts, so a header that was not written gets
                    // no items.
                    lngRes = 0;
                    return lngRes;
                }

                // With no item list the header result is returned as is; with an empty list the
                // list overload returns 0 and so does this method.
                if (p_objApply.m_lstRelation != null)
                {
                    lngRes = m_lngAddAttachRelation(p_objApply.m_lstRelation);
                    if (lngRes <= 0)
                    {
                        lngRes = 0;
                        return lngRes;
                    }
                }
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.Message);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        public long m_lngUpdateAllStatus(string p_strSourceItemID, int p_intSourceType, int p_intStatus)
        {
            return 0;
        }

        /// <summary>
        /// Cancels items of a requisition. Without an apply ID it finds the requisition through the
        /// source item and cancels it whole. With an ID it sets every item row to -1, and when the
        /// number of entries to keep differs from the number stored, it retires the old header and
        /// creates a new requisition holding only the kept items. Entries in p_lstInfo that matched
        /// an item come back with m_strNewApplID set.
        /// </summary>
        public long m_lngCancel(string p_strApplyID, string p_strSourceItemID, int p_intSourceType, ref List<clsAppUnitOrderdicID_VO> p_lstInfo)
        {
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;

            try
            {
                IDataParameter[] objParams = null;
                long lngAffectRow = 0;
                string strQry = string.Empty;
                DataTable dtLink = null;

                string strTitle = string.Empty;
                if (string.IsNullOrEmpty(p_strApplyID))
                {
                    strQry = @"select t2.attachid_vchr
  from ar_common_apply t1, t_opr_attachrelation t2
 where t1.applyid = t2.attachid_vchr
   and t1.typeid = ?
   and t2.sourceitemid_vchr = ?
   and t2.sysfrom_int = ?";
                    objHRPSvc.CreateDatabaseParameter(3, out objParams);
                    // The type filter is the first entry's order dictionary ID parsed as an int,
                    // so this branch needs a non-empty list with a numeric ID; otherwise the
                    // exception is logged and 0 is returned.
                    objParams[0].Value = Convert.ToInt32(p_lstInfo[0].m_strOrderdicID);
                    objParams[1].Value = p_strSourceItemID;
                    objParams[2].Value = p_intSourceType;

                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strQry, out dtLink, objParams);
                    if (lngRes > 0 && dtLink != null && dtLink.Rows.Count > 0)
                    {
                        // Only the first matching requisition is used; no match means 0 and
                        // nothing is changed.
                        p_strApplyID = dtLink.Rows[0][0].ToString();
                    }
                    else
                    {
                        return 0;
                    }

                    // The header is marked deleted with the database time, then every booking
                    // order of the requisition gets pstatus_int -1; the method's result is that of
                    // the booking update.
                    strQry = @"update ar_common_apply t
   set t.deleted = 1, t.deleteddate = sysdate
 where t.applyid = ?";
                    objHRPSvc.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strApplyID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objParams);
                    strQry = @"update t_opr_pacs_booking_order t
   set t.pstatus_int = -1
 where t.app_order_id_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strApplyID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objParams);
                }
                else
                {
                    #region 开始执行
                    clsRequisition_QuerySvc objQry = new clsRequisition_QuerySvc();
                    List<clsAttachRelation> lstRelation = null;
                    // Reads the stored item rows of the requisition through the query service; a
                    // failure or a null list returns that result with nothing changed.
                    lngRes = objQry.m_lngGetStatus(p_strApplyID, out lstRelation);
                    if (lngRes <= 0 || lstRelation == null)
                    {
                        return lngRes;
                    }

                    string strNewApplyID = p_strApplyID;
                    bool blnIsAll = true;
                    string strChargeDetail = string.Empty;
                    string strDiagnoseParts = string.Empty;
                    //修改子项表状态为取消 Begin
                    strQry = @"update t_opr_attachrelation t
   set t.applystatus_int = -1
 where t.attachid_vchr = ?";
                    // Every item row of the old requisition is set to -1 first; the matched items
                    // are then inserted again as new rows, so items not named in p_lstInfo stay
                    // cancelled.
                    objHRPSvc.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strApplyID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objParams);
                    //修改子项表状态为取消 End

                    clsApplyRecord objNewApply = null;
                    // The loaded header serves as the template for the new requisition; on the
                    // whole path it is used only for its type ID below.
                    objQry.m_lngGetApply(p_strApplyID, out objNewApply);
                    // Only the counts decide the case: three stored items and two entries take the
                    // partial path, while equal counts keep the same ID even if some entries match
                    // nothing.
                    if (lstRelation.Count != p_lstInfo.Count)
                    {
                        #region 生成另外一份申请单
                        // A fresh ID from the sequence relabels the loaded record, so m_lngAdd
                        // later inserts it as a new header.
                        strNewApplyID = m_strGetApplyID(); //新的申请单
                        objNewApply.m_strApplyID = strNewApplyID;
                        blnIsAll = false;
                        #region 更改主表状态为删除
                        // The old header gets deleted = 1 with the database time; its items were
                        // already set to -1 above.
                        strQry = @"update ar_common_apply set deleted = 1, deleteddate = sysdate where applyid = ?";
                        objHRPSvc.CreateDatabaseParameter(1, out objParams);
                        objParams[0].Value = p_strApplyID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objParams);
                        #endregion
                        #endregion
                    }

                    //20101008 整单正常修改
                    List<clsAttachRelation> lstNewAttach = new List<clsAttachRelation>();

                    #region 循环数据
                    // objSys is used after the loop to read the check types configured for module
                    // "0001".
                    clsSystemConfigSvc objSys = new clsSystemConfigSvc();
                    foreach (clsAppUnitOrderdicID_VO objUnitOrder in p_lstInfo)
                    {
                        foreach (clsAttachRelation objAttach in lstRelation)
                        {
                            // An entry matches an item by requisition ID and item ID; the break
                            // below stops at the first match, so each entry re-adds at most one
                            // item.
                            if (objUnitOrder.m_strApplID == objAttach.strATTACHID_VCHR &&
                                objUnitOrder.m_strItemID == objAttach.m_strItemID)
                            {
                                // The entry records which requisition now holds its item, and the
                                // caller sees this through the list it passed; on the whole path
                                // it is the old ID.
                                objUnitOrder.m_strNewApplID = strNewApplyID;

                                // The re-added row takes the source item passed in, replacing what
                                // was stored.
                                objAttach.m_strSourceItemID = p_strSourceItemID;

                                // On the partial path, rewriting the attach ID also means an item
                                // already taken no longer matches a later entry that carries the
                                // old ID.
                                objAttach.strATTACHID_VCHR = strNewApplyID;
                                objAttach.strSTATUS_INT = "1"; //把拒绝变为正常状态

                                #region 内部循环
                                if (blnIsAll)
                                {
                                    // Whole path: the item is inserted at once under the unchanged
                                    // requisition ID with a new relation key, and the first
                                    // failure ends the method with 0.
                                    lngRes = m_lngAddAttachRelation(objAttach);
                                    if (lngRes <= 0)
                                    {
                                        return 0;
                                    }
                                    break;
                                }
                                else
                                {
                                    #region 组合已经存在的项目的信息
                                    lstNewAttach.Add(objAttach);
                                    #endregion

                                    #region 组合存储的基本信息
                                    // Partial path: the item is collected, and its charge detail
                                    // plus a line break and its diagnose part plus a comma are
                                    // appended to build the new header's texts.
                                    strChargeDetail = strChargeDetail + objAttach.m_strChargeDetail + Environment.NewLine;
                                    strDiagnoseParts = strDiagnoseParts + objAttach.m_strDiagnosePart + ",";
                                    #endregion

                                    break;
                                }
                                #endregion
                            }
                        }
                    }
                    #endregion
                    //处理信息
                    if (!blnIsAll)
                    {
                        if (strDiagnoseParts.EndsWith(","))
                        {
                            // Drops the trailing comma, e.g. parts Chest and Knee give
                            // "Chest,Knee," and then "Chest,Knee".
                            strDiagnoseParts = strDiagnoseParts.Remove(strDiagnoseParts.Length - 1, 1);
                        }

                        objNewApply.m_strChargeDetail = strChargeDetail;
                        objNewApply.m_strDiagnosePart = strDiagnoseParts;

                        // When no entry matched, nothing is added and 0 is returned; the old
                        // header stays deleted and its items stay at -1.
                        if (lstNewAttach.Count > 0)
                        {
                            objNewApply.m_lstRelation = lstNewAttach;//记录 新申请单的未退费项目
                        }
                        else
                        {
                            lngRes = 0;
                            return lngRes;
                        }

                        // Inserts the new header with its collected items through m_lngAdd; the
                        // result can be replaced below by that of m_lngCancelPacs.
                        lngRes = m_lngAdd(objNewApply);
                    }
                    List<string> lstCheckType = null;
                    objSys.m_lngGetModuleCheckType("0001", out lstCheckType);
                    // Only requisitions whose type ID is among the configured check types, found
                    // by exact string match, have their booking moved; on the whole path this uses
                    // the original header's type.
                    if (lstCheckType.Contains(objNewApply.m_strTypeID))
                    {
                        lngRes = m_lngCancelPacs(p_strApplyID, objNewApply, blnIsAll);
                    }
                    #endregion
                }
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 取消全部申请项目
        /// </summary>
        public long m_lngCancel(string p_strSourceItemID, int p_intSourceType)
        {
            // Cancels the requisition linked to a source item, but refuses with -2 while a
            // matching booking order is in pstatus_int 1, 2 or 3. Returns -1 when no requisition
            // is found, 0 when the source item ID is empty, and otherwise the result of the last
            // update.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                IDataParameter[] objParams = null;
                long lngAffectRow = 0;

                string strQry = string.Empty;
                DataTable dtTemp = null;
                string strApplyID = string.Empty;

                if (!string.IsNullOrEmpty(p_strSourceItemID))
                {
                    #region 更改申请单
                    // Only item rows with sysfrom_int 2 link the source item to a requisition
                    // here, whatever p_intSourceType is.
                    strQry = @"select t1.applyid from ar_common_apply t1, t_opr_attachrelation t2
                                 where t1.applyid= t2.attachid_vchr and t2.sourceitemid_vchr= ? and t2.sysfrom_int = 2";
                    objHRPSvc.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strSourceItemID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strQry, out dtTemp, objParams);

                    if (lngRes > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        // Only the first linked requisition is cancelled.
                        strApplyID = dtTemp.Rows[0][0].ToString();
                    }
                    else
                    {
                        return -1;
                    }

                    if (p_intSourceType == 3) //如果是心内科的，还需要判断，已经登记而未取消的申请单是属于麻醉登记还是心内科的,心内科的登记为麻醉医生节点为空的
                    {
                        dtTemp = null;
                        // For type 3 the blocking bookings are those still in state 1 to 3 with
                        // techdoctor_name_vchr filled.
                        strQry = @"select t.order_id_chr from t_opr_pacs_booking_order t,ar_common_apply t1 where  t.app_order_id_chr = t1.applyid and  t1.applyid = ?
                                and t.techdoctor_name_vchr is not null  and t.pstatus_int in(1,2,3) ";
                        objHRPSvc.CreateDatabaseParameter(1, out objParams);
                        objParams[0].Value = strApplyID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strQry, out dtTemp, objParams);
                        if (lngRes > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                        {
                            return -2; //该单据已被登记
                        }
                        strQry = @"update ar_common_apply t set t.deleted= 1, t.deleteddate = ? where t.applyid = ?";
                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        // The delete time is the client clock bound as DbType.DateTime, unlike the
                        // four-argument cancel, which uses the database sysdate.
                        objParams[0].DbType = DbType.DateTime;
                        objParams[0].Value = System.DateTime.Now;
                        objParams[1].Value = strApplyID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objParams);
                        // Types 3 and 4 also set the bookings to -1; the last branch only marks
                        // the header deleted.
                        strQry = @"update t_opr_pacs_booking_order t set t.pstatus_int = -1 where t.app_order_id_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(1, out objParams);
                        objParams[0].Value = strApplyID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objParams);
                    }
                    else if (p_intSourceType == 4) //麻醉
                    {
                        dtTemp = null;
                        // Type 4 is blocked by the opposite set: bookings in state 1 to 3 with no
                        // technician doctor name.
                        strQry = @"select t.order_id_chr from t_opr_pacs_booking_order t,ar_common_apply t1 where  t.app_order_id_chr = t1.applyid and  t1.applyid = ?
                                and t.techdoctor_name_vchr is null  and t.pstatus_int in(1,2,3) ";
                        objHRPSvc.CreateDatabaseParameter(1, out objParams);
                        objParams[0].Value = strApplyID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strQry, out dtTemp, objParams);
                        if (lngRes > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                        {
                            return -2; //该单据已被登记
                        }
                        strQry = @"update ar_common_apply t set t.deleted= 1, t.deleteddate = ? where t.applyid = ?";
                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].DbType = DbType.DateTime;
                        objParams[0].Value = System.DateTime.Now;
                        objParams[1].Value = strApplyID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objParams);
                        strQry = @"update t_opr_pacs_booking_order t set t.pstatus_int = -1 where t.app_order_id_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(1, out objParams);
                        objParams[0].Value = strApplyID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objParams);
                    }
                    else //放射或超声不用做登记状态判断
                    {
                        dtTemp = null;
                        // For any other type, every booking in state 1 to 3 blocks the cancel,
                        // whatever the doctor fields hold.
                        strQry = @"select t.order_id_chr from t_opr_pacs_booking_order t,ar_common_apply t1 where  t.app_order_id_chr = t1.applyid and  t1.applyid = ?
                                and t.pstatus_int in(1,2,3) ";
                        objHRPSvc.CreateDatabaseParameter(1, out objParams);
                        objParams[0].Value = strApplyID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strQry, out dtTemp, objParams);
                        if (lngRes > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                        {
                            return -2; //该单据已被登记
                        }
                        strQry = @"update ar_common_apply t set t.deleted= 1, t.deleteddate = ? where t.applyid = ?";
                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].DbType = DbType.DateTime;
                        objParams[0].Value = System.DateTime.Now;
                        objParams[1].Value = strApplyID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objParams);
                    }
                    #endregion
                }
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Moves a PACS booking from the old requisition to p_objNewApply. It retires the old
        /// booking, copies it under a new booking ID and the new requisition ID, and repoints
        /// technician signatures and any image report to the new booking. The new requisition's
        /// status becomes 1, or 2 when a report exists. With no booking for the old requisition it
        /// returns the lookup's own result unchanged.
        /// </summary>
        public long m_lngCancelPacs(string p_strApplyID, clsApplyRecord p_objNewApply,bool p_blnIsAll)
        {
            string strQry = string.Empty;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;

            try
            {
                IDataParameter[] objParams = null;
                long lngAffectRow = 0;
                DataTable dtTemp = null;

                #region 放射项目退费处理
                strQry = @"select order_id_chr,reportid from t_opr_pacs_booking_order t where t.app_order_id_chr = ?";
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strApplyID;
                string strBookingID = string.Empty;
                string strReportID = string.Empty;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strQry, out dtTemp, objParams);
                if (lngRes > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    // Only the first booking's ID and report ID are carried over; a null report ID
                    // leaves strReportID empty, which skips the report step at the end.
                    strBookingID = dtTemp.Rows[0][0].ToString();
                    if (dtTemp.Rows[0][1] != DBNull.Value)
                    {
                        strReportID = dtTemp.Rows[0][1].ToString();
                    }
                }
                else
                {
                    return lngRes;
                }

                #region 更改登记状态
                // All bookings of the old requisition are set to -1 before the copy, so the old
                // one stays as a cancelled record.
                strQry = @"update t_opr_pacs_booking_order t
                                   set t.pstatus_int = -1
                                 where t.app_order_id_chr = ?";
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strApplyID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objParams);

                strQry = @"select seq_booking_id.nextval from dual";
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strQry, out dtTemp);
                string strNewBookingID = string.Empty;
                if (lngRes > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    strNewBookingID = dtTemp.Rows[0][0].ToString();
                    // Left-pads with zeros to 20 characters, e.g. sequence value 12345 becomes
                    // fifteen zeros followed by 12345; a value already 20 or more long is left as
                    // is.
                    while (strNewBookingID.Length < 20)
                    {
                        strNewBookingID = "0" + strNewBookingID;
                    }
                }
                else
                {
                    // The exception is caught below and logged, and the method returns the
                    // sequence query's result, with the old booking already at -1.
                    throw new Exception("获取登记ID失败，请检查数据完整性");
                }

                // Status 1 is set before the copy, and its result is not kept.
                m_lngUpdateRequisitionStatus(p_objNewApply.m_strApplyID, 1);

                // The select returns 33 columns; the literal blanks at zero-based positions 0, 12
                // and 32 are overwritten below, position 1 becomes the current database time and
                // position 11 the constant 1.
                strQry = @"select '',
                               sysdate,
                               t.category_id_chr,
                               t.part_id_chr,
                               t.seq_order_int,
                               t.patient_id_chr,
                               t.patient_no_chr,
                               t.dept_id_chr,
                               t.check_date_dat,
                               t.check_flag_int,
                               t.remark_vchr,
                               1,
                               '',
                               t.app_order_flag_int,
                               t.order_no_vchr,
                               t.operator_id_chr,
                               t.dept_name_vchr,
                               t.patient_name_vchr,
                               t.doctor_id_chr,
                               t.doctor_name_vchr,
                               t.inpatient_no_chr,
                               t.sex_chr,
                               t.bedno_chr,
                               t.age_chr,
                               t.studyuid,
                               t.exposal_times,
                               t.machine_id,
                               t.reportid,
                               t.clinicdianose_vchr,
                               t.techdoctor_id_chr,
                               t.techdoctor_name_vchr,
                               t.scheprostepid_chr,
                               ''
                          from t_opr_pacs_booking_order t
                         where t.app_order_id_chr = ?";
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strApplyID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strQry, out dtTemp, objParams);
                DataRow dr = null;
                // If this read finds no row, dr stays null and the copy loop throws, which the
                // catch logs.
                if (lngRes > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    dr = dtTemp.Rows[0];
                }

                strQry = @"insert into t_opr_pacs_booking_order 
                                  values(?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,         
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,
                                         ?,?,?)
                                ";

                int intCt = dtTemp.Columns.Count;
                // The copy is inserted without a column list, so values bind by position to the
                // table's column order. The 33 selected columns fill slots 0 to 32, and the two
                // extra slots, 33 and 34, take the hjalriria and the executing department. That
                // makes 35 values, matching the placeholders.
                objHRPSvc.CreateDatabaseParameter(intCt + 2, out objParams);
                for (int j = 0; j < intCt; j++)//动态参数数据
                {
                    objParams[j].Value = dr[j];
                }

                // The overrides make the copy distinct: the new booking ID in slot 0, the new
                // requisition ID in slot 12 and its diagnose part in slot 32.
                objParams[0].Value = strNewBookingID;
                objParams[12].Value = p_objNewApply.m_strApplyID;
                objParams[32].Value = p_objNewApply.m_strDiagnosePart;

                objParams[33].Value = p_objNewApply.m_strHjalririaid_chr;
                objParams[34].Value = p_objNewApply.m_strExcuteDeptID;
                // The insert's own result is overwritten: the final result is that of the report
                // update when a report exists and of the signature update otherwise.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objParams);

                // Technician sign rows follow the booking from the old ID to the new one.
                strQry = @"update t_ris_techniciansign t
                               set t.order_id_chr = ?
                             where t.order_id_chr = ?";
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = strNewBookingID;
                objParams[1].Value = strBookingID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objParams);

                if (!string.IsNullOrEmpty(strReportID)) //如果已经被检查检查过
                {
                    // The image report is repointed by its report ID, and only then is the new
                    // requisition's status raised to 2.
                    strQry = @"update imagereport t set t.order_id_chr = ? where t.reportid = ?";
                    objHRPSvc.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = strNewBookingID;
                    objParams[1].Value = strReportID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strQry, out lngAffectRow, objParams);

                    m_lngUpdateRequisitionStatus(p_objNewApply.m_strApplyID, 2);
                }
                #endregion
                #endregion
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }

            return lngRes;
        }
    }

    /// <summary>
    /// Declares a converter contract: one member works on an apply record and returns nothing, the
    /// other maps an executing department ID string to an int.
    /// </summary>
    public interface IConvertor
    {
        void m_mthConvert(clsApplyRecord p_objApply);
        int m_intConvert(string p_strExcuteDeptID);
    }

    /// <summary>
    /// Declares a requisition handler contract; its m_lngAdd, m_lngUpdateAttachStatus and
    /// four-argument m_lngCancel signatures match methods of clsRequisition_ModifySvc, which does
    /// not declare that it implements this interface.
    /// </summary>
    public interface infApplyHandler
    {
        long m_lngAdd(clsApplyRecord p_objApply);
        long m_lngUpdateStatus(string p_strApplyID, int p_intStatus);
        long m_lngUpdateAttachStatus(string p_strAttachID, int p_intStatus);
        long m_lngDelete(string p_strEmployeeID, string p_strApplyID);
        long m_lngCancel(string p_strApplyID, string p_strSourceItemID, int p_intSourceType, ref List<clsAppUnitOrderdicID_VO> p_lstOrderDic);
        /// <summary>
        /// Status can be read for a whole requisition, for a source item of a given type, or for
        /// one item picked by order dictionary and serial ID, the last giving a single int instead
        /// of an array.
        /// </summary>
        long m_lngGetStatus(string p_strApplyID, out int[] p_intStatus);
        long m_lngGetStatus(string p_strSourceItemID, int p_intType, out int[] p_intStatus);
        long m_lngGetStatus(string p_strApplyID, string p_strOrderDicID, string p_strSerialID, out int p_intStatus);
        /// <summary>
        /// The register-type check is offered for an int and for a string type, with a setter
        /// taking the string form.
        /// </summary>
        bool m_blnIsRegisterType(int p_intType);
        bool m_blnIsRegisterType(string p_strType);
        void m_mthSetRegisterType(string p_strRegisterType);
    }
}
