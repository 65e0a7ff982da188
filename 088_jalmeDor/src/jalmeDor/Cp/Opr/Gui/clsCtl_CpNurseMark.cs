/*
 * Lets staff mark nursing work items as done at the current node of a patient's path. The method
 * pair works like the treatment version, with nursing calls on the manager object. m_FillListView
 * loads the items for the viewer's path id, node cursor and register id. It checks and colours red
 * each row whose checknurse value is non-empty, and records those indexes in listIndex.
 * SaveNurseWork collects only newly checked rows, asks the manager whether any is already
 * recorded, inserts them and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Cp.ValueObject;
using System.Data;

namespace jalmeDor.Cp.Opr.Gui
{
    class clsCtl_CpNurseMark : clsController_Base
    {
        frmCpNurseMark m_objViewer;
        /// <summary>
        /// Created once in the constructor; serves the load, duplicate check and insert calls.
        /// </summary>
        private clsDcl_CpDomainCpNurseMark m_objManage = null;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmCpNurseMark)frmMDI_Child_Base_in;
        }

        public clsCtl_CpNurseMark()
            : base()
        {
            m_objManage = new clsDcl_CpDomainCpNurseMark();
        }

        /// <summary>
        /// 保存护理工作
        /// </summary>
        public void SaveNurseWork()
        {
            long lngRes = 0L;
            //是否选择护理工作
            if (this.m_objViewer.lsvNurseMark.CheckedItems.Count <= 0)
            {
                MessageBox.Show(this.m_objViewer, "尚未未选择任何护理工作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<string> m_listSeqno = new List<string>();
            //获取选择的护理工作
            int count = this.m_objViewer.lsvNurseMark.Items.Count;//得到数组的个数
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    // An index in listIndex means the row was done when the list was last loaded,
                    // so it is left out. Example: rows 1 and 2 done, rows 0 and 1 checked, so only
                    // row 0 is sent.
                    if (this.m_objViewer.lsvNurseMark.Items[i].Checked && !this.m_objViewer.listIndex.Contains(i))
                    {
                        // Sends the item text, which m_FillListView took from column 2 of the
                        // result row.
                        m_listSeqno.Add(this.m_objViewer.lsvNurseMark.Items[i].SubItems[0].Text.ToString());
                    }
                }
            }

            if (m_listSeqno.Count > 0)
            {
                //检查是否有相同的记录
                bool m_bolFlag = false;

                // Passed by ref, so the manager can rewrite the list that the insert call below
                // receives.
                m_objManage.m_lngCpNurseWorkAlive(this.m_objViewer.m_strCpId,
                    this.m_objViewer.m_intNowNodeCusor, this.m_objViewer.m_strRegisterId, out m_bolFlag, ref m_listSeqno);
                //如果签入过给出提示
                if (m_bolFlag)
                {
                    MessageBox.Show(this.m_objViewer, "所选节点的诊疗工作已签入，不能重复添加！", "警 告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //保存护理工作
                lngRes = m_objManage.m_lngDoAddNewNurseWork(this.m_objViewer.m_strCpId,
                    this.m_objViewer.m_intNowNodeCusor, this.m_objViewer.m_strRegisterId, m_listSeqno, this.m_objViewer.LoginInfo.m_strEmpID);
                // Zero or a negative result means nothing was saved; the list is left as it was.
                if (lngRes <= 0)
                {
                    MessageBox.Show(this.m_objViewer, "保存失败!", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The reload turns the saved rows red and adds them to listIndex, so they are
                // excluded from the next save. No all-done notice follows here.
                this.m_FillListView();

                MessageBox.Show(this.m_objViewer, "保存成功!", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Shown when every checked row was already recorded.
                MessageBox.Show(this.m_objViewer, "此节点的诊疗工作已签入，不能重复添加！", "警 告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void m_FillListView()
        {
            DataTable m_dtbResult = null;

            m_objManage.m_lngGetCpNurse(this.m_objViewer.m_strCpId,
                this.m_objViewer.m_intNowNodeCusor, this.m_objViewer.m_strRegisterId, out m_dtbResult);
            // A null or empty result leaves the current list and listIndex untouched.
            if (m_dtbResult == null || m_dtbResult.Rows.Count == 0)
            {
                return;
            }
            this.m_objViewer.listIndex = new List<int>();
            this.m_objViewer.lsvNurseMark.Items.Clear();

            ListViewItem m_lstCure;
            for (int i = 0; i < m_dtbResult.Rows.Count; i++)
            {
                DataRow m_rowValue = m_dtbResult.Rows[i];
                m_lstCure = new ListViewItem(m_rowValue[2].ToString());

                // The done test is a non-empty trimmed checknurse value; that same value is kept
                // in Tag below.
                if (!string.IsNullOrEmpty(m_rowValue["checknurse"].ToString().Trim()))
                {
                    this.m_objViewer.listIndex.Add(i);
                    m_lstCure.Checked = true;
                    m_lstCure.BackColor = System.Drawing.Color.Red;
                }

                m_lstCure.Tag = m_rowValue["checknurse"].ToString().Trim();
                this.m_objViewer.lsvNurseMark.Items.Add(m_lstCure);
            }
        }
    }
}
