/*
 * Looks up address codes by name through clsDcl_Common's m_lngLoadAddressCodeData, taking the
 * "code" column of the first returned row. Province codes use an empty parent code and are cached
 * by name. City or area codes use the parent's code and are queried on every call. A lookup that
 * returns no rows gives an empty string.
 */
using System.Collections.Generic;
using System.Data;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common
{
    class AddressCodeManager
    {
        private static AddressCodeManager instance;

        /// <summary>
        /// Created on first access and shared afterwards, but the public constructor still allows
        /// separate instances, each with its own cache.
        /// </summary>
        public static AddressCodeManager Instance
        {
            get
            {
                if (instance==null)
                {
                    instance=new AddressCodeManager();
                }
                return instance;
            }
        }

        private Gui.Domain.clsDcl_Common objDamin =null;
        /// <summary>
        /// Holds only names that returned rows, so an unknown province is queried again on every
        /// call.
        /// </summary>
        private Dictionary<string, string> dictCollection=new Dictionary<string,string>();
        public AddressCodeManager()
        {
            objDamin =new Gui.Domain.clsDcl_Common();
            
        }

        public string GetProvinceCode(string provinceName)
        {
            //省
            if (!dictCollection.ContainsKey(provinceName))
            {
                //加载数据 
                DataTable objProvince;
                objDamin.m_lngLoadAddressCodeData("", provinceName, out objProvince);
                if (objProvince!=null && objProvince.Rows.Count>0)
                {
                    dictCollection.Add(provinceName, objProvince.Rows[0]["code"].ToString());
                }
            }

            if (dictCollection.ContainsKey(provinceName))
                return dictCollection[provinceName];
            else return string.Empty;
        }

        /// <summary>
        /// preCode is the parent's code, for example the result of GetProvinceCode.
        /// </summary>
        public string GetCityAreaCode(string preCode,string cityName)
        {
            //市  区
            DataTable objCityOrArea;
            objDamin.m_lngLoadAddressCodeData(preCode, cityName, out objCityOrArea);
            if (objCityOrArea!=null && objCityOrArea.Rows.Count>0)
            {
                return objCityOrArea.Rows[0]["code"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Caches only when preCode is null or empty, and Add throws if the name is already cached.
        /// </summary>
        private void AddDictSource(string preCode,string name)
        {
            DataTable dataTable = null;
            objDamin.m_lngLoadAddressCodeData(preCode,name, out dataTable);
            if (dataTable!=null && dataTable.Rows.Count>0)
            {
                if (preCode.IsNullOrEmpty())
                    dictCollection.Add(name, dataTable.Rows[0]["code"].ToString());
            }
        }
    }
}
