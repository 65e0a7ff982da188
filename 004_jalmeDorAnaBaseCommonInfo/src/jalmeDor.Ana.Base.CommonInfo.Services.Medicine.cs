/*
 * Singleton holding medication lookup data: categories keyed by id, arrays of dose units, routes
 * and speeds, a traditional-prescription dose table, quality units, drug types and medicine info.
 * Most getters load their data once and keep it. When clsDBConnectionManager reports the database
 * unavailable, they read a named local cache instead, but M_dtAnaMedType and M_dtMedicineInfo
 * always call the service. Creating the instance also reads a pharmacy id from a config file next
 * to the executable, and M_dtMedicineInfo passes that id to the service.
 */
#region using

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Utility;
#endregion
namespace jalmeDor.Ana.Base.CommonInfo
{
    #region clsMedicineDomain

    /// <summary>
    /// 药品域单实例
    /// </summary>
    public class clsMedicineDomain
    {
        private static clsMedicineDomain instance;
        /// <summary>
        /// Keyed by clsMedicineCategory.m_strID; null until loaded and again after m_mthReset or
        /// m_mthRefreshMedicineList.
        /// </summary>
        private Dictionary<string,clsMedicineCategory> m_lstMedicine;
        //药物处理所需用到的数组
        //单位数组
        private clsPublicIDAndName[] m_lstUnit;
        //给药途径数组
        private clsPublicIDAndName[] m_lstRoute;
        //速度数组
        private clsPublicIDAndName[] m_lstSpeed;
        /// <summary>
        /// Cleared by m_mthSetConventDrugVoid, not by m_mthReset.
        /// </summary>
        private DataTable m_dtConventionalLeechdomData; //解决传统获取方剂药品从数据库中重复获取问题


        /// <summary>
        /// Static and empty until m_mthGetPharmacyID reads the config, and it stays empty if the
        /// key cannot be read.
        /// </summary>
        private static string m_strPharmacyID = "";

        private clsMedicineDomain()
        {

        }
        /// <summary>
        /// Clears the category map and the three arrays, but not the tables loaded below.
        /// </summary>
        public void m_mthReset()
        {
            m_lstMedicine = null;
            m_lstUnit = null;
            m_lstRoute = null;
            m_lstSpeed = null;
        }
        /// <summary>
        /// The pharmacy id is read only when the instance is first created, so later changes to the
        /// config file are not picked up.
        /// </summary>
        public static clsMedicineDomain GetInstance()
        {
            if (instance == null)
            {
                instance = new clsMedicineDomain();
                //获取药房ID
                m_mthGetPharmacyID();
            }
            return instance;
        }


        /// <summary>
        /// 刷新药品信息
        /// </summary>
        public void m_mthRefreshMedicineList()
        {
            // Clearing first makes m_lstGetMedicine reload even when a map is already held.
            m_lstMedicine = null;
            this.m_lstGetMedicine();
        }


        /// <summary> 
        /// 获取药品信息列表，返回值可能为空
        /// <para>药品分类信息</para>
        /// </summary>
        public Dictionary<string, clsMedicineCategory> m_lstGetMedicine()
        {
            if (m_lstMedicine == null)
            {
                clsMedicineCategory[] myCategoryList = null;
                if (clsDBConnectionManager.IsDBAvailable)
                {
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedicineService>().m_lstGetAllCategory(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out myCategoryList);
                }
                else
                {
                    CacheManager cacheMedication = CacheFactory.GetCacheManager("MedicationCategory");
                    // This fallback checks both the cache manager and its DataSource for null
                    // before the cast.
                    if (cacheMedication != null && cacheMedication.DataSource != null)
                    {
                        myCategoryList = (clsMedicineCategory[])cacheMedication.DataSource;
                    }
                }
                // When neither source gives categories, m_lstMedicine stays null and the next call
                // tries again.
                if (myCategoryList != null)
                {
                    m_lstMedicine = new Dictionary<string, clsMedicineCategory>(myCategoryList.Length);
                    foreach (clsMedicineCategory item in myCategoryList)
                    {
                        // Add throws ArgumentException on a duplicate m_strID, and m_lstMedicine
                        // is left holding the categories added before it.
                        m_lstMedicine.Add(item.m_strID, item);
                    }
                }
            }
           
            return m_lstMedicine;
        }

