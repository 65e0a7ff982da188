/*
 * Code-behind for the pregnant-woman management control, covering its work-item commands
 * (activate, exit, title) and its add, save, delete and query buttons across three tabs of
 * tabControl1: tab 0 is the first prenatal interview, tab 1 the second-to-fifth prenatal
 * follow-ups and tab 2 the postpartum visit. Activate loads the selected inhabitant through
 * m_objController, clears the forms, fills the header fields and default doctor and date fields,
 * then lists that inhabitant's pregnancy numbers. Each tab keeps its loaded record object in a Tag
 * (tabControl2.Tag, m_dtpCQFZ_SFRQ.Tag, m_dtpCHFS_SFRQ.Tag), and a null Tag marks the new-record
 * state. Save inserts a record whose sequence id is 0 or less and updates it otherwise, then
 * stores the saved object back in the Tag so the next save on that tab updates it. Dates are
 * written into the pickers as text in the 年月日 form because Save compares them as strings against
 * combo items and stored dates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;

using jalmeDor.CommunitySystem;

using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantWomanManageSB : CommunitySystem.ctlCSBaseControl, CommunitySystem.IWorkItem
    {
        #region IWorkItem 成员
        /// <summary>
        /// Runs the one-time setup first (m_intIsInit and m_blnIsInitControl each guard one step),
        /// then reloads only when the inhabitant has changed. A reload happens when an id is set
        /// and either no inhabitant object is loaded yet or the loaded object's code differs from
        /// m_strCurrentInhabitantID. Activating again for the same inhabitant leaves the entered
        /// data on screen.
        /// </summary>
        public void Activate()
        {
            if (m_intIsInit == 0)
            {
                m_intIsInit = 1;
                // The template is set on the three postpartum free-text boxes and the other-checks
                // box of the follow-up tab, and only on the first activation.
                m_mthSetTemplate(new Control[] { m_txtCQFZ_QTJC, this.m_txtCHFS_YBJKZK, this.m_txtCHFS_YBXLZK, this.m_txtCHFS_QT });
            }
            if (!m_blnIsInitControl)
            {
                this.m_mthInitControls();
                m_blnIsInitControl = true;
            }

            // An empty id never sets m_blnNewInhabitant here, but a flag already set elsewhere is
            // still honoured below.
            if (!string.IsNullOrEmpty(m_strCurrentInhabitantID))
            {
                if (this.m_objCurrentInhabitant == null)
                {
                    m_blnNewInhabitant = true;
                }
                else if (this.M_objCurrentInhabitant.m_strINHABITANTCODE_CHR != this.m_strCurrentInhabitantID)
                {
                    this.m_blnNewInhabitant = true;
                }
            }
            if (this.m_blnNewInhabitant)
            {
                // The controller is asked for the inhabitant's data, and the flag is reset right
                // away so a later activation does not reload unless the id changes again.
                m_objController.m_mthGetInhabitantInfo(m_strCurrentInhabitantID);
                m_blnNewInhabitant = false;
                // The forms are cleared and refilled only when an inhabitant object is present
                // after the load; otherwise the previous screen content stays.
                if (M_objCurrentInhabitant != null)
                {
                    m_mthClearAll(this.tabControl2);
                    // Clearing tabControl2.Tag drops the loaded first-interview record, so the
                    // first-interview tab is back in the new-record state for the newly chosen
                    // inhabitant.
                    this.tabControl2.Tag = null;
                    if (m_blnIsFirstActivate)
                    {
                        m_blnIsFirstActivate = false;
                    }
                    m_mthSetInhabitantInfo();
                    // Runs after m_mthSetInhabitantInfo because both read M_objCurrentInhabitant,
                    // and this call fills the pregnancy-number combo from that inhabitant's code.
                    GetPrengnancyno();
                }
            }
        }

        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Removes this control from its hosting form and then disposes it, so it must not be used
        /// after Exit.
        /// </summary>
        public void Exit()
        {
            Form objForm = this.FindForm();
            objForm.Controls.Remove(this);
            this.Dispose();
        }

        public string ItemName
        {
            get
            {
                // A fixed identifier equal to the class name, unlike Title, which comes from
                // AccessibleDescription.
                return "ctlPregnantWomanManageSB";
            }
        }

        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string Title
        {
            get
            {
                return this.AccessibleDescription;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void m_mthInitControls()
        {
            //设置控件特殊标志
            clsCtl_Public objctl_Public = new clsCtl_Public();
            // The helper is given the whole control, so highlighting and the right-button
            // behaviour apply to every child it walks.
            objctl_Public.m_mthSetControlHighLight(this, Color.Moccasin);
            objctl_Public.m_mthSetRightButtonCancleChecked(this);
            // Integer-only input goes to the husband's age, pregnancy count, height and follow-up
            // time boxes; weight, the weight index and the postpartum temperature box accept
            // decimals.
            objctl_Public.m_mthSetSignlessInteger(new TextBoxBase[] { m_txtZFNL, m_txtPregCount, m_txtSG, m_txtFollowUpTime });
            objctl_Public.m_mthSetSignlessFloat(new TextBoxBase[] { m_txtTZ, m_txtTZZS, m_txtCHFS_TW });
            objctl_Public.m_mthSetSignlessNumber(new TextBoxBase[] { m_txtBirthCount, m_txtLJCJCS });
            // One column set (employee number 60 px, name 120 px) is shared by all four doctor
            // pickers, and each picker's Text holds the name while Value holds the employee id, as
            // m_mthSetInhabitantInfo sets them.
            Ehr.Control.clsColumns_VO[] objColumns_VO ={
                    new Ehr.Control.clsColumns_VO("工号", "empno_chr", HorizontalAlignment.Left, 60),
                    new Ehr.Control.clsColumns_VO("姓名", "lastname_vchr", HorizontalAlignment.Left, 120)};
            this.m_lsvSFYS.m_mthInitListView(objColumns_VO);
            this.m_lsvCQSF_SFYS.m_mthInitListView(objColumns_VO);
            this.m_lsvCHFS_SFYS.m_mthInitListView(objColumns_VO);
            this.m_lsvCH42FS_SFR.m_mthInitListView(objColumns_VO);
        }

        /// <summary>
        /// 清空界面
        /// </summary>
        /// <param name="objCtl"></param>
        internal void m_mthClearAll(Control objCtl)
        {
            // Walks the control tree depth first: a child that has children of its own is emptied
            // before its own type is checked, so tab pages, panels and group boxes at any depth
            // are covered.
            if (objCtl.Controls.Count > 0)
            {
                foreach (Control objChildCtl in objCtl.Controls)
                {
                    if (objChildCtl.Controls.Count > 0)
                    {
                        m_mthClearAll(objChildCtl);
                    }
                    // Matching is on the exact full type name, so a control of a derived class is
                    // not reset unless its own name is listed; unlisted types such as list views
                    // and grids are left unchanged.
                    switch (objChildCtl.GetType().FullName)
                    {
                        case "System.Windows.Forms.TextBox":
                            ((TextBox)objChildCtl).Text = "";
                            break;
                        case "System.Windows.Forms.RichTextBox":
                            ((RichTextBox)objChildCtl).Text = "";
                            break;
                        case "System.Windows.Forms.CheckBox":
                            ((CheckBox)objChildCtl).Checked = false;
                            break;
                        case "System.Windows.Forms.RadioButton":
                            ((RadioButton)objChildCtl).Checked = false;
                            break;
                        case "jalmeDor.Ehr.Control.txtListView":
                            ((jalmeDor.Ehr.Control.txtListView)objChildCtl).Text = "";
                            ((jalmeDor.Ehr.Control.txtListView)objChildCtl).Value = "";
                            break;
                        case "jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab":
                            ((Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab)objChildCtl).Text = "    年  月  日";
                            break;
                        case "System.Windows.Forms.ComboBox":
                            ((ComboBox)objChildCtl).Text = "";
                            break;
                        case "jalmeDor.Base.Control.ctlComboBox":
                            ((Base.Control.ctlComboBox)objChildCtl).Text = "";
                            ((Base.Control.ctlComboBox)objChildCtl).SelectedIndex = -1;
                            break;
                    }
                }
            }
        }

        /// <summary>
        ///  把回车键换成Tab
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter-to-Tab is applied here only when the postpartum tab or a later one is
            // selected; tabs 0 and 1 are left to the base handling.
            if (tabControl1.SelectedIndex != 0 && tabControl1.SelectedIndex != 1)
            {
                //回车时跳转
                if (keyData == Keys.Return)
                {
                    // A multiline TextBox keeps Enter as a newline, and a single-line one sends
                    // Tab.
                    if (ActiveControl.GetType().Name == "TextBox")
                    {
                        //如果是可换行的控件，如富文本框，不相应到Tab键
                        TextBox objCtl = (TextBox)ActiveControl;
                        if (!objCtl.Multiline) SendKeys.Send("{TAB}");
                    }
                    else if (ActiveControl.GetType().Name != "RichTextBox" &&
                          ActiveControl.GetType().Name != "txtListView" &&
                          ActiveControl.GetType().Name != "ctlMaskedDateTimePicker_EnterKeyAsTab" &&
                          ActiveControl.GetType().Name != "DataGridView"
                          )
                    {
                        SendKeys.Send("{TAB}");
                    }
                }
            }
            // The key is still passed on to the base handler, so other Enter handling for the
            // control still runs after Tab is queued.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 设置产前初诊界面控件Tag和回车跳转
        /// </summary>
        private void m_mthInitFirstFolUpControlJump()
        {
            // The order of this array is the Enter navigation order for the first-interview form,
            // from the fill-in date to the follow-up doctor; when a control is added to that form,
            // its place in this list decides where Enter lands.
            Control[] objControls = {m_dtpTBRQ, m_txtPregWeekCount, m_txtZFXM, m_txtZFNL, m_txtZFDH, m_cboCHXYD, m_rdbHLSY_Y, m_rdbHLSY_N
           ,m_rdbHLSY_BX, m_txtPregCount, m_txtBirthCount, m_rdbYJL_D, m_rdbYJL_Z, m_rdbYJL_S, m_rdbTJ_W, m_rdbTJ_Y, m_txtYJZQ, m_dtpLastYJDate
           ,m_dtpExpChildBirth, m_chkJWBS_W, m_chkJWBS_XZB, m_chkJWBS_SZB, m_chkJWBS_GZB, m_chkJWBS_GXY, m_chkJWBS_PX, m_chkJWBS_TNB, m_chkJWBS_FJH
           ,m_chkJWBS_XYB, m_chkJWBS_FXB, m_chkJWBS_JK, m_chkJWBS_YWGM, m_chkJWBS_JSB, m_chkJWBS_XB, m_chkJWBS_FKZL, m_chkJWBS_QT, m_cboJWBS_QT
           ,m_chkJZS_YCXJBS, m_chkJZS_JSJBS, m_chkJZS_QT, m_cboJZSQT, m_rdbFKSSS_W, m_rdbFKSSS_Y, m_cboSSS ,m_chkYCS_ZRLC, m_chkYCS_ST, m_chkYCS_SC
           ,m_chkYCS_XSESW, m_chkYCS_JT, m_chkYCS_QT, m_cboYCS_QT, m_chkBYYCQK_W, m_chkBYYCQK_GR, m_chkBYYCQK_XZLC, m_chkBYYCQK_ZJWJCS, m_chkBYYCQK_QT
           ,m_cboBYYCQK_QT, m_txtSG, m_txtTZ, m_txtTZZS, m_txtXY, m_rdbXZ_WJYC, m_rdbXZ_YC ,m_cboXZYC, m_rdbFB_WJYC, m_rdbFB_YC, m_cboFBYC
           ,m_rdbWY_WJYC, m_rdbWY_YC, m_cboWYYC, m_rdbYD_WJYC, m_rdbYD_YC, m_cboYDYC, m_rdbGJ_WJYC, m_rdbGJ_YC, m_cboGJYC, m_rdbZG_WJYC, m_rdbZG_YC
           ,m_cboZGYC, m_rdbFJ_WJYC, m_rdbFJ_YC, m_cboFJYC ,m_cboXCG_XHDBZ, m_cboXCG_MCV, m_cboXCG_QT, m_rdbHIV_3, m_rdbHIV_1 ,m_rdbHIV_2
           ,m_cboNCG_NDB, m_cboNCG_NT,m_cboNCG_NTT,m_cboNCG_NQX,m_cboNCG_QT,m_cboYDFMW_QT,m_rdbNHCG_WZ ,m_rdbNHCG_Negative, m_rdbNHCG_Positive
           ,m_rdbXX_A, m_rdbXX_B, m_rdbXX_AB, m_rdbXX_O, m_rdbHBsAg_3, m_rdbHBsAg_1 ,m_rdbHBsAg_2, m_rdbMDXQXSY_3, m_rdbMDXQXSY_1, m_rdbMDXQXSY_2
           ,m_cboGGN_XQGBZAM, m_cboGGN_XQGCZAM,m_cboGGN_BDB,m_cboGGN_ZDHS,m_cboGGN_JHDHS, m_cboSGN_XQJG,m_cboSGN_XNSD, m_cboSGN_XJND, m_cboSGN_XNND
           ,m_rdbJCGW_W, m_rdbJCGW_YB, m_rdbJCGW_YZ,m_cboGWYS, m_rdbZTPG_WJYC, m_rdbZTPG_YC, m_cboZTPGYC, m_rdbZZ_W, m_rdbZZ_Y,m_cboZZYY,m_cboZZJGJKS
           ,m_cboZJYZ,m_cboJCYZ,m_lsvSFDXQM,m_dtpXCSFRQ,m_lsvSFYS};

            //初始化控件的跳转顺序
            clsCtl_Public objctl_Public = new clsCtl_Public();
            // The helper is given the hosting form, so this control must already be placed on a
            // form when this runs.
            objctl_Public.m_mthJumpControl(this.FindForm(), objControls, Keys.Return, true);
        }



        /// <summary>
        ///  设置 二至五次产前复诊界面控件Tag和回车跳转
        /// </summary>
        private void m_mthInit2To5ControlJump()
        {
            #region 随访
            // Navigation order for the follow-up form, from the visit date through the test
            // results and guidance check boxes to the next-visit date, the signature box and the
            // doctor picker.
            Control[] objControls ={m_dtpCQFZ_SFRQ, m_txtFollowUpTime, m_rdbSFFS_MZ, m_rdbSFFS_JT, m_rdbSFFS_DH, m_txtCQFZ_YZ, m_txtLJCJCS, m_cboCJDD, m_dtpCJDate
            ,m_rdbHIVSC_3, m_rdbHIVSC_1, m_rdbHIVSC_2, m_rdbMDSC_3, m_rdbMDSC_1, m_rdbMDSC_2, m_rdbCQFZ_HBsAg_3, m_rdbCQFZ_HBsAg_1, m_rdbCQFZ_HBsAg_2
            ,m_rdbCQSC_3, m_rdbCQSC_1, m_rdbCQSC_2, m_txtCQFZ_QTJC, m_rdbCQFZ_FLWJYC, m_rdbCQFZ_FLYC, m_cboCQFZ_FLYC, m_chkCQFZ_GRWS, m_chkCQFZ_SS, m_chkCQFZ_XL
            ,m_chkCQFZ_YD, m_chkCQFZ_ZWJH, m_chkCQFZ_MRWY, m_chkCQFZ_FMZB, m_rdbCQFZ_ZZW, m_rdbCQFZ_ZZY, m_cboCQFZ_ZZYY, m_cboCQFZ_ZZJG, m_dtpCQFZ_XCSFRQ
            ,m_txtCQFZ_SFDXQM, m_lsvCQSF_SFYS};
            #endregion

            //初始化控件的跳转顺序
            clsCtl_Public objctl_Public = new clsCtl_Public();
            objctl_Public.m_mthJumpControl(this.FindForm(), objControls, Keys.Return, true);
        }

        /// <summary>
        /// 获取孕次
        /// </summary>
        private void GetPrengnancyno()
        {
            // The combo is emptied first so pregnancy numbers from an earlier inhabitant do not
            // remain.
            m_cmbPregCount.Items.Clear();
            DataTable dtbPregnant = new DataTable();
            // Requires M_objCurrentInhabitant to be set; Activate calls this only after checking
            // that it is not null.
            m_objController.m_mthGetPregnancyno(ref dtbPregnant, M_objCurrentInhabitant.m_strINHABITANTCODE_CHR);
            if (dtbPregnant.Rows.Count > 0)
            {
                DataRow objCurrentRow = null;
                for (int iloop = 0; iloop < dtbPregnant.Rows.Count; iloop++)
                {
                    objCurrentRow = dtbPregnant.Rows[iloop];
                    // Each row's yc_int value is added in the order the table returns it, and
                    // m_cmdSave_Click later compares the entered pregnancy count against the
                    // string form of these items to refuse duplicates.
                    m_cmbPregCount.Items.Add(objCurrentRow["yc_int"]);
                }
                // The first entry is selected only when the table has rows; for a woman with no
                // records the combo stays empty with nothing selected.
                m_cmbPregCount.SelectedIndex = 0;
            }
        }
        #endregion

        #region 查询所有人信息相关方法
        /// <summary>
        /// 显示所有人信息
        /// </summary>
        internal void m_mthSetInhabitantInfo()
        {
            // Copies the loaded inhabitant's identity and contact fields into the read-only header
            // shared by all tabs.
            m_txtInhabitantID.Text = M_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            m_txtInhabitantName.Text = M_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
            m_txtWorkUnit.Text = M_objCurrentInhabitant.m_strWORKPLACE_VCHR;
            m_txtPhoneNum.Text = M_objCurrentInhabitant.m_strPHONENUMBER_VCHR;
            m_txtCareer.Text = M_objCurrentInhabitant.m_strCAREER_VCHR;
            m_txtCultureDegree.Text = M_objCurrentInhabitant.m_strCULTURE_VCHR;
            m_txtHomeAddress.Text = M_objCurrentInhabitant.m_strHOMEADDRESS_VCHR;
            m_txtIDCard.Text = M_objCurrentInhabitant.m_strIDCARD_VCHR;
            m_txtPatientCardID.Text = M_objCurrentInhabitant.m_strPATIENTCARDID_CHR;


            #region 医师相关信息初始化 ,初诊和复诊
            //初始化随访医师
            this.m_lsvSFYS.Enabled = true;
            // The logged-in employee becomes the default doctor for the first interview, and the
            // fill-in date defaults to today in the 年月日 text form that the save checks compare
            // against.
            m_lsvSFYS.Text = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            m_lsvSFYS.Value = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            this.m_dtpTBRQ.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
            this.m_dtpTBRQ.Enabled = true;

            //初始化复诊随访日期
            this.m_lsvCQSF_SFYS.Text = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            m_lsvCQSF_SFYS.Value = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            this.m_dtpCQFZ_SFRQ.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
            #endregion


            #region 产后访视
            this.m_lsvCHFS_SFYS.Text = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            m_lsvCHFS_SFYS.Value = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            this.m_dtpCHFS_SFRQ.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
            this.m_lsvCH42FS_SFR.Text = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            m_lsvCH42FS_SFR.Value = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            // The check-unit combo is set from the globally stored unit name.
            this.m_cboCheckHjalriria.Text = Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            #endregion
        }
        #endregion

        #region 功能按钮
        private void m_cmdAdd_Click(object sender, System.EventArgs e)
        {
            // Every button first needs an inhabitant: an empty id text shows a message and stops.
            if (this.m_txtInhabitantID.Text == string.Empty)
            {
                this.m_objController.m_mthShowMessageDialog("请先选择居民！", "孕产妇管理");
                return;
            }
            // New-record setup depends on the selected tab; in each case the tab is cleared, its
            // Tag set to null and the doctor and date fields refilled with the logged-in employee
            // and today.
            switch (this.tabControl1.SelectedIndex)
            {
                case 0:
                    // Tab 0 clears all of tabControl2, so every first-interview page is reset, not
                    // only the visible one.
                    m_mthClearAll(this.tabControl2);
                    this.tabControl2.Tag = null; //设置为null,提示处在新增状态
                    this.m_lsvSFYS.Enabled = true;
                    m_lsvSFYS.Text = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                    m_lsvSFYS.Value = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                    this.m_dtpTBRQ.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    this.m_dtpTBRQ.Enabled = true;
                    FirstPreFollowUpDef();
                    break;
                case 1:
                    this.m_dtpCQFZ_SFRQ.Focus();
                    // Only the selected follow-up tab page is cleared, leaving the first-interview
                    // data and its Tag in place.
                    this.m_mthClearAll(this.tabControl1.SelectedTab);
                    this.m_dtpCQFZ_SFRQ.Tag = null;//设置为null,提示处在新增状态
                    this.m_lsvCQSF_SFYS.Enabled = true;
                    m_lsvCQSF_SFYS.Text = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                    m_lsvCQSF_SFYS.Value = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                    this.m_dtpCQFZ_SFRQ.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    //设置默认值
                    m_rdbSFFS_DH.Checked = true;
                    PreFollowUpDef();
                    // The date-validation handler is called directly with null sender and
                    // arguments after the default date is set, so it must not rely on either
                    // argument.
                    m_dtpCQFZ_SFRQ_Validating(null, null);
                    // Needs the first-interview record in tabControl2.Tag to suggest the next
                    // visit date; without a loaded first interview the next-visit field stays
                    // empty after the clear.
                    m_mth2To5NextFolUpDate();
                    break;
                case 2:
                    this.m_dtpCHFS_SFRQ.Focus();
                    this.m_mthClearAll(this.tabControl1.SelectedTab);
                    this.m_dtpCHFS_SFRQ.Tag = null;//设置为null,提示处在新增状态
                    this.m_dtpCHFS_SFRQ.Enabled = true;
                    this.m_lsvCHFS_SFYS.Text = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                    this.m_lsvCHFS_SFYS.Value = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                    this.m_dtpCHFS_SFRQ.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    this.PostpartumFollowUpDef();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 设置2到5次现场复诊日期
        /// </summary>
        private void m_mth2To5NextFolUpDate()
        {
            // The suggested date is counted from the last menstrual period stored in the loaded
            // first-interview record, so nothing is set when no first interview is loaded.
            if (this.tabControl2.Tag != null) //初诊
            {
                //初诊末次月经
                string mcyj = ((clsFirstInterviewRecord_VO)this.tabControl2.Tag).m_strMCYJ_DAT;
                // An empty value and the string 0001年01月01日 are both skipped, so no next-visit
                // date is computed from them.
                if (!string.IsNullOrEmpty(mcyj) && mcyj != "0001年01月01日")
                {
                    DateTime MCYJDate = Convert.ToDateTime(mcyj);

                    // The offset follows how many follow-ups are already recorded: none adds 126
                    // days (18 weeks), one 154 (22 weeks), two 210 (30 weeks), three 266 (38
                    // weeks). For example, with two records already, the date is the last period
                    // plus 30 weeks; with four or more, the field is left as it was.
                    if (m_lstAgainInterviewRecord == null || m_lstAgainInterviewRecord.Count == 0)
                    {
                        // Unlike the 年月日 form used elsewhere, these next-visit dates are written
                        // as yyyy-MM-dd.
                        this.m_dtpCQFZ_XCSFRQ.Text = MCYJDate.AddDays(126).ToString("yyyy-MM-dd");
                    }
                    else if (m_lstAgainInterviewRecord.Count == 1)
                    {
                        this.m_dtpCQFZ_XCSFRQ.Text = MCYJDate.AddDays(154).ToString("yyyy-MM-dd");
                    }
                    else if (m_lstAgainInterviewRecord.Count == 2)
                    {
                        this.m_dtpCQFZ_XCSFRQ.Text = MCYJDate.AddDays(210).ToString("yyyy-MM-dd");
                    }
                    else if (m_lstAgainInterviewRecord.Count == 3)
                    {
                        this.m_dtpCQFZ_XCSFRQ.Text = MCYJDate.AddDays(266).ToString("yyyy-MM-dd");
                    }
                }
            }
        }

        private void m_cmdSave_Click(object sender, System.EventArgs e)
        {
            // Save does nothing without a selected inhabitant, and focus returns to the id box.
            if (this.m_txtInhabitantID.Text == string.Empty)
            {
                this.m_objController.m_mthShowMessageDialog("请先选择居民！", "孕产妇管理");
                this.m_txtInhabitantID.Focus();
                return;
            }
            switch (this.tabControl1.SelectedIndex)
            {
                case 0:
                    // Each case validates the required fields, builds the record object from the
                    // screen, and stops silently when the builder yields null.
                    if (!m_blnValideNotNullFirstInterview()) return;
                    clsFirstInterviewRecord_VO objFirstInterviewRecord_VO;
                    m_mthGetFirstInterviewRecordVO(out objFirstInterviewRecord_VO);
                    this.m_dtpXCSFRQ.Focus();
                    if (objFirstInterviewRecord_VO == null) return;
                    // A sequence id of 0 or less means the record has not been saved, so it is
                    // inserted; a positive id from the loaded object means an update.
                    if (objFirstInterviewRecord_VO.m_lngSEQID_INT <= 0)
                    {
                        if (m_cmbPregCount.Items.Count > 0)
                        {
                            //编辑状态不需要验证
                            for (int i = 0; i < this.m_cmbPregCount.Items.Count; i++)
                            {
                                // A new first interview is refused if its pregnancy count text
                                // equals any pregnancy number already listed for this woman, for
                                // example entering 2 when the combo already holds 2.
                                if (m_txtPregCount.Text == this.m_cmbPregCount.Items[i].ToString())
                                {
                                    m_objController.m_mthShowMessageDialog("孕次【" + m_txtPregCount.Text.Trim() + "】已录入记录，请输入其他孕次。", "孕产妇管理");
                                    return;
                                }
                            }
                        }
                        // The insert writes the new database id back into the object's
                        // m_lngSEQID_INT, so storing the object in the Tag afterwards makes the
                        // next save an update.
                        m_objController.m_mthInsertFirstInterviewRecord(objFirstInterviewRecord_VO, out objFirstInterviewRecord_VO.m_lngSEQID_INT);
                    }
                    else
                    {
                        bool blnIsUpdatePregCount = false;
                        // The pregnancy count is compared with the value in the loaded record, and
                        // the update is told whether it changed.
                        string strOldYC = ((clsFirstInterviewRecord_VO)this.tabControl2.Tag).m_intYC_INT.ToString();
                        if (strOldYC != this.m_txtPregCount.Text) blnIsUpdatePregCount = true;
                        m_objController.m_mthUpdateFirstInterviewRecord(objFirstInterviewRecord_VO, blnIsUpdatePregCount);
                    }
                    // The saved object becomes the loaded record, keeping the tab in edit state
                    // after the save.
                    this.tabControl2.Tag = objFirstInterviewRecord_VO;
                    break;
                case 1:
                    if (!m_blnValideNotNullAgainInterview()) return;
                    clsAgainInterviewRecord_VO objAgainInterviewRecord_VO;
                    m_mthGetAgainInterviewRecordVO(out objAgainInterviewRecord_VO);
                    this.m_dtpCQFZ_SFRQ.Focus();
                    if (objAgainInterviewRecord_VO == null) return;
                    if (objAgainInterviewRecord_VO.m_lngSEQID_INT <= 0)
                    {
                        if (m_cboLCFZJL.Items.Count > 0)
                        {
                            //编辑状态不需要验证
                            for (int i = 0; i < this.m_cboLCFZJL.Items.Count; i++)
                            {
                                // A new follow-up is refused if its visit date text, in the 年月日
                                // form, equals any entry in the follow-up history combo.
                                if (this.m_dtpCQFZ_SFRQ.Text == this.m_cboLCFZJL.Items[i].ToString())
                                {
                                    m_objController.m_mthShowMessageDialog("【" + this.m_dtpCQFZ_SFRQ.Text + "】已录入随访记录，请选择其他随访日期。", "孕产妇管理");
                                    return;
                                }
                            }
                        }
                        m_objController.m_mthInsertAgainInterviewRecord(objAgainInterviewRecord_VO, out objAgainInterviewRecord_VO.m_lngSEQID_INT);
                    }
                    else
                    {
                        bool blnIsUpdateSFDate = false;
                        // The stored visit date is formatted the same way as the picker text so a
                        // plain string compare detects a changed date.
                        string strOldSFDate = ((clsAgainInterviewRecord_VO)this.m_dtpCQFZ_SFRQ.Tag).m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");
                        if (strOldSFDate != this.m_dtpCQFZ_SFRQ.Text) blnIsUpdateSFDate = true;
                        m_objController.m_mthUpdateAgainInterviewRecord(objAgainInterviewRecord_VO, blnIsUpdateSFDate);
                    }
                    this.m_dtpCQFZ_SFRQ.Tag = objAgainInterviewRecord_VO;
                    break;
                case 2:
                    if (!m_blnValideNotNullPostpartumInterview()) return;
                    clsPostpartuminterviewGB_VO objPostpartuminterviewGB_VO;
                    m_mthGetPostPartumInterviewRecordVO(out objPostpartuminterviewGB_VO);
                    this.m_dtpCHFS_SFRQ.Focus();
                    if (objPostpartuminterviewGB_VO == null) return;
                    if (objPostpartuminterviewGB_VO.m_lngSEQID_INT <= 0)
                    {
                        if (m_cboCHFS_LCFZJL.Items.Count > 0)
                        {
                            //编辑状态不需要验证
                            for (int i = 0; i < this.m_cboCHFS_LCFZJL.Items.Count; i++)
                            {
                                // The same duplicate-date check as for follow-ups, here against
                                // the postpartum visit history combo.
                                if (this.m_dtpCHFS_SFRQ.Text == this.m_cboCHFS_LCFZJL.Items[i].ToString())
                                {
                                    m_objController.m_mthShowMessageDialog("【" + this.m_dtpCHFS_SFRQ.Text + "】已录入随访记录，请选择其他随访日期。", "孕产妇管理");
                                    return;
                                }
                            }
                        }
                        m_objController.m_mthInsertPostpartumInterviewRecord(objPostpartuminterviewGB_VO, out objPostpartuminterviewGB_VO.m_lngSEQID_INT);
                    }
                    else
                    {
                        bool blnIsUpdateSFDate = false;
                        // A changed postpartum visit date is detected by comparing the formatted
                        // stored date with the picker text.
                        string strOldSFDate = ((clsPostpartuminterviewGB_VO)this.m_dtpCHFS_SFRQ.Tag).m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");
                        if (strOldSFDate != this.m_dtpCHFS_SFRQ.Text) blnIsUpdateSFDate = true;
                        m_objController.m_mthUpdatePostpartumInterviewRecord(objPostpartuminterviewGB_VO, blnIsUpdateSFDate);
                    }
                    this.m_dtpCHFS_SFRQ.Tag = objPostpartuminterviewGB_VO;
                    break;
                default:
                    break;
            }
        }

        private void m_cmdDel_Click(object sender, System.EventArgs e)
        {
            if (this.m_txtInhabitantID.Text == string.Empty)
            {
                this.m_objController.m_mthShowMessageDialog("请先选择居民！", "孕产妇管理");
                this.m_txtInhabitantID.Focus();
                return;
            }
            switch (this.tabControl1.SelectedIndex)
            {
                case 0:
                    // Delete acts only when a record is loaded in that tab's Tag, deletes by its
                    // sequence id, and passes the logged-in employee's id to the controller.
                    if (this.tabControl2.Tag != null)
                    {
                        // The confirmation defaults to No (Button2), so pressing Enter on the
                        // dialog does not delete.
                        if (MessageBox.Show("确实要删除孕次【" + this.m_cmbPregCount.Text + "】的产前初诊记录吗？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            m_objController.m_lngDeleteFirstInterviewRecord(((clsFirstInterviewRecord_VO)this.tabControl2.Tag).m_lngSEQID_INT, Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
                    }
                    break;
                case 1:
                    if (this.m_dtpCQFZ_SFRQ.Tag != null)
                    {
                        // The prompt shows the selected history entry, while the deleted record is
                        // the one held in the date picker's Tag.
                        if (MessageBox.Show("确实要删除【" + this.m_cboLCFZJL.Text + "】的产前复诊记录吗？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            m_objController.m_lngDeleteAgainInterviewRecord(((clsAgainInterviewRecord_VO)this.m_dtpCQFZ_SFRQ.Tag).m_lngSEQID_INT, Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
                    }
                    break;
                case 2:
                    if (this.m_dtpCHFS_SFRQ.Tag != null)
                    {
                        if (MessageBox.Show("确实要删除【" + this.m_cboCHFS_LCFZJL.Text + "】的产后访视记录吗？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            m_objController.m_lngDeletePostpartumInterviewRecord(((clsPostpartuminterviewGB_VO)this.m_dtpCHFS_SFRQ.Tag).m_lngSEQID_INT, Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
                    }
                    break;
                default:
                    break;
            }
        }

        private void m_cmdQuery_Click(object sender, System.EventArgs e)
        {
            // Querying is left entirely to the controller and ignores the selected tab.
            this.m_objController.m_mthQuery();
        }
        #endregion
    }
}
