/*
 * Runs inpatient admission and transfer work as a pooled COM+ component, where each public method
 * takes part in a required transaction and writes through clsHRPTableService using positional '?'
 * parameters. Every numbered-placeholder statement depends on the parameter array being filled in
 * exactly the column order of its SQL text. The two m_lngPatientRegister overloads drive the main
 * flow. They check the caller's privilege, optionally allocate an inpatient or observation number,
 * then create or update the patient, and finally write the register, register detail, number
 * relation, transfer, prepayment and condition records in that order.
 * m_lngPatientTurntoInHjalriria builds on the second overload to move an observation stay into a
 * new admission. With AutoComplete, a method that throws makes the transaction abort, so most
 * registration steps signal failure by throwing rather than by returning a code.
 */
using System;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Patient.Svc
{
    [System.EnterpriseServices.ObjectPooling(true)]
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)]
    public partial class clsBIHTransferSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Sets type_int to 0 on the transfer detail rows matching both the register ID and the
        /// hjalririaid value. The method returns nothing. Errors are logged and do not leave the
        /// method, so AutoComplete counts the call as successful and the caller cannot tell that it
        /// failed.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public void m_mthUpdateTransferdetailByID(string p_strRegisterID, string p_strHjalririaID)
        {
            jalmeDor.Base.HRPService.clsHRPTableService l_tabHrpService = new jalmeDor.Base.HRPService.clsHRPTableService();
            // The two placeholders are bound by position: the first takes the register ID and the
            // second the hjalririaid value, matching parameter indexes 0 and 1 below.
            string l_strsql = "update t_opr_bih_transferdetail " +
                "set type_int = 0 " +
                "where registerid_vchr = ? and hjalririaid_chr=?";
            long l_lngRes = 0;
            System.Data.IDataParameter[] l_objPara = null;
            // Allocates exactly two parameters; adding a condition to the SQL needs a larger count
            // here and a new index assignment.
            l_tabHrpService.CreateDatabaseParameter(2, ref l_objPara);
            l_objPara[0].Value = p_strRegisterID;
            l_objPara[1].Value = p_strHjalririaID;

            try
            {
                // The affected-row count is written into l_lngRes but is not inspected, so
                // matching zero rows is not treated as an error.
                l_tabHrpService.lngExecuteParameterSQL(l_strsql, ref l_lngRes, l_objPara);
            }
            catch (Exception objEx)
            { 
                string str=objEx.Message;
                jalmeDor.Pub.Utility.clsLogText LogMsg = new jalmeDor.Pub.Utility.clsLogText();
                LogMsg.LogError(objEx);
            }

            finally
            {
                // Runs on both the success and the exception path, so the table service is always
                // disposed and released before the method returns.
                l_tabHrpService.Dispose();
                l_tabHrpService = null;
            }
        }
        /// <summary>
        /// Runs caller-supplied SQL text without parameters and returns the rows in p_dtbRecord. A
        /// negative privilege check returns -1 before any query. Otherwise the result code from
        /// lngGetDataTableWithoutParameters is returned. If an exception is thrown, it is logged
        /// and lngRes keeps the value of the last step that finished.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngGetData(System.Security.Principal.IPrincipal p_objPrincipal,
                                  string p_strSQL,
                                  out System.Data.DataTable p_dtbRecord,
                                  string p_strHjalririaID)
        {
            // The out table is created before the privilege check, so every return path hands the
            // caller a non-null table, which is empty when the check fails.
            p_dtbRecord = new System.Data.DataTable();
            // Holds the privilege result first and then the query result; both come back through
            // the single return at the end.
            long lngRes = 0;
            //权限判断
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngGetData");
            // Only a negative privilege result blocks the call; zero is allowed to continue.
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService l_tabHrpService = new clsHRPTableService();
                lngRes = l_tabHrpService.lngGetDataTableWithoutParameters(p_strSQL, ref p_dtbRecord);
                l_tabHrpService.Dispose();
            }
            catch (Exception objEx)
            {
                string str=objEx.Message;
                jalmeDor.Pub.Utility.clsLogText LogMsg = new jalmeDor.Pub.Utility.clsLogText();
                LogMsg.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// Creates a brand-new patient. It takes an ID from the database sequence, then inserts an
        /// index row into t_bse_patientidx, a full row into t_bse_patient and a card row into
        /// t_bse_patientcard. On success it returns the affected-row count of the card insert and
        /// gives back the new ID and the card number. Any exception is logged and turned into -1,
        /// and a negative result calls SetAbort so the whole transaction rolls back.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngPatientBaseInfoRegist(System.Security.Principal.IPrincipal p_objPrincipal,
                                                jalmeDor.Base.ValueObject.clsPatient_VO p_objRecord,
                                                bool p_blnIsAuto,
                                                out string p_strPatientID,
                                                ref string p_strPatientCard,
                                                string p_strHjalririaID)
        {
            long lngRes = 0;
            // Set to empty before the privilege check, because an out parameter must be assigned
            // on every return path, including the early -1 return.
            p_strPatientID = "";
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngPatientBaseInfoRegist");
            if (lngRes < 0)
            {
                return -1;
            }
            clsHISBeInHjalririaNoTransation_Svc l_svcBihS = new clsHISBeInHjalririaNoTransation_Svc();
            // Server time is read once and reused for first-visit date, modify date and card issue
            // date, so all three stamps in one registration are identical.
            DateTime lngSysDate = l_svcBihS.m_dtGetCurrentDateTime();
            l_svcBihS.Dispose();

            clsHRPTableService l_tabHrpService = null;
            System.Data.IDataParameter[] l_objPara = null;
            try
            {
                l_tabHrpService = new clsHRPTableService();

                System.Data.DataTable l_tabReturn = null;
                // Oracle LPAD pads the next sequence value to ten characters with leading zeros,
                // so a NEXTVAL of 123 becomes "0000000123".
                string l_strSql = "SELECT " +
                    " lpad (seq_patientidxid.NEXTVAL, 10, '0') " +
                    "FROM DUAL";
                lngRes = l_tabHrpService.lngGetDataTableWithoutParameters(l_strSql, ref l_tabReturn);
                // The ID is taken only when the query reports success and returns at least one
                // row; otherwise p_strPatientID stays empty.
                if (lngRes > 0 && l_tabReturn != null && l_tabReturn.Rows.Count > 0)
                {
                    p_strPatientID = l_tabReturn.Rows[0][0].ToString();
                }
                // With no ID, this returns -1 from inside the try before anything has been
                // inserted; this path skips the SetAbort check at the end of the method.
                if (p_strPatientID == string.Empty)
                {
                    return -1;
                }

                l_strSql = "INSERT INTO t_bse_patientidx " +
                    " (patientid_chr, " +
                    "inpatientid_chr, " +
                    "idcard_chr, " +
                    "homeaddress_vchr, " +
                    "sex_chr, " +
                    "birth_dat, " +
                    "name_vchr, " +
                    "homephone_vchr, " +
                    "insuranceid_vchr, " +
                    "difficulty_vchr, " +
                    "govcard_chr," +
                    "hjalririaid_chr" +
                    ") " +
                    " VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,? " +
                    ")";
                // The generated ID is written back into the caller's record, so every insert below
                // and the caller itself see the same patient ID.
                p_objRecord.m_strPATIENTID_CHR = p_strPatientID;
                // Twelve parameters, in the same order as the twelve columns of the index insert;
                // index 11 carries the hjalririaid value.
                l_tabHrpService.CreateDatabaseParameter(12, ref l_objPara);
                l_objPara[0].Value = p_objRecord.m_strPATIENTID_CHR; //病人ID
                l_objPara[1].Value = p_objRecord.m_strINPATIENTID_CHR; //住院号
                l_objPara[2].Value = p_objRecord.m_strIDCARD_CHR; //身份证
                l_objPara[3].Value = p_objRecord.m_strHOMEADDRESS_VCHR;//住址
                l_objPara[4].Value = p_objRecord.m_strSEX_CHR; //性别
                // DateTime.Parse throws FormatException on an unparsable birth-date string; the
                // catch below turns that into -1 and a rollback.
                l_objPara[5].Value = System.DateTime.Parse(p_objRecord.m_strBIRTH_DAT); //生日
                l_objPara[6].Value = p_objRecord.m_strNAME_VCHR; //名称
                l_objPara[7].Value = p_objRecord.m_strHOMEPHONE_VCHR; //电话号码
                l_objPara[8].Value = p_objRecord.m_strINSURANCEID_VCHR; //保险号
                // The cast throws InvalidCastException when p_objRecord is not a clsPatientVO,
                // which also ends in -1 and a rollback.
                l_objPara[9].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strDIFFICULTY_VCHR; //贫困类型
                l_objPara[10].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strGOVCARD_CHR; //医疗卡
                l_objPara[11].Value = p_strHjalririaID;

                // lngRes receives the affected-row count through ref, so a value below 1 means no
                // index row was written.
                l_tabHrpService.lngExecuteParameterSQL(l_strSql, ref lngRes, l_objPara);
                if (lngRes < 1)
                {
                    // Throwing here hands control to the catch, which logs the error, sets -1 and
                    // reaches SetAbort.
                    throw new Exception("增加病人索引记录失败！");
                }

                // Forty-nine columns and forty-nine placeholders; the parameter indexes 0–48 below
                // must follow this column list exactly.
                l_strSql = "INSERT INTO t_bse_patient " +
                " (patientid_chr, " +
                "inpatientid_chr, " +
                "lastname_vchr, " +
                "idcard_chr, " +
                "married_chr, " +
                "birthplace_vchr, " +
                "homeaddress_vchr, " +
                "sex_chr, " +
                "nationality_vchr, " +
                "firstname_vchr, " +
                "birth_dat, " +
                "race_vchr, " +
                "nativeplace_vchr, " +
                "occupation_vchr, " +
                "name_vchr, " +
                "homephone_vchr, " +
                "officephone_vchr, " +
                "insuranceid_vchr, " +
                "mobile_chr, " +
                "officeaddress_vchr, " +
                "employer_vchr, " +
                "officepc_vchr, " +
                "homepc_chr, " +
                "email_vchr, " +
                "contactpersonfirstname_vchr, " +
                "contactpersonlastname_vchr, " +
                "contactpersonaddress_vchr, " +
                "contactpersonphone_vchr, " +
                "contactpersonpc_chr, " +
                "patientrelation_vchr, " +
                "firstdate_dat, " +
                "isemployee_int, " +
                "status_int, " +
                "deactivate_dat, " +
                "operatorid_chr, " +
                "modify_dat, " +
                "paytypeid_chr, " +
                "govcard_chr, " +
                "bloodtype_chr, " +
                "ifallergic_int, " +
                "allergicdesc_vchr, " +
                "difficulty_vchr, " +
                "inpatienttempid_vchr, " +
                "patientsources_vchr, " +
                "idcarauthororg_chr, " +
                "govorgcode_chr,unitcode_chr,unitname_chr,hjalririaid_chr) " +
                " VALUES (?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, " +
                "?, ?, ?, ?, ?, ?,?,?,?)";

                // Reuses l_objPara for a fresh array of 49 parameters, replacing the twelve used
                // for the index insert.
                l_tabHrpService.CreateDatabaseParameter(49, ref l_objPara);
                l_objPara[0].Value = p_objRecord.m_strPATIENTID_CHR;
                l_objPara[1].Value = p_objRecord.m_strINPATIENTID_CHR;
                l_objPara[2].Value = p_objRecord.m_strLASTNAME_VCHR;
                l_objPara[3].Value = p_objRecord.m_strIDCARD_CHR;
                l_objPara[4].Value = p_objRecord.m_strMARRIED_CHR;
                l_objPara[5].Value = p_objRecord.m_strBIRTHPLACE_VCHR;
                l_objPara[6].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                l_objPara[7].Value = p_objRecord.m_strSEX_CHR;
                l_objPara[8].Value = p_objRecord.m_strNATIONALITY_VCHR;
                l_objPara[9].Value = p_objRecord.m_strNAME_VCHR;
                l_objPara[10].Value = System.DateTime.Parse(p_objRecord.m_strBIRTH_DAT);
                l_objPara[11].Value = p_objRecord.m_strRACE_VCHR;
                l_objPara[12].Value = p_objRecord.m_strNATIVEPLACE_VCHR;
                l_objPara[13].Value = p_objRecord.m_strOCCUPATION_VCHR;
                l_objPara[14].Value = p_objRecord.m_strNAME_VCHR;
                l_objPara[15].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                l_objPara[16].Value = p_objRecord.m_strOFFICEPHONE_VCHR;
                l_objPara[17].Value = p_objRecord.m_strINSURANCEID_VCHR;
                l_objPara[18].Value = p_objRecord.m_strMOBILE_CHR;
                l_objPara[19].Value = p_objRecord.m_strOFFICEADDRESS_VCHR;
                l_objPara[20].Value = p_objRecord.m_strEMPLOYER_VCHR;
                l_objPara[21].Value = p_objRecord.m_strOFFICEPC_VCHR;
                l_objPara[22].Value = p_objRecord.m_strHOMEPC_CHR;
                l_objPara[23].Value = p_objRecord.m_strEMAIL_VCHR;
                l_objPara[24].Value = p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR;
                l_objPara[25].Value = p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR;
                l_objPara[26].Value = p_objRecord.m_strCONTACTPERSONADDRESS_VCHR;
                l_objPara[27].Value = p_objRecord.m_strCONTACTPERSONPHONE_VCHR;
                l_objPara[28].Value = p_objRecord.m_strCONTACTPERSONPC_CHR;
                l_objPara[29].Value = p_objRecord.m_strPATIENTRELATION_VCHR;
                // First-visit date (index 30) and modify date (index 35) both take the single
                // server time read at the start.
                l_objPara[30].Value = lngSysDate;
                l_objPara[31].Value = p_objRecord.m_intISEMPLOYEE_INT;
                l_objPara[32].Value = p_objRecord.m_intSTATUS_INT;
                l_objPara[33].Value = null;
                l_objPara[34].Value = p_objRecord.m_strOPERATORID_CHR;
                l_objPara[35].Value = lngSysDate;
                l_objPara[36].Value = p_objRecord.m_strPAYTYPEID_CHR;
                l_objPara[37].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strGOVCARD_CHR;
                l_objPara[38].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strBLOODTYPE_CHR;
                l_objPara[39].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_intIFALLERGIC_INT;
                l_objPara[40].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strALLERGICDESC_VCHR;
                l_objPara[41].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strDIFFICULTY_VCHR;
                l_objPara[42].Value = p_objRecord.m_strINPATIENTTEMPID_VCHR;
                l_objPara[43].Value = p_objRecord.m_strPatientSource;
                l_objPara[44].Value = p_objRecord.m_strIDCardAuthorOrg;
                l_objPara[45].Value = p_objRecord.m_strGovOrgCode;
                // unitcode_chr and unitname_chr are always stored as empty strings by this method.
                l_objPara[46].Value = "";
                l_objPara[47].Value = "";
                l_objPara[48].Value = p_strHjalririaID;

                l_tabHrpService.lngExecuteParameterSQL(l_strSql, ref lngRes, l_objPara);
                if (lngRes < 1)
                {
                    throw new Exception("增加病人基本信息失败！");
                }

                // When p_blnIsAuto is true, a new card ID is generated into the ref parameter,
                // replacing whatever the caller passed; otherwise the caller's card number is
                // inserted as given.
                if (p_blnIsAuto)
                {
                    //自动生成病人卡号
                    lngRes = l_tabHrpService.m_lngGenerateNewID("T_BSE_PATIENTCARD", "PATIENTCARDID_CHR", ref  p_strPatientCard);
                }
                l_strSql = "INSERT INTO t_bse_patientcard " +
                    " (patientcardid_chr, patientid_chr, issue_date, status_int,hjalririaid_chr) " +
                    " VALUES (?, ?, ?, ?,?)";
                // Five parameters for the card row, in the column order patientcardid, patientid,
                // issue_date, status_int, hjalririaid.
                l_tabHrpService.CreateDatabaseParameter(5, ref l_objPara);
                l_objPara[0].Value = p_strPatientCard;
                l_objPara[1].Value = p_objRecord.m_strPATIENTID_CHR;
                l_objPara[2].Value = lngSysDate;
                l_objPara[3].Value = p_objRecord.m_intSTATUS_INT;
                l_objPara[4].Value = p_strHjalririaID;
                // The status set at index 3 from the record is always replaced here: 3 when the
                // card number was generated and 1 when it came from the caller.
                if (p_blnIsAuto)
                {
                    l_objPara[3].Value = 3;
                }
                else
                {
                    l_objPara[3].Value = 1;
                }

                // A result below 1 throws the "card already in use" message, which the catch
                // converts into -1 and a rollback.
                l_tabHrpService.lngExecuteParameterSQL(l_strSql, ref lngRes, l_objPara);
                if (lngRes < 1)
                {
                    throw new Exception("卡号已经被占用！");
                }
            }
            catch (Exception objEx)
            {
                string str=objEx.Message;
                jalmeDor.Pub.Utility.clsLogText LogMsg = new jalmeDor.Pub.Utility.clsLogText();
                LogMsg.LogError(objEx);
                // Any failure inside the try, whether thrown by this code or by the data layer,
                // ends as -1.
                lngRes = -1;
            }
            // SetAbort dooms the COM+ transaction, so inserts already made here and any earlier
            // work by the caller in the same transaction are rolled back.
            if (lngRes < 0)
            {
                System.EnterpriseServices.ContextUtil.SetAbort();
            }
            return lngRes;

        }
        /// <summary>
        /// Registers an admission from a clsRegisterParameterVO. The privilege check is made under
        /// the clsBihRegisterSvc name. It returns -1 when the privilege check fails, -2 when the
        /// inpatient ID is empty and -3 when the latest stay is still active. Later failures throw,
        /// so AutoComplete aborts the transaction. On success it returns the result of
        /// AddNewPatientState and leaves the new register ID in objBIHVO.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngPatientRegister(System.Security.Principal.IPrincipal p_objPrincipal,
                                                 clsRegisterParameterVO p_objParaVo,
                                                 jalmeDor.Base.ValueObject.clsPatient_VO objPatientVO,
                                                 clsT_opr_bih_prepay_VO p_objPay,
                                                 ref clsT_Opr_Bih_Register_VO objBIHVO,
                                                 string p_strHjalririaID)
        {
          
            Int64 lngRes = 0;

            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBihRegisterSvc", "m_lngPatientRegister");
            if (lngRes < 0)
            {
                return -1;
            }

            //判断该病人是否已经在院
            if (objBIHVO.m_strINPATIENTID_CHR == "")
            {
                // This check happens before any database work, so rejecting an empty inpatient ID
                // costs nothing to roll back.
                return -2;
            }
            clsBIHpatientVO objBihPatientVO;

            clsHISBeInHjalririaNoTransation_Svc l_svcBihSvc = new clsHISBeInHjalririaNoTransation_Svc();
            // Looks up the patient's latest stay for the given number type; the lookup service is
            // dropped without Dispose.
            lngRes = l_svcBihSvc.m_lngGetLatestInHjalririaInfo(p_objPrincipal, objBIHVO.m_strPATIENTID_CHR, objBIHVO.m_intINPATIENTNOTYPE_INT, out objBihPatientVO, p_strHjalririaID);
            l_svcBihSvc = null;
            // Only when a previous stay is found is its status checked; with no previous stay, the
            // inpatient count keeps the caller's value.
            if (lngRes > 0)
            {
                // Any status above zero means the earlier stay is still open, so the method
                // returns -3 without writing anything.
                if (System.Convert.ToInt16(objBihPatientVO.m_strPSTATUS_INT) > 0)
                {
                    return -3;//病人已经在住院状态
                }
                else
                {
                    if (objBihPatientVO.m_strINPATIENTCOUNT_INT != "")
                    {
                        // The count is copied unchanged from the previous stay, for example "2"
                        // becomes 2; an empty value falls back to 1.
                        objBIHVO.m_intINPATIENTCOUNT_INT = System.Convert.ToInt16(objBihPatientVO.m_strINPATIENTCOUNT_INT);
                    }
                    else
                    {
                        objBIHVO.m_intINPATIENTCOUNT_INT = 1;
                    }
                }
            }

            string strBigIDNor;

            if (p_objParaVo.m_intIsNewPatient == 1) //新病人
            {
                string l_strPatientCark = "";
                // m_lngPatientBaseInfoRegist already calls SetAbort when it fails; the throw here
                // also stops the rest of the registration.
                lngRes = m_lngPatientBaseInfoRegist(p_objPrincipal, objPatientVO, true, out strBigIDNor, ref l_strPatientCark, p_strHjalririaID);
                if (lngRes < 1)
                {
                    throw new Exception("保存病人基本资料失败！");
                }
                objBIHVO.m_strPATIENTID_CHR = strBigIDNor;
            }
            else
            {
                lngRes = m_lngModifyPatientInfo(p_objPrincipal, objPatientVO, p_strHjalririaID);
                if (lngRes < 1)
                {
                    throw new Exception("修改病人基本资料失败！");
                }
                lngRes = m_lngModifyPatientIdx(p_objPrincipal, objPatientVO, p_strHjalririaID);
                if (lngRes < 1)
                {
                    throw new Exception("修改病人基本资料失败！");
                }
            }

            clsHISBeInHjalririaNoTransation_Svc l_svcBieinsvc = new clsHISBeInHjalririaNoTransation_Svc();
            // The modify date is stored as text in "yyyy-MM-dd HH:mm:ss" form, taken from server
            // time rather than the client clock.
            objBIHVO.m_strMODIFY_DAT = l_svcBieinsvc.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
            l_svcBieinsvc.Dispose();

            string strBihVoID = "";
            //调用登记主表记录
            if (p_objParaVo.m_intFlag == 1)
            {
                // Flag 1 registers the admission under the caller's inpatient ID, and the same
                // flag later advances the maximum-number table. Any other flag uses
                // m_lngAddNewRegister.
                lngRes = m_lngAddNewRegisterByInpatientID(p_objPrincipal, out strBihVoID, objBIHVO, p_strHjalririaID);
                if (lngRes < 1)
                {
                    throw new Exception("0");
                }
            }
            else
            {
                lngRes = m_lngAddNewRegister(p_objPrincipal, out strBihVoID, objBIHVO, p_strHjalririaID);
                if (lngRes < 1)
                {
                    throw new Exception("增新增入院登记记录时失败！");
                }
            }
            // The new register ID is spread to the register VO, to the patient VO's patient-ID
            // field and to the prepayment VO, so the later detail, transfer and prepayment writes
            // all key on it.
            objBIHVO.m_strREGISTERID_CHR = strBihVoID;

            // After this line objPatientVO no longer holds the patient ID; only
            // objBIHVO.m_strPATIENTID_CHR still does.
            objPatientVO.m_strPATIENTID_CHR = strBihVoID;
            p_objPay.m_strREGISTERID_CHR = strBihVoID;

            lngRes = m_lngAddRegisterDetail(p_objPrincipal, objPatientVO, p_strHjalririaID);
            if (lngRes < 1)
            {
                throw new Exception("新增入院登记病人基本信息时失败！");
            }

            /****插入住院号关系表***/
            lngRes = m_lngAddNewHisEmrRrelation(p_objPrincipal, objBIHVO, p_strHjalririaID);
            if (lngRes < 1)
            {
                throw new Exception("新增住院号关系记录时失败！");
            }


            clsT_Opr_Bih_Transfer_VO l_objTransferVO;
            // The transfer record is built from the completed register VO, so it must come after
            // the register ID has been assigned above.
            m_mthCreatTransferVO(objBIHVO, out l_objTransferVO, p_strHjalririaID);
            lngRes = m_lngAddTransFast(p_objPrincipal, l_objTransferVO, false, p_strHjalririaID);
            if (lngRes < 1)
            {
                throw new Exception("增加调转信息失败！");
            }
            string l_strPrePayID;
            // A prepayment row is written only for a positive amount; zero or negative amounts
            // skip it without error.
            if (p_objPay.m_dblMONEY_DEC > 0)
            {
                lngRes = m_lngAddNewPrePay(p_objPrincipal, p_objPay, out l_strPrePayID, p_strHjalririaID);
                objBIHVO.m_strBEDID_CHR = l_strPrePayID;
                if (lngRes < 1)

                {
                    throw new Exception("新增预交金失败！");
                }
            }
            //更新最大编号
            if (p_objParaVo.m_intFlag == 1)
            {
                // The maximum-number table is advanced only after the register and transfer writes
                // succeed, so a failed admission does not use up a number within this call.
                clsBeINpatientNOSvc l_svcBieinSvc = new clsBeINpatientNOSvc();
                lngRes = l_svcBieinSvc.m_lngAddBigIDTableMax(p_objPrincipal, objBIHVO.m_intINPATIENTNOTYPE_INT, p_objParaVo.m_strHeardFlag,
                                                              objBIHVO.m_strINPATIENTID_CHR, p_objParaVo.m_intSourse, p_strHjalririaID);
                if (lngRes < 1)
                {
                    throw new Exception("修改最大住院号失败！");
                }
            }
            /***病情记录***/
            lngRes = AddNewPatientState(p_objPrincipal, objBIHVO, p_strHjalririaID);
            if (lngRes < 1)
            {
                throw new Exception("新增病情记录失败！");
            }

            return lngRes;
        }

        /// <summary>
        /// Full admission or observation registration with explicit options. Null VOs return 0
        /// before the privilege check. It allocates or checks the stay number, adds the "S" prefix
        /// for hemodialysis, and writes or updates the patient according to p_intAutoCardNO. It
        /// then writes the register, detail, number relation, transfer main and detail, prepayment,
        /// condition record, middle-table status, pay-number row and admission-request update, in
        /// that order. Most failures throw, which aborts the transaction; on success the last
        /// step's result is returned.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngPatientRegister(System.Security.Principal.IPrincipal p_objPrincipal,
                                          jalmeDor.Base.ValueObject.clsPatient_VO p_objPatientVO,
                                          clsT_opr_bih_prepay_VO p_objPay,
                                          clsT_Opr_Bih_Register_VO p_objBIHVO,
                                          int p_intInPatientCount,
                                          int p_intInPatientType,//1表示住院，2表示留观
                                          int p_intAutoCardNO, //1表示自动生成新卡，2表表示使用原卡，3表示更新旧数据
                                          int p_intAutoInPatientID, //1取最大号，2判断指定号码
                                          ref string p_strPatientID,
                                          ref string p_strPatientCard,
                                          ref string p_strInPatientID,
                                          ref string p_strInPatientTemp,
                                          out string p_strPrePayID,
                                          bool p_blnNeedMiddle,
                                          out string p_strREGISTERID_CHR,
                                          string p_strOriginalRegID,
                                          string p_strHjalririaID)
        {
            Int64 lngRes = 0;
            // Both out parameters are assigned first, so the null-argument return and the
            // privilege return leave them defined: null for the prepay ID and empty for the
            // register ID.
            p_strPrePayID = null;
            p_strREGISTERID_CHR = string.Empty;
            //参数检查
            if (p_objPatientVO == null || p_objBIHVO == null)
                return lngRes;

            //权限判断
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBihRegisterSvc", "m_lngPatientRegister");
            if (lngRes < 0)
            {
                return -1;
            }

            //生成入院号
            for (int icc = 0; icc <= 10; icc++)
            {
                if (p_intAutoInPatientID == 1 || p_intAutoInPatientID == 2)//需要产生住院号
                {
                    if (p_intAutoInPatientID == 1)
                    {
                        clsBeINpatientNOSvc l_svcBeINpatientNOSvc = new clsBeINpatientNOSvc();
                        int intIDCH;
                        string strIDCH, strNo;
                        // Types 1 and 3 take a number from the inpatient series into
                        // p_strInPatientID; every other type takes one from the observation series
                        // into p_strInPatientTemp.
                        if (p_intInPatientType == 1 || p_intInPatientType == 3)
                        {
                            lngRes = l_svcBeINpatientNOSvc.m_lngGetBigPatientIDNor(p_objPrincipal, out strIDCH, out strNo, out intIDCH, p_strHjalririaID);
                            if (lngRes > 0)
                            {
                                // The maximum-number table is advanced right after the draw,
                                // before the uniqueness check, so a number found to be taken is
                                // not drawn again on the next pass.
                                lngRes = l_svcBeINpatientNOSvc.m_lngAddBigIDTableMax(p_objPrincipal, p_intInPatientType, strIDCH, strNo, intIDCH, p_strHjalririaID);
                                if (lngRes > 0)
                                {
                                    p_strInPatientID = strNo;
                                }
                                else
                                {
                                    throw new Exception("分配住院号失败！");
                                }
                            }
                            else
                            {
                                throw new Exception("分配住院号失败！");
                            }
                        }
                        else
                        {
                            lngRes = l_svcBeINpatientNOSvc.m_lngGetBigPatientIDOth(p_objPrincipal, out strIDCH, out strNo, out intIDCH, p_strHjalririaID);
                            if (lngRes > 0)
                            {
                                lngRes = l_svcBeINpatientNOSvc.m_lngAddBigIDTableMax(p_objPrincipal, p_intInPatientType, strIDCH, strNo, intIDCH, p_strHjalririaID);
                                if (lngRes > 0)
                                {
                                    p_strInPatientTemp = strNo;
                                }
                                else
                                {
                                    throw new Exception("分配留观号失败！");
                                }
                            }
                            else
                            {
                                throw new Exception("分配留观号失败！");
                            }
                        }
                    }

                    if (p_intAutoInPatientID == 1 || p_intAutoInPatientID == 2)
                    {
                        //检查住院号是否唯一
                        clsBeINpatientNOSvc l_svcBeINpatientNOSvc = new clsBeINpatientNOSvc();
                        bool blnHave = false;
                        string strtmOP;
                        // Type 2 checks the observation number; every other type, including 3,
                        // checks the inpatient number.
                        if (p_intInPatientType == 2)//留观
                        {
                            strtmOP = p_strInPatientTemp;
                        }
                        else
                        {
                            strtmOP = p_strInPatientID;
                        }

                        lngRes = l_svcBeINpatientNOSvc.m_lngCheckInputNoHave(p_objPrincipal, strtmOP, out blnHave, p_strHjalririaID);//住院报存的是住院号，留观报存的是临时住院号
                        // Leaving the loop depends only on blnHave being false; the result code of
                        // the check is not used for this decision.
                        if (blnHave == false)
                        {
                            break;
                        }
                        //交住院号与留观号一起判断
                        if (lngRes <= 0 || blnHave == true)
                        {
                            if (icc == 9)//判断10次一样则先退退出
                            {
                                throw new Exception("当前住院号已被占用！");
                            }
                        }
                    }
                }
                else
                {
                    break;
                }
            }

            //表示为血透病人
            if (p_objBIHVO.m_intHemodialysis == 1 && p_strInPatientID.IndexOf("S") != 0)
            {
                p_strInPatientID = "S" + p_strInPatientID;
            }

            bool blnIsAuto = false;
            //生成病人基本信息
            p_strPatientCard = p_objPatientVO.m_strPatientCardID;

            //进行住院号设置
            p_objPatientVO.m_strINPATIENTID_CHR = p_strInPatientID;
            p_objPatientVO.m_strINPATIENTTEMPID_VCHR = p_strInPatientTemp;

            // Mode 1 creates the patient with a generated card, mode 2 creates the patient with
            // the VO's card, and mode 3 updates the existing patient identified by the caller's
            // p_strPatientID. Any other value writes no patient data and keeps p_strPatientID as
            // passed.
            if (p_intAutoCardNO == 1)//自动产生卡号
            {
                blnIsAuto = true;
                lngRes = m_lngPatientBaseInfoRegist(p_objPrincipal, p_objPatientVO, blnIsAuto, out p_strPatientID, ref p_strPatientCard, p_strHjalririaID);
                // Here a result of zero also counts as failure, unlike the first overload's
                // checks.
                if (lngRes <= 0)
                {
                    throw new Exception("保存病人基本资料失败！");
                }
            }
            else if (p_intAutoCardNO == 2)//使用原卡
            {
                blnIsAuto = false;
                lngRes = m_lngPatientBaseInfoRegist(p_objPrincipal, p_objPatientVO, blnIsAuto, out p_strPatientID, ref p_strPatientCard, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    throw new Exception("保存病人基本资料失败！");
                }
            }
            else if (p_intAutoCardNO == 3)//更新旧数据
            {
                p_objPatientVO.m_strPATIENTID_CHR = p_strPatientID;
                lngRes = m_lngModifyPatientInfo(p_objPrincipal, p_objPatientVO, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    throw new Exception("修改病人基本资料失败！");
                }
                lngRes = m_lngModifyPatientIdx(p_objPrincipal, p_objPatientVO, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    throw new Exception("修改病人基本资料失败！");
                }
            }
            clsHISBeInHjalririaNoTransation_Svc l_svcBieinsvc = new clsHISBeInHjalririaNoTransation_Svc();
            // Server time stamps the register VO; the same text is later passed to
            // m_lngUpdateApplyInfo.
            p_objBIHVO.m_strMODIFY_DAT = l_svcBieinsvc.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
            l_svcBieinsvc.Dispose();

            //生成住院登记信息
            p_objBIHVO.m_strPATIENTID_CHR = p_strPatientID;
            // Types 1 and 3 register under their own type and the inpatient number; any other type
            // registers as type 2 under the observation number.
            if (p_intInPatientType == 1 || p_intInPatientType == 3)
            {
                p_objBIHVO.m_intINPATIENTNOTYPE_INT = p_intInPatientType;
                p_objBIHVO.m_strINPATIENTID_CHR = p_strInPatientID;
            }
            else
            {
                p_objBIHVO.m_intINPATIENTNOTYPE_INT = 2;
                p_objBIHVO.m_strINPATIENTID_CHR = p_strInPatientTemp;
            }
            p_objBIHVO.m_intINPATIENTCOUNT_INT = p_intInPatientCount;

            string l_strRegID = "";
            // On failure, SetAbort dooms the transaction without stopping the method, so the
            // following steps still run and the returned value does not show this failure.
            lngRes = m_lngAddNewRegister(p_objPrincipal, out l_strRegID, p_objBIHVO, p_strHjalririaID);
            if (lngRes <= 0)
            {
                System.EnterpriseServices.ContextUtil.SetAbort();
            }
            p_objBIHVO.m_strREGISTERID_CHR = l_strRegID;

            if (p_objPay != null)
            {
                p_objPay.m_strREGISTERID_CHR = l_strRegID;
            }
            p_strREGISTERID_CHR = l_strRegID;
            // The patient VO's patient-ID field now holds the register ID for the detail insert;
            // the real patient ID remains in p_strPatientID.
            p_objPatientVO.m_strPATIENTID_CHR = l_strRegID;
            lngRes = m_lngAddRegisterDetail(p_objPrincipal, p_objPatientVO, p_strHjalririaID);
            if (lngRes <= 0)
            {
                throw new Exception("新增入院登记信息失败！");
            }

            //尝试清空预出院病人的床位记录
            if (!string.IsNullOrEmpty(p_strOriginalRegID))
            {
                // Only when an earlier registration ID is given is its bed record cleared; a
                // result of 2 throws, and any other result is ignored and then overwritten.
                using (clsBedManageSvc bl = new clsBedManageSvc())
                {
                    lngRes = bl.m_lngClearBedInfo(p_objPrincipal, p_strOriginalRegID, p_strHjalririaID);
                }
                if (lngRes == 2) throw new Exception("预出院病人未到指定的出院时间！");               
            }            

            /****插入住院号关系表***/
            lngRes = m_lngAddNewHisEmrRrelation(p_objPrincipal, p_objBIHVO, p_strHjalririaID);
            if (lngRes <= 0)
            {
                throw new Exception("新增住院号关联信息失败！");
            }

            //生成调转主表信息
            clsT_Opr_Bih_Transfer_VO l_objTransferVO;
            // The transfer main record is built from the finished register VO, and its fields are
            // then reused for the transfer detail call below.
            m_mthCreatTransferVO(p_objBIHVO, out l_objTransferVO, p_strHjalririaID);
            lngRes = m_lngAddTransFast(p_objPrincipal, l_objTransferVO, false, p_strHjalririaID);
            if (lngRes <= 0)
            {
                throw new Exception("新增调转信息失败！");
            }

            jalmeDor.Ipd.Base.Svc.clsBIHCommonInfo_Svc l_Service = new jalmeDor.Ipd.Base.Svc.clsBIHCommonInfo_Svc();
            // The detail is saved through a separate service with a null principal and type 1,
            // using the admission date parsed from the register VO's text; an unparsable date
            // throws FormatException.
            lngRes = l_Service.m_lngSaveTransferDetail(null,
                                                      p_strREGISTERID_CHR,
                                                      1,
                                                      l_objTransferVO.m_strOPERATORID_CHR,
                                                      l_objTransferVO.m_strSOURCEDEPTID_CHR,
                                                      l_objTransferVO.m_strSOURCEAREAID_CHR,
                                                      l_objTransferVO.m_strSOURCEBEDID_CHR,
                                                      l_objTransferVO.m_strTARGETDEPTID_CHR,
                                                      l_objTransferVO.m_strTARGETAREAID_CHR,
                                                      l_objTransferVO.m_strTARGETBEDID_CHR,
                                                      DateTime.Parse(p_objBIHVO.m_strINPATIENT_DAT),
                                                      l_objTransferVO.m_strDES_VCHR,
                                                      p_strHjalririaID);
            l_Service.Dispose();
            l_Service = null;
            // Only a negative result counts as failure here, so zero is accepted, unlike the <=0
            // checks used elsewhere in this method.
            if (lngRes < 0)
            {
                throw new Exception("新增调转详细信息失败！");
            }

            //生成预交金
            if (p_objPay != null && p_objPay.m_dblMONEY_DEC > 0)
            {
                // The new prepayment ID comes back through p_strPrePayID; when no prepayment is
                // written it stays null.
                lngRes = m_lngAddNewPrePay(p_objPrincipal, p_objPay, out p_strPrePayID, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    throw new Exception("新增预交金失败！");
                }
            }

            /***病情记录***/
            lngRes = AddNewPatientState(p_objPrincipal, p_objBIHVO, p_strHjalririaID);
            if (lngRes <= 0)
            {
                throw new Exception("新增病情记录失败！");
            }

            //修改已经中间表状态
            if (p_blnNeedMiddle)
            {
                // Type 1 marks the middle table by inpatient number; any other type, including 3,
                // uses the observation number.
                if (p_intInPatientType == 1)
                {
                    lngRes = m_lngUpdateMiddleTableStatus(p_objPrincipal, p_strInPatientID, p_strHjalririaID);
                }
                else
                {
                    lngRes = m_lngUpdateMiddleTableStatus(p_objPrincipal, p_strInPatientTemp, p_strHjalririaID);
                }
                if (lngRes <= 0)
                {
                    throw new Exception("更新中间表状态失败！");
                }
            }

            // With pay type "0005" and a non-empty company ID, the company ID is stored as the pay
            // number; otherwise the government card from the clsPatientVO cast is used.
            if (p_objBIHVO.m_strPAYTYPEID_CHR == "0005" && !string.IsNullOrEmpty(p_objPatientVO.m_strCompanyID))
            {
                lngRes = m_lngAddNewPatientPayNO(p_objPrincipal, p_strPatientID, p_objBIHVO.m_strPAYTYPEID_CHR, p_objPatientVO.m_strCompanyID, p_strHjalririaID);              
            }
            else
            {
                lngRes = m_lngAddNewPatientPayNO(p_objPrincipal, p_strPatientID, p_objBIHVO.m_strPAYTYPEID_CHR, ((jalmeDor.Base.ValueObject.clsPatientVO)p_objPatientVO).m_strGOVCARD_CHR, p_strHjalririaID);               
            }

            if(lngRes <= 0)
            {
                throw new Exception("添加病人身份对应号表失败！");
            }

            // The admission request is updated only when an apply ID is set, and only a negative
            // result is treated as failure.
            if (p_objBIHVO.m_strMZInApplyID != string.Empty)
            {
                lngRes = m_lngUpdateApplyInfo(p_objPrincipal, p_objBIHVO.m_strMZInApplyID, p_objBIHVO.m_strMODIFY_DAT, p_strHjalririaID);
                if (lngRes < 0)
                {
                    throw new Exception("更新入院申请表失败！");
                }
            }
            
            // On success the method returns the result of the last step that ran, either the
            // request update or the pay-number insert.
            return lngRes;
        }

        /// <summary>
        /// Turns an observation stay into an inpatient admission. It first runs the full
        /// registration overload with an empty original register ID, so no bed clearing happens;
        /// the privilege check happens inside that overload. It then fills a leave record for the
        /// old registration from p_objOldRegister and passes it, with the new register ID, to
        /// m_lngTurntoInHjalriria. Any result of zero or less throws and aborts the transaction.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngPatientTurntoInHjalriria(System.Security.Principal.IPrincipal p_objPrincipal,
                                                  jalmeDor.Base.ValueObject.clsPatient_VO p_objPatientVO,
                                                  clsT_opr_bih_prepay_VO p_objPay,
                                                  clsT_Opr_Bih_Register_VO p_objBIHVO,
                                                  int p_intInPatientCount,
                                                  int p_intInPatientType,//1表示住院，2表示留观
                                                  int p_intAutoCardNO, //1表示自动生成新卡，2表表示使用原卡，3表示更新旧数据
                                                  int p_intAutoInPatientID, //1取最大号，2判断指定号码
                                                  ref string p_strPatientID,
                                                  ref string p_strPatientCard,
                                                  ref string p_strInPatientID,
                                                  ref string p_strInPatientTemp,
                                                  out string p_strPrePayID,
                                                  bool p_blnNeedMiddle,
                                                  out string p_strREGISTERID_CHR,
                                                  string p_strOldRegisterID,
                                                  string p_strOperator,
                                                  clsT_Opr_Bih_Register_VO p_objOldRegister,
                                                  string p_strHjalririaID)
        {
            Int64 lngRes = 0;

            // A privilege failure (-1) or null VOs (0) from the overload both reach the throw
            // below.
            lngRes = m_lngPatientRegister(p_objPrincipal,
                                             p_objPatientVO,
                                             p_objPay,
                                             p_objBIHVO,
                                             p_intInPatientCount,
                                             p_intInPatientType,
                                             p_intAutoCardNO,
                                             p_intAutoInPatientID,
                                             ref  p_strPatientID,
                                             ref  p_strPatientCard,
                                             ref  p_strInPatientID,
                                             ref  p_strInPatientTemp,
                                             out  p_strPrePayID,
                                             p_blnNeedMiddle,
                                             out  p_strREGISTERID_CHR,
                                             string.Empty,
                                             p_strHjalririaID);
            if (lngRes <= 0)
            {
                throw new Exception("保存留观转住院登记信息失败！");
            }

            clsHISBeInHjalririaNoTransation_Svc l_svcBieinsvc = new clsHISBeInHjalririaNoTransation_Svc();

            //对留观表进行操作，日期格式没办法统一化
            clsT_Opr_Bih_Leave_VO l_objLeaveVO = new clsT_Opr_Bih_Leave_VO();
            // The leave record points at the old registration, while the new register ID produced
            // above is passed separately to m_lngTurntoInHjalriria.
            l_objLeaveVO.m_strREGISTERID_CHR = p_objOldRegister.m_strREGISTERID_CHR;
            l_objLeaveVO.m_strTYPE_INT = "3";
            l_objLeaveVO.m_intDISEASETYPE_INT = p_objOldRegister.m_intDiseaseType;
            l_objLeaveVO.m_intPSTATUS_INT = 1;
            l_objLeaveVO.m_intSTATUS_INT = 1;
            // The diagnosis on the leave record is the outpatient diagnosis of the old
            // registration.
            l_objLeaveVO.m_strDIAGNOSE_VCHR = p_objOldRegister.m_strMZDIAGNOSE_VCHR; //取得是门诊诊断
            l_objLeaveVO.m_strOUTDEPTID_CHR = p_objOldRegister.m_strDEPTID_CHR;
            l_objLeaveVO.m_strOUTAREAID_CHR = p_objOldRegister.m_strAREAID_CHR;
            // The leave time is the current server time formatted as "yyyy-MM-dd HH:mm:ss".
            l_objLeaveVO.m_strOUTHJALRIRIA_DAT = l_svcBieinsvc.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
            l_objLeaveVO.m_strOUTBEDID_CHR = p_objOldRegister.m_strBEDID_CHR;
            l_objLeaveVO.m_strOPERATORID_CHR = p_strOperator;

            // p_strREGISTERID_CHR was set by the registration call above, so this step must come
            // after it.
            lngRes = m_lngTurntoInHjalriria(p_objPrincipal, p_strREGISTERID_CHR, l_objLeaveVO,p_strOperator,p_strHjalririaID);
            if (lngRes <= 0)
            {
                throw new Exception("处理留观转住院信息失败！");
            }
            return lngRes;
        }

        /// <summary>
        /// Sets pstatus_int to 3 on the register row matching the ID and hjalririaid. An empty ID
        /// returns 0 before the privilege check, and a privilege result of zero or less is returned
        /// unchanged. Otherwise it returns the execute call's result code, not the row count, so
        /// matching no rows is not reported separately. Errors are logged in detail and turned into
        /// -1 without calling SetAbort.
        /// </summary>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngTurntoInHjalririaLeave(System.Security.Principal.IPrincipal p_objPrincipal,
                                                string p_strRegisterID,
                                                string p_strHjalririaID)
        {
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strRegisterID))
                return lngRes;

            //权限判断
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngTurntoInHjalririaLeave");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            clsHRPTableService l_tabHRPSvc = null;

            try
            {
                // The alias "a" is only used to qualify the columns; the two placeholders bind the
                // register ID and then the hjalririaid value.
                string l_strSQL = "update t_opr_bih_register a "
                    + "   set a.pstatus_int = 3 "
                    + " where a.registerid_chr = ? and a.hjalririaid_chr=? ";
                System.Data.IDataParameter[] l_objPara = null;
                l_tabHRPSvc = new clsHRPTableService();
                l_tabHRPSvc.CreateDatabaseParameter(2, ref l_objPara);
                l_objPara[0].Value = p_strRegisterID;
                l_objPara[1].Value = p_strHjalririaID;
                long lngRowCount = 0;
                // The affected-row count goes to lngRowCount and is not examined; lngRes holds the
                // execute call's own status.
                lngRes = l_tabHRPSvc.lngExecuteParameterSQL(l_strSQL, ref lngRowCount, l_objPara);
                l_tabHRPSvc.Dispose();

            }
            catch (Exception l_expErr)
            {
                jalmeDor.Pub.Utility.clsLogText l_logErr = new jalmeDor.Pub.Utility.clsLogText();
                // The exception is logged in detail and not rethrown, so AutoComplete still treats
                // the call as complete.
                l_logErr.LogDetailError(l_expErr, true);
                lngRes = -1;
            }
            finally
            {
                l_tabHRPSvc = null;
                p_strRegisterID = null;
            }
            return lngRes;
        }
    }
}
