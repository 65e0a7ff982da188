using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pacs.Opr.Register.Svc;

namespace jalmeDor.Pacs.Opr.Register.Gui
{
    /// <summary>
    /// 类名：frmEnregister
    /// 功能：影像检查登记对话框
    ///   模式 0: 新登记(补登记, 无电子申请单); 1: 按申请单登记(申请单号); 2: 修改登记(预约单号, 修改时间)
    ///   m_cmdBook 勾选 = 只预约(不进入待查); m_chkIsWorklist 勾选 = 同时发送工作清单(worklist);
    ///   m_blnCanEditPart 检查部位可改; m_blnSetSelectWorkList 自动生成图像号(检查号)并发送工作清单.
    ///   登记/修改成功: m_strOKCancel = "OK", DialogResult.OK.
    /// </summary>
    public class frmEnregister : Form
    {
        #region 变量
        /// <summary>
        /// 0 新登记 1 按申请单登记 2 修改
        /// </summary>
        private int m_intMode = 0;
        /// <summary>
        /// 申请单号(模式1) 或 预约单号(模式2)
        /// </summary>
        private string m_strID = string.Empty;
        /// <summary>
        /// 执行科室
        /// </summary>
        private string m_strExecDeptID = string.Empty;
        /// <summary>
        /// 医院ID
        /// </summary>
        private string m_strHjalririaID = string.Empty;
        /// <summary>
        /// 是否新登记(模式 0/1)
        /// </summary>
        private bool m_blnIsNew = true;
        /// <summary>
        /// 打开本对话框的界面
        /// </summary>
        private Form m_frmOwner = null;
        /// <summary>
        /// 模式2: 打开时记录的修改时间
        /// </summary>
        private string m_strModifyDate = string.Empty;
        /// <summary>
        /// 手工补登记(无电子申请单)
        /// </summary>
        private bool m_blnManual = false;

        /// <summary>
        /// 检查部位是否可编辑
        /// </summary>
        public bool m_blnCanEditPart = false;
        /// <summary>
        /// 自动生成图像号并发送工作清单
        /// </summary>
        public bool m_blnSetSelectWorkList = false;
        /// <summary>
        /// "OK" 已登记 / "Cancel"
        /// </summary>
        public string m_strOKCancel = "Cancel";

        private clsControlPacsBooking m_objController = new clsControlPacsBooking();
        /// <summary>
        /// 模式1的申请单 / 模式2的原预约单
        /// </summary>
        private clsApplyRecord m_objApply = null;
        private clsPacsBookingOrder m_objOrder = null;

        public CheckBox m_cmdBook;
        public CheckBox m_chkIsWorklist;
        internal TextBox m_txtName;
        internal ComboBox m_cboSex;
        internal TextBox m_txtAge;
        internal TextBox m_txtCardNo;
        internal TextBox m_txtInPatientNo;
        internal TextBox m_txtBedNo;
        internal ComboBox m_cboCategory;
        internal ComboBox m_cboPart;
        internal ComboBox m_cboMachine;
        internal ComboBox m_cboDept;
        internal ComboBox m_cboDoctor;
        internal TextBox m_txtCheckNo;
        internal DateTimePicker m_dtpCheckDate;
        internal TextBox m_txtDiagnose;
        internal TextBox m_txtRemark;
        private Button m_cmdOK;
        private Button m_cmdCancel;
        #endregion

        #region 构造
        public frmEnregister(int p_intMode, string p_strID, string p_strExecDeptID, string p_strHjalririaID, bool p_blnIsNew, Form p_frmOwner, string p_strModifyDate)
            : this(p_intMode, p_strID, p_strExecDeptID, p_strHjalririaID, p_blnIsNew, p_frmOwner, p_strModifyDate, false)
        {
        }

        public frmEnregister(int p_intMode, string p_strID, string p_strExecDeptID, string p_strHjalririaID, bool p_blnIsNew, Form p_frmOwner, string p_strModifyDate, bool p_blnManual)
        {
            InitializeComponent();
            m_intMode = p_intMode;
            m_strID = p_strID ?? string.Empty;
            m_strExecDeptID = p_strExecDeptID ?? string.Empty;
            m_strHjalririaID = string.IsNullOrEmpty(p_strHjalririaID) ? clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR : p_strHjalririaID;
            m_blnIsNew = p_blnIsNew;
            m_frmOwner = p_frmOwner;
            m_strModifyDate = p_strModifyDate ?? string.Empty;
            m_blnManual = p_blnManual;
            this.Text = m_intMode == 2 ? "修改登记" : (m_intMode == 1 ? "检查登记" : "补登记");
        }

