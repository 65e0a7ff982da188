using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 医嘱核对(frmOrderNurseConfirm)的控制类: 护士所属病区, 病区中医生已提交(1)或已停止(3)的医嘱及其金额, 审核与退回
    /// </summary>
    public class clsCtl_OrderNurseConfirm : clsController_Base
    {
        /// <summary>
        /// 医生已提交、待护士核对的医嘱状态
        /// </summary>
        public const int c_intCommitted = 1;

        /// <summary>
        /// 医生已停止、待护士审核停止的医嘱状态
        /// </summary>
        public const int c_intStopped = 3;

        /// <summary>
        /// 所选的待审核状态: 提交的医嘱或停止的医嘱
        /// </summary>
        private int m_intState
        {
            get { return m_objViewer.m_cboState.SelectedIndex == 1 ? c_intStopped : c_intCommitted; }
        }

        private frmOrderNurseConfirm m_objViewer;
        private clsDcl_OrderNurseConfirm m_objManage = new clsDcl_OrderNurseConfirm();

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmOrderNurseConfirm)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 装入登录者所属的病区(t_bse_deptemp), 选中第一个; 选中即列出其待核对医嘱
        /// </summary>
        internal void m_mthInit()
        {
            DataTable dtbArea = null;
            try
            {
                Inf_clsBIHNoTransation objSvc = clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                objSvc.m_lngFindAreaByEmpID(this.objPrincipal, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, out dtbArea, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件(Inf_clsBIHNoTransation.m_lngFindAreaByEmpID)操作异常，" + ex.Message);
            }
            if (dtbArea == null || dtbArea.Rows.Count == 0)
            {
                MessageBox.Show("当前登录者不属于任何病区!", "医嘱核对", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_objViewer.m_cboArea.DisplayMember = "deptname_vchr";
            m_objViewer.m_cboArea.ValueMember = "deptid_chr";
            m_objViewer.m_cboArea.DataSource = dtbArea;
        }

        /// <summary>
        /// 病区中待核对的医嘱, 每条一行(行的 Tag 为医嘱), 金额为其计费项目的单价乘数量之和
        /// </summary>
        internal void m_mthLoadOrders()
        {
            m_objViewer.m_dtvOrder.Rows.Clear();
            string strAreaID = m_objViewer.m_cboArea.SelectedValue as string;
            if (string.IsNullOrEmpty(strAreaID))
            {
                return;
            }
            List<clsBIHCanExecOrder> lstOrder;
            Dictionary<string, List<string>> dicRegOrder;
            Dictionary<string, List<clsChargeForDisplay>> dicCharge;
            m_objManage.m_lngGetOrderAndChargeByArea(strAreaID, m_intState, 0, out lstOrder, out dicRegOrder, out dicCharge, null);
            if (lstOrder == null)
            {
                m_objViewer.m_lblCount.Text = "";
                return;
            }
            foreach (clsBIHCanExecOrder objOrder in lstOrder)
            {
                double dblMoney = 0;
                if (dicCharge != null && dicCharge.ContainsKey(objOrder.m_strOrderID))
                {
                    foreach (clsChargeForDisplay objCharge in dicCharge[objOrder.m_strOrderID])
                    {
                        dblMoney += objCharge.m_dblMoney;
                    }
                }
                int intRow = m_objViewer.m_dtvOrder.Rows.Add(false, objOrder.m_strBedName, objOrder.m_strPatientName, objOrder.m_strExecuteTypeName,
                    objOrder.m_strName, objOrder.m_dmlDosage.ToString("0.####") + objOrder.m_strDosageUnit, objOrder.m_strExecFreqName,
                    objOrder.m_strDosetypeName, objOrder.m_dmlGet.ToString("0.####") + objOrder.m_strGetunit, dblMoney.ToString("0.00"),
                    objOrder.m_strCreator, objOrder.m_dtPostdate.ToString("yyyy-MM-dd HH:mm"));
                m_objViewer.m_dtvOrder.Rows[intRow].Tag = objOrder;
            }
            m_objViewer.m_lblCount.Text = m_objViewer.m_cboState.Text + " " + lstOrder.Count + " 条";
        }

        /// <summary>
        /// 勾选的医嘱
        /// </summary>
        private List<clsBIHCanExecOrder> m_lstCheckedOrders()
        {
            m_objViewer.m_dtvOrder.EndEdit();
            List<clsBIHCanExecOrder> lstOrder = new List<clsBIHCanExecOrder>();
            foreach (DataGridViewRow row in m_objViewer.m_dtvOrder.Rows)
            {
                if (Convert.ToBoolean(row.Cells["colSelect"].Value) && row.Tag is clsBIHCanExecOrder)
                {
                    lstOrder.Add((clsBIHCanExecOrder)row.Tag);
                }
            }
            return lstOrder;
        }

        /// <summary>
        /// 审核勾选的医嘱(提交的审核执行, 停止的审核停止); 未勾选时提示
        /// </summary>
        internal void m_mthConfirm()
        {
            List<clsBIHCanExecOrder> lstOrder = m_lstCheckedOrders();
            if (lstOrder.Count == 0)
            {
                MessageBox.Show("请勾选要审核的医嘱!", "医嘱核对", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ArrayList arrOrderID = new ArrayList();
            foreach (clsBIHCanExecOrder objOrder in lstOrder)
            {
                arrOrderID.Add(objOrder.m_strOrderID);
            }
            string strEmpID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            string strEmpName = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            long lngRes = m_intState == c_intStopped
                ? m_objManage.m_lngStopBihOrderConfirmer(arrOrderID, strEmpID, strEmpName, new List<clsBihRefCharge_VO>(), new List<clsOrgPChargeAmount>(), new List<string>())
                : m_objManage.m_lngUpdateBihOrderConfirmer(arrOrderID, strEmpID, strEmpName);
            if (lngRes <= 0)
            {
                MessageBox.Show("医嘱审核失败!", "医嘱核对", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            m_mthLoadOrders();
        }

        /// <summary>
        /// 以填写的原因退回勾选的医嘱; 未勾选或未填原因时提示
        /// </summary>
        internal void m_mthSendBack()
        {
            List<clsBIHCanExecOrder> lstOrder = m_lstCheckedOrders();
            string strReason = m_objViewer.m_txtBackReason.Text.Trim();
            if (lstOrder.Count == 0 || strReason.Length == 0)
            {
                MessageBox.Show("请勾选要退回的医嘱并填写退回原因!", "医嘱核对", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (clsBIHCanExecOrder objOrder in lstOrder)
            {
                if (m_objManage.m_lngUpdateBihOrderBack(objOrder.m_strOrderID, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName, strReason) <= 0)
                {
                    MessageBox.Show("医嘱 " + objOrder.m_strName + " 退回失败!", "医嘱核对", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            m_objViewer.m_txtBackReason.Clear();
            m_mthLoadOrders();
        }
    }
}
