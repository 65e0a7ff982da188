/*
 * Resolves WeChat payment settings in two ways. Static members read process-wide values from
 * web.config. An instance is built from a hjalriria ID and loads a settings record from the
 * database, falling back to web.config when there is none. Each string property on the instance
 * pulls one value out of WechatConfig, which loads on first use and is kept for the life of the
 * instance. APPSECRET, MCHIDKEY and the static certificate password are stored encrypted and are
 * decrypted with the DES mode of clsSymmetricAlgorithm when first read. WechatIDConfig is a
 * second, narrower record that is loaded and cached separately.
 */
using Common.WeChat;
using jalmeDor;
using jalmeDor.Pub.CryptographyLib;
using jalmeDor.Valrilor.ValueObject;
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WcfBiz;

namespace WxPayAPI
{
    /// <summary>
    /// Process-wide settings shared by all hjalririas. Certificate path and password come from
    /// web.config, not from per-hjalriria records.
    /// </summary>
    public class WxPayConfig
    {
        public const string IP           = "8.8.8.8";
        public const string PROXY_URL = "http://10.152.18.220:8080";
        public const int REPORT_LEVENL = 1;

        /// <summary>
        /// Read from the SSLCERT_PATH app setting on first access and kept in the static field. If
        /// the setting is missing, the field stays null or empty, so each later access reads the
        /// configuration again instead of caching the miss.
        /// </summary>
        public static string SSLCERT_PATH
        {
            get
            {
                if (string.IsNullOrEmpty(_SSLCERT_PATH))
                {
                    _SSLCERT_PATH = System.Web.Configuration.WebConfigurationManager.AppSettings["SSLCERT_PATH"];
                }
                return _SSLCERT_PATH;
            }
        }
        /// <summary>
        /// Follows the same lazy pattern as SSLCERT_PATH, but the stored setting is encrypted and
        /// is decrypted with the DES mode of clsSymmetricAlgorithm. The plain result is what stays
        /// in _SSLCERT_PASSWORD. Because the check is IsNullOrEmpty, a setting that decrypts to an
        /// empty string is decrypted again on every read.
        /// </summary>
        public static string SSLCERT_PASSWORD
        {
            get
            {
                if (string.IsNullOrEmpty(_SSLCERT_PASSWORD))
                {
                    clsSymmetricAlgorithm symm = new clsSymmetricAlgorithm();
                    _SSLCERT_PASSWORD = symm.m_strDecrypt(System.Web.Configuration.WebConfigurationManager.AppSettings["SSLCERT_PASSWORD"], clsSymmetricAlgorithm.enmSymmetricAlgorithmType.DES);
                }
                return _SSLCERT_PASSWORD;
            }
        }
        /// <summary>
        /// Backing fields for the two lazy properties above; an empty value means the setting has
        /// not been read yet.
        /// </summary>
        private static string _SSLCERT_PATH = "";
        private static string _SSLCERT_PASSWORD = "";
        /// <summary>
        /// Evaluated once, when the class is initialized. Convert.ToInt32 turns a missing setting
        /// (null) into 0. A value that is not a whole number throws during type initialization,
        /// which then surfaces as a TypeInitializationException on the first access to a static
        /// property or field of WxPayConfig.
        /// </summary>
        public static int LOG_LEVENL = Convert.ToInt32(System.Web.Configuration.WebConfigurationManager.AppSettings["wx_pay_log_leve"]);
        
    }

    /// <summary>
    /// Holds the WeChat payment settings for one hjalriria. Each value is read lazily on first
    /// access, from the hjalriria's database record or from web.config. Failures are logged and
    /// never thrown, so callers get "" or null instead of an exception.
    /// </summary>
    public class WxPayConfigCustom
    {
        /// <summary>
        /// 实例化引用
        /// </summary>
        private clsCtl_HjalririaConfig m_objDomain;
        /// <summary>
        /// Cached settings records, null until the matching property loads them. WechatConfig and
        /// WechatIDConfig are fetched by separate database calls, so loading one never fills the
        /// other.
        /// </summary>
        private clsWechatConfigVO _WeChatConfig;
        private clsWechatIDConfigVO _WechatIDConfig;

        /// <summary>
        /// "" means no hjalriria was given and web.config is the only source.
        /// </summary>
        private string m_strHjalririaID = "";
        /// <summary>
        /// Per-property caches for values taken from WechatConfig. Each getter treats null, empty
        /// or whitespace as not yet resolved, so a value that really is blank is looked up again on
        /// every access.
        /// </summary>
        private string _APPID = "";
        private string _APPSECRET = "";
        private string _MCHID = "";
        private string _MCHIDKEY = "";
        private string _NOTIFY_URL = "";
        private string _SSLCERT_PATH = "";

