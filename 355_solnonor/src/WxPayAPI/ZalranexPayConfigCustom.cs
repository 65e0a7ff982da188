/*
 * Loads one configuration row for a hjalriria ID on first use and exposes its columns as string
 * properties. P_dtResult runs the query, keeps the DataTable and logs the row's columns. Every
 * other property reads P_dtResult and keeps its own column value in a backing field. Agentsecret
 * and Agentkey pass their columns through TripleDES decryption first. Each getter catches and logs
 * its own exceptions, so the string properties fall back to their backing value, "" by default.
 * Properties can be read in any order because each one triggers the load through P_dtResult.
 */
using System;
using System.Web;
using System.Security.Cryptography;
using System.Data;
using jalmeDor.Pub.CryptographyLib;

namespace WxPayAPI
{
    /// <summary>
    /// Holds one hjalriria's voucher-payment settings, loaded from its single configuration row.
    /// </summary>
    public class ZalranexPayConfigCustom
    {

        /// <summary>
        /// The hjalriria ID is kept only when it is neither blank nor "0". Otherwise it stays "", no
        /// database query is ever made, and every property below returns "".
        /// </summary>
        public ZalranexPayConfigCustom(string p_strHjalririaID)
        {
             try
                {

                if (!string.IsNullOrWhiteSpace(p_strHjalririaID)&& p_strHjalririaID!= "0")
                {
                  m_strHjalririaID= p_strHjalririaID;
                }
                } catch (Exception ex)
                {
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Exception][{0}]{1}", "ZalranexPayConfigCustom", ex.ToString()), "", "");
                }
        }
        
        /// <summary>
        /// 《医保电子凭证服务企业端》应用的基本配置信息
        /// </summary>
        #region 医保电子凭证服务企业端 基本信息成员属性

        private DataTable _p_dtResult;

        /// <summary>
        /// Setting this is the only job of the constructor; P_dtResult tests it with
        /// IsNullOrWhiteSpace before any query.
        /// </summary>
        private string m_strHjalririaID = "";

        #region 返回基本信息
        /// <summary>
        /// 《医保电子凭证服务企业端》
        /// 返回基本配置信息
        /// </summary>
        public DataTable P_dtResult
        {
            get
            {
                try
                {
                    ///只读取一次，后续都从缓存中读取
                    if (_p_dtResult == null)
                    {
                        // A blank ID skips the query and the getter returns null, so every string
                        // property keeps returning "".
                        if (!string.IsNullOrWhiteSpace(m_strHjalririaID))
                        {
                            // The out parameter fills _p_dtResult whatever the return value is, so
                            // a non-null table left by a non-positive result is still cached and
                            // returned. Only when the table stays null does the next read query
                            // again.
                            if (new WcfBiz.clsCtl_HjalririaConfig().m_lngGetWechatBaseConfigByHjalririaID(out _p_dtResult, m_strHjalririaID) > 0)
                            {
                                // A result with zero rows or with several rows is not logged, and
                                // the string properties also treat it as "no configuration",
                                // because each of them checks for exactly one row.
                                if (_p_dtResult != null && _p_dtResult.Rows.Count == 1)
                                {

                                    DataRow p_dtResult = _p_dtResult.Rows[0];

                                    // The log calls below write each listed column of the single
                                    // row, tagged with the hjalriria ID, to the log file named by
                                    // m_strLogFileName("ZalranexPayConfigCustom").
                                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[来自数据库][P_dtResult][HjalririaID][{0}]{1}", m_strHjalririaID, p_dtResult["hjalririaid_chr"].ToString()), Common.WeChat.wxcommon.m_strLogFileName("ZalranexPayConfigCustom"), "");

                                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[来自数据库][P_dtResult][AgentAppId][{0}]{1}", m_strHjalririaID, p_dtResult["agentappid"].ToString()), Common.WeChat.wxcommon.m_strLogFileName("ZalranexPayConfigCustom"), "");
                                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[来自数据库][P_dtResult][Agentsecret][{0}]{1}", m_strHjalririaID, p_dtResult["agentsecret"].ToString()), Common.WeChat.wxcommon.m_strLogFileName("ZalranexPayConfigCustom"), "");
                                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[来自数据库][P_dtResult][AgentmchId][{0}]{1}", m_strHjalririaID, p_dtResult["agentmchid"].ToString()), Common.WeChat.wxcommon.m_strLogFileName("ZalranexPayConfigCustom"), "");
                                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[来自数据库][P_dtResult][AgentKEY][{0}]{1}", m_strHjalririaID, p_dtResult["agentkey"].ToString()), Common.WeChat.wxcommon.m_strLogFileName("ZalranexPayConfigCustom"), "");
                                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[来自数据库][P_dtResult][agentnotify_url][{0}]{1}", m_strHjalririaID, p_dtResult["agentnotify_url"].ToString()), Common.WeChat.wxcommon.m_strLogFileName("ZalranexPayConfigCustom"), "");
                                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[来自数据库][P_dtResult][agentreturn_url][{0}]{1}", m_strHjalririaID, p_dtResult["agentreturn_url"].ToString()), Common.WeChat.wxcommon.m_strLogFileName("ZalranexPayConfigCustom"), "");
                                }
                            }                    
                        }

                    }

                }
                catch (Exception ex)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Exception][P_dtResult]{0}",  ex.ToString()), "", "");
                }



