/*
 * Partial of the chronic-disease management control that holds per-tab logic for hypertension,
 * occupational lung disease, diabetes, coronary heart disease and tumour pages. The hypertension
 * methods copy values between on-screen controls, grid rows and record objects in both directions,
 * so each loader has a matching reader that must be kept in step with it. Every other page has an
 * init method that resets its change flags, turns off grid column auto-generation, attaches
 * context menus, asks the shared controller to load a dictionary table and sets up a code-and-name
 * list view. Each page's list-source method then filters that controller table, so it returns rows
 * only after the matching init has run. The two scoring handlers keep two sub-scores and their
 * total as text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicDiseasesManageMain : UserControl, IWorkItem
    {
        #region 事件处理方法
        #region 高血压页
        /// <summary>
        /// Fills the hypertension main-record controls from a loaded record; each coded field goes
        /// into a control's Value while its display string goes into Text, and
        /// m_mthGetHBMainRecordVO reads the same pairs back.
        /// </summary>
        private void m_mthSetHBMainRecord(clsHBMainRecord_VO p_objRecord)
        {
            m_dtpStartTime.Text = p_objRecord.m_strSTARTDATE_DAT;
            // The record object itself is parked on the date picker's Tag, so later code can reach
            // the record that was loaded, not just its displayed values.
            m_dtpStartTime.Tag = p_objRecord;
            m_txtSyndrome.Value = p_objRecord.m_strSYNDROME_VCHR;
            m_txtSyndrome.Text = p_objRecord.m_strSYNDROME_TEXT;
            m_txtCorrelationIllness.Value = p_objRecord.m_strCORRELATIONILLNESS_VCHR;
            m_txtCorrelationIllness.Text = p_objRecord.m_strCORRELATIONILLNESS_TEXT;
            m_txtMedication.Value = p_objRecord.m_strMEDICATION_VCHR;
            m_txtMedication.Text = p_objRecord.m_strMEDICATION_TEXT;
            m_txtType.Value = p_objRecord.m_strTYPE_VCHR;
            m_txtType.Text = p_objRecord.m_strTYPE_TEXT;
            m_txtCurrentStatus.Value = p_objRecord.m_strCURRENTSTATUS_VCHR;
            m_txtCurrentStatus.Text = p_objRecord.m_strCURRENTSTATUS_TEXT;
            // Cleared last, after every control is filled, so the page counts as unchanged right
            // after loading, whatever the assignments above did to the flag.
            m_blnIsChangeArr[0] = false;

        }
        /// <summary>
        /// Reverse of m_mthSetHBMainRecord: writes the current control contents into an existing
        /// record, so the caller must pass a non-null object; the start date is stored as the
        /// picker's display text, not as a parsed date.
        /// </summary>
        private void m_mthGetHBMainRecordVO(ref clsHBMainRecord_VO p_objRecord)
        {
            p_objRecord.m_strSTARTDATE_DAT = m_dtpStartTime.Text;

            p_objRecord.m_strSYNDROME_TEXT = m_txtSyndrome.Text;
            p_objRecord.m_strSYNDROME_VCHR = m_txtSyndrome.Value;

            p_objRecord.m_strCORRELATIONILLNESS_TEXT = m_txtCorrelationIllness.Text;
            p_objRecord.m_strCORRELATIONILLNESS_VCHR = m_txtCorrelationIllness.Value;

            p_objRecord.m_strMEDICATION_TEXT = m_txtMedication.Text;
            p_objRecord.m_strMEDICATION_VCHR = m_txtMedication.Value;

            p_objRecord.m_strTYPE_TEXT = m_txtType.Text;
            p_objRecord.m_strTYPE_VCHR = m_txtType.Value;

            p_objRecord.m_strCURRENTSTATUS_TEXT = m_txtCurrentStatus.Text;
            p_objRecord.m_strCURRENTSTATUS_VCHR = m_txtCurrentStatus.Value;

        }

        /// <summary>
        /// Builds the SOAP follow-up record from the question-page text boxes, keeping the checked
        /// date as the picker's display text.
        /// </summary>
        private void m_mthGetHBSoapVO(ref clsHBRecordSOAP_VO p_objRecord)
        {
            p_objRecord.m_strCHECKEDDATE_DAT = m_dtpHypQuesDate.Text;
            // The main-question flag is always written as 1 here, whatever the page shows.
            p_objRecord.m_intMAINQUESTION_INT = 1;
            p_objRecord.m_strSUBJECTIVEINFO_VCHR = m_txtSubjectiveInfo.Text;
            p_objRecord.m_strIMPERSONALITYINFO_VCHR = m_txtImpersonalityInfo.Text;
            p_objRecord.m_strEVALUATE_VCHR = m_txtEvaluate.Text;
            p_objRecord.m_strPLAN_VCHR = m_txtPlan.Text;
        }

        /// <summary>
        /// Fills the effect-evaluation record from the grading controls.
        /// </summary>
        private void m_mthGetHBEffect(ref clsHBEffecteValuate_VO p_objRecord)
        {
            // Only the year of the grading date is kept as an integer; the picker's text has to
            // parse as a date under the current culture, or Convert.ToDateTime throws
            // FormatException.
            p_objRecord.m_intEVALUATEDATE_INT = Convert.ToDateTime(m_dtpGradeDate.Text).Year;
            p_objRecord.m_strSYNDROME_VCHR = m_txtGradeSyndrome.Value;
            p_objRecord.m_strSYNDROME_TEXT = m_txtGradeSyndrome.Text;
            p_objRecord.m_strCASEDATE_DAT = m_dtpCaseDate.Text;
            // The checkbox state is stored as 1 for checked and 0 otherwise.
            p_objRecord.m_intSYSMANAGE_INT = m_chkSysManage.Checked == true ? 1 : 0;
            p_objRecord.m_strEATDURG_TEXT = m_txtEatDurg.Text;
            p_objRecord.m_strEATDURG_VCHR = m_txtEatDurg.Value;

        }

        /// <summary>
        /// Copies one hypertension follow-up grid row into a flow record, looking up cells by
        /// column name, so renaming a grid column breaks this lookup and m_mthSetDrFromVO together.
        /// </summary>
        private void m_mthGetFlowVODr(DataGridViewRow p_dr, ref clsHBRecordFlow_VO p_objRecord)
        {
            // Cells read through Value.ToString() need a non-null value, or a
            // NullReferenceException is thrown; numeric cells go through Convert, which turns a
            // null cell into 0 but throws on text that is not a number.
            p_objRecord.m_strINHABITANTID_CHR = p_dr.Cells["m_colHBFlowInID"].Value.ToString();
            p_objRecord.m_strRECORDDATE_DAT = p_dr.Cells["m_colHBFlowRecordDat"].Value.ToString();
            // The checked date is parsed from the cell and written back as four-digit year,
            // two-digit month and two-digit day with Chinese unit characters, while the record
            // date just above keeps whatever string the cell's value produces.
            p_objRecord.m_strCHECKEDDATE_DAT = Convert.ToDateTime(p_dr.Cells["m_colCheckedDate"].Value).ToString("yyyy年MM月dd日");
            p_objRecord.m_strSYMPTOM_VCHR = p_dr.Cells["m_colSymptom"].Value.ToString();
            // Stature and both blood-pressure cells are stored as integers, so Convert.ToInt32
            // rounds a fractional cell value; weight, the weight index and the four lipid values
            // stay as doubles.
            p_objRecord.m_intSTATURE_INT = Convert.ToInt32(p_dr.Cells["m_colStature"].Value);
            p_objRecord.m_dblAVOIRDUPOIS_INT = Convert.ToDouble(p_dr.Cells["m_colWeight"].Value);
            p_objRecord.m_dblHEALTHSTATUS_INT = Convert.ToDouble(p_dr.Cells["m_colWeightExponential"].Value);
            p_objRecord.m_intSHRINK_INT = Convert.ToInt32(p_dr.Cells["m_colBloodPinch"].Value);
            p_objRecord.m_intEXTEND_INT = Convert.ToInt32(p_dr.Cells["m_colExtend"].Value);
            p_objRecord.m_strAUSCULTATEHEART_VCHR = p_dr.Cells["m_colAuscultateHeart"].Value.ToString();
            p_objRecord.m_strEYEGROUND_VCHR = p_dr.Cells["m_colEyeground"].Value.ToString();
            p_objRecord.m_strCARDIOGRAM_VCHR = p_dr.Cells["m_colCardiogram"].Value.ToString();
            p_objRecord.m_strEMICTIONROUTINE_VCHR = p_dr.Cells["m_colEmictionRoutine"].Value.ToString();
            p_objRecord.m_dblCHOLESTERIN_INT = Convert.ToDouble(p_dr.Cells["m_colCholesterin"].Value);
            p_objRecord.m_dblGLYCERIN_INT = Convert.ToDouble(p_dr.Cells["m_colGlycerin"].Value);
            p_objRecord.m_dblLOWLIPOPROTEIN_INT = Convert.ToDouble(p_dr.Cells["m_colLowLipoprotein"].Value);
            p_objRecord.m_dblHIGHLIPOPROTEIN_INT = Convert.ToDouble(p_dr.Cells["m_colHighLipoprotein"].Value);
            // The two "other" columns cross over: m_colCheckedOther feeds the chemistry-other
            // field and m_colOther feeds the checked-other field; m_mthSetDrFromVO uses the same
            // crossing, so a round trip keeps each value in its column.
            p_objRecord.m_strCHYMISTRYOTHER_VCHR = p_dr.Cells["m_colCheckedOther"].Value.ToString();
            p_objRecord.m_strCHECKEDOTHER_VCHR = p_dr.Cells["m_colOther"].Value.ToString();
            p_objRecord.m_strTREATMENT_VCHR = p_dr.Cells["m_colTreatment"].Value.ToString();
            p_objRecord.m_strHEALTHINSTRUCT_VCHR = p_dr.Cells["m_colHealthInstruct"].Value.ToString();
            p_objRecord.m_strDUTYDOCTORID_CHR = p_dr.Cells["m_colDutyDocId"].Value.ToString();
            p_objRecord.m_strDUTYDOCTORName = p_dr.Cells["m_colDutyDoctor"].Value.ToString();
        }
        /// <summary>
        /// Inverse of m_mthGetFlowVODr: writes a flow record into a grid row using the same column
        /// names and the same crossed "other" mapping.
        /// </summary>
        private void m_mthSetDrFromVO(clsHBRecordFlow_VO p_objRecord, ref DataGridViewRow p_dr)
        {
            p_dr.Cells["m_colHBFlowInID"].Value = p_objRecord.m_strINHABITANTID_CHR;
            // Both date strings are parsed back into DateTime values, so these two cells hold
            // dates rather than text; a string that does not parse throws FormatException.
            p_dr.Cells["m_colHBFlowRecordDat"].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);
            p_dr.Cells["m_colCheckedDate"].Value = Convert.ToDateTime(p_objRecord.m_strCHECKEDDATE_DAT);
            p_dr.Cells["m_colSymptom"].Value = p_objRecord.m_strSYMPTOM_VCHR;
            p_dr.Cells["m_colStature"].Value = p_objRecord.m_intSTATURE_INT;
            p_dr.Cells["m_colWeight"].Value = p_objRecord.m_dblAVOIRDUPOIS_INT;
            p_dr.Cells["m_colWeightExponential"].Value = p_objRecord.m_dblHEALTHSTATUS_INT;
            p_dr.Cells["m_colBloodPinch"].Value = p_objRecord.m_intSHRINK_INT;
            p_dr.Cells["m_colExtend"].Value = p_objRecord.m_intEXTEND_INT;
            p_dr.Cells["m_colAuscultateHeart"].Value = p_objRecord.m_strAUSCULTATEHEART_VCHR;
            p_dr.Cells["m_colEyeground"].Value = p_objRecord.m_strEYEGROUND_VCHR;
            p_dr.Cells["m_colCardiogram"].Value = p_objRecord.m_strCARDIOGRAM_VCHR;
            p_dr.Cells["m_colEmictionRoutine"].Value = p_objRecord.m_strEMICTIONROUTINE_VCHR;
            p_dr.Cells["m_colCholesterin"].Value = p_objRecord.m_dblCHOLESTERIN_INT;
            p_dr.Cells["m_colGlycerin"].Value = p_objRecord.m_dblGLYCERIN_INT;
            p_dr.Cells["m_colLowLipoprotein"].Value = p_objRecord.m_dblLOWLIPOPROTEIN_INT;
            p_dr.Cells["m_colHighLipoprotein"].Value = p_objRecord.m_dblHIGHLIPOPROTEIN_INT;
            p_dr.Cells["m_colCheckedOther"].Value = p_objRecord.m_strCHYMISTRYOTHER_VCHR;
            p_dr.Cells["m_colOther"].Value = p_objRecord.m_strCHECKEDOTHER_VCHR;
            p_dr.Cells["m_colTreatment"].Value = p_objRecord.m_strTREATMENT_VCHR;
            p_dr.Cells["m_colHealthInstruct"].Value = p_objRecord.m_strHEALTHINSTRUCT_VCHR;
            p_dr.Cells["m_colDutyDocId"].Value = p_objRecord.m_strDUTYDOCTORID_CHR;
            p_dr.Cells["m_colDutyDoctor"].Value = p_objRecord.m_strDUTYDOCTORName;
        }

        #endregion

        #region 职业肺病
        /// <summary>
        /// Sets up the occupational lung disease page; it has to run before
        /// m_txtCerType_GetListDataSource can return data, since it is what asks the controller to
        /// load the dictionary.
        /// </summary>
        private void m_mthInitCerPate()
        {
            // A fresh array of three change flags, all false, replaces any earlier one.
            m_blnCerIsChange = new bool[3];
            // With auto-generation off, the grids show only their designer-defined columns when a
            // data source is bound.
            m_dgvCerDesQuestion.AutoGenerateColumns = false;
            m_dgvCerFlow.AutoGenerateColumns = false;


            // The question grid gets a menu with a single delete item.
            ContextMenuStrip ctsm = new ContextMenuStrip();
            ToolStripMenuItem tsmiDel = new ToolStripMenuItem("删除记录");
            tsmiDel.Click += new EventHandler(m_tsmiCerQuesDel_Click);
            ctsm.Items.Add(tsmiDel);
            m_dgvCerDesQuestion.ContextMenuStrip = ctsm;

            // The variable is reused for a second menu, so the flow grid gets its own add, modify
            // and delete items in that order rather than sharing the question grid's menu.
            ctsm = new ContextMenuStrip();
            ToolStripMenuItem tsmiAdd = new ToolStripMenuItem("增加记录");
            tsmiAdd.Click += new EventHandler(m_tsmiCerFlowAdd_Click);
            ToolStripMenuItem tsmiModify = new ToolStripMenuItem("修改记录");
            tsmiModify.Click += new EventHandler(m_tsmiCerFlowModify_Click);
            ToolStripMenuItem tsmiDeleteFlow = new ToolStripMenuItem("删除记录");
            tsmiDeleteFlow.Click += new EventHandler(m_tsmiCerFlowDel_Click);
            ctsm.Items.Add(tsmiAdd);
            ctsm.Items.Add(tsmiModify);
            ctsm.Items.Add(tsmiDeleteFlow);
            m_dgvCerFlow.ContextMenuStrip = ctsm;

            // Loads the dictionary table that the list-source method below filters.
            m_objController.m_mthGetCerDictRecord();

            // The two list-view columns bind to dictid_chr and dictname_vchr, the code and name
            // columns of the filtered dictionary table, at widths of 40 and 90.
            clsColumns_VO[] staticcolumns = new clsColumns_VO[] {
                new clsColumns_VO("编码", "dictid_chr", HorizontalAlignment.Left, 40),
                new clsColumns_VO("类型", "dictname_vchr", HorizontalAlignment.Left, 90)
            };
            m_txtCerType.m_mthInitListView(staticcolumns);
        }

        /// <summary>
        /// Copies the resident's ID, name, sex, birthday, phone and address from the base-info
        /// object into this page's text boxes, as plain text with no formatting.
        /// </summary>
        private void m_mthSetCerBaseInfo(clsChrInBasInfo p_objBaseInfo)
        {
            m_txtCerInhabitantID.Text = p_objBaseInfo.m_strInhabitantID;
            m_txtCerInhabitantName.Text = p_objBaseInfo.m_strInhabitantName;
            m_txtCerInhabitantSex.Text = p_objBaseInfo.m_strSex;
            m_txtCerBirthDay.Text = p_objBaseInfo.m_strBirthday;
            m_txtCerPhone.Text = p_objBaseInfo.m_strPhoneNum;
            m_txtCerHomeAddress.Text = p_objBaseInfo.m_strAddress;
        }
        private void m_tsmiCerFlowDel_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiCerFlowModify_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiCerFlowAdd_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiCerQuesDel_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// List source for the occupational type picker: filters the controller's dictionary table
        /// down to one dictionary kind and returns the result.
        /// </summary>
        private DataTable m_txtCerType_GetListDataSource()
        {
            if (m_objController.m_dtCerRecordDict != null)
            {
                // The filter is set on the table's shared DefaultView and stays in place after
                // this call, so any other reader of that view sees the filtered rows too.
                m_objController.m_dtCerRecordDict.DefaultView.RowFilter = "dictkind_chr = 0000000092";
                // ToTable returns a new table holding only the filtered rows, so the picker gets
                // its own copy instead of the live view.
                return m_objController.m_dtCerRecordDict.DefaultView.ToTable();
            }
            // Returns null when the dictionary has not been loaded, which is the case before
            // m_mthInitCerPate has run.
            return null;
        }

        private void m_txtCerInhabitantID_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps a running body sub-score: the value of a radio button is added when it is checked
        /// and subtracted when it is unchecked, and the total box is recomputed each time.
        /// </summary>
        private void m_mthBodyMarking_Changed(object sender, EventArgs e)
        {
            // Calls from any control other than a RadioButton are ignored.
            if (!(sender is RadioButton))
                return;
            RadioButton rtb = sender as RadioButton;
            // The score comes from the first character of the button's text, so every wired
            // button's caption must start with a digit from 0 to 9; otherwise Convert.ToInt32
            // throws FormatException.
            int value = Convert.ToInt32(rtb.Text.Substring(0, 1));
            int m_intBody = 0;
            int m_intMain = 0;
            // TryParse leaves 0 when a box is empty or not a number, so a blank sub-score counts
            // as zero in the total.
            int.TryParse(m_txtBodyMarking.Text, out m_intBody);
            int.TryParse(m_txtMainMarking.Text, out m_intMain);
            // Example of the uncheck path: body "5", main "4", and a button whose text starts with
            // "2" losing its check gives body 3 and total 7.
            if (rtb.Checked == false)
            {
                // When unchecking, a blank body box leaves everything unchanged, so nothing is
                // subtracted from an unset score and the total box is not touched.
                if (string.IsNullOrEmpty(m_txtBodyMarking.Text))
                    return;
                m_intBody -= value;
                m_txtBodyMarking.Text = Convert.ToString(m_intBody);
                m_txtCerTotal.Text = Convert.ToString(m_intBody + m_intMain);
            }
            else
            {
                // Check path: body "3", main "4", and a button whose text starts with "2" being
                // checked gives body 5 and total 9. When selection moves between two buttons in a
                // group and both fire, the pair of calls nets the difference of their values.
                m_intBody = value + m_intBody;
                m_txtBodyMarking.Text = Convert.ToString(m_intBody);
                m_txtCerTotal.Text = Convert.ToString(m_intBody + m_intMain);
            }
        }

        /// <summary>
        /// Same scoring logic as m_mthBodyMarking_Changed with the roles swapped: this one changes
        /// the main sub-score, and both write their total into the same box as body plus main.
        /// </summary>
        private void m_mthMainMark_Changed(object sender, EventArgs e)
        {
            if (!(sender is RadioButton))
                return;
            RadioButton rtb = sender as RadioButton;
            int value = Convert.ToInt32(rtb.Text.Substring(0, 1));
            int m_intBody = 0;
            int m_intMain = 0;
            int.TryParse(m_txtBodyMarking.Text, out m_intBody);
            int.TryParse(m_txtMainMarking.Text, out m_intMain);
            if (rtb.Checked == false)
            {
                // When unchecking, a blank main box leaves everything unchanged, so a value is
                // never subtracted from an unset score.
                if (string.IsNullOrEmpty(m_txtMainMarking.Text))
                    return;
                m_intMain -= value;
                m_txtMainMarking.Text = Convert.ToString(m_intMain);
                m_txtCerTotal.Text = Convert.ToString(m_intBody + m_intMain);
            }
            else
            {
                m_intMain = value + m_intMain;
                m_txtMainMarking.Text = Convert.ToString(m_intMain);
                m_txtCerTotal.Text = Convert.ToString(m_intBody + m_intMain);
            }
        }

        #endregion

        #region 糖尿病
        /// <summary>
        /// Sets up the diabetes page in the same way as the occupational lung disease page, but
        /// with four grids and the diabetes dictionary; it has to run before
        /// m_txtDiabetesType_GetListDataSource returns data.
        /// </summary>
        private void m_mthInitDiaPage()
        {
            // Three change flags for this page, all reset to false.
            m_blnDiaIsChange = new bool[3];
            m_dgvDiaDesQuestion.AutoGenerateColumns = false;
            m_dgvDiaFlow.AutoGenerateColumns = false;
            m_dgvDiaAppraise.AutoGenerateColumns = false;
            m_dgvDiaTreammentDetial.AutoGenerateColumns = false;

            // The question grid's menu holds only a delete item; its text is set through the
            // property rather than the constructor, with the same result.
            ContextMenuStrip ctsm = new ContextMenuStrip();
            ToolStripMenuItem tsmiQuestionDel = new ToolStripMenuItem();
            tsmiQuestionDel.Text = "删除记录";
            tsmiQuestionDel.Click += new EventHandler(m_tsmiDiaDelQues_Click);
            ctsm.Items.Add(tsmiQuestionDel);
            m_dgvDiaDesQuestion.ContextMenuStrip = ctsm;

            // The flow grid gets add, modify and delete items on a menu of its own.
            ctsm = new ContextMenuStrip();
            ToolStripMenuItem tsmiFlowAdd = new ToolStripMenuItem();
            tsmiFlowAdd.Text = "增加记录";
            tsmiFlowAdd.Click += new EventHandler(m_tsmiDiaFlowAdd_Click);

            ToolStripMenuItem tsmiFlowModify = new ToolStripMenuItem();
            tsmiFlowModify.Text = "修改记录";
            tsmiFlowModify.Click += new EventHandler(m_tsmidiaFlowModify_Click);

            ToolStripMenuItem tsmiFlowDel = new ToolStripMenuItem();
            tsmiFlowDel.Text = "删除记录";
            tsmiFlowDel.Click += new EventHandler(m_tsmiDiaFlowDel_Click);

            ctsm.Items.Add(tsmiFlowAdd);
            ctsm.Items.Add(tsmiFlowModify);
            ctsm.Items.Add(tsmiFlowDel);
            m_dgvDiaFlow.ContextMenuStrip = ctsm;

            // The treatment-detail grid gets a third menu with the same add, modify and delete
            // layout.
            ctsm = new ContextMenuStrip();
            ToolStripMenuItem tsmiDetailAdd = new ToolStripMenuItem("增加记录");
            tsmiDetailAdd.Click += new EventHandler(m_tsmiDiaDetailAdd_Click);

            ToolStripMenuItem tsmiDetailModify = new ToolStripMenuItem("修改记录");
            tsmiDetailModify.Click += new EventHandler(m_tsmiDiaDetailModify_Click);

            ToolStripMenuItem tsmiDetailDel = new ToolStripMenuItem("删除记录");
            tsmiDetailDel.Click += new EventHandler(m_tsmiDiaDetailDel_Click);
            ctsm.Items.Add(tsmiDetailAdd);
            ctsm.Items.Add(tsmiDetailModify);
            ctsm.Items.Add(tsmiDetailDel);
            m_dgvDiaTreammentDetial.ContextMenuStrip = ctsm;

            // The appraisal grid only gets a delete item.
            ctsm = new ContextMenuStrip();
            ToolStripMenuItem tsmiDiaAppraiseDel = new ToolStripMenuItem("删除记录");
            tsmiDiaAppraiseDel.Click += new EventHandler(m_tsmiDiaAppDel_Click);
            ctsm.Items.Add(tsmiDiaAppraiseDel);
            m_dgvDiaAppraise.ContextMenuStrip = ctsm;
            // Loads the diabetes dictionary table; only after this can the type picker's list
            // source return rows.
            m_objController.m_mthGetDiaDictRecord();

            clsColumns_VO[] staticcolumns = new clsColumns_VO[] {
                new clsColumns_VO("编码", "dictid_chr", HorizontalAlignment.Left, 40),
                new clsColumns_VO("类型", "dictname_vchr", HorizontalAlignment.Left, 90)
            };
            m_txtDiabetesType.m_mthInitListView(staticcolumns);
        }

        /// <summary>
        /// Copies the same six base-info fields as the other pages, here into the diabetes page's
        /// text boxes.
        /// </summary>
        private void m_mthSetDiaBaseInfo(clsChrInBasInfo p_objBaseInfo)
        {
            m_txtDiaInhabitantID.Text = p_objBaseInfo.m_strInhabitantID;
            m_txtDiaInhabitantName.Text = p_objBaseInfo.m_strInhabitantName;
            m_txtDiaInhabitantSex.Text = p_objBaseInfo.m_strSex;
            m_txtDiaBirthDay.Text = p_objBaseInfo.m_strBirthday;
            m_txtDiaPhone.Text = p_objBaseInfo.m_strPhoneNum;
            m_txtDiaHomeAddress.Text = p_objBaseInfo.m_strAddress;
        }
        private void m_txtDiaInhabitantID_DoubleClick(object sender, EventArgs e)
        {
        }

        private void m_tsmiDiaAppDel_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiDiaDetailDel_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiDiaDetailModify_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiDiaDetailAdd_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiDiaFlowDel_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmidiaFlowModify_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiDiaFlowAdd_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiDiaDelQues_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// List source for the diabetes type picker; it works like the occupational version but
        /// reads the diabetes dictionary with its own kind code, returns a filtered copy, and
        /// returns null until the dictionary is loaded.
        /// </summary>
        private DataTable m_txtDiabetesType_GetListDataSource()
        {
            if (m_objController.m_dtDiaRecordDict != null)
            {
                m_objController.m_dtDiaRecordDict.DefaultView.RowFilter = "dictkind_chr = 0000000091";
                return m_objController.m_dtDiaRecordDict.DefaultView.ToTable();
            }
            return null;
        }

        #endregion

        #region 冠心病
        /// <summary>
        /// Sets up the coronary heart disease page: two grids, each with its own context menu, then
        /// the dictionary load and the type picker's columns.
        /// </summary>
        private void m_mthInitChdPage()
        {
            // This page keeps two change flags, unlike the three on the diabetes and occupational
            // pages.
            m_blnChdIsChange = new bool[2];
            m_dgvCHDQuestion.AutoGenerateColumns = false;
            m_dgvCHDFlow.AutoGenerateColumns = false;



            // Each menu has its own variable, so the question and flow grids never share a
            // ContextMenuStrip.
            ContextMenuStrip ctsmQues = new ContextMenuStrip();
            ToolStripMenuItem tsmiDel = new ToolStripMenuItem("删除记录");
            tsmiDel.Click += new EventHandler(m_tsmiChdQuesDel_Click);
            ctsmQues.Items.Add(tsmiDel);
            m_dgvCHDQuestion.ContextMenuStrip = ctsmQues;

            ToolStripMenuItem tsmiAdd = new ToolStripMenuItem("增加记录");
            tsmiAdd.Click += new EventHandler(m_tsmiChdFlowAdd_Click);
            ToolStripMenuItem tsmiModify = new ToolStripMenuItem("修改记录");
            tsmiModify.Click += new EventHandler(m_tsmiChdFlowModify_Click);
            ToolStripMenuItem tsmiDeleteFlow = new ToolStripMenuItem("删除记录");
            tsmiDeleteFlow.Click += new EventHandler(m_tsmiChdFlowDel_Click);

            // Items go on the flow menu in add, modify, delete order, which is the order they
            // appear in.
            ContextMenuStrip ctsmFlow = new ContextMenuStrip();
            ctsmFlow.Items.Add(tsmiAdd);
            ctsmFlow.Items.Add(tsmiModify);
            ctsmFlow.Items.Add(tsmiDeleteFlow);
            m_dgvCHDFlow.ContextMenuStrip = ctsmFlow;


            // Loads the coronary dictionary that m_txtCHDType_GetListDataSource filters.
            m_objController.m_mthGetChdDictRecord();

            clsColumns_VO[] staticcolumns = new clsColumns_VO[] {
                new clsColumns_VO("编码", "dictid_chr", HorizontalAlignment.Left, 40),
                new clsColumns_VO("类型", "dictname_vchr", HorizontalAlignment.Left, 90)
            };
            m_txtCHDType.m_mthInitListView(staticcolumns);
        }

        /// <summary>
        /// Copies the six base-info fields into the coronary page's text boxes.
        /// </summary>
        private void m_mthSetChdBaseInfo(clsChrInBasInfo p_objBaseInfo)
        {
            m_txtCHDInhabitantID.Text = p_objBaseInfo.m_strInhabitantID;
            m_txtCHDInhabitantName.Text = p_objBaseInfo.m_strInhabitantName;
            m_txtCHDInhabitantSex.Text = p_objBaseInfo.m_strSex;
            m_txtCHDBirthDay.Text = p_objBaseInfo.m_strBirthday;
            m_txtCHDPhone.Text = p_objBaseInfo.m_strPhoneNum;
            m_txtCHDHomeAddress.Text = p_objBaseInfo.m_strAddress;
        }
        private void m_tsmiChdFlowDel_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiChdFlowModify_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiChdFlowAdd_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiChdQuesDel_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_txtCHDInhabitantID_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Coronary type list source: sets a lasting row filter on the coronary dictionary's
        /// default view, returns a copy of the matching rows, or returns null before the dictionary
        /// is loaded.
        /// </summary>
        private DataTable m_txtCHDType_GetListDataSource()
        {
            if (m_objController.m_dtChdRecordDict != null)
            {
                m_objController.m_dtChdRecordDict.DefaultView.RowFilter = "dictkind_chr = 0000000093";
                return m_objController.m_dtChdRecordDict.DefaultView.ToTable();
            }
            return null;
        }
        #endregion

        #region 肿瘤
        /// <summary>
        /// Tumour treatment list source; it follows the same pattern with the tumour dictionary and
        /// its own kind code, and returns null until m_mthInitTumPage has loaded that table.
        /// </summary>
        private DataTable m_txtTumTreament_GetListDataSource()
        {
            if (m_objController.m_dtTumRecordDict != null)
            {
                m_objController.m_dtTumRecordDict.DefaultView.RowFilter = "dictkind_chr = 0000000094";
                return m_objController.m_dtTumRecordDict.DefaultView.ToTable();
            }
            return null;
        }
        /// <summary>
        /// Sets up the tumour page: turns off column auto-generation, adds a delete-only menu on
        /// the question grid and an add, modify, delete menu on the flow grid, loads the dictionary
        /// and sets the treatment picker's columns.
        /// </summary>
        private void m_mthInitTumPage()
        {
            // Two change flags for this page, both reset to false.
            m_blnTumIsChange = new bool[2];

            m_dgvTumQuestion.AutoGenerateColumns = false;
            m_dgvTumFlow.AutoGenerateColumns = false;


            ContextMenuStrip ctsm = new ContextMenuStrip();
            ToolStripMenuItem tsmiDel = new ToolStripMenuItem("删除记录");
            tsmiDel.Click += new EventHandler(m_tsmiTumQuesDel_Click);
            ctsm.Items.Add(tsmiDel);
            m_dgvTumQuestion.ContextMenuStrip = ctsm;

            ToolStripMenuItem tsmiAdd = new ToolStripMenuItem("增加记录");
            tsmiAdd.Click += new EventHandler(m_tsmiTumFlowAdd_Click);
            ToolStripMenuItem tsmiModify = new ToolStripMenuItem("修改记录");
            tsmiModify.Click += new EventHandler(m_tsmiTumFlowModify_Click);
            ToolStripMenuItem tsmiDeleteFlow = new ToolStripMenuItem("删除记录");
            tsmiDeleteFlow.Click += new EventHandler(m_tsmiTumFlowDel_Click);

            ContextMenuStrip ctsmFlow = new ContextMenuStrip();
            ctsmFlow.Items.Add(tsmiAdd);
            ctsmFlow.Items.Add(tsmiModify);
            ctsmFlow.Items.Add(tsmiDeleteFlow);
            m_dgvTumFlow.ContextMenuStrip = ctsmFlow;


            // Loads the tumour dictionary that the treatment picker's list source filters.
            m_objController.m_mthGetTumDictRecord();

            clsColumns_VO[] staticcolumns = new clsColumns_VO[] {
                new clsColumns_VO("编码", "dictid_chr", HorizontalAlignment.Left, 40),
                new clsColumns_VO("类型", "dictname_vchr", HorizontalAlignment.Left, 90)
            };
            // The treatment picker uses the same code and name columns as the other pages'
            // pickers.
            m_txtTumTreament.m_mthInitListView(staticcolumns);
        }

        /// <summary>
        /// Copies the six base-info fields into the tumour page's text boxes.
        /// </summary>
        private void m_mthSetTumBaseInfo(clsChrInBasInfo p_objBaseInfo)
        {
            m_txtTumInhabitantID.Text = p_objBaseInfo.m_strInhabitantID;
            m_txtTumInhabitantName.Text = p_objBaseInfo.m_strInhabitantName;
            m_txtTumInhabitantSex.Text = p_objBaseInfo.m_strSex;
            m_txtTumBirthDay.Text = p_objBaseInfo.m_strBirthday;
            m_txtTumPhone.Text = p_objBaseInfo.m_strPhoneNum;
            m_txtTumHomeAddress.Text = p_objBaseInfo.m_strAddress;
        }
        private void m_tsmiTumQuesDel_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiTumFlowAdd_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiTumFlowModify_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_tsmiTumFlowDel_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void m_txtTumInhabitantID_DoubleClick(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion
    }
}
