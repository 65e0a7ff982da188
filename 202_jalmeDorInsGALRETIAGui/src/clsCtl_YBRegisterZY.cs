/*
 * Drives a dialog that registers an inpatient admission with the medical insurance interface,
 * edits or cancels that registration, and looks up insured-person and community data.
 * Set_GUI_ApperanceEx has to run first, because it stores the form that the other methods read and
 * write. m_mthInit then binds the pickers and fills the patient fields, first from the form's
 * PatientVO and then from the stored registration row, if one exists. The tag of btnYBReg holds
 * the mode that m_mthYbReg branches on: "Register" while txtJZJLH shows no visit record number,
 * "Modify" once it does. Each registration path calls a clsYBPublic interface function first and
 * then saves the outcome through objDomain; a successful register or cancel flips the tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Pub.Utility.WaitForm.WaittingUI;
namespace jalmeDor.Ins.GALRETIA.Gui
{
    public class clsCtl_YBRegisterZY:clsController_Base
    {
        /// <summary>
        /// Set only by Set_GUI_ApperanceEx. Each public method apart from the constructor and that
        /// one reads the form through this field, so calling them earlier throws
        /// NullReferenceException.
        /// </summary>
        private frmYBRegisterZY m_objViewer;
        /// <summary>
        /// Extra data for the insurer calls. m_mthInit creates it with the operator's employee
        /// number as JBR, but only when a stored registration row is found. The register-rollback,
        /// modify and cancel paths create an empty one if it is still null, then set JZJLH to the
        /// visit record number before calling the interface.
        /// </summary>
        private clsDGExtra_VO objDgextraVo;
        public clsDcl_YB objDomain = new clsDcl_YB();
        private DataTable m_dtDept;//科室
        private DataTable m_dtBedno;//所有病床信息
        private DataTable m_dtDoctor;
        bool blnIfShowDYZD; //是否显示单病种字段
        Dictionary<string, string> dicRYDYZDBY = new Dictionary<string, string>();
        public clsCtl_YBRegisterZY()
        {
        }

        /// <summary>
        /// 初始化界面参数
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_ApperanceEx(Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The base setup runs before the cast. The cast throws InvalidCastException if the
            // form passed in is not a frmYBRegisterZY.
            m_objViewer = (frmYBRegisterZY)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// Must run after Set_GUI_ApperanceEx. Pickers and default flags are set first, so that
        /// stored values loaded later can select items in them by code or by index.
        /// </summary>
        public void m_mthInit()
        {
            // Without a register id there is no stored row to read or save against, so no picker
            // is bound and no field is filled.
            if (string.IsNullOrEmpty(m_objViewer.strRegisterId))
            {
                return;
            }

            DataTable icdtable = new DataTable();
            objDomain.m_lngGetICD10Data(out icdtable);
            // The ICD list is bound only when rows come back. With an empty table the diagnosis
            // picker gets no columns and no data source.
            if (icdtable.Rows.Count > 0)
            {
                ctlTextBoxItemSelected.TextBoxFilterColumn[] m_ICDcolumns =
                     {
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("icdcode_chr", "代码", 60),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("icdname_vchr","ICD名称", 150)
                    };
                m_objViewer.txtDiagnsis.Columns.AddRange(m_ICDcolumns);
                m_objViewer.txtDiagnsis.ValueMember = "icdcode_chr";
                m_objViewer.txtDiagnsis.DisplayMember = "icdname_vchr";
                m_objViewer.txtDiagnsis.DataSource = icdtable;
                m_objViewer.txtDiagnsis.IsEnterShow = true;
            }
            //入院类型
			DataTable rylx = objDomain.m_thGetDICTable("JZLB");
            // The visit type defaults to the first dictionary entry. A stored jzlb_vchr below can
            // replace it.
            if (rylx.Rows.Count > 0)
            {
                m_objViewer.cboJZLB.ValueMember = "code";
                m_objViewer.cboJZLB.DisplayMember = "name";
                m_objViewer.cboJZLB.DataSource = rylx;
                m_objViewer.cboJZLB.SelectedIndex = 0;
            }
            //治疗类型
            DataTable zllx = objDomain.m_thGetDICTable("XZLX");
            if (zllx.Rows.Count > 0)
            {
                m_objViewer.cboXZLX.ValueMember = "code";
                m_objViewer.cboXZLX.DisplayMember = "name";
                m_objViewer.cboXZLX.DataSource = zllx;
                // The insurance type starts with no selection. It is filled later from the stored
                // xzlb_vchr or from the type code that m_mthYbReg receives from the interface.
                m_objViewer.cboXZLX.SelectedIndex = -1;
            }
            //结算方式
            m_objViewer.cboJSFF.SelectedIndex = 0;
            //外伤标志
            m_objViewer.cboWSBZ.SelectedIndex = 0;
            //医保待遇
            m_objViewer.cboYBDY.SelectedIndex = 0;
            //自然原因
            m_objViewer.txtZRYY.Text = "H103";
            //首病标志
            m_objViewer.cmbSBBZ.SelectedIndex = 1;
            //病房状态
            m_objViewer.cboBFZYZT.SelectedIndex = 1;
            //病人基本信息
            m_objViewer.txtIDCard.Text = m_objViewer.PatientVO.IdCard;
            // Patient fields come from PatientVO first. A stored registration row found below
            // overwrites them with its own values.
            m_objViewer.txtZYH.Text = m_objViewer.PatientVO.Zyh;
            m_objViewer.txtName.Text = m_objViewer.PatientVO.Name;
            m_objViewer.txtDept.SelectedValue = m_objViewer.PatientVO.m_strCurrentDeptID;
            m_objViewer.txtDept.Text = m_objViewer.PatientVO.m_strCurrentDeptName;
            m_objViewer.txtBedno.Text = m_objViewer.PatientVO.BedNO;
            m_objViewer.txtBedno.SelectedValue = m_objViewer.PatientVO.BedID;
            m_objViewer.txtDoctor.Text = m_objViewer.PatientVO.DoctorName;
            m_objViewer.txtDoctor.SelectedValue = m_objViewer.PatientVO.DoctorID;
            m_objViewer.dtmInHjalririaDate.Value = DateTime.Now;
            m_objViewer.txtDiagnsis.Text = m_objViewer.PatientVO.InDiagnos;
            m_objViewer.txtRYZDGJDM.Text = m_objViewer.PatientVO.m_strDIAGNOSEID_CHR;
            //获取医保入院登记的信息数据
            DataTable dtZYYBReg = null;
            objDomain.m_lngGetZYYBRegister(m_objViewer.strRegisterId, out dtZYYBReg);
            // Only the first row of the stored registration is used. A null or empty result keeps
            // the PatientVO values and the default flags.
            if (dtZYYBReg != null && dtZYYBReg.Rows.Count > 0)
            {
                objDgextraVo = new clsDGExtra_VO();
                objDgextraVo.JBR = m_objViewer.LoginInfo.m_strEmpNo;
                Int64 m_lngRes = clsYBPublic.m_lngInitialize();
                // The interface is initialized only when a stored row exists. A negative result
                // returns at once, so none of the stored values are shown.
                if (m_lngRes < 0)
                {
                    return;
                }
                DataRow dr = dtZYYBReg.Rows[0];
                //险种类别
                if (dr["xzlb_vchr"] != null && !string.IsNullOrEmpty(dr["xzlb_vchr"].ToString()))
                {
                    // There is no break, so the last matching item wins. This loop compares the
                    // code column of each bound item with the stored value.
                    for (int i = 0; i < m_objViewer.cboXZLX.Items.Count; i++)
                    {
                        if (((DataRowView)m_objViewer.cboXZLX.Items[i])["code"].ToString().Equals(dr["xzlb_vchr"].ToString()))
                        {
                            m_objViewer.cboXZLX.SelectedIndex = i;
                        }
                    }
                }
                //就诊类型

                if (dr["jzlb_vchr"] != null && !string.IsNullOrEmpty(dr["jzlb_vchr"].ToString()))
                {
                    for (int i = 0; i < m_objViewer.cboJZLB.Items.Count; i++)
                    {

                        // The visit type compares the code column of each bound item with the
                        // stored code.
                        if (((DataRowView)m_objViewer.cboJZLB.Items[i])["code"].ToString().Equals(dr["jzlb_vchr"].ToString()))
                        {
                            m_objViewer.cboJZLB.SelectedIndex = i;
                        }
                    }
                }
                //医保结算方式
                if (dr["JSFFBZ"] != null && !string.IsNullOrEmpty(dr["JSFFBZ"].ToString()))
                {
                    // The stored flag is used directly as an item index, because m_mthYbReg sends
                    // cboJSFF's index as JSFFBZ. Non-numeric text makes Convert.ToInt16 throw
                    // FormatException, and an index past the last item throws
                    // ArgumentOutOfRangeException.
                    m_objViewer.cboJSFF.SelectedIndex = Convert.ToInt16(dr["JSFFBZ"].ToString());
                }
                //外伤标志
                if (dr["wsbz_vchr"] != null && !string.IsNullOrEmpty(dr["wsbz_vchr"].ToString()))
                {
                    // The trauma flag works the same way: m_mthYbReg sends cboWSBZ's index as
                    // WSBZ, and the stored value is used as the index again.
                    m_objViewer.cboWSBZ.SelectedIndex = Convert.ToInt16(dr["wsbz_vchr"].ToString());
                }
                //审核结果
                if (dr["SHJG"] != null && !string.IsNullOrEmpty(dr["SHJG"].ToString()))
                {
                    // The stored review result picks the benefit item by index, so a stored "1"
                    // selects the second item.
                    m_objViewer.cboYBDY.SelectedIndex = Convert.ToInt16(dr["SHJG"].ToString());
                }
                // The department picker gets areaid_chr as its value, and m_mthYbReg later sends
                // that value as ZYKS.
                m_objViewer.txtIDCard.Text = dr["idcard_chr"].ToString();
                m_objViewer.txtZYH.Text = dr["inpatientid_chr"].ToString();
                m_objViewer.txtName.Text = dr["lastname_vchr"].ToString();
                m_objViewer.txtDept.SelectedValue = dr["areaid_chr"].ToString();
                m_objViewer.txtDept.Text = dr["deptname_vchr"].ToString();
                m_objViewer.txtBedno.Text = dr["bed_no"].ToString();
                m_objViewer.txtBedno.SelectedValue = dr["bedid_chr"].ToString();
                m_objViewer.txtDoctor.Text = dr["doctorname_vchr"].ToString();
                m_objViewer.txtDoctor.SelectedValue = dr["empno_chr"].ToString();
                m_objViewer.textCBH.Text = dr["GRSXH"].ToString();
                m_objViewer.txtSHBZH.Text = dr["shbzh_vchr"].ToString();
                // An empty inpatient_dat makes Convert.ToDateTime throw FormatException, which
                // this method does not catch.
                m_objViewer.dtmInHjalririaDate.Value = Convert.ToDateTime(dr["inpatient_dat"].ToString());
                m_objViewer.txtCZ.Text = dr["PASM"].ToString();
                m_objViewer.txtDiagnsis.Text = dr["mzdiagnose_vchr"].ToString();
                // A database null arrives as DBNull.Value and becomes an empty string here. A row
                // without a visit record number therefore leaves the form in Register mode below.
                if (dr["jzjlh_vchr"] != null)
                {
                    m_objViewer.txtJZJLH.Text = dr["jzjlh_vchr"].ToString();
                }
                m_objViewer.txtRYZDGJDM.Text = dr["ryzd_icd10"].ToString();
                m_objViewer.txtRYCYZD.Text = dr["rycyzd_vchr"].ToString();

            }
            // The visit record number decides the mode. When it is empty, the button registers and
            // the cancel label stays hidden. Otherwise the button edits the registration and
            // cancelling is offered.
            if (string.IsNullOrEmpty(m_objViewer.txtJZJLH.Text))
            {
                m_objViewer.btnYBReg.Tag = "Register";
                m_objViewer.labYBCancelReg.Visible = false;
            }
            else
            {

                m_objViewer.btnYBReg.Tag = "Modify";
                m_objViewer.btnYBReg.Text = "修改登记";
                m_objViewer.labYBCancelReg.Visible = true;
            }
        }
        /// <summary>
        /// 加载页面下拉列表数据
        /// </summary>
        /// <returns></returns>
        private long m_lngLoadDataCtl()
        {
            // The result is -1 only when an exception is thrown inside the try; otherwise it is 1.
            // Problems with either list are reported to the user by message box, not through the
            // return value.
            Int64 lngRes = 0;
            try
            {
                //加载科室下拉列表

                if (lngRes > 0)
                {
                    if (m_dtDept != null)
                    {
                        if (m_dtDept.Rows.Count > 0)
                        {
                            ctlTextBoxItemSelected.TextBoxFilterColumn[] columns =
                             {
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("hosdeptid_vchr", "医保科室ID",0),
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID",0),
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","科室编码", 50),
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","科室名称",120),
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",50)
                            };

                            m_objViewer.txtDept.Columns.AddRange(columns);

                            // The department picker shows deptname_vchr but its value is
                            // hosdeptid_vchr. m_mthYbReg sends that selected value as ZYKS.
                            m_objViewer.txtDept.ValueMember = "hosdeptid_vchr";
                            m_objViewer.txtDept.DisplayMember = "deptname_vchr";
                            m_objViewer.txtDept.DataSource = m_dtDept;
                            m_objViewer.txtDept.IsEnterShow = true;

                        }
                    }
                }
                else
                {
                    MessageBox.Show("获取病区列表失败，请关闭界面后重新打开！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                //加载病床下拉列表
                if (lngRes > 0)
                {
                    if (m_dtBedno != null)
                    {
                        if (m_dtBedno.Rows.Count > 0)
                        {
                            ctlTextBoxItemSelected.TextBoxFilterColumn[] columns =
                             {
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("areaid_chr", "科室ID",0),
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("bedid_chr", "床位ID",0),
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("code_chr","床位号", 80)
                            };
                            m_objViewer.txtBedno.Columns.AddRange(columns);
                            // The bed picker's value is bedid_chr and its text is code_chr.
                            // m_mthYbReg sends the text, not the id, as CWH.
                            m_objViewer.txtBedno.ValueMember = "bedid_chr";
                            m_objViewer.txtBedno.DisplayMember = "code_chr";
                            m_objViewer.txtBedno.DataSource = m_dtBedno;
                            m_objViewer.txtBedno.IsEnterShow = true;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("获取床位列表失败，请关闭界面后重新打开！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 1;
        }


        /// <summary>
        /// 检查页面控件是否合法
        /// </summary>
        /// <returns></returns>
        private Int64 m_lngCheckCtl()
        {
            // Checks stop at the first failure, which is shown to the user and returns -1. The
            // ICD10 code is checked first and gets focus when empty.
            if (string.IsNullOrEmpty(this.m_objViewer.txtRYZDGJDM.Text.Trim()))
            {
                MessageTip.ShowWarning (m_objViewer, "入院ICD10不能为空，请填写！", -1);
                this.m_objViewer.txtRYZDGJDM.Focus();
                return -1;
            }

            // A card read counts as done when either the personal insurance number or the social
            // security number is filled. Only both empty is rejected.
            if (string.IsNullOrEmpty(this.m_objViewer.textCBH.Text) && string.IsNullOrEmpty(this.m_objViewer.txtSHBZH.Text))
            {
                MessageTip.ShowWarning(m_objViewer, "请先读卡！", -1);
                return -1;

            }
            if (string.IsNullOrEmpty(this.m_objViewer.cboYBDY.Text))
            {
                MessageTip.ShowWarning(m_objViewer, "医保待遇不能为空，请选择！", -1);
                // Dropping the list open shows the user the choices right after the warning.
                this.m_objViewer.cboYBDY.DroppedDown = true;
                return -1;
            }
            if (string.IsNullOrEmpty(this.m_objViewer.cboWSBZ.Text))
            {
                MessageTip.ShowWarning(m_objViewer, "外伤标志不能为空，请填写！", -1);
                this.m_objViewer.cboWSBZ.DroppedDown = true;
                return -1;
            }
      
            // Only direct children of the patientinto container are checked, matched by control
            // name. A control with one of these names placed elsewhere is not checked, and the
            // first empty one in container order is the one reported.
            foreach (Control ctl in m_objViewer.patientinto.Controls)
            {
                if (ctl.Name == "txtIDCard" && ctl.Text.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("病人身份证不能为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return -1;
                }
                else if (ctl.Name == "txtZYH" && ctl.Text.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("病人住院号不能为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return -1;
                }
                else if (ctl.Name == "txtName" && ctl.Text.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("病人姓名不能为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return -1;
                }
                else if (ctl.Name == "txtDept"  && ctl.Text.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("科室名称不能为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return -1;
                }
                else if (ctl.Name == "txtDoctor" && ctl.Text.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("主治医生不能为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return -1;
                }
                else if (ctl.Name == "cboZYLB" && ctl.Text.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("住院类别不能为空，请选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return -1;
                }
                else if (ctl.Name == "cboJZLB" && ctl.Text.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("就诊类别不能为空，请选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return -1;
                }
                else if (ctl.Name == "txtPhone" && ctl.Text.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("联系电话不能为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return -1;
                }
                else if (ctl.Name == "txtDiagnsis" && ctl.Text.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("诊断信息不能为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return -1;
                }
                else if (ctl.Name == "dtmInHjalririaDate" && ctl.Text.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("就诊(入院)日期不能为空，请选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return -1;
                }
            }
            // A null mode tag fails with -1 and no message. Without this check, m_mthYbReg's
            // Tag.ToString() would throw NullReferenceException.
            if (m_objViewer.btnYBReg.Tag == null)
            {
                return -1;
            }

            return 1;
        }
        /// <summary>
        /// 医保住院登记
        /// </summary>
        public void m_mthYbReg()
        {
            if (m_lngCheckCtl() < 0)//检查控件
            {
                return;
            }
            // The request is built from the form's current values. Several flags are sent as combo
            // item indexes, so the order of the items in those combos is what the insurer
            // receives.
            clsGALRIRAZydj_VO objDgzydjVo = new clsGALRIRAZydj_VO();
            objDgzydjVo.GMSFHM = m_objViewer.txtIDCard.Text.Trim();//身份证号
            objDgzydjVo.YYBH = clsYBPublic.toGetYbConfig("hsBH");//医院编号
            objDgzydjVo.ZYH = m_objViewer.txtZYH.Text.Trim();//住院号
            // SelectedValue is dereferenced here and for the visit type. With nothing selected it
            // is null, and ToString throws NullReferenceException before any interface call is
            // made.
            objDgzydjVo.ZYKS = m_objViewer.txtDept.SelectedValue.ToString().Trim();//总院科室
            objDgzydjVo.GRCBH = m_objViewer.textCBH.Text.Trim();//个人参保号
            objDgzydjVo.CWH = m_objViewer.txtBedno.Text.Trim();//床位号
            // The admission time is sent as a 14-digit local timestamp, in year, month, day, hour,
            // minute, second order. For example, 9:05:07 in the morning ends in 090507.
            objDgzydjVo.RYRQ = Convert.ToDateTime(m_objViewer.dtmInHjalririaDate.Value.ToString()).ToString("yyyyMMddHHmmss");
            objDgzydjVo.SFZY = m_objViewer.cboBFZYZT.SelectedIndex.ToString();
            objDgzydjVo.JZLB = m_objViewer.cboJZLB.SelectedValue.ToString();
            objDgzydjVo.RYZD = m_objViewer.txtDiagnsis.Text.Trim();
            objDgzydjVo.WSBZ = m_objViewer.cboWSBZ.SelectedIndex.ToString();
            // The benefit code is the item index plus one: the first item, selected by default in
            // m_mthInit, sends "1".
            objDgzydjVo.YBDY = (m_objViewer.cboYBDY.SelectedIndex + 1).ToString();
            objDgzydjVo.SHBZH = m_objViewer.txtSHBZH.Text.Trim();
            objDgzydjVo.ZRYY = m_objViewer.txtZRYY.Text.Trim();
            objDgzydjVo.JSFFBZ = m_objViewer.cboJSFF.SelectedIndex.ToString();
            objDgzydjVo.XM = m_objViewer.txtName.Text.Trim();
            objDgzydjVo.Doctor = m_objViewer.txtDoctor.Text.Trim();
            objDgzydjVo.RYZD1 = m_objViewer.txtRYCYZD.Text.Trim();
            objDgzydjVo.RYZDGJDM = m_objViewer.txtRYZDGJDM.SelectedText.Trim();
            objDgzydjVo.YuMoney = m_objViewer.YuE.Text;
            objDgzydjVo.SBBZ = m_objViewer.cmbSBBZ.SelectedIndex.ToString();
            objDgzydjVo.RYLB = m_objViewer.txtRYLB.Text;
            objDgzydjVo.PASM = m_objViewer.txtCZ.Text;
            if(m_objViewer.btnYBReg.Tag.ToString() == "Register")//医保登记
            {
                // The interface call, the local save and any rollback all run inside
                // WaittingForWork while its waiting message is shown.
                Waitting.WaittingForWork(new Action<WaittingForWorkObject>((o) =>
                {
                    string cashierno = string.Empty;
                    string insXzlb=string.Empty;
                    // A positive result means success. The call fills cashierno with the visit
                    // record number and insXzlb with the insurance type code.
                    Int64 lngispass = clsYBPublic.m_lngFun2037(objDgzydjVo, ref cashierno, ref insXzlb);
                    if (lngispass > 0)
                    {
                        m_objViewer.txtJZJLH.Text = cashierno;
                        for (int i = 0; i < m_objViewer.cboXZLX.Items.Count; i++)
                        {
                            // Items are matched on their code column, the same way as the visit
                            // type in m_mthInit.
                            if (((DataRowView)m_objViewer.cboXZLX.Items[i])["code"].ToString().Equals(insXzlb))
                            {
                                m_objViewer.cboXZLX.SelectedIndex = i;
                            }
                        }
                        // The returned type code goes into XZLB so that the local save stores it.
                        objDgzydjVo.XZLB = insXzlb;
                        // The insurer registration already exists at this point. If the local save
                        // fails, the else branch cancels it with the returned number so the
                        // insurer holds no admission the hjalriria has not stored.
                        Int64 lngRes = objDomain.m_lngSaveYBZYRegInfo(m_objViewer.strRegisterId, cashierno,m_objViewer.strMD, objDgzydjVo);

                        // On success, the visit number is kept in strJYDJH and the mode switches
                        // to Modify. Setting DialogResult to OK closes the form when it was shown
                        // with ShowDialog.
                        if (lngRes > 0)
                        {
                            clsLogText ObjLogText1 = new clsLogText();
                            ObjLogText1.LogError("社保号：" + objDgzydjVo.SHBZH + " 就诊记录号：" + cashierno);
                            System.Windows.Forms.MessageBox.Show("医保住院登记成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            m_objViewer.btnYBReg.Tag = "Modify";//医保入院登记操作
                            m_objViewer.labYBCancelReg.Visible = true;
                            m_objViewer.strJYDJH = cashierno;//就诊记录号
                            m_objViewer.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("医保住院登记保存失败，请重新登记", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            // The cancel call gets a fresh, empty request. Only JZJLH in the extra
                            // object identifies the registration, the same way m_mthYbCancelReg
                            // makes the call.
                            objDgzydjVo = new clsGALRIRAZydj_VO();
                            if (objDgextraVo == null)
                            {
                                objDgextraVo = new clsDGExtra_VO();
                            }
                            objDgextraVo.JZJLH = cashierno;
                            clsYBPublic.m_lngFun2003(objDgzydjVo, objDgextraVo);//取消医保结算
                        }
                    }
                    else
                    {
                        // When the interface refuses, nothing is saved locally and the mode stays
                        // Register, so the user can try again.
                        System.Windows.Forms.MessageBox.Show("医保住院登记失败，请稍后再试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question); 
                    }

                }), null, "正在调用接口做医保登记，请稍后...", m_objViewer);
            }
            else if (m_objViewer.btnYBReg.Tag.ToString() == "Modify")//医保修改登记
            {
                // Modify needs a visit record number. The full request built above is sent, with
                // the number carried in objDgextraVo.JZJLH.
                if (string.IsNullOrEmpty(m_objViewer.txtJZJLH.Text))
                {
                    MessageTip.ShowWarning(m_objViewer, "没有进行医保入院登记！", -1);
                    return;
                }
                if (objDgextraVo == null)
                {
                    objDgextraVo = new clsDGExtra_VO();
                }
                objDgextraVo.JZJLH = m_objViewer.txtJZJLH.Text.Trim();

                Waitting.WaittingForWork(new Action<WaittingForWorkObject>((o) =>
                {
                    // The local row is updated only after the insurer accepts the change.
                    // DialogResult is set only when both steps succeed.
                    Int64 lngRes = clsYBPublic.m_lngFun2002(objDgzydjVo, objDgextraVo);
                    if (lngRes > 0)
                    {
                        Int64 lngRes1 = objDomain.m_lngUpdateYBZYRegInfo(m_objViewer.strRegisterId, objDgzydjVo, objDgextraVo);
                        if (lngRes1 > 0)
                        {
                            m_objViewer.DialogResult = DialogResult.OK;
                            System.Windows.Forms.MessageBox.Show("医保住院登记信息修改成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question); 
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("医保住院登记信息修改保存失败，请重新修改", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("医保住院登记信息修改失败，请稍后再试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }), null, "正在调用接口做医保登记修改，请稍后...", m_objViewer);
               
            }
        }

        /// <summary>
        /// 取消住院登记(免责登记)
        /// </summary>
        public void m_mthYbCancelReg()
        {
            // Cancelling sends an empty request. The visit record number is taken from txtJZJLH as
            // it is shown.
            clsGALRIRAZydj_VO objDgzydjVo = new clsGALRIRAZydj_VO();
            if (objDgextraVo == null)
            {
                objDgextraVo = new clsDGExtra_VO();
            }
            objDgextraVo.JZJLH = m_objViewer.txtJZJLH.Text.Trim();
            if (clsYBPublic.m_lngFun2003(objDgzydjVo, objDgextraVo) > 0)//取消医保住院结算	  
            {
                // Back in Register mode, so the next m_mthYbReg call makes a new registration.
                m_objViewer.btnYBReg.Tag = "Register";//医保住院登记方法
                m_objViewer.btnYBReg.Text = "医保登记";
                System.Windows.Forms.MessageBox.Show("医保撤销住院登记成功 ", "系统提示");
                // The local status is set to -1 while txtJZJLH still holds the number. Clearing
                // the text box first would pass an empty number.
                objDomain.m_lngUpdateYBZYRegStatus(m_objViewer.strRegisterId, m_objViewer.txtJZJLH.Text, "-1");
                m_objViewer.strJYDJH = string.Empty;
                m_objViewer.txtJZJLH.Text = "";
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("医保撤销住院登记失败，请稍后再试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question); 
            }
        }
        public void m_mthFilterBed()
        {
                object m_obuHosp;
                if (m_objViewer.txtDept.SelectedValue != null)
                {
                    m_obuHosp = m_objViewer.txtDept.SelectedValue.ToString();
                }else{
                    m_obuHosp = null;
                }
        }
        public void m_mthFilterDoc()
        {
                object m_obuHosp;
                if (m_objViewer.txtDept.SelectedValue != null)
                {
                    m_obuHosp = m_objViewer.txtDept.SelectedValue.ToString();
                }
                else
                {
                    m_obuHosp = null;
                }
        }

        /// <summary>
        /// 读取参保人信息（人员类别、余额）
        /// </summary>
        public void m_thGetPatientInfo()
        {
            List<clsGALRIRAPatient_VO> lstPatient = new List<clsGALRIRAPatient_VO>();
            // lngRes starts at -1, so when textCBH is empty no query is made and the fields below
            // stay as they are.
            long lngRes = -1;
            if (!string.IsNullOrEmpty(m_objViewer.textCBH.Text))
            {
                lngRes = clsYBPublic.m_lngFun4002(m_objViewer.txtIDCard.Text, m_objViewer.textCBH.Text, out lstPatient);
            }
            // Only the first returned person is used. The person category and balance fill txtRYLB
            // and YuE, which m_mthYbReg sends as RYLB and YuMoney.
            if (lngRes > 0 && lstPatient.Count>0)
            {
                m_objViewer.txtRYLB.Text = lstPatient[0].RYLB;
                m_objViewer.YuE.Text = lstPatient[0].ZYYLKBJE;
            }
        }

        /// <summary>
        /// 社区登记
        /// </summary>
        public void m_mthSQDJ()
        {
            if (string.IsNullOrEmpty(m_objViewer.textCBH.Text))
            {
                MessageBox.Show("请先读卡");
                return;
            }
            if (string.IsNullOrEmpty(m_objViewer.txtSQBH.Text))
            {
                MessageBox.Show("请输入社区编号");
                return;
            }
            // The request reuses the card data: textCBH as GRSXH, txtSHBZH as KH, the form's strMD
            // as JYM and txtCZ as PSAM. m_mthInit fills textCBH and txtCZ from the stored GRSXH
            // and PASM columns.
            clsGALRIRAMzyxmcs_VO ItemVO = new clsGALRIRAMzyxmcs_VO();
            ItemVO.GRSXH = m_objViewer.textCBH.Text;
            ItemVO.KH = m_objViewer.txtSHBZH.Text;
            ItemVO.JYM = m_objViewer.strMD;
            ItemVO.PSAM = m_objViewer.txtCZ.Text;

            Waitting.WaittingForWork(new Action<WaittingForWorkObject>((o) =>
            {
                long lngRes = clsYBPublic.m_lngFun5002(ItemVO, m_objViewer.txtSQBH.Text);
                // Only success is reported here. A non-positive result shows no message from this
                // method.
                if (lngRes>0)
                {
                    UtilTools.ShowOk("社区登记成功");
                }
            }), null, "正在进行社区登记，请稍后...", m_objViewer);
        }

        /// <summary>
        /// 社区查询
        /// </summary>
        public void m_mthSQCX()
        {
            if (string.IsNullOrEmpty(m_objViewer.textCBH.Text))
            {
                MessageBox.Show("请先读卡");
                return;
            }
            
            Waitting.WaittingForWork(new Action<WaittingForWorkObject>((o) =>
            {
                string Communityno, Refno;
                // Both out values are written to the form whatever the call returns. txtSQBH then
                // supplies the community number that m_mthSQDJ sends.
                clsYBPublic.m_lngFun2074(m_objViewer.textCBH.Text, out Communityno, out Refno);
              
                m_objViewer.txtSQBH.Text = Communityno;
                m_objViewer.txtYYBH.Text = Refno;
               
            }), null, "正在进行社区查询，请稍后...", m_objViewer);
        }
    }
}