        private void InitializeComponent()
        {
            this.m_txtName = new TextBox();
            this.m_cboSex = new ComboBox();
            this.m_txtAge = new TextBox();
            this.m_txtCardNo = new TextBox();
            this.m_txtInPatientNo = new TextBox();
            this.m_txtBedNo = new TextBox();
            this.m_cboCategory = new ComboBox();
            this.m_cboPart = new ComboBox();
            this.m_cboMachine = new ComboBox();
            this.m_cboDept = new ComboBox();
            this.m_cboDoctor = new ComboBox();
            this.m_txtCheckNo = new TextBox();
            this.m_dtpCheckDate = new DateTimePicker();
            this.m_txtDiagnose = new TextBox();
            this.m_txtRemark = new TextBox();
            this.m_cmdBook = new CheckBox();
            this.m_chkIsWorklist = new CheckBox();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.SuspendLayout();

            m_mthAddField("姓名", this.m_txtName, 0, 0);
            m_mthAddField("性别", this.m_cboSex, 1, 0);
            m_mthAddField("年龄", this.m_txtAge, 2, 0);
            m_mthAddField("诊疗卡号", this.m_txtCardNo, 0, 1);
            m_mthAddField("住院号", this.m_txtInPatientNo, 1, 1);
            m_mthAddField("床号", this.m_txtBedNo, 2, 1);
            m_mthAddField("检查类别", this.m_cboCategory, 0, 2);
            m_mthAddField("检查部位", this.m_cboPart, 1, 2);
            m_mthAddField("机房", this.m_cboMachine, 2, 2);
            m_mthAddField("申请科室", this.m_cboDept, 0, 3);
            m_mthAddField("申请医生", this.m_cboDoctor, 1, 3);
            m_mthAddField("检查号", this.m_txtCheckNo, 2, 3);
            m_mthAddField("检查时间", this.m_dtpCheckDate, 0, 4);
            m_mthAddField("临床诊断", this.m_txtDiagnose, 1, 4);
            m_mthAddField("备注", this.m_txtRemark, 2, 4);

            this.m_cboSex.Items.AddRange(new object[] { "男", "女", "未知" });
            this.m_cboCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboMachine.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboDept.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboDoctor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_dtpCheckDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.m_dtpCheckDate.Format = DateTimePickerFormat.Custom;
            this.m_cboCategory.SelectedIndexChanged += new EventHandler(this.m_cboCategory_SelectedIndexChanged);
            this.m_cboDept.SelectedIndexChanged += new EventHandler(this.m_cboDept_SelectedIndexChanged);

            this.m_cmdBook.Location = new Point(16, 186);
            this.m_cmdBook.Size = new Size(90, 24);
            this.m_cmdBook.Text = "只预约";
            this.m_chkIsWorklist.Location = new Point(116, 186);
            this.m_chkIsWorklist.Size = new Size(120, 24);
            this.m_chkIsWorklist.Text = "发送工作清单";
            this.m_chkIsWorklist.Visible = false;
            this.m_cmdOK.Location = new Point(496, 184);
            this.m_cmdOK.Size = new Size(90, 28);
            this.m_cmdOK.Text = "登记(&O)";
            this.m_cmdOK.Click += new EventHandler(this.m_cmdOK_Click);
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.m_cmdCancel.Location = new Point(596, 184);
            this.m_cmdCancel.Size = new Size(90, 28);
            this.m_cmdCancel.Text = "取消(&C)";
            this.Controls.Add(this.m_cmdBook);
            this.Controls.Add(this.m_chkIsWorklist);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_cmdCancel);

            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new Size(700, 224);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnregister";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.frmEnregister_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 标签+输入框, 三列五行排列
        /// </summary>
        private void m_mthAddField(string p_strLabel, System.Windows.Forms.Control p_ctlInput, int p_intCol, int p_intRow)
        {
            Label lbl = new Label();
            lbl.Text = p_strLabel;
            lbl.TextAlign = ContentAlignment.MiddleRight;
            lbl.Location = new Point(8 + p_intCol * 230, 12 + p_intRow * 34);
            lbl.Size = new Size(70, 22);
            p_ctlInput.Location = new Point(80 + p_intCol * 230, 12 + p_intRow * 34);
            p_ctlInput.Size = new Size(146, 22);
            this.Controls.Add(lbl);
            this.Controls.Add(p_ctlInput);
        }
        #endregion

