/*
 * A dialog that shows, fills in and saves one resident's death medical certificate through the
 * clsCtl_InhabitantdieProve controller. The record constructor clears the form and copies in the
 * resident's basic data. If the controller then holds a certificate for that resident, it is
 * loaded into the boxes. Pressing Enter in a cause-of-death box asks the controller for the ICD
 * code matching the typed name and fills the code box. Load reads a version setting that decides
 * which fields are required and how some labels read. Save checks those fields, builds a VO from
 * the view, and inserts or updates depending on the record id kept in m_dtpDieDate.Tag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
namespace jalmeDor.CommunityModule
{
    public partial class frmInhabitantdieProve : frmMDI_Child_Base
    {
        /// <summary>
        /// CreateController assigns this controller. The constructor calls it from its third step
        /// on, so it must already be set by then.
        /// </summary>
        private clsCtl_InhabitantdieProve m_objController;
        private CommunitySystemVO.clsInhabitantdieProveVO m_objInhabitantProVO;
        /// <summary>
        /// Resident code of the person on the certificate; it stays null until a resident record is
        /// loaded. Save refuses to run while it is null or empty.
        /// </summary>
        public string m_txtinhabitantcode_chr;
        /// <summary>
        /// Copy of the death date parsed at the last save, exposed for callers.
        /// </summary>
        public DateTime m_datDieDate;
        /// <summary>
        /// 0 until frmInhabitantdieProve_Load reads the setting. A value of 1 makes the death date
        /// the only required field and relabels the form; any other value keeps the designer labels
        /// and the four-field check.
        /// </summary>
        private long m_lngVersionParaSet = 0;

        public frmInhabitantdieProve()
        {
            InitializeComponent();
            // Runs right after InitializeComponent, so the highlight and right-click helpers see
            // the full control tree.
            m_mthInitControls();
            // Loads the shared dictionary table and the employee table that the GetListDataSource
            // handlers below filter or return.
            m_objController.m_mthGetDictSet();
            m_objController.m_lngGetEmployee();
            m_objInhabitantProVO = new CommunitySystemVO.clsInhabitantdieProveVO();
            m_txtinhabitantcode_chr = null;
            // Gives the four event-driven drop-down boxes their column layouts; each box's data
            // comes later from its GetListDataSource handler.
            m_mthInitOtherTxtListView();
            m_txtdieaddress_int.Focus();
        }
        /// <summary>
        /// 初始化内部的textBox
        /// </summary>
        private void m_mthInitControls()
        {
            CommunitySystem.clsCtl_Public clsctl = new CommunitySystem.clsCtl_Public();
            //有内容的输入框用特殊颜色突出
            clsctl.m_mthSetControlHighLight(this, Color.Moccasin);
            //第一个TextBox中右键标志选中按钮事件清除
            clsctl.m_mthSetRightButtonCancleChecked(this);
        }
        /// <summary>
        /// 加载现居民死亡情况
        /// </summary>
        /// <param name="p_objPeoInfo"></param>
        public frmInhabitantdieProve(CommunitySystemVO.clsInhabitantRecord_VO p_objPeoInfo)
            : this()
        {
            // Both clear methods run before the resident is copied in, so nothing from a previous
            // use survives. m_mthClearLethalInfo also resets the record id in m_dtpDieDate.Tag to
            // 0.
            m_mthClearInfo();
            m_mthClearLethalInfo();
             // The controller state is reset first so that a null p_objPeoInfo leaves
             // m_objCurrentInhabitantVo null. In that case the certificate lookup below is
             // skipped.
             m_objController.m_objCurrentInhabitantVo = null;
            m_objController.m_objInfecRtVO = null;
            m_mthInitFormByDocWorkSpace(p_objPeoInfo);
            // A certificate is fetched only when a resident was set. m_mthSetToView runs only when
            // the controller returned one, so a new certificate keeps Tag = 0 and saves as an
            // insert.
            if (m_objController.m_objCurrentInhabitantVo != null)
            {
                m_objController.m_mthGetInhabitantDieInfo();
                //直接调用方法赋值 
                if (m_objController.m_objInfecRtVO != null)
                {
                    m_mthSetToView(m_objController.m_objInfecRtVO);
                }
            }
        }  
        /// <summary>
        /// 初始化窗体控件
        /// </summary>
        /// <param name="p_objPeoInfo"></param>
        private void m_mthInitFormByDocWorkSpace(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objPeoInfo)
        {
            // With a null record every box keeps its cleared value and m_txtinhabitantcode_chr
            // stays null.
            if (p_objPeoInfo != null)
            {
                m_objController.m_objCurrentInhabitantVo = p_objPeoInfo;
                m_txtinhabitantcode_chr = p_objPeoInfo.m_strINHABITANTCODE_CHR;
                m_txtDiename.Text = p_objPeoInfo.m_strINHABITANTNAME_VCHR;//死者姓名
                m_txtIdCard.Text = p_objPeoInfo.m_strIDCARD_VCHR;//身份证号码
                m_txtBirthday.Text = p_objPeoInfo.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");//出生日期
                m_txtlvSex.Text = p_objPeoInfo.m_strSEX_VCHR;//性别
                m_txtlvMarrage.Text = p_objPeoInfo.m_strMARRIAGE_VCHR;//婚姻状况
                m_txtLvJob.Text = p_objPeoInfo.m_strCAREER_VCHR;//职业
                m_txtWorkOrg.Text = p_objPeoInfo.m_strWORKPLACE_VCHR;//工作单位
                m_txtlvNation.Text = p_objPeoInfo.m_strNATION_VCHR;//民族
                m_txtlvculture .Text = p_objPeoInfo.m_strCULTURE_VCHR;//文化程度
                // An unset DateTime formats as 0001年01月01日. In that case the masked death-date box
                // is left blank rather than showing year 1.
                if (p_objPeoInfo.m_dtmDEATHDATE_DAT.ToString("yyyy年MM月dd日") != "0001年01月01日")
                {
                    m_dtpDieDate.Text = p_objPeoInfo.m_dtmDEATHDATE_DAT.ToString("yyyy年MM月dd日");//死亡日期
                }
                m_txtrelationername_vchr.Text = p_objPeoInfo.m_strLINKMANNAME_VCHR;//联系人
                // The resident's contact phone goes into m_txtbeforedieinwhere_vchr, the box
                // labelled 联系方式. m_mthInitVoFromView later saves it as BEFOREDIEINWHERE.
                m_txtbeforedieinwhere_vchr.Text = p_objPeoInfo.m_strLINKMANPHONENUMBER_VCHR;//联系方式
                m_txtpermanentaddress_vchr.Text = p_objPeoInfo.m_strREGISTADDRESS_VCHR;//户口地址
            }
        }
        /// <summary>
        /// 初始化LISTVIEW
        /// </summary>
        private void m_mthInitOtherTxtListView()
        {
            //死亡地点
            Ehr.Control.clsColumns_VO[] columns =new Ehr.Control.clsColumns_VO []{new Ehr.Control.clsColumns_VO ("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
            new Ehr.Control.clsColumns_VO("死亡地点","dictname_vchr",HorizontalAlignment.Left,120)
            };
            // Columns bind to dictdefinecode_vchr and dictname_vchr, matching the m_strFieldsArr
            // set in the designer for this box.
            this.m_txtdieaddress_int.m_mthInitListView(columns);
            //最高诊断单位
            columns = new Ehr.Control.clsColumns_VO[]{new Ehr.Control.clsColumns_VO ("编码","dictdefinecode_vchr",HorizontalAlignment.Left,60),
            new Ehr.Control.clsColumns_VO("最高诊断单位","dictname_vchr",HorizontalAlignment.Left,265)
            };
            // The same code and name columns as the death-place list, with a wider name column to
            // fill the 345-pixel drop-down.
            this.m_txthighdiagnoseorg_int.m_mthInitListView(columns);
            //最高诊断依据
            columns = new Ehr.Control.clsColumns_VO[] { new Ehr.Control.clsColumns_VO("编码", "dictdefinecode_vchr", HorizontalAlignment.Left, 60),
            new Ehr.Control.clsColumns_VO("最高诊断依据", "dictname_vchr", HorizontalAlignment.Left, 265)
            };
            // The same layout as the diagnosing-unit list; the two boxes differ only in the
            // dictionary kind their data handlers filter on.
            this.m_txthighaccording_int.m_mthInitListView(columns);
            //医师签名

            columns = new Ehr.Control.clsColumns_VO[] { new Ehr.Control.clsColumns_VO("编码", "empno_chr", HorizontalAlignment.Left, 60),
            new Ehr.Control.clsColumns_VO("医生签名", "lastname_vchr", HorizontalAlignment.Left, 120)
            };
            // This box lists employees, so its columns bind to empno_chr and lastname_vchr instead
            // of the dictionary fields.
            this.m_txtdocsign_chr.m_mthInitListView(columns);
        }
        //加载数据
        private DataTable m_txtlvdieaddress_GetListDataSource()
        {
            // With no dictionary table loaded the handler returns null and the list has no data.
            if (m_objController.m_dtDictSet == null)
                return null;
            // The three dictionary lists share one DefaultView, and each handler sets its own kind
            // filter just before ToTable copies the matching rows. The filter stays on the view
            // after return, so whichever handler ran last decides what DefaultView shows.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=104";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        private DataTable m_txtlvhighdiagnoseorg_GetListDataSource()
        {
            // The same null check and filter-then-copy pattern as the death-place list, with this
            // list's own kind value.
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=105";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        private DataTable m_txtlvhighaccording_GetListDataSource()
        {
            // The same pattern again for the diagnostic-basis list.
            if (m_objController.m_dtDictSet == null)
                return null;
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr=106";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        private DataTable m_txtlvdocsign_GetListDataSource()
        {
            // Returns the controller's employee table as is, without filtering; null when no
            // employees were loaded.
            if (m_objController.p_dtbSource != null)
            {
                return m_objController.p_dtbSource;
            }
            return null;
        }
        /// <summary>
        /// 初始化对象
        /// </summary>
        public void m_mthInitVoFromView(ref CommunitySystemVO.clsInhabitantdieProveVO m_objInhabitantProVo)
        {
            // The caller's reference is replaced by a new VO, so whatever it held before is
            // dropped. Every field not set below keeps the VO's default.
            m_objInhabitantProVo = new CommunitySystemVO.clsInhabitantdieProveVO();
            DateTime m_dieDate;
            // The TryParse result is ignored. When the masked text does not parse, for example the
            // blank mask, the out value is DateTime.MinValue and that is what gets stored.
            DateTime.TryParse(this.m_dtpDieDate.Text, out m_dieDate);
            m_objInhabitantProVo.m_datDieDate = m_dieDate;
            m_datDieDate = m_objInhabitantProVo.m_datDieDate;
            // The report date follows the same rule as the death date but with an explicit else. A
            // date that fails to parse is saved as DateTime.MinValue, which m_mthSetToView treats
            // as "no date".
            DateTime m_reportDate = DateTime.MinValue;
            //填报日期
            if (DateTime.TryParse(this.m_txtreportdate_dat.Text, out  m_reportDate))
            {
                m_objInhabitantProVo.m_datREPORTDATE_DAT = m_reportDate;
            }
            else
            {
                m_objInhabitantProVo.m_datREPORTDATE_DAT = DateTime.MinValue;
            }
            // A dictionary id is copied only when the box shows text. Value holds the saved
            // dictseqid_chr and is converted to int, so an empty box leaves the VO's int at its
            // default.
            if (!string.IsNullOrEmpty(this.m_txtdieaddress_int.Text))
            {
                m_objInhabitantProVo.m_intDieaddress_int = Convert.ToInt32(this.m_txtdieaddress_int.Value);
            }
            if (!string.IsNullOrEmpty(this.m_txthighaccording_int.Text))
            {
                m_objInhabitantProVo.m_intHIGHACCORDING_INT = Convert.ToInt32(this.m_txthighaccording_int.Value);
            }
            if (!string.IsNullOrEmpty(this.m_txthighdiagnoseorg_int.Text))
            {
                m_objInhabitantProVo.m_intHIGHDIAGNOSEORG_INT = Convert.ToInt32(this.m_txthighdiagnoseorg_int.Value);
            }
            m_objInhabitantProVo.m_strBEFOREDIEINWHERE_VCHR = m_txtbeforedieinwhere_vchr.Text;
            m_objInhabitantProVo.m_strDIEREASON_VCHR = m_txtdiereason_vchr.Text;
            // The doctor is stored by Value, the empid_chr of the chosen employee, not by the
            // displayed name.
            m_objInhabitantProVo.m_strDOCSIGN_CHR = m_txtdocsign_chr.Value;
            m_objInhabitantProVo.m_strECODE_VCHR = m_txtecode_vchr.Text;
            m_objInhabitantProVo.m_strICDCODE_VCHR = m_txticdcode_vchr.Text;
            m_objInhabitantProVo.m_strINHABITANTCODE_CHR = m_txtinhabitantcode_chr;
            m_objInhabitantProVo.m_strLEADAAADATE_VCHR = m_txtleadaaadate_vchr.Text;
            m_objInhabitantProVo.m_strLEADAAASICKBBB_VCHR = m_txtleadaaasickbbb_vchr.Text;
            m_objInhabitantProVo.m_strLEADBBBDATE_VCHR = m_txtleadbbbdate_vchr.Text;
            m_objInhabitantProVo.m_strLEADBBBSICKORSITUACTION_VCHR = m_txtleadbbbsickorsituaction_vchr.Text;
            m_objInhabitantProVo.m_strLEADCCCDATE_VCHR = m_txtleadcccdate_vchr.Text;
            m_objInhabitantProVo.m_strLEADDIEREASONSAAA_VCHR = m_txtleaddiereasonsaaa_vchr.Text;
            m_objInhabitantProVo.m_strLEADOTHERSICKDATE_VCHR = m_txtleadothersickdate_vchr.Text;
            m_objInhabitantProVo.m_strMARREASON_VCHR = m_txtmarreason_vchr.Text;
            m_objInhabitantProVo.m_strORTHERLEADTODIEREASON_VCHR = m_txtortherleadtodiereason_vchr.Text;
            m_objInhabitantProVo.m_strPERMANENTADDRESS_VCHR = m_txtpermanentaddress_vchr.Text;
            m_objInhabitantProVo.m_strRELATIONERNAME_VCHR = m_txtrelationername_vchr.Text;
             m_objInhabitantProVo.m_strSTATID_VCHR = m_txtstatid_vchr.Text;
            m_objInhabitantProVo.m_strSTATSEQID_VCHR = m_txtstatseqid_vchr.Text;
            // Only the three ICD code boxes are trimmed; every other text field is saved exactly
            // as typed.
            m_objInhabitantProVo.m_strFIRSTICDCODE_VCHR = m_txtICD.Text.Trim();
            m_objInhabitantProVo.m_strSECONDICDCODE_VCHR = m_txtICDSec.Text.Trim();
            m_objInhabitantProVo.m_strTHIRDICDCODE_VCHR = m_txtICDThird.Text.Trim();
        }
        /// <summary>
        /// 通过VO赋控件的值
        /// </summary>
        /// <param name="p_objVo"></param>
        internal void m_mthSetToView(jalmeDor.CommunitySystemVO.clsInhabitantdieProveVO p_objVo)
        {
            // The three contact and address fields are overwritten only when the certificate has a
            // value. Otherwise the values copied from the resident record stay in the boxes.
            if (!string.IsNullOrEmpty(p_objVo.m_strRELATIONERNAME_VCHR))//*家属的姓名
            {
                m_txtrelationername_vchr.Text = p_objVo.m_strRELATIONERNAME_VCHR;
            }
            if (!string.IsNullOrEmpty(p_objVo.m_strBEFOREDIEINWHERE_VCHR))//*家属的联系电话    ,
            {
                m_txtbeforedieinwhere_vchr.Text = p_objVo.m_strBEFOREDIEINWHERE_VCHR;
            }
            if (!string.IsNullOrEmpty(p_objVo.m_strPERMANENTADDRESS_VCHR))//*
            {
                m_txtpermanentaddress_vchr.Text = p_objVo.m_strPERMANENTADDRESS_VCHR;
            }
            // An id of 0 means no death place was chosen. Value is set before Text so the box
            // keeps both the id and its display name.
            if (p_objVo.m_intDieaddress_int != 0)  //*死亡地点编码
            {
                m_txtdieaddress_int.Value = p_objVo.m_intDieaddress_int.ToString();
                m_txtdieaddress_int.Text = p_objVo.m_strDieaddress_int;
            }
            m_txtleaddiereasonsaaa_vchr.Text = p_objVo.m_strLEADDIEREASONSAAA_VCHR;
            //*根本死亡原因
            m_txtICD.Text = p_objVo.m_strFIRSTICDCODE_VCHR;
            m_txtleadaaadate_vchr.Text = p_objVo.m_strLEADAAADATE_VCHR;
            m_txtleadaaasickbbb_vchr.Text = p_objVo.m_strLEADAAASICKBBB_VCHR;
            m_txtICDSec.Text = p_objVo.m_strSECONDICDCODE_VCHR;
            m_txtleadbbbdate_vchr.Text = p_objVo.m_strLEADBBBDATE_VCHR;
            m_txtleadbbbsickorsituaction_vchr.Text = p_objVo.m_strLEADBBBSICKORSITUACTION_VCHR;
            m_txtICDThird.Text = p_objVo.m_strTHIRDICDCODE_VCHR;
            m_txtleadcccdate_vchr.Text = p_objVo.m_strLEADCCCDATE_VCHR;
            m_txtortherleadtodiereason_vchr.Text = p_objVo.m_strORTHERLEADTODIEREASON_VCHR;
            m_txtleadothersickdate_vchr.Text = p_objVo.m_strLEADOTHERSICKDATE_VCHR;
            // The same 0-means-unset rule as the death place, applied to the diagnosing unit.
            if (p_objVo.m_intHIGHDIAGNOSEORG_INT != 0)//*最高诊断单位
            {
                m_txthighdiagnoseorg_int.Value = p_objVo.m_intHIGHDIAGNOSEORG_INT.ToString();
                m_txthighdiagnoseorg_int.Text = p_objVo.m_strHIGHDIAGNOSEORG_INT;
            }
            // DateTime.MinValue marks a report date that was never entered, so the box is left
            // blank.
            if (p_objVo.m_datREPORTDATE_DAT != DateTime.MinValue)
            {
                this.m_txtreportdate_dat.Text = p_objVo.m_datREPORTDATE_DAT.ToString("yyyy年MM月dd日");
            }
            if (p_objVo.m_intHIGHACCORDING_INT != 0)//*最高诊断依据
            {
                m_txthighaccording_int.Value = p_objVo.m_intHIGHACCORDING_INT.ToString();
                m_txthighaccording_int.Text = p_objVo.m_strHIGHACCORDING_INT;
            }
            // The doctor is set unconditionally, so a certificate without a doctor writes its
            // empty or null id and name into the box.
            m_txtdocsign_chr.Value = p_objVo.m_strDOCSIGN_CHR;//*医生签字
            m_txtdocsign_chr.Text = p_objVo.m_strDOCSIGN;
            m_txtdiereason_vchr.Text = p_objVo.m_strDIEREASON_VCHR;
            m_txticdcode_vchr.Text = p_objVo.m_strICDCODE_VCHR;
            m_txtstatid_vchr.Text = p_objVo.m_strSTATID_VCHR;
            m_txtmarreason_vchr.Text = p_objVo.m_strMARREASON_VCHR;
            m_txtecode_vchr.Text = p_objVo.m_strECODE_VCHR;
            m_txtstatseqid_vchr.Text = p_objVo.m_strSTATSEQID_VCHR;
            // The certificate's id is kept in the death-date box's Tag; m_btnOk_Click reads it to
            // decide between insert and update.
            m_dtpDieDate.Tag = p_objVo.m_intSeqid_int;
        }
        /// <summary>
        /// 保存时判断控件是否为空
        /// </summary>
        /// <returns></returns>
        public bool m_blnIsNotNull()
        {
            bool m_blnisnotnull = true;
            // In version 1 only the death date is checked, by comparing against the text the
            // masked box shows when empty.
            if (m_lngVersionParaSet == 1)
            {
                if (m_dtpDieDate.Text == "    年  月  日")
                {
                    m_blnisnotnull = false;
                    m_dtpDieDate.Focus();
                    MessageBox.Show("请填写死亡日期！", "居民死亡医学证明",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return m_blnisnotnull;
                }
            }
            else
            {

                // Checks run in this order and stop at the first empty field. Each failure shows a
                // message, focuses the box and returns false.
                if (string.IsNullOrEmpty(this.m_txtdieaddress_int.Text))
                {
                    m_blnisnotnull = false;
                    MessageBox.Show("请填写死亡地点！", "居民死亡医学证明",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_txtdieaddress_int.Focus();
                    return m_blnisnotnull;
                }
                if (string.IsNullOrEmpty(m_txtleaddiereasonsaaa_vchr.Text))
                {
                    m_blnisnotnull = false;
                    MessageBox.Show("请填写直接导致死亡的疾病或情况！", "居民死亡医学证明",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_txtleaddiereasonsaaa_vchr.Focus();
                    return m_blnisnotnull;
                }
                if (string.IsNullOrEmpty(this.m_txtreportdate_dat.Text))
                {
                    m_blnisnotnull = false;
                    m_txtreportdate_dat.Focus();
                    MessageBox.Show("请填写填报日期！", "居民死亡医学证明",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return m_blnisnotnull;
                }
                if (string.IsNullOrEmpty(m_txtdiereason_vchr.Text))
                {
                    m_blnisnotnull = false;
                    m_txtdiereason_vchr.Focus();
                    MessageBox.Show("请填写根本死亡原因！", "居民死亡医学证明",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return m_blnisnotnull;
                }
            }
            // Reached only when every check for the current version passed.
            return m_blnisnotnull;
        }
        /// <summary>
        /// 保存操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            CommunitySystemVO.clsInhabitantdieProveVO m_objInhabitantProVo = null;
            // A form opened without a resident record has no code, so saving stops here before any
            // check runs.
            if (string.IsNullOrEmpty(m_txtinhabitantcode_chr))//无编码
            {
                MessageBox.Show("没有死亡的居民！", "居民死亡医学证明书", MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            }
            else if (m_blnIsNotNull())
            {
                // Receives the new id from the insert call.
                int m_intSeqid_int;//居民死亡医学证明的
                m_mthInitVoFromView(ref m_objInhabitantProVo);//初始化对象
                // Every certificate saved from this form is marked with status 1.
                m_objInhabitantProVo.m_intSTATUS_INT = 1;
                // Convert.ToInt32 turns a null Tag into 0, so a certificate never loaded is
                // inserted. After m_mthSetToView has set a positive id, it is updated instead.
                if (Convert.ToInt32(m_dtpDieDate.Tag) <= 0)
                {
                    long m_lngRes = m_objController.m_lngInsertInhabitantdieProve(out m_intSeqid_int, m_objInhabitantProVo);
                    if (m_lngRes <= 0)
                    {
                        // Runs only on the failed-insert path, copying the returned id into the VO
                        // before the failure message.
                        m_objInhabitantProVo.m_intSeqid_int = m_intSeqid_int;
                        MessageBox.Show("保存失败！", "居民死亡医学证明书", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("保存成功！", "居民死亡医学证明书", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                        // On success the dialog reports OK to its caller and closes; on failure it
                        // stays open with its contents kept for another try.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                else
                {
                    long m_lngRes = -1;
                    // The id loaded with the certificate is written into the VO so the controller
                    // updates that record.
                    m_objInhabitantProVo.m_intSeqid_int = Convert.ToInt32(m_dtpDieDate.Tag);//ID
                    m_lngRes = m_objController.m_lngUpdateInhabitantdieProve(m_objInhabitantProVo);
                    if (m_lngRes <= 0)
                    {
                        MessageBox.Show("更新失败！", "居民死亡医学证明书", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("更新成功！", "居民死亡医学证明书", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
        }
        /// <summary>
        /// 清空基本信息
        /// </summary>
        internal void m_mthClearInfo()
        {
            m_txtDiename.Text = "";//死者姓名
            m_txtlvSex.Text = "";//性别
            m_txtlvMarrage.Text = "";//婚姻状况
            m_txtIdCard.Text = "";//身份证号码
            m_txtlvNation.Text = "";//民族
            m_txtlvculture.Text = "";//文化程度
            m_txtWorkOrg.Text = "";//工作单位
            m_txtLvJob.Text = "";//职业
            m_txtBirthday.Text = "";//出生日期
            // Setting the masked date box to "" empties it; the mask then shows its blank pattern,
            // the same text m_blnIsNotNull tests in version 1.
            m_dtpDieDate.Text = "";//死亡日期
            m_txtrelationername_vchr.Text = "";//联系人
            m_txtbeforedieinwhere_vchr.Text = "";//联系方式
            m_txtpermanentaddress_vchr.Text = "";//户口地址
        }
        /// <summary>
        /// 清空致死的主要疾病诊断
        /// </summary>
        internal void m_mthClearLethalInfo()
        {
            m_txtdieaddress_int.Text = "";//死亡地点
            m_txtleaddiereasonsaaa_vchr.Text = "";
            m_txtICD.Text = "";
            m_txtleadaaadate_vchr.Text = "";
            m_txtleadaaasickbbb_vchr.Text = "";
            m_txtICDSec.Text = "";
            m_txtleadbbbdate_vchr.Text = "";
            m_txtleadbbbsickorsituaction_vchr.Text = "";
            m_txtICDThird.Text = "";
            m_txtleadcccdate_vchr.Text = "";
            m_txtortherleadtodiereason_vchr.Text = "";
            m_txtleadothersickdate_vchr.Text = "";
            m_txthighdiagnoseorg_int.Text = "";
            m_txtreportdate_dat.Text = "";
            m_txthighaccording_int.Text = "";
            m_txtdocsign_chr.Text = "";
            m_txtdiereason_vchr.Text = "";
            m_txticdcode_vchr.Text = "";
            m_txtstatid_vchr.Text = "";
            m_txtmarreason_vchr.Text = "";
            m_txtecode_vchr.Text = "";
            m_txtstatseqid_vchr.Text = "";
            // Resetting the id means the next save of this form inserts a new certificate unless
            // m_mthSetToView sets it again.
            m_dtpDieDate.Tag = 0;
        }
        /// <summary>
        /// (a)直接导致死亡的疾病或情况的文本值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtleaddiereasonsaaa_vchr_KeyDown(object sender, KeyEventArgs e)
        {
            // The lookup runs only on Enter; an empty box returns at once and focus stays where it
            // is.
            if (e.KeyCode == Keys.Return)
            {
                 
                if (string.IsNullOrEmpty(m_txtleaddiereasonsaaa_vchr.Text))
                    return;
                string[] p_strIcdcodeName;
                // The controller returns -1, 1 or another code. Only on 1, with a non-null array,
                // are the boxes filled.
                int m_lngRes = m_objController.m_intFindICDCodeByName(m_txtleaddiereasonsaaa_vchr.Text.Trim(),
                    out p_strIcdcodeName);
                switch (m_lngRes)
                {
                    case -1://系统错误
                       
                        // On a lookup error both this cause's code and the underlying-cause code
                        // are cleared, because the two are filled together on success.
                        m_txtICD.Text = "";
                        m_txticdcode_vchr.Text = "";
                        break;
                    case 1://成功
                        // Index 0 holds the ICD code and index 1 the standard name. For example, a
                        // result of { code, name } replaces the typed text with name and puts code
                        // in m_txtICD.
                        if (p_strIcdcodeName != null)
                        {
                            m_txtleaddiereasonsaaa_vchr.Text = p_strIcdcodeName[1].ToString();
                            m_txtICD.Text = p_strIcdcodeName[0].ToString();
                            // Copies the matched name and code into the underlying-cause boxes as
                            // their default. Setting the text on the line above already copies the
                            // name through TextChanged.
                            m_txtdiereason_vchr.Text = m_txtleaddiereasonsaaa_vchr.Text;
                            m_txticdcode_vchr.Text = m_txtICD.Text;
                        }
                        break;
                    // Any other result, such as no match, leaves all boxes as they were.
                    default:
                        break;
                }
                // Focus moves to the code box whatever the result, so the user can check or type
                // the code by hand.
                m_txtICD.Focus();
            }
        }
        /// <summary>
        /// (b)直接导致死亡的或情况的疾病的文本值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtleadaaasickbbb_vchr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                
                // The same Enter-triggered lookup as for cause (a), but only the second ICD box is
                // filled or cleared; the underlying-cause boxes are untouched.
                if (string.IsNullOrEmpty(m_txtleadaaasickbbb_vchr.Text))
                    return;
                string[] p_strIcdcodeName;
                int m_lngRes = m_objController.m_intFindICDCodeByName(m_txtleadaaasickbbb_vchr.Text.Trim(), out p_strIcdcodeName);
                switch (m_lngRes)
                {
                    case -1://系统错误
                        
                        m_txtICDSec.Text = "";
                        break;
                    case 1://成功
                        if (p_strIcdcodeName != null)
                        {
                            m_txtleadaaasickbbb_vchr.Text = p_strIcdcodeName[1].ToString();
                            m_txtICDSec.Text = p_strIcdcodeName[0].ToString();
                        }
                        break;
                    default:
                        break;
                }
                m_txtICDSec.Focus();
            }
        }
        /// <summary>
        /// (c)引起(b)的疾病或情况的值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtleadbbbsickorsituaction_vchr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The same lookup once more, filling or clearing only the third ICD box.
                if (string.IsNullOrEmpty(m_txtleadbbbsickorsituaction_vchr.Text))
                    return;
                string[] p_strIcdcodeName;
                int m_lngRes = m_objController.m_intFindICDCodeByName(m_txtleadbbbsickorsituaction_vchr.Text.Trim(), out p_strIcdcodeName);
                switch (m_lngRes)
                {
                    case -1://系统错误
                        m_txtICDThird.Text = "";
                        break;
                    case 1://成功
                        if (p_strIcdcodeName != null)
                        {
                            m_txtleadbbbsickorsituaction_vchr.Text = p_strIcdcodeName[1].ToString();
                            m_txtICDThird.Text = p_strIcdcodeName[0].ToString();
                        }
                        break;
                    default:
                        break;
                }
                m_txtICDThird.Focus();
            }
        }
         
        /// <summary>
        /// 根本死亡原因文本值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtdiereason_vchr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Looks up the underlying cause by its own name. On success it replaces the text
                // and sets m_txticdcode_vchr, overriding the default copied from cause (a).
                if (string.IsNullOrEmpty(m_txtdiereason_vchr.Text))
                    return;
                string[] p_strIcdcodeName;
                int m_lngRes = m_objController.m_intFindICDCodeByName(m_txtdiereason_vchr.Text.Trim(), out p_strIcdcodeName);
                switch (m_lngRes)
                {
                    case -1://系统错误
                        
                        m_txticdcode_vchr.Text = "";
                        break;
                    case 1://成功
                        if (p_strIcdcodeName != null)
                        {
                            m_txtdiereason_vchr.Text = p_strIcdcodeName[1].ToString();
                            m_txticdcode_vchr.Text = p_strIcdcodeName[0].ToString();
                        }
                        break;
                    default:
                        break;
                }
                m_txticdcode_vchr.Focus();
            }
        }
        /// <summary>
        /// enter键转换成Tab键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Each command key is first passed to the shared helper with the active control and
            // Return as the key list; normal processing follows.
            CommunitySystem .clsCtl_Public.m_mthProcessCmdKey(this.ActiveControl, keyData, new Keys[1] { Keys.Return });
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Keeps the underlying cause equal to cause (a) on every edit. Typing in (a) replaces
        /// anything entered separately in the underlying-cause box.
        /// </summary>
        private void m_txtleaddiereasonsaaa_vchr_TextChanged(object sender, EventArgs e)
        {
            m_txtdiereason_vchr.Text = m_txtleaddiereasonsaaa_vchr.Text;
        } 
        /// <summary>
        /// Closes without saving and without setting DialogResult.
        /// </summary>
        private void m_btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The version setting is read on Load, after the constructor has loaded any certificate,
        /// so it affects only validation and labels, not which data is shown.
        /// </summary>
        private void frmInhabitantdieProve_Load(object sender, EventArgs e)
        {
            //电子病历版本
            m_objController.m_mthGetVersionSetting(out m_lngVersionParaSet, "1711", "0017");
             
      
            // Applies the label changes that match the validation branch chosen in m_blnIsNotNull.
            m_mthVersionSet(m_lngVersionParaSet);
        }

        private void m_mthVersionSet(long p_lngPara)
        {
            // Only version 1 changes anything. The asterisk moves from the death place, cause (a),
            // the report date and the underlying cause to the death date, matching the single
            // check done in that version. Label positions shift to fit the changed text.
            if (p_lngPara == 1)
            {
                label10.Text = "*死亡日期";
                label10.Location = new Point(401, 76);
                label11.Text = "死亡地点";
                label11.Location = new Point(604, 76);
                label12.Text = "Ⅰ、(a)直接导致死亡的疾病或情况:";
                label12.Location = new Point(16, 24);
                label28.Text = "填报日期:";
                label28.Location = new Point(603, 18);

                label25.Text = "根本死亡原因:";
            }
        }
    }
}
