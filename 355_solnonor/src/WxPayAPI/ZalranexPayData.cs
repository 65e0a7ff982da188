/*
 * Keeps the fields of one payment message in a dictionary sorted by key. It turns them into XML, a
 * key=value string or JSON, and reads them back from XML. ToUrl builds the sorted key=value string
 * that both MakeSign overloads hash after appending "&key=" and a merchant key. CheckSign
 * recomputes the parameterless MakeSign and compares it with the stored "sign" field. FromXml
 * merges the parsed fields into the dictionary and calls CheckSign when return_code is SUCCESS.
 * The hjalriria ID given to the constructor is used only by the parameterless MakeSign, to choose
 * the key.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace WxPayAPI
{
	/// <summary>
	/// 《医保电子凭证服务企业端》公众平台API数据类
	/// </summary>
	public class ZalranexPayData
    {

        /// <summary>
        /// MakeSign() passes this ID to WxPayConfigCustom to pick the signing key, so CheckSign()
        /// verifies against that hjalriria's key.
        /// </summary>
        private string m_strHjalririaID { get; set; }

        /// <summary>
        /// 采用排序的Dictionary的好处是方便对数据包进行签名，不用再签名之前再做一次排序
        /// </summary>
        private SortedDictionary<string, object> m_values = new SortedDictionary<string, object>();

         public ZalranexPayData(string p_strHjalririaID)
        {
            m_strHjalririaID = p_strHjalririaID;
        }

        /// <summary>
        /// 设置某个字段的值
        /// </summary>
        /// <param name="key">字段名</param>
        /// <param name="value">字段值</param>
        public void SetValue(string key, object value)
        {
            // Overwrites any earlier value for the key. A null value is accepted here, but ToXml,
            // ToUrl and ToPrintStr throw when they meet it.
            m_values[key] = value;
        }

        /// <summary>
        /// 根据字段名获取某个字段的值
        /// </summary>
        /// <param name="key">字段名</param>
        /// <returns>key对应的字段值</returns>
        public object GetValue(string key)
        {
            object o = null;
            // A missing key and a key stored with null both return null.
            m_values.TryGetValue(key, out o);
            return o;
        }

        /// <summary>
        /// 判断某个字段是否已设置
        /// </summary>
        /// <param name="key">字段名</param>
        /// <returns>若字段key已被设置，则返回true，否则返回false</returns>
        public bool IsSet(string key)
        {
            object o = null;
            m_values.TryGetValue(key, out o);
            // A key that was set to null counts as not set.
            if (null != o)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 将Dictionary转成xml
        /// </summary>
        /// <returns>经转换得到的xml串</returns>
        public string ToXml()
        {
            //数据为空时不能转化为xml格式
            if (0 == m_values.Count)
            {
                Log.Error(this.GetType().ToString(), "WxPayData数据为空!");
                throw new WxPayException("WxPayData数据为空!");
            }

            string xml = "<xml>";
            foreach (KeyValuePair<string, object> pair in m_values)
            {
                //字段值不能为null，会影响后续流程
                if (pair.Value == null)
                {
                    Log.Error(this.GetType().ToString(), "WxPayData内部含有值为null的字段!");
                    throw new WxPayException("WxPayData内部含有值为null的字段!");
                }

                // Only int and ulong values are written bare. For example, total_fee stored as int
                // 100 becomes <total_fee>100</total_fee>, while the string "100" becomes
                // <total_fee><![CDATA[100]]></total_fee>. long, decimal and other types also go
                // into CDATA.
                if (pair.Value.GetType() == typeof(int) || pair.Value.GetType() == typeof(ulong))
                {
                    xml += "<" + pair.Key + ">" + pair.Value + "</" + pair.Key + ">";
                }
                else//除了int和ulong类型外，其他的都按字符串处理
                {
                    xml += "<" + pair.Key + ">" + "<![CDATA[" + pair.Value + "]]></" + pair.Key + ">";
                }
            }
            xml += "</xml>";
            return xml;
        }

        /// <summary>
        /// 将xml转为WxPayData对象并返回对象内部的数据
        /// </summary>
        /// <param name="xml">待转换的xml串</param>
        /// <returns>经转换得到的Dictionary</returns>
        public SortedDictionary<string, object> FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                Log.Error(this.GetType().ToString(), "将空的xml串转换为WxPayData不合法!");
                throw new WxPayException("将空的xml串转换为WxPayData不合法!");
            }

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, no external DTDs or entities are fetched while the string is
            // parsed.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xml);
            // Only the direct children of the first node become fields. A nested element is stored
            // as its InnerText, one flat string.
            XmlNodeList nodes = xmlDoc.FirstChild.ChildNodes;
            foreach (XmlNode xn in nodes)
            {
                // Every child must be an element. A text or comment child makes this cast throw
                // InvalidCastException, which the WxPayException handler below does not catch.
                XmlElement xe = (XmlElement)xn;
                // Values are always stored as strings, and a repeated element name keeps its last
                // value. The dictionary is not cleared first, so fields set earlier with SetValue
                // stay and become part of the signature check.
                m_values[xe.Name] = xe.InnerText;//获取xml的键值对到WxPayData内部的数据中
            }

            try
            {
                //2015-06-29 错误是没有签名
                if (m_values["return_code"].ToString() != "SUCCESS")
                {
                    // A non-SUCCESS reply is returned without any signature check.
                    return m_values;
                }
                CheckSign();//验证签名,不通过会抛异常
            }
            catch (WxPayException ex)
            {
                // Rethrows as a new WxPayException that carries only the original message.
                throw new WxPayException(ex.Message);
            }

            return m_values;
        }

        /// <summary>
        /// Dictionary格式转化成url参数格式
        /// 参数按键名字母升序排列，忽略sign及值为空的字段，去掉最后一个&amp;字符
        /// </summary>
        /// <returns></returns>
        public string ToUrl()
        {
            string buff = "";
            Common.WeChat.wxcommon.m_mthWriteLog("进入ToUrl", "", "");
            try
            {
                foreach (KeyValuePair<string, object> pair in m_values)
                {
                    if (pair.Value == null)
                    {
                        Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}]WxPayData内部" + pair.Key + "的值为null的字段!", "B", "Exception", "ToUrl"), "", "");
                        throw new WxPayException("WxPayData内部" + pair.Key + "的值为null的字段!");
                    }

                    ///处理逻辑 忽略sign值和忽略为空
                    ///按循环方法依次累加到url后面
                    if (pair.Key != "sign" && pair.Value.ToString() != "")
                    {
                        // Values are neither URL-encoded nor escaped. For example, {appid:"wx1",
                        // body:"", sign:"X", total_fee:1} becomes "appid=wx1&total_fee=1&" before
                        // the trim.
                        buff += pair.Key + "=" + pair.Value + "&";
                    }
                }
                // Every pair ends in '&', so trimming removes the final separator. An empty
                // dictionary yields "".
                buff = buff.Trim('&');
            }
            catch (Exception ex)
            {
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}]{3}", "A", "Exception", "ToUrl", ex.ToString()), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}]{3}", "A", "Exception", "ToUrl", ex.StackTrace), Common.WeChat.wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                Common.WeChat.wxcommon.m_mthWriteLog("离开ToUrl", "", "");

            }


            return buff;
        }


        /// <summary>
        /// Dictionary格式转化成url参数格式
        /// 忽略sign及值为null或空的字段，去掉最后一个&amp;字符
        /// </summary>
        /// <returns></returns>
        public string ToUrlWithMyself()
        {
            string buff = "";
            foreach (KeyValuePair<string, object> pair in m_values)
            {
                // Same output as ToUrl, but null values are skipped instead of throwing, and
                // nothing is logged.
                if (pair.Value != null && pair.Key != "sign" && pair.Value.ToString() != "")
                {
                    buff += pair.Key + "=" + pair.Value + "&";
                }
            }
            buff = buff.Trim('&');

            return buff;
        }

        /// <summary>
        /// Dictionary格式化成Json
        /// </summary>
        /// <returns></returns>
        public string ToJson()
        {
            // Serializes every field, including "sign", and writes null values as JSON null.
            string jsonStr = Newtonsoft.Json.JsonConvert.SerializeObject(m_values);

            return jsonStr;
        }

        /// <summary>
        /// 值格式化成能打印的格式
        /// </summary>
        /// <returns></returns>
        public string ToPrintStr()
        {
            string str = "";
            foreach (KeyValuePair<string, object> pair in m_values)
            {
                if (pair.Value == null)
                {
                    Log.Error(this.GetType().ToString(), "WxPayData内部含有值为null的字段!");
                    throw new WxPayException("WxPayData内部含有值为null的字段!");
                }
                // Each pair becomes "key=value<br>" so the result can be shown as HTML lines. It
                // is also logged at debug level.
                str += string.Format("{0}={1}<br>", pair.Key, pair.Value.ToString());
            }
            Log.Debug(this.GetType().ToString(), "Print in Web Page : " + str);
            return str;
        }

        /// <summary>
        /// 生成签名，详见签名生成算法
        /// 使用本医院配置的商户支付密钥
        /// </summary>
        /// <returns></returns>
        public string MakeSign()
        {

            StringBuilder sb = new StringBuilder();
            Common.WeChat.wxcommon.m_mthWriteLog("进入MakeSign", "", "");
            try
            {
                //转url格式
                string str = ToUrl();
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}]{3}", "Log", "MakeSign", "url", str), "", "");



                ///在string后加入该医院对应的微信支付密钥
                ///WxPayConfigCustom 的 MCHIDKEY = 该医院的微信支付 KEY
                WxPayConfigCustom config = new WxPayConfigCustom(m_strHjalririaID);
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}][{3}]{4} ", "Log", "MakeSign", "WxPayConfigCustom", "HjalririaID", m_strHjalririaID), "", "");

                //sign拼接算法 是微信支付终端密钥
                string strMaskedUrl = str + "&key=***";
                // The signature uses MCHIDKEY from WxPayConfigCustom for this instance's hjalriria
                // ID. For example, "appid=wx1&total_fee=1" becomes "appid=wx1&total_fee=1&key=K",
                // which is hashed as UTF-8.
                str += "&key=" + config.MCHIDKEY;
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}]{3}", "Log", "MakeSign", "urlAll", strMaskedUrl), "", "");


                //MD5后转大写
                foreach (byte b in System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str)))
                {
                    // Each byte becomes two lowercase hex digits, and the return uppercases the
                    // whole string. An MD5 digest therefore gives 32 characters such as
                    // "9E107D9D...".
                    sb.Append(b.ToString("x2"));
                }


            }
            catch (Exception ex)
            {
                // After an exception, sb holds only what was appended before the failure, "" if
                // hashing never began. The caller gets that value, which never equals a non-empty
                // received sign in CheckSign.
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}]{3}", "A", "Exception", "MakeSign", ex.ToString()), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}]{3}", "A", "Exception", "MakeSign", ex.StackTrace), Common.WeChat.wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}]{3}", "Log", "MakeSign", "sign", sb.ToString().ToUpper()), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog("离开MakeSign", "", "");

            }

            return sb.ToString().ToUpper();
        }


        /// <summary>
        /// 生成签名，详见签名生成算法
        /// </summary>
        /// <param name="p_strMchKey">API秘钥字符串</param>
        /// <returns></returns>
        public string MakeSign(string p_strMchKey)
        {

            // Same algorithm as MakeSign(), but with the caller's key, so the hjalriria ID plays no
            // part.
            StringBuilder sb = new StringBuilder();
            Common.WeChat.wxcommon.m_mthWriteLog("进入MakeSignNew", "", "");
            // The key passed in is never written to the log; only "***" is.
            Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}]{3}", "Log", "MakeSignNew", "MCHKEY", "***"), "", "");
            try
            {
                //转url格式
                string str = ToUrl();
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}]{3}", "Log", "MakeSignNew", "url", str), "", "");
                //sign拼接算法
                string strMaskedUrl = str + "&key=***";
                // This is the only difference from MakeSign(): the caller supplies the key instead
                // of WxPayConfigCustom.
                str += string.Format("&key={0}", p_strMchKey);
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}]{3}", "Log", "MakeSignNew", "urlAll", strMaskedUrl), "", "");


                //MD5后转大写
                foreach (byte b in System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str)))
                {
                    sb.Append(b.ToString("x2"));
                }
            }
            catch (Exception ex)
            {
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}]{3}", "A", "Exception", "MakeSignNew", ex.ToString()), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}]{3}", "A", "Exception", "MakeSignNew", ex.StackTrace), Common.WeChat.wxcommon.m_strLogFileName("Error"), "");

            }
            finally
            {
                Common.WeChat.wxcommon.m_mthWriteLog(string.Format("[{0}][{1}][{2}]{3}", "Log", "MakeSignNew", "sign", sb.ToString().ToUpper()), "", "");
                Common.WeChat.wxcommon.m_mthWriteLog("离开MakeSignNew", "", "");

            }

            return sb.ToString().ToUpper();
        }


        /// <summary>
        /// 检测签名是否正确
        /// 正确返回true，错误则抛出异常
        /// </summary>
        /// <returns>签名正确返回true</returns>
        public bool CheckSign()
        {
            //如果没有设置签名，则抛异常
            if (!IsSet("sign"))
            {
                // A missing "sign" field and a "sign" set to null both end here, because IsSet
                // treats null as unset.
                Log.Error(this.GetType().ToString(), "WxPayData签名存在但不合法!");
                throw new WxPayException("WxPayData签名存在但不合法!");
            }//如果设置了签名但是签名为空，则抛异常
            else if (GetValue("sign") == null || GetValue("sign").ToString() == "")
            {
                Log.Error(this.GetType().ToString(), "WxPayData签名存在但不合法!");
                throw new WxPayException("WxPayData签名存在但不合法!");
            }

            //获取接收到的签名
            string return_sign = GetValue("sign").ToString();

            //在本地计算新的签名
            string cal_sign = MakeSign();

            // The comparison is ordinal and case-sensitive. MakeSign returns uppercase hex, so a
            // received sign in lowercase fails even when the digest matches.
            if (cal_sign == return_sign)
            {
                return true;
            }

            Log.Error(this.GetType().ToString(), "WxPayData签名验证错误!");
            // A mismatch always throws; this method never returns false.
            throw new WxPayException("WxPayData签名验证错误!");
        }



        public SortedDictionary<string, object> GetValues()
        {

            // Returns the live dictionary rather than a copy, so changes made through it change
            // this object's fields and its signature.
            return m_values;

        }


    }
}
