using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Valrilor.ElecHealthCode.Svc;

namespace jalmeDor.Ins.ExamineAndRemind.Svc
{
    /// <summary>
    /// 医保智能监管更新中间件 (179 Inf_clsInExamineAndRemindUpdate): 本地医保字典 yb_dictionary 的删除与保存.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public partial class clsSvc_ExamineAndRemind_Update : clsSvc_ElecHealthCodeBase
    {
        public clsSvc_ExamineAndRemind_Update()
            : base()
        {
            this.strObjectName = "clsSvc_ExamineAndRemind_Update";
        }

        /// <summary>
        /// 删除本地医保字典: p_strType 为空删除本院全部字典项, 否则只删该代码编号 (如 DISE_CODE) 的项.
        /// 返回 &gt;0 成功.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteYBDictory(string p_strType, string p_strHjalririaID)
        {
            if (string.IsNullOrEmpty(p_strType))
            {
                return m_lngExecute(@"delete from yb_dictionary where hjalririaid_chr = ?", p_strHjalririaID);
            }
            return m_lngExecute(@"delete from yb_dictionary where dmbh = ? and hjalririaid_chr = ?", p_strType, p_strHjalririaID);
        }

        /// <summary>
        /// 保存本地医保字典: dtSource 的每行 (dmbh, code, content) 插入 yb_dictionary. 返回 &gt;0 成功.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDictory(DataTable dtSource, string p_strHjalririaID)
        {
            long lngRes = 1;
            if (dtSource == null)
                return lngRes;
            foreach (DataRow dr in dtSource.Rows)
            {
                lngRes = m_lngExecute(@"insert into yb_dictionary (dmbh, code, content, hjalririaid_chr) values (?, ?, ?, ?)",
                                      m_strValue(dr, "dmbh"), m_strValue(dr, "code"), m_strValue(dr, "content"), p_strHjalririaID);
                if (lngRes <= 0)
                    break;
            }
            return lngRes;
        }
    }
}
