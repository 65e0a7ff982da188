/*
 * Runs a Windows Forms screen that registers an inpatient with the medical insurance service,
 * changes that registration or cancels it. Set_GUI_Apperance must run first because it stores the
 * form that every other method reads and writes. m_mthInit then loads the department and bed lists
 * and sets the combo defaults. When a saved registration row exists, it also logs in to the
 * insurance service, fills the controls from that row and picks Register or Modify mode through
 * btnYBReg.Tag. m_mthYbReg validates the controls, builds a request from them, sends it and then
 * saves or updates the local record. m_mthYbCancelReg sends a cancellation, and both of these
 * methods use the extras object that m_mthInit creates.
 */
using jalmeDor.Base.Global.Info;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.VELVOLIX
{
    /// <summary>
    /// 医保住院登记控制类
    /// </summary>
    public class clsCtl_YBRegisterZY : jalmeDor.Base.Gui.clsController_Base
    {
        #region  构造函数和属性

        /// <summary>
        /// The form this controller drives, stored only by Set_GUI_Apperance; each other method
        /// reads or writes its controls directly.
        /// </summary>
        private frmYBRegisterZY m_objViewer;
        /// <summary>
        /// Data access object used for the dictionary lookup, the saved registration row, the
        /// department and bed lists, and the local save and update after an insurance call.
        /// </summary>
        public clsDcl_YB objDomain = new clsDcl_YB();

        public clsCtl_YBRegisterZY()
        {
        }

        #endregion

        #region  方法和函数

        /// <summary>
        /// 控件GUI外观设置
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">form窗体对象</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            //外观设置
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast requires the passed form to be a frmYBRegisterZY; any other child form type
            // throws InvalidCastException here.
            this.m_objViewer = (frmYBRegisterZY)frmMDI_Child_Base_in;

        }

        /// <summary>
        /// Filled through out parameters in m_lngLoadDataCtl and then bound as the data sources of
        /// the department and bed pickers.
        /// </summary>
        private DataTable m_dtDept;
        private DataTable m_dtBedno;
        private DataTable m_dtDoctor;

        /// <summary>
        /// Extra request fields sent beside the main request object on each insurance call. It is
        /// created only in m_mthInit, and only when a saved registration row is found, while
        /// m_mthYbReg and m_mthYbCancelReg write into it.
        /// </summary>
        private clsDGExtra_VO objDgextraVo;

        private bool blnIfShowDYZD;
        /// <summary>
        /// Maps each cause text shown in cobRYDYZDBY to the code that is sent. m_mthYbReg turns the
        /// selected text back into its code through this map. Dictionary.Add throws on an existing
        /// key, so the map can be filled only once per controller instance.
        /// </summary>
        private Dictionary<string, string> dicRYDYZDBY = new Dictionary<string, string>();

        /// <summary>
        /// 接口初始化函数
        /// </summary>
        public void m_mthInit()
        {
            // All setup is inside this branch, so a form without a registration id keeps its
            // designer state and gets no extras object.
            if (!String.IsNullOrEmpty(m_objViewer.strRegisterId))
            {
                long lngRes = -1;
                // Default card registration choice. It is replaced further down when the stored
                // kdjbz value matches an item's code prefix.
                this.m_objViewer.cboKDJBZ.SelectedIndex = 1;

                //仪征医保入院登记时，因为由业务系统入院第一诊断病因补助,增加是否需要进行入院第一诊断病因补助选项
                String _strIfShowDyzdby = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1150", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Only the setting value "1" shows the cause combo and its label. Any other value
                // leaves their visibility as the form defines it.
                if (_strIfShowDyzdby == "1")
                {
                    blnIfShowDYZD = true;
                    this.m_objViewer.cobRYDYZDBY.Visible = true;
                    this.m_objViewer.label19.Visible = true;
                }

                // The empty key gives the combo a blank choice, which maps to an empty code when
                // it is looked up later.
                dicRYDYZDBY.Add("", "");
                dicRYDYZDBY.Add("疾病", "1");
                dicRYDYZDBY.Add("自我因素导致的伤害", "2");
                dicRYDYZDBY.Add("其他非第三方导致的伤害", "3");
                dicRYDYZDBY.Add("突发事件导致的伤害", "4");
                dicRYDYZDBY.Add("第三方导致的伤害（交通事故除外）", "5");
                dicRYDYZDBY.Add("交通事故", "6");

                // The combo items are the exact key texts. The lookup in m_mthYbReg trims the
                // selected text and must find it among these keys, or an empty code is sent.
                foreach (string _key in dicRYDYZDBY.Keys)
                {
                    this.m_objViewer.cobRYDYZDBY.Items.Add(_key);
                }
                this.m_objViewer.cobRYDYZDBY.SelectedIndex = 0;

                DataTable dtYBDept;
                // The returned status is not used here. Only the row count decides whether txtDept
                // is bound to this dictionary, with code_vchr as the value and name_vchr as the
                // display text.
                objDomain.m_lngGetDicdata("BQDM", out dtYBDept);
                if (dtYBDept.Rows.Count > 0)//将科室信息表加入到就诊科室控件中
                {
                    this.m_objViewer.txtDept.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "代码", 60),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("name_vchr", "就诊科室", 150)
                    });
                    this.m_objViewer.txtDept.ValueMember = "code_vchr";
                    this.m_objViewer.txtDept.DisplayMember = "name_vchr";
                    this.m_objViewer.txtDept.DataSource = dtYBDept;
                    this.m_objViewer.txtDept.IsEnterShow = true;
                }

                DataTable dtYBRyzdgjdm = new DataTable();
                if (dtYBRyzdgjdm.Rows.Count > 0)//将诊断信息表加入到入院诊断ICD10控件中
                {
                    this.m_objViewer.txtRYZDGJDM.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("icdcode_chr", "代码", 60),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("icdname_vchr", "ICD名称", 150)
                    });
                    this.m_objViewer.txtRYZDGJDM.ValueMember = "icdcode_chr";
                    this.m_objViewer.txtRYZDGJDM.DisplayMember = "icdcode_chr";
                    this.m_objViewer.txtRYZDGJDM.DataSource = dtYBRyzdgjdm;
                    this.m_objViewer.txtRYZDGJDM.IsEnterShow = true;
                }
                // Defaults are set before the stored row is read, so each one stays only when no
                // stored code matches an item. The SelectedIndex assignment decides the final
                // selection after the Text assignment.
                this.m_objViewer.cboXZLB.Text = "2-医疗住院";
                this.m_objViewer.cboXZLB.SelectedIndex = 1;//险种类别，默认为1医疗住院
                this.m_objViewer.cboWSBZ.SelectedIndex = 1;//无伤标志，默认为1无伤
                this.m_objViewer.cboFYJSMS.SelectedIndex = 0;//知情确认情况，默认为0同意
                this.m_objViewer.cboBFZYZT.SelectedIndex = 2;//默认患者状态，默认为2在院
                this.m_objViewer.cboJZLB.Text = "21-普通住院";
                this.m_objViewer.cboJZLB.SelectedIndex = 4;//就诊类别，默认为4普通住院

                //就诊类别默认文本：11急诊门诊、21普通住院、22产房、23家庭病床

                //查询住院信息表，获取该病人登记信息并赋值

                DataTable dtZYYBRegisterInfo;
                // Looks up the saved hospital registration by the viewer's id. The status code is
                // not checked; the table contents decide what follows.
                lngRes = objDomain.m_lngGetZYYBRegister(this.m_objViewer.strRegisterId, out dtZYYBRegisterInfo);

                // With no row, the screen keeps its defaults and no extras object is created.
                if (dtZYYBRegisterInfo != null && dtZYYBRegisterInfo.Rows.Count > 0)
                {
                    //加载界面基本数据
                    if (m_lngLoadDataCtl() < 0)
                    {
                        // m_lngLoadDataCtl returns a negative value only when an exception was
                        // thrown inside it. In that case init stops here, before the insurance
                        // login.
                        System.Windows.Forms.MessageBox.Show("界面数据加载有误，请重新打开！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return;
                    }

                    //定义部分通用参数
                    this.objDgextraVo = new clsDGExtra_VO();
                    // The operator field of the shared extras is set to a fixed value for every
                    // request from this screen.
                    this.objDgextraVo.JBR = "101";
                    // The hjalriria code is read from configuration once per init and reused by
                    // every request this screen sends.
                    this.objDgextraVo.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-YYBHZY");

                    // The user name and password for the insurance login come from the insurance
                    // configuration.
                    String _USERNAME = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-USERNAMEZY");
                    String _PASSWORD = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-PASSWORDZY");
                    lngRes = clsYBPublic_cs.m_lngUserLoin(_USERNAME, _PASSWORD, false);
                    // A failed login ends init with no message. The controls keep their defaults,
                    // and the mode and button states below are never set.
                    if (lngRes < 0)
                    {
                        return;
                    }
                    // Only the first returned row is used, even if the query returns more than
                    // one.
                    DataRow _dataRow = dtZYYBRegisterInfo.Rows[0];

                    //定位工作机构

                    if (_dataRow["insdeptcode_vchr"].ToString() != null
                        && _dataRow["insdeptcode_vchr"].ToString() != "")
                    {
                    }

                    //加载界面基本数据

                    this.m_objViewer.txtIDCard.Text = _dataRow["idcard_chr"].ToString();
                    this.m_objViewer.txtZYH.Text = _dataRow["inpatientid_chr"].ToString();
                    this.m_objViewer.txtName.Text = _dataRow["lastname_vchr"].ToString();
                    this.m_objViewer.txtBedno.Text = _dataRow["bed_no"].ToString();

                    // The bed picker gets both its display text and its value, because display
                    // (code_chr) and value (bedid_chr) are separate columns in the bed list.
                    this.m_objViewer.txtBedno.SelectedValue = _dataRow["bedid_chr"].ToString();

                    //initial the value of the selected control

                    if (_dataRow["kdjbz_vchr"] != null)
                    {
                        // Each item is read as "code-text". For example "21-普通住院" is trimmed and
                        // split at '-' to give "21", and that item is selected when the stored
                        // value is "21". Items that do not match leave the default, and a later
                        // match replaces an earlier one. A database NULL reads as DBNull rather
                        // than null, so the guard passes; DBNull.ToString() is empty, matches no
                        // coded item, and the default stays.
                        for (int i = 0; i < this.m_objViewer.cboKDJBZ.Items.Count; i++)
                        {
                            if (this.m_objViewer.cboKDJBZ.Items[i].ToString().Trim().Split('-')[0].ToString().Equals(_dataRow["kdjbz_vchr"].ToString()))
                            {
                                this.m_objViewer.cboKDJBZ.SelectedIndex = i;
                            }
                        }
                    }

                    // Same code-prefix match, applied to the patient state combo.
                    if (_dataRow["bfzyzt_vchr"] != null)
                    {
                        for (int i = 0; i < this.m_objViewer.cboBFZYZT.Items.Count; i++)
                        {
                            if (this.m_objViewer.cboBFZYZT.Items[i].ToString().Trim().Split('-')[0].ToString().Equals(_dataRow["bfzyzt_vchr"].ToString()))
                            {
                                this.m_objViewer.cboBFZYZT.SelectedIndex = i;
                            }
                        }
                    }

                    // Same match for the insurance type. Its result is used below to decide
                    // whether the settlement combo is enabled, so this loop must run before that
                    // check.
                    if (_dataRow["xzlb_vchr"] != null)
                    {
                        for (int i = 0; i < this.m_objViewer.cboXZLB.Items.Count; i++)
                        {
                            if (this.m_objViewer.cboXZLB.Items[i].ToString().Trim().Split('-')[0].ToString().Equals(_dataRow["xzlb_vchr"].ToString()))
                            {
                                this.m_objViewer.cboXZLB.SelectedIndex = i;
                            }
                        }
                    }

                    // Same match for the visit type combo, whose item codes are like 21 for
                    // ordinary inpatient.
                    if (_dataRow["jzlb_vchr"] != null)
                    {
                        for (int i = 0; i < this.m_objViewer.cboJZLB.Items.Count; i++)
                        {
                            if (this.m_objViewer.cboJZLB.Items[i].ToString().Trim().Split('-')[0].ToString().Equals(_dataRow["jzlb_vchr"].ToString()))
                            {
                                this.m_objViewer.cboJZLB.SelectedIndex = i;
                            }
                        }
                    }

                    // Same match for the injury flag combo.
                    if (_dataRow["wsbz_vchr"] != null)
                    {
                        for (int i = 0; i < this.m_objViewer.cboWSBZ.Items.Count; i++)
                        {
                            if (this.m_objViewer.cboWSBZ.Items[i].ToString().Trim().Split('-')[0].ToString().Equals(_dataRow["wsbz_vchr"].ToString()))
                            {
                                this.m_objViewer.cboWSBZ.SelectedIndex = i;
                            }
                        }
                    }

                    // Same match for the settlement mode combo. The enable or disable step that
                    // follows sits inside this branch.
                    if (_dataRow["fyjsms_vchr"] != null)
                    {
                        for (int i = 0; i < this.m_objViewer.cboFYJSMS.Items.Count; i++)
                        {
                            if (this.m_objViewer.cboFYJSMS.Items[i].ToString().Trim().Split('-')[0].ToString().Equals(_dataRow["fyjsms_vchr"].ToString()))
                            {
                                this.m_objViewer.cboFYJSMS.SelectedIndex = i;
                            }
                        }
                        // Index 1 is the position set as the default medical inpatient type, or
                        // whichever item the stored xzlb code selected above.
                        if (this.m_objViewer.cboXZLB.SelectedIndex == 1)//医疗住院（非工伤住院）
                        {
                            this.m_objViewer.cboFYJSMS.Enabled = false;//知情确认情况控件禁用（只有工伤类型可用）
                        }
                        else
                        {
                            this.m_objViewer.cboFYJSMS.Enabled = true;//知情确认情况控件可用
                        }
                    }
                    this.m_objViewer.txtZYSPH.Text = _dataRow["zysph_vchr"].ToString();
                    this.m_objViewer.txtSHBZH.Text = _dataRow["shbzh_vchr"].ToString();

                    // The admission date must parse. An empty or unreadable stored value makes
                    // Convert.ToDateTime throw, while the discharge date below is read only when
                    // it is non-blank.
                    this.m_objViewer.dtmInHjalririaDate.Value = Convert.ToDateTime(_dataRow["inpatient_dat"].ToString());
                    // A blank discharge date leaves the picker at whatever value it already holds.
                    if (_dataRow["outhjalriria_dat"].ToString().Trim().Length > 0)
                    {
                        this.m_objViewer.dtmOutHjalririaDate.Value = Convert.ToDateTime(_dataRow["outhjalriria_dat"].ToString());
                    }
                    this.m_objViewer.txtDiagnsis.Text = _dataRow["mzdiagnose_vchr"].ToString();

                    if (_dataRow["jzjlh_vchr"] != null)
                    {
                        // The visit record number read here decides the mode chosen at the end of
                        // init.
                        this.m_objViewer.txtJZJLH.Text = _dataRow["jzjlh_vchr"].ToString();
                    }
                    this.m_objViewer.txtTCDQBM.Text = _dataRow["cbdtcqbm_vchr"].ToString();
                    // The stored ICD10 code goes into the picker's text. m_mthYbReg later sends
                    // the picker's SelectedText, not this Text.
                    this.m_objViewer.txtRYZDGJDM.Text = _dataRow["ryzd_icd10"].ToString();

                    this.m_objViewer.txtRYCYZD.Text = _dataRow["rycyzd_vchr"].ToString();

                    // The Tag set here is the mode switch that m_mthYbReg reads. "Register" sends
                    // a new registration, and "Modify" sends a change for the existing visit
                    // record number. If the Tag is left null, m_lngCheckCtl returns -1.
                    if (String.IsNullOrEmpty(this.m_objViewer.txtJZJLH.Text))//若就诊记录号为空，则按钮变为登记可用，修改不可用
                    {
                        this.m_objViewer.btnYBReg.Tag = "Register";
                        this.m_objViewer.labYBCancelReg.Visible = false;
                        this.m_objViewer.btnYBModifyReg.Enabled = false;

                    }
                    else
                    {
                        // An existing visit record number means the patient is already registered
                        // with the insurer. The title shows modify mode, the register button is
                        // disabled, and the patient state can still be changed.
                        this.m_objViewer.btnYBReg.Tag = "Modify";
                        this.m_objViewer.lblTitle.Text = "医保病人住院登记(修改)";
                        this.m_objViewer.btnYBReg.Enabled = false;
                        this.m_objViewer.cboBFZYZT.Enabled = true;
                    }
                }
            }

        }

        /// <summary>
        /// 加载界面数据
        /// </summary>
        private long m_lngLoadDataCtl()
        {
            // Returns 1 whenever no exception is thrown, even when a list fetch fails and only its
            // message is shown. It returns -1 only from the catch block.
            long lngRes = 0;
            try
            {
                // The department list replaces the binding made from the dictionary in m_mthInit.
                // Its value column hosdeptid_vchr becomes the ZYKS field that m_mthYbReg sends.
                // The two ID columns have width 0.
                lngRes = objDomain.m_lngGetDeptInfo(out this.m_dtDept);
                if (lngRes > 0 && this.m_dtDept != null)//将科室信息表加入到护士站控件中
                {
                    if (this.m_dtDept.Rows.Count > 0)
                    {
                        this.m_objViewer.txtDept.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("hosdeptid_vchr", "医保科室ID", 0),
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID", 0),
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "科室编码", 50),
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120),
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 50)
                        });
                        this.m_objViewer.txtDept.ValueMember = "hosdeptid_vchr";
                        this.m_objViewer.txtDept.DisplayMember = "deptname_vchr";
                        this.m_objViewer.txtDept.DataSource = this.m_dtDept;
                        this.m_objViewer.txtDept.IsEnterShow = true;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("获取病区列表失败，请关闭界面后重新打开！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

                // The bed list is bound with bedid_chr as the value and code_chr as the display
                // text. m_mthInit later selects the stored bed by its bedid.
                lngRes = objDomain.m_lngGetBednoInfo(out this.m_dtBedno);
                if (lngRes > 0 && this.m_dtBedno != null)
                {
                    if (this.m_dtBedno.Rows.Count > 0)
                    {
                        this.m_objViewer.txtBedno.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("areaid_chr", "科室ID", 0),
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("bedid_chr", "床位ID", 0),
                        new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_chr", "床位号", 80)
                        });
                        this.m_objViewer.txtBedno.ValueMember = "bedid_chr";
                        this.m_objViewer.txtBedno.DisplayMember = "code_chr";
                        this.m_objViewer.txtBedno.DataSource = this.m_dtBedno;
                        this.m_objViewer.txtBedno.IsEnterShow = true;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("获取床位列表失败，请关闭界面后重新打开！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 1;
        }
        /// <summary>
        /// 控件信息校验
        /// </summary>
        private long m_lngCheckCtl()
        {

            // Checks run in a fixed order, and the first failure shows its message and returns -1,
            // so the user sees one problem at a time. These first checks use MessageTip and focus
            // the field or open the drop-down; the checks in the loop below use a message box.
            if (string.IsNullOrEmpty(this.m_objViewer.txtRYZDGJDM.Text.Trim()))
            {
                MessageTip.ShowWarning(this.m_objViewer, "入院ICD10不能为空，请填写！", -1);
                this.m_objViewer.txtRYZDGJDM.Focus();
                return -1;
            }

            if (string.IsNullOrEmpty(this.m_objViewer.cboXZLB.Text))
            {
                MessageTip.ShowWarning(this.m_objViewer, "险种类别不能为空，请填写！", -1);
                this.m_objViewer.cboXZLB.DroppedDown = true;
                return -1;
            }

            if (string.IsNullOrEmpty(this.m_objViewer.cboFYJSMS.Text))
            {
                MessageTip.ShowWarning(this.m_objViewer, "费用结算模式不能为空，请填写！", -1);
                this.m_objViewer.cboFYJSMS.DroppedDown = true;
                return -1;
            }

            if (string.IsNullOrEmpty(this.m_objViewer.cboWSBZ.Text))
            {
                MessageTip.ShowWarning(this.m_objViewer, "外伤标志不能为空，请填写！", -1);
                this.m_objViewer.cboWSBZ.DroppedDown = true;
                return -1;
            }
            if (string.IsNullOrEmpty(this.m_objViewer.cboKDJBZ.Text))
            {
                MessageTip.ShowWarning(this.m_objViewer, "卡登记标志不能为空，请填写！", -1);
                this.m_objViewer.cboKDJBZ.DroppedDown = true;
                return -1;
            }

            // Only controls placed directly inside the patientinto container are checked, and each
            // is matched by Name. A listed name that is not among its children is never checked.
            foreach (Control _control in this.m_objViewer.patientinto.Controls)
            {
                if (_control.Name == "txtIDCard")
                {
                    if (_control.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("病人身份证不能为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return -1;
                    }

                }
                else if (_control.Name == "txtZYH")
                {
                    if (_control.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("病人住院号不能为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return -1;
                    }
                }
                else if (_control.Name == "txtName")
                {
                    if (_control.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("病人姓名不能为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return -1;
                    }
                }
                else if (_control.Name == "txtDept")
                {
                    if (_control.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("科室名称不能为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return -1;
                    }
                }
                else if (_control.Name == "txtDoctor")
                {
                    if (_control.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("主治医生不能为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return -1;
                    }
                }
                else if (_control.Name == "cboZYLB")
                {
                    if (_control.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("住院类别不能为空，请选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return -1;
                    }
                    // The type text must match exactly. "2-工伤住院" forces the settlement text to
                    // "1-同意" and locks the combo. "1-医疗住院" requires a settlement choice and a
                    // cause other than the blank at index 0. Any other text passes with no extra
                    // check.
                    if (_control.Text.Trim() == "2-工伤住院")
                    {
                        this.m_objViewer.cboFYJSMS.Text = "1-同意";
                        this.m_objViewer.cboFYJSMS.Enabled = false;
                    }
                    else if (_control.Text.Trim() == "1-医疗住院")
                    {
                        if (string.IsNullOrEmpty(this.m_objViewer.cboFYJSMS.Text))
                        {
                            System.Windows.Forms.MessageBox.Show("知情确认情况为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            this.m_objViewer.cboFYJSMS.Focus();
                            return -1;
                        }
                        //知情确认情况非空时，必须传入入院第一诊断病因，若无则报错
                        if (this.m_objViewer.cobRYDYZDBY.SelectedIndex == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("医疗住院必须填写入院第一诊断病因！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            this.m_objViewer.cobRYDYZDBY.Focus();
                            return -1;
                        }

                    }
                }
                else if (_control.Name == "cboJZLB")
                {
                    if (_control.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("就诊类别不能为空，请选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return -1;
                    }
                }
                else if (_control.Name == "txtPhone")
                {
                    if (_control.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("联系电话不能为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return -1;
                    }
                }
                else if (_control.Name == "txtDiagnsis")
                {
                    if (_control.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("诊断信息不能为空，请填写！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return -1;
                    }
                }
                else if (_control.Name == "dtmInHjalririaDate")
                {
                    if (_control.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("就诊(入院)日期不能为空，请选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return -1;
                    }
                }
            }
            // Besides valid fields, a mode Tag must have been set by m_mthInit. Without it the
            // method returns -1 and m_mthYbReg does nothing.
            if (this.m_objViewer.btnYBReg.Tag == null)
                return -1;
            else
                return 1;

        }
        /// <summary>
        /// 医保住院登记（即入险登记）
        /// </summary>
        public void m_mthYbReg()
        {
            //控件信息校验
            if (m_lngCheckCtl() < 0)
                return;

            //固定部分
            clsDGZydj_VO objYBInpatientRegVo = new clsDGZydj_VO();
            // Each coded field sends only the part before the first '-'. For example "21-普通住院"
            // becomes "21".
            objYBInpatientRegVo.GMSFHM = this.m_objViewer.txtIDCard.Text.Trim();
            // The hjalriria code is read from the configuration again here instead of being taken
            // from the extras object.
            objYBInpatientRegVo.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-YYBHZY");

            //可变部分
            objYBInpatientRegVo.ZYH = this.m_objViewer.txtZYH.Text.Trim();
            // A department must be picked from the list, because SelectedValue is read here
            // without a null test. Its value is sent as ZYKS and its display text as YYRYKS.
            objYBInpatientRegVo.ZYKS = this.m_objViewer.txtDept.SelectedValue.ToString().Trim();
            objYBInpatientRegVo.YYRYKS = this.m_objViewer.txtDept.SelectedText.Trim();
            objYBInpatientRegVo.CWH = this.m_objViewer.txtBedno.Text.Trim();
            // The picker text is parsed back into a DateTime and sent as eight digits in yyyyMMdd
            // order.
            System.DateTime dtmT = Convert.ToDateTime(this.m_objViewer.dtmInHjalririaDate.Text.Trim());
            objYBInpatientRegVo.RYRQ = dtmT.ToString("yyyyMMdd");
            objYBInpatientRegVo.XZLB = this.m_objViewer.cboXZLB.Text.Trim().Split('-')[0].ToString();
            objYBInpatientRegVo.JZLB = this.m_objViewer.cboJZLB.Text.Trim().Split('-')[0].ToString();
            objYBInpatientRegVo.RYZD = this.m_objViewer.txtDiagnsis.Text.Trim();
            objYBInpatientRegVo.WSBZ = this.m_objViewer.cboWSBZ.Text.Trim().Split('-')[0].ToString();
            objYBInpatientRegVo.FYJSMS = this.m_objViewer.cboFYJSMS.Text.Trim().Split('-')[0].ToString();
            objYBInpatientRegVo.ZYSPH = this.m_objViewer.txtZYSPH.Text.Trim();
            objYBInpatientRegVo.KDJBZ = this.m_objViewer.cboKDJBZ.Text.Trim().Split('-')[0].ToString();
            objYBInpatientRegVo.SHBZH = this.m_objViewer.txtSHBZH.Text.Trim();
            objYBInpatientRegVo.BFZYZT = this.m_objViewer.cboBFZYZT.Text.Trim().Split('-')[0].ToString();
            objYBInpatientRegVo.BZ = this.m_objViewer.txtRKBZ.Text.Trim();
            // The visit record number goes on the shared extras, not on the request object. It is
            // empty for a new registration and holds the existing number in Modify mode.
            this.objDgextraVo.JZJLH = this.m_objViewer.txtJZJLH.Text.Trim();
            objYBInpatientRegVo.CBDTCQBM = this.m_objViewer.txtTCDQBM.Text.Trim();
            string _strRYDYZDBY;
            // TryGetValue leaves the output null for text that is not a key, and the next line
            // turns that null into an empty code.
            dicRYDYZDBY.TryGetValue(this.m_objViewer.cobRYDYZDBY.Text.Trim(), out _strRYDYZDBY);
            objYBInpatientRegVo.RYDYZDBY = _strRYDYZDBY ?? "";
            // Both XTJGDM and, two lines earlier, CBDTCQBM take the same area code text from
            // txtTCDQBM.
            objYBInpatientRegVo.XTJGDM = this.m_objViewer.txtTCDQBM.Text.Trim();
            objYBInpatientRegVo.XM = this.m_objViewer.txtName.Text.Trim();
            objYBInpatientRegVo.RYZD1 = this.m_objViewer.txtRYCYZD.Text.Trim();
            objYBInpatientRegVo.RYZDGJDM = this.m_objViewer.txtRYZDGJDM.SelectedText.Trim();
            // The extras carry a fixed area code, which is separate from the screen value placed
            // in the request object.
            this.objDgextraVo.CBDTCQBM = "420108";
            string _strClerkCode = "";

            // Only the two Tag values "Register" and "Modify" lead to a call; any other Tag makes
            // the method return with nothing sent.
            if (this.m_objViewer.btnYBReg.Tag.ToString() == "Register")
            {
                string _strOUTJZJLH = String.Empty;
                string _strOUTCBDTCQBM = String.Empty;
                // On success the insurer returns the new visit record number and area code through
                // the two ref strings.
                long lngRes = clsYBPublic_cs.m_lngFun182001(objYBInpatientRegVo, this.objDgextraVo, ref _strOUTJZJLH, ref _strOUTCBDTCQBM);

                if (lngRes > 0)//入险登记成功
                {
                    // The returned values are written back to the screen, so a later modify or
                    // cancel call reads them from the controls.
                    this.m_objViewer.txtJZJLH.Text = _strOUTJZJLH;
                    this.m_objViewer.txtTCDQBM.Text = _strOUTCBDTCQBM;
                    this.m_objViewer.txtSHBZH.Text = objYBInpatientRegVo.SHBZH;
                    // The request object is updated with the returned area code before the local
                    // save so that the saved record holds the insurer's value.
                    objYBInpatientRegVo.CBDTCQBM = _strOUTCBDTCQBM;
                    // The local save runs only after the insurer accepted the registration. If the
                    // save returns 0 or less, a message appears and the register button is
                    // disabled.
                    lngRes = objDomain.m_lngSaveYBZYRegInfo(this.m_objViewer.strRegisterId, _strOUTJZJLH, objYBInpatientRegVo);
                    if (lngRes > 0)
                    {
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError("社保号：" + objYBInpatientRegVo.SHBZH + "   就诊记录号：" + _strOUTJZJLH);

                        System.Windows.Forms.MessageBox.Show("医保住院登记成功:" + _strClerkCode.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);

                        // After a successful save the screen switches to modify state: the
                        // register button is disabled, the modify button is enabled and the cancel
                        // link is shown.
                        this.m_objViewer.btnYBReg.Enabled = false;
                        this.m_objViewer.btnYBModifyReg.Enabled = true;

                        this.m_objViewer.labYBCancelReg.Visible = true;

                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("医保住院登记成功，但本地保存失败，就诊记录号：" + _strOUTJZJLH, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        this.m_objViewer.btnYBReg.Enabled = false;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("医保住院登记失败，请稍后再试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
            }
            else if (this.m_objViewer.btnYBReg.Tag.ToString() == "Modify")
            {
                // A change is sent with the visit record number already on the extras. A message
                // appears only when both the insurer call and the local update succeed, or when
                // the insurer call fails.
                long lngRes = clsYBPublic_cs.m_lngFun182002(objYBInpatientRegVo, this.objDgextraVo);
                if (lngRes > 0)//入险修改成功
                {
                    lngRes = objDomain.m_lngUpdateYBZYRegInfo(this.m_objViewer.strRegisterId, objYBInpatientRegVo, this.objDgextraVo);
                    if (lngRes > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("医保住院登记信息修改成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("医保住院登记信息修改失败，请稍后再试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
        }

        /// <summary>
        ///  医保住院登记撤销
        /// </summary>
        public void m_mthYbCancelReg()
        {
            // A fresh request object carries only the hjalriria code and the area code; all its
            // other fields keep their default values.
            clsDGZydj_VO objYBInpatientRegVo = new clsDGZydj_VO();
            objYBInpatientRegVo.YYBH = clsYBPublic_cs.toGetYbConfig("DGCSZYYB-YYBHZY");
            // Cancellation sends only the hjalriria code, the visit number and the area code taken
            // from the screen. The stored visit number and the button states are left unchanged.
            this.objDgextraVo.JZJLH = this.m_objViewer.txtJZJLH.Text.Trim();
            objYBInpatientRegVo.XTJGDM = this.m_objViewer.txtTCDQBM.Text.Trim();

            // A result above 0 counts as a successful cancellation, and any other result shows the
            // failure message.
            long lngRes = clsYBPublic_cs.m_lngFun182003(objYBInpatientRegVo, this.objDgextraVo);

            if (lngRes > 0)
            {
                System.Windows.Forms.MessageBox.Show("医保撤销成功       ", "系统提示");
                return;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("医保住院登记失败，请稍后再试！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
        }
        /// <summary>
        /// 指定科室获取病区数据
        /// </summary>
        public void m_mthFilterBed()
        {
            string _strExpression = string.Empty;
            if (this.m_objViewer.txtDept.SelectedValue != null)
            {
                _strExpression = this.m_objViewer.txtDept.SelectedValue.ToString();
            }
        }
        /// <summary>
        /// 指定科室获取主治医生数据
        /// </summary>
        public void m_mthFilterDoc()
        {
            string _strExpression = string.Empty;
            if (this.m_objViewer.txtDept.SelectedValue != null)
            {
                _strExpression = this.m_objViewer.txtDept.SelectedValue.ToString();
            }
        }
        #endregion
    }
}
