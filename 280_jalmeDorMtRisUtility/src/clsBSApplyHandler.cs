/*
 * Records examination requests for the clsBSApplyHandler route and resets them on cancellation.
 * clsBS_ModifySvc.m_lngAdd first calls clsRequisition_ModifySvc.m_lngAdd. It then makes sure the
 * record has a sequence-based m_strUSApplyID, writes body-part rows into
 * t_patientandstudyinfo_part for each attached relation, and finally inserts the main row into
 * t_patientandstudyinfo_b. Each database helper opens its own clsHRPTableService, logs exceptions
 * through clsLogText instead of rethrowing them, and returns the service's result code, which
 * stays 0 when the call fails. clsBSApplyHandler sends m_lngAdd to this service, returns 1 from
 * most other interface members, and checks register types against a list that m_mthSetRegisterType
 * must split first.
 */
using System;
using System.Data;
using System.Collections.Generic;

using jalmeDor.Base.HRPService;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Mt.Ris.Utility
{
    /// <summary>
    /// Writes and cancels rows in t_patientandstudyinfo_b. Every SQL statement here uses positional
    /// '?' placeholders, so parameter indexes must follow the column order.
    /// </summary>
    public class clsBS_ModifySvc
    {
        /// <summary>
        /// Resets matching rows that have studystate 0 to readed 0, charged -1, studystate 1 and
        /// status_int 0. It returns the execute result, or 0 if an exception was logged, and never
        /// changes p_lstInfo.
        /// </summary>
        public long m_lngCancel(string p_strSourceItemID, ref ICollection<clsAppUnitOrderdicID_VO> p_lstInfo)
        {
            string strSQL = string.Empty;
            List<string> lstApplyIDs = new List<string>();
            // With no order list, every pending row whose studypatientin equals p_strSourceItemID
            // is reset.
            if (p_lstInfo == null || p_lstInfo.Count == 0)
            {
                strSQL = @"update t_patientandstudyinfo_b t 
                                                set t.readed=0,
                                                    t.charged=-1,
                                                    t.studystate=1,
                                                    t.status_int=0
                                                where t.studystate=0 
                                                  and t.studypatientin=?";
            }
            else
            {
                string strApplyIDs = string.Empty;
                // Apply IDs that are null or empty are skipped, so the placeholder count below
                // always equals lstApplyIDs.Count.
                foreach (clsAppUnitOrderdicID_VO objVO in p_lstInfo)
                {
                    if (!String.IsNullOrEmpty(objVO.m_strApplID))
                    {
                        lstApplyIDs.Add(objVO.m_strApplID);
                    }
                }

                if (lstApplyIDs != null || lstApplyIDs.Count != 0)
                {
                    // Builds one placeholder per kept ID, separated by commas; three IDs give
                    // "?,?,?".
                    for (int i = 0; i < lstApplyIDs.Count; i++)
                    {
                        strApplyIDs = strApplyIDs + "?";
                        if (i < (lstApplyIDs.Count - 1))
                        {
                            strApplyIDs += ",";
                        }
                    }
                }

                strSQL = @"update t_patientandstudyinfo_b t 
                                set t.readed=0,
                                    t.charged=-1,
                                    t.studystate=1,
                                    t.status_int=0
                                where t.studystate=0 
                                and t.checkapply_vchr in (
                                    select t.checkapply_vchr from t_patientandstudyinfo_b t where ";

                // When the list yields no usable IDs, the exclusion clause is left out and the
                // subquery filters only by studypatientin.
                if (!String.IsNullOrEmpty(strApplyIDs))
                {
                    strSQL += "  t.checkapply_vchr not in ( " + strApplyIDs + " ) and  ";

                }
                strSQL += "t.studypatientin = ?)";

            }

            using (clsHRPTableService objHRPSvc = new clsHRPTableService())
            {
                long lngRes = 0;
                long lngRecAffected = 0;
                IDataParameter[] objParams = null;

                try
                {
                    // One parameter per apply ID plus one more. The IDs fill the NOT IN
                    // placeholders first and the source item ID goes last, matching the trailing
                    // studypatientin placeholder. For example, IDs A and B give [A, B, source]; an
                    // empty list gives only [source].
                    objHRPSvc.CreateDatabaseParameter(lstApplyIDs.Count + 1, out objParams);
                    for (int i = 0; i < lstApplyIDs.Count; i++)
                    {
                        objParams[i].Value = lstApplyIDs[i];
                    }
                    objParams[lstApplyIDs.Count].Value = p_strSourceItemID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngRecAffected, objParams);
                }
                catch (Exception objEx)
                {
                    string strErrorMsg = objEx.Message;
                    // The exception is logged and swallowed, so callers see the initial 0 in
                    // lngRes.
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
                finally
                {
                    objHRPSvc.Dispose();
                }
                return lngRes;
            }

        }
        /// <summary>
        /// Order matters: the shared requisition add runs first, then the US apply ID is assigned,
        /// then part rows are written, and the main row is inserted last. The returned code
        /// reflects only that last insert.
        /// </summary>
        public long m_lngAdd(clsApplyRecord p_objApply)
        {
            clsRequisition_ModifySvc RequisitionModifySvc = new clsRequisition_ModifySvc();
            // The result of the shared add is not checked, so later steps run even if it failed.
            RequisitionModifySvc.m_lngAdd(p_objApply);

            string strApplyID = string.Empty;
            strApplyID = p_objApply.m_strApplyID;

            // The sequence value is written straight into the record's field, so the caller's
            // object keeps it and the part rows and applyid_chr share the same value.
            if (String.IsNullOrEmpty(p_objApply.m_strUSApplyID))
            {
                m_lngQuerySeq(out p_objApply.m_strUSApplyID);
            }

            // Part rows are written before the main insert and outside its try block, so they
            // remain even if the main insert later fails.
            foreach (clsAttachRelation RelationApply in p_objApply.m_lstRelation)
            {
                m_lngAddPart(RelationApply, strApplyID, p_objApply.m_strUSApplyID);
            }
            using (clsHRPTableService objHRPSvc = new clsHRPTableService())
            {
                long lngRes = 0;
                long lngRecAffected = 0;
                IDataParameter[] objParams = null;
                // The statement lists 29 columns but only 28 placeholders, because readed is fixed
                // at 1. In order, indexes 0–21 cover patientid through execdeptid_vchr, and 22–27
                // cover typename, typeid, applyid_chr, REGISTERID_CHR, ORDERNAME_VCHR and CHARGED.
                string strSql = @"insert into t_patientandstudyinfo_b
                                            (patientid, patientnamechinese, patientsex, patientage, ageunit,
                                             appliephysician, appliedepartment, studybodypart,
                                             clinicdiagnose, clinicsymptom, studyrequesmemo, studypatientin,
                                             studypatientbed, payquantity, telephone, othercontact,
                                             studypatientout, idchina, checkapply_vchr, PATIENTTYPE_INT,applydate_dat,execdeptid_vchr,readed,
                                             typename,typeid,applyid_chr,REGISTERID_CHR,ORDERNAME_VCHR,CHARGED
                                            )

                                     values (?, ?, ?, ?, ?,
                                             ?, ?, ?,
                                             ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?,
                                             ?, ?, ?, ?, ?,1,
                                             ?,?,?,?,?,?
                                            )";
                try
                {
                    objHRPSvc.CreateDatabaseParameter(28, out objParams);

                    objParams[0].Value = p_objApply.m_strPatientID;
                    objParams[1].Value = p_objApply.m_strName;
                    objParams[2].Value = p_objApply.m_strSex;
                    // The age unit is chosen from the age text: an age containing 月 such as "6月"
                    // stores 月, while any other value such as "35" stores 岁. A null age throws
                    // here, and the exception is logged with 0 returned.
                    if (p_objApply.m_strAge.IndexOf("月") >= 0)
                        objParams[4].Value = "月";
                    else
                        objParams[4].Value = "岁";
                    objParams[3].Value = p_objApply.m_strAge;
                    objParams[5].Value = p_objApply.m_strDoctorName;
                    objParams[6].Value = p_objApply.m_strDepartment;
                    objParams[7].Value = p_objApply.m_strDiagnosePart;
                    objParams[8].Value = p_objApply.m_strDiagnose;
                    objParams[9].Value = p_objApply.m_strClinicSymptom;
                    objParams[10].Value = p_objApply.m_strDiagnoseAim;

                    // The source system chooses studypatientin (11), REGISTERID_CHR (25) and
                    // CHARGED (27). Sources 2 and 4 prefer the BIH number for 11 and fall back to
                    // the source item ID when it is empty. Source 2 always puts the BIH number in
                    // 25, even when it is empty.
                    switch (p_objApply.m_objAttachRelation.m_intSysFrom)
                    {
                        case 1:
                            objParams[11].Value = p_objApply.m_objAttachRelation.m_strSourceItemID;
                            objParams[25].Value = p_objApply.m_strCardNO;
                            objParams[27].Value = 0;//门诊
                           break;
                        case 2:
                            if (String.IsNullOrEmpty( p_objApply.m_strBIHNO))
                                objParams[11].Value = p_objApply.m_objAttachRelation.m_strSourceItemID;
                            else
                            objParams[11].Value = p_objApply.m_strBIHNO;
                            objParams[25].Value = p_objApply.m_strBIHNO;
                            objParams[27].Value = 1;//住院
                            
                            break;
                        case 4:
                            if (String.IsNullOrEmpty(p_objApply.m_strBIHNO))
                                objParams[11].Value = p_objApply.m_objAttachRelation.m_strSourceItemID;
                            else
                                objParams[11].Value = p_objApply.m_strBIHNO;
                            objParams[25].Value = p_objApply.m_strCardNO;
                            objParams[27].Value = 0;//门诊
                            break;
                        default:
                            objParams[11].Value = p_objApply.m_objAttachRelation.m_strSourceItemID;
                            objParams[25].Value = p_objApply.m_strCardNO;
                            objParams[27].Value = 0;//门诊
                           break;
                    }
                    
                    objParams[12].Value = p_objApply.m_strBedNO;
                    // The charge item must be a clsOutpatientTestRecipeDe_VO. Any other type makes
                    // the cast throw, and then no main row is inserted.
                    objParams[13].Value = ((clsOutpatientTestRecipeDe_VO)p_objApply.m_objChargeItem).m_decTolPrice;
                    objParams[14].Value = p_objApply.m_strTel;
                    objParams[15].Value = p_objApply.m_strAddress;
                    objParams[16].Value = p_objApply.m_strCardNO;
                    objParams[17].Value = p_objApply.m_strExtraNO;
                    objParams[18].Value = strApplyID;

                    // Maps the source system to PATIENTTYPE_INT: 1 gives 0, 2 gives 1, 4 gives 2,
                    // and every other value gives 0.
                    switch (p_objApply.m_objAttachRelation.m_intSysFrom)
                    {
                        case 1:
                            objParams[19].Value = 0;
                            break;
                        case 2:
                            objParams[19].Value = 1;
                            break;
                        case 4:
                            objParams[19].Value = 2;//体检
                            break;
                        default:
                            objParams[19].Value = 0;
                            break;
                    }

                    objParams[20].Value = DateTime.Now;
                    objParams[21].Value = p_objApply.m_strExcuteDeptID;


                    // The default type ID is also written back into the caller's record.
                    if (String.IsNullOrEmpty(p_objApply.m_strCheckTypeID))
                        p_objApply.m_strCheckTypeID = "3";//超声

                    String strType = "";
                    // The lookup's return code is ignored, so an unknown or failed type ID leaves
                    // typename as an empty string.
                    m_lngQueryTypeName(p_objApply.m_strCheckTypeID, out strType);
                    objParams[22].Value = strType;
                    objParams[23].Value = p_objApply.m_strCheckTypeID;
                    objParams[24].Value = p_objApply.m_strUSApplyID;
                    objParams[26].Value = p_objApply.m_objChargeItem.m_strItemName;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecAffected, objParams);
                }
                catch (Exception objEx)
                {
                    string strErrorMsg = objEx.Message;
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
                finally
                {
                    objHRPSvc.Dispose();
                }
                return lngRes;
            }
        }
        /// <summary>
        /// 增加部位关系
        /// </summary>
        private long m_lngAddPart(clsAttachRelation p_objApply, string checkApplyID, string strUSApplyID)
        {

            // Splits the combined part text on '+' and inserts one row per piece. For example,
            // "A+B" gives two rows with the same partid and typetext "". The split runs before the
            // try, so a null part text throws to m_lngAdd's caller.
            List<string> lstPartIDName = new List<string>();
            lstPartIDName.AddRange(p_objApply.m_strDiagnosePart.Split('+'));


            // One service instance is reused for every row and disposed once after the loop.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            string strSql = @"insert into t_patientandstudyinfo_part
                                (checkapply_vchar,partid,partname,typetext,APPLYID_CHR) 
                              values (?,?,?,?,?) ";

            try
            {


                foreach (string strPartIDName in lstPartIDName)
                {
                    IDataParameter[] objParams = null;
                    long lngRecAffected = 0;
                    objHRPSvc.CreateDatabaseParameter(5, out objParams);
                    objParams[0].Value = checkApplyID;
                    objParams[1].Value = p_objApply.m_strDiagnosePartID;

                    objParams[2].Value = strPartIDName;
                    objParams[3].Value = "";
                    objParams[4].Value = strUSApplyID;
                    // lngRes keeps only the last row's result. An exception stops the remaining
                    // rows and leaves any rows already inserted.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRecAffected, objParams);
                }
            }
            catch (Exception objEx)
            {
                string strErrorMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Reads the next value of seq_orderexecid. id stays empty when the query returns no row,
        /// returns a non-positive code, or throws.
        /// </summary>
        private long m_lngQuerySeq(out string id)
        {
            long functionReturnValue = 0;
            id = string.Empty;
            DataTable objDataTable = null;


            clsHRPTableService objHRPSvc = new clsHRPTableService();
            string strSql = @"select seq_orderexecid.nextval from dual";

            try
            {

                functionReturnValue = objHRPSvc.DoGetDataTable(strSql, ref objDataTable);
                if (functionReturnValue > 0)
                {
                    if (objDataTable.Rows.Count > 0)
                    {
                        id = objDataTable.Rows[0][0].ToString().Trim();
                    }

                }

            }
            catch (Exception objEx)
            {
                string strErrorMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Looks up typetext for a numeric type ID in ar_apply_typelist. Non-numeric text makes
        /// Convert.ToInt32 throw, which is logged, leaves the name empty and returns 0.
        /// </summary>
        private long m_lngQueryTypeName(string strCheckTypeID, out string strCheckTypeName)
        {
            long functionReturnValue = 0;
            strCheckTypeName = string.Empty;
            DataTable objDataTable = null;


            clsHRPTableService objHRPSvc = new clsHRPTableService();
            string strSql = @"select t.typetext from ar_apply_typelist t where t.typeid=?";

            try
            {
                IDataParameter[] p_objIDType = null;

                objHRPSvc.CreateDatabaseParameter(1, out p_objIDType);
                p_objIDType[0].Value = Convert.ToInt32(strCheckTypeID);
                functionReturnValue = objHRPSvc.lngGetDataTableWithParameters(strSql, out objDataTable, p_objIDType);
                if (functionReturnValue > 0)
                {
                    if (objDataTable.Rows.Count > 0)
                    {
                        strCheckTypeName = objDataTable.Rows[0][0].ToString().Trim();
                    }

                }

            }
            catch (Exception objEx)
            {
                string strErrorMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return functionReturnValue;
        }
    }

    /// <summary>
    /// Handler whose add goes through clsBS_ModifySvc; delete, status, attach-status and cancel
    /// members only return 1 or null/0 outputs without touching the database.
    /// </summary>
    public class clsBSApplyHandler : infApplyHandler
    {
        /// <summary>
        /// Filled only by m_mthSetRegisterType. Both register-type checks loop over it, so that
        /// setter must run before either check.
        /// </summary>
        private string[] m_lstRegisterType;
        public long m_lngAdd(clsApplyRecord p_objApply)
        {
            clsBS_ModifySvc objModify = new clsBS_ModifySvc();
            return objModify.m_lngAdd(p_objApply);
        }

        public long m_lngDelete(string p_strEmployeeID, string p_strApplyID)
        {
            // Reports success without deleting anything.
            return 1;
        }

        public long m_lngGetStatus(string p_strSourceItemID, int p_intType,
            out int[] p_intStatus)
        {
            p_intStatus = null;
            return 1;
        }

        public long m_lngGetStatus(string p_strApplyID, out int[] p_intStatus)
        {
            p_intStatus = null;
            return 1;
        }

        public long m_lngUpdateStatus(string p_strApplyID, int p_intStatus)
        {
            return 1;
        }

        public long m_lngGetStatus(string p_strApplyID,
            string p_strChargeItemID, string p_strSerialID, out int p_intStatus)
        {
            p_intStatus = 0;
            return 1;
        }

        public long m_lngUpdateAttachStatus(string p_strAttachID, int p_intStatus)
        {
            return 1;
        }

        /// <summary>
        /// Compares the integer's text with each trimmed entry, so the list "1, 2" matches 2 even
        /// with the space after the comma.
        /// </summary>
        public bool m_blnIsRegisterType(int p_intType)
        {
            string strType = p_intType.ToString();
            foreach (string str in m_lstRegisterType)
            {
                if (str.Trim() == strType.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        private string m_strRegisterType = string.Empty;
        /// <summary>
        /// Splits on commas without trimming. An empty string gives a single empty entry, which no
        /// integer's text can equal.
        /// </summary>
        public virtual void m_mthSetRegisterType(string p_strRegisterType)
        {
            m_strRegisterType = p_strRegisterType;
            m_lstRegisterType = m_strRegisterType.Split(',');
        }

        /// <summary>
        /// Returns 1 without calling clsBS_ModifySvc.m_lngCancel, so no rows are reset through this
        /// handler.
        /// </summary>
        public long m_lngCancel(string p_strApplyID, string p_strSourceID, int p_intSourceType,
            ref List<clsAppUnitOrderdicID_VO> p_lstOrderDic)
        {
            return 1;
        }

        #region 扩展
        /// <summary>
        /// Unlike the integer overload, this compares entries exactly, so the entry " 2" from "1,
        /// 2" does not match "2".
        /// </summary>
        public bool m_blnIsRegisterType(string p_strType)
        {
            string strType = p_strType;
            foreach (string str in m_lstRegisterType)
            {
                if (str == strType)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
