/*
 * Looks up address codes by region name through clsDcl_Common, taking the "code" column of the
 * first returned row. GetProvinceCode keeps found province codes in a name-keyed dictionary on the
 * shared Instance. City and area lookups pass the parent code as preCode and query again on every
 * call. A name that yields no rows is never stored, so it is queried again on each call and
 * answers string.Empty.
 */
using System.Collections.Generic;
using System.Data;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// 地址编码管理类
    /// </summary>
    public class AddressCodeManage
    {
        private static AddressCodeManage instance;
        /// <summary>
        /// Created lazily on first get; the constructor stays public, so an instance built directly
        /// gets its own empty cache.
        /// </summary>
        public static AddressCodeManage Instance 
        {
            get 
            {
                if (instance == null) 
                {
                    instance = new AddressCodeManage();
                }
               return instance;
            }
        }
        private clsDcl_Common objDamin = null;
        private Dictionary<string, string> dictCollection = new Dictionary<string, string>();

        public AddressCodeManage()
        {
            this.objDamin = new clsDcl_Common();
        }

        /// <summary>
        /// 根据省份名称获得省份编码
        /// </summary>
        /// <param name="provinceName"></param>
        public string GetProvinceCode(string provinceName)
        {
            // A null provinceName makes this dictionary lookup throw ArgumentNullException before
            // any query runs.
            if (!this.dictCollection.ContainsKey(provinceName))
            {
                DataTable dtbSource;
                // An empty preCode is passed for a province lookup; if several rows match, only
                // the first row's code is used.
                this.objDamin.m_lngLoadAddressCodeData("", provinceName, out dtbSource);
                if (dtbSource != null && dtbSource.Rows.Count > 0)
                {
                    this.dictCollection.Add(provinceName, dtbSource.Rows[0]["code"].ToString());
                }
            }

            return this.dictCollection.ContainsKey(provinceName) ? (dictCollection[provinceName]) : string.Empty;
        }
        /// <summary>
        /// 根据地市名称、区县名称获得编码
        /// </summary>
        /// <param name="preCode"></param>
        /// <param name="cityName"></param>
        /// <returns></returns>
        public string GetCityAreaCode(string preCode, string cityName)
        {
            DataTable dtbSource;
            this.objDamin.m_lngLoadAddressCodeData(preCode, cityName, out dtbSource);
            if (dtbSource != null && dtbSource.Rows.Count > 0)
            {
                return dtbSource.Rows[0]["code"].ToString();
            }

            return string.Empty;
        }

        private void AddDictSource(string preCode, string name)
        {
            DataTable dtbSource = null;
            this.objDamin.m_lngLoadAddressCodeData(preCode, name, out dtbSource);
            if (dtbSource != null && dtbSource.Rows.Count > 0)
            {
                if (preCode.IsNullOrEmpty())
                    this.dictCollection.Add(name, dtbSource.Rows[0]["code"].ToString());
            }
        }
    }
}
