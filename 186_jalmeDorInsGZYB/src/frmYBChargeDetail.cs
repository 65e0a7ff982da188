/*
 * Collects a patient's ID card number, gets a hospital registration number, and drives the upload,
 * fetch, filter, delete and receive steps for fee details. Every button hands its work to the
 * clsCtl_InsChargeDetail controller, which receives this form instance when it is created. The
 * registration number text box acts as a gate: upload, receive, delete and fetch each stop with a
 * message while it is empty. A successful receive sets DialogResult to OK, which returns the
 * result to whoever opened the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Ins.GZYB
{
    public partial class frmYBChargeDetail : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public frmYBChargeDetail()
        {
            InitializeComponent();
        }


        #region 变量定义、值传递
        /// <summary>
        /// Its SQLParm is passed to the upload, delete and fetch calls. It is assigned only by the
        /// four-argument constructor.
        /// </summary>
        public jalmeDor.Ins.ValueObject.clsYBConnectParm_VO YBConnParm_VO;
        //此参数实际为GZYB_VO对象数组
        internal List<jalmeDor.Ins.ValueObject.clsGZYB_VO> m_objYbVoArr;
        internal jalmeDor.Ins.ValueObject.clsInsOutCharge_VO m_objInsOutChargeVO;
        internal jalmeDor.Ins.ValueObject.clsInsPatient_VO m_objInsPatientVO;
        internal DataTable ChargeDetail;
        //结算费用返回结果VO类
        internal jalmeDor.Ins.ValueObject.clsYBCharge_VO m_objChargeVo;

        /// <summary>
        /// 上传，下载标志（0：上传，1：下载）
        /// </summary> 
        internal string m_strType = "";

        #endregion

        #region IAuthorization 成员

        /// <summary>
        /// Creates the controller and passes it this form. Every handler below casts objController
        /// to clsCtl_InsChargeDetail, so a controller of any other type would throw an invalid cast
        /// exception on the first click.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_InsChargeDetail();
            objController.Set_GUI_Apperance(this);
        }

        #endregion

        /// <summary>
        /// Stores the connection parameters, charge and patient value objects, and the fee detail
        /// table in fields for later use. The parameterless constructor leaves all of them unset.
        /// </summary>
        public frmYBChargeDetail(jalmeDor.Ins.ValueObject.clsYBConnectParm_VO p_YBConnParm_VO,
                                 jalmeDor.Ins.ValueObject.clsInsOutCharge_VO p_objInsOutChargeVO,
                                 jalmeDor.Ins.ValueObject.clsInsPatient_VO p_objInsPatientVO,
                                 DataTable p_dtFeeDetail)
        {
            this.InitializeComponent();
            this.YBConnParm_VO = p_YBConnParm_VO;
            this.ChargeDetail = p_dtFeeDetail;
            this.m_objInsOutChargeVO = p_objInsOutChargeVO;
            this.m_objInsPatientVO = p_objInsPatientVO;
        }

        #region//辅助函数
        private void cmdUp_Click(object sender, System.EventArgs e)
        {
            // Compares the untrimmed text, so a number made only of spaces passes this check. The
            // receive handler trims before it checks.
            if (this.txtRegisterNO.Text.ToString() == "")
            {
                MessageBox.Show("入院登记号不能空，请先获取入院登号！", "费用上传", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ((clsCtl_InsChargeDetail)objController).m_lngSendYbDate(YBConnParm_VO.SQLParm, this.m_objYbVoArr);
        }
        #endregion

        private void cmdGetNO_Click(object sender, System.EventArgs e)
        {
            string p_strPARM_BSM = this.txtIDCard.Text.ToString();

            // Stops before the identity check when no ID card number is entered. MaxLength limits
            // the box to 18 characters.
            if (p_strPARM_BSM == "")
            {
                MessageBox.Show("请输入身份证号。", "系统提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Registration info is fetched only after the controller accepts the ID card number.
            // If it is rejected, focus returns to the ID card box so the user can correct it.
            if (((clsCtl_InsChargeDetail)objController).m_blManageIdentity(p_strPARM_BSM))
            {
                ((clsCtl_InsChargeDetail)objController).m_mthGetRegisterInfo(p_strPARM_BSM);
            }
            else
            {
                txtIDCard.Focus();
            }
        }

        #region 事件处理
        private void frmYBChargeDetail_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape closes the form only after a Yes confirmation. Enter is handed to the base
            // class helper m_mthSetKeyTab.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    if (System.Windows.Forms.MessageBox.Show("是否确定退出",
                                "提示", System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.Close();
                    }
                    break;
                case Keys.Return:
                    base.m_mthSetKeyTab(e);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// 接收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdReceive_Click(object sender, System.EventArgs e)
        {
            if (this.txtRegisterNO.Text.Trim() == "")
            {
                MessageBox.Show("就医登记号不能为空!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;

            }

            ((clsCtl_InsChargeDetail)objController).m_strJYDJH = this.txtRegisterNO.Text.Trim();

            if (((clsCtl_InsChargeDetail)objController).m_blReceiveData())
            {
                // Setting DialogResult on a modally shown form closes it and reports OK to the
                // caller.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // A false result from the controller leads to a message that the patient's
                // settlement is not yet done. The form then stays open.
                MessageBox.Show("当前病人尚未办理出院结算,请等待医保结算！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stores the trimmed number on the controller before deleting, because m_mthDeleteYbDate
        /// receives only the SQL parameters.
        /// </summary>
        private void cmdSingleDelData_Click(object sender, System.EventArgs e)
        {
            if (this.txtRegisterNO.Text.ToString() == "")
            {
                MessageBox.Show("病人入院登记号不能为空!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ((clsCtl_InsChargeDetail)objController).m_strJYDJH = this.txtRegisterNO.Text.Trim();

            ((clsCtl_InsChargeDetail)objController).m_mthDeleteYbDate(YBConnParm_VO.SQLParm);

            // After the delete, the form is reset for a new upload: upload is enabled again, the
            // success indicators are hidden, and receive is disabled.
            this.rdoUnRead.Checked = false;
            this.cmdUp.Enabled = true;
            this.lblSuccess.Visible = false;
            this.picSuccess.Visible = false;
            this.cmdReceive.Enabled = false;
        }
        #endregion

        /// <summary>
        /// Unlike receive and delete, this handler passes the registration number as an argument
        /// instead of storing it in m_strJYDJH.
        /// </summary>
        private void cmdGet_Click(object sender, System.EventArgs e)
        {
            if (this.txtRegisterNO.Text.ToString() == "")
            {
                MessageBox.Show("病人入院登记号不能为空!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ((clsCtl_InsChargeDetail)objController).m_mthGetYbDate(YBConnParm_VO.SQLParm,
                                                                               txtRegisterNO.Text.ToString());
        }

        /// <summary>
        /// 费用效验成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbSuccess_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_InsChargeDetail)objController).m_mthSelectYBDate("1");
        }
        /// <summary>
        /// 费用效验失败
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbFail_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_InsChargeDetail)objController).m_mthSelectYBDate("2");
        }

        /// <summary>
        /// The three status radio buttons each pass a code to m_mthSelectYBDate: unread passes "0",
        /// success "1" and fail "2". The success and fail buttons start disabled, while this one
        /// starts enabled.
        /// </summary>
        private void rdoUnRead_Click(object sender, EventArgs e)
        {
            ((clsCtl_InsChargeDetail)objController).m_mthSelectYBDate("0");
        }

        /// <summary>
        /// Runs after the constructor, so with the four-argument constructor the value-object
        /// fields are already set when the controller initializes the form.
        /// </summary>
        private void frmYBChargeDetail_Load(object sender, EventArgs e)
        {
            //初始化界面
            ((clsCtl_InsChargeDetail)objController).m_mthInitForm();
        }
    }
}