        #region 加载
        private void frmEnregister_Load(object sender, EventArgs e)
        {
            m_dtpCheckDate.Value = DateTime.Now;
            m_mthLoadCategory();
            m_mthLoadDept();
            if (m_blnSetSelectWorkList)
            {
                m_chkIsWorklist.Checked = true;
            }

            if (m_intMode == 1)
            {
                m_mthLoadApply();
            }
            else if (m_intMode == 2)
            {
                m_cmdOK.Text = "保存(&O)";
                m_mthLoadOrder();
            }
            m_cboPart.Enabled = m_blnCanEditPart || m_intMode == 0;
        }

        /// <summary>
        /// 检查类别
        /// </summary>
        private void m_mthLoadCategory()
        {
            DataTable dtCategory = null;
            Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            objSvc.m_lngGetAllCheckCategory(null, m_strHjalririaID, out dtCategory);
            m_cboCategory.Items.Clear();
            if (dtCategory != null)
            {
                foreach (DataRow dr in dtCategory.Rows)
                {
                    m_cboCategory.Items.Add(new clsItem(dr["category_id_chr"].ToString().Trim(), dr["category_name_vchr"].ToString().Trim()));
                }
            }
        }

        /// <summary>
        /// 申请科室
        /// </summary>
        private void m_mthLoadDept()
        {
            DataTable dtDept = null;
            m_objController.m_objDomain.m_lngGetdeptdescData(out dtDept);
            m_cboDept.Items.Clear();
            if (dtDept != null)
            {
                foreach (DataRow dr in dtDept.Rows)
                {
                    m_cboDept.Items.Add(new clsItem(dr["deptid_chr"].ToString().Trim(), dr["deptname_vchr"].ToString().Trim()));
                }
            }
        }

        private void m_cboCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            clsItem objCategory = m_cboCategory.SelectedItem as clsItem;
            m_cboPart.Items.Clear();
            m_cboMachine.Items.Clear();
            if (objCategory == null)
            {
                return;
            }
            DataTable dtPart = null;
            m_objController.m_objDomain.m_mthGetAllCheckPartByCategoryID(objCategory.m_strID, out dtPart);
            if (dtPart != null)
            {
                foreach (DataRow dr in dtPart.Rows)
                {
                    m_cboPart.Items.Add(new clsItem(dr["part_id"].ToString().Trim(), dr["part_name_vchr"].ToString().Trim()));
                }
            }
            DataTable dtMachine = null;
            m_objController.m_lngGetMachinesInfo(objCategory.m_strName, m_strHjalririaID, out dtMachine);
            if (dtMachine != null)
            {
                foreach (DataRow dr in dtMachine.Rows)
                {
                    m_cboMachine.Items.Add(new clsItem(dr["machine_id_chr"].ToString().Trim(), dr["machine_name_vhar"].ToString().Trim()));
                }
            }
        }