        /// <summary>
        /// Only records the ID; no database work happens here. The first settings property that is
        /// read performs the load.
        /// </summary>
        public WxPayConfigCustom(string p_strHjalririaID)
        {
            try
            {
                // Created before the ID check. If this throws, the assignment below is skipped,
                // m_objDomain stays null and the instance takes the web.config path (B). The
                // settings getters re-create the object when they find it null.
                m_objDomain = new clsCtl_HjalririaConfig();
                // A blank ID or "0" means no hjalriria. m_strHjalririaID then stays "", and
                // WechatConfig and WechatIDConfig go straight to the web.config branch logged as
                // (B).
                if (!string.IsNullOrWhiteSpace(p_strHjalririaID) && p_strHjalririaID != "0")
                {
                    m_strHjalririaID = p_strHjalririaID;
                }
            }
            catch (Exception ex)
            {
                // Uses the one-argument log overload, without the WxPayConfigCustom file name that
                // the settings lines pass. The same holds for every exception line in this class.
                wxcommon.m_mthWriteLog(string.Format("[Exception][WxPayConfigCustom]{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Copies m_strAppID out of WechatConfig. If WechatConfig comes back null because its own
        /// load failed, the member access throws, the exception is logged here and "" is returned.
        /// The next read then tries the whole load again.
        /// </summary>
        public string APPID
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_APPID))
                    {
                        _APPID = WechatConfig.m_strAppID;
                    }
                }
                catch (Exception ex)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][APPID]{0}", ex.ToString()));
                }
                return _APPID;
            }
            
        }

        /// <summary>
        /// Decrypts the stored secret with the DES mode of clsSymmetricAlgorithm whichever source
        /// WechatConfig used. Both the database record and the web.config APPSECRET setting must
        /// therefore hold the encrypted form. The decrypted text is what gets cached.
        /// </summary>
        public string APPSECRET
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_APPSECRET))
                    {
                        clsSymmetricAlgorithm symm = new clsSymmetricAlgorithm();
                        _APPSECRET = symm.m_strDecrypt(WechatConfig.m_strAppSercret, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.DES);
                    }
                }
                catch (Exception ex)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][APPSECRET]{0}", ex.ToString()));
                }
                return _APPSECRET;
            }
        }

        /// <summary>
        /// Copied as stored; unlike MCHIDKEY, it is not decrypted.
        /// </summary>
        public string MCHID
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_MCHID))
                    {
                        _MCHID = WechatConfig.m_strMchID;
                    }
                }
                catch (Exception ex)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][MCHID]{0}", ex.ToString()));
                }
                return _MCHID;
            }
        }

        /// <summary>
        /// Applies the same decryption as APPSECRET to m_strMchKey, which in either fallback comes
        /// from the MCHIDKEY setting.
        /// </summary>
        public string MCHIDKEY
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_MCHIDKEY))
                    {
                        clsSymmetricAlgorithm symm = new clsSymmetricAlgorithm();
                        _MCHIDKEY = symm.m_strDecrypt(WechatConfig.m_strMchKey, clsSymmetricAlgorithm.enmSymmetricAlgorithmType.DES);

                    }
                }
                catch (Exception ex)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][MCHIDKEY]{0}", ex.ToString()));
                }
                return _MCHIDKEY;
            }
        }
        /// <summary>
        /// Taken unchanged from m_strPayNotifyUrl; in either fallback this is the NOTIFY_URL
        /// setting.
        /// </summary>
        public string NOTIFY_URL
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_NOTIFY_URL))
                    {
                        _NOTIFY_URL = WechatConfig.m_strPayNotifyUrl;
                    }
                }
                catch (Exception ex)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][NOTIFY_URL]{0}", ex.ToString()));
                }
                return _NOTIFY_URL;
            }
        }

        /// <summary>
        /// In either web.config fallback the value comes from the SSLCERT_PATH setting, the same
        /// key WxPayConfig.SSLCERT_PATH reads. The two therefore differ only when a database record
        /// supplies its own path.
        /// </summary>
        public string SSLCERT_PATH
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_SSLCERT_PATH))
                    {
                        // The path comes from the per-hjalriria settings, not from the static
                        // WxPayConfig.SSLCERT_PATH. The two are read independently.
                        _SSLCERT_PATH = WechatConfig.m_strSSLCert;
                    }
                    // Sits outside the cache check, so the path is logged on every read, not just
                    // the first.
                    wxcommon.m_mthWriteLog(string.Format("[SSLCERT_PATH]{0}", _SSLCERT_PATH));
                }
                catch (Exception ex)
                {
                    wxcommon.m_mthWriteLog(string.Format("[Exception][SSLCERT_PATH]{0}", ex.ToString()));
                }
                return _SSLCERT_PATH;
            }
        }


        /// <summary>
        /// Returns the hjalriria's WeChat settings, looked up by hjalriria ID and falling back to
        /// web.config. Every field is logged once when the settings are loaded.
        /// </summary>
        public clsWechatConfigVO WechatConfig
        {
            get
            {
                try
                {
                    // A null cache triggers a load. Once any branch assigns a non-null object it
                    // is kept even if its fields are empty, so a blank web.config setting is not
                    // read again later.
                    if (_WeChatConfig == null)
                    {
                        if (!string.IsNullOrWhiteSpace(m_strHjalririaID))
                        {
                            // Re-created here because the constructor may have failed to build it.
                            if (m_objDomain == null)
                            {
                                m_objDomain = new clsCtl_HjalririaConfig();
                            }

                            // The database result is used only when the call returns a positive
                            // value and the out record is not null. A zero or negative return, or
                            // a null record, leads to fallback (A). If the call throws, the catch
                            // below runs and _WeChatConfig is returned as the call left it, so a
                            // null result makes the next access try again.
                            if (m_objDomain.m_lngGetWechatConfigByHjalririaID(out _WeChatConfig, m_strHjalririaID) > 0
                                && _WeChatConfig != null)
                            {
                                // Each line shows the requested ID in brackets before the value
                                // read from the record, so a mismatch between the two is visible
                                // in the log.
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatConfig][HjalririaID][{0}]{1}", m_strHjalririaID, _WeChatConfig.m_strHjalririaID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatConfig][HjalririaName][{0}]{1}", m_strHjalririaID, _WeChatConfig.m_strHjalririaName), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatConfig][APPID][{0}]{1}", m_strHjalririaID, _WeChatConfig.m_strAppID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                // Secret fields are masked: an empty value logs as "" and any
                                // other value as six asterisks, so the log shows only whether the
                                // secret is present.
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatConfig][APPSECRET][{0}]{1}", m_strHjalririaID, string.IsNullOrEmpty(_WeChatConfig.m_strAppSercret) ? "" : "******"), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatConfig][TOKEN][{0}]{1}", m_strHjalririaID, string.IsNullOrEmpty(_WeChatConfig.m_strToken) ? "" : "******"), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatConfig][MCHID][{0}]{1}", m_strHjalririaID, _WeChatConfig.m_strMchID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatConfig][MCHKEY][{0}]{1}", m_strHjalririaID, string.IsNullOrEmpty(_WeChatConfig.m_strMchKey) ? "" : "******"), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatConfig][ENCODINGAESKEY][{0}]{1}", m_strHjalririaID, string.IsNullOrEmpty(_WeChatConfig.m_strEncodingAESKey) ? "" : "******"), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatConfig][WEB_URL][{0}]{1}", m_strHjalririaID, _WeChatConfig.m_strServiceUrl), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatConfig][NOTIFY_URL][{0}]{1}", m_strHjalririaID, _WeChatConfig.m_strPayNotifyUrl), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatConfig][SSLCERT][{0}]{1}", m_strHjalririaID, _WeChatConfig.m_strSSLCert), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            }
                            else
                            {
                                // This is fallback (A): a hjalriria ID was given but no usable
                                // record was found. HjalririaID and HjalririaName are not filled
                                // from web.config, so the log lines below show whatever the new
                                // object holds.
                                _WeChatConfig = new clsWechatConfigVO();

                                // APPSECRET and MCHIDKEY are copied as stored here and are
                                // decrypted later by the APPSECRET and MCHIDKEY properties.
                                _WeChatConfig.m_strAppID = System.Web.Configuration.WebConfigurationManager.AppSettings["APPID"];
                                _WeChatConfig.m_strAppSercret = System.Web.Configuration.WebConfigurationManager.AppSettings["APPSECRET"];
                                _WeChatConfig.m_strToken = System.Web.Configuration.WebConfigurationManager.AppSettings["Token"];
                                _WeChatConfig.m_strMchID = System.Web.Configuration.WebConfigurationManager.AppSettings["MCHID"];
                                _WeChatConfig.m_strMchKey = System.Web.Configuration.WebConfigurationManager.AppSettings["MCHIDKEY"];
                                _WeChatConfig.m_strEncodingAESKey = System.Web.Configuration.WebConfigurationManager.AppSettings["EncodingAESKey"];
                                _WeChatConfig.m_strServiceUrl = System.Web.Configuration.WebConfigurationManager.AppSettings["WEB_URL"];
                                _WeChatConfig.m_strPayNotifyUrl = System.Web.Configuration.WebConfigurationManager.AppSettings["NOTIFY_URL"];
                                _WeChatConfig.m_strSSLCert = System.Web.Configuration.WebConfigurationManager.AppSettings["SSLCERT_PATH"];
                                
                                // Unlike the database lines, these lines do not include the
                                // requested ID, so the (A) tag is what ties them to a hjalriria
                                // lookup that found nothing.
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatConfig][HjalririaID]{0}", _WeChatConfig.m_strHjalririaID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatConfig][HjalririaName]{0}", _WeChatConfig.m_strHjalririaName), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatConfig][APPID]{0}", _WeChatConfig.m_strAppID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatConfig][APPSECRET]{0}", string.IsNullOrEmpty(_WeChatConfig.m_strAppSercret) ? "" : "******"), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatConfig][TOKEN]{0}", string.IsNullOrEmpty(_WeChatConfig.m_strToken) ? "" : "******"), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatConfig][MCHID]{0}", _WeChatConfig.m_strMchID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatConfig][MCHKEY]{0}", string.IsNullOrEmpty(_WeChatConfig.m_strMchKey) ? "" : "******"), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatConfig][ENCODINGAESKEY]{0}", string.IsNullOrEmpty(_WeChatConfig.m_strEncodingAESKey) ? "" : "******"), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatConfig][WEB_URL]{0}", _WeChatConfig.m_strServiceUrl), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatConfig][NOTIFY_URL]{0}", _WeChatConfig.m_strPayNotifyUrl), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatConfig][SSLCERT]{0}", _WeChatConfig.m_strSSLCert), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            }
                        }
                        else
                        {
                            // This is fallback (B): no hjalriria ID. It uses the same keys as
                            // fallback (A), and the log tag is the only way to tell the two apart.
                            _WeChatConfig = new clsWechatConfigVO();

                            _WeChatConfig.m_strAppID = System.Web.Configuration.WebConfigurationManager.AppSettings["APPID"];
                            _WeChatConfig.m_strAppSercret = System.Web.Configuration.WebConfigurationManager.AppSettings["APPSECRET"];
                            _WeChatConfig.m_strToken = System.Web.Configuration.WebConfigurationManager.AppSettings["Token"];
                            _WeChatConfig.m_strMchID = System.Web.Configuration.WebConfigurationManager.AppSettings["MCHID"];
                            _WeChatConfig.m_strMchKey = System.Web.Configuration.WebConfigurationManager.AppSettings["MCHIDKEY"];
                            _WeChatConfig.m_strEncodingAESKey = System.Web.Configuration.WebConfigurationManager.AppSettings["EncodingAESKey"];
                            _WeChatConfig.m_strServiceUrl = System.Web.Configuration.WebConfigurationManager.AppSettings["WEB_URL"];
                            _WeChatConfig.m_strPayNotifyUrl = System.Web.Configuration.WebConfigurationManager.AppSettings["NOTIFY_URL"];
                            _WeChatConfig.m_strSSLCert = System.Web.Configuration.WebConfigurationManager.AppSettings["SSLCERT_PATH"];


                            // Uses the same masking rule for secrets as the other two branches.
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatConfig][HjalririaID]{0}", _WeChatConfig.m_strHjalririaID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatConfig][HjalririaName]{0}", _WeChatConfig.m_strHjalririaName), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatConfig][APPID]{0}", _WeChatConfig.m_strAppID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatConfig][APPSECRET]{0}", string.IsNullOrEmpty(_WeChatConfig.m_strAppSercret) ? "" : "******"), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatConfig][TOKEN]{0}", string.IsNullOrEmpty(_WeChatConfig.m_strToken) ? "" : "******"), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatConfig][MCHID]{0}", _WeChatConfig.m_strMchID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatConfig][MCHKEY]{0}", string.IsNullOrEmpty(_WeChatConfig.m_strMchKey) ? "" : "******"), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatConfig][ENCODINGAESKEY]{0}", string.IsNullOrEmpty(_WeChatConfig.m_strEncodingAESKey) ? "" : "******"), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatConfig][WEB_URL]{0}", _WeChatConfig.m_strServiceUrl), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatConfig][NOTIFY_URL]{0}", _WeChatConfig.m_strPayNotifyUrl), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatConfig][SSLCERT]{0}", _WeChatConfig.m_strSSLCert), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures from the database call, the settings reads and the logging
                    // alike. A logging failure after a successful load still returns the loaded
                    // object.
                    wxcommon.m_mthWriteLog(string.Format("[Exception][WechatConfig]{0}", ex.ToString()));
                }
                // May be null when the load threw before anything was assigned. The properties
                // above reach it only through member access inside their own try blocks.
                return _WeChatConfig;
            }
        }


        /// <summary>
        /// Follows the same load order as WechatConfig: database record first, then web.config
        /// tagged (A) or (B). The target is a smaller record, and the fallbacks fill only the app
        /// ID and merchant ID.
        /// </summary>
        public clsWechatIDConfigVO WechatIDConfig
        {
            get
            {
                try
                {
                    if (_WechatIDConfig == null)
                    {
                        if (!string.IsNullOrWhiteSpace(m_strHjalririaID))
                        {
                            if (m_objDomain == null)
                            {
                                m_objDomain = new clsCtl_HjalririaConfig();
                            }

                            // Uses the same acceptance rule as WechatConfig: a positive return and
                            // a non-null record; anything else goes to fallback (A).
                            if (m_objDomain.m_lngGetWechatIDConfigByHjalririaID(out _WechatIDConfig, m_strHjalririaID) > 0
                                && _WechatIDConfig != null)
                            {
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatIDConfig][HjalririaID][{0}]{1}", m_strHjalririaID, _WechatIDConfig.m_strHjalririaID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatIDConfig][HjalririaName][{0}]{1}", m_strHjalririaID, _WechatIDConfig.m_strHjalririaName), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatIDConfig][APPID][{0}]{1}", m_strHjalririaID, _WechatIDConfig.m_strAppID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自数据库][WechatIDConfig][MCHID][{0}]{1}", m_strHjalririaID, _WechatIDConfig.m_strMchID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            }
                            else
                            {
                                _WechatIDConfig = new clsWechatIDConfigVO();
                                 // Both fallbacks read the same APPID and MCHID keys that
                                 // WechatConfig uses, so without a database record the two objects
                                 // carry matching IDs.
                                 _WechatIDConfig.m_strAppID = System.Web.Configuration.WebConfigurationManager.AppSettings["APPID"];
                                _WechatIDConfig.m_strMchID = System.Web.Configuration.WebConfigurationManager.AppSettings["MCHID"];

                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatIDConfig][HjalririaID]{0}", _WechatIDConfig.m_strHjalririaID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatIDConfig][HjalririaName]{0}", _WechatIDConfig.m_strHjalririaName), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatIDConfig][APPID]{0}", _WechatIDConfig.m_strAppID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                                wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(A)][WechatIDConfig][MCHID]{0}", _WechatIDConfig.m_strMchID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            }
                        }
                        else
                        {
                            // Fallback (B): no hjalriria ID was given, so the record is built from
                            // web.config alone and HjalririaID and HjalririaName keep whatever a
                            // new object holds.
                            _WechatIDConfig = new clsWechatIDConfigVO();
                            _WechatIDConfig.m_strAppID = System.Web.Configuration.WebConfigurationManager.AppSettings["APPID"];
                            _WechatIDConfig.m_strMchID = System.Web.Configuration.WebConfigurationManager.AppSettings["MCHID"];

                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatIDConfig][HjalririaID]{0}", _WechatIDConfig.m_strHjalririaID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatIDConfig][HjalririaName]{0}", _WechatIDConfig.m_strHjalririaName), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatIDConfig][APPID]{0}", _WechatIDConfig.m_strAppID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                            wxcommon.m_mthWriteLog(string.Format("[来自web.config配置文件(B)][WechatIDConfig][MCHID]{0}", _WechatIDConfig.m_strMchID), wxcommon.m_strLogFileName("WxPayConfigCustom"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The failure is logged and the current cache value, possibly null, is
                    // returned; a null cache makes the next access try the load again.
                    wxcommon.m_mthWriteLog(string.Format("[Exception][WechatIDConfig]{0}", ex.ToString()));
                }
                return _WechatIDConfig;
            }
        }
    }
}
