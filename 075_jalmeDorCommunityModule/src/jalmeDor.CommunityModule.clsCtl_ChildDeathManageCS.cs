/*
 * Runs the child death report card form. A resident is chosen in a query dialog and shown, then
 * any card already stored for that resident is loaded into the form. The Tag of m_txtInhabitantID
 * holds the card currently loaded or saved: null means there is none, so save inserts; otherwise
 * save updates, and delete is only offered when a card exists. m_mthGetViewValue reads and
 * validates the form into a value object, while m_mthSetToView writes one back. m_mthGetDict loads
 * the dictionary and employee tables the view binds to.
 */
using System;
using jalmeDor.CommunitySystemVO;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Controller-儿童死亡报告卡
    /// </summary>
    public class clsCtl_ChildDeathManageCS : jalmeDor.Base.Gui.clsController_Base
    {
        #region 变量声明

        /// <summary>
        /// Form that this controller reads from and writes to; it is given in the constructor and
        /// never replaced.
        /// </summary>
        private ctlChildDeathManageCS m_objView;

        /// <summary>
        /// Every load, insert, update and delete goes through this object, and its long results
        /// count as success only when greater than zero.
        /// </summary>
        private clsDcl_ChildDeathManageCS m_objDomain;

        #endregion

        #region 模块变量
        /// <summary>
        /// Dictionary rows for the type codes requested in m_mthGetDict, filled through an out
        /// argument.
        /// </summary>
        internal DataTable m_dtbDictTable;
        internal DataTable m_dtbEmployeeTable;
        /// <summary>
        /// Resident currently selected. Save, delete and the card lookup return at once while it is
        /// null.
        /// </summary>
        internal clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;
        #endregion

        //构造函数
        public clsCtl_ChildDeathManageCS(ctlChildDeathManageCS p_objView)
        {
            m_objView = p_objView;

            m_objDomain = new clsDcl_ChildDeathManageCS();
        }

        #region 业务方法

        #region 初始化方法
        
        //获取数据字典

        public void m_mthGetDict()
        {
            // Both lookups run even if the first one fails. Each failure shows its own message and
            // leaves its table as the domain call returned it.
            int[] intDictTypeCode = new int[] { 122, 12, 15, 16,17};
            long lngRes = m_objDomain.m_lngGetDictInfo(intDictTypeCode, out m_dtbDictTable);
            if (!(lngRes > 0))
                MessageBox.Show("数据字典获取失败", "儿童死亡管理", MessageBoxButtons.OK, MessageBoxIcon.Information);

            lngRes = m_objDomain.m_lngGetEmployee(out m_dtbEmployeeTable);
            if (!(lngRes > 0))
                MessageBox.Show("员工信息获取失败", "儿童死亡管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region 工具方法

        //获取基本信息
        internal void m_mthGetBaseInfo()
        {
            frmInhabitantQuery frmInhabitant = new frmInhabitantQuery();
            frmInhabitant.M_intInhabitantType = 1; //设置当前查询的类型

            // The selection is only taken when the dialog closes with Yes and returns a resident
            // with a non-empty code. Otherwise the previous resident and the form stay as they
            // were.
            if (frmInhabitant.ShowDialog() == DialogResult.Yes)
            {
                if (frmInhabitant.objSelectInhabitantVO == null || string.IsNullOrEmpty(frmInhabitant.objSelectInhabitantVO.m_strINHABITANTCODE_CHR))
                {
                    return;
                }

                m_objCurrentInhabitantVO = frmInhabitant.objSelectInhabitantVO;

                // The cached card is dropped before reloading, so a card of the previous resident
                // cannot be saved as an update for the new one. m_mthGetChildrenDeathInfo sets the
                // Tag again if a card exists.
                m_objView.m_txtInhabitantID.Tag = null; //清除缓存中的死亡信息

                //重置界面
                this.m_mthClearBaseInfo();
                m_objView.m_mthClearCombobox();
                // Clears the death fields last; this also refills the filler with the logged-on
                // employee and the check date with today.
                this.m_mthClearDieInfo();

                //显示基本信息
                this.m_mthDispalyInfo();
                // Must follow m_mthDispalyInfo and the assignment of m_objCurrentInhabitantVO,
                // since the lookup uses that resident's code.
                m_mthGetChildrenDeathInfo(); //查询死亡表
            }
            // The dialog is disposed whether or not a resident was chosen.
            frmInhabitant.Dispose();
            frmInhabitant = null;
        }


        //清空界面信息
        internal void m_mthClearBaseInfo()
        {
            // Clears only the resident fields; the card fields are reset separately by
            // m_mthClearDieInfo.
            m_objView.m_txtInhabitantID.Text = "";
            m_objView.m_txtChieldName.Text = "";
            m_objView.m_txtSex.Text = "";
            m_objView.m_txtBirthDay.Text = "";
            m_objView.m_txtFatherName.Text = "";
            m_objView.m_txtMotherName.Text = "";
            m_objView.m_txtJMType.Text = "";
        }

        //清空死亡界面信息
        internal void m_mthClearDieInfo()
        {
            m_objView.m_txtChildCode.Text = "";
            m_objView.m_txtTJDXCounty.Text = "";
            m_objView.m_txtTJDXTown.Text = "";
            m_objView.m_rdbGZHK.Checked = false;
            m_objView.m_rdbFGZHK.Checked = false;
            m_objView.m_txtGZHKCounty.Text = "";
            m_objView.m_txtGZHKCounty.Enabled = false;
            m_objView.m_txtGZHKTown.Text = "";
            m_objView.m_txtGZHKTown.Enabled = false;
            m_objView.m_txtGZHKJwc.Text = "";
            m_objView.m_txtGZHKJwc.Enabled = false;
            m_objView.m_txtFGZHKPro.Text = "";
            m_objView.m_txtFGZHKPro.Enabled = false;
            m_objView.m_txtFGZHKCounty.Text = "";
            m_objView.m_txtFGZHKCounty.Enabled = false;
            m_objView.m_dtmGZDate.Text = "";
            m_objView.m_dtmGZDate.Enabled = false;
            m_objView.m_txtBrithWeight.Text = "";
            m_objView.m_rdbCL.Checked = false;
            m_objView.m_rdbGJ.Checked = false;
            m_objView.m_txtBrithWeight.Enabled = false;
            m_objView.m_txtPregnancyWeek.Text = "";
            m_objView.m_dtpDeathDate.Text = "";
            m_objView.m_cboDeathAge.Text = "";
            m_objView.m_txtDeathDist.Text = "";
            m_objView.m_cboNoDocOtherReason.Text = "";
            m_objView.m_txtDiereasonInferGist.Text = "";
            m_objView.m_cboFillCardUint.Text = "";
            // The filler defaults to the logged-on employee, with the name as Text and the id as
            // Value.
            m_objView.m_txtFillCard.Text = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
            m_objView.m_txtFillCard.Value = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            // Today's date is written in the year-month-day pattern with Chinese markers, the same
            // pattern that m_mthSetToView writes and m_mthGetViewValue parses.
            m_objView.m_dtpCheckedDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
        }

        //将欲保存的死亡信息从界面中取出
        internal void m_mthGetViewValue(out clsChildDeathManage_VO p_objVo)
        {
            // On a bad birth weight, a bad pregnancy week or a missing death date, it shows a
            // message, focuses the field, sets p_objVo to null and returns. Callers must test the
            // result for null.
            p_objVo = new clsChildDeathManage_VO();

            p_objVo.m_strInhabitantCode = m_objView.m_txtInhabitantID.Text.Trim();

            p_objVo.m_strChildCode = m_objView.m_txtChildCode.Text.Trim();

            p_objVo.m_strTJDXCounty_vchr = m_objView.m_txtTJDXCounty.Text.Trim();

            p_objVo.m_strTJDXTown_vchr = m_objView.m_txtTJDXTown.Text.Trim();

            // The local hukou radio stores "1" with county, town and village. The non-local radio
            // stores "0", reuses the county and town slots for province and county, and adds the
            // move-in month. With neither radio checked, these fields keep the value object's
            // defaults.
            if (m_objView.m_rdbGZHK.Checked == true)
            {
                p_objVo.m_strISGZHK_CHR = "1";

                p_objVo.m_strHKCounty_vchr = m_objView.m_txtGZHKCounty.Text.Trim();

                p_objVo.m_strHKTown_vchr = m_objView.m_txtGZHKTown.Text.Trim();

                p_objVo.m_strHKVillage_vchr = m_objView.m_txtGZHKJwc.Text.Trim();
            }
            else if (m_objView.m_rdbFGZHK.Checked == true)
            {
                p_objVo.m_strISGZHK_CHR = "0";

                p_objVo.m_strHKCounty_vchr = m_objView.m_txtFGZHKPro.Text.Trim();

                p_objVo.m_strHKTown_vchr = m_objView.m_txtFGZHKCounty.Text.Trim();

                // The compared string is the untouched year-month mask. Any other text goes to
                // Convert.ToDateTime, which throws on text it cannot parse. An empty mask becomes
                // DateTime.MinValue, which m_mthSetToView treats as no date.
                if (m_objView.m_dtmGZDate.Text != "    年  月")
                {
                    p_objVo.m_dtmGZDate_dat = Convert.ToDateTime(m_objView.m_dtmGZDate.Text);
                }
                else
                    p_objVo.m_dtmGZDate_dat = DateTime.MinValue;
            }

            p_objVo.m_strFatherName = m_objView.m_txtFatherName.Text.Trim();

            p_objVo.m_strMotherName = m_objView.m_txtMotherName.Text.Trim();

            // The radio picks the weight kind "1" or "2". The number is parsed only when the box
            // is not empty: "3.25" passes m_blnIsNUmber and becomes 3.25f, while "3.2567" fails on
            // its fourth decimal.
            if (m_objView.m_rdbCL.Checked == true)
            {
                p_objVo.m_strBirthweight_chr = "1";
                if (m_objView.m_txtBrithWeight.Text != "")
                {
                    if (!m_blnIsNUmber(m_objView.m_txtBrithWeight.Text.Trim()))
                    {
                        MessageBox.Show("请输入有效的数字！", "出生体重", MessageBoxButtons.OK);
                        p_objVo = null;
                        m_objView.m_txtBrithWeight.Focus();
                        return;
                    }
                    p_objVo.m_fltBirthWeight = Convert.ToSingle(m_objView.m_txtBrithWeight.Text.Trim());
                }
            }
            else if (m_objView.m_rdbGJ.Checked == true)
            {
                p_objVo.m_strBirthweight_chr = "2";

                if (m_objView.m_txtBrithWeight.Text != "")
                {
                    if (!m_blnIsNUmber(m_objView.m_txtBrithWeight.Text.Trim()))
                    {
                        MessageBox.Show("请输入有效的数字！", "出生体重", MessageBoxButtons.OK);
                        p_objVo = null;
                        m_objView.m_txtBrithWeight.Focus();
                        return;
                    }
                    p_objVo.m_fltBirthWeight = Convert.ToSingle(m_objView.m_txtBrithWeight.Text.Trim());
                }
            }

            if (m_objView.m_txtPregnancyWeek.Text != "")
            {
                // The week must be whole. m_blnIsNUmber allows decimals, so a dot is refused
                // separately: "38" gives 38 and "38.5" is rejected.
                if (!m_blnIsNUmber(m_objView.m_txtPregnancyWeek.Text.Trim()) || m_objView.m_txtPregnancyWeek.Text.Trim().Contains("."))
                {
                    MessageBox.Show("请输入有效的数字！", "孕周", MessageBoxButtons.OK);
                    p_objVo = null;
                    m_objView.m_txtPregnancyWeek.Focus();
                    return;
                }
                p_objVo.m_intPregnancyWeek = Convert.ToInt32(m_objView.m_txtPregnancyWeek.Text.Trim());
            }
            // Each combo stores both its selected id and its display text. A null SelectedValue
            // leaves both at their defaults, and m_mthSetToView then treats an id of 0 as unset.
            if (m_objView.m_cboBirthPlace.SelectedValue != null)
            {
                p_objVo.m_intBirthPlace = Convert.ToInt32(m_objView.m_cboBirthPlace.SelectedValue);
                p_objVo.m_strBirthplace = m_objView.m_cboBirthPlace.Text.Trim();
            }
            // The death date is the only required field; the untouched mask means nothing was
            // typed.
            if (m_objView.m_dtpDeathDate.Text == "    年  月  日")
            {
                MessageBox.Show("请输入死亡日期！", "死亡日期", MessageBoxButtons.OK);
                p_objVo = null;
                m_objView.m_dtpDeathDate.Focus();
                return;
            }
            else
            {
                // Every field below is read only after the death date passes.
                p_objVo.m_dtmDeathDate = Convert.ToDateTime(m_objView.m_dtpDeathDate.Text);
                p_objVo.m_strAgeAtDeath_vchr = m_objView.m_cboDeathAge.Text.Trim();
                p_objVo.m_strDeathDiagnose = m_objView.m_txtDeathDist.Text.Trim();
                if (m_objView.m_cboDeathReasonType.SelectedValue != null)
                {
                    p_objVo.m_intDeathReasonType = Convert.ToInt32(m_objView.m_cboDeathReasonType.SelectedValue);
                    p_objVo.m_strdiereasontype = m_objView.m_cboDeathReasonType.Text.Trim();
                }
                if (m_objView.m_cboDeathPlace.SelectedValue != null)
                {
                    p_objVo.m_intDeathPlace = Convert.ToInt32(m_objView.m_cboDeathPlace.SelectedValue);
                    p_objVo.m_strDeathplace = m_objView.m_cboDeathPlace.Text.Trim();
                }
                if (m_objView.m_cboDeathFrontCare.SelectedValue != null)
                {
                    p_objVo.m_intDeathFrontCare = Convert.ToInt32(m_objView.m_cboDeathFrontCare.SelectedValue);
                    p_objVo.m_strDiefrontcure = m_objView.m_cboDeathFrontCare.Text.Trim();
                }
                if (m_objView.m_cboDiagnoseLevel.SelectedValue != null)
                {
                    p_objVo.m_intDiagnoseLevel = Convert.ToInt32(m_objView.m_cboDiagnoseLevel.SelectedValue);
                    p_objVo.m_strDiagnoselevel = m_objView.m_cboDiagnoseLevel.Text.Trim();
                }

                if (m_objView.m_cboNoDocReason.SelectedValue != null)
                {
                    p_objVo.m_intNoDocReason = Convert.ToInt32(m_objView.m_cboNoDocReason.SelectedValue);
                    p_objVo.m_strNodocreason = m_objView.m_cboNoDocReason.Text.Trim();
                    // The free-text other reason is stored only when a no-document reason is
                    // selected.
                    p_objVo.m_strNoDocOtherReason_vchr = m_objView.m_cboNoDocOtherReason.Text.Trim();
                }

                if (m_objView.m_cboDieReasonGist.SelectedValue != null)
                {
                    p_objVo.m_intDeathReasonDist = Convert.ToInt32(m_objView.m_cboDieReasonGist.SelectedValue);
                    p_objVo.m_strDiereasongist = m_objView.m_cboDieReasonGist.Text.Trim();
                }
                p_objVo.m_strDiereasoninfergist_vchr = m_objView.m_txtDiereasonInferGist.Text.Trim();
                p_objVo.m_strFillcard_vchr = m_objView.m_cboFillCardUint.Text.Trim();
                // When Value is null, the reporter id stays unset. The filler name is assigned
                // again on the next line from the untrimmed Text, so its final value is untrimmed
                // in both cases.
                if (m_objView.m_txtFillCard.Value != null)
                {
                    p_objVo.m_strReportMan = m_objView.m_txtFillCard.Value.Trim();
                    p_objVo.m_strFillCardPerson = m_objView.m_txtFillCard.Text.Trim();
                }
                p_objVo.m_strFillCardPerson = m_objView.m_txtFillCard.Text;
                // An empty check-date mask is stored as DateTime.MinValue rather than parsed.
                if (m_objView.m_dtpCheckedDate.Text == "    年  月  日")
                {
                    p_objVo.m_dtmCreateCardDate = DateTime.MinValue;
                }
                else
                    p_objVo.m_dtmCreateCardDate = Convert.ToDateTime(m_objView.m_dtpCheckedDate.Text);
            }
        }

        //显示基本信息
        internal void m_mthDispalyInfo()
        {
            // Needs m_objCurrentInhabitantVO to be set; m_mthGetBaseInfo calls this only after
            // assigning it.
            m_objView.m_txtInhabitantID.Text = m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR;

            m_objView.m_txtChieldName.Text = m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR;

            m_objView.m_txtSex.Text = m_objCurrentInhabitantVO.m_strSEX_VCHR;

            m_objView.m_txtBirthDay.Text = m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"); 

            m_objView.m_txtJMType.Text = m_objCurrentInhabitantVO.m_strMEMBERTYPE_VCHR;

            m_objView.m_txtFatherName.Text = m_objCurrentInhabitantVO.m_strFATHERNAME_VCHR;

            m_objView.m_txtMotherName.Text = m_objCurrentInhabitantVO.m_strMOTHERNAME_VCHR;
        }
        
        //设置界面信息
        internal void m_mthSetToView(clsChildDeathManage_VO p_objVo)
        {
            // Mirrors m_mthGetViewValue. Fields with an id of 0, an unknown kind string or a
            // MinValue date are not written, so they keep what is on screen. Callers clear the
            // form first to avoid stale values.
            m_objView.m_txtChildCode.Text = p_objVo.m_strChildCode;
            m_objView.m_txtFatherName.Text = p_objVo.m_strFatherName;
            m_objView.m_txtMotherName.Text = p_objVo.m_strMotherName;
            m_objView.m_txtTJDXCounty.Text = p_objVo.m_strTJDXCounty_vchr;
            m_objView.m_txtTJDXTown.Text = p_objVo.m_strTJDXTown_vchr;

            // "1" and "0" match the codes written by m_mthGetViewValue; any other value leaves
            // both hukou radios untouched.
            if (p_objVo.m_strISGZHK_CHR == "1")
            {
                m_objView.m_rdbGZHK.Checked = true;
                m_objView.m_txtGZHKCounty.Text = p_objVo.m_strHKCounty_vchr;
                m_objView.m_txtGZHKTown.Text = p_objVo.m_strHKTown_vchr;
                m_objView.m_txtGZHKJwc.Text = p_objVo.m_strHKVillage_vchr;
            }
            else if (p_objVo.m_strISGZHK_CHR == "0")
            {
                m_objView.m_rdbFGZHK.Checked = true;
                m_objView.m_txtFGZHKPro.Text = p_objVo.m_strHKCounty_vchr;
                m_objView.m_txtFGZHKCounty.Text = p_objVo.m_strHKTown_vchr;
                if (p_objVo.m_dtmGZDate_dat != DateTime.MinValue)
                {
                    m_objView.m_dtmGZDate.Text = p_objVo.m_dtmGZDate_dat.ToString("yyyy年MM月");
                }
            }

            m_objView.m_txtFatherName.Text = p_objVo.m_strFatherName;

            m_objView.m_txtMotherName.Text = p_objVo.m_strMotherName;

            if (p_objVo.m_strBirthweight_chr == "1")
            {
                m_objView.m_rdbCL.Checked = true;
                m_objView.m_txtBrithWeight.Text = p_objVo.m_fltBirthWeight.ToString();
            }
            if (p_objVo.m_strBirthweight_chr == "2")
            {
                m_objView.m_rdbGJ.Checked = true;
                m_objView.m_txtBrithWeight.Text = p_objVo.m_fltBirthWeight.ToString();
            }
            if (p_objVo.m_intPregnancyWeek != 0)
            {
                m_objView.m_txtPregnancyWeek.Text = p_objVo.m_intPregnancyWeek.ToString();
            }
            // SelectedValue is set from the stored id, then Text from the stored name.
            if (p_objVo.m_intBirthPlace != 0)
            {
                m_objView.m_cboBirthPlace.SelectedValue = p_objVo.m_intBirthPlace;
                m_objView.m_cboBirthPlace.Text = p_objVo.m_strBirthplace;
            }

            // Written without a check, since a card can only be saved with a death date.
            m_objView.m_dtpDeathDate.Text = p_objVo.m_dtmDeathDate.ToString("yyyy年MM月dd日");
            m_objView.m_cboDeathAge.Text = p_objVo.m_strAgeAtDeath_vchr;
            m_objView.m_txtDeathDist.Text = p_objVo.m_strDeathDiagnose;
            if (p_objVo.m_intDeathReasonType != 0)
            {
                m_objView.m_cboDeathReasonType.SelectedValue = p_objVo.m_intDeathReasonType;
                m_objView.m_cboDeathReasonType.Text = p_objVo.m_strdiereasontype;
            }

            if (p_objVo.m_intDeathPlace != 0)
            {
                m_objView.m_cboDeathPlace.SelectedValue = p_objVo.m_intDeathPlace;
                m_objView.m_cboDeathPlace.Text = p_objVo.m_strDeathplace;
            }

            if (p_objVo.m_intDeathFrontCare != 0)
            {
                m_objView.m_cboDeathFrontCare.SelectedValue = p_objVo.m_intDeathFrontCare;
                m_objView.m_cboDeathFrontCare.Text = p_objVo.m_strDiefrontcure;
            }
            if (p_objVo.m_intDiagnoseLevel != 0)
            {
                m_objView.m_cboDiagnoseLevel.SelectedValue = p_objVo.m_intDiagnoseLevel;
                m_objView.m_cboDiagnoseLevel.Text = p_objVo.m_strDiagnoselevel;
            }

            if (p_objVo.m_intNoDocReason != 0)
            {
                m_objView.m_cboNoDocReason.SelectedValue = p_objVo.m_intNoDocReason;
                m_objView.m_cboNoDocReason.Text = p_objVo.m_strNodocreason;
                m_objView.m_cboNoDocOtherReason.Text = p_objVo.m_strNoDocOtherReason_vchr;
            }

            if (p_objVo.m_intDeathReasonDist != 0)
            {
                m_objView.m_cboDieReasonGist.SelectedValue = p_objVo.m_intDeathReasonDist;
                m_objView.m_cboDieReasonGist.Text = p_objVo.m_strDiereasongist;
            }

            m_objView.m_txtDiereasonInferGist.Text = p_objVo.m_strDiereasoninfergist_vchr;
            m_objView.m_cboFillCardUint.Text = p_objVo.m_strFillcard_vchr;
            // The filler id and name are restored separately, matching the Value and Text pair
            // read on save.
            m_objView.m_txtFillCard.Value = p_objVo.m_strReportMan;
            m_objView.m_txtFillCard.Text = p_objVo.m_strFillCardPerson;
            if (p_objVo.m_dtmCreateCardDate != DateTime.MinValue)
            {
                m_objView.m_dtpCheckedDate.Text = p_objVo.m_dtmCreateCardDate.ToString("yyyy年MM月dd日");
            }
        }

        //保存
        internal void m_mthSave()
        {
            // Nothing is saved without a selected resident.
            if (m_objCurrentInhabitantVO == null)
                return;
            m_mthSaveDieInfo();
        }

        //保存儿童死亡卡
        private void m_mthSaveDieInfo()
        {
            clsChildDeathManage_VO objVo;
            m_mthGetViewValue(out objVo); //获取界面上的值
            if (objVo != null)
            {
                long lngSeqId = 0;

                m_objView.m_dtpCheckedDate.Focus();
                // A null Tag means no card is stored for this resident yet, so the card is
                // inserted; otherwise the stored card is updated.
                if (m_objView.m_txtInhabitantID.Tag == null) //新增
                {
                    m_mthAddDeathInfo(objVo, out lngSeqId);
                }
                else //修改
                {
                    m_mthUpdateDeathInfo(objVo);
                }
            }
        }


        //添加儿童死亡卡
        private void m_mthAddDeathInfo(clsChildDeathManage_VO p_objVO, out long p_lngSeqid)
        {

            // On success, the new sequence id is copied into the value object and the object is
            // cached in the Tag, so the next save becomes an update. The death date is then
            // locked.
            if (m_objDomain.m_lngAddDeathRecordCS(p_objVO, out p_lngSeqid) > 0)
            {
                p_objVO.m_intSeqID = (int)p_lngSeqid;
                m_objView.m_txtInhabitantID.Tag = p_objVO;
                m_objView.m_dtpDeathDate.Enabled = false;
                MessageBox.Show("   保存成功！", "儿童死亡报告卡", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("   保存失败！", "儿童死亡报告卡", MessageBoxButtons.OK);
            }

        }

        //更新儿童死亡卡
        private void m_mthUpdateDeathInfo(clsChildDeathManage_VO p_objVO)
        {
            if (m_objDomain.m_lngUpdateDeathRecordCS(p_objVO) > 0)
            {
                // The Tag is replaced with the freshly read values, so it reflects what was last
                // saved.
                m_objView.m_txtInhabitantID.Tag = p_objVO;
                MessageBox.Show("   更新成功！", "儿童死亡报告卡", MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("   更新失败！", "儿童死亡报告卡", MessageBoxButtons.OK);
            }
        }

        //删除儿童死亡报告卡
        internal void m_mthDelete()
        {

            // Deleting needs both a selected resident and a cached card.
            if (m_objCurrentInhabitantVO == null)
                return;

            if (m_objView.m_txtInhabitantID.Tag == null)
                return;

            // The default button is the second one (No), so pressing Enter does not delete.
            if (MessageBox.Show("确实要删除该条儿童死亡报告卡吗？", "删除确认",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) ==
                DialogResult.Yes)
            {
                m_mthDeleteChildDeathInfo(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR);
            }
        }

        //调用业务逻辑删除死亡报告卡信息
        private void m_mthDeleteChildDeathInfo(string p_strInhabitantcode_chr)
        {
            // Deletes by resident code rather than card id. On success the cache and form are
            // cleared and the death date is unlocked, so a new card can be entered.
            if (m_objDomain.m_lngDeleteDeathRecord(p_strInhabitantcode_chr) > 0)
            {
                m_objView.m_txtInhabitantID.Tag = null;
                m_objView.m_mthClearCombobox();
                this.m_mthClearDieInfo();
                m_objView.m_dtpDeathDate.Enabled = true;
                MessageBox.Show("   删除成功！", "儿童死亡报告卡", MessageBoxButtons.OK);
            }
            else
                MessageBox.Show("   删除失败！", "儿童死亡报告卡", MessageBoxButtons.OK);
        }
        
        //查询儿童死亡卡
        internal void m_mthGetChildrenDeathInfo()
        {
            if (m_objCurrentInhabitantVO == null)
                return;
            clsChildDeathManage_VO objVo;
            // Three outcomes are possible. A result above zero with a card shows the card and
            // locks the death date. A result above zero with null means there is no card, so the
            // date stays editable. A result of zero or less shows a message and leaves the form as
            // it is.
            if (m_objDomain.m_lngGetDeathRecord(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, out objVo) > 0)
            {
                if (objVo != null)
                {
                    m_mthSetToView(objVo);
                    m_objView.m_txtInhabitantID.Tag = objVo;
                    m_objView.m_dtpDeathDate.Enabled = false;
                }
                else
                    m_objView.m_dtpDeathDate.Enabled = true;
            }
            else
            {
                MessageBox.Show("获取儿童死亡报告卡记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Looks up a resident by id and hands it to the view. On failure the view's current
        /// resident is left unchanged.
        /// </summary>
        internal void m_mthGetInhabitantInfo(string p_strInhabitantID)
        {
            clsInhabitantRecord_VO objVo = null;

            if (m_objDomain.m_lngGetInhabitantInfo(p_strInhabitantID, out objVo) <= 0)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            m_objView.M_objCurrentInhabitant = objVo;
        }

        //调动查询居民信息窗口
        internal void m_mthQuery()
        {
            // Opens resident search in the main module through reflection. It first asks the main
            // form for an open work item for the integrated select control, then either opens the
            // plain search or shows the returned item.
            jalmeDor.CommunitySystem.clsCtl_Public objCtl_Public = new jalmeDor.CommunitySystem.clsCtl_Public();
            CommunitySystem.IWorkItem objRef =(CommunitySystem.IWorkItem)
                               objCtl_Public.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                                                                             "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                                                                             "m_iwiReturnOpenModule",
                                                                             "ctlInhabitantIntegrateSelect",
                                                                             m_objView.FindForm());

            // With no work item returned, the plain resident records search is opened instead.
            if (objRef == null)
            {
                objCtl_Public.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                                                              "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                                                              "ShowInhatitantRecordsSearch",
                                                              null,
                                                              m_objView.FindForm()
                                                             );
            }
            else
            {
                //传递返回类型对象
                objCtl_Public.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                                                              "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                                                              "m_mthShowIWorkItem",
                                                              objRef,
                                                              m_objView.FindForm());
            }
        }

        //判断是不是数字（可带小数点）
        internal bool m_blnIsNUmber(string p_strVaule)
        {
            // Accepts an optional minus sign and either digits with up to three decimals or a
            // leading-dot fraction of one to three digits. "12", "12.", "-0.5" and ".25" match,
            // while "1.2345", "" and "1,5" do not.
            Regex objRegex;
            objRegex = new Regex(@"^-?([0-9]+([.][0-9]{0,3})?|[.][0-9]{1,3})$");
            return objRegex.IsMatch(p_strVaule);
        }

        #endregion

       #endregion
    }
}
