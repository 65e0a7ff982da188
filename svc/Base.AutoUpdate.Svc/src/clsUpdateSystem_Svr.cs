using System;
using System.EnterpriseServices;
using System.IO;
using System.Xml;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.AutoUpdate.Svc
{
    /// <summary>
    /// 自动更新中间件: 服务端更新包的版本, 即服务端 UpdateFiles.xml(Main/Update_Files 的 Version, 与客户端同一格式)所记;
    /// 没有此文件时为空串
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsUpdateSystem_Svr : clsMiddleTierBase
    {
        [AutoComplete]
        public string strCheckVersion()
        {
            string strFile = Path.Combine(Path.GetDirectoryName(typeof(clsUpdateSystem_Svr).Assembly.Location), "UpdateFiles.xml");
            if (!File.Exists(strFile))
            {
                return string.Empty;
            }
            try
            {
                XmlDocument objDoc = new XmlDocument();
                objDoc.XmlResolver = null;
                objDoc.Load(strFile);
                XmlElement objEle = objDoc["Main"] == null ? null : objDoc["Main"]["Update_Files"];
                return objEle == null || objEle.Attributes["Version"] == null ? string.Empty : objEle.Attributes["Version"].Value.Trim();
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                return string.Empty;
            }
        }
    }
}
