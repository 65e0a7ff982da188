using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Valrilor.ValueObject;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 网站账户(t_web_userbindinfo)：手机号注册检查、短信验证码、绑定的微信、系统参数、账户及其推荐的账户
    /// </summary>
    public partial class clsValrilorWebInvoking_Query
    {
        private const string c_strUserSelect = @"select t.accountid_vchr, t.phone_vchr, t.name_vchr, t.sex_chr, t.idcard_vchr, t.address_vchr,
       t.parentaccountid_vchr, t.wxid_vchr, t.wxname_vchr, t.wximage_vchr, t.status_int, t.createtime, t.logintime_dat
  from t_web_userbindinfo t";

        /// <summary>
        /// 手机号能否注册：没有账户或只预注册（还没设密码）时返回 1（带预注册的账户号），已注册返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngCheckWXInfoByPhone(string p_strPhone, out clsWXCheckDataVO p_objData)
        {
            p_objData = new clsWXCheckDataVO();
            DataTable dtbAccount;
            long lngRes = m_lngQuery("select accountid_vchr, password_vchr from t_web_userbindinfo where phone_vchr = ?", out dtbAccount, p_strPhone);
            if (lngRes <= 0)
                return lngRes;
            if (dtbAccount.Rows.Count == 0)
            {
                p_objData.m_blnResult = true;
                p_objData.m_strMessage = "该手机号还没有注册";
                return 1;
            }
            p_objData.m_strAccountID = m_strText(dtbAccount.Rows[0], "accountid_vchr");
            if (string.IsNullOrEmpty(m_strText(dtbAccount.Rows[0], "password_vchr")))
            {
                p_objData.m_blnResult = true;
                return 1;
            }
            p_objData.m_strMessage = "该手机号已经注册";
            return 0;
        }

        /// <summary>
        /// 校验账户最近发送的验证码：存的是 类型+验证码，10 分钟内有效
        /// </summary>
        [AutoComplete]
        public long m_lngCheckSMSCodeByAccountID(string p_strAccountID, string p_strSMSType, string p_strSMSCode, out clsWXCheckDataVO p_objData)
        {
            p_objData = new clsWXCheckDataVO();
            p_objData.m_strAccountID = p_strAccountID;
            DataTable dtbCode;
            long lngRes = m_lngQuery("select smscode_vchr, smscodetime_dat, sysdate as now_dat from t_web_userbindinfo where accountid_vchr = ?", out dtbCode, p_strAccountID);
            if (lngRes <= 0)
                return lngRes;
            if (dtbCode.Rows.Count == 0 || m_strText(dtbCode.Rows[0], "smscode_vchr") != p_strSMSType + p_strSMSCode)
            {
                p_objData.m_strMessage = "验证码错误";
            }
            else if (Convert.ToDateTime(dtbCode.Rows[0]["smscodetime_dat"]).AddMinutes(10) < Convert.ToDateTime(dtbCode.Rows[0]["now_dat"]))
            {
                p_objData.m_strMessage = "验证码已过期，请重新获取";
            }
            else
            {
                p_objData.m_blnResult = true;
            }
            return lngRes;
        }

        /// <summary>
        /// 账户绑定的微信（没有账户时返回 0）
        /// </summary>
        [AutoComplete]
        public long m_lngGetWXBindInfoByAccountID(string p_strAccountID, out clsWXInfoVO p_objData)
        {
            p_objData = null;
            DataTable dtbAccount;
            long lngRes = m_lngQuery("select accountid_vchr, wxid_vchr, wxname_vchr, wximage_vchr from t_web_userbindinfo where accountid_vchr = ?", out dtbAccount, p_strAccountID);
            if (lngRes <= 0 || dtbAccount.Rows.Count == 0)
                return lngRes <= 0 ? lngRes : 0;
            p_objData = new clsWXInfoVO();
            p_objData.m_strAccountID = p_strAccountID;
            p_objData.m_strWXID = m_strText(dtbAccount.Rows[0], "wxid_vchr");
            p_objData.m_strWXName = m_strText(dtbAccount.Rows[0], "wxname_vchr");
            p_objData.m_strWXImageFileName = m_strText(dtbAccount.Rows[0], "wximage_vchr");
            return lngRes;
        }

        /// <summary>
        /// 账户与绑定的微信（状态 p_intStatus 为 0 时不限）
        /// </summary>
        [AutoComplete]
        public long m_lngGetWXBindInfoByAccountID(string p_strAccountID, int p_intStatus, out DataTable p_dtbResult)
        {
            return m_lngQuery(c_strUserSelect + " where t.accountid_vchr = ? and (? = 0 or t.status_int = ?)", out p_dtbResult, p_strAccountID, p_intStatus, p_intStatus);
        }

        /// <summary>
        /// 绑定了该微信 openid 的账户
        /// </summary>
        [AutoComplete]
        public long m_lngGetBindInfoByWXid(string p_strWXid, out DataTable dtResult)
        {
            return m_lngQuery(c_strUserSelect + " where t.wxid_vchr = ? order by t.logintime_dat desc", out dtResult, p_strWXid);
        }

        /// <summary>
        /// 医院的系统参数(t_bse_sysparm)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysParamByHjalririaID(string p_strParamCode, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return m_lngQuery("select parmcode_chr, parmvalue_vchr from t_bse_sysparm where parmcode_chr = ? and hjalririaid_chr = ? and nvl(status_int, 1) = 1",
                out p_dtbResult, p_strParamCode, p_strHjalririaID);
        }

        /// <summary>
        /// 本账户与它推荐注册的账户
        /// </summary>
        [AutoComplete]
        public long m_lngGetMyUser(string accountid, out DataTable dtResult)
        {
            return m_lngQuery(c_strUserSelect + " where t.accountid_vchr = ? or t.parentaccountid_vchr = ? order by t.createtime", out dtResult, accountid, accountid);
        }

        /// <summary>
        /// 全部已注册账户
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllUser(out DataTable dtResult)
        {
            return m_lngQuery(c_strUserSelect + " where t.password_vchr is not null order by t.createtime", out dtResult);
        }

        /// <summary>
        /// 手机号、姓名或身份证号匹配的账户，及其直接、间接推荐的账户数
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserReport(string phoneOrNameOrIDCard, out DataTable dtResult)
        {
            return m_lngQuery(@"select t.accountid_vchr, t.phone_vchr, t.name_vchr, t.idcard_vchr, t.createtime,
       (select count(1) from t_web_userbindinfo c where c.parentaccountid_vchr = t.accountid_vchr) as level1_int,
       (select count(1) from t_web_userbindinfo c, t_web_userbindinfo g
         where c.parentaccountid_vchr = t.accountid_vchr and g.parentaccountid_vchr = c.accountid_vchr) as level2_int
  from t_web_userbindinfo t
 where t.phone_vchr = ? or t.name_vchr = ? or t.idcard_vchr = ?
 order by t.createtime", out dtResult, phoneOrNameOrIDCard, phoneOrNameOrIDCard, phoneOrNameOrIDCard);
        }

        /// <summary>
        /// 某账户（手机号、姓名或身份证号）推荐的第 level 级账户（1 直接推荐，2 再下一级），可按姓名或手机号再筛，分页（页号从 1 起）
        /// </summary>
        [AutoComplete]
        public long m_lngGetUser(string parentPhoneOrNameOrIDCard, string detailSearchName, int level, int p_intCurPage, int p_intPageCount, out DataTable p_dtbRecord, out int totalPages)
        {
            int intTotal;
            return m_lngGetUser(parentPhoneOrNameOrIDCard, detailSearchName, level, p_intCurPage, p_intPageCount, out p_dtbRecord, out totalPages, out intTotal);
        }

        [AutoComplete]
        public long m_lngGetUser(string parentPhoneOrNameOrIDCard, string detailSearchName, int level, int p_intCurPage, int p_intPageCount, out DataTable p_dtbRecord, out int totalPages, out int totalRecord)
        {
            totalPages = 0;
            totalRecord = 0;
            string strParent = "select p.accountid_vchr from t_web_userbindinfo p where p.phone_vchr = ? or p.name_vchr = ? or p.idcard_vchr = ?";
            if (level > 1)
            {
                strParent = "select q.accountid_vchr from t_web_userbindinfo q where q.parentaccountid_vchr in (" + strParent + ")";
            }
            List<object> lstParam = new List<object> { parentPhoneOrNameOrIDCard, parentPhoneOrNameOrIDCard, parentPhoneOrNameOrIDCard };
            string strWhere = " where t.parentaccountid_vchr in (" + strParent + ")";
            if (!string.IsNullOrEmpty(detailSearchName))
            {
                strWhere += " and (t.name_vchr like ? or t.phone_vchr like ?)";
                lstParam.Add("%" + detailSearchName + "%");
                lstParam.Add("%" + detailSearchName + "%");
            }
            long lngRes = m_lngQuery(c_strUserSelect + strWhere + " order by t.createtime", out p_dtbRecord, lstParam.ToArray());
            if (lngRes <= 0)
                return lngRes;
            int intSize = p_intPageCount <= 0 ? 10 : p_intPageCount;
            totalRecord = p_dtbRecord.Rows.Count;
            totalPages = (totalRecord + intSize - 1) / intSize;
            DataTable dtbPage = p_dtbRecord.Clone();
            int intStart = Math.Max(p_intCurPage - 1, 0) * intSize;
            for (int i = intStart; i < totalRecord && i < intStart + intSize; i++)
            {
                dtbPage.ImportRow(p_dtbRecord.Rows[i]);
            }
            p_dtbRecord = dtbPage;
            return lngRes;
        }
    }
}
