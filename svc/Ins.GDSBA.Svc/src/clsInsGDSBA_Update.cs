using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.GDSBA.Svc
{
    /// <summary>
    /// 病案上传中间层更新(182 Ins.GDSBA.Gui 的 Inf_clsInsGDSBA_Update): 医保病案项目(t_ins_gdsba_dic)的增改删、
    /// 项目与文书元素的对照(t_ins_gdsba_relation, 不按文书时 caseid_chr 为空值)、上传标志(t_ins_gdsba_upload).
    /// 成功返回 1, 失败 -1.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsInsGDSBA_Update : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsInsGDSBA_Update()
        {
        }

        private static long m_lngResult(long p_lngRes)
        {
            return p_lngRes > 0 ? 1 : -1;
        }

        /// <summary>
        /// 文书条件: 不分文书(空)时 caseid_chr 为空值(库按 Oracle 把空串当空值), 否则等于所给文书
        /// </summary>
        private static string m_strCaseCond(string p_strCaseId, List<object> p_lstValue)
        {
            if (string.IsNullOrEmpty(p_strCaseId)) return "caseid_chr is null";
            p_lstValue.Add(p_strCaseId);
            return "caseid_chr = ?";
        }

        /// <summary>
        /// 保存对照(不分文书): 一个医保病案项目只对照一个元素
        /// </summary>
        [AutoComplete]
        public long m_lngSaveCorrespondingItem(string p_strCode, string p_strElementId, string p_strHjalririaID)
        {
            return m_lngSaveCorrespondingItemPub(string.Empty, p_strCode, p_strElementId, 1, p_strHjalririaID);
        }

        /// <summary>
        /// 按文书保存对照; p_intType 1 元素, 2 段落
        /// </summary>
        [AutoComplete]
        public long m_lngSaveCorrespondingItemPub(string p_strCaseId, string p_strCode, string p_strElementId, int p_intType, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strCode, p_strHjalririaID };
            string strCond = m_strCaseCond(p_strCaseId, lstValue);
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ins_gdsba_relation where code_vchr = ? and hjalririaid_chr = ? and " + strCond, lstValue.ToArray());
            if (lngRes < 0) return -1;
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ins_gdsba_relation (code_vchr, caseid_chr, elementid_vchr, type_int, hjalririaid_chr, modify_dat)
                                                        values (?, ?, ?, ?, ?, ?)",
                                                      p_strCode, string.IsNullOrEmpty(p_strCaseId) ? null : p_strCaseId, p_strElementId, p_intType, p_strHjalririaID, DateTime.Now);
            return m_lngResult(lngRes);
        }

        /// <summary>
        /// 取消对照(不分文书)
        /// </summary>
        [AutoComplete]
        public long m_lngCancelCorrespondingItem(string p_strCode, string p_strHjalririaID)
        {
            return m_lngCancelCorrespondingItemPub(string.Empty, p_strCode, p_strHjalririaID);
        }

        /// <summary>
        /// 按文书取消对照
        /// </summary>
        [AutoComplete]
        public long m_lngCancelCorrespondingItemPub(string p_strCaseId, string p_strCode, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strCode, p_strHjalririaID };
            string strCond = m_strCaseCond(p_strCaseId, lstValue);
            return m_lngResult(clsParameterSqlTool.s_lngExecute("delete from t_ins_gdsba_relation where code_vchr = ? and hjalririaid_chr = ? and " + strCond, lstValue.ToArray()));
        }

        /// <summary>
        /// 新增医保病案项目(记下新增时的文书); 代码已存在时失败
        /// </summary>
        [AutoComplete]
        public long m_lngSaveElement(string p_strCaseId, string p_strCode, string p_strName, string p_strHjalririaID)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery("select code_vchr from t_ins_gdsba_dic where code_vchr = ? and hjalririaid_chr = ?", out dtb, p_strCode, p_strHjalririaID);
            if (lngRes < 0 || dtb.Rows.Count > 0) return -1;
            return m_lngResult(clsParameterSqlTool.s_lngExecute(@"insert into t_ins_gdsba_dic (code_vchr, name_vchr, caseid_chr, hjalririaid_chr, modify_dat)
                                                                  values (?, ?, ?, ?, ?)",
                                                                p_strCode, p_strName, p_strCaseId, p_strHjalririaID, DateTime.Now));
        }

        /// <summary>
        /// 修改医保病案项目(按原代码); 代码改了时对照随之改
        /// </summary>
        [AutoComplete]
        public long m_lngModifyElement(string p_strCaseId, string p_strCode, string p_strName, string p_strOldCode, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ins_gdsba_dic set code_vchr = ?, name_vchr = ?, modify_dat = ?
                                                              where code_vchr = ? and hjalririaid_chr = ?",
                                                           out lngAffected, p_strCode, p_strName, DateTime.Now, p_strOldCode, p_strHjalririaID);
            if (lngRes < 0 || lngAffected == 0) return -1;
            if (p_strCode != p_strOldCode)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_ins_gdsba_relation set code_vchr = ? where code_vchr = ? and hjalririaid_chr = ?",
                                                          p_strCode, p_strOldCode, p_strHjalririaID);
            }
            return m_lngResult(lngRes);
        }

        /// <summary>
        /// 删除医保病案项目及其对照
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteElement(string p_strCaseId, string p_strCode, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ins_gdsba_relation where code_vchr = ? and hjalririaid_chr = ?", p_strCode, p_strHjalririaID);
            if (lngRes < 0) return -1;
            return m_lngResult(clsParameterSqlTool.s_lngExecute("delete from t_ins_gdsba_dic where code_vchr = ? and hjalririaid_chr = ?", p_strCode, p_strHjalririaID));
        }

        /// <summary>
        /// 上传成功的住院登记记上已上传(按文书与病案表一行, 住院号 FPRN)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveUploadFlag(string p_strCaseId, string p_strTableName, string[] p_strRegisterIdArr, string[] p_strZyhArr, string p_strEmpId, string p_strHjalririaID)
        {
            if (p_strRegisterIdArr == null || p_strRegisterIdArr.Length == 0) return -1;
            for (int i = 0; i < p_strRegisterIdArr.Length; i++)
            {
                string strZyh = p_strZyhArr != null && i < p_strZyhArr.Length ? p_strZyhArr[i] : string.Empty;
                List<object> lstValue = new List<object> { p_strRegisterIdArr[i], p_strTableName, p_strHjalririaID };
                string strCond = m_strCaseCond(p_strCaseId, lstValue);
                long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ins_gdsba_upload where registerid_chr = ? and tablename_vchr = ? and hjalririaid_chr = ? and " + strCond,
                                                               lstValue.ToArray());
                if (lngRes < 0) return -1;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ins_gdsba_upload (registerid_chr, caseid_chr, tablename_vchr, zyh_vchr, status_int, uploader_chr, upload_dat, hjalririaid_chr)
                                                            values (?, ?, ?, ?, 1, ?, ?, ?)",
                                                          p_strRegisterIdArr[i], string.IsNullOrEmpty(p_strCaseId) ? null : p_strCaseId, p_strTableName, strZyh, p_strEmpId, DateTime.Now, p_strHjalririaID);
                if (lngRes < 0) return -1;
            }
            return 1;
        }

        /// <summary>
        /// 撤销上传: 本文书下所选住院登记的上传记录改为未上传(记下撤销人和时间).
        /// p_blnCancelEmrCase(同时将病历改为未完成)属电子病历, 不在本库.
        /// </summary>
        [AutoComplete]
        public long m_lngCancelUpload(string p_strCaseId, string[] p_strRegisterIdArr, bool p_blnCancelEmrCase, string p_strEmpId, string p_strHjalririaID)
        {
            if (p_strRegisterIdArr == null || p_strRegisterIdArr.Length == 0) return -1;
            foreach (string strRegisterId in p_strRegisterIdArr)
            {
                List<object> lstValue = new List<object> { p_strEmpId, DateTime.Now, strRegisterId, p_strHjalririaID };
                string strCond = m_strCaseCond(p_strCaseId, lstValue);
                long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ins_gdsba_upload set status_int = 0, canceler_chr = ?, cancel_dat = ?
                                                                  where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1 and " + strCond, lstValue.ToArray());
                if (lngRes < 0) return -1;
            }
            return 1;
        }
    }
}
