using System;
using System.Data;
using System.EnterpriseServices;
using System.Linq;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.Doctor.FirstPage.Svc;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.DataEngine.Svc
{
    /// <summary>
    /// 数据共享 (住院病案首页): 此次就诊在用首页的诊断、手术、婴儿、化疗各项 (全部或按 记录时间+序号 的一项), 整份首页, 转科情况, 联系人。
    /// 首页由 Emr.Doctor.FirstPage.Svc 保存。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInPatientCaseHisoryDefaultService : clsMiddleTierBase
    {
        private static clsInHjalririaMainRecordServ_talvibex s_objFirstPage()
        {
            return new clsInHjalririaMainRecordServ_talvibex();
        }

        /// <summary>
        /// 此次就诊在用首页的建立时间; 没有首页时为 null
        /// </summary>
        private static string s_strOpenDate(string p_strHjalririaID, string p_strRegisterID, out long p_lngRes)
        {
            string strOpenDate = null;
            p_lngRes = s_objFirstPage().m_lngGetOpenDateInfo(p_strHjalririaID, null, p_strRegisterID, ref strOpenDate);
            return strOpenDate;
        }

        private static bool s_blnSame(string p_strOpenDate, string p_strSeqID, string p_strItemOpenDate, string p_strItemSeqID)
        {
            DateTime dtmWanted, dtmItem;
            bool blnSameDate = DateTime.TryParse(p_strOpenDate, out dtmWanted) && DateTime.TryParse(p_strItemOpenDate, out dtmItem) ? dtmWanted == dtmItem : p_strOpenDate == p_strItemOpenDate;
            return blnSameDate && p_strSeqID == p_strItemSeqID;
        }

        /// <summary>
        /// 此次住院在用的入院记录, 各份取最后修改的版本 (071 所读的 inpatientcasehistory_history / ipcasehistory_historycontent), 最近的在前
        /// </summary>
        private static long s_lngGetCaseHistory(string p_strRegisterID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select b.*
  from inpatientcasehistory_history a
  join t_opr_bih_register r on r.inpatientid_chr = a.inpatientid and r.inpatient_dat = a.inpatientdate
  join ipcasehistory_historycontent b on b.inpatientid = a.inpatientid and b.inpatientdate = a.inpatientdate and b.opendate = a.opendate
 where r.registerid_chr = ? and a.status = 0
   and b.lastmodifydate = (select max(c.lastmodifydate) from ipcasehistory_historycontent c
                            where c.inpatientid = a.inpatientid and c.inpatientdate = a.inpatientdate and c.opendate = a.opendate)
 order by a.opendate desc", out p_dtbResult, p_strRegisterID);
        }

        /// <summary>
        /// 入院记录 (主诉、现病史、既往史、各项查体、初步诊断…), 字段取同名列
        /// </summary>
        [AutoComplete]
        public long lngGetAllInPatientCaseHisoryDefault(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInPatientCaseHisoryDefaultValue[] p_objVOArr)
        {
            DataTable dtbValue;
            long lngRes = s_lngGetCaseHistory(p_strRegisterID, out dtbValue);
            if (lngRes <= 0)
                return lngRes;
            p_objVOArr = new clsInPatientCaseHisoryDefaultValue[dtbValue.Rows.Count];
            for (int i = 0; i < dtbValue.Rows.Count; i++)
            {
                p_objVOArr[i] = new clsInPatientCaseHisoryDefaultValue();
                foreach (System.Reflection.FieldInfo fld in typeof(clsInPatientCaseHisoryDefaultValue).GetFields())
                {
                    string strColumn = fld.Name.Substring(5).ToLowerInvariant();
                    if (!dtbValue.Columns.Contains(strColumn) || dtbValue.Rows[i][strColumn] == DBNull.Value)
                        continue;
                    object objValue = dtbValue.Rows[i][strColumn];
                    fld.SetValue(p_objVOArr[i], objValue is DateTime ? ((DateTime)objValue).ToString("yyyy-MM-dd HH:mm:ss") : objValue.ToString());
                }
                p_objVOArr[i].m_strRegisterID = p_strRegisterID;
            }
            return lngRes;
        }

        /// <summary>
        /// 眼科入院记录: 最近一份入院记录的各列 (含眼科检查各项)
        /// </summary>
        [AutoComplete]
        public long lngGetAllInPatientCaseHisoryEye(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref DataTable p_dtbResult)
        {
            long lngRes = s_lngGetCaseHistory(p_strRegisterID, out p_dtbResult);
            while (p_dtbResult != null && p_dtbResult.Rows.Count > 1)
                p_dtbResult.Rows.RemoveAt(1);
            return lngRes;
        }

        [AutoComplete]
        public long lngGetLastInhosptalMainRecord(string p_strHjalririaID, string p_strRegisterID, ref clsInHjalririaMainRecord_Collection p_objMainRecord_Collenction)
        {
            long lngRes;
            string strOpenDate = s_strOpenDate(p_strHjalririaID, p_strRegisterID, out lngRes);
            p_objMainRecord_Collenction = null;
            if (strOpenDate == null)
                return lngRes;
            clsInHjalririaMainRecordServ_talvibex objFirstPage = s_objFirstPage();
            clsInHjalririaMainRecord_Collection objCollection = new clsInHjalririaMainRecord_Collection();
            objFirstPage.m_lngGetMainInfo(p_strHjalririaID, null, p_strRegisterID, strOpenDate, ref objCollection.m_objMain);
            objFirstPage.m_lngGetContentInfo(p_strHjalririaID, null, p_strRegisterID, strOpenDate, ref objCollection.m_objContent);
            objFirstPage.m_lngGetOperationInfo(p_strHjalririaID, null, p_strRegisterID, strOpenDate, ref objCollection.m_objOperationArr);
            objFirstPage.m_lngGetICUInfo(p_strHjalririaID, null, p_strRegisterID, strOpenDate, ref objCollection.m_objICUArr);
            objFirstPage.m_lngGetBabyInfo(p_strHjalririaID, null, p_strRegisterID, strOpenDate, ref objCollection.m_objBabyArr);
            objFirstPage.m_lngGetChemotherapyInfo(p_strHjalririaID, null, p_strRegisterID, strOpenDate, ref objCollection.m_objChemotherapyArr);
            lngRes = objFirstPage.m_lngGetDiagnosisInfo(p_strHjalririaID, null, p_strRegisterID, strOpenDate, ref objCollection.m_objDiagnosisArr);
            p_objMainRecord_Collenction = objCollection;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDiagnosisInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainRecord_Diagnosis[] p_objResultArr)
        {
            long lngRes;
            string strOpenDate = s_strOpenDate(p_strHjalririaID, p_strRegisterID, out lngRes);
            p_objResultArr = null;
            return strOpenDate == null ? lngRes : s_objFirstPage().m_lngGetDiagnosisInfo(p_strHjalririaID, p_objPrincipal, p_strRegisterID, strOpenDate, ref p_objResultArr);
        }

        [AutoComplete]
        public long m_lngGetDiagnosisInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, string p_strSeqID, ref clsInHjalririaMainRecord_Diagnosis p_objResultArr)
        {
            clsInHjalririaMainRecord_Diagnosis[] objAll = null;
            long lngRes = m_lngGetDiagnosisInfo(p_strHjalririaID, p_objPrincipal, p_strRegisterID, ref objAll);
            p_objResultArr = objAll == null ? null : objAll.FirstOrDefault(o => o != null && s_blnSame(p_strOpenDate, p_strSeqID, o.m_strOPENDATE, o.m_strSEQID));
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetOperationInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainRecord_Operation[] p_objOperationArr, string p_talrara)
        {
            long lngRes;
            string strOpenDate = s_strOpenDate(p_strHjalririaID, p_strRegisterID, out lngRes);
            p_objOperationArr = null;
            return strOpenDate == null ? lngRes : s_objFirstPage().m_lngGetOperationInfo(p_strHjalririaID, p_objPrincipal, p_strRegisterID, strOpenDate, ref p_objOperationArr);
        }

        [AutoComplete]
        public long m_lngGetOperationInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegiserID, string p_strOpenDate, string p_strSeqID, ref clsInHjalririaMainRecord_Operation p_objOperationArr, string p_talrara)
        {
            clsInHjalririaMainRecord_Operation[] objAll = null;
            long lngRes = m_lngGetOperationInfo(p_strHjalririaID, p_objPrincipal, p_strRegiserID, ref objAll, p_talrara);
            p_objOperationArr = objAll == null ? null : objAll.FirstOrDefault(o => o != null && s_blnSame(p_strOpenDate, p_strSeqID, o.m_strOpenDate, o.m_strSeqID));
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetBabyInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainRecord_Baby[] p_objBabyArr)
        {
            long lngRes;
            string strOpenDate = s_strOpenDate(p_strHjalririaID, p_strRegisterID, out lngRes);
            p_objBabyArr = null;
            return strOpenDate == null ? lngRes : s_objFirstPage().m_lngGetBabyInfo(p_strHjalririaID, p_objPrincipal, p_strRegisterID, strOpenDate, ref p_objBabyArr);
        }

        [AutoComplete]
        public long m_lngGetBabyInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, string p_strSeqID, ref clsInHjalririaMainRecord_Baby p_objBaby)
        {
            clsInHjalririaMainRecord_Baby[] objAll = null;
            long lngRes = m_lngGetBabyInfo(p_strHjalririaID, p_objPrincipal, p_strRegisterID, ref objAll);
            p_objBaby = objAll == null ? null : objAll.FirstOrDefault(o => o != null && s_blnSame(p_strOpenDate, p_strSeqID, o.m_strOpenDate, o.m_strSeqID));
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetChemotherapyInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegiserID, ref clsInHjalririaMainRecord_Chemotherapy[] p_objChemotherapyArr)
        {
            long lngRes;
            string strOpenDate = s_strOpenDate(p_strHjalririaID, p_strRegiserID, out lngRes);
            p_objChemotherapyArr = null;
            return strOpenDate == null ? lngRes : s_objFirstPage().m_lngGetChemotherapyInfo(p_strHjalririaID, p_objPrincipal, p_strRegiserID, strOpenDate, ref p_objChemotherapyArr);
        }

        [AutoComplete]
        public long m_lngGetChemotherapyInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegiserID, string p_strOpenDate, string p_strSeqID, ref clsInHjalririaMainRecord_Chemotherapy p_objChemotherapyArr)
        {
            clsInHjalririaMainRecord_Chemotherapy[] objAll = null;
            long lngRes = m_lngGetChemotherapyInfo(p_strHjalririaID, p_objPrincipal, p_strRegiserID, ref objAll);
            p_objChemotherapyArr = objAll == null ? null : objAll.FirstOrDefault(o => o != null && s_blnSame(p_strOpenDate, p_strSeqID, o.m_strOpenDate, o.m_strSeqID));
            return lngRes;
        }

        /// <summary>
        /// 入院、出院科别与各次转科 (首页的转科情况)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInHjalririaMainTransDeptInstance(string p_strHjalririaID, string p_strRegisterID, ref clsInHjalririaMainTransDeptInstance p_objTrans)
        {
            return s_objFirstPage().m_lngGetInHjalririaMainTransDeptInstance(p_strHjalririaID, p_strRegisterID, out p_objTrans);
        }

        /// <summary>
        /// 此次住院登记的联系人
        /// </summary>
        [AutoComplete]
        public long m_lngGetLXRInfo(string p_strHjalririaID, string p_strRegisterID, ref DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select contactpersonfirstname_vchr, contactpersonaddress_vchr, patientrelation_vchr, contactpersonpc_chr, contactpersonphone_vchr
  from t_opr_bih_registerdetail where registerid_chr = ? and hjalririaid_chr = ?", out p_dtbResult, p_strRegisterID, p_strHjalririaID);
        }
    }
}
