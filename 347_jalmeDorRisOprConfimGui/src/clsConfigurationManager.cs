/*
 * Caches user configuration collections by key in one static dictionary shared by every instance,
 * seeded with a "default" entry. The indexer returns a cached entry if there is one. Otherwise it
 * queries a service proxy for that key and caches a non-null result. A null result returns the
 * default collection without caching it, so later lookups of that key query the service again.
 */
using System.Collections.Generic;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ris.Opr.Confim.Gui
{
    public class clsConfigurationManager
    {

        #region "静态变量定义"
        /// <summary>
        /// 用户配置文件
        /// </summary>
        private static Dictionary<string, clsUserConfigurationCollection> s_lstConfiguration;
        #endregion


        /// <summary>
        /// Runs before any indexer access, so the "default" fallback used by the indexer is always
        /// present.
        /// </summary>
        static clsConfigurationManager()
        {
            s_lstConfiguration = new Dictionary<string, clsUserConfigurationCollection>();
            s_lstConfiguration.Add("default", new clsUserConfigurationCollection());
        }


        public clsUserConfigurationCollection this[string key]
        {
            get
            {
                clsUserConfigurationCollection v_objUserConfiguration;
                if (s_lstConfiguration.ContainsKey(key))
                {
                    return s_lstConfiguration[key];                
                }
                // The key is passed as the employee ID to the configuration service.
                v_objUserConfiguration = this.m_objGetConfiguration(key);
                if (v_objUserConfiguration == null)
                {
                    return s_lstConfiguration["default"];
                }
                else
                {
                    // Only found configurations are stored, so each such key reaches the service
                    // at most once.
                    s_lstConfiguration.Add(key,v_objUserConfiguration);
                    return v_objUserConfiguration;                
                }
            }
        }
                
        #region m_objGetConfiguration

        /// <summary>
        /// 获取用户配置项
        /// </summary>
        /// <param name="p_strEmployeeID">当前登录用户编号</param>
        /// <returns>配置信息</returns>
        private clsUserConfigurationCollection m_objGetConfiguration(string p_strEmployeeID)
        {
            clsUserConfigurationCollection v_objUserConfigurations = null;

            Inf_clsConfiguration_QuerySvc v_objConfigurationQuerySvc = clsServiceProxyFactory.Create<Inf_clsConfiguration_QuerySvc>();
            // The result comes only through the out parameter; when it stays null the indexer
            // falls back to "default".
            v_objConfigurationQuerySvc.m_lngGetUserConfiguration(p_strEmployeeID, out v_objUserConfigurations);

            return v_objUserConfigurations;
        }

        #endregion
    }
}
