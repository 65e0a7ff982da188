/*
 * Refreshes the order-entry form for the current patient whenever the patient control reports a
 * change, running as one long event handler. It reloads the order list and runs optional
 * drug-check hooks first, then returns early if no patient is loaded. Otherwise it updates the
 * form in a fixed sequence: the stay-length notice, disease-type selectors, the declare button,
 * allergy and infection popups, the storage-setting hint, the creator prompt, the clinical-path
 * panel, the limit labels, the drug-rule modules and an external insurance hook. Most branches
 * depend on system parameters read through clsGlobalParameterSettingTool for the current
 * m_strHJALRIRIAID_CHR, so one screen can behave very differently from site to site.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;
using System.Reflection;

using jalmeDor;
using jalmeDor.Ipd.Doctor.Dict.Gui;
using jalmeDor.Ums.Interface;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 病人医嘱程序界面
    /// </summary>
    public partial class frmBIHOrderInput : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Orders are reloaded and the Sellanor analysis runs before the null-patient check below.
        /// The analysis is built from the freshly loaded orders, so it must follow the reload.
        /// </summary>
        private void ctlBIHPatientInfo1_m_evtPatientChanged(object sender, EventArgs e)
        {
            this.m_objDomain.m_mthLoadOrderList();

            if (this.m_blnUseDTHLYY)
            {
                // The argument 0 selects the mode in which m_objMarkDTHlyyVO builds the value
                // object from the just-loaded orders. m_intAnalysis_NotSaveResult_ZY then runs on
                // that object, and this handler keeps no result from it.
                jalmeDor.Base.ValueObject.clsIncompatibility_VO_Sellanor objIncompatibilityVO = this.m_objDomain.m_objMarkDTHlyyVO(0);
                jalmeDor.Ums.Interface.clsUseMedSafe_Sellanor.m_intAnalysis_NotSaveResult_ZY(objIncompatibilityVO);
            }

            //如果按照医保的规则没有调出所有的医嘱，看是否需要弹出提示，需要的话弹出医保的提示
            if (this.m_blnUseZHYBZNSH && jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "011" && this.m_ctlPatient.m_objPatient != null && jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0001", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(this.m_ctlPatient.m_objPatient.m_strPayTypeID))
            {
                // All four conditions must hold: the flag is on, parameter "1000" equals "011", a
                // patient is loaded, and parameter "0001" contains the pay type ID. The last check
                // is a substring Contains on the parameter string, not a match against a delimited
                // list.
                this.m_objDomain.m_blnRemindZHYBZNSH(this.m_ctlPatient.m_objPatient);
            }

            jalmeDor.Ipd.ValueObject.clsBIHPatientInfo obj = this.m_ctlPatient.m_objPatient;
            if (obj == null)
            {
                // With no patient loaded, none of the per-patient UI below is touched, so the
                // controls keep whatever the previous patient left in them.
                return;
            }

            if (m_blnCreateDept)
            {
                // The Tag holds the department ID and the Text holds the display name, so code
                // that reads the create area should use the Tag for the ID.
                this.m_txtCREATEAREA.Tag = obj.m_strDeptID;
                this.m_txtCREATEAREA.Text = obj.m_strDeptName;
            }
            string m_strInHjalririaNo = obj.m_strInHjalririaNo;		//病人住院号
            string m_strAllergic = null;		//过敏源
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.General)
            {
                // The in-days text must parse as an integer, because Convert.ToInt32 throws on
                // empty or non-numeric text and the rest of the handler would not run.
                int intDays = System.Convert.ToInt32(this.m_ctlPatient.m_txtInDays.Text.Trim());
                // The thresholds work out as follows: 61 or more days shows the 60-day notice, 30
                // through 60 days shows the 30-day notice, and fewer than 30 hides the label. For
                // example, 45 and 60 both show the 30-day notice.
                if (intDays > 60)
                {
                    label5.Text = "提示:住院超60天";
                    label5.Visible = true;
                }
                else if (30 <= intDays && intDays <= 60)
                {
                    label5.Text = "提示:住院超30天";
                    label5.Visible = true;
                }
                else
                {
                    label5.Visible = false;
                }


                System.Data.DataTable dtTyopeDl = null;
                clsDclBihLeaHos pub = new clsDclBihLeaHos();
                long la = pub.m_lngGetDiseaseType(out dtTyopeDl);
                // Writes the patient's pay type into the field m_strPaytypeid, which the type_mode
                // checks below compare against the parameter strings.
                long lb = pub.m_lngGetPaytypeid(m_ctlPatient.m_objPatient.m_strRegisterID, out m_strPaytypeid);
                // Starting at -1 means the disease-type controls stay disabled unless one of the
                // parameter strings contains the pay type.
                type_mode = -1;
                string strbxid = string.Empty; strbxid = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0022", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string strxnhz = string.Empty; strxnhz = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0023", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string strgs = string.Empty; strgs = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0024", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string strqyrz = string.Empty; strqyrz = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0026", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string strxnh = string.Empty; strxnh = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("4005", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // These checks run in order and each later match overwrites the earlier one, so
                // "4005" wins over "0026", which wins over "0022" and "0023". For example, a pay
                // type found in both "0022" and "4005" ends up with type_mode 1.
                if (strbxid.Contains(m_strPaytypeid) || strxnhz.Contains(m_strPaytypeid))
                {   //    老合医保也按农合的走  空则是药剂使用医保    老合改为病例分型使用医保
                    type_mode = 0;
                }
                if (strqyrz.Contains(m_strPaytypeid))
                {
                    type_mode = 2;
                }
                if (strxnh.Contains(m_strPaytypeid))
                {
                    type_mode = 1;
                }
                if (type_mode == -1)
                {
                    cboDZLB.Enabled = false;
                    tlvBZ.Enabled = false;
                    groupBox5.Visible = false;
                }
                else
                {
                    cboDZLB.Enabled = true;
                    tlvBZ.Enabled = true;
                    groupBox5.Visible = true;
                }

                // Only rows whose type_mode equals the chosen mode are listed, sorted by type_int.
                // The full table is kept in cboDZLB.Tag, so any list index must be mapped back
                // through the same filter and sort. If the lookup fails or returns no rows, the
                // old items are left in place.
                if (la > 0 && dtTyopeDl != null && dtTyopeDl.Rows.Count > 0 && type_mode >= 0)
                {
                    cboDZLB.Items.Clear();
                    DataRow[] dt = dtTyopeDl.Select("type_mode = " + type_mode.ToString(), "type_int");
                    DataRow dr = null;
                    for (int i = 0; i < dt.Length; i++)
                    {
                        dr = dt[i];
                        cboDZLB.Items.Add(dr["typename_vchr"].ToString());
                    }
                    cboDZLB.SelectedIndex = -1;
                    cboDZLB.Tag = dtTyopeDl;
                }

                string SelTypeID = "";
                string SelTypeName = string.Empty;
                int SelTypeIndex = -1;
                string strCheckCode = "";
                System.Data.DataTable dtsel = null;
                // Reads the first row of the patient's saved disease registration. Column 0 is the
                // type ID, column 1 the name, column 2 the list index and column 4 the check code.
                pub.m_lngGetDiseaseReg(m_ctlPatient.m_objPatient.m_strRegisterID, out dtsel);
                if (dtsel != null && dtsel.Rows.Count > 0)
                {
                    SelTypeID = dtsel.Rows[0][0].ToString().Trim();
                    SelTypeName = dtsel.Rows[0][1].ToString().Trim();
                    // int.TryParse writes 0 when it fails, so a non-numeric index column selects
                    // the first list entry instead of leaving the -1 default.
                    int.TryParse(dtsel.Rows[0][2].ToString().Trim(), out SelTypeIndex);
                    strCheckCode = dtsel.Rows[0][4].ToString().Trim();
                }
                // The selectors are cleared only when nothing was saved and the list has items.
                // With an empty list, the else branch runs and assigns the empty ID and name
                // directly.
                if (SelTypeID == "" && cboDZLB.Items.Count > 0)
                {
                    cboDZLB.SelectedIndex = -1;
                    tlvBZ.SelectedValue = "";
                    tlvBZ.Text = "";
                }
                else
                {
                    if (SelTypeIndex > -1)
                    {
                        // The saved index is applied to the combo without a bounds check against
                        // the freshly filtered item count.
                        cboDZLB.SelectedIndex = SelTypeIndex;
                    }
                    tlvBZ.SelectedValue = SelTypeID;
                    tlvBZ.Text = SelTypeName;
                }
                // A non-empty check code means the declaration has already been reviewed, so the
                // button shows the reviewed caption and is disabled. Otherwise it is re-enabled
                // for the next declaration.
                if (strCheckCode != "")
                {
                    button2.Text = "已审核";
                    button2.Enabled = false;
                }
                else
                {
                    button2.Text = "申报";
                    button2.Enabled = true;
                }
                pub = null;

            }

            // m_strAllergic is set here, and only its exact empty-string value hides the allergy
            // popup below.
            m_objDomain.m_mthGetAllergicInfo(m_strInHjalririaNo, out m_strAllergic);

            #region 传染病给出提示
            string infection = string.Empty;
            m_objDomain.m_mthGetInfectionInfo(this.m_ctlPatient.m_objPatient.m_strRegisterID, out infection);

            string InfectionText = string.Empty;

            // A null value does not equal "", so it takes the else branch and shows the popup with
            // null content.
            if (m_strAllergic == "")
            {
                this.frmAllergich.Hide();
                this.frmAllergich.CONTENTTEXT = "";
            }
            else
            {
                this.frmAllergich.CONTENTTEXT = m_strAllergic;
                this.frmAllergich.Show();
            }
            // Fills InfectionText, which drives the infection popup. The title is set on both
            // branches, so the popup always carries the infection heading even when it is hidden.
            m_objDomain.m_mthGetInfectionInfo(this.m_ctlPatient.m_objPatient.m_strRegisterID, out InfectionText);

            if (InfectionText == "")
            {
                this.frmAllergich2.Hide();
                this.frmAllergich2.CONTENTTEXT = "";
                this.frmAllergich2.Title = "传染病信息";
            }
            else
            {
                this.frmAllergich2.Title = "传染病信息";
                this.frmAllergich2.CONTENTTEXT = InfectionText;
                this.frmAllergich2.Show();
            }
            #endregion

            // There are three cases. If the storage-setting window is absent or hidden and no
            // refresh is pending, the timer starts and the hint tooltip appears near
            // lblStorageSetting. If the window is visible, only the timer starts. If a refresh is
            // pending, the flag is cleared, so the tooltip is suppressed for just this one patient
            // change.
            if ((this.m_frmStorageSetting == null || !this.m_frmStorageSetting.Visible) && !m_blnRefrush)
            {
                this.m_tmrTimer.Start();
                // Adds up the Location offsets of the nested containers down to lblStorageSetting.
                // The total is then passed through PointToClient to position the tooltip.
                Point locationt = new Point(this.panel4.Location.X + this.panel5.Location.X + this.pnTabs.Location.X + this.lblStorageSetting.Location.X, this.panel4.Location.Y + this.panel5.Location.Y + this.pnTabs.Location.Y + this.lblStorageSetting.Location.Y);
                this.m_ttpStorageSetting.Show(this.m_StrToolTipText, this, base.PointToClient(locationt));
            }
            else if (this.m_frmStorageSetting != null && this.m_frmStorageSetting.Visible)
            {
                this.m_tmrTimer.Start();
            }
            else if (this.m_blnRefrush)
            {
                this.m_blnRefrush = false;
            }
            if (m_intNursesView == 0)
            {
                if (this.m_blnChangeCreator)
                {
                    // ShowDialog is modal, so the rest of this handler, including the
                    // clinical-path setup, waits until the creator dialog closes.
                    frmCreateDoctor fmCreater = new frmCreateDoctor(this);
                    fmCreater.Text = "请先指定开嘱者";
                    fmCreater.ShowDialog(this);
                }
            }

            #region 临床路径
            // Reset on every patient change, so the clinical-path entry is set to true only when
            // the service below confirms the patient is on a path.
            m_blnInLCLJ = false;//是否允许临床路径入口早上默认关闭
            //gid=1150 1默认开启
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1150", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                #region 调用标准方法实现临床路径
                if (this.m_ctlPatient.m_objPatient != null)
                {
                    // Each null ID is replaced by an empty string before it is handed to the
                    // clinical-path form.
                    this.m_frmClinicalPath.m_strDoctorID = this.m_ctlPatient.m_objPatient.m_strDOCTORID_CHR == null ? "" : this.m_ctlPatient.m_objPatient.m_strDOCTORID_CHR;
                    this.m_frmClinicalPath.m_strRegisterID = this.m_ctlPatient.m_objPatient.m_strRegisterID == null ? "" : this.m_ctlPatient.m_objPatient.m_strRegisterID;
                    this.m_frmClinicalPath.m_strPatientID = this.m_ctlPatient.m_objPatient.m_strPatientID == null ? "" : this.m_ctlPatient.m_objPatient.m_strPatientID;
                    this.m_frmClinicalPath.m_strDeptID = this.m_ctlPatient.m_objPatient.m_strDeptID == null ? "" : this.m_ctlPatient.m_objPatient.m_strDeptID;
                }
                global::Cp.Opr.Svc.Inf_clsCpSupported_Svc director = null;
                director = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpSupported_Svc>();

                // The patient is known to be non-null here because the handler returned earlier
                // for a null patient.
                if (director.m_blnJudgePatientInCp(
                    this.m_ctlPatient.m_objPatient.m_strRegisterID,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR))
                {
                    m_blnInLCLJ = true;
                    System.Data.DataTable dtRecordNow = null;
                    System.Data.DataTable dtRecordEnd = null;
                    System.Data.DataTable dtRecordChangeDept = null;
                    System.Data.DataTable dtRecordStop = null;
                    System.Data.DataTable dtRecordCancleToDept = null;
                    System.Data.DataTable dtCpInfo = null;
                    System.Data.DataTable dtTaskInput = null;
                    int intItemIndex = 0;

                    // Fills the out tables that describe the patient's path: current record, end
                    // record, task input, path info, department change, stop and cancel records.
                    long result = director.m_lngCpGetAllInfoByRegisterId(
                        this.m_ctlPatient.m_objPatient.m_strRegisterID,
                        out dtRecordNow,
                        out dtRecordEnd,
                        out dtTaskInput,
                        out dtCpInfo,
                        out dtRecordChangeDept,
                        out dtRecordStop,
                        out dtRecordCancleToDept,
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                    if (dtRecordNow != null && dtRecordEnd != null)
                    {
                        this.m_strCpId = "";
                        this.m_intCpNowNode = 0;
                        // The path ID is taken here only when both tables have rows. When the end
                        // table is empty, it is filled later from the current record if the node
                        // count is positive.
                        if (dtRecordNow.Rows.Count > 0 && dtRecordEnd.Rows.Count > 0) this.m_strCpId = dtRecordNow.Rows[0]["cpid_vchr"].ToString();
                        if (dtRecordNow.Rows.Count > 0) int.TryParse(dtRecordNow.Rows[0]["cpnodecount_int"].ToString(), out intItemIndex);
                        if (intItemIndex > 0)
                        {
                            try
                            {
                                // If dtRecordEnd has no rows, Rows[0] throws and the catch sets
                                // the node to 1. For example, with cpnodecount_int 5 and an empty
                                // end table, the node becomes 1 and m_strCpId is filled from the
                                // current record.
                                int.TryParse(dtRecordEnd.Rows[0]["node_int"].ToString(), out this.m_intCpNowNode);
                            }
                            catch
                            {
                                this.m_intCpNowNode = 1;
                            }

                            if (String.IsNullOrEmpty(this.m_strCpId))
                            {
                                this.m_strCpId = dtRecordNow.Rows[0]["cpid_vchr"].ToString();
                            }
                        }
                        // When cpnodecount_int is missing or 0, the node stays 0 and the form
                        // receives 0 of 0 nodes.
                        this.m_frmClinicalPath.m_intNowNode = this.m_intCpNowNode;
                        this.m_frmClinicalPath.m_intAllNode = intItemIndex;
                        this.m_frmClinicalPath.m_strCpId = this.m_strCpId;
                    }
                    this.lblCp.IsSelect = false;
                    this.pnFenge.Hide();
                    this.pnCpBar.Hide();
                    this.m_lsvToolTip.Hide();
                    this.m_gpbExeDept.Hide();///隐藏gpbExeDept用来接收开嘱科室下拉选择框
                    // Changes in the storage-setting window are checked before it is hidden, so
                    // edits made there are handled before the clinical-path view takes its place.
                    this.m_frmStorageSetting.m_mthCheckSettingChange();
                    this.m_frmStorageSetting.Hide();///隐藏“设置常用项目界面”
                    // TopLevel must be false before the form is given a Parent, because Windows
                    // Forms refuses to add a top-level form as a child control.
                    this.m_frmClinicalPath.TopLevel = false;
                    this.m_frmClinicalPath.Visible = true;
                    this.m_frmClinicalPath.FormBorderStyle = FormBorderStyle.None;

                    this.m_frmClinicalPath.Parent = this.pnSel;

                    this.m_frmClinicalPath.m_txtCpName.Text = "";
                    this.m_frmClinicalPath.rtxtCpIn.Text = "";
                    this.m_frmClinicalPath.listView1.Items.Clear();

                    #region 节点设置添加
                    // Initialises the embedded form after the ID, node and text fields above are
                    // set and cleared, so it starts from this patient's values.
                    this.m_frmClinicalPath.m_mthInitFrm();
                    #endregion

                    this.m_frmClinicalPath.Show();
                    this.pnSel.Show();
                    // Widens the label's grandparent container to the label width plus 500 pixels
                    // so the embedded path panel has room.
                    this.lblLeft.Parent.Parent.Width = this.lblLeft.Width + 500;
                }
                else//未进入临床路径
                {
                    // Without a path, the embedded form's ID and contents are cleared so the
                    // previous patient's path does not carry over.
                    this.m_frmClinicalPath.m_strCpId = "";
                    this.m_frmClinicalPath.m_txtCpName.Text = "";
                    this.m_frmClinicalPath.rtxtCpIn.Text = "";
                    this.m_frmClinicalPath.listView1.Items.Clear();
                }
                #endregion
            }
            #endregion

            int intHasPayRecipe = 0;
            // A missing or non-numeric setting "1170" parses to 0, which skips the limit logic
            // entirely.
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1170", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intHasPayRecipe);
            if (intHasPayRecipe == 1)
            {
                // Parameter "9109" is passed with ';' to m_glsGettokenNoBlank, and the limit is
                // loaded only if the result contains the patient's pay type.
                bool btemp = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_glsGettokenNoBlank(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("9109", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';').Contains(obj.m_strPayTypeID);
                if (btemp)
                {
                    m_mthLoadSGFLimit();
                }
                else
                {
                    // The null check on m_labSGFTitle guards both labels, which implies they exist
                    // together.
                    if (m_labSGFTitle != null)
                    {
                        m_labSGFTitle.Visible = false;
                        m_labSGFLimit.Visible = false;
                    }
                    m_ctlPatient.lblUpLimit.Visible = false;
                    m_ctlPatient.picUplimit.Visible = false;
                }
            }

            //合理用药
            if (m_blnUseHJYHLYY || jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("9255", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                // VELRANOInit receives the department and the logged-in employee before
                // SetPationInfo sends the patient details. The birth date goes as yyyy-MM-dd and
                // the weight as text.
                jalmeDor.Ums.Interface.clsRationalUseDrugs.VELRANOInit(obj.m_strDeptID, obj.m_strDeptName, LoginInfo.m_strEmpNo, LoginInfo.m_strEmpName);
                jalmeDor.Ums.Interface.clsRationalUseDrugs.SetPationInfo(obj.m_strPatientID, obj.m_intInTimes.ToString(), obj.m_strPatientName, obj.m_strSex, obj.m_dtBorn.ToString("yyyy-MM-dd"), obj.m_intAge, "0", obj.m_intWeight.ToString(), this.LoginInfo.m_strEmpNo, obj.m_strDeptID, "", "");
                m_objDomain.m_objMarkHJYHlyy(1);
            }
            //PASS合理用药应用
            if (m_blnUsePASS_SCMK)
            {
                // m_mthGetPatientVO is expected to fill patientVO, and the allergy or disease call
                // runs only when it produced a value.
                m_mthGetPatientVO();
                if (patientVO != null)
                {
                    jalmeDor.Ums.Interface.clsDifPass_SCMK.m_mthAllergyOrDisease();
                }
            }

            #region 广州市医保外部系统医嘱消息发送
            try
            {
                // The insurance module is loaded by reflection from the startup folder. If the DLL
                // is missing, CreateInstance returns null, or the invoked method throws, the error
                // is swallowed and the handler goes on.
                System.Reflection.Assembly oAssembly = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ins.GZYBProjectApi.Gui.dll");
                Object oAssemblyHerp = oAssembly.CreateInstance("jalmeDor.Ins.GZYBProjectApi.Gui.clsInsGZYBPublic");
                oAssemblyHerp.GetType().InvokeMember("m_mthExistsYBRegRecord", BindingFlags.InvokeMethod, null, oAssemblyHerp, new object[] { m_ctlPatient.m_objPatient.m_strRegisterID });
                oAssemblyHerp = null;
                oAssembly = null;
            }
            catch { }
            #endregion 外部系统医嘱消息发送

            m_mthSiHome_InitPatient();///增加SiHome对Vue开放的Patinet消息

            // The order grid receives focus last, so it is ready for input after any dialogs or
            // popups shown above.
            this.m_dtvOrder.Focus();
        }

    }
}
