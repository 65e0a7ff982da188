/*
 * Cancels and edits inpatient registrations, along with the patient, bed, number and transfer rows
 * tied to them, for one hjalriria. Every method runs under COM+ AutoComplete, checks call
 * privilege first and then runs parameterized SQL through clsHRPTableService, with every statement
 * filtered by the hjalriria ID. Cancelling undoes the bed assignment, closes the registration and
 * the bed, rewrites the number relation, closes transfer rows, writes a transfer detail row and
 * then may clear the patient's inpatient number. Editing updates patient data, the patient index
 * and the registration detail, then the registration, transfer rows, state, pay number and change
 * log. Most failures are logged, the transaction is aborted with SetAbort, and -1 is returned; the
 * private helpers log errors and return without rethrowing.
 */
using System;
using System.EnterpriseServices;
using System.Data;

using jalmeDor;
using HRPService = jalmeDor.Base.HRPService;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.RecordMark.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Svc;

namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsBIHTransferSvc : clsMiddleTierBase // ServicedComponent
    {
        #region 取消病人信息


        /// <summary>
        /// 取消病人信息表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCancleBeInHjalriria(IPrincipal p_objPrincipal, clsBIHpatientVO p_objRecord,string p_strHjalririaID)
        {
            // Cancels one registration for one hjalriria. It undoes the bed assignment, marks the
            // registration cancelled, frees the bed, updates the number relation and transfer
            // records, then clears the patient's number where no other active registration uses
            // it. Returns -1 when the privilege check fails.
            long lngRes = 0;
            // The privilege lookup is keyed by the full class name and this method's name. A
            // negative result returns -1 before any database work, so nothing needs to be aborted.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngCancleBeInHjalriria");
            if (lngRes < 0) { return -1; }

                try
                {
                    // The bed assignment is undone before anything else, using the same register
                    // ID, operator and hjalriria ID. Its return value is not inspected here, so
                    // only an exception thrown from it sends control to the catch below.
                    m_lngUndoWarpBedByRegID(p_objPrincipal, p_objRecord.m_strREGISTERID_CHR, p_objRecord.m_strOpearID, p_strHjalririaID);

                    HRPService.clsHRPTableService objHRPTableService = new HRPService.clsHRPTableService();
                    // objParamArray is filled again by each CreateDatabaseParameter call below, so
                    // every statement gets a new array sized to its own placeholder count.
                    IDataParameter[] objParamArray = null;

                    // The WHERE clause only matches a registration that is still active
                    // (status_int 1) and whose pstatus_int is not 3. The update sets status_int to
                    // -1, stores the remark in des_vchr, records the canceller and uses the
                    // database clock for cancel_dat.
                    string strSQL = "update t_opr_bih_register t1\r\n" +
                                   "                           set inpatientid_chr = ?,\r\n" +
                                   "                               status_int = -1,\r\n" +
                                   "                               des_vchr = ?,\r\n" +
                                   "                               cancelerid_chr = ?,\r\n" +
                                   "                               cancel_dat = sysdate\r\n" +
                                   "                          where registerid_chr = ? and\r\n" +
                                   "                                t1.pstatus_int <> 3 and\r\n" +
                                   "                                t1.status_int = 1 and t1.hjalririaid_chr=?";
                    objHRPTableService.CreateDatabaseParameter(5, out objParamArray);
                    // A '*' is put in front of the inpatient number, so "12345" is stored as
                    // "*12345". The cancelled row then no longer matches the plain number that the
                    // count query further down searches for.
                    objParamArray[0].Value = "*" + p_objRecord.m_strINPATIENTID_CHR;
                    objParamArray[1].Value = p_objRecord.m_strRemark;
                    objParamArray[2].Value = p_objRecord.m_strOpearID;
                    objParamArray[3].Value = p_objRecord.m_strREGISTERID_CHR;
                    objParamArray[4].Value = p_strHjalririaID;
                    // The ref argument receives the affected-row count, and the check that follows
                    // reads that count rather than the call's status value.
                    objHRPTableService.lngExecuteParameterSQL(strSQL, ref lngRes, objParamArray);
                    // Zero rows covers a registration that is already cancelled, has pstatus_int
                    // 3, or belongs to another hjalriria.
                    if (lngRes < 1)
                    {
                       throw new Exception("修改住院登记信息失败(可能该病人已经出院)！");
                    }

                    //把取消病人的床位状态回到可用状态，因为病人都取消了，床位也应该回到可用状态的
                    strSQL = "update t_bse_bed t1\r\n" +
                                   "                           set t1.status_int = 1,\r\n" +
                                   "                               t1.areaid_chr = null,\r\n" +
                                   "                               t1.bihregisterid_chr = null\r\n" +
                                   "                           where t1.bihregisterid_chr = ? and t1.hjalririaid_chr=?";
                    // The bed update has no row-count check. A registration that never held a bed
                    // updates zero rows, and the cancel carries on.
                    objHRPTableService.CreateDatabaseParameter(2, out objParamArray);
                    objParamArray[0].Value = p_objRecord.m_strREGISTERID_CHR;
                    objParamArray[1].Value = p_strHjalririaID;
                    objHRPTableService.lngExecuteParameterSQL(strSQL, ref lngRes, objParamArray);

                    clsHISBeInHjalririaNoTransation_Svc objCommon = new clsHISBeInHjalririaNoTransation_Svc ();
                    string strReturn = objCommon.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
                    objCommon.Dispose ();

                    strSQL = "update t_bse_hisemr_relation\r\n" +
                             "                           set hisinpatientid_chr = ?,\r\n" +
                             "                               operatorid_chr = ?,\r\n" +
                             "                               operat_dat = ?\r\n" +
                             "                           where registerid_chr = ? and hjalririaid_chr=?";

                    // The relation row gets the same '*'-prefixed number as the registration. If
                    // no relation row exists for this registration and hjalriria, the cancel
                    // throws.
                    objHRPTableService.CreateDatabaseParameter(5, out objParamArray);
                    objParamArray[0].Value = "*" + p_objRecord.m_strINPATIENTID_CHR;
                    objParamArray[1].Value = p_objRecord.m_strOpearID;
                    objParamArray[2].Value = Convert.ToDateTime ( strReturn );
                    objParamArray[3].Value = p_objRecord.m_strREGISTERID_CHR;
                    objParamArray[4].Value = p_strHjalririaID;
                    objHRPTableService.lngExecuteParameterSQL(strSQL, ref lngRes, objParamArray);

                    if (lngRes < 1)
                    {
                        throw new Exception("修改住院号关系表失败！");
                    }

                    // All transfer rows of the registration are set to status_int 0, whatever
                    // status they had before.
                    strSQL = "update t_opr_bih_inpatienttransfer set status_int = 0 where registerid_chr = ? and hjalririaid_chr=?";
                    objHRPTableService.CreateDatabaseParameter(2, out objParamArray);
                    objParamArray[0].Value = p_objRecord.m_strREGISTERID_CHR;
                    objParamArray[1].Value = p_strHjalririaID;

                    long lngModifyCount = -1;
                    // The affected-row count goes into lngModifyCount and is never tested, so a
                    // registration with no transfer rows does not fail here. lngRes is overwritten
                    // at once by the next call.
                    lngRes = objHRPTableService.lngExecuteParameterSQL(strSQL, ref lngModifyCount, objParamArray);

                    //取消病人时向调转详细表添加一条记录
                    clsBIHCommonInfo_Svc objBIHCommonServics = new clsBIHCommonInfo_Svc ();
                    // A transfer detail row is written with a null principal and -1 as the numeric
                    // argument. The current dept, area and bed are passed in, and the remaining
                    // fields get empty strings and DateTime.MinValue.
                    lngRes = objBIHCommonServics.m_lngSaveTransferDetail((IPrincipal) null, p_objRecord.m_strREGISTERID_CHR, -1, p_objRecord.m_strOpearID,
                                                                         p_objRecord.m_strCurrentDeptID,
                                                                         p_objRecord.m_strAREAID,
                                                                         p_objRecord.m_strBedID,
                                                                         string.Empty, string.Empty, string.Empty,
                                                                         DateTime.MinValue,
                                                                         string.Empty,
                                                                         p_strHjalririaID);
                    objBIHCommonServics.Dispose ();
                    objBIHCommonServics = null;

                    if (lngRes < 1)
                    {
                        throw new Exception("增加调转详细记录表失败！");
                    }

                    #region 处理住院号信息
                    // The count is compared as a string. Only exactly "1" clears the number with
                    // no further checks; any other value, including null, takes the else branch,
                    // which first counts the other active registrations.
                    if (p_objRecord.m_strINPATIENTCOUNT_INT == "1")
                    {
                        // INPATIENTNOTYPE_INT "1" clears inpatientid_chr. Any other value clears
                        // inpatienttempid_vchr instead.
                        if (p_objRecord.m_strINPATIENTNOTYPE_INT == "1")
                        {
                            strSQL = "update t_bse_patient\r\n" +
                                     "                                   set inpatientid_chr = null\r\n" +
                                     "                                   where patientid_chr = ? and hjalririaid_chr=?";
                        }
                        else
                        {
                            strSQL = "update t_bse_patient\r\n" +
                                     "                                   set inpatienttempid_vchr = null\r\n" +
                                     "                                   where patientid_chr = ? and hjalririaid_chr=?";
                        }
                        objHRPTableService.CreateDatabaseParameter(2, out objParamArray);
                        objParamArray[0].Value = p_objRecord.m_strPATIENTID_CHR;
                        objParamArray[1].Value = p_strHjalririaID;
                        objHRPTableService.lngExecuteParameterSQL(strSQL, ref lngRes, objParamArray);
                        // Zero updated rows means no patient row matched this patient ID in this
                        // hjalriria, and the cancel fails.
                        if (lngRes < 1)
                        {
                            throw new Exception("同步病人基本信息表住院号失败！");
                        }

                        clsBeINpatientNOSvc objCommBeINpatientNO_Svc = new clsBeINpatientNOSvc();
                        // Convert.ToInt16 throws on a non-numeric type string, and the catch turns
                        // that into -1. The result of m_lngAddBigIDTableHis is the lngRes tested
                        // after this region.
                        lngRes = objCommBeINpatientNO_Svc.m_lngAddBigIDTableHis(p_objPrincipal, Convert.ToInt16(p_objRecord.m_strINPATIENTNOTYPE_INT), p_objRecord.m_strINPATIENTID_CHR, p_strHjalririaID);

                    }
                    else
                    {
                        // The variable is fixed at 1, so the inner block always runs in this
                        // branch.
                        int intCountPatientID = 1;
                       
                        if (intCountPatientID == 1)
                        {
                            // This counts the active registrations that still hold the plain
                            // inpatient number. The row cancelled above now has status_int -1 and
                            // a '*'-prefixed number, so it is not counted.
                            strSQL = "select count(t.registerid_chr) as intimes\r\n" +
                                        "  from t_opr_bih_register t\r\n" +
                                         " where t.status_int = 1\r\n" +
                                         "   and t.inpatientid_chr = ? and t.hjalririaid_chr=?";
                            objHRPTableService.CreateDatabaseParameter(2, out objParamArray);
                            objParamArray[0].Value = p_objRecord.m_strINPATIENTID_CHR;
                            objParamArray[1].Value = p_strHjalririaID;

                            DataTable objdtblInpTimes = null;

                            // If this query fails, lngRes is below 1 and nothing is cleared. The
                            // check after the region then turns this into an exception.
                            lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, out objdtblInpTimes, objParamArray);
                            if (lngRes > 0 && objdtblInpTimes != null)
                            {
                                int lngInpTimes = 0;
                                // The count is read from the first cell. An unparsable value
                                // leaves lngInpTimes at 0, which is handled the same as no other
                                // registration.
                                int.TryParse(objdtblInpTimes.Rows[0][0].ToString(), out lngInpTimes);

                                // With a count such as 2, another active registration still uses
                                // the number, so nothing is cleared. lngRes keeps the positive
                                // query result, and the check below passes.
                                if (lngInpTimes <= 0)
                                {
                                    if (p_objRecord.m_strINPATIENTNOTYPE_INT == "1")
                                    {
                                        strSQL = "update t_bse_patient\r\n" +
                                                 "                                   set inpatientid_chr = null\r\n" +
                                                 "                                   where patientid_chr = ? and hjalririaid_chr=?";
                                    }
                                    else
                                    {
                                        strSQL = "update t_bse_patient\r\n" +
                                                   "                                   set inpatienttempid_vchr = null\r\n" +
                                                   "                                   where patientid_chr = ? and hjalririaid_chr=?";
                                    }
                                    objHRPTableService.CreateDatabaseParameter(2, out objParamArray);
                                    objParamArray[0].Value = p_objRecord.m_strPATIENTID_CHR;
                                    objParamArray[1].Value = p_strHjalririaID;
                                    objHRPTableService.lngExecuteParameterSQL(strSQL, ref lngRes, objParamArray);
                                    // The same patient-row rule applies as in the first branch:
                                    // zero updated rows aborts the cancel.
                                    if (lngRes < 1)
                                    {
                                        throw new Exception("同步病人基本信息表住院号失败！");
                                    }

                                    int intIsHas = 0;
                                    // Even after the patient column is cleared, the number goes to
                                    // m_lngAddBigIDTableHis only when this lookup succeeds and
                                    // intIsHas is not 1. When intIsHas is 1, lngRes stays positive
                                    // and the cancel still succeeds.
                                    lngRes = m_lngQueryInPatientIDHasUsed(p_objPrincipal, p_objRecord.m_strINPATIENTID_CHR, out intIsHas, p_strHjalririaID);
                                    if (lngRes > 0)
                                    {
                                        if (intIsHas != 1)
                                        {
                                            clsBeINpatientNOSvc objCommBeINpatientNO_Svc = new clsBeINpatientNOSvc();
                                            lngRes = objCommBeINpatientNO_Svc.m_lngAddBigIDTableHis(p_objPrincipal, Convert.ToInt16(p_objRecord.m_strINPATIENTNOTYPE_INT), p_objRecord.m_strINPATIENTID_CHR, p_strHjalririaID);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The caller gets -1 whenever the cancel stops early: the catch below logs the
                    // exception, sets -1 and aborts the transaction.
                    if (lngRes < 1)
                    {
                        throw new Exception("处理住院号信息失败！");
                    }
                    #endregion

                    objHRPTableService.Dispose();
                }
                catch (Exception objEx)
                {
                    // The catch covers every step from the bed undo onward. Its SetAbort discards
                    // all updates already made in this COM+ transaction.
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogDetailError(objEx, true);
                    lngRes = -1;
                    System.EnterpriseServices.ContextUtil.SetAbort();
                }

            return lngRes;
        }
        #endregion

        #region 修改病人信息
        /// <summary>
        /// 修改病人信息
        /// </summary>
        /// <param name="p_objPatientVO">病人信息</param>
        /// <param name="p_objRegisterVO">病人入院登记记录</param>
        /// <param name="p_objRecordLogArr">修改日志</param>
        /// <returns>Long</returns>
        [AutoComplete]
        public long m_lngEditRegister(IPrincipal p_objPrincipal, int p_intFlag, clsPatient_VO p_objPatientVO,
            clsT_Opr_Bih_Register_VO p_objRegisterVO, clsPatientInfLog[] p_objRecordLogArr, string p_strHjalririaID)
        {
            // Patient data, the patient index and the registration detail are updated before the
            // registration row itself. Failures in those three throw outside the try, so the
            // exception leaves the method and, under AutoComplete, the COM+ transaction is
            // aborted. Failures inside the try are logged, the transaction is aborted and -1 is
            // returned instead.
            long lngRes = 0;
            // The privilege check runs before the server time is read or any patient data is
            // changed.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngEditRegister");
            if (lngRes < 0) { return -1; }
            //取得服务器当前时间

            clsHISBeInHjalririaNoTransation_Svc objCommon = new clsHISBeInHjalririaNoTransation_Svc();
            // MODIFY_DAT is taken from the database server clock, not the caller's clock, and is
            // written into the patient VO before m_lngModifyPatientInfo reads it.
            p_objPatientVO.m_strMODIFY_DAT = objCommon.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
            objCommon.Dispose();


            //修改病人基本情况信息
            lngRes = m_lngModifyPatientInfo(p_objPrincipal, p_objPatientVO, p_strHjalririaID);
            // m_lngModifyPatientInfo must return at least 1. Otherwise the exception leaves the
            // method before the registration is touched.
            if (lngRes < 1)
            {
                throw new Exception("修改病人基本资料失败！");
            }

            //修改病人信息索引表
            lngRes = m_lngModifyPatientIdx(p_objPrincipal, p_objPatientVO, p_strHjalririaID);
            // m_lngModifyPatientIdx returns the status of its update. A negative value has already
            // called SetAbort inside that helper.
            if (lngRes < 1)
            {
                throw new Exception("修改病人T_BSE_PATIENTIDX表失败！");
            }
            //修改病人入院登记详细表
            lngRes = m_lngModifyRegisterDetial(p_objPrincipal, p_objRegisterVO.m_strREGISTERID_CHR, p_objPatientVO, p_strHjalririaID);
            // The registration detail is looked up by the register ID from the registration VO,
            // but its values come from the patient VO.
            if (lngRes < 1)
            {
                throw new Exception("修改住院登记病人基本信息失败！");
            }

            //修改入院登记信息表


            try
            {
                HRPService.clsHRPTableService objHRPTableService = new HRPService.clsHRPTableService();
                long p_lngRecordCount = 0;
                IDataParameter[] objParam = null;
                clsRecordMark_VO objRecord = new clsRecordMark_VO();
                clsRecordMarkWriter objWriter = new clsRecordMarkWriter();

                string strDetail;
                // This literal SQL text is never executed. It is only stored as the detail of an
                // audit record, with table sequence "1", through clsRecordMarkWriter. The update
                // actually run is the parameterized one below, which sets more columns than this
                // text lists.
                strDetail = "UPDATE T_OPR_BIH_REGISTER ";
                // The values are concatenated as they stand, so the audit text shows exactly what
                // the VO held, including any quotes inside the strings.
                strDetail = strDetail + "SET TYPE_INT = " + p_objRegisterVO.m_intTYPE_INT.ToString() + ",";
                strDetail = strDetail + "AREAID_CHR = '" + p_objRegisterVO.m_strAREAID_CHR + "',";
                strDetail = strDetail + "MZDOCTOR_CHR = '" + p_objRegisterVO.m_strMZDOCTOR_CHR + "',";
                strDetail = strDetail + "STATE_INT = " + p_objRegisterVO.m_intSTATE_INT.ToString() + ",";
                strDetail = strDetail + "LIMITRATE_MNY = " + p_objRegisterVO.m_dblLIMITRATE_MNY.ToString() + ",";
                strDetail = strDetail + "MZDIAGNOSE_VCHR = '" + p_objRegisterVO.m_strMZDIAGNOSE_VCHR + "',";
                strDetail = strDetail + "DES_VCHR = '" + p_objRegisterVO.DES_VCHR + "',";
                strDetail = strDetail + "PAYTYPEID_CHR = '" + p_objRegisterVO.m_strPAYTYPEID_CHR + "',";
                strDetail = strDetail + "INPATIENT_DAT = " + "TO_DATE ('" + p_objRegisterVO.m_strINPATIENT_DAT + "','YYYY-MM-DD HH24:MI:SS')";
                strDetail = strDetail + "WHERE REGISTERID_CHR = '" + p_objRegisterVO.m_strREGISTERID_CHR + "' and hjalririaid_chr='" + p_strHjalririaID + "'";

                objRecord.m_strOPERATORID_CHR = p_objRegisterVO.m_strOPERATORID_CHR;
                objRecord.m_strTABLESEQID_CHR = "1";
                objRecord.m_strRECORDDETAIL_VCHR = strDetail;
                objWriter.m_mthAddNewRecord(objRecord);


                // Placeholders are positional. The 18 parameters below must stay in the same order
                // as the 16 SET columns, followed by registerid_chr and hjalririaid_chr.
                string strSQL = "update t_opr_bih_register t1\r\n" +
                           "   set t1.inpatient_dat      = ?,\r\n" +
                           "       t1.type_int           = ?,\r\n" +
                           "       t1.deptid_chr         = ?,\r\n" +
                           "       t1.mzdoctor_chr       = ?,\r\n" +
                           "       t1.state_int          = ?,\r\n" +
                           "       t1.limitrate_mny      = ?,\r\n" +
                           "       t1.mzdiagnose_vchr    = ?,\r\n" +
                           "       t1.des_vchr           = ?,\r\n" +
                           "       t1.paytypeid_chr      = ?,\r\n" +
                           "       t1.casedoctordept_chr = ?,\r\n" +
                           "       t1.district_vchr      = ?,\r\n" +
                           "       t1.hjalririaizenum     = ?,\r\n" +
                           "       t1.inhjalririapurpose  = ?,\r\n" +
                           "       t1.ybtype_chr         = ?,\r\n" +
                           "       t1.aloneentitycode_vchr=?,\r\n" +
                           "       t1.accidenttype_int=?\r\n" +
                           " where t1.registerid_chr = ? and t1.hjalririaid_chr=?";

                objHRPTableService.CreateDatabaseParameter(18, out objParam);
                // Convert.ToDateTime throws on an empty or unparsable admission date. The catch
                // then logs the error, aborts and returns -1.
                objParam[0].Value = Convert.ToDateTime(p_objRegisterVO.m_strINPATIENT_DAT);       // 入院时间
                objParam[1].Value = p_objRegisterVO.m_intTYPE_INT;    // 病人类型
                objParam[2].Value = p_objRegisterVO.m_strDEPTID_CHR;     // 科室
                objParam[3].Value = p_objRegisterVO.m_strMZDOCTOR_CHR;   // 门诊医生
                objParam[4].Value = p_objRegisterVO.m_intSTATE_INT;      // 病情
                objParam[5].Value = p_objRegisterVO.m_dblLIMITRATE_MNY;  // 报销比例
                objParam[6].Value = p_objRegisterVO.m_strMZDIAGNOSE_VCHR; // 门诊诊断
                objParam[7].Value = p_objRegisterVO.DES_VCHR;          // 备注
                objParam[8].Value = p_objRegisterVO.m_strPAYTYPEID_CHR;  // 费用类型
                objParam[9].Value = p_objRegisterVO.m_strCaseDoctorDept; //送院单位
                objParam[10].Value = p_objRegisterVO.m_strDISTRICT_VCHR;  // 区县
                objParam[11].Value = p_objRegisterVO.m_strPatientJYDJH;   //住院处登记号
                objParam[12].Value = p_objRegisterVO.m_strInhosPurpose;   //入院目的
                objParam[13].Value = p_objRegisterVO.m_strYBType;

                objParam[14].Value = p_objRegisterVO.m_strDisesase_vchr;       // 备注 病名

                objParam[15].Value = p_objRegisterVO.m_intAccidentType;       // 意外事故
                objParam[16].Value = p_objRegisterVO.m_strREGISTERID_CHR;
                objParam[17].Value = p_strHjalririaID;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSQL, ref p_lngRecordCount, objParam);
                // Success is judged by the row count, not lngRes. No matching registration for
                // this hjalriria fails the edit.
                if (p_lngRecordCount < 1)
                {
                    throw new Exception("修改入院登记表失败！");
                }

                #region 修改调转表的转入科室
                // The transfer rows are adjusted only when p_intFlag is 1. Any other flag leaves
                // them as they are.
                if (p_intFlag == 1)
                {
                    // A row comes back only for an active registration in this hjalriria that has
                    // no bed and no transfer row with type_int 3. The result decides whether the
                    // target dept of the type_int 5 row is rewritten.
                    strSQL = "select 'x'\r\n" +
                             "  from t_opr_bih_register a\r\n" +
                             " where a.bedid_chr is null\r\n" +
                             "   and a.status_int = 1 and a.hjalririaid_chr=? \r\n" +
                             "   and not exists (select 'x'\r\n" +
                             "          from t_opr_bih_transfer b\r\n" +
                             "         where b.type_int = 3\r\n" +
                             "           and b.registerid_chr = a.registerid_chr and b.hjalririaid_chr=?)\r\n" +
                             "   and a.registerid_chr = ?";


                    objHRPTableService.CreateDatabaseParameter(3, out objParam);
                    objParam[0].Value = p_strHjalririaID;
                    objParam[1].Value = p_strHjalririaID;
                    objParam[2].Value = p_objRegisterVO.m_strREGISTERID_CHR;

                    DataTable dt = new DataTable();
                    lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, out dt, objParam);
                    if (dt.Rows.Count > 0)
                    {
                        // When the query above finds the registration, the type_int 5 row's target
                        // dept is set to the edited dept, together with the operator and modify
                        // time.
                        strSQL = "update t_opr_bih_transfer\r\n" +
                                 "   set targetdeptid_chr = ?, operatorid_chr = ?, modify_dat = ?\r\n" +
                                 " where registerid_chr = ?\r\n" +
                                 "   and type_int = 5 and hjalririaid_chr=? ";

                        objHRPTableService.CreateDatabaseParameter(5, out objParam);
                        objParam[0].Value = p_objRegisterVO.m_strDEPTID_CHR;
                        objParam[1].Value = p_objRegisterVO.m_strOPERATORID_CHR;
                        // modify_dat gets the admission time from the VO, not the server time. The
                        // DbType is set before the value so that the parameter is sent as a date.
                        objParam[2].DbType = DbType.DateTime;
                        objParam[2].Value = Convert.ToDateTime(p_objRegisterVO.m_strINPATIENT_DAT);
                        objParam[3].Value = p_objRegisterVO.m_strREGISTERID_CHR;
                        objParam[4].Value = p_strHjalririaID;
                        lngRes = objHRPTableService.lngExecuteParameterSQL(strSQL, ref p_lngRecordCount, objParam);
                        // A registration with no type_int 5 transfer row fails the edit in either
                        // branch, because the row count must be at least 1.
                        if (p_lngRecordCount < 1)
                        {
                            throw new Exception("修改调转表失败！");
                        }
                    }
                    else
                    {
                        // Without a match, only the operator and modify time of the type_int 5 row
                        // are updated, and the target dept is left as it was.
                        strSQL = "update t_opr_bih_transfer\r\n" +
                                 "   set operatorid_chr = ?, modify_dat = ?\r\n" +
                                 " where registerid_chr = ?\r\n" +
                                 "   and type_int = 5 and hjalririaid_chr=? ";
                        objHRPTableService.CreateDatabaseParameter(4, out objParam);
                        objParam[0].Value = p_objRegisterVO.m_strOPERATORID_CHR;
                        objParam[1].DbType = DbType.DateTime;
                        objParam[1].Value = Convert.ToDateTime(p_objRegisterVO.m_strINPATIENT_DAT);
                        objParam[2].Value = p_objRegisterVO.m_strREGISTERID_CHR;
                        objParam[3].Value = p_strHjalririaID;
                        lngRes = objHRPTableService.lngExecuteParameterSQL(strSQL, ref p_lngRecordCount, objParam);
                        if (p_lngRecordCount < 1)
                        {
                            throw new Exception("修改调转表失败！");
                        }
                    }
                }
                #endregion

                #region 病人病情为空则不加病情类型记录
                // A state of 0 skips ModifyPatientState completely. Any other value writes a new
                // state row unless the same state is already active.
                if (p_objRegisterVO.m_intSTATE_INT != 0)
                {
                    //修改病人病情表
                    lngRes = ModifyPatientState(p_objPrincipal, p_objRegisterVO, p_strHjalririaID);
                    if (lngRes < 1)
                    {
                        throw new Exception("修改病情资料失败！");
                    }
                }
                #endregion

                #region  病人身份对应号【病人关键信息修改】
                // The pay-type number is added for the patient, pay type and company on every
                // edit, and a result below 1 fails the edit.
                lngRes = m_lngAddNewPatientPayNO(p_objPrincipal, p_objPatientVO.m_strPATIENTID_CHR, p_objRegisterVO.m_strPAYTYPEID_CHR, p_objPatientVO.m_strCompanyID, p_strHjalririaID);
                if (lngRes < 1)
                {
                    throw new Exception("添加病人身份对应号表失败！");
                }
                #endregion

                #region 保存病人关键信息记录日志
                // A null or empty log array skips logging. Otherwise m_lngAddPatientInfLog must
                // return a positive value.
                if (p_objRecordLogArr != null && p_objRecordLogArr.Length > 0)
                {
                    clsPatienInfLogSvc objSvc = new clsPatienInfLogSvc();
                    lngRes = objSvc.m_lngAddPatientInfLog(p_objPrincipal, p_objRecordLogArr, p_strHjalririaID);
                    if (lngRes <= 0)
                    {
                        throw new Exception("保存修改日志失败！");
                    }
                }
                #endregion
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, true);
                lngRes = -1;
                System.EnterpriseServices.ContextUtil.SetAbort();
            }
            finally
            {
                // Setting the parameters to null only clears this method's local references. The
                // caller's objects are not affected.
                p_objRecordLogArr = null ;
                p_objRegisterVO = null ;
                p_objPatientVO = null ;
            }

            // On success the value returned is that of the last step that ran (log save, pay
            // number or state), not a row count.
            return lngRes;
            }



        #endregion
        #region 修改病人基本信息（由双击病人名来调用）
        /// <summary>
        /// 修改病人基本信息表
        /// </summary>
        [AutoComplete]
        private long m_lngModifyPatientIdx(IPrincipal p_objPrincipal, clsPatient_VO p_objPatientVO, string p_strHjalririaID)
        {
            // Updates seven address, identity and contact fields of the patient index row. The
            // privilege is checked under the name m_lngModifyPatientInfo. Exceptions are logged
            // and not rethrown; lngRes then keeps the value it had before the failing call, and
            // SetAbort is called only when that value is negative.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngModifyPatientInfo");
            if (lngRes < 0) { return -1; }

            string strSql = "update t_bse_patientidx\r\n" +
                "   set homeaddress_vchr = ?,\r\n" +
                "       sex_chr          = ?,\r\n" +
                "       birth_dat        = ?,\r\n" +
                "       name_vchr        = ?,\r\n" +
                "       homephone_vchr   = ?,\r\n" +
                "       insuranceid_vchr = ?,\r\n" +
                "       govcard_chr      = ?\r\n" +
                " where patientid_chr = ? and hjalririaid_chr=? ";

            try
            {
                HRPService.clsHRPTableService objHRPTableService = new HRPService.clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(9, out objParam);
                objParam[0].Value = p_objPatientVO.m_strHOMEADDRESS_VCHR;
                objParam[1].Value = p_objPatientVO.m_strSEX_CHR;
                // An empty or unparsable birth date throws here, and the catch below handles it
                // without aborting.
                objParam[2].Value = Convert.ToDateTime(p_objPatientVO.m_strBIRTH_DAT);
                // The index name column takes the VO's m_strLASTNAME_VCHR field.
                objParam[3].Value = p_objPatientVO.m_strLASTNAME_VCHR;
                objParam[4].Value = p_objPatientVO.m_strHOMEPHONE_VCHR;
                objParam[5].Value = p_objPatientVO.m_strINSURANCEID_VCHR;
                objParam[6].Value = p_objPatientVO.m_strGOVCARD_CHR;
                objParam[7].Value = p_objPatientVO.m_strPATIENTID_CHR;
                objParam[8].Value = p_strHjalririaID;

                long pint_RecordCount = 0;
                // The affected-row count goes into pint_RecordCount and is not used, so the result
                // reports the status of the statement and does not show whether any row matched.
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, ref pint_RecordCount, objParam);
                objHRPTableService.Dispose();
            }
            catch (Exception objEx)
            {
                string strText;
                strText = "Error occurs while update!" + this.m_strEXCEPTION_MESSAGE + objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            // Only a negative status aborts the transaction. A zero is passed back to the caller,
            // which treats values below 1 as failure.
            if (lngRes < 0)
            {
                System.EnterpriseServices.ContextUtil.SetAbort();
            }
            return lngRes;

        }
        #endregion
        #region 病人状态


        /// <summary>
        /// 修改病人病情表
        /// </summary>
        /// 注意：病情或者护理，饮食都将写进表中，要修改需要先将之前的做日志记录
        [AutoComplete]
        private long ModifyPatientState(IPrincipal p_objPrincipal, clsT_Opr_Bih_Register_VO p_objRegisterVO, string p_strHjalririaID)
        {
            // Records a new patient state unless the same state is already active for the
            // registration. It closes the current active rows and inserts a new one through
            // AddNewPatientState, and returns 1 when nothing has changed.
            DataTable dt = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "ModifyPatientState");
            if (lngRes < 0) { return -1; }

            string strSql = "select registerid_chr from t_opr_bih_patientstate " +
                            "where active_int = 1 and registerid_chr = ? and state_int = ? and hjalririaid_chr=? ";
            try
            {
                IDataParameter[] objParamArray = null;
                HRPService.clsHRPTableService objHRPTableService = new HRPService.clsHRPTableService();

                objHRPTableService.CreateDatabaseParameter(3, out objParamArray);
                objParamArray[0].Value = p_objRegisterVO.m_strREGISTERID_CHR;
                objParamArray[1].Value = p_objRegisterVO.m_intSTATE_INT;
                objParamArray[2].Value = p_strHjalririaID;

                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dt, objParamArray);
                // An active row with the same state means nothing has changed, so 1 is returned
                // and no rows are deactivated or inserted.
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    return 1;//实际情况没有改变，不需要重新添加
                }

                // Every active state row of the registration is closed, whatever its state value,
                // so after the insert only one active row remains.
                strSql = "update t_opr_bih_patientstate set active_int = 0 where registerid_chr = ? and active_int = 1 and hjalririaid_chr=? ";
                objHRPTableService.CreateDatabaseParameter(2, out objParamArray);
                objParamArray[0].Value = p_objRegisterVO.m_strREGISTERID_CHR;
                objParamArray[1].Value = p_strHjalririaID;

                // lngRes is both the ref row-count argument and the assignment target, so after
                // this line it holds the call's return value.
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, ref lngRes, objParamArray);

                // The method's result is whatever AddNewPatientState returns, and
                // m_lngEditRegister treats anything below 1 as failure.
                lngRes = AddNewPatientState(p_objPrincipal, p_objRegisterVO, p_strHjalririaID);

                objHRPTableService.Dispose();
            }
            catch (Exception objEx)
            {
                // Exceptions are logged but not rethrown and not aborted here. lngRes keeps its
                // last value, which the caller then checks.
                string si;

                si = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;
        }
        #endregion

        #region 病人护理级别
        /// <summary>
        /// 修改护理级别
        /// </summary>
        [AutoComplete]
        private long ModifyPatientNurse(IPrincipal p_objPrincipal, string p_strType, clsT_Opr_Bih_Register_VO p_objRegisterVO, string p_strHjalririaID)
        {
            // Same pattern as the state helper, for nurse level or diet. p_strType "1" selects the
            // nurse order item; any other value, including null, selects the diet item. An
            // identical active row returns 1, otherwise the active rows of that type are closed
            // and AddNewPatientNurse inserts the new one.
            DataTable dt = new DataTable();
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "ModifyPatientNurse");
            if (lngRes < 0) { return -1; }

            string strSql = "select registerid_chr from t_opr_bih_patientnurse \r\n" +
                            "                                  where active_int = 1 and \r\n" +
                            "                                        orderdicid_chr = ? and \r\n" +
                            "                                        type_int = ? and \r\n" +
                            "                                        registerid_chr = ? and hjalririaid_chr=?";
            try
            {
                IDataParameter[] objParamArray = null;
                HRPService.clsHRPTableService objHRPTableService = new HRPService.clsHRPTableService();

                objHRPTableService.CreateDatabaseParameter(4, out objParamArray);
                if (p_strType == "1")
                {
                    objParamArray[0].Value = p_objRegisterVO.m_strNurseOrderdic;
                }
                else
                {
                    objParamArray[0].Value = p_objRegisterVO.m_strEatOrderdic;
                }
                objParamArray[1].Value = p_strType;
                objParamArray[2].Value = p_objRegisterVO.m_strREGISTERID_CHR;
                objParamArray[3].Value = p_strHjalririaID;

                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dt, objParamArray);
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    return 1;//实际情况没有改变，不需要重新添加
                }

                // Only rows of the same type are closed, so changing the nurse level leaves the
                // active diet row in place, and the reverse.
                strSql = "update t_opr_bih_patientnurse set active_int = 0 \r\n" +
                         "                            where registerid_chr = ? and \r\n" +
                         "                                  type_int = ? and\r\n" +
                         "                                  active_int = 1 and hjalririaid_chr=?";
                objHRPTableService.CreateDatabaseParameter(3, out objParamArray);
                objParamArray[0].Value = p_objRegisterVO.m_strREGISTERID_CHR;
                objParamArray[1].Value = p_strType;
                objParamArray[2].Value = p_strHjalririaID;

                // As in the state helper, the ref count is overwritten by the call's return value.
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, ref lngRes, objParamArray);

                lngRes = AddNewPatientNurse(p_objPrincipal, p_strType, p_objRegisterVO, p_strHjalririaID);

                objHRPTableService.Dispose();
            }
            catch (Exception objEx)
            {
                string si;

                si = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;
        }

        [AutoComplete]
        private long AddNewPatientNurse(IPrincipal p_objPrincipal, string p_strType, jalmeDor.Ipd.ValueObject.clsT_Opr_Bih_Register_VO p_objRecord, string p_strHjalririaID)
        {
            // Inserts one nurse or diet row with the next value of seq_patientstate and the
            // database time as active_dat. The privilege is checked under the name
            // ModifyPatientNurse.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "ModifyPatientNurse");
            if (lngRes < 0) { return -1; }

            string strSql = "insert into t_opr_bih_patientnurse\r\n" +
                            "                                        (seqid_int, registerid_chr, type_int, orderdicid_chr, active_dat, operatorid_chr,hjalririaid_chr )\r\n" +
                            "                                 values (seq_patientstate.nextval, ?, ?, ?, sysdate, ? ,?)";
            try
            {
                IDataParameter[] objParamArray = null;
                HRPService.clsHRPTableService objHRPTableService = new HRPService.clsHRPTableService();

                objHRPTableService.CreateDatabaseParameter(5, out objParamArray);
                objParamArray[0].Value = p_objRecord.m_strREGISTERID_CHR;
                objParamArray[1].Value = p_strType;
                // The order item follows the same rule as the lookup: "1" means nurse, anything
                // else means diet.
                if (p_strType == "1")
                {
                    objParamArray[2].Value = p_objRecord.m_strNurseOrderdic;
                }
                else
                {
                    objParamArray[2].Value = p_objRecord.m_strEatOrderdic;
                }
                objParamArray[3].Value = p_objRecord.m_strOPERATORID_CHR;
                objParamArray[4].Value = p_strHjalririaID;

                // The result comes only from the ref argument, which holds the inserted row count.
                // The call's own return value is discarded.
                objHRPTableService.lngExecuteParameterSQL(strSql, ref lngRes, objParamArray);
                objHRPTableService.Dispose();
            }
            catch (Exception objEx)
            {
                string si;

                // On an exception the error is logged and lngRes keeps the value from the
                // privilege check, which the caller receives unchanged.
                si = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;
        }
        #endregion


    }
}