        private void m_cboDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            clsItem objDept = m_cboDept.SelectedItem as clsItem;
            m_cboDoctor.Items.Clear();
            if (objDept == null)
            {
                return;
            }
            DataTable dtDoctor = null;
            m_objController.m_objDomain.m_lngGetDoctorBYdeptData(out dtDoctor, objDept.m_strID, false);
            if (dtDoctor != null)
            {
                foreach (DataRow dr in dtDoctor.Rows)
                {
                    m_cboDoctor.Items.Add(new clsItem(dr["empid_chr"].ToString().Trim(), dr["lastname_vchr"].ToString().Trim()));
                }
            }
        }

        /// <summary>
        /// 模式1: 申请单取自打开本对话框的预约登记界面的申请单列表
        /// </summary>
        private void m_mthLoadApply()
        {
            frmPacsBookingManage frmManage = m_frmOwner as frmPacsBookingManage;
            if (frmManage != null)
            {
                foreach (ListViewItem item in frmManage.m_lsvPatient.Items)
                {
                    clsApplyRecord objApply = item.Tag as clsApplyRecord;
                    if (objApply != null && objApply.m_strApplyID == m_strID)
                    {
                        m_objApply = objApply;
                        break;
                    }
                }
            }
            if (m_objApply == null)
            {
                return;
            }
            m_txtName.Text = m_objApply.m_strName;
            m_cboSex.Text = m_objApply.m_strSex;
            m_txtAge.Text = m_objApply.m_strAge;
            m_txtCardNo.Text = m_objApply.m_strCardNO;
            m_txtInPatientNo.Text = m_objApply.m_strBIHNO;
            m_txtBedNo.Text = m_objApply.m_strBedNO;
            m_txtCheckNo.Text = m_objApply.m_strCheckNO;
            m_txtDiagnose.Text = m_objApply.m_strDiagnose;
            m_mthSelect(m_cboCategory, m_objApply.m_strCheckTypeID, null);
            m_mthSelect(m_cboPart, m_objApply.m_objAttachRelation.m_strDiagnosePartID, m_objApply.m_strDiagnosePart);
            if (m_cboPart.SelectedIndex < 0)
            {
                m_cboPart.Text = m_objApply.m_strDiagnosePart;
            }
            m_mthSelect(m_cboDept, m_objApply.m_strDeptID, m_objApply.m_strDepartment);
            m_mthSelect(m_cboDoctor, m_objApply.m_strDoctorID, m_objApply.m_strDoctorName);
        }

        /// <summary>
        /// 模式2: 读取原预约单
        /// </summary>
        private void m_mthLoadOrder()
        {
            DataTable dtBooking = null;
            m_objController.m_objDomain.m_lngGetBookingInfo(m_strID, out dtBooking);
            if (dtBooking == null || dtBooking.Rows.Count == 0)
            {
                return;
            }
            DataRow dr = dtBooking.Rows[0];
            m_objOrder = new clsPacsBookingOrder();
            m_objOrder.m_strORDER_ID_CHR = m_strCol(dr, "order_id_chr");
            m_objOrder.m_strMODIFY_DAT = m_strCol(dr, "modify_dat");
            m_objOrder.m_strCATEGORY_ID_CHR = m_strCol(dr, "category_id_chr");
            m_objOrder.m_strPART_ID_CHR = m_strCol(dr, "part_id_chr");
            m_objOrder.m_intSEQ_ORDER_INT = m_intCol(dr, "seq_order_int");
            m_objOrder.m_strPATIENT_ID_CHR = m_strCol(dr, "patient_id_chr");
            m_objOrder.m_strPATIENT_NO_CHR = m_strCol(dr, "patient_no_chr");
            m_objOrder.m_strDEPT_ID_CHR = m_strCol(dr, "dept_id_chr");
            m_objOrder.m_strCHECK_DATE_DAT = m_strCol(dr, "check_date_dat");
            m_objOrder.m_intCHECK_FLAG_INT = m_intCol(dr, "check_flag_int");
            m_objOrder.m_strREMARK_VCHR = m_strCol(dr, "remark_vchr");
            m_objOrder.m_intPSTATUS_INT = m_intCol(dr, "pstatus_int");
            m_objOrder.m_strAPP_ORDER_ID_CHR = m_strCol(dr, "app_order_id_chr");
            m_objOrder.m_intAPP_ORDER_FLAG_INT = m_intCol(dr, "app_order_flag_int");
            m_objOrder.m_strORDER_NO_VCHR = m_strCol(dr, "order_no_vchr");
            m_objOrder.m_strOPERATOR_ID_CHR = m_strCol(dr, "operator_id_chr");
            m_objOrder.m_strDEPT_NAME_VCHR = m_strCol(dr, "dept_name_vchr");
            m_objOrder.m_strPATIENT_NAME_VCHR = m_strCol(dr, "patient_name_vchr");
            m_objOrder.m_strDOCTOR_ID_CHR = m_strCol(dr, "doctor_id_chr");
            m_objOrder.m_strDOCTOR_NAME_VCHR = m_strCol(dr, "doctor_name_vchr");
            m_objOrder.m_strINPATIENT_NO_CHR = m_strCol(dr, "inpatient_no_chr");
            m_objOrder.m_strSEX_CHR = m_strCol(dr, "sex_chr");
            m_objOrder.m_strBEDNO_CHR = m_strCol(dr, "bedno_chr");
            m_objOrder.m_strAGE_CHR = m_strCol(dr, "age_chr");
            m_objOrder.m_strStudyUID = m_strCol(dr, "studyuid");
            m_objOrder.m_intEXPOSAL_TIMES = m_intCol(dr, "exposal_times");
            m_objOrder.m_strMACHINE_ID = m_strCol(dr, "machine_id");
            m_objOrder.m_strReportID = m_strCol(dr, "reportid");
            m_objOrder.m_strPartName = m_strCol(dr, "part_name_vchr");
            m_objOrder.m_strExecDeptid = m_strExecDeptID;
            m_objOrder.m_strHjalririaid_chr = m_strHjalririaID;
            // 已签名的技师随修改保留(保存时按部位重写签名)
            System.Collections.Generic.List<clsCheckPartSign> lstSign = null;
            Inf_clsTechnicianSign_QuerySvc objSignSvc = clsServiceProxyFactory.Create<Inf_clsTechnicianSign_QuerySvc>();
            objSignSvc.m_lngGetSign(m_strID, out lstSign, m_strHjalririaID);
            if (lstSign != null)
            {
                foreach (clsCheckPartSign objSign in lstSign)
                {
                    if (!string.IsNullOrEmpty(objSign.m_strTechnicianID))
                    {
                        m_objOrder.m_strTechDoctorID = objSign.m_strTechnicianID;
                        m_objOrder.m_strTechDoctorName = objSign.m_strTechnicianName;
                        break;
                    }
                }
            }

            m_txtName.Text = m_objOrder.m_strPATIENT_NAME_VCHR;
            m_cboSex.Text = m_objOrder.m_strSEX_CHR;
            m_txtAge.Text = m_objOrder.m_strAGE_CHR;
            m_txtCardNo.Text = m_objOrder.m_strPATIENT_NO_CHR;
            m_txtInPatientNo.Text = m_objOrder.m_strINPATIENT_NO_CHR;
            m_txtBedNo.Text = m_objOrder.m_strBEDNO_CHR;
            m_txtCheckNo.Text = m_objOrder.m_strORDER_NO_VCHR;
            m_txtRemark.Text = m_objOrder.m_strREMARK_VCHR;
            DateTime dtmCheck;
            if (DateTime.TryParse(m_objOrder.m_strCHECK_DATE_DAT, out dtmCheck))
            {
                m_dtpCheckDate.Value = dtmCheck;
            }
            m_cmdBook.Checked = m_objOrder.m_intCHECK_FLAG_INT == 0;
            m_mthSelect(m_cboCategory, m_objOrder.m_strCATEGORY_ID_CHR, null);
            m_mthSelect(m_cboPart, m_objOrder.m_strPART_ID_CHR, m_objOrder.m_strPartName);
            m_mthSelect(m_cboMachine, m_objOrder.m_strMACHINE_ID, null);
            m_mthSelect(m_cboDept, m_objOrder.m_strDEPT_ID_CHR, m_objOrder.m_strDEPT_NAME_VCHR);
            m_mthSelect(m_cboDoctor, m_objOrder.m_strDOCTOR_ID_CHR, m_objOrder.m_strDOCTOR_NAME_VCHR);
        }
        #endregion

        #region 登记
        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            clsItem objCategory = m_cboCategory.SelectedItem as clsItem;
            if (m_txtName.Text.Trim().Length == 0 || objCategory == null || m_cboPart.Text.Trim().Length == 0)
            {
                MessageBox.Show("请填写病人姓名、检查类别和检查部位", "检查登记", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // 模式2: 打开后别人已修改过该登记, 不覆盖
            if (m_intMode == 2 && m_objOrder != null && m_strModifyDate.Length > 0)
            {
                DateTime dtmOpen, dtmNow;
                if (DateTime.TryParse(m_strModifyDate, out dtmOpen) && DateTime.TryParse(m_objOrder.m_strMODIFY_DAT, out dtmNow)
                    && dtmNow > dtmOpen.AddSeconds(1))
                {
                    MessageBox.Show("该登记已被他人修改，请刷新后再修改", "检查登记", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            clsPacsBookingOrder objOrder = m_objOrder ?? new clsPacsBookingOrder();
            clsItem objPart = m_cboPart.SelectedItem as clsItem;
            clsItem objMachine = m_cboMachine.SelectedItem as clsItem;
            clsItem objDept = m_cboDept.SelectedItem as clsItem;
            clsItem objDoctor = m_cboDoctor.SelectedItem as clsItem;
            objOrder.m_strCATEGORY_ID_CHR = objCategory.m_strID;
            objOrder.m_strCheckType = objCategory.m_strName;
            objOrder.m_strPART_ID_CHR = objPart != null ? objPart.m_strID : string.Empty;
            objOrder.m_strPartName = m_cboPart.Text.Trim();
            // 检查部位(技师按部位签名)
            clsCheckPart objCheckPart = new clsCheckPart();
            objCheckPart.m_strPartID = objOrder.m_strPART_ID_CHR;
            objCheckPart.m_strPartName = objOrder.m_strPartName;
            objOrder.m_lstCheckPart = new System.Collections.Generic.List<clsCheckPart>();
            objOrder.m_lstCheckPart.Add(objCheckPart);
            objOrder.m_strMACHINE_ID = objMachine != null ? objMachine.m_strID : string.Empty;
            objOrder.m_strDEPT_ID_CHR = objDept != null ? objDept.m_strID : string.Empty;
            objOrder.m_strDEPT_NAME_VCHR = objDept != null ? objDept.m_strName : string.Empty;
            objOrder.m_strDOCTOR_ID_CHR = objDoctor != null ? objDoctor.m_strID : string.Empty;
            objOrder.m_strDOCTOR_NAME_VCHR = objDoctor != null ? objDoctor.m_strName : string.Empty;
            objOrder.m_strPATIENT_NAME_VCHR = m_txtName.Text.Trim();
            objOrder.m_strSEX_CHR = m_cboSex.Text.Trim();
            objOrder.m_strAGE_CHR = m_txtAge.Text.Trim();
            objOrder.m_strPATIENT_NO_CHR = m_txtCardNo.Text.Trim();
            objOrder.m_strINPATIENT_NO_CHR = m_txtInPatientNo.Text.Trim();
            objOrder.m_strBEDNO_CHR = m_txtBedNo.Text.Trim();
            objOrder.m_strCLINICDIANOSE_VCHR = m_txtDiagnose.Text.Trim();
            objOrder.m_strREMARK_VCHR = m_txtRemark.Text.Trim();
            objOrder.m_strCHECK_DATE_DAT = m_dtpCheckDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            objOrder.m_intCHECK_FLAG_INT = m_cmdBook.Checked ? 0 : 1;
            objOrder.m_strExecDeptid = m_strExecDeptID;
            objOrder.m_strHjalririaid_chr = m_strHjalririaID;
            objOrder.m_strOPERATOR_ID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            if (m_objApply != null)
            {
                objOrder.m_strAPP_ORDER_ID_CHR = m_objApply.m_strApplyID;
                objOrder.m_intAPP_ORDER_FLAG_INT = 1;
                objOrder.m_strPATIENT_ID_CHR = m_objApply.m_strPatientID;
                objOrder.m_strSysFrom = m_objApply.m_objAttachRelation.m_intSysFrom.ToString();
            }
            if (m_intMode != 2)
            {
                // 只预约的不进入待查
                objOrder.m_intPSTATUS_INT = m_cmdBook.Checked ? 0 : 1;
            }

            // 检查号(图像号): 未填且要求自动生成/发送工作清单时, 同名同性别同年龄的老病人沿用原检查号, 否则取新号
            if (m_txtCheckNo.Text.Trim().Length == 0 && (m_blnSetSelectWorkList || m_chkIsWorklist.Checked))
            {
                string strCheckNo = string.Empty;
                bool blnIsNew = true;
                m_objController.m_objDomain.m_lngGetCheckNoByNameSexAge(out strCheckNo, objOrder.m_strPATIENT_NAME_VCHR, objOrder.m_strSEX_CHR,
                    objOrder.m_strAGE_CHR, objOrder.m_strPATIENT_NO_CHR, objOrder.m_strINPATIENT_NO_CHR, objOrder.m_strCATEGORY_ID_CHR, out blnIsNew);
                m_txtCheckNo.Text = strCheckNo ?? string.Empty;
            }
            objOrder.m_strORDER_NO_VCHR = m_txtCheckNo.Text.Trim();

            clsWorkItem objItem = m_objGetWorkItem(objOrder);
            long lngRes = 0;
            if (m_intMode == 2)
            {
                lngRes = m_objController.m_objDomain.m_mthUpdateBookingInfo(objOrder, objItem, objOrder.m_strPartName);
            }
            else
            {
                string strParm2002 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("2002", m_strHjalririaID);
                lngRes = m_objController.m_objDomain.m_lngAddNewBooking(ref objOrder, objItem, objOrder.m_strPartName, strParm2002);
            }
            if (lngRes <= 0)
            {
                MessageBox.Show(m_intMode == 2 ? "修改登记失败" : "登记失败", "检查登记", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_strOKCancel = "OK";
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 工作清单项(worklist): 发送工作清单时随登记一起保存
        /// </summary>
        private clsWorkItem m_objGetWorkItem(clsPacsBookingOrder p_objOrder)
        {
            clsWorkItem objItem = new clsWorkItem();
            if (string.IsNullOrEmpty(p_objOrder.m_strScheprostepId_CHR))
            {
                string strScheprostepId = string.Empty;
                Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                objSvc.m_lngGetScheprostepId(out strScheprostepId);
                p_objOrder.m_strScheprostepId_CHR = strScheprostepId;
            }
            objItem.m_strScheprostepId = p_objOrder.m_strScheprostepId_CHR;
            objItem.m_strScheproaeTitle = p_objOrder.m_strCheckType;
            objItem.m_datScheprostepStartdate = m_dtpCheckDate.Value;
            objItem.m_strModality = p_objOrder.m_strCheckType;
            objItem.m_strRefphysicianName = p_objOrder.m_strDOCTOR_NAME_VCHR;
            objItem.m_strPatientID = string.IsNullOrEmpty(p_objOrder.m_strORDER_NO_VCHR) ? p_objOrder.m_strPATIENT_NO_CHR : p_objOrder.m_strORDER_NO_VCHR;
            objItem.m_strPatientName = p_objOrder.m_strPATIENT_NAME_VCHR;
            objItem.m_strPatientSex = p_objOrder.m_strSEX_CHR;
            objItem.m_strScheprostepDescription = p_objOrder.m_strPartName;
            objItem.m_strAccessNum = p_objOrder.m_strORDER_NO_VCHR;
            objItem.m_strReqProcId = p_objOrder.m_strAPP_ORDER_ID_CHR;
            objItem.m_strParts = new string[] { p_objOrder.m_strPartName };
            objItem.m_strWorklistSeqCheckNO = p_objOrder.m_strORDER_NO_VCHR;
            return objItem;
        }
        #endregion

        #region 工具
        private static string m_strCol(DataRow p_dr, string p_strCol)
        {
            if (!p_dr.Table.Columns.Contains(p_strCol) || p_dr[p_strCol] == DBNull.Value)
            {
                return string.Empty;
            }
            if (p_dr[p_strCol] is DateTime)
            {
                return ((DateTime)p_dr[p_strCol]).ToString("yyyy-MM-dd HH:mm:ss");
            }
            return p_dr[p_strCol].ToString().Trim();
        }

        private static int m_intCol(DataRow p_dr, string p_strCol)
        {
            int intValue = 0;
            int.TryParse(m_strCol(p_dr, p_strCol), out intValue);
            return intValue;
        }

        /// <summary>
        /// 按ID(或名称)选中下拉项
        /// </summary>
        private static void m_mthSelect(ComboBox p_cbo, string p_strID, string p_strName)
        {
            for (int i = 0; i < p_cbo.Items.Count; i++)
            {
                clsItem objItem = p_cbo.Items[i] as clsItem;
                if (objItem != null && ((!string.IsNullOrEmpty(p_strID) && objItem.m_strID == p_strID)
                    || (!string.IsNullOrEmpty(p_strName) && objItem.m_strName == p_strName)))
                {
                    p_cbo.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// 下拉项: ID + 名称(显示)
        /// </summary>
        private class clsItem
        {
            public string m_strID;
            public string m_strName;
            public clsItem(string p_strID, string p_strName)
            {
                m_strID = p_strID;
                m_strName = p_strName;
            }
            public override string ToString()
            {
                return m_strName;
            }
        }
        #endregion
    }
}
