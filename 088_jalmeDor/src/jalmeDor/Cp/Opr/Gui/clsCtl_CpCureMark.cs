/*
 * Lets staff mark treatment work items as done at the current node of a patient's path.
 * m_FillListView asks the manager object for the items of the path id, node cursor and register id
 * held by the viewer. It checks and colours red every item already recorded, and keeps those row
 * indexes in the viewer's listIndex. SaveCureWork then sends only the items checked since that
 * fill: it first asks the manager whether any is already recorded, then saves, then reloads the
 * list. m_FillListView must have run before a save, because the save step relies on listIndex.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Cp.ValueObject;
using System.Data;

namespace jalmeDor.Cp.Opr.Gui
{
    class clsCtl_CpCureMark:clsController_Base 
    {
        frmCpCureMark m_objViewer;
        /// <summary>
        /// Created in the constructor and used by both methods for the lookup, duplicate check and
        /// insert.
        /// </summary>
        private clsDcl_CpDomainCpCureMark m_objManage = null;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmCpCureMark)frmMDI_Child_Base_in;
        }

        public clsCtl_CpCureMark()
            : base()
        {
            m_objManage = new clsDcl_CpDomainCpCureMark();
        }

        public void SaveCureWork()
        {
            long lngRes = 0L;
            //是否选择诊疗工作
            if (this.m_objViewer.lsvCureMark.CheckedItems.Count <= 0)
            {
                MessageBox.Show(this.m_objViewer, "尚未未选择任何诊疗工作项目！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<string> m_listSeqno = new List<string>();
            //获取选择的诊疗工作
            int count = this.m_objViewer.lsvCureMark.Items.Count;//得到数组的个数
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    // Skips rows whose index is in listIndex. Example: four items with rows 0 and
                    // 2 already done; the user checks row 3, so only row 3 is collected.
                    if (this.m_objViewer.lsvCureMark.Items[i].Checked && !this.m_objViewer.listIndex.Contains(i))
                    {
                        // The item text is column 2 of the loaded result row, so that value, not
                        // the Tag, is what gets sent.
                        m_listSeqno.Add(this.m_objViewer.lsvCureMark.Items[i].SubItems[0].Text.ToString());
                    }
                }
            }

            if (m_listSeqno.Count > 0)
            {
                //检查是否有相同的记录
                bool m_bolFlag = false;
                // The list goes by ref, so the manager may change it before the same list is
                // passed to the insert call.
                m_objManage.m_lngCpCureWorkAlive(this.m_objViewer.m_strCpId,
                    this.m_objViewer.m_intNowNodeCusor, this.m_objViewer.m_strRegisterId, out m_bolFlag, ref m_listSeqno);
                //如果签入过给出提示
                if (m_bolFlag)
                {
                    MessageBox.Show(this.m_objViewer, "所选节点的诊疗工作已签入，不能重复添加！", "警 告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                lngRes = m_objManage.m_lngDoAddNewCureWork(this.m_objViewer.m_strCpId,
                    this.m_objViewer.m_intNowNodeCusor, this.m_objViewer.m_strRegisterId, m_listSeqno, this.m_objViewer.LoginInfo.m_strEmpID);
                // A result of zero or below counts as a failed save.
                if (lngRes <= 0)
                {
                    MessageBox.Show(this.m_objViewer, "保存失败!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Reloading marks the saved items as done and adds them to listIndex, so a second
                // save click cannot send them again.
                this.m_FillListView();

                MessageBox.Show(this.m_objViewer, "保存成功!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After the reload, all items are checked only when every row has a non-empty
                // cure_vchr.
                if (this.m_objViewer.lsvCureMark.CheckedItems.Count == this.m_objViewer.lsvCureMark.Items.Count)
                {
                    MessageBox.Show(this.m_objViewer, "此节点的所有诊疗工作已完成，请进入下一节点!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // Reached when every checked item was already recorded before this save.
                MessageBox.Show(this.m_objViewer, "此节点的诊疗工作已签入，不能重复添加！", "警 告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    

        public void m_FillListView()
        {
            DataTable m_dtbResult = null;

            m_objManage.m_lngGetCpCure(this.m_objViewer.m_strCpId,
                this.m_objViewer.m_intNowNodeCusor, this.m_objViewer.m_strRegisterId, out m_dtbResult);
            // On an empty result the method returns without clearing the list or listIndex, so
            // earlier items stay shown.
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
                m_lstCure = new ListViewItem(m_rowValue[2].ToString());

                // A non-empty trimmed cure_vchr is what marks a row as already done.
                if (!string.IsNullOrEmpty(m_rowValue["cure_vchr"].ToString().Trim()))
                {
                    this.m_objViewer.listIndex.Add(i);
                    m_lstCure.Checked = true;
                    m_lstCure.BackColor = System.Drawing.Color.Red;
                }

                m_lstCure.Tag = m_rowValue["cure_vchr"].ToString().Trim();
                this.m_objViewer.lsvCureMark.Items.Add(m_lstCure);
            }
        }
    }
}
