using System;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Svc
{
    /// <summary>
    /// 住院病案首页 (写): 新建 (以主要信息的住院流水号与建立时间为键)、修改、作废、提交, 首次打印时间。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsInHjalririaMainRecordServ_talvibex_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddNew(string p_strHjalririaID, IPrincipal p_objPrincipal, clsInHjalririaMainRecord_Collection p_objCollection)
        {
            if (p_objCollection == null || p_objCollection.m_objMain == null || string.IsNullOrEmpty(p_objCollection.m_objMain.m_strRegisterID))
                return -1;
            clsInHjalririaMainRecord_Main objMain = p_objCollection.m_objMain;
            // 建立时间以其文字 (到秒) 为键读回
            DateTime dtmOpenDate = DateTime.Parse(string.IsNullOrEmpty(objMain.m_strOpenDate)
                ? DateTime.Now.ToString(clsInHjalririaMainRecordStore.c_strDateFormat) : objMain.m_strOpenDate);
            objMain.m_strOpenDate = dtmOpenDate.ToString(clsInHjalririaMainRecordStore.c_strDateFormat);
            objMain.m_strStatus = "0";
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_inhjalririamainrecord
    (registerid_chr, hjalririaid_chr, opendate_dat, status_int, commitflag_int, createuserid_chr, lastmodifydate_dat, lastmodifyuserid_chr, content_txt)
values (?, ?, ?, 0, 0, ?, ?, ?, ?)", objMain.m_strRegisterID, p_strHjalririaID, dtmOpenDate, objMain.m_strCreateUserID, DateTime.Now,
                objMain.m_strCreateUserID, clsInHjalririaMainRecordStore.s_strSerialize(p_objCollection));
        }

        /// <summary>
        /// 修改在用的首页 (p_blnIsDorter: 医生所改, 记其为修改人; 否则为病案室所改)
        /// </summary>
        [AutoComplete]
        public long m_lngModify(string p_strHjalririaID, IPrincipal p_objPrincipal, clsInHjalririaMainRecord_Collection p_objCollection, bool p_blnIsDorter)
        {
            if (p_objCollection == null || p_objCollection.m_objMain == null || string.IsNullOrEmpty(p_objCollection.m_objMain.m_strOpenDate))
                return -1;
            clsInHjalririaMainRecord_Main objMain = p_objCollection.m_objMain;
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_inhjalririamainrecord
   set content_txt = ?, lastmodifydate_dat = ?, lastmodifyuserid_chr = ?
 where registerid_chr = ? and hjalririaid_chr = ? and opendate_dat = ? and status_int = 0", out lngAffected,
                clsInHjalririaMainRecordStore.s_strSerialize(p_objCollection), DateTime.Now, objMain.m_strCreateUserID, objMain.m_strRegisterID,
                p_strHjalririaID, DateTime.Parse(objMain.m_strOpenDate));
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }

        /// <summary>
        /// 修改在用的首页 (cydavan、lormedex 版不分医生与病案室)
        /// </summary>
        [AutoComplete]
        public long m_lngModify(string p_strHjalririaID, IPrincipal p_objPrincipal, clsInHjalririaMainRecord_Collection p_objCollection)
        {
            return m_lngModify(p_strHjalririaID, p_objPrincipal, p_objCollection, true);
        }

        /// <summary>
        /// 护理部分修改首页: 同一份首页
        /// </summary>
        [AutoComplete]
        public long m_lngModifyFY(string p_strHjalririaID, IPrincipal p_objPrincipal, clsInHjalririaMainRecord_Collection p_objCollection, bool p_blnIsDorter)
        {
            return m_lngModify(p_strHjalririaID, p_objPrincipal, p_objCollection, p_blnIsDorter);
        }

        [AutoComplete]
        public long m_lngDeleteRecord(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, string p_strOperatorID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_inhjalririamainrecord
   set status_int = 9, deactiveddate_dat = ?, deactivedoperatorid_chr = ?
 where registerid_chr = ? and hjalririaid_chr = ? and opendate_dat = ? and status_int = 0", DateTime.Now, p_strOperatorID, p_strRegisterID,
                p_strHjalririaID, DateTime.Parse(p_strOpenDate));
        }

        [AutoComplete]
        public long m_lngCommitRecord(string p_strHjalririaID, string p_strRegisterID, DateTime p_dtmOpenDate)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_inhjalririamainrecord set commitflag_int = 1
 where registerid_chr = ? and hjalririaid_chr = ? and opendate_dat = ? and status_int = 0", p_strRegisterID, p_strHjalririaID, p_dtmOpenDate);
        }

        /// <summary>
        /// 记下此次就诊在用首页的首次打印时间 (已有时不变)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateFirstPrintDate(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_inhjalririamainrecord set firstprintdate_dat = ?
 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 0 and firstprintdate_dat is null", DateTime.Now, p_strRegisterID, p_strHjalririaID);
        }
    }
}
