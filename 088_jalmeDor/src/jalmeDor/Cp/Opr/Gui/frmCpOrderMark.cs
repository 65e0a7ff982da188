/*
 * Works like the treatment signing form, but uses a clsCtl_CpOrderMark controller and has no node
 * cursor. CreateController wires the controller into the base objController and the GUI, and Load
 * asks it to fill the two-column checkbox list. Select-all ticks every row, and the sign button
 * calls SaveCureWork and then closes the form. Listed rows with a non-empty Tag cannot be
 * unchecked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Cp.Opr.Gui
{
    public partial class frmCpOrderMark : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
		
        #region 成员变量
        public string m_strRegisterId = string.Empty;

        public string m_strCpId = string.Empty;

        public int m_intNowNode;

        /// <summary>
        /// Indices of rows that stay checked. Nothing in this form adds to it.
        /// </summary>
        public List<int> listIndex = new List<int>(); 

        private clsCtl_CpOrderMark m_objController;
		#endregion

        #region 构造函数
        public frmCpOrderMark(string p_strRegisterId, string p_strCpId, int p_intNowNode)
        {
            InitializeComponent();
            this.m_strRegisterId = p_strRegisterId;
            this.m_strCpId = p_strCpId;
            this.m_intNowNode = p_intNowNode;
        }
        #endregion

        public override void CreateController()
        {
            this.m_objController = new clsCtl_CpOrderMark();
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
            for (int i = 0; i < lsvCureMark.Items.Count; i++)
            {
                lsvCureMark.Items[i].Checked = true;
            }
        }

        private void m_cmdSignature_Click(object sender, EventArgs e)
        {
            // Closes right after the save call, whatever it did.
            this.m_objController.SaveCureWork();
            this.Close();
        }

        private void lsvCureMark_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Runs before the change. Forcing NewValue to Checked stops a listed row with a
            // non-empty Tag from being unticked.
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
            // Runs after the change and re-ticks the same kind of row, so both events keep the
            // lock.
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
