/*
 * Backs the viral hepatitis survey form. It checks that required fields are filled before saving,
 * sets up the columns of the pick-list text boxes and supplies their rows, and fills the form from
 * either a hepatitis record or an infectious-disease record. Most pick lists draw from the
 * controller's shared dictionary table, filtered to one dictionary kind per list; the investigator
 * and reviewer lists use its employee table. Validation stops at the first empty field, shows a
 * prompt and moves focus there. The close button sets DialogResult from the _m_blnIsSaveFirst flag
 * before closing.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ehr.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 病毒性肝炎调查表
    /// </summary>
    public partial class frmVirusHeptitisResearch : frmMDI_Child_Base
    {
        /// <summary>
        /// 检查面板数所有填空是否符合非空条件
        /// </summary>
        /// <returns>返回真代表条件不满足，反之符合</returns>
        private bool m_blnCheckedNullValue()
        {
            // Each failed check returns true straight away and result is never changed, so the
            // method returns false only after every check has passed.
            bool result = false;
            // Checks run in a fixed order and stop at the first gap. The user sees one prompt at a
            // time, and focus lands on the field that needs filling.
            if (m_txtDiseaseNo.Text == string.Empty)
            {
                MessageBox.Show("病例编码不能为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtDiseaseNo.Focus();
                return true;
            }
            else if (m_txtPatientName.Text == string.Empty)
            {
                MessageBox.Show("姓名不能为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtPatientName.Focus();
                return true;
            }
            else if (m_txtListSex.Text == string.Empty)
            {
                MessageBox.Show("性别不能为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtListSex.Focus();
                return true;
            }
            else if (m_dtpBirthDat.Text == "    年  月  日")
            {
                MessageBox.Show("出生日期不能为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_dtpBirthDat.Focus();
                return true;
            }
            else if (m_txtListCareer.Text == string.Empty)
            {
                MessageBox.Show("职业不能为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtListCareer.Focus();
                return true;
            }
            else if (m_txtListCulture.Text == string.Empty)
            {
                MessageBox.Show("文化程度不能为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtListCulture.Focus();
                return true;
            }
            else if (this.m_txtListMarriage.Text == string.Empty)
            {
                MessageBox.Show("婚姻不能为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_txtListMarriage.Focus();
                return true;
            }
            else if (this.m_txtAreaNo.Text == string.Empty)
            {
                MessageBox.Show("报告单所在县区编码不能为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_txtAreaNo.Focus();
                return true;
            }
            else if (string.IsNullOrEmpty(this.m_txtListReportType.Text))
            {
                MessageBox.Show("该病例通过监测试点报告系统报告时的分类为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_txtListReportType.Focus();
                return true;
            }
            else if (this.m_dtpCheckDat.Text == "    年  月  日")
            {
                MessageBox.Show("危险因素暴露史--调查时间为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_dtpCheckDat.Focus();
                return true;
            }
            else if (string.IsNullOrEmpty(this.m_txtListChker.Text))
            {
                MessageBox.Show("危险因素暴露史--调查者为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_txtListChker.Focus();
                return true;
            }
            else
            {
                // The panel helper reports the chosen position through the ref argument, and 0 is
                // treated as nothing chosen. The variable is reset to 0 before each panel is read
                // so a value from the previous panel cannot carry over.
                int intSelectedPos = 0;
                m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons4_1a, ref intSelectedPos);
                if (intSelectedPos == 0)
                {
                    MessageBox.Show("免疫史--你是否接种过乙肝疫苗项为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.am_rdbInoculate.Focus();
                    return true;
                }
                else
                {
                    intSelectedPos = 0;
                    m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons4_1b, ref intSelectedPos);
                    // The dose-count panel is only required while it is enabled. A disabled panel
                    // passes even with no button chosen, and so does the immunoglobulin panel
                    // below.
                    if (this.m_pnlRadioButtons4_1b.Enabled && intSelectedPos == 0)
                    {
                        MessageBox.Show("免疫史--接种过几针乙肝疫苗为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.am_rdbInjection.Focus();
                        return true;
                    }
                    else
                    {
                        intSelectedPos = 0;
                        m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons4_3, ref intSelectedPos);
                        if (this.m_pnlRadioButtons4_3.Enabled && intSelectedPos == 0)
                        {
                            MessageBox.Show("免疫史--是否接种过乙肝免疫球蛋白为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.am_rdbHasImmunity.Focus();
                            return true;
                        }
                        else if (this.m_txtListUnInoculate.Enabled && string.IsNullOrEmpty(this.m_txtListUnInoculate.Text))
                        {
                            MessageBox.Show("免疫史--未接种原因为空，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.am_rdbHasImmunity.Focus();
                            return true;
                        }
                        else if (this.m_dtpFirInjection.Enabled && this.m_dtpFirInjection.Text == "    年  月  日")
                        {
                            MessageBox.Show("免疫史--第一针接种时间，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.m_dtpFirInjection.Focus();
                            return true;
                        }
                        else if (this.m_dtpSecInjection.Enabled && this.m_dtpSecInjection.Text == "    年  月  日")
                        {
                            MessageBox.Show("免疫史--第二针接种时间，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.m_dtpSecInjection.Focus();
                            return true;
                        }
                        else if (this.m_dtpThrInjection.Enabled && this.m_dtpThrInjection.Text == "    年  月  日")
                        {
                            MessageBox.Show("免疫史--第三针接种时间，请填写！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.m_dtpThrInjection.Focus();
                            return true;
                        }
                    }
                }

                // Reached only when all of the checks above passed, so the value is false.
                return result;
            }
        }

        /// <summary>
        /// Sets DialogResult to No when _m_blnIsSaveFirst is set and to Yes otherwise, then closes
        /// the form.
        /// </summary>
        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            if (this._m_blnIsSaveFirst)
            {
                this.DialogResult = DialogResult.No;
            }
            else
            {
                this.DialogResult = DialogResult.Yes;
            }
            this.Close();
        }
        #region 病毒性肝炎

        /// <summary>
        /// 初始化多个控件
        /// </summary>
        private void m_mthInitOtherTxtListView()
        {
            // Each dictionary pick list gets two columns: a code column 60 wide bound to
            // dictdefinecode_vchr and a name column 120 wide bound to dictname_vchr. The rows
            // returned by the matching GetListDataSource method must carry these field names.
            clsColumns_VO[] p_objArrColumnHead;

            // A new column array is built for each list instead of reusing the previous one, so no
            // two lists share the same array object.
            p_objArrColumnHead = new clsColumns_VO[]{
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("报告分类","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListReportType.m_mthInitListView(p_objArrColumnHead);

            p_objArrColumnHead = new clsColumns_VO[]{
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("性别","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListSex.m_mthInitListView(p_objArrColumnHead);

            p_objArrColumnHead = new clsColumns_VO[]{
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("民族","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListNation.m_mthInitListView(p_objArrColumnHead);

            p_objArrColumnHead = new clsColumns_VO[]{
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("居住地","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListAddType.m_mthInitListView(p_objArrColumnHead);

            p_objArrColumnHead = new clsColumns_VO[]{
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("职业","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListCareer.m_mthInitListView(p_objArrColumnHead);

            p_objArrColumnHead = new clsColumns_VO[]{
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("文化程度","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListCulture.m_mthInitListView(p_objArrColumnHead);

            p_objArrColumnHead = new clsColumns_VO[]{
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("原因","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListUnInoculate.m_mthInitListView(p_objArrColumnHead);

            p_objArrColumnHead = new clsColumns_VO[]{
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("婚姻状况","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListMarriage.m_mthInitListView(p_objArrColumnHead);
        }

        /// <summary>
        /// Sets up the diagnosis and diagnosing-unit lists with the same two-column dictionary
        /// layout.
        /// </summary>
        private void m_mthInitSecondTxtListView()
        {
            clsColumns_VO[] p_objArrColumnHead;
            p_objArrColumnHead = new clsColumns_VO[]{
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("临床诊断","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListDiagnose.m_mthInitListView(p_objArrColumnHead);

            p_objArrColumnHead = new clsColumns_VO[]{
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("诊断单位","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListDiagUnit.m_mthInitListView(p_objArrColumnHead);
        }

        /// <summary>
        /// The investigator and reviewer lists bind to empno_chr and lastname_vchr instead of the
        /// dictionary fields, because their rows come from the employee table.
        /// </summary>
        private void m_mthInitThirdTxtListView()
        {
            clsColumns_VO[] p_objArrColumnHead;
            p_objArrColumnHead = new clsColumns_VO[]{
                new clsColumns_VO("编码","empno_chr",HorizontalAlignment.Left,60),
                new clsColumns_VO("调查者","lastname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListChker.m_mthInitListView(p_objArrColumnHead);
            p_objArrColumnHead = new clsColumns_VO[]{
                new clsColumns_VO("编码","empno_chr",HorizontalAlignment.Left,60),
                new clsColumns_VO("审核者","lastname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListExaminanter.m_mthInitListView(p_objArrColumnHead);
        }

        /// <summary>
        /// Sets up the final case classification list, which reads the same dictionary kind as the
        /// report-type list.
        /// </summary>
        private void m_mthInitForthTxtListView()
        {
            clsColumns_VO[] p_objArrColumnHead;
            p_objArrColumnHead = new clsColumns_VO[]{
                new clsColumns_VO("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
                new clsColumns_VO("病例最终分类","dictname_vchr",HorizontalAlignment.Left,120)};
            this.m_txtListLastType.m_mthInitListView(p_objArrColumnHead);
        }

        /// <summary>
        /// Every dictionary source method follows one pattern. It returns null while the dictionary
        /// table is not loaded. Otherwise it sets a row filter on the table's shared DefaultView
        /// and copies the matching rows out with ToTable. Each call overwrites the filter left by
        /// the previous one, and each list gets its own copied table. This list uses the kind
        /// stored at index 6 of _m_intDictKindArr.
        /// </summary>
        private DataTable m_txtListSex_GetListDataSource()
        {
            if (_m_objController.m_dtDictSet == null)
                return null;

            // The kind value is appended without quotes, so dictkind_chr is compared directly with
            // the array entry's text.
            _m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=" + _m_objController._m_intDictKindArr[6].ToString();
            return _m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Uses the kind at index 1 of _m_intDictKindArr.
        /// </summary>
        private DataTable m_txtListLastType_GetListDataSource()
        {
            if (_m_objController.m_dtDictSet == null)
                return null;

            _m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=" + _m_objController._m_intDictKindArr[1].ToString();
            return _m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Also uses index 1, the same kind as the final classification list, so both lists offer
        /// the same rows.
        /// </summary>
        private DataTable m_txtListReportType_GetListDataSource()
        {
            if (_m_objController.m_dtDictSet == null)
                return null;

            _m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=" + _m_objController._m_intDictKindArr[1].ToString();
            return _m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Uses the kind at index 2 of _m_intDictKindArr.
        /// </summary>
        private DataTable m_txtListAddType_GetListDataSource()
        {
            if (_m_objController.m_dtDictSet == null)
                return null;

            _m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=" + _m_objController._m_intDictKindArr[2].ToString();
            return _m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Uses the kind at index 8 of _m_intDictKindArr.
        /// </summary>
        private DataTable m_txtListCulture_GetListDataSource()
        {
            if (_m_objController.m_dtDictSet == null)
                return null;

            _m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=" + _m_objController._m_intDictKindArr[8].ToString();
            return _m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Uses the kind at index 0 of _m_intDictKindArr.
        /// </summary>
        private DataTable m_txtListNation_GetListDataSource()
        {
            if (_m_objController.m_dtDictSet == null)
                return null;

            _m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=" + _m_objController._m_intDictKindArr[0].ToString();
            return _m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Uses the kind at index 7 of _m_intDictKindArr.
        /// </summary>
        private DataTable m_txtListCareer_GetListDataSource()
        {
            if (_m_objController.m_dtDictSet == null)
                return null;

            _m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=" + _m_objController._m_intDictKindArr[7].ToString();
            return _m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Uses the kind at index 9 of _m_intDictKindArr.
        /// </summary>
        private DataTable m_txtListMarriage_GetListDataSource()
        {
            if (_m_objController.m_dtDictSet == null)
                return null;

            _m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=" + _m_objController._m_intDictKindArr[9].ToString();
            return _m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Uses the kind at index 5 of _m_intDictKindArr.
        /// </summary>
        private DataTable m_txtListUnInoculate_GetListDataSource()
        {
            if (_m_objController.m_dtDictSet == null)
                return null;

            _m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=" + _m_objController._m_intDictKindArr[5].ToString();
            return _m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Uses the kind at index 4 of _m_intDictKindArr.
        /// </summary>
        private DataTable m_txtListDiagnose_GetListDataSource()
        {
            if (_m_objController.m_dtDictSet == null)
                return null;

            _m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=" + _m_objController._m_intDictKindArr[4].ToString();
            return _m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Uses the kind at index 3 of _m_intDictKindArr.
        /// </summary>
        private DataTable m_txtListDiagUnit_GetListDataSource()
        {
            if (_m_objController.m_dtDictSet == null)
                return null;

            _m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=" + _m_objController._m_intDictKindArr[3].ToString();
            return _m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        /// <summary>
        /// Returns the controller's employee table itself rather than a filtered copy, or null when
        /// it is not loaded. Both employee lists therefore receive the same table object.
        /// </summary>
        private DataTable m_txtListChker_GetListDataSource()
        {
            if (_m_objController.m_dtEmployee != null)
            {
                return _m_objController.m_dtEmployee;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same source as the investigator list, so both lists show the same employees.
        /// </summary>
        private DataTable m_txtListExaminanter_GetListDataSource()
        {
            if (_m_objController.m_dtEmployee != null)
            {
                return _m_objController.m_dtEmployee;
            }
            else
            {
                return null;
            }
        }

        // 设置界面显示
        public void m_mthSetView(clsVirusHepatitisRecord_VO m_objInfectionVo)
        {
            // A null record leaves every field on the form as it was.
            if (m_objInfectionVo != null)
            {
                _m_strPatientId = m_objInfectionVo.m_strPatientId_chr;
                // Convert.ToDateTime throws FormatException if the stored record date cannot be
                // parsed, and the rest of the form then stays unfilled.
                _m_dtRecordDate = Convert.ToDateTime(m_objInfectionVo.m_strRecordDate);
                // The value of system parameter 8004 serves twice: as the prefix of a generated
                // case code and as the county/area code.
                string m_strYear = clsGlobalParameterSettingTool.s_strGetSysParameterValue("8004", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // An existing case code is kept, trimmed. Otherwise a code is built from the
                // parameter value followed by the birthday as yyyyMMdd, e.g. prefix "X" and
                // 1985-07-09 give "X19850709". The birthday is not checked here, so
                // DateTime.MinValue yields the suffix "00010101".
                if (!string.IsNullOrEmpty(m_objInfectionVo.m_strCasecode_chr))
                    m_txtDiseaseNo.Text = m_objInfectionVo.m_strCasecode_chr.Trim();
                else
                {
                    string m_strBirthday = m_objInfectionVo.m_datPatientBirthday_dat.ToString("yyyyMMdd");
                    m_txtDiseaseNo.Text = m_strYear + m_strBirthday;
                }
                m_txtAreaNo.Text = m_strYear;
                this.m_txtPatientName.Text = m_objInfectionVo.m_strPatientname_vchr;
                // Looks up the sex by matching dictseqid_chr against the record's sex number as
                // text. DataTable.Select searches the whole table, so the RowFilter left on
                // DefaultView by the list sources does not narrow it. Only exactly one match fills
                // the text and Value; no match or several matches leave the field unchanged.
                if (_m_objController.m_dtDictSet != null)
                {
                    DataRow[] drSetRs = _m_objController.m_dtDictSet.Select("dictseqid_chr='" + m_objInfectionVo.m_intPatientSex_int.ToString() + "'");
                    if (drSetRs != null && drSetRs.Length == 1)
                    {
                        this.m_txtListSex.Text = drSetRs[0]["dictname_vchr"].ToString();
                        m_txtListSex.Value = drSetRs[0]["dictseqid_chr"].ToString();
                    }
                }
                // Selects buttons in the two reporting-organisation panels from the record's level
                // and type numbers, as positions.
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons1_4, m_objInfectionVo.m_intReportorGaniLevel_int);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons1_3, m_objInfectionVo.m_intReportorGaniType_int);
                // The birthday is shown only when it is known. Otherwise the picker keeps its
                // current text, and validation may then report it as empty.
                if (m_objInfectionVo.m_datPatientBirthday_dat != DateTime.MinValue)
                {
                    this.m_dtpBirthDat.Text = m_objInfectionVo.m_datPatientBirthday_dat.ToString("yyyy年MM月dd日");
                }
                // The career is filled by the same exact-one-match dictionary lookup as the sex.
                if (_m_objController.m_dtDictSet != null)
                {
                    DataRow[] drSetRs = _m_objController.m_dtDictSet.Select("dictseqid_chr='" + m_objInfectionVo.m_intWorkType_int.ToString() + "'");
                    if (drSetRs != null && drSetRs.Length == 1)
                    {
                        this.m_txtListCareer.Text = drSetRs[0]["dictname_vchr"].ToString();
                        m_txtListCareer.Value = drSetRs[0]["dictseqid_chr"].ToString();
                    }
                }
            }
        }

        #endregion

        #region 传染病
        /// <summary>
        /// 设置界面显示
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthSetView(clsInfectionRecord_VO p_objRecord)
        {
            // Fills the form from an infectious-disease record. The sex and career come straight
            // from the record instead of a dictionary lookup. A null record changes nothing.
            if (p_objRecord != null)
            {
                //绑定唯一识别值
                this._m_strPatientId = p_objRecord.m_strPatientID_chr;
                // As in the hepatitis variant, an unparsable record date throws here before any
                // field is filled.
                this._m_dtRecordDate = Convert.ToDateTime(p_objRecord.m_strRecordDate_dat);

                //获取系统年
                string m_strYear = clsGlobalParameterSettingTool.s_strGetSysParameterValue("8004", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                //绑定出生年月日
                if (p_objRecord.m_dtmBirthday_dat != DateTime.MinValue)
                {
                    // The case code is generated only when the birthday is known, and there is no
                    // check for an existing code. Without a birthday the case code box keeps
                    // whatever text it already held.
                    string m_strBirthday = p_objRecord.m_dtmBirthday_dat.ToString("yyyyMMdd");
                    m_txtDiseaseNo.Text = m_strYear + m_strBirthday;
                }
                // The area code is set from the same system parameter whether or not a case code
                // was generated.
                m_txtAreaNo.Text = m_strYear;
                this.m_txtPatientName.Text = p_objRecord.m_strPatientName_vchr;
                // The sex's display text and its number are copied from two separate record
                // fields. They stay consistent only if the record carries a matching pair.
                this.m_txtListSex.Text = p_objRecord.m_strPatientSex;
                m_txtListSex.Value = p_objRecord.m_intPatientSex_int.ToString();
                if (p_objRecord.m_dtmBirthday_dat != DateTime.MinValue)
                {
                    this.m_dtpBirthDat.Text = p_objRecord.m_dtmBirthday_dat.ToString("yyyy年MM月dd日");
                }
                // The career name and number are copied the same way, unchecked against the
                // dictionary, so the list's Value may not match any dictionary row.
                this.m_txtListCareer.Text = p_objRecord.m_strPatientCareer;
                m_txtListCareer.Value = p_objRecord.m_intPatientCareer_int.ToString();
            }
        }
        #endregion
    }
}
