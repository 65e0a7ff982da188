/*
 * Writes VIP card registrations inside a COM+ transaction. m_lngSaveVipCardInfo inserts or updates
 * the patient's card row depending on whether one exists. It then replaces the patient's
 * charge-class links by deleting them all and inserting the given list, and marks the patient as
 * VIP with a unit ID. m_lngCancelVipCardInfo deletes the links and the card row and clears those
 * patient fields. After each statement a negative status calls ContextUtil.SetAbort and returns,
 * so the transaction is aborted instead of committed; each method builds and disposes its own
 * clsHRPTableService.
 */
using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Data;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.Base.Svc;
/*
 * 功能：VIP卡登记-操作层
 * 时间：2011-10-11
 */
namespace jalmeDor.Opd.Register.Svc
{
    /// <summary>
    /// Required runs each call in the caller's transaction or a new one, so the several statements
    /// of one method share a single outcome, and SetAbort from any step decides it.
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(Enabled = true)]
    public class clsVipCardRegister_UpdateSvc : clsMiddleTierBase
    {

        /// <summary>
        /// 保存或更新vip卡信息，包括限制收费类别
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strVipCardNo"></param>
        /// <param name="p_blnIsRegFree"></param>
        /// <param name="p_blnIsStop"></param>
        /// <param name="p_blnIsAssignClass"></param>
        /// <param name="p_strEmpId"></param>
        /// <param name="p_strUnitId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_lstAssignClassId"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngSaveVipCardInfo(string p_strPatientId, string p_strVipCardNo,
                                    bool p_blnIsRegFree, bool p_blnIsStop, bool p_blnIsAssignClass,
                                    string p_strEmpId, string p_strUnitId, string p_strHjalririaID,
                                    List<string> p_lstAssignClassId)
        {
            long lngRes = -1;
            long lngEffectNum = -1;
            string strSql = "";

            // AutoComplete votes abort only when an exception escapes, and the catch below
            // swallows them, so every failure path calls ContextUtil.SetAbort itself; otherwise
            // the normal return would commit the steps already run.
            clsHRPTableService objHrpTable = new clsHRPTableService();
            IDataParameter[] objlstParm = null;
            try
            {
                //是否已存在
                strSql = "select 1 from t_bse_vipcardinfo t where t.hjalririaid_chr = ? and t.patientid_chr = ?";
                // Placeholder order is hjalriria, then patient.
                objHrpTable.CreateDatabaseParameter(2,out objlstParm);
                objlstParm[0].Value = p_strHjalririaID;
                objlstParm[1].Value = p_strPatientId;
                DataTable dtbTemp = null;
                lngRes = objHrpTable.lngGetDataTableWithParameters(strSql, out dtbTemp, objlstParm);
                // A failed lookup aborts before anything is written; the service is disposed and
                // nulled so the finally block does not dispose it again.
                if(lngRes<0)
                {
                    ContextUtil.SetAbort();
                    if (objHrpTable != null)
                    {
                        objHrpTable.Dispose();
                        objHrpTable = null;
                    }
                    return lngRes;
                }

                // A null table or no rows means a first registration and a new card row is
                // inserted; any existing row for this hjalriria and patient is updated instead.
                if (dtbTemp == null || dtbTemp.Rows.Count == 0)
                {
                    // The seven placeholders run patient, card number, reg-free flag, assign-class
                    // flag, creator, modifier, stop flag; creator and modifier both take
                    // p_strEmpId, and both dates take the database sysdate.
                    strSql = "insert into t_bse_vipcardinfo\r\n                      (patientid_chr, vipcardno_vchr, isregfree_int, isassignchargeclass_int, createempid_vchr, createdate_dat, lmodifyempid_vchr, lmodifyempdate_dat, isstop_int)\r\n                    values\r\n                      (?, ?, ?, ?, ?, sysdate, ?, sysdate, ?)";
                    objHrpTable.CreateDatabaseParameter(7, out objlstParm);
                    objlstParm[0].Value = p_strPatientId;
                    objlstParm[1].Value = p_strVipCardNo;
                    // Booleans are stored as 1 or 0, e.g. p_blnIsRegFree true gives isregfree_int
                    // 1.
                    objlstParm[2].Value = p_blnIsRegFree ? 1 : 0;
                    objlstParm[3].Value = p_blnIsAssignClass ? 1 : 0;
                    objlstParm[4].Value = p_strEmpId;
                    objlstParm[5].Value = p_strEmpId;
                    objlstParm[6].Value = p_blnIsStop?1:0;
                    lngRes = objHrpTable.lngExecuteParameterSQL(strSql, out lngEffectNum, objlstParm);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                        if (objHrpTable != null)
                        {
                            objHrpTable.Dispose();
                            objHrpTable = null;
                        }
                        return lngRes;
                    }
                }
                else
                {
                    // The update keeps createempid_vchr and createdate_dat, rewrites the card
                    // number and the three flags, and stamps the modifier and sysdate; the sixth
                    // placeholder is the patient ID in the where clause.
                    strSql = "update t_bse_vipcardinfo t\r\n                       set t.vipcardno_vchr = ?,\r\n                           t.isregfree_int = ?,\r\n                           t.isassignchargeclass_int = ?,\r\n                           t.lmodifyempid_vchr = ?,\r\n                           t.lmodifyempdate_dat = sysdate,\r\n                           t.isstop_int = ?\r\n                     where t.patientid_chr = ?";
                    objHrpTable.CreateDatabaseParameter(6, out objlstParm);
                    objlstParm[0].Value = p_strVipCardNo;
                    objlstParm[1].Value = p_blnIsRegFree ? 1 : 0;
                    objlstParm[2].Value = p_blnIsAssignClass ? 1 : 0;
                    objlstParm[3].Value = p_strEmpId;
                    objlstParm[4].Value = p_blnIsStop ? 1 : 0;
                    objlstParm[5].Value = p_strPatientId;
                    lngRes = objHrpTable.lngExecuteParameterSQL(strSql, out lngEffectNum, objlstParm);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                        if (objHrpTable != null)
                        {
                            objHrpTable.Dispose();
                            objHrpTable = null;
                        }
                        return lngRes;
                    }
                }
                //先删除
                strSql = "delete from t_bse_vipcardchargeclass t where t.hjalririaid_chr = ? and t.patientid_chr = ?";
                // Charge classes are replaced, not merged: all links for the patient are deleted
                // first, so afterwards only the rows inserted below remain, and a null or empty
                // list leaves none even when p_blnIsAssignClass is true.
                objHrpTable.CreateDatabaseParameter(2, out objlstParm);
                objlstParm[0].Value = p_strHjalririaID;
                objlstParm[1].Value = p_strPatientId;
                lngRes = objHrpTable.lngExecuteParameterSQL(strSql, out lngEffectNum, objlstParm);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                    if (objHrpTable != null)
                    {
                        objHrpTable.Dispose();
                        objHrpTable = null;
                    }
                    return lngRes;
                }
                //如果有限制收费类别
                if (p_lstAssignClassId != null && p_lstAssignClassId.Count > 0)
                {
                    strSql = "insert into t_bse_vipcardchargeclass\r\n                          (patientid_chr, classid_vchr)\r\n                        values\r\n                          (?, ?)";
                    DbType[] arrDbType = {DbType.String, DbType.String};
                    // Values are laid out column by column to match arrDbType: arrValues[0]
                    // repeats the patient ID once per class and arrValues[1] holds the class IDs.
                    // Example: classes A and B give arrValues[0] = {patient, patient} and
                    // arrValues[1] = {A, B}, two rows.
                    Object[][] arrValues = new Object[arrDbType.Length][];
                    for (int i = 0; i < arrDbType.Length; i++)
                    {
                        arrValues[i] = new object[p_lstAssignClassId.Count];
                    }
                    for (int i = 0; i < p_lstAssignClassId.Count; i++)
                    {
                        arrValues[0][i] = p_strPatientId;
                        arrValues[1][i] = p_lstAssignClassId[i];
                    }
                    // A negative status here aborts the whole save, including the card row write
                    // and the delete above.
                    lngRes = objHrpTable.m_lngSaveArrayWithParameters(strSql, arrValues, arrDbType);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                        if (objHrpTable != null)
                        {
                            objHrpTable.Dispose();
                            objHrpTable = null;
                        }
                        return lngRes;
                    }
                }

                // Last, the patient gets isvip_int = 1 and p_strUnitId as govunitid_vchr;
                // m_lngGetVipCardInfo returns patients only while that flag is 1.
                strSql = "update t_bse_patient t set t.isvip_int = 1, t.govunitid_vchr = ? where t.hjalririaid_chr = ? and t.patientid_chr = ?";
                objHrpTable.CreateDatabaseParameter(3, out objlstParm);
                objlstParm[0].Value = p_strUnitId;
                objlstParm[1].Value = p_strHjalririaID;
                objlstParm[2].Value = p_strPatientId;
                lngRes = objHrpTable.lngExecuteParameterSQL(strSql, out lngEffectNum, objlstParm);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                    if (objHrpTable != null)
                    {
                        objHrpTable.Dispose();
                        objHrpTable = null;
                    }
                    return lngRes;
                }

        
            }
            catch (Exception objEx)
            {
                // The exception is logged, turned into -1 and aborts the transaction, because it
                // is not rethrown and AutoComplete would otherwise commit.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx.Message);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                if (objHrpTable != null)
                {
                    objHrpTable.Dispose();
                    objHrpTable = null;
                }
            }

            // On success this is the status of the final patient update.
            return lngRes;
        }

        /// <summary>
        /// 撤销VIP卡信息
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngCancelVipCardInfo(string p_strPatientId, string p_strHjalririaID)
        {
            // Undoes a registration in reverse order of the save: charge-class links, then the
            // card row, then isvip_int and govunitid_vchr reset to 0 and null, each step aborting
            // and returning on a negative status.
            long lngRes = -1;
            long lngEffectNum = -1;
            string strSql = "";

            clsHRPTableService objHrpTable = new clsHRPTableService();
            IDataParameter[] objlstParm = null;
            try
            {
                strSql = "delete from t_bse_vipcardchargeclass t where t.hjalririaid_chr = ? and t.patientid_chr = ?";
                objHrpTable.CreateDatabaseParameter(2, out objlstParm);
                objlstParm[0].Value = p_strHjalririaID;
                objlstParm[1].Value = p_strPatientId;
                lngRes = objHrpTable.lngExecuteParameterSQL(strSql, out lngEffectNum, objlstParm);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                    if (objHrpTable != null)
                    {
                        objHrpTable.Dispose();
                        objHrpTable = null;
                    }
                    return lngRes;
                }

                // The card row is deleted only after its charge-class links are gone.
                strSql = "delete from t_bse_vipcardinfo t where t.hjalririaid_chr = ? and t.patientid_chr = ?";
                objHrpTable.CreateDatabaseParameter(2, out objlstParm);
                objlstParm[0].Value = p_strHjalririaID;
                objlstParm[1].Value = p_strPatientId;
                lngRes = objHrpTable.lngExecuteParameterSQL(strSql, out lngEffectNum, objlstParm);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                    if (objHrpTable != null)
                    {
                        objHrpTable.Dispose();
                        objHrpTable = null;
                    }
                    return lngRes;
                }

                // Resetting isvip_int to 0 is what makes m_lngGetVipCardInfo stop returning this
                // patient.
                strSql = "update t_bse_patient t set t.isvip_int = 0, t.govunitid_vchr = null where t.hjalririaid_chr = ? and t.patientid_chr = ?";
                objHrpTable.CreateDatabaseParameter(2, out objlstParm);
                objlstParm[0].Value = p_strHjalririaID;
                objlstParm[1].Value = p_strPatientId;
                lngRes = objHrpTable.lngExecuteParameterSQL(strSql, out lngEffectNum, objlstParm);
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                    if (objHrpTable != null)
                    {
                        objHrpTable.Dispose();
                        objHrpTable = null;
                    }
                    return lngRes;
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx.Message);
                objLogger = null;
                lngRes = -1;
                // An exception ends in -1 and an explicit abort, so none of the three steps
                // commits by itself.
                ContextUtil.SetAbort();
            }
            finally
            {
                if (objHrpTable != null)
                {
                    objHrpTable.Dispose();
                    objHrpTable = null;
                }
            }

            return lngRes;
        }
    }
}
