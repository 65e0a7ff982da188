/*
 * Adds, changes and deletes rows of t_bse_groupdesc for one hjalriria inside a required
 * transaction. Each method binds its values to a positional parameter array. It passes that same
 * array, together with a {n}-style copy of the SQL, to clsRemarkMethodPublic.m_mthRemark, which
 * writes an audit entry under the given employee ID. Only then is the real statement executed.
 * Exceptions are logged and rethrown, so callers receive them.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// 摘要说明：科室组维护的服务类
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsOperationGroupSvc_Modify : clsMiddleTierBase
    {
        /// <summary>
        /// 增加科室组信息的方法
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strRecordID"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngAddNewOperationGroup(IPrincipal p_objPrincipal, string p_strHjalririaID, out string p_strRecordID, clsT_BSE_GROUPDESC  p_objRecord, string p_strEmpId)
        {
            long lngRes = 0;
            p_strRecordID ="";
            clsHRPTableService objService = new clsHRPTableService(); //创建远程服务对象;

            // A new group ID is generated into p_strRecordID before the insert. Only a negative
            // result stops here; zero or a positive value goes on to the insert.
            lngRes = objService.lngGenerateID(4, "GROUPID_CHR", "T_BSE_GROUPDESC", ref p_strRecordID);

            if (lngRes < 0) 
            {
                return lngRes;
            }

            // The placeholders take, in order: group ID, name, user code, sort number, memo and
            // hjalriria ID.
            string strSql = @"insert into t_bse_groupdesc (groupid_chr,groupname_vchr,usercode_chr,sort_int,memo_vchr,hjalririaid_chr) values (?,?,?,?,?,?)";
            try
            {
                //初始化SQL语句参数
                IDataParameter[] objParamValue = null;
                objService.CreateDatabaseParameter(6, ref objParamValue);
                objParamValue[0].Value = p_strRecordID; //GROUPID_CHR-varchar2(running)--科室组的编号;
                objParamValue[1].Value = p_objRecord.m_strGROUPNAME_VCHR;//GROUPNAME_VCHR-varchar2(50)--科室组的名称;
                objParamValue[2].Value = p_objRecord.m_strUSERCODE_CHR; // USERCODE_CHR-varchar2(20)--科室编码;	
                objParamValue[3].Value = p_objRecord.m_intSORT_INT;	// SORT_INT-number(running)--顺序号;	
                objParamValue[4].Value = p_objRecord.m_strMEMO_VCHR;// MEMO_VCHR-varchar2(200)--备注;
                objParamValue[5].Value = p_strHjalririaID;//医院id;
                
                // 加日志
                string Remarksql = @"insert into t_bse_groupdesc (groupid_chr,groupname_vchr,usercode_chr,sort_int,memo_vchr,hjalririaid_chr) values ({0}, {1}, {2}, {3}, {4}, {5})";
                clsRemarkMethodPublic objRemark = new clsRemarkMethodPublic();
                // The audit entry is written before the insert runs, using the values just bound.
                objRemark.m_mthRemark(Remarksql, objParamValue, p_strEmpId, p_strHjalririaID);
                objRemark = null;

                long lngEffectRow = -1;
                // lngEffectRow is not inspected; lngRes is whatever the service returns for the
                // insert.
                lngRes = objService.lngExecuteParameterSQL(strSql, ref lngEffectRow, objParamValue);

            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, so AutoComplete aborts the transaction.
                // The caller gets the exception and no record ID.
                string strMsg = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                p_strRecordID = "";
                throw;
            }
            finally
            {
                // This finally block runs on success and after the rethrow.
                objService.Dispose();
                objService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新科室组信息的方法。
        /// </summary>
        /// <param name="p_objPrincipal">操作人对象。</param>
        /// <param name="p_objRecord">科室组的对象。</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngModifyOperationGroup(IPrincipal p_objPrincipal, clsT_BSE_GROUPDESC p_objRecord, string p_strEmpId)
        {
            // The row is matched by both groupid_chr and hjalririaid_chr, and both are read from
            // the record itself.
            long lngRes = 0;
            // The (columns) = (select ... from dual) form sets four columns from one row of bound
            // values. The four values come first, then the group ID, then the hjalriria ID.
            string strSql = @"update t_bse_groupdesc set (groupname_vchr,usercode_chr,sort_int,memo_vchr)=(select ?,?,?,? from dual) where groupid_chr = ? and hjalririaid_chr=? ";
            clsHRPTableService objService = new clsHRPTableService();
            try
            {
                //初始化SQL语句参数
                IDataParameter[] objParamValue = null;
                objService.CreateDatabaseParameter(6, ref objParamValue);
                objParamValue[0].Value = p_objRecord.m_strGROUPNAME_VCHR;//GROUPNAME_VCHR-varchar2(50)--科室组的名称;
                objParamValue[1].Value = p_objRecord.m_strUSERCODE_CHR; // USERCODE_CHR-varchar2(20)--科室编码;	
                objParamValue[2].Value = p_objRecord.m_intSORT_INT;	// SORT_INT-number(running)--顺序号;	
                objParamValue[3].Value = p_objRecord.m_strMEMO_VCHR;// MEMO_VCHR-varchar2(200)--备注;
                objParamValue[4].Value = p_objRecord.m_strGROUPID_CHR; //GROUPID_CHR-varchar2(running)--科室组的编号;
                objParamValue[5].Value = p_objRecord.m_strHjalririaId_CHR;
                // 加日志
                string Remarksql = @"update t_bse_groupdesc set (groupname_vchr,usercode_chr,sort_int,memo_vchr)=(select {0}, {1}, {2}, {3} from dual) where groupid_chr = {4} and hjalririaid_chr={5}";
                clsRemarkMethodPublic objRemark = new clsRemarkMethodPublic();
                // The audit entry uses the same hjalriria ID that is bound to the where clause.
                objRemark.m_mthRemark(Remarksql, objParamValue, p_strEmpId, p_objRecord.m_strHjalririaId_CHR);
                objRemark = null;

                long lngEffectRow = -1;
                // lngEffectRow is not inspected; only the service's result for the update is
                // returned.
                lngRes = objService.lngExecuteParameterSQL(strSql, ref lngEffectRow, objParamValue);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                throw;
            }
            finally
            {
                objService.Dispose();
                objService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除科室组信息的方法。
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strID">需要删除的科室组ID。</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelOperationGroup(IPrincipal p_objPrincipal, string strID, string p_strEmpId, string p_strHjalririaID)
        {
            // Only the row matching both the group ID and the hjalriria ID is deleted. The row
            // count in lngEffectRow is not inspected; only lngRes is returned.
            long lngRes = 0;
            string strSql1 = "delete from t_bse_groupdesc where groupid_chr = ? and hjalririaid_chr=? ";
            clsHRPTableService objService = new clsHRPTableService();
            try
            {
                //初始化SQL语句参数
                IDataParameter[] objParamValue = null;
                objService.CreateDatabaseParameter(2, ref objParamValue);
                objParamValue[0].Value = strID; //GROUPID_CHR-varchar2(running)--科室组的编号;
                objParamValue[1].Value = p_strHjalririaID;
                // 加日志
                string Remarksql = @"delete from t_bse_groupdesc where groupid_chr = {0} and hjalririaid_chr={1} ";
                clsRemarkMethodPublic objRemark = new clsRemarkMethodPublic();
                // The audit entry is written before the delete, so it records the values even when
                // no row matches.
                objRemark.m_mthRemark(Remarksql, objParamValue, p_strEmpId, p_strHjalririaID);
                objRemark = null;

                long lngEffectRow = 0;
                lngRes = objService.lngExecuteParameterSQL(strSql1, ref lngEffectRow, objParamValue);
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                throw;
            }
            finally
            {
                // The service is disposed after the try on both the success path and the rethrow
                // path.
                objService.Dispose();
                objService = null;
            }

            return lngRes;
        }
    }
}
