using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 微信智能导诊的预约问卷：问题(t_ai_wechat_questionnaire)与选项，填问卷的用户(t_ai_wechat_userinfo)与回答(t_ai_wechat_useranswer)，
    /// 交给医院的问卷(t_ai_wechat_hjalririaquestion)
    /// </summary>
    public partial class clsValrilorWebInvoking_Query
    {
        private const string c_strAiUserSelect = @"select userid_chr, name_chr, patientid_chr, birthday_dat, nativeplace_vchr, nation_vchr, identitycard_vchr, mobile_vchr,
       telephone_vchr, contactmobile1_vchr, contactmobile2_vchr, address_vchr, workunit_vchr from t_ai_wechat_userinfo";

        /// <summary>
        /// 手机号登记的医院病人（医院空时各医院）
        /// </summary>
        [AutoComplete]
        public long m_lngGetBsePatientInfo(string strPhone, out DataTable dtResult, string strHjalririaID = "")
        {
            string strSQL = @"select p.patientid_chr, p.hjalririaid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, p.idcard_chr, p.mobile_chr, p.homeaddress_vchr
                                from t_bse_patient p where p.mobile_chr = ? and nvl(p.status_int, 1) = 1";
            if (string.IsNullOrEmpty(strHjalririaID))
                return m_lngQuery(strSQL, out dtResult, strPhone);
            return m_lngQuery(strSQL + " and p.hjalririaid_chr = ?", out dtResult, strPhone, strHjalririaID);
        }

        /// <summary>
        /// 某类问卷的问题（按排序）、它们的选项与问题类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetQuestionInfo(int intQuestionType, out DataTable dtQuestionaire, out DataTable dtQuestionAnswer, out DataTable dtQuestionType)
        {
            string strType = intQuestionType.ToString();
            dtQuestionAnswer = null;
            dtQuestionType = null;
            long lngRes = m_lngQuery("select q.* from t_ai_wechat_questionnaire q where q.questiontype_chr = ? order by q.orderby_int, q.questionid_chr", out dtQuestionaire, strType);
            if (lngRes > 0)
                lngRes = m_lngQuery(@"select a.* from t_ai_wechat_questionanswer a join t_ai_wechat_questionnaire q on q.questionid_chr = a.questionid_chr
                                       where q.questiontype_chr = ? order by a.questionid_chr, a.orderby_int", out dtQuestionAnswer, strType);
            if (lngRes > 0)
                lngRes = m_lngQuery("select t.* from t_ai_wechat_questiontype t where t.questiontype_chr = ?", out dtQuestionType, strType);
            return lngRes;
        }

        /// <summary>
        /// 用户最近一次填的问卷：涉及的问题、它们的选项与回答
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserAnswerInfo(string strUserID, out DataTable dtQuestionaire, out DataTable dtQuestionAnswer, out DataTable dtUseranswer)
        {
            dtQuestionaire = null;
            dtQuestionAnswer = null;
            const string c_strLast = @" u.userid_chr = ? and u.useranswerid_chr = (select max(l.useranswerid_chr) from t_ai_wechat_useranswer l where l.userid_chr = u.userid_chr)";
            long lngRes = m_lngQuery("select u.* from t_ai_wechat_useranswer u where" + c_strLast + " order by u.questionid_chr", out dtUseranswer, strUserID);
            if (lngRes > 0)
                lngRes = m_lngQuery(@"select q.* from t_ai_wechat_questionnaire q
                                       where exists (select 1 from t_ai_wechat_useranswer u where u.questionid_chr = q.questionid_chr and" + c_strLast + @")
                                       order by q.orderby_int, q.questionid_chr", out dtQuestionaire, strUserID);
            if (lngRes > 0)
                lngRes = m_lngQuery(@"select a.* from t_ai_wechat_questionanswer a
                                       where exists (select 1 from t_ai_wechat_useranswer u where u.questionid_chr = a.questionid_chr and" + c_strLast + @")
                                       order by a.questionid_chr, a.orderby_int", out dtQuestionAnswer, strUserID);
            return lngRes;
        }

        /// <summary>
        /// 把手机号的用户最近一次填的问卷交给医院（没有填过问卷返回 0）
        /// </summary>
        [AutoComplete]
        public long m_lngAddHjalririaQuestion(string strPhoneNum, string strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ai_wechat_hjalririaquestion (hjalririaquestionid_chr, hjalririaid_chr, useranswerid_chr, createdate_dat)
                                                             select to_char(seq_ai_wechat_hjalririaquestion.nextval), ?, max(a.useranswerid_chr), sysdate
                                                               from t_ai_wechat_useranswer a join t_ai_wechat_userinfo i on i.userid_chr = a.userid_chr
                                                              where i.mobile_vchr = ? having max(a.useranswerid_chr) is not null", out lngAffected, strHjalririaID, strPhoneNum);
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }

        /// <summary>
        /// 保存填问卷的用户：没有用户号时新建（返回新号），有则改
        /// </summary>
        [AutoComplete]
        public long m_lngSaveUserInfo(T_AI_WECHAT_USERINFO userInfo, out string strUserID)
        {
            strUserID = userInfo.USERID_CHR;
            long lngRes;
            if (string.IsNullOrEmpty(strUserID))
            {
                DataTable dtbID;
                lngRes = m_lngQuery("select to_char(seq_ai_wechat_userid.nextval) from dual", out dtbID);
                if (lngRes <= 0)
                    return lngRes;
                strUserID = dtbID.Rows[0][0].ToString();
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ai_wechat_userinfo (userid_chr, name_chr, patientid_chr, birthday_dat, nativeplace_vchr, nation_vchr, identitycard_vchr,
                                                               mobile_vchr, telephone_vchr, contactmobile1_vchr, contactmobile2_vchr, address_vchr, workunit_vchr)
                                                        values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    strUserID, userInfo.NAME_CHR, userInfo.PATIENTID_CHR, userInfo.BIRTHDAY_DAT, userInfo.NATIVEPLACE_VCHR, userInfo.NATION_VCHR, userInfo.IDENTITYCARD_VCHR,
                    userInfo.MOBILE_VCHR, userInfo.TELEPHONE_VCHR, userInfo.CONTACTMOBILE1_VCHR, userInfo.CONTACTMOBILE2_VCHR, userInfo.ADDRESS_VCHR, userInfo.WORKUNIT_VCHR);
            }
            else
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ai_wechat_userinfo set name_chr = ?, patientid_chr = ?, birthday_dat = ?, nativeplace_vchr = ?, nation_vchr = ?,
                                                               identitycard_vchr = ?, mobile_vchr = ?, telephone_vchr = ?, contactmobile1_vchr = ?, contactmobile2_vchr = ?,
                                                               address_vchr = ?, workunit_vchr = ?
                                                         where userid_chr = ?",
                    userInfo.NAME_CHR, userInfo.PATIENTID_CHR, userInfo.BIRTHDAY_DAT, userInfo.NATIVEPLACE_VCHR, userInfo.NATION_VCHR, userInfo.IDENTITYCARD_VCHR,
                    userInfo.MOBILE_VCHR, userInfo.TELEPHONE_VCHR, userInfo.CONTACTMOBILE1_VCHR, userInfo.CONTACTMOBILE2_VCHR, userInfo.ADDRESS_VCHR, userInfo.WORKUNIT_VCHR, strUserID);
            }
            return lngRes;
        }

        /// <summary>
        /// 一次填问卷的新回答号
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserAnswerID(out string strUserAnswerID)
        {
            strUserAnswerID = null;
            DataTable dtbID;
            long lngRes = m_lngQuery("select lpad(to_char(seq_ai_wechat_useranswerid.nextval), 10, '0') from dual", out dtbID);
            if (lngRes > 0)
                strUserAnswerID = dtbID.Rows[0][0].ToString();
            return lngRes;
        }

        /// <summary>
        /// 保存一次填问卷的全部回答
        /// </summary>
        [AutoComplete]
        public long m_lngSaveAnswerBatch(List<T_AI_WECHAT_USERANSWER> lstUseranswer)
        {
            long lngRes = 1;
            foreach (T_AI_WECHAT_USERANSWER objAnswer in lstUseranswer)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ai_wechat_useranswer (useranswerid_chr, userid_chr, questionid_chr, answerid_chr, fillin_chr, createdate_dat)
                                                            values (?, ?, ?, ?, ?, nvl(?, sysdate))",
                    objAnswer.USERANSWERID_CHR, objAnswer.USERID_CHR, objAnswer.QUESTIONID_CHR, objAnswer.ANSWERID_CHR, objAnswer.FILLIN_CHR, objAnswer.CREATEDATE_DAT);
                if (lngRes <= 0)
                    break;
            }
            return lngRes;
        }

        /// <summary>
        /// 病人的填问卷用户资料（没有时为 null）
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserInfo(string strPatientID, out T_AI_WECHAT_USERINFO userInfo)
        {
            userInfo = null;
            DataTable dtbUser;
            long lngRes = m_lngQuery(c_strAiUserSelect + " where patientid_chr = ? order by userid_chr desc", out dtbUser, strPatientID);
            if (lngRes <= 0 || dtbUser.Rows.Count == 0)
                return lngRes;
            DataRow dr = dtbUser.Rows[0];
            userInfo = new T_AI_WECHAT_USERINFO();
            userInfo.USERID_CHR = m_strText(dr, "userid_chr");
            userInfo.NAME_CHR = m_strText(dr, "name_chr");
            userInfo.PATIENTID_CHR = m_strText(dr, "patientid_chr");
            userInfo.BIRTHDAY_DAT = dr["birthday_dat"] is DBNull ? (DateTime?)null : Convert.ToDateTime(dr["birthday_dat"]);
            userInfo.NATIVEPLACE_VCHR = m_strText(dr, "nativeplace_vchr");
            userInfo.NATION_VCHR = m_strText(dr, "nation_vchr");
            userInfo.IDENTITYCARD_VCHR = m_strText(dr, "identitycard_vchr");
            userInfo.MOBILE_VCHR = m_strText(dr, "mobile_vchr");
            userInfo.TELEPHONE_VCHR = m_strText(dr, "telephone_vchr");
            userInfo.CONTACTMOBILE1_VCHR = m_strText(dr, "contactmobile1_vchr");
            userInfo.CONTACTMOBILE2_VCHR = m_strText(dr, "contactmobile2_vchr");
            userInfo.ADDRESS_VCHR = m_strText(dr, "address_vchr");
            userInfo.WORKUNIT_VCHR = m_strText(dr, "workunit_vchr");
            return lngRes;
        }
    }
}
