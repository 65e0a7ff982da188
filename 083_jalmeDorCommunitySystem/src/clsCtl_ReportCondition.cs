/*
 * Controller for the statistical report condition form. It holds the form and its domain
 * controller, which is created in the constructor. It loads the vaccine table and the registration
 * code table into internal fields that the form reads. Each load shows an error box when the
 * domain call returns a non-positive result. A helper turns the checked rows of a CheckedListBox
 * bound to DataRowView items into an array of one column's values.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.Gui;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 控制层-统计报表
    /// </summary>
    internal class clsCtl_ReportCondition : clsController_Base
    {
        /// <summary>
        /// Set in Set_GUI_Apperance. The cast there fails for any form that is not a
        /// frmReportCondition.
        /// </summary>
        private frmReportCondition m_objViewer;
        private clsDcl_ReportCondition m_objDomain;

        /// <summary>
        /// Filled by m_mthGetBacterins through the domain out parameter. It is reassigned even when
        /// the call fails, so a caller should check it for null or empty.
        /// </summary>
        internal System.Data.DataTable m_dtBacterins;
        internal System.Data.DataTable m_dtRegistrationCode;

        /// <summary>
        /// 重新绘制控件（基类要求）
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmReportCondition)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        /// <summary>
        /// 构造函数（基类要求）
        /// </summary>
        public clsCtl_ReportCondition()
        {
            m_objDomain = new clsDcl_ReportCondition();        
        }
        /// <summary>
        /// 获取疫苗信息
        /// </summary>
        internal void m_mthGetBacterins()
        {
            // A result of zero or below counts as failure, so an empty result is reported the same
            // way as an error.
            if (m_objDomain.m_lngGetMinBacterins(out m_dtBacterins) <= 0)
            {
                MessageBox.Show("获取疫苗信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取户籍代码
        /// </summary>
        internal void m_mthRegistrationCode()
        {
            // Uses the same rule as the vaccine load: a non-positive result shows the error box,
            // and the field keeps whatever the domain returned.
            if (m_objDomain.m_lngGetRegistrationCode(out m_dtRegistrationCode) <= 0)
            {
                MessageBox.Show("获取户籍代码失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 返回已选中的NAME或者code或其他字符 前提必须具有Name和Code两列
        /// </summary>
        /// <param name="p_clb">列表</param>
        /// <param name="p_strValueMenber">值根据</param>
        /// <returns></returns>
        internal string[] m_strGetCLBSelectArr(CheckedListBox p_clb, string p_strValueMenber)
        {
            // Each item is cast to DataRowView, so the items must come from a bound DataTable, and
            // p_strValueMenber must name one of its columns.
            List<string> arrValue = new List<string>();

            if (p_clb == null || p_clb.SelectedItems == null) return null ;

            string strValue = string.Empty;

            // Values are trimmed, and blank ones are dropped. For checked rows with codes "01", "
            // 02 " and "", the result is {"01","02"}.
            foreach (int index in p_clb.CheckedIndices)
            {
                if (p_clb.GetItemCheckState(index) == CheckState.Checked)
                {
                    strValue = ((DataRowView)p_clb.Items[index]).Row[p_strValueMenber].ToString().Trim();

                    if (!string.IsNullOrEmpty(strValue))
                         arrValue.Add(strValue);
                }
            }

            // Returns null rather than an empty array when nothing usable is checked, so callers
            // must test for null.
            if (arrValue.Count > 0)
                return arrValue.ToArray();
            else
                return null;
        }
    }
}
