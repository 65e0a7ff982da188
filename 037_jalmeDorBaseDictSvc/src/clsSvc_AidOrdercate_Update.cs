/*
 * Adds, updates and deletes rows of t_aid_bih_ordercate, each scoped to one hjalririaid_chr. Every
 * public method first calls the inherited m_lngCheckCallPrivilege with its own class and method
 * names and returns -1 if that result is negative. Otherwise it opens a clsHRPTableService and
 * binds values from a clsBaseT_aid_bih_ordercate_VO, or from the passed ID, to positional "?"
 * parameters. It then runs one statement through lngExecuteParameterSQL. Exceptions are logged
 * through clsLogText rather than rethrown, and the service is disposed in finally.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Dict.Svc
{
    /// <summary>
    /// Pooled COM+ component with TransactionOption.Required, so each write runs inside the
    /// caller's transaction or a new one, and AutoComplete on the methods votes on that transaction
    /// when they return.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public class clsSvc_AidOrdercate_Update : clsMiddleTierBase
    {
        public clsSvc_AidOrdercate_Update()
        {
        }

        /// <summary>
        /// Inserts a new order category with a generated ID returned through p_strRecordID; the
        /// return is the execution result, -1 when privilege is refused, or 0 after an error.
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewAidOrderCate(System.Security.Principal.IPrincipal p_objPrincipal,
                                                  out string p_strRecordID,
                                                  string p_strHjalririaID,
                                                  clsBaseT_aid_bih_ordercate_VO p_objRecord)
        {
            long lngRes = 0;
            p_strRecordID = "";

            // The class and method strings passed here are what the privilege check looks up, so
            // renaming the method requires updating them.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                              "jalmeDor.Base.Dict.Svc.clsSvc_AidOrdercate_Update",
                                              "m_lngAddNewAidOrderCate");

            if (lngRes < 0) return -1;

            if (lngRes < 0) return lngRes;
            // Twenty-five columns and 25 placeholders; the parameter indexes below must follow
            // this column order exactly.
            string strSql = " insert into t_aid_bih_ordercate a " +
                                               " (ordercateid_chr, " +
                                               " name_chr, " +
                                               " des_vchr, " +
                                               " sourcetable_vchr, " +
                                               " tablepk_vchr, " +
                                               " dllname_vchr, " + 
                                               " classname_vchr, " +
                                               " opradd_vchr, " +
                                               " oprupd_vchr, " +
                                               " isattach_int, " +
                                               " viewname_vchr, " +
                                               " usageviewtype, " +
                                               " dosageviewtype, " +
                                               " createchargetype, " +
                                               " feqviewtype, " +
                                               " appendviewtype_int, " +
                                               " qtyviewtype_int, " +
                                               " orderseq_int, " +
                                               " usercode_vchr, " +
                                               " autoshow_int, " +
                                               " orderselect_int, " +
                                               " sameorder_int, " +
                                               " changetype_int, " +
                                               " exAppendFirstTime_int, " +
                                               " hjalririaid_chr) " +
                                            " values " +
                                               " (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

            clsHRPTableService objService = null;


            try
            {
                objService = new clsHRPTableService();
                // Obtains the new key for ORDERCATEID_CHR in T_aid_bih_ordercate through the
                // service's ID generator before the insert, so the same ID can be both inserted
                // and handed back.
                lngRes = objService.lngGenerateID(2, 
                                                  "ORDERCATEID_CHR", 
                                                  "T_aid_bih_ordercate", 
                                                  out p_strRecordID); 
                string strCurrentTime = objService.m_mthGetDateCurrentTimeByDataBase().ToString("yyyy-MM-dd HH:mm:ss");

                IDataParameter[] objParams = null;

                // Index 0 is the generated ID and index 24 is hjalririaid_chr; indexes 1 to 23 map
                // the value-object fields in column order.
                objService.CreateDatabaseParameter(25, out objParams);
                objParams[0].Value = p_strRecordID;
                objParams[1].Value = p_objRecord.m_strNAME_CHR;
                objParams[2].Value = p_objRecord.m_strDES_VCHR;
                // If reading m_strSOURCETABLE_VCHR throws, the column is stored as database NULL
                // instead of failing the insert.
                try
                {
                    objParams[3].Value = p_objRecord.m_strSOURCETABLE_VCHR;
                }
                catch
                {
                    objParams[3].Value = DBNull.Value;
                }
                objParams[4].Value = p_objRecord.m_strTABLEPK_VCHR;
                objParams[5].Value = p_objRecord.m_strDLLNAME_VCHR;
                objParams[6].Value = p_objRecord.m_strCLASSNAME_VCHR;
                objParams[7].Value = p_objRecord.m_strOPRADD_VCHR;
                objParams[8].Value = p_objRecord.m_strOPRUPD_VCHR;
                objParams[9].Value = p_objRecord.m_intISATTACH_INT;

                objParams[10].Value = p_objRecord.m_strVIEWNAME_VCHR;
                objParams[11].Value = p_objRecord.m_intUSAGEVIEWTYPE;
                objParams[12].Value = p_objRecord.m_intDOSAGEVIEWTYPE;
                // Field and column names differ here: m_intChargeType fills createchargetype and
                // m_intExecuFrenquenceType fills feqviewtype; likewise m_intSelect fills
                // orderselect_int at index 20.
                objParams[13].Value = p_objRecord.m_intChargeType;
                objParams[14].Value = p_objRecord.m_intExecuFrenquenceType;
                objParams[15].Value = p_objRecord.m_intAPPENDVIEWTYPE_INT;
                objParams[16].Value = p_objRecord.m_intQTYVIEWTYPE_INT;
                objParams[17].Value = p_objRecord.m_intORDERSEQ_INT;
                objParams[18].Value = p_objRecord.m_strUSERCODE_VCHR;
                objParams[19].Value = p_objRecord.m_intAUTOSHOW_INT;
                objParams[20].Value = p_objRecord.m_intSelect;
                objParams[21].Value = p_objRecord.m_intSAMEORDER_INT;
                objParams[22].Value = p_objRecord.m_intCHANGETYPE_INT;
                objParams[23].Value = p_objRecord.m_intExAppendFirstTime_int;
                objParams[24].Value = p_strHjalririaID;
                long lngEffectRows = -1;
                // lngEffectRows is not passed back, so the caller only sees the service's result
                // code.
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);
            }
            catch (Exception objEx)
            {
                // On any failure the caller gets 0 and an empty ID, even if an ID had already been
                // generated.
                lngRes = 0;
                p_strRecordID = "";
                string strErrMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccess = objLog.LogError(objEx);
            }
            finally
            {
                // The service is released on success and on failure alike.
                if (objService != null)
                { objService.Dispose(); objService = null; }
            }

            return lngRes;
        }
        /// <summary>
        /// 随字典大类更新
        /// </summary>
        [AutoComplete]
        public long m_lngModifyAidOrderCate(System.Security.Principal.IPrincipal p_objPrincipal,
                                                  string p_strID,
                                                  clsBaseT_aid_bih_ordercate_VO p_objRecord,string p_strHjalririaID)
        {
            // Overwrites all editable columns of the row matching p_strID and p_strHjalririaID
            // from p_objRecord; returns -1 when privilege is refused.
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                           "jalmeDor.Base.Dict.Svc.clsSvc_AidOrdercate_Update",
                                           "m_lngModifyAidOrderCate");
            if (lngRes < 0) return -1;

            // Twenty-three SET placeholders come first, then the two WHERE placeholders, so the ID
            // and hjalririaid_chr must occupy indexes 23 and 24.
            string strSql = " update t_aid_bih_ordercate a " +
                            "   set a.name_chr              = ?, " +
                            "       a.des_vchr              = ?, " +
                            "       a.sourcetable_vchr      = ?, " +
                            "       a.tablepk_vchr          = ?, " +
                            "       a.dllname_vchr          = ?, " +
                            "       a.classname_vchr        = ?, " +
                            "       a.opradd_vchr           = ?, " +
                            "       a.oprupd_vchr           = ?, " +
                            "       a.isattach_int          = ?, " +
                            "       a.viewname_vchr         = ?, " +
                            "       a.usageviewtype         = ?, " +
                            "       a.dosageviewtype        = ?, " +
                            "       a.createchargetype      = ?, " + 
                            "       a.feqviewtype           = ?, " +
                            "       a.appendviewtype_int    = ?, " +
                            "       a.qtyviewtype_int       = ?, " +
                            "       a.orderseq_int          = ?, " +
                            "       a.usercode_vchr         = ?, " +
                            "       a.autoshow_int          = ?, " +
                            "       a.orderselect_int       = ?, " +
                            "       a.sameorder_int         = ?, " +
                            "       a.changetype_int        = ?, " +
                            "       a.exappendfirsttime_int = ? " +
                            " where a.ordercateid_chr = ? "+
                            "   and a.hjalririaid_chr = ? ";
            clsHRPTableService objService = null;

            try
            {
                objService = new clsHRPTableService();
                string strCurrentTime = objService.m_mthGetDateCurrentTimeByDataBase().ToString("yyyy-MM-dd HH:mm:ss");

                // Reset so that an exception thrown from here on returns 0 instead of the
                // privilege-check value.
                lngRes = 0;
                IDataParameter[] objParams = null;

                // Same 25-parameter layout as the insert, minus the leading ID, with the key moved
                // to the end.
                objService.CreateDatabaseParameter(25, out objParams);

                objParams[0].Value = p_objRecord.m_strNAME_CHR;
                objParams[1].Value = p_objRecord.m_strDES_VCHR;
                objParams[2].Value = p_objRecord.m_strSOURCETABLE_VCHR;
                objParams[3].Value = p_objRecord.m_strTABLEPK_VCHR;
                objParams[4].Value = p_objRecord.m_strDLLNAME_VCHR;
                objParams[5].Value = p_objRecord.m_strCLASSNAME_VCHR;
                objParams[6].Value = p_objRecord.m_strOPRADD_VCHR;
                objParams[7].Value = p_objRecord.m_strOPRUPD_VCHR;
                // Several numeric fields are bound as strings here and others as numbers; either
                // way they map to the columns in SET order.
                objParams[8].Value = p_objRecord.m_intISATTACH_INT.ToString();

                objParams[9].Value = p_objRecord.m_strVIEWNAME_VCHR.ToString();
                objParams[10].Value = p_objRecord.m_intUSAGEVIEWTYPE.ToString();
                objParams[11].Value = p_objRecord.m_intDOSAGEVIEWTYPE;
                objParams[12].Value = p_objRecord.m_intChargeType.ToString();
                objParams[13].Value = p_objRecord.m_intExecuFrenquenceType.ToString();
                objParams[14].Value = p_objRecord.m_intAPPENDVIEWTYPE_INT.ToString();
                objParams[15].Value = p_objRecord.m_intQTYVIEWTYPE_INT.ToString();
                objParams[16].Value = p_objRecord.m_intORDERSEQ_INT;
                objParams[17].Value = p_objRecord.m_strUSERCODE_VCHR;
                objParams[18].Value = p_objRecord.m_intAUTOSHOW_INT;
                objParams[19].Value = p_objRecord.m_intSelect;
                objParams[20].Value = p_objRecord.m_intSAMEORDER_INT;
                objParams[21].Value = p_objRecord.m_intCHANGETYPE_INT;
                objParams[22].Value = p_objRecord.m_intExAppendFirstTime_int;
                // Trimmed so surrounding spaces in the passed ID do not stop the WHERE clause from
                // matching.
                objParams[23].Value = p_strID.Trim();
                objParams[24].Value = p_strHjalririaID;
                long lngEffectRows = -1;
                // A row that does not match both keys is left unchanged; the affected-row count is
                // not returned.
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);
            }
            catch (Exception objEx)
            {
                // The error is logged only, and lngRes keeps its last value, usually 0.
                string strErrMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccess = objLog.LogError(objEx);
            }
            finally
            {
                if (objService != null)
                { objService.Dispose(); objService = null; }
            }

            return lngRes;
        }

        /// <summary>
        /// Deletes the category row with the given ID and hjalririaid_chr; returns -1 when
        /// privilege is refused.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteAidOrderCate(System.Security.Principal.IPrincipal p_objPrincipal,
                                            string p_strID, string p_strHjalririaID)
        {
            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                         "jalmeDor.Base.Dict.Svc.clsSvc_AidOrdercate_Update",
                                         "m_lngDeleteAidOrderCate");

            if (lngRes < 0) return -1;

            // Matching on both keys limits the delete to the row of that one hjalririaid_chr.
            string strSql = " delete from t_aid_bih_ordercate a where ordercateid_chr = ? and hjalririaid_chr=? ";

            clsHRPTableService objService = null;

            try
            {
                objService = new clsHRPTableService();

                long lngEffectRows = -1;
                IDataParameter[] objParams = null;

                objService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strID;
                objParams[1].Value = p_strHjalririaID;
                // The result code does not show whether a row was actually removed, because
                // lngEffectRows stays local.
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool blnIsSuccess = objLog.LogError(objEx);
            }
            finally
            {
                if (objService != null)
                { objService.Dispose(); objService = null; }
            }
            // After a logged exception this is still 0 or the privilege-check value, since the
            // catch does not change it.
            return lngRes;
        }
    }
}
