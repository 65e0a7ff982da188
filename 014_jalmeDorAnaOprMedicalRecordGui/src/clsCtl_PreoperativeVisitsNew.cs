/*
 * Connects the preoperative anesthesia visit form to its domain layer. It lists the applications
 * that match a query, loads the selected row's stored visit into the form's check boxes and text
 * boxes, and reads the form back into the same value object to add, modify, delete or print it.
 * The field m_objPreopVO holds the record being edited and is shared by every method. When its
 * m_dtmOpenDate equals DateTime.MinValue, the record counts as not yet stored: save adds instead
 * of modifying, and delete and print refuse to run. Single options are stored as "1"/"0" strings,
 * and option groups as comma-ended lists of one-digit codes such as "1,3,". The expected order of
 * calls is query the list, select a row, load it with m_mthQueryPreoperAnaInfo, then save, delete
 * or print.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Pub.Utility;

using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// 麻醉术前访视控制层
    /// </summary>
    internal class clsCtl_PreoperativeVisitsNew
    {
        /// <summary>
        /// 界面
        /// </summary>
        private frmAnaPreoperativeVisitsNew m_objViewer;
        /// <summary>
        /// 领域层
        /// </summary>
        private clsPreoperativeVisitsDomainNew m_objDomain;

        /// <summary>
        /// Static, so one employee table is shared by every instance of this controller. It is
        /// filled lazily the first time m_dtEmployee is read.
        /// </summary>
        private static DataTable _dtEmployee;
        /// <summary>
        /// 手术医生列表
        /// </summary>
        internal DataTable m_dtEmployee
        {
            get 
            {
                // The table is reloaded when it is null or has no rows. If the domain returns an
                // empty table, each later read queries again instead of caching the empty result.
                if (_dtEmployee == null || _dtEmployee.Rows.Count <= 0)
                {
                    // This writes the static field from an instance getter, so whichever instance
                    // reads it first fills the cache for all the others.
                    m_lngGetAllEmployeeInfo(out _dtEmployee);
                }
                return _dtEmployee; 
            }
        }
        /// <summary>
        /// The table bound to m_dgAppData by the last query. Delete removes the matching row from
        /// it so the grid stays in step without a new query.
        /// </summary>
        private DataTable m_dtResult = null;
        /// <summary>
        /// 术前访视
        /// </summary>
        internal clsPreoperativevisits_VOther m_objPreopVO = null;
        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="p_objFrom"></param>
        public clsCtl_PreoperativeVisitsNew(frmViewBase p_objFrom)
        {
            // The cast throws InvalidCastException if the form passed in is any other frmViewBase
            // subclass. Every later method reaches the form's controls through this field.
            m_objViewer = (frmAnaPreoperativeVisitsNew)p_objFrom;
            m_objDomain = new clsPreoperativeVisitsDomainNew();
            // Starts as an empty value object rather than null, so the null guards in save and
            // delete pass before the first query replaces it.
            m_objPreopVO = new clsPreoperativevisits_VOther();
        }
        #endregion

        /// <summary>
        /// 保存术前访视
        /// </summary>
        public void m_mthSave()
        {
            bool blnNewPatient = false;
            // m_mthGetUIData must run before the domain call. It sets blnNewPatient from the open
            // date, stamps the create and modify times, and copies every form control into
            // m_objPreopVO.
            m_mthGetUIData(out blnNewPatient);
            // m_mthGetUIData returns early with blnNewPatient false when the value object is null,
            // so this guard stops a save with nothing loaded.
            if (m_objPreopVO == null)
            {
                return;
            }
            long lngRes = -1;
            if (blnNewPatient)
            {
                // The domain reports success with a value above -1. Anything at -1 or below is
                // treated as failure.
                lngRes = m_objDomain.m_lngAddNewRecord(m_objPreopVO);
                if (lngRes > -1L)
                {
                    clsMessageBox.Show("保存成功。");
                }
                else
                {
                    clsMessageBox.Show("保存失败，请重试。");
                    // m_mthGetUIData already stamped the open date with the current time. Putting
                    // it back to MinValue keeps the record marked as unsaved, so the next Save
                    // tries to add it again instead of modifying a row that was never written.
                    m_objPreopVO.m_dtmOpenDate = DateTime.MinValue;
                }
            }
            else
            {
                // Existing records keep their creator and open date. Only the modifier fields set
                // in m_mthGetUIData change before the update.
                lngRes = m_objDomain.m_lngModifyRecord(m_objPreopVO);
                if (lngRes > -1L)
                {
                    clsMessageBox.Show("保存成功。");
                }
                else
                {
                    // On a failed update the stamped modify date and user stay in the value
                    // object, and the next save overwrites them again.
                    clsMessageBox.Show("保存失败，请重试。");
                }
            }
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        internal void m_mthDeleteRcord()
        {
            // Delete only applies to a record that was loaded from storage or saved in this
            // session, which is what a non-MinValue open date means here.
            if (m_objPreopVO == null || m_objPreopVO.m_dtmOpenDate == DateTime.MinValue)
            {//手术医生术前讨论不存在
                return;
            }

            //删除提示
            if (MessageBox.Show("确定删除该记录？", "系统提示", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                // The prompt's default button is Button2 (Cancel), so pressing Enter lands here
                // and nothing is deleted.
                return;
            }

            // The whole value object is passed, and the domain decides from its keys which stored
            // row to remove.
            long lngRes = m_objDomain.m_lngDeleteRecord(m_objPreopVO);
            if (lngRes > -1)
            {
                // Marking the record as unsaved lets a later Save insert it afresh. It also makes
                // Print and a second Delete refuse to run.
                m_objPreopVO.m_dtmOpenDate = DateTime.MinValue;
                clsMessageBox.Show("删除成功。");
                // The diagnose box's Tag no longer refers to the deleted record.
                m_objViewer.m_txtDiagnose.Tag = null;
                // This uses the grid's first selected row and takes the DataRow under it, so a row
                // must still be selected after the confirmation dialog.
                DataRow dr = ((DataRowView)m_objViewer.m_dgAppData.SelectedRows[0].DataBoundItem).Row;
                // Rows.Remove detaches the row from m_dtResult, which the grid is bound to, so the
                // grid drops it at once. AcceptChanges then commits any other pending edits in the
                // table.
                m_dtResult.Rows.Remove(dr);
                m_dtResult.AcceptChanges();
            }
            else
            {
                clsMessageBox.Show("删除失败，请重试。");
            }
        }
        /// <summary>
        /// 查询麻醉医生
        /// </summary>
        /// <param name="p_dtResult"></param>
        private void m_lngGetAllEmployeeInfo(out DataTable p_dtResult)
        {
            // The out table is set to null first. If the domain call fails without assigning it,
            // the caller still sees null, and the m_dtEmployee getter retries on its next read.
            p_dtResult = null;
            // The result code is not checked. Failure shows up only as a null or empty table.
            long lngRes = m_objDomain.m_lngGetAllEmployeeInfo(out p_dtResult);
        }
        /// <summary>
        /// 查询病区中的病人信息
        /// </summary>
        public void m_mthQueryApplicationInfo(clsQueryApplication_VO p_objQueryVO)
        {
            long lngRes = 0;
            // The grid is rebound to the new result on every query, even when it has no rows. The
            // query also replaces m_objPreopVO through its out parameter.
            m_dtResult = null;
            // Both out parameters replace the controller's state, so the previously edited value
            // object is discarded even when the query finds nothing.
            lngRes = m_objDomain.m_lngQueryApplicationInfo(p_objQueryVO, out m_objPreopVO, out m_dtResult);
            if (m_dtResult != null && m_dtResult.Rows.Count >0)
            {
                m_objViewer.m_dgAppData.DataSource = m_dtResult;
            }
            else
            {
                m_objViewer.m_dgAppData.DataSource = m_dtResult;
            }
        }
        /// <summary>
        /// 查询该病人已公布麻醉计划信息
        /// </summary>
        public void m_mthQueryPreoperAnaInfo()
        {
            // With no selected row, the form and m_objPreopVO are left as they were. m_mthPrint
            // depends on this when nothing is selected.
            if (m_objViewer.m_dgAppData.SelectedRows.Count == 0)
            {
                return;
            }
            int m_intAppSheetSerial = 0;
            // The application serial comes from the hidden colAnaID cell. Convert.ToInt32 throws
            // if that cell is empty or not numeric.
            m_intAppSheetSerial = Convert.ToInt32(m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
            // The Tag is cleared, the form emptied and the value object nulled before the query.
            // Values from the previously selected patient therefore cannot leak into this one, and
            // the later branches can rely on blank controls.
            m_objViewer.m_txtDiagnose.Tag = null;
            m_mthClearControl();
            m_objPreopVO = null;
            clsEmrSigns_VO[] objSignArr = null;
            long lngRes = 0;
            // The return code is ignored. A null m_objPreopVO afterwards means no visit record is
            // stored for this application, and the else branch then builds a new one.
            lngRes = m_objDomain.m_lngQueryPreoperAnaInfo(m_intAppSheetSerial, out m_objPreopVO, out objSignArr);
            if (m_objPreopVO != null)
            {
                // Bed number and age are taken from the grid row, not from the stored record, so
                // they always show the application's current values.
                m_objPreopVO.m_strBedNo = m_objViewer.m_dgAppData.SelectedRows[0].Cells["m_colBed"].Value.ToString();
                m_objPreopVO.m_strAge = m_objViewer.m_dgAppData.SelectedRows[0].Cells["colage"].Value.ToString();
                // The diagnose box's Tag holds the loaded value object, which other code can reach
                // through the form.
                m_objViewer.m_txtDiagnose.Tag = m_objPreopVO;
                m_objViewer.m_txtDiagnose.Text = m_objPreopVO.m_strPreoperativediagnosis_chr;
                m_objViewer.m_txtOperationName.Text = m_objPreopVO.m_strOperationname_chr;
                m_objViewer.m_txtAnaMode.Text = m_objPreopVO.m_strAnamode_chr;
                // Single-option fields use "1" for ticked. Any other value, including "0", an
                // empty string or null, leaves the box unticked, which mirrors the "1"/"0" that
                // m_mthGetUIData writes.
                if (m_objPreopVO.m_strIllhistoryno_vchr == "1")
                {
                    m_objViewer.m_chkillHistoryNo.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkillHistoryNo.Checked = false;
                }
                if (m_objPreopVO.m_strHypertension_vchr == "1")
                {
                    m_objViewer.m_chkHypertension.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkHypertension.Checked = false;
                }
                if (m_objPreopVO.m_strHeart_vchr == "1")
                {
                    m_objViewer.m_chkHeart.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkHeart.Checked = false;
                }
                if (m_objPreopVO.m_strGlycuresis_vchr == "1")
                {
                    m_objViewer.m_chkGlycuresis.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkGlycuresis.Checked = false;
                }
                if (m_objPreopVO.m_strAsthma_vchr == "1")
                {
                    m_objViewer.m_chkAsthma.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAsthma.Checked = false;
                }
                if (m_objPreopVO.m_strLungerhis_vchr == "1")
                {
                    m_objViewer.m_chkLungerHis.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkLungerHis.Checked = false;
                }
                if (m_objPreopVO.m_strCerebral_vchr == "1")
                {
                    m_objViewer.m_chkCerebral.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkCerebral.Checked = false;
                }
                if (m_objPreopVO.m_strNodule_vchr == "1")
                {
                    m_objViewer.m_chkNodule.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkNodule.Checked = false;
                }
                if (m_objPreopVO.m_strEpilepsia_vchr == "1")
                {
                    m_objViewer.m_chkEpilepsia.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkEpilepsia.Checked = false;
                }
                if (m_objPreopVO.m_strSpineill_vchr == "1")
                {
                    m_objViewer.m_chkSpineill.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkSpineill.Checked = false;
                }
                if (m_objPreopVO.m_strGastroenterology_vchr == "1")
                {
                    m_objViewer.m_chkGastroenterology.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkGastroenterology.Checked = false;
                }
                // A free-text "other" item is ticked whenever its text is non-empty. The else
                // branch leaves the text box alone because m_mthClearControl already emptied it
                // before the query.
                if (!string.IsNullOrEmpty(m_objPreopVO.m_strIllother_vchr))
                {
                    m_objViewer.m_chkOther.Checked = true;
                    m_objViewer.m_txtOther.Text = m_objPreopVO.m_strIllother_vchr;
                }
                else
                {
                    m_objViewer.m_chkOther.Checked = false;
                }
                // The "no allergy" flag and the allergy text are independent fields, so a record
                // can hold both.
                if (m_objPreopVO.m_strAllergyno_chr == "1")
                {
                    m_objViewer.m_chkAllergyNo.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAllergyNo.Checked = false;
                }
                if (!string.IsNullOrEmpty(m_objPreopVO.m_strAllergy_chr))
                {
                    m_objViewer.m_chkAllergy.Checked = true;
                    m_objViewer.m_txtAllergy.Text = m_objPreopVO.m_strAllergy_chr;
                }
                else
                {
                    m_objViewer.m_chkAllergy.Checked = false;
                }
                if (m_objPreopVO.m_strAnahistoryno_chr == "1")
                {
                    m_objViewer.m_chkAnahistoryNO.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnahistoryNO.Checked = false;
                }
                if (!string.IsNullOrEmpty(m_objPreopVO.m_strAnahistory_chr))
                {
                    m_objViewer.m_chkAnahistory.Checked = true;
                    // There is no else branch here. When the anesthesia history text is empty, the
                    // box and text stay as m_mthClearControl left them.
                    m_objViewer.m_txtAnahistory.Text = m_objPreopVO.m_strAnahistory_chr;
                }
                // Vital signs are free text and are copied as stored, with no parsing or unit
                // conversion.
                m_objViewer.m_txtLifeT.Text = m_objPreopVO.m_strLifeT_vchr;
                m_objViewer.m_txtLifeP.Text = m_objPreopVO.m_strLifeP_vchr;
                string strBloodLifeBP_VCHR = m_objPreopVO.m_strLifeBP_vchr;
                // Blood pressure is stored as "right/left", joined by m_mthGetUIData. For example,
                // "120/80" splits into "120" for m_txtbloodpaR and "80" for m_txtbloodpaL, and "/"
                // from two empty boxes splits into two empty strings. Index 1 requires the stored
                // value to contain a '/'.
                string[] arrayBloodLifeBP_VCHT = strBloodLifeBP_VCHR.Split('/');
                m_objViewer.m_txtbloodpaR.Text = arrayBloodLifeBP_VCHT[0];
                m_objViewer.m_txtbloodpaL.Text = arrayBloodLifeBP_VCHT[1];
                m_objViewer.m_txtLifeR.Text = m_objPreopVO.m_strLifeR_vchr;
                m_objViewer.m_txtLifeW.Text = m_objPreopVO.m_strLifeW_vchr;
                m_objViewer.m_txtASALevel.Text = m_objPreopVO.m_strAsalevel_chr;
                if (m_objPreopVO.m_strMindsober_vchr == "1")
                {
                    m_objViewer.m_chkMindSober.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkMindSober.Checked = false;
                }
                if (m_objPreopVO.m_strMindsleep_vchr == "1")
                {
                    m_objViewer.m_chkMindSleep.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkMindSleep.Checked = false;
                }
                if (m_objPreopVO.m_strMindsleeping_vchr == "1")
                {
                    m_objViewer.m_chkMindSleeping.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkMindSleeping.Checked = false;
                }
                if (m_objPreopVO.m_strMindsleeped_vchr == "1")
                {
                    m_objViewer.m_chkMindSleeped.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkMindSleeped.Checked = false;
                }
                // General condition is one code: "1", "2" or "3" ticks exactly one of the three
                // boxes. The other two are already unticked by m_mthClearControl, so only the
                // matching box is set here.
                switch (m_objPreopVO.m_strIngeneral_chr)
                {
                    case "1":
                        m_objViewer.m_chkIngeneralExcellent.Checked = true;
                        break;
                    case "2":
                        m_objViewer.m_chkIngeneralGood.Checked = true;
                        break;
                    case "3":
                        m_objViewer.m_chkIngeneralPoor.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkIngeneralExcellent.Checked = false;
                        m_objViewer.m_chkIngeneralGood.Checked = false;
                        m_objViewer.m_chkIngeneralPoor.Checked = false;
                        break;
                }
                // The lung findings are separate "1"/"0" flags, so several can be ticked together,
                // including "normal" alongside an abnormal finding.
                if (m_objPreopVO.m_strLungno_vchr == "1")
                {
                    m_objViewer.m_chkLungNo.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkLungNo.Checked = false;
                }
                if (m_objPreopVO.m_strLungdifficult_vchr == "1")
                {
                    m_objViewer.m_chkLungDifficult.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkLungDifficult.Checked = false;
                }
                if (m_objPreopVO.m_strLungahi_vchr == "1")
                {
                    m_objViewer.m_chkLungAHI.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkLungAHI.Checked = false;
                }
                if (m_objPreopVO.m_strLungly_vchr == "1")
                {
                    m_objViewer.m_chkLungLY.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkLungLY.Checked = false;
                }
                // The lung "other" box is ticked from the presence of text, the same rule used for
                // the history and heart "other" items.
                if (!string.IsNullOrEmpty(m_objPreopVO.m_strLungother_vchr))
                {
                    m_objViewer.m_chkLungOther.Checked = true;
                    m_objViewer.m_txtLungOther.Text = m_objPreopVO.m_strLungother_vchr;
                }
                else
                {
                    m_objViewer.m_chkLungOther.Checked = false;
                }
                if (m_objPreopVO.m_strHeartno_vchr == "1")
                {
                    m_objViewer.m_chkHeartNo.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkHeartNo.Checked = false;
                }
                if (m_objPreopVO.m_strHeartwidebig_vchr == "1")
                {
                    m_objViewer.m_chkHeartwideBig.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkHeartwideBig.Checked = false;
                }
                if (m_objPreopVO.m_strHeartdiffrent_vchr == "1")
                {
                    m_objViewer.m_chkHeartdiffrent.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkHeartdiffrent.Checked = false;
                }
                if (m_objPreopVO.m_strHeartzy_vchr == "1")
                {
                    m_objViewer.m_chkHeartZY.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkHeartZY.Checked = false;
                }
                if (!string.IsNullOrEmpty(m_objPreopVO.m_strHeartother_vchr))
                {
                    m_objViewer.m_chkHeartOther.Checked = true;
                    m_objViewer.m_txtHeartOther.Text = m_objPreopVO.m_strHeartother_vchr;
                }
                else
                {
                    m_objViewer.m_chkHeartOther.Checked = false;
                }
                // The airway assessment items are independent "1"/"0" flags written back by
                // m_mthGetUIData in the same order.
                if (m_objPreopVO.m_strAirwayno_chr == "1")
                {
                    m_objViewer.m_chkAirwayNo.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAirwayNo.Checked = false;
                }
                if (m_objPreopVO.m_strAirwaywidesmall_chr == "1")
                {
                    m_objViewer.m_chkAirwayWideSmall.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAirwayWideSmall.Checked = false;
                }
                if (m_objPreopVO.m_strAirwaytoothno_chr == "1")
                {
                    m_objViewer.m_chkAirwaytoothNo.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAirwaytoothNo.Checked = false;
                }
                if (m_objPreopVO.m_strAirwayyjlong_chr == "1")
                {
                    m_objViewer.m_chkAirwayYjLong.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAirwayYjLong.Checked = false;
                }
                if (m_objPreopVO.m_strAirwaysmalljaw_chr == "1")
                {
                    m_objViewer.m_chkAirwaySmalljaw.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAirwaySmalljaw.Checked = false;
                }
                if (m_objPreopVO.m_strAirwayadams_chr == "1")
                {
                    m_objViewer.m_chkAirwayAdams.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAirwayAdams.Checked = false;
                }
                if (m_objPreopVO.m_strAirwayneck_chr == "1")
                {
                    m_objViewer.m_chkAirwayNeck.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAirwayNeck.Checked = false;
                }
                if (m_objPreopVO.m_strAirwayneckshort_chr == "1")
                {
                    m_objViewer.m_chkAirwayNeckshort.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAirwayNeckshort.Checked = false;
                }
                if (m_objPreopVO.m_strAirwayexcursion_chr == "1")
                {
                    m_objViewer.m_chkAirwayExcursion.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAirwayExcursion.Checked = false;
                }
                // m_strSpine_vchr is a list such as "2,5,". Each box is ticked if its digit
                // appears anywhere in the string, so "2,5," ticks JxBq and JX. This works because
                // the codes are the single digits 1 to 5. A null value would make Contains throw.
                if (m_objPreopVO.m_strSpine_vchr.Contains("1"))
                {
                    m_objViewer.m_chkSpineNo.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkSpineNo.Checked = false;
                }
                if (m_objPreopVO.m_strSpine_vchr.Contains("2"))
                {
                    m_objViewer.m_chkSpineJxBq.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkSpineJxBq.Checked = false;
                }
                if (m_objPreopVO.m_strSpine_vchr.Contains("3"))
                {
                    m_objViewer.m_chkSpineKYT.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkSpineKYT.Checked = false;
                }
                if (m_objPreopVO.m_strSpine_vchr.Contains("4"))
                {
                    m_objViewer.m_chkSpineInfection.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkSpineInfection.Checked = false;
                }
                if (m_objPreopVO.m_strSpine_vchr.Contains("5"))
                {
                    m_objViewer.m_chkSpineJX.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkSpineJX.Checked = false;
                }
                // The spine "other" text is kept in its own field and is not coded in
                // m_strSpine_vchr.
                if (!string.IsNullOrEmpty(m_objPreopVO.m_strSpineOther_vchr))
                {
                    m_objViewer.m_chkSpineOther.Checked = true;
                    m_objViewer.m_txtSpineOther.Text = m_objPreopVO.m_strSpineOther_vchr;
                }
                else
                {
                    m_objViewer.m_chkSpineOther.Checked = false;
                }
                // Unlike the other "other" items, the Mallampati text box is also cleared
                // explicitly when the stored value is empty.
                if (!string.IsNullOrEmpty(m_objPreopVO.m_strMallampati_chr))
                {
                    m_objViewer.m_chkAirwayMallampati.Checked = true;
                    m_objViewer.m_txtMallampati.Text = m_objPreopVO.m_strMallampati_chr;
                }
                else
                {
                    m_objViewer.m_chkAirwayMallampati.Checked = false;
                    m_objViewer.m_txtMallampati.Text = "";
                }
                // Each exam group uses one code: "1" means normal, and "2" means abnormal with its
                // description kept in a separate text field. Any other value unticks both boxes
                // and empties the text.
                switch (m_objPreopVO.m_strBloodNomal_VCHR)
                {
                    case "1":
                        m_objViewer.m_chkbloodNomal.Checked = true;
                        break;
                    case "2":
                        m_objViewer.m_chkblood.Checked = true;
                        m_objViewer.m_txtblood1.Text = m_objPreopVO.m_strBloodOther_VCHR;
                        break;
                    default:
                        m_objViewer.m_chkbloodNomal.Checked = false;
                        m_objViewer.m_chkblood.Checked = false;
                        m_objViewer.m_txtblood1.Text = "";
                        break;
                }
                // Blood type and Rh are stored and shown as plain text, independent of the
                // normal/abnormal code.
                m_objViewer.m_txtbloodType.Text = m_objPreopVO.m_strBloodTYPE_VCHR;
                m_objViewer.m_txtbloodRh.Text = m_objPreopVO.m_strBloodRH_VCHR;
                switch (m_objPreopVO.m_strNBloodNomal_VCHR)
                {
                    case "1":
                        m_objViewer.m_chkNbloodNormal.Checked = true;
                        break;
                    case "2":
                        m_objViewer.m_chkNbloodOther.Checked = true;
                        m_objViewer.m_txtNbloodOther1.Text = m_objPreopVO.m_strNBloodOther_VCHR;
                        break;
                    default:
                        m_objViewer.m_chkNbloodNormal.Checked = false;
                        m_objViewer.m_chkNbloodOther.Checked = false;
                        m_objViewer.m_txtNbloodOther1.Text = "";
                        break;
                }
                switch (m_objPreopVO.m_strGSNomal_VCHR)
                {
                    case "1":
                        m_objViewer.m_chkGSnormal.Checked = true;
                        break;
                    case "2":
                        m_objViewer.m_chkGSOther.Checked = true;
                        m_objViewer.m_txtGSOther1.Text = m_objPreopVO.m_strGSOther_VCHR;
                        break;
                    default:
                        m_objViewer.m_chkGSnormal.Checked = false;
                        m_objViewer.m_chkGSOther.Checked = false;
                        m_objViewer.m_txtGSOther1.Text = "";
                        break;
                }
                switch (m_objPreopVO.m_strGSNomal_VCHR)
                {
                    case "1":
                        m_objViewer.m_chkGSnormal.Checked = true;
                        break;
                    case "2":
                        m_objViewer.m_chkGSOther.Checked = true;
                        m_objViewer.m_txtGSOther1.Text = m_objPreopVO.m_strGSOther_VCHR;
                        break;
                    default:
                        m_objViewer.m_chkGSnormal.Checked = false;
                        m_objViewer.m_chkGSOther.Checked = false;
                        m_objViewer.m_txtGSOther1.Text = "";
                        break;
                }
                // The X-ray code follows the same "1" normal / "2" other-with-text scheme as the
                // other exam groups.
                switch (m_objPreopVO.m_strXPNomal_VCHR)
                {
                    case "1":
                        m_objViewer.m_chkXPNormal.Checked = true;
                        break;
                    case "2":
                        m_objViewer.m_chkXPOther.Checked = true;
                        m_objViewer.m_txtXPOther1.Text = m_objPreopVO.m_strXPOther_VCHR;
                        break;
                    default:
                        m_objViewer.m_chkXPNormal.Checked = false;
                        m_objViewer.m_chkXPOther.Checked = false;
                        m_objViewer.m_txtXPOther1.Text = "";
                        break;
                }
                switch (m_objPreopVO.m_strECGNomal_VCHR)
                {
                    case "1":
                        m_objViewer.m_chkECGNormal.Checked = true;
                        break;
                    case "2":
                        m_objViewer.m_chkECGOther.Checked = true;
                        m_objViewer.m_txtECGOther1.Text = m_objPreopVO.m_strECGOther_VCHR;
                        break;
                    default:
                        m_objViewer.m_chkECGNormal.Checked = false;
                        m_objViewer.m_chkECGOther.Checked = false;
                        m_objViewer.m_txtECGOther1.Text = "";
                        break;
                }
                // Each risk level is a separate "1"/"0" flag, so the stored data does not limit
                // how many levels are ticked.
                if (m_objPreopVO.m_strRisksmall_chr == "1")
                {
                    m_objViewer.m_chkRiskSmall.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkRiskSmall.Checked = false;
                }
                if (m_objPreopVO.m_strRiskmid_chr == "1")
                {
                    m_objViewer.m_chkRiskMid.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkRiskMid.Checked = false;
                }
                if (m_objPreopVO.m_strRiskbig_chr == "1")
                {
                    m_objViewer.m_chkRiskBig.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkRiskBig.Checked = false;
                }
                if (m_objPreopVO.m_strRiskverybig_vchr == "1")
                {
                    m_objViewer.m_chkRiskVeryBig.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkRiskVeryBig.Checked = false;
                }
                if (m_objPreopVO.m_strRiskmax_vchr == "1")
                {
                    m_objViewer.m_chkRiskMax.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkRiskMax.Checked = false;
                }
                m_objViewer.m_txtASALevel.Text = m_objPreopVO.m_strAsalevel_chr;
                if (m_objPreopVO.m_strBandiet_chr == "1")
                {
                    m_objViewer.m_chkBandiet.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkBandiet.Checked = false;
                }
                if (m_objPreopVO.m_strAirwaydifficult_vchr == "1")
                {
                    m_objViewer.m_chkAirwayDifficult.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAirwayDifficult.Checked = false;
                }
                // Pre-operative orders use codes "0" to "5", where "0" stands for the "none" box.
                // For example, "0," ticks only m_chkAnaDocNo, and "2,5," ticks the atropine and
                // midazolam boxes.
                if (m_objPreopVO.m_strAnaorderother_vcr.Contains("0"))
                {
                    m_objViewer.m_chkAnaDocNo.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaDocNo.Checked = false;
                }
                if (m_objPreopVO.m_strAnaorderother_vcr.Contains("1"))
                {
                    m_objViewer.m_chkAnaDocLuminal.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaDocLuminal.Checked = false;
                }
                if (m_objPreopVO.m_strAnaorderother_vcr.Contains("2"))
                {
                    m_objViewer.m_chkAnaDocAtropine.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaDocAtropine.Checked = false;
                }
                if (m_objPreopVO.m_strAnaorderother_vcr.Contains("3"))
                {
                    m_objViewer.m_chkScopolamine.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkScopolamine.Checked = false;
                }
                if (m_objPreopVO.m_strAnaorderother_vcr.Contains("4"))
                {
                    m_objViewer.m_chkMorphia.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkMorphia.Checked = false;
                }
                if (m_objPreopVO.m_strAnaorderother_vcr.Contains("5"))
                {
                    m_objViewer.m_chkMidazolam.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkMidazolam.Checked = false;
                }
                // Consent items use codes 1 to 4. Only code 4 carries extra text, held in
                // m_strAnadother_vcr, which is shown or cleared together with its box.
                if (m_objPreopVO.m_strAnado_vcr.Contains("1"))
                {
                    m_objViewer.m_chkAnaAll.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaAll.Checked = false;
                }
                if (m_objPreopVO.m_strAnado_vcr.Contains("2"))
                {
                    m_objViewer.m_chkAnaZGN.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaZGN.Checked = false;
                }
                if (m_objPreopVO.m_strAnado_vcr.Contains("3"))
                {
                    m_objViewer.m_chkAnaAS.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaAS.Checked = false;
                }
                if (m_objPreopVO.m_strAnado_vcr.Contains("4"))
                {
                    m_objViewer.m_chkAnaSurvey.Checked = true;
                    m_objViewer.m_txtAnaSurvey.Text = m_objPreopVO.m_strAnadother_vcr;
                }
                else
                {
                    m_objViewer.m_chkAnaSurvey.Checked = false;
                    m_objViewer.m_txtAnaSurvey.Text = "";
                }
                // "1" ticks m_chkAnaHas and "0" or "2" ticks m_chkAnaNo. Any other value clears both.
                switch (m_objPreopVO.m_strAnaHas_vchr)
                {
                    case "1":
                        m_objViewer.m_chkAnaHas.Checked = true;
                        break;
                    case "0":
                    case "2":
                        m_objViewer.m_chkAnaNo.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkAnaHas.Checked = false;
                        m_objViewer.m_chkAnaNo.Checked = false;
                        break;
                }
                // m_strAnadocusesa_vchr carries codes 1 and 2, and m_strAnadocusena_vchr below
                // carries 1 to 3. They are separate strings, so the same digit in each means a
                // different box.
                if (m_objPreopVO.m_strAnadocusesa_vchr.Contains("1"))
                {
                    m_objViewer.m_chkAnaSAB.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaSAB.Checked = false;
                }
                if (m_objPreopVO.m_strAnadocusesa_vchr.Contains("2"))
                {
                    m_objViewer.m_chkAnaSALP.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaSALP.Checked = false;
                }
                if (m_objPreopVO.m_strAnadocusena_vchr.Contains("1"))
                {
                    m_objViewer.m_chkAnaEA.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaEA.Checked = false;
                }
                if (m_objPreopVO.m_strAnadocusena_vchr.Contains("2"))
                {
                    m_objViewer.m_chkAnaNB.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaNB.Checked = false;
                }
                if (m_objPreopVO.m_strAnadocusena_vchr.Contains("3"))
                {
                    m_objViewer.m_chkAnaLA.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaLA.Checked = false;
                }
                // General anesthesia techniques use codes 1 to 8 in their own string. For example,
                // "1,6," ticks m_chkAnaGAB and m_chkAnaGAS.
                if (m_objPreopVO.m_strAnadocusega_vchr.Contains("1"))
                {
                    m_objViewer.m_chkAnaGAB.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaGAB.Checked = false;
                }
                if (m_objPreopVO.m_strAnadocusega_vchr.Contains("2"))
                {
                    m_objViewer.m_chkAnaGAF.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaGAF.Checked = false;
                }
                if (m_objPreopVO.m_strAnadocusega_vchr.Contains("3"))
                {
                    m_objViewer.m_chkAnaGARF.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaGARF.Checked = false;
                }
                if (m_objPreopVO.m_strAnadocusega_vchr.Contains("4"))
                {
                    m_objViewer.m_chkAnaGAD.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaGAD.Checked = false;
                }
                if (m_objPreopVO.m_strAnadocusega_vchr.Contains("5"))
                {
                    m_objViewer.m_chkAnaGAWK.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaGAWK.Checked = false;
                }
                if (m_objPreopVO.m_strAnadocusega_vchr.Contains("6"))
                {
                    m_objViewer.m_chkAnaGAS.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaGAS.Checked = false;
                }
                if (m_objPreopVO.m_strAnadocusega_vchr.Contains("7"))
                {
                    m_objViewer.m_chkAnaGASKL.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaGASKL.Checked = false;
                }
                if (m_objPreopVO.m_strAnadocusega_vchr.Contains("8"))
                {
                    m_objViewer.m_chkAnaGAQFW.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaGAQFW.Checked = false;
                }

                // m_strAnapca_vchr mixes PCA with the monitoring items using codes 1 to 9. Code 9
                // is the "other" item, whose text comes from m_strThinOther_vchr. Digit matching
                // relies on every code being a single digit.
                if (m_objPreopVO.m_strAnapca_vchr.Contains("1"))
                {
                    m_objViewer.m_chkAnaPCA.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaPCA.Checked = false;
                }
                if (m_objPreopVO.m_strAnapca_vchr.Contains("2"))
                {
                    m_objViewer.m_chkAnaGACVP.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkAnaGACVP.Checked = false;
                }
                if (m_objPreopVO.m_strAnapca_vchr.Contains("3"))
                {
                    m_objViewer.m_chkBloodClec.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkBloodClec.Checked = false;
                }
                if (m_objPreopVO.m_strAnapca_vchr.Contains("4"))
                {
                    m_objViewer.m_chkControl.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkControl.Checked = false;
                }
                if (m_objPreopVO.m_strAnapca_vchr.Contains("5"))
                {
                    m_objViewer.m_chkIBP.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkIBP.Checked = false;
                }
                if (m_objPreopVO.m_strAnapca_vchr.Contains("6"))
                {
                    m_objViewer.m_chkCPB.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkCPB.Checked = false;
                }
                if (m_objPreopVO.m_strAnapca_vchr.Contains("7"))
                {
                    m_objViewer.m_chkLowtemp.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkLowtemp.Checked = false;
                }
                if (m_objPreopVO.m_strAnapca_vchr.Contains("8"))
                {
                    m_objViewer.m_chkICU.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkICU.Checked = false;
                }
                if (m_objPreopVO.m_strAnapca_vchr.Contains("9"))
                {
                    m_objViewer.m_chkSOther.Checked = true;
                    m_objViewer.m_txtThinOther.Text = m_objPreopVO.m_strThinOther_vchr;
                }
                else
                {
                    m_objViewer.m_chkSOther.Checked = false;
                    m_objViewer.m_txtThinOther.Text = "";
                }
                //麻醉医师
                if (objSignArr != null && objSignArr.Length != 0)
                {
                    // intA follows the foreach position and is increased in every branch, so
                    // objSignArr[intA] is always the same element as objSign. A signer whose
                    // controlName matches neither role gets an item built for it that is never
                    // added.
                    int intA = 0;
                    foreach (clsEmrSigns_VO objSign in objSignArr)
                    {
                        // Each list item holds the last name, a fixed "0" column and the employee
                        // ID, with the employee object in Tag. m_mthGetSign later passes these
                        // same list views to clsControlHelper to rebuild the signer list on save.
                        ListViewItem lvw = new ListViewItem(objSign.objEmployee.m_strLASTNAME_VCHR);
                        lvw.SubItems.Add("0");
                        lvw.SubItems.Add(objSign.objEmployee.m_strEMPID_CHR);
                        lvw.Tag = objSign.objEmployee;
                        if (objSignArr[intA].controlName== "麻醉医师")
                        {
                            // Signers tagged "麻醉医师" go to the anesthetist list and those tagged
                            // "指导者" go to the instructor list. The signer lists were emptied by
                            // m_mthClearControl, so nothing from the previous patient remains.
                            m_objViewer.m_lsvAnaesthetist.Items.Add(lvw);
                            intA += 1;
                        }
                        else if (objSignArr[intA].controlName == "指导者")
                        {
                            m_objViewer.m_lsvAnaesthetistTec.Items.Add(lvw);
                            intA += 1;
                        }
                        else
                        {
                            intA += 1;
                        }
                    }
                }
                // Assigning a date outside the picker's MinDate–MaxDate range makes DateTimePicker
                // throw.
                m_objViewer.dateTimePicker1.Value = m_objPreopVO.m_datTime;
                //特定院区单独增加化验类项、特殊检查及知情同意中的其它
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.东直门医院 && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.北京非涉密医院))
                {
                    // These lab and extra fields apply only when the global hospital-site setting
                    // matches one particular value and the derive-version check is false. Each
                    // value is copied only when it is not null, so a null leaves the box emptied
                    // by m_mthClearControl.
                    if (m_objPreopVO.m_strbg_vchr != null)
                    {
                        m_objViewer.m_txtbg.Text = m_objPreopVO.m_strbg_vchr;
                    }
                    if (m_objPreopVO.m_strwbc_vchr != null)
                    {
                        m_objViewer.m_txtwbc.Text = m_objPreopVO.m_strwbc_vchr;
                    }
                    if (m_objPreopVO.m_strrbc_vchr != null)
                    {
                        m_objViewer.m_txtrbc.Text = m_objPreopVO.m_strrbc_vchr;
                    }
                    if (m_objPreopVO.m_strhb_vchr != null)
                    {
                        m_objViewer.m_txtbh.Text = m_objPreopVO.m_strhb_vchr;
                    }
                    if (m_objPreopVO.m_strhct_vchr != null)
                    {
                        m_objViewer.m_txthct.Text = m_objPreopVO.m_strhct_vchr;
                    }
                    if (m_objPreopVO.m_strplt_vchr != null)
                    {
                        m_objViewer.m_txtplt.Text = m_objPreopVO.m_strplt_vchr;
                    }
                    if (m_objPreopVO.m_strpt_vchr != null)
                    {
                        m_objViewer.m_txtpt.Text = m_objPreopVO.m_strpt_vchr;
                    }
                    if (m_objPreopVO.m_straptt_vchr != null)
                    {
                        m_objViewer.m_txtaptt.Text = m_objPreopVO.m_straptt_vchr;
                    }
                    if (m_objPreopVO.m_stralt_vchr != null)
                    {
                        m_objViewer.m_txtalt.Text = m_objPreopVO.m_stralt_vchr;
                    }
                    if (m_objPreopVO.m_strggt_vchr != null)
                    {
                        m_objViewer.m_txtggt.Text = m_objPreopVO.m_strggt_vchr;
                    }
                    if (m_objPreopVO.m_strag_vchr != null)
                    {
                        m_objViewer.m_txtag.Text = m_objPreopVO.m_strag_vchr;
                    }
                    if (m_objPreopVO.m_strbun_vchr != null)
                    {
                        m_objViewer.m_txtbun.Text = m_objPreopVO.m_strbun_vchr;
                    }
                    if (m_objPreopVO.m_strgul_vchr != null)
                    {
                        m_objViewer.m_txtgul.Text = m_objPreopVO.m_strgul_vchr;
                    }
                    if (m_objPreopVO.m_strcheckother_vchr != null)
                    {
                        m_objViewer.m_txtcheckother.Text = m_objPreopVO.m_strcheckother_vchr;
                    }
                    if (m_objPreopVO.m_strnoticeother_vchr != null)
                    {
                        m_objViewer.m_txtnoticeother.Text = m_objPreopVO.m_strnoticeother_vchr;
                    }
                }
            }
            else
            {
                #region 如果没有术前访视记录，则设置附加信息
                // With no stored visit, a new value object is built from the grid row. Save then
                // decides between adding and modifying from whether this object's open date is
                // DateTime.MinValue.
                m_objPreopVO = new clsPreoperativevisits_VOther();//创建新的术前访视记录
                // The record keys are read from the bound DataRow, so the query table must contain
                // these column names. Convert.ToInt32 and Convert.ToDateTime throw on empty or
                // malformed values.
                DataRow drCurRow = ((DataRowView)m_objViewer.m_dgAppData.SelectedRows[0].DataBoundItem).Row;
                m_objPreopVO.m_strInPatientID = drCurRow["inpatientid_chr"].ToString().Trim();
                m_objPreopVO.m_intAnaesthesiaID = Convert.ToInt32(drCurRow["anaid_int"].ToString().Trim());
                m_objPreopVO.m_dtmInPatientDate = Convert.ToDateTime(drCurRow["inpatientdate_dat"].ToString().Trim());
                m_objPreopVO.m_strRegisterID = drCurRow["registerid_chr"].ToString().Trim();
                m_objPreopVO.m_strPatientID = drCurRow["patientid_chr"].ToString().Trim();

                // The diagnosis, operation, anesthesia mode and ASA level are pre-filled from the
                // application, so a new visit starts from the data already entered there.
                m_objViewer.m_txtDiagnose.Text = drCurRow["preoperativediagnosis_chr"].ToString().Trim();
                m_objViewer.m_txtOperationName.Text = drCurRow["operationname_chr"].ToString().Trim();
                m_objViewer.m_txtAnaMode.Text = drCurRow["anamode_chr"].ToString().Trim();
                m_objViewer.m_txtASALevel.Text = drCurRow["asalevel_chr"].ToString().Trim();
                // The sign sequence is carried into the new record from the application row so the
                // record is tied to it when saved.
                m_objPreopVO.m_intSignSequence = Convert.ToInt32(drCurRow["signsequence_int"].ToString().Trim());
                #endregion
            }
        }
        /// <summary>
        /// 清除患者信息
        /// </summary>
        internal void m_mthClearControl()
        {
            // Both signer lists must be cleared before m_mthQueryPreoperAnaInfo adds items.
            // Otherwise signers from earlier selections would pile up and be saved with the next
            // record.
            m_objViewer.m_lsvAnaesthetist.Items.Clear();
            m_objViewer.m_lsvAnaesthetistTec.Items.Clear();

            // This method sets the Tag to an empty string, while the delete and query paths set it
            // to null.
            m_objViewer.m_txtDiagnose.Tag = "";
            m_objViewer.m_txtDiagnose.Text = "";//术前诊断
            m_objViewer.m_txtOperationName.Text = "";//拟施手术
            m_objViewer.m_txtAnaMode.Text = "";//拟施麻醉

            // Every check box is unticked, so the load code only needs to tick boxes and can skip
            // else branches for the "other" texts.
            m_objViewer.m_chkillHistoryNo.Checked = false;//既往史
            m_objViewer.m_chkHypertension.Checked = false;//高血压
            m_objViewer.m_chkHeart.Checked = false;//心脏病
            m_objViewer.m_chkGlycuresis.Checked = false;//糖尿病
            m_objViewer.m_chkAsthma.Checked = false;//哮喘
            m_objViewer.m_chkLungerHis.Checked = false;//肺结核
            m_objViewer.m_chkCerebral.Checked = false;//脑血管疾病
            m_objViewer.m_chkNodule.Checked = false;//肝炎
            m_objViewer.m_chkEpilepsia.Checked = false;//癫痫
            m_objViewer.m_chkSpineill.Checked = false;//脊柱病
            m_objViewer.m_chkGastroenterology.Checked = false;//胃肠病
            m_objViewer.m_txtOther.Text = "";//其他
            m_objViewer.m_chkOther.Checked = false;

            m_objViewer.m_chkAllergyNo.Checked = false;//过敏史
            m_objViewer.m_txtAllergy.Text = "";//过敏史
            m_objViewer.m_chkAllergy.Checked = false;//过敏史

            m_objViewer.m_chkAnahistoryNO.Checked = false;//麻醉既往史
            m_objViewer.m_chkAnahistory.Checked = false;//麻醉既往史
            m_objViewer.m_txtAnahistory.Text = "";//麻醉既往史

            // The vital-sign and ASA text boxes are emptied so a record without those values shows
            // blanks.
            m_objViewer.m_txtLifeT.Text = "";//收缩压
            m_objViewer.m_txtLifeP.Text = "";//动脉
            m_objViewer.m_txtbloodpaR.Text = "";//血压右
            m_objViewer.m_txtbloodpaL.Text = "";//血压左
            m_objViewer.m_txtLifeR.Text = "";//呼吸
            m_objViewer.m_txtLifeW.Text = "";//体温
            m_objViewer.m_txtASALevel.Text = "";//ASA分级

            m_objViewer.m_chkMindSober.Checked = false;//神志清楚
            m_objViewer.m_chkMindSleep.Checked = false;//正常
            m_objViewer.m_chkMindSleeping.Checked = false;//烦躁
            m_objViewer.m_chkMindSleeped.Checked = false;//嗜睡

            m_objViewer.m_chkIngeneralExcellent.Checked = false;//良好
            m_objViewer.m_chkIngeneralGood.Checked = false;//良好
            m_objViewer.m_chkIngeneralPoor.Checked = false;//不良

            m_objViewer.m_chkLungNo.Checked = false; //正常
            m_objViewer.m_chkLungDifficult.Checked = false;//呼吸困难
            m_objViewer.m_chkLungAHI.Checked = false; //哮喘
            m_objViewer.m_chkLungLY.Checked = false;//啰音
            m_objViewer.m_txtLungOther.Text = "";//其他
            m_objViewer.m_chkLungOther.Checked = false;//其他

            m_objViewer.m_chkHeartNo.Checked = false;//正常
            m_objViewer.m_chkHeartwideBig.Checked = false; //心脏扩大
            m_objViewer.m_chkHeartdiffrent.Checked = false;//心律不齐
            m_objViewer.m_chkHeartZY.Checked = false; //杂音
            m_objViewer.m_txtHeartOther.Text = ""; //其他->心
            m_objViewer.m_chkHeartOther.Checked = false;//其他->心

            m_objViewer.m_chkAirwayNo.Checked = false;//口鼻呼吸是否通畅
            m_objViewer.m_chkAirwayWideSmall.Checked = false;//张口度是否小于3cm
            m_objViewer.m_chkAirwaytoothNo.Checked = false;//门齿是否缺失
            m_objViewer.m_chkAirwayYjLong.Checked = false;//颌颈距离是否小于10cm
            m_objViewer.m_chkAirwaySmalljaw.Checked = false;//小下颌
            m_objViewer.m_chkAirwayAdams.Checked = false;//唾液过多
            m_objViewer.m_chkAirwayNeck.Checked = false;//颈项活动度
            m_objViewer.m_chkAirwayNeckshort.Checked = false;//小于25°
            m_objViewer.m_chkAirwayExcursion.Checked = false;//活动度小于36°
            //脊柱
            m_objViewer.m_chkSpineNo.Checked = false;
            m_objViewer.m_chkSpineJxBq.Checked = false;
            m_objViewer.m_chkSpineKYT.Checked = false;
            m_objViewer.m_chkSpineInfection.Checked = false;
            m_objViewer.m_chkSpineJX.Checked = false;
            m_objViewer.m_txtSpineOther.Text = ""; //脊柱 其它
            m_objViewer.m_chkSpineOther.Checked = false;
            //喉镜
            m_objViewer.m_txtMallampati.Text = "";
            m_objViewer.m_chkAirwayMallampati.Checked = false;

            // Each exam group's normal box, abnormal box and description text are reset together,
            // matching the switches in the load code.
            m_objViewer.m_chkbloodNomal.Checked = false;//血常规
            m_objViewer.m_chkblood.Checked = false;
            m_objViewer.m_txtblood1.Text = "";
            m_objViewer.m_txtbloodType.Text = "";
            m_objViewer.m_txtbloodRh.Text = "";

            m_objViewer.m_chkNbloodNormal.Checked = false;//生化
            m_objViewer.m_chkNbloodOther.Checked = false;
            m_objViewer.m_txtNbloodOther1.Text = "";

            m_objViewer.m_chkGSnormal.Checked = false;//心电图
            m_objViewer.m_chkGSOther.Checked = false;
            m_objViewer.m_txtGSOther1.Text = "";

            m_objViewer.m_chkGSnormal.Checked = false;//肺功能
            m_objViewer.m_chkGSOther.Checked = false;
            m_objViewer.m_txtGSOther.Text = "";

            m_objViewer.m_chkXPNormal.Checked = false;//X片
            m_objViewer.m_chkXPOther.Checked = false;
            m_objViewer.m_txtXPOther1.Text = "";

            m_objViewer.m_chkECGNormal.Checked = false;//CT
            m_objViewer.m_chkECGOther.Checked = false;
            m_objViewer.m_txtECGOther1.Text = "";

            m_objViewer.m_chkRiskSmall.Checked = false; //小手术 中危
            m_objViewer.m_chkRiskMid.Checked = false; //中手术  高危
            m_objViewer.m_chkRiskBig.Checked = false;  //大手术   极高危
            m_objViewer.m_chkRiskVeryBig.Checked = false; //特大手术
            m_objViewer.m_chkRiskMax.Checked = false;  //心脏直视
            m_objViewer.m_txtASALevel.Text = "";//ASA分级
            m_objViewer.m_chkBandiet.Checked = false;//禁食

            m_objViewer.m_chkAirwayDifficult.Checked = false;//困难气道预案

            // Clears the pre-operative order boxes that the load code ticks from
            // m_strAnaorderother_vcr.
            m_objViewer.m_chkAnaDocNo.Checked = false;//术前医嘱——无
            m_objViewer.m_chkAnaDocLuminal.Checked = false;//苯巴比妥钠
            m_objViewer.m_chkAnaDocAtropine.Checked = false;//阿托品
            m_objViewer.m_chkScopolamine.Checked = false;//东莨菪碱
            m_objViewer.m_chkMorphia.Checked = false;//吗啡
            m_objViewer.m_chkMidazolam.Checked = false;//咪唑安定

            // The consent, anesthesia-method and monitoring boxes are cleared here so the
            // digit-string loading starts from a blank state.
            m_objViewer.m_chkAnaAll.Checked = false;//知情同意  全麻
            m_objViewer.m_chkAnaZGN.Checked = false;//椎管内麻醉
            m_objViewer.m_chkAnaAS.Checked = false;//神经阻滞麻醉

            m_objViewer.m_txtAnaSurvey.Text = "";//其他
            m_objViewer.m_chkAnaSurvey.Checked = false;//其他
            m_objViewer.m_txtAnaSurvey.Text = "";//其他
            m_objViewer.m_chkAnaHas.Checked = false;//pca无
            m_objViewer.m_chkAnaNo.Checked = false;//pca有
            m_objViewer.m_chkAnaSAB.Checked = false;//拟施麻醉
            m_objViewer.m_chkAnaSALP.Checked = false;//另需施行
            m_objViewer.m_chkAnaEA.Checked = false; //骶管麻醉
            m_objViewer.m_chkAnaNB.Checked = false; //腰椎麻醉
            m_objViewer.m_chkAnaLA.Checked = false; //硬膜外麻醉
            m_objViewer.m_chkAnaGAB.Checked = false;//气管插管麻醉
            m_objViewer.m_chkAnaGAF.Checked = false; //面罩全麻
            m_objViewer.m_chkAnaGARF.Checked = false; //气管插管辅助控制呼吸
            m_objViewer.m_chkAnaGAD.Checked = false; //减量气管插管
            m_objViewer.m_chkAnaGAWK.Checked = false; //无框喉镜插管
            m_objViewer.m_chkAnaGAS.Checked = false;//喉罩全麻
            m_objViewer.m_chkAnaGASKL.Checked = false; //双管喉罩全麻
            m_objViewer.m_chkAnaGAQFW.Checked = false; //气腔自动复张高频人工通气全麻
            m_objViewer.m_chkAnaPCA.Checked = false;//PCA

            m_objViewer.m_chkAnaGACVP.Checked = false; //中心静脉压监测 
            m_objViewer.m_chkBloodClec.Checked = false; //血液筛查
            m_objViewer.m_chkControl.Checked = false; //控制性降压
            m_objViewer.m_chkIBP.Checked = false;
            m_objViewer.m_chkCPB.Checked = false; //体外循环
            m_objViewer.m_chkLowtemp.Checked = false; //低温
            m_objViewer.m_chkICU.Checked = false; //准备密切监测。

            m_objViewer.m_txtThinOther.Text = "";//其他
            m_objViewer.m_chkSOther.Checked = false;//其他
            m_objViewer.m_txtThinOther.Text = "";//其他
            m_objViewer.m_txtASALevel.Text="";

            // The site-specific lab text boxes are cleared for every site, even though they are
            // only filled and read under the hospital-site condition.
            m_objViewer.m_txtbg.Text = "";
            m_objViewer.m_txtwbc.Text = "";
            m_objViewer.m_txtrbc.Text = "";
            m_objViewer.m_txtbh.Text = "";
            m_objViewer.m_txthct.Text = "";
            m_objViewer.m_txtplt.Text = "";
            m_objViewer.m_txtpt.Text = "";
            m_objViewer.m_txtaptt.Text = "";
            m_objViewer.m_txtalt.Text = "";
            m_objViewer.m_txtast.Text = "";
            m_objViewer.m_txtggt.Text = "";
            m_objViewer.m_txtag.Text = "";
            m_objViewer.m_txtbun.Text = "";
            m_objViewer.m_txtgul.Text = "";
            m_objViewer.m_txtcheckother.Text = "";
            m_objViewer.m_txtnoticeother.Text = "";
        }

        /// <summary>
        /// 获取术前访视信息
        /// </summary>
        /// <param name="p_blnIsNew">是否新增记录。</param>
        private void m_mthGetUIData(out bool p_blnIsNew)
        {
            // Defaults to "not new", so the early return on a null value object leads m_mthSave to
            // return without saving.
            p_blnIsNew = false;
            if (m_objPreopVO == null)
            {
                return;
            }
            clsGetCurrentTime objTime = new clsGetCurrentTime();
            // One timestamp from m_dtmDateTimeNowFromDB is used for the create, open and modify
            // dates, so a new record's three dates are identical.
            DateTime dtmNowTime = objTime.m_dtmDateTimeNowFromDB();
            objTime = null;

            //判断是否需要重新设置记录的创建信息
            if (m_objPreopVO.m_dtmOpenDate == DateTime.MinValue)
            {
                // A MinValue open date is the only thing that marks the record as new. The creator
                // and open date are set just this once and are kept on later saves.
                p_blnIsNew = true;
                //设置术前访视创建人信息
                m_objPreopVO.m_dtmCreateDate = dtmNowTime;
                m_objPreopVO.m_dtmOpenDate = dtmNowTime;
                m_objPreopVO.m_strCreateUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            }

            //设置麻醉记录修改人信息
            m_objPreopVO.m_dtmModifyDate = dtmNowTime;
            // The modify date and user are stamped on every save, for new and existing records
            // alike, using the global logged-in employee.
            m_objPreopVO.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

            #region 视图
            // The three headline fields are copied exactly as typed, so an empty box stores an
            // empty string.
            m_objPreopVO.m_strPreoperativediagnosis_chr = m_objViewer.m_txtDiagnose.Text;//术前诊断
            m_objPreopVO.m_strOperationname_chr = m_objViewer.m_txtOperationName.Text;//拟施手术
            m_objPreopVO.m_strAnamode_chr = m_objViewer.m_txtAnaMode.Text;//拟施麻醉

            // Each single option is written as "1" when ticked and "0" when not, the same codes
            // the load code reads back.
            if (m_objViewer.m_chkillHistoryNo.Checked)
            {//既往史无
                m_objPreopVO.m_strIllhistoryno_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strIllhistoryno_vchr = "0";
            }
            if (m_objViewer.m_chkHypertension.Checked)
            {//高血压
                m_objPreopVO.m_strHypertension_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strHypertension_vchr = "0";
            }
            if (m_objViewer.m_chkHeart.Checked)
            {//心脏病
                m_objPreopVO.m_strHeart_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strHeart_vchr = "0";
            }
            if (m_objViewer.m_chkGlycuresis.Checked)
            {//糖尿病
                m_objPreopVO.m_strGlycuresis_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strGlycuresis_vchr = "0";
            }
            if (m_objViewer.m_chkAsthma.Checked)
            {//哮喘
                m_objPreopVO.m_strAsthma_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strAsthma_vchr = "0";
            }
            if (m_objViewer.m_chkLungerHis.Checked)
            {//肺结核
                m_objPreopVO.m_strLungerhis_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strLungerhis_vchr = "0";
            }
            if (m_objViewer.m_chkCerebral.Checked)
            {//脑血管
                m_objPreopVO.m_strCerebral_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strCerebral_vchr = "0";
            }
            if (m_objViewer.m_chkNodule.Checked)
            {//肝病
                m_objPreopVO.m_strNodule_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strNodule_vchr = "0";
            }
            if (m_objViewer.m_chkEpilepsia.Checked)
            {//癫痫
                m_objPreopVO.m_strEpilepsia_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strEpilepsia_vchr = "0";
            }
            if (m_objViewer.m_chkSpineill.Checked)
            {//脊柱病
                m_objPreopVO.m_strSpineill_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strSpineill_vchr = "0";
            }
            if (m_objViewer.m_chkGastroenterology.Checked)
            {//胃肠道
                m_objPreopVO.m_strGastroenterology_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strGastroenterology_vchr = "0";
            }
            // The "other" text is copied only while its box is ticked. When the box is unticked,
            // the value object keeps the value it already held.
            if (m_objViewer.m_chkOther.Checked)
            {//其他
                m_objPreopVO.m_strIllother_vchr = m_objViewer.m_txtOther.Text;
            }

            if (m_objViewer.m_chkAllergyNo.Checked)
            {//过敏史
                m_objPreopVO.m_strAllergyno_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strAllergyno_chr = "0";
            }
            if (m_objViewer.m_chkAllergy.Checked)
            {//过敏史
                m_objPreopVO.m_strAllergy_chr = m_objViewer.m_txtAllergy.Text;
            }

            if (m_objViewer.m_chkAnahistoryNO.Checked)
            {//麻醉既往史
                m_objPreopVO.m_strAnahistoryno_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strAnahistoryno_chr = "0";
            }
            if (m_objViewer.m_chkAnahistory.Checked)
            {//麻醉既往史
                m_objPreopVO.m_strAnahistory_chr = m_objViewer.m_txtAnahistory.Text;
            }

            m_objPreopVO.m_strLifeT_vchr = m_objViewer.m_txtLifeT.Text;
            m_objPreopVO.m_strLifeP_vchr = m_objViewer.m_txtLifeP.Text;
            // Joins the two boxes with '/', so "120" and "80" become "120/80", and two empty boxes
            // give "/". The load code splits this same shape back apart.
            m_objPreopVO.m_strLifeBP_vchr = m_objViewer.m_txtbloodpaR.Text + "/" + m_objViewer.m_txtbloodpaL.Text;
            m_objPreopVO.m_strLifeR_vchr = m_objViewer.m_txtLifeR.Text;
            m_objPreopVO.m_strLifeW_vchr = m_objViewer.m_txtLifeW.Text;
            m_objPreopVO.m_strAsalevel_chr = m_objViewer.m_txtASALevel.Text;
            if (m_objViewer.m_chkMindSober.Checked)
            {
                m_objPreopVO.m_strMindsober_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strMindsober_vchr = "0";
            }
            if (m_objViewer.m_chkMindSleep.Checked)
            {
                m_objPreopVO.m_strMindsleep_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strMindsleep_vchr = "0";
            }
            if (m_objViewer.m_chkMindSleeping.Checked)
            {
                m_objPreopVO.m_strMindsleeping_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strMindsleeping_vchr = "0";
            }
            if (m_objViewer.m_chkMindSleeped.Checked)
            {
                m_objPreopVO.m_strMindsleeped_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strMindsleeped_vchr = "0";
            }

            // General condition is one code, and the last ticked box wins: if Good and Poor are
            // both ticked, "3" is stored. With none ticked, the field keeps its previous value.
            if (m_objViewer.m_chkIngeneralExcellent.Checked)
            {
                m_objPreopVO.m_strIngeneral_chr = "1";
            }
            if (m_objViewer.m_chkIngeneralGood.Checked)
            {
                m_objPreopVO.m_strIngeneral_chr = "2";
            }
            if (m_objViewer.m_chkIngeneralPoor.Checked)
            {
                m_objPreopVO.m_strIngeneral_chr = "3";
            }
            if (m_objViewer.m_chkLungNo.Checked)
            {
                m_objPreopVO.m_strLungno_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strLungno_vchr = "0";
            }
            if (m_objViewer.m_chkLungDifficult.Checked)
            {
                m_objPreopVO.m_strLungdifficult_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strLungdifficult_vchr = "0";
            }
            if (m_objViewer.m_chkLungAHI.Checked)
            {
                m_objPreopVO.m_strLungahi_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strLungahi_vchr = "0";
            }
            if (m_objViewer.m_chkLungLY.Checked)
            {
                m_objPreopVO.m_strLungly_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strLungly_vchr = "0";
            }
            if (m_objViewer.m_chkLungOther.Checked)
            {
                m_objPreopVO.m_strLungother_vchr = m_objViewer.m_txtLungOther.Text;
            }
            if (m_objViewer.m_chkHeartNo.Checked)
            {
                m_objPreopVO.m_strHeartno_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strHeartno_vchr = "0";
            }
            if (m_objViewer.m_chkHeartwideBig.Checked)
            {
                m_objPreopVO.m_strHeartwidebig_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strHeartwidebig_vchr = "0";
            }
            if (m_objViewer.m_chkHeartdiffrent.Checked)
            {
                m_objPreopVO.m_strHeartdiffrent_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strHeartdiffrent_vchr = "0";
            }
            if (m_objViewer.m_chkHeartZY.Checked)
            {
                m_objPreopVO.m_strHeartzy_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strHeartzy_vchr = "0";
            }
            if (m_objViewer.m_chkHeartOther.Checked)
            {
                m_objPreopVO.m_strHeartother_vchr = m_objViewer.m_txtHeartOther.Text;
            }
            if (m_objViewer.m_chkAirwayNo.Checked)
            {
                m_objPreopVO.m_strAirwayno_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strAirwayno_chr = "0";
            }
            if (m_objViewer.m_chkAirwayWideSmall.Checked)
            {
                m_objPreopVO.m_strAirwaywidesmall_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strAirwaywidesmall_chr = "0";
            }
            if (m_objViewer.m_chkAirwaytoothNo.Checked)
            {
                m_objPreopVO.m_strAirwaytoothno_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strAirwaytoothno_chr = "0";
            }
            if (m_objViewer.m_chkAirwayYjLong.Checked)
            {
                m_objPreopVO.m_strAirwayyjlong_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strAirwayyjlong_chr = "0";
            }
            if (m_objViewer.m_chkAirwaySmalljaw.Checked)
            {
                m_objPreopVO.m_strAirwaysmalljaw_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strAirwaysmalljaw_chr = "0";
            }
            if (m_objViewer.m_chkAirwayAdams.Checked)
            {
                m_objPreopVO.m_strAirwayadams_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strAirwayadams_chr = "0";
            }
            if (m_objViewer.m_chkAirwayNeck.Checked)
            {
                m_objPreopVO.m_strAirwayneck_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strAirwayneck_chr = "0";
            }
            if (m_objViewer.m_chkAirwayNeckshort.Checked)
            {
                m_objPreopVO.m_strAirwayneckshort_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strAirwayneckshort_chr = "0";
            }
            if (m_objViewer.m_chkAirwayExcursion.Checked)
            {
                m_objPreopVO.m_strAirwayexcursion_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strAirwayexcursion_chr = "0";
            }
            // The spine list is reset before appending so codes from an earlier save do not
            // remain. Ticking SpineNo and SpineJX gives "1,5,".
            m_objPreopVO.m_strSpine_vchr = "";
            if (m_objViewer.m_chkSpineNo.Checked)
            {//脊柱
                m_objPreopVO.m_strSpine_vchr += "1,";
            }
            if (m_objViewer.m_chkSpineJxBq.Checked)
            {//脊柱
                m_objPreopVO.m_strSpine_vchr += "2,";
            }
            if (m_objViewer.m_chkSpineKYT.Checked)
            {//脊柱
                m_objPreopVO.m_strSpine_vchr += "3,";
            }
            if (m_objViewer.m_chkSpineInfection.Checked)
            {//脊柱
                m_objPreopVO.m_strSpine_vchr += "4,";
            }
            if (m_objViewer.m_chkSpineJX.Checked)
            {//脊柱
                m_objPreopVO.m_strSpine_vchr += "5,";
            }
            if (m_objViewer.m_chkSpineOther.Checked)
            {//脊柱
                m_objPreopVO.m_strSpineOther_vchr = m_objViewer.m_txtSpineOther.Text;
            }
            // Mallampati is the one "other"-style text that is set explicitly to an empty string
            // when its box is unticked.
            if (m_objViewer.m_chkAirwayMallampati.Checked)
            {//喉镜
                m_objPreopVO.m_strMallampati_chr = m_objViewer.m_txtMallampati.Text;
            }
            else
            {
                m_objPreopVO.m_strMallampati_chr = "";
            }
            // The if/else gives the normal box priority: with both boxes ticked, "1" is stored and
            // the abnormal text is not copied. With neither ticked, the code and text keep their
            // previous values.
            if (m_objViewer.m_chkbloodNomal.Checked)
            {
                m_objPreopVO.m_strBloodNomal_VCHR = "1";
            }
            else if (m_objViewer.m_chkblood.Checked)
            {
                m_objPreopVO.m_strBloodNomal_VCHR = "2";
                m_objPreopVO.m_strBloodOther_VCHR = m_objViewer.m_txtblood1.Text;
            }
            // Blood type and Rh are copied on every save, whatever the normal/abnormal choice.
            m_objPreopVO.m_strBloodTYPE_VCHR = m_objViewer.m_txtbloodType.Text;
            m_objPreopVO.m_strBloodRH_VCHR = m_objViewer.m_txtbloodRh.Text;


            if (m_objViewer.m_chkNbloodNormal.Checked)
            {
                m_objPreopVO.m_strNBloodNomal_VCHR = "1";
            }
            else if (m_objViewer.m_chkNbloodOther.Checked)
            {
                m_objPreopVO.m_strNBloodNomal_VCHR = "2";
                m_objPreopVO.m_strNBloodOther_VCHR = m_objViewer.m_txtNbloodOther1.Text;
            }

            // The GS, X-ray and ECG groups below follow the same normal-first if/else rule as the
            // blood tests.
            if (m_objViewer.m_chkGSnormal.Checked)
            {
                m_objPreopVO.m_strGSNomal_VCHR = "1";
            }

            else if (m_objViewer.m_chkGSOther.Checked)
            {
                m_objPreopVO.m_strGSNomal_VCHR = "2";
                m_objPreopVO.m_strGSOther_VCHR = m_objViewer.m_txtGSOther1.Text;
            }

            if (m_objViewer.m_chkXPNormal.Checked)
            {
                m_objPreopVO.m_strXPNomal_VCHR = "1";
            }
            else if (m_objViewer.m_chkXPOther.Checked)
            {
                m_objPreopVO.m_strXPNomal_VCHR = "2";
                m_objPreopVO.m_strXPOther_VCHR = m_objViewer.m_txtXPOther1.Text;
            }

            if (m_objViewer.m_chkECGNormal.Checked)
            {
                m_objPreopVO.m_strECGNomal_VCHR = "1";
            }
            else if (m_objViewer.m_chkECGOther.Checked)
            {
                m_objPreopVO.m_strECGNomal_VCHR = "2";
                m_objPreopVO.m_strECGOther_VCHR = m_objViewer.m_txtECGOther1.Text;
            }

            // Every risk level is written, so any combination of ticked levels is stored.
            if (m_objViewer.m_chkRiskSmall.Checked)
            {
                m_objPreopVO.m_strRisksmall_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strRisksmall_chr = "0";
            }
            if (m_objViewer.m_chkRiskMid.Checked)
            {
                m_objPreopVO.m_strRiskmid_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strRiskmid_chr = "0";
            }
            if (m_objViewer.m_chkRiskBig.Checked)
            {
                m_objPreopVO.m_strRiskbig_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strRiskbig_chr = "0";
            }
            if (m_objViewer.m_chkRiskVeryBig.Checked)
            {
                m_objPreopVO.m_strRiskverybig_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strRiskverybig_vchr = "0";
            }

            if (m_objViewer.m_chkRiskMax.Checked)
            {
                m_objPreopVO.m_strRiskmax_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strRiskmax_vchr = "0";
            }
            m_objPreopVO.m_strAsalevel_chr = m_objViewer.m_txtASALevel.Text;
            if (m_objViewer.m_chkBandiet.Checked)
            {
                m_objPreopVO.m_strBandiet_chr = "1";
            }
            else
            {
                m_objPreopVO.m_strBandiet_chr = "0";
            }
            if (m_objViewer.m_chkAirwayDifficult.Checked)
            {
                m_objPreopVO.m_strAirwaydifficult_vchr = "1";
            }
            else
            {
                m_objPreopVO.m_strAirwaydifficult_vchr = "0";
            }
            // Reset then appended in code order. For example, ticking atropine and midazolam gives
            // "2,5,". "0," stands for the "none" box, and the load code matches it with
            // Contains("0").
            m_objPreopVO.m_strAnaorderother_vcr = "";
            if (m_objViewer.m_chkAnaDocNo.Checked)
            {
                m_objPreopVO.m_strAnaorderother_vcr += "0,";
            }
            if (m_objViewer.m_chkAnaDocLuminal.Checked)
            {
                m_objPreopVO.m_strAnaorderother_vcr += "1,";
            }
            if (m_objViewer.m_chkAnaDocAtropine.Checked)
            {
                m_objPreopVO.m_strAnaorderother_vcr += "2,";
            }
            if (m_objViewer.m_chkScopolamine.Checked)
            {
                m_objPreopVO.m_strAnaorderother_vcr += "3,";
            }
            if (m_objViewer.m_chkMorphia.Checked)
            {
                m_objPreopVO.m_strAnaorderother_vcr += "4,";
            }
            if (m_objViewer.m_chkMidazolam.Checked)
            {
                m_objPreopVO.m_strAnaorderother_vcr += "5,";
            }
            // Consent codes 1 to 4. Only code 4 also stores free text, and unticking it leaves
            // m_strAnadother_vcr unchanged.
            m_objPreopVO.m_strAnado_vcr = "";
            if (m_objViewer.m_chkAnaAll.Checked)
            {
                m_objPreopVO.m_strAnado_vcr += "1,";
            }
            if (m_objViewer.m_chkAnaZGN.Checked)
            {
                m_objPreopVO.m_strAnado_vcr += "2,";
            }
            if (m_objViewer.m_chkAnaAS.Checked)
            {
                m_objPreopVO.m_strAnado_vcr += "3,";
            }
            if (m_objViewer.m_chkAnaSurvey.Checked)
            {
                m_objPreopVO.m_strAnado_vcr += "4,";
                m_objPreopVO.m_strAnadother_vcr = m_objViewer.m_txtAnaSurvey.Text;
            }
            // AnaNo is checked after AnaHas, so with both ticked "0" is stored. With neither
            // ticked, the stored value stays as it was.
            if (m_objViewer.m_chkAnaHas.Checked)
            {
                m_objPreopVO.m_strAnaHas_vchr = "1";
            }
            if (m_objViewer.m_chkAnaNo.Checked)
            {
                m_objPreopVO.m_strAnaHas_vchr = "0";
            }
            // Each anesthesia-method group is rebuilt from an empty string, so its digits always
            // match exactly the boxes ticked at save time.
            m_objPreopVO.m_strAnadocusesa_vchr = "";
            if (m_objViewer.m_chkAnaSAB.Checked)
            {
                m_objPreopVO.m_strAnadocusesa_vchr += "1,";
            }
            if (m_objViewer.m_chkAnaSALP.Checked)
            {
                m_objPreopVO.m_strAnadocusesa_vchr += "2,";
            }
            m_objPreopVO.m_strAnadocusena_vchr = "";
            if (m_objViewer.m_chkAnaEA.Checked)
            {
                m_objPreopVO.m_strAnadocusena_vchr += "1,";
            }
            if (m_objViewer.m_chkAnaNB.Checked)
            {
                m_objPreopVO.m_strAnadocusena_vchr += "2,";
            }
            if (m_objViewer.m_chkAnaLA.Checked)
            {
                m_objPreopVO.m_strAnadocusena_vchr += "3,";
            }
            m_objPreopVO.m_strAnadocusega_vchr = "";
            if (m_objViewer.m_chkAnaGAB.Checked)
            {
                m_objPreopVO.m_strAnadocusega_vchr += "1,";
            }
            if (m_objViewer.m_chkAnaGAF.Checked)
            {
                m_objPreopVO.m_strAnadocusega_vchr += "2,";
            }
            if (m_objViewer.m_chkAnaGARF.Checked)
            {
                m_objPreopVO.m_strAnadocusega_vchr += "3,";
            }
            if (m_objViewer.m_chkAnaGAD.Checked)
            {
                m_objPreopVO.m_strAnadocusega_vchr += "4,";
            }
            if (m_objViewer.m_chkAnaGAWK.Checked)
            {
                m_objPreopVO.m_strAnadocusega_vchr += "5,";
            }
            if (m_objViewer.m_chkAnaGAS.Checked)
            {
                m_objPreopVO.m_strAnadocusega_vchr += "6,";
            }
            if (m_objViewer.m_chkAnaGASKL.Checked)
            {
                m_objPreopVO.m_strAnadocusega_vchr += "7,";
            }
            if (m_objViewer.m_chkAnaGAQFW.Checked)
            {
                m_objPreopVO.m_strAnadocusega_vchr += "8,";
            }
            // PCA and the monitoring items share one list with codes 1 to 9. Code 9 also stores
            // the m_txtThinOther text.
            m_objPreopVO.m_strAnapca_vchr = "";
            if (m_objViewer.m_chkAnaPCA.Checked)
            {
                m_objPreopVO.m_strAnapca_vchr += "1,";
            }
            if (m_objViewer.m_chkAnaGACVP.Checked)
            {
                m_objPreopVO.m_strAnapca_vchr += "2,";
            }
            if (m_objViewer.m_chkBloodClec.Checked)
            {
                m_objPreopVO.m_strAnapca_vchr += "3,";
            }
            if (m_objViewer.m_chkControl.Checked)
            {
                m_objPreopVO.m_strAnapca_vchr += "4,";
            }
            if (m_objViewer.m_chkIBP.Checked)
            {
                m_objPreopVO.m_strAnapca_vchr += "5,";
            }
            if (m_objViewer.m_chkCPB.Checked)
            {
                m_objPreopVO.m_strAnapca_vchr += "6,";
            }
            if (m_objViewer.m_chkLowtemp.Checked)
            {
                m_objPreopVO.m_strAnapca_vchr += "7,";
            }
            if (m_objViewer.m_chkICU.Checked)
            {
                m_objPreopVO.m_strAnapca_vchr += "8,";
            }
            if (m_objViewer.m_chkSOther.Checked)
            {
                m_objPreopVO.m_strAnapca_vchr += "9,";
                m_objPreopVO.m_strThinOther_vchr = m_objViewer.m_txtThinOther.Text;
            }
            #endregion

            #region 获取术前访视签名信息
            // The signer list is rebuilt from both list views on every save, so the stored signers
            // match the lists shown on the form.
            m_mthGetSign(m_objPreopVO);

            // Converting through ToShortDateString and back drops the time of day, so only the
            // date part is stored. The round trip uses the current culture's short date format.
            m_objPreopVO.m_datTime = Convert.ToDateTime(m_objViewer.dateTimePicker1.Value.ToShortDateString());
            //特定院区单独增加化验类项、特殊检查及知情同意中的其它
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.东直门医院 && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.北京非涉密医院))
            {
                // Under the same hospital-site condition as the load code, only non-empty boxes
                // are copied. A box the user has emptied leaves the value object's existing value
                // in place.
                if (m_objViewer.m_txtbg.Text != "")
                {
                    m_objPreopVO.m_strbg_vchr = m_objViewer.m_txtbg.Text;
                }
                if (m_objViewer.m_txtwbc.Text != "")
                {
                    m_objPreopVO.m_strwbc_vchr = m_objViewer.m_txtwbc.Text;
                }
                if (m_objViewer.m_txtrbc.Text != "")
                {
                    m_objPreopVO.m_strrbc_vchr = m_objViewer.m_txtrbc.Text;
                }
                if (m_objViewer.m_txtbh.Text != "")
                {
                    m_objPreopVO.m_strhb_vchr = m_objViewer.m_txtbh.Text;
                }
                if (m_objViewer.m_txthct.Text != "")
                {
                    m_objPreopVO.m_strhct_vchr = m_objViewer.m_txthct.Text;
                }
                if (m_objViewer.m_txtplt.Text != "")
                {
                    m_objPreopVO.m_strplt_vchr = m_objViewer.m_txtplt.Text;
                }
                if (m_objViewer.m_txtpt.Text != "")
                {
                    m_objPreopVO.m_strpt_vchr = m_objViewer.m_txtpt.Text;
                }
                if (m_objViewer.m_txtaptt.Text != "")
                {
                    m_objPreopVO.m_straptt_vchr = m_objViewer.m_txtaptt.Text;
                }
                if (m_objViewer.m_txtalt.Text != "")
                {
                    m_objPreopVO.m_stralt_vchr = m_objViewer.m_txtalt.Text;
                }
                if (m_objViewer.m_txtggt.Text != "")
                {
                    m_objPreopVO.m_strggt_vchr = m_objViewer.m_txtggt.Text;
                }
                if (m_objViewer.m_txtag.Text != "")
                {
                    m_objPreopVO.m_strag_vchr = m_objViewer.m_txtag.Text;
                }
                if (m_objViewer.m_txtbun.Text != "")
                {
                    m_objPreopVO.m_strbun_vchr = m_objViewer.m_txtbun.Text;
                }
                if (m_objViewer.m_txtgul.Text != "")
                {
                    m_objPreopVO.m_strgul_vchr = m_objViewer.m_txtgul.Text;
                }
                if (m_objViewer.m_txtcheckother.Text != "")
                {
                    m_objPreopVO.m_strcheckother_vchr = m_objViewer.m_txtcheckother.Text;
                }
                if (m_objViewer.m_txtnoticeother.Text != "")
                {
                    m_objPreopVO.m_strnoticeother_vchr = m_objViewer.m_txtnoticeother.Text;
                }

            }
            #endregion
        }
        /// <summary>
        /// 获取术前访视医生信息
        /// </summary>
        /// <param name="objRequisition"></param>
        private void m_mthGetSign(clsPreoperativevisits_VOther objRequisition)
        {
            // 6 is only the starting capacity. The list grows if the two list views hold more
            // signers.
            List<clsEmrSigns_VO> arrSign = new List<clsEmrSigns_VO>(6);

            clsControlHelper objControlHelper = new clsControlHelper();

            // Anesthetists are added first and instructors appended after them in the same list,
            // so their order in the list follows this call order.
            objControlHelper.m_mthGetSign(m_objViewer.m_lsvAnaesthetist, arrSign);

            objControlHelper.m_mthGetSign(m_objViewer.m_lsvAnaesthetistTec, arrSign);

            // Replaces any signer list the value object already held instead of merging with it.
            objRequisition.objSignerArr = arrSign;
        }
        /// <summary>
        /// 打印麻醉术前访视单
        /// </summary>
        /// <param name="p_blnPriview">是否预览</param>
        internal void m_mthPrint(bool p_blnPriview)
        {
            // Printing reloads the selected row's stored visit first, so form edits that were not
            // saved do not reach the printout. If no row is selected, that call returns early and
            // the current value object is printed.
            m_mthQueryPreoperAnaInfo();
            // When the reload finds no stored visit it builds a new value object from the grid
            // row. Printing goes ahead only if that object carries a stored open date, and
            // otherwise the user is asked to save first.
            if (m_objPreopVO == null || m_objPreopVO.m_dtmOpenDate == DateTime.MinValue)
            {
                clsMessageBox.Show("请先保存数据。");
                return;
            }
            clsPrintPreoperativevisitsOther objPrintTool = new clsPrintPreoperativevisitsOther();
            // The print tool receives the value object itself. The flag then chooses between an
            // on-screen preview and direct printing.
            objPrintTool.M_objPrintContent = m_objPreopVO;
            if (p_blnPriview)
            {
                objPrintTool.m_mthPrintView();
            }
            else
            {
                objPrintTool.m_mthPrint();
            }
        }
    }
}
