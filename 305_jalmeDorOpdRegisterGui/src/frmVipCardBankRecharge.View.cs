// View of frmVipCardBankRecharge: the designer file of this screen is not in the tree. Written from the members that
// the screen's code and its controller (clsCtl_VipCardBankRecharge) use: each control by the name and type they use,
// laid out plainly in rows.
namespace jalmeDor.Opd.Register.Gui
{
    public partial class frmVipCardBankRecharge : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal decimal VipBankBalance;
        internal System.Windows.Forms.ComboBox cboOperateType_Find;
        internal System.Windows.Forms.ComboBox cboPayment;
        internal System.Windows.Forms.DataGridView dtgHistory;
        internal System.Windows.Forms.DateTimePicker dtpCreatorDate1_find;
        internal System.Windows.Forms.DateTimePicker dtpCreatorDate2_find;
        internal string m_strPatientId;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected tbisUnit;
        internal System.Windows.Forms.TextBox txtAge;
        internal System.Windows.Forms.TextBox txtCurCharge;
        internal System.Windows.Forms.TextBox txtDes;
        internal System.Windows.Forms.TextBox txtIdCardNo;
        internal System.Windows.Forms.TextBox txtInputCharge;
        internal System.Windows.Forms.TextBox txtPatCardId;
        internal System.Windows.Forms.TextBox txtPatientName;
        internal System.Windows.Forms.TextBox txtPayType;
        internal System.Windows.Forms.TextBox txtSex;
        internal System.Windows.Forms.TextBox txtUnit;
        internal System.Windows.Forms.TextBox txtVipCardNo;

        public frmVipCardBankRecharge()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            base.objController = new clsCtl_VipCardBankRecharge();
            objController.Set_GUI_Apperance(this);
        }

        private void InitializeComponent()
        {
            this.cboOperateType_Find = new System.Windows.Forms.ComboBox();
            this.cboPayment = new System.Windows.Forms.ComboBox();
            this.dtgHistory = new System.Windows.Forms.DataGridView();
            this.dtpCreatorDate1_find = new System.Windows.Forms.DateTimePicker();
            this.dtpCreatorDate2_find = new System.Windows.Forms.DateTimePicker();
            this.tbisUnit = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtAge = new System.Windows.Forms.TextBox();
            this.txtCurCharge = new System.Windows.Forms.TextBox();
            this.txtDes = new System.Windows.Forms.TextBox();
            this.txtIdCardNo = new System.Windows.Forms.TextBox();
            this.txtInputCharge = new System.Windows.Forms.TextBox();
            this.txtPatCardId = new System.Windows.Forms.TextBox();
            this.txtPatientName = new System.Windows.Forms.TextBox();
            this.txtPayType = new System.Windows.Forms.TextBox();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.txtVipCardNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.cboOperateType_Find.Name = "cboOperateType_Find";
            this.cboOperateType_Find.Location = new System.Drawing.Point(12, 12);
            this.cboOperateType_Find.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.cboOperateType_Find);
            this.cboPayment.Name = "cboPayment";
            this.cboPayment.Location = new System.Drawing.Point(252, 12);
            this.cboPayment.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.cboPayment);
            this.dtpCreatorDate1_find.Name = "dtpCreatorDate1_find";
            this.dtpCreatorDate1_find.Location = new System.Drawing.Point(492, 12);
            this.dtpCreatorDate1_find.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.dtpCreatorDate1_find);
            this.dtpCreatorDate2_find.Name = "dtpCreatorDate2_find";
            this.dtpCreatorDate2_find.Location = new System.Drawing.Point(732, 12);
            this.dtpCreatorDate2_find.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.dtpCreatorDate2_find);
            this.tbisUnit.Name = "tbisUnit";
            this.tbisUnit.Location = new System.Drawing.Point(12, 42);
            this.tbisUnit.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.tbisUnit);
            this.txtAge.Name = "txtAge";
            this.txtAge.Location = new System.Drawing.Point(252, 42);
            this.txtAge.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.txtAge);
            this.txtCurCharge.Name = "txtCurCharge";
            this.txtCurCharge.Location = new System.Drawing.Point(492, 42);
            this.txtCurCharge.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.txtCurCharge);
            this.txtDes.Name = "txtDes";
            this.txtDes.Location = new System.Drawing.Point(732, 42);
            this.txtDes.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.txtDes);
            this.txtIdCardNo.Name = "txtIdCardNo";
            this.txtIdCardNo.Location = new System.Drawing.Point(12, 72);
            this.txtIdCardNo.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.txtIdCardNo);
            this.txtInputCharge.Name = "txtInputCharge";
            this.txtInputCharge.Location = new System.Drawing.Point(252, 72);
            this.txtInputCharge.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.txtInputCharge);
            this.txtPatCardId.Name = "txtPatCardId";
            this.txtPatCardId.Location = new System.Drawing.Point(492, 72);
            this.txtPatCardId.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.txtPatCardId);
            this.txtPatientName.Name = "txtPatientName";
            this.txtPatientName.Location = new System.Drawing.Point(732, 72);
            this.txtPatientName.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.txtPatientName);
            this.txtPayType.Name = "txtPayType";
            this.txtPayType.Location = new System.Drawing.Point(12, 102);
            this.txtPayType.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.txtPayType);
            this.txtSex.Name = "txtSex";
            this.txtSex.Location = new System.Drawing.Point(252, 102);
            this.txtSex.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.txtSex);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Location = new System.Drawing.Point(492, 102);
            this.txtUnit.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.txtUnit);
            this.txtVipCardNo.Name = "txtVipCardNo";
            this.txtVipCardNo.Location = new System.Drawing.Point(732, 102);
            this.txtVipCardNo.Size = new System.Drawing.Size(220, 24);
            this.Controls.Add(this.txtVipCardNo);
            this.dtgHistory.Name = "dtgHistory";
            this.dtgHistory.Location = new System.Drawing.Point(12, 162);
            this.dtgHistory.Size = new System.Drawing.Size(940, 180);
            this.Controls.Add(this.dtgHistory);
            this.ClientSize = new System.Drawing.Size(980, 372);
            this.AutoScroll = true;
            this.Name = "frmVipCardBankRecharge";
            this.Text = "会员卡银行充值";
            this.ResumeLayout(false);
        }
    }
}