                // This is null when the ID was blank or the query left no table. Callers here
                // guard with a null check before touching Rows.
                return _p_dtResult;
            }
        }
        #endregion

        #region 医保电子凭证服务企业端 基本信息

        

       



        /// <summary>
        /// "" means "not loaded yet". A column whose value is blank is therefore looked up again in
        /// the cached table on every read, but no new query is made.
        /// </summary>
        string _AgentAppId = "";
        /// <summary>
        /// 《医保电子凭证服务企业端》应用的基本配置信息的AppID应用ID
        /// </summary>
        public string AgentAppId
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_AgentAppId))
                    {
                        // Once the table is cached, the repeated P_dtResult reads here return the
                        // same object. At most one query happens per access.
                        if (P_dtResult != null && P_dtResult.Rows.Count == 1)
                        {
                            _AgentAppId = P_dtResult.Rows[0]["agentappid"].ToString();
                        }

                    }
                }
                catch (Exception ex)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Exception][AgentAppId]{0}", ex.ToString()), "", "");
                }
                
                return _AgentAppId;
            }
        }


        ///<summary>
        /// 应用 APP ID
        /// </summary>  
        string _AppId = "";
        /// <summary>
        /// Reads the "appid" column, which is a separate column from the "agentappid" column behind
        /// AgentAppId.
        /// </summary>
        public string AppId
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_AppId))
                    {
                        if (P_dtResult != null && P_dtResult.Rows.Count == 1)
                        {
                            _AppId = P_dtResult.Rows[0]["appid"].ToString();
                        }

                    }
                }
                catch (Exception ex)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Exception][AgentAppId]{0}", ex.ToString()), "", "");
                }

                return _AppId;
            }
        }

        /// <summary>
        /// Holds the decrypted text, not the stored column value. Decryption runs once, on the
        /// first read that finds this field blank.
        /// </summary>
        string _Agentsecret = "";
        /// <summary>
        /// 《医保电子凭证服务企业端》应用的基本配置信息的秘钥
        /// 应用 APP SECRET
        /// </summary>
        public string Agentsecret
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_Agentsecret))
                    {
                        // If decryption throws, the catch below logs it and the field stays "", so
                        // the next read tries to decrypt again.
                        if (P_dtResult != null && P_dtResult.Rows.Count == 1)
                        {
                            //先转明文，再传出去
                            _Agentsecret = new clsSymmetricAlgorithm().m_strDecrypt(P_dtResult.Rows[0]["agentsecret"].ToString(), (clsSymmetricAlgorithm.enmSymmetricAlgorithmType.TripleDES));
                        }

                    }
                }
                catch (Exception ex)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Exception][Agentsecret]{0}", ex.ToString()), "", "");
                }


                return _Agentsecret;
            }
        }



        /// <summary>
        /// Backing value for AgentmchId. It is filled from the "agentmchid" column on the first
        /// read that finds it blank.
        /// </summary>
        string _Agentmchid = "";
        /// <summary>
        /// 《医保电子凭证服务企业端》应用的基本配置信息的【企业商户号】mchid
        /// MCHID：商户号（必须配置，开户邮件中可查看）
        /// </summary>
        public string AgentmchId
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_Agentmchid))
                    {
                        if (P_dtResult != null && P_dtResult.Rows.Count == 1)
                        {
                            _Agentmchid = P_dtResult.Rows[0]["agentmchid"].ToString();
                        }

                    }
                }
                catch (Exception ex)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Exception][AgentmchId]{0}", ex.ToString()), "", "");
                }
                return _Agentmchid;
            }
        }

        /// <summary>
        /// 商户号
        /// </summary> 
        string _mchid = "";
        /// <summary>
        /// Reads the "mchid" column, which is separate from the "agentmchid" column behind
        /// AgentmchId.
        /// </summary>
        public string Mchid
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_mchid))
                    {
                        if (P_dtResult != null && P_dtResult.Rows.Count == 1)
                        {
                            _mchid = P_dtResult.Rows[0]["mchid"].ToString();
                        }

                    }
                }
                catch (Exception ex)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Exception][AgentmchId]{0}", ex.ToString()), "", "");
                }
                return _mchid;
            }
        }

        /// <summary>
        /// Holds the decrypted merchant key. Like Agentsecret, a failed decryption leaves it "" and
        /// it is retried on the next read.
        /// </summary>
        string _Agentkey = "";
        /// <summary>
        /// 《医保电子凭证服务企业端》应用的基本配置信息的【企业商户支付秘钥】KEY
        /// 附：MCHKEY生成器：https://pay.weixin.qq.com/index.php/extend/key_generator
        /// 亦可联系公众账号运营人员索取密钥
        /// 商户支付密钥Key
        /// </summary>
        public string Agentkey
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_Agentkey))
                    {
                        if (P_dtResult != null && P_dtResult.Rows.Count == 1)
                        {
                            // Same decryption rule as Agentsecret. ZalranexPayData.MakeSign() does
                            // not read this key; it takes MCHIDKEY from WxPayConfigCustom.
                            _Agentkey = new clsSymmetricAlgorithm().m_strDecrypt(
                                P_dtResult.Rows[0]["agentkey"].ToString(),
                                (clsSymmetricAlgorithm.enmSymmetricAlgorithmType.TripleDES));
                        }

                    }
                }
                catch (Exception ex)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Exception][Agentkey]{0}", ex.ToString()), "", "");
                }

                return _Agentkey;
            }
        }




        /// <summary>
        /// Filled from the "agentnotify_url" column. The row also has an "agentreturn_url" column;
        /// it appears only in the P_dtResult log and has no property here.
        /// </summary>
        string _Agentnotify_url = "";
        /// <summary>
        /// 《医保电子凭证服务企业端》应用的基本配置信息的 支付后的回调地址 -异步回调基础
        /// </summary>
        public string Agentnotify_url
        {
            get
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(_Agentnotify_url))
                    {
                        if (P_dtResult != null && P_dtResult.Rows.Count == 1)
                        {
                            _Agentnotify_url = P_dtResult.Rows[0]["agentnotify_url"].ToString();
                        }

                    }
                }
                catch (Exception ex)
                {
                    Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[Exception][Agentnotify_url]{0}", ex.ToString()), "", "");
                }

                return _Agentnotify_url;
            }
        }
        #endregion

        #endregion



    }
}
