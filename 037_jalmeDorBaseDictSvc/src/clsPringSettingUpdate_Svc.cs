/*
 * Writes configuration rows inside COM+ transactions. t_bse_loginfile holds a tree of modules
 * keyed by moduleid_chr, linked through parentid_chr and parentpath_vchr, and scoped by
 * hjalririaid_chr. t_bse_localsetting holds per-IP print items and printer names. Every method
 * creates a clsHRPTableService, binds values to positional ? placeholders in the exact order they
 * appear in the SQL, executes, and disposes in finally. Exceptions are logged and swallowed, so a
 * failed statement shows only in the returned code, which starts at -1, and pooled instances share
 * no state because no fields are kept.
 */
using System;
using System.Collections.Generic;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Dict.Svc
{
    /// <summary>
    /// Required runs each call inside a COM+ transaction, joining the caller's or starting one, so
    /// the two deletes in m_lngDeleteNode commit or roll back together. Because exceptions are
    /// caught inside every method, each call returns normally, and AutoComplete treats that as
    /// completion.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public class clsPringSettingUpdate_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// Inserts one module row with all eight columns. The hjalririaid comes from the separate
        /// argument, not from p_objLogin.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveData(clsLoginFile p_objLogin, string p_strHjalririaID)
        { 
            long lngRes=-1;
            long lngEffectLines = -1;

            string strSQL = "insert into t_bse_loginfile t\r\n                                          (moduleid_chr,\r\n                                           name_vchr,\r\n                                           value_vchr,\r\n                                           parentid_chr,\r\n                                           parentpath_vchr,\r\n                                           hjalririaid_chr,isprint_int,printdec_vchr)\r\n                                        values\r\n                                          (?, ?, ?, ?, ?, ?, ?, ?)";

            clsHRPTableService objService = null;

            try
            {
                objService = new clsHRPTableService();
                System.Data.IDataParameter[] objPar = null;
                // Eight parameters are bound in the insert's column order, so intIsPrint goes to
                // isprint_int and strPrintDec to printdec_vchr.
                objService.CreateDatabaseParameter(8, out objPar);
                objPar[0].Value = p_objLogin.strModuleid;
                objPar[1].Value = p_objLogin.strName;
                objPar[2].Value = p_objLogin.strValue;
                objPar[3].Value = p_objLogin.strPatientID;
                objPar[4].Value = p_objLogin.strPraentPath;
                objPar[5].Value = p_strHjalririaID;
                objPar[6].Value = p_objLogin.intIsPrint;
                objPar[7].Value = p_objLogin.strPrintDec;

                // lngEffectLines receives the affected-row count, but only the service's result
                // code is returned.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngEffectLines, objPar);
            }
            catch (Exception objEx)
            {
                // Logged and swallowed; lngRes stays -1 if execution did not return.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objService != null)
                { objService.Dispose(); objService = null; }
            }
            return lngRes;
        }


        /// <summary>
        /// Sets the printer name on t_bse_localsetting rows that match both the IP address and the
        /// print item value; when nothing matches, no row changes.
        /// </summary>
        [AutoComplete]
        public long m_lngSetPrintName(string p_strIPAdress, string p_strPrintItem, string p_strPrinterName)
        {
            long lngRes = -1;
            long lngEffectLines = -1;

            string strSQL = "update t_bse_localsetting t\r\n                                       set t.printname_vchr = ?\r\n                                     where t.ipaddress_vchr = ?\r\n                                       and t.value_vchr = ?";

            clsHRPTableService objService = null;

            try
            {
                objService = new clsHRPTableService();

                System.Data.IDataParameter[] objPar = null;
                objService.CreateDatabaseParameter(3, out objPar);
                // Order matters: the new printer name fills the SET placeholder, then the IP and
                // the item fill the two WHERE placeholders.
                objPar[0].Value = p_strPrinterName;
                objPar[1].Value = p_strIPAdress;
                objPar[2].Value = p_strPrintItem;

                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngEffectLines, objPar);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objService != null)
                { objService.Dispose(); objService = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// Rewrites a local setting found by old IP, old item value and hjalririaid, replacing its
        /// IP, key, value and description.
        /// </summary>
        [AutoComplete]
        public long m_lngModdifyData(string p_strHjalririaID, string p_strIPAdress,string p_strItemValue, string p_strIP_New, string p_strItem_New, string p_strItemValue_New, string p_strUserID_New)
        {
            long lngRes = -1;
            long lngEffectLines = -1;

            string strSQL = "update t_bse_localsetting t\r\n                                   set t.ipaddress_vchr = ?,\r\n                                       t.key_vchr       = ?,\r\n                                       t.value_vchr     = ?,\r\n                                       t.desc_vchr      = ?\r\n                                 where t.ipaddress_vchr = ?\r\n                                   and t.value_vchr = ?\r\n                                   and t.hjalririaid_chr = ?";

            clsHRPTableService objService = null;

            try
            {
                objService = new clsHRPTableService();

                System.Data.IDataParameter[] objPar = null;
                objService.CreateDatabaseParameter(7, out objPar);
                // Values map to columns as follows: p_strIP_New to ipaddress_vchr, p_strUserID_New
                // to key_vchr, p_strItemValue_New to value_vchr, and p_strItem_New to desc_vchr.
                // Indexes 4 to 6 fill the WHERE clause.
                objPar[0].Value = p_strIP_New;
                objPar[1].Value = p_strUserID_New;
                objPar[2].Value = p_strItemValue_New;
                objPar[3].Value = p_strItem_New;
                objPar[4].Value = p_strIPAdress;
                objPar[5].Value = p_strItemValue;
                objPar[6].Value = p_strHjalririaID;

                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngEffectLines, objPar);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objService != null)
                { objService.Dispose(); objService = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// Removes local settings that match the IP address and print value, with only these two
        /// columns in the condition.
        /// </summary>
        [AutoComplete]
        public long m_lngDeletePrintItem(string p_strIPAdress, string p_strPrintValue)
        {
            long lngRes = -1;
            long lngEffectLines = -1;

            string strSQL = "delete t_bse_localsetting t where t.ipaddress_vchr = ? and t.value_vchr = ?";

            clsHRPTableService objService = null;

            try
            {
                objService = new clsHRPTableService();

                System.Data.IDataParameter[] objPar = null;
                objService.CreateDatabaseParameter(2, out objPar);
                objPar[0].Value = p_strIPAdress;
                objPar[1].Value = p_strPrintValue;

                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngEffectLines, objPar);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objService != null)
                { objService.Dispose(); objService = null; }

            }
            return lngRes;
        }

        /// <summary>
        /// Bulk-inserts a list of module rows for one hjalririaid through
        /// m_lngSaveArrayWithParameters, filling six columns only; isprint_int and printdec_vchr
        /// are not part of this insert.
        /// </summary>
        [AutoComplete]
        public long m_lngImportToOracle(System.Collections.Generic.List<clsLoginFile> lstLoginFile, string p_strHjalririaId)
        {
            long lngRes = -1;

            string strSQL = "insert into t_bse_loginfile\r\n                                          (moduleid_chr, name_vchr, value_vchr, parentid_chr,parentpath_vchr,hjalririaid_chr)\r\n                                        values\r\n                                          (?, ?, ?, ?, ?, ?)";

            clsHRPTableService objService = null;

            try
            {
                objService = new clsHRPTableService();
                // A null list throws here; the exception is logged and -1 is returned.
                int intCount = lstLoginFile.Count;
                // One DbType per column, all String, in the same order as the placeholders.
                System.Data.DbType[] dbType = new System.Data.DbType[6] { System.Data.DbType.String, System.Data.DbType.String,
                                                                          System.Data.DbType.String, System.Data.DbType.String,System.Data.DbType.String,
                                                                          System.Data.DbType.String};
                // The layout is column-major: objPar[column][row]. For 3 list entries this gives 6
                // arrays of length 3, and objPar[0][2] holds the third entry's module id.
                object[][] objPar = new object[6][];
                for (int i = 0; i < 6; i++)
                {
                    objPar[i] = new object[intCount];
                }

                for (int i = 0; i < intCount; i++)
                {
                    objPar[0][i] = lstLoginFile[i].strModuleid;
                    objPar[1][i] = lstLoginFile[i].strName;
                    objPar[2][i] = lstLoginFile[i].strValue;
                    objPar[3][i] = lstLoginFile[i].strPatientID;
                    objPar[4][i] = lstLoginFile[i].strPraentPath;
                    // Every row gets the same hjalririaid from the argument.
                    objPar[5][i] = p_strHjalririaId;
                }

                lngRes = objService.m_lngSaveArrayWithParameters(strSQL, objPar, dbType);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objService != null)
                { objService.Dispose(); objService = null; }
            }
            return lngRes;
        }
        /// <summary>
        /// Updates module rows found by parent path, old name and hjalririaid, setting the new
        /// name, value, print flag and print description. moduleid_chr is not in the condition, so
        /// every row sharing that path and name under the hjalririaid changes.
        /// </summary>
        [AutoComplete]
        public long m_lngModdifySetting(string p_strHjalririaID,string p_strParentPath, string p_strName, string p_strName_New, string p_strValue_New,
                                        int p_intIsPrint,string p_strPrintDec)
        {
            long lngRes = -1;
            long lngEffectLines = -1;

            string strSQL = "update t_bse_loginfile t\r\n                                   set t.name_vchr = ?,\r\n                                       t.value_vchr = ?,\r\n                                       t.isprint_int = ?,\r\n                                       t.printdec_vchr = ?\r\n                                 where t.parentpath_vchr = ?\r\n                                   and t.name_vchr = ?\r\n                                   and t.hjalririaid_chr = ?";
            clsHRPTableService objService = null;

            try
            {
                objService = new clsHRPTableService();

                System.Data.IDataParameter[] objPar = null;
                // SET values take indexes 0 to 3 and WHERE values take 4 to 6, matching the
                // placeholder order.
                objService.CreateDatabaseParameter(7, out objPar);
                objPar[0].Value = p_strName_New;
                objPar[1].Value = p_strValue_New;
                objPar[2].Value = p_intIsPrint;
                objPar[3].Value = p_strPrintDec;
                objPar[4].Value = p_strParentPath;
                objPar[5].Value = p_strName;
                objPar[6].Value = p_strHjalririaID;

                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngEffectLines, objPar);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objService != null)
                { objService.Dispose(); objService = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// Uses the same insert and column order as m_lngSaveData, with the hjalririaid passed
        /// first and the record second.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveSetting(string p_strHjalririaID, clsLoginFile objLoginFile)
        {
            long lngRes = -1;
            long lngEffectLines = -1;

            string strSQL = "insert into t_bse_loginfile t\r\n                                          (moduleid_chr,\r\n                                           name_vchr,\r\n                                           value_vchr,\r\n                                           parentid_chr,\r\n                                           parentpath_vchr,\r\n                                           hjalririaid_chr,isprint_int,printdec_vchr)\r\n                                        values\r\n                                          (?, ?, ?, ?, ?, ?, ?, ?)";

            clsHRPTableService objService = null;

            try
            {
                objService = new clsHRPTableService();

                System.Data.IDataParameter[] objPar = null;
                objService.CreateDatabaseParameter(8, out objPar);
                objPar[0].Value = objLoginFile.strModuleid;
                objPar[1].Value = objLoginFile.strName;
                objPar[2].Value = objLoginFile.strValue;
                objPar[3].Value = objLoginFile.strPatientID;
                objPar[4].Value = objLoginFile.strPraentPath;
                objPar[5].Value = p_strHjalririaID;
                objPar[6].Value = objLoginFile.intIsPrint;
                objPar[7].Value = objLoginFile.strPrintDec;

                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngEffectLines, objPar);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objService != null)
                { objService.Dispose(); objService = null; }

            }
            return lngRes;
        }
        /// <summary>
        /// Deletes a node and its direct children in one transaction. The node is matched by parent
        /// path, name, module id and hjalririaid. The second statement then removes rows whose
        /// parentid_chr equals the node's module id.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteNode(string p_strHjalririaID, clsLoginFile p_objLogin)
        {
            long lngRes = -1;
            long lngEffectLines = -1;

            string strSQL = "delete t_bse_loginfile t\r\n                                 where t.parentpath_vchr = ?\r\n                                   and t.name_vchr = ?\r\n                                   and t.moduleid_chr = ?\r\n                                   and t.hjalririaid_chr = ?";
            // The subquery selects the children themselves, so it finds them whether or not the
            // node row is already gone. Rows below the children are not selected by it.
            string strSQLChild = " delete t_bse_loginfile a\r\n                             where a.moduleid_chr in\r\n                                   (select t.moduleid_chr\r\n                                      from t_bse_loginfile t\r\n                                     where t.parentid_chr = ?\r\n                                       and t.hjalririaid_chr = ?)\r\n                               and a.hjalririaid_chr = ?";

            clsHRPTableService objService = null;

            try
            {
                objService = new clsHRPTableService();

                System.Data.IDataParameter[] objPar = null;
                objService.CreateDatabaseParameter(4, out objPar);
                objPar[0].Value = p_objLogin.strPraentPath;
                objPar[1].Value = p_objLogin.strName;
                objPar[2].Value = p_objLogin.strModuleid;
                objPar[3].Value = p_strHjalririaID;

                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngEffectLines, objPar);

                objPar = null;
                // A fresh three-value array holds the node's module id for parentid_chr and the
                // hjalririaid for both the inner and the outer condition.
                objService.CreateDatabaseParameter(3, out objPar);
                objPar[0].Value = p_objLogin.strModuleid;
                objPar[1].Value = p_strHjalririaID;
                objPar[2].Value = p_strHjalririaID;

                // lngRes is overwritten here, so the returned code is that of the child delete.
                lngRes = objService.lngExecuteParameterSQL(strSQLChild, out lngEffectLines, objPar);

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objService != null)
                { objService.Dispose(); objService = null; }
            }
            return lngRes;
        }

    }

}
