using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    /// <summary>
    /// 手术字典查询（病历编辑器的手术文本域用，116 frmEditCase）：单选窗口，返回手术名称、代码，
    /// ShowAndReturnCodeAndNameAndLevel 另返回手术级别 (字典的 level 列，空或非数字时为 0)。
    /// 字典取自中间层 clsDictionaryToolSvc.m_lngGetOperationDict (列 code, name, py, level)。
    /// </summary>
    public class clsShowOperationQureyForm
    {
        /// <summary>本实例取过的手术字典（非空时不再取）。</summary>
        private DataTable m_dtbOperation = null;

        /// <summary>手术查询，返回名称及代码</summary>
        /// <returns>选定返回 true</returns>
        public bool ShowAndReturnCodeAndName(ref string p_strName, ref string p_strCode)
        {
            int intLevel = 0;
            return ShowAndReturnCodeAndNameAndLevel(ref p_strCode, ref p_strName, ref intLevel);
        }

        /// <summary>手术查询，返回代码、名称及手术级别</summary>
        /// <returns>选定返回 true；取消时三个参数不变</returns>
        public bool ShowAndReturnCodeAndNameAndLevel(ref string p_strCode, ref string p_strName, ref int p_intLevel)
        {
            m_mthGetOperationData();
            frmQueryGridViewSingle frmSingle = new frmQueryGridViewSingle(m_dtbOperation);
            frmSingle.m_StrSearchColumns = new string[] { "name", "py" };
            frmSingle.m_tslblRefresh.Click += (s, e) =>
            {
                m_dtbOperation = null;
                m_mthGetOperationData();
                frmSingle.m_DtbDataSource = m_dtbOperation;
            };
            if (frmSingle.ShowDialog() != DialogResult.OK)
                return false;
            p_strCode = frmSingle.m_strCode;
            p_strName = frmSingle.m_strName;
            p_intLevel = 0;
            if (m_dtbOperation != null && m_dtbOperation.Columns.Contains("level"))
            {
                foreach (DataRow dr in m_dtbOperation.Rows)
                {
                    if (dr["code"].ToString() == p_strCode)
                    {
                        int.TryParse(dr["level"].ToString(), out p_intLevel);
                        break;
                    }
                }
            }
            return true;
        }

        /// <summary>取手术字典；失败时记日志并给出空表。</summary>
        private void m_mthGetOperationData()
        {
            if (m_dtbOperation != null && m_dtbOperation.Rows.Count > 0)
                return;
            DataTable dtbResult = null;
            Inf_clsDictionaryToolSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsDictionaryToolSvc>();
                objSvc.m_lngGetOperationDict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDictionaryToolSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            if (dtbResult == null)
            {
                dtbResult = new DataTable("Operation_Dict");
                dtbResult.Columns.Add("code");
                dtbResult.Columns.Add("name");
            }
            if (!dtbResult.Columns.Contains("py"))
                dtbResult.Columns.Add("py");
            m_dtbOperation = dtbResult;
        }
    }
}
