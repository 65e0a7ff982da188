/*
 * Exposes the order dictionary query and update services to GUI code as blocking calls that return
 * a long code, with tables, arrays or value objects handed back through out or ref parameters.
 * Each call goes through the same steps: build a proxy, call the service with the hjalriria ID,
 * and for the order and charge item searches, decrypt name columns of the returned rows in place
 * with clsEncryptCommon. Beyond the global hjalriria and objPrincipal, the methods share no state,
 * so they can be called in any order. Three methods have no try/catch and let exceptions reach the
 * caller: the two DataTable name searches and m_lngDeleteOrderdic.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Dict.Gui.Controller;

namespace jalmeDor.Base.Dict.Gui
{
    /// <summary>
    /// Client-side wrapper around the order dictionary query and update services. Each method
    /// builds a new proxy through clsServiceProxyFactory, passes the hjalriria ID from
    /// clsGlobalValueTool.m_OblGlobalHjalriria unless a method takes it as an argument, and returns
    /// the service's long result. Most methods catch every exception, log it through clsLogText and
    /// return s64Rtn. If the proxy or the call throws, that is still its starting value 0, so
    /// callers see a failure only through that value and the out values.
    /// </summary>
    public class clsDcl_Orderdic : clsDomainController_Base
    {
        /// <summary>
        /// Reads usage types for the global hjalriria. Unlike most queries here, it sends no
        /// objPrincipal. The table reaches the caller exactly as the service returned it, with no
        /// decryption step.
        /// </summary>
        public long m_lngGetUsageType(out DataTable p_dtbUsageType)
        {
            long s64Rtn = 0;
            // Assigned before the try so the out parameter holds an empty table rather than null
            // when proxy creation throws. A successful call replaces it with the service's table.
            p_dtbUsageType = new DataTable();
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                // A fresh proxy is built on each call and none is kept in a field, so no method
                // depends on another having run first.
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                s64Rtn = objSv.m_lngGetUsageType(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_dtbUsageType);
            }
            catch (Exception exp)
            {
                // A logger is created only on failure. The message carries only exp.Message, so
                // the exception type and stack trace are not recorded. The exception is swallowed
                // and control falls through to return s64Rtn.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                // Setting the local to null drops only this method's reference to the proxy;
                // nothing here closes or disposes it.
                if (objSv!= null)
                {
                    objSv = null;
                }
            }
            // Returns 0 if the proxy or the call threw; otherwise it returns the service's code,
            // which this method does not interpret.
            return s64Rtn;
        }

        /// <summary>
        /// Follows the same shape as m_lngGetUsageType: no objPrincipal, the global hjalriria ID,
        /// and a table returned without decryption.
        /// </summary>
        public long m_lngGetFreq(out DataTable p_dtbFreq)
        {
            long s64Rtn = 0;
            p_dtbFreq = new DataTable();
            Inf_clsSvc_Orderdic_Query objSv = null;
            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                s64Rtn = objSv.m_lngGetFreq(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_dtbFreq);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;
        }

        public long m_lngGetAidOrderCate(out DataTable p_dtbAidOrderCate)
        {
            // Pre-created so callers get an empty table, not null, if the proxy cannot be built.
            p_dtbAidOrderCate = new DataTable();
            long s64Rtn = 0;
            Inf_clsSvc_Orderdic_Query objSv = null;
            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                // Passes objPrincipal and the global hjalriria ID; the returned table is not
                // decrypted.
                s64Rtn = objSv.m_lngGetAidOrderCate(objPrincipal, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbAidOrderCate);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }

            return s64Rtn;
        }

        /// <summary>
        /// Reads LIS types with objPrincipal and the global hjalriria ID. The result is not
        /// decrypted, and an empty table comes back if proxy creation fails.
        /// </summary>
        public long m_lngGetLisType(out DataTable p_dtbLisType)
        {
            long s64Rtn = 0;
            p_dtbLisType = new DataTable();
            Inf_clsSvc_Orderdic_Query objSv = null;
            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                s64Rtn = objSv.m_lngGetLisType(objPrincipal, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbLisType);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;
        }

        /// <summary>
        /// Reads LIS samples the same way as m_lngGetLisType: objPrincipal plus the global
        /// hjalriria ID, no decryption, and an empty table on proxy failure.
        /// </summary>
        public long m_lngGetLisSample(out DataTable p_dtbLisSample)
        {
            long s64Rtn = 0;
            p_dtbLisSample = new DataTable();
            Inf_clsSvc_Orderdic_Query objSv = null;
            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                s64Rtn = objSv.m_lngGetLisSample(objPrincipal, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbLisSample);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;

        }
        /// <summary>
        /// 获取检查类型
        /// </summary>
        /// <param name="p_dtbCheckType"></param>
        /// <returns></returns>
        public long m_lngGetCheckType(out DataTable p_dtbCheckType)
        {
            // Check types come back undecrypted. A caller learns of failure only through a zero
            // s64Rtn or an empty p_dtbCheckType.
            long s64Rtn = 0;
            p_dtbCheckType = new DataTable();
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                s64Rtn = objSv.m_lngGetCheckType(objPrincipal, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbCheckType);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;
        }

        /// <summary>
        /// 获取检查部位
        /// </summary>
        /// <param name="p_dtbCheckPart"></param>
        /// <returns></returns>
        public long m_lngGetCheckPart(out DataTable p_dtbCheckPart)
        {
            // Check parts follow the same pattern as check types: objPrincipal, the global
            // hjalriria ID, and the table passed through unchanged.
            long s64Rtn = 0;
            p_dtbCheckPart = new DataTable();
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                s64Rtn = objSv.m_lngGetCheckPart(objPrincipal, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbCheckPart);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;

        }

        /// <summary>
        /// 取得医嘱的记录，按照执行科室
        /// 2014-11-06
        /// </summary>
        /// <param name="p_strDept">执行科室ID</param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetOrderdicByExedept(String p_strDept, int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayStopItems, out DataTable dtbResult)
        {
            long s64Rtn = 0;
            // Starts null, unlike the simpler lookups that pre-create an empty table. If the proxy
            // or service call throws, callers get null and must test for it before touching Rows.
            dtbResult = null;
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                // p_strDept, the count and both flags go to the service unchanged; this method
                // does no filtering of its own on department or stopped items.
                s64Rtn = objSv.m_lngGetOrderdicByExedept(objPrincipal, p_strDept, p_intConut, p_blnDisplayOnly50, p_blnDisplayStopItems, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);

                //这里解密
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // Walks every row once and tests only the item column. For example, with three
                    // rows holding DBNull, a value of only spaces, and a value isEncrypt accepts,
                    // only the third row changes.
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        // Indexing by name requires an item column. If the table lacks it, the
                        // DataRow indexer throws ArgumentException, which the catch logs after
                        // s64Rtn already holds the service's code.
                        if (dtbResult.Rows[i]["item"] != Convert.DBNull &&
                                                        !string.IsNullOrEmpty(dtbResult.Rows[i]["item"].ToString().Trim()) &&
                                                        clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["item"].ToString().Trim()))
                        {
                            // Decrypted values are stored trimmed, while values that fail any of
                            // the three tests keep whatever surrounding spaces the service sent.
                            dtbResult.Rows[i]["item"] = clsEncryptCommon.Decrypt(dtbResult.Rows[i]["item"].ToString().Trim());
                        }
                    }
                }


            }
            catch (Exception exp)
            {
                // Also reached when decryption fails part way: earlier rows stay decrypted, later
                // rows stay as sent, and s64Rtn keeps the service's code rather than 0.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }

            return s64Rtn;
        }

        /// <summary>
        /// 取得医嘱的记录，按照执行科室
        /// 2014-12-02
        /// </summary>
        /// <param name="p_strDept">执行科室ID</param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetOrderdicByExedept1(String p_strDept, int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayStopItems, out DataTable dtbResult)
        {
            // Same flow as m_lngGetOrderdicByExedept, but it calls the service's
            // m_lngGetOrderdicByExedept1. That table carries the charge item under the column 收费项目
            // rather than item.
            long s64Rtn = 0;
            dtbResult = null;
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                s64Rtn = objSv.m_lngGetOrderdicByExedept1(objPrincipal, p_strDept, p_intConut, p_blnDisplayOnly50, p_blnDisplayStopItems, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);

                //这里解密
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        // 收费项目 must exist in the returned table. A missing column throws
                        // ArgumentException, which is logged like a service failure while s64Rtn
                        // keeps the service's code.
                        if (dtbResult.Rows[i]["收费项目"] != Convert.DBNull &&
                                                        !string.IsNullOrEmpty(dtbResult.Rows[i]["收费项目"].ToString().Trim()) &&
                                                        clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["收费项目"].ToString().Trim()))
                        {
                            dtbResult.Rows[i]["收费项目"] = clsEncryptCommon.Decrypt(dtbResult.Rows[i]["收费项目"].ToString().Trim());
                        }
                    }
                }


            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }

            return s64Rtn;
        }

        /// <summary>
        /// 取得医嘱的记录
        /// 2014-11-06
        /// </summary>
        /// <param name="p_strUsercode"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetOrderdicByChargeItemCode(String p_strUsercode, int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayStopItems, out DataTable dtbResult)
        {
            // Searches by p_strUsercode instead of department. Otherwise it matches the department
            // search, including decrypting the item column and leaving dtbResult null if the call
            // throws.
            long s64Rtn = 0;
            dtbResult = null;
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                s64Rtn = objSv.m_lngGetOrderdicByChargeItemCode(objPrincipal, p_strUsercode, p_intConut, p_blnDisplayOnly50, p_blnDisplayStopItems, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);

                //这里解密
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        if (dtbResult.Rows[i]["item"] != Convert.DBNull &&
                                                        !string.IsNullOrEmpty(dtbResult.Rows[i]["item"].ToString().Trim()) &&
                                                        clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["item"].ToString().Trim()))
                        {
                            dtbResult.Rows[i]["item"] = clsEncryptCommon.Decrypt(dtbResult.Rows[i]["item"].ToString().Trim());
                        }
                    }
                }


            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }

            return s64Rtn;
        }

        /// <summary>
        /// 取得医嘱的记录
        /// 2014-11-06
        /// </summary>
        /// <param name="p_strUsercode"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetOrderdicByChargeItemCode1(String p_strUsercode, int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayStopItems, out DataTable dtbResult)
        {
            long s64Rtn = 0;
            dtbResult = null;
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }

            return s64Rtn;
        }

        /// <summary>
        /// 根据医嘱ID返回医嘱收费项目及执行科室信息
        /// </summary>
        /// <CreateDate>2009-7-8</CreateDate>
        /// <param name="p_strOrderdicID"></param>
        /// <param name="p_strOPExecDeptID"></param>
        /// <param name="dtbResult"></param>
        /// <param name="dtbResult_ExecDept"></param>
        /// <param name="dtbResult_ExecDeptZY"></param>
        /// <returns></returns>
        public long m_lngGetOrderdicChargeByOrderdicID(string p_strOrderdicID, string p_strOPExecDeptID, out DataTable dtbResult, out DataTable dtbResult_ExecDept, out DataTable dtbResult_ExecDeptZY)
        {
            // All three outs start null, so each can be tested separately when the call throws
            // before filling them.
            long s64Rtn = 0;
            dtbResult = null;
            dtbResult_ExecDept = null;
            dtbResult_ExecDeptZY = null;
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                // The service takes the hjalriria ID between dtbResult_ExecDept and
                // dtbResult_ExecDeptZY, not as the last argument. Only dtbResult is decrypted
                // below; both execution department tables are returned as the service sent them.
                s64Rtn = objSv.m_lngGetOrderdicChargeByOrderdicID(objPrincipal, p_strOrderdicID, p_strOPExecDeptID, out dtbResult, out dtbResult_ExecDept, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult_ExecDeptZY);

                //这里解密
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // Each row is tested for itemname_vchr, chiefitemname and item in turn, each
                    // on its own, so one column may be decrypted while another in the same row is
                    // left as sent. All three columns must exist, or the first missing one throws
                    // and stops the loop.
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        if (dtbResult.Rows[i]["itemname_vchr"] != Convert.DBNull &&
                                                        !string.IsNullOrEmpty(dtbResult.Rows[i]["itemname_vchr"].ToString().Trim()) &&
                                                        clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["itemname_vchr"].ToString().Trim()))
                        {
                            dtbResult.Rows[i]["itemname_vchr"] = clsEncryptCommon.Decrypt(dtbResult.Rows[i]["itemname_vchr"].ToString().Trim());
                        }

                        if (dtbResult.Rows[i]["chiefitemname"] != Convert.DBNull &&
                                            !string.IsNullOrEmpty(dtbResult.Rows[i]["chiefitemname"].ToString().Trim()) &&
                                            clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["chiefitemname"].ToString().Trim()))
                        {
                            dtbResult.Rows[i]["chiefitemname"] = clsEncryptCommon.Decrypt(dtbResult.Rows[i]["chiefitemname"].ToString().Trim());
                        }

                        if (dtbResult.Rows[i]["item"] != Convert.DBNull &&
                                                    !string.IsNullOrEmpty(dtbResult.Rows[i]["item"].ToString().Trim()) &&
                                                    clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["item"].ToString().Trim()))
                        {
                            dtbResult.Rows[i]["item"] = clsEncryptCommon.Decrypt(dtbResult.Rows[i]["item"].ToString().Trim());
                        }
                    }
                }


            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }

            return s64Rtn;
        }

        internal long m_lngAddGetSPECORDERCATE(out jalmeDor.Base.ValueObject.clsSPECORDERCATE m_objSpecateVo)
        {
            long s64Rtn = 0;
            // Pre-creating the value object means callers get a default, non-null clsSPECORDERCATE
            // if proxy creation throws.
            m_objSpecateVo = new jalmeDor.Base.ValueObject.clsSPECORDERCATE();
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                // Only the hjalriria ID goes to the service; no objPrincipal is sent, and the
                // returned value object is not decrypted.
                s64Rtn = objSv.m_lngAddGetSPECORDERCATE(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objSpecateVo);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;
        }

        /// <summary>
        /// 取得医嘱的收费项目记录
        /// 2014-10-17
        /// </summary>
        /// <param name="p_strItemName"></param>
        /// <param name="m_intCondition"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetChargeItemByName(String p_strItemName, int m_intCondition, out DataTable dtbResult)
        {
            long s64Rtn = 0;
            // Null until the service fills it, so a failed proxy or call leaves the caller with
            // null.
            dtbResult = null;
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                // p_strItemName and m_intCondition are forwarded unchanged; this method does no
                // matching or filtering on the name itself.
                s64Rtn = objSv.m_lngGetChargeItemByName(objPrincipal, p_strItemName, m_intCondition, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);

                //这里解密
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // Unlike the other decryption loops, each column is first tested with
                    // Columns.Contains. A table without, for example, itemsrcname_vchr skips that
                    // column for every row instead of throwing. Each of the three columns is
                    // handled on its own.
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        if (dtbResult.Columns.Contains("itemname_vchr") &&
                            dtbResult.Rows[i]["itemname_vchr"] != Convert.DBNull &&
                        !string.IsNullOrEmpty(dtbResult.Rows[i]["itemname_vchr"].ToString().Trim()) &&
                        clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["itemname_vchr"].ToString().Trim()))
                        {
                            dtbResult.Rows[i]["itemname_vchr"] = clsEncryptCommon.Decrypt(dtbResult.Rows[i]["itemname_vchr"].ToString().Trim());
                        }

                        if (dtbResult.Columns.Contains("itemsrcname_vchr") &&
                            dtbResult.Rows[i]["itemsrcname_vchr"] != Convert.DBNull &&
                        !string.IsNullOrEmpty(dtbResult.Rows[i]["itemsrcname_vchr"].ToString().Trim()) &&
                        clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["itemsrcname_vchr"].ToString().Trim()))
                        {
                            dtbResult.Rows[i]["itemsrcname_vchr"] = clsEncryptCommon.Decrypt(dtbResult.Rows[i]["itemsrcname_vchr"].ToString().Trim());
                        }

                        if (dtbResult.Columns.Contains("itemcommname_vchr") &&
                            dtbResult.Rows[i]["itemcommname_vchr"] != Convert.DBNull &&
                        !string.IsNullOrEmpty(dtbResult.Rows[i]["itemcommname_vchr"].ToString().Trim()) &&
                        clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["itemcommname_vchr"].ToString().Trim()))
                        {
                            dtbResult.Rows[i]["itemcommname_vchr"] = clsEncryptCommon.Decrypt(dtbResult.Rows[i]["itemcommname_vchr"].ToString().Trim());
                        }
                    }
                }


            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }

            return s64Rtn;
        }

        /// <summary>
        /// 根据名称返回医嘱项目的方法
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public Int64 m_lngGetOrderdicByName(string p_strName, out jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_VO[] p_objResultArr)
        {
            long s64Rtn = 0;
            // Starts as an empty array so the caller never sees null when proxy creation fails.
            // The service may still hand back null, which the check below allows.
            p_objResultArr = new jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_VO[0];
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                s64Rtn = objSv.m_lngGetOrderdicByName(objPrincipal, p_strName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);

                if (p_objResultArr != null)
                {
                    // Each element and its m_strItem are dereferenced without a null test. A null
                    // in either throws NullReferenceException, which the catch logs, leaving later
                    // elements as sent while s64Rtn keeps the service's value.
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(p_objResultArr[i].m_strItem.Trim()) && clsEncryptCommon.isEncrypt(p_objResultArr[i].m_strItem.Trim()))
                        {
                            // Only m_strItem is decrypted; other fields of each value object are
                            // returned exactly as the service sent them.
                            p_objResultArr[i].m_strItem = clsEncryptCommon.Decrypt(p_objResultArr[i].m_strItem.Trim());
                        }
                    }
                }


            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;
        }

        // 2014-10-16 
        public long m_lngGetOrderdicByName(string p_strOrderCateID, string p_strName, int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayItems, out DataTable dtbResult)
        {
            // Overload of the array-returning name search. It adds an order category, a count and
            // two flags, and returns a DataTable whose item column is decrypted.
            long s64Rtn = 0;
            dtbResult = null;

            // This method has no try/catch. A failure in proxy creation, the service call or
            // decryption propagates to the caller instead of being logged, and dtbResult stays
            // null if the failure comes before the call returns.
            Inf_clsSvc_Orderdic_Query objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
            s64Rtn = objSv.m_lngGetOrderdicByName(objPrincipal, p_strOrderCateID, p_strName, p_intConut, p_blnDisplayOnly50, p_blnDisplayItems, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);

            //这里解密
            if (dtbResult != null && dtbResult.Rows.Count > 0)
            {
                // Same three tests as the other item loops. The item column must exist, and a
                // missing one throws straight to the caller here.
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    if (dtbResult.Rows[i]["item"] != Convert.DBNull &&
                                                    !string.IsNullOrEmpty(dtbResult.Rows[i]["item"].ToString().Trim()) &&
                                                    clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["item"].ToString().Trim()))
                    {
                        dtbResult.Rows[i]["item"] = clsEncryptCommon.Decrypt(dtbResult.Rows[i]["item"].ToString().Trim());
                    }
                }
            }


            return s64Rtn;
        }

        // 2014-10-16 
        public long m_lngGetOrderdicByName1(string p_strOrderCateID, string p_strName, int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayItems, out DataTable dtbResult)
        {
            // Same as the preceding overload, but it calls m_lngGetOrderdicByName1 and decrypts
            // 收费项目 instead of item. Exceptions likewise reach the caller unlogged.
            long s64Rtn = 0;
            dtbResult = null;

            Inf_clsSvc_Orderdic_Query objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
            s64Rtn = objSv.m_lngGetOrderdicByName1(objPrincipal, p_strOrderCateID, p_strName, p_intConut, p_blnDisplayOnly50, p_blnDisplayItems, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);

            //这里解密
            if (dtbResult != null && dtbResult.Rows.Count > 0)
            {
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    if (dtbResult.Rows[i]["收费项目"] != Convert.DBNull &&
                                                    !string.IsNullOrEmpty(dtbResult.Rows[i]["收费项目"].ToString().Trim()) &&
                                                    clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["收费项目"].ToString().Trim()))
                    {
                        dtbResult.Rows[i]["收费项目"] = clsEncryptCommon.Decrypt(dtbResult.Rows[i]["收费项目"].ToString().Trim());
                    }
                }
            }


            return s64Rtn;
        }

        /// <summary>
        /// 外用制剂取得频次
        /// </summary>
        /// <param name="strFindCode"></param>
        /// <param name="arrFreq"></param>
        /// <returns></returns>
        internal long m_lngGetRecipeFreq(string strFindCode, out jalmeDor.Base.ValueObject.clsBaseAIDRecipeFreq[] arrFreq)
        {
            long s64Rtn = 0;
            // An empty array default, so arrFreq is non-null if the proxy cannot be built.
            arrFreq = new jalmeDor.Base.ValueObject.clsBaseAIDRecipeFreq[0];
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                // strFindCode is forwarded as is, and no objPrincipal is sent for this lookup. The
                // frequency array is returned without decryption.
                s64Rtn = objSv.m_lngGetRecipeFreq(strFindCode, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrFreq);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;
        }

        /// <summary>
        /// 取得医嘱可以开立的所有:门诊科室，病区信息
        /// </summary>
        /// <param name="arrDept"></param>
        /// <returns></returns>
        internal long m_lngGetDeptInfo(out jalmeDor.Base.ValueObject.clsDepart_VO[] arrDept)
        {
            long s64Rtn = 0;
            // Array overload of m_lngGetDeptInfo. The compiler chooses between the two overloads
            // by the out argument's type, clsDepart_VO[] or DataTable. This one returns an empty
            // array if the proxy fails.
            arrDept = new jalmeDor.Base.ValueObject.clsDepart_VO[0];
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                s64Rtn = objSv.m_lngGetDeptInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrDept);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;
        }

        /// <summary>
        /// 取得医嘱可以开立的所有:门诊科室，病区信息表
        /// </summary>
        /// <param name="dtDept"></param>
        /// <returns></returns>
        internal long m_lngGetDeptInfo(out DataTable dtDept)
        {
            long s64Rtn = 0;
            // DataTable overload. It sends the same hjalriria ID as the array overload and returns
            // an empty table if the proxy fails.
            dtDept = new DataTable();
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                s64Rtn = objSv.m_lngGetDeptInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtDept);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;
        }

        /// <summary>
        /// 医嘱收费项目设置
        /// </summary>
        /// <param name="objItem"></param>
        /// <param name="p_objResult"></param>
        /// <param name="p_objModifyOrderdicArr"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_intFlag">操作方式0 为控制医嘱表的收费项目维护 1为控制医嘱项目字典表的维护操作方式</param>
        /// <returns></returns>
        public long m_lngSaveOrderdicChargeItem2(jalmeDor.Base.ValueObject.clsT_aid_bih_orderdic_charge_VO[] objItem, ref jalmeDor.Base.ValueObject.clsT_bse_bih_orderdic_VO p_objResult, jalmeDor.Base.ValueObject.clsModifyOrderdic[] p_objModifyOrderdicArr, string p_strEmpID, int p_intFlag)
        {
            long s64Rtn = 0;
            // Uses the update service proxy rather than the query proxy, and its log message names
            // Inf_clsSvc_Orderdic_Update to match.
            Inf_clsSvc_Orderdic_Update objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Update>();
                // p_objResult is passed by ref, so the caller's variable receives whatever
                // reference the service writes back; if the proxy or call throws first, it keeps
                // the caller's value. objItem, p_objModifyOrderdicArr, p_strEmpID and p_intFlag
                // are sent as given, with no encryption or checking on this side.
                s64Rtn = objSv.m_lngSaveOrderdicChargeItem2(objPrincipal, objItem, ref p_objResult, p_objModifyOrderdicArr, p_strEmpID, p_intFlag, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Update)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;
        }



        /// <summary>
        /// 查询医嘱项目的修改历史记录
        /// 2014-10-23
        /// </summary>
        /// <param name="p_strOrderdic"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetModifyOrderdicHistory(String p_strOrderdic, out DataTable p_dtbResult)
        {
            long s64Rtn = 0;
            // An empty table is the default if the proxy cannot be built.
            p_dtbResult = new DataTable();
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                // The history lookup sends no objPrincipal, only p_strOrderdic and the global
                // hjalriria ID.
                s64Rtn = objSv.m_lngGetModifyOrderdicHistory(p_strOrderdic, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);

                //这里解密
                if (p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    // Only itemname_vchr is decrypted, using the same three tests as the other
                    // loops, and that column must exist in every history table.
                    for (int i = 0; i < p_dtbResult.Rows.Count; i++)
                    {
                        if (p_dtbResult.Rows[i]["itemname_vchr"] != Convert.DBNull &&
                                                        !string.IsNullOrEmpty(p_dtbResult.Rows[i]["itemname_vchr"].ToString().Trim()) &&
                                                        clsEncryptCommon.isEncrypt(p_dtbResult.Rows[i]["itemname_vchr"].ToString().Trim()))
                        {
                            p_dtbResult.Rows[i]["itemname_vchr"] = clsEncryptCommon.Decrypt(p_dtbResult.Rows[i]["itemname_vchr"].ToString().Trim());
                        }
                    }
                }


            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;
        }

        /// <summary>
        /// 根据医嘱Id删除医嘱,包括删除关联的医嘱项目信息、医嘱执行科室信息、医嘱收费项目信息
        /// </summary>
        /// <param name="p_strOrderdicid"></param>
        /// <returns></returns>
        public long m_lngDeleteOrderdicByOrderdicid(string p_strOrderdicid)
        {
            long s64Rtn = 0;
            Inf_clsSvc_Orderdic_Update objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Update>();
                // Returns the service's code for the delete. If an exception is logged instead,
                // the method returns 0, so a caller reading only s64Rtn gets no further detail
                // about the failure.
                s64Rtn = objSv.m_lngDeleteOrderdicByOrderdicid(objPrincipal, p_strOrderdicid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Update)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;
        }

        /// <summary>
        /// 根据医嘱Id删除医嘱项目,包括删除关联的医嘱项目信息、医嘱执行科室信息、医嘱收费项目信息
        /// </summary>
        /// <param name="p_strOrderdicid"></param>
        /// <returns></returns>
        public long m_lngDeleteOrderdic(string p_strOrderdicid)
        {
            // A single expression with no try/catch: the proxy is created and used once, and an
            // exception from either step reaches the caller. The result is the service's code
            // exactly as returned.
            return jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Update>().m_lngDeleteOrderdic(objPrincipal, p_strOrderdicid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 根据医嘱Id停用医嘱
        /// </summary>
        /// <param name="p_strOrderdicid"></param>
        /// <returns></returns>
        public long m_lngStopItemsByOrderdicid(string p_strOrderdicid, Boolean m_blUsed, string p_strEmpID)
        {
            long s64Rtn = 0;
            Inf_clsSvc_Orderdic_Update objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Update>();
                // m_blUsed and p_strEmpID are forwarded unchanged; this method does not interpret
                // m_blUsed. A logged exception leaves s64Rtn at 0.
                s64Rtn = objSv.m_lngStopItemsByOrderdicid(objPrincipal, p_strOrderdicid, m_blUsed, p_strEmpID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Update)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;
        }


        /// <summary>
        /// 获得医嘱执行科室
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strOrderdicId"></param>
        /// <param name="p_dtbExecdept"></param>
        /// <returns></returns>
        public long m_lngGetExecdept(string p_strHjalririaID, string p_strOrderdicId, out DataTable p_dtbExecdept)
        {
            long s64Rtn = 0;
            Inf_clsSvc_Orderdic_Query objSv = null;
            // An empty table is returned if the proxy cannot be built, the same as the other
            // pre-created out tables.
            p_dtbExecdept = new DataTable();

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                // This uses the p_strHjalririaID argument instead of the global hjalriria ID, so the
                // caller chooses which hjalriria's execution departments are read.
                s64Rtn = objSv.m_lngGetExecdept(p_strHjalririaID, p_strOrderdicId, out p_dtbExecdept);

            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                // This log text lacks the prefix used by the other methods, so a search for that
                // shared message will not find failures from here.
                objLogText.LogError("Inf_clsSvc_Orderdic_Query)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }

            return s64Rtn;
        }

        /// <summary>
        /// 获得设备类型信息
        /// </summary>
        /// <param name="p_dtbDevicetype"></param>
        /// <returns></returns>
        public long m_lngGetDeviceCategory(out DataTable p_dtbDevicetype)
        {
            long s64Rtn = 0;
            p_dtbDevicetype = new DataTable();
            Inf_clsSvc_Orderdic_Query objSv = null;

            try
            {
                objSv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_Orderdic_Query>();
                // Device categories are read with the global hjalriria ID and no objPrincipal, and
                // the table is not decrypted.
                s64Rtn = objSv.m_lngGetDeviceCategory(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbDevicetype);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                // The log text names m_lngGetDeviceCategory, unlike the shared message, so
                // failures here can be told apart in the log.
                objLogText.LogError("连接中间件Inf_clsSvc_Orderdic_Query.m_lngGetDeviceCategory)操作异常，" + exp.Message);
            }
            finally
            {
                if (objSv != null)
                {
                    objSv = null;
                }
            }
            return s64Rtn;
        }
    }
}
