using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱提交: Find_Order2 读出当前医生(或全部开单人)为该病人新开的待提交医嘱放入 m_dtvOrder,
    /// m_cmdCommit_Click 把列表中的医嘱提交(m_lngPostOrder). 医嘱录入界面不显示本窗口, 直接调用这两个方法.
    /// </summary>
    public class frmBIHOrderCommit : Form
    {
        #region 调用方设置的参数
        public clsLoginInfo LoginInfo = clsGlobalValueTool.m_ObjGlobalLoginInfo;
        public bool m_blnCloseAfterCommit = false;
        public bool m_blCommitControl = false;
        public bool m_blSendLisBill = false;
        public Dictionary<string, clsT_aid_bih_ordercate_VO> m_htOrderCate = null;
        public int m_intLisDiscountNum = 0;
        public decimal m_decLisDiscountMount = 0;
        public bool m_blLisDiscount = false;
        public string m_strLisPARMVALUE_VCHR = "";
        public jalmeDor.Base.ValueObject.clsSPECORDERCATE m_objSpecateVo = null;
        public bool blnFillApplyBill = false;
        public bool blnPacsInterFace = false;
        public bool blnLisInterFace = false;
        public int m_intComfirm = -1;
        public int m_intTypePControl = 0;
        public List<string> m_lstDecimalOrderInput = null;
        public bool m_blnCheckMed1503 = false;
        public List<string> m_glstPacsDept = null;
        public int m_intNursesView = 0;
        public string m_strRegisterID = "";
        public clsBIHPatientInfo m_objPatientInfo = null;
        public int m_intDigitalSign = 0;
        public bool m_blnLisInterFace1147 = false;
        public string m_strDiagnose = "";
        public Dictionary<string, clsBIHCheckRequisitionVO> m_dtnBIHChecReqVo = null;
        #endregion

        /// <summary>待提交的医嘱(行的 Tag 为 clsCommitOrder)</summary>
        public DataGridView m_dtvOrder;

        public frmBIHOrderCommit()
        {
            this.Text = "医嘱提交";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(640, 400);
            m_dtvOrder = new DataGridView();
            m_dtvOrder.Dock = DockStyle.Fill;
            m_dtvOrder.AllowUserToAddRows = false;
            m_dtvOrder.ReadOnly = true;
            m_dtvOrder.RowHeadersVisible = false;
            m_dtvOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dtvOrder.Columns.Add("colRecipeNo", "方号");
            m_dtvOrder.Columns.Add("colType", "类型");
            m_dtvOrder.Columns.Add("colName", "医嘱名称");
            m_dtvOrder.Columns.Add("colDosage", "剂量");
            m_dtvOrder.Columns.Add("colFreq", "频率");
            m_dtvOrder.Columns.Add("colUsage", "用法");
            m_dtvOrder.Columns.Add("colPrice", "金额");
            m_dtvOrder.Columns["colName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Button cmdCommit = new Button();
            cmdCommit.Text = "提交(&S)";
            cmdCommit.Dock = DockStyle.Bottom;
            cmdCommit.Click += new EventHandler(m_cmdCommit_Click);
            this.Controls.Add(m_dtvOrder);
            this.Controls.Add(cmdCommit);
        }

        public frmBIHOrderCommit(bool p_blCommitControl, bool p_blSendLisBill, Dictionary<string, clsT_aid_bih_ordercate_VO> p_htOrderCate)
            : this()
        {
            m_blCommitControl = p_blCommitControl;
            m_blSendLisBill = p_blSendLisBill;
            m_htOrderCate = p_htOrderCate;
        }

        /// <summary>
        /// 计算每条医嘱的金额(单价 x 领量)
        /// </summary>
        public void SetThePrice(ref ArrayList p_arrOrder)
        {
            if (p_arrOrder == null) return;
            foreach (object obj in p_arrOrder)
            {
                clsCommitOrder objOrder = obj as clsCommitOrder;
                if (objOrder != null)
                {
                    objOrder.m_decTotalPrice = objOrder.m_dmlPrice * objOrder.m_dmlGet;
                }
            }
        }

        /// <summary>
        /// 读出待提交医嘱: p_strEmpID 开的(p_blnChangeCreator 时不限开单人)该病人医嘱
        /// </summary>
        public void Find_Order2(string p_strEmpID, string p_strRegisterID, bool p_blnChangeCreator)
        {
            m_strRegisterID = p_strRegisterID;
            m_dtvOrder.Rows.Clear();
            clsCommitOrder[] arrOrder = null;
            clsDcl_OrderCommit objDcl = new clsDcl_OrderCommit();
            long lngRes = objDcl.m_lngGetOrderCommit(p_strEmpID, p_strRegisterID, p_blnChangeCreator, out arrOrder);
            if (lngRes <= 0 || arrOrder == null) return;
            ArrayList arlOrder = new ArrayList(arrOrder);
            SetThePrice(ref arlOrder);
            foreach (clsCommitOrder objOrder in arrOrder)
            {
                int intRow = m_dtvOrder.Rows.Add(objOrder.m_intRecipenNo, objOrder.m_strExecuteTypeName, objOrder.m_strName,
                    objOrder.m_dmlDosage.ToString("0.####") + objOrder.m_strDosageUnit, objOrder.m_strExecFreqName, objOrder.m_strDosetypeName,
                    objOrder.m_decTotalPrice.ToString("0.00"));
                m_dtvOrder.Rows[intRow].Tag = objOrder;
            }
        }

        /// <summary>
        /// 提交列表中的全部医嘱
        /// </summary>
        public void m_cmdCommit_Click(object sender, EventArgs e)
        {
            List<string> lstOrderID = new List<string>();
            foreach (DataGridViewRow row in m_dtvOrder.Rows)
            {
                clsCommitOrder objOrder = row.Tag as clsCommitOrder;
                if (objOrder != null && !lstOrderID.Contains(objOrder.m_strOrderID))
                {
                    lstOrderID.Add(objOrder.m_strOrderID);
                }
            }
            if (lstOrderID.Count == 0) return;
            clsDcl_OrderCommit objDcl = new clsDcl_OrderCommit();
            long lngRes = objDcl.m_lngPostOrder(lstOrderID.ToArray(), LoginInfo.m_strEmpID, LoginInfo.m_strEmpName);
            if (lngRes <= 0)
            {
                MessageBox.Show("医嘱提交失败!", "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_dtvOrder.Rows.Clear();
            if (m_blnCloseAfterCommit && this.Visible)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }

    /// <summary>
    /// 医嘱提交的服务调用
    /// </summary>
    internal class clsDcl_OrderCommit : clsDcl_GetSvcObject
    {
        public long m_lngGetOrderCommit(string p_strEmpID, string p_strRegisterID, bool p_blnChangeCreator, out clsCommitOrder[] p_objCommitOrderArr)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngGetOrderCommitByEmpIDAndRegisterID(objPrincipal, p_strEmpID, p_strRegisterID, out p_objCommitOrderArr, p_blnChangeCreator, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngPostOrder(string[] p_strOrderIDArr, string p_strDoctorID, string p_strDoctorName)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngPostOrder(objPrincipal, p_strOrderIDArr, p_strDoctorID, p_strDoctorName, DateTime.Now, null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
