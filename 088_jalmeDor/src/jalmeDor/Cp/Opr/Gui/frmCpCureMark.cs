/*
 * Shows a checkbox list that the controller fills on Load, and lets the user sign the checked
 * entries. The constructor stores the registration id, path id, node and node cursor in public
 * fields. CreateController builds a clsCtl_CpCureMark, stores it as the base objController and
 * passes this form to Set_GUI_Apperance. Load, signature and select-all all go through that
 * controller or the list, so CreateController must have run before any of them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor;

namespace jalmeDor.Cp.Opr.Gui
{
    public partial class frmCpCureMark : frmMDI_Child_Base
    {
		
        #region 成员变量
        public string m_strRegisterId = string.Empty;

        public string m_strCpId = string.Empty;

        public int m_intNowNode;

        public int m_intNowNodeCusor;

        /// <summary>
        /// Holds item indices that the two check handlers lock in the checked state. This form
        /// never adds to it, so it stays empty unless other code fills it.
        /// </summary>
        public List<int> listIndex = new List<int>(); 

        private clsCtl_CpCureMark m_objController;
        #endregion

		#region 构造函数
		public frmCpCureMark(string p_strRegisterId, string p_strCpId, int p_intNowNode, int p_intNowNodeCusor)
        {
            InitializeComponent();
            this.m_strRegisterId = p_strRegisterId;
            this.m_strCpId = p_strCpId;
            this.m_intNowNode = p_intNowNode;
            this.m_intNowNodeCusor = p_intNowNodeCusor;
        }
        #endregion

        public override void CreateController()
        {
            this.m_objController = new clsCtl_CpCureMark();
            this.objController = this.m_objController;
            this.objController.Set_GUI_Apperance(this);
        }
        #region 控制区
        private void m_cmdQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmCpNurseMark_Load(object sender, EventArgs e)
        {
            this.m_objController.m_FillListView();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Checks every row. Locked rows are already checked, so the lock handlers leave them
            // as they are.
            for (int i = 0; i < lsvCureMark.Items.Count; i++)
            {
                lsvCureMark.Items[i].Checked = true;
            }
        }

        private void m_cmdSignature_Click(object sender, EventArgs e)
        {
            // The form closes as soon as SaveCureWork returns, without looking at any result.
            this.m_objController.SaveCureWork();
            this.Close();
        }

        private void lsvCureMark_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes. For a listed index whose Tag text is
            // non-empty, setting NewValue to Checked makes an uncheck attempt leave the box
            // ticked.
            if (listIndex.Contains(e.Index))
            {
                string p_strTag = lsvCureMark.Items[e.Index].Tag.ToString();
                if (!string.IsNullOrEmpty(p_strTag))
                {
                    e.NewValue = CheckState.Checked;
                }
            }
        }

        private void lsvCureMark_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // ItemChecked fires after the change and acts as a second guard: it re-ticks a listed
            // item whose Tag text is non-empty.
            if (listIndex.Contains(e.Item.Index))
            {
                string p_strTag = lsvCureMark.Items[e.Item.Index].Tag.ToString();
                if (!string.IsNullOrEmpty(p_strTag))
                {
                    lsvCureMark.Items[e.Item.Index].Checked = true;
                }
            }
        }
        #endregion
    }
}
