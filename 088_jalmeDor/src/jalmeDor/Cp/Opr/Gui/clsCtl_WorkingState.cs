/*
 * Shows which treatment and nursing work items of a patient's path were executed and which are
 * still pending, filtered by three combo boxes on the viewer. m_SearchResult makes two manager
 * calls, each returning a treatment table and a nursing table: first the executed items, then the
 * not-executed ones. Four blocks then append rows to one list view: executed treatment, executed
 * nursing, pending treatment, pending nursing. The list is cleared only once, before the first
 * block. m_FillListView simply runs the same search.
 */
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Cp.ValueObject;
using System.Data;

namespace jalmeDor.Cp.Opr.Gui
{
    class clsCtl_WorkingState : clsController_Base
    {
        frmWorkingState m_objViewer;
        /// <summary>
        /// Built in the constructor; supplies both the executed and the not-executed tables.
        /// </summary>
        private clsDcl_CpDomainWorkingState m_objManage = null;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmWorkingState)frmMDI_Child_Base_in;
        }

        public clsCtl_WorkingState()
            : base()
        {
            m_objManage = new clsDcl_CpDomainWorkingState();
        }

        public void m_FillListView()
        {
            this.m_SearchResult();
        }

        public void m_SearchResult()
        {
            DataTable m_dtbCure = null;
            DataTable m_dtbNurse = null;
            // Both tables are fetched on every search, whatever the filters, and filtering happens
            // locally.
            m_objManage.m_lngGetCpWorkExcute(this.m_objViewer.m_strCpId,
                this.m_objViewer.m_strRegisterId, out m_dtbCure, out m_dtbNurse);
            // Cleared once here, so the four blocks below add to one combined list.
            this.m_objViewer.lsvWorkState.Items.Clear();

            // From these checks, work-class index 0 means both kinds, 1 treatment only and 2
            // nursing only; result index 0 means both, 1 executed only and 2 pending only. A combo
            // with no selection (-1) matches no block, so the list stays empty.
            if ((this.m_objViewer.cobWorkClass.SelectedIndex == 0) || (this.m_objViewer.cobWorkClass.SelectedIndex == 1))
            {
                if ((this.m_objViewer.cobResult.SelectedIndex == 0) || (this.m_objViewer.cobResult.SelectedIndex == 1))
                {
                    if (m_dtbCure != null && m_dtbCure.Rows.Count != 0)
                    {
                        DataRow[] m_rowResult = null;
                        // The node combo's index is used directly as the node number, so its items
                        // must be ordered by node. Example: index 3 keeps rows whose
                        // curenodeno_int is 3.
                        if (this.m_objViewer.cobNode.SelectedIndex != 0)
                        {
                            m_rowResult = m_dtbCure.Select("curenodeno_int =" + this.m_objViewer.cobNode.SelectedIndex.ToString());
                        }
                        else
                        {
                            // Select with no filter returns every row.
                            m_rowResult = m_dtbCure.Select();
                        }
                        // Each row fills six columns in a fixed order; the cells are read by
                        // position, so the service's column order must not change.
                        for (int i = 0; i < m_rowResult.Length; i++)
                        {
                            ListViewItem m_lstResult = new ListViewItem(m_rowResult[i][7].ToString());// 进入节点
                            m_lstResult.SubItems.Add("诊疗工作");//工作类型
                            m_lstResult.SubItems.Add(m_rowResult[i][3].ToString());//工作项目
                            m_lstResult.SubItems.Add("已执行");//执行状态
                            m_lstResult.SubItems.Add(m_rowResult[i][6].ToString());//执行人
                            m_lstResult.SubItems.Add(m_rowResult[i][5].ToString());//执行时间
                            this.m_objViewer.lsvWorkState.Items.Add(m_lstResult);
                        }
                    
                    }
                }
            }

            if ((this.m_objViewer.cobWorkClass.SelectedIndex == 0) || (this.m_objViewer.cobWorkClass.SelectedIndex == 2))
            {
                if ((this.m_objViewer.cobResult.SelectedIndex == 0) || (this.m_objViewer.cobResult.SelectedIndex == 1))
                {
                    if (m_dtbNurse != null && m_dtbNurse.Rows.Count != 0)
                    {
                        DataRow[] m_rowResult = null;
                        if (this.m_objViewer.cobNode.SelectedIndex != 0)
                        {
                            // Executed nursing rows are filtered on nursenodeno_int, not the
                            // treatment column.
                            m_rowResult = m_dtbNurse.Select("nursenodeno_int =" + this.m_objViewer.cobNode.SelectedIndex.ToString());
                        }
                        else
                        {
                            m_rowResult = m_dtbNurse.Select();
                        }
                        for (int i = 0; i < m_rowResult.Length; i++)
                        {
                            ListViewItem m_lstResult = new ListViewItem(m_rowResult[i][7].ToString());// 进入节点
                            m_lstResult.SubItems.Add("护理工作");//工作类型
                            m_lstResult.SubItems.Add(m_rowResult[i][3].ToString());//工作项目
                            m_lstResult.SubItems.Add("已执行");//执行状态
                            m_lstResult.SubItems.Add(m_rowResult[i][6].ToString());//执行人
                            m_lstResult.SubItems.Add(m_rowResult[i][5].ToString());//执行时间
                            this.m_objViewer.lsvWorkState.Items.Add(m_lstResult);
                        }

                    }
                }
            }

            // Reset so the next call's out values replace the executed tables.
            m_dtbCure = null;
            m_dtbNurse = null;
            // Returns the pending (not executed) treatment and nursing items for the same path and
            // registration.
            m_objManage.m_lngGetCpWorkExcuteNo(this.m_objViewer.m_strCpId,
                this.m_objViewer.m_strRegisterId, out m_dtbCure, out m_dtbNurse);

            if ((this.m_objViewer.cobWorkClass.SelectedIndex == 0) || (this.m_objViewer.cobWorkClass.SelectedIndex == 1))
            {
                if ((this.m_objViewer.cobResult.SelectedIndex == 0) || (this.m_objViewer.cobResult.SelectedIndex == 2))
                {
                    if (m_dtbCure != null && m_dtbCure.Rows.Count != 0)
                    {
                        DataRow[] m_rowResult = null;
                        if (this.m_objViewer.cobNode.SelectedIndex != 0)
                        {
                            // Pending treatment rows use a third node column, treatnodeno_int.
                            m_rowResult = m_dtbCure.Select("treatnodeno_int =" + this.m_objViewer.cobNode.SelectedIndex.ToString());
                        }
                        else
                        {
                            m_rowResult = m_dtbCure.Select();
                        }
                        for (int i = 0; i < m_rowResult.Length; i++)
                        {
                            // Pending rows have a different layout from executed ones: the node is
                            // in column 3 and the item in column 1, and executor and time are left
                            // blank.
                            ListViewItem m_lstResult = new ListViewItem(m_rowResult[i][3].ToString());// 诊疗工作该未执行的节点
                            m_lstResult.SubItems.Add("诊疗工作");//工作类型
                            m_lstResult.SubItems.Add(m_rowResult[i][1].ToString());//工作项目
                            m_lstResult.SubItems.Add("未执行");//执行状态
                            m_lstResult.SubItems.Add("");//执行人
                            m_lstResult.SubItems.Add("");//执行时间
                            this.m_objViewer.lsvWorkState.Items.Add(m_lstResult);
                        }

                    }
                }
            }

            if ((this.m_objViewer.cobWorkClass.SelectedIndex == 0) || (this.m_objViewer.cobWorkClass.SelectedIndex == 2))
            {
                if ((this.m_objViewer.cobResult.SelectedIndex == 0) || (this.m_objViewer.cobResult.SelectedIndex == 2))
                {
                    if (m_dtbNurse != null && m_dtbNurse.Rows.Count != 0)
                    {
                        DataRow[] m_rowResult = null;
                        if (this.m_objViewer.cobNode.SelectedIndex != 0)
                        {
                            // Pending nursing rows are filtered on nursenodeno_int, the same
                            // column name as executed nursing.
                            m_rowResult = m_dtbNurse.Select("nursenodeno_int =" + this.m_objViewer.cobNode.SelectedIndex.ToString());
                        }
                        else
                        {
                            m_rowResult = m_dtbNurse.Select();
                        }
                        for (int i = 0; i < m_rowResult.Length; i++)
                        {
                            ListViewItem m_lstResult = new ListViewItem(m_rowResult[i][3].ToString());// 护理工作该未执行的节点
                            m_lstResult.SubItems.Add("护理工作");//工作类型
                            m_lstResult.SubItems.Add(m_rowResult[i][1].ToString());//工作项目
                            m_lstResult.SubItems.Add("未执行");//执行状态
                            m_lstResult.SubItems.Add("");//执行人
                            m_lstResult.SubItems.Add("");//执行时间
                            this.m_objViewer.lsvWorkState.Items.Add(m_lstResult);
                        }

                    }
                }
            }
        }
    }
}
