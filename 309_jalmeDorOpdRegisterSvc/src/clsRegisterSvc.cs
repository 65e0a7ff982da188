/*
 * Runs outpatient registration inside a pooled COM+ component. The class requires a transaction
 * and each method is marked AutoComplete, so ContextUtil.SetAbort marks the work for rollback.
 * m_lngAddNewPatientRegister is the main path: it creates or refreshes the patient, derives a
 * serial number, inserts the register row, raises visit and doctor-plan counts, computes a waiting
 * number, inserts the waiting-list row, and hands the fee lines to the batch m_lngAddNewRegDetail
 * overload. The other methods cancel or repeat registrations, return or replace cards, stamp
 * checkout dates, and maintain related rows. Each creates its own clsHRPTableService, binds values
 * to positional ? placeholders in the order they appear, logs caught exceptions through clsLogText
 * and returns a long result.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
namespace jalmeDor.Opd.Register.Svc
{
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public partial class clsRegisterSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Stores the class name in the inherited strObjectName field as soon as an instance is
        /// built, so the value is set before any service method runs.
        /// </summary>
        public clsRegisterSvc()
        {
            strObjectName = "clsRegisterSvc";
        }
        /// <summary>
        /// 挂号登记操作
        /// </summary>
        /// <param name="objPri">验证形式参数</param>
        /// <param name="objResult">挂号信息对象</param>
        /// <param name="strID">返回值(挂号ID)</param>
        /// <param name="strNo">返回值(挂号号)</param>
        /// <param name="strOrderNo">返回值(挂号候诊号)</param>
        /// <param name="strRegCount">返回值(挂号人数)</param>
        /// <param name="clsPatientvo">病人登记信息对象[可为空]</param>
        /// <param name="isNewPatient">是否是新病人标识(1新病人0老病人)</param>
        /// <param name="strCardID">病人卡号</param>
        /// <param name="outCardID">病人卡号（返回）</param>
        /// <param name="PatientDetail_VO">病人收费明细[可为空]</param>
        /// <returns>长整数：0代表成功，负数代表操作失败</returns>
        [AutoComplete]
        public long m_lngAddNewPatientRegister(IPrincipal objPri,
                            jalmeDor.Opd.ValueObject.clsPatientRegister_VO objResult,
                            out string strID, out string strNo, out string strOrderNo, out string strRegCount,
                            jalmeDor.Opd.ValueObject.clsPatient_VO clsPatientvo, int isNewPatient, string strCardID, out string outCardID,
                            Opd.ValueObject.clsPatientDetail_VO[] PatientDetail_VO, string paytypeid, string patientidentityno,
                            string p_strReserveId, string p_strReserveNo, string p_strReserveTime, string strClinic,
                            enmHjalriria p_enmHjalriria, string p_strHjalririaID, string strRegisterId, int isAppointMent)
        {
            // lngRes is overwritten by almost every step and never reset to success, so the value
            // returned is the result of the last database call that ran. That call is the
            // waiting-list insert, or an insurance-table update when one applies. The only
            // exceptions are the early -1 return and the outer catch, which forces -1.
            long lngRes = 0;
            // Every out parameter gets a value before any work starts, so callers still receive
            // defined strings when the method returns -1 early from the new-patient branch or
            // through the outer catch.
            strID = string.Empty;
            strNo = string.Empty;
            strOrderNo = string.Empty;
            // The registration count defaults to "0" rather than empty because it is later filled
            // from intRegCount, which stays 0 when no doctor plan row is found.
            strRegCount = "0";
            // outCardID is assigned only after the patient step finishes, so an early failure in
            // that step returns it empty.
            outCardID = string.Empty;

            // Receive the card number and patient ID created by clsPatientSvc. They are used only
            // when isNewPatient is 1.
            string strNewPatientCardID = string.Empty;
            string strNewPatientID = string.Empty;
            string strDoingModule = string.Empty;
            // One table service instance is shared by every query and update in this method. The
            // outer finally disposes it, including when the new-patient branch returns -1.
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            // dtRows is reused as the result table of several unrelated queries: room lookup,
            // maximum serial number, waiting-number counts and reserved numbers. The outer finally
            // disposes whatever table it last holds.
            DataTable dtRows = new DataTable();

            try
            {
                // strDoingModule is updated at the start of each stage. The outer catch appends it
                // to the logged exception text, so a failure record names the stage that was
                // running.
                strDoingModule = "如果是新病人则登记病人信息";
                #region 如果是新病人则登记病人信息
                // Only the value 1 takes the new-patient path. Any other value treats the patient
                // as existing and reads the patient ID already set in objResult.m_strPatient.
                // clsPatientvo is dereferenced on both paths, so a null value ends in the outer
                // catch with -1.
                if (isNewPatient == 1)
                {
                    //病人索引
                    jalmeDor.Opd.ValueObject.clsclsPatientIdxVO clspatientidxvo = new ValueObject.clsclsPatientIdxVO();
                    // Copies the demographic and identifier fields from the incoming patient
                    // object into the patient-index object. The index name comes from
                    // m_strLASTNAME_VCHR.
                    clspatientidxvo.m_strBIRTH_DAT = clsPatientvo.m_strBIRTH_DAT;
                    clspatientidxvo.m_strDIFFICULTY_VCHR = clsPatientvo.m_strDIFFICULTY_VCHR;
                    clspatientidxvo.m_strGOVCARD_CHR = clsPatientvo.m_strGOVCARD_CHR;
                    clspatientidxvo.m_strHOMEADDRESS_VCHR = clsPatientvo.m_strHOMEADDRESS_VCHR;
                    clspatientidxvo.m_strHOMEPHONE_VCHR = clsPatientvo.m_strHOMEPHONE_VCHR;
                    clspatientidxvo.m_strINSURANCEID_VCHR = clsPatientvo.m_strINSURANCEID_VCHR;
                    clspatientidxvo.m_strNAME_VCHR = clsPatientvo.m_strLASTNAME_VCHR;
                    clspatientidxvo.m_strSEX_CHR = clsPatientvo.m_strSEX_CHR;

                    //病人卡
                    jalmeDor.Opd.ValueObject.clsPatientCardVO clsPatientcard = new ValueObject.clsPatientCardVO();
                    // The card issue date is taken from the patient's first-visit date field
                    // rather than the current time.
                    clsPatientcard.m_strISSUE_DATE = clsPatientvo.m_strFIRSTDATE_DAT;
                    // An empty card number creates the card with status 3 and no card ID. A
                    // supplied number is stored with status 1. Comparison is against "" only, so a
                    // null card number takes the else branch and is assigned as is.
                    if (strCardID == "")
                    {
                        //建卡时卡号如果为空，修改卡的状态为：无卡
                        clsPatientcard.m_intSTATUS_INT = 3; }
                    else
                    {
                        clsPatientcard.m_strPATIENTCARDID_CHR = strCardID;
                        //卡状态：在用
                        clsPatientcard.m_intSTATUS_INT = 1;
                    }

                    try
                    {
                        // m_lngPatientAffair creates the patient index, the card and the patient
                        // record in one call. Its out values strNewPatientCardID and
                        // strNewPatientID are copied into objResult below so the later insert uses
                        // them.
                        clsPatientSvc objpatient = new clsPatientSvc();

                        string outPatID = string.Empty;
                        string outCA = string.Empty;

                        //创建病人索引，卡，病人信息
                        lngRes = objpatient.m_lngPatientAffair(objPri, p_strHjalririaID, out outPatID, out outCA, clspatientidxvo, clsPatientvo, clsPatientcard, out strNewPatientCardID, out strNewPatientID);
                        // The patient service is disposed right after its single call because
                        // nothing else in this method uses it.
                        objpatient.Dispose();
                        objpatient = null;
                    }
                    catch (Exception ex)
                    {
                        string strMsg = ex.Message;   //为了调试时好看
                        jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                        // The exception is logged before the transaction is voted down, so the log
                        // keeps the cause even though the database work is rolled back.
                        bool blnResult = objLog.LogError(ex);
                        // SetAbort votes the COM+ transaction for rollback. Any patient rows
                        // created so far are then discarded along with the registration.
                        ContextUtil.SetAbort();
                        // Returning here still runs the outer finally, which disposes ht and
                        // dtRows.
                        return -1;
                    }

                    //返回病人ID和卡号
                    objResult.m_objPatientCard.m_strCardID = strNewPatientCardID;
                    objResult.m_strPatient = strNewPatientID;

                }
                else
                {
                    //医保调用
                    if (clsPatientvo.m_intERNALFLAG_INT != 0)
                    {
                        long lngRes2 = 0;
                        string updateStr = string.Empty;
                        string str = string.Empty;
                        // Flag 1 writes the government card number, 2 the insurance ID and 3 the
                        // difficulty field. Any other nonzero value leaves both str and updateStr
                        // empty.
                        switch (clsPatientvo.m_intERNALFLAG_INT)
                        {
                            case 1:
                                str = clsPatientvo.m_strGOVCARD_CHR;
                                updateStr = "update t_bse_patient set govcard_chr= ? where hjalririaid_chr = ? and patientid_chr= ?";
                                break;

                            case 2:
                                str = clsPatientvo.m_strINSURANCEID_VCHR;
                                updateStr = "update t_bse_patient set insuranceid_vchr= ? where hjalririaid_chr = ? and patientid_chr= ?";
                                break;

                            case 3:
                                str = clsPatientvo.m_strDIFFICULTY_VCHR;
                                updateStr = "update t_bse_patient set difficulty_vchr= ? where hjalririaid_chr = ? and patientid_chr= ?";
                                break;
                        }
                        try
                        {
                            // All three updates share the same placeholder layout, so one
                            // parameter array serves every case. The order is: new value, hospital
                            // ID, patient ID.
                            IDataParameter[] objparams = null;
                            ht.CreateDatabaseParameter(3, out objparams);
                            objparams[0].Value = str;
                            objparams[1].Value = p_strHjalririaID;
                            // The row is found by the patient ID the caller placed in objResult,
                            // not by anything in clsPatientvo.
                            objparams[2].Value = objResult.m_strPatient;
                            long loopCount = 0;
                            // loopCount is passed by reference as the service requires, but its
                            // value is not read afterwards.
                            lngRes2 = ht.lngExecuteParameterSQL(updateStr, ref loopCount, objparams);
                        }
                        catch (Exception ex)
                        {
                            string strMsg = ex.Message;   //为了调试时好看
                            jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                            // A failed update is only logged. lngRes2 then stays 0, so no
                            // synchronisation message is sent and registration continues.
                            bool blnResult = objLog.LogError(ex);
                        }
                        // Only a positive update result queues the synchronisation message, so
                        // nothing is sent when the update touched no row.
                        if (lngRes2 > 0)
                        {
                            jalmeDor.Opd.Base.Svc.clsSvc_DataBaseMessageSender msgsender = new jalmeDor.Opd.Base.Svc.clsSvc_DataBaseMessageSender();
                            try
                            {
                                // Queues message type "10001" for this patient. Its result
                                // replaces lngRes, and an exception forces it to -1.
                                lngRes = msgsender.AddMsg_SynchroTransmitter("10001", 2, p_strHjalririaID, objResult.m_strPatient);
                            }
                            catch (Exception ex)
                            {
                                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                                bool blnResult = objLog.LogError(ex); lngRes = -1;
                            }
                            finally
                            {
                                // The sender is disposed in finally whether or not the message
                                // call threw.
                                msgsender.Dispose();
                                msgsender = null;
                                // A negative result votes the transaction down, but the method
                                // does not return here. The remaining registration steps still run
                                // inside the aborted transaction.
                                if (lngRes < 0)
                                {
                                    ContextUtil.SetAbort();
                                }
                            }
                        }
                    }
                }
                #endregion

                // The card returned to the caller is whatever objResult now holds. That is the
                // newly created card for a new patient, or the caller's own card for an existing
                // patient.
                outCardID = objResult.m_objPatientCard.m_strCardID;

                //挂号流水号
                string strRegRecord = string.Empty;

                // strSql, objHRPParams and dtTable are declared once and reused by later stages
                // for different statements.
                string strSql;
                IDataParameter[] objHRPParams;
                DataTable dtTable;

                // The serial-number scheme depends on the hospital kind. SOURCE_HJALRIRIA builds a
                // 13-digit number per consulting room. Every other kind uses the database sequence
                // SEQ_REGISTERNO.
                if (p_enmHjalriria == enmHjalriria.SOURCE_HJALRIRIA)
                {
                    strDoingModule = "挂号流水号[示例医院产生流水号 流水号格式：日期(yymmdd)+诊室ID(3位，诊室ID不足3位，前补0)+诊室流水号]";
                    #region 按诊室产生流水号 流水号格式：日期(yymmdd)+诊室ID(3位，诊室ID不足3位，前补0)+诊室流水号
                    // strRoomID starts empty so that a missing room row or a failed lookup still
                    // yields a usable three-character room part after padding.
                    string strRoomID = string.Empty;
                    // Maps the diagnosing department to its room's diagnose-area number within the
                    // hospital. Only the first returned row is used.
                    strSql = @"select a.diagnoseareaid_int
                                  from t_mfz_bse_room a
                                 where a.hjalririaid_chr = ? and a.deptid_chr = ?";
                    try
                    {
                        IDataParameter[] sqlPar = null;
                        ht.CreateDatabaseParameter(2, out sqlPar);
                        sqlPar[0].Value = p_strHjalririaID;
                        sqlPar[1].Value = objResult.m_objDiagDept.strDeptID;
                        //执行查询
                        dtRows = null;
                        // dtRows is cleared before the call so a stale table from an earlier query
                        // cannot be mistaken for this result.
                        ht.lngGetDataTableWithParameters(strSql, out dtRows, sqlPar);
                        if (dtRows != null && dtRows.Rows.Count > 0)
                        {
                            strRoomID = dtRows.Rows[0]["diagnoseareaid_int"].ToString().Trim();
                        }
                        // Pads to three characters with zeros. For example, area 7 becomes "007",
                        // and no area at all becomes "000". Values longer than three characters
                        // are kept whole.
                        strRoomID = strRoomID.PadLeft(3, '0');
                    }
                    catch (Exception ex)
                    {
                        string strMsg = ex.Message;   //为了调试时好看
                        jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                        bool blnResult = objLog.LogError(ex);
                    }
                    //获取最大流水号
                    strSql = @"select max(t.registerno_chr) as registerno
                                      from t_opr_patientregister t
                                     where substr(t.registerno_chr, length(t.registerno_chr) - 6, 3) = ?
                                       and t.registerdate_dat = to_date(?, 'yyyy-mm-dd')
                                       and t.hjalririaid_chr=?
                                       and t.hjalririaid_chr=?";
                    // The maximum-number query picks today's numbers for this room. It takes the
                    // three characters starting at position length minus 6. For a 13-character
                    // number made of six date digits, room 007 and counter 0012, position 7 onward
                    // gives "007".
                    try
                    {
                        IDataParameter[] sqlPar = null;
                        ht.CreateDatabaseParameter(4, out sqlPar);
                        sqlPar[0].Value = strRoomID;
                        sqlPar[1].Value = objResult.m_strRegisterDate;
                        sqlPar[2].Value = p_strHjalririaID;
                        sqlPar[3].Value = objResult.m_strHjalririaId;

                        // The query runs against the date in objResult.m_strRegisterDate, which
                        // must be in yyyy-mm-dd form for the to_date conversion.
                        ht.lngGetDataTableWithParameters(strSql, out dtRows, sqlPar);   //执行查询
                    }
                    catch (Exception ex)
                    {
                        string strMsg = ex.Message;   //为了调试时好看
                        jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                        bool blnResult = objLog.LogError(ex);
                    }

                    // blnSuccess records whether a previous number was found and incremented. When
                    // it is false, the first-number fallback below builds the number from scratch.
                    bool blnSuccess = false;
                    // max() returns one row even when nothing matches. An empty string then means
                    // no earlier number exists for this room and date.
                    if (dtRows.Rows.Count > 0)
                    {
                        string strMaxNo = dtRows.Rows[0]["registerno"].ToString().Trim();
                        if (strMaxNo != string.Empty)
                        {
                            try
                            {
                                // Increments the whole 13-digit number as an integer. For example,
                                // a number ending 0070012 becomes one ending 0070013 with the date
                                // digits unchanged. A counter of 9999 carries into the room
                                // digits.
                                long lngRegNo = long.Parse(strMaxNo) + 1;
                                // long.Parse drops leading zeros, so the 13-zero format restores
                                // the fixed width. A number whose year digits start with 0 keeps
                                // its leading zero this way.
                                strRegRecord = lngRegNo.ToString("0000000000000");
                                blnSuccess = true;
                            }
                            catch
                            {
                                blnSuccess = false;
                            }
                        }
                    }
                    // Reached when there is no earlier number or it could not be parsed. The
                    // counter restarts at 0001 for this room and day.
                    if (!blnSuccess)
                    {
                        // The register date is preferred for the date prefix. The current time is
                        // used only if that string does not parse.
                        DateTime dtDate = DateTime.Now;
                        try
                        {
                            dtDate = DateTime.Parse(objResult.m_strRegisterDate);
                        }
                        catch
                        {
                            dtDate = DateTime.Now;
                        }
                        // Builds yyMMdd, then the room part, then "0001". For example, room "007"
                        // gives six date digits followed by "0070001".
                        strRegRecord = dtDate.ToString("yyMMdd") + strRoomID + "0001";
                    }
                    #endregion
                }
                #region 按序列产生挂号流水号
                else
                {
                    strDoingModule = "挂号流水号[非示例医院产生流水号] 此方法并发情况下会导致流水号重复";
                    // Draws the next value of the shared sequence. The value does not depend on
                    // room or date; the date prefix comes from the register date.
                    strSql = "select SEQ_REGISTERNO.nextval from dual";
                    ht.lngGetDataTableWithoutParameters(strSql, out dtTable);
                    // The sequence query is expected to return exactly one row. A missing row
                    // throws here and ends in the outer catch with -1.
                    string strTemp = dtTable.Rows[0][0].ToString();
                    // The prefix is yyyyMMdd of the register date and the sequence value is
                    // left-padded to five digits. For example, 42 becomes "00042" after the eight
                    // date digits. Larger values keep all their digits. An unparsable register
                    // date throws to the outer catch.
                    strRegRecord = Convert.ToDateTime(objResult.m_strRegisterDate).ToString("yyyyMMdd") + strTemp.PadLeft(5, '0');
                }
                #endregion

                // waitDiagListID holds the register ID, despite its name. It becomes the key of
                // the register row, the link in the waiting-list row and the strID output.
                string waitDiagListID = string.Empty;
                strDoingModule = "写入挂号表数据";

                #region 写入挂号表数据
                //卡号为空时不能生成挂号记录
                if (objResult.m_objPatientCard.m_strCardID == "")
                {
                    System.IO.File.Copy(@"D:\code\log.txt", @"C:\log.txt", true);
                    throw new Exception("挂号系统出现严重的错误，请把'D:\\code\\log.txt'文件保存并发给实施人员处理！！");
                }
                //生成挂号ID
                if (isAppointMent == 1)
                {
                    // For an appointment the register ID was allocated earlier and is reused as
                    // given, so no new sequence value is drawn.
                    waitDiagListID = strRegisterId;
                }
                else
                {
                    // Otherwise the ID is the next value of seq_oppateintregister, the same
                    // sequence that the cancel and re-register methods use for their new rows.
                    strSql = @"select seq_oppateintregister.nextval
                       from dual";
                    DataTable dt_Temp = new DataTable();
                    try
                    {
                        // A failure here is only logged. The register ID then stays empty and the
                        // insert below runs with it.
                        lngRes = ht.DoGetDataTable(strSql, out dt_Temp);
                    }
                    catch (Exception ex)
                    {
                        string strMsg = ex.Message;   //为了调试时好看
                        jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                        bool blnResult = objLog.LogError(ex);
                    }
                    if (dt_Temp.Rows.Count > 0 && dt_Temp != null)
                    {
                        // The sequence value is taken as text without padding.
                        waitDiagListID = dt_Temp.Rows[0][0].ToString();
                    }
                    // The temporary table is released right after the ID is read because nothing
                    // later needs it.
                    if (dt_Temp != null)
                    {
                        dt_Temp.Dispose();
                        dt_Temp = null;
                    }
                }

                // Inserts the register row with 25 placeholders. The three to_date placeholders
                // require register date, appointment date and reserve time strings in yyyy-mm-dd
                // hh24:mi:ss form.
                strSql = @"insert into t_opr_patientregister
                                    (registerid_chr, patientcardid_chr, registerdate_dat,
                                     diagdept_chr, diagdoctor_chr, registeremp_chr, pstatus_int,
                                     registertypeid_chr, paytypeid_chr, registerno_chr, flag_int,
                                     planperiod_chr, patientid_chr, paytype_int, invno_chr,
                                     bespeakdate_dat, datespace, expertdept_chr, reserveid_chr, reservetime_dat,clinicname_vchr,isnurseregister_int,hjalririaid_chr,isregcert_int, isfavourable_int
                                    )
                                    values (?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'),
                                     ?, ?, ?, ?,
                                     ?, ?, ?, ?,
                                     ?, ?, ?, ?,
                                     to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?, ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'),?,?,?,?,?
                                    )";
                try
                {
                    IDataParameter[] objHRPParams1 = null;
                    // The array length must equal the placeholder count. Entries are filled
                    // strictly in column-list order, because placeholders bind by position and not
                    // by name.
                    ht.CreateDatabaseParameter(25, out objHRPParams1);
                    // The register ID chosen above is the primary key shared by the waiting-list
                    // row and the fee detail rows.
                    objHRPParams1[0].Value = waitDiagListID;
                    objHRPParams1[1].Value = objResult.m_objPatientCard.m_strCardID;
                    // m_strRegisterDate fills registerdate_dat here. The same string also drove
                    // the serial-number prefix, so both stay on the same day.
                    objHRPParams1[2].Value = objResult.m_strRegisterDate;
                    objHRPParams1[3].Value = objResult.m_objDiagDept.strDeptID;
                    objHRPParams1[4].Value = objResult.m_objDiagDoctor.strEmpID;
                    objHRPParams1[5].Value = objResult.m_objRegisterEmp.strEmpID;
                    // pstatus_int, flag_int and the pay amount come from objResult as supplied.
                    // This method does not derive them.
                    objHRPParams1[6].Value = objResult.m_intPStatus;
                    objHRPParams1[7].Value = objResult.m_strRegisterType.m_strRegisterTypeID;
                    objHRPParams1[8].Value = paytypeid;
                    objHRPParams1[9].Value = strRegRecord;
                    objHRPParams1[10].Value = objResult.m_intFlag;
                    objHRPParams1[11].Value = objResult.m_strPiod;
                    objHRPParams1[12].Value = objResult.m_strPatient;
                    // paytype_int receives m_decRegisterPay, the registration amount, not a
                    // pay-type code.
                    objHRPParams1[13].Value = objResult.m_decRegisterPay;
                    objHRPParams1[14].Value = objResult.strINVNO_CHR;
                    // bespeakdate_dat is filled from strbespeakDate and datespace from strbespeak.
                    objHRPParams1[15].Value = objResult.strbespeakDate;
                    objHRPParams1[16].Value = objResult.strbespeak;
                    objHRPParams1[17].Value = objResult.ExpertDeptID;
                    objHRPParams1[18].Value = p_strReserveId;
                    objHRPParams1[19].Value = p_strReserveTime;
                    objHRPParams1[20].Value = strClinic;
                    objHRPParams1[21].Value = objResult.m_intIsNurseRegister;
                    objHRPParams1[22].Value = objResult.m_strHjalririaId;
                    // The two booleans are stored as 1 or 0 integer flags.
                    objHRPParams1[23].Value = objResult.m_blnIsRegCert == true ? 1 : 0;
                    objHRPParams1[24].Value = objResult.m_blnIsFavourable == true ? 1 : 0;
                    // loopCount starts at -1 here, while the existing-patient update above starts
                    // it at 0. The value is not read afterwards in either place.
                    long loopCount = -1;
                    // lngRes now holds the insert result. Later steps overwrite it, so this result
                    // is not what the method returns.
                    lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams1);
                }
                catch (Exception ex)
                {
                    string strMsg = ex.Message;   //为了调试时好看
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    bool blnResult = objLog.LogError(ex);
                    // Rethrowing sends the failure to the outer catch, which logs the stage, sets
                    // -1 and aborts. A failed register insert therefore stops everything after it,
                    // unlike most other steps here.
                    throw;
                }
                #endregion

                #region 修改相关表的数据,累计次数
                // The counters updated in this stage are the patient's visit count and the doctor
                // plan's registration count.
                strDoingModule = "修改相关表的数据";
                string tmpDate = "";

                // m_intFlag is compared as the string "2". For that flag the appointment date is
                // used as the working date; otherwise the register date is used.
                if (objResult.m_intFlag == "2")
                {
                    // tmpDate becomes the date key for the doctor-plan lookup, every
                    // waiting-number count and the waiting-list registerdate_dat. An appointment
                    // is therefore queued on its appointment day.
                    tmpDate = objResult.strbespeakDate;
                }
                else
                {
                    tmpDate = objResult.m_strRegisterDate;
                }

                // Adds one to the patient's visit count. nvl treats an empty count as 0, so a
                // first visit stores 1.
                strSql = @"update t_bse_patient
   set optimes_int = nvl (optimes_int, 0) + 1
 where  hjalririaid_chr = ? and patientid_chr = ?";

                try
                {
                    // The update is keyed by hospital ID and the patient ID in objResult, which
                    // the new-patient branch set earlier.
                    IDataParameter[] objHRPParams2 = null;
                    ht.CreateDatabaseParameter(2, out objHRPParams2);
                    objHRPParams2[0].Value = p_strHjalririaID;
                    objHRPParams2[1].Value = objResult.m_strPatient;
                    long loopCount = -1;
                    // A failure of the visit-count update is only logged and does not stop the
                    // registration.
                    lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams2);
                }
                catch (Exception ex)
                {
                    string strMsg = ex.Message;   //为了调试时好看
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    bool blnResult = objLog.LogError(ex);
                }


                // intRegCount becomes the strRegCount output. It stays 0 when no doctor is given
                // or no plan row matches.
                int intRegCount = 0;

                //修改医生计划数据
                if (objResult.m_objDiagDoctor != null && !string.IsNullOrEmpty(objResult.m_objDiagDoctor.strEmpID))
                {
                    // Reads the doctor's plan for the period, working date and hospital. nvl
                    // reports a missing count as 0.
                    strSql = @" select t.opdrplanid_chr, nvl(t.optimes_int, 0) as registercount
                                  from t_opr_opdoctorplan t
                                 where t.planperiod_chr = ?
                                   and t.plandate_dat = to_date(?, 'yyyy-mm-dd')
                                   and t.hjalririaid_chr = ?
                                   and t.opdcotor_chr = ?";
                    // dtDoctor is declared outside the inner try so the finally below can dispose
                    // it whatever happened.
                    DataTable dtDoctor = null;
                    try
                    {
                        try
                        {
                            objHRPParams = null;
                            ht.CreateDatabaseParameter(4, out objHRPParams);
                            // The doctor ID and the period are trimmed before binding. The plan
                            // row is matched on trimmed values.
                            string strDocID = objResult.m_objDiagDoctor.strEmpID.Trim();
                            objHRPParams[0].Value = objResult.m_strPiod.Trim();
                            objHRPParams[1].Value = tmpDate;
                            objHRPParams[2].Value = p_strHjalririaID;
                            objHRPParams[3].Value = strDocID;
                            // tmpDate must be in yyyy-mm-dd form here because the plan date is
                            // compared with to_date(?, 'yyyy-mm-dd').
                            lngRes = ht.lngGetDataTableWithParameters(strSql, out dtDoctor, objHRPParams);

                            // Only a successful query with at least one row changes the count.
                            // Otherwise intRegCount stays 0.
                            if (lngRes > 0 && dtDoctor != null && dtDoctor.Rows.Count > 0)
                            {

                                // The count comes from the first row only. A non-numeric value
                                // makes TryParse leave 0.
                                int.TryParse(dtDoctor.Rows[0]["registercount"].ToString().Trim(), out intRegCount);
                                // Adds this registration to the plan count. For example, a stored
                                // 5 becomes 6.
                                intRegCount++;
                                //更新数据
                                strSql = @"update t_opr_opdoctorplan t set t.optimes_int = ? where t.opdrplanid_chr = ?";
                                // Every matching plan row is updated, and all of them receive the
                                // count computed from the first row.
                                int intCount = dtDoctor.Rows.Count;
                                // The DbType array gives one type per placeholder, in placeholder
                                // order: the count as Int32, then the plan ID as String.
                                DbType[] dbTypes = new DbType[2] { DbType.Int32, DbType.String };
                                object[][] objParams = new object[2][];
                                for (int i = 0; i < 2; i++)
                                {
                                    // The value arrays are laid out column by column.
                                    // objParams[c][r] is placeholder c for row r, and each column
                                    // has one slot per plan row.
                                    objParams[i] = new object[intCount];
                                }
                                for (int i = 0; i < intCount; i++)
                                {
                                    // The same incremented count goes to every row, so several
                                    // plan rows for the doctor all end with the first row's value
                                    // plus one.
                                    objParams[0][i] = intRegCount;
                                    objParams[1][i] = dtDoctor.Rows[i]["opdrplanid_chr"].ToString().Trim();
                                }
                                // The whole column array is executed as a single batch update
                                // through m_lngSaveArrayWithParameters.
                                lngRes = ht.m_lngSaveArrayWithParameters(strSql, objParams, dbTypes);
                            }
                        }
                        catch (Exception ex)
                        {
                            string strMsg = ex.Message;   //为了调试时好看
                            jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                            bool blnResult = objLog.LogError(ex);
                        }
                    }
                    finally
                    {
                        // The plan table is disposed here whether the update succeeded, found no
                        // row, or threw.
                        if (dtDoctor != null)
                        {
                            dtDoctor.Dispose();
                            dtDoctor = null;
                        }
                    }
                }

                #endregion

                #region 获取候诊ID
                strDoingModule = "获取候诊ID";
                // strWatilID is the key of the new waiting-list row. It is separate from the
                // register ID that links the two tables.
                string strWatilID = string.Empty;
                DataTable tblDocID = new DataTable();
                // Oracle's lpad pads the waiting-list sequence to 18 characters with zeros. For
                // example, 123 becomes fifteen zeros followed by 123.
                string strSQLDocID = "select lpad (seq_waitdiaglistid.nextval, 18, '0') from dual";
                // This call has no try of its own, so an exception goes straight to the outer
                // catch with -1.
                lngRes = ht.lngGetDataTableWithoutParameters(strSQLDocID, out tblDocID);
                // Only a positive result reads the ID. Otherwise strWatilID stays empty and the
                // waiting-list insert uses that.
                if (lngRes > 0)
                {
                    // The value is read once and the table released, because the ID is all this
                    // stage needs.
                    strWatilID = tblDocID.Rows[0][0].ToString();
                }
                if (tblDocID != null)
                {
                    tblDocID.Dispose();
                    tblDocID = null;
                }
                #endregion

                #region 获取候诊号
                strDoingModule = "获取候诊号";
                // Setting "1204" equal to "1" enables blnUseDoctorNo. It is read per hospital
                // through the table service.
                bool blnUseDoctorNo = (ht.m_strGetSysSettingValue("1204", p_strHjalririaID) == "1");

                // waitNO starts at 1 so that branches with no usable count still produce a first
                // position.
                int waitNO = 1;
                // waitNOTemp is filled only on the SOURCE_HJALRIRIA paths. It becomes sort_int
                // there, while waitNO becomes order_int.
                int waitNOTemp = 0;
                // Setting "1207" equal to "1" enables blnUseReservedDocScheme, a second route to
                // reusing the appointment number.
                bool blnUseReservedDocScheme = (ht.m_strGetSysSettingValue("1207", p_strHjalririaID) == "1");
                // Keeps the number given at booking when 1204 is on and a reserve ID is present,
                // or when 1207 is on and a reserve number is present. Every other case computes a
                // new number.
                if ((blnUseDoctorNo && p_strReserveId != string.Empty) || (blnUseReservedDocScheme && p_strReserveNo != string.Empty))
                {//若勾选启用看诊号，则继承预约时的号码
                    // A non-numeric reserve number makes TryParse set waitNO to 0.
                    int.TryParse(p_strReserveNo, out waitNO);
                }
                else
                {
                    // m_objDiagDoctor is dereferenced here without a null check, so it must be a
                    // non-null object even when no doctor is chosen. Only its ID may be empty.
                    if (objResult.m_objDiagDoctor.strEmpID != null && objResult.m_objDiagDoctor.strEmpID != string.Empty)
                    {
                        // Cleared so each branch creates a fresh parameter array of the size its
                        // query needs.
                        objHRPParams = null;
                        // These four hospital kinds share one rule set. With doctor numbering on,
                        // the next number follows the highest waiting number and skips reserved
                        // numbers. Otherwise the number is a count of valid registrations.
                        if (p_enmHjalriria == enmHjalriria.QIONGZHONG_ZY_HJALRIRIA
                            || p_enmHjalriria == enmHjalriria.HUNANBINGYUANZIXUN_ZY_HJALRIRIA
                            || p_enmHjalriria == enmHjalriria.HAINAN_GENERAL_HJALRIRIA
                            || p_enmHjalriria == enmHjalriria.DEFAULT_HJALRIRIA)
                        {
                            #region 看诊流水号启用时，默认显示为可用的最大的流水号
                            // The maximum-based numbering is used only when setting 1204 is on.
                            if (blnUseDoctorNo)//看诊流水号启用(默认大号在后端挂)
                            {
                                // Takes the doctor's highest waiting number for the working date,
                                // in the given period or a whole-day period, ignoring registers
                                // with flag 2. The new registration's waiting-list row is not
                                // inserted yet, so it is not part of this maximum.
                                strSql = @"select max(t.order_int) as waitno
                                              from t_opr_waitdiaglist t, t_opr_patientregister a
                                             where t.registerid_chr = a.registerid_chr
                                               and a.flag_int <> 2
                                               and a.hjalririaid_chr = ?
                                               and a.diagdoctor_chr = ?
                                               and (a.planperiod_chr = ? or a.planperiod_chr = '全天')
                                               and a.registerdate_dat = to_date(?, 'yyyy-mm-dd')";
                                // Four placeholders in query order: hospital, doctor, period,
                                // working date.
                                ht.CreateDatabaseParameter(4, out objHRPParams);
                                objHRPParams[0].Value = p_strHjalririaID;
                                objHRPParams[1].Value = objResult.m_objDiagDoctor.strEmpID;
                                objHRPParams[2].Value = objResult.m_strPiod;
                                objHRPParams[3].Value = tmpDate;
                                // The period is bound untrimmed here, unlike the doctor-plan
                                // lookup, which trims it.
                                lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRows, objHRPParams);
                                // max() yields one row even when the doctor has no waiting
                                // entries, so this test is normally true and the empty case is
                                // handled by the catch.
                                if (dtRows != null && dtRows.Rows.Count > 0)
                                {
                                    try
                                    {
                                        // The column is read as "waitNO" although the query names
                                        // it waitno; DataTable column lookup ignores case. For
                                        // example, a maximum of 7 gives 8. No earlier entry gives
                                        // an empty string, Convert throws and the catch sets 1.
                                        waitNO = Convert.ToInt32(dtRows.Rows[0]["waitNO"].ToString().Trim());
                                        //在获取的最大可用流水号上加1
                                        waitNO++;
                                    }
                                    catch
                                    {
                                        // Also covers a null maximum, so the first patient of the
                                        // day gets number 1.
                                        waitNO = 1;
                                    }

                                    //预约信息中已预约的号不应该被可用
                                    string strsql3 = @"select t.reserveno_chr
                                  from t_opr_appointmentregister t
                                 where (t.reservedate between
                                       to_date(to_char(sysdate, 'yyyy-mm-dd') || ' 00:00:00',
                                                'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(to_char(sysdate, 'yyyy-mm-dd') || ' 23:59:59',
                                                'yyyy-mm-dd hh24:mi:ss'))
                                   and t.hjalririaid_chr = ?
                                   and t.reserveperiod = ?
                                   and (t.status = '1' or t.status = '0' or t.status = '4' or t.status = '5' /*and t.reservetime >= sysdate*/)
                                   and t.expertid_chr = ?";
                                    // nos collects distinct reserved numbers as trimmed strings.
                                    // The list is compared against waitNO so booked numbers are
                                    // never handed out.
                                    List<string> nos = new List<string>();
                                    // The reserved-number query matches today's calendar date from
                                    // sysdate, not tmpDate. It also filters by period and doctor
                                    // and by statuses '1', '0', '4' and '5'.
                                    ht.CreateDatabaseParameter(3, out objHRPParams);
                                    objHRPParams[0].Value = p_strHjalririaID;
                                    objHRPParams[1].Value = objResult.m_strPiod;
                                    objHRPParams[2].Value = objResult.m_objDiagDoctor.strEmpID;
                                    // Reset before the query so the table from the maximum query
                                    // cannot be read as the reserved list.
                                    dtRows = null;
                                    // The reserved-number query reuses the shared dtRows.
                                    lngRes = ht.lngGetDataTableWithParameters(strsql3, out dtRows, objHRPParams);
                                    if (dtRows != null && dtRows.Rows.Count > 0)
                                    {
                                        // Duplicate reserve numbers are skipped so each one is
                                        // listed once.
                                        foreach (DataRow row in dtRows.Rows)
                                        {
                                            // Comparison is on trimmed text. A reserve number
                                            // stored with leading zeros, such as "08", does not
                                            // match a waitNO of 8.
                                            if (!nos.Contains(row["reserveno_chr"].ToString().Trim()))
                                            {
                                                nos.Add(row["reserveno_chr"].ToString().Trim());
                                            }
                                        }
                                    }
                                    if (dtRows != null)
                                    {
                                        dtRows.Dispose();
                                        dtRows = null;
                                    }
                                    // Steps past every reserved number. For example, if 8 and 9
                                    // are booked and the maximum gave 8, waitNO ends at 10.
                                    while (nos.Contains(waitNO.ToString().Trim()))
                                    {
                                        waitNO++;
                                    }
                                }
                                else
                                {
                                    // Reached only when the query returns no table or no row. The
                                    // number then starts at 1.
                                    waitNO = 1;
                                }
                            }
                            else
                            {
                                //挂号序号
                                strSql = @"select count(t.registerid_chr) as waitno
                              from t_opr_patientregister t
                             where t.diagdoctor_chr = ?
                               and t.hjalririaid_chr = ?
                               and (t.planperiod_chr = ?  or t.planperiod_chr = '全天')
                               and t.registerdate_dat = to_date(?, 'yyyy-mm-dd') 
                               and t.flag_int = 1";
                                // This branch counts the doctor's flag-1 registrations for the
                                // working date in the period or a whole-day period, and uses the
                                // count itself as the number, with no increment.
                                ht.CreateDatabaseParameter(4, out objHRPParams);
                                objHRPParams[0].Value = objResult.m_objDiagDoctor.strEmpID;
                                objHRPParams[1].Value = p_strHjalririaID;
                                objHRPParams[2].Value = objResult.m_strPiod;
                                objHRPParams[3].Value = tmpDate;
                                // Placeholder order here is doctor, hospital, period, date, which
                                // differs from the maximum query above.
                                lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRows, objHRPParams);

                                if (dtRows != null && dtRows.Rows.Count > 0)
                                {
                                    try
                                    {
                                        // The count is used as is. For example, 4 earlier flag-1
                                        // registrations give waitNO 4.
                                        waitNO = Convert.ToInt32(dtRows.Rows[0]["waitNO"].ToString().Trim());
                                    }
                                    catch
                                    {
                                        // A count that cannot be converted falls back to 1.
                                        waitNO = 1;
                                    }
                                }
                                else
                                {
                                    // No table or no row also gives 1.
                                    waitNO = 1;
                                }
                            }
                            #endregion
                        }
                        else if (p_enmHjalriria == enmHjalriria.XiAnXiYiYuanYiBao_HJALRIRIA)
                        {
                            // 具体诊室的序号
                            strSql = @"select max(t.order_int) as waitno
                                              from t_opr_waitdiaglist t, t_opr_patientregister a
                                             where t.registerid_chr = a.registerid_chr
                                               and a.flag_int <> 2
                                               and a.hjalririaid_chr = ?
                                               and t.hjalririaid_chr = ?
                                               and t.waitdiagdr_chr = ?
                                               and a.registerdate_dat = to_date(?, 'yyyy-mm-dd')";
                            // For XiAnXiYiYuanYiBao_HJALRIRIA the number follows the highest
                            // waiting number per waiting doctor on the waiting-list table for the
                            // date, with no period filter. Both hospital placeholders receive the
                            // same hospital ID.
                            ht.CreateDatabaseParameter(4, out objHRPParams);
                            objHRPParams[0].Value = p_strHjalririaID;
                            objHRPParams[1].Value = p_strHjalririaID;
                            objHRPParams[2].Value = objResult.m_objDiagDoctor.strEmpID;
                            objHRPParams[3].Value = tmpDate;
                            lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRows, objHRPParams);

                            if (dtRows != null && dtRows.Rows.Count > 0)
                            {
                                try
                                {
                                    // Maximum plus one. For example, 11 gives 12. An empty maximum
                                    // throws and the catch sets 1.
                                    waitNO = Convert.ToInt32(dtRows.Rows[0]["waitNO"].ToString().Trim());
                                    waitNO++;
                                }
                                catch
                                {
                                    // The fallback of 1 also covers a doctor with no waiting
                                    // entries yet that day.
                                    waitNO = 1;
                                }
                            }
                            else
                            {
                                waitNO = 1;
                            }
                        }
                        else if (p_enmHjalriria == enmHjalriria.SOURCE_HJALRIRIA)
                        {
                            // SOURCE_HJALRIRIA starts from 0 because it adds two counts and then
                            // adds one at the end.
                            waitNO = 0;
                            //当前医生的有效挂号统计
                            strSql = @"select count(1) as waitno
                                from t_opr_waitdiaglist t, t_opr_patientregister a
                                where t.registerid_chr = a.registerid_chr
                                and a.flag_int = 1
                                and a.hjalririaid_chr = ?
                                and a.diagdoctor_chr = ?
                                and a.registerdate_dat = to_date(?, 'yyyy-mm-dd')";
                            // Counts the doctor's flag-1 registrations for the working date that
                            // already have waiting-list rows. The current registration has none
                            // yet, so it is not counted.
                            ht.CreateDatabaseParameter(3, out objHRPParams);
                            objHRPParams[0].Value = p_strHjalririaID;
                            objHRPParams[1].Value = objResult.m_objDiagDoctor.strEmpID;
                            objHRPParams[2].Value = tmpDate;
                            // Parameter order: hospital, doctor, working date. Period is not
                            // filtered in this count.
                            lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRows, objHRPParams);

                            if (dtRows != null && dtRows.Rows.Count > 0)
                            {
                                try
                                {
                                    // The registration count is stored in both variables.
                                    // waitNOTemp keeps registrations only, while waitNO goes on to
                                    // add appointments.
                                    waitNOTemp = waitNO = Convert.ToInt32(dtRows.Rows[0]["waitNO"].ToString().Trim());
                                }
                                catch
                                {
                                    // A conversion failure resets waitNO only. waitNOTemp keeps
                                    // its starting 0.
                                    waitNO = 0;
                                }
                            }

                            //该医生的预约数
                            strSql = @"select count(1) waitno from t_opr_appointmentregister 
                                where hjalririaid_chr = ? and docindept_chr = ? and reservedate = to_date(?,'yyyy-mm-dd') and reserveperiod = ? and expertid_chr = ?";
                            // Counts the doctor's appointments for the department, working date
                            // and period.
                            ht.CreateDatabaseParameter(5, out objHRPParams);
                            objHRPParams[0].Value = p_strHjalririaID;
                            objHRPParams[1].Value = objResult.m_objDiagDept.strDeptID;
                            objHRPParams[2].Value = tmpDate;
                            objHRPParams[3].Value = objResult.m_strPiod; 
                            objHRPParams[4].Value = objResult.m_objDiagDoctor.strEmpID; 
                            // The appointment count reuses dtRows and replaces the table from the
                            // registration count.
                            lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRows, objHRPParams);

                            if (dtRows != null && dtRows.Rows.Count > 0)
                            {
                                try
                                {
                                    // Adds the appointments to waitNO only. For example, 4
                                    // registrations and 3 appointments give waitNO 7 and
                                    // waitNOTemp 4.
                                    waitNO += Convert.ToInt32(dtRows.Rows[0]["waitNO"].ToString().Trim());
                                }
                                catch
                                {
                                    // A failed conversion resets waitNO to 0, which also drops the
                                    // registration count added above.
                                    waitNO = 0;
                                }
                            }
                            // Both numbers then move to the next position. Continuing the example,
                            // waitNO becomes 8 and waitNOTemp becomes 5.
                            waitNO++; waitNOTemp++;
                        }
                        else
                        {
                            // Any other hospital kind counts the doctor's flag-1 registrations for
                            // the working date across all periods. The count is used as the
                            // number.
                            strSql = @"select count(t.registerid_chr) as waitno
                              from t_opr_patientregister t
                             where t.diagdoctor_chr = ?
                               and t.hjalririaid_chr = ?
                               and t.registerdate_dat = to_date(?, 'yyyy-mm-dd') 
                               and t.flag_int = 1";
                            // Parameter order: doctor, hospital, working date.
                            ht.CreateDatabaseParameter(3, out objHRPParams);
                            objHRPParams[0].Value = objResult.m_objDiagDoctor.strEmpID;
                            objHRPParams[1].Value = p_strHjalririaID;
                            objHRPParams[2].Value = tmpDate;
                            lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRows, objHRPParams);

                            if (dtRows != null && dtRows.Rows.Count > 0)
                            {
                                try
                                {
                                    // The count is the number, without an increment. A failed
                                    // conversion below gives 1.
                                    waitNO = Convert.ToInt32(dtRows.Rows[0]["waitNO"].ToString().Trim());
                                }
                                catch
                                {
                                    waitNO = 1;
                                }
                            }
                            else
                            {
                                // No table or no row gives 1.
                                waitNO = 1;
                            }
                        }
                    }
                    else
                    {
                        #region 未指定医生时按科室计算
                        // Without a doctor, numbering is per department, counting registrations
                        // whose doctor is null. SOURCE_HJALRIRIA again adds the unassigned
                        // appointments.
                        if (p_enmHjalriria == enmHjalriria.SOURCE_HJALRIRIA)
                        {
                            // Starts at 0 because the two counts are added and one is added at the
                            // end.
                            waitNO = 0;
                            //当前的护士站统计
                            strSql =
                                @"select count(t.registerid_chr) as waitno
                              from t_opr_patientregister t
                             where t.diagdoctor_chr is null 
                               and t.hjalririaid_chr = ?
                               and t.diagdept_chr = ?
                               and t.registerdate_dat = to_date(?, 'yyyy-mm-dd') 
                               and t.flag_int = 1";
                            // Cleared before reuse so the department query gets its own
                            // three-entry array.
                            objHRPParams = null;
                            ht.CreateDatabaseParameter(3, out objHRPParams);
                            objHRPParams[0].Value = p_strHjalririaID;
                            objHRPParams[1].Value = objResult.m_objDiagDept.strDeptID;
                            objHRPParams[2].Value = tmpDate;
                            lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRows, objHRPParams);

                            if (dtRows != null && dtRows.Rows.Count > 0)
                            {
                                try
                                {
                                    // As with the doctor case, both variables take the
                                    // registration count before appointments are added to waitNO.
                                    waitNOTemp = waitNO = Convert.ToInt32(dtRows.Rows[0]["waitNO"].ToString().Trim());
                                }
                                catch
                                {
                                    waitNO = 0;
                                }
                            }

                            //科室未指定医生的预约数
                            strSql = @"select count(1) waitno from t_opr_appointmentregister 
                                    where hjalririaid_chr = ? and docindept_chr = ? and reservedate = to_date(?,'yyyy-mm-dd') and reserveperiod = ? and expertid_chr is null";
                            // Counts the department's appointments with no expert for the working
                            // date and period.
                            ht.CreateDatabaseParameter(4, out objHRPParams);
                            objHRPParams[0].Value = p_strHjalririaID;
                            objHRPParams[1].Value = objResult.m_objDiagDept.strDeptID;
                            objHRPParams[2].Value = tmpDate;
                            objHRPParams[3].Value = objResult.m_strPiod; 
                            lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRows, objHRPParams);
                        
                            if (dtRows != null && dtRows.Rows.Count > 0)
                            {
                                try
                                {
                                    // Adds the unassigned appointments to waitNO only.
                                    waitNO += Convert.ToInt32(dtRows.Rows[0]["waitNO"].ToString().Trim());
                                }
                                catch
                                {
                                    // A failed conversion resets waitNO to 0 and loses the
                                    // registration count.
                                    waitNO = 0;
                                }
                            }
                            // Moves both to the next position. For example, 2 registrations and 1
                            // appointment give waitNO 4 and waitNOTemp 3.
                            waitNOTemp++; waitNO++;
                        }
                        else
                        {
                            // Other hospital kinds use the department count of flag-1
                            // registrations without a doctor, with no increment.
                            strSql =
                                @"select count(t.registerid_chr) as waitno
                              from t_opr_patientregister t
                             where t.diagdoctor_chr is null 
                               and t.hjalririaid_chr = ?
                               and t.diagdept_chr = ?
                               and t.registerdate_dat = to_date(?, 'yyyy-mm-dd') 
                               and t.flag_int = 1";
                            objHRPParams = null;
                            ht.CreateDatabaseParameter(3, out objHRPParams);
                            objHRPParams[0].Value = p_strHjalririaID;
                            objHRPParams[1].Value = objResult.m_objDiagDept.strDeptID;
                            objHRPParams[2].Value = tmpDate;
                            lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRows, objHRPParams);

                            if (dtRows != null && dtRows.Rows.Count > 0)
                            {
                                try
                                {
                                    // The count is the number. An unconvertible value and the
                                    // no-row case below both give 1.
                                    waitNO = Convert.ToInt32(dtRows.Rows[0]["waitNO"].ToString().Trim());
                                }
                                catch
                                {
                                    waitNO = 1;
                                }
                            }
                            else
                            {
                                waitNO = 1;
                            }
                        }
                        #endregion
                    }
                }
                #endregion

                #region 写入候诊表
                // The waiting-list row is written only after the number is settled. Every count
                // above therefore sees the day's existing waiting entries without this one.
                strDoingModule = "写入候诊表";
                // Inserts 10 values. registerdate_dat uses the date-and-time format, while the
                // counting queries used date only. pstatus_int is bound to 1 below.
                strSql = @"insert into t_opr_waitdiaglist
                                    (waitdiaglistid_chr, registerid_chr, waitdiagdept_chr,
                                     waitdiagdr_chr, order_int, registerdate_dat, pstatus_int,
                                     registerop_vchr, sort_int,hjalririaid_chr
                                    )
                             values (?, ?, ?,
                                     ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?,
                                     ?, ?,?
                                    )";

                try
                {
                    IDataParameter[] objHRPParams3 = null;
                    // Ten entries in column order. The first is the waiting-list key and the
                    // second is the register ID that links back to the register row.
                    ht.CreateDatabaseParameter(10, out objHRPParams3);
                    objHRPParams3[0].Value = strWatilID;
                    objHRPParams3[1].Value = waitDiagListID;
                    objHRPParams3[2].Value = objResult.m_objDiagDept.strDeptID;
                    objHRPParams3[3].Value = objResult.m_objDiagDoctor.strEmpID;
                    // order_int receives waitNO, the number shown to the patient and returned as
                    // strOrderNo.
                    objHRPParams3[4].Value = waitNO;
                    objHRPParams3[5].Value = tmpDate;
                    // pstatus_int is fixed at 1 for every newly queued entry.
                    objHRPParams3[6].Value = 1;
                    // registerop_vchr is filled with the plan period string.
                    objHRPParams3[7].Value = objResult.m_strPiod;
                    // sort_int takes the registration-only number for SOURCE_HJALRIRIA, so
                    // appointments do not move walk-in patients back in the sort order. Other
                    // hospital kinds use the same number for both fields.
                    if (p_enmHjalriria == enmHjalriria.SOURCE_HJALRIRIA)
                    {
                        objHRPParams3[8].Value = waitNOTemp;
                    }
                    else
                    {
                        objHRPParams3[8].Value = waitNO;
                    }
                    // The hospital column is filled from objResult.m_strHjalririaId, not from
                    // p_strHjalririaID.
                    objHRPParams3[9].Value = objResult.m_strHjalririaId;
                    long loopCount = -1;

                    // This result is normally the method's final return value, unless an insurance
                    // update below replaces it.
                    lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams3);
                }
                catch (Exception ex)
                {
                    // A failed waiting-list insert is only logged, so the registration is kept
                    // without a queue entry.
                    string strMsg = ex.Message;   //为了调试时好看
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    bool blnResult = objLog.LogError(ex);
                }
                #endregion

                //返回参数
                strID = waitDiagListID;
                // strNo returns the serial number derived above; strID, set just before, returns
                // the register ID.
                strNo = strRegRecord;
                // strOrderNo is the waiting number as text, which is 0 when an inherited reserve
                // number did not parse.
                strOrderNo = waitNO.ToString();
                // strRegCount is the doctor-plan count after this registration, or "0" when no
                // plan row was updated.
                strRegCount = intRegCount.ToString();

                #region 新加需求，就是挂号结算时候的费用用户保存
                // Fee lines are saved with the new register ID as their key. The result is not
                // checked. A null or empty detail array makes that method return -1 and write
                // nothing, and registration still succeeds.
                m_lngAddNewRegDetail(objPri, p_strHjalririaID, PatientDetail_VO, strID);
                #endregion

                #region 挂号做医保处理
                // A non-empty temporary insurance ID means an insurance pre-registration exists
                // and must be tied to this visit. The three markers are tested in order, and the
                // first match wins.
                if (objResult.m_strRegisterId_YbTemp != "")
                {
                    // Tagged as its own stage so an insurance failure is named in the outer log.
                    strDoingModule = "挂号做医保处理";
                    // "016YB" selects the t_ins_sybmzregiste table.
                    if (objResult.m_strRegisterId_YbTemp.Contains("016YB"))
                    {
                        // Finds the outpatient row (mzorzy_int 1) still keyed by the temporary ID.
                        // It sets the patient and card and replaces hismzzyid_vchr with the real
                        // register ID, so the temporary ID no longer matches afterwards.
                        strSql = @"update t_ins_sybmzregiste t set t.patientid_chr = ?, t.patientcardid_chr = ?, t.hismzzyid_vchr = ? where t.hjalririaid_chr = ? and t.mzorzy_int = 1 and t.hismzzyid_vchr = ?";
                        IDataParameter[] objHRPParamsYb = null;
                        // Five placeholders: patient, card, register ID, hospital, temporary ID.
                        ht.CreateDatabaseParameter(5, out objHRPParamsYb);
                        objHRPParamsYb[0].Value = objResult.m_strPatient;
                        objHRPParamsYb[1].Value = objResult.m_objPatientCard.m_strCardID;
                        objHRPParamsYb[2].Value = waitDiagListID;
                        objHRPParamsYb[3].Value = p_strHjalririaID;
                        // The temporary ID appears only in the where clause. After this update the
                        // row is found by the real register ID.
                        objHRPParamsYb[4].Value = objResult.m_strRegisterId_YbTemp;
                        long loopCount = -1;
                        lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParamsYb);
                    }
                    else if (objResult.m_strRegisterId_YbTemp.Contains("016XNHYB"))
                    {
                        // "016XNHYB" selects t_ins_szxnhybmzregiste, updated with the same column
                        // layout.
                        strSql = @"update t_ins_szxnhybmzregiste t set t.patientid_chr = ?, t.patientcardid_chr = ?, t.hismzzyid_vchr = ? where t.hjalririaid_chr = ? and t.mzorzy_int = 1 and t.hismzzyid_vchr = ?";
                        IDataParameter[] objHRPParamsYb = null;
                        ht.CreateDatabaseParameter(5, out objHRPParamsYb);
                        objHRPParamsYb[0].Value = objResult.m_strPatient;
                        objHRPParamsYb[1].Value = objResult.m_objPatientCard.m_strCardID;
                        objHRPParamsYb[2].Value = waitDiagListID;
                        objHRPParamsYb[3].Value = p_strHjalririaID;
                        objHRPParamsYb[4].Value = objResult.m_strRegisterId_YbTemp;
                        long loopCount = -1;
                        lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParamsYb);
                    }
                    else if (objResult.m_strRegisterId_YbTemp.Contains("016CWDYB"))
                    {
                        // "016CWDYB" selects t_ins_newszsybregister, whose patient and card
                        // columns end in _vchr instead of _chr.
                        strSql = @"update t_ins_newszsybregister t set t.patientid_vchr = ?, t.patientcardid_vchr = ?, t.hismzzyid_vchr = ? where t.hjalririaid_chr = ? and t.mzorzy_int = 1 and t.hismzzyid_vchr = ?";
                        IDataParameter[] objHRPParamsYb = null;
                        ht.CreateDatabaseParameter(5, out objHRPParamsYb);
                        objHRPParamsYb[0].Value = objResult.m_strPatient;
                        objHRPParamsYb[1].Value = objResult.m_objPatientCard.m_strCardID;
                        objHRPParamsYb[2].Value = waitDiagListID;
                        objHRPParamsYb[3].Value = p_strHjalririaID;
                        objHRPParamsYb[4].Value = objResult.m_strRegisterId_YbTemp;
                        long loopCount = -1;
                        lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParamsYb);
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // The log text adds the current stage name to the full exception text, so the
                // entry shows which step failed.
                bool blnResult = objLog.LogError(ex.ToString() + "\n异常模块：" + strDoingModule);
                // Any uncaught failure, including the rethrown register insert, is reported to the
                // caller as -1.
                lngRes = -1;
                // Votes the transaction down so no partial registration is committed.
                ContextUtil.SetAbort();
            }
            finally
            {
                // Runs on every exit, including the -1 return from the new-patient branch.
                if (ht != null)
                {
                    ht.Dispose();
                    ht = null;
                }
                // Disposes whichever table dtRows last held. Tables already disposed and set to
                // null inside a branch are skipped.
                if (dtRows != null)
                {
                    dtRows.Dispose();
                    dtRows = null;
                }
            }
            // The result is the last database call's value, or -1 from the catch or the
            // new-patient branch.
            return lngRes;
        }

        /// <summary>
        /// Inserts one fee-detail row keyed by the register ID inside the record itself. It is the
        /// fallback used by m_lngModifyRegDetail when no matching row exists. A failed privilege
        /// check returns -1; otherwise the insert result is returned, or the privilege result if
        /// the insert throws.
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewRegDetail(IPrincipal p_objPrincipal, string p_strHjalririaID, Opd.ValueObject.clsPatientDetail_VO p_objRecord)
        {
            long lngRes = 0;

            // The privilege is checked before any database object is created, so a refused call
            // touches nothing.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngAddNewRegDetail");
            if (lngRes < 0)
            {
                return -1;
            }

            // The service is created after the privilege check and disposed in the finally below.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPService = new jalmeDor.Base.HRPService.clsHRPTableService();
            string strCurDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            string strInsert;
            //将挂号明细及其支付方式写入到表中
            strInsert = "insert into t_opr_patientregdetail\r\n" +
            "            (registerid_chr, chargeid_chr, payment_mny, discount_dec,paytype_int,hjalririaid_chr\r\n" +
            "            )\r\n" +
            "     values (?, ?, ?, ?,?,?\r\n" +
            "            )";
            #region 数据插入操作
            // Six placeholders in column order: register ID, charge ID, payment, discount, pay
            // type, hospital.
            try
            {
                IDataParameter[] objHRPParams = null;
                objHRPService.CreateDatabaseParameter(6, out objHRPParams);
                // The register ID comes from the record, unlike the batch overload, which uses the
                // strID argument for every row.
                objHRPParams[0].Value = p_objRecord.m_strREGISTERID_CHR;

                objHRPParams[1].Value = p_objRecord.m_strCHARGEID_CHR;

                objHRPParams[2].Value = p_objRecord.m_dblPAYMENT_MNY;

                objHRPParams[3].Value = p_objRecord.m_fltDISCOUNT_DEC;

                objHRPParams[4].Value = p_objRecord.m_intPAYTYPE_INT;

                objHRPParams[5].Value = p_strHjalririaID;

                long loopCount = -1;
                // The insert result becomes the return value. A thrown exception leaves lngRes at
                // the privilege check's result.
                lngRes = objHRPService.lngExecuteParameterSQL(strInsert, ref loopCount, objHRPParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                // Disposed in finally so the connection is released even when the insert throws.
                objHRPService.Dispose();
                objHRPService = null;
            }
            #endregion

            return lngRes;
        }

        /// <summary>
        /// 挂号登记明明细批量保存
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngAddNewRegDetail(IPrincipal p_objPrincipal, string p_strHjalririaID, Opd.ValueObject.clsPatientDetail_VO[] p_objRecord, string strID)
        {
            // Saves all fee lines of one registration in one batch, with every row keyed by strID.
            // m_lngAddNewPatientRegister calls this after inserting the register row.
            long lngRes = 0;

            // Privilege failure returns -1 before any row is built.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngAddNewRegDetail");
            if (lngRes < 0)
            {
                return -1;
            }

            // A null or empty array returns -1 without touching the database. The registration
            // caller ignores the result, so a visit with no fee lines still completes.
            if (p_objRecord == null || p_objRecord.Length == 0)
            {
                return -1;
            }
            #region 批量数据操作
            // The same six columns as the single-row overload, executed once per array row by the
            // batch save.
            string strInsert =
                @"insert into t_opr_patientregdetail
                                (registerid_chr, chargeid_chr, payment_mny, discount_dec,paytype_int,hjalririaid_chr
                              )values (?, ?, ?, ?, ?, ?)";
            // One DbType per placeholder in order: two strings, two doubles, an Int32 pay type,
            // then the hospital string.
            DbType[] objHRPDbType = new DbType[6] { DbType.String, DbType.String, DbType.Double, DbType.Double, DbType.Int32, DbType.String };
            // Values are stored column by column: m_objValue[c][r] is column c for record r.
            object[][] m_objValue = new object[6][];
            for (int j = 0; j < 6; j++)
            {
                // Each column array has one slot per record.
                m_objValue[j] = new object[p_objRecord.Length];
            }
            for (int i = 0; i < p_objRecord.Length; i++)
            {
                // Every row gets strID, so any register ID already inside the records is not used.
                m_objValue[0][i] = strID;
                // Charge, payment, discount and pay type are copied straight from each record with
                // no checks.
                m_objValue[1][i] = p_objRecord[i].m_strCHARGEID_CHR;
                m_objValue[2][i] = p_objRecord[i].m_dblPAYMENT_MNY;
                m_objValue[3][i] = p_objRecord[i].m_fltDISCOUNT_DEC;
                m_objValue[4][i] = p_objRecord[i].m_intPAYTYPE_INT;
                m_objValue[5][i] = p_strHjalririaID;
            }
            // The service is created after the arrays are filled and disposed in the finally
            // below.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPService = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                // One call executes all rows. The result of that call is returned.
                lngRes = objHRPService.m_lngSaveArrayWithParameters(strInsert, m_objValue, objHRPDbType);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                objHRPService.Dispose();
                objHRPService = null;
            }
            #endregion
            // Returns the batch result, or the privilege-check result if the save threw.
            return lngRes;
        }

        /// <summary>
        /// 修改病人挂号明细
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngModifyRegDetail(IPrincipal p_objPrincipal, string p_strHjalririaID, Opd.ValueObject.clsPatientDetail_VO p_objRecord)
        {
            // Updates the fee line matching hospital, register ID and charge ID, or inserts it
            // through the single-row overload when none exists.
            DataTable dt = new DataTable();

            // A refused privilege returns the negative check result itself, unlike the insert
            // methods, which return -1.
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngModifyRegDetail");
            if (lngRes < 0)
            {
                return lngRes;
            }
            // Existence is checked through the view v_opr_patientregdetail, while the change is
            // written to the table t_opr_patientregdetail.
            string strSql = @"select a.registerid_chr, a.chargeid_chr, a.chargename_chr, a.payment_mny,
       a.discount_dec
  from v_opr_patientregdetail a
 where a.hjalririaid_chr = ? and registerid_chr = ? and a.chargeid_chr = ?";
            // This service instance is used for the lookup and the update. The insert fallback
            // opens its own.
            jalmeDor.Base.HRPService.clsHRPTableService htRegDetail = new jalmeDor.Base.HRPService.clsHRPTableService();
            IDataParameter[] iParaA = null;
            htRegDetail.CreateDatabaseParameter(3, out iParaA);
            iParaA[0].Value = p_strHjalririaID;
            iParaA[1].Value = p_objRecord.m_strREGISTERID_CHR;
            iParaA[2].Value = p_objRecord.m_strCHARGEID_CHR;
            // dt is replaced by the query result. Only its row count decides between update and
            // insert.
            lngRes = htRegDetail.lngGetDataTableWithParameters(strSql, out dt, iParaA);
            // Any matching row leads to the update, so duplicates in the view are all updated
            // together.
            if (dt.Rows.Count > 0)
            {
                try
                {
                    // Only payment and discount are changed. Charge, pay type and hospital stay as
                    // stored.
                    strSql = @"update t_opr_patientregdetail a
   set payment_mny = ?,
       discount_dec = ?
 where a.hjalririaid_chr = ? and registerid_chr = ? and a.chargeid_chr = ?";
                    iParaA = null;
                    htRegDetail.CreateDatabaseParameter(5, out iParaA);
                    // The payment is bound as its string form, while the discount is bound as a
                    // number.
                    iParaA[0].Value = p_objRecord.m_dblPAYMENT_MNY.ToString();
                    iParaA[1].Value = p_objRecord.m_fltDISCOUNT_DEC;
                    iParaA[2].Value = p_strHjalririaID;
                    iParaA[3].Value = p_objRecord.m_strREGISTERID_CHR;
                    iParaA[4].Value = p_objRecord.m_strCHARGEID_CHR;
                    lngRes = htRegDetail.lngGetDataTableWithParameters(strSql, out dt, iParaA);
                }
                catch (Exception ex)
                {
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    bool blnResult = objLog.LogError(ex);
                }
            }
            else
            {
                // No matching row inserts a new line through the single-row overload, which checks
                // the privilege again.
                lngRes = m_lngAddNewRegDetail(p_objPrincipal, p_strHjalririaID, p_objRecord);
            }
            htRegDetail.Dispose();
            htRegDetail = null;

            // Returns the update or insert result, or the lookup result when the update threw.
            return lngRes;
        }

        /// <summary>
        /// 通过挂号ID修改信息
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="objResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDoUpdPatientRegisterByID(IPrincipal objPri, string p_strHjalririaID, Opd.ValueObject.clsPatientRegister_VO objResult)
        {
            // Updates the register's pay type, card and patient, then calls the P_OPR_MARKREG
            // procedure with flag 2 for that register.
            long lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngDoUpdPatientRegisterByID");
            if (lngRes < 0)
            {
                return lngRes;
            }
            // One service instance serves both the update and the procedure call.
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            #region 普通修改

            // The row is found by hospital and register ID. Nothing else about the registration
            // changes.
            string strSql = @"update t_opr_patientregister a
   set a.paytypeid_chr = ?,
       a.patientcardid_chr = ?,
       a.patientid_chr = ?
 where a.hjalririaid_chr = ? and registerid_chr = ?";
            try
            {
                IDataParameter[] objHRPParams = null;
                // Five values in placeholder order: pay type, card, patient, hospital, register
                // ID.
                ht.CreateDatabaseParameter(5, out objHRPParams);
                objHRPParams[0].Value = objResult.m_strPayType.m_strPayTypeID;
                objHRPParams[1].Value = objResult.m_objPatientCard.m_strCardID;
                objHRPParams[2].Value = objResult.m_strPatient;
                objHRPParams[3].Value = p_strHjalririaID;
                // The register ID comes from objResult.m_strRegisterID and must already exist for
                // the update to change a row.
                objHRPParams[4].Value = objResult.m_strRegisterID;
                long loopCount = -1;
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            #endregion


            #region 把旧病人转为新病人
            // The procedure name is passed in strSql and run through lngExecuteProc with five
            // typed parameters.
            strSql = "P_OPR_MARKREG";
            IDataParameter[] oParam = null;
            // Each parameter's DbType and Direction are set explicitly because the procedure binds
            // them as typed inputs and one output.
            ht.CreateDatabaseParameter(5, out oParam);
            //IN p_strRegisterid VARCHAR2,IN p_strEmpid VARCHAR2,IN p_intFlag INT,
            //IN p_strMarktime VARCHAR2,OUT o_strReturn VARCHAR2
            oParam[0].DbType = DbType.String;
            // The first four parameters are inputs in the order given by the signature comment
            // above.
            oParam[0].Direction = ParameterDirection.Input;
            oParam[0].Value = objResult.m_strRegisterID;//p_strRegisterid in VARCHAR2,
            oParam[1].DbType = DbType.String;
            oParam[1].Direction = ParameterDirection.Input;
            oParam[1].Value = objResult.m_objRegisterEmp.strEmpID;//p_strEmpid in VARCHAR2,
            oParam[2].DbType = DbType.Int32;
            oParam[2].Direction = ParameterDirection.Input;
            // Flag 2 is passed here. The re-register method calls the same procedure with flag 1.
            oParam[2].Value = 2;//p_intFlag in Int,
            oParam[3].DbType = DbType.String;
            oParam[3].Direction = ParameterDirection.Input;
            oParam[3].Value = objResult.m_strRegisterDate;//p_strMarktime in VARCHAR2,
            oParam[4].DbType = DbType.String;
            // The fifth parameter is output only. Its value is read after the call.
            oParam[4].Direction = ParameterDirection.Output;
            try
            {
                // The procedure result replaces the update result in lngRes.
                lngRes = ht.lngExecuteProc(strSql, oParam);
                //存储过程返回-1时直接返回0
                if (oParam[4].Value != null && oParam[4].Value.ToString().Trim() == "-1")
                {
                    // An output of "-1" makes the method report 0 and return at once, skipping the
                    // disposal below.
                    return 0;
                }
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            #endregion
            ht.Dispose();
            ht = null;

            // Returns the procedure call result, or the update result if the procedure threw.
            return lngRes;
        }

        /// <summary>
        /// 修改病人的挂号状态
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="strStatus"></param>
        /// <param name="strRegID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdatePStatus(IPrincipal objPri, string strStatus, string strRegID, string p_strHjalririaID)
        {
            // Sets a register's pstatus_int to the given status text. It reuses the privilege name
            // of m_lngDoUpdPatientRegisterByID.
            long lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngDoUpdPatientRegisterByID");
            if (lngRes < 0)
            {
                return lngRes;
            }
            // The row is matched by hospital and register ID; only the status column changes.
            string strSql = @"update t_opr_patientregister
   set pstatus_int = ?
 where hjalririaid_chr = ? and registerid_chr = ?";
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                ht.CreateDatabaseParameter(3, out objHRPParams);
                objHRPParams[0].Value = strStatus;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = strRegID;
                long loopCount = -1;
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                ht.Dispose();
                ht = null;
            }

            // Returns the update result, or the privilege result if the update threw.
            return lngRes;
        }

        /// <summary>
        /// 病人退号
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="strReturnEmp"></param>
        /// <param name="strRegID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDropRegister(IPrincipal objPri, string strReturnEmp, string strRegID, string p_strHjalririaID)
        {
            // Marks a registration as returned by setting flag_int to 3 and recording the
            // employee, with the database clock as the return date.
            long lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngDoUpdPatientRegisterByID");
            if (lngRes < 0)
            {
                return lngRes;
            }
            // returndate_dat uses sysdate, so the recorded time is the database server's, not the
            // caller's.
            string strSql = @"update t_opr_patientregister
   set flag_int = 3,
       returnemp_chr = ?,
       returndate_dat = sysdate
 where hjalririaid_chr = ? and registerid_chr = ?";
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                ht.CreateDatabaseParameter(3, out objHRPParams);
                objHRPParams[0].Value = strReturnEmp;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = strRegID;
                long loopCount = -1;
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                ht.Dispose();
                ht = null;
            }
            // Returns the update result, or the privilege result if the update threw.
            return lngRes;
        }

        /// <summary>
        /// 取消挂号
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="strRegisterID">原挂号ID</param>
        /// <param name="strRturnRegEmpno">原挂号登记人</param>
        /// <param name="strReturndate">原挂号登记时间</param>
        /// <param name="ConfirmID"></param>
        /// <param name="newID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCancelReg(IPrincipal objPri, string strRegisterID, string strRturnRegEmpno, string strReturndate, string ConfirmID, string p_strHjalririaID, out string newID)
        {
            // Cancels a registration by writing a new flag-3 register row that copies the
            // original. It adds negated copies of its fee lines, marks its waiting entry and
            // lowers the doctor-plan count. newID returns the new register ID.
            newID = "";

            // Privilege failure returns the check result before any service is created.
            long lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngCancelReg");
            if (lngRes < 0)
            {
                return lngRes;
            }
            #region 原挂号信息查询
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            // Reads every column of the original register so the cancellation row can copy them.
            string strSql = "select registerid_chr, patientcardid_chr, registerdate_dat, diagdept_chr,\r\n" +
                    "                                    diagdoctor_chr, registeremp_chr, pstatus_int, registertypeid_chr,\r\n" +
                    "                                    paytypeid_chr, registerno_chr, flag_int, returnemp_chr, returndate_dat,\r\n" +
                    "                                    recorddate_dat, planperiod_chr, patientid_chr, paytype_int,\r\n" +
                    "                                    balance_dat, invno_chr, balanceemp_chr, bespeakdate_dat, datespace,\r\n" +
                    "                                    confirmemp_chr, confirmdate_dat, takedoctor_chr, reserveid_chr, reservetime_dat,isnurseregister_int,hjalririaid_chr, isregcert_int,isfavourable_int\r\n" +
                    "                               from t_opr_patientregister\r\n" +
                    "                              where hjalririaid_chr = ? and registerid_chr = ?";

            DataTable dtRegister = new DataTable();

            IDataParameter[] objHRPParams = null;
            try
            {
                ht.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                objHRPParams[1].Value = strRegisterID;
                // A failed read is only logged. An empty table then sends the method to the
                // return-0 branch below.
                lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRegister, objHRPParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }

            #endregion

            #region 修改候诊表为取消标记
            // The waiting entry is marked with pstatus_int 2 before the new row is written, so the
            // patient leaves the queue even if later steps fail.
            strSql = @"update t_opr_waitdiaglist
                          set pstatus_int = 2
                        where hjalririaid_chr = ? and registerid_chr = ?";
            long loopCount = -1;
            try
            {
                objHRPParams = null;
                ht.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                objHRPParams[1].Value = strRegisterID;
                // This update result is overwritten by the ID query before anything tests lngRes.
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            #endregion

            // Reset so a failed sequence query leaves newID null rather than empty.
            newID = null;
            strSql = @"select seq_oppateintregister.nextval
                         from dual";
            DataTable dt = new DataTable();
            try
            {
                // The result of this call is what the test below checks, together with the
                // original row's presence.
                lngRes = ht.DoGetDataTable(strSql, out dt);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            // Only the first row of the sequence result is read.
            if (dt.Rows.Count > 0)
            {
                newID = dt.Rows[0][0].ToString();
            }
            // strCurDateTime becomes recorddate_dat of the cancellation row.
            string strCurDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // Status 4 on the original is copied as 3 into the cancellation row. The change is
            // made only in the in-memory table, so the original register keeps its status.
            if (dtRegister.Rows.Count > 0 && dtRegister.Rows[0]["PSTATUS_INT"].ToString().Trim() == "4")
                dtRegister.Rows[0]["PSTATUS_INT"] = "3";

            // Requires both a successful ID query and an original row. Otherwise the method
            // returns 0 without writing a cancellation row.
            if (lngRes > 0 && dtRegister.Rows.Count > 0)
            {
                //挂号时间变量处理
                string strDoctorID = dtRegister.Rows[0]["DIAGDOCTOR_CHR"].ToString().Trim();
                // The register date and period are kept for the doctor-plan lookup at the end.
                string strRegDate = dtRegister.Rows[0]["REGISTERDATE_DAT"].ToString().Trim();
                // The period is trimmed for the plan lookup; the insert below copies it untrimmed.
                string strPiod = dtRegister.Rows[0]["PLANPERIOD_CHR"].ToString().Trim();

                // 设置插入语句
                strSql = "insert into t_opr_patientregister(registerid_chr,patientcardid_chr,registerdate_dat,diagdept_chr,diagdoctor_chr,registeremp_chr,pstatus_int,registertypeid_chr,paytypeid_chr,registerno_chr,flag_int,returnemp_chr,returndate_dat,recorddate_dat,planperiod_chr,patientid_chr,paytype_int,invno_chr, confirmemp_chr, confirmdate_dat, reserveid_chr, reservetime_dat,isnurseregister_int,hjalririaid_chr,isregcert_int,isfavourable_int)\r\n" +
                    "                values(?,?,to_date(?,'yyyy-mm-dd hh24:mi:ss'),?,?,?,?,?,?,?,3,?,to_date(?,'yyyy-mm-dd hh24:mi:ss'),to_date(?,'yyyy-mm-dd hh24:mi:ss'),?,?,?,?,?, sysdate, ?, to_date(?,'yyyy-mm-dd hh24:mi:ss'), ?,?,?,?)";
                // The insert lists 24 placeholders. flag_int is fixed at 3 and confirmdate_dat
                // uses sysdate, so neither needs a parameter.
                try
                {
                    objHRPParams = null;
                    // Twenty-four entries in placeholder order, most copied as text from the
                    // original row.
                    ht.CreateDatabaseParameter(24, out objHRPParams);
                    objHRPParams[0].Value = newID;
                    objHRPParams[1].Value = dtRegister.Rows[0]["PATIENTCARDID_CHR"].ToString();
                    // registerdate_dat gets today's short date string, not the original register
                    // date.
                    objHRPParams[2].Value = System.DateTime.Now.ToShortDateString();
                    objHRPParams[3].Value = dtRegister.Rows[0]["DIAGDEPT_CHR"].ToString();
                    objHRPParams[4].Value = dtRegister.Rows[0]["DIAGDOCTOR_CHR"].ToString();
                    // The returning employee is written as registeremp_chr and also as
                    // returnemp_chr.
                    objHRPParams[5].Value = strRturnRegEmpno;
                    objHRPParams[6].Value = dtRegister.Rows[0]["PSTATUS_INT"].ToString();
                    objHRPParams[7].Value = dtRegister.Rows[0]["REGISTERTYPEID_CHR"].ToString();
                    objHRPParams[8].Value = dtRegister.Rows[0]["PAYTYPEID_CHR"].ToString();
                    objHRPParams[9].Value = dtRegister.Rows[0]["REGISTERNO_CHR"].ToString();
                    // The employee passed in is written again as returnemp_chr, so both columns
                    // name the same person.
                    objHRPParams[10].Value = strRturnRegEmpno;  //退号人员
                    // returndate_dat takes the caller's date string, which must fit yyyy-mm-dd
                    // hh24:mi:ss.
                    objHRPParams[11].Value = strReturndate;
                    // recorddate_dat is the server's current time formatted above.
                    objHRPParams[12].Value = strCurDateTime;
                    objHRPParams[13].Value = dtRegister.Rows[0]["PLANPERIOD_CHR"].ToString();
                    objHRPParams[14].Value = dtRegister.Rows[0]["PATIENTID_CHR"].ToString();
                    objHRPParams[15].Value = dtRegister.Rows[0]["PAYTYPE_INT"].ToString();
                    objHRPParams[16].Value = dtRegister.Rows[0]["INVNO_CHR"].ToString();
                    // confirmemp_chr records ConfirmID; its time is set by sysdate in the
                    // statement.
                    objHRPParams[17].Value = ConfirmID;  //确认人员
                    objHRPParams[18].Value = dtRegister.Rows[0]["reserveid_chr"].ToString();
                    objHRPParams[19].Value = dtRegister.Rows[0]["reservetime_dat"].ToString();
                    objHRPParams[20].Value = dtRegister.Rows[0]["isnurseregister_int"].ToString();
                    objHRPParams[21].Value = dtRegister.Rows[0]["hjalririaid_chr"].ToString();
                    objHRPParams[22].Value = dtRegister.Rows[0]["isregcert_int"].ToString();
                    objHRPParams[23].Value = dtRegister.Rows[0]["isfavourable_int"].ToString();
                    loopCount = -1;
                    lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                }
                catch (Exception ex)
                {
                    string strMsg = ex.Message;   //为了调试时好看
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    bool blnResult = objLog.LogError(ex);
                }

                //插入费用明细
                DataTable dtDetail = new DataTable();
                // Reads the original fee lines so each one can be written again with its amount
                // negated.
                strSql = @"select registerid_chr, chargeid_chr, payment_mny, discount_dec,paytype_int
                             from t_opr_patientregdetail
                            where hjalririaid_chr = ? and registerid_chr = ?";
                try
                {
                    objHRPParams = null;
                    ht.CreateDatabaseParameter(2, out objHRPParams);
                    objHRPParams[0].Value = p_strHjalririaID;
                    objHRPParams[1].Value = strRegisterID;
                    // A failed read is logged and leaves an empty table, so no negative lines are
                    // written.
                    lngRes = ht.lngGetDataTableWithParameters(strSql, out dtDetail, objHRPParams);
                }
                catch (Exception ex)
                {
                    string strMsg = ex.Message;   //为了调试时好看
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    bool blnResult = objLog.LogError(ex);
                }

                #region 写入退号费用明细(金额为负数)
                // The count is read once before the loop, which inserts one row per fee line.
                int intDtDetailRowsCount = dtDetail.Rows.Count;
                strSql = @"insert into t_opr_patientregdetail
            (registerid_chr, chargeid_chr, payment_mny, discount_dec,paytype_int,hjalririaid_chr
            )
             values (?, ?, ?, ?,?,?
            )";
                // Each line is inserted separately, so one failed row is logged and the rest still
                // go in.
                for (int i = 0; i < intDtDetailRowsCount; i++)
                {
                    objHRPParams = null;
                    ht.CreateDatabaseParameter(6, out objHRPParams);
                    objHRPParams[0].Value = newID;
                    objHRPParams[1].Value = dtDetail.Rows[i]["CHARGEID_CHR"].ToString();
                    // Negates by prefixing "-" to the stored text. For example, 15 becomes "-15",
                    // so the new register's lines offset the original charges.
                    objHRPParams[2].Value = "-" + dtDetail.Rows[i]["PAYMENT_MNY"].ToString();
                    objHRPParams[3].Value = dtDetail.Rows[i]["DISCOUNT_DEC"].ToString();
                    // A null pay type is stored as 0; any other value is converted to Int32.
                    objHRPParams[4].Value = dtDetail.Rows[i]["paytype_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(dtDetail.Rows[i]["paytype_int"]);
                    objHRPParams[5].Value = p_strHjalririaID;
                    try
                    {
                        loopCount = -1;
                        lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                    }
                    catch (Exception ex)
                    {
                        string strMsg = ex.Message;   //为了调试时好看
                        jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                        bool blnResult = objLog.LogError(ex);
                    }
                }
                #endregion

                //更新sequenceid表
                strSql = "update t_aid_table_sequence_id set MAX_SEQUENCE_ID_CHR=? where hjalririaid_chr = ? and TABLE_NAME_VCHR='t_opr_patientregister'";
                // Stores the new register ID as the recorded maximum for t_opr_patientregister in
                // this hospital's sequence table.
                try
                {
                    objHRPParams = null;
                    ht.CreateDatabaseParameter(2, out objHRPParams);
                    objHRPParams[0].Value = newID;
                    objHRPParams[1].Value = p_strHjalririaID;
                    loopCount = -1;
                    lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                }
                catch (Exception ex)
                {
                    string strMsg = ex.Message;   //为了调试时好看
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    bool blnResult = objLog.LogError(ex);
                }

                #region 修改医生计划数据
                // The cancelled registration removes one slot from the doctor's plan count.
                int intRegCount = 0;
                // Only registrations that had a doctor change a plan row.
                if (!string.IsNullOrEmpty(strDoctorID))
                {
                    // Looks up the plan by period, hospital, original register date and doctor.
                    strSql = @"select t.opdrplanid_chr, nvl(t.optimes_int, 0) as registercount
                              from t_opr_opdoctorplan t
                             where t.planperiod_chr = ? 
                               and t.hjalririaid_chr = ?
                               and t.plandate_dat = to_date(?, 'yyyy-mm-dd')
                               and t.opdcotor_chr = ? ";

                    try
                    {
                        objHRPParams = null;
                        ht.CreateDatabaseParameter(4, out objHRPParams);
                        objHRPParams[0].Value = strPiod;
                        objHRPParams[1].Value = p_strHjalririaID;
                        try
                        {
                            // The stored date is converted to yyyy-MM-dd to match the plan's
                            // date-only comparison.
                            objHRPParams[2].Value = Convert.ToDateTime(strRegDate).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            // An unparsable register date falls back to today's date.
                            objHRPParams[2].Value = System.DateTime.Now.ToString("yyyy-MM-dd");
                        }
                        objHRPParams[3].Value = strDoctorID;
                        DataTable dtDoctor = null;
                        lngRes = ht.lngGetDataTableWithParameters(strSql, out dtDoctor, objHRPParams);

                        if (lngRes > 0 && dtDoctor != null && dtDoctor.Rows.Count > 0)
                        {
                            // Reads the first plan row's count; an unparsable value gives 0.
                            int.TryParse(dtDoctor.Rows[0]["registercount"].ToString().Trim(), out intRegCount);
                            // For example, a count of 6 becomes 5.
                            intRegCount--;
                            // The count never goes below 0, so cancelling against a zero count
                            // leaves 0.
                            if (intRegCount < 0)
                            {
                                intRegCount = 0;
                            }
                            //更新数据
                            strSql = @"update t_opr_opdoctorplan t set t.optimes_int = ? where t.hjalririaid_chr = ? and t.opdrplanid_chr = ?";
                            // Only the first plan row is updated, keyed by hospital and its plan
                            // ID. Registration, by contrast, writes every matching row.
                            ht.CreateDatabaseParameter(3, out objHRPParams);
                            objHRPParams[0].Value = intRegCount;
                            objHRPParams[1].Value = p_strHjalririaID;
                            objHRPParams[2].Value = dtDoctor.Rows[0]["opdrplanid_chr"].ToString().Trim();
                            loopCount = -1;
                            lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                        }
                    }
                    catch (Exception ex)
                    {
                        string strMsg = ex.Message;   //为了调试时好看
                        jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                        bool blnResult = objLog.LogError(ex);
                    }
                }
                #endregion
            }
            else
                return 0;//没有挂号信息时返回0

            //关闭数据库连接
            ht.Dispose();
            // Disposal happens only on the normal path. The return-0 branch and any escaping
            // exception skip it.
            ht = null;
            // Returns the last step's result: the plan update, the sequence-table update, or an
            // earlier step when no doctor is involved.
            return lngRes;
        }

        /// <summary>
        /// 退号后重新挂号
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="strRegisterID">原挂号ID</param>
        /// <param name="strResetRegEmpno">当前挂号员工号</param>
        /// <param name="strResetRegdate">原挂号登记时间</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="newID"></param>
        /// <param name="waitNO"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngResetReg(IPrincipal objPri, string strRegisterID, string strResetRegEmpno, string strResetRegdate, string p_strHjalririaID, out string newID, out int waitNO)
        {
            // Re-registers a returned visit. It copies the original register into a new row with
            // pstatus 1 and flag 4, queues it again, copies fee lines as positive amounts, and
            // calls P_OPR_MARKREG with flag 1. newID and waitNO return the new register ID and
            // waiting number.
            newID = "";
            waitNO = 0;

            // Privilege failure returns the check result with newID empty and waitNO 0.
            long lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngResetReg");
            if (lngRes < 0)
            {
                return lngRes;
            }
            // One service instance serves every step through to the procedure call.
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();

            #region 查原挂号信息
            // Reads the original register's columns for copying into the new row.
            string strSql = @"select a.registerid_chr, a.patientcardid_chr, a.registerdate_dat,
       a.diagdept_chr, a.diagdoctor_chr, a.registeremp_chr, a.pstatus_int,
       a.registertypeid_chr, a.paytypeid_chr, a.registerno_chr, a.flag_int,
       a.returnemp_chr, a.returndate_dat, a.recorddate_dat, a.planperiod_chr,
       a.patientid_chr, a.paytype_int, a.balance_dat, a.invno_chr,
       a.balanceemp_chr, a.bespeakdate_dat, a.datespace, a.confirmemp_chr,
       a.confirmdate_dat, reserveid_chr,reservetime_dat,isnurseregister_int,isregcert_int,isfavourable_int
       from t_opr_patientregister a
       where a.hjalririaid_chr = ? and a.registerid_chr = ?";

            DataTable dtOldReg = new DataTable();

            IDataParameter[] objHRPParams = null;
            try
            {
                ht.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                objHRPParams[1].Value = strRegisterID;
                // A failed read is only logged. No original row skips the copying steps, but the
                // procedure call still runs.
                lngRes = ht.lngGetDataTableWithParameters(strSql, out dtOldReg, objHRPParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }

            #endregion

            // Set to null so a failed sequence query returns null instead of the empty string
            // assigned earlier.
            newID = null;
            strSql = @"select seq_oppateintregister.nextval from dual";
            DataTable dtNewID = new DataTable();
            try
            {
                // The new ID comes from the same sequence that registration and cancellation use.
                lngRes = ht.DoGetDataTable(strSql, out dtNewID);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            // Only the first row of the sequence result is read.
            if (dtNewID.Rows.Count > 0)
            {
                newID = dtNewID.Rows[0][0].ToString();
            }
            // Used as recorddate_dat of the new register row.
            string strCurDateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // Copying requires a successful ID query and an original row. The procedure call below
            // runs either way.
            if (lngRes > 0 && dtOldReg.Rows.Count > 0)
            {
                //插入新挂号
                strSql = "insert into t_opr_patientregister\r\n" +
                    "            (registerid_chr, patientcardid_chr, registerdate_dat,\r\n" +
                    "             diagdept_chr, diagdoctor_chr, registeremp_chr, pstatus_int,\r\n" +
                    "             registertypeid_chr, paytypeid_chr, registerno_chr, flag_int,\r\n" +
                    "             recorddate_dat, planperiod_chr, patientid_chr, paytype_int,\r\n" +
                    "             invno_chr, returnemp_chr, returndate_dat, reserveid_chr,reservetime_dat,isnurseregister_int,isregcert_int,isfavourable_int,hjalririaid_chr\r\n" +
                    "            )\r\n" +
                    "            values (?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'),\r\n" +
                    "             ?, ?, ?, 1,\r\n" +
                    "             ?, ?, ?, 4,\r\n" +
                    "             to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?, ?, ?,\r\n" +
                    "             ?, ?, to_date (?, 'yyyy-mm-dd hh24:mi:ss'), ?,to_date(?,'yyyy-mm-dd hh24:mi:ss'),?,?,?,?\r\n" +
                    "            )";
                // pstatus_int and flag_int are fixed at 1 and 4 in the statement, leaving 22
                // placeholders.
                try
                {
                    objHRPParams = null;
                    // Twenty-two entries in placeholder order, ending with the hospital ID.
                    ht.CreateDatabaseParameter(22, out objHRPParams);
                    objHRPParams[0].Value = newID;
                    objHRPParams[1].Value = dtOldReg.Rows[0]["PATIENTCARDID_CHR"].ToString();
                    // Unlike cancellation, the original register date is kept for the new row.
                    objHRPParams[2].Value = dtOldReg.Rows[0]["REGISTERDATE_DAT"].ToString();
                    objHRPParams[3].Value = dtOldReg.Rows[0]["DIAGDEPT_CHR"].ToString();
                    objHRPParams[4].Value = dtOldReg.Rows[0]["DIAGDOCTOR_CHR"].ToString();
                    objHRPParams[5].Value = dtOldReg.Rows[0]["REGISTEREMP_CHR"].ToString();
                    objHRPParams[6].Value = dtOldReg.Rows[0]["REGISTERTYPEID_CHR"].ToString();
                    objHRPParams[7].Value = dtOldReg.Rows[0]["PAYTYPEID_CHR"].ToString();
                    objHRPParams[8].Value = dtOldReg.Rows[0]["REGISTERNO_CHR"].ToString();
                    // recorddate_dat is the server's current time.
                    objHRPParams[9].Value = strCurDateTime;
                    objHRPParams[10].Value = dtOldReg.Rows[0]["PLANPERIOD_CHR"].ToString();
                    objHRPParams[11].Value = dtOldReg.Rows[0]["PATIENTID_CHR"].ToString();
                    objHRPParams[12].Value = dtOldReg.Rows[0]["PAYTYPE_INT"].ToString();
                    objHRPParams[13].Value = dtOldReg.Rows[0]["INVNO_CHR"].ToString();
                    // returnemp_chr records who re-registered, and returndate_dat the given date
                    // string.
                    objHRPParams[14].Value = strResetRegEmpno;
                    // strResetRegdate must be in yyyy-mm-dd hh24:mi:ss form for this to_date.
                    objHRPParams[15].Value = strResetRegdate;
                    objHRPParams[16].Value = dtOldReg.Rows[0]["reserveid_chr"].ToString();
                    objHRPParams[17].Value = dtOldReg.Rows[0]["reservetime_dat"].ToString();
                    objHRPParams[18].Value = dtOldReg.Rows[0]["isnurseregister_int"].ToString();
                    objHRPParams[19].Value = dtOldReg.Rows[0]["isregcert_int"].ToString();
                    objHRPParams[20].Value = dtOldReg.Rows[0]["isfavourable_int"].ToString();
                    objHRPParams[21].Value = p_strHjalririaID;
                    long loopCount = -1;
                    lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                }
                catch (Exception ex)
                {
                    string strMsg = ex.Message;   //为了调试时好看
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    bool blnResult = objLog.LogError(ex);
                }

                //新的候诊号
                string waitDiagListID = null;

                // Draws an 18-character waiting-list key, the same way registration does.
                strSql = @"select lpad (seq_waitdiaglistid.nextval, 18, '0') from dual";
                DataTable dtDoctorPlan = new DataTable();
                try
                {
                    lngRes = ht.DoGetDataTable(strSql, out dtDoctorPlan);
                }
                catch (Exception ex)
                {
                    string strMsg = ex.Message;   //为了调试时好看
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    bool blnResult = objLog.LogError(ex);
                }
                // Reads the first row without a count check, so a failed sequence query throws
                // here and the exception leaves the method.
                waitDiagListID = dtDoctorPlan.Rows[0][0].ToString();

                //看病序号
                //获取候诊号
                strSql = @"select count (*)
  from t_opr_waitdiaglist
 where  waitdiagdept_chr = ?
   and hjalririaid_chr = ?
   and registerdate_dat = to_date (?, 'yyyy-MM-dd')";
                // Counts waiting entries in the original department for the hospital and the
                // re-register date.
                DataTable dtRows = new DataTable();
                try
                {
                    objHRPParams = null;
                    ht.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = dtOldReg.Rows[0]["DIAGDEPT_CHR"].ToString();
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = strResetRegdate;
                    // strResetRegdate is compared with to_date(?, 'yyyy-MM-dd') here, so it must
                    // start with the date part.
                    lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRows, objHRPParams);
                }
                catch (Exception ex)
                {
                    string strMsg = ex.Message;   //为了调试时好看
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    bool blnResult = objLog.LogError(ex);
                }
                // count(*) always yields one row, so the else branch is reached only when the
                // count query failed and left an empty table.
                if (dtRows.Rows.Count > 0)
                {
                    // The new waiting number is the count plus one. For example, 6 existing
                    // entries give 7.
                    waitNO = Convert.ToInt32(dtRows.Rows[0][0]) + 1;
                    //插入候诊信息
                    strSql = @"insert into t_opr_waitdiaglist
            (waitdiaglistid_chr, registerid_chr, waitdiagdept_chr, order_int,
             registerdate_dat, pstatus_int, registerop_vchr, sort_int,hjalririaid_chr
            )
     values (?, ?, ?, ?,
             to_date (?, 'yyyy-mm-dd hh24:mi:ss'), 1, ?, ?,?
            )";
                    // Eight placeholders; pstatus_int is fixed at 1 in the statement.
                    objHRPParams = null;
                    ht.CreateDatabaseParameter(8, out objHRPParams);
                    objHRPParams[0].Value = waitDiagListID;
                    objHRPParams[1].Value = newID;
                    objHRPParams[2].Value = dtOldReg.Rows[0]["DIAGDEPT_CHR"].ToString();
                    // order_int and sort_int both receive the waiting number as text.
                    objHRPParams[3].Value = waitNO.ToString();
                    objHRPParams[4].Value = strResetRegdate;
                    // registerop_vchr receives the original period string, trimmed.
                    objHRPParams[5].Value = dtOldReg.Rows[0]["PLANPERIOD_CHR"].ToString().Trim();
                    // sort_int equals order_int here, unlike registration for SOURCE_HJALRIRIA.
                    objHRPParams[6].Value = waitNO.ToString();
                    objHRPParams[7].Value = p_strHjalririaID;
                    long loopCount = -1;
                    try
                    {
                        lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                    }
                    catch (Exception ex)
                    {
                        string strMsg = ex.Message;   //为了调试时好看
                        jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                        bool blnResult = objLog.LogError(ex);
                    }
                }
                else
                {
                    // The fallback insert fixes order_int at 1 and lists no hospital column.
                    strSql = @"insert into t_opr_waitdiaglist
            (waitdiaglistid_chr, registerid_chr, waitdiagdept_chr, order_int,
             registerdate_dat, pstatus_int, registerop_vchr, sort_int
            )
     values (?, ?, ?, 1,
             to_date (?, 'yyyy-mm-dd hh24:mi:ss'), 1, ?, ?
            )";
                    // Six placeholders in column order after the fixed values.
                    objHRPParams = null;
                    ht.CreateDatabaseParameter(6, out objHRPParams);
                    objHRPParams[0].Value = waitDiagListID;
                    objHRPParams[1].Value = newID;
                    objHRPParams[2].Value = dtOldReg.Rows[0]["DIAGDEPT_CHR"].ToString();
                    objHRPParams[3].Value = strResetRegdate;
                    objHRPParams[4].Value = dtOldReg.Rows[0]["PLANPERIOD_CHR"].ToString().Trim();
                    objHRPParams[5].Value = strResetRegdate;
                    long loopCount = -1;
                    try
                    {
                        lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                    }
                    catch (Exception ex)
                    {
                        string strMsg = ex.Message;   //为了调试时好看
                        jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                        bool blnResult = objLog.LogError(ex);
                    }
                }

                //插入费用明细
                strSql = @"select a.registerid_chr, a.chargeid_chr, a.payment_mny, a.discount_dec,paytype_int
                           from t_opr_patientregdetail a
                           where a.hjalririaid_chr = ? and a.registerid_chr = ?";
                // Reads the original fee lines for copying.
                DataTable dtRegDetail = new DataTable();
                try
                {
                    objHRPParams = null;
                    ht.CreateDatabaseParameter(2, out objHRPParams);
                    objHRPParams[0].Value = p_strHjalririaID;
                    objHRPParams[1].Value = strRegisterID;
                    lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRegDetail, objHRPParams);
                }
                catch (Exception ex)
                {
                    string strMsg = ex.Message;   //为了调试时好看
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    bool blnResult = objLog.LogError(ex);
                }
                // Each line is inserted in its own try, so a failure is logged and the rest
                // continue.
                for (int i = 0; i < dtRegDetail.Rows.Count; i++)
                {
                    strSql = @"insert into t_opr_patientregdetail
                                    (registerid_chr, chargeid_chr, payment_mny, discount_dec,paytype_int,hjalririaid_chr
                                    )
                                    values (?, ?, ?, ?,?,?
                                    )";
                    try
                    {
                        objHRPParams = null;
                        ht.CreateDatabaseParameter(6, out objHRPParams);
                        objHRPParams[0].Value = newID;
                        objHRPParams[1].Value = dtRegDetail.Rows[i]["CHARGEID_CHR"].ToString();
                        // Math.Abs turns the negated amounts written at cancellation back into
                        // positive charges. For example, -15 becomes 15.
                        objHRPParams[2].Value = Math.Abs(Convert.ToDecimal(dtRegDetail.Rows[i]["PAYMENT_MNY"].ToString()));
                        objHRPParams[3].Value = dtRegDetail.Rows[i]["DISCOUNT_DEC"].ToString();
                        // A null pay type becomes 0, as in cancellation.
                        objHRPParams[4].Value = dtRegDetail.Rows[i]["paytype_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(dtRegDetail.Rows[i]["paytype_int"]);
                        objHRPParams[5].Value = p_strHjalririaID;
                        long loopCount = -1;
                        lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                    }
                    catch (Exception ex)
                    {
                        string strMsg = ex.Message;   //为了调试时好看
                        jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                        bool blnResult = objLog.LogError(ex);
                    }
                }

                //更新table_sequence_id表
                strSql = @"update t_aid_table_sequence_id
                                   set max_sequence_id_chr =?
                                 where hjalririaid_chr = ? and table_name_vchr = 't_opr_patientregister'";
                // Stores the new register ID as the table's recorded maximum for this hospital.
                try
                {
                    objHRPParams = null;
                    ht.CreateDatabaseParameter(2, out objHRPParams);
                    objHRPParams[0].Value = newID;
                    objHRPParams[1].Value = p_strHjalririaID;
                    long loopCount = -1;
                    lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                }
                catch (Exception ex)
                {
                    string strMsg = ex.Message;   //为了调试时好看
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    bool blnResult = objLog.LogError(ex);
                }
            }

            #region 将病人转为新病人
            // Runs even when no original row was found.
            strSql = "P_OPR_MARKREG";
            IDataParameter[] oParam = null;
            ht.CreateDatabaseParameter(5, out oParam);
            //IN p_strRegisterid VARCHAR2,IN p_strEmpid VARCHAR2,INp_intFlag int, 
            //IN p_strMarktime VARCHAR2,OUT o_strReturn VARCHAR2
            oParam[0].DbType = DbType.String;
            oParam[0].Direction = ParameterDirection.Input;
            // The original register ID is passed, not the new one.
            oParam[0].Value = strRegisterID;//p_strRegisterid in VARCHAR2,
            oParam[1].DbType = DbType.String;
            oParam[1].Direction = ParameterDirection.Input;
            oParam[1].Value = strResetRegEmpno;//p_strEmpid in VARCHAR2,
            oParam[2].DbType = DbType.Int32;
            oParam[2].Direction = ParameterDirection.Input;
            // Flag 1 here; the update-by-ID method passes 2.
            oParam[2].Value = 1;//p_intFlag in Int,
            oParam[3].DbType = DbType.String;
            oParam[3].Direction = ParameterDirection.Input;
            oParam[3].Value = strResetRegdate;//p_strMarktime in VARCHAR2,
            oParam[4].DbType = DbType.String;
            // Output-only parameter read after the call.
            oParam[4].Direction = ParameterDirection.Output;
            try
            {
                // The procedure result becomes the return value unless an output of "-1" returns 0
                // first.
                lngRes = ht.lngExecuteProc(strSql, oParam);
                //存储过程返回-1时直接返回0
                if (oParam[4].Value != null && oParam[4].Value.ToString().Trim() == "-1")
                {
                    // Returning here skips the disposal below.
                    return 0;
                }
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            #endregion
            ht.Dispose();
            ht = null;
            // Returns the procedure result, or the last earlier result if the procedure threw.
            return lngRes;
        }

        /// <summary>
        /// 退卡
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="OperType"></param>
        /// <param name="CarID"></param>
        /// <param name="patientNO"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngReturnCar(IPrincipal p_objPrincipal, string OperType, string CarID, string patientNO, string p_strHjalririaID)
        {
            // Returns or restores a patient card depending on OperType: "-1" and any unmatched
            // value deactivate the card, "1" restores it. A synchronisation message follows.
            // Privilege failure returns -1.
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngReturnCar");
            if (lngRes < 0)
            {
                return -1;
            }
            // Shared by every branch and disposed in the first finally, before the message is
            // sent.
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            DataTable dtRows = new DataTable();
            IDataParameter[] objHRPParams = null;
            string strSql = "";
            long loopCount = -1;
            // iValue carries the status being saved or restored between the query and the update.
            int iValue = 0;
            try
            {
                //类型 -1退第1张卡，1退第2张卡
                if (OperType == "-1")
                {
                    // The current status is saved only while originalstatus_int is still null. A
                    // second return does not overwrite the status saved by the first.
                    strSql = @"select a.status_int
                                 from t_bse_patientcard a
                                where a.patientcardid_chr = ?
                                  and a.patientid_chr = ?
                                  and a.hjalririaid_chr = ?
                                  and a.originalstatus_int is null";                         
                    ht.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = CarID;
                    objHRPParams[1].Value = patientNO;
                    objHRPParams[2].Value = p_strHjalririaID;
                    lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRows,objHRPParams);
                    // With no unsaved row, the save step is skipped and the status is still set
                    // below.
                    if (lngRes > 0 && dtRows.Rows.Count > 0)
                    {
                        // An empty or non-numeric status throws here and is caught and logged by
                        // the outer catch.
                        iValue = int.Parse(dtRows.Rows[0][0].ToString());
                        objHRPParams = null;
                        strSql = @"update t_bse_patientcard
                                      set originalstatus_int = ?
                                    where hjalririaid_chr = ? and patientcardid_chr = ? and patientid_chr = ?";
                        ht.CreateDatabaseParameter(4, out objHRPParams);
                        objHRPParams[0].Value = iValue;
                        objHRPParams[1].Value = p_strHjalririaID;
                        objHRPParams[2].Value = CarID;
                        objHRPParams[3].Value = patientNO;
                        lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                    }
                    // Sets status -2 on every card row for this card and patient, whether or not
                    // the save ran.
                    strSql = @"update t_bse_patientcard
                                  set status_int = -2
                                where hjalririaid_chr = ? and patientcardid_chr = ? and patientid_chr = ?";
                    objHRPParams = null;
                    ht.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = p_strHjalririaID;
                    objHRPParams[1].Value = CarID;
                    objHRPParams[2].Value = patientNO;
                    lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams); 
                }
                else if (OperType == "1")
                {
                    // Restore reads the saved status from a card whose current status is below 1.
                    strSql = @"select a.originalstatus_int
                                 from t_bse_patientcard a
                                where a.hjalririaid_chr = ? and a.patientcardid_chr = ? and a.patientid_chr = ? and a.status_int < 1";     
                    ht.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = p_strHjalririaID;
                    objHRPParams[1].Value = CarID;
                    objHRPParams[2].Value = patientNO;
                    lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRows,objHRPParams);
                    // A matching row is required for the restore.
                    if (lngRes > 0 && dtRows.Rows.Count > 0)
                    {
                        // The saved status becomes the new status, for example a saved 1 gives 1.
                        // originalstatus_int is not cleared, so a later return keeps this same
                        // saved value.
                        iValue = int.Parse(dtRows.Rows[0][0].ToString());
                        objHRPParams = null;
                        strSql = @"update t_bse_patientcard
                                      set status_int = ?
                                    where hjalririaid_chr = ? and patientcardid_chr = ? and patientid_chr = ?";
                        ht.CreateDatabaseParameter(4, out objHRPParams);
                        objHRPParams[0].Value = iValue;
                        objHRPParams[1].Value = p_strHjalririaID;
                        objHRPParams[2].Value = CarID;
                        objHRPParams[3].Value = patientNO;
                        lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                    }
                    else
                    {
                        // Nothing to restore returns -1. The finally disposes the service and no
                        // message is sent.
                        return -1;
                    }
                }
                else
                {
                    // Same save step as "-1", with the placeholders in card, hospital, patient
                    // order.
                    strSql = @"select a.status_int
                                 from t_bse_patientcard a
                                where a.patientcardid_chr = ?
                                  and a.hjalririaid_chr = ?
                                  and a.patientid_chr = ?
                                  and a.originalstatus_int is null";                          
                    ht.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = CarID;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = patientNO;
                    lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRows,objHRPParams);
                    if (lngRes > 0 && dtRows.Rows.Count > 0)
                    {
                        iValue = int.Parse(dtRows.Rows[0][0].ToString());
                        objHRPParams = null;
                        strSql = @"update t_bse_patientcard
                                      set originalstatus_int = ?
                                    where hjalririaid_chr = ? and patientcardid_chr = ? and patientid_chr = ?";
                        ht.CreateDatabaseParameter(4, out objHRPParams);
                        objHRPParams[0].Value = iValue;
                        objHRPParams[1].Value = p_strHjalririaID;
                        objHRPParams[2].Value = CarID;
                        objHRPParams[3].Value = patientNO;
                        lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                    }
                    // This path sets status 0 instead of -2.
                    strSql = @"update t_bse_patientcard
                                  set status_int = 0
                                where hjalririaid_chr = ? and patientcardid_chr = ? and patientid_chr = ?";
                    objHRPParams = null;
                    ht.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = p_strHjalririaID;
                    objHRPParams[1].Value = CarID;
                    objHRPParams[2].Value = patientNO;
                    lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams); 
                }
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                ht.Dispose();
                ht = null;
            }

            // Created after the service is disposed. It queues message "10003" with the card ID
            // for every OperType that reaches this point.
            jalmeDor.Opd.Base.Svc.clsSvc_DataBaseMessageSender msgsender = new jalmeDor.Opd.Base.Svc.clsSvc_DataBaseMessageSender();
            try
            {
                // The message result replaces the card-update result as the return value.
                lngRes = msgsender.AddMsg_SynchroTransmitter("10003", 2, p_strHjalririaID, CarID);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex); lngRes = -1;
            }
            finally
            {
                msgsender.Dispose();
                msgsender = null;
                // A failed message votes the transaction down, including the card changes already
                // made.
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
            }
            // Returns the message result, or -1 on a message exception.
            return lngRes;
        }

        /// <summary>
        /// 补发卡
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCar(IPrincipal p_objPrincipal, string p_strHjalririaId, string CarID, string patientNO, string strEmpID, string oldCardID, string p_strHjalririaID)
        {
            // Replaces a patient's card number everywhere it is stored and records the change. Two
            // hospital IDs are accepted: p_strHjalririaID keys the updates, and p_strHjalririaId
            // fills the optional history row.
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngUpdateCar");
            if (lngRes < 0)
            {
                return -1;
            }
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            string strSql = string.Empty;
            IDataParameter[] objHRPParams = null;
            long loopCount = -1;
            try
            {
                #region 记录修改历史
                // A change record is written first, describing the card update as text.
                jalmeDor.Base.ValueObject.clsRecordMark_VO objrecordmark = new jalmeDor.Base.ValueObject.clsRecordMark_VO();
                jalmeDor.Base.RecordMark.Utility.clsRecordMarkWriter objrecordmarkwriter = new jalmeDor.Base.RecordMark.Utility.clsRecordMarkWriter();

                objrecordmark.m_strOPERATORID_CHR = strEmpID;
                objrecordmark.m_strTABLESEQID_CHR = "1";
                // The record detail is the text of the card update with the values spliced in; it
                // is stored as descriptive text.
                objrecordmark.m_strRECORDDETAIL_VCHR = "update t_bse_patientcard set patientcardid_chr = " + CarID + "  where hjalririaid_chr = '" + p_strHjalririaID + "' and patientid_chr = " + patientNO;
                // The change record is written before the update itself.
                objrecordmarkwriter.m_mthAddNewRecord(objrecordmark, p_strHjalririaID);

                #endregion
                // Changes the card number on all card rows of the patient in this hospital.
                strSql = @"update t_bse_patientcard set patientcardid_chr = ?  where hjalririaid_chr = ? and patientid_chr = ?";                    
                ht.CreateDatabaseParameter(3, out objHRPParams);
                objHRPParams[0].Value = CarID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = patientNO;
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);

                // Message "10002" carries the patient number. A failure aborts and returns before
                // any dependent table is changed.
                jalmeDor.Opd.Base.Svc.clsSvc_DataBaseMessageSender msgsender = new jalmeDor.Opd.Base.Svc.clsSvc_DataBaseMessageSender();
                try
                {
                    // The message result replaces the update result.
                    lngRes = msgsender.AddMsg_SynchroTransmitter("10002", 2, p_strHjalririaID, patientNO);
                }
                catch (Exception ex)
                {
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    bool blnResult = objLog.LogError(ex);
                    lngRes = -1;
                }
                finally
                {
                    msgsender.Dispose();
                    msgsender = null;
                }
                // Returning from inside the try still runs the finally that disposes the service.
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }

                // A second message with the same code goes through the appointment sender, this
                // time carrying the new card ID.
                jalmeDor.Base.MessageSender.Utility.clsAppointmentMessageSender objMsgSender = new jalmeDor.Base.MessageSender.Utility.clsAppointmentMessageSender();
                try
                {
                    // The arguments are code, 1, card ID and hospital, in a different order from
                    // the first sender.
                    lngRes = objMsgSender.m_lngAddMessage("10002", 1, CarID,p_strHjalririaID);
                }
                catch (Exception ex)
                {
                    jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                    bool blnResult = objLog.LogError(ex); lngRes = -1;
                }
                finally
                {
                    objMsgSender = null;
                }
                // A failure here also aborts and returns before the dependent tables change.
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }
                // Rows that refer to the old card number are moved to the new one, matched by the
                // old value.
                strSql = @"update ar_content set controlid = ?  where hjalririaid_chr = ? and ctl_content = 'm_txtcardid' and controlid = ?"; 
                ht.CreateDatabaseParameter(3, out objHRPParams);
                objHRPParams[0].Value = CarID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = oldCardID;
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                // Application records keep the card in cardno and are matched by the old number.
                strSql = @"update ar_common_apply  set cardno = ?  where hjalririaid_chr = ? and cardno = ?";
                ht.CreateDatabaseParameter(3, out objHRPParams);
                objHRPParams[0].Value = CarID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = oldCardID;
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);

                // Booking orders store the card in patient_no_chr.
                strSql = @"update t_opr_pacs_booking_order  set patient_no_chr = ?  where hjalririaid_chr = ? and patient_no_chr = ?";
                ht.CreateDatabaseParameter(3, out objHRPParams);
                objHRPParams[0].Value = CarID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = oldCardID;
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                //补卡后同步修改病人挂号记录的卡号
                strSql = @" update t_opr_patientregister set patientcardid_chr = ?  where hjalririaid_chr = ? and patientid_chr = ?";
                // Register rows are updated by patient rather than by old card, so all of the
                // patient's registrations take the new card.
                ht.CreateDatabaseParameter(3, out objHRPParams);
                objHRPParams[0].Value = CarID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = patientNO;
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                // The history row is written only when setting "0110" is "1" for the hospital.
                if (ht.m_strGetSysSettingValue("0110", p_strHjalririaID) == "1")
                {
                    // Records patient, old card, new card, operator, time and hospital.
                    strSql = @" insert into t_bse_patientcardmodhistory
                                      (patientid_chr,
                                       oldpatientcard_chr,
                                       newpatientcard_chr,
                                       operempid_chr,
                                       operdate_dat,
                                       hjalririaid_chr)
                                    values
                                      (?, ?, ?, ?, ?, ?)";   //插入时间要系统日期
                    ht.CreateDatabaseParameter(6, out objHRPParams);
                    objHRPParams[0].Value = patientNO;
                    objHRPParams[1].Value = oldCardID;
                    objHRPParams[2].Value = CarID;
                    objHRPParams[3].Value = strEmpID;
                    // The time is bound as a DateTime value, not text.
                    objHRPParams[4].DbType = DbType.DateTime;
                    objHRPParams[4].Value = System.DateTime.Now;
                    // The hospital column takes p_strHjalririaId, the separate argument, not
                    // p_strHjalririaID.
                    objHRPParams[5].Value = p_strHjalririaId;
                    lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                }
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                ht.Dispose();
                ht = null;
            }
            // Returns the last statement's result; exceptions are logged and leave the last
            // assigned value.
            return lngRes;
        }

        /// <summary>
        /// 历史区间时间结账更新
        /// </summary>
        /// <param name="OperID">操作员工号</param>
        /// <param name="p_strRecTime">区间时间</param>
        /// <param name="CheckDate">返回结账时间</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckOut(string OperID, string p_strRecTime, out string CheckDate, string strHjalririaNO, string strHjalririaId, string p_strHjalririaID)
        {
            // Stamps the operator's unbalanced registrations up to a cut-off with the current time
            // as the checkout time, and returns that time in CheckDate. There is no privilege
            // check.
            long lngRes = 0;
            string strSql = "";

            // CheckDate is set before any query, so the caller receives it even when the update
            // fails.
            CheckDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            #region 30方案
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            IDataParameter[] objHRPParams = null;
            // Hospital number "00003" also records the previous checkout time in lastbalance_dat.
            if (strHjalririaNO == "00003")
            {
                // Holds the operator's latest earlier checkout time as text.
                string strBlanceDat = string.Empty;
                #region 结账时用与挂号记录相同的结账时间
                DataTable dtRegister = new DataTable();
                // max() returns one row, empty when the operator has no earlier checkout.
                strSql = "select max(a.balance_dat) from t_opr_patientregister a where hjalririaid_chr = ? and a.balanceemp_chr = ?";
                ht.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                objHRPParams[1].Value = OperID;
                lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRegister, objHRPParams);
                // The time is taken from the first row's text form.
                if (dtRegister != null && dtRegister.Rows.Count > 0)
                {
                    strBlanceDat = dtRegister.Rows[0][0].ToString();
                }
                // Eight placeholders. Rows are chosen when still unbalanced, registered on or
                // before the cut-off, and registered or returned by the operator.
                strSql = @"update t_opr_patientregister 
                              set balance_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'), 
                                  lastbalance_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'),
                                  balanceemp_chr = ?
                            where balance_dat is null 
                              and hjalririaid_chr = ?
                              and registerdate_dat <= ?
                              and (registeremp_chr = ? or returnemp_chr = ?)
                              and hjalririaid_chr=?";
                objHRPParams = null;
                ht.CreateDatabaseParameter(8, out objHRPParams);
                objHRPParams[0].Value = CheckDate;
                // The earlier checkout time is bound as the text read above and converted with the
                // same to_date format.
                objHRPParams[1].Value = strBlanceDat;
                objHRPParams[2].Value = OperID;
                objHRPParams[3].Value = p_strHjalririaID;
                // The cut-off is parsed here, outside any try, so an unparsable p_strRecTime
                // throws out of the method.
                objHRPParams[4].Value = Convert.ToDateTime(p_strRecTime);
                objHRPParams[5].Value = OperID;
                objHRPParams[6].Value = OperID;
                objHRPParams[7].Value = strHjalririaId;
                #endregion
            }
            else
            {
                // Same selection without lastbalance_dat, leaving seven placeholders.
                strSql = @"update t_opr_patientregister 
                              set balance_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'), 
                                  balanceemp_chr = ?
                            where balance_dat is null 
                              and hjalririaid_chr = ?
                              and registerdate_dat <= ?
                              and (registeremp_chr = ? or returnemp_chr = ?)
                              and hjalririaid_chr=?";
                // Parameter order follows the placeholders: time, operator, hospital, cut-off,
                // operator twice, hospital.
                ht.CreateDatabaseParameter(7, out objHRPParams);
                objHRPParams[0].Value = CheckDate;
                objHRPParams[1].Value = OperID;
                objHRPParams[2].Value = p_strHjalririaID;
                // The cut-off is parsed outside the try, as in the other branch.
                objHRPParams[3].Value = Convert.ToDateTime(p_strRecTime);
                objHRPParams[4].Value = OperID;
                objHRPParams[5].Value = OperID;
                objHRPParams[6].Value = strHjalririaId;
            }

            long loopcount = -1;
            try
            {
                // Only this update is wrapped. Its failure is logged and lngRes keeps the earlier
                // query result or 0.
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopcount, objHRPParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                ht.Dispose();
                ht = null;
            }
            #endregion
            // Returns the update result.
            return lngRes;
        }

        /// <summary>
        /// 清单时间结账更新
        /// </summary>
        /// <param name="checkoutdate"></param>
        /// <param name="checkoutempid"></param>
        /// <param name="dtTolSource"></param>
        /// <param name="dtRestoreDetail1"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckOut(IPrincipal p_objPrincipal, string checkoutdate, string checkoutempid, string p_strHjalririaID, DataTable dtTolSource, DataTable dtRestoreDetail1)
        {
            // Stamps a checkout date and operator on each register ID listed in two tables, one
            // row at a time.
            long lngRes = 0;
            // A refused privilege returns -1 before either table is read.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngCheckOut");
            if (lngRes < 0)
            {
                return -1;
            }
            // The same statement is used for both tables; only the source of the register ID
            // differs.
            string Sql_comm = "";
            // Empty tables skip their loop, and the method then returns the privilege result.
            if (dtTolSource.Rows.Count > 0)
            {
                for (int i = 0; i < dtTolSource.Rows.Count; i++)
                {
                    // Matched by register ID and hospital. Rows already balanced are overwritten
                    // too.
                    Sql_comm = "update T_OPR_PATIENTREGISTER set BALANCE_DAT=To_Date(?,'yyyy-mm-dd hh24:mi:ss'),BALANCEEMP_CHR=? where REGISTERID_CHR=? and hjalririaid_chr = ?";
                    // A new service is created and disposed for each row.
                    jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
                    try
                    {
                        IDataParameter[] objHRPParams = null;
                        ht.CreateDatabaseParameter(4, out objHRPParams);
                        objHRPParams[0].Value = checkoutdate;
                        objHRPParams[1].Value = checkoutempid;
                        // REGISTERID_CHR is read from each row and trimmed.
                        objHRPParams[2].Value = dtTolSource.Rows[i]["REGISTERID_CHR"].ToString().Trim();
                        objHRPParams[3].Value = p_strHjalririaID;
                        long loopCount = -1;
                        // lngRes ends as the last row's result, so earlier failures do not show in
                        // the return value.
                        lngRes = ht.lngExecuteParameterSQL(Sql_comm, ref loopCount, objHRPParams);
                    }
                    catch (Exception ex)
                    {
                        string strMsg = ex.Message;   //为了测试时方便看变量
                        jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                        bool blnResult = objLog.LogError(ex);
                    }
                    finally
                    {
                        ht.Dispose();
                        ht = null;
                    }
                }
            }
            // The second table is processed the same way after the first.
            if (dtRestoreDetail1.Rows.Count > 0)
            {
                for (int i = 0; i < dtRestoreDetail1.Rows.Count; i++)
                {
                    Sql_comm = "update T_OPR_PATIENTREGISTER set BALANCE_DAT=To_Date(?,'yyyy-mm-dd hh24:mi:ss'),BALANCEEMP_CHR=? where REGISTERID_CHR=? and hjalririaid_chr = ?";
                    jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
                    try
                    {
                        IDataParameter[] objHRPParams = null;
                        ht.CreateDatabaseParameter(4, out objHRPParams);
                        objHRPParams[0].Value = checkoutdate;
                        objHRPParams[1].Value = checkoutempid;
                        objHRPParams[2].Value = dtRestoreDetail1.Rows[i]["REGISTERID_CHR"].ToString().Trim();
                        objHRPParams[3].Value = p_strHjalririaID;
                        long loopCount = -1;
                        lngRes = ht.lngExecuteParameterSQL(Sql_comm, ref loopCount, objHRPParams);
                    }
                    catch (Exception ex)
                    {
                        string strMsg = ex.Message;   //为了测试时方便看变量
                        jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                        bool blnResult = objLog.LogError(ex);
                    }
                    finally
                    {
                        ht.Dispose();
                        ht = null;
                    }
                }
            }
            // Returns the last executed row's result, or the privilege result when both tables are
            // empty.
            return lngRes;
        }

        /// <summary>
        /// 处方结账
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dt"></param>
        /// <param name="CheckName"></param>
        /// <param name="CheckDate"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckData(IPrincipal p_objPrincipal, System.Data.DataTable dt, string CheckName, string CheckDate, string p_strHjalririaID)
        {
            // Marks listed recipe invoices as balanced by the named operator, one row at a time.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngCheckData");
            if (lngRes < 0)
            {
                return -1;
            }

            string Sql_comm = "";
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Matched by invoice number, sequence ID, recording employee and hospital;
                    // BALANCEFLAG_INT becomes 1.
                    Sql_comm = "update t_opr_outpatientrecipeinv set BALANCEEMP_CHR=?,BALANCE_DAT=to_date(?,'yyyy-mm-dd HH24:mi:ss'),BALANCEFLAG_INT=1 where INVOICENO_VCHR=? and SEQID_CHR=? and RECORDEMP_CHR=? and hjalririaid_chr = ?";
                    jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
                    try
                    {
                        IDataParameter[] objHRPParams = null;
                        ht.CreateDatabaseParameter(6, out objHRPParams);
                        // CheckName is both the balancing employee and the required recording
                        // employee, so only the operator's own invoices match.
                        objHRPParams[0].Value = CheckName;
                        objHRPParams[1].Value = CheckDate;
                        objHRPParams[2].Value = dt.Rows[i]["INVOICENO_VCHR"].ToString();
                        objHRPParams[3].Value = dt.Rows[i]["SEQID_CHR"].ToString();
                        // The fifth placeholder repeats the operator as RECORDEMP_CHR.
                        objHRPParams[4].Value = CheckName;
                        objHRPParams[5].Value = p_strHjalririaID;
                        long loopCount = -1;
                        lngRes = ht.lngExecuteParameterSQL(Sql_comm, ref loopCount, objHRPParams);
                    }
                    catch (Exception ex)
                    {
                        string strMsg = ex.Message;   //为了测试时方便看变量
                        jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                        bool blnResult = objLog.LogError(ex);
                    }
                    finally
                    {
                        ht.Dispose();
                        ht = null;
                    }
                }
            }
            // Returns the last row's result, or the privilege result when the table is empty.
            return lngRes;
        }

        /// <summary>
        /// 处方历史区间结账更新
        /// </summary>
        /// <param name="OperID">操作员工号</param>
        /// <param name="CheckDate">返回结账时间</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckData(string OperID, string p_strHjalririaID, out string CheckDate)
        {
            // Balances all of an operator's open recipe invoices and charge records with one
            // timestamp, with no privilege check.
            long lngRes = 0;
            string strSql = "";
            // The same CheckDate is written to both tables and returned to the caller.
            CheckDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Only rows with balanceflag_int 0 recorded by the operator are changed.
            strSql = @"update t_opr_outpatientrecipeinv 
                          set balanceemp_chr = ?, 
                              balance_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'), 
                              balanceflag_int = 1 
                        where balanceflag_int = 0
                          and hjalririaid_chr = ?
                          and recordemp_chr = ?";
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                ht.CreateDatabaseParameter(4, out objHRPParams);
                objHRPParams[0].Value = OperID;
                objHRPParams[1].Value = CheckDate;
                objHRPParams[2].Value = p_strHjalririaID;
                objHRPParams[3].Value = OperID;
                long loopCount = -1;
                // The first update's result is overwritten by the second.
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                //同时结账费用记录
                strSql = @"update t_opr_charge
                               set recemp_chr = ?,
                                   recdate_dat = to_date (?, 'yyyy-mm-dd hh24:mi:ss'),
                                   recflag_int = 1
                             where hjalririaid_chr = ? and recflag_int = 0 and operemp_chr = ?";
                // The array is rebuilt for the charge update with the same four-value order.
                ht.CreateDatabaseParameter(4, out objHRPParams);
                objHRPParams[0].Value = OperID;
                objHRPParams[1].Value = CheckDate;
                objHRPParams[2].Value = p_strHjalririaID;
                objHRPParams[3].Value = OperID;
                // The charge update result is the value returned.
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                ht.Dispose();
                ht = null;
            }
            // Returns the charge update result, or the invoice result if the charge update threw.
            return lngRes;
        }

        /// <summary>
        /// 按指定字段删除挂号费用配置明细
        /// </summary>
        /// <param name="p_objPrincipal">IPrincipal </param>
        /// <param name="feild">字段名</param>
        /// <param name="valueid">字段值</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns> 返回影响行数 </returns>
        [AutoComplete]
        public long m_blDeleteDetail(IPrincipal p_objPrincipal, string feild, string valueid, string p_strHjalririaID)
        {
            // Deletes fee configuration rows where a caller-named column equals a value. The
            // privilege name checked is m_lngQulHistory.
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngQulHistory");
            if (lngRes < 0)
            {
                return -1;
            }
            // The column name is spliced into the SQL text, so it must be a letter or underscore
            // followed by letters, digits or underscores. A null or non-matching name returns -1
            // before any database call.
            if (feild == null || !Regex.IsMatch(feild, @"^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                return -1;
            }
            string strSql = "";
            // Only the column name is concatenated; the hospital and the value are bound as
            // placeholders.
            strSql = "delete from t_bse_registerdetail where hjalririaid_chr = ? and " + feild + "=?";
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                ht.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                objHRPParams[1].Value = valueid;
                long loopCount = -1;
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                ht.Dispose();
                ht = null;
            }

            // Returns the delete result, or the privilege result if the delete threw.
            return lngRes;
        }

        /// <summary>
        /// 挂号查询初始化时罗列交叉信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRegisterdetail(IPrincipal p_objPrincipal, string p_strHjalririaID)
        {
            // Fills t_bse_registerdetail with every missing combination of register type, charge
            // type and pay type, each with pay 0 and discount 1.
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngQulHistory");
            if (lngRes < 0)
            {
                return -1;
            }
            // The cross join forms all combinations. The (+) outer joins with null tests keep only
            // combinations with no existing detail row. distinct guards against duplicate source
            // rows.
            string strSql = @"insert into t_bse_registerdetail
                                 select distinct e.registertypeid_chr, e.chargeid_chr, e.paytypeid_chr,
                                                 e.pay, e.dis
                                            from (select a.registertypeid_chr, b.chargeid_chr,
                                                         c.paytypeid_chr, 0 as pay, 1 as dis
                                                    from t_bse_registertype a cross join t_bse_registerchargetype b
                                                         cross join t_bse_patientpaytype c
                                                         ) e,
                                                 t_bse_registerdetail d
                                           where e.registertypeid_chr = d.registertypeid_chr(+)
                                             and e.chargeid_chr = d.chargeid_chr(+)
                                             and e.paytypeid_chr = d.paytypeid_chr(+)
                                             and hjalririaid_chr = ?
                                             and d.registertypeid_chr is null
                                             and d.chargeid_chr is null
                                             and d.paytypeid_chr is null";

            // A single statement does the whole fill, so one execution returns the insert result.
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                ht.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                long loopCount = -1;
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                ht.Dispose();
                ht = null;
            }
            // Returns the insert result, or the privilege result if it threw.
            return lngRes;
        }

        /// <summary>
        /// 重新保存科室报表排序
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_IdArr">按顺序排列的科室ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertAllRptorder(string p_strHjalririaID,string[] p_IdArr)
        {
            // Replaces the hospital's department report order with the given array order, with no
            // privilege check.
            long lngRes = 0;
            // All existing order rows for the hospital are deleted before the new ones are
            // inserted.
            string strSql = "delete from t_opr_rptorder where hjalririaid_chr = ?";

            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                ht.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                long loopCount = -1;
                // The delete result is overwritten by each insert.
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);

                string strData = "" ;
                // A null array throws here after the delete has run; the exception is logged.
                for (int i = 0; i < p_IdArr.Length; i++)
                {
                    strData = "insert into t_opr_rptorder(DEPTID_CHR,ORDERCODE_VCHR,hjalririaid_chr) values(?,?,?)";
                    objHRPParams = null;
                    ht.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = p_IdArr[i];
                    // The order code is the array index padded to 10 digits. For example, index 3
                    // gives "0000000003", so text sorting matches array order.
                    objHRPParams[1].Value = i.ToString().PadLeft(10, '0');
                    objHRPParams[2].Value = p_strHjalririaID;
                    loopCount = -1;
                    lngRes = ht.lngExecuteParameterSQL(strData, ref loopCount, objHRPParams);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the method returns the last successful statement's
                // result.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                ht.Dispose();
                ht = null;
            }

            // Returns the last insert's result, or the delete result when the array is empty.
            return lngRes;
        }

        /// <summary>
        /// Inserts an invoice-number range application from a data row with status 0. newID returns
        /// the new APPID_CHR, which is assigned even if the insert then fails.
        /// </summary>
        [AutoComplete]
        public long m_lngAddNew(IPrincipal objPri, System.Data.DataRow dtRow, string p_strHjalririaID, out string newID)
        {
            newID = null;

            long lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngAddNew");
            if (lngRes < 0)
            {
                return lngRes;
            }
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            // The ID is generated by the table service for t_opr_reginvman.APPID_CHR with length
            // 10.
            newID = ht.m_strGetNewID("t_opr_reginvman", "APPID_CHR", 10);
            // STATUS_INT is fixed at 0 in the statement; APPLY_DAT must be text in yyyy-mm-dd
            // hh24:mi:ss form.
            string strSql = "insert into t_opr_reginvman(APPID_CHR,INVOICENOFROM_VCHR,INVOICENOTO_VCHR,APPLY_DAT,APPUSERID_CHR,OPERATORID_CHR,STATUS_INT,hjalririaid_chr)values(?,?,?,To_Date(?,'yyyy-mm-dd hh24:mi:ss'),?,?,0,?)";
            IDataParameter[] objHRPParams = null;
            ht.CreateDatabaseParameter(7, out objHRPParams);
            objHRPParams[0].Value = newID;
            // Each value is read from the row by column name and trimmed; a missing column throws
            // before the try.
            objHRPParams[1].Value = dtRow["INVOICENOFROM_VCHR"].ToString().Trim();
            objHRPParams[2].Value = dtRow["INVOICENOTO_VCHR"].ToString().Trim();
            objHRPParams[3].Value = dtRow["APPLY_DAT"].ToString().Trim();
            objHRPParams[4].Value = dtRow["APPUSERID_CHR"].ToString().Trim();
            objHRPParams[5].Value = dtRow["OPERATORID_CHR"].ToString().Trim();
            objHRPParams[6].Value = p_strHjalririaID;
            try
            {
                long loopCount = -1;
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                ht.Dispose();
                ht = null;
            }
            // Returns the insert result, or the privilege result if it threw.
            return lngRes;
        }

        /// <summary>
        /// Cancels an invoice range application by setting STATUS_INT 1 with the cancelling user
        /// and time. It checks the m_lngAddNew privilege.
        /// </summary>
        [AutoComplete]
        public long m_lngCancel(IPrincipal objPri, string strID, string acctID, DateTime AccDate, string p_strHjalririaID)
        {
            long lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngAddNew");
            if (lngRes < 0)
            {
                return lngRes;
            }
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            string strNewID = ht.m_strGetNewID("t_opr_reginvman", "APPID_CHR", 10);
            string strSql;
            // Matched by hospital and APPID_CHR.
            strSql = "update t_opr_reginvman set STATUS_INT=1,CANCELUSERID_CHR=?,CANCEL_DAT=To_Date(?,'yyyy-mm-dd hh24:mi:ss') where hjalririaid_chr = ? and APPID_CHR=?";
            IDataParameter[] objHRPParams = null;
            ht.CreateDatabaseParameter(4, out objHRPParams);
            objHRPParams[0].Value = acctID;
            objHRPParams[1].Value = AccDate.ToString();
            objHRPParams[2].Value = p_strHjalririaID;
            objHRPParams[3].Value = strID;
            try
            {
                long loopCount = -1;
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                ht.Dispose();
                ht = null;
            }
            // Returns the update result, or the privilege result if it threw.
            return lngRes;
        }

        /// <summary>
        /// 添加身份证号码
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPATIENTID_CHR"></param>
        /// <param name="p_strPAYTYPEID_CHR"></param>
        /// <param name="p_strNo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngAddPatientIdTypeIdNo(IPrincipal p_objPrincipal, string p_strPATIENTID_CHR, string p_strPAYTYPEID_CHR, string p_strNo, string p_strHjalririaID)
        {
            // Inserts or updates a patient's identity number for one pay type.
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngAddPatientIdTypeIdNo");
            if (lngRes < 0)
            {
                return -1;
            }

            // A null or blank patient ID returns 0 without any database call.
            if (p_strPATIENTID_CHR == null || p_strPATIENTID_CHR.Trim() == string.Empty)
            {
                return 0;
            }
            #region 构造更新数据与添加数据的SQL语句
            // The patient ID is left-padded to 10 zeros. For example, "123" becomes "0000000123",
            // and the lookup, update and insert all use this form.
            string strPatientID = p_strPATIENTID_CHR.Trim().PadLeft(10, '0');
            // The trimmed number is used only by the insert; the update binds p_strNo as given.
            string strInsertNo = p_strNo.Trim();
            string strInsert = "insert into t_bse_patientidentityno( PATIENTID_CHR,PAYTYPEID_CHR,IDNO_VCHR,hjalririaid_chr) values (?,?,?,?) ";
            #endregion

            #region 查询该病人的资料是否存在
            // blnResult records whether a row already exists for this patient and pay type.
            bool blnResult = false;
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                // Joins the pay-type table so only pay types defined for the hospital count as
                // existing.
                string strSql = "SELECT   A.PATIENTID_CHR,A.PAYTYPEID_CHR,A.IDNO_VCHR,B.PAYTYPENAME_VCHR " +
                ",B.INTERNALFLAG_INT " +
                " from t_bse_patientidentityno A ,t_bse_patientpaytype B where " +
                "b.hjalririaid_chr = ? and a.hjalririaid_chr = ? and A.PAYTYPEID_CHR = B.PAYTYPEID_CHR " +
                " and A.PATIENTID_CHR=? " +
                " and "+
                " a.PAYTYPEID_CHR=? ";

                IDataParameter[] objHRPParams = null;
                ht.CreateDatabaseParameter(4, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = strPatientID;
                objHRPParams[3].Value = p_strPAYTYPEID_CHR;
                DataTable dtRows = new DataTable();
                lngRes = ht.lngGetDataTableWithParameters(strSql, out dtRows, objHRPParams);
                // A failed lookup returns -1 from inside the try; the finally still disposes the
                // service.
                if (lngRes < 0)
                {
                    return -1;
                }
                // Any returned row counts as existing.
                if (dtRows.Rows.Count > 0)
                {
                    blnResult = true;
                }

                long loopCount = -1;
                // An existing row is updated in place; otherwise a new row is inserted.
                if (blnResult)
                {
                    //存在则更新
                    strSql = "update t_bse_patientidentityno set IDNO_VCHR=? " +
                        " where hjalririaid_chr = ? and PATIENTID_CHR = ? and PAYTYPEID_CHR=?";
                    objHRPParams = null;
                    ht.CreateDatabaseParameter(4, out objHRPParams);
                    // The update writes the untrimmed number.
                    objHRPParams[0].Value = p_strNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = strPatientID;
                    objHRPParams[3].Value = p_strPAYTYPEID_CHR;
                    lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, objHRPParams);
                }
                else
                {
                    //不存在则添加
                    objHRPParams = null;
                    ht.CreateDatabaseParameter(4, out objHRPParams);
                    objHRPParams[0].Value = strPatientID;
                    objHRPParams[1].Value = p_strPAYTYPEID_CHR;
                    // The insert writes the trimmed number.
                    objHRPParams[2].Value = strInsertNo;
                    objHRPParams[3].Value = p_strHjalririaID;
                    lngRes = ht.lngExecuteParameterSQL(strInsert, ref loopCount, objHRPParams);
                }
                // Returning inside the try still runs the finally.
                return lngRes;
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult1 = objLog.LogError(ex);
            }
            finally
            {
                ht.Dispose();
                ht = null;
            }
            #endregion
            // Reached only after an exception, returning the last assigned result.
            return lngRes;
        }

        [AutoComplete]
        public long m_lngUpdatePatientIdTypeIdNo(IPrincipal p_objPrincipal, string p_strPATIENTID_CHR, string p_strPAYTYPEID_CHR, string p_strNo)
        {
            long lngRes = 0;

            return lngRes;
        }

        /// <summary>
        /// 医保挂号退回
        /// </summary>
        /// <param name="strRegisterId_YbTemp">医保挂号临时ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCancelYbRegister(string strRegisterId_YbTemp,string p_strHjalririaID)
        {
            // lngRes starts at -1, so a temporary insurance ID matching none of the three markers
            // returns -1 without touching the database.
            long lngRes = -1;
            long loopCount = - 1;
            string strSql = string.Empty;
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] PatientDetail_info = null;
                // Markers are tested in the same order as in registration: "016YB", "016XNHYB",
                // then "016CWDYB".
                if (strRegisterId_YbTemp.Contains("016YB"))
                {
                    // Sets pstauts_int to -1 on the outpatient row still keyed by the temporary
                    // ID, so a row already relinked to a real register ID is not matched.
                    strSql = @"update t_ins_sybmzregiste t
                               set t.pstauts_int = -1
                             where t.mzorzy_int = 1 
                               and t.hjalririaid_chr = ?
                               and t.hismzzyid_vchr = ?";
                    ht.CreateDatabaseParameter(2, out PatientDetail_info);
                    PatientDetail_info[0].Value = p_strHjalririaID;
                    PatientDetail_info[1].Value = strRegisterId_YbTemp;
                    lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, PatientDetail_info); 
                }
                else if (strRegisterId_YbTemp.Contains("016XNHYB"))
                {
                    // Same status change for the t_ins_szxnhybmzregiste table.
                    strSql = @"update t_ins_szxnhybmzregiste t
                               set t.pstauts_int = -1
                             where t.mzorzy_int = 1 
                               and t.hjalririaid_chr = ?
                               and t.hismzzyid_vchr = ?";
                    ht.CreateDatabaseParameter(2, out PatientDetail_info);
                    PatientDetail_info[0].Value = p_strHjalririaID;
                    PatientDetail_info[1].Value = strRegisterId_YbTemp;
                    lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, PatientDetail_info);
                }
                else if (strRegisterId_YbTemp.Contains("016CWDYB"))
                {
                    // Same status change for the t_ins_newszsybregister table.
                    strSql = @"update t_ins_newszsybregister t
                           set t.pstauts_int = -1
                         where t.mzorzy_int = 1
                           and t.hjalririaid_chr = ?
                           and t.hismzzyid_vchr = ?";
                    ht.CreateDatabaseParameter(2, out PatientDetail_info);
                    PatientDetail_info[0].Value = p_strHjalririaID;
                    PatientDetail_info[1].Value = strRegisterId_YbTemp;
                    lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, PatientDetail_info); 
               }
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                if (ht != null)
                {
                    ht.Dispose();
                    ht = null;
                }
            }
            // Returns the update result, or -1 if no marker matched or the update threw.
            return lngRes;
        }

        /// <summary>
        /// 查询病人挂号信息
        /// </summary>
        /// <param name="p_strPatientId">病人Id</param>
        /// <param name="p_dtpPreTime">当前时间</param>
        /// <param name="p_strDeptID">就诊科室</param>
        /// <param name="p_lstPayTypeIDs">收费类别ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatientRegisterNo(string p_strPatientId, DateTime p_dtpPreTime, string p_strDeptID, List<string> p_lstPayTypeIDs,string p_strHjalririaID)
        {
            // Counts a card's registrations on a date, inside or outside one department,
            // optionally limited to pay types. It returns the row count, or -1 on failure.
            long lngRes = -1;
            DataTable dt = new DataTable();
            string strSql = string.Empty;
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            IDataParameter[] PatientDetail_info = null;
            try 
	        {
                // strPayTypeIDs gathers one ", ?" per kept pay type so the IN list matches the
                // bound values.
                string strPayTypeIDs = "";
                List<string> lstPayTypeIDs = new List<string>();
                // A null list throws here and the method returns -1.
                foreach (string PayTypeID in p_lstPayTypeIDs)
                {
                    // Empty or null IDs are skipped, so they add neither a placeholder nor a
                    // value.
                    if (string.IsNullOrEmpty(PayTypeID))
                    {
                        continue;
                    }
                    // For example, ["A", "", "B"] builds ",?,?" and keeps two IDs.
                    strPayTypeIDs = strPayTypeIDs + ",?";
                    lstPayTypeIDs.Add(PayTypeID);
                }

                // The second placeholder is matched against patientcardid_chr, so p_strPatientId
                // must be a card number.
                strSql = "select t.registerid_chr from t_opr_patientregister t where t.hjalririaid_chr = ? and t.patientcardid_chr = ? and t.registerdate_dat = ? and t.diagdept_chr ";
                // This one department ID selects equality; every other ID selects inequality.
                if (p_strDeptID == "0000493")//用于科室确认
                    strSql += "= ?";//为急诊科
                else
                    strSql += "<> ?";
                // Without kept pay types, no IN clause is added and all pay types count.
                if (!string.IsNullOrEmpty(strPayTypeIDs))
                {
                    // Drops the leading comma. In the example, ",?,?" becomes "?,?".
                    strPayTypeIDs = strPayTypeIDs.Substring(1);
                    strSql = strSql + " and t.PAYTYPEID_CHR in (" + strPayTypeIDs + ")";
                }
                //添加参数
                ht.CreateDatabaseParameter(4 + lstPayTypeIDs.Count, out PatientDetail_info);
                // Four fixed parameters come first, then one per kept pay type, matching
                // placeholder order.
                PatientDetail_info[0].Value = p_strHjalririaID;
                PatientDetail_info[1].Value = p_strPatientId;
                // The date is bound as DateTime and compared for equality, so the time part must
                // match the stored value.
                PatientDetail_info[2].DbType = DbType.DateTime;
                PatientDetail_info[2].Value = p_dtpPreTime;
                PatientDetail_info[3].Value = p_strDeptID;
                // Pay type values fill positions 4 onward in list order.
                for (int i = 0; i < lstPayTypeIDs.Count; i++)
                {
                    PatientDetail_info[4 + i].Value = lstPayTypeIDs[i];
                }
                // The query result code is replaced by the row count on the next line.
                lngRes = ht.lngGetDataTableWithParameters(strSql,out dt,PatientDetail_info);
                // The return value is the number of matching registrations, 0 when none match.
                lngRes = dt.Rows.Count;
            }
	        catch (Exception ex)
	        {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
	        }
            finally
            {
                 if (ht != null)
                {
                    ht.Dispose();
                    ht = null;
                }
            }

            // Returns the count, or -1 when an exception occurred before the count was set.
            return lngRes;
        }

        /// <summary>
        /// 修改预约信息中的预约状态
        /// </summary>
        /// <param name="m_strextendid"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateStatus(string m_strextendid,string p_strHjalririaID)
        {
            // Sets the appointment status to '5' for rows matched by extended ID. lngRes starts at
            // 0, so an exception returns 0.
            long lngRes = 0;
            long loopCount = 0;
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                // Matched by hospital and extendid_vchr; every matching appointment changes.
                string strSql = "update t_opr_appointmentregister set status='5' where hjalririaid_chr = ? and extendid_vchr=?";
                IDataParameter[] PatientDetail_info = null;
                ht.CreateDatabaseParameter(2, out PatientDetail_info);
                PatientDetail_info[0].Value = p_strHjalririaID;
                // The ID is trimmed; a null ID throws inside the try and is logged.
                PatientDetail_info[1].Value = m_strextendid.Trim();
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, PatientDetail_info); 
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                ht.Dispose();
                ht = null;
            }

            // Returns the update result, or 0 after a logged failure.
            return lngRes;
        }

        /// <summary>
        /// 修改预约信息中的预约状态
        /// </summary>
        /// <param name="m_strextendid"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateStatusAtHisPay(string m_strextendid, string p_strHjalririaID)
        {
            // Sets the appointment status to '1' for rows matched by reserve ID, with the same 0
            // default on failure.
            long lngRes = 0;
            long loopCount = 0;
            jalmeDor.Base.HRPService.clsHRPTableService ht = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                // The parameter named m_strextendid is matched against reserveid here, not
                // extendid_vchr.
                string strSql = "update t_opr_appointmentregister set status='1' where reserveid = ? and hjalririaid_chr = ?";
                IDataParameter[] PatientDetail_info = null;
                ht.CreateDatabaseParameter(2, out PatientDetail_info);
                // Placeholder order is reserve ID first, then hospital, the reverse of
                // m_lngUpdateStatus.
                PatientDetail_info[0].Value = m_strextendid.Trim();
                PatientDetail_info[1].Value = p_strHjalririaID;
                lngRes = ht.lngExecuteParameterSQL(strSql, ref loopCount, PatientDetail_info);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;   //为了调试时好看
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnResult = objLog.LogError(ex);
            }
            finally
            {
                ht.Dispose();
                ht = null;
            }

            // Returns the update result, or 0 after a logged failure.
            return lngRes;
        }
    }
}
