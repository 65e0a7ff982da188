/*
 * Reads configuration values for an hjalriria ID through a proxy from clsServiceProxyFactory, and
 * returns an empty string when the code is empty, the service call fails or no row matches. Three
 * static DataTables serve as process-wide caches: the first call to s_strGetSysSettingValue,
 * s_strGetSysParameterValue or s_strGetLocalSysParameterValue fills its table, and later calls
 * only filter that table with DataTable.Select. s_strGetSysSetting and s_strGetSysParameter load a
 * fresh table on every call instead. The instance methods and s_strGetSysConfigValue ask the
 * service for one value directly. Only the setting and parameter caches can be emptied, through
 * s_strClearSetting and s_strClearParameter, which makes the next lookup reload them; service
 * errors are logged, not thrown.
 */
using System;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.Global.Info
{
    public class clsGlobalParameterSettingTool
    {
        /// <summary>
        /// Cache of the whole setting table returned by m_lonGetSysSettingValue. It is filled on
        /// first use and shared by every caller in the process, whatever hjalriria ID they pass
        /// later.
        /// </summary>
        private static DataTable m_dtbSysSetting = null;
        /// <summary>
        /// Cache of the parameter table from m_lngGetSysParaValue, filled and reused in the same
        /// way as m_dtbSysSetting.
        /// </summary>
        private static DataTable m_dtbSysParameter = null;
        /// <summary>
        /// Cache of the workstation table from m_lonGetLocalSysSettingValue. Its content is fixed
        /// at load time by this machine's MAC info and the global hjalriria ID.
        /// </summary>
        private static DataTable m_dtbLocalSysParamter = null;
        /// <summary>
        /// 获取系统设置值
        /// </summary>
        /// <param name="p_strSetID">编码</param>
        /// <param name="p_strHjalririaID">账户标识</param>
        /// <returns></returns>
        public static string s_strGetSysSettingValue(string p_strSetID, string p_strHjalririaID)
        {
            if (string.IsNullOrEmpty(p_strSetID))
            {
                return string.Empty;
            }
            string strGetVal = string.Empty;
            DataRow[] objRows;
            // An empty table counts as not loaded, so after s_strClearSetting removes the rows the
            // next call reloads from the service. The hjalriria ID passed on the loading call
            // decides the table's content, and later calls that pass another ID still read that
            // same table.
            if (m_dtbSysSetting == null || m_dtbSysSetting.Rows.Count == 0)
            {
                Inf_clsGlobalParameterSettingSvc clsGlobal = null;
                try
                {
                    clsGlobal = (Inf_clsGlobalParameterSettingSvc)clsServiceProxyFactory.Create<Inf_clsGlobalParameterSettingSvc>();
                    // The service writes the table straight into the static field through the out
                    // parameter.
                    clsGlobal.m_lonGetSysSettingValue(p_strHjalririaID, out m_dtbSysSetting);
                }
                catch (Exception objEx)
                {
                    // The failure is logged and swallowed. The check below then returns an empty
                    // string, because the cache is still null or empty.
                    clsLogText objLogErr = new clsLogText();
                    objLogErr.LogError("连接中间件clsGlobalParameterSettingSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (clsGlobal != null)
                        clsGlobal = null;
                }
                // Checked again so that a failed or empty load returns empty instead of filtering
                // a null table.
                if (m_dtbSysSetting == null || m_dtbSysSetting.Rows.Count == 0)
                {
                    return string.Empty;
                }
            }
            // Single quotes are doubled so the code stays inside the filter literal; for example
            // O'X becomes setid_chr='O''X'. The code is trimmed first, so " A1 " matches A1.
            objRows = m_dtbSysSetting.Select("setid_chr='" + p_strSetID.Trim().Replace("'", "''") + "'");
            if (objRows != null && objRows.Length != 0)
            {
                // If several rows share the ID, only the first match counts; the value is column
                // setstatus_int rendered as text.
                strGetVal = objRows[0]["setstatus_int"].ToString();
            }
            else
            {
                strGetVal = string.Empty;
                //所选参数不存在，返回空值
            }
            return strGetVal;
        }
        /// <summary>
        /// Same lookup as s_strGetSysSettingValue, but it loads a fresh table on every call and
        /// never touches the m_dtbSysSetting cache. It therefore sees changes made after the cache
        /// was filled, at the cost of one service round trip per call.
        /// </summary>
        public static string s_strGetSysSetting(string p_strSetID, string p_strHjalririaID)
        {
            if (string.IsNullOrEmpty(p_strSetID))
            {
                return string.Empty;
            }
            string strGetVal = string.Empty;
            Inf_clsGlobalParameterSettingSvc clsGlobal = null;
            DataTable objTmpDt = null;
            try
            {
                clsGlobal = (Inf_clsGlobalParameterSettingSvc)clsServiceProxyFactory.Create<Inf_clsGlobalParameterSettingSvc>();
                clsGlobal.m_lonGetSysSettingValue(p_strHjalririaID, out objTmpDt);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件(clsGlobalParameterSettingSvc.m_lonGetSysSettingValue)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (clsGlobal != null)
                    clsGlobal = null;
            }
            // objTmpDt is still null when the call threw, so a failure and a missing table both
            // yield an empty string.
            if (objTmpDt == null || objTmpDt.Rows.Count == 0)
            {
                return string.Empty;
            }
           DataRow[] objRows = objTmpDt.Select("setid_chr='" + p_strSetID.Trim().Replace("'", "''") + "'");
            if (objRows != null && objRows.Length != 0)
            {
                strGetVal = objRows[0]["setstatus_int"].ToString();
            }
            else
            {
                strGetVal = string.Empty;
                //所选参数不存在，返回空值
            }
            return strGetVal;
        }
        /// <summary>
        /// 获得系统参数数值
        /// </summary>
        /// <param name="p_strCode">编码</param>
        /// <param name="p_strHjalririaId">账户标识</param>
        /// <returns></returns>
        public static string s_strGetSysParameterValue(string p_strCode, string p_strHjalririaId)
        {
            if (string.IsNullOrEmpty(p_strCode))
            {
                return string.Empty;
            }
            string strGetVal = string.Empty;
            DataRow[] objRows;
            // Same lazy-load pattern as the setting cache, but the table comes from
            // m_lngGetSysParaValue into m_dtbSysParameter; s_strClearParameter empties it to force
            // a reload.
            if (m_dtbSysParameter == null || m_dtbSysParameter.Rows.Count == 0)
            {
                Inf_clsGlobalParameterSettingSvc clsGlobal = null;
                try
                {
                    clsGlobal = (Inf_clsGlobalParameterSettingSvc)clsServiceProxyFactory.Create<Inf_clsGlobalParameterSettingSvc>();
                    clsGlobal.m_lngGetSysParaValue(p_strHjalririaId, out m_dtbSysParameter);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogErr = new clsLogText();
                    objLogErr.LogError("连接中间件clsGlobalParameterSettingSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (clsGlobal != null)
                        clsGlobal = null;
                }
                if (m_dtbSysParameter == null || m_dtbSysParameter.Rows.Count == 0)
                {
                    return string.Empty;
                }
            }
            // Matches on parmcode_chr and returns parmvalue_vchr from the first matching row.
            objRows = m_dtbSysParameter.Select("parmcode_chr='" + p_strCode.Trim().Replace("'", "''") + "'");
            if (objRows != null && objRows.Length != 0)
            {
                strGetVal = objRows[0]["parmvalue_vchr"].ToString();
            }
            else
            {
                strGetVal = string.Empty;
                //所选参数不存在，返回空值
            }
            return strGetVal;
        }
    
        /// <summary>
        /// 获取本机设置值
        /// </summary>
        /// <param name="p_strCode">编码</param>
        /// <returns></returns>
        public static string s_strGetLocalSysParameterValue(string p_strCode)
        {
            if (string.IsNullOrEmpty(p_strCode))
            {
                return string.Empty;
            }
            // The workstation table is loaded for this machine's MAC info and the current global
            // hjalriria ID.
            string macInfo = clsGlobalValueTool.m_strGetMacInfo();
            string hjalririaId = getHosptialId();
            string strGetVal = string.Empty;
            DataRow[] objRows;
            // Nothing in this class empties this table, so it is loaded once per process. After
            // that, the MAC info and hjalriria ID read above have no effect, and a later change to
            // the global hjalriria object is not seen here.
            if (m_dtbLocalSysParamter == null || m_dtbLocalSysParamter.Rows.Count == 0)
            {
                Inf_clsGlobalParameterSettingSvc clsGlobal = null;
                try
                {
                    clsGlobal = (Inf_clsGlobalParameterSettingSvc)clsServiceProxyFactory.Create<Inf_clsGlobalParameterSettingSvc>();
                    clsGlobal.m_lonGetLocalSysSettingValue(macInfo, hjalririaId, out m_dtbLocalSysParamter);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogErr = new clsLogText();
                    objLogErr.LogError("连接中间件clsGlobalParameterSettingSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (clsGlobal != null)
                        clsGlobal = null;
                }
                if (m_dtbLocalSysParamter == null || m_dtbLocalSysParamter.Rows.Count == 0)
                {
                    return string.Empty;
                }
            }
            // Matches on setcode_vchr and returns setvalue_vchr from the first matching row.
            objRows = m_dtbLocalSysParamter.Select("setcode_vchr='" + p_strCode.Trim().Replace("'", "''") + "'");
            if (objRows != null && objRows.Length != 0)
            {
                strGetVal = objRows[0]["setvalue_vchr"].ToString();
            }
            else
            {
                strGetVal = string.Empty;
                //所选参数不存在，返回空值
            }
            return strGetVal;
        }

        /// <summary>
        /// 获得系统参数数值
        /// </summary>
        /// <param name="p_strCode">编码</param>
        /// <param name="p_strHjalririaId">账户标识</param>
        /// <returns></returns>
        public static string s_strGetSysParameter(string p_strCode, string p_strHjalririaId)
        {
            if (string.IsNullOrEmpty(p_strCode))
            {
                return string.Empty;
            }
            string strGetVal = string.Empty;
            // Uncached counterpart of s_strGetSysParameterValue: it fetches the whole parameter
            // table into a local table on each call.
            Inf_clsGlobalParameterSettingSvc clsGlobal = null;
            DataTable objTmpDt = null;
            try
            {
                clsGlobal = (Inf_clsGlobalParameterSettingSvc)clsServiceProxyFactory.Create<Inf_clsGlobalParameterSettingSvc>();
                clsGlobal.m_lngGetSysParaValue(p_strHjalririaId, out objTmpDt);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件(clsGlobalParameterSettingSvc.m_lngGetSysParaValue)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (clsGlobal != null)
                    clsGlobal = null;
            }
            if (objTmpDt == null || objTmpDt.Rows.Count == 0)
                return string.Empty;
            DataRow[] objRows = objTmpDt.Select("parmcode_chr='" + p_strCode.Trim().Replace("'", "''") + "'");
            if (objRows != null && objRows.Length != 0)
            {
                strGetVal = objRows[0]["parmvalue_vchr"].ToString();
            }
            else
            {
                strGetVal = string.Empty;
                //所选参数不存在，返回空值
            }
            return strGetVal;
        }
        /// <summary>
        /// 获取系统配置值
        /// </summary>
        /// <param name="p_strType"> 配置类型</param>
        /// <param name="p_strCode">编码</param>
        /// <param name="p_strHjalririaId">账户标识</param>
        /// <returns></returns>
        public static string s_strGetSysConfigValue(string p_strType, string p_strCode, string p_strHjalririaId)
        {
            if (string.IsNullOrEmpty(p_strType) || string.IsNullOrEmpty(p_strCode))
            {
                return string.Empty;
            }
            string strGetVal = string.Empty;
            Inf_clsGlobalParameterSettingSvc clsGlobal = null;
            try
            {
                clsGlobal = (Inf_clsGlobalParameterSettingSvc)clsServiceProxyFactory.Create<Inf_clsGlobalParameterSettingSvc>();
                // The service returns the single value directly. If the call throws, strGetVal
                // keeps its empty initial value.
                clsGlobal.m_lonGetSysConfigValue(p_strType, p_strCode, p_strHjalririaId, out strGetVal);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件(clsGlobalParameterSettingSvc.m_lonGetSysConfigValue)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (clsGlobal != null)
                    clsGlobal = null;
            }
            return strGetVal;
        }
     

        /// <summary>
        /// 获取系统设置值
        /// </summary>
        /// <param name="p_strSetID">编码</param>
        /// <returns></returns>
        public string m_strGetSysSettingValue(string p_strSetID)
        {
            // Instance variant that asks the service for a single setting by ID. There is no
            // caching, and the hjalriria ID comes from global state.
            if (string.IsNullOrEmpty(p_strSetID))
            {
                return string.Empty;
            }
            string strGetVal = string.Empty;
            Inf_clsGlobalParameterSettingSvc clsGlobal = null;
            try
            {
                clsGlobal = (Inf_clsGlobalParameterSettingSvc)clsServiceProxyFactory.Create<Inf_clsGlobalParameterSettingSvc>();
                // Uses the overload that takes a setting ID and returns a string, not the
                // table-returning overload used by the static methods.
                clsGlobal.m_lonGetSysSettingValue(p_strSetID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strGetVal);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsGlobalParameterSettingSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (clsGlobal != null)
                    clsGlobal = null;
            }
            return strGetVal;
        }

        /// <summary>
        /// 获得系统参数数值
        /// </summary>
        /// <param name="p_strCode">编码</param>
        /// <returns></returns>
        public string m_strGetSysParameterValue(string p_strCode)
        {
            if (string.IsNullOrEmpty(p_strCode))
            {
                return string.Empty;
            }
            string strGetVal = string.Empty;
            Inf_clsGlobalParameterSettingSvc clsGlobal = null;
            try
            {
                clsGlobal = (Inf_clsGlobalParameterSettingSvc)clsServiceProxyFactory.Create<Inf_clsGlobalParameterSettingSvc>();
                // Also uses the single-value overload of m_lngGetSysParaValue with the global
                // hjalriria ID, bypassing m_dtbSysParameter.
                clsGlobal.m_lngGetSysParaValue(p_strCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strGetVal);
            }
            catch (Exception objEx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsGlobalParameterSettingSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (clsGlobal != null)
                    clsGlobal = null;
            }
            return strGetVal;
        }

        /// <summary>
        /// Clear removes the rows but keeps the table object. The Rows.Count == 0 test in
        /// s_strGetSysParameterValue treats that as not loaded.
        /// </summary>
        public static void s_strClearParameter()
        {
            if (m_dtbSysParameter != null)
            {
                m_dtbSysParameter.Clear();
            }
        }
        /// <summary>
        /// Empties m_dtbSysSetting the same way, so the next s_strGetSysSettingValue call fetches a
        /// fresh table.
        /// </summary>
        public static void s_strClearSetting()
        {
            if (m_dtbSysSetting != null)
            {
                m_dtbSysSetting.Clear();
            }
        }

        #region

        /// <summary>
        /// Requires the global hjalriria object to be loaded; the workstation lookup reads it on
        /// every call.
        /// </summary>
        private static string getHosptialId()
        {
            return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
           
        }
        #endregion
    }
}
