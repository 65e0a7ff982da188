/*
 * Builds, shows and reloads a pregnant woman's antenatal and postpartum visit records on one tab
 * set, and wires the small enable/clear rules of its detail fields. Records are keyed by the
 * current inhabitant's code plus the pregnancy number in m_cmbPregCount. Changing that number or
 * the selected tab asks m_objController for the matching records. The form is cleared first, then
 * filled, or, when nothing exists, set up for a new entry with today's date and the logged-in
 * employee. For the 42-day visit, m_dtpCH42_SFRQ.Tag carries the loaded record, so a later read of
 * the form knows whether it edits an existing row or adds one.
 */
using System;
using System.Windows.Forms;
using System.Data;

//===========================
// 增加的 using 語句
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using System.Reflection;
using jalmeDor.Base.ValueObject;
//===========================

namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantWomanManageGB : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region 42天产后访问
        /// <summary>
        /// 构造产后42天访视记录Value Object
        /// </summary>
        /// <param name="p_objVO">返回构造出来的Value Object</param>
        internal void m_mthGetPostPartum42InterviewRecordVO(out clsPostpartuminterview42GB_VO p_objVO)
        {
            // Gathers every 42-day visit field from the form into a new object; the caller gets it
            // through the out parameter and the controls are left untouched.
            p_objVO = new clsPostpartuminterview42GB_VO();

            // A null Tag means no stored record was loaded, so -1 marks the record as new;
            // otherwise the id of the record that m_mthSetPostPartum42InterviewRecord put in the
            // Tag is reused.
            if (m_dtpCH42_SFRQ.Tag == null)
            {
                p_objVO.m_lngSEQID_INT = -1;
            }
            else
            {
                p_objVO.m_lngSEQID_INT = ((clsPostpartuminterview42GB_VO)m_dtpCH42_SFRQ.Tag).m_lngSEQID_INT;
            }

            p_objVO.m_strINHABITANTCODE_VCHR = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            // Parses the displayed date text back to a DateTime; the Set method writes it as
            // "yyyy年MM月dd日", so this step relies on that text being parseable.
            p_objVO.m_dtmINTERVIEWDATE_DAT = System.Convert.ToDateTime(m_dtpCH42_SFRQ.Text);
            // Convert.ToInt16 throws FormatException on non-numeric text, so a valid pregnancy
            // number must be selected before this method runs.
            p_objVO.m_intYC_INT = System.Convert.ToInt16(m_cmbPregCount.Text);
            p_objVO.m_strYBJKZK_VCHR = m_txtCH42_YBJKZK.Text.Trim();
            p_objVO.m_strYBXLZK_VCHR = m_txtCH42_YBXLZK.Text.Trim();
            p_objVO.m_strXY_VCHR = m_txtCH42_XY.Text;

            // Each tri-state item is encoded as 1 for the first radio, 2 for the second and 0 when
            // neither is checked; m_mthSetPostPartum42InterviewRecord decodes the same values.
            if (m_rdbCH42_RFZC.Checked)
                p_objVO.m_intRF_INT = 1;
            else if (m_rdbCH42_RFYC.Checked)
                p_objVO.m_intRF_INT = 2;
            else
                p_objVO.m_intRF_INT = 0;

            p_objVO.m_strRFYC_VCHR = m_cboCH42_RFYC.Text.Trim();

            if (m_rdbCH42_ELZC.Checked)
                p_objVO.m_intEL_INT = 1;
            else if (m_rdbCH42_ELYC.Checked)
                p_objVO.m_intEL_INT = 2;
            else
                p_objVO.m_intEL_INT = 0;

            p_objVO.m_strELYC_VCHR = m_cboCH42_ELYC.Text.Trim();

            if (m_rdbCH42_ZGZC.Checked)
                p_objVO.m_intZG_INT = 1;
            else if (m_rdbCH42_ZGYC.Checked)
                p_objVO.m_intZG_INT = 2;
            else
                p_objVO.m_intZG_INT = 0;

            p_objVO.m_strZGYC_VCHR = m_cboCH42_ZGYC.Text.Trim();

            if (m_rdbCH42_SKZC.Checked)
                p_objVO.m_intSK_INT = 1;
            else if (m_rdbCH42_SKYC.Checked)
                p_objVO.m_intSK_INT = 2;
            else
                p_objVO.m_intSK_INT = 0;

            p_objVO.m_strSKYC_VCHR = m_cboCH42_SKYC.Text.Trim();

            p_objVO.m_strQT_VCHR = m_txtCH42_QT.Text.Trim();

            if (m_rdbCH42_FLYHF.Checked)
                p_objVO.m_intFL_INT = 1;
            else if (m_rdbCH42_FLWHF.Checked)
                p_objVO.m_intFL_INT = 2;
            else
                p_objVO.m_intFL_INT = 0;

            // The free text for this item is read from m_cboCH42_FLWHF, the same combo the Set
            // method writes back to.
            p_objVO.m_strFLYC_VCHR = m_cboCH42_FLWHF.Text.Trim();

            // Builds a four-character flag string, one '0' or '1' per checkbox in fixed order; for
            // example, only the first and third checked gives "1010". The Set method reads the
            // characters by position, so the order must not change.
            string strZD = string.Empty;
            if (m_chkCH42_ZDXBJ.Checked)
                strZD += "1";
            else
                strZD += "0";
            if (m_chkCH42_ZDBY.Checked)
                strZD += "1";
            else
                strZD += "0";
            if (m_chkCH42_ZDCMRWY.Checked)
                strZD += "1";
            else
                strZD += "0";
            if (m_chkCH42_ZDQT.Checked)
                strZD += "1";
            else
                strZD += "0";

            p_objVO.m_strZD_VCHR = strZD;

            p_objVO.m_strZDQT_VCHR = m_cboCH42_ZDQT.Text.Trim();

            if (m_rdbCH42_CLJA.Checked)
                p_objVO.m_intCL_INT = 1;
            else if (m_rdbCH42_CLZZ.Checked)
                p_objVO.m_intCL_INT = 2;
            else
                p_objVO.m_intCL_INT = 0;

            p_objVO.m_strZZYY_VCHR = m_cboCH42_ZZYY.Text.Trim();
            p_objVO.m_strZZJG_VCHR = m_cboCH42_ZZJG.Text.Trim();
            // Value holds the interviewer's id and Text the shown name; both are stored so the
            // selector can be restored exactly.
            p_objVO.m_strINTERVIEWERID_CHR = m_lsvCH42_SFYS.Value;
            p_objVO.m_strINTERVIEWER_CHR = m_lsvCH42_SFYS.Text;
            // Creator and last modifier are both set to the logged-in employee; the stored creator
            // of an existing record is not taken from the loaded object.
            p_objVO.m_strCREATEDOCTORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objVO.m_strLASTMODIFYDOCTORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }

        /// <summary>
        /// 将产后42天访视记录Value Object中的值显示到相应的界面控件上
        /// </summary>
        /// <param name="p_objVO">Value Object</param>
        internal void m_mthSetPostPartum42InterviewRecord(clsPostpartuminterview42GB_VO p_objVO)
        {
            // A null record is ignored, so the form keeps whatever it showed before.
            if (p_objVO == null)
                return;

            m_dtpCH42_SFRQ.Text = p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");

            m_txtCH42_XY.Text = p_objVO.m_strXY_VCHR;

            m_txtCH42_YBJKZK.Text = p_objVO.m_strYBJKZK_VCHR;
            m_txtCH42_YBXLZK.Text = p_objVO.m_strYBXLZK_VCHR;

            // Only codes 1 and 2 check a radio; code 0 leaves the group unchanged, so the callers
            // clear the tab with m_mthClearAll before calling this.
            if (p_objVO.m_intRF_INT == 1)
                m_rdbCH42_RFZC.Checked = true;
            else if (p_objVO.m_intRF_INT == 2)
                m_rdbCH42_RFYC.Checked = true;

            m_cboCH42_RFYC.Text = p_objVO.m_strRFYC_VCHR;

            if (p_objVO.m_intEL_INT == 1)
                m_rdbCH42_ELZC.Checked = true;
            else if (p_objVO.m_intEL_INT == 2)
                m_rdbCH42_ELYC.Checked = true;

            m_cboCH42_ELYC.Text = p_objVO.m_strELYC_VCHR;

            if (p_objVO.m_intZG_INT == 1)
                m_rdbCH42_ZGZC.Checked = true;
            else if (p_objVO.m_intZG_INT == 2)
                m_rdbCH42_ZGYC.Checked = true;

            m_cboCH42_ZGYC.Text = p_objVO.m_strZGYC_VCHR;

            if (p_objVO.m_intSK_INT == 1)
                m_rdbCH42_SKZC.Checked = true;
            else if (p_objVO.m_intSK_INT == 2)
                m_rdbCH42_SKYC.Checked = true;

            m_cboCH42_SKYC.Text = p_objVO.m_strSKYC_VCHR;

            m_txtCH42_QT.Text = p_objVO.m_strQT_VCHR;

            if (p_objVO.m_intFL_INT == 1)
                m_rdbCH42_FLYHF.Checked = true;
            else if (p_objVO.m_intFL_INT == 2)
                m_rdbCH42_FLWHF.Checked = true;

            m_cboCH42_FLWHF.Text = p_objVO.m_strFLYC_VCHR;

            // Checkboxes are only ever set to true here, never cleared, which again depends on the
            // earlier clear. The other-detail combo is filled only when the flag string has
            // exactly four characters.
            if (p_objVO.m_strZD_VCHR.Length == 4)
            {
                if (p_objVO.m_strZD_VCHR[0] == '1')
                    m_chkCH42_ZDXBJ.Checked = true;
                if (p_objVO.m_strZD_VCHR[1] == '1')
                    m_chkCH42_ZDBY.Checked = true;
                if (p_objVO.m_strZD_VCHR[2] == '1')
                    m_chkCH42_ZDCMRWY.Checked = true;
                if (p_objVO.m_strZD_VCHR[3] == '1')
                    m_chkCH42_ZDQT.Checked = true;

                m_cboCH42_ZDQT.Text = p_objVO.m_strZDQT_VCHR;
            }

            if (p_objVO.m_intCL_INT == 1)
                m_rdbCH42_CLJA.Checked = true;
            else if (p_objVO.m_intCL_INT == 2)
                m_rdbCH42_CLZZ.Checked = true;

            m_cboCH42_ZZYY.Text = p_objVO.m_strZZYY_VCHR;
            m_cboCH42_ZZJG.Text = p_objVO.m_strZZJG_VCHR;
            m_lsvCH42_SFYS.Value = p_objVO.m_strINTERVIEWERID_CHR;
            m_lsvCH42_SFYS.Text = p_objVO.m_strINTERVIEWER_CHR;

            // A loaded record keeps its interviewer, so the selector is locked; the new-record
            // branches in the event handlers enable it again.
            m_lsvCH42_SFYS.Enabled = false;

            // Stored last so the Tag marks an existing record only after all fields are shown;
            // m_mthGetPostPartum42InterviewRecordVO reads its sequence id from here.
            m_dtpCH42_SFRQ.Tag = p_objVO;
        }

        #endregion

        # region 产后42天访视

        /// <summary>
        /// Supplies the employee table for the interviewer picker; it returns null when the
        /// controller has not loaded employees.
        /// </summary>
        private DataTable m_lsvSFYS_GetListDataSource()
        {
            if (m_objController.m_dtbEmployee == null)
                return null;
            return m_objController.m_dtbEmployee;
        }

        #endregion

        #region 妊娠次数Cmb的相关事件处理
        /// <summary>
        /// Reloads the records of the newly chosen pregnancy for whichever tab is open. The switch
        /// repeats tabControl1_SelectedIndexChanged case by case, so a change to one must be
        /// mirrored in the other.
        /// </summary>
        private void m_cmbPregCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty pregnancy number cannot be converted to an integer, so nothing is loaded
            // until one is chosen.
            if (string.IsNullOrEmpty(m_cmbPregCount.Text))
                return;
            
            clsFirstInterviewRecord_VO objFirstInterviewRecordVO;
            clsAgainInterviewRecord_VO[] objAgainInterviewRecordVOArr;
            clsPostpartuminterviewGB_VO[] objPostpartumInterviewRecordVOArr;
            clsPostpartuminterview42GB_VO objPostpartum42InterviewRecord;
                       
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    // The first-visit tab clears tabControl2, its inner tab set, while the other
                    // cases clear only the selected page of tabControl1.
                    m_mthClearAll(tabControl2);
                    m_objController.m_lngGetFirstInterviewRecord(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR,
                        System.Convert.ToInt32(m_cmbPregCount.Text), out objFirstInterviewRecordVO);
                    if (objFirstInterviewRecordVO != null)
                    {
                        //保存objFirstInterviewRecordVO到UI控件的tag中
                        m_mthSetFirstInterviewRecord(objFirstInterviewRecordVO);//<只调用一次>
                    }
                    else
                    {
                        // With no record, a null Tag on tabControl2 marks the first-visit form as
                        // a new record.
                        tabControl2.Tag = null;// 存储Value Object
                    }

                    break;

                case 1:               
                    // Both the cached list and the date combo are emptied before refilling, so
                    // list index i keeps matching combo item i; m_cboLCFZJL_SelectedIndexChanged
                    // depends on that pairing.
                    m_lstAgainInterviewRecord.Clear();
                    m_cboLCFZJL.Items.Clear();

                    m_mthClearAll(tabControl1.SelectedTab);

                    m_objController.m_lngGetAgainInterviewRecord(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR,
                        System.Convert.ToInt32(m_cmbPregCount.Text), out objAgainInterviewRecordVOArr);

                    if (objAgainInterviewRecordVOArr != null)
                    {
                        //第二次以后的访视记录有多次，需要接收多个Value Object 第一次访视记录只有一次，接收一个Value Object
                        for (int intCount = 0; intCount < objAgainInterviewRecordVOArr.Length; intCount++)
                        {
                            m_lstAgainInterviewRecord.Add(objAgainInterviewRecordVOArr[intCount]);
                            m_cboLCFZJL.Items.Add(objAgainInterviewRecordVOArr[intCount].m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                        }

                        // Selecting index 0 raises m_cboLCFZJL_SelectedIndexChanged, which shows
                        // the first returned record on the form.
                        m_cboLCFZJL.SelectedIndex = 0;
                    }
                    else
                    {
                        // No records: a null Tag marks a new entry, and date and interviewer are
                        // enabled and preset to today and the logged-in employee.
                        m_dtpCQFZ_SFRQ.Tag = null;
                        m_dtpCQFZ_SFRQ.Enabled = true;
                        m_lsvCQSF_SFYS.Enabled = true;
                        m_lsvCQSF_SFYS.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                        m_lsvCQSF_SFYS.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                        m_dtpCQFZ_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        m_dtpCQFZ_SFRQ.Focus();
                    }

                    break;

                case 2:
                    // Same pattern as the antenatal follow-up case: the list and the date combo
                    // are cleared together and filled in the same order so their indexes line up.
                    m_lstPostpartumInterviewRecord.Clear();
                    m_cboCHFS_LCFZJL.Items.Clear();

                    m_mthClearAll(tabControl1.SelectedTab);

                    m_objController.m_lngGetPostpartumInterviewRecord(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR,
                        System.Convert.ToInt32(m_cmbPregCount.Text), out objPostpartumInterviewRecordVOArr);

                    if (objPostpartumInterviewRecordVOArr != null)
                    {
                        for (int intCount = 0; intCount < objPostpartumInterviewRecordVOArr.Length; intCount++)
                        {
                            m_lstPostpartumInterviewRecord.Add(objPostpartumInterviewRecordVOArr[intCount]);
                            m_cboCHFS_LCFZJL.Items.Add(objPostpartumInterviewRecordVOArr[intCount].m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                        }

                        // Picks the first postpartum visit in the date combo, which raises that
                        // combo's own selection handler.
                        m_cboCHFS_LCFZJL.SelectedIndex = 0;
                    }
                    else
                    {
                        // No postpartum visits yet: the Tag is cleared and the date and
                        // interviewer fields are opened and preset for a new entry.
                        m_dtpCHFS_SFRQ.Tag = null;
                        m_dtpCHFS_SFRQ.Enabled = true;
                        m_lsvCHFS_SFYS.Enabled = true;
                        m_lsvCHFS_SFYS.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                        m_lsvCHFS_SFYS.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                        m_dtpCHFS_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        m_dtpCHFS_SFRQ.Focus();
                    }
                    break;

                case 3:
                    // Clearing first matters because m_mthSetPostPartum42InterviewRecord only
                    // checks controls and never unchecks them.
                    m_mthClearAll(tabControl1.SelectedTab);

                    m_objController.m_lngGetPostpartum42InterviewRecord(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, System.Convert.ToInt32(m_cmbPregCount.Text), out objPostpartum42InterviewRecord);
                    if (objPostpartum42InterviewRecord != null)
                    {
                        m_mthSetPostPartum42InterviewRecord(objPostpartum42InterviewRecord);
                    }
                    else
                    {
                        // No 42-day record: the null Tag makes
                        // m_mthGetPostPartum42InterviewRecordVO return sequence id -1, and the
                        // fields are preset for a new entry.
                        m_dtpCH42_SFRQ.Tag = null;
                        m_dtpCH42_SFRQ.Enabled = true;
                        m_lsvCH42_SFYS.Enabled = true;
                        m_lsvCH42_SFYS.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                        m_lsvCH42_SFYS.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                        m_dtpCH42_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        m_dtpCH42_SFRQ.Focus();
                    }

                    break;

                default:
                    break;
            }
        }
        #endregion

        #region 点击“请选择建档人员”打开查询界面
        /// <summary>
        /// Opens the inhabitant query form, loaded by reflection from a separate module, and, when
        /// a person is picked, makes that person the current inhabitant and refreshes the form.
        /// </summary>
        private void m_lblInhabitantCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Assembly.LoadFrom throws if the file is missing from the startup folder, and
            // CreateInstance returns null if the type name is not found in it.
            Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\CommunityModule_HealthRecord.dll");

            Form objFrmInhabitantQuery = (Form)objAssembly.CreateInstance("jalmeDor.CommunityModule.frmInhabitantQuery");
            if(null == objFrmInhabitantQuery)
                return;

            //设置查询类型符合条件的知道为孕产妇
            PropertyInfo objPropertyInfoInhabitantType = objFrmInhabitantQuery.GetType().GetProperty("M_intInhabitantType");
            if (objPropertyInfoInhabitantType != null)
            {
                // The property is set only if the form exposes it; the value 2 limits the query to
                // the inhabitant type this control manages.
                objPropertyInfoInhabitantType.SetValue(objFrmInhabitantQuery, 2, null);
            }

            // Only DialogResult.Yes counts as a selection; the chosen inhabitant's id comes back
            // through the form's AccessibleDescription.
            if (objFrmInhabitantQuery.ShowDialog() == DialogResult.Yes)
            {
                base.m_strCurrentInhabitantID = objFrmInhabitantQuery.AccessibleDescription;
           
                // The controller loads the inhabitant's data; M_objCurrentInhabitant is checked
                // afterwards because the load may leave it null.
                m_objController.m_mthGetInhabitantInfo(base.m_strCurrentInhabitantID);
                m_blnNewInhabitant = false;

                if (M_objCurrentInhabitant != null)
                {
                    // The first-visit tabs are cleared and their Tag reset before the new person's
                    // details are shown, so no record of the previous person stays attached.
                    m_mthClearAll(tabControl2);
                    tabControl2.Tag = null;
                    m_mthSetInhabitantInfo();

                    GetPrengnancyno();
                }
            }
        }
        #endregion 

        #region 旧的几个复选框事件
        #region 既往史 其他 相关事件
        /// <summary>
        /// Checking "other" opens its detail combo and moves focus there; unchecking empties and
        /// locks it so no stale text is saved.
        /// </summary>
        private void m_chkJWBS_QT_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkJWBS_QT.Checked)
            {
                m_cboJWBS_QT.Enabled = true;
                m_cboJWBS_QT.Focus();
            }
            else
            {
                m_cboJWBS_QT.Text = string.Empty;
                m_cboJWBS_QT.Enabled = false;
            }
        }
        #endregion

        #region 家族史 其他 相关事件
        /// <summary>
        /// Same rule as above for the family-history "other" detail.
        /// </summary>
        private void m_chkJZS_QT_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkJZS_QT.Checked)
            {
                m_cboJZSQT.Enabled = true;
                m_cboJZSQT.Focus();
            }
            else
            {
                m_cboJZSQT.Text = string.Empty;
                m_cboJZSQT.Enabled = false;
            }
        }
        #endregion

        #region 妇科手术史 有 相关事件
        /// <summary>
        /// Runs on every check change of the "yes" radio. The combo is cleared only when the "no"
        /// radio is the one checked, so if neither is checked the combo is left as it is.
        /// </summary>
        private void m_rdbFKSSS_Y_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbFKSSS_Y.Checked)
            {
                m_cboSSS.Enabled = true;
                m_cboSSS.Focus();
            }
            else if (m_rdbFKSSS_W.Checked)
            {
                m_cboSSS.Text = string.Empty;
                m_cboSSS.Enabled = false;
            }
        }
        #endregion

        #region 心脏 异常 相关事件
        /// <summary>
        /// Opens the heart-abnormality detail for "abnormal" and clears and locks it once the "no
        /// abnormality" radio is checked.
        /// </summary>
        private void m_rdbXZ_YC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbXZ_YC.Checked)
            {
                m_cboXZYC.Enabled = true;
                m_cboXZYC.Focus();
            }
            else if (m_rdbXZ_WJYC.Checked)
            {
                m_cboXZYC.Text = string.Empty;
                m_cboXZYC.Enabled = false;
            }
        }
        #endregion

        #region 肺部 异常 相关事件
        /// <summary>
        /// Same open/clear rule for the lung-abnormality detail.
        /// </summary>
        private void m_rdbFB_YC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbFB_YC.Checked)
            {
                m_cboFBYC.Enabled = true;
                m_cboFBYC.Focus();
            }
            else if (m_rdbFB_WJYC.Checked)
            {
                m_cboFBYC.Text = string.Empty;
                m_cboFBYC.Enabled = false;
            }
        }
        #endregion

        #region 外阴 异常 相关事件
        /// <summary>
        /// Same open/clear rule for the vulva-abnormality detail.
        /// </summary>
        private void m_rdbWY_YC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbWY_YC.Checked)
            {
                m_cboWYYC.Enabled = true;
                m_cboWYYC.Focus();
            }
            else if (m_rdbWY_WJYC.Checked)
            {
                m_cboWYYC.Text = string.Empty;
                m_cboWYYC.Enabled = false;
            }
        }
        #endregion

        #region 阴道 异常 相关事件
        /// <summary>
        /// Same open/clear rule for the vagina-abnormality detail.
        /// </summary>
        private void m_rdbYD_YC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbYD_YC.Checked)
            {
                m_cboYDYC.Enabled = true;
                m_cboYDYC.Focus();
            }
            else if (m_rdbYD_WJYC.Checked)
            {
                m_cboYDYC.Text = string.Empty;
                m_cboYDYC.Enabled = false;
            }
        }
        #endregion

        #region 宫颈 异常 相关事件
        /// <summary>
        /// Same open/clear rule for the cervix-abnormality detail.
        /// </summary>
        private void m_rdbGJ_YC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbGJ_YC.Checked)
            {
                m_cboGJYC.Enabled = true;
                m_cboGJYC.Focus();
            }
            else if (m_rdbGJ_WJYC.Checked)
            {
                m_cboGJYC.Text = string.Empty;
                m_cboGJYC.Enabled = false;
            }
        }
        #endregion

        #region 子宫 异常 相关事件
        /// <summary>
        /// Same open/clear rule for the uterus-abnormality detail.
        /// </summary>
        private void m_rdbZG_YC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbZG_YC.Checked)
            {
                m_cboZGYC.Enabled = true;
                m_cboZGYC.Focus();
            }
            else if (m_rdbZG_WJYC.Checked)
            {
                m_cboZGYC.Text = string.Empty;
                m_cboZGYC.Enabled = false;
            }
        }
        #endregion

        #region 附件 异常 相关事件
        /// <summary>
        /// Same open/clear rule for the adnexa-abnormality detail.
        /// </summary>
        private void m_rdbFJ_YC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbFJ_YC.Checked)
            {
                m_cboFJYC.Enabled = true;
                m_cboFJYC.Focus();
            }
            else if (m_rdbFJ_WJYC.Checked)
            {
                m_cboFJYC.Text = string.Empty;
                m_cboFJYC.Enabled = false;
            }
        }
        #endregion

        #region 阴道分泌物 其他 相关事件
        /// <summary>
        /// Same checkbox rule as the other "other" fields, applied to the vaginal-discharge detail.
        /// </summary>
        private void m_chkYDFMW_QT_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkYDFMW_QT.Checked)
            {
                m_cboYDFMW_QT.Enabled = true;
                m_cboYDFMW_QT.Focus();
            }
            else
            {
                m_cboYDFMW_QT.Text = string.Empty;
                m_cboYDFMW_QT.Enabled = false;
            }
        }
        #endregion

        #region 总体评估 异常 相关事件
        /// <summary>
        /// Same open/clear rule for the overall-assessment abnormality detail.
        /// </summary>
        private void m_rdbZTPG_YC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbZTPG_YC.Checked)
            {
                m_cboZTPGYC.Enabled = true;
                m_cboZTPGYC.Focus();
            }
            else if (m_rdbZTPG_WJYC.Checked)
            {
                m_cboZTPGYC.Text = string.Empty;
                m_cboZTPGYC.Enabled = false;
            }
        }
        #endregion

        #region 有无转诊 是 相关事件
        /// <summary>
        /// Referral "yes" opens both the reason and the institution combos; referral "no" clears
        /// and locks both together, so neither is saved without the other.
        /// </summary>
        private void m_rdbZZ_Y_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbZZ_Y.Checked)
            {
                m_cboZZYY.Enabled = true;
                m_cboZZJGJKS.Enabled = true;
                m_cboZZYY.Focus();
            }
            else if (m_rdbZZ_W.Checked)
            {
                m_cboZZYY.Text = string.Empty;
                m_cboZZJGJKS.Text = string.Empty;
                m_cboZZYY.Enabled = false;
                m_cboZZJGJKS.Enabled = false;
            }
        }
        #endregion
        #endregion

        #region Tab页被选择的变动
        /// <summary>
        /// Reloads the records of the newly opened tab for the current pregnancy number, using the
        /// same case-by-case steps as m_cmbPregCount_SelectedIndexChanged.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is loaded until an inhabitant is chosen and a pregnancy number is selected,
            // because both form the lookup key.
            if (m_objCurrentInhabitant == null || m_cmbPregCount.Text == string.Empty)
                return;

            clsFirstInterviewRecord_VO objFirstInterviewRecordVO;
            clsAgainInterviewRecord_VO[] objAgainInterviewRecordVOArr;
            clsPostpartuminterviewGB_VO[] objPostpartumInterviewRecordVOArr;
            clsPostpartuminterview42GB_VO objPostpartum42InterviewRecord;

            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    #region

                    // The first-visit page clears its inner tab set before loading the record.
                    m_mthClearAll(tabControl2);
                    m_objController.m_lngGetFirstInterviewRecord(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR,
                        System.Convert.ToInt32(m_cmbPregCount.Text), out objFirstInterviewRecordVO);

                    if (objFirstInterviewRecordVO != null)
                    {
                        //保存objFirstInterviewRecordVO到UI控件的tag中
                        m_mthSetFirstInterviewRecord(objFirstInterviewRecordVO);//<只调用一次>
                    }
                    else
                    {
                        tabControl2.Tag = null; // 存储Value Object
                    }

                    #endregion                    
                    break;

                case 1:
                    #region

                    // Here the combo is cleared before the list, the reverse of the
                    // pregnancy-count handler; both end empty before refilling.
                    m_cboLCFZJL.Items.Clear();
                    m_lstAgainInterviewRecord.Clear();

                    m_mthClearAll(tabControl1.SelectedTab);

                    m_objController.m_lngGetAgainInterviewRecord(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR,
                        System.Convert.ToInt32(m_cmbPregCount.Text), out objAgainInterviewRecordVOArr);

                    if (objAgainInterviewRecordVOArr != null)
                    {
                        for (int intCount = 0; intCount < objAgainInterviewRecordVOArr.Length; intCount++)
                        {
                            m_lstAgainInterviewRecord.Add(objAgainInterviewRecordVOArr[intCount]);
                            m_cboLCFZJL.Items.Add(objAgainInterviewRecordVOArr[intCount].m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                        }

                        // Raises m_cboLCFZJL_SelectedIndexChanged, which shows the first follow-up
                        // record.
                        m_cboLCFZJL.SelectedIndex = 0;
                    }
                    else
                    {
                        // New-entry setup for the antenatal follow-up page, matching the
                        // pregnancy-count handler.
                        m_dtpCQFZ_SFRQ.Tag = null;
                        m_dtpCQFZ_SFRQ.Enabled = true;
                        m_lsvCQSF_SFYS.Enabled = true;
                        m_lsvCQSF_SFYS.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                        m_lsvCQSF_SFYS.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                        m_dtpCQFZ_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        m_dtpCQFZ_SFRQ.Focus();
                    }

                    #endregion
                    break;

                case 2:
                    #region
                    // Resets the postpartum list and its date combo together so they stay
                    // index-aligned.
                    m_cboCHFS_LCFZJL.Items.Clear();
                    m_lstPostpartumInterviewRecord.Clear();

                    m_mthClearAll(tabControl1.SelectedTab);

                    m_objController.m_lngGetPostpartumInterviewRecord(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR,
                        System.Convert.ToInt32(m_cmbPregCount.Text), out objPostpartumInterviewRecordVOArr);

                    if (objPostpartumInterviewRecordVOArr != null)
                    {
                        for (int intCount = 0; intCount < objPostpartumInterviewRecordVOArr.Length; intCount++)
                        {
                            m_lstPostpartumInterviewRecord.Add(objPostpartumInterviewRecordVOArr[intCount]);
                            m_cboCHFS_LCFZJL.Items.Add(objPostpartumInterviewRecordVOArr[intCount].m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                        }

                        m_cboCHFS_LCFZJL.SelectedIndex = 0;
                    }
                    else
                    {
                        // New-entry setup for the postpartum visit page.
                        m_dtpCHFS_SFRQ.Tag = null;
                        m_dtpCHFS_SFRQ.Enabled = true;
                        m_lsvCHFS_SFYS.Enabled = true;
                        m_lsvCHFS_SFYS.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                        m_lsvCHFS_SFYS.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                        m_dtpCHFS_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        m_dtpCHFS_SFRQ.Focus();
                    }
                    #endregion
                    break;

                case 3:
                    // The 42-day page holds a single record per pregnancy, so no list or picker is
                    // involved.
                    m_mthClearAll(tabControl1.SelectedTab);

                    m_objController.m_lngGetPostpartum42InterviewRecord(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, System.Convert.ToInt32(m_cmbPregCount.Text), out objPostpartum42InterviewRecord);
                    if (objPostpartum42InterviewRecord != null)
                    {
                        m_mthSetPostPartum42InterviewRecord(objPostpartum42InterviewRecord);
                    }
                    else
                    {
                        // New-entry setup for the 42-day page; the null Tag later produces
                        // sequence id -1.
                        m_dtpCH42_SFRQ.Tag = null;
                        m_dtpCH42_SFRQ.Enabled = true;
                        m_lsvCH42_SFYS.Enabled = true;
                        m_lsvCH42_SFYS.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                        m_lsvCH42_SFYS.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                        m_dtpCH42_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        m_dtpCH42_SFRQ.Focus();
                    }

                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 查看第几次访视记录
        /// <summary>
        /// Shows the follow-up record that matches the picked date; the list and the combo are
        /// filled in the same order, so the index selects the right record.
        /// </summary>
        private void m_cboLCFZJL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 while the combo is being cleared, and it could pass the list's end
            // if the two ever got out of step, so such calls are ignored.
            if (m_cboLCFZJL.SelectedIndex < 0 || m_cboLCFZJL.SelectedIndex >= m_lstAgainInterviewRecord.Count)
                return;
            m_mthSetAgainInterviewRecord(m_lstAgainInterviewRecord[m_cboLCFZJL.SelectedIndex]);
        }
        #endregion

        #region 取得需要查询的数据源
        /// <summary>
        /// 取得需要查询的数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_lsvCQSF_SFYS_GetListDataSource()
        {
            if (m_objController.m_dtbEmployee == null)
                return null;
            return m_objController.m_dtbEmployee;
        }
        #endregion

        #region 分类异常 相关事件
        /// <summary>
        /// Opens the abnormality detail when "abnormal" is chosen and clears and locks it only once
        /// "no abnormality" is checked.
        /// </summary>
        private void m_rdbCQFZ_FLYC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbCQFZ_FLYC.Checked)
            {
                m_cboCQFZ_FLYC.Enabled = true;
                m_cboCQFZ_FLYC.Focus();
            }
            else if (m_rdbCQFZ_FLWJYC.Checked)
            {
                m_cboCQFZ_FLYC.Text = string.Empty;
                m_cboCQFZ_FLYC.Enabled = false;
            }
        }
        #endregion

        #region 有无转诊 及 产后访视异常 相关事件
        /// <summary>
        /// Referral on the follow-up page: "yes" opens reason and institution together, "no" clears
        /// and locks both.
        /// </summary>
        private void m_rdbCQFZ_ZZY_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbCQFZ_ZZY.Checked)
            {
                m_cboCQFZ_ZZYY.Enabled = true;
                m_cboCQFZ_ZZJG.Enabled = true;
                m_cboCQFZ_ZZYY.Focus();
            }
            else if (m_rdbCQFZ_ZZW.Checked)
            {
                m_cboCQFZ_ZZYY.Text = string.Empty;
                m_cboCQFZ_ZZJG.Text = string.Empty;
                m_cboCQFZ_ZZYY.Enabled = false;
                m_cboCQFZ_ZZJG.Enabled = false;
            }
        }

        /// <summary>
        /// Breast abnormality on the postpartum page: the detail opens for "abnormal" and is
        /// cleared and locked once "normal" is checked.
        /// </summary>
        private void m_rdbCHFS_RFYC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbCHFS_RFYC.Checked)
            {
                m_cboCHFS_RFYC.Enabled = true;
                m_cboCHFS_RFYC.Focus();
            }
            else if (m_rdbCHFS_RFZC.Checked)
            {
                m_cboCHFS_RFYC.Text = string.Empty;
                m_cboCHFS_RFYC.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule for the lochia detail on the postpartum page.
        /// </summary>
        private void m_rdbCHFS_ELYC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbCHFS_ELYC.Checked)
            {
                m_cboCHFS_ELYC.Enabled = true;
                m_cboCHFS_ELYC.Focus();
            }
            else if (m_rdbCHFS_ELZC.Checked)
            {
                m_cboCHFS_ELYC.Text = string.Empty;
                m_cboCHFS_ELYC.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule for the uterus detail on the postpartum page.
        /// </summary>
        private void m_rdbCHFS_ZGYC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbCHFS_ZGYC.Checked)
            {
                m_cboCHFS_ZGYC.Enabled = true;
                m_cboCHFS_ZGYC.Focus();
            }
            else if (m_rdbCHFS_ZGZC.Checked)
            {
                m_cboCHFS_ZGYC.Text = string.Empty;
                m_cboCHFS_ZGYC.Enabled = false;
            }
        }
        #endregion
    }
}
