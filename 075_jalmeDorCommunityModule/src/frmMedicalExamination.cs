/*
 * Shows a physical examination record in a dialog and, when confirmed, builds a new record object
 * from what was entered. The data constructor takes the record, an employee table for the examiner
 * picker, and a name-plus-vitals array, then writes them into the controls. Radio choices are
 * stored as one-character codes that follow a naming rule: panel m_pnlX holds radios m_rdbX1,
 * m_rdbX2 and so on, and the code is the radio's trailing digit. m_mthSetCheckBoxByVO turns a code
 * into a checked radio, and m_strGetValueFromCheckBox turns the checked radio back into a code.
 * The CheckedChanged handlers enable each description box or degree panel only while its
 * triggering radio is checked.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    public partial class frmMedicalExamination : jalmeDor.CommunitySystem.frmCSBaseFrom
    {
        /// <summary>
        /// Only builds the controls; the data constructor chains to this so every control exists
        /// before values are written into it.
        /// </summary>
        public frmMedicalExamination()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays null until the confirm button is clicked; each click replaces it with a fresh
        /// instance.
        /// </summary>
        private CommunitySystemVO.clsMedicalExaminationVO m_objCurrentVO;
        /// <summary>
        /// Supplied by the caller and handed to the examiner picker whenever it asks for its list.
        /// </summary>
        private DataTable m_dtbEmployee;
        /// <summary>
        /// Taken from the first array entry and shown in the read-only name box.
        /// </summary>
        private string m_strName;

        /// <summary>
        /// Read by the caller after the dialog closes; it is null if the form was cancelled without
        /// saving.
        /// </summary>
        public CommunitySystemVO.clsMedicalExaminationVO m_ObjCurrentVO
        {
            get { return m_objCurrentVO; }
        }

        public frmMedicalExamination(CommunitySystemVO.clsMedicalExaminationVO p_objMedicalExamination, DataTable p_dtbEmployee, string[] p_strNameArr)
            : this()
        {
            // The array is used only with exactly five entries, in the order name, systolic,
            // diastolic, height, weight; a null array or any other length skips all five, leaving
            // the name and vitals blank.
            if (p_strNameArr != null && p_strNameArr.Length == 5)
            {
                m_strName = p_strNameArr[0];
                m_cboBacBloodA.Text = p_strNameArr[1];
                m_cboBacBloodB.Text = p_strNameArr[2];
                m_cboBacHigh.Text = p_strNameArr[3];
                m_cboBacWeight.Text = p_strNameArr[4];
            }
            m_dtbEmployee = p_dtbEmployee;
            // The picker's columns are set up before the record's examiner is written into it.
            m_mthInitListView();
            // A null record is accepted; only the name is then shown.
            m_mthSetViewByVO(p_objMedicalExamination);
        }


        #region 清空界面
        /// <summary>
        /// 清空界面
        /// </summary>
        /// <param name="p_ctlContainer"></param>
        private void m_mthClearAll(Control p_ctlContainer)
        {
            // Recurses into every control that has children, so the group box and nested panels
            // such as m_pnlXanthochromia and m_pnlSouffle are cleared too.
            foreach (Control ctlTemp in p_ctlContainer.Controls)
            {
                // Matches the runtime type name, so any type not listed, such as the TextBox
                // m_txtName and the labels, is left unchanged.
                switch (ctlTemp.GetType().Name)
                {
                    // A panel has nothing of its own to clear; its children are handled by the
                    // recursion below.
                    case "Panel":
                        break;
                    case "ctlComboBox":
                        ((Base.Control.ctlComboBox)ctlTemp).Text = "";
                        break;
                    // Unchecking fires CheckedChanged, which disables the related description box
                    // or degree panel again.
                    case "RadioButton":
                        ((RadioButton)ctlTemp).Checked = false;
                        break;
                    case "ctlMaskedDateTimePicker_EnterKeyAsTab":
                        ((Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab)ctlTemp).Text = "";
                        break;
                    // Both the shown name and the stored id are reset, so a later save does not
                    // carry the old examiner id.
                    case "txtListView":
                        ((txtListView)ctlTemp).Text = "";
                        ((txtListView)ctlTemp).Value = "";
                        break;
                }
                if (ctlTemp.Controls.Count > 0)
                    m_mthClearAll(ctlTemp);
            }
        }
        #endregion

        #region 初始化界面


        /// <summary>
        /// 通过VO初始化界面
        /// </summary>
        /// <param name="p_objMedicalExamination"></param>
        private void m_mthSetViewByVO(CommunitySystemVO.clsMedicalExaminationVO p_objMedicalExamination)
        {
            if (!String.IsNullOrEmpty(m_strName))
                m_txtName.Text = m_strName;

            if (p_objMedicalExamination == null)
                return;

            // 1900-01-01 is treated as no date, and the picker is left blank.
            if (p_objMedicalExamination.m_dtmCHECKDATE_DAT != new DateTime(1900, 01, 01))
            {
                // The format gives a four-digit year and two-digit month and day with the same
                // separators as the picker's mask.
                m_dtpCheckDate.Text = p_objMedicalExamination.m_dtmCHECKDATE_DAT.ToString("yyyy年MM月dd日");
            }

            m_cboGrowth.Text = p_objMedicalExamination.m_strGROWTHSITUATION_CHR;
            m_cboNucrition.Text = p_objMedicalExamination.m_strNUTRITIONSITUATION_CHR;
            m_cboConsciousness.Text = p_objMedicalExamination.m_strCONSCIOUSNESSSITUATION_CHR;

            // "1" means no jaundice. Any other non-empty code selects jaundice, and its digit
            // picks a degree radio; for example, "3" checks m_rdbXanthochromia3. An empty code
            // checks nothing.
            if (p_objMedicalExamination.m_strSKINSITUATION_CHR == "1")
            {
                m_rdbSkin1.Checked = true;
            }
            else if (!string.IsNullOrEmpty(p_objMedicalExamination.m_strSKINSITUATION_CHR))
            {
                // Checking this first enables m_pnlXanthochromia through its handler before the
                // degree radio inside it is set.
                m_rdbXanthochromia.Checked = true;
                m_mthSetCheckBoxByVO(m_pnlXanthochromia, p_objMedicalExamination.m_strSKINSITUATION_CHR);
            }
            m_cboSkinOther.Text = p_objMedicalExamination.m_strSKINOTHER_CHR;

            // Checking an abnormal option here fires its handler, which enables the description
            // box filled on the next line.
            m_mthSetCheckBoxByVO(m_pnlLymphaden, p_objMedicalExamination.m_strLYMPHADEN_CHR);
            m_cboLymphadenDes.Text = p_objMedicalExamination.m_strLYMPHADENDES_CHR;
            m_mthSetCheckBoxByVO(m_pnlHead, p_objMedicalExamination.m_strHEAD_CHR);
            m_cboHeadDes.Text = p_objMedicalExamination.m_strHEADDES_CHR;
            m_mthSetCheckBoxByVO(m_pnlFacialFeatures, p_objMedicalExamination.m_strFACIALFEATURES_CHR);
            m_cboFacialFeaturesDes.Text = p_objMedicalExamination.m_strFACIALFEATURESDES_CHR;

            m_mthSetCheckBoxByVO(m_pnlResistance, p_objMedicalExamination.m_strRESISTANCE_CHR);
            m_mthSetCheckBoxByVO(m_pnlWindpipe, p_objMedicalExamination.m_strWINDPIPE_CHR);
            m_mthSetCheckBoxByVO(m_pnlPypothyroid, p_objMedicalExamination.m_strPYPOTHYROID_CHR);
            m_cboPypothyroidDes.Text = p_objMedicalExamination.m_strPYPOTHYROIDDES_CHR;
            m_cboNeckOther.Text = p_objMedicalExamination.m_strNECKOTHER_CHR;

            m_mthSetCheckBoxByVO(m_pnlChest, p_objMedicalExamination.m_strCHEST_CHR);
            m_cboChestDes.Text = p_objMedicalExamination.m_strCHESTDES_CHR;
            // m_pnlNipple sits inside m_pnlChest, so it needs its own call; the helper looks only
            // at direct children.
            m_mthSetCheckBoxByVO(m_pnlNipple, p_objMedicalExamination.m_strNIPPLE_CHR);

            m_mthSetCheckBoxByVO(m_pnlBreathSound, p_objMedicalExamination.m_strBREATHSOUND_CHR);
            m_cboBreathSoundDes.Text = p_objMedicalExamination.m_strBREATHSOUNDDES_CHR;
            m_cboLungOther.Text = p_objMedicalExamination.m_strLUNGOTHER_CHR;

            // A zero heart rate is shown as blank rather than "0".
            m_cboHeartRate.Text = p_objMedicalExamination.m_intHEARTRATE_INT == 0 ? "" : p_objMedicalExamination.m_intHEARTRATE_INT.ToString();

            m_mthSetCheckBoxByVO(m_pnlRhythm, p_objMedicalExamination.m_strHEARTRHYTHM_CHR);
            // m_pnlSouffle is nested inside m_pnlRhythm, so it is set separately.
            m_mthSetCheckBoxByVO(m_pnlSouffle, p_objMedicalExamination.m_strSOUFFLE_CHR);
            m_cboSouffleDes.Text = p_objMedicalExamination.m_strSOUFFLEDES_CHR;
            m_cboHeartOther.Text = p_objMedicalExamination.m_strHEARTOTHER_CHR;

            m_mthSetCheckBoxByVO(m_pnlTenderness, p_objMedicalExamination.m_strTENDERNESS_CHR);
            m_cboScar.Text = p_objMedicalExamination.m_strSCAR_CHR;

            m_mthSetCheckBoxByVO(m_pnlLiver, p_objMedicalExamination.m_strLIVER_CHR);
            m_cboLiverDes.Text = p_objMedicalExamination.m_strLIVERDES_CHR;
            m_mthSetCheckBoxByVO(m_pnlSpleen, p_objMedicalExamination.m_strSPLEEN_CHR);
            m_cboSpleenDes.Text = p_objMedicalExamination.m_strSPLEENDES_CHR;

            // Uses the same scheme as skin: "1" means none, and any other code picks a degree
            // radio in m_pnlScale; for example, "4" checks m_rdbScale4.
            if (p_objMedicalExamination.m_strEDEMA_CHR == "1")
            {
                m_rdbEdema1.Checked = true;
            }
            else if (!string.IsNullOrEmpty(p_objMedicalExamination.m_strEDEMA_CHR))
            {
                m_rdbScale.Checked = true;
                m_mthSetCheckBoxByVO(m_pnlScale, p_objMedicalExamination.m_strEDEMA_CHR);
            }

            m_mthSetCheckBoxByVO(m_pnlCamber, p_objMedicalExamination.m_strCAMBER_CHR);
            m_cboCamberDes.Text = p_objMedicalExamination.m_strCAMBERDES_CHR;

            m_cboSpineOther.Text = p_objMedicalExamination.m_strSPINEOTHER_CHR;

            m_mthSetCheckBoxByVO(m_pnlFourLimbs, p_objMedicalExamination.m_strFOURLIMBS_CHR);
            m_cboFourLimbsDes.Text = p_objMedicalExamination.m_strFOURLIMBSDES_CHR;
            // The stored id and the display name are written separately.
            m_txtDocSign.Value = p_objMedicalExamination.m_strSCRUTATOR_CHR;
            m_txtDocSign.Text = p_objMedicalExamination.m_strSCRUTATOR;
        }

        /// <summary>
        /// 通过VO设置CheckBox控件
        /// </summary>
        /// <param name="p_pnlContainer"></param>
        /// <param name="p_strNumber"></param>
        private void m_mthSetCheckBoxByVO(Panel p_pnlContainer, string p_strNumber)
        {
            // A null panel or an empty code leaves the panel's radios untouched.
            if (p_pnlContainer == null || String.IsNullOrEmpty(p_strNumber))
                return;
            string strFormat = p_pnlContainer.Name;
            // For example, m_pnlLiver with "3" gives "m_rdbLiver3"; renaming either the panel or
            // the radio breaks this mapping.
            string strCheck = strFormat.Replace("m_pnl", "m_rdb") + p_strNumber;
            // Only direct children are searched; if no name matches, nothing is checked.
            foreach (Control ctlTemp in p_pnlContainer.Controls)
            {
                if (ctlTemp.GetType().Name == "RadioButton" && ctlTemp.Name == strCheck)
                {
                    ((RadioButton)ctlTemp).Checked = true;
                    break;
                }
            }
        }
        #endregion

        #region 从界面获取VO数据

        /// <summary>
        /// 生成保存的VO数据
        /// </summary>
        private void m_mthGetVOFromView()
        {
            bool blnGuid = false;
            // A new object is built each time; any field not written below keeps the value the
            // object's constructor gives it.
            m_objCurrentVO = new jalmeDor.CommunitySystemVO.clsMedicalExaminationVO();
            m_objCurrentVO.m_dtmCHECKDATE_DAT = m_dtpCheckDate.m_dtmGetValue();

            int intTemp;
            // "120" stores 120; empty or unparseable text such as "12a" leaves the field unset.
            blnGuid = int.TryParse(m_cboBacBloodA.Text, out intTemp);
            if (blnGuid)
                m_objCurrentVO.m_intCONTRACTIONBARO_INT = intTemp;

            blnGuid = int.TryParse(m_cboBacBloodB.Text, out intTemp);
            if (blnGuid)
                m_objCurrentVO.m_intDIASTOLEBARO_INT = intTemp;

            float fltTemp;
            // Height and weight are parsed as float, so a value like "160.5" is kept.
            blnGuid = float.TryParse(m_cboBacHigh.Text, out fltTemp);
            if (blnGuid)
                m_objCurrentVO.m_fltBODYHEIGHT_INT = fltTemp;

            blnGuid = float.TryParse(m_cboBacWeight.Text, out fltTemp);
            if (blnGuid)
                m_objCurrentVO.m_fltBODYWEIGHT_INT = fltTemp;

            m_objCurrentVO.m_strGROWTHSITUATION_CHR = m_cboGrowth.Text;
            m_objCurrentVO.m_strNUTRITIONSITUATION_CHR = m_cboNucrition.Text;
            m_objCurrentVO.m_strCONSCIOUSNESSSITUATION_CHR = m_cboConsciousness.Text;

            // Stores "1" for no jaundice, or the degree digit "2" to "4" from the subpanel. The
            // result is "" when neither skin radio is checked, or when jaundice is checked without
            // a degree.
            if (m_rdbSkin1.Checked)
                m_objCurrentVO.m_strSKINSITUATION_CHR = "1";
            else
                m_objCurrentVO.m_strSKINSITUATION_CHR = m_strGetValueFromCheckBox(m_pnlXanthochromia);
            m_objCurrentVO.m_strSKINOTHER_CHR = m_cboSkinOther.Text;


            // Each code is the trailing character of the checked radio's name, or "" when none is
            // checked.
            m_objCurrentVO.m_strLYMPHADEN_CHR = m_strGetValueFromCheckBox(m_pnlLymphaden);
            m_objCurrentVO.m_strLYMPHADENDES_CHR = m_cboLymphadenDes.Text;
            m_objCurrentVO.m_strHEAD_CHR = m_strGetValueFromCheckBox(m_pnlHead);
            m_objCurrentVO.m_strHEADDES_CHR = m_cboHeadDes.Text;

            m_objCurrentVO.m_strFACIALFEATURES_CHR = m_strGetValueFromCheckBox(m_pnlFacialFeatures);
            m_objCurrentVO.m_strFACIALFEATURESDES_CHR = m_cboFacialFeaturesDes.Text;

            m_objCurrentVO.m_strRESISTANCE_CHR = m_strGetValueFromCheckBox(m_pnlResistance);
            m_objCurrentVO.m_strWINDPIPE_CHR = m_strGetValueFromCheckBox(m_pnlWindpipe);
            m_objCurrentVO.m_strPYPOTHYROID_CHR = m_strGetValueFromCheckBox(m_pnlPypothyroid);
            m_objCurrentVO.m_strPYPOTHYROIDDES_CHR = m_cboPypothyroidDes.Text;
            m_objCurrentVO.m_strNECKOTHER_CHR = m_cboNeckOther.Text;


            m_objCurrentVO.m_strCHEST_CHR = m_strGetValueFromCheckBox(m_pnlChest);
            m_objCurrentVO.m_strCHESTDES_CHR = m_cboChestDes.Text;
            // The nipple panel is read on its own because it is nested inside the chest panel.
            m_objCurrentVO.m_strNIPPLE_CHR = m_strGetValueFromCheckBox(m_pnlNipple);

            m_objCurrentVO.m_strBREATHSOUND_CHR = m_strGetValueFromCheckBox(m_pnlBreathSound);
            m_objCurrentVO.m_strBREATHSOUNDDES_CHR = m_cboBreathSoundDes.Text;
            m_objCurrentVO.m_strLUNGOTHER_CHR = m_cboLungOther.Text;

            // A blank rate leaves the field unset; a zero is later shown as blank on reload.
            blnGuid = int.TryParse(m_cboHeartRate.Text, out intTemp);
            if (blnGuid)
                m_objCurrentVO.m_intHEARTRATE_INT = intTemp;

            m_objCurrentVO.m_strHEARTRHYTHM_CHR = m_strGetValueFromCheckBox(m_pnlRhythm);
            // The murmur radios are nested inside the rhythm panel, so the rhythm read does not
            // see them and they are read here.
            m_objCurrentVO.m_strSOUFFLE_CHR = m_strGetValueFromCheckBox(m_pnlSouffle);
            m_objCurrentVO.m_strSOUFFLEDES_CHR = m_cboSouffleDes.Text;
            m_objCurrentVO.m_strHEARTOTHER_CHR = m_cboHeartOther.Text;

            m_objCurrentVO.m_strTENDERNESS_CHR = m_strGetValueFromCheckBox(m_pnlTenderness);
            m_objCurrentVO.m_strSCAR_CHR = m_cboScar.Text;

            m_objCurrentVO.m_strLIVER_CHR = m_strGetValueFromCheckBox(m_pnlLiver);
            m_objCurrentVO.m_strLIVERDES_CHR = m_cboLiverDes.Text;

            m_objCurrentVO.m_strSPLEEN_CHR = m_strGetValueFromCheckBox(m_pnlSpleen);
            m_objCurrentVO.m_strSPLEENDES_CHR = m_cboSpleenDes.Text;
            // While m_rdbEdema1 is checked, a degree radio left checked in the disabled m_pnlScale
            // is ignored.
            if (m_rdbEdema1.Checked)
                m_objCurrentVO.m_strEDEMA_CHR = "1";
            else
                m_objCurrentVO.m_strEDEMA_CHR = m_strGetValueFromCheckBox(m_pnlScale);
            m_objCurrentVO.m_strCAMBER_CHR = m_strGetValueFromCheckBox(m_pnlCamber);
            m_objCurrentVO.m_strCAMBERDES_CHR = m_cboCamberDes.Text;
            m_objCurrentVO.m_strSPINEOTHER_CHR = m_cboSpineOther.Text;

            m_objCurrentVO.m_strFOURLIMBS_CHR = m_strGetValueFromCheckBox(m_pnlFourLimbs);
            m_objCurrentVO.m_strFOURLIMBSDES_CHR = m_cboFourLimbsDes.Text;

            // The picker's stored id and its display text go into separate fields.
            m_objCurrentVO.m_strSCRUTATOR_CHR = m_txtDocSign.Value;
            m_objCurrentVO.m_strSCRUTATOR = m_txtDocSign.Text;
        }

        /// <summary>
        /// 从选择按钮控件取值
        /// </summary>
        /// <param name="p_pnlContainer"></param>
        /// <returns></returns>
        private string m_strGetValueFromCheckBox(Panel p_pnlContainer)
        {
            // Radios sharing a container are mutually exclusive, so at most one direct child is
            // checked; the first checked one is used.
            foreach (Control ctlTemp in p_pnlContainer.Controls)
            {
                string strName = ctlTemp.Name;
                // For example, m_rdbSpleen2 gives "2"; only one character is taken, so every
                // option suffix must be a single character.
                if (ctlTemp.GetType().Name == "RadioButton" && ((RadioButton)ctlTemp).Checked)
                    return strName.Substring(strName.Length - 1);
            }
            // No checked radio gives an empty code.
            return "";
        }
        #endregion

        #region 人员

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void m_mthInitListView()
        {
            // The column field names match the fields the picker lists, so the number and name
            // columns fill from the employee table.
            clsColumns_VO[] objColumn = {
            new clsColumns_VO("编号","empno_chr",HorizontalAlignment.Left,60),
            new clsColumns_VO("检查者","lastname_vchr",HorizontalAlignment.Left,120)
            };
            m_txtDocSign.m_mthInitListView(objColumn);
        }

        /// <summary>
        /// Called by the picker when it needs rows; it returns the caller's table, or null when
        /// none was given.
        /// </summary>
        private DataTable m_txtDocSign_GetListDataSource()
        {
            if (m_dtbEmployee != null)
            {
                return m_dtbEmployee;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 快捷键
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus like Tab, except in the examiner picker and the date control.
            if (keyData == Keys.Return)
            {
                // The controls are matched by type name, so a subclass with another name is not
                // excluded.
                if (ActiveControl.GetType().Name != "txtListView" &&
                    ActiveControl.GetType().Name != "ctlMaskedDateTimePicker_EnterKeyAsTab")
                {
                    // The Tab is queued, and the Enter is still passed on to the base handling
                    // below.
                    SendKeys.Send("{TAB}");
                }

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 保存、重置、退出
        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this handler builds the
        /// result; nothing is checked first.
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            m_mthGetVOFromView();
        }

        private void m_cmdReset_Click(object sender, EventArgs e)
        {
            // Clears the whole form, including the date, vitals and examiner; the read-only name
            // box keeps its text.
            m_mthClearAll(this);
        }
        #endregion

        #region 单选框选中事件
        /// <summary>
        /// 皮肤-黄染
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbXanthochromia_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to m_rdbSkin1 disables the degree panel but leaves any degree radio
            // checked; saving still writes "1" because m_rdbSkin1 is tested first.
            m_pnlXanthochromia.Enabled = m_rdbXanthochromia.Checked;
        }

        /// <summary>
        /// 胸部-换行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbChest2_CheckedChanged(object sender, EventArgs e)
        {
            // The description is editable only while "abnormal" is chosen, but its text is still
            // saved when the box is disabled.
            m_cboChestDes.Enabled = m_rdbChest2.Checked;
        }

        /// <summary>
        /// 颈部-甲状腺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbPypothyroid2_CheckedChanged(object sender, EventArgs e)
        {
            m_cboPypothyroidDes.Enabled = m_rdbPypothyroid2.Checked;
        }

        /// <summary>
        /// 肺-呼吸音-换行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbBreathSound2_CheckedChanged(object sender, EventArgs e)
        {
            m_cboBreathSoundDes.Enabled = m_rdbBreathSound2.Checked;
        }

        /// <summary>
        /// 心-杂音-换行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbSouffle2_CheckedChanged(object sender, EventArgs e)
        {
            m_cboSouffleDes.Enabled = m_rdbSouffle2.Checked;
        }

        /// <summary>
        /// 腹部-肝-换行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbLiver3_CheckedChanged(object sender, EventArgs e)
        {
            // Only option 3 enables the description; option 2 keeps it disabled.
            m_cboLiverDes.Enabled = m_rdbLiver3.Checked;
        }

        /// <summary>
        /// 腹部-脾-换行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbSpleen3_CheckedChanged(object sender, EventArgs e)
        {
            m_cboSpleenDes.Enabled = m_rdbSpleen3.Checked;
        }

        /// <summary>
        /// 双下肢水肿
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbScale_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the degree radios only while edema is marked present.
            m_pnlScale.Enabled = m_rdbScale.Checked;
        }

        /// <summary>
        /// 四肢-换行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbFourLimbs2_CheckedChanged(object sender, EventArgs e)
        {
            m_cboFourLimbsDes.Enabled = m_rdbFourLimbs2.Checked;
        }

        /// <summary>
        /// 浅淋巴结-换行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbLymphaden2_CheckedChanged(object sender, EventArgs e)
        {
            m_cboLymphadenDes.Enabled = m_rdbLymphaden2.Checked;
        }

        /// <summary>
        /// 头部-换行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbHead2_CheckedChanged(object sender, EventArgs e)
        {
            m_cboHeadDes.Enabled = m_rdbHead2.Checked;
        }

        /// <summary>
        /// 五官-换行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_rdbFacialFeatures2_CheckedChanged(object sender, EventArgs e)
        {
            m_cboFacialFeaturesDes.Enabled = m_rdbFacialFeatures2.Checked;
        }

        #endregion
    }
}
