/*
 * Resolves WeChat official-account settings for one hjalriria: the verification token, app ID, app
 * secret, message AES key and several push template IDs. Each public getter fills its own backing
 * field on the first read that finds a non-blank value. It looks first in "<ID>.config" beside the
 * application (found by Config and read by m_strGetHjalririaConfigKeyValue), then in the database
 * through the shared clsCtl_HjalririaConfig, then in web.config appSettings. The secret and the
 * AES key are 3DES-decrypted after reading from any source, while the other values are returned as
 * stored. Exceptions inside the constructor and getters are logged rather than thrown, so callers
 * see "" or null instead. The ID is fixed by the constructor, so one instance serves one
 * hjalriria.
 */
using System;
using System.Xml;
using System.IO;
using WcfBiz;
using jalmeDor.Pub.CryptographyLib;

namespace Common.WeChat
{
    /// <summary>
    /// 配置文件管理类
    /// </summary>
    public class WxConfigCustom
    {
        /// <summary>
        /// 医院根据医院id定义配置名称
        /// </summary>
        internal string Config
        {
            // Path of "<hjalriria ID>.config" in the application base directory, or "" when there
            // is no hjalriria ID or no such file. Nothing is cached: every read rebuilds the path,
            // checks the disk and writes a log line, and each getter below reads it twice. For
            // example, hjalriria ID 1001 gives "<base>\1001.config".
            get
            {
                try
                {
                    // Blank when the constructor got a blank or "0" ID, or when it threw before
                    // storing the ID.
                    if (!string.IsNullOrWhiteSpace(m_strHjalririaID))
                    {
                        // Path.Combine throws ArgumentException if the hjalriria ID holds
                        // characters that are invalid in a path. The catch turns that into "", so
                        // such an ID behaves as if no file exists.
                        string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), string.Format("{0}.config", m_strHjalririaID));

                        // The file must exist at the moment of this read, so a file removed later
                        // sends the next uncached getter to the database instead.
                        if (File.Exists(strPath))
                        {
                            // Called with empty file-name arguments, unlike the getters' calls,
                            // which pass the WxConfigCustom log file name.
                            wxcommon.m_mthWriteLog(string.Format("[Path][Config]strPath : {0}", strPath), "", "");
                            return strPath;
                        }
                    }
                }
                catch (Exception m_EO_Error)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][Config]{0}", m_EO_Error.ToString()), "", "");
                }
                // Reached when the ID is blank, the file is absent or an exception was logged; the
                // getters read "" as "no hjalriria file".
                return "";
            }
        }

        /// <summary>
        /// 微信服务器验证令牌
        /// </summary>
        public string Token
        {
            // Every property below uses this order: the hjalriria file if it exists, else the
            // database when a hjalriria ID is set, else web.config appSettings. The file's
            // existence picks the source, not whether it holds the key. A file without "Token"
            // yields "" and does not fall back to the database or web.config.
            get
            {
                try
                {
                    // A blank or null cache triggers a fresh lookup, so a value that resolved to
                    // empty or null is looked up again on every read, repeating the file, database
                    // and log work. A non-blank value is kept for the life of the instance.
                    if (string.IsNullOrWhiteSpace(_Token))
                    {
                        if (!string.IsNullOrWhiteSpace(Config))   //如果存在医院独立配置文件需要优先获取
                        {
                            // Reads the add element whose key is exactly "Token". When the file
                            // lacks it, the result is "" and no other source is tried.
                            _Token = m_strGetHjalririaConfigKeyValue(Config, "Token");
                            // m_strMaskSecret turns any non-empty token into asterisks, so the log
                            // shows only whether a value was found.
                            wxcommon.m_mthWriteLog(string.Format("[来自医院配置文件][Token][{0}]{1}", m_strHjalririaID, m_strMaskSecret(_Token)), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                        }
                        else if (!string.IsNullOrWhiteSpace(m_strHjalririaID))
                        {
                            if (m_objDomain == null)
                            {
                                m_objDomain = new WcfBiz.clsCtl_HjalririaConfig();
                            }
                            System.Data.DataTable objDT = null;
                            // Each property issues its own query, and no table is shared between
                            // Token, devlopID and the others. Reading all four base values can
                            // therefore cost four round trips. The returned table alone picks the
                            // branch below.
                            long lngRes = m_objDomain.m_lngGetWechatBaseConfigByHjalririaID(out objDT, m_strHjalririaID);
                            if (objDT != null && objDT.Rows.Count > 0)
                            {
                                // Only the first row is read. A DBNull token becomes "", which
                                // leaves the cache blank, so the next read queries again.
                                _Token = objDT.Rows[0]["token"] == DBNull.Value ? "" : objDT.Rows[0]["token"].ToString(); //微信公众平台需要开发者token
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][Token][{0}]{1}", m_strHjalririaID, m_strMaskSecret(_Token)), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                            }
                            else
                            {
                                // AppSettings yields null when the key is absent, so Token can
                                // return null from this branch, and the next read repeats the
                                // whole lookup.
                                _Token = System.Web.Configuration.WebConfigurationManager.AppSettings["Token"];  //微信公众平台需要开发者token
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][Token]{0}", m_strMaskSecret(_Token)), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                            }
                        }
                        else
                        {
                            // With no usable hjalriria ID (blank or "0" at construction),
                            // web.config is the only source, because Config also needs the ID.
                            _Token = System.Web.Configuration.WebConfigurationManager.AppSettings["Token"];  //微信公众平台需要开发者token
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][Token]{0}", m_strMaskSecret(_Token)), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                        }
                    }
                }
                catch (Exception m_EO_Error)
                {
                    // _Token keeps whatever was assigned before the failure, which may still be
                    // blank.
                    wxcommon.m_mthWriteLog(string.Format("[Exception][Token]{0}", m_EO_Error.ToString()), "", "");
                }
                // May be "", null or the resolved token, so callers must check for blank.
                return _Token;
            }
        }
        private string _Token = "";

        /// <summary>
        /// 应用ID、AppID
        /// </summary>
        public string devlopID
        {
            // Same source order and caching as Token. The key is "devlopID" in the file and
            // web.config, and the column is appid in the database. Unlike the secret values, the
            // app ID is written to the log unmasked.
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_devlopID))
                    {
                        if (!string.IsNullOrWhiteSpace(Config))   //如果存在医院独立配置文件需要优先获取
                        {
                            _devlopID = m_strGetHjalririaConfigKeyValue(Config, "devlopID");
                            wxcommon.m_mthWriteLog(string.Format("[来自医院配置文件][devlopID][{0}]{1}", m_strHjalririaID, _devlopID), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                        }
                        else if (!string.IsNullOrWhiteSpace(m_strHjalririaID))
                        {
                            if (m_objDomain == null)
                            {
                                m_objDomain = new WcfBiz.clsCtl_HjalririaConfig();
                            }
                            System.Data.DataTable objDT = null;
                            long lngRes = m_objDomain.m_lngGetWechatBaseConfigByHjalririaID(out objDT, m_strHjalririaID);
                            if (objDT != null && objDT.Rows.Count > 0)
                            {
                                // The column name differs from the config key: appid in the
                                // database, devlopID in the file and web.config.
                                _devlopID = objDT.Rows[0]["appid"] == DBNull.Value ? "" : objDT.Rows[0]["appid"].ToString(); //微信公众平台需要开发者ID
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][devlopID][{0}]{1}", m_strHjalririaID, _devlopID), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                            }
                            else
                            {
                                // A missing appSettings key gives null, which is returned as is
                                // and retried on the next read.
                                _devlopID = System.Web.Configuration.WebConfigurationManager.AppSettings["devlopID"];
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][devlopID]{0}", _devlopID), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                            }
                        }
                        else
                        {
                            _devlopID = System.Web.Configuration.WebConfigurationManager.AppSettings["devlopID"];
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B][devlopID]{0}", _devlopID), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                        }
                    }
                }
                catch (Exception m_EO_Error)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][devlopID]{0}", m_EO_Error.ToString()), "", "");
                }
                return _devlopID;
            }
        }
        private string _devlopID = "";

        /// <summary>
        /// 应用密钥、appSecret
        /// </summary>
        public string devlogPsw
        {
            // Same source order as Token, but every source stores the secret 3DES-encrypted, and
            // it is decrypted after reading. The file and web.config key is "devlopPsw", not the
            // property name, and the database column is appsecret.
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_devlogPsw))
                    {
                        if (!string.IsNullOrWhiteSpace(Config))   //如果存在医院独立配置文件需要优先获取
                        {
                            _devlogPsw = m_strGetHjalririaConfigKeyValue(Config, "devlopPsw");
                            wxcommon.m_mthWriteLog(string.Format("[来自医院配置文件][devlopPsw][{0}]{1}", m_strHjalririaID, m_strMaskSecret(_devlogPsw)), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                            // Decryption is skipped for blank values. A missing key therefore
                            // leaves "" (or null from web.config), and the next read retries.
                            if (!string.IsNullOrWhiteSpace(_devlogPsw))
                            {
                                // If decryption throws, this assignment does not happen, and
                                // _devlogPsw keeps the still-encrypted text. Because that text is
                                // non-blank, later reads return it from the cache without
                                // retrying.
                                _devlogPsw = new clsSymmetricAlgorithm().m_strDecrypt(_devlogPsw, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.en3DES);
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(m_strHjalririaID))
                        {
                            if (m_objDomain == null)
                            {
                                m_objDomain = new WcfBiz.clsCtl_HjalririaConfig();
                            }
                            System.Data.DataTable objDT = null;
                            long lngRes = m_objDomain.m_lngGetWechatBaseConfigByHjalririaID(out objDT, m_strHjalririaID);
                            // The first row's appsecret is used. DBNull gives "", and decryption
                            // is then skipped.
                            if (objDT != null && objDT.Rows.Count > 0)
                            {
                                _devlogPsw = objDT.Rows[0]["appsecret"] == DBNull.Value ? "" : objDT.Rows[0]["appsecret"].ToString(); //微信公众平台需要开发者密钥
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][devlopPsw][{0}]{1}", m_strHjalririaID, m_strMaskSecret(_devlogPsw)), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                                if (!string.IsNullOrWhiteSpace(_devlogPsw))
                                {
                                    // Database values are decrypted the same way as file values,
                                    // so the appsecret column must hold text that
                                    // clsSymmetricAlgorithm can decrypt with 3DES.
                                    _devlogPsw = new clsSymmetricAlgorithm().m_strDecrypt(_devlogPsw, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.en3DES);
                                }
                            }
                            else
                            {
                                _devlogPsw = System.Web.Configuration.WebConfigurationManager.AppSettings["devlopPsw"];
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][devlopPsw]{0}", m_strMaskSecret(_devlogPsw)), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                                if (!string.IsNullOrWhiteSpace(_devlogPsw))
                                {
                                    // The web.config entry is decrypted too, so it must be stored
                                    // in the same encrypted form as the file and database entries.
                                    _devlogPsw = new clsSymmetricAlgorithm().m_strDecrypt(_devlogPsw, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.en3DES);
                                }
                            }
                        }
                        else
                        {
                            _devlogPsw = System.Web.Configuration.WebConfigurationManager.AppSettings["devlopPsw"];
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][devlopPsw]{0}", m_strMaskSecret(_devlogPsw)), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                            if (!string.IsNullOrWhiteSpace(_devlogPsw))
                            {
                                _devlogPsw = new clsSymmetricAlgorithm().m_strDecrypt(_devlogPsw, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.en3DES);
                            }
                        }
                    }
                }
                catch (Exception m_EO_Error)
                {
                    // Also reached when decryption fails, in which case the cached value is the
                    // encrypted text described above.
                    wxcommon.m_mthWriteLog(string.Format("[Exception][devlopPsw]{0}", m_EO_Error.ToString()), "", "");
                }
                return _devlogPsw;
            }
        }
        private string _devlogPsw = "";

        /// <summary>
        /// 消息加解密所用AesKey
        /// </summary>
        public string sEncodingAESKey
        {
            // Mirrors devlogPsw: key "EncodingAESKey" in the file and web.config, column
            // encodingaeskey in the database, and 3DES decryption after every source. A decryption
            // that throws behaves the same way, leaving the encrypted text cached.
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_sEncodingAESKey))
                    {
                        if (!string.IsNullOrWhiteSpace(Config))   //如果存在医院独立配置文件需要优先获取
                        {
                            _sEncodingAESKey = m_strGetHjalririaConfigKeyValue(Config, "EncodingAESKey");
                            wxcommon.m_mthWriteLog(string.Format("[来自医院配置文件][EncodingAESKey][{0}]{1}", m_strHjalririaID, m_strMaskSecret(_sEncodingAESKey)), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                            if (!string.IsNullOrWhiteSpace(_sEncodingAESKey))
                            {
                                _sEncodingAESKey = new clsSymmetricAlgorithm().m_strDecrypt(_sEncodingAESKey, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.en3DES);
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(m_strHjalririaID))
                        {
                            if (m_objDomain == null)
                            {
                                m_objDomain = new WcfBiz.clsCtl_HjalririaConfig();
                            }
                            System.Data.DataTable objDT = null;
                            long lngRes = m_objDomain.m_lngGetWechatBaseConfigByHjalririaID(out objDT, m_strHjalririaID);
                            // An empty or null table means no base-config row for this hjalriria,
                            // so the key comes from web.config instead.
                            if (objDT != null && objDT.Rows.Count > 0)
                            {
                                _sEncodingAESKey = objDT.Rows[0]["encodingaeskey"] == DBNull.Value ? "" : objDT.Rows[0]["encodingaeskey"].ToString(); //微信公众平台需要EncodingAESKey
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][EncodingAESKey][{0}]{1}", m_strHjalririaID, m_strMaskSecret(_sEncodingAESKey)), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                                if (!string.IsNullOrWhiteSpace(_sEncodingAESKey))
                                {
                                    _sEncodingAESKey = new clsSymmetricAlgorithm().m_strDecrypt(_sEncodingAESKey, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.en3DES);
                                }
                            }
                            else
                            {
                                _sEncodingAESKey = System.Web.Configuration.WebConfigurationManager.AppSettings["EncodingAESKey"];
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][EncodingAESKey]{0}", m_strMaskSecret(_sEncodingAESKey)), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                                if (!string.IsNullOrWhiteSpace(_sEncodingAESKey))
                                {
                                    _sEncodingAESKey = new clsSymmetricAlgorithm().m_strDecrypt(_sEncodingAESKey, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.en3DES);
                                }
                            }
                        }
                        else
                        {
                            _sEncodingAESKey = System.Web.Configuration.WebConfigurationManager.AppSettings["EncodingAESKey"];
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][EncodingAESKey]{0}", m_strMaskSecret(_sEncodingAESKey)), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                            if (!string.IsNullOrWhiteSpace(_sEncodingAESKey))
                            {
                                _sEncodingAESKey = new clsSymmetricAlgorithm().m_strDecrypt(_sEncodingAESKey, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.en3DES);
                            }
                        }
                    }
                }
                catch (Exception m_EO_Error)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][EncodingAESKey]{0}", m_EO_Error.ToString()), "", "");
                }
                // Returns the decrypted key, or "" or null when no source supplied one.
                return _sEncodingAESKey;
            }
        }
        private string _sEncodingAESKey = "";

        /// <summary>
        /// 交付成功推送模版ID
        /// </summary>
        public string StrJiaoFeiChengGongID
        {
            // Template IDs use the same source order and caching as Token. The database lookup,
            // however, goes through m_lngGetWechatTemplateByHjalririaID with the key name and reads
            // templateid_vchr. The same key string, here "TemplateId_OpdCharge", names the entry
            // in the hjalriria file, the database and web.config. Only exceptions are logged.
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_strJiaoFeiChengGongID))
                    {
                        if (!string.IsNullOrWhiteSpace(Config))   //如果存在医院独立配置文件需要优先获取
                        {
                            // The file lookup logs the path, the key and a masked value, so
                            // template IDs read from the file appear only as asterisks in that log
                            // line.
                            _strJiaoFeiChengGongID = m_strGetHjalririaConfigKeyValue(Config, "TemplateId_OpdCharge");
                        }
                        else if (!string.IsNullOrWhiteSpace(m_strHjalririaID))
                        {
                            if (m_objDomain == null)
                            {
                                m_objDomain = new WcfBiz.clsCtl_HjalririaConfig();
                            }

                            System.Data.DataTable objDT = null;
                            long lngRes = m_objDomain.m_lngGetWechatTemplateByHjalririaID("TemplateId_OpdCharge", out objDT, m_strHjalririaID);
                            // An empty table means no template row for this key and hjalriria,
                            // which sends the read to web.config under the same key.
                            if (objDT != null && objDT.Rows.Count > 0)
                            {
                                _strJiaoFeiChengGongID = objDT.Rows[0]["templateid_vchr"] == DBNull.Value ? "" : objDT.Rows[0]["templateid_vchr"].ToString();
                            }
                            else
                            {
                                _strJiaoFeiChengGongID = System.Web.Configuration.WebConfigurationManager.AppSettings["TemplateId_OpdCharge"];
                            }

                        }
                        else
                        {
                            _strJiaoFeiChengGongID = System.Web.Configuration.WebConfigurationManager.AppSettings["TemplateId_OpdCharge"];
                        }

                    }
                }
                catch (Exception m_EO_Error)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][TemplateId_OpdCharge]{0}", m_EO_Error.ToString()), "", "");
                }
                // Returns "" for a file without the key, or null when web.config lacks it. Either
                // way the next read looks it up again.
                return _strJiaoFeiChengGongID;
            }
        }
        private string _strJiaoFeiChengGongID = "";

        /// <summary>
        /// 办卡成功推送模版ID
        /// </summary>
        public string StrBuyCardSendInfo
        {
            // Same as StrJiaoFeiChengGongID, with key "TemplateId_BuyCard".
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_strBuyCardSendInfo))
                    {
                        if (!string.IsNullOrWhiteSpace(Config))   //如果存在医院独立配置文件需要优先获取
                        {
                            _strBuyCardSendInfo = m_strGetHjalririaConfigKeyValue(Config, "TemplateId_BuyCard");
                        }
                        else if (!string.IsNullOrWhiteSpace(m_strHjalririaID))
                        {
                            if (m_objDomain == null)
                            {
                                m_objDomain = new WcfBiz.clsCtl_HjalririaConfig();
                            }
                            System.Data.DataTable objDT = null;
                            long lngRes = m_objDomain.m_lngGetWechatTemplateByHjalririaID("TemplateId_BuyCard", out objDT, m_strHjalririaID);
                            if (objDT != null && objDT.Rows.Count > 0)
                            {
                                _strBuyCardSendInfo = objDT.Rows[0]["templateid_vchr"] == DBNull.Value ? "" : objDT.Rows[0]["templateid_vchr"].ToString();
                            }
                            else
                            {
                                _strBuyCardSendInfo = System.Web.Configuration.WebConfigurationManager.AppSettings["TemplateId_BuyCard"];
                            }
                        }
                        else
                        {
                            _strBuyCardSendInfo = System.Web.Configuration.WebConfigurationManager.AppSettings["TemplateId_BuyCard"];
                        }
                    }
                }
                catch (Exception m_EO_Error)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][TemplateId_BuyCard]{0}", m_EO_Error.ToString()), "", "");
                }
                return _strBuyCardSendInfo;
            }
        }
        private string _strBuyCardSendInfo = "";

        /// <summary>
        /// 退费成功推送模版ID
        /// </summary>
        public string StrOpdRefundSendInfo
        {
            // Same as StrJiaoFeiChengGongID, with key "TemplateId_OpdRefund".
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_strOpdRefundSendInfo))
                    {
                        if (!string.IsNullOrWhiteSpace(Config))   //如果存在医院独立配置文件需要优先获取
                        {
                            _strOpdRefundSendInfo = m_strGetHjalririaConfigKeyValue(Config, "TemplateId_OpdRefund");
                        }
                        else if (!string.IsNullOrWhiteSpace(m_strHjalririaID))
                        {
                            if (m_objDomain == null)
                            {
                                m_objDomain = new WcfBiz.clsCtl_HjalririaConfig();
                            }
                            System.Data.DataTable objDT = null;
                            long lngRes = m_objDomain.m_lngGetWechatTemplateByHjalririaID("TemplateId_OpdRefund", out objDT, m_strHjalririaID);
                            if (objDT != null && objDT.Rows.Count > 0)
                            {
                                _strOpdRefundSendInfo = objDT.Rows[0]["templateid_vchr"] == DBNull.Value ? "" : objDT.Rows[0]["templateid_vchr"].ToString();
                            }
                            else
                            {
                                _strOpdRefundSendInfo = System.Web.Configuration.WebConfigurationManager.AppSettings["TemplateId_OpdRefund"];
                            }
                        }
                        else
                        {
                            _strOpdRefundSendInfo = System.Web.Configuration.WebConfigurationManager.AppSettings["TemplateId_OpdRefund"];
                        }

                    }
                }
                catch (Exception m_EO_Error)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][TemplateId_OpdRefund]{0}", m_EO_Error.ToString()), "", "");
                }
                return _strOpdRefundSendInfo;
            }
        }
        private string _strOpdRefundSendInfo = "";

        /// <summary>
        /// 挂号成功推送模版ID
        /// </summary>
        public string StrGuaHaoSendInfo
        {
            // Same sources and key handling as StrJiaoFeiChengGongID, with key
            // "TemplateId_GuaHao". Each branch also logs the resolved ID unmasked together with
            // the hjalriria ID, so the log shows which source supplied it.
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_strGuaHaoSendInfo))
                    {
                        if (!string.IsNullOrWhiteSpace(Config))   //如果存在医院独立配置文件需要优先获取
                        {
                            _strGuaHaoSendInfo = m_strGetHjalririaConfigKeyValue(Config, "TemplateId_GuaHao");
                            wxcommon.m_mthWriteLog(string.Format("[来自医院配置文件][_strGuaHaoSendInfo][{0}]{1}", m_strHjalririaID, _strGuaHaoSendInfo), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                        }
                        else if (!string.IsNullOrWhiteSpace(m_strHjalririaID))
                        {
                            if (m_objDomain == null)
                            {
                                m_objDomain = new WcfBiz.clsCtl_HjalririaConfig();
                            }
                            System.Data.DataTable objDT = null;
                            long lngRes = m_objDomain.m_lngGetWechatTemplateByHjalririaID("TemplateId_GuaHao", out objDT, m_strHjalririaID);
                            if (objDT != null && objDT.Rows.Count > 0)
                            {
                                _strGuaHaoSendInfo = objDT.Rows[0]["templateid_vchr"] == DBNull.Value ? "" : objDT.Rows[0]["templateid_vchr"].ToString();
                                wxcommon.m_mthWriteLog(string.Format("[读取数据库配置][_strGuaHaoSendInfo][{0}]{1}", m_strHjalririaID, _strGuaHaoSendInfo), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                            }
                            else
                            {
                                _strGuaHaoSendInfo = System.Web.Configuration.WebConfigurationManager.AppSettings["TemplateId_GuaHao"];
                                wxcommon.m_mthWriteLog(string.Format("[读取Web.config配置文件0][_strGuaHaoSendInfo][{0}]{1}", m_strHjalririaID, _strGuaHaoSendInfo), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                            }
                        }
                        else
                        {
                            _strGuaHaoSendInfo = System.Web.Configuration.WebConfigurationManager.AppSettings["TemplateId_GuaHao"];
                            wxcommon.m_mthWriteLog(string.Format("[读取Web.config配置文件][_strGuaHaoSendInfo][{0}]{1}", m_strHjalririaID, _strGuaHaoSendInfo), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                        }
                    }
                }
                catch (Exception m_EO_Error)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][TemplateId_GuaHao]{0}", m_EO_Error.ToString()), "", "");
                }
                return _strGuaHaoSendInfo;
            }
        }
        private string _strGuaHaoSendInfo = "";

        /// <summary>
        /// 视频问诊开始前通知，给医生推送的模版ID
        /// </summary>
        public string strShiPinSendInfo
        {
            // Same as StrJiaoFeiChengGongID, with key "TemplateId_ShiPinTongFenvelio".
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_strShiPinSendInfo))
                    {
                        if (!string.IsNullOrWhiteSpace(Config))   //如果存在医院独立配置文件需要优先获取
                        {
                            _strShiPinSendInfo = m_strGetHjalririaConfigKeyValue(Config, "TemplateId_ShiPinTongFenvelio");
                        }
                        else if (!string.IsNullOrWhiteSpace(m_strHjalririaID))
                        {
                            if (m_objDomain == null)
                            {
                                m_objDomain = new WcfBiz.clsCtl_HjalririaConfig();
                            }
                            System.Data.DataTable objDT = null;
                            long lngRes = m_objDomain.m_lngGetWechatTemplateByHjalririaID("TemplateId_ShiPinTongFenvelio", out objDT, m_strHjalririaID);
                            if (objDT != null && objDT.Rows.Count > 0)
                            {
                                _strShiPinSendInfo = objDT.Rows[0]["templateid_vchr"] == DBNull.Value ? "" : objDT.Rows[0]["templateid_vchr"].ToString();
                            }
                            else
                            {
                                _strShiPinSendInfo = System.Web.Configuration.WebConfigurationManager.AppSettings["TemplateId_ShiPinTongFenvelio"];
                            }
                        }
                        else
                        {
                            _strShiPinSendInfo = System.Web.Configuration.WebConfigurationManager.AppSettings["TemplateId_ShiPinTongFenvelio"];
                        }
                    }
                }
                catch (Exception m_EO_Error)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][TemplateId_ShiPinTongFenvelio]{0}", m_EO_Error.ToString()), "", "");
                }
                return _strShiPinSendInfo;
            }
        }
        private string _strShiPinSendInfo = "";

        /// <summary>
        /// 退号提示推送模版ID
        /// </summary>
        public string StrCancelRegisterSendInfo
        {
            // Same as StrJiaoFeiChengGongID, with key "TemplateId_CancelRegister".
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_strCancelRegisterSendInfo))
                    {
                        if (!string.IsNullOrWhiteSpace(Config))   //如果存在医院独立配置文件需要优先获取
                        {
                            _strCancelRegisterSendInfo = m_strGetHjalririaConfigKeyValue(Config, "TemplateId_CancelRegister");
                        }
                        else if (!string.IsNullOrWhiteSpace(m_strHjalririaID))
                        {
                            if (m_objDomain == null)
                            {
                                m_objDomain = new WcfBiz.clsCtl_HjalririaConfig();
                            }
                            System.Data.DataTable objDT = null;
                            long lngRes = m_objDomain.m_lngGetWechatTemplateByHjalririaID("TemplateId_CancelRegister", out objDT, m_strHjalririaID);
                            if (objDT != null && objDT.Rows.Count > 0)
                            {
                                _strCancelRegisterSendInfo = objDT.Rows[0]["templateid_vchr"] == DBNull.Value ? "" : objDT.Rows[0]["templateid_vchr"].ToString();
                            }
                            else
                            {
                                _strCancelRegisterSendInfo = System.Web.Configuration.WebConfigurationManager.AppSettings["TemplateId_CancelRegister"];
                            }
                        }
                        else
                        {
                            _strCancelRegisterSendInfo = System.Web.Configuration.WebConfigurationManager.AppSettings["TemplateId_CancelRegister"];
                        }
                    }
                }
                catch (Exception m_EO_Error)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][TemplateId_CancelRegister]{0}", m_EO_Error.ToString()), "", "");
                }
                return _strCancelRegisterSendInfo;
            }
        }
        private string _strCancelRegisterSendInfo = "";

        /// <summary>
        /// 获取配置文件
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        public WxConfigCustom(string p_strHjalririaID)
        {
            // The domain object is created before the ID check, so it exists even for a blank ID,
            // though only the database branches use it.
            try
            {
                m_objDomain = new WcfBiz.clsCtl_HjalririaConfig();
                // "0" is treated like a blank ID. m_strHjalririaID then stays "", so Config is
                // empty, the database is skipped and every value comes from web.config.
                if (!string.IsNullOrWhiteSpace(p_strHjalririaID) && p_strHjalririaID != "0")
                {
                    // The ID is stored as given, not trimmed. For example, " 1001" makes Config
                    // try " 1001.config" and passes " 1001" to the database queries.
                    m_strHjalririaID = p_strHjalririaID;
                }
            }
            catch (Exception m_EO_Error)
            {
                // If creating the domain object throws, the ID is never stored, because that
                // assignment comes after it. The instance then behaves as if no ID was given and
                // reads everything from web.config.
                wxcommon.m_mthWriteLog(string.Format("[Exception][WxConfigCustom]{0}", m_EO_Error.ToString()), "", "");
            }
        }
        /// <summary>
        /// Blank means no hjalriria. It is set only by the constructor, and never to "0".
        /// </summary>
        private string m_strHjalririaID = "";
        /// <summary>
        /// Shared by the database reads of all getters, though each getter still runs its own
        /// query.
        /// </summary>
        private WcfBiz.clsCtl_HjalririaConfig m_objDomain = null;

        /// <summary>
        /// Any non-empty value, whatever its length, logs as six asterisks, so the log shows
        /// presence only. Null and "" log as empty, and a whitespace-only value counts as present.
        /// </summary>
        private static string m_strMaskSecret(string p_strValue)
        {
            return string.IsNullOrEmpty(p_strValue) ? "" : "******";
        }

        /// <summary>
        /// Returns the value attribute of the first add element whose key attribute equals p_strKey
        /// exactly (ordinal, case-sensitive). It returns "" when the path or key is blank, the file
        /// is gone, nothing matches or reading fails. The file is loaded and parsed again on every
        /// call.
        /// </summary>
        private string m_strGetHjalririaConfigKeyValue(string p_strPath, string p_strKey)
        {
            string strValue = "";
            try
            {
                wxcommon.m_mthWriteLog(string.Format("[m_strGetHjalririaConfigKeyValue][p_strPath]{0}", p_strPath), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                wxcommon.m_mthWriteLog(string.Format("[m_strGetHjalririaConfigKeyValue][p_strKey]{0}", p_strKey), wxcommon.m_strLogFileName("WxConfigCustom"), "");
                if (!string.IsNullOrWhiteSpace(p_strPath) && !string.IsNullOrWhiteSpace(p_strKey) && File.Exists(p_strPath))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(p_strPath);
                    // GetElementsByTagName searches the whole document, so add elements in any
                    // section count and the first match in document order wins. For example, if
                    // appSettings and another section both hold key "Token", whichever appears
                    // first is used.
                    XmlNodeList lst = doc.GetElementsByTagName("add");
                    if (lst != null && lst.Count > 0)
                    {
                        foreach (XmlNode node in lst)
                        {
                            XmlAttribute AtKey1 = node.Attributes["key"];
                            if (AtKey1 != null)
                            {
                                if (AtKey1.Value == p_strKey)
                                {
                                    // A matching add element with no value attribute makes this
                                    // null, so the next line throws; the catch logs it and the
                                    // result stays "".
                                    AtKey1 = node.Attributes["value"];
                                    strValue = AtKey1.Value;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception m_EO_Error)
            {
                // Malformed XML or an unreadable file lands here. The caller receives "" and
                // treats the key as empty, without falling back to other sources.
                wxcommon.m_mthWriteLog(string.Format("[Exception][m_strGetHjalririaConfigKeyValue]{0}", m_EO_Error.ToString()), "", "");
            }
            finally
            {
                // Runs on every exit, including after an exception. The value is masked for every
                // key, template IDs included.
                wxcommon.m_mthWriteLog(string.Format("[m_strGetHjalririaConfigKeyValue][strValue]{0}", m_strMaskSecret(strValue)), wxcommon.m_strLogFileName("WxConfigCustom"), "");
            }
            return strValue;
        }
    }
}
