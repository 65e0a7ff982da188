using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.VELVOLIX
{
    /// <summary>
    /// 东莞医保（长沙接口）客户端：按功能号（FN）把入参发给医保前置机，返回值写回出参。
    /// 医保中心不在此重建：前置机地址取自 Ins.Config.xml 的 DGCSYB/Item[@key='DGCSYB-URL']（默认 http://127.0.0.1:8099/dgcsyb），
    /// 请求为 POST 表单（FN=功能号&amp;字段=值...），应答为每行 字段=值、首行 FHZ=返回值（&gt;0 成功），
    /// 多行明细以 ROW 行分隔。前置机不应答时返回 -1 并提示。
    /// </summary>
    public class clsYBPublic_cs
    {
        private static string s_strConfigFile
        {
            get { return Path.Combine(Application.StartupPath, "Ins.Config.xml"); }
        }

        /// <summary>
        /// 读医保配置（Ins.Config.xml 的 DGCSYB/Item[@key=键] 的 value）
        /// </summary>
        public static string toGetYbConfig(string p_strKey)
        {
            return jalmeDor.Ins.Base.clsInsPublic.s_strReadXML(s_strConfigFile, "DGCSYB", "Item", p_strKey, "value");
        }

        private static string s_strUrl
        {
            get
            {
                string strUrl = toGetYbConfig("DGCSYB-URL");
                return string.IsNullOrEmpty(strUrl) ? "http://127.0.0.1:8099/dgcsyb" : strUrl;
            }
        }

        #region 通讯
        /// <summary>
        /// 发送一次交易；p_lstRows 为应答中的明细行（每行一个字段表）
        /// </summary>
        private static long s_lngCall(string p_strFN, Dictionary<string, string> p_dicIn, out Dictionary<string, string> p_dicOut, out List<Dictionary<string, string>> p_lstRows)
        {
            p_dicOut = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            p_lstRows = new List<Dictionary<string, string>>();
            StringBuilder sb = new StringBuilder("FN=" + Uri.EscapeDataString(p_strFN));
            foreach (KeyValuePair<string, string> kv in p_dicIn)
            {
                sb.Append('&').Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value ?? string.Empty));
            }
            string strResponse;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    strResponse = client.UploadString(s_strUrl, sb.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("医保前置机无应答（" + p_strFN + "）：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            Dictionary<string, string> dicRow = null;
            foreach (string strLine in strResponse.Replace("\r", "").Split('\n'))
            {
                if (strLine.Trim() == "ROW")
                {
                    dicRow = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    p_lstRows.Add(dicRow);
                    continue;
                }
                int i = strLine.IndexOf('=');
                if (i <= 0)
                {
                    continue;
                }
                (dicRow ?? p_dicOut)[strLine.Substring(0, i).Trim()] = strLine.Substring(i + 1);
            }
            string strFHZ;
            long lngFHZ;
            if (!p_dicOut.TryGetValue("FHZ", out strFHZ) || !long.TryParse(strFHZ, out lngFHZ))
            {
                lngFHZ = -1;
            }
            if (lngFHZ <= 0)
            {
                string strMsg;
                p_dicOut.TryGetValue("MSG", out strMsg);
                MessageBox.Show("医保交易 " + p_strFN + " 失败：" + strMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return lngFHZ;
        }

        private static long s_lngCall(string p_strFN, Dictionary<string, string> p_dicIn, out Dictionary<string, string> p_dicOut)
        {
            List<Dictionary<string, string>> lstRows;
            return s_lngCall(p_strFN, p_dicIn, out p_dicOut, out lstRows);
        }

        /// <summary>
        /// 入参：各对象的公共字段（名=值），后面的对象覆盖前面的同名字段
        /// </summary>
        private static Dictionary<string, string> s_dicIn(params object[] p_objArr)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (object obj in p_objArr)
            {
                if (obj == null)
                {
                    continue;
                }
                foreach (FieldInfo fi in obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    object val = fi.GetValue(obj);
                    if (val is string || (val != null && val.GetType().IsPrimitive) || val is decimal)
                    {
                        dic[fi.Name] = Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// 出参：按字段名把应答写回对象（string/decimal/int 字段）
        /// </summary>
        private static T s_objOut<T>(Dictionary<string, string> p_dicOut) where T : new()
        {
            T obj = new T();
            foreach (FieldInfo fi in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                string str;
                if (!p_dicOut.TryGetValue(fi.Name, out str))
                {
                    continue;
                }
                if (fi.FieldType == typeof(string))
                {
                    fi.SetValue(obj, str);
                }
                else if (fi.FieldType == typeof(decimal))
                {
                    fi.SetValue(obj, HelperTools.toNDecimal(str));
                }
                else if (fi.FieldType == typeof(int))
                {
                    int i;
                    int.TryParse(str, out i);
                    fi.SetValue(obj, i);
                }
            }
            return obj;
        }

        private static List<T> s_lstOut<T>(List<Dictionary<string, string>> p_lstRows) where T : new()
        {
            List<T> lst = new List<T>();
            foreach (Dictionary<string, string> dic in p_lstRows)
            {
                lst.Add(s_objOut<T>(dic));
            }
            return lst;
        }

        private static string s_strGet(Dictionary<string, string> p_dic, string p_strKey)
        {
            string str;
            return p_dic.TryGetValue(p_strKey, out str) ? str : string.Empty;
        }
        #endregion

        #region 签到、读卡、实例
        private static bool s_blnLogin = false;

        /// <summary>
        /// 签到：p_blnMZ 为 true 时用门诊医院编号签到（用户名/密码为空时取配置）
        /// </summary>
        public static long m_lngUserLoin(string p_strUser, string p_strPwd, bool p_blnMZ)
        {
            Dictionary<string, string> dicIn = new Dictionary<string, string>();
            dicIn["YYBH"] = !string.IsNullOrEmpty(p_strUser) ? p_strUser : toGetYbConfig(p_blnMZ ? "DGCSMZYB-YYBHMZ" : "DGCSZYYB-USERNAMEZY");
            dicIn["PASSWORD"] = p_strPwd ?? toGetYbConfig("DGCSZYYB-PASSWORDZY");
            Dictionary<string, string> dicOut;
            long lngRes = s_lngCall("LOGIN", dicIn, out dicOut);
            s_blnLogin = lngRes > 0;
            return lngRes;
        }

        /// <summary>
        /// 签到（住院配置）
        /// </summary>
        public static long m_lngUserLoin()
        {
            return m_lngUserLoin(toGetYbConfig("DGCSZYYB-USERNAMEZY"), toGetYbConfig("DGCSZYYB-PASSWORDZY"), false);
        }

        /// <summary>
        /// 交易实例：已签到时返回 1，否则 0
        /// </summary>
        public static int CreateInstace()
        {
            return s_blnLogin ? 1 : 0;
        }

        /// <summary>
        /// 读卡：社保卡号、健康卡号、身份证号、读卡信息
        /// </summary>
        public static long m_lngFunReadCard(out string p_strKh, out string p_strJkkh, out string p_strSfzh, out string p_strReadCardInfo)
        {
            Dictionary<string, string> dicOut;
            long lngRes = s_lngCall("READCARD", new Dictionary<string, string>(), out dicOut);
            p_strKh = s_strGet(dicOut, "KH");
            p_strJkkh = s_strGet(dicOut, "JKKH");
            p_strSfzh = s_strGet(dicOut, "GMSFHM");
            p_strReadCardInfo = s_strGet(dicOut, "DKXX");
            return lngRes;
        }

        /// <summary>
        /// 医保就诊类别代码转 “代码-名称”
        /// </summary>
        public static string m_mthYBJzlbConvert(string p_strJzlb)
        {
            string strName = toGetYbConfig("DGCSYB-JZLB-" + p_strJzlb);
            return string.IsNullOrEmpty(strName) ? p_strJzlb : p_strJzlb + "-" + strName;
        }
        #endregion

        #region 查询（181xxx、189004）
        private static Dictionary<string, string> s_dicQuery(string p_strCBDTCQBM, string p_strGMSFHM, string p_strXM, string p_strSHBZH, string p_strJZJLH, string p_strJBR)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic["CBDTCQBM"] = p_strCBDTCQBM;
            dic["GMSFHM"] = p_strGMSFHM;
            dic["XM"] = p_strXM;
            dic["SHBZH"] = p_strSHBZH;
            dic["JZJLH"] = p_strJZJLH;
            dic["JBR"] = p_strJBR;
            return dic;
        }

        private static long s_lngQuery<T>(string p_strFN, string a, string b, string c, string d, string e, string f, out List<T> p_lst) where T : new()
        {
            Dictionary<string, string> dicOut;
            List<Dictionary<string, string>> lstRows;
            long lngRes = s_lngCall(p_strFN, s_dicQuery(a, b, c, d, e, f), out dicOut, out lstRows);
            p_lst = s_lstOut<T>(lstRows);
            return lngRes;
        }

        /// <summary>住院就诊信息查询</summary>
        public static long m_lngFun181001(string a, string b, string c, string d, string e, string f, out List<clsPersonalInfo_VO> p_lst)
        {
            return s_lngQuery("181001", a, b, c, d, e, f, out p_lst);
        }

        /// <summary>参保人信息查询</summary>
        public static long m_lngFun181002(string a, string b, string c, string d, string e, string f, out List<clsCBRInfo_VO> p_lst)
        {
            return s_lngQuery("181002", a, b, c, d, e, f, out p_lst);
        }

        /// <summary>大学生就诊信息查询</summary>
        public static long m_lngFun181101(string a, string b, string c, string d, string e, string f, out List<clsDXSJZInfo_VO> p_lst)
        {
            return s_lngQuery("181101", a, b, c, d, e, f, out p_lst);
        }

        /// <summary>大学生参保信息查询</summary>
        public static long m_lngFun181102(string a, string b, string c, string d, string e, string f, out List<clsDXSPatientInfo_VO> p_lst)
        {
            return s_lngQuery("181102", a, b, c, d, e, f, out p_lst);
        }

        /// <summary>生育配偶信息查询</summary>
        public static long m_lngFun189004(string a, string b, string c, string d, string e, string f, out List<clsSYPOInfo_VO> p_lst)
        {
            return s_lngQuery("189004", a, b, c, d, e, f, out p_lst);
        }
        #endregion

        #region 住院（182xxx、184001-184004）
        /// <summary>入院登记：返回就诊记录号、参保地统筹区编码（或单位名称、系统机构代码）</summary>
        public static long m_lngFun182001(clsDGZydj_VO p_objZydj, clsDGExtra_VO p_objExtra, ref string p_strOut1, ref string p_strOut2)
        {
            Dictionary<string, string> dicOut;
            long lngRes = s_lngCall("182001", s_dicIn(p_objExtra, p_objZydj), out dicOut);
            if (lngRes > 0)
            {
                p_strOut1 = dicOut.ContainsKey("JZJLH") ? dicOut["JZJLH"] : s_strGet(dicOut, "DWMC");
                p_strOut2 = dicOut.ContainsKey("CBDTCQBM") ? dicOut["CBDTCQBM"] : s_strGet(dicOut, "XTJGDM");
            }
            return lngRes;
        }

        /// <summary>入院登记修改</summary>
        public static long m_lngFun182002(clsDGZydj_VO p_objZydj, clsDGExtra_VO p_objExtra)
        {
            Dictionary<string, string> dicOut;
            return s_lngCall("182002", s_dicIn(p_objExtra, p_objZydj), out dicOut);
        }

        /// <summary>入院登记撤销</summary>
        public static long m_lngFun182003(clsDGZydj_VO p_objZydj, clsDGExtra_VO p_objExtra)
        {
            Dictionary<string, string> dicOut;
            return s_lngCall("182003", s_dicIn(p_objExtra, p_objZydj), out dicOut);
        }

        /// <summary>住院费用明细上传：p_strPiHao 为批号，失败明细写入 p_strbErrMsg</summary>
        public static long m_lngFun182004(List<clsDGZyxmcs_VO> p_lstItem, clsDGExtra_VO p_objExtra, ref StringBuilder p_strbErrMsg, out string p_strPiHao)
        {
            p_strPiHao = string.Empty;
            if (p_strbErrMsg == null)
            {
                p_strbErrMsg = new StringBuilder();
            }
            long lngRes = 1;
            for (int i = 0; i < p_lstItem.Count; i++)
            {
                Dictionary<string, string> dicOut;
                lngRes = s_lngCall("182004", s_dicIn(p_objExtra, p_lstItem[i]), out dicOut);
                if (lngRes <= 0)
                {
                    p_strbErrMsg.AppendLine(p_lstItem[i].XMMC + ":" + s_strGet(dicOut, "MSG"));
                    break;
                }
                p_strPiHao = s_strGet(dicOut, "PH");
            }
            return lngRes;
        }

        private static long s_lngZyjs(string p_strFN, clsDGZyjs_VO p_objZyjs, clsDGExtra_VO p_objExtra, out clsDGZyjsfh_VO p_objReturn)
        {
            Dictionary<string, string> dicOut;
            long lngRes = s_lngCall(p_strFN, s_dicIn(p_objExtra, p_objZyjs), out dicOut);
            p_objReturn = s_objOut<clsDGZyjsfh_VO>(dicOut);
            return lngRes;
        }

        /// <summary>住院预结算（普通）</summary>
        public static long m_lngFun182005(clsDGZyjs_VO a, clsDGExtra_VO b, out clsDGZyjsfh_VO c) { return s_lngZyjs("182005", a, b, out c); }
        /// <summary>住院预结算（工伤）</summary>
        public static long m_lngFun182006(clsDGZyjs_VO a, clsDGExtra_VO b, out clsDGZyjsfh_VO c) { return s_lngZyjs("182006", a, b, out c); }
        /// <summary>住院预结算（生育）</summary>
        public static long m_lngFun182007(clsDGZyjs_VO a, clsDGExtra_VO b, out clsDGZyjsfh_VO c) { return s_lngZyjs("182007", a, b, out c); }
        /// <summary>住院预结算（离休）</summary>
        public static long m_lngFun182008(clsDGZyjs_VO a, clsDGExtra_VO b, out clsDGZyjsfh_VO c) { return s_lngZyjs("182008", a, b, out c); }
        /// <summary>住院结算（普通）</summary>
        public static long m_lngFun184001(clsDGZyjs_VO a, clsDGExtra_VO b, out clsDGZyjsfh_VO c) { return s_lngZyjs("184001", a, b, out c); }
        /// <summary>住院结算（工伤）</summary>
        public static long m_lngFun184002(clsDGZyjs_VO a, clsDGExtra_VO b, out clsDGZyjsfh_VO c) { return s_lngZyjs("184002", a, b, out c); }
        /// <summary>住院结算（生育）</summary>
        public static long m_lngFun184003(clsDGZyjs_VO a, clsDGExtra_VO b, out clsDGZyjsfh_VO c) { return s_lngZyjs("184003", a, b, out c); }
        /// <summary>住院结算（离休）</summary>
        public static long m_lngFun184004(clsDGZyjs_VO a, clsDGExtra_VO b, out clsDGZyjsfh_VO c) { return s_lngZyjs("184004", a, b, out c); }

        /// <summary>出院登记：返回结算业务号</summary>
        public static long m_lngFun182010(clsDGZycydj_VO p_objCydj, clsDGExtra_VO p_objExtra, out string p_strSdywh)
        {
            Dictionary<string, string> dicOut;
            long lngRes = s_lngCall("182010", s_dicIn(p_objExtra, p_objCydj), out dicOut);
            p_strSdywh = s_strGet(dicOut, "SDYWH");
            return lngRes;
        }

        /// <summary>出院登记撤销</summary>
        public static long m_lngFun182011(clsDGExtra_VO p_objExtra)
        {
            Dictionary<string, string> dicOut;
            return s_lngCall("182011", s_dicIn(p_objExtra), out dicOut);
        }
        #endregion

        #region 门诊（183xxx、1840xx）
        /// <summary>门诊待遇校验（SP1002）：返回提示、参保人登记号、门诊号、病人信息和可用就诊类别</summary>
        public static long m_lngFunSP1002(int p_intHandle, clsDGMzdyxs_VO p_objDyxs, clsDGExtra_VO p_objExtra, ref string p_strOutMsg, ref string p_strCbrdjh,
            ref string p_strZyh, ref jalmeDor.Base.ValueObject.clsPatient_VO p_objPatient, ref List<string> p_lstAllowMzlb)
        {
            Dictionary<string, string> dicOut;
            List<Dictionary<string, string>> lstRows;
            long lngRes = s_lngCall("SP1002", s_dicIn(p_objExtra, p_objDyxs), out dicOut, out lstRows);
            p_strOutMsg = s_strGet(dicOut, "MSG");
            p_strCbrdjh = s_strGet(dicOut, "CBRDJH");
            p_strZyh = s_strGet(dicOut, "ZYH");
            if (p_lstAllowMzlb == null)
            {
                p_lstAllowMzlb = new List<string>();
            }
            foreach (Dictionary<string, string> dic in lstRows)
            {
                p_lstAllowMzlb.Add(s_strGet(dic, "JZLB"));
            }
            return lngRes;
        }

        /// <summary>门诊登记：返回参保人类型</summary>
        public static long m_lngFun183101(clsDGMzjs_VO p_objMzjs, clsDGExtra_VO p_objExtra, ref string p_strLxid)
        {
            Dictionary<string, string> dicOut;
            long lngRes = s_lngCall("183101", s_dicIn(p_objExtra, p_objMzjs), out dicOut);
            if (lngRes > 0)
            {
                p_strLxid = s_strGet(dicOut, "JZJLH");
            }
            return lngRes;
        }

        /// <summary>门诊处方明细上传</summary>
        public static long m_lngFun183102(clsDGMzjs_VO p_objMzjs, List<clsDGMzxmcs_VO> p_lstItem, clsDGExtra_VO p_objExtra)
        {
            long lngRes = 1;
            foreach (clsDGMzxmcs_VO objItem in p_lstItem)
            {
                Dictionary<string, string> dicOut;
                lngRes = s_lngCall("183102", s_dicIn(p_objExtra, p_objMzjs, objItem), out dicOut);
                if (lngRes <= 0)
                {
                    break;
                }
            }
            return lngRes;
        }

        private static long s_lngMzjs(string p_strFN, string p_strJZJLH, Dictionary<string, string> p_dicMore, clsDGMzjs_VO p_objMzjs, clsDGExtra_VO p_objExtra, out clsDGMzjsfh_VO p_objReturn)
        {
            Dictionary<string, string> dicIn = s_dicIn(p_objExtra, p_objMzjs);
            dicIn["JZJLH"] = p_strJZJLH;
            foreach (KeyValuePair<string, string> kv in p_dicMore)
            {
                dicIn[kv.Key] = kv.Value;
            }
            Dictionary<string, string> dicOut;
            long lngRes = s_lngCall(p_strFN, dicIn, out dicOut);
            p_objReturn = s_objOut<clsDGMzjsfh_VO>(dicOut);
            return lngRes;
        }

        /// <summary>门诊预结算（普通/特定病种/生育/工伤）</summary>
        public static long m_lngFun183103(string a, clsDGMzjs_VO b, clsDGExtra_VO c, out clsDGMzjsfh_VO d) { return s_lngMzjs("183103", a, new Dictionary<string, string>(), b, c, out d); }
        public static long m_lngFun183203(string a, clsDGMzjs_VO b, clsDGExtra_VO c, out clsDGMzjsfh_VO d) { return s_lngMzjs("183203", a, new Dictionary<string, string>(), b, c, out d); }
        public static long m_lngFun183303(string a, clsDGMzjs_VO b, clsDGExtra_VO c, out clsDGMzjsfh_VO d) { return s_lngMzjs("183303", a, new Dictionary<string, string>(), b, c, out d); }
        public static long m_lngFun183403(string a, clsDGMzjs_VO b, clsDGExtra_VO c, out clsDGMzjsfh_VO d) { return s_lngMzjs("183403", a, new Dictionary<string, string>(), b, c, out d); }

        private static Dictionary<string, string> s_dic(params string[] p_strPairs)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            for (int i = 0; i + 1 < p_strPairs.Length; i += 2)
            {
                dic[p_strPairs[i]] = p_strPairs[i + 1];
            }
            return dic;
        }

        /// <summary>门诊结算（个人账户标志、个人自付金额）</summary>
        public static long m_lngFun184005(string a, string p_strGRZHSYBZ, string p_strGRZF, clsDGMzjs_VO b, clsDGExtra_VO c, out clsDGMzjsfh_VO d) { return s_lngMzjs("184005", a, s_dic("GRZHSYBZ", p_strGRZHSYBZ, "GRZF", p_strGRZF), b, c, out d); }
        public static long m_lngFun184006(string a, string p_strGRZHSYBZ, string p_strGRZF, clsDGMzjs_VO b, clsDGExtra_VO c, out clsDGMzjsfh_VO d) { return s_lngMzjs("184006", a, s_dic("GRZHSYBZ", p_strGRZHSYBZ, "GRZF", p_strGRZF), b, c, out d); }
        /// <summary>门诊结算（个人自付或总金额）</summary>
        public static long m_lngFun184007(string a, string p_strJE, clsDGMzjs_VO b, clsDGExtra_VO c, out clsDGMzjsfh_VO d) { return s_lngMzjs("184007", a, s_dic("JE", p_strJE), b, c, out d); }
        public static long m_lngFun184008(string a, string p_strJE, clsDGMzjs_VO b, clsDGExtra_VO c, out clsDGMzjsfh_VO d) { return s_lngMzjs("184008", a, s_dic("JE", p_strJE), b, c, out d); }
        public static long m_lngFun184009(string a, string p_strJE, clsDGMzjs_VO b, clsDGExtra_VO c, out clsDGMzjsfh_VO d) { return s_lngMzjs("184009", a, s_dic("JE", p_strJE), b, c, out d); }
        public static long m_lngFun184010(string a, string p_strJE, clsDGMzjs_VO b, clsDGExtra_VO c, out clsDGMzjsfh_VO d) { return s_lngMzjs("184010", a, s_dic("JE", p_strJE), b, c, out d); }
        #endregion

        #region 撤销、病案、发票
        /// <summary>结算撤销（退费）</summary>
        public static long m_lngFun185001(clsDGExtra_VO p_objExtra)
        {
            Dictionary<string, string> dicOut;
            return s_lngCall("185001", s_dicIn(p_objExtra), out dicOut);
        }

        /// <summary>病案首页上传</summary>
        public static long m_lngFun185002(string p_strJZJLH, string p_strData)
        {
            Dictionary<string, string> dicOut;
            return s_lngCall("185002", s_dic("JZJLH", p_strJZJLH, "DATA", p_strData), out dicOut);
        }

        /// <summary>病案首页撤销</summary>
        public static long m_lngFun185003(string p_strJZJLH, string p_strData)
        {
            Dictionary<string, string> dicOut;
            return s_lngCall("185003", s_dic("JZJLH", p_strJZJLH, "DATA", p_strData), out dicOut);
        }

        /// <summary>门诊处方撤销上传</summary>
        public static long m_lngFun185004(string p_strJZJLH, string p_strCFH, clsDGMzjs_VO p_objMzjs)
        {
            Dictionary<string, string> dicIn = s_dicIn(p_objMzjs);
            dicIn["JZJLH"] = p_strJZJLH;
            dicIn["CFH"] = p_strCFH;
            Dictionary<string, string> dicOut;
            return s_lngCall("185004", dicIn, out dicOut);
        }

        /// <summary>修改结算发票号</summary>
        public static long m_lngFunSP3010(clsDGExtra_VO p_objExtra)
        {
            Dictionary<string, string> dicOut;
            return s_lngCall("SP3010", s_dicIn(p_objExtra), out dicOut);
        }

        /// <summary>住院结算信息及个人自付项目明细查询</summary>
        public static long m_lngFunSP3007(clsDGExtra_VO p_objExtra, out clsDGZYjsxxxx p_objJsxx, out List<clsDGZYjsGRZFXMMX_VO> p_lstSpmx)
        {
            Dictionary<string, string> dicOut;
            List<Dictionary<string, string>> lstRows;
            long lngRes = s_lngCall("SP3007", s_dicIn(p_objExtra), out dicOut, out lstRows);
            p_objJsxx = new clsDGZYjsxxxx();
            p_objJsxx.m_dicValue = dicOut;
            p_lstSpmx = new List<clsDGZYjsGRZFXMMX_VO>();
            foreach (Dictionary<string, string> dic in lstRows)
            {
                clsDGZYjsGRZFXMMX_VO vo = new clsDGZYjsGRZFXMMX_VO();
                vo.m_dicValue = dic;
                p_lstSpmx.Add(vo);
            }
            return lngRes;
        }

        /// <summary>
        /// 结算明细单：打印机不在此重建，以文本窗口显示结算信息和个人自付项目
        /// </summary>
        public static void m_mthRptChargeDet(clsDGExtra_VO p_objExtra, clsDGZYjsxxxx p_objJsxx, List<clsDGZYjsGRZFXMMX_VO> p_lstSpmx, int p_intType)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("就诊记录号：" + p_objExtra.JZJLH + "  结算业务号：" + p_objExtra.SDYWH);
            if (p_objJsxx != null)
            {
                foreach (KeyValuePair<string, string> kv in p_objJsxx.m_dicValue)
                {
                    sb.AppendLine(kv.Key + "：" + kv.Value);
                }
            }
            if (p_lstSpmx != null)
            {
                foreach (clsDGZYjsGRZFXMMX_VO vo in p_lstSpmx)
                {
                    sb.AppendLine(string.Join("  ", new List<string>(vo.m_dicValue.Values).ToArray()));
                }
            }
            MessageBox.Show(sb.ToString(), "医保结算明细", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }

    /// <summary>
    /// 住院结算信息（SP3007 应答的字段表）
    /// </summary>
    public class clsDGZYjsxxxx
    {
        public Dictionary<string, string> m_dicValue = new Dictionary<string, string>();
    }

    /// <summary>
    /// 住院结算个人自付项目明细（SP3007 应答的明细行）
    /// </summary>
    public class clsDGZYjsGRZFXMMX_VO
    {
        public Dictionary<string, string> m_dicValue = new Dictionary<string, string>();
    }
}
