/*
 * Prepares the inpatient order-input form when it loads, turning global hjalriria settings and
 * system parameters into flags, colors, lists and control visibility that the form's other
 * handlers read later. Each setting is looked up by code with the current hjalriria ID. Some
 * helper forms and interfaces are built at runtime by reflection from assemblies in the startup
 * folder. The view layout, current doctor and access power are settled first. Order categories and
 * power controls load next, and patient lookups by register or inpatient number come after the
 * area and creating department are filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Dict.Gui;
using jalmeDor.Med.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ipd.Patient.Gui;

using jalmeDor.Cp.ValueObject;
using jalmeDor.Ins.Interface;


using jalmeDor.Ums.Interface;


namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmBIHOrderInput : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Runs once per form instance, so event subscriptions made here, such as the timer Tick,
        /// are attached only once. Most feature flags compare a setting to "1", so any other value
        /// leaves that feature off.
        /// </summary>
        private void frmBIHOrderInput_Load(object sender, EventArgs e)
        {
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.belnovan)
            {
                // Builds three quoted values joined by commas, so values A, B and C give
                // 'A','B','C'.
                strGradeNurse = "'" + clsGlobalParameterSettingTool.s_strGetSysParameterValue("3029", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) + "'" + ",'" + clsGlobalParameterSettingTool.s_strGetSysParameterValue("3030", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) + "'" 
                    + ",'" + clsGlobalParameterSettingTool.s_strGetSysParameterValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) + "'";
                m_MenuEApplicationOrderInput.Visible = false;
                m_MenuOrderDec.Visible = true;
                m_mnuRetract2.Visible = false;
            }
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1150", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                // LoadFrom resolves the path against the application's startup folder.
                // CreateInstance returns null when the type is not in the assembly, so lblCp is
                // shown only when the pathway list form could be created.
                Assembly asm = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Cp.Opr.Gui.dll");
                f2 = asm.CreateInstance("jalmeDor.Cp.Opr.Gui.frmListCp");
                if (f2 != null)
                {
                    lblCp.Visible = true;
                }
            }
            Assembly asm2 = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Opd.Base.Gui.dll");

            // Two separate instances of the same late-bound type are created and placed at
            // (700,500) and (700,700), so they appear one above the other.
            frmAllergich =asm2.CreateInstance(
                 "jalmeDor.Opd.Base.Gui.frmAllergichint");

            frmAllergich.DesktopLocation = new Point(700, 500);

            frmAllergich2 = asm2.CreateInstance(
                 "jalmeDor.Opd.Base.Gui.frmAllergichint");

            frmAllergich2.DesktopLocation = new Point(700, 700);
            
           

            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.肺科医院)
            {

                // The value column is set to diseaseid_chr, so a selection yields the ID while the
                // name is what the user sees.
                tlvBZ.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("diseaseid_chr", "病种ID", 0),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("diseaseename_vchr", "病种名称", 320),      
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("limitmoney_chr", "定额", 80),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("limitmoneytype_str", "定额类别", 80), 
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_vchr", "拼音码",0)});
                tlvBZ.ValueMember = "diseaseid_chr";
                tlvBZ.DisplayMember = "diseaseename_vchr";
            }

            // label13 is hidden both before and after button1_Click, so any visibility change that
            // handler makes to it is reverted. The handler is called with null sender and args.
            label13.Visible = false;
            button1_Click(null, null);
            label13.Visible = false;


            // Views "1" and "2" switch the grid to the long or short layout and store the view
            // code in the toggle button's Tag. Other view codes leave the layout unchanged.
            if (m_strView.Equals("1"))
            {
                LongBihorderSet();
                m_cmdChgView.Tag = m_strView;
                setTheChgViewButton();
            }
            else if (m_strView.Equals("2"))
            {
                ShortBihorderSet();
                m_cmdChgView.Tag = m_strView;
                setTheChgViewButton();
            }

            // 双击行选中行的颜色
            selectOldColor = m_dtvOrder.DefaultCellStyle.SelectionForeColor;


            // The global employee becomes the current doctor only when an employee ID is present.
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR != null)
            {
                m_mthSetCurrentDoctor(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR);
            }
            
            // Without access power, both the control panel and the order detail are disabled, so
            // no order can be entered through them.
            m_objDomain.m_lngAddGetAccessPower(base.LoginInfo.m_strEmpID, out m_blAccess);

            if (!m_blAccess)
            {
                m_plControls.Enabled = false;
                m_ctlOrderDetail.Enabled = false;
            }
            //2016-02-18 判断是否存在会商权限是否显示

            clsDcl_InputOrder objDcl_InputOrder = new clsDcl_InputOrder();
            System.Data.DataTable objDA_InputOrder;
            // The filter keeps rows whose purview_chr is 2, and ToTable copies only those rows.
            // Any matching row sets m_blnCmrFlag. A null or empty table leaves the flag at its
            // current value.
            objDcl_InputOrder.m_lngGetDoctorRecipePurview(out objDA_InputOrder);
            if (objDA_InputOrder != null && objDA_InputOrder.Rows.Count > 0)
            {
                DataView dvData = objDA_InputOrder.DefaultView;
                dvData.RowFilter = "purview_chr = 2";
                if (dvData.ToTable().Rows.Count > 0)
                    m_blnCmrFlag = true; //有会商权限
            }

            // Category, order list and special-category data are loaded before
            // SetTheOrderPowerControls and LoadThePARMVALUE run.
            m_objDomain.m_Loadm_lngGetOrderCate();
            //读取配置医嘱列表
            m_objDomain.m_Loadm_lngGetcboOrderList();
            m_objDomain.m_LoadGetSPECORDERCATE();
            SetTheOrderPowerControls();
            LoadThePARMVALUE();

            //处理是否加载医生签名 0-不用 1-用

            if (m_blDoctorSign)
            {
                // Exactly one of the two doctor columns is visible: the signature column when
                // m_blDoctorSign is set, otherwise the name column.
                dtv_DOCTOR_VCHR.Visible = false;
                dtv_DOCTOR_SIGN.Visible = true;
            }
            else
            {
                dtv_DOCTOR_VCHR.Visible = true;
                dtv_DOCTOR_SIGN.Visible = false;
            }

            //2015-09-17添加，多医生默认成当前用户
            if (m_ctlOrderDetail.m_mthGetDoctor(base.LoginInfo.m_strEmpID) == 0)
            {
                // When m_mthGetDoctor returns 0 for the logged-in employee, that user becomes the
                // current doctor, overriding the global employee set above.
                m_mthSetCurrentDoctor(base.LoginInfo.m_strEmpID, base.LoginInfo.m_strEmpName);
            }

            //将长嘱临嘱三个checBox放在picture里面，设置picture的高和宽和label一样
            lblLeft.IsSelect = false;
            pnSel.Hide();
            fl.Visible = false;
            m_IsDisPlayToolTip = false;
            // The panel two levels above lblLeft is narrowed to the label's width.
            lblLeft.Parent.Parent.Width = lblLeft.Width;
            //控制病区信息显示
            clsBIHArea objBIHArea = new clsBIHArea();
            objBIHArea.m_strAreaID = base.LoginInfo.m_strInpatientAreaID;
            objBIHArea.m_strAreaName = base.LoginInfo.m_strInpatientAreaName;
            // A blank inpatient area, after trimming, falls back to the login department, so the
            // area box and its Tag always carry some ID and name.
            if (base.LoginInfo.m_strInpatientAreaID.Trim().Equals(""))
            {
                objBIHArea.m_strAreaID = base.LoginInfo.m_strDepartmentID;
                objBIHArea.m_strAreaName = base.LoginInfo.m_strdepartmentName;
            }
            m_ctlPatient.m_txtArea.Text = objBIHArea.m_strAreaName;
            // The Tag holds the whole clsBIHArea object, not just the ID.
            m_ctlPatient.m_txtArea.Tag = objBIHArea;
            //默认病区
            if (m_ctlPatient.m_intOnDutyFlags == 2)//是护士
            {
                m_ctlPatient.m_mthSetDefaultNurseUnit();
            }

            // For source type 1, the creating department comes from m_strCreateDeptID. It falls
            // back to the area when the lookup returns 0 or less or gives an empty name.
            // m_blnCreateDept is cleared first, so the hiding branch below cannot apply to this
            // case.
            if (m_intSOURCETYPE_INT == 1)
            {
                m_blnCreateDept = false;
                long lngRes = m_objDomain.m_lngGetDeptNameByID(m_strCreateDeptID, out m_strCreateDeptName);
                if (lngRes > 0 && !string.IsNullOrEmpty(m_strCreateDeptName))
                {
                    m_txtCREATEAREA.Tag = m_strCreateDeptID;
                    m_txtCREATEAREA.Text = m_strCreateDeptName;
                }
                else
                {
                    m_txtCREATEAREA.Tag = objBIHArea.m_strAreaID;
                    m_txtCREATEAREA.Text = objBIHArea.m_strAreaName;
                }
                dtv_Name.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
            else
            {
                m_txtCREATEAREA.Tag = objBIHArea.m_strAreaID;
                m_txtCREATEAREA.Text = objBIHArea.m_strAreaName;
                if (m_blnCreateDept)
                {
                    m_txtCREATEAREA.Visible = false;
                    label10.Visible = false;
                }
            }
            m_strDOCTORGROUPID_CHR = GetDOCTORGROUPID();


            // m_intInvoSrc drops to 0 when no patient is loaded, unless it is 1. For example, view
            // "3" with m_intInvoSrc 2 and no patient gives 0. View "4" with a register ID always
            // sets 0 and then loads that patient.
            if (m_strView.Equals("3") && m_intInvoSrc != 1)
            {
                if (this.m_ctlPatient.m_objPatient == null)
                {
                    m_intInvoSrc = 0;
                }
            }
            else if (m_strView == "4" && !string.IsNullOrEmpty(m_strUCRegisterID))
            {
                m_intInvoSrc = 0;
                m_ctlPatient.m_mthGetPatientByRegisterID(m_strUCRegisterID);
            }
            else if (m_intInvoSrc != 1)
            {
                if (this.m_ctlPatient.m_objPatient == null)
                {
                    m_intInvoSrc = 0;
                }
            }
            if (!string.IsNullOrEmpty(m_strDefaultType))
            {
                // Values 1 to 3 map to combo indexes 0 to 2, so "2" selects index 1. Other numbers
                // leave the selection alone.
                int defaultType = int.Parse(m_strDefaultType);
                if (defaultType > 0 && defaultType < 4)
                {
                    m_ctlOrderDetail.m_cboExecuteType.SelectedIndex = defaultType - 1;
                }
            }

            //批量下达医嘱类型
            if (m_arrCatID != null && m_arrCatID.Count > 0)
            {
                // A non-empty category list for batch orders disables hjalriria selection on the
                // patient control.
                m_ctlPatient.m_mthSetHjalririaNoEnable();
            }

            //获取医嘱存放设置
            m_mthGetStorageSetting();
            // The storage-setting handler runs before m_frmStorageSetting is checked. When that
            // form is still null, empty dictionaries are used so later lookups find no defaults
            // instead of a null reference.
            lblStorageSetting_Click(null, null);

            if (m_frmStorageSetting == null)
            {
                m_dtnStorageDefTypes = new System.Collections.Generic.Dictionary<string, int>();
                m_dtnStorageDefDept = new System.Collections.Generic.Dictionary<string, string>();
            }
            else
            {
                m_dtnStorageDefTypes = m_frmStorageSetting.m_dtnStorageDefTypes;
                m_dtnStorageDefDept = m_frmStorageSetting.m_dtnStorageDefDept;
            }
            // int.TryParse writes 0 to the field when the setting is not a number.
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1121", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intMulitProductionFlag);

            long lngRtn = m_objDomain.m_lngGetIVDdefUsage("3010", "3011", out m_glsLongUsage, out m_glsTempUsage);

            string strOpenBZLongOrderColor = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("3048", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // A "*" value keeps the default color. Otherwise the value must split into exactly
            // three parts, so "255;240;200" gives Color.FromArgb(255,240,200), which is fully
            // opaque. Any other part count is ignored.
            if (strOpenBZLongOrderColor != "*")
            {
                string[] strRGB = strOpenBZLongOrderColor.Split(';');
                if (strRGB.Length == 3)
                {
                    objLongOrderColor = Color.FromArgb(int.Parse(strRGB[0]), int.Parse(strRGB[1]), int.Parse(strRGB[2]));
                }
            }



            //设置是否使用医嘱提示组合医嘱按组执行时间
            int intTemp = 0;
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1124", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTemp);
            // Any nonzero value enables this, so "2" counts as on. An unparsable value parses to
            // 0, which means off.
            m_blnTMAff = intTemp == 0 ? false : true;
            //末次停止医嘱时限
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1125", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intOutPOTimeLimit);

            if (blnPacsInterFace)
            {
                // The PACS department list is read only when the PACS interface is enabled,
                // splitting the parameter on ';'.
                m_glstPacsDept = clsBIHPublic.m_glsGettokenNoBlank(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0110", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            }

            // The timer fires every 3000 ms, that is every three seconds, once it is started.
            m_tmrTimer.Interval = 3000;
            m_tmrTimer.Tick += new EventHandler(m_tmrTimer_Tick);

            //初始化HelpText
            m_mthInitToolTip();

            if (!m_ctlOrderDetail.m_txtExeTimes.Visible)
            {
                // The execution-date column follows the visibility of the execution-times box in
                // the order detail.
                dtv_ExecDate.Visible = false;
            }

            m_mthInitDtn();

            //判断是否需要按住院号自动查询病人
            if (!string.IsNullOrEmpty(m_strInpatientNo))
            {
                // A preset inpatient number loads that patient automatically.
                m_ctlPatient.m_mthGetPatientByInHjalririaNo(m_strInpatientNo);
            }

            // The XML value is read with default "AnyOne". An empty result selects the last search
            // mode. Otherwise the stored text is read again and parsed as the item index.
            string strDoctorWorkStationInputMod = clsBIHPublic.m_strReadXML("BeInHjalriria", "DoctorWorkStationInputMod", "AnyOne");
            if (string.IsNullOrEmpty(strDoctorWorkStationInputMod))
            {
                seachClass.SelectedIndex = seachClass.Items.Count - 1;
            }
            else
            {
                seachClass.SelectedIndex = int.Parse(clsBIHPublic.m_strReadXML("BeInHjalriria", "DoctorWorkStationInputMod", "AnyOne"));
            }

            //获取注射单颜色设置
            m_mthGetColor();
            //是否使用大通合理用药
            int iUse = 0;
            // Only the value 1 enables this service. It is then opened, refreshed with the
            // employee number, and its menu is shown.
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("9106", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out iUse);
            if (iUse == 1)
            {
                m_blnUseDTHLYY = true;
            }
            else
            {
                m_blnUseDTHLYY = false;
            }
            if (m_blnUseDTHLYY)
            {
                clsUseMedSafe_Sellanor.m_blnOpen();
                clsUseMedSafe_Sellanor.m_mthRefresh(base.LoginInfo.m_strEmpNo);
                m_MenuUCDTHlyy.Visible = true;
            }
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0082", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                m_blnUseZHYBZNSH = true;
            }
            else
            {
                m_blnUseZHYBZNSH = false;
            }

            //医嘱下达后调用HIS接口
            m_blnHisInfoPost = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("9258", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";

            // Each of these flags is on only when its setting is exactly "1".
            m_blnUseHJYHLYY = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9255", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";

            //合理用药
            m_blnUsePASS_SCMK = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9303", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";


            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.belnovan)
            {
                m_ctlOrderDetail.label7.Visible = true;
                m_ctlOrderDetail.cboShiying.Visible = true;
                // The belnovan layout shows cboShiying and moves the remark box to x=297 with
                // width 142. Other types put it at x=166 with width 273. Both layouts end at
                // x=439, so the right edge stays aligned.
                m_ctlOrderDetail.label12.Location = new System.Drawing.Point(262, 58);
                m_ctlOrderDetail.m_txtREMARK_VCHR.Location = new System.Drawing.Point(297, 54);
                m_ctlOrderDetail.m_txtREMARK_VCHR.Size = new System.Drawing.Size(142, 23);
                m_ctlOrderDetail.cboShiying.SelectedIndex = 0;
            }
            else
            {
                m_ctlOrderDetail.label12.Location = new System.Drawing.Point(129, 57);
                m_ctlOrderDetail.m_txtREMARK_VCHR.Location = new System.Drawing.Point(166, 54);
                m_ctlOrderDetail.m_txtREMARK_VCHR.Size = new System.Drawing.Size(273, 23);
                m_ctlOrderDetail.label7.Visible = false;
                m_ctlOrderDetail.cboShiying.Visible = false;
                // The hidden combo's text is cleared, so it carries no value for other hjalriria
                // types.
                m_ctlOrderDetail.cboShiying.Text = "";
            }

            int IsDongjk = 0;
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("0208", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out IsDongjk);
            if (IsDongjk == 1)
            {
                // The EHR interface is bound late through dynamic, so m_mthCorrectReport is
                // resolved at runtime. Infection alias data is fetched only in this branch.
                Assembly asssEhr = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ehr.Interface.dll");
                dynamic objEhrInterface = asssEhr.CreateInstance("jalmeDor.Ehr.Interface.clsEHRInterface");
                objEhrInterface.m_mthCorrectReport(base.LoginInfo.m_strEmpID);
                objEhrInterface = null;

                m_mthGetInfectAliasInfo();

            }

            //处方打印权限
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.lorlafen
                && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.北京同仁版))
            {
                // For lorlafen, unless the derive-version check passes, the prescription print
                // menu replaces the medicine lookup menu. The PASS block below can show the lookup
                // menu again.
                m_MenuUCMedFind.Visible = false;
                m_MenuPrintCF.Visible = true;
            }
            //根据参数是否使用特殊药品冰柜的发送接口
            int intTemp1500 = 0;
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1499", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intTemp1500);
            if (intTemp1500 == 1)
            {
                // frmSMR is created only when setting 1499 is 1, so other code may see it null.
                m_blnSpecialMedRegister = true;
                frmSMR = new frmSpecialMedRegister();
            }

            //根据参数决定使用哪个药品
            m_strUsePutMachine1500 = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1500", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Both put-machine settings are kept as raw strings, not parsed.
            m_strUsePutMachine1501 = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1501", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            //开药界面医嘱发送请求是否需要对发送请求人是主治医生或者副主治医生才可以发送2016-08-01
            m_bln1502 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1502", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";

            //开医嘱校验用药限制
            m_blnCheckMed1503 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1503", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";

            //临床路径
            m_blnUseLCLJ = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9256", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            //临床路径中的医嘱是否属于路径
            dtv_isclinical.Visible = false;
            //临床路径中的医嘱路径名称
            d_dtvCPclassname.Visible = false;
            // Both pathway columns were just hidden, so they show only when pathways are on. The
            // name column also stays hidden for the 肺科医院 hjalriria type.
            if (m_blnUseLCLJ)
            {
                dtv_isclinical.Visible = true;
                //路径显示单独列
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.肺科医院)
                    d_dtvCPclassname.Visible = true;
            }

            //用还是不用合理用药
            if (m_blnUsePASS_SCMK == true)
            {
                string sEmpID = base.LoginInfo.m_strEmpID + "/" + base.LoginInfo.m_strEmpName;
                string sDeptID = base.LoginInfo.m_strDepartmentID + "/" + base.LoginInfo.m_strdepartmentName;
                // The init result replaces the flag, so a failed init turns the PASS features off
                // before ctlPass is shown. The employee and department are passed as "ID/name"
                // strings.
                m_blnUsePASS_SCMK = clsDifPass_SCMK.m_blnPassInit(10, sEmpID, sDeptID);

            }
            ctlPass.Visible = false;
            if (m_blnUsePASS_SCMK == true)
            {
                // When PASS is active, this also shows both menus, even one hidden earlier in this
                // method.
                this.ctlPass.Visible = true;
                this.m_MenuUCMedFind.Visible = true;
                this.m_MenuUCDTHlyy.Visible = true;
            }


            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dralerix)
            {
                // Patient item clicks are handled only for the dralerix hjalriria type.
                m_ctlPatient.ItemClick += new EventHandler(m_ctlPatient_ItemClick);
            }
            //不同医院处理医嘱撤销开关
            m_blnIsAllowRecoverOutHisOrder = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1160", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            if (m_blnIsAllowRecoverOutHisOrder)
            {
                // The revoke menu item is built in code and appended to m_ctxGridMenu2 only when
                // setting 1160 is 1. Otherwise the field keeps whatever value it already had.
                this.m_mnuRevokeOutHisOrder = new System.Windows.Forms.ToolStripMenuItem();
                this.m_mnuRevokeOutHisOrder.Name = "m_mnuRevokeOutHisOrder";
                this.m_mnuRevokeOutHisOrder.Size = new System.Drawing.Size(221, 22);
                this.m_mnuRevokeOutHisOrder.Text = "撤销出院医嘱";
                this.m_mnuRevokeOutHisOrder.Click += new System.EventHandler(this.m_mnuRevokeOutHisOrder_Click);
                m_ctxGridMenu2.Items.Add(this.m_mnuRevokeOutHisOrder);
            }
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "021")
            {
                // The upload button appears only when parameter 1000 equals "021".
                btnUploadOrder.Visible = true;
            }

            //SiHome接口初始化
            m_mthSiHomeInit();
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("9042", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                // The code column is shown when setting 9042 is "1".
                dtv_ybcode.Visible = true;
            }
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("9042", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                dtv_ybcode.Visible = true;
            }

            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001117" && clsGlobalParameterSettingTool.s_strGetSysSetting("0158", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                // Both the hjalriria ID and setting 0158 must match for this button to show.
                btn4YSXZZ.Text = "双向转诊";
                btn4YSXZZ.Visible = true;
            }
        }
    }
}
