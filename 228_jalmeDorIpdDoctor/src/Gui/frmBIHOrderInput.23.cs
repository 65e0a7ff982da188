using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱录入界面: 构造、列表过滤、批量删除/作废、修改、金额合计等被各处调用的方法
    /// </summary>
    public partial class frmBIHOrderInput
    {
        /// <summary>
        /// 构造时调用: 建立界面与业务控制, 挂上过滤条件的事件
        /// </summary>
        private void m_mthConstruction()
        {
            InitializeComponent();
            m_objDomain = new clsBIHOrderInputDomain(this);
            this.m_cboOrderList.SelectionChangeCommitted += new EventHandler(m_cboOrderList_SelectionChangeCommitted);
            this.m_rdoToday.CheckedChanged += new EventHandler(m_mthShowConditionChange);
            this.m_rdoAllDay.CheckedChanged += new EventHandler(m_mthShowConditionChange);
            this.m_rdoLongType.CheckedChanged += new EventHandler(m_mthShowConditionChange);
            this.m_rdoTempType.CheckedChanged += new EventHandler(m_mthShowConditionChange);
            this.m_chkNeedFeel.CheckedChanged += new EventHandler(m_mthShowConditionChange);
            this.seachClass.SelectedIndexChanged += new EventHandler(seachClass_SelectedIndexChanged);
            this.m_dtvOrder.CellMouseClick += new DataGridViewCellMouseEventHandler(m_dtvOrder_CellMouseClick);
        }

        /// <summary>
        /// 医嘱列表过滤类型改变后重读医嘱
        /// </summary>
        private void m_cboOrderList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            m_blnRefrush = true;
            this.Cursor = Cursors.WaitCursor;
            m_objDomain.m_mthLoadOrderList();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 只看长期医嘱
        /// </summary>
        private void LongBihorderSet()
        {
            m_rdoLongType.Checked = true;
        }

        /// <summary>
        /// 只看临时医嘱
        /// </summary>
        private void ShortBihorderSet()
        {
            m_rdoTempType.Checked = true;
        }

        /// <summary>
        /// 视图切换按钮的文字跟随当前视图(Tag: "1" 长嘱, "2" 临嘱)
        /// </summary>
        private void setTheChgViewButton()
        {
            string strView = m_cmdChgView.Tag == null ? "" : m_cmdChgView.Tag.ToString();
            if (strView == "1") m_cmdChgView.Text = "长嘱单";
            else if (strView == "2") m_cmdChgView.Text = "临嘱单";
        }

        /// <summary>
        /// 明细中的时间、频率、用法是否可改(子医嘱跟随主医嘱, 不可改)
        /// </summary>
        private void EnableTheBihDetailControl(bool p_blnEnable)
        {
            m_ctlOrderDetail.m_dtStartTime2.Enabled = p_blnEnable;
            m_ctlOrderDetail.m_dtFinishTime2.Enabled = p_blnEnable;
            m_ctlOrderDetail.m_txtExecuteFreq.Enabled = p_blnEnable;
            m_ctlOrderDetail.m_txtDosageType.Enabled = p_blnEnable;
        }

        /// <summary>
        /// 该医嘱的类别是否可追加次数(医嘱类别的 APPENDVIEWTYPE 为 1)
        /// </summary>
        private bool m_getCanAPPENDVIEWTYPE(clsBIHOrder p_objOrder)
        {
            if (p_objOrder == null || m_htOrderCate == null || !m_htOrderCate.ContainsKey(p_objOrder.m_strOrderDicCateID)) return false;
            clsT_aid_bih_ordercate_VO objCate = m_htOrderCate[p_objOrder.m_strOrderDicCateID];
            return objCate != null && objCate.m_intAPPENDVIEWTYPE_INT == 1;
        }

        /// <summary>
        /// 由明细取修改后的医嘱: 主医嘱取全部内容, 子医嘱取子医嘱可改的内容
        /// </summary>
        internal void m_objGetChangedOrder(ref clsBIHOrder p_objOrder, bool p_blnIsParent)
        {
            p_objOrder = p_blnIsParent ? m_objGetOrder(p_objOrder) : m_objGetSubOrder(p_objOrder);
        }

        /// <summary>
        /// 修改(Ctrl+M): 把选中的医嘱放入明细编辑
        /// </summary>
        private void m_cmdChange_Click(object sender, EventArgs e)
        {
            if (m_ConfirmHaveOrder() == 0) return;
            clsBIHOrder objOrder = m_dtvOrder.SelectedRows[0].Tag as clsBIHOrder;
            if (objOrder == null) return;
            m_objCurrentOrder = objOrder;
            m_mthShowCurrentOrder(objOrder);
            m_objDomain.m_SetDisplayOrderEditState(clsBIHOrderInputDomain.DisplayTpyeEnum.MODIFY);
        }

        /// <summary>
        /// 新开医嘱金额合计
        /// </summary>
        private void m_cmdMoneyCount_Click(object sender, EventArgs e)
        {
            if (m_ConfirmPatient() == 0) return;
            decimal decSum = 0;
            long lngRes = m_objDomain.m_lngMoneyCountNewOrder(m_ctlPatient.m_objPatient.m_strRegisterID, out decSum);
            if (lngRes > 0)
            {
                MessageBox.Show("新开医嘱金额合计: " + decSum.ToString("0.00") + " 元", "金额合计", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 删除选中的医嘱(连同同方号的医嘱): 先检查权限和状态, 有不能删除的给出提示
        /// </summary>
        private void m_cmdDelete2_Click(object sender, EventArgs e)
        {
            if (m_ConfirmHaveOrder() == 0) return;
            string strMessage;
            ArrayList arrOrderSameNo;
            m_blComfirmDeleteMessage(out strMessage, out arrOrderSameNo);
            if (!string.IsNullOrEmpty(strMessage))
            {
                MessageBox.Show(strMessage, "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (arrOrderSameNo == null || arrOrderSameNo.Count == 0) return;
            if (MessageBox.Show("确定删除选中的 " + arrOrderSameNo.Count + " 条医嘱吗?", "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            List<string> lstID = new List<string>();
            foreach (clsBIHOrder objOrder in arrOrderSameNo)
            {
                if (!lstID.Contains(objOrder.m_strOrderID)) lstID.Add(objOrder.m_strOrderID);
            }
            long lngRes = m_objDomain.m_lngDeleteOrder(lstID.ToArray());
            if (lngRes <= 0)
            {
                MessageBox.Show("删除医嘱失败!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            m_objDomain.m_mthLoadOrderList();
        }

        /// <summary>
        /// 作废选中的医嘱(连同同方号的医嘱): 先检查状态和退费, 有不能作废的给出提示
        /// </summary>
        private void m_lngBlankOut()
        {
            string strMessage;
            ArrayList arrOrderSameNo;
            List<string> lstMedOrderID;
            List<string> lstNotMedOrderID;
            string strBlock = m_blComfirmBlankOutMessage(out strMessage, out arrOrderSameNo, out lstMedOrderID, out lstNotMedOrderID);
            if (!string.IsNullOrEmpty(strMessage))
            {
                MessageBox.Show(strMessage, "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (arrOrderSameNo == null || arrOrderSameNo.Count == 0) return;
            string strAsk = "确定作废选中的 " + arrOrderSameNo.Count + " 条医嘱吗?";
            if (!string.IsNullOrEmpty(strBlock)) strAsk = "以下医嘱已执行:" + strBlock + "\r\n" + strAsk;
            if (MessageBox.Show(strAsk, "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            List<string> lstID = new List<string>();
            foreach (clsBIHOrder objOrder in arrOrderSameNo)
            {
                if (!lstID.Contains(objOrder.m_strOrderID)) lstID.Add(objOrder.m_strOrderID);
            }
            long lngRes = m_objDomain.m_lngBlankOutOrder(lstID.ToArray(), LoginInfo.m_strEmpID, LoginInfo.m_strEmpName, lstMedOrderID, new List<string>(), new List<string>());
            if (lngRes <= 0)
            {
                MessageBox.Show("作废医嘱失败!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            m_objDomain.m_mthLoadOrderList();
        }

        /// <summary>
        /// 单击医嘱: 费用提示列表可见时显示该医嘱的收费明细
        /// </summary>
        internal void m_dtvOrder_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!m_IsDisPlayToolTip || m_dtvOrder.SelectedRows.Count == 0) return;
            List<clsBIHOrder> lstOrder = new List<clsBIHOrder>();
            foreach (DataGridViewRow row in m_dtvOrder.SelectedRows)
            {
                clsBIHOrder objOrder = row.Tag as clsBIHOrder;
                if (objOrder != null) lstOrder.Add(objOrder);
            }
            m_objDomain.m_DisPlayToolTipListView(lstOrder.ToArray(), m_lsvToolTip);
        }
    }
}
