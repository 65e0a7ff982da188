/*
 * Writes announcements and their role mappings inside a transaction that the class attribute
 * requires. m_lngSaveSysMsg inserts a new announcement when its seqid is zero or negative and
 * updates it otherwise. In both cases it then calls m_lngSaveMsgRoles, which replaces the
 * announcement's role rows by deleting them all and inserting the given set in one batch.
 * m_lngDelSysMsg removes an announcement and then its role rows. After each step a result of zero
 * or less triggers ContextUtil.SetAbort and an immediate return, so a failure at any step rolls
 * back the earlier statements of the same call.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// 摘要说明：系统公告服务类  更新操作
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsMsgManageSvc_Modify : clsMiddleTierBase
    {
        #region 系统公告

        /// <summary>
        /// 添加系统公告
        /// </summary>
        /// <param name="p_objMsgVO">消息VO对象</param>
        /// <returns>大于0，成功。小于0，失败</returns>
        [AutoComplete]
        public long m_lngSaveSysMsg(clsNoticeMessage_VO p_objMsgVO, string p_strHjalririaID, out long p_lngSeqID)
        {
            // p_lngSeqID receives the new sequence value only on insert. On update it stays 0, and
            // the caller already holds the ID in the VO.
            p_lngSeqID = 0;
            long lngRes = 0;

            // A null VO returns 0 without opening a service; callers must treat this as failure
            // under the greater-than-zero rule.
            if (p_objMsgVO == null)
            {
                return lngRes;
            }

            clsHRPTableService objService = null;
            try
            {
                #region 变量定义

                string strSql = string.Empty;               
                IDataParameter[] objParamValue = null;
                long lngEffectRow = 0;             
                objService = new clsHRPTableService();
                #endregion

                #region 保存一条记录
                // Zero or a negative seqid marks a new announcement; any positive seqid is treated
                // as an existing row to update.
                if (p_objMsgVO.m_lngSEQID <= 0) //INSERT一条记录
                {
                    //获得代号
                    lngRes = objService.m_lngGetSequences(
                            "seq_opr_message",
                            ref p_lngSeqID);
                    // The sequence value is taken before the insert so that the same ID can be
                    // written to both t_opr_message and t_opr_message_role.
                    if (lngRes <= 0)
                    {
                        //出现错误，则回滚事务
                        System.EnterpriseServices.ContextUtil.SetAbort();
                        return lngRes;
                    }

                    strSql = @"insert into t_opr_message
                                          (seqid,
                                           messagetitle_vchr,
                                           message_vchr,
                                           usedflag_chr,
                                           startdate_dat,
                                           enddate_dat,
                                           hjalririaid_chr)
                                        values
                                          (?, ?, ?, ?, ?, ?, ?)";

                    //初始化SQL语句参数
                    objService.CreateDatabaseParameter(7, ref objParamValue);
                    objParamValue[0].Value = p_lngSeqID;
                    objParamValue[1].Value = p_objMsgVO.m_strMESSAGETITLE_VCHR;
                    objParamValue[2].Value = p_objMsgVO.m_strMESSAGE_VCHR;
                    objParamValue[3].Value = p_objMsgVO.m_strUSEDFLAG_CHR;
                    objParamValue[4].DbType = DbType.DateTime;
                    // The date strings are parsed with Convert.ToDateTime under the current
                    // culture. A string that does not parse throws FormatException, which the
                    // catch turns into -1 and a rollback.
                    objParamValue[4].Value = Convert.ToDateTime(p_objMsgVO.m_strSTARTDATE_DAT);
                    objParamValue[5].DbType = DbType.DateTime;
                    objParamValue[5].Value = Convert.ToDateTime(p_objMsgVO.m_strENDDATE_DAT);
                    // Parameters are positional, so their order must match the column list: seqid,
                    // title, body, flag, start, end, hjalriria ID.
                    objParamValue[6].Value = p_strHjalririaID;
                    //更新数据
                    lngRes = objService.lngExecuteParameterSQL(strSql, ref lngEffectRow, objParamValue);

                    if (lngRes <= 0)
                    {
                        //出现错误，则回滚事务
                        System.EnterpriseServices.ContextUtil.SetAbort();
                        return lngRes;
                    }

                    // A null role array makes m_lngSaveMsgRoles return 0, which the check below
                    // treats as failure, so the new announcement is rolled back. An empty array
                    // passes when the delete of old role rows succeeds, and leaves the
                    // announcement without roles.
                    lngRes = m_lngSaveMsgRoles(
                            p_lngSeqID,
                            p_objMsgVO.m_strROLEID_CHRArr,
                            p_strHjalririaID);

                    if (lngRes <= 0)
                    {
                        //出现错误，则回滚事务
                        System.EnterpriseServices.ContextUtil.SetAbort();
                        return lngRes;
                    }
                }
                else  //UPDATE一条记录
                {
                    // The row is matched by seqid alone. hjalririaid_chr is neither filtered on nor
                    // changed.
                    strSql = @"update t_opr_message
   set messagetitle_vchr = ?,
       message_vchr      = ?,
       usedflag_chr      = ?,
       startdate_dat     = ?,
       enddate_dat       = ?
 where seqid = ?";

                    //初始化SQL语句参数
                    objService.CreateDatabaseParameter(6, ref objParamValue);
                    objParamValue[0].Value = p_objMsgVO.m_strMESSAGETITLE_VCHR;
                    objParamValue[1].Value = p_objMsgVO.m_strMESSAGE_VCHR;
                    objParamValue[2].Value = p_objMsgVO.m_strUSEDFLAG_CHR;
                    objParamValue[3].DbType = DbType.DateTime;
                    objParamValue[3].Value = Convert.ToDateTime(p_objMsgVO.m_strSTARTDATE_DAT);
                    objParamValue[4].DbType = DbType.DateTime;
                    objParamValue[4].Value = Convert.ToDateTime(p_objMsgVO.m_strENDDATE_DAT);
                    // seqid is bound last because its placeholder sits in the where clause, after
                    // the five set columns.
                    objParamValue[5].Value = p_objMsgVO.m_lngSEQID;
                    //更新数据
                    lngRes = objService.lngExecuteParameterSQL(strSql, ref lngEffectRow, objParamValue);

                    if (lngRes <= 0)
                    {
                        //出现错误，则回滚事务
                        System.EnterpriseServices.ContextUtil.SetAbort();
                        return lngRes;
                    }

                    // Role rows are replaced on update too, so the VO must carry the full role
                    // list; the same null-array rule as on insert applies.
                    lngRes = m_lngSaveMsgRoles(
                        p_objMsgVO.m_lngSEQID,
                        p_objMsgVO.m_strROLEID_CHRArr,
                        p_strHjalririaID);

                    if (lngRes <= 0)
                    {
                        //出现错误，则回滚事务
                        System.EnterpriseServices.ContextUtil.SetAbort();
                        return lngRes;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. SetAbort is called on this path, so
                // the transaction rolls back, and a negative value is returned.
                lngRes = -1;
                System.EnterpriseServices.ContextUtil.SetAbort();
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(ex, true);
            }
            finally
            {
                objService = null;
                p_objMsgVO = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 保存系统公告对应的角色信息
        /// </summary>
        /// <param name="p_lngSeqID">系统公告的id</param>
        /// <param name="p_strRolesArr">系统公告对应的角色id数组</param>
        /// <returns>大于0，成功。小于0，失败</returns>
        [AutoComplete]
        public long m_lngSaveMsgRoles(long p_lngSeqID, string[] p_strRolesArr, string p_strHjalririaID)
        {
            long lngRes = 0;

            // Returns 0 without touching the database when the seqid is not positive or the role
            // array is null.
            if (p_lngSeqID <= 0 || p_strRolesArr == null)
            {
                return lngRes;
            }

            clsHRPTableService objService = null;
            try
            {
                long lngEffectLine = 0;
                // Every existing role row for this seqid is deleted first, whatever its hjalriria,
                // so the insert below leaves only the given set.
                string strSql1 = @"delete t_opr_message_role where seqid = ?";
                IDataParameter[] objParamValue1 = null;
                objService = new clsHRPTableService();

                objService.CreateDatabaseParameter(1, ref objParamValue1);
                objParamValue1[0].Value = p_lngSeqID;
                lngRes = objService.lngExecuteParameterSQL(strSql1, ref lngEffectLine, objParamValue1);
                if (lngRes <= 0)
                {
                    //出现错误，则回滚事务
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return lngRes;
                }

                int p_lngRolesLength = p_strRolesArr.Length;

                // An empty array stops after the delete and returns its result, which clears all
                // of the announcement's roles.
                if (p_lngRolesLength <= 0)
                {
                    return lngRes;
                }

                #region 批量导入数据

                string strSql = @"insert into t_opr_message_role (seqid, roleid_chr, hjalririaid_chr) values (?, ? ,?)";
                //初始化数据类型
                DbType[] objDbTpArr = new DbType[3];
                // The types must follow the placeholder order: seqid, roleid_chr, hjalririaid_chr.
                objDbTpArr[0] = DbType.Int64;
                objDbTpArr[1] = DbType.String;
                objDbTpArr[2] = DbType.String;

                // Batch values are laid out by parameter, then by row: objParamValues[p][r] is
                // parameter p of row r. For seqid 7 and roles {"R1", "R2"}, row 0 is (7, R1, h)
                // and row 1 is (7, R2, h), where h is the hjalriria ID.
                object[][] objParamValues = new object[3][];
                for (int i = 0; i < objParamValues.Length; i++)
                {
                    objParamValues[i] = new object[p_lngRolesLength];
                }

                for (int i = 0; i < p_lngRolesLength; i++)
                {
                    objParamValues[0][i] = p_lngSeqID;
                    objParamValues[1][i] = p_strRolesArr[i];
                    objParamValues[2][i] = p_strHjalririaID;
                }

                //保存数据
                lngRes = objService.m_lngSaveArrayWithParameters(strSql, objParamValues, objDbTpArr);

                if (lngRes <= 0)
                {
                    //出现错误，则回滚事务
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return lngRes;
                }
                #endregion
            }
            catch (Exception ex)
            {
                lngRes = -1;
                System.EnterpriseServices.ContextUtil.SetAbort();
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(ex, true);
            }
            finally
            {
                objService = null;
                p_strRolesArr = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 删除系统公告
        /// </summary>
        /// <param name="p_lngSeqID">系统公告的id</param>
        /// <returns>大于0，成功。小于0，失败</returns>
        [AutoComplete]
        public long m_lngDelSysMsg(long p_lngSeqID)
        {
            long lngRes = 0;

            // A seqid of zero or less returns 0 without any database call.
            if (p_lngSeqID <= 0)
            {
                return lngRes;
            }

            clsHRPTableService objService = null;
            try
            {
                long lngEffectRow = 0;
                // The announcement row is deleted before its role rows. Both deletes run in the
                // same transaction, so a failure of the second rolls back the first.
                string strSql = @"delete t_opr_message where seqid = ?";

                IDataParameter[] objParamValue = null;
                objService = new clsHRPTableService();
                objService.CreateDatabaseParameter(1, ref objParamValue);
                objParamValue[0].Value = p_lngSeqID;
                lngRes = objService.lngExecuteParameterSQL(strSql, ref lngEffectRow, objParamValue);
                if (lngRes <= 0)
                {
                    //出现错误，则回滚事务
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return lngRes;
                }

                strSql = @"delete t_opr_message_role where seqid = ?";
                objService.CreateDatabaseParameter(1, ref objParamValue);
                objParamValue[0].Value = p_lngSeqID;
                lngRes = objService.lngExecuteParameterSQL(strSql, ref lngEffectRow, objParamValue);
                if (lngRes <= 0)
                {
                    //出现错误，则回滚事务
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return lngRes;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown; -1 together with SetAbort marks the
                // failure.
                lngRes = -1;
                System.EnterpriseServices.ContextUtil.SetAbort();
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(ex, true);
            }
            finally
            {
                objService = null;
            }

            return lngRes;
        }

        #endregion
    }
}
