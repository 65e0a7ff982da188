/*
 * Reads appSettings entries from the running application's own configuration or from a
 * configuration file the caller names, and reopens the source on every call so nothing is cached
 * between calls. Failures come back as return values, not exceptions: value lookups give "-99" and
 * key listings give null.
 */
using System;
using System.Configuration;

namespace com.obsania.Utility
{
   public  class clsConfiguration:MarshalByRefObject 
    {
       /// <summary>
       /// 根据指定的[Key]值,返回指定的Appsettings节点的值.
       /// </summary>
       /// <param name="pKey">节点的名称</param>
       /// <returns></returns>
       public static string GetAppSettingsValue(string pKey)
       {
           string msg = "";
           try
           {
               // An absent key makes the indexer return null, so ToString throws and the catch
               // answers "-99". A setting whose stored value is "-99" therefore looks the same as
               // a missing one.
               msg = ConfigurationManager.AppSettings[pKey].ToString();
           }
           catch
           {
               msg = "-99";
           }
           return msg;
        }
       /// <summary>
       /// 根据指定的[Key]值,返回指定的Appsettings节点的值.
       /// </summary>
       /// <param name="pKey">节点的名称</param>
       /// <returns></returns>
       public static string GetAppSettingsValue(string pFileName,string pKey)
       {
           string msg = "";
           try
           {
               // The map points the configuration system at the caller's file, and
               // ConfigurationUserLevel.None opens it as an application-level file with no
               // per-user overrides.
               ExeConfigurationFileMap map = new ExeConfigurationFileMap();
               map.ExeConfigFilename = pFileName;
               Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map,
                    ConfigurationUserLevel.None);
               // Settings returns null for an unknown key, so reading Value throws and the method
               // falls back to "-99". Any failure while opening the file does the same.
               msg = config.AppSettings.Settings[pKey].Value;
           }
           catch
           {
               msg = "-99";
           }
           return msg;
        }

       /// <summary>
       /// 获取AppSettings节点中所有的KEY值.
       /// </summary>
       /// <returns></returns>
       public static string[] GetAppSettingsKeys()
       {
           string[] strArray = null;
           try
           {
               // A section with no entries gives an empty array, so a null from this method means
               // the read itself threw.
               strArray = ConfigurationManager.AppSettings.AllKeys;
           }
           catch
           {
               strArray = null;
           }
           return strArray;
        }
       /// <summary>
       /// 获取AppSettings节点中所有的KEY值.
       /// </summary>
       /// <returns></returns>
       public static string[] GetAppSettingsKeys(string pFileName)
       {
           string[] strArray = null;
           try
           {
               ExeConfigurationFileMap map = new ExeConfigurationFileMap();
               map.ExeConfigFilename = pFileName;
               Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map,
                    ConfigurationUserLevel.None);
               // Same contract as the parameterless overload, but read from the mapped file.
               strArray = config.AppSettings.Settings.AllKeys;
           }
           catch
           {
               strArray = null;
           }
           return strArray;
        }

       /// <summary>
       /// 根据连接名称返回连接字符串.
       /// </summary>
       /// <param name="pFileName">配置文件名称.</param>
       /// <param name="pKey">节点的KEY值.</param>
       /// <returns></returns>
       public static string GetConnectionStringsValue(string pFileName, string pKey)
       {
           return "";
       }
    }
}
