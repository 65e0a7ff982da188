/*
 * Reads system settings and lookup dictionaries from the database through clsHRPTableService, one
 * query per method. Each method creates its own service object and sets its out values to
 * defaults. It runs a single query, with one ? placeholder when a key is given, and copies the
 * rows it gets into out values. Any exception is logged and swallowed, and the service is disposed
 * in finally. The returned long is the result code of the data call, so callers should check both
 * that code and whether the out value still holds its default. m_lngGetModuleCheckType builds on
 * m_lngGetModuleInfo and m_lngGetModalityInfo to turn a module ID into a flat list of check types;
 * no state is shared between calls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Mt.Ris.Utility
{
    /// <summary>
    /// 系统配置相关的数据库操作服务
    /// </summary>
    public class clsSystemConfigSvc
    {
        /// <summary>
        /// 获取系统配置项的设置状态
        /// </summary>
        /// <param name="p_strKey">配置项</param>
        /// <param name="p_intValue">配置项是否被启用</param>
        /// <returns>0：failed， >0：成功</returns>
        public long m_lngGetSetting(string p_strKey, out int p_intValue)
        {
            // The single positional ? is bound from prmtSetting[0], so the parameter array must
            // hold exactly one value, in placeholder order.
            string strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = ?\r\n";
            clsHRPTableService objHRPService = new clsHRPTableService();

            // If an exception is thrown before the query returns, lngRes stays 0. A missing key, a
            // NULL status and a failed query all leave p_intValue at 0, so the value alone cannot
            // tell "disabled" from "not found".
            long lngRes = 0;
            p_intValue = 0;
            try
            {
                //创建Oracle会话参数
                IDataParameter[] prmtSetting = null;
                // The count passed here must match the number of ? placeholders in strSql.
                objHRPService.CreateDatabaseParameter(1, ref prmtSetting);
                //将需要执行的值放进Oracle会话参数中
                prmtSetting[0].Value = p_strKey;

                DataTable dtRes = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, ref dtRes, prmtSetting);
                // A query that succeeds but matches no row still returns lngRes > 0 with
                // p_intValue at 0. If several rows match, only the first one is read.
                if (lngRes > 0 && dtRes.Rows.Count > 0)
                {
                    // Convert.ToInt32 cannot convert DBNull, so a NULL status is skipped and the
                    // default 0 is kept.
                    if (dtRes.Rows[0][0] != System.DBNull.Value)
                    {
                        p_intValue = Convert.ToInt32(dtRes.Rows[0][0]);
                    }
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogger = new clsLogText();
                // If the conversion throws after a successful query, the logged exception leaves
                // lngRes at the query's positive result while p_intValue stays 0.
                objLogger.LogError(ex);
            }
            finally
            {
                // Runs on both the success and the exception path, so every call releases its own
                // service object.
                objHRPService.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 获取当前系统参数的值
        /// </summary>
        /// <param name="p_strKey">参数Key</param>
        /// <param name="p_strValue">参数Value</param>
        /// <returns>0：failed， >0：成功</returns>
        public long m_lngGetSystemParam(string p_strKey, out string p_strValue)
        {
            // Only rows with status_int = 1 match, so a parameter that exists but is disabled
            // reads like an unknown key and leaves p_strValue empty.
            string strSql = "select parmvalue_vchr\r\n  from t_bse_sysparm t\r\n where t.parmcode_chr = ?\r\n   and t.status_int = 1\r\n";
            clsHRPTableService objHRPService = new clsHRPTableService();

            long lngRes = 0;
            // Callers receive an empty string, not null, when nothing is found or the query fails.
            p_strValue = string.Empty;
            try
            {
                //创建Oracle会话参数
                IDataParameter[] prmtSetting = null;
                objHRPService.CreateDatabaseParameter(1, ref prmtSetting);
                //将需要执行的值放进Oracle会话参数中
                prmtSetting[0].Value = p_strKey;

                DataTable dtRes = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, ref dtRes, prmtSetting);
                if (lngRes > 0 && dtRes.Rows.Count > 0)
                {
                    if (dtRes.Rows[0][0] != System.DBNull.Value)
                    {
                        p_strValue = Convert.ToString(dtRes.Rows[0][0]);
                    }
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                objHRPService.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 获取申请单类型字典
        /// </summary>
        /// <param name="p_lstApplyType">申请单类型集合</param>
        /// <returns>0：failed， >0：成功</returns>
        public long m_lngGetApplyTypeList(out Dictionary<int, string> p_lstApplyType)
        {
            // Rows come back sorted by orderseq_int, but Dictionary does not promise to keep
            // insertion order when it is enumerated.
            string strSql = "select t.typeid, t.typetext\r\n  from ar_apply_typelist t\r\n where t.deleted = 0\r\n order by t.orderseq_int";
            clsHRPTableService objHRPService = new clsHRPTableService();

            long lngRes = 0;
            // The out dictionary is null, not empty, when there are no rows or the query fails, so
            // callers must check for null.
            p_lstApplyType = null;
            try
            {
                DataTable dtRes = null;
                lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtRes);
                if (lngRes > 0 && dtRes.Rows.Count > 0)
                {
                    p_lstApplyType = new Dictionary<int, string>(dtRes.Rows.Count);
                    int intType = 0;
                    foreach (DataRow dtm in dtRes.Rows)
                    {
                        // A NULL typeid makes Convert.ToInt32 throw, which ends the whole loop in
                        // the outer catch. The caller then gets a partly filled dictionary with
                        // lngRes still > 0.
                        intType = Convert.ToInt32(dtm[0]);
                        // With duplicate typeids the first row wins. For example, rows (3, "CT")
                        // then (3, "CT2") keep "CT", which is the one with the lower orderseq_int.
                        if (!p_lstApplyType.ContainsKey(intType))
                        {
                            p_lstApplyType.Add(intType, dtm[1].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                objHRPService.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 获取检查项目字典(检查项目字典类型?t_bse_bih_orderdic.applytypeid_chr)
        /// </summary>
        /// <param name="p_lstOrderdic">检查项目与申请单类型集合</param>
        /// <returns>0：failed， >0：成功</returns>
        public long m_lngGetOrderdicList(out Dictionary<string, int> p_lstOrderdic)
        {
            // Order items with no apply type or with status_int other than 1 are excluded in SQL.
            string strSql = "select t.orderdicid_chr, t.applytypeid_chr\r\n  from t_bse_bih_orderdic t\r\n where t.applytypeid_chr is not null\r\n   and t.status_int = 1";
            clsHRPTableService objHRPService = new clsHRPTableService();

            long lngRes = 0;
            p_lstOrderdic = null;
            try
            {
                DataTable dtRes = null;
                lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtRes);
                if (lngRes > 0 && dtRes.Rows.Count > 0)
                {
                    p_lstOrderdic = new Dictionary<string, int>(dtRes.Rows.Count);
                    string strType = string.Empty;
                    foreach (DataRow dtm in dtRes.Rows)
                    {
                        // This per-row try skips a row whose applytypeid_chr does not convert to
                        // an int, such as "A1", and loading continues. In the other dictionary
                        // loaders a bad row stops the loop instead.
                        try
                        {
                            strType = dtm[0].ToString();
                            // When an orderdicid_chr appears twice, only the first apply type
                            // returned is kept.
                            if (!p_lstOrderdic.ContainsKey(strType))
                            {
                                p_lstOrderdic.Add(strType, Convert.ToInt32(dtm[1]));
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                objHRPService.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 获取申请单附件类型字典
        /// </summary>
        /// <param name="p_lstApplyType">申请单附件类型集合</param>
        /// <returns>0：failed， >0：成功</returns>
        public long m_lngGetAttachTypeList(out Dictionary<int, int> p_lstApplyType)
        {
            // There is no filter or ORDER BY, so every relation row is read in whatever order the
            // database returns.
            string strSql = "select t.attachtype_int, t.typeid from t_aid_apply_rlt t";
            clsHRPTableService objHRPService = new clsHRPTableService();

            long lngRes = 0;
            p_lstApplyType = null;
            try
            {
                DataTable dtRes = null;
                lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtRes);
                if (lngRes > 0 && dtRes.Rows.Count > 0)
                {
                    p_lstApplyType = new Dictionary<int, int>(dtRes.Rows.Count);
                    int intType = 0;
                    foreach (DataRow dtm in dtRes.Rows)
                    {
                        // The key is typeid (column 1) and the value is attachtype_int (column 0),
                        // the reverse of the select order. For example, row (2, 5) gives 5 → 2.
                        // For a duplicate typeid the first row returned wins.
                        intType = Convert.ToInt32(dtm[1]);
                        if (!p_lstApplyType.ContainsKey(intType))
                        {
                            p_lstApplyType.Add(intType, Convert.ToInt32(dtm[0]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                objHRPService.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 获取可用的第三方计费单元
        /// </summary>
        /// <param name="p_lstUnit">第三方计费单元集合</param>
        /// <returns>0：failed， >0：成功</returns>
        public long m_lngGet3rdPartUnit(out List<cls3rdPartUnit> p_lstUnit)
        {
            // The indexes used below refer to positions in this select list, so reordering the
            // columns changes which field each property receives.
            string strSql = "select t.unitid_int,\r\n       t.filename_chr,\r\n       t.classname_chr,\r\n       t.registertype_chr,\r\n       t.status_int,\r\n       t.comment_chr\r\n  from t_ris_thridpart_unit t\r\n where t.status_int = 1";
            clsHRPTableService objHRPService = new clsHRPTableService();

            long lngRes = 0;
            p_lstUnit = null;
            try
            {
                DataTable dtRes = null;
                lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtRes);
                if (lngRes > 0 && dtRes.Rows.Count > 0)
                {
                    p_lstUnit = new List<cls3rdPartUnit>(dtRes.Rows.Count);
                    cls3rdPartUnit objItem = null;
                    foreach (DataRow dtm in dtRes.Rows)
                    {
                        objItem = new cls3rdPartUnit();
                        // DBNull.ToString() returns an empty string, so a NULL file, class or
                        // register type becomes "" rather than null.
                        objItem.m_strFileName = dtm[1].ToString();
                        objItem.m_strClassName = dtm[2].ToString();
                        objItem.m_strRegisterType = dtm[3].ToString();
                        // A NULL comment is not assigned, so m_strComment keeps its initial value.
                        if (dtm[5] != System.DBNull.Value)
                        {
                            objItem.m_strComment = dtm[5].ToString();
                        }
                        p_lstUnit.Add(objItem);
                    }
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                objHRPService.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 获取模块信息
        /// </summary>
        /// <param name="p_strModuleID">模块ID</param>
        /// <param name="p_strName">模块名称</param>
        /// <param name="p_strModality">模块检查类型</param>
        /// <returns>0：failed， >0：成功</returns>
        public long m_lngGetModuleInfo(string p_strModuleID, out string p_strName, out string p_strModality)
        {
            // Looks the module up by exact ID; only the first matching row is used.
            string strSql = "select t.name_chr, t.modality_chr\r\n  from t_ris_module t\r\n where t.moduleid_chr = ?";
            clsHRPTableService objHRPService = new clsHRPTableService();

            long lngRes = 0;
            p_strName = string.Empty;
            p_strModality = string.Empty;
            try
            {
                //创建Oracle会话参数
                IDataParameter[] prmtSetting = null;
                objHRPService.CreateDatabaseParameter(1, ref prmtSetting);
                //将需要执行的值放进Oracle会话参数中
                prmtSetting[0].Value = p_strModuleID;

                DataTable dtRes = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, ref dtRes, prmtSetting);
                // There is no DBNull check here; ToString turns a NULL column into an empty
                // string.
                if (lngRes > 0 && dtRes.Rows.Count > 0)
                {
                    p_strName = dtRes.Rows[0][0].ToString();
                    // The modality column is read as a comma-separated list by
                    // m_lngGetModuleCheckType.
                    p_strModality = dtRes.Rows[0][1].ToString();
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                objHRPService.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 获取检查类型信息
        /// </summary>
        /// <param name="p_strModalityName">检查类型名称</param>
        /// <param name="p_strComment">检查类型备注</param>
        /// <param name="p_strType">检查类型type</param>
        /// <returns>0：failed， >0：成功</returns>
        public long m_lngGetModalityInfo(string p_strModalityName, out string p_strComment, out string p_strType)
        {
            // Matches the name exactly. The names passed in from m_lngGetModuleCheckType are not
            // trimmed, so " MR" will not match "MR".
            string strSql = "select t.comment_chr, t.checktype_chr\r\n  from t_ris_modality t\r\n where t.modalityname_chr = ?";
            clsHRPTableService objHRPService = new clsHRPTableService();

            long lngRes = 0;
            p_strComment = string.Empty;
            p_strType = string.Empty;
            try
            {
                //创建Oracle会话参数
                IDataParameter[] prmtSetting = null;
                objHRPService.CreateDatabaseParameter(1, ref prmtSetting);
                //将需要执行的值放进Oracle会话参数中
                prmtSetting[0].Value = p_strModalityName;

                DataTable dtRes = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, ref dtRes, prmtSetting);
                if (lngRes > 0 && dtRes.Rows.Count > 0)
                {
                    p_strComment = dtRes.Rows[0][0].ToString();
                    // checktype_chr is also treated as a comma-separated list by the caller.
                    p_strType = dtRes.Rows[0][1].ToString();
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                objHRPService.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 获取检查类型信息
        /// </summary>
        /// <param name="p_lstModality">检查类型信息</param>
        /// <returns>0：failed， >0：成功</returns>
        public long m_lngGetAllModalityInfo(out Dictionary<string, string> p_lstModality)
        {
            // There is no filter, so every modality row is loaded.
            string strSql = @"select t.modalityname_chr, t.comment_chr from t_ris_modality t";
            clsHRPTableService objHRPService = new clsHRPTableService();

            long lngRes = 0;
            p_lstModality = null;
            try
            {
                DataTable dtRes = null;
                lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtRes);
                if (lngRes > 0 && dtRes.Rows.Count > 0)
                {
                    p_lstModality = new Dictionary<string, string>(dtRes.Rows.Count);
                    foreach (DataRow dtm in dtRes.Rows)
                    {
                        // Add throws on a duplicate modalityname_chr because there is no
                        // ContainsKey check. The outer catch then stops loading at that row,
                        // leaving a partial dictionary with lngRes > 0.
                        p_lstModality.Add(dtm[0].ToString(), dtm[1].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            finally
            {
                objHRPService.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// 获取模块检查类型的信息
        /// </summary>
        /// <param name="p_strModuleID">模块ID</param>
        /// <param name="p_lstType">输出参数，模块检查类型集合（Type）</param>
        /// <returns>0：failed， >0：成功</returns>
        public long m_lngGetModuleCheckType(string p_strModuleID, out List<string> p_lstType)
        {
            // Unlike the other methods, this out list is never null, even when 0 is returned.
            p_lstType = new List<string>();
            string strName = string.Empty;
            string strModality = string.Empty;
            // The result code is ignored; a failed lookup shows up only as an empty modality
            // string.
            m_lngGetModuleInfo(p_strModuleID, out strName, out strModality);
            // An unknown module, or one with no modality, returns 0 with an empty list.
            if (string.IsNullOrEmpty(strModality))
            {
                return 0;
            }
            // Split does not trim or drop empty entries. "CT,MR" gives ["CT","MR"], while "CT,,MR"
            // also yields an empty name, which is looked up and contributes no types.
            string[] strModalitys = strModality.Split(',');

            string strComment = string.Empty;
            string strType = string.Empty;
            string[] strTypes;
            foreach (string strItem in strModalitys)
            {
                // One query runs per modality. An unknown modality leaves strType empty, and Split
                // then yields [""], which the check below skips.
                m_lngGetModalityInfo(strItem, out strComment, out strType);
                strTypes = strType.Split(',');
                foreach (string strType1 in strTypes)
                {
                    // Duplicates are not removed. For the modality list "CT,MR", where CT has
                    // types "A,B" and MR has "B", the result is ["A","B","B"].
                    if (!string.IsNullOrEmpty(strType1))
                    {
                        try
                        {
                            p_lstType.Add(strType1);
                        }
                        catch { }
                    }
                }
            }

            // Returns 1 whenever the module has a modality string, even if every modality lookup
            // failed and the list is empty.
            return 1;
        }
    }
}
