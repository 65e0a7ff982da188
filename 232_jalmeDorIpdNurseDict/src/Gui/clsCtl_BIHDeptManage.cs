/*
 * Fills a form's flat list of system departments and its configured department tree from a domain
 * object, and copies a chosen tree entry into the edit fields. Set_GUI_Apperance must run before
 * any other method, because it stores the form that every loader and setter writes into.
 * m_mthRefresh reloads the list and then the tree; the add and delete calls go straight to the
 * domain object and do not refresh the view themselves.
 */
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    internal class clsCtl_BIHDeptManage : clsController_Base
    {
        private clsDcl_BIHDeptManage m_objDomain;

        internal int m_intUpdateFlags;  //缓存修改标记，用于底层方法

        //Viewer
        private frmBIHDeptManage m_objViewer;

        public clsCtl_BIHDeptManage()
        {
            m_objDomain = new clsDcl_BIHDeptManage();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws if the child form passed in is not a frmBIHDeptManage.
            m_objViewer = (frmBIHDeptManage)frmMDI_Child_Base_in;
        }

        internal void m_mthInit()
        {
            // Needs at least one item in the level combo box, otherwise setting index 0 throws.
            m_objViewer.m_cboLevel.SelectedIndex = 0;
        }

        internal void m_mthLoadSysDept()
        {
            m_objViewer.m_lsvSysDept.Items.Clear();

            clsSysDeptInfo[] p_objDeptInfoArr = null;

            long lngRes = m_objDomain.m_lngGetSysDeptInfo(out p_objDeptInfoArr);
            // A non-positive result or a null array leaves the list empty, since it was already
            // cleared above.
            if (lngRes > 0 && p_objDeptInfoArr != null)
            {
                ListViewItem lviItem = null;
                foreach (clsSysDeptInfo obj in p_objDeptInfoArr)
                {
                    lviItem = new ListViewItem(obj.m_strDeptName);
                    // The Tag carries the department ID, so a selected item can be mapped back to
                    // its department without using the displayed name.
                    lviItem.Tag = obj.m_strDeptID;
                    m_objViewer.m_lsvSysDept.Items.Add(lviItem);
                }
            }
        }

        internal void m_mthLoadConfigDept()
        {
            m_objViewer.m_trvRptDept.Nodes.Clear();
            clsConfigDeptInfo[] p_objConfigInfoArr = null;

            long lngRes = m_objDomain.m_lngGetConfigDeptTree(out p_objConfigInfoArr);

            if (lngRes > 0 && p_objConfigInfoArr != null)
            {
                TreeNode p_trnSon = null;
                int intLength = p_objConfigInfoArr.Length;
                for (int i = 0; i < intLength; i++)
                {
                    p_trnSon = new TreeNode(p_objConfigInfoArr[i].m_strDeptName);
                    // The node's Name is the Seq value, and m_mthAddNode finds parents by Name, so
                    // a child's parent ID must equal its parent's Seq.
                    p_trnSon.Name = p_objConfigInfoArr[i].m_strSeq;
                    p_trnSon.Tag = p_objConfigInfoArr[i];
                    // Parents must come earlier in the array than their children; a child whose
                    // parent is not yet in the tree is silently left out.
                    m_mthAddNode(p_objConfigInfoArr[i].m_strParentDeptID, p_trnSon);
                }

                m_objViewer.m_trvRptDept.ExpandAll();
            }
        }

        private void m_mthAddNode(string strParentID, TreeNode p_trnSon)
        {
            if (string.IsNullOrEmpty(strParentID))
            {
                m_objViewer.m_trvRptDept.Nodes.Add(p_trnSon);
                return;
            }

            // Find with true searches every level by node Name; if several nodes share the key,
            // only the first one receives the child.
            TreeNode[] p_trcheck = m_objViewer.m_trvRptDept.Nodes.Find(strParentID, true);
            if (p_trcheck != null && p_trcheck.Length > 0)
            {
                p_trcheck[0].Nodes.Add(p_trnSon);
            }
        }

        internal void m_mthSetView(clsConfigDeptInfo p_objConfigDeptInfo)
        {
            m_objViewer.m_txtDeptName.Text = p_objConfigDeptInfo.m_strDeptName;
            m_objViewer.m_cboLevel.Text = p_objConfigDeptInfo.m_intLevel.ToString();
            m_objViewer.m_txtBedNum.Text = p_objConfigDeptInfo.m_intBedNum.ToString();
            // Only 0 clears the box; any other value, such as 2 or -1, ticks it.
            if (p_objConfigDeptInfo.m_intVisible == 0)
            {
                m_objViewer.m_chkVisible.Checked = false;
            }
            else
            {
                m_objViewer.m_chkVisible.Checked = true;
            }
        }

        internal long m_lngAddConfigDeptInfo(clsConfigDeptInfo p_objConfigDeptInfo, int p_intUpdateFlags)
        {
            return m_objDomain.m_lngAddConfigDeptInfo(p_objConfigDeptInfo, p_intUpdateFlags);
        }

        public long m_lngDelConfigDeptInfo(string p_strSeq)
        {
            return m_objDomain.m_lngDelConfigDeptInfo(p_strSeq);
        }

        internal void m_mthRefresh()
        {
            m_mthLoadSysDept();
            m_mthLoadConfigDept();
        }

    }
}
