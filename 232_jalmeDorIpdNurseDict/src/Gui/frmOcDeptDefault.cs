/*
 * Hosts the department tree, category combo box and mapping grid laid out in the designer partial,
 * and passes user actions to clsCtl_OcDeptDefault. CreateController attaches that controller. Load
 * fills the tree and then the combo box, and combo changes, tree selections and grid content
 * clicks each call a matching controller method.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    public partial class frmOcDeptDefault : frmMDI_Child_Base
    {
        public frmOcDeptDefault()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_OcDeptDefault();
            objController.Set_GUI_Apperance(this);

        }

        /// <summary>
        /// The as cast yields null if CreateController set another controller type, and the call on
        /// it would then throw a NullReferenceException.
        /// </summary>
        private void frmOcDeptDefault_Load(object sender, EventArgs e)
        {
            (objController as clsCtl_OcDeptDefault).FillDepartTree();
            (objController as clsCtl_OcDeptDefault).FillPerformCateCmb();
        }

        private void m_cmbPerformCate_SelectedIndexChanged(object sender, EventArgs e)
        {
            (objController as clsCtl_OcDeptDefault).OrderCateIdChanged();
        }

        private void tvDept_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // When no node is selected and the tree is not empty, the first root node is selected.
            // The controller still receives e.Node, the node that the event reports.
            if (m_tvDept.SelectedNode == null && m_tvDept.Nodes.Count > 0)
            {
                m_tvDept.SelectedNode = m_tvDept.Nodes[0];
            }
            TreeNode selectNode = e.Node;
            (objController as clsCtl_OcDeptDefault).DetpTNAfterSelect(selectNode);

        }
   
        private void m_dtgOcDeptList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
           
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_dtgOcDeptList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void m_dtgOcDeptList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
           
        }

        private void m_dtgOcDeptList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Only content clicks, such as toggling the ifDefault check box, reach the controller. The
        /// event args are passed on so the controller can locate the row and column.
        /// </summary>
        private void m_dtgOcDeptList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            (objController as clsCtl_OcDeptDefault).DefaultPerformDeptChanged(e);
        }
  
    }
}
