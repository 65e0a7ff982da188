/*
 * Links a nurse-record form to its domain object. It lists registrations in the grid and fills the
 * form from the stored record for the selected row, or starts a new record from that row's
 * columns. It also copies the form back into the record to save it, and deletes or prints the
 * record. The one shared state is m_objNrVO: m_mthQueryPreoperAnaInfo sets it, m_mthGetUIData
 * writes into it, and the save, delete and print methods use it. An open date of DateTime.MinValue
 * marks a record that is not yet stored, which makes save insert and makes delete and print
 * refuse. Multi-choice check groups are stored as comma-terminated code lists such as "1,3,", and
 * single choices as one code string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ana.Opr.MedicalRecord.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// Holds one form and one current record. Every method reads or writes that form's controls
    /// directly, so the controller only works with a frmNurseRecord instance and the control names
    /// it exposes.
    /// </summary>
    internal class cls_CtlNurseRecord
    {
        /// <summary>
        /// Set in the constructor by a cast, so passing any other frmViewBase subtype throws
        /// InvalidCastException there, before any other member is set.
        /// </summary>
        private frmNurseRecord m_objViewer;
        /// <summary>
        /// Data access for insert, update, delete and the queries. It is created once per
        /// controller and reused by every method.
        /// </summary>
        private clsNurseRecordDomain m_objDomain;

        /// <summary>
        /// 用于界面绑定姓名等信息的DataTable
        /// </summary>
        internal DataTable m_dtEmployee
        {
            // Loads lazily on first read and reloads whenever the cached table is null or has no
            // rows. Because the backing field is static, one loaded table is shared by every
            // controller instance in the process.
            get
            {
                // An empty table counts as not loaded, so an empty or failed query is retried on
                // each read instead of being cached.
                if (_dtEmployee == null || !(_dtEmployee.Rows.Count > 0))
                {
                    // Fills the static field through the out parameter; if the domain call leaves
                    // it null, the getter returns null to the caller.
                    m_lngGetAllEmployeeInfo(out _dtEmployee);
                }
                return _dtEmployee;
            }
        }

        /// <summary>
        /// Static cache, so a second form opened later reuses the employee table loaded by the
        /// first instead of querying again.
        /// </summary>
        private static DataTable _dtEmployee;

        /// <summary>
        /// 麻醉登记信息查询结果集合。
        /// </summary>
        private DataTable m_dtResult = null;
        /// <summary>
        /// 手术室护理记录单VO。
        /// </summary>
        internal clsNurseRecord m_objNrVO = null;
        #region  构造函数

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="p_objFrom">当前界面的包容器。</param>
        public cls_CtlNurseRecord(jalmeDor.Ana.Base.Gui.frmViewBase p_objFrom)
        {
            //初始化各属性
            m_objViewer = (frmNurseRecord)p_objFrom;
            // The domain object and an empty record are created up front, so m_mthSave can run
            // before any row has been selected and copies the form into that empty record.
            m_objDomain = new clsNurseRecordDomain();
            m_objNrVO = new clsNurseRecord();
            t = new clsGetCurrentTime();
        }

        #endregion

        /// <summary>
        /// Time helper created in the constructor. m_mthGetUIData declares a local with the same
        /// name, which hides this field inside that method.
        /// </summary>
        private clsGetCurrentTime t = null;
        #region  数据保存
        /// <summary>
        /// 数据保存。
        /// </summary>
        public void m_mthSave()
        {
            // The insert/update choice is made inside m_mthGetUIData, which sets isNew when the
            // record's open date is still DateTime.MinValue and also stamps the dates before any
            // domain call runs.
            bool isNew = false;
            m_mthGetUIData(out isNew);//为了保存，需要从界面控件中获取相应的属性值。

            // This check comes after the copy step. When there is no record, that step returns
            // early and the save ends here with no message and no domain call.
            if (m_objNrVO == null)
            {
                return;
            }
            // -1 is the starting result. The domain calls below report success with any value of
            // zero or above, so only a negative return is shown as a failure.
            long lngRes = -1;
            if (isNew)
            {
                // Insert path, taken for a record whose open date was MinValue before
                // m_mthGetUIData stamped it.
                lngRes = m_objDomain.m_lngAddNewRecord(m_objNrVO);
                if (lngRes > -1)
                {
                    clsMessageBox.Show("保存成功。");
                }
                else
                {
                    clsMessageBox.Show("保存失败，请重试。");
                    // A failed insert sets the open date back to MinValue, so the record stays
                    // marked unsaved. Example: the first save fails, the open date returns to
                    // MinValue, and the next m_mthGetUIData sets isNew to true again, so the retry
                    // is another insert rather than an update of a row that was never written.
                    m_objNrVO.m_dtmOpenDate = DateTime.MinValue;
                }
            }
            else
            {
                // Update path, for a record that was loaded or saved earlier. The open date is
                // left as it is on failure, so a retry stays an update.
                lngRes = m_objDomain.m_lngModifyRecord(m_objNrVO);
                if (lngRes > -1)
                {
                    clsMessageBox.Show("保存成功。");
                }
                else
                {
                    clsMessageBox.Show("保存失败，请重试。");
                }
            }
        }
        #endregion
        #region  数据删除
        /// <summary>
        /// 数据删除。
        /// </summary>
        internal void m_mthDeleteRcord()
        {
            // There is nothing to delete when no record exists or the record was never stored. In
            // both cases the method returns silently, without prompting.
            if (m_objNrVO == null || m_objNrVO.m_dtmOpenDate == DateTime.MinValue)
            {
                return;
            }
            DialogResult rslt;
            // Button2 (Cancel) is the default button, so pressing Enter on the prompt does not
            // delete.
            rslt = MessageBox.Show("确定删除该记录？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            // Only OK continues. Closing the box or pressing Esc on an OK/Cancel message box also
            // returns Cancel.
            if (rslt == DialogResult.Cancel)
            {
                return;
            }

            long lngRes = -1;
            // The current record is passed to the domain as a whole; the form controls are not
            // read again for the delete.
            lngRes = m_objDomain.m_lngDeleteRecord(m_objNrVO);
            if (lngRes > -1)
            {
                // Marks the in-memory record as unsaved again. A later save then inserts it anew,
                // and delete and print refuse it until then.
                m_objNrVO.m_dtmOpenDate = DateTime.MinValue;
                clsMessageBox.Show("删除成功。");
                // Clears the diagnosis box's Tag, the same reset that m_mthQueryPreoperAnaInfo
                // performs before it loads a row.
                m_objViewer.m_txtDiagnose.Tag = null;
                // Expects a selected grid row bound through a DataRowView. That holds when the
                // grid's source is the DataTable set by m_mthQueryApplicationInfo, and the row is
                // normally the one whose record was just deleted.
                DataRow drCurr = ((DataRowView)m_objViewer.m_dgAppData.SelectedRows[0].DataBoundItem).Row;
                DataTable dtOwner = drCurr.Table;
                // Removing the row from the bound table updates the grid without another query to
                // the store.
                dtOwner.Rows.Remove(drCurr);
                // Commits the bound table so the removal carries no pending change state into
                // later edits of that table.
                dtOwner.AcceptChanges();
            }
            else
            {
                clsMessageBox.Show("删除失败，请重试。");
            }
        }
        #endregion

        #region 查询员工信息
        /// <summary>
        /// 查询所有员工信息。
        /// </summary>
        /// <param name="p_dtResult">用于界面绑定姓名等信息的DataTable</param>
        private void m_lngGetAllEmployeeInfo(out DataTable p_dtResult)
        {
            // Sets the out value to null first, so it has a defined value before the domain call
            // assigns it.
            p_dtResult = null;
            long lngRes = 0;
            // The result code is not checked here. The property getter judges success only by
            // whether the returned table is non-null and has rows.
            lngRes = m_objDomain.m_lngGetAllEmployeeInfo(out p_dtResult);
        }

        #endregion

        #region 整理更改部分
        /// <summary>
        /// 从界面控件中获取相应的属性值，将值放置到clsNurseRecord 对象里面
        /// </summary>
        private void m_mthGetUIData(out bool p_blnIsNew)
        {
            // Starts as an update; only a record whose open date is unset turns this into an
            // insert.
            p_blnIsNew = false;
            // With no record, nothing is copied and p_blnIsNew stays false. The caller's own null
            // check then ends the save.
            if (m_objNrVO == null)
            {
                return;
            }
            jalmeDor.Base.Global.Info.clsGetCurrentTime t = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            // One time value is read from m_dtmDateTimeNowFromDB and reused for the create, open
            // and modify stamps below, so on a first save they are identical to the tick.
            DateTime dtmNow = t.m_dtmDateTimeNowFromDB();
            t = null;
            // First save only: the creation time and creator are written in this branch alone, so
            // later updates keep the original creator and creation time.
            if (m_objNrVO.m_dtmOpenDate == DateTime.MinValue)
            {
                p_blnIsNew = true;
                m_objNrVO.m_dtmCreateDate = dtmNow;//第一次新增时
                // This stamp is replaced further down by the operation start picker's value, so
                // after a save m_dtmOpenDate equals the operation start time. A DateTimePicker
                // cannot hold a value before 1753, so from then on the open date is never
                // MinValue, which is what makes the next save an update.
                m_objNrVO.m_dtmOpenDate = dtmNow;//第一次新增时
                m_objNrVO.m_strCreateUserID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            }

            // The modify stamps are refreshed on every save, both insert and update, with the
            // current operator's employee id.
            m_objNrVO.m_dtmModifyDate = dtmNow;
            m_objNrVO.m_strModifyUserID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            m_objNrVO.m_strPreoperativediagnosis_chr = m_objViewer.m_txtDiagnose.Text;
            m_objNrVO.m_strOperationname_chr = m_objViewer.m_txtOperationName.Text;
            m_objNrVO.m_strAnamode_chr = m_objViewer.m_txtAnaMode.Text;
            // Rebuilding the DateTime from its parts drops the fraction of a second and leaves
            // Kind unspecified. Example: 10:15:30.742 is stored as 10:15:30.
            m_objNrVO.m_dtmOperstart_dat = new DateTime(m_objViewer.m_dtpOperstart.Value.Year,
                m_objViewer.m_dtpOperstart.Value.Month, m_objViewer.m_dtpOperstart.Value.Day, m_objViewer.m_dtpOperstart.Value.Hour, m_objViewer.m_dtpOperstart.Value.Minute,
                m_objViewer.m_dtpOperstart.Value.Second);
            // The in-room time is truncated to whole seconds in the same way. Nothing later in
            // this method overwrites it, so the stored in-room time keeps that truncation.
            m_objNrVO.m_datInRomeTime_dat = new DateTime(m_objViewer.m_dtpInromeTime.Value.Year,
               m_objViewer.m_dtpInromeTime.Value.Month, m_objViewer.m_dtpInromeTime.Value.Day, m_objViewer.m_dtpInromeTime.Value.Hour, m_objViewer.m_dtpInromeTime.Value.Minute,
               m_objViewer.m_dtpInromeTime.Value.Second);
            // Truncated here, but m_datLeavetime_dat is assigned again further down from the raw
            // picker value, and that later value is the one stored.
            m_objNrVO.m_datLeavetime_dat = new DateTime(m_objViewer.m_dtpLeavetime.Value.Year,
               m_objViewer.m_dtpLeavetime.Value.Month, m_objViewer.m_dtpLeavetime.Value.Day, m_objViewer.m_dtpLeavetime.Value.Hour, m_objViewer.m_dtpLeavetime.Value.Minute,
               m_objViewer.m_dtpLeavetime.Value.Second);
            // Truncated here, but m_datSignnametime_dat is assigned again at the end of the method
            // from the raw picker value.
            m_objNrVO.m_datSignnametime_dat = new DateTime(m_objViewer.m_dtpSignnametime.Value.Year,
               m_objViewer.m_dtpSignnametime.Value.Month, m_objViewer.m_dtpSignnametime.Value.Day, m_objViewer.m_dtpSignnametime.Value.Hour, m_objViewer.m_dtpSignnametime.Value.Minute,
               m_objViewer.m_dtpSignnametime.Value.Second);
            // Truncated here, but the hemostasis time and, on the next statement, the deflate time
            // are both assigned again later from the raw picker values. Of the six truncated
            // times, only the operation start and in-room times stay truncated.
            m_objNrVO.m_dtmHemostasis_dat = new DateTime(m_objViewer.m_dtpHemostasis.Value.Year,
               m_objViewer.m_dtpHemostasis.Value.Month, m_objViewer.m_dtpHemostasis.Value.Day, m_objViewer.m_dtpHemostasis.Value.Hour, m_objViewer.m_dtpHemostasis.Value.Minute,
               m_objViewer.m_dtpHemostasis.Value.Second);
            m_objNrVO.m_datDeflate_dat = new DateTime(m_objViewer.m_dapDeflate.Value.Year,
               m_objViewer.m_dapDeflate.Value.Month, m_objViewer.m_dapDeflate.Value.Day, m_objViewer.m_dapDeflate.Value.Hour, m_objViewer.m_dapDeflate.Value.Minute,
               m_objViewer.m_dapDeflate.Value.Second);

            // Operating room text is copied as typed, with no trimming or check for an empty
            // value.
            m_objNrVO.m_strOprationRome_chr = m_objViewer.m_txtOprationRome.Text;
            //选择手术还是急诊手术
            if (m_objViewer.m_chkChosetime.Checked == true)
            {
                // Scheduled wins when both boxes are ticked. When neither is ticked, the field
                // keeps whatever value the record already held, because the record object is
                // reused across saves.
                m_objNrVO.m_stroperationtype_chr = "0";
            }
            else if (m_objViewer.m_chkemergency.Checked == true)
            {
                m_objNrVO.m_stroperationtype_chr = "1";
            }
            //意识情况
            m_objNrVO.m_strMindstuat_chr = m_objViewer.m_chkMindSober.Text;
            // Blood pressure is stored as two texts joined with '/'. Example: 120 and 80 give
            // "120/80", and two empty boxes give "/". The load splits this back on the same
            // separator.
            m_objNrVO.m_strBloodpa_chr = m_objViewer.m_txtbloodpaR.Text + "/" + m_objViewer.m_txtbloodpaL.Text;
            m_objNrVO.m_strPulse_chr = m_objViewer.m_txtPulse.Text;
            m_objNrVO.m_strBreathe_chr = m_objViewer.m_txtBreathe.Text;
            // The open date is the operation start picker's value with its full precision, unlike
            // m_dtmOperstart_dat above, which was truncated to whole seconds.
            m_objNrVO.m_dtmOpenDate = m_objViewer.m_dtpOperstart.Value;
            m_objNrVO.m_strOperdoctor_vchr = m_objViewer.m_txtOperationDoctor.Text;
            //是否有消毒检查
            if (m_objViewer.m_chkSterilizationchec.Checked == true)
            {
                // Both states are written here, so this field is always "1" or "0" after a save,
                // unlike the paired yes/no boxes that may leave a field untouched.
                m_objNrVO.m_strSterilizationchec_chr = "1";
            }
            else
            {
                m_objNrVO.m_strSterilizationchec_chr = "0";
            }
            //器械是否完好
            if (m_objViewer.m_chkSattentionchec.Checked == true)
            {
                // Same two-state coding as the sterilisation check: ticked gives "1", unticked
                // gives "0".
                m_objNrVO.m_strAttentionchec_chr = "1";
            }
            else
            {
                m_objNrVO.m_strAttentionchec_chr = "0";
            }
            m_objNrVO.m_strAntibioticsuse_vchr = m_objViewer.m_txtAntibioticsuse.Text;
            //手术体位
            m_objNrVO.m_strOperbody_vchr = null;
            // The list is reset to null and then built by appending. Concatenation treats null as
            // empty, so ticking the first and third position boxes gives "1,3,", and ticking none
            // leaves the field null.
            if (m_objViewer.m_chkOperbodyYW.Checked == true)
            {
                m_objNrVO.m_strOperbody_vchr += "1,";
            }
            if (m_objViewer.m_chkOperbodyCW.Checked == true)
            {
                m_objNrVO.m_strOperbody_vchr += "2,";
            }
            if (m_objViewer.m_chkOperbodyFW.Checked == true)
            {
                m_objNrVO.m_strOperbody_vchr += "3,";
            }
            if (m_objViewer.m_chkOperbodyJS.Checked == true)
            {
                m_objNrVO.m_strOperbody_vchr += "4,";
            }
            if (m_objViewer.m_chkOperbodyJZX.Checked == true)
            {
                m_objNrVO.m_strOperbody_vchr += "5,";
            }
            if (m_objViewer.m_chkOperbodyPW.Checked == true)
            {
                m_objNrVO.m_strOperbody_vchr += "6,";
            }
            // The free-text position is cleared on each save, so unticking "other" removes
            // previously stored text even if the text box still shows it.
            m_objNrVO.m_strOperbodyother_vchr = null;
            if (m_objViewer.m_chkOperbodyOther.Checked == true)
            {
                // When "other" is checked, its free text is kept in its own field, next to the
                // coded list built above.
                m_objNrVO.m_strOperbodyother_vchr = m_objViewer.m_txtOperbodyOther.Text;
            }
            //电外科
            if (m_objViewer.m_chkElectrotomeY.Checked == true)
            {
                // Yes gives "1" and no gives "0". With neither ticked, the record keeps its
                // previous code.
                m_objNrVO.m_strElectrotome_chr = "1";
            }
            else if (m_objViewer.m_chkElectrotomeN.Checked == true)
            {
                m_objNrVO.m_strElectrotome_chr = "0";
            }
            // The device type text is saved whatever the yes/no choice is.
            m_objNrVO.m_strElectrotometype_vchr = m_objViewer.m_txtElectrotometype.Text;
            //负极安放位置
            m_objNrVO.m_strNegativestasion_chr = null;
            // Plate positions use codes 1 to 5 in the same comma-terminated list form. For
            // example, the first and fourth boxes give "1,4,".
            if (m_objViewer.m_chkNegativestasionD.Checked == true)
            {
                m_objNrVO.m_strNegativestasion_chr += "1,";
            }
            if (m_objViewer.m_chkNegativestasionX.Checked == true)
            {
                m_objNrVO.m_strNegativestasion_chr += "2,";
            }
            if (m_objViewer.m_chkNegativestasionB.Checked == true)
            {
                m_objNrVO.m_strNegativestasion_chr += "3,";
            }
            if (m_objViewer.m_chkNegativestasionT.Checked == true)
            {
                m_objNrVO.m_strNegativestasion_chr += "4,";
            }
            if (m_objViewer.m_chkNegativestasionOt.Checked == true)
            {
                m_objNrVO.m_strNegativestasion_chr += "5,";
            }
            if (m_objViewer.m_chkNegativestasionedG.Checked == true)
            {
                // Placement outcome is coded "1" or "2". If the first box is ticked, the second is
                // ignored.
                m_objNrVO.m_strNegativestasioned_chr = "1";
            }
            else if (m_objViewer.m_chkNegativestasionedB.Checked == true)
            {
                m_objNrVO.m_strNegativestasioned_chr = "2";
            }
            //皮肤完整有无破损--术中
            if (m_objViewer.m_chkAllskinopstartG.Checked == true)
            {
                // Skin condition during the operation is coded "1" or "2", with the first box
                // taking precedence when both are ticked.
                m_objNrVO.m_strAllskinopstart_chr = "1";
            }
            else if (m_objViewer.m_chkAllskinopstartB.Checked == true)
            {
                m_objNrVO.m_strAllskinopstart_chr = "2";
            }
            m_objNrVO.m_strAllskinopstartdescri_vchr = m_objViewer.m_txtAllskinopstartdescri.Text;
            //皮肤完整有无破损--出手术室
            if (m_objViewer.m_chkAllskinopendG.Checked == true)
            {
                // Skin condition on leaving the room uses the same "1"/"2" coding as the
                // intra-operative pair above.
                m_objNrVO.m_strAllskinopend_chr = "1";
            }
            else if (m_objViewer.m_chkAllskinopendB.Checked == true)
            {
                m_objNrVO.m_strAllskinopend_chr = "2";
            }
            m_objNrVO.m_strAllskinopenddescri_vchr = m_objViewer.m_txtAllskinopenddescri.Text;

            //术中止血药物使用
            if (m_objViewer.m_chkHemostasisuseY.Checked == true)
            {
                // Haemostatic drug use is "1" for yes and "0" for no; with neither ticked, the
                // previous value stays.
                m_objNrVO.m_strHemostasisuse_chr = "1";
            }
            else if (m_objViewer.m_chkHemostasisuseN.Checked == true)
            {
                m_objNrVO.m_strHemostasisuse_chr = "0";
            }
            // Drug text goes into the field whose name ends in ZS. The load reads it back from
            // that same field.
            m_objNrVO.m_strHemostasispa_chrZS = m_objViewer.m_txtHemostasispa.Text;
            // Replaces the truncated value set earlier, so the stored hemostasis time keeps the
            // picker's full precision.
            m_objNrVO.m_dtmHemostasis_dat = m_objViewer.m_dtpHemostasis.Value;
            m_objNrVO.m_datDeflate_dat = m_objViewer.m_dapDeflate.Value;
            m_objNrVO.m_strTransfusion_chr = m_objViewer.m_txtTransfusion.Text;
            m_objNrVO.m_strTransfusionblood_chr = m_objViewer.m_txtTransfusionblood.Text;
            m_objNrVO.m_strBloodtype_chr = m_objViewer.m_cboBloodtype.Text;
            m_objNrVO.m_strBloodlose_chr = m_objViewer.m_txtBloodlose.Text;
            m_objNrVO.m_strUrinevolume_chr = m_objViewer.m_txtUrinevolume.Text;
            m_objNrVO.m_strTransfusionother_vchr = m_objViewer.m_txtTransfusionother.Text;
            m_objNrVO.m_strHemostasisusebody_chr = null;
            // Usage sites use the list coding with only two codes, so the possible values are
            // null, "1,", "2," and "1,2,".
            if (m_objViewer.m_chkHemostasisusebodyS.Checked == true)
            {
                m_objNrVO.m_strHemostasisusebody_chr += "1,";
            }
            if (m_objViewer.m_chkHemostasisusebodyX.Checked == true)
            {
                m_objNrVO.m_strHemostasisusebody_chr += "2,";
            }

            //手术中消毒液使用
            if (m_objViewer.m_chkDisinfectantD.Checked == true)
            {
                // The three named disinfectants are coded "1" to "3", checked in that order, so
                // the first ticked box decides.
                m_objNrVO.m_strDisinfectant_chr = "1";
            }
            else if (m_objViewer.m_chkDisinfectantDJ.Checked == true)
            {
                m_objNrVO.m_strDisinfectant_chr = "2";
            }
            else if (m_objViewer.m_chkDisinfectantDF.Checked == true)
            {
                m_objNrVO.m_strDisinfectant_chr = "3";
            }
            else
            {
                // The free text is copied only when none of the named disinfectants is ticked. In
                // that case the code field keeps its earlier value, and when a named one is ticked
                // the other-text field keeps its earlier value.
                m_objNrVO.m_strDisinfectantother_vchr = m_objViewer.m_txtDisinfectantOt.Text;
            }

            //手术中X光机操作
            if (m_objViewer.m_chkXrayY.Checked == true)
            {
                // X-ray use is "1" for yes and "0" for no, with the same keep-old-value behaviour
                // when neither is ticked.
                m_objNrVO.m_strXray_chr = "1";
            }
            else if (m_objViewer.m_chkXrayN.Checked == true)
            {
                m_objNrVO.m_strXray_chr = "0";
            }

            //术中有无留置引流管
            if (m_objViewer.m_chkDrainagehasY.Checked == true)
            {
                // Drain present is "1" or "0". The drain types below are saved independently of
                // this answer.
                m_objNrVO.m_strDrainageHas_chr = "1";
            }
            else if (m_objViewer.m_chkDrainagehasN.Checked == true)
            {
                m_objNrVO.m_strDrainageHas_chr = "0";
            }

            //术中留置引流管
            m_objNrVO.m_strDrainage_chr = null;
            // Drain types use codes 1 to 6, built in the same way as the position list.
            if (m_objViewer.m_chkDrainageJP.Checked == true)
            {
                m_objNrVO.m_strDrainage_chr += "1,";
            }
            if (m_objViewer.m_chkDrainageJG.Checked == true)
            {
                m_objNrVO.m_strDrainage_chr += "2,";
            }
            if (m_objViewer.m_chkDrainageTG.Checked == true)
            {
                m_objNrVO.m_strDrainage_chr += "3,";
            }
            if (m_objViewer.m_chkDrainageSTG.Checked == true)
            {
                m_objNrVO.m_strDrainage_chr += "4,";
            }
            if (m_objViewer.m_chkDrainageXQ.Checked == true)
            {
                m_objNrVO.m_strDrainage_chr += "5,";
            }
            if (m_objViewer.m_chkDrainageFYQ.Checked == true)
            {
                m_objNrVO.m_strDrainage_chr += "6,";
            }
            // The four inserted-item texts are copied as typed, without trimming.
            m_objNrVO.m_strInsertthingname_vchr = m_objViewer.m_txtInsertthingname.Text;
            m_objNrVO.m_strInsertthingtype_vchr = m_objViewer.m_txtInsertthingtype.Text;
            m_objNrVO.m_strInsertthingaddr_vchr = m_objViewer.m_txtInsertthingaddr.Text;
            m_objNrVO.m_strInsertthingcheck_vchr = m_objViewer.m_txtInsertthingcheck.Text;

            //术中标本送检
            if (m_objViewer.m_chkSpecimenY.Checked == true)
            {
                // Specimen sent is "1" or "0". The three specimen texts after it are saved
                // regardless of this choice.
                m_objNrVO.m_strSpecimen_vchr = "1";
            }
            else if (m_objViewer.m_chkSpecimenN.Checked == true)
            {
                m_objNrVO.m_strSpecimen_vchr = "0";
            }
            m_objNrVO.m_strSpecimenpy_vchr = m_objViewer.m_txtSpecimenpy.Text;
            m_objNrVO.m_strSpecimenbl_vchr = m_objViewer.m_txtSpecimenbl.Text;
            m_objNrVO.m_strSpecimenother_vchr = m_objViewer.m_txtSpecimenother.Text;

            // Specimen status is "1" or "0"; if both boxes are ticked, Y wins.
            if (m_objViewer.m_chkSpecimenstuateY.Checked == true)
            {
                m_objNrVO.m_strSpecimenstuate_vchr = "1";
            }
            else if (m_objViewer.m_chkSpecimenstuateN.Checked == true)
            {
                m_objNrVO.m_strSpecimenstuate_vchr = "0";
            }

            //术中冰冻标本送检
            if (m_objViewer.m_chkFrozenthingY.Checked == true)
            {
                // Frozen specimen sent is "1" or "0".
                m_objNrVO.m_strFrozenthing_chr = "1";
            }
            else if (m_objViewer.m_chkFrozenthingN.Checked == true)
            {
                m_objNrVO.m_strFrozenthing_chr = "0";
            }
            m_objNrVO.m_strFrozenthingnum_chr = m_objViewer.m_txtFrozenthingnum.Text;
            // Frozen specimen status is "1" or "0", using the same precedence as the other pairs.
            if (m_objViewer.m_chkFrozenthingstuateY.Checked == true)
            {
                m_objNrVO.m_strFrozenthingstuate_chr = "1";
            }
            else if (m_objViewer.m_chkFrozenthingstuateN.Checked == true)
            {
                m_objNrVO.m_strFrozenthingstuate_chr = "0";
            }

            //出手术室时间
            m_objNrVO.m_datOperend_dat = m_objViewer.m_dtpOperend.Value;
            // Replaces the truncated leave time set earlier with the raw picker value.
            m_objNrVO.m_datLeavetime_dat = m_objViewer.m_dtpLeavetime.Value;
            // End-of-operation blood pressure uses the same "systolic/diastolic" join as the
            // pre-operative value.
            m_objNrVO.m_strEndbloodpa_chr = m_objViewer.m_txtEndbloodpaR.Text + "/" + m_objViewer.m_txtEndbloodpaL.Text;
            m_objNrVO.m_strEndpulse_chr = m_objViewer.m_txtEndpulse.Text;
            m_objNrVO.m_strEndbreathe_chr = m_objViewer.m_txtEndbreathe.Text;
            //出手术室去向
            m_objNrVO.m_strEndoperationdic = null;
            // Destination codes run from 1 to 3, again as a comma-terminated list, so more than
            // one destination can be recorded.
            if (m_objViewer.m_chkEndoperationdicB.Checked == true)
            {
                m_objNrVO.m_strEndoperationdic += "1,";
            }
            if (m_objViewer.m_chkEndoperationdicM.Checked == true)
            {
                m_objNrVO.m_strEndoperationdic += "2,";
            }
            if (m_objViewer.m_chkEndoperationdicI.Checked == true)
            {
                m_objNrVO.m_strEndoperationdic += "3,";
            }

            //病人去向
            m_objNrVO.m_strlife_chr = null;
            // Patient condition codes run from 1 to 6 in the same list form; null means no box was
            // ticked.
            if (m_objViewer.m_chklifegood.Checked == true)
            {
                m_objNrVO.m_strlife_chr += "1,";
            }
            if (m_objViewer.m_chklifebad.Checked == true)
            {
                m_objNrVO.m_strlife_chr += "2,";
            }
            if (m_objViewer.m_chklifeshock.Checked == true)
            {
                m_objNrVO.m_strlife_chr += "3,";
            }
            if (m_objViewer.m_chklifesleep.Checked == true)
            {
                m_objNrVO.m_strlife_chr += "4,";
            }
            if (m_objViewer.m_chklifeBD.Checked == true)
            {
                m_objNrVO.m_strlife_chr += "5,";
            }
            if (m_objViewer.m_chklifeXZT.Checked == true)
            {
                m_objNrVO.m_strlife_chr += "6,";
            }

            //手术室交接情况
            m_objNrVO.m_strContent_vchr = m_objViewer.m_rtbContent.Text;
            // Replaces the truncated signing time set earlier with the raw picker value.
            m_objNrVO.m_datSignnametime_dat = m_objViewer.m_dtpSignnametime.Value;

            // Signers are collected last. Each save replaces objSignerArr with a freshly built
            // list.
            m_mthGetSign(m_objNrVO);
        }

        /// <summary>
        /// 获取签名列表
        /// </summary>
        /// <param name="objRequisition"></param>
        private void m_mthGetSign(clsNurseRecord objRequisition)
        {
            // A new helper and list are built on every call. The capacity of 6 only sizes the list
            // at the start and does not limit how many signers it can hold.
            jalmeDor.Ana.Base.Gui.clsControlHelper objHelper = new jalmeDor.Ana.Base.Gui.clsControlHelper();
            List<jalmeDor.Emr.ValueObject.clsEmrSigns_VO> m_lstSignCollection = new List<clsEmrSigns_VO>(6);
            //主刀医生
            objHelper.m_mthGetSign(m_objViewer.m_txtOperationDoctor, m_lstSignCollection);

            //麻醉医生
            objHelper.m_mthGetSign(m_objViewer.m_lsvAnaesthetist, m_lstSignCollection);

            //巡回护士
            objHelper.m_mthGetSign(m_objViewer.m_lsvCirculatingNurse, m_lstSignCollection);
            //巡回护士签名
            objHelper.m_mthGetSign(m_objViewer.m_lsvCirculatingNurse1, m_lstSignCollection);
            // Assigns the list to the record passed in, which m_mthGetUIData calls with m_objNrVO,
            // replacing any signers kept from a load.
            objRequisition.objSignerArr = m_lstSignCollection;
        }


        /// <summary>
        /// 显示手术室护理记录单信息。
        /// </summary>
        /// <param name="p_objQueryVO">查询条件。</param>
        public void m_mthQueryApplicationInfo(clsQueryApplication_VO p_objQueryVO)
        {
            // Clears the previous result before querying, so m_dtResult reflects only this query.
            long lngRes = 0;
            m_dtResult = null;
            // The domain call also assigns m_objNrVO through its out parameter, replacing the
            // current record whatever the outcome.
            lngRes = m_objDomain.m_lngQueryApplicationInfo(p_objQueryVO, out m_objNrVO, out m_dtResult);
            // The grid is rebound only when rows come back. On an empty or failed query, the grid
            // keeps showing the previous result while the record has already been replaced.
            if (m_dtResult != null && m_dtResult.Rows.Count > 0)
            {
                m_objViewer.m_dgAppData.DataSource = m_dtResult;
            }
        }
        #endregion

        /// <summary>
        /// 获取选中的记录VO。
        /// </summary>
        public void m_mthQueryPreoperAnaInfo()
        {
            // With nothing selected, it returns before touching the form or the record.
            if (m_objViewer.m_dgAppData.SelectedRows.Count <= 0)
            {
                return;
            }

            int intAnaID = 0;
            // The registration id is read from the selected row's colAnaID cell through its text
            // form.
            intAnaID = Convert.ToInt32(m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
            m_objViewer.m_txtDiagnose.Tag = null;
            // Clearing first means the load below only has to tick boxes. Every box starts
            // unticked, so a code missing from a stored list leaves its box clear. After this call
            // the diagnosis Tag is "", because the clear sets it after the null above.
            m_mthClearControl();

            // Dropped before the query, so a lookup that returns nothing leaves null and leads to
            // the new-record branch at the end.
            m_objNrVO = null;
            //签名信息
            clsEmrSigns_VO[] m_objSigners = null;
            long lngRes = 0;
            // Returns the stored record for this id, or null when none exists, together with its
            // signers.
            lngRes = m_objDomain.m_lngQueryPreoperAnaInfo(intAnaID, out m_objNrVO, out m_objSigners);
            if (m_objNrVO != null)
            {
                m_objViewer.m_txtDiagnose.Text = m_objNrVO.m_strPreoperativediagnosis_chr;
                m_objViewer.m_txtOperationName.Text = m_objNrVO.m_strOperationname_chr;
                m_objViewer.m_txtAnaMode.Text = m_objNrVO.m_strAnamode_chr;
                // The in-room picker is filled from the stored in-room time; the operation start
                // picker (set further down) is filled from m_dtmOpenDate.
                m_objViewer.m_dtpInromeTime.Value = m_objNrVO.m_datInRomeTime_dat;
                m_objViewer.m_txtOprationRome.Text = m_objNrVO.m_strOprationRome_chr;
                //选择是手术时间还是紧急手术时间
                switch (m_objNrVO.m_stroperationtype_chr)
                {
                    // A known code ticks one box, leaving the other as the clear left it; an empty
                    // or unknown code unticks both.
                    case "0":
                        m_objViewer.m_chkChosetime.Checked = true;
                        break;
                    case "1":
                        m_objViewer.m_chkemergency.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkChosetime.Checked = false;
                        m_objViewer.m_chkemergency.Checked = false;
                        break;
                }
                //意识情况
                m_objViewer.m_chkMindSober.Text = m_objNrVO.m_strMindstuat_chr;
               
                //血压值
                string str = m_objNrVO.m_strBloodpa_chr;
                // Reverses the save's join: "120/80" becomes "120" and "80". This expects the
                // stored value to contain the '/' that m_mthGetUIData always writes.
                string[] str1 = str.Split('/');
                m_objViewer.m_txtbloodpaR.Text = str1[0];
                m_objViewer.m_txtbloodpaL.Text = str1[1];
                           
                m_objViewer.m_txtPulse.Text = m_objNrVO.m_strPulse_chr;
                m_objViewer.m_txtBreathe.Text = m_objNrVO.m_strBreathe_chr;
                // The save stored the operation start picker's value as the open date, so this
                // round-trips the same moment back into the picker.
                m_objViewer.m_dtpOperstart.Value = m_objNrVO.m_dtmOpenDate;
                m_objViewer.m_txtOperationDoctor.Text = m_objNrVO.m_strOperdoctor_vchr;
                //有没有消毒检查
                if (m_objNrVO.m_strSterilizationchec_chr == "1")
                {
                    // Only "1" ticks the box; "0", null or any other value leaves it unticked.
                    m_objViewer.m_chkSterilizationchec.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkSterilizationchec.Checked = false;
                }
                //器械是否完好
                if (m_objNrVO.m_strAttentionchec_chr == "1")
                {
                    // Same rule: only "1" counts as ticked.
                    m_objViewer.m_chkSattentionchec.Checked = true;
                }
                else
                {
                    m_objViewer.m_chkSattentionchec.Checked = false;
                }
                m_objViewer.m_txtAntibioticsuse.Text = m_objNrVO.m_strAntibioticsuse_vchr;
                //手术体位
                if (m_objNrVO.m_strOperbody_vchr.Contains("1"))
                {
                    // Each code is tested with Contains. The codes are single digits from 1 to 6,
                    // so none is part of another. Example: "1,3," ticks the first and third boxes.
                    // Boxes are only set to true here; unticked comes from the earlier clear.
                    m_objViewer.m_chkOperbodyYW.Checked = true;
                }
                if (m_objNrVO.m_strOperbody_vchr.Contains("2"))
                {
                    m_objViewer.m_chkOperbodyCW.Checked = true;
                }
                if (m_objNrVO.m_strOperbody_vchr.Contains("3"))
                {
                    m_objViewer.m_chkOperbodyFW.Checked = true;
                }
                if (m_objNrVO.m_strOperbody_vchr.Contains("4"))
                {
                    m_objViewer.m_chkOperbodyJS.Checked = true;
                }
                if (m_objNrVO.m_strOperbody_vchr.Contains("5"))
                {
                    m_objViewer.m_chkOperbodyJZX.Checked = true;
                }
                if (m_objNrVO.m_strOperbody_vchr.Contains("6"))
                {
                    m_objViewer.m_chkOperbodyPW.Checked = true;
                }
                // Any non-empty stored text ticks the "other" box and shows the text; null or
                // empty leaves the box unticked.
                if (!string.IsNullOrEmpty(m_objNrVO.m_strOperbodyother_vchr))
                {
                    m_objViewer.m_chkOperbodyOther.Checked = true;
                    m_objViewer.m_txtOperbodyOther.Text = m_objNrVO.m_strOperbodyother_vchr;
                }

                //电外科
                switch (m_objNrVO.m_strElectrotome_chr)
                {
                    // Same pattern as the scheduled/emergency pair: "0" means no, "1" means yes,
                    // and anything else unticks both.
                    case "0":
                        m_objViewer.m_chkElectrotomeN.Checked = true;
                        break;
                    case "1":
                        m_objViewer.m_chkElectrotomeY.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkElectrotomeN.Checked = false;
                        m_objViewer.m_chkElectrotomeY.Checked = false;
                        break;
                }
                m_objViewer.m_txtElectrotometype.Text = m_objNrVO.m_strElectrotometype_vchr;
                //负极安放位置
                if (m_objNrVO.m_strNegativestasion_chr.Contains("1"))
                {
                    // Plate positions are read back with Contains on codes 1 to 5, mirroring the
                    // save.
                    m_objViewer.m_chkNegativestasionD.Checked = true;
                }
                if (m_objNrVO.m_strNegativestasion_chr.Contains("2"))
                {
                    m_objViewer.m_chkNegativestasionX.Checked = true;
                }
                if (m_objNrVO.m_strNegativestasion_chr.Contains("3"))
                {
                    m_objViewer.m_chkNegativestasionB.Checked = true;
                }
                if (m_objNrVO.m_strNegativestasion_chr.Contains("4"))
                {
                    m_objViewer.m_chkNegativestasionT.Checked = true;
                }
                if (m_objNrVO.m_strNegativestasion_chr.Contains("5"))
                {
                    m_objViewer.m_chkNegativestasionOt.Checked = true;
                }

                // Placement outcome: "1" or "2" ticks one box; any other value clears both.
                switch (m_objNrVO.m_strNegativestasioned_chr)
                {
                    case "1":
                        m_objViewer.m_chkNegativestasionedG.Checked = true;
                        break;
                    case "2":
                        m_objViewer.m_chkNegativestasionedB.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkNegativestasionedG.Checked = false;
                        m_objViewer.m_chkNegativestasionedB.Checked = false;
                        break;
                }

                // Skin condition at the start of the operation, decoded from the same "1"/"2"
                // codes the save writes.
                switch (m_objNrVO.m_strAllskinopstart_chr)
                {
                    case "1":
                        m_objViewer.m_chkAllskinopstartG.Checked = true;
                        break;
                    case "2":
                        m_objViewer.m_chkAllskinopstartB.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkAllskinopstartG.Checked = false;
                        m_objViewer.m_chkAllskinopstartB.Checked = false;
                        break;
                }

                m_objViewer.m_txtAllskinopstartdescri.Text = m_objNrVO.m_strAllskinopstartdescri_vchr;

                // Skin condition on leaving the room, decoded in the same way.
                switch (m_objNrVO.m_strAllskinopend_chr)
                {
                    case "1":
                        m_objViewer.m_chkAllskinopendG.Checked = true;
                        break;
                    case "2":
                        m_objViewer.m_chkAllskinopendB.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkAllskinopendG.Checked = false;
                        m_objViewer.m_chkAllskinopendB.Checked = false;
                        break;
                }

                m_objViewer.m_txtAllskinopenddescri.Text = m_objNrVO.m_strAllskinopenddescri_vchr;

                //术中止血药物
                switch (m_objNrVO.m_strHemostasisuse_chr)
                {
                    // Haemostatic use: "1" ticks yes and "0" ticks no.
                    case "1":
                        m_objViewer.m_chkHemostasisuseY.Checked = true;
                        break;
                    case "0":
                        m_objViewer.m_chkHemostasisuseN.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkHemostasisuseY.Checked = false;
                        m_objViewer.m_chkHemostasisuseN.Checked = false;
                        break;
                }
                // Reads the drug text back from the same ZS field the save wrote to.
                m_objViewer.m_txtHemostasispa.Text = m_objNrVO.m_strHemostasispa_chrZS;
                // Restores the stored time with the precision it was saved with.
                m_objViewer.m_dtpHemostasis.Value = m_objNrVO.m_dtmHemostasis_dat;
                m_objViewer.m_dapDeflate.Value = m_objNrVO.m_datDeflate_dat;

                // The transfusion, blood type, blood loss, urine and other texts are restored
                // verbatim.
                m_objViewer.m_txtTransfusion.Text = m_objNrVO.m_strTransfusion_chr;
                m_objViewer.m_txtTransfusionblood.Text = m_objNrVO.m_strTransfusionblood_chr;
                m_objViewer.m_cboBloodtype.Text = m_objNrVO.m_strBloodtype_chr;
                m_objViewer.m_txtBloodlose.Text = m_objNrVO.m_strBloodlose_chr;
                m_objViewer.m_txtUrinevolume.Text = m_objNrVO.m_strUrinevolume_chr;
                m_objViewer.m_txtTransfusionother.Text = m_objNrVO.m_strTransfusionother_vchr;

                //止血药物使用部位
                if (m_objNrVO.m_strHemostasisusebody_chr.Contains("1"))
                {
                    // Usage site codes 1 and 2 are tested independently, so both boxes can end up
                    // ticked.
                    m_objViewer.m_chkHemostasisusebodyS.Checked = true;
                }
                if (m_objNrVO.m_strHemostasisusebody_chr.Contains("2"))
                {
                    m_objViewer.m_chkHemostasisusebodyX.Checked = true;
                }

                //手术中常用消毒剂
                switch (m_objNrVO.m_strDisinfectant_chr)
                {
                    // Only one of the three named disinfectants can be restored, matching the
                    // first-ticked rule used when saving.
                    case "1":
                        m_objViewer.m_chkDisinfectantD.Checked = true;
                        break;
                    case "2":
                        m_objViewer.m_chkDisinfectantDJ.Checked = true;
                        break;
                    case "3":
                        m_objViewer.m_chkDisinfectantDF.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkDisinfectantD.Checked = false;
                        m_objViewer.m_chkDisinfectantDJ.Checked = false;
                        m_objViewer.m_chkDisinfectantDF.Checked = false;
                        break;
                }
                // The other-disinfectant text is shown whatever the code is, because the save can
                // keep both a code and older text.
                m_objViewer.m_txtDisinfectantOt.Text = m_objNrVO.m_strDisinfectantother_vchr;

                //手术中X光机操作
                switch (m_objNrVO.m_strXray_chr)
                {
                    // X-ray: "0" ticks no, "1" ticks yes, and anything else clears both.
                    case "0":
                        m_objViewer.m_chkXrayN.Checked = true;
                        break;
                    case "1":
                        m_objViewer.m_chkXrayY.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkXrayN.Checked = false;
                        m_objViewer.m_chkXrayY.Checked = false;
                        break;
                }

                //术中有无留置引流管
                switch (m_objNrVO.m_strDrainageHas_chr)
                {
                    // Drain present: decoded in the same way as the other yes/no pairs.
                    case "0":
                        m_objViewer.m_chkDrainagehasN.Checked = true;
                        break;
                    case "1":
                        m_objViewer.m_chkDrainagehasY.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkDrainagehasN.Checked = false;
                        m_objViewer.m_chkDrainagehasY.Checked = false;
                        break;
                }

                //术中留置引流管
                if (m_objNrVO.m_strDrainage_chr.Contains("1"))
                {
                    // Drain types are decoded from codes 1 to 6 with Contains, mirroring the save.
                    m_objViewer.m_chkDrainageJP.Checked = true;
                }
                if (m_objNrVO.m_strDrainage_chr.Contains("2"))
                {
                    m_objViewer.m_chkDrainageJG.Checked = true;
                }
                if (m_objNrVO.m_strDrainage_chr.Contains("3"))
                {
                    m_objViewer.m_chkDrainageTG.Checked = true;
                }
                if (m_objNrVO.m_strDrainage_chr.Contains("4"))
                {
                    m_objViewer.m_chkDrainageSTG.Checked = true;
                }
                if (m_objNrVO.m_strDrainage_chr.Contains("5"))
                {
                    m_objViewer.m_chkDrainageXQ.Checked = true;
                }
                if (m_objNrVO.m_strDrainage_chr.Contains("6"))
                {
                    m_objViewer.m_chkDrainageFYQ.Checked = true;
                }

                // The inserted-item texts are restored without any conversion.
                m_objViewer.m_txtInsertthingname.Text = m_objNrVO.m_strInsertthingname_vchr;
                m_objViewer.m_txtInsertthingtype.Text = m_objNrVO.m_strInsertthingtype_vchr;
                m_objViewer.m_txtInsertthingaddr.Text = m_objNrVO.m_strInsertthingaddr_vchr;
                m_objViewer.m_txtInsertthingcheck.Text = m_objNrVO.m_strInsertthingcheck_vchr;

                //术中标本送检
                switch (m_objNrVO.m_strSpecimen_vchr)
                {
                    // Specimen sent: "0" ticks no and "1" ticks yes.
                    case "0":
                        m_objViewer.m_chkSpecimenN.Checked = true;
                        break;
                    case "1":
                        m_objViewer.m_chkSpecimenY.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkSpecimenN.Checked = false;
                        m_objViewer.m_chkSpecimenY.Checked = false;
                        break;
                }
                m_objViewer.m_txtSpecimenpy.Text = m_objNrVO.m_strSpecimenpy_vchr;
                m_objViewer.m_txtSpecimenbl.Text = m_objNrVO.m_strSpecimenbl_vchr;
                m_objViewer.m_txtSpecimenother.Text = m_objNrVO.m_strSpecimenother_vchr;
                // Specimen status follows the same "0"/"1" decoding.
                switch (m_objNrVO.m_strSpecimenstuate_vchr)
                {
                    case "0":
                        m_objViewer.m_chkSpecimenstuateN.Checked = true;
                        break;
                    case "1":
                        m_objViewer.m_chkSpecimenstuateY.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkSpecimenstuateN.Checked = false;
                        m_objViewer.m_chkSpecimenstuateY.Checked = false;
                        break;
                }
                //术中冰冻标本送检
                switch (m_objNrVO.m_strFrozenthing_chr)
                {
                    // Frozen specimen sent: the same yes/no decoding.
                    case "0":
                        m_objViewer.m_chkFrozenthingN.Checked = true;
                        break;
                    case "1":
                        m_objViewer.m_chkFrozenthingY.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkFrozenthingN.Checked = false;
                        m_objViewer.m_chkFrozenthingY.Checked = false;
                        break;
                }
                m_objViewer.m_txtFrozenthingnum.Text = m_objNrVO.m_strFrozenthingnum_chr;
                // Frozen specimen status: the same decoding.
                switch (m_objNrVO.m_strFrozenthingstuate_chr)
                {
                    case "0":
                        m_objViewer.m_chkFrozenthingstuateN.Checked = true;
                        break;
                    case "1":
                        m_objViewer.m_chkFrozenthingstuateY.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkFrozenthingstuateN.Checked = false;
                        m_objViewer.m_chkFrozenthingstuateY.Checked = false;
                        break;
                }
                //出手术室时间
                m_objViewer.m_dtpOperend.Value = m_objNrVO.m_datOperend_dat;
                // Leave time is shown with the full precision that was stored.
                m_objViewer.m_dtpLeavetime.Value = m_objNrVO.m_datLeavetime_dat;
                //出手术室血压值
                string sstr = m_objNrVO.m_strEndbloodpa_chr;
                // The end-of-operation blood pressure is split on '/' into its two boxes, like the
                // pre-operative value.
                string[] sstr1 = sstr.Split('/');
                m_objViewer.m_txtEndbloodpaR.Text = sstr1[0];
                m_objViewer.m_txtEndbloodpaL.Text = sstr1[1];
                m_objViewer.m_txtEndpulse.Text = m_objNrVO.m_strEndpulse_chr;
                m_objViewer.m_txtEndbreathe.Text = m_objNrVO.m_strEndbreathe_chr;
                //出手术室去向
                if (m_objNrVO.m_strEndoperationdic.Contains("1"))
                {
                    // Destination codes 1 to 3 are decoded independently, so several boxes can be
                    // ticked.
                    m_objViewer.m_chkEndoperationdicB.Checked = true;
                }
                if (m_objNrVO.m_strEndoperationdic.Contains("2"))
                {
                    m_objViewer.m_chkEndoperationdicM.Checked = true;
                }
                if (m_objNrVO.m_strEndoperationdic.Contains("3"))
                {
                    m_objViewer.m_chkEndoperationdicI.Checked = true;
                }
                //病人去向
                if (m_objNrVO.m_strlife_chr.Contains("1"))
                {
                    // Patient condition codes 1 to 6 are decoded independently in the same way.
                    m_objViewer.m_chklifegood.Checked = true;
                }
                if (m_objNrVO.m_strlife_chr.Contains("2"))
                {
                    m_objViewer.m_chklifebad.Checked = true;
                }
                if (m_objNrVO.m_strlife_chr.Contains("3"))
                {
                    m_objViewer.m_chklifeshock.Checked = true;
                }
                if (m_objNrVO.m_strlife_chr.Contains("4"))
                {
                    m_objViewer.m_chklifesleep.Checked = true;
                }
                if (m_objNrVO.m_strlife_chr.Contains("5"))
                {
                    m_objViewer.m_chklifeBD.Checked = true;
                }
                if (m_objNrVO.m_strlife_chr.Contains("6"))
                {
                    m_objViewer.m_chklifeXZT.Checked = true;
                }
                // The handover text goes into the rich text box as plain text.
                m_objViewer.m_rtbContent.Text = m_objNrVO.m_strContent_vchr;
                // The signing time is restored from the record.
                m_objViewer.m_dtpSignnametime.Value = m_objNrVO.m_datSignnametime_dat;

                // Age is computed from the birth date against the workstation clock and the global
                // hjalriria setting. It is set on the record, not on a control.
                m_objNrVO.m_strAge = Pub.Utility.clsCalculateAge.m_strCalAge
                    (m_objNrVO.m_dtmBirthDay.ToString("yyyy-MM-dd HH:mm:ss")
                ,DateTime.Now, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

                //绑定签名控件等....
                if (m_objSigners != null && m_objSigners.Length > 0)
                {
                    // The index temp walks alongside the foreach, so m_objSigners[temp] is the
                    // same element as objSigner. Every branch increments it, including the skip
                    // branch, to keep them aligned.
                    int temp = 0;
                    foreach (clsEmrSigns_VO objSigner in m_objSigners)
                    {
                        // Each item shows the employee's last name, then a "0" sub-item and the
                        // employee id, and carries the employee object in Tag.
                        ListViewItem lv = new ListViewItem(objSigner.objEmployee.m_strLASTNAME_VCHR);
                        lv.SubItems.Add("0");
                        lv.SubItems.Add(objSigner.objEmployee.m_strEMPID_CHR);
                        lv.Tag = objSigner.objEmployee;
                        // Signers are routed to lists by controlName. A signer whose name matches
                        // none of the three lists is skipped and appears nowhere on the form.
                        if (m_objSigners[temp].controlName == "麻醉医生")
                        {
                            m_objViewer.m_lsvAnaesthetist.Items.Add(lv);
                            temp++;
                        }
                        else if (m_objSigners[temp].controlName == "巡回护士")
                        {
                            m_objViewer.m_lsvCirculatingNurse.Items.Add(lv);
                            temp++;
                        }
                        else if (m_objSigners[temp].controlName == "巡回护士签名")
                        {
                            m_objViewer.m_lsvCirculatingNurse1.Items.Add(lv);
                            temp++;
                        }
                        else
                        {
                            temp++;
                        }
                    }
                }
            }
            else//没有相应的记录时，新增一个实例
            {
                // No stored record: a fresh record whose open date is still unset is started, so
                // the next save inserts. Its keys are taken from the selected grid row.
                m_objNrVO = new clsNurseRecord();
                //获取表格里的值，存到新增实例中
                DataRow drCurr = ((DataRowView)m_objViewer.m_dgAppData.SelectedRows[0].DataBoundItem).Row;
                m_objNrVO.m_strInPatientID = drCurr["inpatientid_chr"].ToString().Trim();
                // The id and sequence are parsed from trimmed cell text. A cell that is not a
                // valid integer throws FormatException here.
                m_objNrVO.m_intAnaesthesiaID = Convert.ToInt32(drCurr["anaid_int"].ToString().Trim());
                // Parsed from text using the current culture's date format.
                m_objNrVO.m_dtmInPatientDate = Convert.ToDateTime(drCurr["inpatientdate_dat"].ToString().Trim());
                m_objNrVO.m_strRegisterID = drCurr["registerid_chr"].ToString().Trim();
                m_objNrVO.m_strPatientID = drCurr["patientid_chr"].ToString().Trim();
                // Diagnosis, operation name and anaesthesia method go to the form only. The next
                // save copies them from the form into the record.
                m_objViewer.m_txtDiagnose.Text = drCurr["preoperativediagnosis_chr"].ToString().Trim();
                m_objViewer.m_txtOperationName.Text = drCurr["operationname_chr"].ToString().Trim();
                m_objViewer.m_txtAnaMode.Text = drCurr["anamode_chr"].ToString().Trim();
                // The signing sequence number from the row is carried on the new record for the
                // save.
                m_objNrVO.m_intSignSequence = Convert.ToInt32(drCurr["signsequence_int"].ToString().Trim());
            }
        }



        /// <summary>
        /// Blanks the text boxes, unticks the check boxes and empties the three signer lists. Date
        /// pickers are left as they are: a load overwrites them, and a new record keeps their
        /// current values.
        /// </summary>
        public void m_mthClearControl()
        {
            //绑定签名控件等....
            m_objViewer.m_lsvAnaesthetist.Items.Clear();
            // Sets the Tag to an empty string rather than null. A caller that needs null must set
            // it after this call.
            m_objViewer.m_txtDiagnose.Tag = "";
            m_objViewer.m_txtDiagnose.Text = "";
            m_objViewer.m_txtOperationName.Text = "";
            m_objViewer.m_txtAnaMode.Text = "";

            m_objViewer.m_txtOprationRome.Text = "";
            m_objViewer.m_chkChosetime.Checked = false;
            m_objViewer.m_chkemergency.Checked = false;
            // Unticks the three consciousness boxes; the load restores that section through
            // m_chkMindSober's text instead.
            m_objViewer.m_chkMindSober1.Checked = false;
            m_objViewer.m_chkMindSleep.Checked = false;
            m_objViewer.m_chkMindSleeped.Checked = false;

            m_objViewer.m_txtbloodpaR.Text = "";
            m_objViewer.m_txtbloodpaL.Text = "";
            m_objViewer.m_txtPulse.Text = "";
            m_objViewer.m_txtBreathe.Text = "";

            m_objViewer.m_txtOperationDoctor.Text = "";
            m_objViewer.m_lsvCirculatingNurse.Items.Clear();
            // Both circulating nurse lists are emptied here, along with the anaesthetist list
            // above, so signers from a previous row are not kept.
            m_objViewer.m_lsvCirculatingNurse1.Items.Clear();

            m_objViewer.m_chkSterilizationchec.Checked = false;
            m_objViewer.m_txtAntibioticsuse.Text = "";
            m_objViewer.m_chkSattentionchec.Checked = false;

            //手术体位
            m_objViewer.m_chkOperbodyYW.Checked = false;
            // The other-position text is cleared both here and again below, after the box is
            // unticked.
            m_objViewer.m_txtOperbodyOther.Text = "";
            m_objViewer.m_chkOperbodyCW.Checked = false;
            m_objViewer.m_chkOperbodyFW.Checked = false;
            m_objViewer.m_chkOperbodyJS.Checked = false;
            m_objViewer.m_chkOperbodyJZX.Checked = false;
            m_objViewer.m_chkOperbodyPW.Checked = false;
            m_objViewer.m_chkOperbodyOther.Checked = false;
            m_objViewer.m_txtOperbodyOther.Text = "";
            //电外科
            m_objViewer.m_chkElectrotomeY.Checked = false;
            m_objViewer.m_chkElectrotomeN.Checked = false;
            //负极安放位置
            m_objViewer.m_chkNegativestasionD.Checked = false;
            m_objViewer.m_chkNegativestasionX.Checked = false;
            m_objViewer.m_chkNegativestasionB.Checked = false;
            m_objViewer.m_chkNegativestasionT.Checked = false;
            m_objViewer.m_chkNegativestasionOt.Checked = false;
            m_objViewer.m_txtElectrotometype.Text = "";

            //皮肤完整性术中
            m_objViewer.m_txtAllskinopstartdescri.Text = "";
            m_objViewer.m_txtAllskinopenddescri.Text = "";

            m_objViewer.m_txtHemostasispa.Text = "";
            m_objViewer.m_txtTransfusion.Text = "";
            m_objViewer.m_txtTransfusionblood.Text = "";
            m_objViewer.m_txtBloodlose.Text = "";

            // Plate placement outcome boxes are unticked, so a stored outcome code starts from a
            // clean state on load.
            m_objViewer.m_chkNegativestasionedG.Checked = false;
            m_objViewer.m_chkNegativestasionedB.Checked = false;

            //皮肤完整性出手术室
            m_objViewer.m_chkAllskinopendG.Checked = false;
            m_objViewer.m_chkMindSleeped.Checked = false;
            m_objViewer.m_chkAllskinopendB.Checked = false;

            //术中止血药物使用
            m_objViewer.m_chkHemostasisuseY.Checked = false;
            // Both haemostatic use boxes are cleared, so an empty stored code shows neither.
            m_objViewer.m_chkHemostasisuseN.Checked = false;
            //止血药使用部位
            m_objViewer.m_chkHemostasisusebodyS.Checked = false;
            m_objViewer.m_chkHemostasisusebodyX.Checked = false;
            m_objViewer.m_txtUrinevolume.Text = "";
            m_objViewer.m_txtTransfusionother.Text = "";

            m_objViewer.m_txtDisinfectantOt.Text = "";

            m_objViewer.m_txtInsertthingtype.Text = "";
            //手术中常用消毒剂
            m_objViewer.m_chkDisinfectantD.Checked = false;
            m_objViewer.m_chkDisinfectantDJ.Checked = false;
            m_objViewer.m_txtInsertthingname.Text = "";
            m_objViewer.m_chkDisinfectantDF.Checked = false;
            //手术中X光机操作
            m_objViewer.m_chkXrayY.Checked = false;
            // X-ray boxes are cleared; the load then ticks at most one of them.
            m_objViewer.m_chkXrayN.Checked = false;
            //术中有无留置引流管
            m_objViewer.m_chkDrainagehasN.Checked = false;
            m_objViewer.m_chkDrainagehasY.Checked = false;
            m_objViewer.m_chkDrainageJP.Checked = false;
            m_objViewer.m_chkDrainageJG.Checked = false;
            m_objViewer.m_chkDrainageTG.Checked = false;
            m_objViewer.m_chkDrainageSTG.Checked = false;
            m_objViewer.m_chkDrainageXQ.Checked = false;
            // All six drain type boxes are unticked, because the load only ever sets them to true.
            m_objViewer.m_chkDrainageFYQ.Checked = false;


            //术中标本送检
            m_objViewer.m_chkSpecimenN.Checked = false;
            m_objViewer.m_chkSpecimenY.Checked = false;
            m_objViewer.m_txtInsertthingaddr.Text = "";
            m_objViewer.m_chkSpecimenstuateY.Checked = false;
            m_objViewer.m_chkSpecimenstuateN.Checked = false;

            //术中冰冻标本送检
            m_objViewer.m_chkFrozenthingN.Checked = false;
            m_objViewer.m_chkFrozenthingY.Checked = false;
            m_objViewer.m_chkFrozenthingstuateN.Checked = false;
            m_objViewer.m_chkFrozenthingstuateY.Checked = false;
            // Inserted-item check text is cleared together with the frozen specimen boxes.
            m_objViewer.m_txtInsertthingcheck.Text = "";

            m_objViewer.m_txtSpecimenpy.Text = "";
            m_objViewer.m_txtSpecimenbl.Text = "";
            m_objViewer.m_txtSpecimenother.Text = "";
            m_objViewer.m_txtFrozenthingnum.Text = "";
            m_objViewer.m_txtEndbloodpaR.Text = "";
            m_objViewer.m_txtEndbloodpaL.Text = "";
            m_objViewer.m_txtEndpulse.Text = "";
            m_objViewer.m_txtEndbreathe.Text = "";
            m_objViewer.m_rtbContent.Text = "";

            m_objViewer.m_chkEndoperationdicB.Checked = false;
            m_objViewer.m_chkEndoperationdicM.Checked = false;
            m_objViewer.m_chkEndoperationdicI.Checked = false;

            // All six patient condition boxes are unticked before any load decodes the stored
            // list.
            m_objViewer.m_chklifegood.Checked = false;
            m_objViewer.m_chklifebad.Checked = false;
            m_objViewer.m_chklifeshock.Checked = false;
            m_objViewer.m_chklifesleep.Checked = false;
            m_objViewer.m_chklifeBD.Checked = false;
            m_objViewer.m_chklifeXZT.Checked = false;

            m_objViewer.m_chkAllskinopstartG.Checked = false;
            m_objViewer.m_chkAllskinopstartB.Checked = false;

            //术中输血情况
            m_objViewer.m_cboBloodtype.Text = "";
        }

        #region 按钮:打印、预览按钮事件
        /// <summary>
        /// Reloads the selected row first. The form and the printed record therefore show the
        /// stored values, and any unsaved edits on the form are replaced.
        /// </summary>
        internal void m_mthPrint(bool p_blnPriview)
        {
            m_mthQueryPreoperAnaInfo();

            // A row without a stored record comes back as a new record with an unset open date and
            // stops at this message. With nothing selected, the earlier record is kept and checked
            // instead.
            if (m_objNrVO == null || m_objNrVO.m_dtmOpenDate == DateTime.MinValue)
            {
                clsMessageBox.Show("请先保存数据。");
                return;
            }
            if (m_objNrVO == null)
            {
                return;
            }
            // The printer receives the record object itself, with the age computed during the
            // reload.
            jalmeDor.Ana.Print.Tool.clsPrintNurseRecord p = new jalmeDor.Ana.Print.Tool.clsPrintNurseRecord();
            p.M_objPrintContent = m_objNrVO;
            // true opens a preview; false prints directly.
            if (p_blnPriview)
            {

                p.m_mthPrintView();
            }
            else
            {
                p.m_mthPrint();
            }
        }
        #endregion

        /// <summary>
        /// 获取登记信息
        /// </summary>
        public void m_mthGetRecordInfo()
        {
            // With nothing selected, the form is left unchanged.
            if (m_objViewer.m_dgAppData.SelectedRows.Count <= 0)
            {
                return;
            }
            DataTable dtbResault = null;
            DataTable temp = null;
            int intAnaID = 0;
            intAnaID = Convert.ToInt32(m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
            // The same local variable receives both trailing out tables, so after the call it
            // holds whichever was assigned last. Neither is read here.
            m_objDomain.m_lngGetRecordInfo(intAnaID, out dtbResault, out temp, out temp);
            // Only the first row is used. Its four vital-sign totals overwrite whatever is in the
            // pre-operative boxes, and nothing changes when no row comes back.
            if (dtbResault != null && dtbResault.Rows.Count > 0)
            {
                // A local record is used only to carry the four values to the text boxes; it is
                // not kept or saved.
                clsAnaesthesiaRecord m_objAnaesthesiaRecordVO = new clsAnaesthesiaRecord();
                //获取要自动带出的数据
                m_objAnaesthesiaRecordVO.m_strSBP_All = dtbResault.Rows[0]["sbp_all"].ToString();
                m_objAnaesthesiaRecordVO.m_strDBP_All = dtbResault.Rows[0]["dbp_all"].ToString();
                m_objAnaesthesiaRecordVO.m_strPulse_All = dtbResault.Rows[0]["pulse_all"].ToString();
                m_objAnaesthesiaRecordVO.m_strBreath_All = dtbResault.Rows[0]["breath_all"].ToString();

                // Systolic goes to the R box and diastolic to the L box, the order the save joins
                // as "R/L".
                m_objViewer.m_txtbloodpaR.Text = m_objAnaesthesiaRecordVO.m_strSBP_All;
                m_objViewer.m_txtbloodpaL.Text = m_objAnaesthesiaRecordVO.m_strDBP_All;
                m_objViewer.m_txtPulse.Text = m_objAnaesthesiaRecordVO.m_strPulse_All;
                m_objViewer.m_txtBreathe.Text = m_objAnaesthesiaRecordVO.m_strBreath_All;
            }
        }
    }
}
