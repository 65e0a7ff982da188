/*
 * Lets staff add missed sign-offs for order categories at the current path node. m_FillListView
 * loads orders for the viewer's path id, node number and register id through the treatment manager
 * object. It lists only rows that have a category name and keeps each order sequence in the item's
 * Tag. SaveCureWork gathers the Tag of each checked item not listed in listIndex and sends the
 * whole list in one retroactive sign-off call. It makes no duplicate check and does not reload the
 * list afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Cp.ValueObject;
using System.Data;

namespace jalmeDor.Cp.Opr.Gui
{
    class clsCtl_CpOrderMark:clsController_Base 
    {
        frmCpOrderMark m_objViewer;
        /// <summary>
        /// The treatment manager type is reused here; its order lookup and retroactive sign-off
        /// calls are the ones used.
        /// </summary>
        private clsDcl_CpDomainCpCureMark m_objManage = null;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmCpOrderMark)frmMDI_Child_Base_in;
        }

        public clsCtl_CpOrderMark()
            : base()
        {
            m_objManage = new clsDcl_CpDomainCpCureMark();
        }

        /// <summary>
        /// 补签医嘱
        /// </summary>
        public void SaveCureWork()
        {
            //是否选择医嘱
            if (this.m_objViewer.lsvCureMark.CheckedItems.Count <= 0)
            {
                MessageBox.Show(this.m_objViewer, "尚未选择任何医嘱分类项目！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<string> m_listSeqno = new List<string>();
            
            //获取医嘱
            int count = this.m_objViewer.lsvCureMark.Items.Count;//得到数组的个数
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    // m_FillListView resets listIndex to an empty list and never adds to it, so
                    // after a fill this filter excludes no checked item.
                    if (this.m_objViewer.lsvCureMark.Items[i].Checked && !this.m_objViewer.listIndex.Contains(i))
                    {
                        // Unlike the other mark screens, the Tag (the order sequence) is sent
                        // rather than the item text.
                        m_listSeqno.Add(this.m_objViewer.lsvCureMark.Items[i].Tag.ToString().Trim());
                    }
                }
            }

            if (m_listSeqno.Count > 0)
            {
                long lngRes = 0L;

                // Uses m_intNowNode, not the node cursor used by the treatment and nursing
                // screens.
                lngRes = m_objManage.m_lngRetroactiveOrder(this.m_objViewer.m_strCpId,
                    this.m_objViewer.m_intNowNode, this.m_objViewer.m_strRegisterId, m_listSeqno, this.m_objViewer.LoginInfo.m_strEmpID);
                // Zero or below is treated as failure; nothing is changed in the list either way.
                if (lngRes <= 0)
                {
                    MessageBox.Show(this.m_objViewer, "补签失败!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                MessageBox.Show(this.m_objViewer, "补签成功!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else
            {
                // Reached only when every checked item's index is in listIndex.
                MessageBox.Show(this.m_objViewer, "尚未选择任何医嘱分类项目", "警 告", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }

        public void m_FillListView()
        {
            DataTable m_dtbResult = null;

            m_objManage.m_lngGetCpOrder(this.m_objViewer.m_strCpId,
                this.m_objViewer.m_intNowNode, this.m_objViewer.m_strRegisterId, out m_dtbResult);
            // An empty result returns before the list is cleared, so earlier items remain.
            if (m_dtbResult == null || m_dtbResult.Rows.Count == 0)
            {
                return;
            }
            this.m_objViewer.listIndex = new List<int>();
            this.m_objViewer.lsvCureMark.Items.Clear();

            ListViewItem m_lstCure;
            for (int i = 0; i < m_dtbResult.Rows.Count; i++)
            {
                DataRow m_rowValue = m_dtbResult.Rows[i];
                // Rows with a blank classname_chr are skipped, so list positions need not match
                // result row positions.
                m_lstCure = new ListViewItem(m_rowValue["name_vchr"].ToString());

                //分类名称不为空时加上分类名称和医嘱序号
                if (!string.IsNullOrEmpty(m_rowValue["classname_chr"].ToString().Trim()))
                {
                    // Second column shows the category name; the Tag keeps the trimmed order
                    // sequence used by SaveCureWork.
                    m_lstCure.SubItems.Add(m_rowValue["classname_chr"].ToString());
                    m_lstCure.Tag = m_rowValue["orderseq_vchr"].ToString().Trim();
                    this.m_objViewer.lsvCureMark.Items.Add(m_lstCure);
                }
            }
        }
    }
}