        /// <summary>
        /// 剂量单位数组
        /// </summary>
        /// <returns></returns>
        public clsPublicIDAndName[] m_lstGetUnit()
        {
            if (m_lstUnit == null)
            {
                if (clsDBConnectionManager.IsDBAvailable)
                {
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBaseInfoSvc>().m_lngGetSuggestDosageUnitArr(out m_lstUnit, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    CacheManager cacheFrequency = CacheFactory.GetCacheManager("AnaUnit");
                    // A null cache manager from GetCacheManager throws NullReferenceException at
                    // DataSource, and a null DataSource leaves the array null so the next call
                    // tries again.
                    m_lstUnit = (clsPublicIDAndName[])cacheFrequency.DataSource;
                }
            }
            return m_lstUnit;
        }
        
        /// <summary>
        ///给药途径数组
        /// </summary>
        /// <returns></returns>
        public clsPublicIDAndName[] m_lstGetRoute()
        {
            if (m_lstRoute == null)
            {
                if (clsDBConnectionManager.IsDBAvailable)
                {
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBaseInfoSvc>().m_lngGetGiveDrugRouteArr(out m_lstRoute, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    CacheManager cacheFrequency = CacheFactory.GetCacheManager("AnaRoute");
                    // Same fallback pattern as m_lstGetUnit, reading the "AnaRoute" cache.
                    m_lstRoute = (clsPublicIDAndName[])cacheFrequency.DataSource;
                }
            }
            return m_lstRoute;
        }
        
        /// <summary>
        /// 速度数组
        /// </summary>
        /// <returns></returns>
        public clsPublicIDAndName[] m_lstGetSpeed()
        {
            if (m_lstSpeed == null)
            {
                if (clsDBConnectionManager.IsDBAvailable)
                {
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBaseInfoSvc>().m_lngGetSuggestSpeedUnitArr(out m_lstSpeed, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    CacheManager cacheFrequency = CacheFactory.GetCacheManager("AnaSpeed");
                    // Same fallback pattern as m_lstGetUnit, reading the "AnaSpeed" cache.
                    m_lstSpeed = (clsPublicIDAndName[])cacheFrequency.DataSource;
                }
            }
            return m_lstSpeed;
        }
        #region 传统获取方剂药品从数据库中重复获取问题
             /// <summary>
             /// 获取所有的传统医学方剂剂量数据
             /// </summary>
             /// <returns></returns>
        public DataTable m_dtGetConventionalLeechdomData()
        {
            if (m_dtConventionalLeechdomData == null)
            {
                if (clsDBConnectionManager.IsDBAvailable)
                {
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedicineService>().m_lngGetAllConventionalLeechdomData(ref m_dtConventionalLeechdomData, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    CacheManager cacheFrequency = CacheFactory.GetCacheManager("FamiliarLeechdomData");
                    // The as cast gives null if the cached object is not a DataTable, so the table
                    // stays null and the next call tries again.
                    m_dtConventionalLeechdomData = cacheFrequency.DataSource as DataTable;
                }
            }
            return m_dtConventionalLeechdomData;
        }
        #endregion
        private DataTable _dtQualitUnit;

        public DataTable M_dtQualitUnit
        {
            get
            {
                if (_dtQualitUnit == null)
                {
                    if (clsDBConnectionManager.IsDBAvailable)
                    {
                        jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBaseInfoSvc>().m_lngGetQualityUnit(out _dtQualitUnit, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    else
                    {
                        CacheManager cacheQualitUnit = CacheFactory.GetCacheManager("QualitUnit");
                        // Direct cast, so a cached object that is not a DataTable throws
                        // InvalidCastException.
                        _dtQualitUnit = (DataTable)cacheQualitUnit.DataSource;
                    }
                }
                return _dtQualitUnit;
            }
        }

   

        private DataTable _dtAnaMedType;

        public DataTable M_dtAnaMedType
        {
            get
            {
                if (_dtAnaMedType == null)
                {
                    // Always uses the service, with no availability check and no cache fallback.
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedicineService>().m_lngGetAllDrugType(out _dtAnaMedType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                return _dtAnaMedType;
            }
        }    

        private DataTable _dtMedicineInfo;
        public DataTable M_dtMedicineInfo
        {
            get
            {
                if (_dtMedicineInfo == null)
                {
                    // Passes the static pharmacy id, which is empty if the config could not be
                    // read.
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedicineService>().m_lngGetAllMedincInfo(m_strPharmacyID, out _dtMedicineInfo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                return _dtMedicineInfo;
            }
        }

        public void m_mthSetConventDrugVoid()
        {
            // Only this table is cleared, so its next read reloads from the service or the cache.
            m_dtConventionalLeechdomData = null;
        }

        #region 获取药房ID号

        private static void m_mthGetPharmacyID()
        {
            ConfigXmlDocument doc = new ConfigXmlDocument();
            // The file name is joined to Application.StartupPath, so the file is looked for next
            // to the executable, not in the working directory.
            string strFile = System.Windows.Forms.Application.StartupPath + @"\Ana.Opr.Scheduling.config";
            // Load runs outside the try, so a missing or malformed file throws out of GetInstance
            // after instance has been assigned, and later GetInstance calls return that instance
            // without reading the file again.
            doc.Load(strFile);		// 指定配置文件
            try
            {
                // A missing element, key or value attribute raises NullReferenceException, which
                // the catch logs, leaving m_strPharmacyID unchanged.
                m_strPharmacyID = doc["configuration"]["appSettings"].SelectSingleNode("add[@key=\"Pharmacy\"]").Attributes["value"].Value.ToString().Trim();
            }
            catch (Exception exp)
            {
                string strErr = exp.Message;
                clsLogText objLogError = new clsLogText();
                objLogError.LogError(exp);
                return;
            }
        } 
        #endregion

        #endregion
    }  
}
