/*
 * Loads form records from a print-configuration service into a ListView, filters them by
 * description text, and saves one form's print settings back. The list's Tag holds the full array
 * fetched by m_mthGetAllForm, and m_blnIsFindForm reads that array to refilter, so loading must
 * come first. Each row's own Tag carries its form object. Both paths build row columns through
 * m_arrGetDisplayColumn. Service calls are scoped by the ID from
 * clsGlobalValueTool.m_OblGlobalHjalriria.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.ValueObject.SystemModule;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    /// <summary>
    /// Has no fields; each method creates its own service proxy through clsServiceProxyFactory, so
    /// an instance carries no state between calls.
    /// </summary>
    internal class clsEmrAllPrintSettingController
    {
        internal clsEmrAllPrintSettingController()
        {
        }

        #region Member Methods
        /// <summary>
        /// 取得所有的表单信息
        /// </summary>
        /// <param name="p_lsvForm">列表框对象</param>
        internal void m_mthGetAllForm(ListView p_lsvForm)
        {
            // BeginUpdate suspends repainting until EndUpdate at the end, so adding rows one at a
            // time does not redraw the list for each row.
            p_lsvForm.BeginUpdate();
            // Tag and rows are cleared before the call, so a failed fetch leaves an empty list.
            p_lsvForm.Tag = null;
            p_lsvForm.Items.Clear();

            clsEmrFormInfo_VO[] l_objAllForm = null;
            Inf_clsPrintConfigServ l_objInf_clsPrint = clsServiceProxyFactory.Create<Inf_clsPrintConfigServ>();
            long l_lonRes = l_objInf_clsPrint.m_lngGetAllFormInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out l_objAllForm);
            l_objInf_clsPrint = null;
            // A result above zero means success; a non-positive result or a null array adds no
            // rows.
            if (l_lonRes > 0 && l_objAllForm != null)//有返回值
            {
                for (int i = 0; i < l_objAllForm.Length; i++)
                {
                    // The form ID fills the first column; description, include flag and sort
                    // number follow as subitems.
                    ListViewItem l_lsvItems = new ListViewItem(l_objAllForm[i].m_StrFormId);
                    l_lsvItems.SubItems.AddRange(this.m_arrGetDisplayColumn(l_objAllForm[i]));
                    l_lsvItems.Tag = l_objAllForm[i];
                    p_lsvForm.Items.Add(l_lsvItems);
                }
            }
            // Tag keeps the whole fetched array that m_blnIsFindForm filters from; it receives the
            // out value whatever the result code was.
            p_lsvForm.Tag = l_objAllForm;
            p_lsvForm.EndUpdate();
            l_objAllForm = null;
        }

        /// <summary>
        /// 查找表单信息
        /// </summary>
        /// <param name="p_strText">表单名称</param>
        /// <param name="p_lsvForm">列表对象</param>
        /// <returns>真假</returns>
        internal bool m_blnIsFindForm(string p_strText, ListView p_lsvForm)
        {
            p_lsvForm.BeginUpdate();
            // Filtering always starts from the full array in Tag, not from the rows currently
            // shown, so each search covers all forms.
            clsEmrFormInfo_VO[] l_objAllForm = (clsEmrFormInfo_VO[])p_lsvForm.Tag;
            // Starts true so an empty search text rebuilds the full list and returns true; with a
            // null Tag nothing is redrawn but true is still returned.
            bool l_blnRes = true;
            if (l_objAllForm != null && !string.IsNullOrEmpty(p_strText))
            {
                l_blnRes = false;
                List<clsEmrFormInfo_VO> l_lstForm = new List<clsEmrFormInfo_VO>(20);
                for (int i = 0; i < l_objAllForm.Length; i++)
                {
                    // Contains is a case-sensitive ordinal substring match on the description; for
                    // example 记录 matches both 入院记录 and 出院记录.
                    if (l_objAllForm[i].m_StrFormDesc.Contains(p_strText)) l_lstForm.Add(l_objAllForm[i]);
                }
                // When nothing matches, the method returns false and the rows already shown stay
                // untouched.
                if (l_lstForm.Count > 0)
                {
                    l_objAllForm = l_lstForm.ToArray();
                    l_blnRes = true;
                }
            }
            if (l_objAllForm != null && l_blnRes)
            {
                p_lsvForm.Items.Clear();
                for (int i = 0; i < l_objAllForm.Length; i++)
                {
                    ListViewItem l_lsvItems = new ListViewItem(l_objAllForm[i].m_StrFormId);
                    l_lsvItems.SubItems.AddRange(this.m_arrGetDisplayColumn(l_objAllForm[i]));
                    l_lsvItems.Tag = l_objAllForm[i];
                    p_lsvForm.Items.Add(l_lsvItems);
                }
            }
            p_lsvForm.EndUpdate();
            return l_blnRes;
        }

        /// <summary>
        /// 获取显示的数据列
        /// </summary>
        /// <param name="p_objFormInfo">表单信息</param>
        /// <returns>数据列</returns>
        private string[] m_arrGetDisplayColumn(clsEmrFormInfo_VO p_objFormInfo)
        {
            // Columns are the description, 是 when m_IntAllPrintInc is 0 and 否 for any other value,
            // and the sort number, shown blank when it is -1.
            return new string[] { p_objFormInfo.m_StrFormDesc, p_objFormInfo.m_IntAllPrintInc == 0 ? "是" : "否", p_objFormInfo.m_IntAllPrintSort == -1 ? "" : p_objFormInfo.m_IntAllPrintSort.ToString() };
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        internal void m_mthSavePrintConfig(clsEmrFormInfo_VO p_objFormInfo)
        {
            Inf_clsPrintConfigServ l_objInf_clsPrint = clsServiceProxyFactory.Create<Inf_clsPrintConfigServ>();
            long l_lonRes= l_objInf_clsPrint.m_lngSavePrintFormsInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objFormInfo);
            // A result above zero counts as success; the outcome is reported only by a message box
            // and nothing is returned to the caller.
            if (l_lonRes > 0)
            {
                MessageBox.Show("操作成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("操作失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
                #region Methods - 功能方法
        /// <param name="p_objformInfo">表单打印（进来是指不需要强制打印的）</param>
        public void m_mthOpenPrintClass(clsEmrFormInfo_VO p_objformInfo)
        {
        }
        #endregion
        #endregion
    }
}
