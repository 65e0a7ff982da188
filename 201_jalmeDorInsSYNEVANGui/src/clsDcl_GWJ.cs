/*
 * Gives the GUI a client facade over the SYNEVAN query and update services, plus a local
 * dictionary cache. The constructor loads dictionary group "GWJ" into dt_DIC once. After that,
 * m_thGetDICTableInfo and m_thGetDICTable answer code and name lookups from that copy without
 * calling the middleware again. Every other method reads the hjalriria ID from clsGlobalValueTool
 * at the moment it is called, so a change to that global state takes effect on the next call.
 * Apart from dt_DIC, nothing is kept between calls, and each method can be called on its own once
 * the object exists and login state is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;


namespace jalmeDor.Ins.SYNEVAN.Gui
{
    /// <summary>
    /// Thin client wrapper over the middleware. Each public method opens its own proxy, forwards
    /// its arguments and adds the current hjalriria ID, so every read and write is scoped to the
    /// hjalriria of the logged-in session. There are two failure conventions. Update methods return
    /// -1 and show a message box. Query methods return 0 and only write to the log.
    /// </summary>
    public class clsDcl_GWJ : clsDomainController_Base
    {
        #region 字典

        /// <summary>
        /// 获取字典表
        /// </summary>
        public DataTable dt_DIC = new DataTable();

        /// <summary>
        /// 初始化
        /// </summary>
        public clsDcl_GWJ()
        {
            // Because this runs in the constructor, creating a controller costs one middleware
            // round trip. The out argument replaces the table made by the field initializer. If
            // the proxy cannot be created, the failure is only logged and dt_DIC is left as the
            // empty table made in m_selectDicIns, so the lookup helpers return empty results
            // instead of throwing.
            m_selectDicIns("GWJ", out dt_DIC);
        }

        /// <summary>
        /// 读取中间件-字典数据
        /// </summary>
        public long m_selectDicIns(string strGroupId, out DataTable dt)
        {
            // The caller sees 0 when anything in the try block throws. Otherwise the middleware's
            // own result is passed back unchanged.
            long returnValue = 0;
            // An out parameter must be assigned on every path, including the catch path, so a
            // fresh table is set before the call. If the proxy cannot be created, the caller still
            // gets a non-null table with no rows and no columns.
            dt = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                // Creating the proxy is inside the try block, so a factory failure is logged the
                // same way as a failed call and does not reach the caller.
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // Unlike the other middleware calls in this class, this one sends no hjalriria ID,
                // so the group is read by strGroupId alone.
                returnValue = proxy.m_selectDicIns(strGroupId, out dt);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                // The log line carries the service and method name plus the exception message. The
                // exception is not rethrown and nothing is shown to the user, so a failed
                // dictionary load leaves no trace outside the log.
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_selectDicIns)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            // This is reached on both paths: with the middleware's result after success, and with
            // 0 after a logged failure.
            return returnValue;
        }

        /// <summary>
        /// 获取字典值
        /// </summary>
        /// <param name="strModuleId">模块号</param>
        /// <param name="strKey">模块中的值</param>
        /// <returns>值</returns>
        public string m_thGetDICTableInfo(string strModuleId, string strKey)
        {
            // Starting empty means that a module and code with no matching row give an empty
            // string, not null.
            string strResult = "";
            // Rows match only when both module and code are equal under ordinal, case-sensitive
            // string equality. Field<string> turns DBNull into null, so a row with a null module
            // or code matches only when the argument is null too. An empty dt_DIC has no rows, so
            // the where clause never runs and the missing columns do not throw.
            var ResultValues =
                from table in dt_DIC.AsEnumerable()
                where table.Field<string>("moduleid_vchr") == strModuleId &&
                      table.Field<string>("code_vchr") == strKey
                select table;
            // The query is deferred and runs here. If several rows share the module and code, each
            // overwrites strResult and the last one in table order wins. For example, rows (A, 01,
            // X) and (A, 01, Y) with module A and code 01 return Y.
            foreach (DataRow item in ResultValues)
            {
                // ToString on a DBNull name gives an empty string, so a matching row with no name
                // looks the same as no match at all.
                strResult = item["name_vchr"].ToString();
            }
            return strResult;
        }

        /// <summary>
        /// 获取字典表
        /// </summary>
        /// <param name="strModuleId">模块号</param>
        /// <returns>值</returns>
        public DataTable m_thGetDICTable(string strModuleId)
        {
            // This filters the cached dictionary by module only and keeps the rows in their dt_DIC
            // order. As in m_thGetDICTableInfo, an empty cache yields no rows without reading any
            // column.
            var ResultValues =
                from table in dt_DIC.AsEnumerable()
                where table.Field<string>("moduleid_vchr") == strModuleId
                select table;
            // A new table is built on every call, so callers may edit or bind it without altering
            // dt_DIC. With no matching rows it still has both columns and zero rows.
            DataTable dtDIC = new DataTable();
            // Columns added by name alone are typed as string, which matches the ToString values
            // copied below. The source columns code_vchr and name_vchr come out as code and name.
            dtDIC.Columns.Add("code");
            dtDIC.Columns.Add("name");
            foreach (DataRow item in ResultValues)
            {
                // Each matching source row becomes one new row. For example, three rows for module
                // A give three code and name pairs in their original order, and DBNull values
                // become empty strings.
                DataRow dr = dtDIC.NewRow();
                dr["code"] = item["code_vchr"].ToString();
                dr["name"] = item["name_vchr"].ToString();
                dtDIC.Rows.Add(dr);
            }
            return dtDIC;
        }

        #endregion

        #region 个门急

        /// <summary>
        /// 添加个门急用户
        /// </summary>
        /// <returns></returns>
        public long m_lngAddPerson(clsInsSYNEVANPerson_VO person)
        {
            Inf_clsInsSYNEVANUpdate proxy = null;
            // Starting at -1 means any path that skips the assignment below reports failure.
            long lngRes = -1;

            try
            {
                // Proxy creation is inside the try block, so a factory failure takes the same -1
                // and message box path as a failed middleware call.
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANUpdate>();
                // Besides the hjalriria ID, this is the only call that also sends the logged-in
                // employee ID. Both come from global login state, which must be filled in before
                // this runs. If that state is missing, the resulting exception is handled like a
                // middleware failure.
                lngRes = proxy.m_lngAddPerson(person, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Returning inside try still runs the finally block first. The middleware's value
                // goes back unchanged, so any failure code the middleware returns reaches the
                // caller as it is.
                return lngRes;
            }
            catch (Exception exc)
            {
                clsLogText l = new clsLogText();
                // The whole exception is logged first, and then its message is shown in a dialog
                // titled 系统提示. This user-visible report is what separates update methods from
                // query methods.
                l.LogError(exc);
                MessageBoxEx.Show(exc.Message, "系统提示", exc, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Setting -1 again here makes sure this path reports failure whatever lngRes held
                // before the exception.
                lngRes = -1;
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }

            // The success path has already returned inside try, so this line is reached only after
            // the catch, and it always returns -1.
            return lngRes;
        }

        /// <summary>
        /// 获取个门急用户
        /// </summary>
        /// <returns></returns>
        public long m_lngGetPersonInfo(string strSFZH, out DataTable dtResult)
        {
            // This stays 0 if the call throws. A caller checking only the return value should
            // compare against the middleware's own success and failure codes.
            long returnValue = 0;
            // Assigned before the call so the out parameter is set on every path. A failure to
            // create the proxy leaves an empty table with no columns.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // The person is looked up by the strSFZH value within the current hjalriria only.
                returnValue = proxy.m_lngGetPersonInfo(strSFZH, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                // Query failures are written to the log only. Nothing is shown to the user, and
                // the exception does not propagate.
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetPersonInfo)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取个门急用户
        /// </summary>
        /// <returns></returns>
        public long m_lngGetPersonList(string beginTime, string endTime, int searchType, string searchContent, out DataTable dtResult)
        {
            long returnValue = 0;
            // The caller still gets a non-null empty table if the proxy cannot be created.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                // The two time bounds are strings and searchType is an int. None of them is
                // parsed, ordered or checked here, so a begin time later than the end time reaches
                // the middleware unchanged.
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // Here the hjalriria ID comes before the out parameter, unlike most calls in this
                // class, which pass it last. Keep this order when changing the interface.
                returnValue = proxy.m_lngGetPersonList(beginTime, endTime,searchType,searchContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetPersonList操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 删除个门急用户
        /// </summary>
        /// <returns></returns>
        public long m_lngDelPerson(string strSFZH)
        {
            Inf_clsInsSYNEVANUpdate proxy = null;
            // Starts at -1 so a thrown exception leaves the failure code in place.
            long lngRes = -1;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANUpdate>();
                // The delete is keyed by strSFZH plus hjalriria ID only. No employee ID is sent,
                // unlike m_lngAddPerson.
                lngRes = proxy.m_lngDelPerson(strSFZH,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The middleware's result is returned as it is. The finally block still runs
                // before control leaves the method.
                return lngRes;
            }
            catch (Exception exc)
            {
                clsLogText l = new clsLogText();
                l.LogError(exc);
                // As with the other update methods, the failure is logged and also shown to the
                // user in a dialog.
                MessageBoxEx.Show(exc.Message, "系统提示", exc, MessageBoxButtons.OK, MessageBoxIcon.Information);

                lngRes = -1;
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }

            // Reached only after the catch, because success returns inside try, so this returns
            // -1.
            return lngRes;
        }


        /// <summary>
        /// 获取个门急收费信息
        /// </summary>
        /// <returns></returns>
        public long m_lngGetYBChargeInfo(string strSFZH, string strJZJLH, out DataTable dtResult)
        {
            long returnValue = 0;
            // Assigned first so the out table is never left unassigned, even on the catch path.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // Both strSFZH and strJZJLH are forwarded without null or empty checks, ahead of
                // the out table, and the hjalriria ID comes last.
                returnValue = proxy.m_lngGetYBChargeInfo(strSFZH, strJZJLH, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                // Logged with the method name and the exception message only. The stack trace is
                // not included in this message.
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetYBChargeInfo)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取个门急人员医疗类型
        /// </summary>
        /// <returns></returns>
        public long m_lngGetPersonPayType(string strSFZH,out string strPayType)
        {
            long returnValue = 0;
            // Set to string.Empty first, so after a failure the caller sees an empty pay type
            // rather than null, together with a return of 0.
            strPayType = string.Empty;

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // The pay type comes back through the out string, and the hjalriria ID follows it
                // as the last argument.
                returnValue = proxy.m_lngGetPersonPayType(strSFZH, out strPayType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetPersonPayType)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 更新个门急累积金额
        /// </summary>
        /// <returns></returns>
        public long m_lngUpdateLJJE(string strSFZH, decimal je)
        {
            Inf_clsInsSYNEVANUpdate proxy = null;
            // Starts at -1 so an exception anywhere in the try block reports failure.
            long lngRes = -1;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANUpdate>();
                // je is a decimal, so the amount crosses the proxy without binary floating-point
                // rounding. Whether it is added to or replaces the stored total is decided by the
                // middleware, not here.
                lngRes = proxy.m_lngUpdateLJJE(strSFZH, je, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception exc)
            {
                clsLogText l = new clsLogText();
                l.LogError(exc);
                // The update convention applies: the exception is logged and then shown to the
                // user, and the method returns -1.
                MessageBoxEx.Show(exc.Message, "系统提示", exc, MessageBoxButtons.OK, MessageBoxIcon.Information);

                lngRes = -1;
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 更新个门急累积金额
        /// </summary>
        /// <returns></returns>
        public long m_lngUpdateLJJEByRowid(string strSFZH,string rowid, decimal je)
        {
            Inf_clsInsSYNEVANUpdate proxy = null;
            // Starts at -1 for the same reason as in m_lngUpdateLJJE.
            long lngRes = -1;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANUpdate>();
                // This is the same call as m_lngUpdateLJJE except that rowid is sent as an extra
                // key between strSFZH and the amount. rowid is not checked for null or empty here.
                lngRes = proxy.m_lngUpdateLJJEByRowid(strSFZH,rowid, je, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception exc)
            {
                clsLogText l = new clsLogText();
                l.LogError(exc);
                // A failure is logged and shown in a dialog, and the method then falls through to
                // return -1.
                MessageBoxEx.Show(exc.Message, "系统提示", exc, MessageBoxButtons.OK, MessageBoxIcon.Information);

                lngRes = -1;
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }

            return lngRes;
        }
        #endregion

        #region 医防结合

        /// <summary>
        /// Saves a record for the 医防结合 section. All five arguments are forwarded unchanged, with
        /// the hjalriria ID added. It returns -1 and shows a message box if the middleware call
        /// throws.
        /// </summary>
        public long m_lngSavePresent(string zglb, string bz, string present, string strName,string strXE)
        {
            Inf_clsInsSYNEVANUpdate proxy = null;
            // Starts at -1, so only a completed middleware call can replace the failure code.
            long lngRes = -1;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANUpdate>();
                // The five strings keep their declared order, and the hjalriria ID is appended
                // last. Null or empty strings are passed through unchanged.
                lngRes = proxy.m_lngSavePresent(zglb, bz, present,strName,strXE, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception exc)
            {
                clsLogText l = new clsLogText();
                l.LogError(exc);
                MessageBoxEx.Show(exc.Message, "系统提示", exc, MessageBoxButtons.OK, MessageBoxIcon.Information);

                lngRes = -1;
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Reads records for the 医防结合 section by zglb, bz and strDW within the current hjalriria. It
        /// returns 0 and an empty table if the call throws.
        /// </summary>
        public long m_lngGetPresent(string zglb, string bz,string strDW, out DataTable dtResult)
        {
            // Stays 0 when the call throws, matching the query convention.
            long returnValue = 0;
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // strDW is the third filter, after zglb and bz. strName and strXE, which
                // m_lngSavePresent writes, are not part of this lookup.
                returnValue = proxy.m_lngGetPresent(zglb, bz, strDW, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetPersonPayType)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }

        #endregion

        #region 公卫局接口
        /// <summary>
        /// 保存结费记录
        /// </summary>
        /// <returns></returns>
        public long m_lngSaveCharge(string m_strInvoiceNO, string strID, string InsuranceID, int GWJFlag,decimal mYH)
        {
            Inf_clsInsSYNEVANUpdate proxy = null;
            // Starts at -1 so that a thrown exception leaves the failure code.
            long lngRes = -1;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANUpdate>();
                // GWJFlag is sent as an int and mYH as a decimal. Both, together with the invoice
                // number, strID and InsuranceID, are forwarded unchecked in their declared order,
                // with the hjalriria ID last.
                lngRes = proxy.m_lngSaveCharge(m_strInvoiceNO, strID, InsuranceID, GWJFlag, mYH, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception exc)
            {
                clsLogText l = new clsLogText();
                l.LogError(exc);
                // A failed save is logged and then reported to the user in a dialog before -1 is
                // returned.
                MessageBoxEx.Show(exc.Message, "系统提示", exc, MessageBoxButtons.OK, MessageBoxIcon.Information);

                lngRes = -1;
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 取消结费记录
        /// </summary>
        /// <returns></returns>
        public long m_lngUndoCharge(string m_strInvoiceNO)
        {
            Inf_clsInsSYNEVANUpdate proxy = null;
            // Starts at -1 so that a failed cancellation reports failure.
            long lngRes = -1;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANUpdate>();
                // Cancellation is keyed only by invoice number within the current hjalriria, with
                // no employee ID.
                lngRes = proxy.m_lngUndoCharge(m_strInvoiceNO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The middleware's result is passed back as it is, after the finally block runs.
                return lngRes;
            }
            catch (Exception exc)
            {
                clsLogText l = new clsLogText();
                l.LogError(exc);
                MessageBoxEx.Show(exc.Message, "系统提示", exc, MessageBoxButtons.OK, MessageBoxIcon.Information);

                lngRes = -1;
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }

            // Reached only through the catch, so this returns -1.
            return lngRes;
        }

        /// <summary>
        /// 获取公卫局结费信息
        /// </summary>
        /// <returns></returns>
        public long m_lngGetGWJCharge(string m_strInvoiceNO, out DataTable dtResult)
        {
            long returnValue = 0;
            // Assigned first so the caller always gets a table object. After a failure to create
            // the proxy it has no rows or columns.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // The invoice number is the only filter besides the hjalriria ID.
                returnValue = proxy.m_lngGetGWJCharge(m_strInvoiceNO, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetGWJCharge)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取收费主分类
        /// </summary>
        /// <returns></returns>
        public long m_lngFindChargeItemCatList(out clsBaseCharegeItemCat_VO[] objResult)
        {
            long returnValue = 0;
            // Starts as null, not an empty array, so after a failure the caller gets null with a
            // return of 0. It must check for null before indexing or looping.
            objResult = null;

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // The hjalriria ID is the first argument here, ahead of the out array.
                returnValue = proxy.m_lngFindChargeItemCatList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objResult);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                // Logged with the method name. The out array stays null if proxy creation failed.
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngFindChargeItemCatList)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取收费项目列表
        /// </summary>
        /// <param name="p_glstCatID">主分类ID</param>
        /// <param name="strContent">查询内容</param>
        /// <param name="intDoneStats">是否完成</param>
        /// <param name="dt">收费项目</param>
        /// <returns></returns>
        public long m_mthFindBaseChargeItem(List<string> p_glstCatID, string strContent, int intDoneStats, out DataTable dt)
        {
            long returnValue = 0;
            // Assigned first so the out table is set on every path.
            dt = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // The hjalriria ID comes first, and the category ID list is passed as the caller
                // built it. Its null or empty handling is up to the middleware.
                returnValue = proxy.m_mthFindBaseChargeItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_glstCatID, strContent, intDoneStats, out dt);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                // A failure here is logged only, and the caller sees 0 with the table set above.
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_mthFindBaseChargeItem)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }

        #region 项目比对

        /// <summary>
        /// 保存自费类别
        /// </summary>
        /// <param name="ZFLB"></param>
        /// <param name="strItemID"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public long m_lngSaveZFLB(string ZFLB, string strItemID, int type,string strYBCode)
        {
            Inf_clsInsSYNEVANUpdate proxy = null;
            // Starts at -1 so any exception reports failure.
            long lngRes = -1;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANUpdate>();
                // All four arguments are forwarded in their declared order, with strYBCode after
                // type, and the hjalriria ID is appended last.
                lngRes = proxy.m_lngSaveZFLB(ZFLB, strItemID, type, strYBCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return lngRes;
            }
            catch (Exception exc)
            {
                clsLogText l = new clsLogText();
                l.LogError(exc);
                // As with the other saves, a failure is logged and shown to the user, and -1 is
                // returned.
                MessageBoxEx.Show(exc.Message, "系统提示", exc, MessageBoxButtons.OK, MessageBoxIcon.Information);

                lngRes = -1;
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取对照项目
        /// </summary>
        /// <param name="strItemID"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public long m_lngGetZFLBInfo(string strItemID, int type, out DataTable dtResult)
        {
            long returnValue = 0;
            // Assigned first so the caller always receives a table object.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // The lookup uses strItemID and type only. The ZFLB value and strYBCode that
                // m_lngSaveZFLB sends are not part of this key.
                returnValue = proxy.m_lngGetZFLBInfo(strItemID, type, out dtResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetZFLBInfo)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }
        #endregion
        #endregion

        #region 报表统计接口


        /// <summary>
        /// 获取个掌信计算返送金数据
        /// </summary>
        /// <returns></returns>
        public long m_lngGetYBChargeDetail(string strJZJLH, out DataTable dtResult)
        {
            long returnValue = 0;
            // Assigned first so the out table is never left unassigned.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // The lookup is keyed by strJZJLH alone, without strSFZH, unlike
                // m_lngGetYBChargeInfo.
                returnValue = proxy.m_lngGetYBChargeDetail(strJZJLH, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetYBChargeDetail)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取公卫金额
        /// </summary>
        /// <returns></returns>
        public long m_lngGetGWJ_JE(string strSFZH, out DataTable dtResult)
        {
            long returnValue = 0;
            // Assigned first so a caller binding the result gets a non-null table even after a
            // failure.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // The amount data is keyed by strSFZH within the current hjalriria.
                returnValue = proxy.m_lngGetGWJ_JE(strSFZH, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetGWJ_JE)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }


        /// <summary>
        /// 获取公卫费用
        /// </summary>
        /// <returns></returns>
        public long m_lngGetGWJExpenseList(string p_strBeginDate, string p_strEndDate, string p_ReportType, string p_companyType, out DataTable dtResult)
        {
            long returnValue = 0;
            // Assigned first so the out table is set on every path.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // The date bounds, report type and company type are all strings. No parsing,
                // ordering check or empty check happens here, so whatever the caller formats goes
                // to the middleware as it is.
                returnValue = proxy.m_lngGetGWJExpenseList(p_strBeginDate, p_strEndDate, p_ReportType, p_companyType, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetGWJExpenseList)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取公卫结算统计
        /// </summary>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_ReportType">统计类型1-会计时间2-收费时间</param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetGWJSettlementStatistics(string p_strBeginDate, string p_strEndDate, string p_ReportType, string p_GwjFlag,string p_strIsOutpatientOrInpatient, out DataTable dtResult)
        {
            long returnValue = 0;
            // Assigned first so the out table is set even when the call throws.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // The five filters are forwarded as strings, unvalidated and in declared order,
                // with the out table and then the hjalriria ID after them.
                returnValue = proxy.m_lngGetGWJSettlementStatistics(p_strBeginDate, p_strEndDate, p_ReportType, p_GwjFlag, p_strIsOutpatientOrInpatient, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetGWJSettlementStatistics)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }



        /// <summary>
        /// 获取公卫结算统计(退号数据_从PATIENTS表中找)
        /// </summary>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_ReportType">统计类型1-统计日期2-退号日期</param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetGWJPatientSettlementStatistics(string p_tmpStrBeginDate, string p_tmpStrEndDate, string p_strBeginDate, string p_strEndDate, string p_ReportType, string p_GwjFlag, string p_strIsOutpatientOrInpatient, out DataTable dtResult)
        {
            long returnValue = 0;
            // Assigned first so the out table is never left unassigned.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // This takes two pairs of date bounds. The p_tmp pair comes before the p_str pair
                // and is forwarded in that order, and since all of them are strings, a swapped
                // pair at a call site is not caught here.
                returnValue = proxy.m_lngGetGWJPatientSettlementStatistics(p_tmpStrBeginDate, p_tmpStrEndDate, p_strBeginDate, p_strEndDate, p_ReportType, p_GwjFlag, p_strIsOutpatientOrInpatient, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetGWJPatientSettlementStatistics)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }



        /// <summary>
        /// 获取公卫结算统计
        /// </summary>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllPatientSettlementStatistics(string p_tmpStrBeginDate, string p_tmpStrEndDate, string p_strBeginDate, string p_strEndDate,string p_GwjFlag,string p_strDpId, out DataTable dtResult)
        {
            long returnValue = 0;
            // Assigned first so the out table is set on every path.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // All six filters are forwarded in their declared order, and the hjalriria ID goes
                // after the out parameter.
                returnValue = proxy.m_lngGetAllPatientSettlementStatistics(p_tmpStrBeginDate, p_tmpStrEndDate, p_strBeginDate, p_strEndDate, p_GwjFlag, p_strDpId, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetAllPatientSettlementStatistics)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取临时表数据
        /// </summary>
        /// <param name="p_tmpStrBeginDate"></param>
        /// <param name="p_tmpStrEndDate"></param>
        /// <param name="p_GwjFlag"></param>
        /// <param name="p_strDpId"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllPatientDataFromTmpRpt2(string p_tmpStrBeginDate, string p_tmpStrEndDate, string p_GwjFlag, string p_strDpId, out DataTable dtResult)
        {
            long returnValue = 0;
            // Assigned first so a failed call still leaves a table object.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // Only the p_tmp date pair is sent, with p_GwjFlag and p_strDpId. The arguments
                // match m_lngGetAllPatientDataFromRealTableRpt2, and the two methods differ only
                // in the middleware method they call.
                returnValue = proxy.m_lngGetAllPatientDataFromTmpRpt2(p_tmpStrBeginDate, p_tmpStrEndDate, p_GwjFlag, p_strDpId, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetAllPatientDataFromTmpRpt2)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }


        /// <summary>
        /// 获取实时表数据
        /// </summary>
        /// <param name="p_tmpStrBeginDate"></param>
        /// <param name="p_tmpStrEndDate"></param>
        /// <param name="p_GwjFlag"></param>
        /// <param name="p_strDpId"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllPatientDataFromRealTableRpt2(string p_tmpStrBeginDate, string p_tmpStrEndDate, string p_GwjFlag, string p_strDpId, out DataTable dtResult)
        {
            long returnValue = 0;
            // Assigned first so the out table is set even when the call throws.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // Same arguments and order as m_lngGetAllPatientDataFromTmpRpt2, but a different
                // middleware method is called.
                returnValue = proxy.m_lngGetAllPatientDataFromRealTableRpt2(p_tmpStrBeginDate, p_tmpStrEndDate, p_GwjFlag, p_strDpId, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetAllPatientDataFromRealTableRpt2)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }


        /// <summary>
        /// 获取临时表门诊最大时间
        /// </summary>
        /// <param name="strMaxDate"></param>
        /// <returns></returns>
        public long m_lngGetTmpOutpatientrecipeinvrptMaxDate(out string strMaxDate)
        {
            long returnValue = 0;
            // The date comes back as a string. After a failure it is string.Empty, which cannot be
            // parsed as a date, so callers must handle the empty value.
            strMaxDate = string.Empty;

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // The out string comes before the hjalriria ID, which is again the last argument.
                returnValue = proxy.m_lngGetTmpOutpatientrecipeinvrptMaxDate(out strMaxDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetTmpOutpatientrecipeinvrptMaxDate)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取公卫临时表门诊最大时间
        /// </summary>
        /// <param name="strMaxDate"></param>
        /// <returns></returns>
        public long m_lngGetTmpGWJOutpatientrecipeinvrptMaxDate(out string strMaxDate)
        {
            long returnValue = 0;
            // Starts empty for the same reason as in m_lngGetTmpOutpatientrecipeinvrptMaxDate.
            strMaxDate = string.Empty;

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // Same arguments and order as m_lngGetTmpOutpatientrecipeinvrptMaxDate, but a
                // different middleware method is called.
                returnValue = proxy.m_lngGetTmpGWJOutpatientrecipeinvrptMaxDate(out strMaxDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetTmpGWJOutpatientrecipeinvrptMaxDate)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }




        #endregion




        #region 计算优惠标记后的个掌信返送数据
        /// <summary>
        /// 获取个门急计算后返送金数据
        /// </summary>
        /// <returns></returns>
        public long m_lngGetYBChargeInfo_new(string strSFZH, string strJZJLH, out DataTable dtResult)
        {
            long returnValue = 0;
            // Assigned first so the out table is set on every path.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // Takes the same arguments, in the same order, as m_lngGetYBChargeInfo. Only the
                // middleware method called is different.
                returnValue = proxy.m_lngGetYBChargeInfo_new(strSFZH, strJZJLH, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetYBChargeInfo)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取个掌信计算后返送金数据
        /// </summary>
        /// <returns></returns>
        public long m_lngGetYBChargeDetail_new(string strJZJLH, out DataTable dtResult)
        {
            long returnValue = 0;
            // Assigned first so the out table is never left unassigned.
            dtResult = new DataTable();

            Inf_clsInsSYNEVANQuery proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
                // Keyed by strJZJLH alone, like m_lngGetYBChargeDetail, but a different middleware
                // method is called.
                returnValue = proxy.m_lngGetYBChargeDetail_new(strJZJLH, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText thlog = new clsLogText();
                thlog.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetYBChargeDetail_new)操作异常，" + exc.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return returnValue;
        }
        #endregion
    }
}
