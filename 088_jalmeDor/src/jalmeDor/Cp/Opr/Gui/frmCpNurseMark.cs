/*
 * Shows a checklist of nursing work for a clinical-path node and lets the nurse sign it. The
 * constructor stores the register id, path code, node number and node cursor. CreateController
 * builds a clsCtl_CpNurseMark, which fills the list when the form loads and saves the checked work
 * when the user signs. Some rows are locked: if a row's index is in listIndex and its Tag text is
 * non-empty, the two check handlers keep it checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;

namespace jalmeDor.Cp.Opr.Gui
{
    public partial class frmCpNurseMark : frmMDI_Child_Base
    {
        public string m_strRegisterId = string.Empty;   //记录主索引
        public string m_strCpId = string.Empty;     //项目编码

        /// <summary>
        /// `new int()` is 0, so both node fields start at 0 until the constructor sets them.
        /// </summary>
        public int m_intNowNode = new int();            //当前临床路径所在节点编号
        public int m_intNowNodeCusor = new int();       //当前临床路径所在节点指针
        /// <summary>
        /// Holds the row indexes that are candidates for locking. A listed row stays checked only
        /// while its Tag text is non-empty.
        /// </summary>
        public List<int> listIndex = new List<int>();

        private clsCtl_CpNurseMark m_objController = null;

        public frmCpNurseMark(string p_strRegisterId, string p_strCpId, int p_intNowNode, int p_intNowNodeCusor)
            : base()
        {
            this.InitializeComponent();
            this.m_strRegisterId = p_strRegisterId;
            this.m_strCpId = p_strCpId;
            this.m_intNowNode = p_intNowNode;
            this.m_intNowNodeCusor = p_intNowNodeCusor;
        }

        public override void CreateController()
        {
            this.m_objController = new clsCtl_CpNurseMark();
            // Also stored in the base class's objController, so the base and this form work with
            // the same controller.
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

		/// <summary>
		/// 退出
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdQuit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

        private void frmCpNurseMark_Load(object sender, EventArgs e)
        {
            // This relies on CreateController having already set m_objController.
            this.m_objController.m_FillListView();
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Each assignment raises ItemCheck, but a row that is already locked stays checked
            // whatever happens.
            for (int index = 0; index < lsvNurseMark.Items.Count; index++)
            {
                lsvNurseMark.Items[index].Checked = true;
            }
        }

        /// <summary>
        /// 签名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSignature_Click(object sender, EventArgs e)
        {
            this.m_objController.SaveNurseWork();
            // The form closes right after SaveNurseWork returns.
            this.Close();
        }

        private void lsvNurseMark_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (this.listIndex.Contains(e.Index))
            {
                string strCheck = this.lsvNurseMark.Items[e.Index].Tag.ToString();
                if (!string.IsNullOrEmpty(strCheck))
                {
                    // Replacing NewValue cancels an uncheck. For example, unchecking a listed row
                    // whose Tag is "1" leaves it checked.
                    e.NewValue = CheckState.Checked;
                }
            }
        }

        private void lsvNurseMark_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (this.listIndex.Contains(e.Item.Index))
            {
                string strCheck = this.lsvNurseMark.Items[e.Item.Index].Tag.ToString();
                if (!string.IsNullOrEmpty(strCheck))
                {
                    // ItemChecked runs after the change, so this puts a locked row back to checked
                    // if it was cleared by some other path.
                    this.lsvNurseMark.Items[e.Item.Index].Checked = true;
                }
            }
        }
    }
}
