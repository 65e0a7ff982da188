/*
 * Client-side wrappers that pass insurance dictionary, matching, registration, charge, settlement
 * and staff or department lookups to middleware services. Most reads go through
 * Inf_clsInsSDJNYBQuery and most writes through Inf_clsInsSDJNYBUpdate. Seven calls use
 * Inf_clsHISZYNoTransation_Svc or Inf_clsCommonQuery and also pass objPrincipal. The methods share
 * only the global hjalriria object and objPrincipal, and they keep no fields of their own. Calls
 * therefore need no fixed order, and any pairing, such as delete then save, is left to the caller.
 */
using System;
using System.Collections.Generic;
namespace jalmeDor.Ins.SDJNYB.Gui
{
    using System.Data;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Ins.SDJNYB.ValueObject;
    using globalTool = jalmeDor.Base.Global.Info.clsGlobalValueTool;
    using jalmeDor.Base.ValueObject;
    using jalmeDor.Ins.ValueObject;
    using System.Collections;


    /// <summary>
    /// Each method creates a service proxy, forwards its arguments together with the current
    /// hjalriria id, and returns the service's result code. Any exception is caught, written to the
    /// text log and not rethrown. In that case the method returns its starting result value: 0 in
    /// most methods, and -1 in m_lngGetChargeInfoByID and m_lngGetCaseInDiagnose2AndOutDiagnose2. A
    /// return of 0 can therefore mean either that the service returned 0 or that the call threw.
    /// The one exception to this pattern is m_lngGetOrderPenoByRegID, which lets failures through.
    /// Each method makes its own single call, and this class joins no two calls into a transaction.
    /// </summary>
    public class clsDcl_Common : clsDomainController_Base
    {
        #region 省平台通用
        /// <summary>
        /// Reads settings for the types in p_strTypes and the current hjalriria. Callers should
        /// check p_dtConfig for null as well as the result code.
        /// </summary>
        public long m_lngGetYBConfig(string p_strTypes, out DataTable p_dtConfig)
        {
            p_dtConfig = null;
            long r = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                // A new proxy is created on every call and is never stored in a field. No
                // connection state carries from one method of this class to the next, and two
                // calls can reach the service in any order.
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                // The hjalriria id is read from the global hjalriria object at call time. If that
                // object is missing, the resulting exception is caught below, like any service
                // failure.
                r = clsInsQuery.m_lngGetYBConfig(p_strTypes, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtConfig);
            }
            catch (Exception error)
            {
                // A new log writer is made for each failure. Only error.Message reaches the log,
                // so the stack trace and inner exceptions are dropped. m_lngGetChargeInfoByID is
                // the one method here that passes the whole exception object to LogError.
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetYBConfig操作异常，" + error.Message);
            }
            finally
            {
                // Setting the local to null only ends this method's reference. The block does not
                // close or dispose the proxy. Most methods below repeat the same step in the same
                // form.
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return r;
        }
        /// <summary>
        /// 参保人国家数据核对
        /// </summary>
        /// <param name="empid"></param>
        /// <returns></returns>
        internal long m_lngLoadEmpNationalData(string empid, out DataTable dtEmpNationalData)
        {
            // Looks up national data for one employee id in the current hjalriria. The overload
            // without an id sends only the hjalriria id. dtEmpNationalData is null when the call
            // throws before a table comes back.
            long lngRes = 0;
            dtEmpNationalData = null;
            Inf_clsInsSDJNYBQuery svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                // empid is forwarded as given, including null or an empty string. This method does
                // not check it, so any validation of the employee id takes place in the service
                // call.
                lngRes = svc.m_lngLoadEmpNationalData(empid, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtEmpNationalData);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsSvc_GDYBProvince_Query.m_lngLoadEmpNationalData操作异常，" + error.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查询数据源
        /// </summary>
        /// <param name="preCode"></param>
        /// <param name="dataSource"></param>
        internal long m_lngLoadAddressCodeData(string preCode, string name, out DataTable dataSource)
        {
            // Sends preCode and name together with the hjalriria id and returns the service's
            // table in dataSource. Neither filter is checked here, so an empty preCode or name
            // reaches the service unchanged. dataSource stays null when the failure happens before
            // the service call, for example in proxy creation or in reading the global hjalriria.
            long lngRes = 0;
            dataSource = null;
            Inf_clsInsSDJNYBQuery svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = svc.m_lngLoadAddressCodeData(preCode, name, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dataSource);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsSvc_GDYBProvince_Query.m_lngLoadAddressCodeData操作异常，" + error.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Looks up information for one ICD code in the current hjalriria. The code string is
        /// passed through as given. p_dtbICDInfo is cleared to null before the try, so a failure in
        /// proxy creation or in the hjalriria read leaves the caller a defined null table instead
        /// of an unassigned one.
        /// </summary>
        internal long m_lngGetPJ3ICDInfo(string p_strICDCode, out DataTable p_dtbICDInfo)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            p_dtbICDInfo = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetPJ3ICDInfo(p_strICDCode, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbICDInfo);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsGZYBQuery操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 参保人国家数据核对
        /// </summary>
        /// <param name="dtData"></param>
        /// <returns></returns>
        internal long m_lngLoadEmpNationalData(out DataTable dtData)
        {
            // Same service method as the employee-id overload, but only the hjalriria id is sent.
            long lngRes = 0;
            dtData = null;
            Inf_clsInsSDJNYBQuery svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                // This is the two-argument service method, separate from the three-argument one
                // used by the employee-id overload. A null empid passed to that overload still
                // calls the three-argument service method and never reaches this one.
                lngRes = svc.m_lngLoadEmpNationalData(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtData);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsSvc_GDYBProvince_Query.m_lngLoadEmpNationalData操作异常，" + error.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Sends the whole dicInput dictionary of ItemValue entries with p_strmdtrt_id and the
        /// hjalriria id in one update call. The dictionary is not checked for null or empty here.
        /// m_lngDelete4101AData takes the same p_strmdtrt_id parameter, but a save followed by a
        /// delete is two independent calls, each with its own result code.
        /// </summary>
        internal long m_lngSave4101AData(Dictionary<string, ItemValue> dicInput, string p_strmdtrt_id)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsUpdate.m_lngSave4101AData(dicInput, p_strmdtrt_id, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsGZYBUpdate.m_lngSave4101AData操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Only p_strmdtrt_id and the hjalriria id are sent. This class does nothing to reverse a
        /// completed delete.
        /// </summary>
        internal long m_lngDelete4101AData(string p_strmdtrt_id)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                // The result code comes straight from the service. A 0 from a caught exception
                // looks the same, so a caller that must know the data is really gone has to query
                // again to confirm it.
                lngRes = clsInsUpdate.m_lngDelete4101AData(p_strmdtrt_id, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsGZYBUpdate.m_lngDelete4101AData操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Reads data through the update interface rather than the query interface. v and the
        /// hjalriria id are forwarded, and v is not checked. dtInputData is null when the failure
        /// happens before the service call, so callers must test it before reading rows.
        /// </summary>
        internal long m_lngGetInput4101AData(string v, out DataTable dtInputData)
        {
            dtInputData = null;
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsUpdate.m_lngGetInput4101AData(v, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtInputData);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsGZYBUpdate.m_lngSave4101AData操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取医保字典数据
        /// </summary>
        /// <param name="p_strType">Code</param>
        /// <param name="p_dtDictItems">医保字典数据</param>
        /// <returns>RESULT</returns>
        public long m_lngGetYBDictItems(string p_strType, out DataTable p_dtDictItems)
        {
            // Returns the dictionary rows for code p_strType in the current hjalriria exactly as
            // the service builds them. No rows are added or removed here.
            // m_lngGetYBDictItemsAddEmptyRow calls the same service method and then adds a blank
            // first row.
            p_dtDictItems = null;
            long r = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                r = clsInsQuery.m_lngGetYBDictItems(p_strType, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtDictItems);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetYBDictItems操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return r;
        }
        /// <summary>
        /// Fetches the same dictionary as m_lngGetYBDictItems and then makes sure the table begins
        /// with a row whose name and code are empty strings. The returned code is still the
        /// service's own code, also when the fallback table below is built in place of the
        /// service's result.
        /// </summary>
        public long m_lngGetYBDictItemsAddEmptyRow(string p_strType, out DataTable p_dtDictItems)
        {
            p_dtDictItems = null;
            long r = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                r = clsInsQuery.m_lngGetYBDictItems(p_strType, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtDictItems);
                // Example: a service table with 3 rows becomes 4 rows, with the blank row at index
                // 0 and every service row moved down by one. The service table must have columns
                // named name and code. If either is missing, the indexer throws, the catch below
                // logs it, and the caller gets the service table with no blank row.
                if (p_dtDictItems != null && p_dtDictItems.Rows.Count > 0)
                {
                    DataRow insertRow = p_dtDictItems.NewRow();
                    insertRow["name"] = "";
                    insertRow["code"] = "";
                    // InsertAt puts the row at the top, while Rows.Add in the fallback branch
                    // appends it. Both give the same result because the fallback table has no
                    // other rows.
                    p_dtDictItems.Rows.InsertAt(insertRow, 0);
                }
                else
                {
                    // Taken when the service returns null or a table with no rows. The replacement
                    // has only the string columns name and code and one blank row, so any other
                    // columns of an empty service table are dropped. This branch lies inside the
                    // try, so it is skipped when proxy creation fails, and the out table then
                    // stays null.
                    p_dtDictItems = new DataTable();
                    p_dtDictItems.Columns.Add("name");
                    p_dtDictItems.Columns.Add("code");
                    DataRow addRow = p_dtDictItems.NewRow();
                    addRow["name"] = "";
                    addRow["code"] = "";
                    p_dtDictItems.Rows.Add(addRow);
                }
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsSvc_GDYBProvince_Query.m_lngGetYBDictItems操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return r;
        }
        /// <summary>
        /// Forwards ID, type and searchType with the hjalriria id and returns the charge rows. The
        /// result starts at -1, and dtResult starts as an empty DataTable instead of null. A
        /// failure before the service call therefore gives the caller -1 with a non-null table that
        /// has no rows.
        /// </summary>
        public long m_lngGetChargeInfoByID(string ID, Int32 type, Int32 searchType, out DataTable dtResult)
        {
            long lngRes = -1;
            Inf_clsInsSDJNYBQuery clsInsBase = null;
            dtResult = new DataTable();
            try
            {
                clsInsBase = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                // objPrincipal is passed ahead of the search values here. Most methods in this
                // class send only the hjalriria id with their own arguments.
                lngRes = clsInsBase.m_lngGetChargeInfoByID(objPrincipal, ID, type, searchType, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);

            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                // The whole exception object goes to LogError here, not only its message. No
                // middleware name is added to the entry.
                logTxt.LogError(error);
            }

            finally
            {
                if (clsInsBase != null)
                {
                    clsInsBase = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Sends the list of item ids and the caller's Hashtable by reference, so the service can
        /// fill that Hashtable or replace it with another instance. If the failure happens before
        /// the service call, the caller's reference is left as it was. The list itself is not
        /// checked for null or for being empty.
        /// </summary>
        public long m_lngGetItemRailwayCatCode(List<string> p_lstItemID, ref Hashtable p_hasYBCatCode)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsUpdate.m_lngGetItemRailwayCatCode(objPrincipal, p_lstItemID, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_hasYBCatCode);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Calls the inpatient Inf_clsHISZYNoTransation_Svc instead of an insurance interface.
        /// objPrincipal goes first and the hjalriria id last, after the out table. With no try
        /// block, a failure in proxy creation, in the hjalriria read or in the call itself reaches
        /// the caller as an exception, and nothing is written to the text log.
        /// </summary>
        public long m_lngGetOrderPenoByRegID(string p_strRegID, out DataTable p_dtbOrder)
        {
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create
                <jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
            long lngRes = svc.m_lngGetOrderPenoByRegID(objPrincipal, p_strRegID, out p_dtbOrder,
                globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// Returns two tables from one service call for a single recipe id, the recipe rows and the
        /// ICD rows. Both are set to null first. After an early failure neither holds a table.
        /// Otherwise both come from the same call, so they describe the same request.
        /// </summary>
        public long m_lngGetRecipeInfo(string p_strRecipeID, out DataTable p_dtbRecipe, out DataTable p_dtbICD)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            p_dtbRecipe = null;
            p_dtbICD = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetRecipeInfo(p_strRecipeID,
                    globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out p_dtbRecipe, out p_dtbICD);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件（Inf_clsInsSDJNYBQuery）操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 删除指定字典类型数据
        /// </summary>
        /// <param name="p_strType">Code</param>
        /// <returns>RESULT</returns>
        public long m_lngDeleteYBDictory(string p_strType)
        {
            // Removes data of dictionary type p_strType for the current hjalriria. This is a
            // separate call from m_lngSaveDictory, and this class does not group the two.
            long r = 0;
            Inf_clsInsSDJNYBUpdate clsInsBase = null;
            try
            {
                clsInsBase = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                // The delete uses only p_strType and the hjalriria id. A null or empty type is
                // passed through unchanged, and the service decides what it matches.
                r = clsInsBase.m_lngDeleteYBDictory(p_strType, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate.m_lngDeleteYBDictory操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsBase != null)
                {
                    clsInsBase = null;
                }
            }
            return r;
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="dtSource"></param>
        /// <returns></returns>
        public long m_lngSaveDictory(DataTable dtSource)
        {
            // Sends dtSource and the hjalriria id in a single update call. The table is not
            // checked here for null or for having rows. If the caller replaces a dictionary by
            // calling m_lngDeleteYBDictory first, a failed save leaves that delete in place,
            // because this class sends nothing to undo it. Both result codes have to be checked.
            long r = 0;
            Inf_clsInsSDJNYBUpdate clsInsBase = null;
            try
            {
                clsInsBase = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                r = clsInsBase.m_lngSaveDictory(dtSource, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate.m_lngSaveDictory操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsBase != null)
                {
                    clsInsBase = null;
                }
            }
            return r;
        }
        /// <summary>
        /// 查询收费项目大类
        /// </summary>
        /// <param name="objResult"></param>
        /// <returns></returns>
        public long m_lngFindChargeItemCatList(out clsBaseCharegeItemCat_VO[] objResult)
        {
            // The hjalriria id is the only input. objResult is null if the call throws first.
            long lngRes = 0;
            objResult = null;
            Inf_clsInsSDJNYBQuery clsGZYBQuery = null;
            try
            {
                clsGZYBQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                // The result is an array of clsBaseCharegeItemCat_VO built by the service, not a
                // DataTable. Callers read its elements directly, after checking it for null.
                lngRes = clsGZYBQuery.m_lngFindChargeItemCatList(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objResult);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery操作异常，" + error.Message);
            }
            finally
            {
                if (clsGZYBQuery != null)
                {
                    clsGZYBQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查询收费项目明细
        /// </summary>
        /// <param name="p_glstCatID"></param>
        /// <param name="strContent"></param>
        /// <param name="intDoneStats"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_mthFindBaseChargeItem(List<string> p_glstCatID, string strContent, int intDoneStats,
             out DataTable dt)
        {
            // Forwards the category id list, the search text in strContent and the intDoneStats
            // value, plus the hjalriria id, and returns the matching charge items in dt. None of
            // these filters is checked or trimmed here. dt is null when the failure happens before
            // the service call.
            long lngRes = 0;
            dt = null;
            Inf_clsInsSDJNYBQuery clsGZYBQuery = null;
            try
            {
                clsGZYBQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsGZYBQuery.m_mthFindBaseChargeItem(p_glstCatID, strContent, intDoneStats, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery操作异常，" + error.Message);
            }
            finally
            {
                if (clsGZYBQuery != null)
                {
                    clsGZYBQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查询收据管理详细
        /// </summary>
        /// <param name="p_lstItemID">项目ID</param>
        /// <param name="dtResult">返回值</param>
        /// <returns></returns>
        public long m_lngGetRepDetail(List<string> p_lstItemID, out DataTable dtResult)
        {
            // Sends a list of item ids with the hjalriria id and returns the detail rows in
            // dtResult. The list is forwarded as given, including an empty list or null. dtResult
            // stays null after an early failure, such as one in proxy creation.
            dtResult = null;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetRepDetail(p_lstItemID, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsSvc_GZYBProjectApi_Query.m_lngGetSetlRecords操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        #region 院部医保字典状态设置
        /// <summary>
        /// 获取医护人员信息
        /// </summary>
        /// <param name="dtDoctorData"></param>
        /// <returns></returns>
        internal long m_lngGetDoctorData(out DataTable dtDoctorData)
        {
            // Only the hjalriria id is sent. dtDoctorData is null if the call fails first.
            dtDoctorData = null;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetDoctorData(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtDoctorData);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetDoctorData操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Looks up the departments linked to one employee id in the current hjalriria and returns
        /// them in p_dtDep. The employee id is forwarded without a check. p_dtDep is null after an
        /// early failure, so callers test it before binding or reading rows.
        /// </summary>
        public long m_mthGetDepByDoct(string p_strEmpid, out DataTable p_dtDep)
        {
            p_dtDep = null;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsCompanyDict = null;
            try
            {
                clsCompanyDict =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsCompanyDict.m_mthGetDepByDoct(p_strEmpid, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtDep);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_mthGetDepByDoct操作异常，" + error.Message);
            }
            finally
            {
                if (clsCompanyDict != null)
                {
                    clsCompanyDict = null;
                }
            }
            return lngRes;
        }
        public long m_lngGetOpertorData(out DataTable dtOpertorData)
        {
            // Only the hjalriria id is sent. dtOpertorData is null if the call fails first.
            dtOpertorData = null;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetOpertorData(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtOpertorData);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetOpertorData操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Sends an employee id, the DataTable DO and the upload flag with the hjalriria id in one
        /// update. The table and the flag are passed unchanged, so no range of p_intUpload values
        /// is enforced here, and an empty or null DO reaches the service as it is.
        /// </summary>
        public long m_lngUpdateDotUploadFlag(string p_strEmpId, DataTable DO, int p_intUpload)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsSvcUpdate = null;
            try
            {
                clsSvcUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsSvcUpdate.m_lngUpdateDotUploadFlag(p_strEmpId, DO, p_intUpload, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate.m_lngUpdateDotUploadFlag操作异常，" + error.Message);
            }
            finally
            {
                if (clsSvcUpdate != null)
                {
                    clsSvcUpdate = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 住院

        /// <summary>
        /// One register id and the hjalriria id are sent. dtResult is null if the call fails first.
        /// </summary>
        public long m_lngGetRegisterData(string p_strRegisterId, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetRegisterData(p_strRegisterId, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Updates the send flag for a list of charge ids under one register id, and also sends
        /// fyid and the hjalriria id. The whole list goes in one call and one result code covers
        /// it. An empty list is forwarded as it is, and p_intSendFlag is not checked against any
        /// set of values.
        /// </summary>
        public long m_lngUpdatePChargeSendflag(string p_strRegisterId, List<string> p_lstPChargeId, int p_intSendFlag, string fyid)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsSvcUpdate = null;
            try
            {
                clsSvcUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsSvcUpdate.m_lngUpdatePChargeSendflag(p_strRegisterId, p_lstPChargeId, p_intSendFlag, fyid, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate操作异常，" + error.Message);
            }
            finally
            {
                if (clsSvcUpdate != null)
                {
                    clsSvcUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Takes only a register id, so the update is selected by register and hjalriria and not by
        /// a list of charge ids. m_lngUpdateChargeNoSend is the variant that adds a list argument
        /// to the same register id.
        /// </summary>
        public long m_lngUpdatePChargeNoSend(string p_strRegisterId)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsSvcUpdate = null;
            try
            {
                clsSvcUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsSvcUpdate.m_lngUpdatePChargeNoSend(p_strRegisterId, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate.m_lngUpdatePChargeNoSend操作异常，" + error.Message);
            }
            finally
            {
                if (clsSvcUpdate != null)
                {
                    clsSvcUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Sends the register id together with a list of ids in one call. Neither the register id
        /// nor the list is checked here, and a null or empty list is passed to the service
        /// unchanged.
        /// </summary>
        public long m_lngUpdateChargeNoSend(string p_strRegisterId, List<string> list)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsSvcUpdate = null;
            try
            {
                clsSvcUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsSvcUpdate.m_lngUpdateChargeNoSend(p_strRegisterId, list, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate操作异常，" + error.Message);
            }
            finally
            {
                if (clsSvcUpdate != null)
                {
                    clsSvcUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Forwards the register id and three value objects in one update call: the registration
        /// data, the service response and the user settlement data. None of them is checked for
        /// null here, so a missing object is handled, or rejected, only by the service.
        /// </summary>
        public long m_lngSaveRegistrd_SD(string p_strRegisterId, save_zydj_vo PatientInfoVo, save_zydj_res res, UserSettlementData userData)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsSvcUpdate = null;
            try
            {
                clsSvcUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                // The hjalriria id is passed first here, ahead of the register id, matching the
                // service's parameter order.
                lngRes = clsSvcUpdate.m_lngSaveRegistrd_SD(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    p_strRegisterId, PatientInfoVo, res, userData);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBUpdate)操作异常，" + error.Message);
            }
            finally
            {
                if (clsSvcUpdate != null)
                {
                    clsSvcUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Sends the new status value, the register id, JYDJH and P_CYZD, with the hjalriria id
        /// last, unlike m_lngSaveRegistrd_SD. P_CYZD defaults to an empty string, so callers that
        /// leave it out send an empty string, not null. p_intStatusNew is forwarded without a
        /// check.
        /// </summary>
        public long m_lngUndoRegistrd_SD(Int32 p_intStatusNew, string p_strRegisterId, string JYDJH, string P_CYZD = "")
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsSvcUpdate = null;
            try
            {
                clsSvcUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsSvcUpdate.m_lngUndoRegistrd_SD(p_intStatusNew, p_strRegisterId, JYDJH, P_CYZD, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBUpdate.m_lngUndoRegistrd_SD操作异常，" + error.Message);
            }
            finally
            {
                if (clsSvcUpdate != null)
                {
                    clsSvcUpdate = null;
                }
            }
            return lngRes;
        }
        public long m_lngSaveCharge_SD(string p_strRegisterId, clsSDJNYBCharge_VO ChargeInfoVo)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsSvcUpdate = null;
            try
            {
                clsSvcUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                // The hjalriria id goes first, then the register id and the charge VO, which is
                // sent whole.
                lngRes = clsSvcUpdate.m_lngSaveCharge_SD(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    p_strRegisterId, ChargeInfoVo);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBUpdate.m_lngSaveCharge_SD操作异常，" + error.Message);
            }
            finally
            {
                if (clsSvcUpdate != null)
                {
                    clsSvcUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取医保科室
        /// </summary>
        /// <returns></returns>
        internal long m_lngGetInsDept(string strGroupID, string strHisDeptID, out DataTable dtbDeptInfo)
        {
            // The out table starts as an empty DataTable, not null. A failure inside the try,
            // including one in proxy creation, still leaves the caller a table with no rows.
            dtbDeptInfo = new DataTable();
            long lngRes = 0;
            // The hjalriria id is read before the try block. A failure reading the global hjalriria
            // therefore reaches the caller instead of being logged. The id is passed first, ahead
            // of the group id and the HIS department id.
            string strHjalririaID = globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            Inf_clsInsSDJNYBQuery clsCharge = null;
            try
            {
                clsCharge = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsCharge.m_lngGetInsDept(strHjalririaID, strGroupID, strHisDeptID,
                    out dtbDeptInfo);

            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBQuery.m_lngInpPayInfo_SD操作异常，" + error.Message);
            }
            finally
            {
                if (clsCharge != null)
                {
                    clsCharge = null;
                }
            }

            return lngRes;
        }
        #endregion
        /// <summary>
        /// Only the hjalriria id is sent. p_dtDeptData is null if the call fails first.
        /// </summary>
        public long m_lngGetDeptData(out DataTable p_dtDeptData)
        {
            p_dtDeptData = null;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetDeptData(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtDeptData);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetDeptData操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Sends the status value and one item id with the hjalriria id. The status is an Int32
        /// forwarded unchanged, and what each value means is decided by the service. The item id is
        /// not checked for null or empty.
        /// </summary>
        public long m_lngSaveMatchItem(Int32 p_intStatus, string p_strItemId)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsUpdate.m_lngSaveMatchItem(p_intStatus, p_strItemId, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsGZYBUpdate.m_lngSaveMatchItem操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Sets the upload flag for one department id in the current hjalriria. It works like
        /// m_lngUpdateDotUploadFlag, but sends no DataTable, only the id, the flag and the
        /// hjalriria id.
        /// </summary>
        internal long m_lngUpdateDeptUploadFlag(string p_strDeptId, Int32 p_intUpload)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsUpdate.m_lngUpdateDeptUploadFlag(p_strDeptId, p_intUpload, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsGZYBUpdate.m_lngUpdateDeptUploadFlag操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 保存自付比例配置项目
        /// </summary>
        /// <param name="m_lstSDSelfPaymentRatioVO"></param>
        /// <returns></returns>
        public long m_lngSaveSDSelfPaymentRatio(List<clsSDSelfPaymentRatio_VO> m_lstSDSelfPaymentRatioVO)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsGZYBUpdate = null;
            try
            {
                clsGZYBUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                // This is the only save here that does not send the hjalriria id. The list is
                // forwarded as given, and this method does not check it for null or empty.
                lngRes = clsGZYBUpdate.m_lngSaveSDSelfPaymentRatio(m_lstSDSelfPaymentRatioVO);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBQuery.m_lngSaveSDSelfPaymentRatio操作异常，" + error.Message);
            }
            finally
            {
                if (clsGZYBUpdate != null)
                {
                    clsGZYBUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 插入或者更新自付比例细项
        /// </summary>
        /// <param name="orderID"></param>
        /// <param name="selfPayRatio"></param>
        /// <param name="sbjglx"></param>
        /// <param name="selfPaySM"></param>
        /// <param name="type">0:处方 1:收费</param>
        public long m_lngInsertOrUpdateSelfPayRatioDetail(string orderID, decimal selfPayRatio, string sbjglx, string selfPaySM, Int32 type, string xzbz, string itemid)
        {
            // All seven values pass through unchanged. selfPayRatio is not range checked here, and
            // type is not limited to the values listed in the parameter notes, so an out-of-range
            // ratio or type reaches the service as given. Whether a row is inserted or updated is
            // decided by the service.
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsGZYBUpdate = null;
            try
            {
                clsGZYBUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                // The hjalriria id is the first argument here, ahead of orderID.
                lngRes = clsGZYBUpdate.m_lngInsertOrUpdateSelfPayRatioDetail(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    orderID, selfPayRatio, sbjglx, selfPaySM, type, xzbz, itemid);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBUpdate.m_lngInsertOrUpdateSelfPayRatioDetail操作异常，" + error.Message);
            }
            finally
            {
                if (clsGZYBUpdate != null)
                {
                    clsGZYBUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取自付比例细项
        /// </summary>
        /// <param name="type"></param>
        /// <param name="orderID"></param>
        /// <param name="itemID"></param>
        /// <param name="dtbSelfPaymentRatio"></param>
        /// <returns></returns>
        public long m_lngGetselectedSelfPaymentRatio(Int32 type, string orderID, string itemID, out DataTable dtbSelfPaymentRatio)
        {
            // dtbSelfPaymentRatio is cleared before the try, so an early failure returns null.
            // type, orderID and itemID are sent together in one call, and none of them is checked
            // here.
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            dtbSelfPaymentRatio = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                // The hjalriria id comes first, then type, orderID and itemID, in that order.
                lngRes = clsInsQuery.m_lngGetselectedSelfPaymentRatio(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    type, orderID, itemID, out dtbSelfPaymentRatio);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBQuery.m_lngGetselectedSelfPaymentRatio操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// (宁德) 查询存储的自付比(不在注册时赋值)
        /// </summary>
        /// <param name="type">类型（1门诊、 2住院）</param>
        /// <param name="insFlag">医保医院标识 NDSI:宁德公费 NDSE:宁德市医保  FZSE:福州市医保 NDSS:宁德社保</param>
        /// <param name="dtbSelfPaymentRatio">[返回]</param>
        /// <returns></returns>
        public long m_lngGetSelfPaymentRatio(Int32 type, string insFlag, out DataTable dtbSelfPaymentRatio)
        {
            // Delegates to the five-argument overload with DateTime.Now for both dates. The clock
            // is read twice, left to right, so the outpatient date can be a few ticks later than
            // the inpatient date. This overload has no try block of its own and relies on the one
            // in the overload it calls.
            return this.m_lngGetSelfPaymentRatio(type, insFlag, DateTime.Now, DateTime.Now, out dtbSelfPaymentRatio);
        }

        /// <summary>
        /// (宁德) 查询存储的自付比
        /// </summary>
        /// <param name="type"></param>
        /// <param name="insFlag"></param>
        /// <param name="inpatientDate"></param>
        /// <param name="outpatientDate"></param>
        /// <param name="dtbSelfPaymentRatio"></param>
        /// <returns></returns>
        public long m_lngGetSelfPaymentRatio(Int32 type, string insFlag, DateTime inpatientDate, DateTime outpatientDate, out DataTable dtbSelfPaymentRatio)
        {
            // Sends the hjalriria id first, then type, insFlag and the two dates, and returns the
            // stored ratios in dtbSelfPaymentRatio. The dates are passed as DateTime values with
            // whatever time of day the caller gives. Nothing here truncates them to the day or
            // checks that they are in order.
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            dtbSelfPaymentRatio = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetSelfPaymentRatio(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    type, insFlag, inpatientDate, outpatientDate, out dtbSelfPaymentRatio);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBQuery.m_lngGetSelfPaymentRatio操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <param name="objBalance"></param>
        /// <param name="objInsPatient"></param>
        /// <param name="objInsOutCharge"></param>
        /// <param name="mzskbz">门诊的时候 只有有医保患者才传1 </param>
        /// <returns></returns>
        internal long m_lngInsertCityChargeDetail(clsJNMZ_patientCharge objBalance, UserSettlementData objInsPatient, settle_mz_res objInsOutCharge, string mzskbz)
        {
            // mzskbz is a string forwarded as given. The parameter note says that only insured
            // outpatients pass 1, but this method neither checks nor sets that value, so the
            // caller is responsible for it. None of the three value objects is checked for null
            // here.
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                // The hjalriria id is the first argument. The three VOs follow, each sent whole.
                lngRes = clsInsUpdate.m_lngInsertCityChargeDetail(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objBalance, objInsPatient, objInsOutCharge, mzskbz);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBUpdate.m_lngSaveCharge_SD操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the insurance registration rows for one register id in dtData. Like
        /// m_lngGetRegisterData, it sends the register id and the hjalriria id and leaves the table
        /// null after an early failure. The two differ only in the service method they call.
        /// </summary>
        public long m_lngGetYBRegister(string p_strRegisterId, out DataTable dtData)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            dtData = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetYBRegister(p_strRegisterId,
                    globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out dtData);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBQuery.m_lngGetYBRegister操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 广州医保结算
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <returns></returns>
        public long m_lngSaveZYYBData(string p_strRegisterID, string zylsh, int type, settle_zy_res Res, outhosp_save save)
        {
            // type, Res and save are forwarded as given. The hjalriria id goes last here.
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsQuery.m_lngSaveZYYBData(p_strRegisterID, zylsh, type, Res, save,
                    globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBUpdate.m_lngSaveZYYBData操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 广州医保结算
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <returns></returns>
        public long m_lngSaveZYYBData_cy(string p_strRegisterID, string zylsh, int type, outhosp_res Res, outhosp_save save)
        {
            // Same argument order as m_lngSaveZYYBData, with the hjalriria id last. Here Res is an
            // outhosp_res instead of a settle_zy_res, and the call goes to the _cy service method.
            // Which of the two to use is decided by the caller. Neither checks type, Res or save
            // here.
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsQuery.m_lngSaveZYYBData_cy(p_strRegisterID, zylsh, type, Res, save,
                    globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBUpdate.m_lngSaveZYYBData_cy操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Reads charge records for a register id and JYDJH together in the current hjalriria. Both
        /// strings are forwarded as given. dtData stays null after an early failure, so callers
        /// must test it before reading rows.
        /// </summary>
        public long m_lngGetYBZYChargeRecord(string p_strRegisterId, string JYDJH, out DataTable dtData)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            dtData = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetYBZYChargeRecord(p_strRegisterId, JYDJH, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtData);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBQuery.m_lngGetYBZYChargeRecord操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Looks up by invoice number instead of register id, again paired with JYDJH. Otherwise it
        /// follows the same path as m_lngGetYBZYChargeRecord, including a null dtData after an
        /// early failure.
        /// </summary>
        public long m_lngGetYBChargeInfoByInvoiceNO(string p_strInvoiceNO, string JYDJH, out DataTable dtData)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            dtData = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetYBChargeInfoByInvoiceNO(p_strInvoiceNO, JYDJH, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtData);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBQuery.m_lngGetYBChargeInfoByInvoiceNO操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Sets a new status for the charge given by the register id and JSLSH, with the hjalriria
        /// id last. As in m_lngUndoRegistrd_SD, the new status comes first, and it is forwarded
        /// without any check against a set of values.
        /// </summary>
        public long m_lngUpdateChargeStatus(Int32 p_intStatusNew, string p_strRegisterId, string JSLSH)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsUpdate.m_lngUpdateChargeStatus(p_intStatusNew, p_strRegisterId, JSLSH, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBUpdate.m_lngUpdateChargeStatus操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 判断患者是否为广州医保患者
        /// </summary>
        /// <param name="strRegister"></param>
        /// <returns></returns>
        public long m_lngGetPaytypeID_Ex(string strRegister, out DataTable dtbPatient)
        {
            // dtbPatient starts as an empty DataTable, so an early failure returns a table with no
            // rows instead of null. A caller that checks only Rows.Count cannot tell that case
            // from a patient who matches nothing, so the result code has to be read as well.
            long lngRes = 0;
            dtbPatient = new DataTable();
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetPaytypeID_Ex(strRegister, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbPatient);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBQuery.m_lngGetPaytypeID_Ex操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        public long m_lngGetInsDoctorInfoByRegisterId(string p_strHopstailId, string p_strGroupid, string p_strRegisterid, out string p_strCode, out string p_strCodeName)
        {
            long lngRes = 0;
            // Both out strings start empty, so an early failure returns an empty code and an empty
            // name together with result 0.
            p_strCode = string.Empty;
            p_strCodeName = string.Empty;
            Inf_clsInsSDJNYBQuery clsInsBase = null;
            try
            {
                clsInsBase = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                // The hjalriria id and group id are taken from the caller, not from the global
                // hjalriria. Unlike most methods here, this one can query a hjalriria other than the
                // current one.
                lngRes = clsInsBase.m_lngGetInsDoctorInfoByRegisterId(p_strHopstailId, p_strGroupid, p_strRegisterid, out p_strCode, out p_strCodeName);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsCommonSvc)操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsBase != null)
                {
                    clsInsBase = null;
                }
            }
            return lngRes;
        }
        public long m_lngGetInsDoctorInfoByOutPatRecipeid(string p_strHopstailId, string p_strGroupid, string p_strOutPatRecipeid, out string p_strCode, out string p_strCodeName)
        {
            long lngRes = 0;
            // Same empty-string defaults as the register-id variant. An outpatient recipe id takes
            // the place of the register id, and the caller still supplies the hjalriria id and the
            // group id.
            p_strCode = string.Empty;
            p_strCodeName = string.Empty;
            Inf_clsInsSDJNYBQuery clsInsBase = null;
            try
            {
                clsInsBase = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                // As in the register-id variant, the caller supplies the hjalriria id and the group
                // id.
                lngRes = clsInsBase.m_lngGetInsDoctorInfoByOutPatRecipeid(p_strHopstailId, p_strGroupid, p_strOutPatRecipeid, out p_strCode, out p_strCodeName);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsCommonSvc)操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsBase != null)
                {
                    clsInsBase = null;
                }
            }
            return lngRes;
        }
        public long m_lngGetCaseInDiagnose2AndOutDiagnose2(string m_strHJALRIRIAID_CHR, string m_strRegisterId, string InDiagnose2Name, string OutDiagnose2Name, string CaseName, out string InDiagnose2, out string OutDiagnose2,
            out string InDiagnose2ICD, out string OutDiagnose2ICD)
        {
            // All four out strings are set to empty before the try, and the result starts at -1. A
            // failure before the service call therefore returns -1 with four empty strings. The
            // register id and the three name strings are forwarded unchanged.
            InDiagnose2 = "";
            OutDiagnose2 = "";
            InDiagnose2ICD = "";
            OutDiagnose2ICD = "";
            long lngRes = -1;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                // The hjalriria id comes from the m_strHJALRIRIAID_CHR parameter, not from the
                // global hjalriria. The caller decides which hjalriria is queried.
                lngRes = clsInsQuery.m_lngGetCaseInDiagnose2AndOutDiagnose2(
                    m_strHJALRIRIAID_CHR, m_strRegisterId, InDiagnose2Name, 
                    OutDiagnose2Name, CaseName,
                    out  InDiagnose2, out  OutDiagnose2, out  InDiagnose2ICD, out  OutDiagnose2ICD);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsInsYBQuery.m_lngGetDoctorInfo操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Returns the charge items for one register id in dtResult, which is null after an early
        /// failure. The finally block uses a one-line form of the same reference clearing used
        /// elsewhere in this class.
        /// </summary>
        public long m_lngGetChargeItem(string p_strRegisterID, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = svc.m_lngGetChargeItem(p_strRegisterID, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetChargeItem操作异常，" + error.Message);
            }
            finally
            {
                if (svc != null) svc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Calls Inf_clsHISZYNoTransation_Svc with objPrincipal and places the hjalriria id after
        /// the out argument. The service has a method of the same name with a Dictionary out
        /// argument, and the compiler chooses this DataTable form from the type of dt.
        /// </summary>
        public long m_lngGetEmployee(out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create
                    <jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                // The table is created by the service (out parameter).
                lngRes = svc.m_lngGetEmployee(objPrincipal, out dt,
                    globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsHISZYNoTransation_Svc)操作异常，" + error.Message);
            }
            finally
            {
                if (svc != null) svc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Same service call as the DataTable overload, but the out argument is a
        /// Dictionary&lt;string, string&gt;, so the compiler binds to the service overload of that
        /// type. The dictionary is null after an early failure, so callers must check it before
        /// looking up keys.
        /// </summary>
        public long m_lngGetEmployee(out Dictionary<string, string> m_DicEmployee)
        {
            m_DicEmployee = null;
            long lngRes = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create
                    <jalmeDor.Ipd.Base.Svc.Inf_clsHISZYNoTransation_Svc>();
                lngRes = svc.m_lngGetEmployee(objPrincipal, out m_DicEmployee,
                    globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsHISZYNoTransation_Svc)操作异常，" + error.Message);
            }
            finally
            {
                if (svc != null) svc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Only the two m_lngGetDeptArea overloads use Inf_clsCommonQuery. They pass objPrincipal,
        /// the out argument, Flag and then the hjalriria id. Flag is forwarded without a check, and
        /// dt is null after an early failure.
        /// </summary>
        public long m_lngGetDeptArea(out DataTable dt, int Flag)
        {
            dt = null;
            long lngRes = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create
                    <jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                lngRes = svc.m_lngGetDeptArea(objPrincipal, out dt, Flag, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsCommonQuery)操作异常，" + error.Message);
            }
            finally
            {
                if (svc != null) svc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Dictionary form of the department-area lookup, with the same argument order and Flag
        /// handling as the DataTable overload. m_DicDeptArea is null after an early failure.
        /// </summary>
        public long m_lngGetDeptArea(out Dictionary<string, string> m_DicDeptArea, int Flag)
        {
            m_DicDeptArea = null;
            long lngRes = 0;
            jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create
                    <jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                lngRes = svc.m_lngGetDeptArea(objPrincipal, out m_DicDeptArea, Flag, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件clsCommonQuery)操作异常，" + error.Message);
            }
            finally
            {
                if (svc != null) svc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Stores p_strTime for the current hjalriria as a plain string. Its format is not checked
        /// here, and m_lngGetAutoTime reads a string back through the query interface.
        /// </summary>
        public long m_lngSaveAutoTime(string p_strTime)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsUpdate.m_lngSaveAutoTime(p_strTime, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate.m_lngSaveAutoTime 操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// p_strTime starts as an empty string, so an early failure returns an empty time with
        /// result 0. That looks the same as an empty stored value.
        /// </summary>
        public long m_lngGetAutoTime(out string p_strTime)
        {
            p_strTime = string.Empty;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetAutoTime(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strTime);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetAutoTime操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        public long m_lngGetMedicalRecordDetail(string p_strRegisterId, out DataTable dtResult)
        {
            // The table starts empty instead of null, as in every DataTable-returning method from
            // here through m_lngGetBASYInfo. A failure before the service call gives a table with
            // no rows.
            dtResult = new DataTable();
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetMedicalRecordDetail(p_strRegisterId, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetMedicalRecordDetail操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// The time range comes as two strings, and payTypes and uploadStatus are strings as well.
        /// No parsing, splitting or validation happens here. All five filters and the hjalriria id
        /// go in one call, so a BeginTime later than EndTime is sent as given.
        /// </summary>
        public long m_lngGetChargePatients(string BeginTime, string EndTime, string inpatient, string payTypes, string uploadStatus, out DataTable dtResult)
        {
            dtResult = new DataTable();
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetChargePatients(BeginTime, EndTime, inpatient, payTypes, uploadStatus, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetChargePatients操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Sends the register id, the charge number and an Int32 type with the hjalriria id. type
        /// is passed unchanged, with no check against a set of values. dtResult is an empty table
        /// after an early failure.
        /// </summary>
        public long m_lngGetChargeInfo(string p_strRegisterID, string p_strChargeno, Int32 type, out DataTable dtResult)
        {
            dtResult = new DataTable();
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetChargeInfo(p_strRegisterID, p_strChargeno, type, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetChargeInfo操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Only the hjalriria id is sent. The HIS department table comes back empty, not null, when
        /// the failure happens before the service call.
        /// </summary>
        public long m_lngGetHisDeptInfo(out DataTable dtResult)
        {
            dtResult = new DataTable();
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetHisDeptInfo(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetHisDeptInfo操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Looks up an ICD code by a name string and returns it in p_strICD, which starts empty. An
        /// empty string after the call can mean that no code came back or that the call failed
        /// early. The returned code has to be read to tell these apart.
        /// </summary>
        public long m_lngGetICD10(string p_strName, out string p_strICD)
        {
            p_strICD = string.Empty;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = svc.m_lngGetICD10(p_strName, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strICD);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetICD10操作异常，" + error.Message);
            }
            finally
            {
                if (svc != null) svc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Unlike the other methods, this one returns the name itself and keeps the service code in
        /// a local variable, so the caller sees only the string. An empty string comes back when
        /// the failure happens before the service sets the name, and also when the service returns
        /// an empty name.
        /// </summary>
        public string m_lngGetIcdNameByCode(string p_strIcdCode)
        {
            string p_strIcdName = string.Empty;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = svc.m_lngGetIcdNameByCode(p_strIcdCode, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strIcdName);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetICD10操作异常，" + error.Message);
            }
            finally
            {
                if (svc != null) svc = null;
            }
            return p_strIcdName;
        }
        /// <summary>
        /// Records a settlement list id against setl_id in the current hjalriria.
        /// m_lngSaveSetlInfoFail takes an error message in that position with the same setl_id. The
        /// two are separate calls with separate result codes.
        /// </summary>
        public long m_lngSaveSetlInfo(string p_strSetl_list_id, string setl_id)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsUpdate.m_lngSaveSetlInfo(p_strSetl_list_id, setl_id, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate.m_lngSaveSetlInfo 操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// p_strErrorMsg is forwarded unchanged. It is not trimmed or shortened here, and setl_id
        /// is not checked for null or empty.
        /// </summary>
        public long m_lngSaveSetlInfoFail(string p_strErrorMsg, string setl_id)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsUpdate.m_lngSaveSetlInfoFail(p_strErrorMsg, setl_id, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate.m_lngSaveSetlInfo 操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }
        public long m_lngGetOprItems(out DataTable dtDictItems)
        {
            // Only the hjalriria id is sent. dtDictItems is an empty table, not null, after an
            // early failure.
            dtDictItems = new DataTable();
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetOprItems(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtDictItems);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetOprItems操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        public long m_lngGetHisEmpInfo(out DataTable dtResult)
        {
            // Reads HIS employee rows through the insurance query interface, unlike
            // m_lngGetEmployee, which uses Inf_clsHISZYNoTransation_Svc and objPrincipal. dtResult
            // is empty, not null, after an early failure.
            dtResult = new DataTable();
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetHisEmpInfo(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetHisEmpInfo操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Sends an inpatient id and a time range as strings with the hjalriria id. The range is
        /// neither parsed nor ordered here, so a BeginTime later than EndTime reaches the service
        /// as given. dtResult is an empty table after an early failure.
        /// </summary>
        public long m_lngGetBASYInfo(string p_strInpatientId, string BeginTime, string EndTime, out DataTable dtResult)
        {
            dtResult = new DataTable();
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetBASYInfo(p_strInpatientId, BeginTime, EndTime, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetBASYInfo操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Sets an Int32 upload status for one register id in the current hjalriria. The status is
        /// forwarded unchanged, and the register id is not checked.
        /// </summary>
        public long m_lngModifyEmrUploadStatus(string p_strRegisterId, Int32 p_intStatus)
        {
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsUpdate.m_lngModifyEmrUploadStatus(p_strRegisterId, p_intStatus, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate.m_lngModifyEmrUploadStatus 操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Returns one execute id string for a register id, starting from an empty string.
        /// m_lngGetExecuteId_HasNATIONAL has the same inputs and output but calls a different
        /// service method.
        /// </summary>
        public long m_lngGetExecuteId(string p_strRegisterID, out string p_strExecuteId)
        {
            p_strExecuteId = string.Empty;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetExecuteId(p_strRegisterID, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strExecuteId);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetExecuteId操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        public long m_lngGetExecuteId_HasNATIONAL(string p_strRegisterID, out string p_strExecuteId)
        {
            // Same contract as m_lngGetExecuteId. Only the service method differs. Both return an
            // empty id with result 0 after an early failure.
            p_strExecuteId = string.Empty;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetExecuteId_HasNATIONAL(p_strRegisterID, 
                    globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strExecuteId);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetExecuteId_HasNATIONAL操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 广州字典匹配
        /// </summary>
        /// <param name="p_intKind">Kind</param>
        /// <param name="p_strCode">Code</param>
        /// <param name="p_dtbInfo">广州医保字典</param>
        /// <returns>RESULT</returns>
        public long m_lngGetInsICDMatchInfo(Int32 p_intKind, string p_strCode, out DataTable p_dtbInfo)
        {
            // Sends a kind number and a code with the hjalriria id and returns the rows in
            // p_dtbInfo. p_intKind is not limited here. m_lngLoadICDMatchedItem takes the same
            // pair of inputs but calls a different service method.
            p_dtbInfo = null;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngGetInsICDMatchInfo(p_intKind, p_strCode, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbInfo);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetInsICDMatchInfo操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 加载已对照项目
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="code"></param>
        /// <param name="p_dtbInfo"></param>
        /// <returns></returns>
        internal long m_lngLoadICDMatchedItem(Int32 kind, string code, out DataTable p_dtbInfo)
        {
            // Same kind and code inputs as m_lngGetInsICDMatchInfo, forwarded unchanged. p_dtbInfo
            // is null after an early failure.
            p_dtbInfo = null;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngLoadICDMatchedItem(kind, code, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbInfo);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetInsICDMatchInfo操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 广州医保匹配
        /// </summary>
        /// <param name="p_intKind"></param>
        /// <param name="oraCode"></param>
        /// <param name="info"></param>
        public long m_lngSaveICDMatch(Int32 p_intKind, string oraCode, YBMatchItemInfo info)
        {
            // Sends the kind, oraCode and one YBMatchItemInfo with the hjalriria id.
            // m_lngAddSaveICDMatch takes the same arguments but calls a separately named service
            // method. m_lngDeleteICDMatch takes only the kind and oraCode.
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsUpdate.m_lngSaveICDMatch(p_intKind, oraCode, info, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate.m_lngSaveICDMatch 操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }

        public long m_lngAddSaveICDMatch(Int32 p_intKind, string oraCode, YBMatchItemInfo info)
        {
            // Arguments are the same as in m_lngSaveICDMatch. info is forwarded without a null
            // check, and the kind is not limited here.
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsUpdate.m_lngAddSaveICDMatch(p_intKind, oraCode, info, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate.m_lngAddSaveICDMatch 操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 广州医保字典对照删除
        /// </summary>
        /// <param name="p_intKind"></param>
        /// <param name="oraCode"></param>
        public long m_lngDeleteICDMatch(Int32 p_intKind, string oraCode)
        {
            // Removes a match by kind and oraCode alone, with no YBMatchItemInfo. A delete
            // followed by m_lngSaveICDMatch is two separate service calls, and this class does not
            // restore a deleted match if the save then fails.
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsUpdate.m_lngDeleteICDMatch(p_intKind, oraCode, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate.m_lngDeleteICDMatch 操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }

        internal long m_lngPatientPayType(out DataTable p_dtbInfo)
        {
            // Only the hjalriria id is sent. p_dtbInfo is null if the call fails first.
            p_dtbInfo = null;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngPatientPayType(globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbInfo);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngGetInsICDMatchInfo操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }

        internal long m_lngCaseDataByCaseId(string caseId, string regisetrId, out DataTable dtCase)
        {
            // Sends caseId and the register id together with the hjalriria id. Both strings are
            // forwarded as given, and dtCase stays null after an early failure.
            dtCase = null;
            long lngRes = 0;
            Inf_clsInsSDJNYBQuery clsInsQuery = null;
            try
            {
                clsInsQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = clsInsQuery.m_lngCaseDataByCaseId(caseId, regisetrId, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtCase);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBQuery.m_lngCaseDataByCaseId操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsQuery != null)
                {
                    clsInsQuery = null;
                }
            }
            return lngRes;
        }

        public long m_lngUpdatePatientInsuplcAdmdvsByPatientID(string p_strPatientID, string p_strInsuplcAdmdvs)
        {
            // Sets p_strInsuplcAdmdvs for one patient id in the current hjalriria.
            // m_lngUpdatePatientInsuplcAdmdvsByIdcard sends the same value but selects the patient
            // by id card number instead. Neither method checks its inputs.
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsUpdate.m_lngUpdatePatientInsuplcAdmdvsByPatientID(p_strPatientID, p_strInsuplcAdmdvs, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate.m_lngUpdatePatientInsuplcAdmdvsByPatientID操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }

        public long m_lngUpdatePatientInsuplcAdmdvsByIdcard(string p_strIdcard, string p_strInsuplcAdmdvs)
        {
            // Same update as the patient-id variant, with the patient chosen by an id card string.
            // An empty id card string or admdvs value is sent as it is.
            long lngRes = 0;
            Inf_clsInsSDJNYBUpdate clsInsUpdate = null;
            try
            {
                clsInsUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsSDJNYBUpdate>();
                lngRes = clsInsUpdate.m_lngUpdatePatientInsuplcAdmdvsByIdcard(p_strIdcard, p_strInsuplcAdmdvs, globalTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception error)
            {
                jalmeDor.Pub.Utility.clsLogText logTxt = new jalmeDor.Pub.Utility.clsLogText();
                logTxt.LogError("连接中间件Inf_clsInsSDJNYBUpdate.m_lngUpdatePatientInsuplcAdmdvsByIdcard操作异常，" + error.Message);
            }
            finally
            {
                if (clsInsUpdate != null)
                {
                    clsInsUpdate = null;
                }
            }
            return lngRes;
        }
        #endregion
    }
}
