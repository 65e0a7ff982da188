/*
 * Registers a new patient in one call by inserting matching rows into four tables: the patient
 * index, the full patient record, the patient card and a patient identity-number row, each tagged
 * with the given hjalririaID value. All four inserts share one database service object and one
 * parameter array that is rebuilt before each statement. They run in order inside a COM+
 * transactional method. The card issue time is read once from the database clock before any
 * insert. Any exception, including a failed date parse, is logged, votes the transaction to abort
 * and makes the method return -1.
 */
using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Med.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;
using clsPatient_VO = jalmeDor.Opd.ValueObject.clsPatient_VO;

namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Update : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// With AutoComplete, COM+ votes to commit when the method returns without throwing. The
        /// catch block below swallows exceptions, so it has to call SetAbort itself for a partial
        /// registration to be rolled back.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveAutoRegister(clsPatient_VO p_objPatientVO, clsclsPatientIdxVO p_objPatientIdxVO, clsPatientCardVO p_objPatientCardVO, string p_strHjalririaID)
        {
            // Each insert overwrites this with its own result, so on success the returned value is
            // the one from the last insert, the identity-number row.
            long lngFun = 0;
            long lngNoRowAffected = 0;
            string strSQLCommand = string.Empty;
            IDataParameter[] objParams = null;
            // Parameter cursor, reset to -1 before each statement so that the first ++n writes
            // index 0.
            int n = 0;

            // Created before the try so the finally block can dispose it on every path; one
            // instance serves all four inserts and supplies the database time.
            clsHRPTableService objService = new clsHRPTableService();
            try
            {
                // Read from the database server, not the local machine, and read only once, so
                // every row that uses it shares a single instant.
                DateTime dtmCurTime = objService.m_mthGetDateCurrentTimeByDataBase();

                #region t_bse_patientidx
                strSQLCommand = @"insert into t_bse_patientidx
                              (patientid_chr,
                               inpatientid_chr,
                               idcard_chr,
                               homeaddress_vchr,
                               sex_chr,
                               birth_dat,
                               name_vchr,
                               homephone_vchr,
                               insuranceid_vchr,
                               difficulty_vchr,
                               govcard_chr,hjalririaid_chr)
                            values
                              (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                // The parameter count must equal the twelve ? placeholders. Values bind by
                // position, so the assignments below must follow the column list order exactly.
                objService.CreateDatabaseParameter(12, ref objParams);

                n = -1;
                objParams[++n].Value = p_objPatientIdxVO.m_strPATIENTID_CHR;
                objParams[++n].Value = p_objPatientIdxVO.m_strINPATIENTID_CHR;
                objParams[++n].Value = p_objPatientIdxVO.m_strIDCARD_CHR;
                objParams[++n].Value = p_objPatientIdxVO.m_strHOMEADDRESS_VCHR;
                objParams[++n].Value = p_objPatientIdxVO.m_strSEX_CHR;
                // DateTime.Parse throws on a null, empty or malformed birth date, and the outer
                // catch then aborts the whole registration before any later insert runs.
                objParams[++n].Value = DateTime.Parse(p_objPatientIdxVO.m_strBIRTH_DAT);
                objParams[++n].Value = p_objPatientIdxVO.m_strNAME_VCHR;
                objParams[++n].Value = p_objPatientIdxVO.m_strHOMEPHONE_VCHR;
                objParams[++n].Value = p_objPatientIdxVO.m_strINSURANCEID_VCHR;
                objParams[++n].Value = p_objPatientIdxVO.m_strDIFFICULTY_VCHR;
                objParams[++n].Value = p_objPatientIdxVO.m_strGOVCARD_CHR;
                objParams[++n].Value = p_strHjalririaID;
                // Neither the returned code nor the affected-row count is checked here; only an
                // exception stops the sequence before the next insert.
                lngFun = objService.lngExecuteParameterSQL(strSQLCommand, ref lngNoRowAffected, objParams);
                #endregion

                #region t_bse_patient
                strSQLCommand =
@"insert into t_bse_patient
                                (patientid_chr, inpatientid_chr, lastname_vchr, idcard_chr,
                                 married_chr, birthplace_vchr, homeaddress_vchr, sex_chr,
                                 nationality_vchr, firstname_vchr, birth_dat, race_vchr,
                                 nativeplace_vchr, occupation_vchr, name_vchr, homephone_vchr,
                                 officephone_vchr, insuranceid_vchr, mobile_chr,
                                 officeaddress_vchr, employer_vchr, officepc_vchr, homepc_chr,
                                 email_vchr, contactpersonfirstname_vchr,
                                 contactpersonlastname_vchr, contactpersonaddress_vchr,
                                 contactpersonphone_vchr, contactpersonpc_chr,
                                 patientrelation_vchr, firstdate_dat, isemployee_int, status_int,
                                 deactivate_dat, operatorid_chr, modify_dat, paytypeid_chr,
                                 govcard_chr, bloodtype_chr, ifallergic_int, allergicdesc_vchr,
                                 difficulty_vchr, district_vchr, registertime_dat,
                                 registerman_vchr, modifytime_dat, modifyman_vchr, hjalririaid_chr)
                         values (?, ?, ?, ?,
                                 ?, ?, ?, ?,
                                 ?, ?, ?, ?,
                                 ?, ?, ?, ?,
                                 ?, ?, ?,
                                 ?, ?, ?, ?,
                                 ?, ?,
                                 ?, ?,
                                 ?, ?,
                                 ?, ?, ?, ?,
                                 ?, ?, ?, ?,
                                 ?, ?, ?, ?,
                                 ?, ?, ?, ?,
                                 ?, ?, ?)";

                // 48 parameters for 48 columns, so after the last assignment n must be 47. Adding
                // a column means changing the SQL, this count and the assignment sequence
                // together.
                objService.CreateDatabaseParameter(48, ref objParams);

                n = -1;
                objParams[++n].Value = p_objPatientVO.m_strPATIENTID_CHR;
                objParams[++n].Value = p_objPatientVO.m_strINPATIENTID_CHR;
                objParams[++n].Value = p_objPatientVO.m_strLASTNAME_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strIDCARD_CHR;
                objParams[++n].Value = p_objPatientVO.m_strMARRIED_CHR;
                objParams[++n].Value = p_objPatientVO.m_strBIRTHPLACE_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strHOMEADDRESS_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strSEX_CHR;
                objParams[++n].Value = p_objPatientVO.m_strNATIONALITY_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strNAME_VCHR;
                objParams[++n].Value = DateTime.Parse(p_objPatientVO.m_strBIRTH_DAT);
                objParams[++n].Value = p_objPatientVO.m_strRACE_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strNATIVEPLACE_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strOCCUPATION_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strNAME_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strHOMEPHONE_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strOFFICEPHONE_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strINSURANCEID_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strMOBILE_CHR;
                objParams[++n].Value = p_objPatientVO.m_strOFFICEADDRESS_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strEMPLOYER_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strOFFICEPC_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strHOMEPC_CHR;
                objParams[++n].Value = p_objPatientVO.m_strEMAIL_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strCONTACTPERSONFIRSTNAME_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strCONTACTPERSONLASTNAME_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strCONTACTPERSONADDRESS_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strCONTACTPERSONPHONE_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strCONTACTPERSONPC_CHR;
                objParams[++n].Value = p_objPatientVO.m_strPATIENTRELATION_VCHR;
                // The first-visit date is required: an unparsable value goes to the outer catch
                // and aborts the transaction, unlike the deactivation date below.
                objParams[++n].Value = DateTime.Parse(p_objPatientVO.m_strFIRSTDATE_DAT);
                objParams[++n].Value = p_objPatientVO.m_intISEMPLOYEE_INT;
                objParams[++n].Value = p_objPatientVO.m_intSTATUS_INT;
                // The deactivation date is optional. The array index ++n is evaluated before Parse
                // runs, so when Parse throws, n has already advanced; the catch steps back and
                // forward again to land on the same slot. Trace: after status_int n is 32, ++n
                // makes 33, Parse fails, --n gives 32, ++n gives 33, and deactivate_dat receives
                // null.
                try
                {
                    objParams[++n].Value = DateTime.Parse(p_objPatientVO.m_strDEACTIVATE_DAT);
                }
                catch
                {
                    --n;
                    objParams[++n].Value = null;
                }
                objParams[++n].Value = p_objPatientVO.m_strOPERATORID_CHR;
                // The modify date and the register time below are parsed without a fallback, so
                // either one being unparsable aborts the registration.
                objParams[++n].Value = DateTime.Parse(p_objPatientVO.m_strMODIFY_DAT);
                objParams[++n].Value = p_objPatientVO.m_strPAYTYPEID_CHR;
                objParams[++n].Value = p_objPatientVO.m_strGOVCARD_CHR;
                objParams[++n].Value = p_objPatientVO.m_strBLOODTYPE_CHR;
                objParams[++n].Value = p_objPatientVO.m_intIFALLERGIC_INT;
                objParams[++n].Value = p_objPatientVO.m_strALLERGICDESC_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strDIFFICULTY_VCHR;
                objParams[++n].Value = p_objPatientVO.m_strDistrict;
                objParams[++n].Value = DateTime.Parse(p_objPatientVO.m_strRegistertime_dat);
                objParams[++n].Value = p_objPatientVO.m_strRegisterman_vchr;
                // modifytime_dat and modifyman_vchr are left null for a newly registered patient.
                objParams[++n].Value = null;
                objParams[++n].Value = null;
                objParams[++n].Value = p_strHjalririaID;
                lngFun = objService.lngExecuteParameterSQL(strSQLCommand, ref lngNoRowAffected, objParams);
                #endregion

                #region t_bse_patientcard
                strSQLCommand =
@"insert into t_bse_patientcard
                              (patientcardid_chr, patientid_chr, issue_date, status_int, hjalririaid_chr)
                            values
                              (?, ?, ?, ?, ?)";

                // Rebuilds the shared array with five slots; the previous 48-slot array is
                // replaced, not reused.
                objService.CreateDatabaseParameter(5, ref objParams);

                n = -1;
                objParams[++n].Value = p_objPatientCardVO.m_strPATIENTCARDID_CHR;
                objParams[++n].Value = p_objPatientCardVO.m_strPATIENTID_CHR;
                // The issue date comes from the database time read at the start, not from the card
                // object.
                objParams[++n].Value = dtmCurTime;
                objParams[++n].Value = p_objPatientCardVO.m_intSTATUS_INT;
                objParams[++n].Value = p_strHjalririaID;
                lngFun = objService.lngExecuteParameterSQL(strSQLCommand, ref lngNoRowAffected, objParams);
                #endregion

                #region t_bse_patientidentityno
                strSQLCommand = "insert into t_bse_patientidentityno (patientid_chr, paytypeid_chr, idno_vchr, hjalririaid_chr) values (?, ?, ?, ?)";

                objService.CreateDatabaseParameter(4, ref objParams);

                n = -1;
                // The patient id is taken from the card object, so it has to carry the same id as
                // the patient and index objects for the four rows to describe one patient.
                objParams[++n].Value = p_objPatientCardVO.m_strPATIENTID_CHR;
                // A fixed pay-type code and a null identity number; no caller data feeds these two
                // columns.
                objParams[++n].Value = "0001";
                objParams[++n].Value = null;
                objParams[++n].Value = p_strHjalririaID;
                lngFun = objService.lngExecuteParameterSQL(strSQLCommand, ref lngNoRowAffected, objParams);
                #endregion

            }
            catch (Exception objEx)
            {
                // The exception is logged, the transaction votes to abort and -1 is returned.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                ContextUtil.SetAbort();
                lngFun = -1;
            }
            finally
            {
                // Runs after both success and failure, releasing the service whether or not an
                // insert threw.
                objService.Dispose();
                objService = null;
            }
            // Either the result of the last insert or -1 when any step threw.
            return lngFun;
        }
    }
}
