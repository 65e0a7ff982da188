using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Base.Utility
{
    /// <summary>
    /// 本地缓存工厂：UpdateCaches 在数据库可用时从中间层取数据存到程序目录 Ana.Cache 下，
    /// GetCacheManager 在离线时按名称读回；没有缓存文件时返回 null
    /// </summary>
    public static class CacheFactory
    {
        private static string s_strGetCachePath()
        {
            return Application.StartupPath + "\\Ana.Cache\\";
        }

        /// <summary>
        /// 按名称取本地缓存，没有则返回 null
        /// </summary>
        public static CacheManager GetCacheManager(string p_strName)
        {
            string strFile = s_strGetCachePath() + p_strName + ".cache";
            if (!File.Exists(strFile))
            {
                return null;
            }
            try
            {
                using (FileStream st = new FileStream(strFile, FileMode.Open, FileAccess.Read))
                {
                    return (CacheManager)new BinaryFormatter().Deserialize(st);
                }
            }
            catch (Exception ex)
            {
                new Pub.Utility.clsLogText().LogError(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 从中间层取各缓存的数据并写入本地
        /// </summary>
        public static void UpdateCaches(ICollection<string> p_lstNames)
        {
            if (p_lstNames == null)
            {
                return;
            }
            string strPath = s_strGetCachePath();
            Directory.CreateDirectory(strPath);
            foreach (string strName in p_lstNames)
            {
                try
                {
                    object objData;
                    Inf_clsCacheService objSvc = clsServiceProxyFactory.Create<Inf_clsCacheService>();
                    if (objSvc.m_lngGetCacheData(strName, out objData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0 && objData != null)
                    {
                        CacheManager objCache = new CacheManager();
                        objCache.Name = strName;
                        objCache.DataSource = objData;
                        using (FileStream st = new FileStream(strPath + strName + ".cache", FileMode.Create))
                        {
                            new BinaryFormatter().Serialize(st, objCache);
                        }
                    }
                }
                catch (Exception ex)
                {
                    new Pub.Utility.clsLogText().LogError(ex.Message);
                }
            }
        }
    }

    /// <summary>
    /// 取缓存数据的中间层服务
    /// </summary>
    [ComImport("Ana.Base.Cache.Svc.dll", "jalmeDor.Ana.Base.Cache.Svc.clsCacheService")]
    public interface Inf_clsCacheService
    {
        long m_lngGetCacheData(string p_strCacheName, out object p_objData, string p_strHjalririaID);
    }
}
