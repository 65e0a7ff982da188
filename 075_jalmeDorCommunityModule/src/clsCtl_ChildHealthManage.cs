/*
 * Controller behind a child health view that loads, shows, checks, saves and deletes two kinds of
 * record for one chosen resident: a single birth information record and a list of dated health
 * check records. A resident is picked through a query dialog, then both records are fetched
 * through the domain object and copied into the view's controls. Saving reads the controls back
 * into value objects, rejecting bad numbers, and calls the domain to add or update. Which record
 * is current is held in the Tag of the tab control (birth information) and of the history combo
 * box (health check); null there means nothing saved yet, so a save adds, and otherwise it
 * updates. The history list is cached in a field and rebound to the combo box after every add,
 * update or delete.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Summary description for clsCtl_ChildHealthManage.
    /// </summary>
    public class clsCtl_ChildHealthManage : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// View whose controls this controller reads and writes; every display, clear and read
        /// method works directly on its members.
        /// </summary>
        internal jalmeDor.CommunityModule.ctlChildHealthManage m_objView;
        /// <summary>
        /// Domain object created in the constructor. Each load, add, update and delete goes through
        /// it, and a call counts as successful only when it returns a value greater than zero.
        /// </summary>
        internal clsDcl_ChildHealthManage m_objDomain;
        /// <summary>
        /// Filled by m_mthGetDict through the domain's employee query.
        /// </summary>
        internal DataTable m_dtbEmployeeTable;
        /// <summary>
        /// Cache of the resident's health check records shown in the history combo box. It is set
        /// to null when a new resident is chosen and filled by m_mthGetChildHealthCheckRecord. The
        /// add, update and delete paths keep it in step with the database, and each of them rebinds
        /// it with m_mthBindingSource. Newly added records go to index 0.
        /// </summary>
        internal List<jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO> m_lstChildHealthCheckRecordVO;
        /// <summary>
        /// Resident currently being edited; null until one is chosen. While it is null, the save,
        /// delete and load methods return without doing anything. Its code is the key passed to the
        /// domain queries and stamped on saved records.
        /// </summary>
        internal jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;
        /// <summary>
        /// Only stores the view and creates the domain object; nothing is loaded until m_mthGetDict
        /// or m_mthGetBaseInfo is called.
        /// </summary>
        public clsCtl_ChildHealthManage(jalmeDor.CommunityModule.ctlChildHealthManage p_objView)
        {
            this.m_objView = p_objView;
            this.m_objDomain = new clsDcl_ChildHealthManage();
            
        }


        #region 初始化View界面
        /// <summary>
        /// 获取儿童选择界面
        /// </summary>
        /// <param name="p_intInhabitantType">居民选择界面显示类型；0显示非常住人口界面；1显示常住人口和流动人口</param>
        internal void m_mthGetBaseInfo(int p_intInhabitantType)
        {
            // Opens the resident picker as a modal dialog, so the rest of the method runs only
            // after it closes; the display type is passed to it unchanged.
            jalmeDor.CommunityModule.frmInhabitantQuery frmInhabitantQueryChildren = new frmInhabitantQuery();
            frmInhabitantQueryChildren.M_intInhabitantType = p_intInhabitantType;
            // Only a Yes result changes anything; any other result leaves the current resident,
            // both Tags and the cache as they were. On Yes, the birth and check forms, both Tags
            // and the cached list are reset before loading, so data from the previous child can't
            // be saved under the new one, even if the new selection turns out empty.
            if (frmInhabitantQueryChildren.ShowDialog() == DialogResult.Yes)
            {
                this.m_mthClearChildrenBirthInfo();
                this.m_objView.tabControl1.Tag = null;
                this.m_lstChildHealthCheckRecordVO = null;
                this.m_mthClearChildHealthCheckRecord(1);
                this.m_objView.m_cboLCJCJL.Tag = null;
                // A selection without a resident code counts as no selection: the forms stay
                // cleared, but m_objCurrentInhabitantVO keeps its earlier value.
                if (frmInhabitantQueryChildren.objSelectInhabitantVO != null && !string.IsNullOrEmpty(frmInhabitantQueryChildren.objSelectInhabitantVO.m_strINHABITANTCODE_CHR))
                {
                    m_objCurrentInhabitantVO = frmInhabitantQueryChildren.objSelectInhabitantVO;
                    // Birth information is loaded before the check history, and each shows its own
                    // message if its domain call fails.
                    this.m_mthGetChildrenBirthInfo();
                    this.m_mthGetChildHealthCheckRecord();
                }
            }
            // The dialog is disposed once its selection has been read, whatever the dialog result
            // was.
            frmInhabitantQueryChildren.Dispose();
            frmInhabitantQueryChildren = null;

        }

        /// <summary>
        /// Loads the employee table into m_dtbEmployeeTable. A result of zero or below shows a
        /// notice, and the table keeps whatever the domain call put in the out value.
        /// </summary>
        internal void m_mthGetDict()
        {
            long lngRes = this.m_objDomain.m_lngGetEmployee(out m_dtbEmployeeTable);
            if (!(lngRes > 0))
                MessageBox.Show("员工信息获取失败", "儿童保健系统管理手册", MessageBoxButtons.OK, MessageBoxIcon.Information);
            
        }

        

        /// <summary>
        /// Blanks the resident header fields that m_mthDisplayBaseInfo fills, so no value from the
        /// previous resident survives when the new one lacks it.
        /// </summary>
        private void m_mthClearBaseInfo()
        {
            m_objView.m_txtInhabitantName.Text = "";
            m_objView.m_txtInhabitantID.Text = "";
            m_objView.m_txtIDCard.Text = "";
            m_objView.m_txtPatientCardID.Text = "";
            m_objView.m_txtSex.Text = "";
            m_objView.m_txtNation.Text = "";
            m_objView.m_txtBirthdate.Text = "";
            m_objView.m_txtPhone.Text = "";
            m_objView.m_txtHKAddress.Text = "";
            m_objView.m_txtHomeAddress.Text = "";
            m_objView.m_txtFathername.Text = "";
            m_objView.m_txtFatherage.Text = "";
            m_objView.m_txtMothername.Text = "";
            m_objView.m_txtMotherage.Text = "";
        }
        /// <summary>
        /// Resets every birth information control, including all six delivery method radio buttons,
        /// the nine risk factor check boxes and the Apgar radio buttons. m_mthSetChildrenBirthInfo
        /// only ever checks boxes and never unchecks them, so it needs this blank form to start
        /// from.
        /// </summary>
        internal void m_mthClearChildrenBirthInfo()
        {
            m_objView.m_txtHKCounty.Text = "";
            m_objView.m_txtHKTown.Text = "";
            m_objView.m_txtHKVillage.Text = "";
            m_objView.m_cboNurserygardenName.Text = "";
            m_objView.m_cboBirthhjalriria.Text = "";
            m_objView.m_txtGravidity.Text = "";
            m_objView.m_txtParity.Text = "";
            m_objView.m_txtGestationalweeks.Text = "";
            m_objView.m_rdbFMFS_SC.Checked = false;
            m_objView.m_rdbFMFS_XYC.Checked = false;
            m_objView.m_rdbFMFS_QC.Checked = false;
            m_objView.m_rdbFMFS_PGC.Checked = false;
            m_objView.m_rdbFMFS_ZC.Checked = false;
            m_objView.m_rdbFMFS_TQY.Checked = false;
            m_objView.m_txtBirhweight.Text = "";
            m_objView.m_txtBirhheight.Text = "";
            m_objView.m_chkCSGWYS_1.Checked = false;
            m_objView.m_chkCSGWYS_2.Checked = false;
            m_objView.m_chkCSGWYS_3.Checked = false;
            m_objView.m_chkCSGWYS_4.Checked = false;
            m_objView.m_rdbApgarPF_1.Checked = false;
            m_objView.m_rdbApgarPF_5.Checked = false;
            m_objView.m_rdbApgarPF_10.Checked = false;
            m_objView.m_chkCSGWYS_5.Checked = false;
            m_objView.m_chkCSGWYS_6.Checked = false;
            m_objView.m_chkCSGWYS_7.Checked = false;
            m_objView.m_chkCSGWYS_8.Checked = false;
            m_objView.m_chkCSGWYS_9.Checked = false;
            m_objView.m_cboTLSC_ZE_OAE.Text = "";
            m_objView.m_cboTLSC_ZE_AABR.Text = "";
            m_objView.m_cboTLSC_YE_OAE.Text = "";
            m_objView.m_cboTLSC_YE_AABR.Text = "";
            m_objView.m_rdbXSEJB_N.Checked = false;
            m_objView.m_rdbXSEJB_Y.Checked = false;
            m_objView.m_cboMidwiferyhjalriria.Text = "";
        }
        /// <summary>
        /// A p_intType of 1 also drops the history combo box's text, data source and selected
        /// record, as done when switching resident. Any other value keeps the list, as after
        /// deleting a single record.
        /// </summary>
        internal void m_mthClearChildHealthCheckRecord(int p_intType)
        {
            if (p_intType == 1)
            {
                m_objView.m_cboLCJCJL.Text = "";
                m_objView.m_cboLCJCJL.DataSource = null;
                m_objView.m_cboLCJCJL.Tag = null;
            }
            // The date field is reset to a placeholder text rather than to a date value.
            m_objView.m_dtpCheckdate.Text = "____年__月__日";
            m_objView.m_cboMonthoryear.Text = "";
            m_objView.m_txtWeight.Text = "";
            m_objView.m_cboWeightevaluation.Text = "";
            m_objView.m_txtHeight.Text = "";
            m_objView.m_cboHeightevaluation.Text = "";
            m_objView.m_txtHeadcircumference.Text = "";
            m_objView.m_txtFonticulus.Text = "";
            m_objView.m_cboDeram.Text = "";
            m_objView.m_cboEye.Text = "";
            m_objView.m_cboEar.Text = "";
            m_objView.m_cboNose.Text = "";
            m_objView.m_cboYbt.Text = "";
            m_objView.m_cboYyc.Text = "";
            m_objView.m_txtToothdecay1.Text = "";
            m_objView.m_txtToothdecay2.Text = "";
            m_objView.m_txtToothdecay3.Text = "";
            m_objView.m_txtToothdecay4.Text = "";
            m_objView.m_cboHeart.Text = "";
            m_objView.m_cboLungs.Text = "";
            m_objView.m_cboLiverspleen.Text = "";
            m_objView.m_cboLimb.Text = "";
            m_objView.m_cboExternalgentialorgans.Text = "";
            m_objView.m_cboHernia.Text = "";
            m_objView.m_cboLVision.Text = "";
            m_objView.m_cboRVision.Text = "";
            m_objView.m_cboHearingScreeningLeft.Text = "";
            m_objView.m_cboHearingScreeningRight.Text = "";
            m_objView.m_cboHemachrome.Text = "";
            m_objView.m_cboTransaminase.Text = "";
            m_objView.m_cboOther.Text = "";
            m_objView.m_cboDiagnosis.Text = "";
            m_objView.m_cboGuidance.Text = "";
            // The doctor control is reset to the logged-in employee: Value takes the employee id
            // and Text takes the last name. m_mthGetValueFromChildHealthCheckRecordView reads this
            // same pair back as the doctor id and name.
            m_objView.m_txtDoctorid.Value = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            m_objView.m_txtDoctorid.Text = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
            m_objView.m_rdbWeakChildren_N.Checked = false;
            m_objView.m_rdbWeakChildren_Y.Checked = false;
            
        }

        #endregion

        #region 从View界面获取值
        /// <summary>
        /// Builds a birth information object from the form. Free-text fields are trimmed and copied
        /// as they are, and each numeric field is checked with m_blnIsNUmber only when its box is
        /// non-empty, so a blank field leaves the property unset. On the first bad number it shows
        /// a message naming the field, moves focus there and returns with p_objVo set to null,
        /// which the caller treats as "don't save".
        /// </summary>
        internal void m_mthGetValueFromChildrenBirthInfoView(out jalmeDor.CommunitySystemVO.clsChildBirthInformationVO p_objVo)
        {
            p_objVo = new jalmeDor.CommunitySystemVO.clsChildBirthInformationVO();
            p_objVo.m_strHKCounty_vchr = m_objView.m_txtHKCounty.Text.Trim();
            p_objVo.m_strHKTown_vchr = m_objView.m_txtHKTown.Text.Trim();
            p_objVo.m_strHKVillage_vchr = m_objView.m_txtHKVillage.Text.Trim();

            p_objVo.m_strNurserygardenName_vchr = m_objView.m_cboNurserygardenName.Text.Trim();
            p_objVo.m_strBirthhjalriria_vchr = m_objView.m_cboBirthhjalriria.Text.Trim();
            p_objVo.m_strFathername_vchr = m_objView.m_txtFathername.Text.Trim();
            // The emptiness test uses the untrimmed text, while validation uses the trimmed text.
            // A box holding only spaces therefore passes validation and stores an empty string.
            if (m_objView.m_txtFatherage.Text != "")
            {
                if (!m_blnIsNUmber(m_objView.m_txtFatherage.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "父亲年龄", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_txtFatherage.Focus();
                    return;
                }
                else
                {
                    p_objVo.m_strFatherage_int = m_objView.m_txtFatherage.Text.Trim();
                }
            }
            p_objVo.m_strMothername_vchr = m_objView.m_txtMothername.Text.Trim();
            if (m_objView.m_txtMotherage.Text != "")
            {
                if (!m_blnIsNUmber(m_objView.m_txtMotherage.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "母亲年龄", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_txtMotherage.Focus();
                    return;
                }
                else
                {
                    p_objVo.m_strMotherage_int = m_objView.m_txtMotherage.Text.Trim();
                }
            }
            if (m_objView.m_txtGravidity.Text != "")
            {
                if (!m_blnIsNUmber(m_objView.m_txtGravidity.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "孕次", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_txtGravidity.Focus();
                    return;
                }
                else
                {
                    p_objVo.m_strGravidity_int = m_objView.m_txtGravidity.Text.Trim();
                }
            }
            if (m_objView.m_txtParity.Text != "")
            {
                if (!m_blnIsNUmber(m_objView.m_txtParity.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "产次", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_txtParity.Focus();
                    return;
                }
                else
                {
                    p_objVo.m_strParity_int = m_objView.m_txtParity.Text.Trim();
                }
            }
            if (m_objView.m_txtGestationalweeks.Text != "")
            {
                if (!m_blnIsNUmber(m_objView.m_txtGestationalweeks.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "孕周", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_txtGestationalweeks.Focus();
                    return;
                }
                else
                {
                    p_objVo.m_strGestationalweeks_int = m_objView.m_txtGestationalweeks.Text.Trim();
                }
            }
            // Delivery method is stored as a code from the first checked radio button: SC is 1,
            // XYC 2, QC 3, PGC 4, ZC 5 and TQY 6. With none checked, the property is left unset;
            // m_mthSetChildrenBirthInfo maps the same codes back.
            if (m_objView.m_rdbFMFS_SC.Checked)
            {
                p_objVo.m_strDeliverymethod_chr = "1";
            }
            else if (m_objView.m_rdbFMFS_XYC.Checked)
            {
                p_objVo.m_strDeliverymethod_chr = "2";
            }
            else if (m_objView.m_rdbFMFS_QC.Checked)
            {
                p_objVo.m_strDeliverymethod_chr = "3";
            }
            else if (m_objView.m_rdbFMFS_PGC.Checked)
            {
                p_objVo.m_strDeliverymethod_chr = "4";
            }
            else if (m_objView.m_rdbFMFS_ZC.Checked)
            {
                p_objVo.m_strDeliverymethod_chr = "5";
            }
            else if (m_objView.m_rdbFMFS_TQY.Checked)
            {
                p_objVo.m_strDeliverymethod_chr = "6";
            }
            if (m_objView.m_txtBirhweight.Text != "")
            {
                if (!m_blnIsNUmber(m_objView.m_txtBirhweight.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "出生体重", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_txtBirhweight.Focus();
                    return;
                }
                else
                {
                    p_objVo.m_strBirhweight_int = m_objView.m_txtBirhweight.Text.Trim();
                }
            }

            if (m_objView.m_txtBirhheight.Text != "")
            {

                if (!m_blnIsNUmber(m_objView.m_txtBirhheight.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "出生身长", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_txtBirhheight.Focus();
                    return;
                }
                else
                {
                    p_objVo.m_strBirhheight_int = m_objView.m_txtBirhheight.Text.Trim();
                }
            }

            // The nine risk factor check boxes are encoded as a nine-character string, one '1' or
            // '0' per box in order 1 to 9. The first box assigns and the rest append, so the
            // result always has exactly nine characters. For example, boxes 2 and 4 checked gives
            // "010100000". m_mthSetChildrenBirthInfo reads it back by position 0 to 8.
            if (m_objView.m_chkCSGWYS_1.Checked)
            {
                p_objVo.m_strBirhhighriskfactor_chr = "1";
            }
            else
            {
                p_objVo.m_strBirhhighriskfactor_chr = "0";
            }
            if (m_objView.m_chkCSGWYS_2.Checked)
            {
                p_objVo.m_strBirhhighriskfactor_chr += "1";
            }
            else
            {
                p_objVo.m_strBirhhighriskfactor_chr += "0";
            }
            if (m_objView.m_chkCSGWYS_3.Checked)
            {
                p_objVo.m_strBirhhighriskfactor_chr += "1";
            }
            else
            {
                p_objVo.m_strBirhhighriskfactor_chr += "0";
            }
            // Box 4 also records an Apgar score. The checked radio button gives code 1, 2 or 3 for
            // the 1, 5 or 10 option, and the score comes from the matching combo box, validated
            // like the other numbers. With box 4 unchecked, no Apgar value is read at all.
            if (m_objView.m_chkCSGWYS_4.Checked)
            {
                p_objVo.m_strBirhhighriskfactor_chr += "1";
                if (m_objView.m_rdbApgarPF_1.Checked)
                {
                    p_objVo.m_strApgarScoreFJ_chr = "1";
                    if (m_objView.m_cboApgarPF_1.Text != "")
                    {
                        if (!m_blnIsNUmber(m_objView.m_cboApgarPF_1.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "Apgar评分", MessageBoxButtons.OK);
                            p_objVo = null;
                            m_objView.m_cboApgarPF_1.Focus();
                            return;
                        }
                        else
                        {
                            p_objVo.m_srApgarscore_int = m_objView.m_cboApgarPF_1.Text.Trim();
                        }
                    }
                }
                else if (m_objView.m_rdbApgarPF_5.Checked)
                {
                    p_objVo.m_strApgarScoreFJ_chr = "2";
                    if (m_objView.m_cboApgarPF_5.Text != "")
                    {                        
                        if (!m_blnIsNUmber(m_objView.m_cboApgarPF_5.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "Apgar评分", MessageBoxButtons.OK);
                            p_objVo = null;
                            m_objView.m_cboApgarPF_5.Focus();
                            return;
                        }
                        else
                        {
                            p_objVo.m_srApgarscore_int = m_objView.m_cboApgarPF_5.Text.Trim();
                        }
                    }
                }
                else if (m_objView.m_rdbApgarPF_10.Checked)
                {
                    p_objVo.m_strApgarScoreFJ_chr = "3";
                     
                    if (m_objView.m_cboApgarPF_10.Text != "")
                    {
                        if (!m_blnIsNUmber(m_objView.m_cboApgarPF_10.Text.Trim()))
                        {
                            MessageBox.Show("请输入有效的数字！", "Apgar评分", MessageBoxButtons.OK);
                            p_objVo = null;
                            m_objView.m_cboApgarPF_10.Focus();
                            return;
                        }
                        else
                        {
                            p_objVo.m_srApgarscore_int = m_objView.m_cboApgarPF_10.Text.Trim();
                        }
                    }
                }



            }
            else
            {
                p_objVo.m_strBirhhighriskfactor_chr += "0";
            }

            if (m_objView.m_chkCSGWYS_5.Checked)
            {
                p_objVo.m_strBirhhighriskfactor_chr += "1";
            }
            else
            {
                p_objVo.m_strBirhhighriskfactor_chr += "0";
            }
            if (m_objView.m_chkCSGWYS_6.Checked)
            {
                p_objVo.m_strBirhhighriskfactor_chr += "1";
            }
            else
            {
                p_objVo.m_strBirhhighriskfactor_chr += "0";
            }
            if (m_objView.m_chkCSGWYS_7.Checked)
            {
                p_objVo.m_strBirhhighriskfactor_chr += "1";
            }
            else
            {
                p_objVo.m_strBirhhighriskfactor_chr += "0";
            }
            if (m_objView.m_chkCSGWYS_8.Checked)
            {
                p_objVo.m_strBirhhighriskfactor_chr += "1";
            }
            else
            {
                p_objVo.m_strBirhhighriskfactor_chr += "0";
            }
            if (m_objView.m_chkCSGWYS_9.Checked)
            {
                p_objVo.m_strBirhhighriskfactor_chr += "1";
            }
            else
            {
                p_objVo.m_strBirhhighriskfactor_chr += "0";
            }

            p_objVo.m_strLeftearoae_vchr = m_objView.m_cboTLSC_ZE_OAE.Text.Trim();
            p_objVo.m_strLeftearaabr_vchr = m_objView.m_cboTLSC_ZE_AABR.Text.Trim();
            p_objVo.m_strRightearoae_vchr = m_objView.m_cboTLSC_YE_OAE.Text.Trim();
            p_objVo.m_strRightearaabr_vchr = m_objView.m_cboTLSC_YE_AABR.Text.Trim();
            // Neonatal disease: N stores "1", while Y stores "2" and also takes the detail text
            // from m_cboXSEJB_Y. With neither checked, the code stays unset.
            if (m_objView.m_rdbXSEJB_N.Checked)
            {
                p_objVo.m_strNeonataldisease_chr = "1";
            }
            else if (m_objView.m_rdbXSEJB_Y.Checked)
            {
                p_objVo.m_strNeonataldisease_chr = "2";
                p_objVo.m_strNeonataldiseaseqk_vchr = m_objView.m_cboXSEJB_Y.Text.Trim();
            }

            p_objVo.m_strMidwiferyhjalriria_vchr = m_objView.m_cboMidwiferyhjalriria.Text.Trim();
            // The operator is always the logged-in employee, never a value typed into the form.
            p_objVo.m_strOperatorid_chr = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }

        /// <summary>
        /// Builds a health check record from the form with the same pattern as the birth
        /// information reader. Trimmed text is copied directly, and numbers are validated only when
        /// non-empty. On the first failure it shows a message, puts focus on the field and returns
        /// null.
        /// </summary>
        internal void m_mthGetValueFromChildHealthCheckRecordView(out jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO p_objVo)
        {
            p_objVo = new jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO();
            // A date text equal to the blank mask means no date was entered and stops the read.
            // Any other text goes to Convert.ToDateTime, which throws FormatException if it can't
            // parse it.
            if (m_objView.m_dtpCheckdate.Text == "    年  月  日")
            {
                MessageBox.Show("   请选检查日期！", "健康检查记录表", MessageBoxButtons.OK);
                p_objVo = null;
                m_objView.m_dtpCheckdate.Focus();
                return;
            }
            else
            {
                p_objVo.m_dtmCheckdate_dat = Convert.ToDateTime(m_objView.m_dtpCheckdate.Text);
            }
            p_objVo.m_strMonthoryear_vchr = m_objView.m_cboMonthoryear.Text.Trim();
            // Weak child flag: N gives "0", Y gives "1", and neither leaves it unset. The display
            // method uses the same mapping.
            if (m_objView.m_rdbWeakChildren_N.Checked)
            {
                p_objVo.m_strWeakChildrenSign_chr = "0";
            }
            else if (m_objView.m_rdbWeakChildren_Y.Checked)
            {
                p_objVo.m_strWeakChildrenSign_chr = "1";
            }
            if (m_objView.m_txtWeight.Text != "")
            {
                if (!m_blnIsNUmber(m_objView.m_txtWeight.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "体重", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_txtWeight.Focus();
                    return;
                }
                else
                {
                    p_objVo.m_strWeight_int = m_objView.m_txtWeight.Text.Trim();
                }
            }
            p_objVo.m_strWeightevaluation_vchr = m_objView.m_cboWeightevaluation.Text.Trim();
            if (m_objView.m_txtHeight.Text != "")
            {
                if (!m_blnIsNUmber(m_objView.m_txtHeight.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "身高", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_txtHeight.Focus();
                    return;
                }
                else
                {
                    p_objVo.m_strHeight_int = m_objView.m_txtHeight.Text.Trim();
                }
            }
           
            p_objVo.m_strHeightevaluation_vchr = m_objView.m_cboHeightevaluation.Text.Trim();
            if (m_objView.m_txtHeadcircumference.Text != "")
            {
                if (!m_blnIsNUmber(m_objView.m_txtHeadcircumference.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "头围(厘米)", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_txtHeadcircumference.Focus();
                    return;
                }
                else
                {
                    p_objVo.m_strHeadcircumference_int = m_objView.m_txtHeadcircumference.Text.Trim();
                }
            }
            if (m_objView.m_txtFonticulus.Text != "")
            {
                if (!m_blnIsNUmber(m_objView.m_txtFonticulus.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "囟门(厘米)", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_txtFonticulus.Focus();
                    return;
                }
                else
                {
                    p_objVo.m_strFonticulus_int = m_objView.m_txtFonticulus.Text.Trim();
                }
            }
            p_objVo.m_strDeram_vchr = m_objView.m_cboDeram.Text.Trim();
            p_objVo.m_strEye_vchr = m_objView.m_cboEye.Text.Trim();
            p_objVo.m_strEar_vchr = m_objView.m_cboEar.Text.Trim();
            p_objVo.m_strNose_vchr = m_objView.m_cboNose.Text.Trim();
            p_objVo.m_strYbt_vchr = m_objView.m_cboYbt.Text.Trim();
            p_objVo.m_strYyc_vchr = m_objView.m_cboYyc.Text.Trim();
            p_objVo.m_strToothdecay1_vchr = m_objView.m_txtToothdecay1.Text.Trim();
            p_objVo.m_strToothdecay2_vchr = m_objView.m_txtToothdecay2.Text.Trim();
            p_objVo.m_strToothdecay3_vchr = m_objView.m_txtToothdecay3.Text.Trim();
            p_objVo.m_strToothdecay4_vchr = m_objView.m_txtToothdecay4.Text.Trim();
            p_objVo.m_strHeart_vchr = m_objView.m_cboHeart.Text.Trim();
            p_objVo.m_strLungs_vchr = m_objView.m_cboLungs.Text.Trim();
            p_objVo.m_strLiverspleen_vchr = m_objView.m_cboLiverspleen.Text.Trim();
            p_objVo.m_strLimb_vchr = m_objView.m_cboLimb.Text.Trim();
            p_objVo.m_strExternalgentialorgans_vchr = m_objView.m_cboExternalgentialorgans.Text.Trim();
            p_objVo.m_strHernia_vchr = m_objView.m_cboHernia.Text.Trim();
            // Vision values come from combo boxes but are still checked as numbers. For example,
            // "5.0" or "4.8" pass, while a word does not.
            if (m_objView.m_cboLVision.Text != "")
            {
                if (!m_blnIsNUmber(m_objView.m_cboLVision.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "左视力)", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_cboLVision.Focus();
                    return;
                }
                else
                {
                    p_objVo.m_strLVision_int = m_objView.m_cboLVision.Text.Trim();
                }
            }
            
            if (m_objView.m_cboRVision.Text != "")
            {
                if (!m_blnIsNUmber(m_objView.m_cboRVision.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "右视力)", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_cboRVision.Focus();
                    return;
                }
                else
                {
                    p_objVo.m_strRVision_int = m_objView.m_cboRVision.Text.Trim();
                }
            }
            p_objVo.m_strHearingScreeningLeft_vchr = m_objView.m_cboHearingScreeningLeft.Text.Trim();
            p_objVo.m_strHearingScreeningRight_vchr = m_objView.m_cboHearingScreeningRight.Text.Trim();
            if (m_objView.m_cboHemachrome.Text != "")
            {
                if (!m_blnIsNUmber(m_objView.m_cboHemachrome.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "血色素", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_cboHemachrome.Focus();
                    return;
                }
                else
                {
                    p_objVo.m_strHemachrome_int = m_objView.m_cboHemachrome.Text.Trim();
                }
            }
            p_objVo.m_strTransaminase_vchr = m_objView.m_cboTransaminase.Text.Trim();
            p_objVo.m_strOther_vchr = m_objView.m_cboOther.Text.Trim();
            p_objVo.m_strDiagnosis_vchr = m_objView.m_cboDiagnosis.Text.Trim();
            p_objVo.m_strGuidance_vchr = m_objView.m_cboGuidance.Text.Trim();

            // Value holds the doctor id and may be null. Text is read regardless and becomes the
            // doctor name.
            if (m_objView.m_txtDoctorid.Value != null)
            {
                p_objVo.m_strDoctorid_chr = m_objView.m_txtDoctorid.Value.Trim();
            }

            p_objVo.m_strDoctorName_chr = m_objView.m_txtDoctorid.Text.Trim();

            p_objVo.m_strOperatorid_chr = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }
        #endregion

        #region 设置界面值
        /// <summary>
        /// Fills the resident header from m_objCurrentInhabitantVO after blanking it. With no
        /// resident, the header simply stays blank.
        /// </summary>
        internal void m_mthDisplayBaseInfo()
        {            

            m_mthClearBaseInfo();

            if (m_objCurrentInhabitantVO != null)
            {
                m_objView.m_txtInhabitantName.Text = m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR;
                m_objView.m_txtInhabitantID.Text = m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR;
                m_objView.m_txtIDCard.Text = m_objCurrentInhabitantVO.m_strIDCARD_VCHR;
                m_objView.m_txtPatientCardID.Text = m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR;
                m_objView.m_txtSex.Text = m_objCurrentInhabitantVO.m_strSEX_VCHR;
                m_objView.m_txtNation.Text = m_objCurrentInhabitantVO.m_strNATION_VCHR;

                // The birth date is shown with its time to the minute, in the yyyy年MM月dd日HH时mm分
                // pattern.
                m_objView.m_txtBirthdate.Text = m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日HH时mm分");

                m_objView.m_txtPhone.Text = m_objCurrentInhabitantVO.m_strPHONENUMBER_VCHR;
                m_objView.m_txtHKAddress.Text = m_objCurrentInhabitantVO.m_strREGISTADDRESS_VCHR;
                m_objView.m_txtHomeAddress.Text = m_objCurrentInhabitantVO.m_strHOMEADDRESS_VCHR;
                m_objView.m_txtFathername.Text = m_objCurrentInhabitantVO.m_strFATHERNAME_VCHR;
                // Parent ages are plain year differences against the server time, so a parent born
                // late in a year shows one year more than their age until the birthday passes. An
                // empty birth string leaves the age box blank; a non-empty one that can't be
                // parsed makes Convert.ToDateTime throw.
                DateTime dtmNow = m_dtmGetServerTime();
                if (!string.IsNullOrEmpty(m_objCurrentInhabitantVO.m_strFATHERBIRTH))
                {
                    int intFarherAge = dtmNow.Year - Convert.ToDateTime(m_objCurrentInhabitantVO.m_strFATHERBIRTH).Year;
                    m_objView.m_txtFatherage.Text = intFarherAge.ToString();
                }
                m_objView.m_txtMothername.Text = m_objCurrentInhabitantVO.m_strMOTHERNAME_VCHR;
                if (!string.IsNullOrEmpty(m_objCurrentInhabitantVO.m_strMOTHERBIRTH))
                {
                    int intMotherAge = dtmNow.Year - Convert.ToDateTime(m_objCurrentInhabitantVO.m_strMOTHERBIRTH).Year;
                    m_objView.m_txtMotherage.Text = intMotherAge.ToString();
                }
            }
        }

        /// <summary>
        /// Copies a loaded birth record into the form. It only ever sets radio buttons and check
        /// boxes to checked, so it relies on m_mthClearChildrenBirthInfo having run first. Father
        /// and mother names and ages from the record overwrite whatever the header boxes held.
        /// </summary>
        internal void m_mthSetChildrenBirthInfo(jalmeDor.CommunitySystemVO.clsChildBirthInformationVO p_objVo)
        {
            m_objView.m_txtHKCounty.Text = p_objVo.m_strHKCounty_vchr;
            m_objView.m_txtHKTown.Text = p_objVo.m_strHKTown_vchr;
            m_objView.m_txtHKVillage.Text = p_objVo.m_strHKVillage_vchr;
            m_objView.m_cboNurserygardenName.Text = p_objVo.m_strNurserygardenName_vchr;
            m_objView.m_cboBirthhjalriria.Text = p_objVo.m_strBirthhjalriria_vchr;
            m_objView.m_txtFathername.Text = p_objVo.m_strFathername_vchr;
            m_objView.m_txtFatherage.Text = p_objVo.m_strFatherage_int;
            m_objView.m_txtMothername.Text = p_objVo.m_strMothername_vchr;
            m_objView.m_txtMotherage.Text = p_objVo.m_strMotherage_int;
            m_objView.m_txtGravidity.Text = p_objVo.m_strGravidity_int;
            m_objView.m_txtParity.Text = p_objVo.m_strParity_int;
            m_objView.m_txtGestationalweeks.Text = p_objVo.m_strGestationalweeks_int;
            if (p_objVo.m_strDeliverymethod_chr == "1")
            {
                m_objView.m_rdbFMFS_SC.Checked = true;
            }
            else if (p_objVo.m_strDeliverymethod_chr == "2")
            {
                m_objView.m_rdbFMFS_XYC.Checked = true;
            }
            else if (p_objVo.m_strDeliverymethod_chr == "3")
            {
                m_objView.m_rdbFMFS_QC.Checked = true;
            }
            else if (p_objVo.m_strDeliverymethod_chr == "4")
            {
                m_objView.m_rdbFMFS_PGC.Checked = true;
            }
            else if (p_objVo.m_strDeliverymethod_chr == "5")
            {
                m_objView.m_rdbFMFS_ZC.Checked = true;
            }
            else if (p_objVo.m_strDeliverymethod_chr == "6")
            {
                m_objView.m_rdbFMFS_TQY.Checked = true;
            }
            m_objView.m_txtBirhweight.Text = p_objVo.m_strBirhweight_int;
            m_objView.m_txtBirhheight.Text = p_objVo.m_strBirhheight_int;

            // Reads the risk factor string by position, so it must hold at least nine characters;
            // indexing a shorter one throws IndexOutOfRangeException. Strings written by
            // m_mthGetValueFromChildrenBirthInfoView always meet this.
            if (p_objVo.m_strBirhhighriskfactor_chr[0] == '1')
            {
                m_objView.m_chkCSGWYS_1.Checked = true;
            }
            if (p_objVo.m_strBirhhighriskfactor_chr[1] == '1')
            {
                m_objView.m_chkCSGWYS_2.Checked = true;
            }
            if (p_objVo.m_strBirhhighriskfactor_chr[2] == '1')
            {
                m_objView.m_chkCSGWYS_3.Checked = true;
            }
            // The Apgar choice is restored only when factor 4 is set, mirroring the reader, and
            // the score goes into the combo box of the chosen option.
            if (p_objVo.m_strBirhhighriskfactor_chr[3] == '1')
            {
                m_objView.m_chkCSGWYS_4.Checked = true;
                if (p_objVo.m_strApgarScoreFJ_chr == "1")
                {
                    m_objView.m_rdbApgarPF_1.Checked = true;
                    m_objView.m_cboApgarPF_1.Text = p_objVo.m_srApgarscore_int;
                }
                else if (p_objVo.m_strApgarScoreFJ_chr == "2")
                {
                    m_objView.m_rdbApgarPF_5.Checked = true;
                    m_objView.m_cboApgarPF_5.Text = p_objVo.m_srApgarscore_int;
                }
                else if (p_objVo.m_strApgarScoreFJ_chr == "3")
                {
                    m_objView.m_rdbApgarPF_10.Checked = true;
                    m_objView.m_cboApgarPF_10.Text = p_objVo.m_srApgarscore_int;
                }
            }
            if (p_objVo.m_strBirhhighriskfactor_chr[4] == '1')
            {
                m_objView.m_chkCSGWYS_5.Checked = true;
            }
            if (p_objVo.m_strBirhhighriskfactor_chr[5] == '1')
            {
                m_objView.m_chkCSGWYS_6.Checked = true;
            }
            if (p_objVo.m_strBirhhighriskfactor_chr[6] == '1')
            {
                m_objView.m_chkCSGWYS_7.Checked = true;
            }
            if (p_objVo.m_strBirhhighriskfactor_chr[7] == '1')
            {
                m_objView.m_chkCSGWYS_8.Checked = true;
            }
            if (p_objVo.m_strBirhhighriskfactor_chr[8] == '1')
            {
                m_objView.m_chkCSGWYS_9.Checked = true;
            }

            m_objView.m_cboTLSC_ZE_OAE.Text=p_objVo.m_strLeftearoae_vchr;
            m_objView.m_cboTLSC_ZE_AABR.Text=p_objVo.m_strLeftearaabr_vchr;
            m_objView.m_cboTLSC_YE_OAE.Text=p_objVo.m_strRightearoae_vchr;
            m_objView.m_cboTLSC_YE_AABR.Text=p_objVo.m_strRightearaabr_vchr;
            if (p_objVo.m_strNeonataldisease_chr == "1")
            {
                m_objView.m_rdbXSEJB_N.Checked = true;
            }
            else if (p_objVo.m_strNeonataldisease_chr == "2")
            {
                m_objView.m_rdbXSEJB_Y.Checked = true;
                m_objView.m_cboXSEJB_Y.Text = p_objVo.m_strNeonataldiseaseqk_vchr;
            }
            m_objView.m_cboMidwiferyhjalriria.Text = p_objVo.m_strMidwiferyhjalriria_vchr;
        }

        /// <summary>
        /// Shows one health check record in the check form. Only the radio button matching a "0" or
        /// "1" weak child code is checked; nothing here unchecks the other one.
        /// </summary>
        internal void m_mthSetChildHealthCheckRecordView(jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO p_objVo)
        {
            m_objView.m_dtpCheckdate.Text = p_objVo.m_dtmCheckdate_dat.ToString("yyyy年MM月dd日");
            m_objView.m_cboMonthoryear.Text = p_objVo.m_strMonthoryear_vchr;
            if (p_objVo.m_strWeakChildrenSign_chr == "0")
            {
                m_objView.m_rdbWeakChildren_N.Checked = true;
            }
            else if (p_objVo.m_strWeakChildrenSign_chr == "1")
            {
                m_objView.m_rdbWeakChildren_Y.Checked = true;
            }
            m_objView.m_txtWeight.Text = p_objVo.m_strWeight_int;
            m_objView.m_cboWeightevaluation.Text = p_objVo.m_strWeightevaluation_vchr;
            m_objView.m_txtHeight.Text = p_objVo.m_strHeight_int;
            m_objView.m_cboHeightevaluation.Text = p_objVo.m_strHeightevaluation_vchr;
            m_objView.m_txtHeadcircumference.Text = p_objVo.m_strHeadcircumference_int;
            m_objView.m_txtFonticulus.Text = p_objVo.m_strFonticulus_int;
            m_objView.m_cboDeram.Text = p_objVo.m_strDeram_vchr;
            m_objView.m_cboEye.Text = p_objVo.m_strEye_vchr;
            m_objView.m_cboEar.Text = p_objVo.m_strEar_vchr;
            m_objView.m_cboNose.Text = p_objVo.m_strNose_vchr;
            m_objView.m_cboYbt.Text = p_objVo.m_strYbt_vchr;
            m_objView.m_cboYyc.Text = p_objVo.m_strYyc_vchr;
            m_objView.m_txtToothdecay1.Text = p_objVo.m_strToothdecay1_vchr;
            m_objView.m_txtToothdecay2.Text = p_objVo.m_strToothdecay2_vchr;
            m_objView.m_txtToothdecay3.Text = p_objVo.m_strToothdecay3_vchr;
            m_objView.m_txtToothdecay4.Text = p_objVo.m_strToothdecay4_vchr;
            m_objView.m_cboHeart.Text = p_objVo.m_strHeart_vchr;
            m_objView.m_cboLungs.Text = p_objVo.m_strLungs_vchr;
            m_objView.m_cboLiverspleen.Text = p_objVo.m_strLiverspleen_vchr;
            m_objView.m_cboLimb.Text = p_objVo.m_strLimb_vchr;
            m_objView.m_cboExternalgentialorgans.Text = p_objVo.m_strExternalgentialorgans_vchr;
            m_objView.m_cboHernia.Text = p_objVo.m_strHernia_vchr;
            m_objView.m_cboLVision.Text = p_objVo.m_strLVision_int;
            m_objView.m_cboRVision.Text = p_objVo.m_strRVision_int;
            m_objView.m_cboHearingScreeningLeft.Text = p_objVo.m_strHearingScreeningLeft_vchr;
            m_objView.m_cboHearingScreeningRight.Text = p_objVo.m_strHearingScreeningRight_vchr;
            m_objView.m_cboHemachrome.Text = p_objVo.m_strHemachrome_int;
            m_objView.m_cboTransaminase.Text = p_objVo.m_strTransaminase_vchr;
            m_objView.m_cboOther.Text = p_objVo.m_strOther_vchr;
            m_objView.m_cboDiagnosis.Text = p_objVo.m_strDiagnosis_vchr;
            m_objView.m_cboGuidance.Text = p_objVo.m_strGuidance_vchr;
            // The doctor's name goes to Text and the id to Value, the pair read back on save.
            m_objView.m_txtDoctorid.Text = p_objVo.m_strDoctorName_chr;
            m_objView.m_txtDoctorid.Value = p_objVo.m_strDoctorid_chr;
        }
        #endregion
        #region 保存
        /// <summary>
        /// Saves whatever the selected tab shows: index 0 is birth information and index 1 is the
        /// health check record; any other tab index saves nothing. Without a chosen resident it
        /// returns at once.
        /// </summary>
        internal void m_mthSave()
        {
            if (m_objCurrentInhabitantVO == null)
                return;

            //1出生儿童儿童情况；2儿童健康检查记录
            switch (m_objView.tabControl1.SelectedIndex)
            {
                case 0:     //出生儿童儿童情况
                    this.m_mthSaveChildrenBirthInfo();
                    break;
                case 1:     //儿童健康检查记录;
                    this.m_mthSaveChildHealthCheckRecord();
                    break;
            }
        }

        /// <summary>
        /// A null result from the reader means a validation message was already shown, so nothing
        /// is saved. Otherwise the record is tied to the current resident with status 1. It is
        /// added when the tab control's Tag is null, and otherwise updated under the SEQID of the
        /// record stored there.
        /// </summary>
        private void m_mthSaveChildrenBirthInfo()
        {
            jalmeDor.CommunitySystemVO.clsChildBirthInformationVO p_objVo;
            this.m_mthGetValueFromChildrenBirthInfoView(out p_objVo);
            if (p_objVo != null)
            {
                p_objVo.m_strInhabitantcode_vchr = m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR;
                p_objVo.m_intStatus_int = 1;
                long lngSeqid = 0;
                if (m_objView.tabControl1.Tag == null)
                {
                    this.m_mthAddChildrenBirthInfo(p_objVo, out lngSeqid);
                }
                else
                {
                    p_objVo.m_lngSEQID_INT = ((jalmeDor.CommunitySystemVO.clsChildBirthInformationVO)m_objView.tabControl1.Tag).m_lngSEQID_INT;
                    this.m_mthUpdateChildrenBirthInfo(p_objVo);
                }
            }
        }

        /// <summary>
        /// Uses the same add-or-update choice as the birth record, keyed on the history combo box's
        /// Tag. A null Tag adds a new check record; otherwise the selected record's SEQID is reused
        /// so the domain updates that row.
        /// </summary>
        private void m_mthSaveChildHealthCheckRecord()
        {
            jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO p_objVo;
            this.m_mthGetValueFromChildHealthCheckRecordView(out p_objVo);
            if (p_objVo != null)
            {
                p_objVo.m_strInhabitantcode_vchr = m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR;
                p_objVo.m_intStatus_int = 1;
                long lngSeqid = 0;
                m_objView.m_dtpCheckdate.Focus();
                if (m_objView.m_cboLCJCJL.Tag == null)
                {
                    this.m_mthAddChildHealthCheckRecord(p_objVo, out lngSeqid);
                }
                else
                {
                    p_objVo.m_lngSEQID_INT = ((jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO)m_objView.m_cboLCJCJL.Tag).m_lngSEQID_INT;
                    this.m_mthUpdateChildHealthCheckRecord(p_objVo);
                }
            }
        }
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <param name="p_lngSeqid"></param>
        private void m_mthAddChildrenBirthInfo(jalmeDor.CommunitySystemVO.clsChildBirthInformationVO p_objVO, out long p_lngSeqid)
        {
            // On success, the new SEQID is written into the object and the object becomes the tab
            // control's Tag, so the next save updates this row instead of adding a second one. On
            // failure the Tag stays null, and a later save tries to add again.
            if (this.m_objDomain.m_lngAddChildrenBirthInfo(p_objVO, out p_lngSeqid) > 0)
            {
                p_objVO.m_lngSEQID_INT = p_lngSeqid;
                m_objView.tabControl1.Tag = p_objVO;
                MessageBox.Show("   保存成功！", "儿童出生情况", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("   保存失败！", "儿童出生情况", MessageBoxButtons.OK);
            }
        }
        private void m_mthAddChildHealthCheckRecord(jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO p_objVO, out long p_lngSeqid)
        {
            // On success, the record gets its SEQID and goes to the front of the cached list,
            // which is created if this is the resident's first record. The combo box is then
            // rebound, and the record becomes the Tag so further saves update it.
            if (this.m_objDomain.m_lngAddChildHealthCheckRecord(p_objVO, out p_lngSeqid) > 0)
            {
                p_objVO.m_lngSEQID_INT = p_lngSeqid;
                if (m_lstChildHealthCheckRecordVO == null)
                    m_lstChildHealthCheckRecordVO = new List<jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO>();
                m_lstChildHealthCheckRecordVO.Insert(0, p_objVO);
                m_mthBindingSource(m_lstChildHealthCheckRecordVO, m_objView.m_cboLCJCJL);
                m_objView.m_cboLCJCJL.Tag = p_objVO;
                
                MessageBox.Show("   保存成功！", "健康检查记录表", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("   保存失败！", "健康检查记录表", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="p_objVO"></param>
        private void m_mthUpdateChildrenBirthInfo(jalmeDor.CommunitySystemVO.clsChildBirthInformationVO p_objVO)
        {
            // On success, the saved object replaces the Tag, so the Tag holds the values now shown
            // in the form.
            if (this.m_objDomain.m_lngUpdateChildrenBirthInfo(p_objVO) > 0)
            {
                m_objView.tabControl1.Tag = p_objVO;
                MessageBox.Show("   更新成功！", "儿童出生情况", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("   更新失败！", "儿童出生情况", MessageBoxButtons.OK);
            }
        }
        private void m_mthUpdateChildHealthCheckRecord(jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO p_objVO)
        {            
            // Relies on the cached list being loaded. The matching entry is replaced by SEQID and
            // the list is rebound. The selected index is captured before and restored after, so
            // the same entry stays selected. If no entry matches, nothing is rebound, but the Tag
            // still takes the new object.
            if (this.m_objDomain.m_lngUpdateChildHealthCheckRecord(p_objVO) > 0)
            {
                int intLstCount = m_lstChildHealthCheckRecordVO.Count;
                int intSlectIndex = m_objView.m_cboLCJCJL.SelectedIndex;
                for (int i = 0; i < intLstCount; i++)
                {
                    if (m_lstChildHealthCheckRecordVO[i].m_lngSEQID_INT == p_objVO.m_lngSEQID_INT)
                    {
                        m_lstChildHealthCheckRecordVO[i] = p_objVO;
                        m_mthBindingSource(m_lstChildHealthCheckRecordVO, m_objView.m_cboLCJCJL); 
                        break;
                    }
                }
                m_objView.m_cboLCJCJL.SelectedIndex = intSlectIndex;
                m_objView.m_cboLCJCJL.Tag = p_objVO;
                
                MessageBox.Show("     更新成功！", "健康检查记录表", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("     更新失败！", "健康检查记录表", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        internal void m_mthDelete()
        {
            // Deletes the record on the selected tab after a Yes/No prompt whose default button is
            // No. Each case returns early when its Tag is null, since no saved record is loaded
            // and there is no SEQID to delete.
            if (m_objCurrentInhabitantVO == null)
            {
                return;
            }
            //1出生儿童儿童情况；2儿童健康检查记录
            switch (m_objView.tabControl1.SelectedIndex)
            {
                case 0:     //出生儿童儿童情况
                    if (m_objView.tabControl1.Tag == null)
                        return;
                    if (MessageBox.Show("确实要删除该条儿童出生情况记录吗？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        this.m_mthDeleteChildBirthInfo(((jalmeDor.CommunitySystemVO.clsChildBirthInformationVO)m_objView.tabControl1.Tag).m_lngSEQID_INT,
                            m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR);
                    }
                    
                    break;
                case 1:     //儿童健康检查记录;
                    if (m_objView.m_cboLCJCJL.Tag == null)
                        return;
                    if (MessageBox.Show("确实要删除该条健康检查记录吗？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        this.m_mthDeleteChildHealthCheckRecord(((jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO)m_objView.m_cboLCJCJL.Tag).m_lngSEQID_INT,
                            m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR);
                    }
                    break;
            }
        }
        /// <summary>
        /// 删除儿童出生情况
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <param name="p_strInhabitantcode_chr"></param>
        private void m_mthDeleteChildBirthInfo(long p_lngSeqId, string p_strInhabitantcode_chr)
        {
            
            // The domain gets both the SEQID and the resident code. On success the Tag is cleared
            // and the form blanked, so the next save adds a fresh birth record.
            if (this.m_objDomain.m_lngDeleteChildBirthInfo(p_lngSeqId, p_strInhabitantcode_chr) > 0)
            {
                m_objView.tabControl1.Tag = null;
                m_mthClearChildrenBirthInfo();
                MessageBox.Show("   删除成功！", "儿童出生情况", MessageBoxButtons.OK);
            }
            else
                MessageBox.Show("   删除失败！", "儿童出生情况", MessageBoxButtons.OK);
        }
        /// <summary>
        /// 删除儿童健康检
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <param name="p_strInhabitantcode_chr"></param>
        private void m_mthDeleteChildHealthCheckRecord(long p_lngSeqId, string p_strInhabitantcode_chr)
        {
            // Clears the check form with type 0, which keeps the history combo box. It then
            // removes the deleted entry from the cache by SEQID and rebinds, relying on the entry
            // being present in the cached list.
            long p_lngDeleteSeqId = p_lngSeqId;
            if (this.m_objDomain.m_lngDeleteChildHealthCheckRecord(p_lngSeqId, p_strInhabitantcode_chr) > 0)
            {
                m_objView.m_cboLCJCJL.Tag = null;
                m_mthClearChildHealthCheckRecord(0);
                int intIndex = m_mthFindIndex(m_lstChildHealthCheckRecordVO, p_lngDeleteSeqId);                
                m_lstChildHealthCheckRecordVO.RemoveAt(intIndex);
                m_mthBindingSource(m_lstChildHealthCheckRecordVO, m_objView.m_cboLCJCJL);
                MessageBox.Show("    删除成功！", "健康检查记录表", MessageBoxButtons.OK);
            }
            else
                MessageBox.Show("    删除失败！", "健康检查记录表", MessageBoxButtons.OK); ;
        }

        #endregion

        #region 获取
        /// <summary>
        /// Loads the resident's birth record. A positive result with a null object means the child
        /// has none yet: the form stays cleared and the Tag null, so the first save adds. A zero or
        /// negative result shows a failure message.
        /// </summary>
        internal void m_mthGetChildrenBirthInfo()
        {
            if (m_objCurrentInhabitantVO == null)
                return;
            jalmeDor.CommunitySystemVO.clsChildBirthInformationVO p_objVo;
            if (this.m_objDomain.m_lngGetChildrenBirthInfo(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR,out p_objVo) > 0)
            {
                if (p_objVo != null)
                {                    
                    this.m_mthSetChildrenBirthInfo(p_objVo);
                    m_objView.tabControl1.Tag = p_objVo;
                }
                
            }
            else
            {
                MessageBox.Show("获取儿童出生情况记录失败！", "儿童出生情况", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// Loads the check history into the cache and binds it. A null or empty array leaves the
        /// cache as it was (null after a resident switch), and the combo box stays empty. A
        /// non-empty array replaces the cache's contents in the order the domain returns them.
        /// </summary>
        internal void m_mthGetChildHealthCheckRecord()
        {
            if (m_objCurrentInhabitantVO == null)
                return;
            jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO[] p_objVo;
            if (this.m_objDomain.m_lngGetChildHealthCheckRecord(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, out p_objVo) > 0)
            {
                if (p_objVo != null)
                {
                    if (p_objVo.Length > 0)
                    {
                        if (m_lstChildHealthCheckRecordVO == null)
                        {
                            m_lstChildHealthCheckRecordVO = new List<jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO>();
                        }
                        else 
                        {
                            m_lstChildHealthCheckRecordVO.Clear();
                        }
                        m_lstChildHealthCheckRecordVO.AddRange(p_objVo);
                        m_mthBindingSource(m_lstChildHealthCheckRecordVO, m_objView.m_cboLCJCJL);
                    }

                }
                
            }
            else
            {
                MessageBox.Show("获取健康检查历史记录失败！", "健康检查记录表", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// Looks up a resident by id and passes the result to the view's M_objCurrentInhabitant
        /// property. The assignment also happens on failure, after the message, passing whatever
        /// the domain left in the out value.
        /// </summary>
        internal void m_mthGetInhabitantInfo(string p_strInhabitantID)
        {
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objResultInhabitantVO = null;
            if (this.m_objDomain.m_lngGetInhabitantInfo(p_strInhabitantID, out p_objResultInhabitantVO) <= 0)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            m_objView.M_objCurrentInhabitant = p_objResultInhabitantVO;
        }

        #endregion
        /// <summary>
        /// Opens the resident search through the main module, reached by reflection using assembly,
        /// type and method names. It first asks for an already open ctlInhabitantIntegrateSelect
        /// work item. If none comes back it opens the records search; otherwise it shows the
        /// existing item. Each call also passes the form that hosts this view.
        /// </summary>
        internal void m_mthQuery()
        {
            jalmeDor.CommunitySystem.clsCtl_Public objPublic = new CommunitySystem.clsCtl_Public();
            CommunitySystem.IWorkItem objIWMain = (CommunitySystem.IWorkItem)objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", "ctlInhabitantIntegrateSelect", m_objView.FindForm());
            if (objIWMain == null)
            {
                objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "ShowInhatitantRecordsSearch", null, m_objView.FindForm());
            }
            else
            {
                objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", objIWMain, m_objView.FindForm());

            }
        }

        /// <summary>
        /// Linear search by SEQID. It returns the first matching index, or -1 when none matches,
        /// including for an empty list.
        /// </summary>
        internal int m_mthFindIndex(List<jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO> p_lstChildHealthCheckRecord,long p_lngSeqId)
        {
            for (int i = 0; i < p_lstChildHealthCheckRecord.Count; i++)
            {
                if (p_lstChildHealthCheckRecord[i].m_lngSEQID_INT == p_lngSeqId)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 绑定列表数据源
        /// </summary>
        /// <param name="p_lstChildHealthCheckRecordVO"></param>
        /// <param name="p_ctlBox"></param>
        internal void m_mthBindingSource(List<jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO> p_lstChildHealthCheckRecordVO, ComboBox p_ctlBox)
        {
            // The data source is cleared first, so the display and value members are set with
            // nothing bound. The records are then copied into a new BindingSource holding its own
            // list of the same objects, so later changes to the cached list show only after
            // another call here. Entries display through M_strCheckdate and carry
            // M_ChildHealthCheckRecordVO as value. A null list binds an empty source.
            p_ctlBox.DataSource = null;
            p_ctlBox.DisplayMember = "M_strCheckdate";
            p_ctlBox.ValueMember = "M_ChildHealthCheckRecordVO";
            BindingSource objBindingSource = new BindingSource();
            if (p_lstChildHealthCheckRecordVO != null)
            {
                for (int i = 0; i < p_lstChildHealthCheckRecordVO.Count; i++)
                {
                    objBindingSource.Add(p_lstChildHealthCheckRecordVO[i]);
                }                
            }
            p_ctlBox.DataSource = objBindingSource;
        }
        /// <summary>
        /// 判断是不是数字类型
        /// </summary>
        /// <param name="p_strVaule">要检查的字符串</param>
        /// <returns></returns>
        internal bool m_blnIsNUmber(string p_strVaule)
        {
            // Anchored at both ends, it accepts an optional minus sign, digits, dots, and at most
            // three digits after the dots. For example, "36.5", "-2" and "120" match, while
            // "1.2345", "12kg" and "abc" do not. The empty string also matches; the callers in
            // this class only call it on non-empty text.
            System.Text.RegularExpressions.Regex Reg = new System.Text.RegularExpressions.Regex(@"^(-?[0-9]*[.]*[0-9]{0,3})$");
            return Reg.IsMatch(p_strVaule);
        }
        /// <summary>
        /// Returns the time supplied by the domain layer. m_mthDisplayBaseInfo uses it, not the
        /// local clock, to work out parent ages.
        /// </summary>
        internal DateTime m_dtmGetServerTime()
        {
            return this.m_objDomain.m_lngGetServerTime();
        }
    }



}
