/*
 * Serves outpatient patient-registration data through one COM+ component. It reads, inserts,
 * updates and deletes rows in the patient index, patient detail, patient card, identity-number,
 * pay-card binding and signature tables, usually filtered by a p_strHjalririaID value. Most
 * methods follow one pattern: build an Oracle SQL string with positional ? markers, create a
 * clsHRPTableService, fill the parameter array in marker order, execute, log any exception through
 * clsLogText, and dispose the service. The composite methods m_lngPatientAffair and
 * m_lngModifyPatientAffair chain the single-table methods in a fixed order, end with two message
 * senders, and call ContextUtil.SetAbort on failure so the shared transaction rolls back.
 * m_SetPatientVo and the Construct* helpers map rows to value objects and skip DBNull columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Drawing;
using System.Security.Principal;
using Microsoft.VisualBasic;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.MessageSender.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Svc;

namespace jalmeDor.Opd.Register.Svc
{
    /// <summary>
    /// Transaction(Required) runs every call inside a COM+ transaction, joining the caller's if
    /// there is one. ObjectPooling lets instances be reused between calls, and the class declares
    /// no fields, so each method keeps its state in locals. Methods marked AutoComplete vote to
    /// commit when they return normally and to abort when an exception escapes them. This is why
    /// the methods that rethrow after logging also roll back, while the methods that swallow
    /// exceptions leave earlier writes in the transaction.
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(Enabled = true)]
    public class clsPatientSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Loads one t_bse_patient row, matched on patient ID and p_strHjalririaID, into
        /// p_objTable. The method returns the service's result code. If an exception is logged
        /// instead, it returns 0, and p_objTable holds whatever the out argument last received.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetPatientInfo(string p_strPatientID, string p_strHjalririaID,out DataTable p_objTable)
        {
            // The out parameter is assigned at once because C# requires a value on every return
            // path, including the exception path that skips the query.
            p_objTable = new DataTable();
            long lngRes = 0;
            string strSql = @"select   a.patientid_chr,
                                  a.inpatientid_chr,
                                  a.lastname_vchr,
                                  a.idcard_chr,
                                  a.cardtype_chr,
                                  a.married_chr,
                                  a.birthplace_vchr,
                                  a.homeaddress_vchr,
                                  a.sex_chr,
                                  a.nationality_vchr,
                                  a.firstname_vchr,
                                  a.birth_dat,
                                  a.race_vchr,
                                  a.nativeplace_vchr,
                                  a.occupation_vchr,
                                  a.name_vchr,
                                  a.homephone_vchr,
                                  a.officephone_vchr,
                                  a.insuranceid_vchr,
                                  a.mobile_chr,
                                  a.officeaddress_vchr,
                                  a.employer_vchr,
                                  a.officepc_vchr,
                                  a.homepc_chr,
                                  a.email_vchr,
                                  a.contactpersonfirstname_vchr,
                                  a.contactpersonlastname_vchr,
                                  a.contactpersonaddress_vchr,
                                  a.contactpersonphone_vchr,
                                  a.contactpersonpc_chr,
                                  a.patientrelation_vchr,
                                  a.firstdate_dat,
                                  a.isemployee_int,
                                  a.status_int,
                                  a.deactivate_dat,
                                  a.operatorid_chr,
                                  a.modify_dat,
                                  a.paytypeid_chr,
                                  a.optimes_int,
                                  a.govcard_chr,
                                  a.bloodtype_chr,
                                  a.ifallergic_int,
                                  a.allergicdesc_vchr,
                                  a.difficulty_vchr,
                                  a.extendid_vchr,
                                  a.inpatienttempid_vchr,
                                  a.district_vchr,
                                  a.registertime_dat,
                                  a.registerman_vchr,
                                  a.modifytime_dat,
                                  a.modifyman_vchr,
                                  a.opfurtherdiag_int,
                                  a.opfurtherdiagdoct_chr,
                                  a.opfurtherdiagdate_dat,
                                  a.villageaddress_vchr
                                  from t_bse_patient a
                                  where a.patientid_chr = ? and a.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objparams = null;
                // There are two markers, so the order of the values matters: the first ? compares
                // patientid_chr and the second compares hjalririaid_chr. Swapping objparams[0] and
                // objparams[1] would silently match no row.
                objHRPSvc.CreateDatabaseParameter(2, out objparams);
                objparams[0].Value = p_strPatientID;
                objparams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_objTable, objparams);
            }
            catch (Exception objEx)
            {
                string strErrInfo = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                // The service is disposed and the reference is cleared on both paths, so the
                // data-access object never outlives this call.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Checks whether p_strHealthCard is held by an active binding under the scope:
        /// paycardtype_int 1, paycardstatus_int 1 and a matching card number. Returns 1 when at
        /// least one row matches. Returns -1 when no row matches and after any logged exception.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetPatientcardtype(string p_strHjalririaID, string p_strHealthCard)
        {
            long lngRes = -1;
            clsHRPTableService obj = new clsHRPTableService();
            string strSQL = "";
            IDataParameter[] objParamsArr=null;
            try
            {
                strSQL = @"select patientid_chr from t_bse_patientcardtype t where t.hjalririaid_chr = ? and t.paycardtype_int= 1 and t.paycardno_vchr= ? and t.paycardstatus_int= 1";
                obj.CreateDatabaseParameter(2, out objParamsArr);
                objParamsArr[0].Value = p_strHjalririaID;
                objParamsArr[1].Value = p_strHealthCard;
                DataTable dtb=null;
                // The service's return code is ignored here, and only the row count decides the
                // result. If the call leaves dtb null, reading Rows throws into the catch block
                // and the method returns -1.
                obj.lngGetDataTableWithParameters(strSQL, out dtb, objParamsArr);
                if (dtb.Rows.Count > 0)
                {
                    lngRes = 1;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                if (obj != null)
                {
                    obj.Dispose();
                    obj = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Binds a pay card to a patient unless the same active binding already exists: same scope,
        /// card type and card number, with status 1. Returns 5 for an existing binding. Returns the
        /// lookup's negative code if the lookup fails. Otherwise returns the insert's result, or -1
        /// after a logged exception.
        /// </summary>
        [AutoComplete()]
        public long m_lngAddNewPatientcardtype(string p_strHjalririaID, clsPatientcardtypeVO p_objVO)
        {
            long lngRes = -1;
            clsHRPTableService obj = new clsHRPTableService();
            string strSQL = "";
            IDataParameter[] objParamsArr = null;
            try
            {
                //判断现在是否有已经存在的有效绑定帐户否则方为无效的操作返回
                strSQL = @"select 1 from t_bse_patientcardtype t where t.hjalririaid_chr = ? and t.paycardtype_int= ? and t.paycardno_vchr= ? and t.paycardstatus_int= 1";
                obj.CreateDatabaseParameter(3, out objParamsArr);
                objParamsArr[0].Value = p_strHjalririaID;
                objParamsArr[1].Value = p_objVO.m_intPAYCARDTYPE_INT;
                objParamsArr[2].Value = p_objVO.m_strPAYCARDNO_VCHR;
                DataTable dt = null;
                lngRes = obj.lngGetDataTableWithParameters(strSQL, out dt, objParamsArr);
                // A negative lookup code is passed straight back to the caller, so the caller sees
                // the service's own error value rather than -1.
                if (lngRes < 0) 
                {
                    // The service is disposed and nulled here, before the early return. The
                    // finally block still runs on that return, finds null, and does not dispose
                    // the object a second time.
                    if (obj != null)
                    {
                        obj.Dispose();
                        obj = null;
                    }
                    return lngRes;
                }
                // Either a null table or zero rows counts as "no binding yet". Only that case
                // reaches the insert, so calling the method twice with the same card adds one row
                // and then returns 5.
                if (dt == null || dt.Rows.Count == 0)
                {

                    // New rows always start with paycardstatus_int 1, and modify_dat takes the
                    // database clock (sysdate), not the caller's time. m_lngUpdatePatientcardtype
                    // later matches on that stored modify_dat.
                    strSQL = @" insert into t_bse_patientcardtype
                                              (patientid_chr,
                                               modify_dat,
                                               paycardtype_int,
                                               paycardno_vchr,
                                               paycardstatus_int,
                                               hjalririaid_chr,
                                               cardpsw)
                                            values
                                              (?, sysdate, ?, ?, 1,?,?)";
                    // A new five-slot array replaces the lookup parameters. Values go in marker
                    // order: patient ID, card type, card number, scope, then cardpsw.
                    obj.CreateDatabaseParameter(5, out objParamsArr);

                    objParamsArr[0].Value = p_objVO.m_strPATIENTID_CHR;
                    objParamsArr[1].Value = p_objVO.m_intPAYCARDTYPE_INT;
                    objParamsArr[2].Value = p_objVO.m_strPAYCARDNO_VCHR;
                    objParamsArr[3].Value = p_strHjalririaID;
                    objParamsArr[4].Value = p_objVO.m_strCardPSW_CHR;
                    
                    long lngResult = -1;
                    lngRes = obj.lngExecuteParameterSQL(strSQL, out lngResult, objParamsArr);
                }
                else
                {
                    // Returning from inside the try block still runs the finally block, so the
                    // service is disposed on this path as well.
                    return 5;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                lngRes = -1;
            }
            finally
            {
                if (obj != null)
                {
                    obj.Dispose();
                    obj = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Updates the status and card number of one binding row. The row is found by patient, card
        /// type, scope and the exact modify_dat the caller read earlier.
        /// </summary>
        [AutoComplete()]
        public long m_lngUpdatePatientcardtype(string p_strHjalririaID, clsPatientcardtypeVO p_objVO)
        {
            long lngRes = -1;
            clsHRPTableService obj = new clsHRPTableService();
            IDataParameter[] objParamsArr = null;
            string strSQL = "";
            try
            {

                // modify_dat is part of the WHERE clause and is compared with m_strMODIFY_DAT
                // after TO_DATE parses it with 'yyyy-mm-dd hh24:mi:ss'. A timestamp that no longer
                // equals the stored one therefore matches no row, and the statement changes
                // nothing instead of overwriting a newer change.
                strSQL = @"update t_bse_patientcardtype t
   set t.paycardstatus_int = ?, t.paycardno_vchr = ?, t.paycardtype_int = ?
 where t.patientid_chr = ?
   and t.paycardtype_int = ?
   and t.hjalririaid_chr = ?
   and t.modify_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                obj.CreateDatabaseParameter(7, out objParamsArr);
                objParamsArr[0].Value = p_objVO.m_intPAYCARDSTATUS_INT;
                objParamsArr[1].Value = p_objVO.m_strPAYCARDNO_VCHR;
                // Slots 2 and 4 both take m_intPAYCARDTYPE_INT. The SET clause therefore writes
                // back the same card type that the WHERE clause matched, so this method never
                // changes a binding's card type.
                objParamsArr[2].Value = p_objVO.m_intPAYCARDTYPE_INT;
                objParamsArr[3].Value = p_objVO.m_strPATIENTID_CHR;
                objParamsArr[4].Value = p_objVO.m_intPAYCARDTYPE_INT;
                objParamsArr[5].Value = p_strHjalririaID;
                objParamsArr[6].Value = p_objVO.m_strMODIFY_DAT;
                
                long lngResult = -1;
                lngRes = obj.lngExecuteParameterSQL(strSQL, out lngResult, objParamsArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                lngRes = -1;
            }
            finally
            {
                if (obj != null)
                {
                    obj.Dispose();
                    obj = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Replaces the identity number for one patient and pay type: it deletes any existing row
        /// for (scope, pid, paytypeid) and then inserts the new one. A null or blank pid returns 0
        /// before any service is created.
        /// </summary>
        [AutoComplete()]
        public long m_lngInsertPatientidentityno(string pid, string paytypeid, string idno,string p_strHjalririaID)
        {
           string m_strSQL = "";
            long m_lngResult = 0;
            long m_lngRowsAffect = 0;
            if (pid == null || pid.Trim() == string.Empty) return 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                IDataParameter[] objParams = null;

                m_strSQL = "delete from t_bse_patientidentityno where hjalririaid_chr = ? and patientid_chr = ? and paytypeid_chr = ?";
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = pid;
                objParams[2].Value = paytypeid;
                // Deleting first means a repeated call leaves exactly one row for the key instead
                // of adding another. The insert's result then overwrites the delete's result.
                m_lngRowsAffect = objHRPSvc.lngExecuteParameterSQL(m_strSQL , out m_lngResult, objParams);

                // The \r\n and the spaces inside this literal are only whitespace within the SQL
                // text. The four markers bind patient, pay type, number and scope in that order.
                m_strSQL = "insert into t_bse_patientidentityno(patientid_chr, paytypeid_chr, idno_vchr,hjalririaid_chr)\r\n                                                    values (?, ?, ?, ?)";
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = pid;
                objParams[1].Value = paytypeid;
                objParams[2].Value = idno;
                objParams[3].Value = p_strHjalririaID;
                m_lngRowsAffect = objHRPSvc.lngExecuteParameterSQL(m_strSQL, out m_lngResult, objParams);

                // On the success path the service is disposed and nulled here, so the finally
                // block skips it. If an exception is thrown, the finally block does the disposal
                // instead.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            // Returns the value lngExecuteParameterSQL returned for the insert, not the out row
            // count. After a logged exception it returns whatever the last completed call set, or
            // 0 if no call finished.
            return m_lngRowsAffect;
        }

        /// <summary>
        /// Looks for an existing patient under the scope whose card ID or index cell phone equals
        /// m_strCellPhoneNum. Returns false only when the query yields a null or empty table.
        /// Returns true when rows are found and also after a logged exception, so
        /// m_lngPatientAffair treats a failed lookup the same as a duplicate.
        /// </summary>
        public  bool m_lngGetExitPatient(string p_strHjalririaID, clsclsPatientIdxVO objPatienIdxVO)
        {       
            long m_lngRes = 0;
            // The join requires a card row and an index row with the same patient ID and scope. A
            // patient without a card row is therefore never found here, even if the index phone
            // matches.
            string   strSQL = @"select distinct f.patientid_chr from  t_bse_patientcard b,t_bse_patientidx f where (b.patientcardid_chr = ? or
       f.cellphone_chr =?)
       and b.patientid_chr=f.patientid_chr
       and b.hjalririaid_chr=f.hjalririaid_chr and b.hjalririaid_chr=?";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParam = null;
                objHRPSvc.CreateDatabaseParameter(3, out objParam);
                // The same phone value is bound to both the patientcardid_chr comparison and the
                // cellphone_chr comparison. A number stored as a card ID therefore also counts as
                // a match.
                objParam[0].Value =objPatienIdxVO.m_strCellPhoneNum;
                objParam[1].Value = objPatienIdxVO.m_strCellPhoneNum;
                objParam[2].Value = p_strHjalririaID;
                DataTable dtb = null;
                m_lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtb, objParam);
                if (dtb == null || dtb.Rows.Count == 0)
                {
                    return false;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return true;
        }
        /// <summary>
        /// Registers a new patient from start to finish. It rejects a duplicate phone with -3,
        /// creates the index row (m_strID1 receives its sequence ID), creates the detail row
        /// (m_strID2), issues a card (cardId and patientID), then queues two notification messages.
        /// All four out values start as null, so they are defined on every early return.
        /// </summary>
        [AutoComplete()]
        public long m_lngPatientAffair(IPrincipal p_objPrincipal,string p_strHjalririaID,out string m_strID1, out string m_strID2, clsclsPatientIdxVO objPatienIdxVO, clsPatient_VO objPatienVO, clsPatientCardVO objPatienCardVO,out string cardId,out string patientID)
        {
           
           long  m_lngRes = 0;
            m_strID1= null;
            m_strID2=null;
            cardId= null;
            patientID = null;
           
            //判断是否已存在记录
            if (m_lngGetExitPatient(p_strHjalririaID, objPatienIdxVO))
            {
                // The method returns -3 without calling SetAbort, because nothing has been written
                // yet at this point.
                return -3;
            }
            
            // The index insert runs first because its sequence-generated ID is the key that every
            // later step reuses.
            m_lngRes = m_lngAddNewPatientIdx(p_objPrincipal,p_strHjalririaID, out m_strID1, objPatienIdxVO);
            if (m_lngRes < 0)
            {
                // SetAbort votes to roll back the COM+ transaction. Nothing from this call is
                // committed even though the method returns normally with the negative code.
                ContextUtil.SetAbort();
                return m_lngRes;
            }
            // The new index ID is copied into both value objects, so the detail row is inserted
            // under the same patient ID as the index row.
            objPatienIdxVO.m_strPATIENTID_CHR = m_strID1;
            objPatienVO.m_strPATIENTID_CHR = objPatienIdxVO.m_strPATIENTID_CHR;
            // m_lngAddNewPatient sets its out ID from objPatienVO.m_strPATIENTID_CHR before it
            // does anything else. So m_strID2 equals m_strID1 even when that method later fails.
            m_lngRes = m_lngAddNewPatient(p_objPrincipal, out m_strID2, objPatienVO);
            if (m_lngRes < 0)
            {
                ContextUtil.SetAbort();
                return m_lngRes;
            }

            objPatienVO.m_strPATIENTID_CHR = m_strID2;
            patientID = objPatienVO.m_strPATIENTID_CHR;
            // The card row is keyed by the same patient ID, so the index, detail and card rows all
            // share one key.
            objPatienCardVO.m_strPATIENTID_CHR = objPatienVO.m_strPATIENTID_CHR;
            m_lngRes = m_lngAddNewPatientCard(p_objPrincipal, p_strHjalririaID, out cardId, objPatienCardVO);
            
            // Only -2 (card number already in use) stops the flow here. Throwing under
            // AutoComplete aborts the transaction, which rolls back the index and detail rows. Any
            // other card result is overwritten by the message step below.
            if (m_lngRes == -2)
            {
                throw (new Exception("卡号已经被占用！"));
            }
           #region --------------------发送门诊挂号短信---------------------------

            // The first sender is disposed in the finally block. A negative result, or an
            // exception that sets m_lngRes to -1, makes that finally block call SetAbort, which
            // rolls back the whole registration.
            clsSvc_DataBaseMessageSender objSvc_DataBaseMessageSender = new clsSvc_DataBaseMessageSender();
            
            try
            {
                // The arguments are the literal code, the value 1, the scope, and the index ID
                // m_strID1, in the order AddMsg_SynchroTransmitter takes them.
                m_lngRes = objSvc_DataBaseMessageSender.AddMsg_SynchroTransmitter("10001", 1,p_strHjalririaID,m_strID1);
            }
            catch(Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                m_lngRes = -1;
            }
            finally
            {
                objSvc_DataBaseMessageSender.Dispose();
                objSvc_DataBaseMessageSender = null;
                if(m_lngRes<0)
                {
                    ContextUtil.SetAbort();
                }
            }
            #endregion --------------------发送门诊挂号短信---------------------------

            // A second message is queued through clsAppointmentMessageSender. No Dispose call is
            // made on it here; the finally block only clears the reference.
            clsAppointmentMessageSender objMessageSender = new clsAppointmentMessageSender();
            try
            {
                // m_lngAddMessage takes the patient ID before the scope, which is the reverse of
                // the first sender's argument order.
                m_lngRes = objMessageSender.m_lngAddMessage("10001", 1,m_strID1, p_strHjalririaID);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                m_lngRes = -1;
            }
            finally
            {
                objMessageSender = null;
                if (m_lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
            } 
            
            // The returned value is the second sender's result, so a successful registration
            // reports whatever m_lngAddMessage returned.
            return m_lngRes;
        }

        /// <summary>
        /// Updates an existing patient across the index, card and detail tables, then queues two
        /// messages. The results of the three update calls overwrite one another and none of them
        /// triggers SetAbort. Only a negative message result or an exception from a sender aborts
        /// the transaction.
        /// </summary>
        [AutoComplete()]
        public long m_lngModifyPatientAffair(IPrincipal p_objPrincipal, string p_strHjalririaID,clsclsPatientIdxVO objPatienIdxVO, clsPatient_VO objPatienVO, clsPatientCardVO objReCardVO)
        {

            // When no cell phone is given, the home phone is used in its place. The index
            // CELLPHONE_CHR column and the card phone below are therefore filled from the same
            // fallback value.
            if (string.IsNullOrEmpty(objPatienIdxVO.m_strCellPhoneNum))
            {
                objPatienIdxVO.m_strCellPhoneNum =objPatienIdxVO.m_strHOMEPHONE_VCHR;
            }
            // The index row is updated first; its result is kept only until the card step
            // overwrites it.
            long  m_lngRes = m_lngModifyPatientIdx(p_objPrincipal,p_strHjalririaID, objPatienIdxVO);
            if (string.IsNullOrEmpty(objReCardVO.m_strCellNum))
            {
                objReCardVO.m_strCellNum = objPatienIdxVO.m_strHOMEPHONE_VCHR;
            }
            // m_lngModifyPatientCard2 inserts a card row when the patient has none, and otherwise
            // updates the phone and card number on the existing rows.
            m_lngRes = m_lngModifyPatientCard2(p_objPrincipal,p_strHjalririaID, objReCardVO);
            // The detail update is keyed by the index value object's patient ID, which overrides
            // any ID objPatienVO carried in.
            objPatienVO.m_strPATIENTID_CHR = objPatienIdxVO.m_strPATIENTID_CHR;
            // m_lngModifyPatientRe also backs up the old detail row and synchronizes the lab and
            // exam request tables before this method goes on to the messages.
            m_lngRes = m_lngModifyPatientRe(p_objPrincipal,p_strHjalririaID,objPatienVO);

            #region --------------------发送门诊挂号短信---------------------------

            clsSvc_DataBaseMessageSender objSvc_DataBaseMessageSender = new clsSvc_DataBaseMessageSender();
            try
            {
                // Uses message type 2 here, where m_lngPatientAffair uses 1. The patient ID is
                // passed as the last argument.
                m_lngRes = objSvc_DataBaseMessageSender.AddMsg_SynchroTransmitter("10001", 2,p_strHjalririaID, objPatienVO.m_strPATIENTID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                m_lngRes = -1;
            }
            finally
            {
                objSvc_DataBaseMessageSender.Dispose();
                objSvc_DataBaseMessageSender = null;
                if (m_lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
            }
            #endregion --------------------发送门诊挂号短信---------------------------

            clsAppointmentMessageSender objMessageSender = new clsAppointmentMessageSender();
            try
            {
                // Uses 5 as the second argument. The patient ID comes before the scope, matching
                // the argument order m_lngAddMessage takes.
                m_lngRes = objMessageSender.m_lngAddMessage("10001", 5, objPatienVO.m_strPATIENTID_CHR, p_strHjalririaID);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                m_lngRes = -1;
            }
            finally
            {
                objMessageSender = null;
                if (m_lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }
            } 
            
            return m_lngRes;
        }

        /// <summary>
        /// Inserts or updates an identity number for one patient and pay type. It looks for an
        /// existing row joined to t_bse_patientpaytype, updates IDNO_VCHR when a row is found, and
        /// inserts otherwise. A null or blank patient ID returns 0, and a failed lookup returns -1.
        /// </summary>
        [AutoComplete()]
        public long m_lngAddPatientIdTypeIdNo(string p_strPATIENTID_CHR, string p_strPAYTYPEID_CHR, string p_strNo,string p_strHjalririaID)
        {
            if (p_strPATIENTID_CHR == null || p_strPATIENTID_CHR.Trim() == string.Empty)
            {
                return 0;
            }
            long m_lngRes = 0;
            string m_strSQL = @"insert into t_bse_patientidentityno( PATIENTID_CHR,PAYTYPEID_CHR,IDNO_VCHR,HJALRIRIAID_CHR) values (?, ?, ?, ?) ";
            bool blnExit = false;
            
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                // Because of the join to t_bse_patientpaytype, an identity row whose pay type has
                // no pay-type row under this scope is not found, so the insert branch runs for it.
                string strQuerySQL = "SELECT   A.PATIENTID_CHR,A.PAYTYPEID_CHR,A.IDNO_VCHR,B.PAYTYPENAME_VCHR ,B.INTERNALFLAG_INT  from t_bse_patientidentityno A ,t_bse_patientpaytype B where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and A.PAYTYPEID_CHR = B.PAYTYPEID_CHR   and A.PATIENTID_CHR = ?  and  a.PAYTYPEID_CHR = ? ";
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                // Every statement here trims the patient ID and left-pads it with zeros to 10
                // characters, so ' 123' becomes '0000000123'. Callers may pass the short form.
                objParams[2].Value = p_strPATIENTID_CHR.Trim().PadLeft(10, '0');
                objParams[3].Value = p_strPAYTYPEID_CHR;
                DataTable objTable = new DataTable();
                // This empty table is replaced through the out argument. A negative code returns
                // -1 before the row count is read.
                m_lngRes = objHRPSvc.lngGetDataTableWithParameters(strQuerySQL, out objTable, objParams);
                if (m_lngRes < 0)
                {
                    return -1;
                }
                // Any matching row, even more than one, switches to the UPDATE, which then
                // rewrites IDNO_VCHR on all rows with that key.
                if (objTable.Rows.Count > 0)
                {
                    blnExit = true;
                }
                long lngAffected = -1;
                if (blnExit)
                {
                    string strUpdateSQL = "update t_bse_patientidentityno set IDNO_VCHR = ?     where hjalririaid_chr = ? and PATIENTID_CHR = ? and PAYTYPEID_CHR = ?";
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = p_strNo;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strPATIENTID_CHR.Trim().PadLeft(10, '0');
                    objParams[3].Value = p_strPAYTYPEID_CHR;

                    m_lngRes = objHRPSvc.lngExecuteParameterSQL(strUpdateSQL, out lngAffected, objParams);
                }
                else
                {
                    // The insert reuses the four-marker SQL prepared at the top, in the order
                    // patient ID, pay type, number, scope.
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = p_strPATIENTID_CHR.Trim().PadLeft(10, '0');
                    objParams[1].Value = p_strPAYTYPEID_CHR;
                    objParams[2].Value = p_strNo.Trim();
                    objParams[3].Value = p_strHjalririaID;
                    m_lngRes = objHRPSvc.lngExecuteParameterSQL(m_strSQL, out lngAffected, objParams);
                }
                // Returning from inside the try block still runs the finally block, so the service
                // is disposed.
                return m_lngRes;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            
            // This line is reached only after a logged exception, and it returns whatever the last
            // completed call set.
            return m_lngRes;
        }

        /// <summary>
        ///	增加患者病历信息
        /// </summary>
        /// <param name="p_objPrincipal">当前操作人的身份对象</param>
        /// <param name="p_objPatientVO">病历信息</param>
        /// <returns>0：成功 -1：失败</returns>
        [AutoComplete()]
        public long m_lngAddNewPatient(IPrincipal p_objPrincipal, clsPatient_VO p_objPatientVO, string status,string p_strHjalririaID)
        {

            // Inserts a patient in three steps that share one clsHRPTableService: the 12-column
            // index row, then the detail row through p_lngAddNewPatientDetailInfo, then a card
            // through p_lngIssueNewPatientCard. Each step overwrites lngRes, so the returned value
            // is the card step's result, which is 1 when no new card was requested.
            long lngRes = 0;

            //个人信息
            clsHRPTableService obj = new clsHRPTableService();
            try
            {
            IDataParameter[] objParamsArr = null;
            // There are twelve slots, matching the twelve ? markers of the INSERT below in column
            // order.
            obj.CreateDatabaseParameter(12, out objParamsArr);
            objParamsArr[0].Value = p_objPatientVO.m_strPATIENTID_CHR;    //医疗卡号
            objParamsArr[1].Value = p_objPatientVO.m_strINPATIENTID_CHR;  //住院号
            objParamsArr[2].Value = p_objPatientVO.m_strIDCARD_CHR;       //公民身份证号码
            objParamsArr[3].Value = p_objPatientVO.m_strHOMEADDRESS_VCHR; //现住址
            objParamsArr[4].Value = p_objPatientVO.m_strSEX_CHR;          //性別
            // birth_dat is set only when Information.IsDate accepts the string. Otherwise the slot
            // stays null, and the loop below turns it into DBNull.
            if (Information.IsDate(p_objPatientVO.m_strBIRTH_DAT))
            {
                objParamsArr[5].Value = DateTime.Parse(p_objPatientVO.m_strBIRTH_DAT);
            }
            objParamsArr[6].Value = p_objPatientVO.m_strNAME_VCHR;        //患者姓名
            objParamsArr[7].Value = p_objPatientVO.m_strHOMEPHONE_VCHR;   //家庭电话
            objParamsArr[8].Value = p_objPatientVO.m_strINSURANCEID_VCHR; //医疗保险号：医保静态数据标识串
            objParamsArr[9].Value = p_objPatientVO.m_strDIFFICULTY_VCHR;  //疑难病标志
            objParamsArr[10].Value = p_objPatientVO.m_strGOVCARD_CHR;     //公费证号
            objParamsArr[11].Value = p_strHjalririaID;                     //医院编码

            long lngRowsAffected = -1;

            // ADO.NET sends SQL NULL only for DBNull.Value, not for a C# null. This loop therefore
            // converts every unset slot before execution.
            for (int i = 0; i < objParamsArr.Length; i++)
            {
                if (objParamsArr[i].Value == null)
                {
                    objParamsArr[i].Value = DBNull.Value;
                }
            }

            string strSQL = @"INSERT INTO t_bse_PATIENTIDX(PATIENTID_CHR, INPATIENTID_CHR, idcard_chr, 
			homeaddress_vchr, sex_chr, birth_dat, name_vchr, homephone_vchr, insuranceid_vchr,DIFFICULTY_VCHR,GOVCARD_CHR,hjalririaid_chr) 
			VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?,?,?,?)";
            // The index row goes in first, and its result is overwritten by the next two steps.
            lngRes = obj.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParamsArr);

             //病人详细资料
            lngRes = p_lngAddNewPatientDetailInfo(p_strHjalririaID,p_objPatientVO, obj);

            

            //发卡
            lngRes = p_lngIssueNewPatientCard(p_strHjalririaID, p_objPatientVO, obj);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                // When p_lngIssueNewPatientCard actually inserts a card, it has already disposed
                // obj in its own finally block. This finally block disposes obj again on every
                // path.
                if (obj != null)
                {
                    obj.Dispose();
                    obj = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        ///	修改患者病历信息
        /// </summary>
        /// <param name="p_objPrincipal">当前操作人的身份对象</param>
        /// <param name="p_objPatientVO">病历信息</param>
        /// <returns>0：成功 -1：失败</returns>
        [AutoComplete()]
        public long m_lngUpdatePatient(IPrincipal p_objPrincipal, clsPatient_VO p_objPatientVO,string p_strHjalririaID)
        {
            // Delegates to m_lngModifyPatientRe. This update therefore also backs up the old row,
            // synchronizes the lab and exam request tables, and handles signature data.
            return m_lngModifyPatientRe(p_objPrincipal, p_strHjalririaID, p_objPatientVO);
        }


        /// <summary>
        ///	增加患者病历详细信息
        /// </summary>
        /// <param name="p_objPatientVO">患者病历信息</param>
        /// <param name="p_objHRPSvc">HRP系统服务</param>
        /// <returns>0：成功 -1：失败</returns>
        private long p_lngAddNewPatientDetailInfo(string p_strHjalririaID,clsPatient_VO p_objPatientVO, clsHRPTableService p_objHRPSvc)
        {
            // Inserts the 42-column t_bse_patient row for a new patient, using the caller's
            // service. The method does not dispose that service; its finally block clears only the
            // local reference. Dates go through Information.IsDate and DateTime.Parse, and any
            // slot left null is converted to DBNull before execution. The method returns the
            // execution result, or 0 after a logged exception.
            long lngRes = 0;

            try
            {
                IDataParameter[] objParamsArr = null;
                // There are 42 slots, one for each ? in the VALUES list, in the exact column order
                // of the INSERT. Adding a column means adding a slot, a marker and a column name,
                // all at the same position.
                p_objHRPSvc.CreateDatabaseParameter(42, out objParamsArr);

                objParamsArr[0] .Value=p_objPatientVO.m_strPATIENTID_CHR;               
                // modify_dat, birth_dat and firstdate_dat are set to null when the string is not a
                // date. The conversion loop then sends them as DBNull rather than failing the
                // insert.
                if (Information.IsDate(p_objPatientVO.m_strMODIFY_DAT)) 
                {
                    objParamsArr[1].Value=DateTime.Parse(p_objPatientVO.m_strMODIFY_DAT);
                }
                else
                {
                    objParamsArr[1].Value = null;
                }
                objParamsArr[2].Value=p_objPatientVO.m_strINPATIENTID_CHR;
                objParamsArr[3].Value=p_objPatientVO.m_strIDCARD_CHR;
                objParamsArr[4].Value=p_objPatientVO.m_strMARRIED_CHR;
                objParamsArr[5].Value=p_objPatientVO.m_strBIRTHPLACE_VCHR;
                objParamsArr[6].Value=p_objPatientVO.m_strHOMEADDRESS_VCHR;           
                objParamsArr[7].Value=p_objPatientVO.m_strSEX_CHR;
                objParamsArr[8].Value=p_objPatientVO.m_strNATIONALITY_VCHR;
                if (Information.IsDate(p_objPatientVO.m_strBIRTH_DAT))
                {
                    objParamsArr[9].Value=DateTime.Parse(p_objPatientVO.m_strBIRTH_DAT);
                }
                else
                {
                    objParamsArr[9].Value = null;
                }
                objParamsArr[10].Value=p_objPatientVO.m_strRACE_VCHR;
                objParamsArr[11].Value=p_objPatientVO.m_strNATIVEPLACE_VCHR;
                objParamsArr[12].Value=p_objPatientVO.m_strOCCUPATION_VCHR;
                objParamsArr[13].Value=p_objPatientVO.m_strNAME_VCHR;
                objParamsArr[14].Value=p_objPatientVO.m_strHOMEPHONE_VCHR;
                objParamsArr[15].Value=p_objPatientVO.m_strOFFICEPHONE_VCHR;
                objParamsArr[16].Value=p_objPatientVO.m_strINSURANCEID_VCHR;
                objParamsArr[17].Value=p_objPatientVO.m_strMOBILE_CHR;
                objParamsArr[18].Value=p_objPatientVO.m_strOFFICEADDRESS_VCHR;
                objParamsArr[19].Value=p_objPatientVO.m_strEMPLOYER_VCHR;
                objParamsArr[20].Value=p_objPatientVO.strOfficeZip;
                objParamsArr[21].Value=p_objPatientVO.strHomeZip;
                objParamsArr[22].Value=p_objPatientVO.m_strEMAIL_VCHR;
                objParamsArr[23].Value=p_objPatientVO.m_strCONTACTPERSONLASTNAME_VCHR;
                objParamsArr[24].Value=p_objPatientVO.m_strCONTACTPERSONADDRESS_VCHR;
                objParamsArr[25].Value=p_objPatientVO.m_strCONTACTPERSONPHONE_VCHR;
                objParamsArr[26].Value=p_objPatientVO.m_strCONTACTPERSONPC_CHR;
                objParamsArr[27].Value=p_objPatientVO.strContactRelation;//联系人关系

                if (Information.IsDate(p_objPatientVO.m_strFIRSTDATE_DAT))
                {
                    objParamsArr[28].Value=DateTime.Parse(p_objPatientVO.m_strFIRSTDATE_DAT);
                }
                else
                {
                    objParamsArr[28].Value = null;
                }
                if (Information.IsNumeric(p_objPatientVO.m_intISEMPLOYEE_INT))
                {
                    objParamsArr[29].Value=p_objPatientVO.m_intISEMPLOYEE_INT;
                }
                if (Information.IsNumeric(p_objPatientVO.m_intISEMPLOYEE_INT))
                {
                    objParamsArr[30].Value=p_objPatientVO.m_intSTATUS_INT;
                }
                if (Information.IsDate(p_objPatientVO.m_strDEACTIVATE_DAT))
                {
                    objParamsArr[31].Value=DateTime.Parse(p_objPatientVO.m_strDEACTIVATE_DAT);
                }
                objParamsArr[32].Value=p_objPatientVO.m_strOPERATORID_CHR;
                objParamsArr[33].Value=p_objPatientVO.m_strGOVCARD_CHR;
                objParamsArr[34].Value=p_objPatientVO.m_strBLOODTYPE_CHR;
                objParamsArr[35].Value=p_objPatientVO.m_intIFALLERGIC_INT;
                objParamsArr[36].Value=p_objPatientVO.m_strALLERGICDESC_VCHR;
                objParamsArr[37].Value=p_objPatientVO.m_strDIFFICULTY_VCHR;
                objParamsArr[38].Value = p_objPatientVO.m_blnIsVip ? 1 : 0;//是否是重要病人：0：否，1：是
                objParamsArr[39].Value = p_objPatientVO.m_strGovOrgCode;
                objParamsArr[40].Value = p_strHjalririaID;//医院编码
                objParamsArr[41].Value = p_objPatientVO.m_strOPDPATIENTSOURCES_CHR;


                long lngRowsAffected = -1;


                // Every null slot, including dates left unset, becomes DBNull.Value before the
                // statement runs.
                for (int i = 0; i < objParamsArr.Length; i++)
                {
                    if (objParamsArr[i].Value == null)
                    {
                        objParamsArr[i].Value = DBNull.Value;
                    }
                }

                string strSQL = @"insert into t_bse_patient(patientid_chr, 
                          modify_dat, 
                          inpatientid_chr, 
                          idcard_chr, 
                          married_chr, 
                          birthplace_vchr, 
                          homeaddress_vchr, 
                          sex_chr, 
                          nationality_vchr, 
                          birth_dat, 
                          race_vchr, 
                          nativeplace_vchr, 
                          occupation_vchr, 
                          name_vchr, 
                          homephone_vchr, 
                          officephone_vchr, 
                          insuranceid_vchr, 
                          mobile_chr, 
                          officeaddress_vchr, 
                          employer_vchr, 
                          officepc_vchr, 
                          homepc_chr, 
                          email_vchr, 
                          contactpersonlastname_vchr, 
                          contactpersonaddress_vchr, 
                          contactpersonphone_vchr, 
                          contactpersonpc_chr, 
                          patientrelation_vchr, 
                          firstdate_dat, 
                          isemployee_int, 
                          status_int, 
                          deactivate_dat, 
                          operatorid_chr,
                          govcard_chr,
                          bloodtype_chr,
                          ifallergic_int,
                          allergicdesc_vchr,
                          difficulty_vchr,isvip_int,govorgcode_chr,hjalririaid_chr,opdpatientsources_chr
                          )
						  values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                lngRes = p_objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParamsArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                // Only the parameter reference is cleared here. The service stays open for the
                // caller, which goes on to issue a card with it.
                if (p_objHRPSvc != null)
                {
                    p_objHRPSvc = null;
                }
            }
			
            return lngRes;
        }


        /// <summary>
        ///	病历发卡(保存)
        /// </summary>
        /// <param name="p_objPrincipal">当前操作人的身份对象</param>
        /// <param name="p_objPatientVO">病历对象</param>
        /// <returns>0：成功 -1：失败</returns>
        [AutoComplete()]
        public long m_lngIssueNewPatientCard(IPrincipal p_objPrincipal,clsPatient_VO p_objPatientVO,string status ,string p_strHjalririaID)
        {
            // Public wrapper that issues a card with its own service. When blnNewPatientCard is
            // true, the helper disposes that service in its finally block, and the service is
            // disposed again here.
            clsHRPTableService obj = new clsHRPTableService();
            long lngRes = p_lngIssueNewPatientCard(p_strHjalririaID,p_objPatientVO, obj);
            obj.Dispose();
            obj = null;
            return lngRes;       
        }
        [AutoComplete()]
        private long p_lngIssueNewPatientCard(string p_strHjalririaID,clsPatient_VO p_objPatientVO, clsHRPTableService p_objHRPSvc)
        {
             // Inserts a t_bse_patientcard row only when blnNewPatientCard is set, and returns the
             // insert result. Otherwise it returns 1 without touching the database. When it does
             // insert, its finally block disposes the service passed in, so callers must not use
             // that service afterwards.
             long lngRes = 0;

            if (p_objPatientVO.blnNewPatientCard)
            {
                try
                {
                    IDataParameter[] objParamsArr = null;
                    p_objHRPSvc.CreateDatabaseParameter(4, out objParamsArr);
                    // The card ID is trimmed before binding. A null m_strPatientCardID throws
                    // here; the exception is logged and lngRes stays 0.
                    objParamsArr[0].Value = p_objPatientVO.m_strPatientCardID.Trim();
                    objParamsArr[1].Value = p_objPatientVO.m_strPATIENTID_CHR;
                    // issue_date is set only when the string parses as a date. Otherwise the slot
                    // stays null and is sent as DBNull.
                    if (Information.IsDate(p_objPatientVO.strPatientCard_IssueDate))
                    {
                        objParamsArr[2].Value = DateTime.Parse(p_objPatientVO.strPatientCard_IssueDate);
                    }
                    objParamsArr[3].Value = p_strHjalririaID;



                    long lngRowsAffected = -1;

                    for (int i = 0; i < objParamsArr.Length; i++)
                    {
                        if (objParamsArr[i].Value == null)
                        {
                            objParamsArr[i].Value = DBNull.Value;
                        }
                    }

                    // The row carries only card ID, patient ID, issue date and scope, so
                    // status_int gets whatever the table itself supplies.
                    string strSQL = @"insert into t_bse_patientcard(patientcardid_chr, patientid_chr, issue_date,hjalririaid_chr) values(?, ?, ?,?)";



                    lngRes = p_objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParamsArr);

                }
                catch (Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    bool blnIsSucceed = objLogger.LogError(objEx);
                }
                finally
                {
                    if (p_objHRPSvc != null)
                    {
                        p_objHRPSvc.Dispose();
                        p_objHRPSvc = null;
                    }
                }
            }
            else
            {
                lngRes = 1;
            }

            return lngRes;
        }

        //获得卡号
        public void m_mthGetCardNO(out string newCard)
        {
            // Asks the service for a new 10-character PATIENTCARDID_CHR value for
            // t_bse_patientcard. There is no try block, so an exception from lngGenerateID
            // propagates to the caller.
            clsHRPTableService obj = new clsHRPTableService();

            obj.lngGenerateID(10, "PATIENTCARDID_CHR", "t_bse_patientcard", out newCard);

            obj.Dispose();
            obj = null;

        }


        /// <summary>
        /// 根据模糊搜索查找病人信息列表
        /// </summary>
        /// <param name="p_objPrincipal">当前操作人的身份对象</param>
        /// <param name="intQueryType">查找类型: 姓名=0 卡号=1</param>
        /// <param name="p_strFuzzyField">模糊查询字段名，如NAME_VCHR</param>
        /// <param name="p_strFuzzyValue">模糊查询值</param>
        /// <param name="p_strOrderByField">排序字段名，如NAME_VCHR</param>
        /// <param name="p_blnDesc">是否按降序排序，默认不按降序排序</param>
        /// <param name="objPatientList">输出参数，按病历号排序的病人简要信息数组</param>
        /// <returns>0-无病册记录,>0-记录数</returns>
        [AutoComplete()]
        public long m_lngGetPatientListByFuzzyCriteria(IPrincipal p_objPrincipal,int intQueryType, string p_strFuzzyField, string p_strFuzzyValue,
			string p_strOrderByField, bool p_blnDesc,string p_strHjalririaID, out clsPatient_VO[] objPatientList)
        {
            // Searches index rows joined to active cards by a prefix pattern. intQueryType 0
            // filters on a caller-named index column, and 1 filters on the card ID. Returns the
            // service's code, and fills objPatientList only when rows come back.
            bool blnIsSimplePatientVO = false;
            bool blnHasFuzzyValue = false;
            string strOrderBy = null;
            // The base query joins index rows to card rows with status_int 1 under the scope. The
            // two scope markers are always parameters 0 and 1, and the LIKE marker appended below
            // is parameter 2.
            string strSQL = @"SELECT a.patientid_chr, a.inpatientid_chr, a.idcard_chr, 
			a.homeaddress_vchr, a.sex_chr, a.birth_dat, a.name_vchr, a.homephone_vchr, a.insuranceid_vchr, 
			b.PATIENTCARDID_CHR FROM t_bse_patientidx a, t_bse_patientcard b 
			WHERE a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and a.patientid_chr = b.patientid_chr AND b.status_int=1 ";
            // For any intQueryType other than 0 or 1, neither branch runs: strOrderBy stays null
            // and only two parameters are created.
            switch (intQueryType)
            {
                //姓名
                case 0:
                    // Both names are concatenated into the SQL text rather than bound as
                    // parameters, so they must pass m_blnIsColumnName. If either fails, the method
                    // returns -1 with a null list.
                    if (!m_blnIsColumnName(p_strFuzzyField) || !m_blnIsColumnName(p_strOrderByField))
                    {
                        objPatientList = null;
                        return -1;
                    }
                    // Example: field NAME_VCHR and order field NAME_VCHR give '... AND a.NAME_VCHR
                    // LIKE ? ORDER BY a.NAME_VCHR', and ' DESC' is appended when p_blnDesc is
                    // true.
                    strOrderBy = strSQL + " AND a." + p_strFuzzyField + " LIKE ? ORDER BY a." + p_strOrderByField;
                    if (p_blnDesc == true)
                    {
                        strOrderBy = strOrderBy + " DESC";
                    }				
                    blnIsSimplePatientVO = true;
                    blnHasFuzzyValue = true;
                    break;

                    //卡号
                case 1:
                    // The card-ID branch uses a fixed column. p_strFuzzyField and
                    // p_strOrderByField are neither checked nor used in this branch.
                    strOrderBy = strSQL + " AND b." + @"PATIENTCARDID_CHR" +
                        " LIKE ? ORDER BY b." + @"PATIENTCARDID_CHR";
                    if (p_blnDesc == true)
                    {
                        strOrderBy = strOrderBy + " DESC";
                    }				
                    blnIsSimplePatientVO = true;
                    blnHasFuzzyValue = true;
                    break;
            }

            objPatientList = null;
            long lngRes = 0;
            clsHRPTableService obj = new clsHRPTableService();
            try
            {
                DataTable objTable = null;
                IDataParameter[] objParamsArr = null;
                // The parameter count follows blnHasFuzzyValue: 3 with a LIKE marker, 2 without.
                // It must equal the number of ? markers in the final text.
                obj.CreateDatabaseParameter(blnHasFuzzyValue ? 3 : 2, out objParamsArr);
                objParamsArr[0].Value = p_strHjalririaID;
                objParamsArr[1].Value = p_strHjalririaID;
                if (blnHasFuzzyValue)
                {
                    // Appending % makes this a prefix match: 'ZH' finds values that begin with ZH.
                    // Any % or _ inside p_strFuzzyValue also acts as a LIKE wildcard.
                    objParamsArr[2].Value = p_strFuzzyValue + "%";
                }
                lngRes = obj.lngGetDataTableWithParameters(strOrderBy, out objTable, objParamsArr);

                // Rows are mapped only when the service returns a positive code. Otherwise
                // objPatientList stays null.
                if (lngRes > 0)
                {
                    int intRowsCount = objTable.Rows.Count;
                    if (intRowsCount > 0)
                    {
                        objPatientList = new clsPatient_VO[intRowsCount];
                        for (int i = 0; i < intRowsCount; i++)
                        {
                            objPatientList[i] = new clsPatient_VO();
                            DataRow objRow = objTable.Rows[i];
                            // Passing the array element by ref lets ConstructPatientVO fill the
                            // value object created just above.
                            ConstructPatientVO(objRow, blnIsSimplePatientVO, ref objPatientList[i]);
                        }
                    }
                }
            }
            catch (Exception erro)
            {                 
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(erro);
            }
            finally
            {
                if (obj != null)
                {
                    obj.Dispose();
                    obj = null;
                }
            }
            return lngRes;
        } //m_lngGetPatientListByFuzzyCriteria

        /// <summary>
        /// 判断字段名是否为合法的数据库列名
        /// </summary>
        private static bool m_blnIsColumnName(string p_strName)
        {
            // Accepts a name only if it is non-empty, starts with a letter, and every character is
            // an ASCII letter, digit, '_', '$' or '#'. Example: 'NAME_VCHR' passes, '1NAME' fails
            // on its first character, and 'NAME VCHR' fails on the space.
            if (string.IsNullOrEmpty(p_strName) || !char.IsLetter(p_strName[0]))
            {
                return false;
            }
            foreach (char c in p_strName)
            {
                // The c < 128 test rejects non-ASCII letters that char.IsLetterOrDigit would
                // otherwise accept. This includes a non-ASCII first letter that passed the
                // IsLetter test above.
                if (!(c < 128 && (char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#')))
                {
                    return false;
                }
            }
            return true;
        }



        //得到最大卡号
        [AutoComplete()]
        public long m_lngGetMaxCard(IPrincipal p_objPrincipal,string p_strHjalririaID, out string arr)
        {
            // Finds the card row with the greatest patientcardid_chr under the scope and returns
            // its status_int in arr (column 1), not the card ID. With no cards under the scope, it
            // returns 0 and arr stays empty.
            string strSQL = null;

            // max() on a character column compares strings, so '9' ranks above '10'. Zero-padded
            // IDs of equal width keep string order and numeric order the same.
            strSQL = @"select patientcardid_chr, status_int
                          from t_bse_patientcard
                         where patientcardid_chr = (select max(patientcardid_chr)
                                                      from t_bse_patientcard
                                                     where hjalririaid_chr = ?)
                           and hjalririaid_chr = ?";


            long lngRes = 0;
            arr = "";
            clsHRPTableService obj = new clsHRPTableService();
            try
            {
                DataTable objTable = null;
                IDataParameter[] objParamsArr = null;
                obj.CreateDatabaseParameter(2, out objParamsArr);
                objParamsArr[0].Value = p_strHjalririaID;
                objParamsArr[1].Value = p_strHjalririaID;
                
                lngRes = obj.lngGetDataTableWithParameters(strSQL, out objTable, objParamsArr);
                // The row count is checked before lngRes, so an empty result returns 0 whatever
                // the service code was. A null table throws into the catch block instead.
                if (objTable.Rows.Count == 0) return 0;
                if (lngRes > 0)
                {
                    // Column 1 of the select list is status_int, so arr receives the status as
                    // text.
                    arr = objTable.Rows[0][1].ToString();
                }
            }
            catch (Exception erro)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(erro);
            }
            finally
            {
                if (obj != null)
                {
                    obj.Dispose();
                    obj = null;
                }
            }
            return lngRes;
        }//m_lngGetMaxCard

        /// <summary>
        ///封装对象
        /// </summary>
        /// <param name="objRow">输入参数，封装病历对象的数据行对象</param>
        /// <param name="blnIsSimplePatientVO">输入参数，是否显示简要病历信息</param>
        /// <param name="objPatientVO">输出参数，封装后的病历对象</param>
        private void ConstructPatientVO(DataRow objRow, bool blnIsSimplePatientVO, ref clsPatient_VO objPatientVO)
        {		

            //病历表patient映射	
            if (objRow["patientid_chr"] != DBNull.Value)
            {
                // Copies the ten columns of the fuzzy-search query into the value object. Strings
                // are trimmed, and DBNull columns are skipped so the object's existing defaults
                // stay in place. Every column name read here must appear in the caller's select
                // list, or the row indexer throws.
                objPatientVO.m_strPATIENTID_CHR = objRow["patientid_chr"].ToString().Trim();
            }

            if (objRow["inpatientid_chr"] != DBNull.Value)
            {
                objPatientVO.m_strINPATIENTID_CHR = objRow["inpatientid_chr"].ToString().Trim();
            }

            if (objRow["idcard_chr"] != DBNull.Value)
            {
                objPatientVO.m_strIDCARD_CHR = objRow["idcard_chr"].ToString().Trim();
            }

            if (objRow["homeaddress_vchr"] != DBNull.Value)
            {
                objPatientVO.m_strHOMEADDRESS_VCHR = objRow["homeaddress_vchr"].ToString().Trim();
            }

            if (objRow["sex_chr"] != DBNull.Value)
            {
                objPatientVO.m_strSEX_CHR = objRow["sex_chr"].ToString().Trim();
            }

            if (objRow["birth_dat"] != DBNull.Value)
            {
                // birth_dat is stored through ToString, so its text follows the current culture's
                // date format rather than a fixed pattern.
                objPatientVO.m_strBIRTH_DAT = objRow["birth_dat"].ToString().Trim();
            }

            if (objRow["name_vchr"] != DBNull.Value)
            {
                objPatientVO.m_strNAME_VCHR = objRow["name_vchr"].ToString().Trim();
            }

            if (objRow["homephone_vchr"] != DBNull.Value)
            {
                objPatientVO.m_strHOMEPHONE_VCHR = objRow["homephone_vchr"].ToString().Trim();
            }

            if (objRow["insuranceid_vchr"] != DBNull.Value)
            {
                objPatientVO.m_strINSURANCEID_VCHR = objRow["insuranceid_vchr"].ToString().Trim();
            }

            if (objRow["PATIENTCARDID_CHR"] != DBNull.Value)
            {
                objPatientVO.m_strPatientCardID = objRow["PATIENTCARDID_CHR"].ToString().Trim();
            }
        }

        /// <summary>
        /// 直接注册新病人并生成新卡号
        /// </summary>
        /// <param name="p_objPrincipal">当前操作人的身份对象</param>
        /// <param name="p_strHjalririaID">医院编号</param>
        /// <param name="p_objPatientVO">病历对象，返回新病历号和新卡号</param>
        /// <returns>发卡结果</returns>
        [AutoComplete()]
        public long m_lngAddNewPatientForLis(IPrincipal p_objPrincipal,string p_strHjalririaID, ref clsPatient_VO p_objPatientVO)
        {
            // Registers a patient directly. It gets new 10-character IDs for the index and the
            // card, writes them back into the ref value object, inserts the 12-column index row,
            // then issues the card through p_lngIssueNewPatientCard and returns that step's
            // result.
            long lngRes = 0;           
            string m_mthGetNewIdx;
            clsHRPTableService m_objHRPSvc = new clsHRPTableService();
            try
            {
                m_mthGetNewIdx = m_objHRPSvc.m_strGetNewID("t_bse_patientidx", "PATIENTID_CHR", 10);
                m_mthGetNewIdx = m_mthGetNewIdx.Trim();
                // The trimmed new ID becomes the value object's patient ID, which the card insert
                // reuses as its patientid_chr.
                p_objPatientVO.m_strPATIENTID_CHR = m_mthGetNewIdx;

                //发卡
                string strNewCardID = m_objHRPSvc.m_strGetNewID("T_BSE_PATIENTCARD", "PATIENTCARDID_CHR", 10);
                // The card number is generated separately from the patient ID, from the
                // PATIENTCARDID_CHR column of T_BSE_PATIENTCARD.
                p_objPatientVO.m_strPatientCardID = strNewCardID;
                // Setting blnNewPatientCard to true makes p_lngIssueNewPatientCard insert a row
                // instead of returning 1.
                p_objPatientVO.blnNewPatientCard = true;
                // DateTime.Now.ToString() uses the current culture. p_lngIssueNewPatientCard
                // parses the text back with IsDate and DateTime.Parse under the same culture.
                p_objPatientVO.strPatientCard_IssueDate = DateTime.Now.ToString().Trim();

                IDataParameter[] objParamsArr = null;
                m_objHRPSvc.CreateDatabaseParameter(12, out objParamsArr);
                objParamsArr[0].Value = p_objPatientVO.m_strPATIENTID_CHR;
                objParamsArr[1].Value = p_objPatientVO.m_strINPATIENTID_CHR;
                objParamsArr[2].Value = p_objPatientVO.m_strIDCARD_CHR;
                objParamsArr[3].Value = p_objPatientVO.m_strHOMEADDRESS_VCHR;
                objParamsArr[4].Value = p_objPatientVO.m_strSEX_CHR;
                if (Information.IsDate(p_objPatientVO.m_strBIRTH_DAT))
                {
                    objParamsArr[5].Value = DateTime.Parse(p_objPatientVO.m_strBIRTH_DAT);
                }          
                objParamsArr[6].Value = p_objPatientVO.m_strNAME_VCHR;             
                objParamsArr[7].Value = p_objPatientVO.m_strHOMEPHONE_VCHR;
                objParamsArr[8].Value = p_objPatientVO.m_strINSURANCEID_VCHR;
                objParamsArr[9].Value = p_objPatientVO.m_strDIFFICULTY_VCHR;
                objParamsArr[10].Value = p_objPatientVO.m_strGOVCARD_CHR;
                objParamsArr[11].Value = p_strHjalririaID;
               

                long lngRowsAffected = -1;

                for (int i = 0; i < objParamsArr.Length; i++)
                {
                    if (objParamsArr[i].Value == null)
                    {
                        objParamsArr[i].Value = DBNull.Value;
                    }
                }

                string strSQL = @"insert into t_bse_patientidx(patientid_chr, inpatientid_chr, idcard_chr, 
			homeaddress_vchr, sex_chr, birth_dat, name_vchr, homephone_vchr, insuranceid_vchr,difficulty_vchr,govcard_chr,hjalririaid_chr ) 
			values(?, ?, ?, ?, ?, ?, ?, ?, ?,?,?,?)";
                lngRes = m_objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParamsArr);


                // The index insert's result is overwritten here. The card step also disposes
                // m_objHRPSvc before the finally block disposes it again.
                lngRes = p_lngIssueNewPatientCard(p_strHjalririaID,p_objPatientVO, m_objHRPSvc);


                
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                if (m_objHRPSvc != null)
                {
                    m_objHRPSvc.Dispose();
                    m_objHRPSvc = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// 浏览今天所有注册病人信息
        /// </summary>
        /// <param name="p_objPrincipal">当前操作人的身份对象</param>
        /// <param name="dtbTodayPatient">今天注册的病人信息</param>
        /// <returns>查询结果</returns>
        [AutoComplete()]
        public long m_lngGetTodayPatient(IPrincipal p_objPrincipal,string p_strHjalririaID, ref DataTable dtbTodayPatient)
        {
            // Lists index rows for patients whose card was issued today under the scope. Unlike
            // most methods here, it rethrows after logging, so the caller sees the exception and
            // AutoComplete aborts the transaction.
            long lngRes = 0;
            // The TO_DATE mask is 'yyyy-mm-dd hh24:mi:ss', so this relies on ToShortDateString
            // producing a date in that order under the server's culture. The window runs from
            // 00:00:01 to 23:59:59, inclusive.
            string strFromDate = DateTime.Now.ToShortDateString() + " 00:00:01";
            string strToDate = DateTime.Now.ToShortDateString() + " 23:59:59";
            // A patient with several cards issued today appears once per card, because the query
            // joins card rows without DISTINCT.
            string strSQL = @"SELECT t1.* FROM t_bse_patientidx t1, t_bse_patientcard t2 WHERE t1.patientid_chr = t2.patientid_chr
								AND t2.issue_date BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss')" + "AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss')and t1.hjalririaid_chr = ? and t2.hjalririaid_chr = ?";
            dtbTodayPatient = null;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = strFromDate;
                objParams[1].Value = strToDate;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbTodayPatient, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                throw (objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 企业管理器病人信息维护起始页面修改保存修改的病人资料
        /// </summary>
        /// <param name="p_objPrincipal">当前操作人的身份对象</param>
        /// <param name="p_objPatientVO">病历对象</param>
        /// <returns>0-成功，-1-失败</returns>
        [AutoComplete()]
        public long m_lngSetPatient(IPrincipal p_objPrincipal, string p_strHjalririaID,ref clsPatient_VO p_objPatientVO)
        {
            // Updates seven index columns for one patient under the scope. Values are copied into
            // locals and then bound in marker order; nulls become DBNull, and any exception is
            // logged and rethrown.
            long lngRes = 0;
            string strlPatientID = p_objPatientVO.m_strPATIENTID_CHR;
            string strlInPatientID = p_objPatientVO.m_strINPATIENTID_CHR;
            string strlIDCARD = p_objPatientVO.m_strIDCARD_CHR;
            string strlHomeAddress = p_objPatientVO.m_strHOMEADDRESS_VCHR;
            string strlSex = p_objPatientVO.m_strSEX_CHR;
            string strlBirthDate = p_objPatientVO.m_strBIRTH_DAT;
            string strlName = p_objPatientVO.m_strNAME_VCHR;
            string strlHomePhone = p_objPatientVO.m_strHOMEPHONE_VCHR;
            string strlInsuranceID = p_objPatientVO.m_strINSURANCEID_VCHR;
            string strSQL = "UPDATE t_bse_patientidx SET IDCARD_CHR = ?,";
            // BIRTH_DAT is parsed by TO_DATE with the mask 'yyyy-mm-dd', so m_strBIRTH_DAT must
            // have exactly that form. Oracle rejects input that continues past the mask, such as
            // an appended time.
            strSQL = strSQL + "HOMEADDRESS_VCHR = ?,SEX_CHR = ?,BIRTH_DAT = TO_DATE(?,'yyyy-mm-dd'),";
            strSQL = strSQL + "NAME_VCHR = ?,HOMEPHONE_VCHR = ?,INSURANCEID_VCHR = ? ";
            strSQL = strSQL + "WHERE PATIENTID_CHR = ? and hjalririaid_chr = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(9, out objParams);
                objParams[0].Value = strlIDCARD;
                objParams[1].Value = strlHomeAddress;
                objParams[2].Value = strlSex;
                objParams[3].Value = strlBirthDate;
                objParams[4].Value = strlName;
                objParams[5].Value = strlHomePhone;
                objParams[6].Value = strlInsuranceID;
                objParams[7].Value = strlPatientID;
                objParams[8].Value = p_strHjalririaID;
                // Any null value becomes DBNull, so a null field clears the column instead of
                // failing the bind.
                for (int i = 0; i < objParams.Length; i++)
                {
                    if (objParams[i].Value == null)
                    {
                        objParams[i].Value = DBNull.Value;
                    }
                }
                long lngAffected = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAffected, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                throw (objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 删除病人的诊疗卡记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strPatientID"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngDelPatientCardIDByPatientID(IPrincipal p_objPrincipal, string strPatientID,string p_strHjalririaID)
        {
            // Deletes every card row of the patient under the scope and returns the service's
            // result. Exceptions are logged and rethrown, so AutoComplete aborts the transaction.
            long m_lngResult = -1;
            string m_strSQL = @"DELETE FROM T_BSE_PATIENTCARD WHERE hjalririaid_chr = ? and PATIENTID_CHR = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strPatientID;
                long lngAffected = -1;
                m_lngResult = objHRPSvc.lngExecuteParameterSQL(m_strSQL, out lngAffected, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                throw (objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return m_lngResult;
        }

        /// <summary>
        /// 删除病人索引信息
        /// </summary>
        /// <param name="p_objPrincipal">当前操作人的身份对象</param>
        /// <param name="strPatientID">病人编号</param>
        /// <returns>0-成功,-1-失败</returns>
        [AutoComplete()]
        public long m_lngDelPatientidxByPatientID(IPrincipal p_objPrincipal, string strPatientID,string p_strHjalririaID)
        {
            // Deletes the patient's index row under the scope. Like the card delete, it rethrows
            // after logging, so a failure rolls back the surrounding transaction.
            long m_lngResult = -1;
            string m_strSQL = @"DELETE FROM T_BSE_PATIENTIDX WHERE hjalririaid_chr = ? and PATIENTID_CHR = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strPatientID;
                long lngAffected = -1;
                m_lngResult = objHRPSvc.lngExecuteParameterSQL(m_strSQL, out lngAffected, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                throw (objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return m_lngResult;
        }

        /// <summary>
        /// 获取需要发卡的病人信息
        /// </summary>
        /// <param name="p_objPrincipal"> 输入参数，当前操作人的身份对象</param>
        /// <param name="strFromDat">输入参数，发卡开始日期</param>
        /// <param name="strToDat">输入参数，发卡结束日期</param>
        /// <param name="p_strHjalririaID">输入参数，医院编号</param>
        /// <param name="dtbPatientInfo">输出参数，返回病人信息数据表</param>
        /// <returns>0-无病册记录,>0-记录数</returns>
        [AutoComplete()]
        public long m_lngGetPatientInfoByDate(IPrincipal p_objPrincipal, string strFromDat,
            string strToDat,string p_strHjalririaID, out DataTable dtbPatientInfo)
        {
            // Uses the same join as m_lngGetTodayPatient but with bounds supplied by the caller.
            // The bounds must be strings in 'yyyy-mm-dd hh24:mi:ss' form, because TO_DATE parses
            // them with that mask, and BETWEEN includes both ends.
            long lngRes = 0;
            string strSQL = @"SELECT t1.* FROM t_bse_patientidx t1, t_bse_patientcard t2 WHERE t1.patientid_chr = t2.patientid_chr
								AND t2.issue_date BETWEEN TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss')" + "AND TO_DATE (?, 'yyyy-mm-dd hh24:mi:ss') and t1.hjalririaid_chr = ? and t2.hjalririaid_chr = ? ";

            dtbPatientInfo = null;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = strFromDat;
                objParams[1].Value = strToDat;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbPatientInfo, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                throw (objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }//m_lngGetPatientInfoByDate


        /// <summary>
        /// 获取病人的类型信息
        /// </summary>
        /// <param name="p_objPrincipal">输入参数，当前操作人的身份对象</param>
        /// <param name="objDictVOList">输出参数，类型组</param>
        /// <returns>获得结果，＜0为错误 为>0为记录数</returns>
        [AutoComplete()]
        public long m_lngGetPatientType(IPrincipal p_objPrincipal, string p_strHjalririaID,out clsDict_VO[] objDictVOList)
        {
            // Loads dictionary entries of kind '61' with dictid_chr greater than 0 into clsDict_VO
            // objects. Exceptions are logged and rethrown.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.PatientSvc", "m_lngGetPatientType");

            // The query takes no parameters and is not filtered by p_strHjalririaID, so every
            // scope sees the same entries.
            string strSQL = @"select a.jxcode_chr, a.wbcode_chr, a.pycode_chr, a.dictname_vchr,
       a.dictid_chr, a.dictkind_chr, a.dictseqid_chr, a.dictdefinecode_vchr
  from t_aid_dict a
 where  a.dictkind_chr = '61' and a.dictid_chr > 0"; //病人类型 = 61
 
            DataTable objTable = null;
            objDictVOList = null;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, out objTable);

                // An empty result still produces a zero-length array. Only a null table leaves
                // objDictVOList null.
                if (objTable != null)
                {
                    int rowCount = objTable.Rows.Count;
                    objDictVOList = new clsDict_VO[rowCount];
                    for (int i = 0; i < rowCount; i++)
                    {
                        objDictVOList[i] = new clsDict_VO();
                        ConstructDictVO(objTable.Rows[i], true, ref objDictVOList[i]);
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                throw (objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 封装病人类型对象
        /// </summary>
        /// <param name="objRow">输入参数，封装病历类型对象的数据行对象</param>
        /// <param name="blnIsSimplePatientVO">输入参数，是否显示简要病历类型信息</param>
        /// <param name="objDictVO">输出参数，封装后的病历类型对象</param>
        private void ConstructDictVO(DataRow objRow, bool blnIsSimplePatientVO, ref clsDict_VO objDictVO)
        {
            //字典表Dict映射		

            if (objRow["DICTID_CHR"] != DBNull.Value)
            {
                // Copies six dictionary columns into the value object, trimming strings and
                // skipping DBNull so existing values stay in place.
                objDictVO.m_strDictID = objRow["DICTID_CHR"].ToString().Trim();
            }
            if (objRow["DICTKIND_CHR"] != DBNull.Value)
            {
                objDictVO.m_strDictKind = objRow["DICTKIND_CHR"].ToString().Trim();
            }
            if (objRow["DICTNAME_VCHR"] != DBNull.Value)
            {
                objDictVO.m_strDictName = objRow["DICTNAME_VCHR"].ToString().Trim();
            }
            if (objRow["PYCODE_CHR"] != DBNull.Value)
            {
                objDictVO.m_strPyCode = objRow["PYCODE_CHR"].ToString().Trim();
            }
            if (objRow["JXCODE_CHR"] != DBNull.Value)
            {
                objDictVO.m_strJxCode = objRow["JXCODE_CHR"].ToString().Trim();
            }
            if (objRow["WBCODE_CHR"] != DBNull.Value)
            {
                objDictVO.m_strWbCode = objRow["WBCODE_CHR"].ToString().Trim();
            }
        }//ConstructDictVO 

        #region 密码卡

        /// <summary>
        /// 增加新患者
        /// </summary>
        /// <param name="p_objPrincipal">输入参数，当前操作人的身份对象</param>
        /// <param name="p_strRecordID">输出参数，患者编号</param>
        /// <param name="p_objRecord">输入参数，患者对象或n/值</param>
        /// <returns>添加结果，＜0为错误 为>0为记录数</returns>
        [AutoComplete()]
        public long m_lngAddNewPatient(IPrincipal p_objPrincipal, out string p_strRecordID,
           clsPatient_VO p_objRecord)
        {
            // Inserts the full 54-column t_bse_patient row and, when a fingerprint image or photo
            // is present, a t_bse_patientsign row. Returns -1 on a failed privilege check or a
            // logged insert exception. Otherwise it returns the result of the last statement
            // executed.
            long lngRes = 0;
            // p_strRecordID is set from the value object before anything else, so callers receive
            // it even when the privilege check or the insert fails.
            p_strRecordID = p_objRecord.m_strPATIENTID_CHR;

            // The privilege check is made against the name strings passed here. A negative result
            // returns -1 before the service is created.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngAddNewPatient");

            if (lngRes < 0) return -1;

            long lngResult = -1;

            clsHRPTableService objHRPSvc = new clsHRPTableService();

            string strUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string strSQL = @"insert into t_bse_patient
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
             difficulty_vchr, district_vchr,registertime_dat,
             registerman_vchr,modifytime_dat,modifyman_vchr,hjalririaid_chr,isvip_int,govorgcode_chr,
             streetinfoid_chr,idcarauthororg_chr,opdpatientsources_chr,registertypeid)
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
             ?, ?,?,?,?,
             ?, ?,?,?,?,?,?,?)";


            try
            {
                IDataParameter[] objParams = null;
                // There are 54 slots for the 54 ? markers, and slot n binds to the n-th name in
                // the column list. Inserting a column anywhere shifts every later index.
                objHRPSvc.CreateDatabaseParameter(54, out objParams);


                objParams[0].Value = p_objRecord.m_strPATIENTID_CHR;
                objParams[1].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[2].Value = p_objRecord.m_strLASTNAME_VCHR;
                objParams[3].Value = p_objRecord.m_strIDCARD_CHR;
                objParams[4].Value = p_objRecord.m_strMARRIED_CHR;
                objParams[5].Value = p_objRecord.m_strBIRTHPLACE_VCHR;
                objParams[6].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[7].Value = p_objRecord.m_strSEX_CHR;
                objParams[8].Value = p_objRecord.m_strNATIONALITY_VCHR;
                objParams[9].Value = p_objRecord.m_strNAME_VCHR;
                // DateTime.Parse throws on a null or unparseable birth date. The outer catch then
                // logs it, lngRes becomes -1, and the signature insert is skipped. The first date
                // and modify date below behave the same way.
                objParams[10].Value = DateTime.Parse(p_objRecord.m_strBIRTH_DAT);
                objParams[11].Value = p_objRecord.m_strRACE_VCHR;
                objParams[12].Value = p_objRecord.m_strNATIVEPLACE_VCHR;
                objParams[13].Value = p_objRecord.m_strOCCUPATION_VCHR;
                objParams[14].Value = p_objRecord.m_strNAME_VCHR;
                objParams[15].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[16].Value = p_objRecord.m_strOFFICEPHONE_VCHR;
                objParams[17].Value = p_objRecord.m_strINSURANCEID_VCHR;
                objParams[18].Value = p_objRecord.m_strMOBILE_CHR;
                objParams[19].Value = p_objRecord.m_strOFFICEADDRESS_VCHR;
                objParams[20].Value = p_objRecord.m_strEMPLOYER_VCHR;
                objParams[21].Value = p_objRecord.m_strOFFICEPC_VCHR;
                objParams[22].Value = p_objRecord.m_strHOMEPC_CHR;
                objParams[23].Value = p_objRecord.m_strEMAIL_VCHR;
                objParams[24].Value = p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR;
                objParams[25].Value = p_objRecord.m_strCONTACTPERSONLASTNAME_VCHR;
                objParams[26].Value = p_objRecord.m_strCONTACTPERSONADDRESS_VCHR;
                objParams[27].Value = p_objRecord.m_strCONTACTPERSONPHONE_VCHR;
                objParams[28].Value = p_objRecord.m_strCONTACTPERSONPC_CHR;
                objParams[29].Value = p_objRecord.m_strPATIENTRELATION_VCHR;
                objParams[30].Value = DateTime.Parse(p_objRecord.m_strFIRSTDATE_DAT);
                objParams[31].Value = p_objRecord.m_intISEMPLOYEE_INT;
                objParams[32].Value = p_objRecord.m_intSTATUS_INT;
                // The deactivate date is optional: a parse failure leaves the slot null instead of
                // failing the whole insert. The register time below is handled the same way.
                try
                {
                    objParams[33].Value = DateTime.Parse(p_objRecord.m_strDEACTIVATE_DAT);
                }
                catch
                {
                    objParams[33].Value = null;
                }
                objParams[34].Value = p_objRecord.m_strOPERATORID_CHR;
                objParams[35].Value = DateTime.Parse(p_objRecord.m_strMODIFY_DAT);
                objParams[36].Value = p_objRecord.m_strPAYTYPEID_CHR;
                objParams[37].Value = p_objRecord.m_strGOVCARD_CHR;
                objParams[38].Value = p_objRecord.m_strBLOODTYPE_CHR;
                objParams[39].Value = p_objRecord.m_intIFALLERGIC_INT;
                objParams[40].Value = p_objRecord.m_strALLERGICDESC_VCHR;
                objParams[41].Value = p_objRecord.m_strDIFFICULTY_VCHR;
                objParams[42].Value = p_objRecord.m_strDistrict;
                try
                {
                    objParams[43].Value = DateTime.Parse(p_objRecord.m_strRegistertime_dat);
                }
                catch
                {
                    objParams[43].Value = null;
                }
                objParams[44].Value = p_objRecord.m_strRegisterman_vchr;
                // modifytime_dat and modifyman_vchr start as empty strings for a new patient.
                objParams[45].Value = "";
                objParams[46].Value = "";
                // The scope written here comes from the value object's m_strHjalririaID, not from
                // a method parameter, so the caller must set it.
                objParams[47].Value = p_objRecord.m_strHjalririaID;
                objParams[48].Value = p_objRecord.m_blnIsVip ? 1 : 0;//是否是重要病人：0：否，1：是
                objParams[49].Value = p_objRecord.m_strGovOrgCode;
                objParams[50].Value = p_objRecord.m_strStreetInfoID;
                objParams[51].Value = p_objRecord.m_strIDCarAuthorOrg;
                objParams[52].Value = p_objRecord.m_strOPDPATIENTSOURCES_CHR;
                objParams[53].Value = p_objRecord.m_strREGISTERTYPEID_CHR;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngResult, objParams);

            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                // Setting -1 here also blocks the signature insert below, which requires lngRes >=
                // 0.
                lngRes = -1;
            }

            //指纹及照片
            if (lngRes >= 0 && (p_objRecord.m_imgFingerprint != null || p_objRecord.m_byteImg != null))
            {
                // The signature row is written only after a successful patient insert and only
                // when a fingerprint image or photo exists. m_byteFinger alone does not trigger
                // it.
                strSQL = @"insert into t_bse_patientsign
            (patientid_chr, fingerprint_grp, fingerprint_dta, patientpic_grp,hjalririaid_chr
            )
     values (?, ?, ?, ?,?
            )";

                IDataParameter[] objSignParams = null;
                objHRPSvc.CreateDatabaseParameter(5, out objSignParams);

                objSignParams[0].Value = p_objRecord.m_strPATIENTID_CHR;
                // The fingerprint image goes through clsCommon.m_mthConvertImage2Byte into
                // fingerprint_grp, while the raw m_byteFinger bytes go into fingerprint_dta.
                objSignParams[1].Value = clsCommon.m_mthConvertImage2Byte(p_objRecord.m_imgFingerprint);
                objSignParams[2].Value = p_objRecord.m_byteFinger;
                objSignParams[3].Value = p_objRecord.m_byteImg;
                objSignParams[4].Value = p_objRecord.m_strHjalririaID;
                try
                {
                    // If the signature insert fails, the failure is logged and lngRes keeps the
                    // patient insert's result, so the caller still sees success.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngResult, objSignParams);
                }
                catch (Exception objEx)
                {
                    //记下日志
                    string strMsg = objEx.Message;
                    clsLogText objLogger = new clsLogText();
                    bool blnIsSucceed = objLogger.LogError(objEx);
                }
            }

            // Disposal happens here rather than in a finally block. Both execution calls sit in
            // try blocks, so this line is reached after either outcome of those calls.
            objHRPSvc.Dispose();
            objHRPSvc = null;

            return lngRes;
        } // m_lngAddNewPatient

        /// <summary>
        /// 增加新患者索引信息
        /// </summary>
        /// <param name="p_objPrincipal">输入参数，当前操作人的身份对象</param>
        /// <param name="p_strRecordID">输出参数，患者编号</param>
        /// <param name="p_objRecord">输入参数，患者对象或n/值</param>
        /// <returns>添加结果，＜0为错误 为>0为记录数</returns>
        [AutoComplete()]
        public long m_lngAddNewPatientIdx(IPrincipal p_objPrincipal, string p_strHjalririaID, out string p_strRecordID,
          clsclsPatientIdxVO p_objRecord)
        {
            // Creates the index row for a new patient, takes its ID from the Oracle sequence
            // seq_patientidxid, and returns the ID in p_strRecordID. Returns -1 on a failed
            // privilege check or a logged insert exception.
            long lngRes = 0;
            p_strRecordID = "";

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngAddNewPatient");

            if (lngRes < 0) return -1;

            clsHRPTableService objHRPSvc = new clsHRPTableService();

            // nextval is read through dual so the ID is fixed before the insert. Each call
            // consumes one sequence value even if the insert later fails.
            string strSQL = "select seq_patientidxid.nextval seq_id from dual";
            DataTable objData = null;

            lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSQL, out objData);
            if (objData != null && objData.Rows.Count > 0)
            {
                // The sequence number is zero-padded to 10 characters, so 4521 becomes
                // '0000004521'.
                p_strRecordID = objData.Rows[0]["seq_id"].ToString().Trim().PadLeft(10, '0');
            }

            // If the sequence query failed, its code is returned and p_strRecordID stays empty.
            if (lngRes < 0) return lngRes;


            string strUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            strSQL = @"insert into t_bse_patientidx
            (patientid_chr, inpatientid_chr, idcard_chr, homeaddress_vchr,
             sex_chr, birth_dat, name_vchr, homephone_vchr, insuranceid_vchr,
             difficulty_vchr, govcard_chr,hjalririaid_chr ,CELLPHONE_CHR           )
     values (?, ?, ?, ?,
             ?, ?, ?, ?, ?,
             ?, ?, ? ,?
            )";


            try
            {

                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(13, out objParams);

                objParams[0].Value = p_strRecordID;
                objParams[1].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[2].Value = p_objRecord.m_strIDCARD_CHR;
                objParams[3].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[4].Value = p_objRecord.m_strSEX_CHR;
                // A birth date that DateTime.Parse cannot read throws into the catch block, and
                // the method returns -1.
                objParams[5].Value = DateTime.Parse(p_objRecord.m_strBIRTH_DAT);
                objParams[6].Value = p_objRecord.m_strNAME_VCHR;
                objParams[7].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[8].Value = p_objRecord.m_strINSURANCEID_VCHR;
                objParams[9].Value = p_objRecord.m_strDIFFICULTY_VCHR;
                objParams[10].Value = p_objRecord.m_strGOVCARD_CHR;
                objParams[11].Value = p_strHjalririaID;
                // This CELLPHONE_CHR value is the one m_lngGetExitPatient checks for duplicates on
                // later registrations.
                objParams[12].Value = p_objRecord.m_strCellPhoneNum;
             
                long lngResult = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngResult, objParams);

            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                lngRes = -1;

            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        } // m_lngAddNewPatientIdx

        /// <summary>
        /// 修改病人索引信息
        /// </summary>
        /// <param name="p_objPrincipal">输入参数，当前操作人的身份对象</param>
        /// <param name="p_strHjalririaID">输入参数，医院编号</param>
        /// <param name="p_objRecord">输入参数，患者对象或n/值</param>
        /// <returns>更新结果，＜0为错误 为>0为记录数</returns>
        [AutoComplete()]
        public long m_lngModifyPatientIdx(IPrincipal p_objPrincipal, string p_strHjalririaID, clsclsPatientIdxVO p_objRecord)
        {
            // Updates nine index columns, including CELLPHONE_CHR, for one patient under the
            // scope. After a logged exception the method returns the privilege-check value still
            // held in lngRes.
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngModifyPatientIdx");

            if (lngRes < 0) return -1;

            string strUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string strSQL = @"update t_bse_patientidx
   set inpatientid_chr = ?,
       idcard_chr = ?,
       homeaddress_vchr = ?,
       sex_chr = ?,
       birth_dat = to_date (?, 'YYYY-MM-DD hh24:mi:ss'),
       name_vchr = ?,
       homephone_vchr = ?,
       insuranceid_vchr = ? ,CELLPHONE_CHR=?
 where  hjalririaid_chr = ? and patientid_chr = ?";

            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {

                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(11, out objParams);

                objParams[0].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[1].Value = p_objRecord.m_strIDCARD_CHR;
                objParams[2].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[3].Value = p_objRecord.m_strSEX_CHR;
                // The birth date is sent as text and parsed by TO_DATE with 'YYYY-MM-DD
                // hh24:mi:ss'. The 'yyyy-MM-dd HH:mm:ss' form that m_SetPatientVo produces matches
                // this mask.
                objParams[4].Value = p_objRecord.m_strBIRTH_DAT;
                objParams[5].Value = p_objRecord.m_strNAME_VCHR;
                objParams[6].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[7].Value = p_objRecord.m_strINSURANCEID_VCHR;
                objParams[8].Value = p_objRecord.m_strCellPhoneNum;
                objParams[9].Value = p_strHjalririaID;
                objParams[10].Value = p_objRecord.m_strPATIENTID_CHR;
                long lngResult = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngResult, objParams);

            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);

            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 更新病人诊疗卡信息
        /// </summary>
        /// <param name="p_objPrincipal">输入参数，当前操作人的身份对象</param>
        /// <param name="p_strHjalririaID">输入参数，医院编号</param>
        /// <param name="p_objRecord">输入参数，诊疗卡对象</param>
        /// <returns>更新结果，＜0为错误 为>0为记录数</returns>
        [AutoComplete()]
        public long m_lngModifyPatientCard(IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatientCardInfoVO p_objRecord)
        {
            // Rewrites the card ID, card type and issue date on all card rows of the patient under
            // the scope, with no privilege check. m_strISSUE_DATE must be in 'YYYY-MM-DD
            // hh24:mi:ss' form for TO_DATE.
            long lngRes = 0;

            string strUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string strSQL = @"update t_bse_patientcard
   set patientcardid_chr = ?,cardtype_int = ?,
       issue_date = to_date (?, 'YYYY-MM-DD hh24:mi:ss')
 where  hjalririaid_chr = ? and patientid_chr = ?
";

            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {

                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(5, out objParams);

                objParams[0].Value = p_objRecord.m_strPATIENTCARDID_CHR;
                objParams[1].Value = p_objRecord.m_strPatientCardType;
                objParams[2].Value = p_objRecord.m_strISSUE_DATE;
                objParams[3].Value = p_strHjalririaID;
                 objParams[4].Value = p_objRecord.m_strPATIENTID_CHR;
                long lngResult = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngResult, objParams);

            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);

            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 修改Pateintcard的Cellphone字段,如果没有patientCard记录,插入一条
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngModifyPatientCard2(IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatientCardVO p_objRecord)
        {
            // Makes sure the patient has a card row carrying the phone number. It inserts one when
            // none exists, and otherwise updates cellphone_chr and patientcardid_chr on the
            // patient's existing rows.
            long lngRes = 0;
            
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            string strUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string strSQL = @"select t.patientid_chr
  from t_bse_patientcard t
 where t.patientid_chr = ?
   and t.hjalririaid_chr = ?";

            try
            {

                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_objRecord.m_strPATIENTID_CHR;
                objParams[1].Value = p_strHjalririaID;

                DataTable dtbTemp = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbTemp, objParams);
                // The insert branch needs a positive query code and an empty table. A failed or
                // non-positive query falls into the update branch, which then changes no rows if
                // none exist.
                if (lngRes > 0 && dtbTemp != null && dtbTemp.Rows.Count == 0)
                {
                    strSQL = @"insert into t_bse_patientcard
            (patientcardid_chr, patientid_chr, issue_date, status_int,hjalririaid_chr,cellphone_chr
            )
     values (?, ?, ?, ?,?,?
            )";

                    objParams = null;
                    objHRPSvc.CreateDatabaseParameter(6, out objParams);
                    
                    // For a newly inserted row, the phone number also serves as the card ID.
                    objParams[0].Value = p_objRecord.m_strCellNum;
                    objParams[1].Value = p_objRecord.m_strPATIENTID_CHR;
                    // strUpdateTime was formatted as 'yyyy-MM-dd HH:mm:ss' and is parsed back
                    // here, giving the current time to the second.
                    objParams[2].Value = DateTime.Parse(strUpdateTime);
                    objParams[3].Value = p_objRecord.m_intSTATUS_INT;
                    objParams[4].Value = p_strHjalririaID;
                    objParams[5].Value = p_objRecord.m_strCellNum;

                    long lngResult = -1;
                     lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngResult, objParams);
                }
                else
                {
                    // The update writes both the phone and the supplied card ID to every card row
                    // of the patient under the scope.
                    strSQL = @"update t_bse_patientcard
   set  cellphone_chr=? ,patientcardid_chr = ?  --在不启用诊疗卡时,默认手机号为诊疗卡号
 where  hjalririaid_chr = ? and patientid_chr = ?";
                    long lngResult = -1;
                    objParams = null;
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = p_objRecord.m_strCellNum;
                    objParams[1].Value = p_objRecord.m_strPATIENTCARDID_CHR;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_objRecord.m_strPATIENTID_CHR;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngResult, objParams);
                }
            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);

            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;



        }

        [AutoComplete()]
        public long m_lngAddNewPatientCard(IPrincipal p_objPrincipal, string p_strHjalririaID, out string CardId, clsPatientCardVO p_objRecord)
        {
            // Issues a card to the patient in p_objRecord. Status 3 generates a new number; any
            // other status uses the supplied number and returns -2 if a card with status_int other
            // than 0 already holds it. A later check moves to max+1 when the chosen number is
            // taken, and then the card row is inserted and its result returned.
            long lngRes = 0;
            CardId= null;
            if (p_objRecord.m_intSTATUS_INT == 3)//恢复时新分卡号
                CardId = null;
            else
                CardId = p_objRecord.m_strPATIENTCARDID_CHR;

            // The privilege check runs after CardId is set, so a -1 return still hands back the
            // supplied number for non-3 statuses.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngAddNewPatientCard");

            if (lngRes < 0) return -1;

            clsHRPTableService objHRPSvc = new clsHRPTableService();

            #region 重新发卡
            string strSQL = "";
            if (p_objRecord.m_intSTATUS_INT == 3)//恢复时
            {
                // m_lngGenerateNewID supplies the raw number, and m_strConvertAutoCardNo reformats
                // it. The boolean passed in is whether the system setting read with key '0000' for
                // this scope equals '1'.
                lngRes = objHRPSvc.m_lngGenerateNewID("T_BSE_PATIENTCARD", "PATIENTCARDID_CHR", out CardId);
                if (lngRes < 0) return lngRes;
                CardId = clsAotoPatientCard.m_strConvertAutoCardNo(objHRPSvc.m_strGetSysSettingValue("0000", p_strHjalririaID) == "1", CardId);
            }
            else
            {
                
                strSQL = @"select patientcardid_chr
                           from t_bse_patientcard
                           where hjalririaid_chr = ? and patientcardid_chr = ? and status_int != 0";
                DataTable dtTemp = new DataTable();
                try
                {

                    IDataParameter[] objParams = null;
                    objHRPSvc.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = CardId;
                    clsLogText clsLog = new clsLogText();
                    clsLog.LogError(objParams.Length.ToString());
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtTemp, objParams);
                }
                catch (Exception objEx)
                {
                    //记下日志
                    string strMsg = objEx.Message;
                    clsLogText objLogger = new clsLogText();
                    bool blnIsSucceed = objLogger.LogError(objEx);

                }
                // A lookup exception is only logged, and the row check then runs on whatever
                // dtTemp holds at that point.
                if (dtTemp.Rows.Count > 0)
                {
                    // -2 is the code m_lngPatientAffair turns into an exception, which aborts the
                    // transaction.
                    return -2;
                }
            }

            /*******************卡号已使用时重新分新号在此方法获得********************************************/
            #region 获得新卡号

            //如果已用则重新取新卡号        
            strSQL = @"select patientcardid_chr
                           from t_bse_patientcard
                           where hjalririaid_chr = ? and patientcardid_chr = ? and status_int != 0";
            // This is a second in-use check on the final CardId. On the status-3 path it is the
            // only check, because the generated number is not compared anywhere before this point.
            DataTable dt = new DataTable();
            try
            {

                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = CardId;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);

            }

            //如果卡号已用则找下一个号
            if (lngRes > 0)
            {
                if (dt.Rows.Count > 0)
                {
                    // max(patientcardid_chr) is the greatest string, and +1 makes Oracle convert
                    // it to a number. '0000001234' gives 1235, which ToString turns into '1235'
                    // without the zero padding.
                    strSQL = @"select max(patientcardid_chr)+1 as patientcardid_chr from t_bse_patientcard where hjalririaid_chr = ?";
                    try
                    {
                        dt = null;
                        IDataParameter[] objParams = null;
                        objHRPSvc.CreateDatabaseParameter(1, out objParams);
                        objParams[0].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
                    }
                    catch (Exception objEx)
                    {
                        //记下日志
                        string strMsg = objEx.Message;
                        clsLogText objLogger = new clsLogText();
                        bool blnIsSucceed = objLogger.LogError(objEx);

                    }
                    if (lngRes > 0 && dt.Rows.Count > 0)
                    {
                        CardId = dt.Rows[0][0].ToString();
                        //更新取卡表中的max记录
                        strSQL = @"update t_aid_table_sequence_id
                                   set max_sequence_id_chr = ?
                                   where lower (table_name_vchr) = 't_bse_patientcard'
                                   and lower (col_name_vchr) = 'patientcardid_chr'
                                   and hjalririaid_chr = ?";

                        // The new number is written back into t_aid_table_sequence_id, the same
                        // row m_strGetZLCardNO increments, so later numbers from that method
                        // continue after it.
                        IDataParameter[] objUpdateParams = null;
                        objHRPSvc.CreateDatabaseParameter(2, out objUpdateParams);
                        objUpdateParams[0].Value = CardId;
                        objUpdateParams[1].Value = p_strHjalririaID;
                        long lngAffected = -1;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAffected, objUpdateParams);
                    }
                }
            }
            #endregion
            /***************************************************************************************************/
            string strIssueDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

             // status_int is the caller's status, including 3 on the regenerated-number path, and
             // cellphone_chr comes from m_strCellNum.
             strSQL = @"insert into t_bse_patientcard
            (patientcardid_chr, patientid_chr, issue_date, status_int,hjalririaid_chr,cellphone_chr
            )
     values (?, ?, ?, ?,?,?
            )";


            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(6, out objParams);
                objParams[0].Value = CardId;
                objParams[1].Value = p_objRecord.m_strPATIENTID_CHR;
                objParams[2].Value = DateTime.Parse(strIssueDate);
                objParams[3].Value = p_objRecord.m_intSTATUS_INT;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_objRecord.m_strCellNum;

                long lngResult = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngResult, objParams);
                // On success the service is disposed and the insert result is returned at once.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                return lngRes;
            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);

            }
            #endregion
            // This line is reached after a logged insert exception, and it returns the code of the
            // last statement that completed.
            return lngRes;
        }

        [AutoComplete()]
        public long m_lngDeletePatient(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID)
        {
            // Removes a patient's rows from four tables: card, detail, index and signature, in
            // that order, with the same two parameters each time. lngRes ends as the last delete's
            // result. An exception stops the loop and is logged without being rethrown, so the
            // deletes that already ran stay in the transaction.
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngDeletePatient");

            if (lngRes < 0) return -1;


            string strSQL = @"delete from  T_BSE_PATIENTCARD where hjalririaid_chr = ? and PATIENTID_CHR = ?";
            string strSQL1 = @"delete from  T_BSE_PATIENT where hjalririaid_chr = ? and PATIENTID_CHR = ?";
            string strSQL2 = @"delete from  T_BSE_PATIENTIDX where hjalririaid_chr = ? and PATIENTID_CHR = ?";
            string strSQL3 = @"delete from  T_BSE_PATIENTSIGN  where hjalririaid_chr = ? and PATIENTID_CHR = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                string[] strSQLArr = new string[] { strSQL, strSQL1, strSQL2, strSQL3 };
                for (int i = 0; i < strSQLArr.Length; i++)
                {
                    IDataParameter[] objParams = null;
                    // A fresh parameter array is built for each statement, because each statement
                    // binds its own two markers.
                    objHRPSvc.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = strPatientID;
                    long lngAffected = -1;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQLArr[i], out lngAffected, objParams);
                }
            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 检测病人是否可以被删除
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strPatientID"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngcommPatient(IPrincipal p_objPrincipal, string strPatientID,string p_strHjalririaID)
        {
            // Decides whether a patient may be deleted. Returns -2 when the patient has any
            // registration row, any diagnosis record, or a detail row with a non-empty
            // INPATIENTID_CHR. Otherwise returns the last query's code, or -1 on a failed
            // privilege check.
            long lngRes = 0;
            string strSQL;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngGetPatientVO");
            if (lngRes < 0) return -1;
            

            // dtbTemp is initialized here so the first Rows check works even if the first query
            // throws before assigning it. Later checks reuse the table from the previous query if
            // their own query throws.
            DataTable dtbTemp=new DataTable();
            strSQL = "select REGISTERID_CHR from t_opr_patientregister where hjalririaid_chr = ? and PATIENTID_CHR = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParams = null;

            try
            {
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strPatientID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbTemp, objParams);
            }
            catch(Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            
            // Any registration row blocks deletion immediately, and the later queries are skipped.
            if (dtbTemp.Rows.Count > 0)
                return -2;

            strSQL = "select TAKEDIAGDR_CHR from t_opr_takediagrec where hjalririaid_chr = ? and PATIENTID_CHR = ?";

            try
            {
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strPatientID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbTemp, objParams);
            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }

            if (dtbTemp.Rows.Count > 0)
                return -2;

            strSQL = "select INPATIENTID_CHR from T_BSE_PATIENT where hjalririaid_chr = ? and PATIENTID_CHR = ?";
            try
            {
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strPatientID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbTemp, objParams);
            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }

            objHRPSvc.Dispose();
            objHRPSvc = null;
            // A DBNull INPATIENTID_CHR converts to an empty string, so a detail row without an
            // inpatient ID does not block deletion.
            if (dtbTemp.Rows.Count > 0 && dtbTemp.Rows[0][0].ToString() != "")
                return -2;
            return lngRes;
        }
        /// <summary>
        /// 获得病人基本信息
        /// </summary>
        /// <param name="p_objPrincipal">输入参数，当前操作人的身份对象</param>
        /// <param name="strPatientID">输入参数，病人编号</param>
        /// <param name="p_objResultArr">输出参数，病人信息数组</param>
        /// <returns>＜0为错误 为>0为记录数</returns>
        [AutoComplete()]
        public long m_lngGetPatientVO(IPrincipal p_objPrincipal, string strPatientID,string p_strHjalririaID,
           out clsPatient_VO[] p_objResultArr)
        {
            // Loads one patient with card, pay-type name, register-type name and signature data
            // through left joins, then maps the rows with m_SetPatientVo. The array starts empty,
            // so callers get a zero-length array rather than null when nothing is found.
            p_objResultArr = new clsPatient_VO[0];
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngGetPatientVO");

            if (lngRes < 0) return -1;


            // The card and signature joins are left joins, so a patient with two card rows
            // produces two result rows and therefore two value objects.
            string strSQL = @"select a.patientid_chr,
       a.inpatientid_chr,
       a.lastname_vchr,
       a.idcard_chr,
       a.cardtype_chr,
       a.married_chr,
       a.birthplace_vchr,
       a.homeaddress_vchr,
       a.sex_chr,
       a.nationality_vchr,
       a.firstname_vchr,
       a.birth_dat,
       a.race_vchr,
       a.nativeplace_vchr,
       a.occupation_vchr,
       a.name_vchr,
       a.homephone_vchr,
       a.officephone_vchr,
       a.insuranceid_vchr,
       a.mobile_chr,
       a.officeaddress_vchr,
       a.employer_vchr,
       a.officepc_vchr,
       a.homepc_chr,
       a.email_vchr,
       a.contactpersonfirstname_vchr,
       a.contactpersonlastname_vchr,
       a.contactpersonaddress_vchr,
       a.contactpersonphone_vchr,
       a.contactpersonpc_chr,
       a.patientrelation_vchr,
       a.firstdate_dat,
       a.isemployee_int,
       a.status_int,
       a.deactivate_dat,
       a.operatorid_chr,
       a.modify_dat,
       a.paytypeid_chr,
       a.optimes_int,
       a.govcard_chr,
       a.bloodtype_chr,
       a.ifallergic_int,
       a.allergicdesc_vchr,
       a.difficulty_vchr,
       a.extendid_vchr,
       a.inpatienttempid_vchr,
       a.district_vchr,
       a.registertime_dat,
       a.registerman_vchr,
       a.modifytime_dat,
       a.modifyman_vchr,
       a.opfurtherdiag_int,
       a.opfurtherdiagdoct_chr,
       a.opfurtherdiagdate_dat,
       a.patientsources_vchr,
       a.registertypeid,--新增挂号身份
       a.villageaddress_vchr,--查询病人信息
       a.hjalririaid_chr,a.isvip_int,a.govorgcode_chr,a.streetinfoid_chr,a.opdpatientsources_chr,
       b.patientcardid_chr,
       b.cardtype_int,b.cellphone_chr,
       t4.paytypename_vchr  paytypename_vchr,
       t6.paytypename_vchr  registertype_vchr,
       t5.fingerprint_grp,
       t5.fingerprint_dta,
       t5.patientpic_grp
  from t_bse_patient a
  left join t_bse_patientcard b
    on a.patientid_chr = b.patientid_chr
   and b.hjalririaid_chr = ?
  left join t_bse_patientpaytype t4
    on a.paytypeid_chr = t4.paytypeid_chr
   and t4.hjalririaid_chr = ?
  left join t_bse_patientpaytype t6
    on a.registertypeid = t6.paytypeid_chr
   and t6.hjalririaid_chr = ?
  left join t_bse_patientsign t5
    on a.patientid_chr = t5.patientid_chr
   and t5.hjalririaid_chr = ?
 where a.hjalririaid_chr = ?
   and a.patientid_chr = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                DataTable dtbResult = new DataTable();

                IDataParameter[] objparams = null;
                // There are six markers: four join scopes (card, pay type, register type,
                // signature), then the detail-row scope, then the patient ID.
                objHRPSvc.CreateDatabaseParameter(6, out objparams);
                objparams[0].Value = p_strHjalririaID;
                objparams[1].Value = p_strHjalririaID;
                objparams[2].Value = p_strHjalririaID;
                objparams[3].Value = p_strHjalririaID;
                objparams[4].Value = p_strHjalririaID;
                objparams[5].Value = strPatientID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objparams);

                // m_SetPatientVo runs only for a positive service code.
                if (lngRes > 0)
                {
                    m_SetPatientVo(dtbResult, ref p_objResultArr);

                }
            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 把二进制流变成图像
        /// </summary>
        /// <param name="p_bytImage"></param>
        /// <returns></returns>
        private Image m_mthConvertByte2Image(byte[] p_bytImage)
        {
            // Returns null for null input and otherwise wraps the bytes in a Bitmap. The
            // MemoryStream is left open because a GDI+ Bitmap created from a stream needs that
            // stream for its whole lifetime. Bytes that are not a valid image make the Bitmap
            // constructor throw, and m_SetPatientVo catches that per field.
            Image objImage = null;
            if (p_bytImage != null)
            {
                System.IO.MemoryStream objMemoryStream = new System.IO.MemoryStream(p_bytImage);
                objImage = new System.Drawing.Bitmap(objMemoryStream);
            }
            return objImage;
        }


        [AutoComplete()]
        public long m_lngDeleImg(IPrincipal p_objPrincipal, string strPatientID,int statue,string p_strHjalririaID)
        {
            // Clears signature data for one patient. statue 1 nulls both fingerprint columns and
            // statue 2 nulls the photo column; any other value leaves strSQL empty. The row itself
            // is never deleted.
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngGetPatientVO");

            if (lngRes < 0) return -1;
            string strSQL = "";
            if (statue == 1)
            {

                strSQL = @"update  T_BSE_PATIENTSIGN set FINGERPRINT_DTA=null,FINGERPRINT_GRP=null where hjalririaid_chr = ? and  PATIENTID_CHR = ?";
            }
            if (statue == 2)
            {
                strSQL = @"update  T_BSE_PATIENTSIGN set PATIENTPIC_GRP=null where  hjalririaid_chr = ? and PATIENTID_CHR = ?";
            }
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strPatientID;
                long lngAffected = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAffected, objParams);

            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 把查询结果表转换为病人对象数组
        /// </summary>
        /// <param name="dtbResult"></param>
        /// <param name="p_objResultArr"></param>
        [AutoComplete()]
        public void m_SetPatientVo(DataTable dtbResult, ref clsPatient_VO[] p_objResultArr)
        {
            // Builds one clsPatient_VO per result row. The card and image columns are read inside
            // separate try blocks, so a bad image loses only that field. Other columns are copied
            // when not DBNull and trimmed, with dates reformatted as 'yyyy-MM-dd HH:mm:ss'. An
            // empty table leaves the caller's array unchanged.
            if (dtbResult.Rows.Count > 0)
            {
                p_objResultArr = new clsPatient_VO[dtbResult.Rows.Count];
                for (int i = 0; i < p_objResultArr.Length; i++)
                {
                    p_objResultArr[i] = new clsPatient_VO();
                    try
                    {
                        // Every column read outside the try blocks must be present in the caller's
                        // select list, or the row indexer throws out of this method.
                        if (dtbResult.Rows[i]["PATIENTCARDID_CHR"] != Convert.DBNull)
                            p_objResultArr[i].m_strPatientCardID = dtbResult.Rows[i]["PATIENTCARDID_CHR"].ToString().Trim();
                    }
                    catch (Exception objEx)
                    {
                        //记下日志
                        string strMsg = objEx.Message;
                        clsLogText objLogger = new clsLogText();
                        bool blnIsSucceed = objLogger.LogError(objEx);
                    }
                    try
                    {
                        // The image conversion and the raw fingerprint bytes share one try block,
                        // so a corrupt fingerprint image also skips m_byteFinger.
                        if (dtbResult.Rows[i]["FINGERPRINT_GRP"] != (object)DBNull.Value)
                        {
                            p_objResultArr[i].m_imgFingerprint = m_mthConvertByte2Image((byte[])dtbResult.Rows[i]["FINGERPRINT_GRP"]);
                        }
                        if (dtbResult.Rows[i]["FINGERPRINT_DTA"] != (object)DBNull.Value)
                        {
                            p_objResultArr[i].m_byteFinger = (byte[])dtbResult.Rows[i]["FINGERPRINT_DTA"];
                        }
                    }
                    catch (Exception objEx)
                    {
                        //记下日志
                        string strMsg = objEx.Message;
                        clsLogText objLogger = new clsLogText();
                        bool blnIsSucceed = objLogger.LogError(objEx);
                    }
                    try
                    {
                        // m_imgPatient and m_byteImg are both set from PATIENTPIC_GRP, and both
                        // are cleared explicitly when the column is DBNull.
                        if (dtbResult.Rows[i]["PATIENTPIC_GRP"] != (object)DBNull.Value)
                        {
                            p_objResultArr[i].m_imgPatient = m_mthConvertByte2Image((byte[])dtbResult.Rows[i]["PATIENTPIC_GRP"]);
                            p_objResultArr[i].m_byteImg = (byte[])dtbResult.Rows[i]["PATIENTPIC_GRP"];
                        }
                        else
                        {
                            p_objResultArr[i].m_imgPatient = null;
                            p_objResultArr[i].m_byteImg = null;
                        }
                    }
                    catch (Exception objEx)
                    {
                        //记下日志
                        string strMsg = objEx.Message;
                        clsLogText objLogger = new clsLogText();
                        bool blnIsSucceed = objLogger.LogError(objEx);
                    }

                    // Of the two queries in this class that feed this method, only
                    // m_lngFindThorwAllHjalriria selects HJALRIRIA_NAME_CHR. When the column is
                    // present, its text is stored in m_strHjalririaID.
                    if (dtbResult.Columns.Contains("HJALRIRIA_NAME_CHR"))
                    {
                        p_objResultArr[i].m_strHjalririaID = dtbResult.Rows[i]["HJALRIRIA_NAME_CHR"].ToString();
                    }

                    // An isvip_int of 1 means true. DBNull or any other value gives false.
                    p_objResultArr[i].m_blnIsVip = dtbResult.Rows[i]["isvip_int"].ToString().Trim() == "1";
                    if (dtbResult.Rows[i]["govorgcode_chr"] != Convert.DBNull)
                        p_objResultArr[i].m_strGovOrgCode = dtbResult.Rows[i]["govorgcode_chr"].ToString().Trim();
                    if (dtbResult.Rows[i]["streetinfoid_chr"] != Convert.DBNull)
                        p_objResultArr[i].m_strStreetInfoID = dtbResult.Rows[i]["streetinfoid_chr"].ToString().Trim();

                    // The street name and ID-card authority fields are reset to empty strings for
                    // every row.
                    p_objResultArr[i].m_strStreetName = "";
                    p_objResultArr[i].m_strIDCarAuthorOrg = "";

                    //病历表patient映射	
                    if (dtbResult.Rows[i]["PATIENTID_CHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strPATIENTID_CHR = dtbResult.Rows[i]["PATIENTID_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["INPATIENTID_CHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strINPATIENTID_CHR = dtbResult.Rows[i]["INPATIENTID_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["LASTNAME_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strLASTNAME_VCHR = dtbResult.Rows[i]["LASTNAME_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["IDCARD_CHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strIDCARD_CHR = dtbResult.Rows[i]["IDCARD_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["MARRIED_CHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strMARRIED_CHR = dtbResult.Rows[i]["MARRIED_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["BIRTHPLACE_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strBIRTHPLACE_VCHR = dtbResult.Rows[i]["BIRTHPLACE_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["HOMEADDRESS_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strHOMEADDRESS_VCHR = dtbResult.Rows[i]["HOMEADDRESS_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["SEX_CHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strSEX_CHR = dtbResult.Rows[i]["SEX_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["OPDPATIENTSOURCES_CHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strOPDPATIENTSOURCES_CHR = dtbResult.Rows[i]["OPDPATIENTSOURCES_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["NATIONALITY_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strNATIONALITY_VCHR = dtbResult.Rows[i]["NATIONALITY_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["FIRSTNAME_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strFIRSTNAME_VCHR = dtbResult.Rows[i]["FIRSTNAME_VCHR"].ToString().Trim();
                    // Dates are converted with Convert.ToDateTime and written as 'yyyy-MM-dd
                    // HH:mm:ss', the form the TO_DATE masks of the update methods accept.
                    if (dtbResult.Rows[i]["BIRTH_DAT"] != Convert.DBNull)
                        p_objResultArr[i].m_strBIRTH_DAT = Convert.ToDateTime(dtbResult.Rows[i]["BIRTH_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    if (dtbResult.Rows[i]["RACE_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strRACE_VCHR = dtbResult.Rows[i]["RACE_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["NATIVEPLACE_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strNATIVEPLACE_VCHR = dtbResult.Rows[i]["NATIVEPLACE_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["OCCUPATION_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strOCCUPATION_VCHR = dtbResult.Rows[i]["OCCUPATION_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["NAME_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strNAME_VCHR = dtbResult.Rows[i]["NAME_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["HOMEPHONE_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strHOMEPHONE_VCHR = dtbResult.Rows[i]["HOMEPHONE_VCHR"].ToString().Trim();
                    // When the home phone is still empty after mapping, the card's cellphone_chr
                    // is used instead.
                    if (string.IsNullOrEmpty(p_objResultArr[i].m_strHOMEPHONE_VCHR))
                    {
                        if (dtbResult.Rows[i]["cellphone_chr"] != Convert.DBNull)
                            p_objResultArr[i].m_strHOMEPHONE_VCHR = dtbResult.Rows[i]["cellphone_chr"].ToString().Trim();
                    }
                    if (dtbResult.Rows[i]["OFFICEPHONE_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strOFFICEPHONE_VCHR = dtbResult.Rows[i]["OFFICEPHONE_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["INSURANCEID_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strINSURANCEID_VCHR = dtbResult.Rows[i]["INSURANCEID_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["MOBILE_CHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strMOBILE_CHR = dtbResult.Rows[i]["MOBILE_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["OFFICEADDRESS_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strOFFICEADDRESS_VCHR = dtbResult.Rows[i]["OFFICEADDRESS_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["EMPLOYER_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strEMPLOYER_VCHR = dtbResult.Rows[i]["EMPLOYER_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["OFFICEPC_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strOFFICEPC_VCHR = dtbResult.Rows[i]["OFFICEPC_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["HOMEPC_CHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strHOMEPC_CHR = dtbResult.Rows[i]["HOMEPC_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["EMAIL_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strEMAIL_VCHR = dtbResult.Rows[i]["EMAIL_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["CONTACTPERSONFIRSTNAME_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strCONTACTPERSONFIRSTNAME_VCHR = dtbResult.Rows[i]["CONTACTPERSONFIRSTNAME_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["CONTACTPERSONLASTNAME_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strCONTACTPERSONLASTNAME_VCHR = dtbResult.Rows[i]["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["CONTACTPERSONADDRESS_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strCONTACTPERSONADDRESS_VCHR = dtbResult.Rows[i]["CONTACTPERSONADDRESS_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["CONTACTPERSONPHONE_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strCONTACTPERSONPHONE_VCHR = dtbResult.Rows[i]["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["CONTACTPERSONPC_CHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strCONTACTPERSONPC_CHR = dtbResult.Rows[i]["CONTACTPERSONPC_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["PATIENTRELATION_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strPATIENTRELATION_VCHR = dtbResult.Rows[i]["PATIENTRELATION_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["FIRSTDATE_DAT"] != Convert.DBNull)
                        p_objResultArr[i].m_strFIRSTDATE_DAT = Convert.ToDateTime(dtbResult.Rows[i]["FIRSTDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    // Integer columns go through ToString and Convert.ToInt32, so a non-numeric
                    // value throws out of the method.
                    if (dtbResult.Rows[i]["ISEMPLOYEE_INT"] != Convert.DBNull)
                        p_objResultArr[i].m_intISEMPLOYEE_INT = Convert.ToInt32(dtbResult.Rows[i]["ISEMPLOYEE_INT"].ToString().Trim());
                    if (dtbResult.Rows[i]["STATUS_INT"] != Convert.DBNull)
                        p_objResultArr[i].m_intSTATUS_INT = Convert.ToInt32(dtbResult.Rows[i]["STATUS_INT"].ToString().Trim());
                    if (dtbResult.Rows[i]["DEACTIVATE_DAT"] != Convert.DBNull)
                        p_objResultArr[i].m_strDEACTIVATE_DAT = Convert.ToDateTime(dtbResult.Rows[i]["DEACTIVATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    if (dtbResult.Rows[i]["OPERATORID_CHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strOPERATORID_CHR = dtbResult.Rows[i]["OPERATORID_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["MODIFY_DAT"] != Convert.DBNull)
                        p_objResultArr[i].m_strMODIFY_DAT = Convert.ToDateTime(dtbResult.Rows[i]["MODIFY_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();


                    // These columns are copied without a DBNull test. DBNull.ToString() returns an
                    // empty string, so null values become ''.
                    p_objResultArr[i].m_strGOVCARD_CHR = dtbResult.Rows[i]["GOVCARD_CHR"].ToString();
                    p_objResultArr[i].m_strBLOODTYPE_CHR = dtbResult.Rows[i]["BLOODTYPE_CHR"].ToString();
                    if (dtbResult.Rows[i]["IFALLERGIC_INT"] != Convert.DBNull)
                        p_objResultArr[i].m_intIFALLERGIC_INT = Convert.ToInt16(dtbResult.Rows[i]["IFALLERGIC_INT"].ToString());
                    p_objResultArr[i].m_strALLERGICDESC_VCHR = dtbResult.Rows[i]["ALLERGICDESC_VCHR"].ToString();

                    if (dtbResult.Rows[i]["PAYTYPEID_CHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strPAYTYPEID_CHR = dtbResult.Rows[i]["PAYTYPEID_CHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["registertypeid"] != Convert.DBNull)
                        p_objResultArr[i].m_strREGISTERTYPEID_CHR = dtbResult.Rows[i]["registertypeid"].ToString().Trim();
                    if (dtbResult.Rows[i]["DIFFICULTY_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strDIFFICULTY_VCHR = dtbResult.Rows[i]["DIFFICULTY_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["INSURANCEID_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strINSURANCEID_VCHR = dtbResult.Rows[i]["INSURANCEID_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["DISTRICT_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strDistrict = dtbResult.Rows[i]["DISTRICT_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["MODIFYMAN_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strModifyman_vchr = dtbResult.Rows[i]["MODIFYMAN_VCHR"].ToString().Trim();
                    // The modify and register times are copied with ToString, so unlike the dates
                    // above they follow the current culture's format.
                    if (dtbResult.Rows[i]["MODIFYTIME_DAT"] != Convert.DBNull)
                        p_objResultArr[i].m_strModifytime_dat = dtbResult.Rows[i]["MODIFYTIME_DAT"].ToString().Trim();
                    if (dtbResult.Rows[i]["REGISTERMAN_VCHR"] != Convert.DBNull)
                        p_objResultArr[i].m_strRegisterman_vchr = dtbResult.Rows[i]["REGISTERMAN_VCHR"].ToString().Trim();
                    if (dtbResult.Rows[i]["REGISTERTIME_DAT"] != Convert.DBNull)
                        p_objResultArr[i].m_strRegistertime_dat = dtbResult.Rows[i]["REGISTERTIME_DAT"].ToString().Trim();

                    // The pay-type and register-type names share one try block, so an absent alias
                    // column is logged instead of ending the row loop.
                    try
                    {
                        if (dtbResult.Rows[i]["PAYTYPENAME_VCHR"] != Convert.DBNull)
                            p_objResultArr[i].strPatType = dtbResult.Rows[i]["PAYTYPENAME_VCHR"].ToString().Trim();

                        if (dtbResult.Rows[i]["registertype_vchr"] != Convert.DBNull)
                            p_objResultArr[i].m_strRegisterTypeName = dtbResult.Rows[i]["registertype_vchr"].ToString().Trim();
                    }
                    catch (Exception objEx)
                    {
                        //记下日志
                        string strMsg = objEx.Message;
                        clsLogText objLogger = new clsLogText();
                        bool blnIsSucceed = objLogger.LogError(objEx);
                    }

                }
            }
        }

        /// <summary>
        /// 封装病人类别对象
        /// </summary>
        /// <param name="objRow"></param>
        /// <param name="objPatientTypeVO"></param>
        private void ConstructPatientPayTypeVO(DataRow objRow, out clsPatientPayTypeVO objPatientTypeVO)
        {
            // Builds a pay-type value object from a row. PAYFLAG_DEC is parsed into
            // m_dblMEDLIMIT_DEC and BIHLIMITRATE_DEC into m_dblRECIPELIMIT_DEC. The row must
            // contain all four columns read here.
            clsPatientPayTypeVO tempPatientPayTypeVO = new clsPatientPayTypeVO();

            if (objRow["PAYTYPEID_CHR"] != DBNull.Value)
            {
                tempPatientPayTypeVO.m_strPAYTYPEID_CHR = objRow["PAYTYPEID_CHR"].ToString().Trim();
            }
            if (objRow["PAYTYPENAME_VCHR"] != DBNull.Value)
            {
                tempPatientPayTypeVO.m_strPAYTYPENAME_VCHR = objRow["PAYTYPENAME_VCHR"].ToString().Trim();
            }

            // double.Parse uses the current culture's decimal separator, so the server culture
            // decides how the decimal text is read.
            if (objRow["PAYFLAG_DEC"] != DBNull.Value)
                tempPatientPayTypeVO.m_dblMEDLIMIT_DEC = double.Parse(objRow["PAYFLAG_DEC"].ToString());
            if (objRow["BIHLIMITRATE_DEC"] != DBNull.Value)
                tempPatientPayTypeVO.m_dblRECIPELIMIT_DEC = double.Parse(objRow["BIHLIMITRATE_DEC"].ToString());

            objPatientTypeVO = tempPatientPayTypeVO;
        }

        /// <summary>
        /// 获取有效的诊疗卡信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetPatientCard(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsPatientCardInfoVO[] p_objResultArr)
        {
            // Lists every card with status_int 1 under the scope, and reformats issue_date as
            // 'yyyy-MM-dd HH:mm:ss'. The array starts empty, so a failed privilege check or no
            // rows still returns an array.
            p_objResultArr = new clsPatientCardInfoVO[0];
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngGetPatientCard");

            if (lngRes < 0) return -1;

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            string strSQL = "select t.patientcardid_chr, t.patientid_chr, t.issue_date, t.status_int from t_bse_patientcard t where hjalririaid_chr = ? and t.status_int = 1";
            try
            {
                DataTable dtbResult = new DataTable();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_objResultArr = new clsPatientCardInfoVO[dtbResult.Rows.Count];
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsPatientCardInfoVO();
                        p_objResultArr[i].m_strPATIENTCARDID_CHR = dtbResult.Rows[i]["patientcardid_chr"].ToString().Trim();
                        p_objResultArr[i].m_strPATIENTID_CHR = dtbResult.Rows[i]["patientid_chr"].ToString().Trim();
                        // A DBNull issue_date makes Convert.ToDateTime throw. The catch logs it,
                        // and the remaining array entries stay null.
                        p_objResultArr[i].m_strISSUE_DATE = Convert.ToDateTime(dtbResult.Rows[i]["issue_date"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        p_objResultArr[i].m_intSTATUS_INT = Convert.ToInt32(dtbResult.Rows[i]["status_int"].ToString().Trim());
                    }
                }
            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取有效的病人索引信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetPatientIdx(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsclsPatientIdxVO[] p_objResultArr)
        {
            // The rows come from t_bse_patient (status_int 1 under the scope), not from the index
            // table, and nine columns are copied into clsclsPatientIdxVO objects.
            p_objResultArr = new clsclsPatientIdxVO[0];
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngGetPatientIdx");

            if (lngRes < 0) return -1;

            string strSQL = @"select t.patientid_chr,
       t.inpatientid_chr,
       t.idcard_chr,
       t.homeaddress_vchr,
       t.sex_chr,
       t.birth_dat,
       t.name_vchr,
       t.homephone_vchr,
       t.insuranceid_vchr
  from t_bse_patient t
 where hjalririaid_chr = ? and t.status_int = 1";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                DataTable dtbResult = new DataTable();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_objResultArr = new clsclsPatientIdxVO[dtbResult.Rows.Count];
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsclsPatientIdxVO();
                        p_objResultArr[i].m_strPATIENTID_CHR = dtbResult.Rows[i]["patientid_chr"].ToString().Trim();
                        p_objResultArr[i].m_strINPATIENTID_CHR = dtbResult.Rows[i]["inpatientid_chr"].ToString().Trim();
                        p_objResultArr[i].m_strIDCARD_CHR = dtbResult.Rows[i]["idcard_chr"].ToString().Trim();
                        p_objResultArr[i].m_strHOMEADDRESS_VCHR = dtbResult.Rows[i]["homeaddress_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strSEX_CHR = dtbResult.Rows[i]["sex_chr"].ToString().Trim();
                        // Convert.ToDateTime fails on DBNull, so a patient without a birth date
                        // ends the loop through the catch block and later entries stay null.
                        p_objResultArr[i].m_strBIRTH_DAT = Convert.ToDateTime(dtbResult.Rows[i]["birth_dat"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        p_objResultArr[i].m_strNAME_VCHR = dtbResult.Rows[i]["name_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strHOMEPHONE_VCHR = dtbResult.Rows[i]["homephone_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strINSURANCEID_VCHR = dtbResult.Rows[i]["insuranceid_vchr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取门诊病人身份类别
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dt"></param>
        /// <param name="objPatientTypeVO"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_GetPatientType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dt, out clsPatientPayTypeVO[] objPatientTypeVO)
        {
            // Lists outpatient pay types: rows under the scope with payflag_dec other than 2 and
            // isusing_num other than 0, sorted by paytypeno_vchr and then paytypeid_chr. Returns 0
            // with a null array when none match. There is no try block, so a database exception
            // propagates.
            dt = null;
            // ROWNUM is taken in the outer query because Oracle assigns ROWNUM before applying
            // ORDER BY at the same level. Numbering the sorted subquery makes the row numbers
            // follow the sort order.
            string strSQL = @"select   rownum,
                                       tb.paytypeid_chr,
                                       tb.paytypename_vchr,
                                       tb.memo_vchr,
                                       tb.paylimit_mny,
                                       tb.payflag_dec,
                                       tb.paypercent_dec,
                                       tb.paytypeno_vchr,
                                       tb.isusing_num,
                                       tb.copayid_chr,
                                       tb.chargepercent_dec,
                                       tb.internalflag_int,
                                       tb.coalitionrecipeflag_int,
                                       tb.bihlimitrate_dec
                                  from (select a.paytypeid_chr,
                                               a.paytypename_vchr,
                                               a.memo_vchr,
                                               a.paylimit_mny,
                                               a.payflag_dec,
                                               a.paypercent_dec,
                                               a.paytypeno_vchr,
                                               a.isusing_num,
                                               a.copayid_chr,
                                               a.chargepercent_dec,
                                               a.internalflag_int,
                                               a.coalitionrecipeflag_int,
                                               a.bihlimitrate_dec
                                          from t_bse_patientpaytype a
                                         where a.hjalririaid_chr = ?
                                           and a.payflag_dec != 2
                                           and a.isusing_num != 0
                                         order by a.paytypeno_vchr, a.paytypeid_chr) tb";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParams = null;
            objHRPSvc.CreateDatabaseParameter(1, out objParams);
            objParams[0].Value = p_strHjalririaID;
            long lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
            objHRPSvc.Dispose();
            objHRPSvc = null;
            int intRowsCount = dt.Rows.Count;
            if (intRowsCount == 0)
            {
                objPatientTypeVO = null;
                return 0;
            }
            clsPatientPayTypeVO[] objTypeArr = new clsPatientPayTypeVO[intRowsCount];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // ConstructPatientPayTypeVO reads PAYTYPEID_CHR, PAYTYPENAME_VCHR, PAYFLAG_DEC and
                // BIHLIMITRATE_DEC, all of which the query selects.
                ConstructPatientPayTypeVO(dt.Rows[i], out objTypeArr[i]);
            }
            objPatientTypeVO = objTypeArr;
            return lngRes;
        }

        /// <summary>
        /// 获取地区信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtDistrict"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetDistrict(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtDistrict)
        {
            // Returns quota rows from t_aid_prochargesquota with flag_int 1 and status_int 1 for
            // the scope, and returns -1 on a failed privilege check.
            long lngRes = -1;
            p_dtDistrict = new DataTable();

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthCardSvc", "m_lngGetDistrict");

            if (lngRes < 0) return -1;

            // lngRes is reset so that a logged exception returns 0 rather than the privilege
            // value.
            lngRes = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                string strSQL = @"select a.pcqcode_vchr, a.pcqname_vchr, a.quotamoney_dec, a.flag_int,
                                             a.status_int
                                        from t_aid_prochargesquota a
                                       where a.hjalririaid_chr = ? and a.flag_int = 1 and a.status_int = 1";
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtDistrict, objParams);
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取住院病人身份类别
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="objPatientTypeVO"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_GetBIHPatientType(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsPatientPayTypeVO[] objPatientTypeVO)
        {
            // Inpatient counterpart of m_GetPatientType. It excludes payflag_dec 1 instead of 2
            // and selects only the five columns ConstructPatientPayTypeVO needs. An empty result
            // returns 0 and a null array, and there is no try block.
            string strSQL = @"select  rownum, paytypeid_chr, paytypename_vchr, payflag_dec, bihlimitrate_dec
    from t_bse_patientpaytype
   where hjalririaid_chr = ? and payflag_dec != 1 and isusing_num != 0
order by paytypeid_chr";
            DataTable dtbResult = null;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParams = null;
            objHRPSvc.CreateDatabaseParameter(1, out objParams);
            objParams[0].Value = p_strHjalririaID;
            long lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
            objHRPSvc.Dispose();
            objHRPSvc = null;
            int intRowsCount = dtbResult.Rows.Count;
            if (intRowsCount == 0)
            {
                objPatientTypeVO = null;
                return 0;
            }
            clsPatientPayTypeVO[] objTypeArr = new clsPatientPayTypeVO[intRowsCount];
            for (int i = 0; i < dtbResult.Rows.Count; i++)
            {
                ConstructPatientPayTypeVO(dtbResult.Rows[i], out objTypeArr[i]);
            }
            objPatientTypeVO = objTypeArr;
            return lngRes;
        }

        /// <summary>
        /// 修改病人资料，修改前先备份原资料，并同步检验、检查申请中的病人信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngModifyPatientRe(IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatient_VO p_objRecord)
        {
            // Updates a patient's detail row in four database steps on one service. It copies the
            // current row into t_bse_patient_bak, updates 45 columns of t_bse_patient, then copies
            // name, sex and age into the lab (lis_getyz) and exam (t_patientandstudyinfo) requests
            // from the last 30 days. Signature data is updated or inserted afterwards, and each
            // step overwrites lngRes.
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngModifyPatient");

            if (lngRes < 0) return -1;

            // The backup stamps modify_dat with today's date at midnight and modifytime_dat with
            // sysdate, so each backup row records when it was taken. Its select filters on
            // patientid_chr alone, so matching rows under every scope are copied.
            string strBakSQL = @"insert into t_bse_patient_bak
  (patientid_chr,
   inpatientid_chr,
   lastname_vchr,
   idcard_chr,
   married_chr,
   birthplace_vchr,
   homeaddress_vchr,
   sex_chr,
   nationality_vchr,
   firstname_vchr,
   birth_dat,
   race_vchr,
   nativeplace_vchr,
   occupation_vchr,
   name_vchr,
   homephone_vchr,
   officephone_vchr,
   insuranceid_vchr,
   mobile_chr,
   officeaddress_vchr,
   employer_vchr,
   officepc_vchr,
   homepc_chr,
   email_vchr,
   contactpersonfirstname_vchr,
   contactpersonlastname_vchr,
   contactpersonaddress_vchr,
   contactpersonphone_vchr,
   contactpersonpc_chr,
   patientrelation_vchr,
   firstdate_dat,
   isemployee_int,
   status_int,
   deactivate_dat,
   operatorid_chr,
    modify_dat,
   paytypeid_chr,
   optimes_int,
   govcard_chr,
   bloodtype_chr,
   ifallergic_int,
   allergicdesc_vchr,
   difficulty_vchr,
   extendid_vchr,
   inpatienttempid_vchr,
   district_vchr,
   registertime_dat,
   registerman_vchr,
   modifytime_dat,
   modifyman_vchr,
   opfurtherdiag_int,
   opfurtherdiagdoct_chr,
   opfurtherdiagdate_dat,
   patientsources_vchr,
   villageaddress_vchr,
   hjalririaid_chr,
   cardtype_chr,
   isvip_int,
   nowaddress,
   nowtel,
   nowpc,
   birthplacesplit_vchr,
   govorgcode_chr,
   streetinfoid_chr,
   idcarauthororg_chr,
   isupdate)
   
   select patientid_chr,
   inpatientid_chr,
   lastname_vchr,
   idcard_chr,
   married_chr,
   birthplace_vchr,
   homeaddress_vchr,
   sex_chr,
   nationality_vchr,
   firstname_vchr,
   birth_dat,
   race_vchr,
   nativeplace_vchr,
   occupation_vchr,
   name_vchr,
   homephone_vchr,
   officephone_vchr,
   insuranceid_vchr,
   mobile_chr,
   officeaddress_vchr,
   employer_vchr,
   officepc_vchr,
   homepc_chr,
   email_vchr,
   contactpersonfirstname_vchr,
   contactpersonlastname_vchr,
   contactpersonaddress_vchr,
   contactpersonphone_vchr,
   contactpersonpc_chr,
   patientrelation_vchr,
   firstdate_dat,
   isemployee_int,
   status_int,
   deactivate_dat,
   operatorid_chr,
   to_date(to_char(sysdate,'YYYY-MM-DD'),'YYYY-MM-DD'),--modify_dat,
   paytypeid_chr,
   optimes_int,
   govcard_chr,
   bloodtype_chr,
   ifallergic_int,
   allergicdesc_vchr,
   difficulty_vchr,
   extendid_vchr,
   inpatienttempid_vchr,
   district_vchr,
   registertime_dat,
   registerman_vchr,
   sysdate,--modifytime_dat,
   modifyman_vchr,
   opfurtherdiag_int,
   opfurtherdiagdoct_chr,
   opfurtherdiagdate_dat,
   patientsources_vchr,
   villageaddress_vchr,
   hjalririaid_chr,
   cardtype_chr,
   isvip_int,
   nowaddress,
   nowtel,
   nowpc,
   birthplacesplit_vchr,
   govorgcode_chr,
   streetinfoid_chr,
   idcarauthororg_chr,
   isupdate from  t_bse_patient  where patientid_chr=?";

            string strUpdateTime = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
            string strSQL = @"update T_BSE_PATIENT
   set LASTNAME_VCHR = ?, IDCARD_CHR = ?, MARRIED_CHR = ?, BIRTHPLACE_VCHR = ?,
       HOMEADDRESS_VCHR = ?, SEX_CHR = ?, NATIONALITY_VCHR = ?, FIRSTNAME_VCHR = ?,
       BIRTH_DAT = TO_DATE(?, 'YYYY-MM-DD hh24:mi:ss'), RACE_VCHR = ?, OPDPATIENTSOURCES_CHR = ?,
       NATIVEPLACE_VCHR = ?, OCCUPATION_VCHR = ?, NAME_VCHR = ?, HOMEPHONE_VCHR = ?,
       OFFICEPHONE_VCHR = ?, INSURANCEID_VCHR = ?, MOBILE_CHR = ?, OFFICEADDRESS_VCHR = ?,
       EMPLOYER_VCHR = ?, OFFICEPC_VCHR = ?, HOMEPC_CHR = ?, EMAIL_VCHR = ?,
       CONTACTPERSONFIRSTNAME_VCHR = ?, CONTACTPERSONLASTNAME_VCHR = ?, CONTACTPERSONADDRESS_VCHR = ?,
       CONTACTPERSONPHONE_VCHR = ?, CONTACTPERSONPC_CHR = ?, PATIENTRELATION_VCHR = ?,
       FIRSTDATE_DAT = TO_DATE(?, 'YYYY-MM-DD hh24:mi:ss'), ISEMPLOYEE_INT = ?, STATUS_INT = ?,
       DEACTIVATE_DAT = TO_DATE(?, 'YYYY-MM-DD hh24:mi:ss'), OPERATORID_CHR = ?,
       MODIFY_DAT = TO_DATE(?, 'YYYY-MM-DD hh24:mi:ss'), PAYTYPEID_CHR = ?, registertypeid = ?,
       GOVCARD_CHR = ?, BLOODTYPE_CHR = ?, IFALLERGIC_INT = ?, ALLERGICDESC_VCHR = ?,
       DIFFICULTY_VCHR = ?, DISTRICT_VCHR = ?,
       modifytime_dat = TO_DATE(?, 'YYYY-MM-DD hh24:mi:ss'), modifyman_vchr = ?
 where hjalririaid_chr = ? and PATIENTID_CHR = ?";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                //备份原资料
                long lngAffected = 0;
                // The backup runs before the update, so the bak table holds the values that are
                // about to be replaced.
                IDataParameter[] objBakParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objBakParams);
                objBakParams[0].Value = p_objRecord.m_strPATIENTID_CHR;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strBakSQL, out lngAffected, objBakParams);

                IDataParameter[] objParams = null;
                // There are 47 slots: the 45 SET values in column order, then the scope and the
                // patient ID of the WHERE clause.
                objHRPSvc.CreateDatabaseParameter(47, out objParams);
                objParams[0].Value = p_objRecord.m_strLASTNAME_VCHR;
                objParams[1].Value = p_objRecord.m_strIDCARD_CHR;
                objParams[2].Value = p_objRecord.m_strMARRIED_CHR;
                objParams[3].Value = p_objRecord.m_strBIRTHPLACE_VCHR;
                objParams[4].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[5].Value = p_objRecord.m_strSEX_CHR;
                objParams[6].Value = p_objRecord.m_strNATIONALITY_VCHR;
                objParams[7].Value = p_objRecord.m_strFIRSTNAME_VCHR;
                // The birth, first, deactivate, modify and modify-time values are bound as text
                // and parsed by TO_DATE with 'YYYY-MM-DD hh24:mi:ss'. m_SetPatientVo writes the
                // first four in that form.
                objParams[8].Value = p_objRecord.m_strBIRTH_DAT;
                objParams[9].Value = p_objRecord.m_strRACE_VCHR;
                objParams[10].Value = p_objRecord.m_strOPDPATIENTSOURCES_CHR;
                objParams[11].Value = p_objRecord.m_strNATIVEPLACE_VCHR;
                objParams[12].Value = p_objRecord.m_strOCCUPATION_VCHR;
                objParams[13].Value = p_objRecord.m_strNAME_VCHR;
                objParams[14].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[15].Value = p_objRecord.m_strOFFICEPHONE_VCHR;
                objParams[16].Value = p_objRecord.m_strINSURANCEID_VCHR;
                objParams[17].Value = p_objRecord.m_strMOBILE_CHR;
                objParams[18].Value = p_objRecord.m_strOFFICEADDRESS_VCHR;
                objParams[19].Value = p_objRecord.m_strEMPLOYER_VCHR;
                objParams[20].Value = p_objRecord.m_strOFFICEPC_VCHR;
                objParams[21].Value = p_objRecord.m_strHOMEPC_CHR;
                objParams[22].Value = p_objRecord.m_strEMAIL_VCHR;
                objParams[23].Value = p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR;
                objParams[24].Value = p_objRecord.m_strCONTACTPERSONLASTNAME_VCHR;
                objParams[25].Value = p_objRecord.m_strCONTACTPERSONADDRESS_VCHR;
                objParams[26].Value = p_objRecord.m_strCONTACTPERSONPHONE_VCHR;
                objParams[27].Value = p_objRecord.m_strCONTACTPERSONPC_CHR;
                objParams[28].Value = p_objRecord.m_strPATIENTRELATION_VCHR;
                objParams[29].Value = p_objRecord.m_strFIRSTDATE_DAT;
                // The integer fields are sent as strings, and Oracle converts them implicitly for
                // the numeric columns.
                objParams[30].Value = p_objRecord.m_intISEMPLOYEE_INT.ToString();
                objParams[31].Value = p_objRecord.m_intSTATUS_INT.ToString();
                objParams[32].Value = p_objRecord.m_strDEACTIVATE_DAT;
                objParams[33].Value = p_objRecord.m_strOPERATORID_CHR;
                objParams[34].Value = p_objRecord.m_strMODIFY_DAT;
                objParams[35].Value = p_objRecord.m_strPAYTYPEID_CHR;
                objParams[36].Value = p_objRecord.m_strREGISTERTYPEID_CHR;
                objParams[37].Value = p_objRecord.m_strGOVCARD_CHR;
                objParams[38].Value = p_objRecord.m_strBLOODTYPE_CHR;
                objParams[39].Value = p_objRecord.m_intIFALLERGIC_INT;
                objParams[40].Value = p_objRecord.m_strALLERGICDESC_VCHR;
                objParams[41].Value = p_objRecord.m_strDIFFICULTY_VCHR;
                objParams[42].Value = p_objRecord.m_strDistrict;
                objParams[43].Value = p_objRecord.m_strModifytime_dat;
                objParams[44].Value = p_objRecord.m_strModifyman_vchr;
                objParams[45].Value = p_strHjalririaID;
                objParams[46].Value = p_objRecord.m_strPATIENTID_CHR;
                for (int i = 0; i < objParams.Length; i++)
                {
                    if (objParams[i].Value == null)
                    {
                        objParams[i].Value = DBNull.Value;
                    }
                }
                // The update is keyed by scope and patient ID, while the backup above is keyed by
                // patient ID only.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAffected, objParams);

                //同步检验申请中的病人信息
                strSQL = @"update lis_getyz t
                              set t.pat_name = ?, t.pat_sex = ?, t.pat_age = ?
                            where t.pat_exec_datetime > sysdate - 30
                              and t.hjalririaid_chr = ?
                              and t.pat_cardno in (select t1.patientcardid_chr
                                                     from t_bse_patientcard t1
                                                    where t1.hjalririaid_chr = ? and t1.patientid_chr = ?)";
                // Lab requests are matched by card number: any card of this patient under the
                // scope, for requests executed within the last 30 days.
                IDataParameter[] objSyncParams = null;
                objHRPSvc.CreateDatabaseParameter(6, out objSyncParams);
                objSyncParams[0].Value = p_objRecord.m_strLASTNAME_VCHR;
                objSyncParams[1].Value = p_objRecord.m_strSEX_CHR;
                // The age suffix '岁' is removed for the lab table, while the exam table below
                // receives m_strAge unchanged. A null m_strAge throws here; the catch logs it, and
                // the exam synchronization is skipped.
                objSyncParams[2].Value = p_objRecord.m_strAge.Replace("岁", "");
                objSyncParams[3].Value = p_strHjalririaID;
                objSyncParams[4].Value = p_strHjalririaID;
                objSyncParams[5].Value = p_objRecord.m_strPATIENTID_CHR;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAffected, objSyncParams);

                //同步检查申请中的病人信息
                strSQL = @"update t_patientandstudyinfo t
                              set t.patientnamechinese = ?, t.patientsex = ?, patientage = ?
                            where t.applydate_dat > sysdate - 30
                              and t.hjalririaid_chr = ?
                              and t.applydate_dat is not null
                              and t.patientid = ?";
                // Exam requests are matched directly on t.patientid, with a non-null apply date
                // within the last 30 days.
                objHRPSvc.CreateDatabaseParameter(5, out objSyncParams);
                objSyncParams[0].Value = p_objRecord.m_strLASTNAME_VCHR;
                objSyncParams[1].Value = p_objRecord.m_strSEX_CHR;
                objSyncParams[2].Value = p_objRecord.m_strAge;
                objSyncParams[3].Value = p_strHjalririaID;
                objSyncParams[4].Value = p_objRecord.m_strPATIENTID_CHR;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAffected, objSyncParams);
            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }

            //指纹及照片
            if (p_objRecord.m_byteFinger != null || p_objRecord.m_byteImg != null)
            {
                // The signature step runs whatever happened above, even after a caught exception.
                // It runs when either fingerprint bytes or photo bytes are present.
                strSQL = @"update t_bse_patientsign set FINGERPRINT_GRP=?,FINGERPRINT_DTA=?,PATIENTPIC_GRP=? where hjalririaid_chr = ? and PATIENTID_CHR = ?";
                IDataParameter[] objSignParams = null;
                objHRPSvc.CreateDatabaseParameter(5, out objSignParams);
                // All three signature columns are rewritten together, so a null image or null
                // bytes clears the stored value for that column.
                objSignParams[0].Value = clsCommon.m_mthConvertImage2Byte(p_objRecord.m_imgFingerprint);
                objSignParams[1].Value = p_objRecord.m_byteFinger;
                objSignParams[2].Value = p_objRecord.m_byteImg;
                objSignParams[3].Value = p_strHjalririaID;
                objSignParams[4].Value = p_objRecord.m_strPATIENTID_CHR;
                long lngRowsAffected = -1;
                try
                {
                    // lngRowsAffected starts at -1, so if this update throws before reporting a
                    // count, the insert below is attempted.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objSignParams);
                }
                catch (Exception objEx)
                {
                    //记下日志
                    string strMsg = objEx.Message;
                    clsLogText objLogger = new clsLogText();
                    bool blnIsSucceed = objLogger.LogError(objEx);
                }
                //没有记录时插入
                if (lngRowsAffected < 1)
                {
                    if (p_objRecord.m_byteFinger != null || p_objRecord.m_byteImg != null)
                    {
                        // When the update touched no row, a new signature row is inserted with the
                        // same values.
                        strSQL = @"insert into t_bse_patientsign
            (patientid_chr, fingerprint_grp, fingerprint_dta, patientpic_grp,hjalririaid_chr
            )
     values (?, ?, ?, ?,?
            )";
                        objSignParams = null;
                        objHRPSvc.CreateDatabaseParameter(5, out objSignParams);
                        objSignParams[0].Value = p_objRecord.m_strPATIENTID_CHR;
                        objSignParams[1].Value = clsCommon.m_mthConvertImage2Byte(p_objRecord.m_imgFingerprint);
                        objSignParams[2].Value = p_objRecord.m_byteFinger;
                        objSignParams[3].Value = p_objRecord.m_byteImg;
                        objSignParams[4].Value = p_strHjalririaID;
                        try
                        {
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objSignParams);
                        }
                        catch (Exception objEx)
                        {
                            //记下日志
                            string strMsg = objEx.Message;
                            clsLogText objLogger = new clsLogText();
                            bool blnIsSucceed = objLogger.LogError(objEx);
                        }
                    }
                }
            }

            // Disposal happens after the signature step and outside any finally block, because the
            // service is still needed there.
            objHRPSvc.Dispose();
            objHRPSvc = null;
            return lngRes;
        }

        /// <summary>
        /// 修改病人资料，并同步检验、检查申请中的病人信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngModifyPatient(IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatientVO p_objRecord)
        {
            // Performs the same detail update and 30-day lab and exam synchronization as
            // m_lngModifyPatientRe, but for a clsPatientVO and without backup or signature
            // handling. Its SET list writes INPATIENTID_CHR and leaves OPDPATIENTSOURCES_CHR,
            // registertypeid, district and the modify time and operator untouched.
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngModifyPatient");

            if (lngRes < 0) return -1;

            string strUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string strSQL = @"update T_BSE_PATIENT
   set LASTNAME_VCHR = ?, IDCARD_CHR = ?, MARRIED_CHR = ?, BIRTHPLACE_VCHR = ?,
       HOMEADDRESS_VCHR = ?, SEX_CHR = ?, NATIONALITY_VCHR = ?, FIRSTNAME_VCHR = ?,
       BIRTH_DAT = TO_DATE(?, 'YYYY-MM-DD hh24:mi:ss'), RACE_VCHR = ?,
       NATIVEPLACE_VCHR = ?, OCCUPATION_VCHR = ?, NAME_VCHR = ?, HOMEPHONE_VCHR = ?,
       OFFICEPHONE_VCHR = ?, INSURANCEID_VCHR = ?, MOBILE_CHR = ?, INPATIENTID_CHR = ?,
       OFFICEADDRESS_VCHR = ?, EMPLOYER_VCHR = ?, OFFICEPC_VCHR = ?, HOMEPC_CHR = ?, EMAIL_VCHR = ?,
       CONTACTPERSONFIRSTNAME_VCHR = ?, CONTACTPERSONLASTNAME_VCHR = ?, CONTACTPERSONADDRESS_VCHR = ?,
       CONTACTPERSONPHONE_VCHR = ?, CONTACTPERSONPC_CHR = ?, PATIENTRELATION_VCHR = ?,
       FIRSTDATE_DAT = TO_DATE(?, 'YYYY-MM-DD hh24:mi:ss'), ISEMPLOYEE_INT = ?, STATUS_INT = ?,
       DEACTIVATE_DAT = TO_DATE(?, 'YYYY-MM-DD hh24:mi:ss'), OPERATORID_CHR = ?,
       MODIFY_DAT = TO_DATE(?, 'YYYY-MM-DD hh24:mi:ss'), PAYTYPEID_CHR = ?,
       GOVCARD_CHR = ?, BLOODTYPE_CHR = ?, IFALLERGIC_INT = ?, ALLERGICDESC_VCHR = ?
 where hjalririaid_chr = ? and PATIENTID_CHR = ?";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                long lngAffected = 0;
                IDataParameter[] objParams = null;
                // There are 42 slots: the 40 SET values, then the scope and the patient ID. Slot
                // 17 is INPATIENTID_CHR, which shifts every later column by one compared with
                // m_lngModifyPatientRe.
                objHRPSvc.CreateDatabaseParameter(42, out objParams);
                objParams[0].Value = p_objRecord.m_strLASTNAME_VCHR;
                objParams[1].Value = p_objRecord.m_strIDCARD_CHR;
                objParams[2].Value = p_objRecord.m_strMARRIED_CHR;
                objParams[3].Value = p_objRecord.m_strBIRTHPLACE_VCHR;
                objParams[4].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[5].Value = p_objRecord.m_strSEX_CHR;
                objParams[6].Value = p_objRecord.m_strNATIONALITY_VCHR;
                objParams[7].Value = p_objRecord.m_strFIRSTNAME_VCHR;
                objParams[8].Value = p_objRecord.m_strBIRTH_DAT;
                objParams[9].Value = p_objRecord.m_strRACE_VCHR;
                objParams[10].Value = p_objRecord.m_strNATIVEPLACE_VCHR;
                objParams[11].Value = p_objRecord.m_strOCCUPATION_VCHR;
                objParams[12].Value = p_objRecord.m_strNAME_VCHR;
                objParams[13].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[14].Value = p_objRecord.m_strOFFICEPHONE_VCHR;
                objParams[15].Value = p_objRecord.m_strINSURANCEID_VCHR;
                objParams[16].Value = p_objRecord.m_strMOBILE_CHR;
                objParams[17].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[18].Value = p_objRecord.m_strOFFICEADDRESS_VCHR;
                objParams[19].Value = p_objRecord.m_strEMPLOYER_VCHR;
                objParams[20].Value = p_objRecord.m_strOFFICEPC_VCHR;
                objParams[21].Value = p_objRecord.m_strHOMEPC_CHR;
                objParams[22].Value = p_objRecord.m_strEMAIL_VCHR;
                objParams[23].Value = p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR;
                objParams[24].Value = p_objRecord.m_strCONTACTPERSONLASTNAME_VCHR;
                objParams[25].Value = p_objRecord.m_strCONTACTPERSONADDRESS_VCHR;
                objParams[26].Value = p_objRecord.m_strCONTACTPERSONPHONE_VCHR;
                objParams[27].Value = p_objRecord.m_strCONTACTPERSONPC_CHR;
                objParams[28].Value = p_objRecord.m_strPATIENTRELATION_VCHR;
                objParams[29].Value = p_objRecord.m_strFIRSTDATE_DAT;
                objParams[30].Value = p_objRecord.m_intISEMPLOYEE_INT.ToString();
                objParams[31].Value = p_objRecord.m_intSTATUS_INT.ToString();
                objParams[32].Value = p_objRecord.m_strDEACTIVATE_DAT;
                objParams[33].Value = p_objRecord.m_strOPERATORID_CHR;
                objParams[34].Value = p_objRecord.m_strMODIFY_DAT;
                objParams[35].Value = p_objRecord.m_strPAYTYPEID_CHR;
                objParams[36].Value = p_objRecord.m_strGOVCARD_CHR;
                objParams[37].Value = p_objRecord.m_strBLOODTYPE_CHR;
                objParams[38].Value = p_objRecord.m_intIFALLERGIC_INT;
                objParams[39].Value = p_objRecord.m_strALLERGICDESC_VCHR;
                objParams[40].Value = p_strHjalririaID;
                objParams[41].Value = p_objRecord.m_strPATIENTID_CHR;
                for (int i = 0; i < objParams.Length; i++)
                {
                    if (objParams[i].Value == null)
                    {
                        objParams[i].Value = DBNull.Value;
                    }
                }
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAffected, objParams);

                //同步检验申请中的病人信息
                strSQL = @" update lis_getyz t
                               set t.pat_name = ?, t.pat_sex = ?, t.pat_age = ?
                             where t.pat_exec_datetime > sysdate - 30
                               and t.hjalririaid_chr = ?
                               and t.pat_cardno in (select t1.patientcardid_chr
                                                      from t_bse_patientcard t1
                                                     where t1.hjalririaid_chr = ? and t1.patientid_chr = ?)";
                lngAffected = 0;
                IDataParameter[] objSyncParams = null;
                objHRPSvc.CreateDatabaseParameter(6, out objSyncParams);
                objSyncParams[0].Value = p_objRecord.m_strLASTNAME_VCHR;
                objSyncParams[1].Value = p_objRecord.m_strSEX_CHR;
                // As in m_lngModifyPatientRe, the lab table gets the age without '岁' and the exam
                // table gets it unchanged. A null m_strAge throws into the catch block.
                objSyncParams[2].Value = p_objRecord.m_strAge.Replace("岁", "");
                objSyncParams[3].Value = p_strHjalririaID;
                objSyncParams[4].Value = p_strHjalririaID;
                objSyncParams[5].Value = p_objRecord.m_strPATIENTID_CHR;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAffected, objSyncParams);

                //同步检查申请中的病人信息
                strSQL = @"update t_patientandstudyinfo t
                              set t.patientnamechinese = ?, t.patientsex = ?, patientage = ?
                            where t.applydate_dat > sysdate - 30
                              and t.hjalririaid_chr = ?
                              and t.applydate_dat is not null
                              and t.patientid = ?";
                objHRPSvc.CreateDatabaseParameter(5, out objSyncParams);
                objSyncParams[0].Value = p_objRecord.m_strLASTNAME_VCHR;
                objSyncParams[1].Value = p_objRecord.m_strSEX_CHR;
                objSyncParams[2].Value = p_objRecord.m_strAge;
                objSyncParams[3].Value = p_strHjalririaID;
                objSyncParams[4].Value = p_objRecord.m_strPATIENTID_CHR;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAffected, objSyncParams);
            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取一个病人的信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strPatientID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="objPatientVO"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngShowOneRecord(IPrincipal p_objPrincipal, string strPatientID, string p_strHjalririaID, out clsPatient_VO[] objPatientVO)
        {
            // Wrapper over m_lngGetPatientVO. The one-element array created here is replaced by
            // the out argument, so the result's length is whatever that method produced, which is
            // zero when nothing matched.
            clsPatient_VO[] objResultArr = new clsPatient_VO[1];
            long lngRes = m_lngGetPatientVO(p_objPrincipal, strPatientID, p_strHjalririaID, out objResultArr);
            objPatientVO = objResultArr;
            return lngRes;
        }

        #endregion

        //查找指定的一行
        [AutoComplete()]
        public long m_lngFindRow(IPrincipal p_objPrincipal, List<string[]> strFormat, string Arg, string p_strHjalririaID, out DataTable dtbPatientInfo)
        {
            // Searches patients by conditions the caller builds. Each strFormat entry is {SQL
            // fragment, value}: the fragment is appended to the SQL text, and the value is bound
            // to the next marker after the four scope markers. Exceptions are logged and rethrown.
            dtbPatientInfo = new DataTable();
            long m_lngRes = 0;
            string m_strSQL = "";

            // Arg '刷卡' selects the full detail column set, and any other Arg selects the shorter
            // list columns. Both queries end with 'and ', so the first fragment needs no leading
            // connector.
            if (Arg == "刷卡")
            {
                // (+) is Oracle's outer-join syntax, but the plain 't2.status_int <> 0' predicate
                // excludes index rows that have no card row.
                m_strSQL = @"select distinct '' as rowno,t2.patientcardid_chr,t2.cardtype_int, t3.patientid_chr, t3.inpatientid_chr,
                                  t3.lastname_vchr, t3.idcard_chr,t3.cardtype_chr, t3.married_chr,
                                  t3.birthplace_vchr, t3.homeaddress_vchr, t3.sex_chr,
                                  t3.nationality_vchr, t3.firstname_vchr, t3.birth_dat,
                                  t3.race_vchr, t3.nativeplace_vchr, t3.occupation_vchr,
                                  t3.name_vchr, t3.homephone_vchr, t3.officephone_vchr,
                                  t3.insuranceid_vchr, t3.mobile_chr, t3.officeaddress_vchr,
                                  t3.employer_vchr, t3.officepc_vchr, t3.homepc_chr,
                                  t3.email_vchr, t3.contactpersonfirstname_vchr,
                                  t3.contactpersonlastname_vchr, t3.contactpersonaddress_vchr,
                                  t3.contactpersonphone_vchr, t3.contactpersonpc_chr,
                                  t3.patientrelation_vchr, t3.firstdate_dat, t3.isemployee_int,
                                  t3.status_int, t3.deactivate_dat, t3.operatorid_chr,
                                  t3.modify_dat, t3.paytypeid_chr, t3.optimes_int,
                                  t3.govcard_chr, t3.bloodtype_chr, t3.ifallergic_int,
                                  t3.allergicdesc_vchr, t3.difficulty_vchr, t3.extendid_vchr,
                                  t3.inpatienttempid_vchr, t3.district_vchr,
                                  t3.registertime_dat, t3.registerman_vchr, t3.modifytime_dat,
                                  t3.modifyman_vchr, t3.opfurtherdiag_int, t4.paytypename_vchr
                             from t_bse_patientidx t1,
                                  t_bse_patientcard t2,
                                  t_bse_patient t3,
                                  t_bse_patientpaytype t4
                            where t1.patientid_chr = t2.patientid_chr(+)
                              and t1.patientid_chr = t3.patientid_chr(+)
                              and t2.status_int <> 0
                              and t1.hjalririaid_chr = ?
                              and t2.hjalririaid_chr(+) = ?
                              and t3.hjalririaid_chr(+) = ?
                              and t4.hjalririaid_chr(+) = ?
                              and t3.paytypeid_chr = t4.paytypeid_chr(+)
                              and ";

            }
            else
            {
                m_strSQL = @"select distinct '' as rowno,t2.patientcardid_chr,t2.cardtype_int, t2.cellphone_chr,t1.name_vchr, t4.paytypename_vchr,
                                  t3.insuranceid_vchr, t3.govcard_chr, t3.homephone_vchr, t3.homeaddress_vchr,
                                  t3.sex_chr, t3.birth_dat, t3.idcard_chr,t3.cardtype_chr, t1.patientid_chr
                             from t_bse_patientidx t1,
                                  t_bse_patientcard t2,
                                  t_bse_patient t3,
                                  t_bse_patientpaytype t4
                            where t1.patientid_chr = t2.patientid_chr(+)
                              and t1.patientid_chr = t3.patientid_chr(+)
                              and t2.status_int <> 0
                              and t3.paytypeid_chr = t4.paytypeid_chr(+)
                              and t1.hjalririaid_chr = ?
                              and t2.hjalririaid_chr(+) = ?
                              and t3.hjalririaid_chr(+) = ?
                              and t4.hjalririaid_chr(+) = ?
                              and ";
            }

            m_lngRes = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {

                IDataParameter[] objParams = null;

                int intParamLeng = strFormat.Count;

                // An empty condition list returns 1 without querying, so the SQL that ends in 'and
                // ' is never executed. The finally block still disposes the service.
                if (intParamLeng == 0)
                {
                    return 1;
                }

                
                // The parameter count is the number of fragments plus four, so each fragment must
                // contain exactly one ? marker.
                objHRPSvc.CreateDatabaseParameter(intParamLeng + 4, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;

                for (int i = 0; i < intParamLeng; i++)
                {
                    // Example: the entries {"t1.name_vchr like ?", "A%"} and {" and t3.sex_chr =
                    // ?", "M"} append both fragments in order and bind their values as parameters
                    // 4 and 5. Every fragment after the first must supply its own 'and'.
                    m_strSQL += strFormat[i][0];
                    objParams[i + 4].Value = strFormat[i][1];
                }
                
                m_lngRes = objHRPSvc.lngGetDataTableWithParameters(m_strSQL, out dtbPatientInfo, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                throw (objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// 按电话号码查找病人记录
        /// </summary>
        /// <param name="p_strPhoneNo"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngFindThorwAllHjalriria(string p_strPhoneNo, string p_strHjalririaID, out clsPatient_VO[] p_objResultArr)
        {
            // Finds patients by card phone number across a group of scopes. It resolves
            // p_strHjalririaID to its parent ID, then searches every scope whose ID or parent
            // equals that value. Exceptions are logged and rethrown, and p_objResultArr stays null
            // when nothing is found.
            DataTable dtbTemp = new DataTable();

            p_objResultArr = null;
            string strSQL="";
            // In Oracle '' is NULL, and decode treats NULL as matching NULL. A row with no parent
            // therefore yields its own hjalririaid_chr, and any other row yields its parent's ID.
            strSQL=@"select decode(t.parent_hjalririaid_chr,
              '',
              t.hjalririaid_chr,
              t.parent_hjalririaid_chr) id
  from t_bse_hjalririainfo t
 where t.hjalririaid_chr = ?";
            long m_lngRes = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objparams = null;
                DataTable objTable = new DataTable();
                objHRPSvc.CreateDatabaseParameter(1, out objparams);
                objparams[0].Value = p_strHjalririaID;
                m_lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objTable, objparams);
                // If the scope row is not found, no patient search runs and the method returns the
                // first query's code.
                if (m_lngRes > 0 && objTable.Rows.Count > 0)
                {
                    // Only the local copy of the parameter changes; the caller's string is
                    // untouched.
                    p_strHjalririaID = objTable.Rows[0]["id"].ToString();
                    // The exists clause accepts the resolved ID itself and every scope whose
                    // parent is that ID. Because b.CELLPHONE_CHR is tested in the WHERE clause,
                    // patients without a matching card row drop out.
                    strSQL = @"select a.patientid_chr,
                               a.inpatientid_chr,
                               a.lastname_vchr,
                               a.idcard_chr,
                               a.cardtype_chr,
                               a.married_chr,
                               a.birthplace_vchr,
                               a.homeaddress_vchr,
                               a.sex_chr,
                               a.nationality_vchr,
                               a.firstname_vchr,
                               a.birth_dat,
                               a.race_vchr,
                               a.nativeplace_vchr,
                               a.occupation_vchr,
                               a.name_vchr,
                               a.homephone_vchr,
                               a.officephone_vchr,
                               a.insuranceid_vchr,
                               a.mobile_chr,
                               a.officeaddress_vchr,
                               a.employer_vchr,
                               a.officepc_vchr,
                               a.homepc_chr,
                               a.email_vchr,
                               a.contactpersonfirstname_vchr,
                               a.contactpersonlastname_vchr,
                               a.contactpersonaddress_vchr,
                               a.contactpersonphone_vchr,
                               a.contactpersonpc_chr,
                               a.patientrelation_vchr,
                               a.firstdate_dat,
                               a.isemployee_int,
                               a.status_int,
                               a.deactivate_dat,
                               a.operatorid_chr,
                               a.modify_dat,
                               a.paytypeid_chr,
                               a.optimes_int,
                               a.govcard_chr,
                               a.bloodtype_chr,
                               a.ifallergic_int,
                               a.allergicdesc_vchr,
                               a.difficulty_vchr,
                               a.extendid_vchr,
                               a.inpatienttempid_vchr,
                               a.district_vchr,
                               a.registertime_dat,
                               a.registerman_vchr,
                               a.modifytime_dat,
                               a.modifyman_vchr,
                               a.opfurtherdiag_int,
                               a.opfurtherdiagdoct_chr,
                               a.opfurtherdiagdate_dat,
                               a.patientsources_vchr,
                               a.registertypeid,
                               a.villageaddress_vchr,
                               a.hjalririaid_chr,
                               a.isvip_int,
                               a.govorgcode_chr,
                               a.streetinfoid_chr,
                               b.patientcardid_chr,
                               b.cardtype_int,
                               b.cellphone_chr,
                               t4.paytypename_vchr           paytypename_vchr,
                               t7.paytypename_vchr           registertype_vchr,
                               t5.fingerprint_grp,
                               t5.fingerprint_dta,
                               t5.patientpic_grp,t6.hjalriria_name_chr,a.opdpatientsources_chr
                          from t_bse_patient a
                          left join t_bse_patientcard b
                            on a.patientid_chr = b.patientid_chr
                           and a.hjalririaid_chr = b.hjalririaid_chr
                          left join t_bse_patientpaytype t4
                            on a.paytypeid_chr = t4.paytypeid_chr
                           and a.hjalririaid_chr = t4.hjalririaid_chr
                          left join t_bse_patientpaytype t7
                            on a.registertypeid = t7.paytypeid_chr
                           and a.hjalririaid_chr = t7.hjalririaid_chr
                          left join t_bse_patientsign t5
                            on a.patientid_chr = t5.patientid_chr
                           and a.hjalririaid_chr = t5.hjalririaid_chr
                          left join t_bse_hjalririainfo t6
                           on a.hjalririaid_chr = t6.hjalririaid_chr
                         where exists (select t.hjalririaid_chr
                                  from t_bse_hjalririainfo t
                                 where (t.hjalririaid_chr = ? or
                                       t.parent_hjalririaid_chr = ?)
                                   and a.hjalririaid_chr = t.hjalririaid_chr)
                           and b.CELLPHONE_CHR = ?";

                  objHRPSvc.CreateDatabaseParameter(3, out objparams);
                  objparams[0].Value = p_strHjalririaID;
                  objparams[1].Value = p_strHjalririaID;
                  objparams[2].Value = p_strPhoneNo;

                    m_lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbTemp, objparams);
                    if (m_lngRes > 0)
                    {
                        // This query selects hjalriria_name_chr, so m_SetPatientVo fills
                        // m_strHjalririaID with that name text.
                        m_SetPatientVo(dtbTemp, ref p_objResultArr);

                    }

                }

            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                throw (objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 根据医保类型和医保卡号查询相应的病人资料
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="payTypeid">医保类型</param>
        /// <param name="InsuranceID">医保卡号</param>
        /// <param name="dtbPatientInfo">病人资料</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngFindWithInsuranceID(IPrincipal p_objPrincipal, string payTypeid, string InsuranceID, string p_strHjalririaID, out DataTable dtbPatientInfo)
        {
            // Finds patients whose identity number for their current pay type equals InsuranceID.
            // Table b is joined on both the patient ID and a.paytypeid_chr, so an identity row for
            // another pay type is ignored. The result has one row per card.
            long lngRes = 0;

            dtbPatientInfo = new DataTable();

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthCardSvc", "m_lngFindWithInsuranceID");

            if (lngRes < 0) return -1;


            lngRes = 0;



            string strSQL = @"select a.patientid_chr, a.inpatientid_chr, a.lastname_vchr, a.idcard_chr,
                                         a.married_chr, a.birthplace_vchr, a.homeaddress_vchr, a.sex_chr,
                                         a.nationality_vchr, a.firstname_vchr, a.birth_dat, a.race_vchr,
                                         a.nativeplace_vchr, a.occupation_vchr, a.name_vchr, a.homephone_vchr,
                                         a.officephone_vchr, a.insuranceid_vchr, a.mobile_chr,
                                         a.officeaddress_vchr, a.employer_vchr, a.officepc_vchr, a.homepc_chr,
                                         a.email_vchr, a.contactpersonfirstname_vchr,
                                         a.contactpersonlastname_vchr, a.contactpersonaddress_vchr,
                                         a.contactpersonphone_vchr, a.contactpersonpc_chr,
                                         a.patientrelation_vchr, a.firstdate_dat, a.isemployee_int,
                                         a.status_int, a.deactivate_dat, a.operatorid_chr, a.modify_dat,
                                         a.paytypeid_chr, a.optimes_int, a.govcard_chr, a.bloodtype_chr,
                                         a.ifallergic_int, a.allergicdesc_vchr, a.difficulty_vchr,
                                         a.extendid_vchr, a.inpatienttempid_vchr, a.district_vchr,
                                         a.registertime_dat, a.registerman_vchr, a.modifytime_dat,
                                         a.modifyman_vchr, a.opfurtherdiag_int, b.idno_vchr,
                                         c.patientcardid_chr
                                    from t_bse_patient a, t_bse_patientidentityno b, t_bse_patientcard c
                                   where a.patientid_chr = b.patientid_chr
                                     and a.paytypeid_chr = b.paytypeid_chr
                                     and a.patientid_chr = c.patientid_chr
                                     and a.hjalririaid_chr = ? 
                                     and b.hjalririaid_chr = ? 
                                     and c.hjalririaid_chr = ? 
                                     and b.idno_vchr = ?
                                     and a.paytypeid_chr = ?";


            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objparams = null;
                // The five markers bind three scopes (patient, identity, card), then the identity
                // number, then the pay type, in the order they appear in the WHERE clause.
                objHRPSvc.CreateDatabaseParameter(5, out objparams);
                objparams[0].Value = p_strHjalririaID;
                objparams[1].Value = p_strHjalririaID;
                objparams[2].Value = p_strHjalririaID;
                objparams[3].Value = InsuranceID;
                objparams[4].Value = payTypeid;


                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtbPatientInfo, objparams);
            }
            catch (Exception erro)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(erro);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 保留接口，直接返回0
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="objN"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngBrowseFrontN(IPrincipal p_objPrincipal, int objN)
        {
            return 0;
        }



        /// <summary>
        /// 插入新病历索引信息
        /// </summary>
        /// <param name="p_objPrincipal">当前操作人的身份对象</param>
        /// <param name="p_strRecordID">输出参数，新病历的病历号</param>
        /// <param name="p_objRecord">输入参数，病历对象</param>
        /// <returns>0-成功，-1-失败</returns>
        [AutoComplete()]
        public long m_lngAddNewPatientIndexInfo(IPrincipal p_objPrincipal,string p_strHjalririaID, out string p_strRecordID,
            clsclsPatientIdxVO p_objRecord)
        {
            // Creates an index row whose ID comes from lngGenerateID (10 characters, for
            // PATIENTID_CHR of T_BSE_PATIENTIDX) rather than from the sequence
            // m_lngAddNewPatientIdx uses. The ID is returned in p_strRecordID even if the insert
            // then fails.
            long lngRes = 0;
            p_strRecordID = "";

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngAddNewPatientIndexInfo");

            if (lngRes < 0) return -1;
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            lngRes = objHRPSvc.lngGenerateID(10, "PATIENTID_CHR", "T_BSE_PATIENTIDX", out p_strRecordID);


            if (lngRes < 0) return lngRes;

            string strUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string strSQL = @"INSERT INTO T_BSE_PATIENTIDX (PATIENTID_CHR,INPATIENTID_CHR,IDCARD_CHR,HOMEADDRESS_VCHR,SEX_CHR,BIRTH_DAT,NAME_VCHR,HOMEPHONE_VCHR,INSURANCEID_VCHR,hjalririaid_chr) VALUES (?,?,?,?,?,?,?,?,?,?)";
            try
            {

                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(10, out objParams);
                objParams[0].Value = p_strRecordID;
                objParams[1].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[2].Value = p_objRecord.m_strIDCARD_CHR;
                objParams[3].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[4].Value = p_objRecord.m_strSEX_CHR;
                // An unparseable birth date throws here and is logged, and lngRes keeps the
                // ID-generation result.
                objParams[5].Value = DateTime.Parse(p_objRecord.m_strBIRTH_DAT);
                objParams[6].Value = p_objRecord.m_strNAME_VCHR;
                objParams[7].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[8].Value = p_objRecord.m_strINSURANCEID_VCHR;
                objParams[9].Value = p_strHjalririaID;

                long lngResult = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngResult, objParams);

            }
            catch (Exception objEx)
            {
                //记下日志
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);

            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }


        #region 从NewPatientSvc.cs里套下来的


        /// <summary>
        /// 获取当天按医生或科室候诊的病人列表
        /// </summary>
        /// <param name="p_blnSortBySort">是否按序号排序</param>
        /// <param name="strDoctor">医生</param>
        /// <param name="strDep">科室</param>
        /// <param name="dt">候诊病人列表</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetPatientReceive(IPrincipal p_objPrincipal, bool p_blnSortBySort, string strDoctor, string strDep,string  p_strHjalririaID,out DataTable dt)
        {
            // Lists today's waiting patients (pstatus_int 2 in t_opr_waitdiaglist, registered
            // today) for a doctor, a department, or either one. Register numbers with a flag_int 3
            // registration in the last five days are excluded. Returns 0 when both filters are
            // empty and -1 on a failed privilege check.
            long lngRes = 0;
            dt = new DataTable();

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Opd.Doctor.Svc", "m_lngGetGeg");

            if (lngRes < 0) return -1;

            // strDoctor + strDep is empty only when both strings are empty. The Trim calls below
            // need both strings to be non-null.
            if (strDoctor + strDep == "")
                return 0; //无任何条件直接返回0
            string strSQL = string.Empty;

            List<string> strParam = new List<string>();
            string strOtherCondition = "";
            strOtherCondition += " and b.hjalririaid_chr = ? ";
            strParam.Add(p_strHjalririaID);
            // A doctor together with a department produces '(a.waitdiagdr_chr = ? or
            // a.waitdiagdept_chr = ?)', so a row matching either one is listed.
            if (strDoctor.Trim() != "")
            {
                strOtherCondition += " and (a.waitdiagdr_chr = ? {0})";
                if (strDep.Trim() != "")
                {
                    strOtherCondition = string.Format(strOtherCondition, " or a.waitdiagdept_chr = ? ");
                    strParam.Add(strDoctor);
                    strParam.Add(strDep);
                }
                else
                {
                    strOtherCondition = string.Format(strOtherCondition, "");
                    strParam.Add(strDoctor);

                }
            }
            else
            {
                // With only a department, the condition compares waitdiagdept_chr alone.
                strOtherCondition += " and a.waitdiagdept_chr = ? ";
                strParam.Add(strDep);
            }

            strSQL = @"select a.waitdiaglistid_chr,
                               a.registerid_chr,
                               a.order_int,
                               a.registerop_vchr,
                               a.sort_int,
                               a.islate_int,
                               a.iscall_int,
                               a.isprior_int,
                               b.patientcardid_chr,
                               c.lastname_vchr,
                               c.sex_chr,
                               c.birth_dat,b.recorddate_dat,'' as age_chr,
                               b.registerno_chr,
                               d.lastname_vchr as docname,
                               e.deptname_vchr,
                               f.paytypename_vchr,
                               g.lastname_vchr as calleddocname,
                               h.registertypename_vchr regtypename
                          from t_opr_waitdiaglist    a,
                               t_opr_patientregister b,
                               t_bse_patient         c,
                               t_bse_employee        d,
                               t_bse_deptdesc        e,
                               t_bse_patientpaytype  f,
                               t_bse_employee        g,
                               t_bse_registertype    h
                         where b.registertypeid_chr = h.registertypeid_chr
                           and a.registerid_chr = b.registerid_chr
                           and b.patientid_chr = c.patientid_chr(+)
                           and b.diagdept_chr = e.deptid_chr(+)
                           and b.diagdoctor_chr = d.empid_chr(+)
                           and b.paytypeid_chr = f.paytypeid_chr(+)
                           and a.callpatdocid_chr = g.empid_chr(+)
                           and a.registerdate_dat = trunc(sysdate)
                           and a.hjalririaid_chr = ?
                           and c.hjalririaid_chr = ?
                           and d.hjalririaid_chr = ?
                           and e.hjalririaid_chr = ?
                           and g.hjalririaid_chr = ?
                           and g.hjalririaid_chr = ?
                           and h.hjalririaid_chr = ?
                           and a.pstatus_int = 2 
                            {0}
                           and not exists (select 1
                                  from t_opr_patientregister t
                                 where t.flag_int = 3 
                                   and t.hjalririaid_chr = ?
                                   and t.registerdate_dat > sysdate - 5
                                   and b.registerno_chr = t.registerno_chr)
                            {1} ";
            // Seven scope values are pushed to the front for the a, c, d, e, g, g and h markers
            // that come before {0}. The condition values follow, and the final Add feeds the
            // not-exists marker. With a doctor and a department the list has 11 entries; with only
            // one of them it has 10.
            strParam.Insert(0, p_strHjalririaID);
            strParam.Insert(0, p_strHjalririaID);
            strParam.Insert(0, p_strHjalririaID);
            strParam.Insert(0, p_strHjalririaID);
            strParam.Insert(0, p_strHjalririaID);
            strParam.Insert(0, p_strHjalririaID);
            strParam.Insert(0, p_strHjalririaID);
            strParam.Add(p_strHjalririaID);
            // Rows sort first by the decode, which puts the first session label first, the second
            // label second and anything else third. Within a session they sort by order_int, or by
            // sort_int when p_blnSortBySort is true.
            string strOrderBy = " order by decode(a.registerop_vchr,'上午',1,'下午',2,3) asc,a.order_int asc ";
            if (p_blnSortBySort)
            {
                strOrderBy = " order by decode(a.registerop_vchr,'上午',1,'下午',2,3) asc,a.sort_int asc ";
            }
            // string.Format fills {0} with the conditions and {1} with the ORDER BY. The condition
            // text contains no braces after its own Format call, so this second call does not
            // disturb it.
            strSQL = string.Format(strSQL, strOtherCondition, strOrderBy);

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objparam = null;
            try
            {
                int intParamLeng = strParam.Count;
                objHRPSvc.CreateDatabaseParameter(intParamLeng, out objparam);
                for (int i = 0; i < intParamLeng; i++)
                {
                    objparam[i].Value = strParam[i];   
                }           
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objparam);
               
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string strErrInfo=objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc = null;
            }
            return lngRes;
        }

        #endregion
        [AutoComplete()]
        public string m_strGetZLCardNO(string p_strHjalririaID)
        {
            // Reserves the next card number: it increments the stored max_sequence_id_chr for
            // t_bse_patientcard under the scope, then reads the value back. Returns an empty
            // string if the update does not report success or if an exception is logged.
            string strZNCardNO = string.Empty;
            long lngRes = 0;

            // lpad keeps the stored width: '0000000099' becomes 99 + 1 = 100, which is padded back
            // to '0000000100'. The value is incremented by one UPDATE statement rather than read,
            // changed and written back in separate steps.
            string strSQL = @"update t_aid_table_sequence_id
                               set max_sequence_id_chr = lpad(to_char(to_number(max_sequence_id_chr) + 1),
                                                              length(max_sequence_id_chr),
                                                              '0')
                             where lower(table_name_vchr) = 't_bse_patientcard'
                               and lower(col_name_vchr) = 'patientcardid_chr'
                               and hjalririaid_chr = ?";

            clsHRPTableService m_objHRPSvc = new clsHRPTableService();
            DataTable m_dtbniCareHRP = null;
            try
            {
                IDataParameter[] objUpdateParams = null;
                m_objHRPSvc.CreateDatabaseParameter(1, out objUpdateParams);
                objUpdateParams[0].Value = p_strHjalririaID;
                long lngAffected = -1;
                lngRes = m_objHRPSvc.lngExecuteParameterSQL(strSQL, out lngAffected, objUpdateParams);
                // The read-back runs only when the update reports a positive result. Otherwise the
                // empty string is returned.
                if (lngRes > 0)
                {
                    m_objHRPSvc.Dispose();
                    m_objHRPSvc = null;
                    // The first service is disposed, and a second one is created for this
                    // read-back query.
                    strSQL = @"select max_sequence_id_chr 
                                  from t_aid_table_sequence_id 
                                  where lower(table_name_vchr) ='t_bse_patientcard'
                                  and lower(col_name_vchr) ='patientcardid_chr'
                                  and hjalririaid_chr = ?";

                    m_objHRPSvc = new clsHRPTableService();
                    m_dtbniCareHRP = new DataTable();

                    IDataParameter[] m_objParamsArr = null;
                    m_objHRPSvc.CreateDatabaseParameter(1, out m_objParamsArr);

                    m_objParamsArr[0].Value = p_strHjalririaID;
                    lngRes = m_objHRPSvc.lngGetDataTableWithParameters(strSQL, out m_dtbniCareHRP, m_objParamsArr);
                    if (lngRes > 0 && m_dtbniCareHRP.Rows.Count > 0)
                    {
                        strZNCardNO = m_dtbniCareHRP.Rows[0]["max_sequence_id_chr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
            }
            finally
            {
                if (m_objHRPSvc != null)
                {
                    m_objHRPSvc.Dispose();
                    m_objHRPSvc = null;
                }
            }
            return strZNCardNO;
         
        }

        /// <summary>
        /// 通过身份证号取得之前用的诊疗卡号
        /// </summary>
        /// <param name="p_strIDCard"></param>
        /// <param name="p_strHjalririaID"></param>
        [AutoComplete()]
        public string m_strGetZLCardNO(string p_strIDCard,string p_strHjalririaID)
        {
            // Returns the first active (status_int 1) card ID of a patient whose detail row has
            // the given ID card number under the scope. Returns an empty string when no card is
            // found or the query fails. With several matches, the database's row order decides
            // which one is returned.
            string strZNCardNO=string.Empty;
            DataTable dt=null;
            string strSQL=@"select  b.patientcardid_chr
                                from t_bse_patient a, t_bse_patientcard b
                                where a.patientid_chr = b.patientid_chr
                                and b.status_int=1
                                and a.hjalririaid_chr = ?
                                and b.hjalririaid_chr = ?
                                and a.idcard_chr = ? ";
            long lngRes = -1;

            clsHRPTableService m_objHRPSvc = new clsHRPTableService();
           
            try
            {

                IDataParameter[] objParams=null;
                m_objHRPSvc.CreateDatabaseParameter(3,out objParams);
                objParams[0].Value=p_strHjalririaID;
                objParams[1].Value=p_strHjalririaID;
                objParams[2].Value=p_strIDCard;
                lngRes = m_objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt,objParams);
                // Only the first row is read, and the card ID is trimmed before it is returned.
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    strZNCardNO = dt.Rows[0]["patientcardid_chr"].ToString().Trim();
                }
             
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
                //没有之前的卡返回 用户可以重新发卡
                return strZNCardNO;
            }
            finally
            {
                if (m_objHRPSvc != null)
                {
                    m_objHRPSvc.Dispose();
                    m_objHRPSvc = null;
                }
            }
            return strZNCardNO;
        }
        /// <summary>
        /// 查询街道信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetStreetInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Lists the active street rows for the scope. A failed privilege check returns its own
            // negative code rather than -1.
            long lngRes = -1;
            p_dtbResult = null;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Opd.Doctor.Svc", "m_lngGetStreetInfo");
            if (lngRes < 0) return lngRes;

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            string strSQL = @"select t.streetinfoid_chr, t.number_chr, t.position_chr
                                  from t_bse_streetinfo t
                                 where  t.hjalririaid_chr = ? and t.status_int = 1";
            try
            {
                IDataParameter[] objParams=null;
                 objHRPSvc.CreateDatabaseParameter(1,out objParams);
                 objParams[0].Value=p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                //记下日志
                clsLogText objLogger = new clsLogText();
                // The log entry is a string built from the exception message and its TargetSite's
                // declaring type and method, not the exception object itself.
                string strMsg = string.Format("错误信息：{0},{1}。错误的方法名：{2}", objEx.Message,objEx.TargetSite.DeclaringType,objEx.TargetSite);
                objLogger.LogError(strMsg);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 电话号码是否重复
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="strCellPhone"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="outMsg"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngExitPhoneNum(string p_strPatientID, string strCellPhone, string p_strHjalririaID, out string outMsg, out bool flag)
        {
            // Reports in flag whether strCellPhone is already on a card row that belongs to a
            // different patient under the scope; outMsg is always null. Example: a phone found on
            // patient '0000000123' while p_strPatientID is '0000000456' sets flag to true. A phone
            // found only on '0000000456' leaves it false.
            long lngRes = 0;
            outMsg = null;
            flag = false;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            string strSql = "";
            IDataParameter[] objparams = null;
            DataTable objtable = new DataTable();
            strSql = @"select a.patientcardid_chr,patientid_chr  from t_bse_patientcard a  
where  a.cellphone_chr=? and a.hjalririaid_chr=?";

            try
            {

                objHRPSvc.CreateDatabaseParameter(2, out objparams);
                objparams[0].Value = strCellPhone;
                objparams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objtable, objparams);
                if (objtable != null && objtable.Rows.Count > 0)
                {
                    // Only the first returned row is compared, and the comparison is exact, so
                    // p_strPatientID must carry the same zero padding as the stored patientid_chr.
                    if (objtable.Rows[0]["patientid_chr"].ToString().Trim() != p_strPatientID)
                    {
                        flag = true;
                    }
                }
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string strErrInfo = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the distinct entries of t_cs_dict whose dictkind_chr equals strCat, as a
        /// DataTable. It returns the service's code, or 0 after a logged exception.
        /// </summary>
        public long m_getCSDict(string p_strHjalririaID,string  strCat, out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = null;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParams = null;
            string strSQL = @" select distinct  t.jxcode_chr,
                                        t.wbcode_chr,
                                        t.pycode_chr,
                                        t.dictname_vchr,
                                        t.dictseqid_chr,
                                        t.dictkind_chr,
                                        t.dictdefinecode_vchr
                          from t_cs_dict t where t.dictkind_chr=? ";
            try
            {
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = strCat;

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtResult, objParams);
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string strErrInfo = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsSucceed = objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc = null;
            }
            return lngRes;
        }

    }//end of class
}//end of namespace
