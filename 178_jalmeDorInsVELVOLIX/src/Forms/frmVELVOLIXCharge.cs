using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.VELVOLIX
{
    /// <summary>
    /// 东莞医保门诊结算（待遇校验、处方上传、预结算、结算）
    /// </summary>
    public class frmYBChargeMZ : frmYBBase
    {
        public Label lblAcc = new Label(), lblGRZHYE = new Label(), lblIsYBjs = new Label(), lblJSDetail = new Label(), lblJZJLH = new Label();
        public Label lblName = new Label(), lblSdywh = new Label(), lblSub = new Label(), lblTips = new Label(), lblTotal = new Label(), lblZyh = new Label();
        public ComboBox cboSYGRZH, cboSYLB, cboXZLB;
        public TextBox txtJZJLH = new TextBox(), txtJZZD = new TextBox(), txtSHBZH = new TextBox();
        public ctlTextBoxItemSelected txtJZKS = new ctlTextBoxItemSelected(), txtJZLB = new ctlTextBoxItemSelected(), txtZZBZ = new ctlTextBoxItemSelected();
        public GroupBox groupBox1 = new GroupBox();
        public Button btnOk, btnRegisterMZ, btnUpload;
        public PopupControl.Popup complex;
        public System.Windows.Forms.Control complexPopup;
        public decimal decTotal = 0, decYBTotal = 0, decAcc = 0, decSub = 0;
        public string strRecipeID = string.Empty, strEmpNo = string.Empty, strInvNO = string.Empty, strOldInvNO = string.Empty;
        public string strPatientCardNo = string.Empty, strPatientName = string.Empty, strIDCardNo = string.Empty, strSDYWH = string.Empty;
        public List<clsDGMzxmcs_VO> lstDGMzxmcsVo = new List<clsDGMzxmcs_VO>();

        private clsCtl_YBChargeMZ m_objCtl
        {
            get { return (clsCtl_YBChargeMZ)this.objController; }
        }

        public frmYBChargeMZ()
        {
            this.Text = "东莞医保门诊结算";
            this.ClientSize = new Size(620, 420);
            cboXZLB = m_cboNew("1-普通门诊", "2-门诊特定病种", "7-生育门诊");
            cboSYGRZH = m_cboNew("0-不使用个人账户", "1-使用个人账户");
            cboSYLB = m_cboNew("1-产前检查", "2-计划生育");
            m_objAdd(lblName, "姓名"); m_objAdd(lblZyh, "门诊号"); m_objAdd(txtSHBZH, "社会保障号"); m_objAdd(lblJZJLH, "就诊记录号");
            m_objAdd(txtJZJLH, ""); m_objAdd(cboXZLB, "险种类别"); m_objAdd(cboSYGRZH, "个人账户"); m_objAdd(cboSYLB, "生育类别");
            m_objAdd(txtJZLB, "就诊类别"); m_objAdd(txtJZKS, "就诊科室"); m_objAdd(txtZZBZ, "病种"); m_objAdd(txtJZZD, "就诊诊断");
            m_objAdd(lblTotal, "总金额"); m_objAdd(lblAcc, "医保支付"); m_objAdd(lblSub, "个人自付"); m_objAdd(lblGRZHYE, "账户余额");
            m_objAdd(lblSdywh, "业务号"); m_objAdd(lblTips, "提示"); m_objAdd(lblIsYBjs, ""); m_objAdd(lblJSDetail, "");
            lblIsYBjs.Visible = false; lblJSDetail.Visible = false; lblTips.Visible = false; txtJZJLH.Visible = false;
            groupBox1.Visible = false;
            this.Controls.Add(groupBox1);
            m_objAddButton("待遇校验", delegate { m_objCtl.m_mthMzdyxs(); });
            btnUpload = m_objAddButton("处方上传", delegate { m_objCtl.m_mthRecipeUpload(); });
            m_objAddButton("预结算", delegate { m_objCtl.m_mthMzybyjs(); });
            btnOk = m_objAddButton("结算", delegate { m_objCtl.m_mthMzybjs_zs(); });
            btnRegisterMZ = m_objAddButton("门诊登记", delegate { m_objCtl.m_mthRegisterMZ(); });
            m_objAddButton("撤销上传", delegate { m_objCtl.m_mthUndoRecipeUpload(); });
            m_objAddButton("取消", delegate { this.DialogResult = DialogResult.Cancel; });
            this.Load += delegate { m_objCtl.m_mthInit(); };
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_YBChargeMZ();
            this.objController.Set_GUI_Apperance(this);
        }
    }

    /// <summary>
    /// 东莞医保住院结算（出院/中途结算）
    /// </summary>
    public class frmYBChargeZY : frmYBBase
    {
        public Label lblAcc = new Label(), lblCyzd = new Label(), lblGRZHYE = new Label(), lblIDCard = new Label(), lblJZBL = new Label(), lblName = new Label();
        public Label lblPH = new Label(), lblSdywh = new Label(), lblSub = new Label(), lblTips = new Label(), lblTotal = new Label(), lblXZLB = new Label();
        public Label lblZyh = new Label(), lbljzjlh = new Label();
        public ComboBox cboGRSYZHBZ, cboSYLB;
        public TextBox txtJdzfbl = new TextBox();
        public ctlTextBoxItemSelected txtJSBZ = new ctlTextBoxItemSelected();
        public Button btnCYDJ, btnCharge, btnChargeTest, btnOk, btnUpload;
        public PopupControl.Popup complex;
        public System.Windows.Forms.Control complexPopup;
        public decimal decTotal = 0, decYBSub = 0;
        public string strInvNo = string.Empty, strJslx = string.Empty, strRegisterId = string.Empty, strEmpNo = string.Empty;
        public string strJSQSRQ = string.Empty, strJSZZRQ = string.Empty, strlblSdywh = string.Empty;

        private clsCtl_YBChargeZY m_objCtl
        {
            get { return (clsCtl_YBChargeZY)this.objController; }
        }

        public frmYBChargeZY()
        {
            this.Text = "东莞医保住院结算";
            this.ClientSize = new Size(620, 420);
            cboGRSYZHBZ = m_cboNew("0-不使用个人账户", "1-使用个人账户");
            cboSYLB = m_cboNew("1-顺产", "2-剖宫产");
            m_objAdd(lblName, "姓名"); m_objAdd(lblZyh, "住院号"); m_objAdd(lblIDCard, "身份证号"); m_objAdd(lbljzjlh, "就诊记录号");
            m_objAdd(lblXZLB, "险种类别"); m_objAdd(lblJZBL, "结算类别"); m_objAdd(lblCyzd, "出院诊断"); m_objAdd(lblPH, "批号");
            m_objAdd(cboGRSYZHBZ, "个人账户"); m_objAdd(cboSYLB, "生育类别"); m_objAdd(txtJSBZ, "结算病种"); m_objAdd(txtJdzfbl, "自付比例");
            m_objAdd(lblTotal, "总金额"); m_objAdd(lblAcc, "医保支付"); m_objAdd(lblSub, "个人自付"); m_objAdd(lblGRZHYE, "账户余额");
            m_objAdd(lblSdywh, "业务号"); m_objAdd(lblTips, "提示");
            lblTips.Visible = false;
            m_objAddButton("待遇校验", delegate { m_objCtl.m_mthZydyxs(); });
            btnUpload = m_objAddButton("费用上传", delegate { m_objCtl.m_mthUpload(); });
            m_objAddButton("撤销上传", delegate { m_objCtl.m_mthCancelUpload(); });
            btnChargeTest = m_objAddButton("预结算", delegate { m_objCtl.m_mthYBCharge(false); });
            btnCharge = m_objAddButton("结算", delegate { m_objCtl.m_mthYBCharge(true); });
            btnCYDJ = m_objAddButton("出院登记", delegate { m_objCtl.m_mthYBCydj(); });
            btnOk = m_objAddButton("确定", delegate { this.DialogResult = DialogResult.OK; });
            m_objAddButton("取消", delegate { this.DialogResult = DialogResult.Cancel; });
            this.Load += delegate { m_objCtl.m_mthInit(); };
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_YBChargeZY();
            this.objController.Set_GUI_Apperance(this);
        }
    }

    /// <summary>
    /// 东莞医保入院登记
    /// </summary>
    public class frmYBRegisterZY : frmYBBase
    {
        public Panel patientinto = new Panel();
        public Label lblTitle = new Label(), labYBCancelReg = new Label(), label19 = new Label();
        public ComboBox cboBFZYZT, cboFYJSMS, cboJZLB, cboKDJBZ, cboWSBZ, cboXZLB, cobRYDYZDBY;
        public DateTimePicker dtmInHjalririaDate = new DateTimePicker(), dtmOutHjalririaDate = new DateTimePicker();
        public TextBox txtDiagnsis = new TextBox(), txtIDCard = new TextBox(), txtJZJLH = new TextBox(), txtName = new TextBox(), txtRKBZ = new TextBox();
        public TextBox txtRYCYZD = new TextBox(), txtSHBZH = new TextBox(), txtTCDQBM = new TextBox(), txtZYH = new TextBox(), txtZYSPH = new TextBox();
        public ctlTextBoxItemSelected txtBedno = new ctlTextBoxItemSelected(), txtDept = new ctlTextBoxItemSelected(), txtRYZDGJDM = new ctlTextBoxItemSelected();
        public Button btnYBReg, btnYBModifyReg;
        public string strRegisterId = string.Empty;

        private clsCtl_YBRegisterZY m_objCtl
        {
            get { return (clsCtl_YBRegisterZY)this.objController; }
        }

        public frmYBRegisterZY()
        {
            this.Text = "东莞医保入院登记";
            this.ClientSize = new Size(620, 520);
            cboXZLB = m_cboNew("1-职工医疗保险", "2-城乡居民医疗保险");
            cboJZLB = m_cboNew("21-普通住院", "22-特殊病种住院", "52-生育住院");
            cboWSBZ = m_cboNew("0-本地", "1-异地");
            cboFYJSMS = m_cboNew("1-按项目", "2-按病种");
            cboKDJBZ = m_cboNew("0-未登记", "1-已登记");
            cboBFZYZT = m_cboNew("0-正常", "1-转院");
            cobRYDYZDBY = m_cboNew();
            cboJZLB.Name = "cboJZLB"; txtIDCard.Name = "txtIDCard"; txtZYH.Name = "txtZYH"; txtName.Name = "txtName";
            txtDept.Name = "txtDept"; txtDiagnsis.Name = "txtDiagnsis"; dtmInHjalririaDate.Name = "dtmInHjalririaDate";
            lblTitle.Text = "东莞医保入院登记";
            m_objAdd(lblTitle, "");
            m_objAdd(labYBCancelReg, ""); labYBCancelReg.Text = "已撤销医保登记"; labYBCancelReg.Visible = false;
            m_objAdd(txtName, "姓名"); m_objAdd(txtZYH, "住院号"); m_objAdd(txtIDCard, "身份证号"); m_objAdd(txtSHBZH, "社会保障号");
            m_objAdd(txtJZJLH, "就诊记录号"); m_objAdd(txtTCDQBM, "统筹地区"); m_objAdd(txtDept, "科室"); m_objAdd(txtBedno, "床号");
            m_objAdd(dtmInHjalririaDate, "入院日期"); m_objAdd(dtmOutHjalririaDate, "出院日期"); m_objAdd(cboXZLB, "险种类别"); m_objAdd(cboJZLB, "就诊类别");
            m_objAdd(cboWSBZ, "外伤标志"); m_objAdd(cboFYJSMS, "结算模式"); m_objAdd(cboKDJBZ, "卡登记标志"); m_objAdd(cboBFZYZT, "住院状态");
            m_objAdd(txtDiagnsis, "入院诊断"); m_objAdd(txtRYZDGJDM, "诊断编码"); m_objAdd(cobRYDYZDBY, "第一诊断"); m_objAdd(txtRYCYZD, "出院诊断");
            m_objAdd(txtZYSPH, "审批号"); m_objAdd(txtRKBZ, "入库标志"); m_objAdd(label19, "");
            // 校验时逐个检查 patientinto 下的控件：把上面的登记控件移入 patientinto
            System.Windows.Forms.Control[] arr = new System.Windows.Forms.Control[this.Controls.Count];
            this.Controls.CopyTo(arr, 0);
            patientinto.Dock = DockStyle.Fill;
            foreach (System.Windows.Forms.Control c in arr)
            {
                this.Controls.Remove(c);
                patientinto.Controls.Add(c);
            }
            this.Controls.Add(patientinto);
            btnYBReg = m_objAddButton("医保登记", delegate { m_objCtl.m_mthYbReg(); });
            btnYBModifyReg = m_objAddButton("修改登记", delegate { m_objCtl.m_mthYbReg(); });
            m_objAddButton("撤销登记", delegate { m_objCtl.m_mthYbCancelReg(); });
            m_objAddButton("关闭", delegate { this.Close(); });
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                if (c is Button) c.BringToFront();
            }
            this.Load += delegate { m_objCtl.m_mthInit(); };
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_YBRegisterZY();
            this.objController.Set_GUI_Apperance(this);
        }
    }
}
