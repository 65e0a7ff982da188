using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Svc
{
    /// <summary>
    /// 住院病案首页 (读): 建立时间、各部分 (主要信息、内容、手术、ICU、婴儿、化疗、诊断), 作废的首页, 修改人与作废人, 首次打印时间。
    /// 返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsInHjalririaMainRecordServ_talvibex : clsMiddleTierBase
    {
        private static clsInHjalririaMainRecord_Collection s_objGet(string p_strHjalririaID, string p_strRegisterID, string p_strOpenDate, int p_intStatus, out long p_lngRes)
        {
            DataRow drRecord;
            clsInHjalririaMainRecord_Collection objCollection;
            p_lngRes = clsInHjalririaMainRecordStore.s_lngGetRecord(p_strHjalririaID, p_strRegisterID, p_strOpenDate, p_intStatus, out drRecord, out objCollection);
            return objCollection ?? new clsInHjalririaMainRecord_Collection();
        }

        /// <summary>
        /// 此次就诊最近建立的在用首页的建立时间, 没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpenDateInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref string p_strOpenDate)
        {
            DataRow drRecord;
            clsInHjalririaMainRecord_Collection objCollection;
            long lngRes = clsInHjalririaMainRecordStore.s_lngGetRecord(p_strHjalririaID, p_strRegisterID, null, 0, out drRecord, out objCollection);
            p_strOpenDate = drRecord == null ? null : clsInHjalririaMainRecordStore.s_strDate(drRecord["opendate_dat"]);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetMainInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Main p_objMain)
        {
            long lngRes;
            p_objMain = s_objGet(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 0, out lngRes).m_objMain;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDeletedMainInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Main p_objMain)
        {
            long lngRes;
            p_objMain = s_objGet(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 9, out lngRes).m_objMain;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetContentInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Content p_objContent)
        {
            long lngRes;
            p_objContent = s_objGet(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 0, out lngRes).m_objContent;
            return lngRes;
        }

        /// <summary>
        /// 护理部分的首页内容: 与医生的同一份首页
        /// </summary>
        [AutoComplete]
        public long m_lngGetContentInfo_NurseFY(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Content p_objContent)
        {
            return m_lngGetContentInfo(p_strHjalririaID, p_objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent);
        }

        [AutoComplete]
        public long m_lngGetDeletedContentInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Content p_objContent)
        {
            long lngRes;
            p_objContent = s_objGet(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 9, out lngRes).m_objContent;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetOperationInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Operation[] p_objDataArr)
        {
            long lngRes;
            p_objDataArr = s_objGet(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 0, out lngRes).m_objOperationArr;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDeletedOperationInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Operation[] p_objDataArr)
        {
            long lngRes;
            p_objDataArr = s_objGet(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 9, out lngRes).m_objOperationArr;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetICUInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_ICU[] p_objDataArr)
        {
            long lngRes;
            p_objDataArr = s_objGet(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 0, out lngRes).m_objICUArr;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDeletedICUInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_ICU[] p_objDataArr)
        {
            long lngRes;
            p_objDataArr = s_objGet(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 9, out lngRes).m_objICUArr;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetBabyInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Baby[] p_objDataArr)
        {
            long lngRes;
            p_objDataArr = s_objGet(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 0, out lngRes).m_objBabyArr;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDeletedBabyInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Baby[] p_objDataArr)
        {
            long lngRes;
            p_objDataArr = s_objGet(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 9, out lngRes).m_objBabyArr;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetChemotherapyInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr)
        {
            long lngRes;
            p_objDataArr = s_objGet(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 0, out lngRes).m_objChemotherapyArr;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDeletedChemotherapyInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr)
        {
            long lngRes;
            p_objDataArr = s_objGet(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 9, out lngRes).m_objChemotherapyArr;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDiagnosisInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Diagnosis[] p_objDataArr)
        {
            long lngRes;
            p_objDataArr = s_objGet(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 0, out lngRes).m_objDiagnosisArr;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDeleteDiagnosisInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Diagnosis[] p_objDataArr)
        {
            long lngRes;
            p_objDataArr = s_objGet(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 9, out lngRes).m_objDiagnosisArr;
            return lngRes;
        }

        /// <summary>
        /// 此次就诊在用首页的份数
        /// </summary>
        [AutoComplete]
        public long m_lngGetCreateDateCount(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref int p_intRows)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select count(*) from t_emr_inhjalririamainrecord
 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 0", out dtbValue, p_strRegisterID, p_strHjalririaID);
            p_intRows = lngRes > 0 && dtbValue.Rows.Count > 0 ? Convert.ToInt32(dtbValue.Rows[0][0]) : 0;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetLastModifyDateAndUser(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate,
            ref string p_strLastModifyDate, ref string p_strLastModifyUserID)
        {
            DataRow drRecord;
            clsInHjalririaMainRecord_Collection objCollection;
            long lngRes = clsInHjalririaMainRecordStore.s_lngGetRecord(p_strHjalririaID, p_strRegisterID, p_strOpenDate, 0, out drRecord, out objCollection);
            p_strLastModifyDate = drRecord == null ? null : clsInHjalririaMainRecordStore.s_strDate(drRecord["lastmodifydate_dat"]);
            p_strLastModifyUserID = drRecord == null ? null : drRecord["lastmodifyuserid_chr"].ToString();
            return lngRes;
        }

        /// <summary>
        /// 此次就诊最近作废的首页的作废时间与作废人
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeactivedDateAndUser(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref string p_strDeactivedDate, ref string p_strDeactivedUserID)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select deactiveddate_dat, deactivedoperatorid_chr from t_emr_inhjalririamainrecord
 where registerid_chr = ? and hjalririaid_chr = ? and status_int = 9 order by deactiveddate_dat desc", out dtbValue, p_strRegisterID, p_strHjalririaID);
            p_strDeactivedDate = dtbValue.Rows.Count > 0 ? clsInHjalririaMainRecordStore.s_strDate(dtbValue.Rows[0][0]) : null;
            p_strDeactivedUserID = dtbValue.Rows.Count > 0 ? dtbValue.Rows[0][1].ToString() : null;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetFirstPrintDate(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strFirstPrintDate)
        {
            DataRow drRecord;
            clsInHjalririaMainRecord_Collection objCollection;
            long lngRes = clsInHjalririaMainRecordStore.s_lngGetRecord(p_strHjalririaID, p_strRegisterID, null, 0, out drRecord, out objCollection);
            p_strFirstPrintDate = drRecord == null ? null : clsInHjalririaMainRecordStore.s_strDate(drRecord["firstprintdate_dat"]);
            return lngRes;
        }
    }
}
