using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 退出临床路径原因 (frmListCp / 路径管理的"跳出路径"): 选退出类型、填退出原因, "确定"后经
    /// Inf_clsCpRequired_Svc.m_lngCpDropOut 记录病人 m_strRegisterId 退出路径 m_strCpId, 成功则 DialogResult = OK.
    /// </summary>
    public class frmDropOutReason : frmMDI_Child_Base
    {
        /// <summary>登记ID</summary>
        public string m_strRegisterId = string.Empty;
        /// <summary>路径ID</summary>
        public string m_strCpId = string.Empty;
        /// <summary>医生ID</summary>
        public string m_strDoctorId = string.Empty;

        private ComboBox m_cboType;
        private TextBox m_txtReason;

        public frmDropOutReason()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_cboType = new ComboBox();
            this.m_txtReason = new TextBox();
            Label lblType = new Label();
            Label lblReason = new Label();
            Button btnOK = new Button();
            Button btnCancel = new Button();

            lblType.Text = "退出类型";
            lblType.AutoSize = true;
            lblType.Location = new Point(12, 16);
            this.m_cboType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboType.Items.AddRange(new object[] { "A.病人／家属因素", "B.医生／护士因素", "C.系统因素", "D.出院计划因素" });
            this.m_cboType.Location = new Point(76, 12);
            this.m_cboType.Size = new Size(220, 20);
            lblReason.Text = "退出原因";
            lblReason.AutoSize = true;
            lblReason.Location = new Point(12, 46);
            this.m_txtReason.Multiline = true;
            this.m_txtReason.ScrollBars = ScrollBars.Vertical;
            this.m_txtReason.Location = new Point(76, 42);
            this.m_txtReason.Size = new Size(300, 120);
            this.m_txtReason.MaxLength = 500;
            btnOK.Text = "确定";
            btnOK.Location = new Point(220, 176);
            btnOK.Size = new Size(75, 25);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(301, 176);
            btnCancel.Size = new Size(75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            this.ClientSize = new Size(392, 214);
            this.Controls.AddRange(new Control[] { lblType, this.m_cboType, lblReason, this.m_txtReason, btnOK, btnCancel });
            this.CancelButton = btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "退出临床路径";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.m_cboType.SelectedIndex < 0)
            {
                MessageBox.Show("请选择退出类型！", "提示");
                return;
            }
            if (this.m_txtReason.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请填写退出原因！", "提示");
                this.m_txtReason.Focus();
                return;
            }
            string strType = this.m_cboType.Text;
            string strReason = this.m_txtReason.Text.Trim();

            clsOutDetailInfo_VO objOutVO = new clsOutDetailInfo_VO();
            objOutVO.strRegisterId = m_strRegisterId;
            objOutVO.strCpId = m_strCpId;
            objOutVO.strDoctorId = m_strDoctorId;
            objOutVO.strDeptId = this.LoginInfo.m_strDepartmentID;
            objOutVO.dtmOutCpDat = DateTime.Now;
            objOutVO.strDropOutType = strType;
            objOutVO.strDropOutReason = strReason;
            objOutVO.intIsVariation = 1;

            long lngRes = 0;
            try
            {
                global::Cp.Opr.Svc.Inf_clsCpRequired_Svc objSvc = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRequired_Svc>();
                lngRes = objSvc.m_lngCpDropOut(m_strRegisterId, m_strCpId, strReason, strType, objOutVO.intOutStatus, objOutVO, new ArrayList(),
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Cp.Opr.Svc.clsCpRequired_Svc操作异常，m_lngCpDropOut" + objEx.Message);
            }
            if (lngRes <= 0)
            {
                MessageBox.Show("退出临床路径失败！", "提示");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
