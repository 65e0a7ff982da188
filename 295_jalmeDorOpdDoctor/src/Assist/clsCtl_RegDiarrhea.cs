/*
 * Controller behind the diarrhea/fever registration report card form. It fills the form from an
 * outpatient record and switches which symptom fields can be edited according to the chosen
 * registration type. It builds a diarrhea or fever value object from the form to save, lists the
 * patient's earlier cards in a grid, loads a picked card back into the form, and deletes the
 * current card. Set_GUI_Apperance must run first, because every other method works through
 * m_objViewer. State is shared through control tags: m_txtName.Tag holds the patient ID,
 * m_txtDocID.Tag the doctor ID and btnStat.Tag the case-history ID of the card currently shown,
 * and the save, load, delete and reset methods read or write them. In save, query and delete, the
 * two registration radio buttons decide whether the diarrhea or the fever service call is made.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Doctor.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Doctor.Assist
{
    /// <summary>
    /// 腹泻及发热类登记报告卡控制类
    /// </summary>
    public class clsCtl_RegDiarrhea : clsController_Base
    {
        /// <summary>
        /// The form this controller drives; it stays null until Set_GUI_Apperance assigns it.
        /// </summary>
        private frmOPRegDiarrhea m_objViewer = null;

        public clsCtl_RegDiarrhea()
        { }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if a different form type is passed in, and
            // every later method depends on this field being set.
            m_objViewer = (frmOPRegDiarrhea)frmMDI_Child_Base_in;
        }
        #region 自定义方法
        /// <summary>
        /// 界面初始化
        /// </summary>
        /// <param name="p_objVo"></param>
        internal void m_mthInit(clsOutpatientInit_vo p_objVo)
        {
            // Copies the outpatient record into the form's patient fields and ends by loading that
            // patient's history, which is why the patient ID is put into m_txtName.Tag before
            // m_mthQuryHistory runs.
            m_objViewer.m_txtName.Text = p_objVo.m_strName_CHR;
            m_objViewer.m_txtSex.Text = p_objVo.m_strSEX_CHR;
            // Age is computed from the birth date rendered as text and the record date, so it
            // gives the age at that visit.
            m_objViewer.m_txtAge.Text = clsCalculateAge.m_strCalAge(p_objVo.m_dtmBIRTH_DAT.ToString("yyyy-MM-dd HH:mm:ss"),
                p_objVo.m_dtmRECORDDATE_DAT, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            m_objViewer.m_txtDetailAddress.Text = p_objVo.m_strDETAILaDDRESS_CHR;
            m_objViewer.m_txtPhone.Text = p_objVo.m_strTEL_CHR;
            m_objViewer.m_dtmDiseaseDat.Value = p_objVo.m_dtDISEASEBEGIN_DAT;
            m_objViewer.m_dtmDiaDat.Value = p_objVo.m_dtmRECORDDATE_DAT;
            m_objViewer.m_txtDiagnose.Text = p_objVo.m_strDIAG_VCHR;
            // A flag of "1" selects the second-diagnosis radio and any other value the
            // first-diagnosis one. The value objects write it back the same way, with first
            // diagnosis as 0 and otherwise 1. Trim throws NullReferenceException if the flag is
            // null.
            if (p_objVo.m_strFIRDIA_VCHR.Trim() == "1")
            {
                m_objViewer.m_rdbSecondDia.Checked = true;
                m_objViewer.m_rdbIsFirstDia.Checked = false;
            }
            else
            {
                m_objViewer.m_rdbIsFirstDia.Checked = true;
                m_objViewer.m_rdbSecondDia.Checked = false;
            }
            // Registration type "0" selects diarrhea and any other value fever, the same encoding
            // as the "0"/"1" type flag that m_mthDeleteRecord sends.
            if (p_objVo.m_strRegType.Trim() == "0")
            {
                m_objViewer.m_rdbRegDia.Checked = true;
            }
            else
            {
                m_objViewer.m_rdbRegFever.Checked = true;
            }
            // The doctor ID goes into the Tag and the name into the Text; the m_mthGetValueOf
            // methods read the Tag, so it has to hold a value before saving.
            m_objViewer.m_txtDocID.Tag = p_objVo.m_strDIAGDRID_CHR;
            m_objViewer.m_txtDocID.Text = p_objVo.m_strDIAGDRNAME_CHR;
            m_objViewer.m_txtParentName.Text = p_objVo.m_strParentName_CHR;
            m_objViewer.m_txtJob.Text = p_objVo.m_strOCCUPATION_CHR;
            m_objViewer.m_txtName.Tag = p_objVo.m_strPATIENTID_CHR;
            // Fills the history grid for the date range and registration type currently selected
            // on the form.
            m_mthQuryHistory();
        }
        /// <summary>
        /// 保存报告卡
        /// </summary>
        internal void m_mthSave()
        {
            // Stays -1 unless a service call returns, so having no type selected or a caught
            // exception both lead to the failure message below.
            long lngRes = -1;
            string strOut = string.Empty;
            // The registration radio decides both which value object is built and which service
            // method stores it.
            if (m_objViewer.m_rdbRegDia.Checked)
            {               
                // The value object is built before the try block, so an exception from reading the
                // form tags is not caught or logged here.
                clsOutpatientDiarrhea_vo objVo = m_mthGetValueOfDiarrhea();
                Inf_clsOutpatientReferenceSvc m_obj = null;
                try
                {
                    m_obj = clsServiceProxyFactory.Create<Inf_clsOutpatientReferenceSvc>();
                    
                    // Besides the card, the call gets the global m_strHJALRIRIAID_CHR value and
                    // returns text through strOut, which is kept in btnStat.Tag, the same slot
                    // that is loaded from casehisid_chr.
                    lngRes = m_obj.m_lngAddNewDiarrhea(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out strOut,objVo);
                }
                catch (Exception ex)
                {
                    // Errors are only logged; the user sees the generic failure message because
                    // lngRes is still -1.
                    new clsLogText().LogError("连接中间件Inf_clsOutpatientReferenceSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (m_obj != null)
                        m_obj = null;
                }

            }
            else if (m_objViewer.m_rdbRegFever.Checked)
            {
                 clsOutpatientFever_vo objVo = m_mthGetValueOfFeve();
                 Inf_clsOutpatientReferenceSvc m_obj = null;
                 try
                 {
                     m_obj = clsServiceProxyFactory.Create<Inf_clsOutpatientReferenceSvc>();

                     // The fever branch works the same way, using m_lngAddNewFever with the fever
                     // value object.
                     lngRes = m_obj.m_lngAddNewFever(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strOut, objVo);
                 }
                 catch (Exception ex)
                 {
                     new clsLogText().LogError("连接中间件Inf_clsOutpatientReferenceSvc)操作异常，" + ex.Message);
                 }
                 finally
                 {
                     if (m_obj != null)
                         m_obj = null;
                 }

            }
            else
            {
                // With no type selected this prompt shows, and because lngRes is still -1 the
                // failure box follows it.
                MessageBox.Show("请选择合适登记类型！", "ixlavex",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            // A positive return counts as success; zero or a negative value counts as failure.
            if (lngRes >0)
            {
                MessageBox.Show("操作成功！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Keeping the returned ID means the next value object built from this form carries
                // it in m_strCASEHISID_CHR, and m_mthDeleteRecord can target it.
                m_objViewer.btnStat.Tag = strOut;
            }
            else
            {
                MessageBox.Show("操作失败！", "ixlavex",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            // The history grid is refreshed whatever the outcome.
            m_mthQuryHistory();
        }
        /// <summary>
        /// 获取发热的值
        /// </summary>
        /// <returns></returns>
        internal clsOutpatientFever_vo m_mthGetValueOfFeve()
        {
            // Builds a fever card from the fever-section controls plus the shared diagnosis,
            // doctor, patient and remark fields; each check box becomes 1 when checked and 0
            // otherwise.
            clsOutpatientFever_vo objVo = new clsOutpatientFever_vo();
            // One timestamp fills both the modify and record dates, so the two are identical.
            DateTime dtmr = clsOpdPublic.m_dtGetCurrentTime();
            objVo.m_dtmMODIFYDATE_DAT = dtmr;
            objVo.m_dtmRECORDDATE_DAT = dtmr;
            objVo.m_intCHESTTIGHTNESS = m_objViewer.m_chkCHESTTIGHTNESS.Checked ? 1 : 0 ;
            objVo.m_intDIARRHEA = m_objViewer.m_chkDiarrhea1.Checked ? 1 : 0;
            objVo.m_intGASP = m_objViewer.m_chkGASP.Checked ? 1 : 0;
            objVo.m_intHEADACHE = m_objViewer.m_chkHeadhe.Checked ? 1 : 0;
            // Only the "is respiratory" radio is read; the other radio of the pair is represented
            // by 0.
            objVo.m_intISRESPIRATORY = m_objViewer.m_rdbIsISRESPIRATORY.Checked ? 1 : 0;
            objVo.m_intSORETHROAT = m_objViewer.m_chkSorethroat.Checked ? 1 : 0;
            objVo.m_strOTHER = m_objViewer.m_txtOthers.Text.Trim();
            objVo.m_strCHEST =m_objViewer.m_txtCHEST.Text.Trim();
            objVo.m_strDIAG_VCHR = m_objViewer.m_txtDiagnose.Text.Trim();
            objVo.m_strDIAGDR_CHR = m_objViewer.m_txtDocID.Tag.ToString();
            // The disease start date is sent as text in yyyy-MM-dd HH:mm:ss form, and
            // m_mthCellDoubleClick parses it back with DateTime.Parse.
            objVo.m_strDISEASEBEGINDATE_VCHR = m_objViewer.m_dtmDiseaseDat.Value.ToString("yyyy-MM-dd HH:mm:ss");
            objVo.m_strEPIDEMIOLOGY = m_objViewer.m_txtEPIDEMIOLOGY.Text.Trim();
            objVo.m_strLEUKOCYTE = m_objViewer.m_txtLEUKOCYTE.Text.Trim();
            objVo.m_strPATIENTID_CHR = m_objViewer.m_txtName.Tag.ToString();
            objVo.m_strREMARK_VCHR = m_objViewer.m_txtRemark.Text.Trim();
            objVo.m_strWHEREABOUTS = m_objViewer.m_txtWHEREABOUTS.Text.Trim();
            // A checked first-diagnosis radio gives 0 and otherwise 1, the inverse of the
            // check-box encoding.
            objVo.m_intFirstDia = m_objViewer.m_rdbIsFirstDia.Checked?0:1;
            objVo.m_strBODYTEMPERATURE = m_objViewer.m_txtBodyTempreture.Text.Trim();
            // If no card has been saved or loaded, the case-history ID stays unset on the new
            // object.
            if (m_objViewer.btnStat.Tag != null)
            {
                objVo.m_strCASEHISID_CHR = m_objViewer.btnStat.Tag.ToString();
            }
            return objVo;
        }
        /// <summary>
        /// 获取腹泻的值
        /// </summary>
        /// <returns></returns>
         internal clsOutpatientDiarrhea_vo m_mthGetValueOfDiarrhea()
        {
            // Mirrors m_mthGetValueOfFeve for the diarrhea section. It handles the timestamp,
            // diagnosis, doctor, patient, remark, first-diagnosis flag and case-history ID the
            // same way, but reads the diarrhea check boxes and the stool result text.
            clsOutpatientDiarrhea_vo objVo = new clsOutpatientDiarrhea_vo();
            DateTime dtmr = clsOpdPublic.m_dtGetCurrentTime();
            objVo.m_dtmMODIFYDATE_DAT = dtmr;
            objVo.m_dtmRECORDDATE_DAT = dtmr;
            objVo.m_strDIAG_VCHR = m_objViewer.m_txtDiagnose.Text.Trim();
            objVo.m_strDIAGDR_CHR = m_objViewer.m_txtDocID.Tag.ToString();
            objVo.m_strDISEASEBEGINDATE_VCHR = m_objViewer.m_dtmDiseaseDat.Value.ToString("yyyy-MM-dd HH:mm:ss");
            objVo.m_strPATIENTID_CHR = m_objViewer.m_txtName.Tag.ToString();
            objVo.m_strREMARK_VCHR = m_objViewer.m_txtRemark.Text.Trim();
            objVo.m_intAbdominalPain = m_objViewer.m_chkStomack.Checked ? 1 : 0;
            objVo.m_intDIARRHEA = m_objViewer.m_chkDiarrhea.Checked ? 1 : 0;
            objVo.m_intFever = m_objViewer.m_chkFever.Checked ? 1 : 0;
            objVo.m_intOther = m_objViewer.m_chkOther.Checked ? 1 : 0;
            objVo.m_intVomit = m_objViewer.m_chkSpew.Checked ? 1 : 0;
            objVo.m_intFirstDia = m_objViewer.m_rdbIsFirstDia.Checked ? 0 : 1;
            objVo.m_intOutpatient = m_objViewer.m_chkOutpatient.Checked ? 1 : 0;
            objVo.m_intObservance = m_objViewer.m_chkObservance.Checked ? 1 : 0;
            // The stool test result is taken as free text from m_txtLisItemAndResult.
            objVo.m_strSTOOLRESULT_VCHR = m_objViewer.m_txtLisItemAndResult.Text.Trim();
            if (m_objViewer.btnStat.Tag != null)
            {
                objVo.m_strCASEHISID_CHR = m_objViewer.btnStat.Tag.ToString();
            }
            return objVo;
        }
        /// <summary>
        /// 登记类型发生了变化
        /// </summary>
        /// <param name="p_strControlName"></param>
        internal void m_mthRegTypeChanged(string p_strControlName)
        {
            // Receives the name of the radio that raised the change; a null or empty name is
            // ignored.
            if (string.IsNullOrEmpty(p_strControlName))
            {
                return;
            }
            switch (p_strControlName.Trim())
            {
                // Picking one radio also raises a change on the radio being unchecked, so each
                // case acts only for the radio that became checked and the unchecking event does
                // nothing.
                case "m_rdbRegDia":
                    if (m_objViewer.m_rdbRegDia.Checked)
                    {
                        m_mthSetDiarrheaEnable();
                    }
                    break;
                case "m_rdbRegFever":
                    if (m_objViewer.m_rdbRegFever.Checked)
                    {
                        m_mthSetFeverEnable();
                    }
                    break;
                // Any other control name falls back to the diarrhea layout.
                default:
                    m_mthSetDiarrheaEnable();
                    break;
            }
        }
        /// <summary>
        /// 设置腹泻编辑可用
        /// </summary>
        private void m_mthSetDiarrheaEnable()
        {
            // Enables the diarrhea-section controls and disables the fever-section ones, so only
            // the fields of the chosen card type can be edited; m_mthSetFeverEnable is its mirror.
            m_objViewer.m_txtRemark.Enabled = true;
            m_objViewer.m_chkStomack.Enabled = true;
            m_objViewer.m_chkDiarrhea.Enabled = true;
            m_objViewer.m_chkFever.Enabled = true;
            m_objViewer.m_chkOther.Enabled = true;
            m_objViewer.m_chkSpew.Enabled = true;
            m_objViewer.m_chkOther.Enabled = true;
            m_objViewer.m_txtLisItemAndResult.Enabled = true;
            m_objViewer.m_chkOutpatient.Enabled = true;
            m_objViewer.m_chkObservance.Enabled = true;
            m_objViewer.m_chkCHESTTIGHTNESS.Enabled = false;
            m_objViewer.m_chkDiarrhea1.Enabled = false;
            m_objViewer.m_chkGASP.Enabled = false;
            m_objViewer.m_chkHeadhe.Enabled = false;
            m_objViewer.m_rdbIsISRESPIRATORY.Enabled = false;
            m_objViewer.m_chkSorethroat.Enabled = false;
            m_objViewer.m_txtCHEST.Enabled = false;
            m_objViewer.m_txtEPIDEMIOLOGY.Enabled = false;
            m_objViewer.m_txtLEUKOCYTE.Enabled = false;
            m_objViewer.m_txtRemark.Enabled = false;
            m_objViewer.m_txtOthers.Enabled = false;
            m_objViewer.m_txtWHEREABOUTS.Enabled = false;
            m_objViewer.m_rdbNotISRESPIRATORY.Enabled = false;
            m_objViewer.m_txtBodyTempreture.Enabled = false;
        }
        /// <summary>
        /// 设置发热编辑可用
        /// </summary>
        private void m_mthSetFeverEnable()
        {
            // The reverse of m_mthSetDiarrheaEnable: the diarrhea controls are locked and the
            // fever controls unlocked.
            m_objViewer.m_txtRemark.Enabled = false;
            m_objViewer.m_chkStomack.Enabled = false;
            m_objViewer.m_chkDiarrhea.Enabled = false;
            m_objViewer.m_chkFever.Enabled = false;
            m_objViewer.m_chkOther.Enabled = false;
            m_objViewer.m_chkSpew.Enabled = false;
            m_objViewer.m_chkOther.Enabled = false;
            m_objViewer.m_chkOutpatient.Enabled = false;
            m_objViewer.m_chkObservance.Enabled = false;
            m_objViewer.m_txtLisItemAndResult.Enabled = false;
            m_objViewer.m_chkCHESTTIGHTNESS.Enabled = true;
            m_objViewer.m_chkDiarrhea1.Enabled = true;
            m_objViewer.m_chkGASP.Enabled = true;
            m_objViewer.m_chkHeadhe.Enabled = true;
            m_objViewer.m_rdbIsISRESPIRATORY.Enabled = true;
            m_objViewer.m_chkSorethroat.Enabled = true;
            m_objViewer.m_txtCHEST.Enabled = true ;
            m_objViewer.m_txtEPIDEMIOLOGY.Enabled = true;
            m_objViewer.m_txtLEUKOCYTE.Enabled = true;
            m_objViewer.m_txtRemark.Enabled = true;
            m_objViewer.m_txtOthers.Enabled = true;
            m_objViewer.m_txtWHEREABOUTS.Enabled = true;
            m_objViewer.m_rdbNotISRESPIRATORY.Enabled = true;
            m_objViewer.m_txtBodyTempreture.Enabled = true;
        }
        /// <summary>
        /// 新增
        /// </summary>
        internal void m_mthAddNew()
        {
            // Clears the two group boxes for a fresh card. Only direct children whose runtime type
            // name is exactly CheckBox or RichTextBox are reset, so controls in nested containers,
            // derived control types and the patient fields keep their values.
            foreach (Control ctl in m_objViewer.groupBox3.Controls)
            {
                if (ctl.GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    ((CheckBox)ctl).Checked = false;
                }
                if (ctl.GetType().ToString() == "System.Windows.Forms.RichTextBox")
                {
                    ((RichTextBox)ctl).Text = string.Empty;
                }
            }
            foreach (Control ctl in m_objViewer.groupBox4.Controls)
            {
                if (ctl.GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    ((CheckBox)ctl).Checked = false;
                }
                if (ctl.GetType().ToString() == "System.Windows.Forms.RichTextBox")
                {
                    ((RichTextBox)ctl).Text = string.Empty;
                }
            }
            // Both date pickers restart at the current time, taken from the same source used when
            // saving.
            DateTime dtmR = clsOpdPublic.m_dtGetCurrentTime();
            m_objViewer.m_dtmDiaDat.Value = dtmR;
            m_objViewer.m_dtmDiseaseDat.Value = dtmR;
            // Clearing the case-history ID means the next save builds a value object without
            // m_strCASEHISID_CHR, and delete does nothing until a card is saved or loaded.
            m_objViewer.btnStat.Tag = null;
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        internal void m_mthQuryHistory()
        {
            // The range covers whole days: the begin picker's date gets 00:00:00 and the end
            // picker's gets 23:59:59, so picking the same day in both returns every card of that
            // day. ToShortDateString follows the current culture's short date format.
            string strBegin = m_objViewer.dateTimePicker1.Value.ToShortDateString() + " 00:00:00";
            string strEnd = m_objViewer.dateTimePicker2.Value.ToShortDateString() + " 23:59:59";
            DataTable dtbValue = null;
            long lngRes = -1;
            // A checked diarrhea radio runs the diarrhea query; any other state, including nothing
            // checked, queries fever cards.
            if (m_objViewer.m_rdbRegDia.Checked)
            {
                Inf_clsOutpatientReference_SupportSvc m_obj = null;
                try
                {
                    m_obj = clsServiceProxyFactory.Create<Inf_clsOutpatientReference_SupportSvc>();
                    // Filters by the patient ID in m_txtName.Tag, so that tag must be set first;
                    // m_mthInit sets it before calling here.
                    lngRes = m_obj.m_lngGetDiarrhea(strBegin, strEnd, m_objViewer.m_txtName.Tag.ToString(),
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbValue);
                }
                catch (Exception ex)
                {
                    new clsLogText().LogError("连接中间件Inf_clsOutpatientReference_SupportSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (m_obj != null)
                        m_obj = null;
                }
            }
            else
            {
                Inf_clsOutpatientReference_SupportSvc m_obj = null;
                try
                {
                    m_obj = clsServiceProxyFactory.Create<Inf_clsOutpatientReference_SupportSvc>();
                    lngRes = m_obj.m_lngGetFever(strBegin, strEnd, m_objViewer.m_txtName.Tag.ToString(),
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbValue);
                }
                catch (Exception ex)
                {
                    new clsLogText().LogError("连接中间件Inf_clsOutpatientReference_SupportSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (m_obj != null)
                        m_obj = null;
                }
            }
            // A negative result, or a caught exception that leaves lngRes at -1, shows the failure
            // message and leaves the grid as it was.
            if (lngRes < 0)
            {
                MessageBox.Show("查询失败！");
                return;
            }
            // Each result row becomes a grid row that shows only the record date; the whole
            // DataRow is kept in the row's Tag for m_mthCellDoubleClick to load.
            m_objViewer.m_dgwHistory.Rows.Clear();
            int rowCount = dtbValue.Rows.Count, intIndex;
            for (int i = 0; i < rowCount; i++)
            {
                intIndex = m_objViewer.m_dgwHistory.Rows.Add();
                DataGridViewRow row = m_objViewer.m_dgwHistory.Rows[intIndex];
                row.Cells[0].Value = dtbValue.Rows[i]["recorddate_dat"].ToString();
                row.Tag = dtbValue.Rows[i];
            }
            m_objViewer.m_dgwHistory.ReadOnly = true;
            // The first row is selected when there is at least one.
            if (m_objViewer.m_dgwHistory.Rows.Count > 0)
                m_objViewer.m_dgwHistory.Rows[0].Selected = true;
        }
        /// <summary>
        /// 窗口双击
        /// </summary>
        /// <param name="p_intIndex"></param>
        internal void m_mthCellDoubleClick(int p_intIndex)
        {
            // Reads the DataRow that m_mthQuryHistory stored in the grid row's Tag, and rows
            // without one are ignored. The index must be a valid row index, or the indexer throws.
            DataRow drValue = m_objViewer.m_dgwHistory.Rows[p_intIndex].Tag as DataRow;
            if (drValue == null)
            {
                return;
            }
            m_objViewer.m_txtName.Text = drValue["lastname_vchr"].ToString();
            m_objViewer.m_txtSex.Text = drValue["sex_chr"].ToString();
            // Here the age is measured up to the row's modify date, not the record date that
            // m_mthInit uses.
            m_objViewer.m_txtAge.Text = clsCalculateAge.m_strCalAge(drValue["birth_dat"].ToString(),
                DateTime.Parse(drValue["modifydate_dat"].ToString()), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            m_objViewer.m_txtDetailAddress.Text = drValue["homeaddress_vchr"].ToString();
            m_objViewer.m_txtPhone.Text = drValue["homephone_vchr"].ToString();
            // DateTime.Parse throws FormatException if the stored text is empty or not a date, so
            // the date columns must hold values it can parse.
            m_objViewer.m_dtmDiseaseDat.Value = DateTime.Parse(drValue["Diseasebegindate_Vchr"].ToString());
            m_objViewer.m_dtmDiaDat.Value = DateTime.Parse(drValue["recorddate_dat"].ToString());
            m_objViewer.m_txtDiagnose.Text = drValue["diag_vchr"].ToString();
            // The diaDoc column goes into the Tag as the doctor ID that is read back when saving,
            // and diagdr_chr is shown as the text.
            m_objViewer.m_txtDocID.Tag = drValue["diaDoc"].ToString();
            m_objViewer.m_txtDocID.Text = drValue["diagdr_chr"].ToString();
            m_objViewer.m_txtParentName.Text = drValue["contactpersonfirstname_vchr"].ToString();
            m_objViewer.m_txtJob.Text = drValue["occupation_vchr"].ToString();
            m_objViewer.m_txtName.Tag = drValue["patientid_chr"].ToString();
            // Storing the case-history ID makes this card the current one for a later save or
            // delete.
            m_objViewer.btnStat.Tag = drValue["casehisid_chr"].ToString();

            // Only the section matching the selected registration type is filled, because the row
            // came from that type's query. Flags are compared as text against "1" or "0", so any
            // other value leaves the control unchecked.
            if (m_objViewer.m_rdbRegDia.Checked)
            {
                m_objViewer.m_chkStomack.Checked = 
                    drValue["abdominalpain_int"].ToString() == "1" ? true : false;
                m_objViewer.m_chkDiarrhea.Checked =
                    drValue["diarrhea_int"].ToString() == "1" ? true : false;
                m_objViewer.m_chkFever.Checked = 
                    drValue["fever_int"].ToString() == "1" ? true : false;
                m_objViewer.m_chkOther.Checked = 
                    drValue["other_int"].ToString() == "1" ? true : false;
                m_objViewer.m_chkSpew.Checked =
                    drValue["vomit_int"].ToString() == "1" ? true : false;
                // Both diagnosis radios are set explicitly, so a value other than 0 or 1 leaves
                // both unchecked.
                m_objViewer.m_rdbIsFirstDia.Checked
                    = drValue["firstdia_int"].ToString() == "0" ? true : false;
                m_objViewer.m_rdbSecondDia.Checked = 
                    drValue["firstdia_int"].ToString() == "1" ? true : false;
                m_objViewer.m_chkOutpatient.Checked =
                    drValue["outpatient_int"].ToString() == "1" ? true : false;
                m_objViewer.m_chkObservance.Checked =
                    drValue["observance_int"].ToString() == "1" ? true : false;
                m_objViewer.m_txtLisItemAndResult.Text = drValue["stoolresult_vchr"].ToString();
            }
            else
            {
                m_objViewer.m_chkGASP.Checked = drValue["gasp"].ToString() == "1" ? true : false;
                m_objViewer.m_chkHeadhe.Checked = drValue["headache"].ToString() == "1" ? true : false;
                m_objViewer.m_rdbIsISRESPIRATORY.Checked = drValue["isrespiratory"].ToString() == "1" ? true : false;
                // The respiratory pair works the same way: 1 checks the yes radio and 0 checks the
                // no radio.
                m_objViewer.m_rdbNotISRESPIRATORY.Checked = drValue["isrespiratory"].ToString() == "0" ? true : false;
                m_objViewer.m_chkSorethroat.Checked = drValue["sorethroat"].ToString() == "1" ? true : false;
                m_objViewer.m_chkDiarrhea1.Checked = drValue["diarrhea"].ToString() == "1" ? true : false;
                m_objViewer.m_txtOthers.Text = drValue["other"].ToString();
                m_objViewer.m_txtCHEST.Text = drValue["chest"].ToString();
                // Reads the disease start date again through a lowercase column name; DataRow
                // lookup by name ignores case here, so it is the same column as above.
                m_objViewer.m_dtmDiseaseDat.Value = DateTime.Parse(drValue["diseasebegindate_vchr"].ToString());
                m_objViewer.m_txtEPIDEMIOLOGY.Text = drValue["epidemiology"].ToString();
                m_objViewer.m_txtLEUKOCYTE.Text = drValue["leukocyte"].ToString();
                m_objViewer.m_txtName.Tag = drValue["patientid_chr"].ToString();
                m_objViewer.m_txtRemark.Text = drValue["remark_vchr"].ToString();
                m_objViewer.m_txtWHEREABOUTS.Text = drValue["whereabouts"].ToString();
                m_objViewer.m_txtBodyTempreture.Text = drValue["bodytemperature"].ToString();
            }
        }
        /// <summary>
        /// 删除该条记录
        /// </summary>
        internal void m_mthDeleteRecord()
        {
            // Does nothing, and shows no message, unless btnStat.Tag holds the ID of a card that
            // was saved or picked from the history grid.
            if (m_objViewer.btnStat.Tag != null)
            {
                long lngRes = -1;
                if (m_objViewer.m_rdbRegDia.Checked)
                {
                    Inf_clsOutpatientReferenceSvc m_obj = null;
                    try
                    {
                        m_obj = clsServiceProxyFactory.Create<Inf_clsOutpatientReferenceSvc>();
                        // Both types go through m_lngDeleteDiarrhea, and the second argument is
                        // the type flag: "0" for diarrhea here and "1" for fever below, the same
                        // encoding m_mthInit reads from m_strRegType.
                        lngRes = m_obj.m_lngDeleteDiarrhea(m_objViewer.btnStat.Tag.ToString(), "0",
                            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (Exception ex)
                    {
                        new clsLogText().LogError("连接中间件Inf_clsOutpatientReferenceSvc)操作异常，" + ex.Message);
                    }
                    finally
                    {
                        if (m_obj != null)
                            m_obj = null;
                    }
                }
                else
                {
                    Inf_clsOutpatientReferenceSvc m_obj = null;
                    try
                    {
                        m_obj = clsServiceProxyFactory.Create<Inf_clsOutpatientReferenceSvc>();
                        lngRes = m_obj.m_lngDeleteDiarrhea(m_objViewer.btnStat.Tag.ToString(), "1",
                            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    catch (Exception ex)
                    {
                        new clsLogText().LogError("连接中间件Inf_clsOutpatientReferenceSvc)操作异常，" + ex.Message);
                    }
                    finally
                    {
                        if (m_obj != null)
                            m_obj = null;
                    }
                }
                // On success the history is read again and the form is reset for a new card, which
                // also clears btnStat.Tag so the deleted ID is not used again.
                if (lngRes > 0)
                {
                    MessageBox.Show("操作成功！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_mthQuryHistory();
                    m_mthAddNew();
                }
                else
                {
                    MessageBox.Show("操作失败！", "ixlavex",MessageBoxButtons.OK,MessageBoxIcon.Information);
                }
            }
        }
        #endregion
    }
}
