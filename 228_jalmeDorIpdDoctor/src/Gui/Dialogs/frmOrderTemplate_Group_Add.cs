using System;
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
    /// 医嘱存为组套: 输入组套名称和共享类型, 把选中的医嘱作为组套明细保存(m_lngSaveOrderGroupDetailNew).
    /// </summary>
    public class frmOrderTemplate_Group_Add : Form
    {
        /// <summary>医嘱分类</summary>
        public Dictionary<string, clsT_aid_bih_ordercate_VO> m_htOrderCate = null;
        private jalmeDor.Base.ValueObject.clsSPECORDERCATE m_objSpecateVo = null;
        private clsBIHOrder[] m_arrOrder;
        private TextBox m_txtName;
        private TextBox m_txtUserCode;
        private ComboBox m_cboShareType;
        private ListView m_lsvOrder;

        public frmOrderTemplate_Group_Add(clsBIHOrder[] p_arrOrder, Dictionary<string, clsT_aid_bih_ordercate_VO> p_htOrderCate, jalmeDor.Base.ValueObject.clsSPECORDERCATE p_objSpecateVo)
        {
            m_arrOrder = p_arrOrder ?? new clsBIHOrder[0];
            m_htOrderCate = p_htOrderCate;
            m_objSpecateVo = p_objSpecateVo;
            this.Text = "存为医嘱组套";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(520, 360);
            Label lblName = new Label(); lblName.Text = "组套名称"; lblName.AutoSize = true; lblName.Location = new Point(8, 12);
            m_txtName = new TextBox(); m_txtName.Location = new Point(70, 8); m_txtName.Width = 180;
            Label lblCode = new Label(); lblCode.Text = "助记码"; lblCode.AutoSize = true; lblCode.Location = new Point(260, 12);
            m_txtUserCode = new TextBox(); m_txtUserCode.Location = new Point(310, 8); m_txtUserCode.Width = 80;
            m_cboShareType = new ComboBox(); m_cboShareType.DropDownStyle = ComboBoxStyle.DropDownList; m_cboShareType.Location = new Point(400, 8); m_cboShareType.Width = 110;
            m_cboShareType.Items.AddRange(new object[] { "个人", "科室", "全院" });
            m_cboShareType.SelectedIndex = 0;
            m_lsvOrder = new ListView();
            m_lsvOrder.View = View.Details; m_lsvOrder.FullRowSelect = true; m_lsvOrder.GridLines = true;
            m_lsvOrder.Location = new Point(8, 40); m_lsvOrder.Size = new Size(504, 276);
            m_lsvOrder.Columns.Add("方号", 40); m_lsvOrder.Columns.Add("医嘱名称", 220); m_lsvOrder.Columns.Add("剂量", 80); m_lsvOrder.Columns.Add("频率", 70); m_lsvOrder.Columns.Add("用法", 80);
            foreach (clsBIHOrder objOrder in m_arrOrder)
            {
                ListViewItem lvi = new ListViewItem(objOrder.m_intRecipenNo.ToString());
                lvi.SubItems.Add(objOrder.m_strName);
                lvi.SubItems.Add(objOrder.m_dmlDosage.ToString("0.####") + objOrder.m_strDosageUnit);
                lvi.SubItems.Add(objOrder.m_strExecFreqName);
                lvi.SubItems.Add(objOrder.m_strDosetypeName);
                m_lsvOrder.Items.Add(lvi);
            }
            Button cmdOK = new Button(); cmdOK.Text = "保存(&S)"; cmdOK.Location = new Point(340, 326); cmdOK.Click += new EventHandler(m_cmdOK_Click);
            Button cmdCancel = new Button(); cmdCancel.Text = "取消(&C)"; cmdCancel.Location = new Point(428, 326); cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lblName, m_txtName, lblCode, m_txtUserCode, m_cboShareType, m_lsvOrder, cmdOK, cmdCancel });
            this.CancelButton = cmdCancel;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            string strName = m_txtName.Text.Trim();
            if (strName == "")
            {
                MessageBox.Show("请输入组套名称!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_txtName.Focus();
                return;
            }
            clsLoginInfo objLogin = clsGlobalValueTool.m_ObjGlobalLoginInfo;
            clsDcl_OrderGroupAdd objDcl = new clsDcl_OrderGroupAdd();
            bool blnSame = false;
            objDcl.m_lngGetTheOrderGroupName(strName, objLogin.m_strEmpID, out blnSame);
            if (blnSame)
            {
                MessageBox.Show("已有同名的组套!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            clsT_aid_bih_ordergroup_VO objGroup = new clsT_aid_bih_ordergroup_VO();
            objGroup.m_strNAME_CHR = strName;
            objGroup.m_strUSERCODE_VCHR = m_txtUserCode.Text.Trim();
            objGroup.m_strCREATORID_CHR = objLogin.m_strEmpID;
            objGroup.m_strCreatorName = objLogin.m_strEmpName;
            objGroup.m_strCREATEDATE_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            objGroup.m_strAREAID_VCHR = objLogin.m_strInpatientAreaID;
            objGroup.m_intSHARETYPE_INT = m_cboShareType.SelectedIndex;
            List<int> lstRecipe = new List<int>();
            List<clsT_aid_bih_ordergroup_detail_VO> lstDetail = new List<clsT_aid_bih_ordergroup_detail_VO>();
            foreach (clsBIHOrder objOrder in m_arrOrder)
            {
                if (!lstRecipe.Contains(objOrder.m_intRecipenNo)) lstRecipe.Add(objOrder.m_intRecipenNo);
                clsT_aid_bih_ordergroup_detail_VO objDetail = new clsT_aid_bih_ordergroup_detail_VO();
                objDetail.m_strORDERDICID_CHR = objOrder.m_strOrderDicID;
                objDetail.m_strOrderdicName = objOrder.m_strName;
                objDetail.m_strOrderName = objOrder.m_strName;
                objDetail.m_strFREQID_CHR = objOrder.m_strExecFreqID;
                objDetail.m_strExecFreqName = objOrder.m_strExecFreqName;
                objDetail.m_fltDOSAGE_DEC = (float)objOrder.m_dmlDosage;
                objDetail.m_strDOSAGEUNIT_CHR = objOrder.m_strDosageUnit;
                objDetail.m_fltUSE_DEC = (float)objOrder.m_dmlUse;
                objDetail.m_strUSEUNIT_CHR = objOrder.m_strUseunit;
                objDetail.m_fltGET_DEC = (float)objOrder.m_dmlGet;
                objDetail.m_strGETUNIT_CHR = objOrder.m_strGetunit;
                objDetail.m_strDOSETYPE_CHR = objOrder.m_strDosetypeID;
                objDetail.m_strDosetypeName = objOrder.m_strDosetypeName;
                objDetail.m_strENTRUST_VCHR = objOrder.m_strEntrust;
                objDetail.m_intEXECUTETYPE_INT = objOrder.m_intExecuteType;
                objDetail.m_strSAMPLEID_VCHR = objOrder.m_strSAMPLEID_VCHR;
                objDetail.m_strSAMPLEName_VCHR = objOrder.m_strSAMPLEName_VCHR;
                objDetail.m_intOUTGETMEDDAYS_INT = objOrder.m_intOUTGETMEDDAYS_INT;
                objDetail.m_intATTACHTIMES_INT = objOrder.m_intATTACHTIMES_INT;
                objDetail.m_strOrderDicCateID = objOrder.m_strOrderDicCateID;
                objDetail.m_intRecipenNo = objOrder.m_intRecipenNo;
                objDetail.m_intRateType = objOrder.m_intRateType;
                objDetail.m_dmlPrice = objOrder.m_dmlPrice;
                lstDetail.Add(objDetail);
            }
            objGroup.m_intISSAMERECIPENO_INT = lstRecipe.Count == 1 ? 1 : 0;
            long lngRes = objDcl.m_lngSaveOrderGroupDetailNew(objGroup, lstDetail.ToArray());
            if (lngRes > 0)
            {
                MessageBox.Show("组套保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("组套保存失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }

    /// <summary>
    /// 组套保存的服务调用
    /// </summary>
    internal class clsDcl_OrderGroupAdd : clsDcl_GetSvcObject
    {
        public long m_lngGetTheOrderGroupName(string p_strName, string p_strEmpID, out bool p_blnSame)
        {
            jalmeDor.Ipd.Doctor.Dict.Svc.Inf_clsGroupManagerSvc objSvc = clsServiceProxyFactory.Create<jalmeDor.Ipd.Doctor.Dict.Svc.Inf_clsGroupManagerSvc>();
            return objSvc.m_lngGetTheOrderGroupName(objPrincipal, p_strName, p_strEmpID, out p_blnSame, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngSaveOrderGroupDetailNew(clsT_aid_bih_ordergroup_VO p_objRecord, clsT_aid_bih_ordergroup_detail_VO[] p_objDetailArr)
        {
            jalmeDor.Ipd.Doctor.Dict.Svc.Inf_clsDoctorAdviceSvc objSvc = clsServiceProxyFactory.Create<jalmeDor.Ipd.Doctor.Dict.Svc.Inf_clsDoctorAdviceSvc>();
            return objSvc.m_lngSaveOrderGroupDetailNew(objPrincipal, p_objRecord, p_objDetailArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
