/*
 * Acts as the controller behind the frmNurseRecordInCS form: it moves one nurse record between the
 * form's controls and a clsNurseRecord value object, and passes add, modify, delete and lookup
 * calls to clsNurseRecordDomain_CS. m_mthQueryApplicationInfo fills the grid m_dgAppData.
 * m_mthQueryPreoperAnaInfo then clears the form and loads the record for the selected row into
 * m_objNrVO and the controls. On save, m_mthGetUIData copies the controls back into m_objNrVO,
 * turning checkbox groups into digit codes that the load path decodes again, so both sides must
 * change together. The m_mthGetRecord* and m_mthGetAll* methods prefill single fields from data
 * keyed by the selected row's colAnaID, and m_mthPrint reloads the selection before printing it.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Emr.ValueObject;
using System.Windows.Forms;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// Keeps one form and one domain object for its whole life. m_objNrVO is the record currently
    /// on screen: it is replaced by every query and load, and rebuilt from the controls before
    /// every save.
    /// </summary>
    internal class cls_CtlNurseRecord_CS
    {
        /// <summary>
        /// Set by a cast in the constructor, so the form passed in must be a frmNurseRecordInCS or
        /// the constructor throws InvalidCastException.
        /// </summary>
        private frmNurseRecordInCS m_objViewer;
        private clsNurseRecordDomain_CS m_objDomain;
        /// <summary>
        /// Static, so a table loaded by any instance is shared by every instance in the process
        /// until the process ends.
        /// </summary>
        private static DataTable _dtEmployee;
        /// <summary>
        /// Lazy accessor for the shared employee table. It reloads through the domain whenever the
        /// cached table is null or has no rows, so an empty result from the domain causes a fresh
        /// domain call on every read instead of being cached.
        /// </summary>
        internal DataTable m_dtEmployee
        {
            get
            {
                if (_dtEmployee == null || _dtEmployee.Rows.Count <= 0)
                {
                    m_lngGetAllEmployeeInfo(out _dtEmployee);
                }
                return _dtEmployee;
            }
        }
        /// <summary>
        /// Table bound to m_dgAppData by m_mthQueryApplicationInfo. m_mthDeleteRcord removes the
        /// deleted row from this table so the grid updates without another query.
        /// </summary>
        private DataTable m_dtResult = null;

        /// <summary>
        /// Record being edited. It starts as an empty clsNurseRecord, may become null after a query
        /// or load that finds nothing, and is refilled from the controls by m_mthGetUIData before
        /// each add or modify; add, modify and delete all return early when it is null.
        /// </summary>
        internal clsNurseRecord m_objNrVO = null;

        /// <summary>
        /// The form reference and domain object are fixed here; m_objNrVO starts as a blank record
        /// so m_mthGetUIData has an object to fill before any query has run.
        /// </summary>
        public cls_CtlNurseRecord_CS(frmViewBase p_objFrom)
        {
            this.m_objViewer = (frmNurseRecordInCS)p_objFrom;
            this.m_objDomain = new clsNurseRecordDomain_CS();
            m_objNrVO = new clsNurseRecord();
        }
        /// <summary>
        /// 新增保存逻辑
        /// </summary>
        /// <returns></returns>
        public void m_mthAddNewRecord()
        {
            // The controls are copied into m_objNrVO before anything else, so every field and the
            // signer list stored by the domain reflect the form as it is at the moment of saving.
            m_mthGetUIData();
            if (m_objNrVO == null)
            {
                return;
            }
            // The record is handed to the domain typed as clsRecordContentBase; the timestamps and
            // user ids set below go on the same object, so the domain receives them too.
            clsRecordContentBase objRequisition = m_objNrVO as clsRecordContentBase;


            // The time comes from the database through clsGetCurrentTime instead of the local
            // clock, and one value is used for the create, modify and open dates so all three are
            // equal on a new record.
            clsGetCurrentTime m_objCurrentTime = new clsGetCurrentTime();
            DateTime m_dtmNow = m_objCurrentTime.m_dtmDateTimeNowFromDB();
            m_objCurrentTime = null;
            m_objNrVO.m_dtmCreateDate = m_dtmNow;
            m_objNrVO.m_dtmModifyDate = m_dtmNow;
            // m_dtmOpenDate doubles as the saved marker: m_mthPrint refuses to print while it
            // equals DateTime.MinValue, so setting it here is what makes a newly added record
            // printable.
            m_objNrVO.m_dtmOpenDate = m_dtmNow;
            // Both creator and modifier are the employee held in
            // clsGlobalValueTool.m_ObjGlobalEmployee, read at save time, so the logged-in user at
            // that moment is recorded.
            m_objNrVO.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            m_objNrVO.m_strCreateUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;



            // Any domain result above -1, zero included, counts as success here; a negative value
            // shows the failure message.
            long lngResult = m_objDomain.m_lngAddNewRecord(objRequisition);
            if (lngResult > -1)
            {
                clsMessageBox.Show("护理记录添加成功。");
            }
            else
            {
                clsMessageBox.Show("护理记录添加失败，请重试。");
                // On failure the open date goes back to DateTime.MinValue so m_mthPrint keeps
                // treating the record as unsaved even though the line above set it.
                m_objNrVO.m_dtmOpenDate = DateTime.MinValue;
            }

        }
        /// <summary>
        /// Saves changes to the loaded record. It follows the same order as adding, controls first
        /// and database time second, but only the modify date and modifying user are updated;
        /// create and open dates keep the values the record was loaded with.
        /// </summary>
        public void m_mthModifyRecord()
        {
            m_mthGetUIData();
            if (m_objNrVO == null)
            {
                return;
            }

            clsGetCurrentTime m_objCurrentTime = new clsGetCurrentTime();
            DateTime m_dtmNow = m_objCurrentTime.m_dtmDateTimeNowFromDB();
            m_objCurrentTime = null;
            m_objNrVO.m_dtmModifyDate = m_dtmNow;
            m_objNrVO.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

            // m_objNrVO is passed directly, so the domain receives the record identity loaded by
            // m_mthQueryPreoperAnaInfo together with the field values just read from the form.
            long lngResult = m_objDomain.m_lngModifyRecord(m_objNrVO);
            if (lngResult > -1)
            {
                clsMessageBox.Show("护理记录修改成功。");
            }
            else
            {
                clsMessageBox.Show("护理记录修改失败，请重试。");
            }
        }

        /// <summary>
        /// Deletes the loaded record after the user confirms. It needs a non-null m_objNrVO and at
        /// least one selected grid row; without either it returns silently with no message.
        /// </summary>
        internal void m_mthDeleteRcord()
        {

            if (m_objNrVO == null)
            {
                return;
            }
            if (m_objViewer.m_dgAppData.SelectedRows == null || m_objViewer.m_dgAppData.SelectedRows.Count == 0)
            {
                return;
            }


            // Button2 is the default button, so pressing Enter at this prompt chooses Cancel and
            // nothing is deleted.
            if (MessageBox.Show("确定删除该护理记录？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            clsRecordContentBase objRequisition = m_objNrVO as clsRecordContentBase;
            // Unlike add and modify, only a result above 0 counts as success here; zero shows the
            // failure message and leaves the form and grid untouched.
            long lngResult = m_objDomain.m_lngDeleteRecord(m_objNrVO as clsNurseRecord);
            if (lngResult > 0)
            {
                clsMessageBox.Show("护理记录删除成功。");
                // The form is cleared and the open date reset so the record just deleted can no
                // longer pass the saved check in m_mthPrint from this object.
                m_mthClearControl();
                m_objNrVO.m_dtmOpenDate = DateTime.MinValue;
                // The row removed from m_dtResult is the grid's currently selected row, not a row
                // looked up from m_objNrVO, so the selection has to stay on the row that was
                // loaded. AcceptChanges commits the removal so the bound grid drops the row at
                // once.
                DataRow row = ((DataRowView)m_objViewer.m_dgAppData.SelectedRows[0].DataBoundItem).Row;
                m_dtResult.Rows.Remove(row);
                m_dtResult.AcceptChanges();
            }
            else
            {
                

                clsMessageBox.Show("护理记录删除失败，请重试。");
            }
        }
        #region  获取所有员工信息

        /// <summary>
        /// 获取所有员工信息
        /// </summary>
        /// <param name="p_dtResult">返回结果集</param>
        /// <returns></returns>
        private void m_lngGetAllEmployeeInfo(out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = m_objDomain.m_lngGetAllEmployeeInfo(out p_dtResult);
        }


        #endregion


        /// <summary>
        /// 判断输入项合法性
        /// </summary>
        /// <returns></returns>
        public bool m_blnCheck()
        {
            if ((m_objViewer.m_dgAppData.SelectedRows == null) || m_objViewer.m_dgAppData.SelectedRows.Count == 0)
            {
                clsMessageBox.Show("请选择病人。");
                m_objViewer.m_dgAppData.Focus();
                return false;
            }
            // Each remaining check applies only when its checkbox is ticked; an unticked box
            // passes whatever its companion control holds. Text is trimmed first, so spaces alone
            // count as empty.
            if (m_objViewer.m_chkOperbodyOther.Checked == true)
            {
                if (m_objViewer.m_txtOperbodyOther.Text.Trim() == "")
                {
                    MessageBox.Show("手术体位选择了其它时，其内容不能为空。");
                    m_objViewer.m_txtOperbodyOther.Focus();
                    return false;
                }
            }

            // The four hemostasis site checks share one pattern: a ticked site box needs a
            // non-blank site combo, and the message numbers the sites 1 to 4 in the order ZS, ZX,
            // YS, YX.
            if (m_objViewer.m_chkHemostasisusebodyZS.Checked == true)
            {
                if (m_objViewer.m_cboHemostasisusebodyZS.Text.Trim() == "")
                {
                    MessageBox.Show("请选择部位1。");
                    m_objViewer.m_cboHemostasisusebodyZS.Focus();
                    return false;
                }
            }

            if (m_objViewer.m_chkHemostasisusebodyZX.Checked == true)
            {
                if (m_objViewer.m_cboHemostasisusebodyZX.Text.Trim() == "")
                {
                    MessageBox.Show("请选择部位2。");
                    m_objViewer.m_cboHemostasisusebodyZX.Focus();
                    return false;
                }
            }

            if (m_objViewer.m_chkHemostasisusebodyYS.Checked == true)
            {
                if (m_objViewer.m_cboHemostasisusebodyYS.Text.Trim() == "")
                {
                    MessageBox.Show("请选择部位3。");
                    m_objViewer.m_cboHemostasisusebodyYS.Focus();
                    return false;
                }
            }

            if (m_objViewer.m_chkHemostasisusebodyYX.Checked == true)
            {
                if (m_objViewer.m_cboHemostasisusebodyYX.Text.Trim() == "")
                {
                    MessageBox.Show("请选择部位4。");
                    m_objViewer.m_cboHemostasisusebodyYX.Focus();
                    return false;
                }
            }

            // m_txtDrainage is the same box m_mthGetUIData stores as m_strDrainageother_chr, so
            // this check and the save path read one control.
            if (m_objViewer.m_chkDrainageOther.Checked == true)
            {
                if (m_objViewer.m_txtDrainage.Text.Trim() == "")
                {
                    MessageBox.Show("引流管名称选择了其它时，其内容不能为空。");
                    m_objViewer.m_txtDrainage.Focus();
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 获取UI输入信息
        /// </summary>
        private void m_mthGetUIData()
        {
            if (m_objNrVO == null)
            {
                return;
            }
            m_objNrVO.m_strPreoperativediagnosis_chr = m_objViewer.m_txtDiagnose.Text;

            m_objNrVO.m_strOperationname_chr = m_objViewer.m_txTemp.Text;
            // The four date pickers are nullable: an empty picker is stored as DateTime.MinValue,
            // which the load path turns back into an empty picker, so MinValue is the stored form
            // of "no time".
            if (m_objViewer.m_dtpInromeTime.Value.HasValue)
            {
                m_objNrVO.m_datInRomeTime_dat = m_objViewer.m_dtpInromeTime.Value.Value;
            }
            else
            {
                m_objNrVO.m_datInRomeTime_dat = DateTime.MinValue;
            }
            if (m_objViewer.m_dtpOperstart.Value.HasValue)
            {
                m_objNrVO.m_dtmOperstart_dat = m_objViewer.m_dtpOperstart.Value.Value;
            }
            else
            {
                m_objNrVO.m_dtmOperstart_dat = DateTime.MinValue;
            }
            if (m_objViewer.m_dtpOperend.Value.HasValue)
            {
                m_objNrVO.m_datOperend_dat = m_objViewer.m_dtpOperend.Value.Value;
            }
            else
            {
                m_objNrVO.m_datOperend_dat = DateTime.MinValue;
            }
            if (m_objViewer.m_dtpLeavetime.Value.HasValue)
            {
                m_objNrVO.m_datLeavetime_dat = m_objViewer.m_dtpLeavetime.Value.Value;
            }
            else
            {
                m_objNrVO.m_datLeavetime_dat = DateTime.MinValue;
            }
            // The doctor time is copied straight across, without the MinValue mapping used for the
            // four pickers above.
            m_objNrVO.m_dtpdoctortime = m_objViewer.m_dtpDoctorTime.Value;
            m_objNrVO.m_strOprationRome_chr = m_objViewer.m_txtOprationRome.Text;
            //手术方式
            m_objNrVO.m_stroperationtype_chr = "";
            // Two boxes stored as one code: m_chkChosetime gives "0" and wins if both are ticked,
            // otherwise m_chkemergency gives "1", and neither leaves "". The load switch reads the
            // same codes back.
            if (m_objViewer.m_chkChosetime.Checked == true)
            {
                m_objNrVO.m_stroperationtype_chr = "0";
            }
            else
            {
                if (m_objViewer.m_chkemergency.Checked == true)
                {
                    m_objNrVO.m_stroperationtype_chr = "1";
                }
            }

            // The Text of m_chkMindSober is stored, not its checked state; the load path writes
            // the stored value back into the same Text.
            m_objNrVO.m_strMindstuat_chr = m_objViewer.m_chkMindSober.Text;
            // Diastolic and systolic boxes are joined with a slash in that order: 70 in
            // m_txtbloodpaDbp and 110 in m_txtbloodpaSbp give "70/110", and two empty boxes give
            // "/". Loading splits at '/' and puts the first part back in the Dbp box, so the order
            // must match.
            m_objNrVO.m_strBloodpa_chr = m_objViewer.m_txtbloodpaDbp.Text + "/" + m_objViewer.m_txtbloodpaSbp.Text;
            m_objNrVO.m_strPulse_chr = m_objViewer.m_txtPulse.Text;
            m_objNrVO.m_strBreathe_chr = m_objViewer.m_txtBreathe.Text;
            // Position boxes are stored as a comma-terminated list of one-digit codes 1 to 6 in
            // checkbox order; ticking YW and FW gives "1,3,". The load path tests each digit with
            // Contains, which works only while every code stays a single digit.
            m_objNrVO.m_strOperbody_vchr = "";
            m_objNrVO.m_strOperbodyother_vchr = "";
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
            // The other-position text is saved whenever it is non-blank after trimming, whether or
            // not m_chkOperbodyOther is ticked; loading ticks that box whenever the text is
            // present.
            if (!string.IsNullOrEmpty(m_objViewer.m_txtOperbodyOther.Text.Trim()))
            {
                m_objNrVO.m_strOperbodyother_vchr = m_objViewer.m_txtOperbodyOther.Text.Trim();
            }
            m_objNrVO.m_strElectrotome_chr = "";
            // One code for the electrotome boxes. With Y ticked: YD and YS give "123", YD alone
            // "12", YS alone "13", neither "1". Without Y, N gives "0", and nothing ticked gives
            // "". Y is tested first, so ticking both Y and N stores a Y code.
            if (m_objViewer.m_chkElectrotomeY.Checked == true)
            {
                if (m_objViewer.m_chkElectrotomeYD.Checked == true && m_objViewer.m_chkElectrotomeYS.Checked == true)
                {
                    m_objNrVO.m_strElectrotome_chr = "123";
                }
                else
                {
                    if (m_objViewer.m_chkElectrotomeYD.Checked == true)
                    {
                        m_objNrVO.m_strElectrotome_chr = "12";
                    }
                    else
                    {
                        if (m_objViewer.m_chkElectrotomeYS.Checked == true)
                        {
                            m_objNrVO.m_strElectrotome_chr = "13";
                        }
                        else
                        {
                            m_objNrVO.m_strElectrotome_chr = "1";
                        }
                    }
                }
            }
            else
            {
                if (m_objViewer.m_chkElectrotomeN.Checked == true)
                {
                    m_objNrVO.m_strElectrotome_chr = "0";
                }
            }
            m_objNrVO.m_strElectrotometype_vchr = m_objViewer.m_txtElectrotometype.Text;
            // Codes 1 and 2 come from D and X, and each parent's sub-boxes add their codes only
            // when the parent is ticked: D with DY plus X gives "1,4,2,". Codes 7 to 9 follow on
            // their own. Sub-box codes therefore never appear without their parent's code.
            m_objNrVO.m_strNegativestasion_chr = "";
            if (m_objViewer.m_chkNegativestasionD.Checked == true)
            {
                m_objNrVO.m_strNegativestasion_chr += "1,";
                if (m_objViewer.m_chkNegativestasionDZ.Checked == true)
                {
                    m_objNrVO.m_strNegativestasion_chr += "3,";
                }
                if (m_objViewer.m_chkNegativestasionDY.Checked == true)
                {
                    m_objNrVO.m_strNegativestasion_chr += "4,";
                }
            }
            if (m_objViewer.m_chkNegativestasionX.Checked == true)
            {
                m_objNrVO.m_strNegativestasion_chr += "2,";
                if (m_objViewer.m_chkNegativestasionXZ.Checked == true)
                {
                    m_objNrVO.m_strNegativestasion_chr += "5,";
                }
                if (m_objViewer.m_chkNegativestasionXY.Checked == true)
                {
                    m_objNrVO.m_strNegativestasion_chr += "6,";
                }
            }
            if (m_objViewer.m_chkNegativestasionB.Checked == true)
            {
                m_objNrVO.m_strNegativestasion_chr += "7,";
            }
            if (m_objViewer.m_chkNegativestasionT.Checked == true)
            {
                m_objNrVO.m_strNegativestasion_chr += "8,";
            }
            if (m_objViewer.m_chkNegativestasionOt.Checked == true)
            {
                m_objNrVO.m_strNegativestasion_chr += "9,";
            }
            m_objNrVO.m_strNegativestasioned_chr = "";
            // Paired boxes stored as one code, G "1" or B "2", with G winning if both are ticked
            // and "" when neither is; the two skin fields below use the same scheme.
            if (m_objViewer.m_chkNegativestasionedG.Checked == true)
            {
                m_objNrVO.m_strNegativestasioned_chr = "1";
            }
            else
            {
                if (m_objViewer.m_chkNegativestasionedB.Checked == true)
                {
                    m_objNrVO.m_strNegativestasioned_chr = "2";
                }
            }
            m_objNrVO.m_strAllskinopstart_chr = "";
            if (m_objViewer.m_chkAllskinopstartG.Checked == true)
            {
                m_objNrVO.m_strAllskinopstart_chr = "1";
            }
            else
            {
                if (m_objViewer.m_chkAllskinopstartB.Checked == true)
                {
                    m_objNrVO.m_strAllskinopstart_chr = "2";
                }
            }
            m_objNrVO.m_strAllskinopstartdescri_vchr = m_objViewer.m_txtAllskinopstartdescri1.Text;
            m_objNrVO.m_strAllskinopend_chr = "";
            if (m_objViewer.m_chkAllskinopendG.Checked == true)
            {
                m_objNrVO.m_strAllskinopend_chr = "1";
            }
            else
            {
                if (m_objViewer.m_chkAllskinopendB.Checked == true)
                {
                    m_objNrVO.m_strAllskinopend_chr = "2";
                }
            }
            m_objNrVO.m_strAllskinopenddescri_vchr = m_objViewer.m_txtAllskinopenddescri1.Text;
            // N1 is tested first and gives "0", otherwise Y1 gives "1", otherwise "". The load
            // switch maps "0" and "1" back to the same boxes.
            m_objNrVO.m_strHemostasisuse_chr = "";
            if (m_objViewer.m_chkHemostasisuseN1.Checked == true)
            {
                m_objNrVO.m_strHemostasisuse_chr = "0";
            }
            else
            {
                if (m_objViewer.m_chkHemostasisuseY1.Checked == true)
                {
                    m_objNrVO.m_strHemostasisuse_chr = "1";
                }
            }
            // Each of the four hemostasis site groups is copied as four strings: site combo, text
            // box, the date picker's Text and the second combo. An unticked site blanks all four,
            // so on loading an empty site string is what leaves the group unticked.
            if (m_objViewer.m_chkHemostasisusebodyZS.Checked == true)
            {
                m_objNrVO.m_strHemostasisusebodyZS_chr = m_objViewer.m_cboHemostasisusebodyZS.Text;
                m_objNrVO.m_strHemostasispa_chrZS = m_objViewer.m_txtHemostasispaZS.Text;
                m_objNrVO.m_strUseTimeZS = m_objViewer.m_dtpHemostasisZS.Text;
                m_objNrVO.m_strcboHemostasispaZS = m_objViewer.m_cboHemostasispaZS.Text;

            }
            else
            {
                m_objNrVO.m_strHemostasisusebodyZS_chr = "";
                m_objNrVO.m_strHemostasispa_chrZS = "";
                m_objNrVO.m_strUseTimeZS = "";
                m_objNrVO.m_strcboHemostasispaZS = "";

            }
            if (m_objViewer.m_chkHemostasisusebodyZX.Checked == true)
            {
                m_objNrVO.m_strHemostasisusebodyZX_chr = m_objViewer.m_cboHemostasisusebodyZX.Text;
                m_objNrVO.m_strHemostasispa_chrZX = m_objViewer.m_txtHemostasispaZX.Text;
                m_objNrVO.m_strUseTimeZX = m_objViewer.m_dtpHemostasisZX.Text;
                m_objNrVO.m_strcboHemostasispaZX = m_objViewer.m_cboHemostasispaZX.Text;
            }
            else
            {
                m_objNrVO.m_strHemostasisusebodyZX_chr = "";
                m_objNrVO.m_strHemostasispa_chrZX = "";
                m_objNrVO.m_strUseTimeZX = "";
                m_objNrVO.m_strcboHemostasispaZX = "";
            }
            if (m_objViewer.m_chkHemostasisusebodyYS.Checked == true)
            {
                m_objNrVO.m_strHemostasisusebodyYS_chr = m_objViewer.m_cboHemostasisusebodyYS.Text;
                m_objNrVO.m_strHemostasispa_chrYS = m_objViewer.m_txtHemostasispaYS.Text;
                m_objNrVO.m_strUseTimeYS = m_objViewer.m_dtpHemostasisYS.Text;
                m_objNrVO.m_strcboHemostasispaYS = m_objViewer.m_cboHemostasispaYS.Text;
            }
            else
            {
                m_objNrVO.m_strHemostasisusebodyYS_chr = "";
                m_objNrVO.m_strHemostasispa_chrYS = "";
                m_objNrVO.m_strUseTimeYS = "";
                m_objNrVO.m_strcboHemostasispaYS = "";
            }
            if (m_objViewer.m_chkHemostasisusebodyYX.Checked == true)
            {
                m_objNrVO.m_strHemostasisusebodyYX_chr = m_objViewer.m_cboHemostasisusebodyYX.Text;
                m_objNrVO.m_strHemostasispa_chrYX = m_objViewer.m_txtHemostasispaYX.Text;
                m_objNrVO.m_strUseTimeYX = m_objViewer.m_dtpHemostasisYX.Text;
                m_objNrVO.m_strcboHemostasispaYX = m_objViewer.m_cboHemostasispaYX.Text;

            }
            else
            {

                m_objNrVO.m_strHemostasisusebodyYX_chr = "";
                m_objNrVO.m_strHemostasispa_chrYX = "";
                m_objNrVO.m_strUseTimeYX = "";
                m_objNrVO.m_strcboHemostasispaYX = "";
            }

            // Several text boxes feed fields with different names, such as m_txtPreAnaDrug into
            // m_strTransfusion_chr and m_txtPreBoold into m_strTransfusionblood_chr; the load path
            // uses the same pairs in reverse, so a change to one mapping needs the other too.
            m_objNrVO.m_strTransfusion_chr = m_objViewer.m_txtPreAnaDrug.Text;
            m_objNrVO.m_strTransfusionblood_chr = m_objViewer.m_txtPreBoold.Text;

            m_objNrVO.m_strBloodlose_chr = m_objViewer.m_txtBloodlose.Text;
            m_objNrVO.m_strUrinevolume_chr = m_objViewer.m_txtUrinevolume.Text;
            m_objNrVO.m_strTransfusionother_vchr = m_objViewer.m_txtTransfusionother.Text;
            m_objNrVO.m_strDisinfectant_chr = "";
            // Disinfectant boxes use codes 1 to 3 in the same comma-terminated form, for example D
            // and DF give "1,3,".
            if (m_objViewer.m_chkDisinfectantD.Checked == true)
            {
                m_objNrVO.m_strDisinfectant_chr += "1,";
            }
            if (m_objViewer.m_chkDisinfectantDJ.Checked == true)
            {
                m_objNrVO.m_strDisinfectant_chr += "2,";
            }
            if (m_objViewer.m_chkDisinfectantDF.Checked == true)
            {
                m_objNrVO.m_strDisinfectant_chr += "3,";
            }
            m_objNrVO.m_strDisinfectantother_vchr = "";
            // The other-disinfectant text is stored whenever it is not exactly empty; unlike the
            // other free-text fields it is not trimmed, so a value of spaces alone is kept.
            if (m_objViewer.m_txtDisinfectantOt.Text != "")
            {
                m_objNrVO.m_strDisinfectantother_vchr = m_objViewer.m_txtDisinfectantOt.Text;
            }
            m_objNrVO.m_strDrainageHas_chr = "";
            // Y is tested first and gives "1", otherwise N gives "0", otherwise "". The specimen
            // and frozen fields below follow the same Y-over-N pattern.
            if (m_objViewer.m_chkDrainagehasY.Checked == true)
            {
                m_objNrVO.m_strDrainageHas_chr = "1";
            }
            else
            {
                if (m_objViewer.m_chkDrainagehasN.Checked == true)
                {
                    m_objNrVO.m_strDrainageHas_chr = "0";
                }
            }
            m_objNrVO.m_strDrainage_chr = "";
            // Drainage boxes use codes 1 to 9; nine boxes is the most this scheme allows, since
            // the load path tests single digits with Contains.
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
            if (m_objViewer.m_chkDrainageDGN.Checked == true)
            {
                m_objNrVO.m_strDrainage_chr += "7,";
            }

            if (m_objViewer.m_chkDrainageSJG.Checked == true)
            {
                m_objNrVO.m_strDrainage_chr += "8,";
            }

            if (m_objViewer.m_chkDrainageNSG.Checked == true)
            {
                m_objNrVO.m_strDrainage_chr += "9,";
            }
            m_objNrVO.m_strDrainageother_chr = "";
            // The other-drainage text is trimmed and stored when non-blank, independent of
            // m_chkDrainageOther; loading ticks that box only when this text is present.
            if (!string.IsNullOrEmpty(m_objViewer.m_txtDrainage.Text.Trim()))
            {
                m_objNrVO.m_strDrainageother_chr = m_objViewer.m_txtDrainage.Text.Trim();
            }
            m_objNrVO.m_strInsertthingcheck_vchr = m_objViewer.m_txtInsertthingcheck.Text;
            m_objNrVO.m_strSpecimen_vchr = "";
            if (m_objViewer.m_chkSpecimenY.Checked == true)
            {
                m_objNrVO.m_strSpecimen_vchr = "1";
            }
            else
            {
                if (m_objViewer.m_chkSpecimenN.Checked == true)
                {
                    m_objNrVO.m_strSpecimen_vchr = "0";
                }
            }
            m_objNrVO.m_strSpecimenpy_vchr = m_objViewer.m_txtSpecimenpy.Text;
            m_objNrVO.m_strSpecimenbl_vchr = m_objViewer.m_txtSpecimenbl.Text;
            m_objNrVO.m_strSpecimenother_vchr = m_objViewer.m_txtSpecimenother.Text;
            m_objNrVO.m_strSpecimenstuate_vchr = "";
            if (m_objViewer.m_chkSpecimenstuateY.Checked == true)
            {
                m_objNrVO.m_strSpecimenstuate_vchr = "1";
            }
            else
            {
                if (m_objViewer.m_chkSpecimenstuateN.Checked == true)
                {
                    m_objNrVO.m_strSpecimenstuate_vchr = "0";
                }
            }
            m_objNrVO.m_strFrozenthing_chr = "";
            if (m_objViewer.m_chkFrozenthingY.Checked == true)
            {
                m_objNrVO.m_strFrozenthing_chr = "1";
            }
            else
            {
                if (m_objViewer.m_chkFrozenthingN.Checked == true)
                {
                    m_objNrVO.m_strFrozenthing_chr = "0";
                }
            }
            m_objNrVO.m_strFrozenthingnum_chr = m_objViewer.m_txtFrozenthingnum.Text;
            m_objNrVO.m_strFrozenthingstuate_chr = "";
            if (m_objViewer.m_chkFrozenthingstuateY.Checked == true)
            {
                m_objNrVO.m_strFrozenthingstuate_chr = "1";
            }
            else
            {
                if (m_objViewer.m_chkFrozenthingstuateN.Checked == true)
                {
                    m_objNrVO.m_strFrozenthingstuate_chr = "0";
                }
            }
            // End-of-operation pressure uses the same Dbp "/" Sbp join as the opening values, and
            // is split the same way when loading.
            m_objNrVO.m_strEndbloodpa_chr = m_objViewer.m_txtEndbloodpaDbp.Text + "/" + m_objViewer.m_txtEndbloodpaSbp.Text;
            m_objNrVO.m_strEndpulse_chr = m_objViewer.m_txtEndpulse.Text;
            m_objNrVO.m_strEndbreathe_chr = m_objViewer.m_txtEndbreathe.Text;
            m_objNrVO.m_strEndoperationdic = "";
            // End codes 1 to 4 in the same comma-terminated list form.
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
            if (m_objViewer.m_chkEndoperationdicH.Checked == true)
            {
                m_objNrVO.m_strEndoperationdic += "4,";
            }
            m_objNrVO.m_strEnddicOther = m_objViewer.m_txtEnddicOther.Text;
            // Codes 1 to 7 in the same form; ticking good and JWD gives "1,7,".
            m_objNrVO.m_strlife_chr = "";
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
            if (m_objViewer.m_chklifeJWD.Checked == true)
            {
                m_objNrVO.m_strlife_chr += "7,";
            }
            m_objNrVO.m_strContent_vchr = m_objViewer.m_rtbTemp2.Text;
            #region 获取签名对象
            // The signer array is reset before rebuilding, so an entry removed from the signer
            // list views does not stay on the record.
            m_objNrVO.objSignerArr = null;
            m_mthGetSign(m_objNrVO);
            #endregion
        }

        #region "获取单据用户控件"

        /// <summary>
        /// 获取签名对象
        /// </summary>
        /// <param name="objRequisition"></param>
        private void m_mthGetSign(clsNurseRecord objRequisition)
        {
            List<clsEmrSigns_VO> lstSigns = new List<clsEmrSigns_VO>(6);
            clsControlHelper objHelper = new clsControlHelper();
            objHelper.m_mthGetSign(m_objViewer.m_lsvCirculatingNurse, lstSigns);
            objHelper.m_mthGetSign(m_objViewer.m_lsvNurse, lstSigns);
            objHelper.m_mthGetSign(m_objViewer.m_lsvCirculatingNurse1, lstSigns);
            objHelper.m_mthGetSign(m_objViewer.m_lsvDoctor, lstSigns);

            // The new list replaces the record's signer array, so the stored signers are exactly
            // those found in the list views at save time.
            objRequisition.objSignerArr = lstSigns;

        }

        #endregion
        public void m_mthQueryApplicationInfo(clsQueryApplication_VO p_objQueryVO)
        {
            long lngRes = 0;
            m_dtResult = null;
            // m_objNrVO is replaced by the record from the query, which may be null. The grid is
            // always rebound to the new result, so with no rows it shows none.
            lngRes = m_objDomain.m_lngQueryApplicationInfo(p_objQueryVO, out m_objNrVO, out m_dtResult);
            if (m_dtResult != null && m_dtResult.Rows.Count > 0)
            {
                m_objViewer.m_dgAppData.DataSource = m_dtResult;
            }
            else
            {
                m_objViewer.m_dgAppData.DataSource = m_dtResult;
            }


        }

        /// <summary>
        /// Loads the record for the first selected grid row. It reads colAnaID, clears every
        /// control, then asks the domain for the saved record and its signers. A found record is
        /// copied into the controls field by field; otherwise a new record is seeded from the grid
        /// row's own columns. It returns early with no selection.
        /// </summary>
        public void m_mthQueryPreoperAnaInfo()
        {
            if (m_objViewer.m_dgAppData.SelectedRows.Count <= 0)
            {
                return;
            }

            int intAnaId = 0;
            // colAnaID is read as text and converted, so the cell must hold an integer value; the
            // same key drives the prefill methods below.
            intAnaId = System.Convert.ToInt32(m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
            // Clearing first is required: most checkbox branches below only set boxes to true, so
            // boxes left ticked from the previous record would stay ticked without this reset.
            m_mthClearControl();
            m_objNrVO = null;
            clsEmrSigns_VO[] arrObjSigners = null;
            long lngRes = 0;
            lngRes = m_objDomain.m_lngQueryPreoperAnaInfo(intAnaId, out m_objNrVO, out arrObjSigners);

            if (m_objNrVO != null)
            {
                // The bed number is taken from the grid row, not from the stored record, so it
                // reflects the row the user selected.
                m_objNrVO.m_strBedNo = m_objViewer.m_dgAppData.SelectedRows[0].Cells["m_colBed"].Value.ToString();//床号
                //手术诊断
                m_objViewer.m_txtDiagnose.Text = m_objNrVO.m_strPreoperativediagnosis_chr;
                m_objViewer.m_txTemp.Text = m_objNrVO.m_strOperationname_chr;
                m_objViewer.m_dtpDoctorTime.Value = m_objNrVO.m_dtpdoctortime;
                m_objViewer.m_txtOprationRome.Text = m_objNrVO.m_strOprationRome_chr;
                // Reverses the save encoding: "0" ticks m_chkChosetime, "1" ticks m_chkemergency,
                // and any other value, "" included, clears both.
                switch (m_objNrVO.m_stroperationtype_chr)
                {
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
                m_objViewer.m_chkMindSober.Text = m_objNrVO.m_strMindstuat_chr;
                string bloodpa = m_objNrVO.m_strBloodpa_chr;
                // The stored value is split at '/' in the order it was joined: the first part
                // returns to the Dbp box and the second to the Sbp box, so "70/110" gives 70 and
                // 110.
                String[] split = bloodpa.Split(new Char[] { '/' });
                m_objViewer.m_txtbloodpaDbp.Text = split[0];
                m_objViewer.m_txtbloodpaSbp.Text = split[1];
                m_objViewer.m_txtPulse.Text = m_objNrVO.m_strPulse_chr;
                m_objViewer.m_txtBreathe.Text = m_objNrVO.m_strBreathe_chr;

                // Each position box is ticked when its digit occurs anywhere in the stored list,
                // so "1,3," ticks YW and FW; boxes whose digits are absent stay as cleared above.
                if (m_objNrVO.m_strOperbody_vchr.Contains("1"))
                {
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
                // Any other-position text ticks m_chkOperbodyOther and restores the text; with
                // none, both stay as cleared.
                if (!string.IsNullOrEmpty(m_objNrVO.m_strOperbodyother_vchr))
                {
                    m_objViewer.m_chkOperbodyOther.Checked = true;
                    m_objViewer.m_txtOperbodyOther.Text = m_objNrVO.m_strOperbodyother_vchr;
                }


                // Exactly "0" ticks N. Otherwise any value containing "1" ticks Y and the trimmed
                // value picks the sub-boxes: "123" both, "12" YD, "13" YS, and "1" only Y. A value
                // with no "1", "" included, clears Y and N.
                if (m_objNrVO.m_strElectrotome_chr == "0")
                {
                    m_objViewer.m_chkElectrotomeN.Checked = true;
                }
                else
                {
                    if (m_objNrVO.m_strElectrotome_chr.Contains("1"))
                    {
                        m_objViewer.m_chkElectrotomeY.Checked = true;
                        switch (m_objNrVO.m_strElectrotome_chr.Trim())
                        {
                            case "123":
                                m_objViewer.m_chkElectrotomeYD.Checked = true;
                                m_objViewer.m_chkElectrotomeYS.Checked = true;
                                break;
                            case "12":
                                m_objViewer.m_chkElectrotomeYD.Checked = true;
                                break;
                            case "13":

                                m_objViewer.m_chkElectrotomeYS.Checked = true;
                                break;
                        }
                    }
                    else
                    {
                        m_objViewer.m_chkElectrotomeN.Checked = false;
                        m_objViewer.m_chkElectrotomeY.Checked = false;
                    }

                }
                m_objViewer.m_txtElectrotometype.Text = m_objNrVO.m_strElectrotometype_vchr;
                // Each code ticks its own box independently, so sub-box digits 3 to 6 tick their
                // boxes here even though saving adds them only under their parent.
                if (m_objNrVO.m_strNegativestasion_chr.Contains("1"))
                {
                    m_objViewer.m_chkNegativestasionD.Checked = true;
                }
                if (m_objNrVO.m_strNegativestasion_chr.Contains("3"))
                {
                    m_objViewer.m_chkNegativestasionDZ.Checked = true;
                }
                if (m_objNrVO.m_strNegativestasion_chr.Contains("4"))
                {
                    m_objViewer.m_chkNegativestasionDY.Checked = true;
                }
                if (m_objNrVO.m_strNegativestasion_chr.Contains("2"))
                {
                    m_objViewer.m_chkNegativestasionX.Checked = true;
                }
                if (m_objNrVO.m_strNegativestasion_chr.Contains("5"))
                {
                    m_objViewer.m_chkNegativestasionXZ.Checked = true;
                }
                if (m_objNrVO.m_strNegativestasion_chr.Contains("6"))
                {
                    m_objViewer.m_chkNegativestasionXY.Checked = true;
                }
                if (m_objNrVO.m_strNegativestasion_chr.Contains("7"))
                {
                    m_objViewer.m_chkNegativestasionB.Checked = true;
                }
                if (m_objNrVO.m_strNegativestasion_chr.Contains("8"))
                {
                    m_objViewer.m_chkNegativestasionT.Checked = true;
                }
                if (m_objNrVO.m_strNegativestasion_chr.Contains("9"))
                {
                    m_objViewer.m_chkNegativestasionOt.Checked = true;
                }
                // Same two-way decode as the other paired fields: "1" ticks G, "2" ticks B,
                // anything else clears both.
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
                m_objViewer.m_txtAllskinopstartdescri1.Text = m_objNrVO.m_strAllskinopstartdescri_vchr;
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
                m_objViewer.m_txtAllskinopenddescri1.Text = m_objNrVO.m_strAllskinopenddescri_vchr;

                // Mirrors the save order: "0" ticks N1 and "1" ticks Y1, anything else clears
                // both.
                switch (m_objNrVO.m_strHemostasisuse_chr)
                {
                    case "0":
                        m_objViewer.m_chkHemostasisuseN1.Checked = true;
                        break;
                    case "1":
                        m_objViewer.m_chkHemostasisuseY1.Checked = true;
                        break;
                    default:
                        m_objViewer.m_chkHemostasisuseN1.Checked = false;
                        m_objViewer.m_chkHemostasisuseY1.Checked = false;
                        break;
                }


                // A site group is restored only when its stored site string is non-empty;
                // otherwise the box, both combos, the text box and the picker text are blanked.
                if (!string.IsNullOrEmpty(m_objNrVO.m_strHemostasisusebodyZS_chr))
                {
                    m_objViewer.m_chkHemostasisusebodyZS.Checked = true;
                    m_objViewer.m_cboHemostasisusebodyZS.Text = m_objNrVO.m_strHemostasisusebodyZS_chr;
                    m_objViewer.m_txtHemostasispaZS.Text = m_objNrVO.m_strHemostasispa_chrZS;
                    m_objViewer.m_dtpHemostasisZS.Text = m_objNrVO.m_strUseTimeZS;
                    m_objViewer.m_cboHemostasispaZS.Text = m_objNrVO.m_strcboHemostasispaZS;
                }
                else
                {
                    m_objViewer.m_chkHemostasisusebodyZS.Checked = false;
                    m_objViewer.m_cboHemostasisusebodyZS.Text = "";
                    m_objViewer.m_txtHemostasispaZS.Text = "";
                    m_objViewer.m_dtpHemostasisZS.Text = "";
                    m_objViewer.m_cboHemostasispaZS.Text = "";
                }
                if (!string.IsNullOrEmpty(m_objNrVO.m_strHemostasisusebodyZX_chr))
                {
                    m_objViewer.m_chkHemostasisusebodyZX.Checked = true;
                    m_objViewer.m_cboHemostasisusebodyZX.Text = m_objNrVO.m_strHemostasisusebodyZX_chr;
                    m_objViewer.m_txtHemostasispaZX.Text = m_objNrVO.m_strHemostasispa_chrZX;
                    m_objViewer.m_dtpHemostasisZX.Text = m_objNrVO.m_strUseTimeZX;
                    m_objViewer.m_cboHemostasispaZX.Text = m_objNrVO.m_strcboHemostasispaZX;
                }
                else
                {
                    m_objViewer.m_chkHemostasisusebodyZX.Checked = false;
                    m_objViewer.m_cboHemostasisusebodyZX.Text = "";
                    m_objViewer.m_txtHemostasispaZX.Text = "";
                    m_objViewer.m_dtpHemostasisZX.Text = "";
                    m_objViewer.m_cboHemostasispaZX.Text = "";
                }
                if (!string.IsNullOrEmpty(m_objNrVO.m_strHemostasisusebodyYS_chr))
                {
                    m_objViewer.m_chkHemostasisusebodyYS.Checked = true;
                    m_objViewer.m_cboHemostasisusebodyYS.Text = m_objNrVO.m_strHemostasisusebodyYS_chr;
                    m_objViewer.m_txtHemostasispaYS.Text = m_objNrVO.m_strHemostasispa_chrYS;
                    m_objViewer.m_dtpHemostasisYS.Text = m_objNrVO.m_strUseTimeYS;
                    m_objViewer.m_cboHemostasispaYS.Text = m_objNrVO.m_strcboHemostasispaYS;
                }
                else
                {
                    m_objViewer.m_chkHemostasisusebodyYS.Checked = false;
                    m_objViewer.m_cboHemostasisusebodyYS.Text = "";
                    m_objViewer.m_txtHemostasispaYS.Text = "";
                    m_objViewer.m_dtpHemostasisYS.Text = "";
                    m_objViewer.m_cboHemostasispaYS.Text = "";
                }
                if (!string.IsNullOrEmpty(m_objNrVO.m_strHemostasisusebodyYX_chr))
                {
                    m_objViewer.m_chkHemostasisusebodyYX.Checked = true;
                    m_objViewer.m_cboHemostasisusebodyYX.Text = m_objNrVO.m_strHemostasisusebodyYX_chr;
                    m_objViewer.m_txtHemostasispaYX.Text = m_objNrVO.m_strHemostasispa_chrYX;
                    m_objViewer.m_dtpHemostasisYX.Text = m_objNrVO.m_strUseTimeYX;
                    m_objViewer.m_cboHemostasispaYX.Text = m_objNrVO.m_strcboHemostasispaYX;
                }
                else
                {
                    m_objViewer.m_chkHemostasisusebodyYX.Checked = false;
                    m_objViewer.m_cboHemostasisusebodyYX.Text = "";
                    m_objViewer.m_txtHemostasispaYX.Text = "";
                    m_objViewer.m_dtpHemostasisYX.Text = "";
                    m_objViewer.m_cboHemostasispaYX.Text = "";
                }
                // Reverse of the field-to-box pairs used when saving, such as m_strTransfusion_chr
                // back into m_txtPreAnaDrug.
                m_objViewer.m_txtPreAnaDrug.Text = m_objNrVO.m_strTransfusion_chr;
                m_objViewer.m_txtPreBoold.Text = m_objNrVO.m_strTransfusionblood_chr;

                m_objViewer.m_txtBloodlose.Text = m_objNrVO.m_strBloodlose_chr;
                m_objViewer.m_txtUrinevolume.Text = m_objNrVO.m_strUrinevolume_chr;
                m_objViewer.m_txtTransfusionother.Text = m_objNrVO.m_strTransfusionother_vchr;
                if (m_objNrVO.m_strDisinfectant_chr.Contains("1"))
                {
                    m_objViewer.m_chkDisinfectantD.Checked = true;
                }
                if (m_objNrVO.m_strDisinfectant_chr.Contains("2"))
                {
                    m_objViewer.m_chkDisinfectantDJ.Checked = true;
                }
                if (m_objNrVO.m_strDisinfectant_chr.Contains("3"))
                {
                    m_objViewer.m_chkDisinfectantDF.Checked = true;
                }


                m_objViewer.m_txtDisinfectantOt.Text = m_objNrVO.m_strDisinfectantother_vchr;
                // "0" ticks N and "1" ticks Y; the specimen and frozen switches below use the same
                // codes.
                switch (m_objNrVO.m_strDrainageHas_chr)
                {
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
                if (m_objNrVO.m_strDrainage_chr.Contains("1"))
                {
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
                if (m_objNrVO.m_strDrainage_chr.Contains("7"))
                {
                    m_objViewer.m_chkDrainageDGN.Checked = true;
                }

                if (m_objNrVO.m_strDrainage_chr.Contains("8"))
                {
                    m_objViewer.m_chkDrainageSJG.Checked = true;
                }

                if (m_objNrVO.m_strDrainage_chr.Contains("9"))
                {
                    m_objViewer.m_chkDrainageNSG.Checked = true;
                }
                // Other-drainage text present ticks m_chkDrainageOther and fills m_txtDrainage;
                // otherwise both are cleared, which also satisfies m_blnCheck's drainage rule.
                if (!string.IsNullOrEmpty(m_objNrVO.m_strDrainageother_chr))
                {
                    m_objViewer.m_chkDrainageOther.Checked = true;
                    m_objViewer.m_txtDrainage.Text = m_objNrVO.m_strDrainageother_chr;
                }
                else
                {
                    m_objViewer.m_chkDrainageOther.Checked = false;
                    m_objViewer.m_txtDrainage.Text = "";
                }
                m_objViewer.m_txtInsertthingcheck.Text = m_objNrVO.m_strInsertthingcheck_vchr;
                switch (m_objNrVO.m_strSpecimen_vchr)
                {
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
                switch (m_objNrVO.m_strFrozenthing_chr)
                {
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
                // DateTime.MinValue, the stored form of an empty picker, becomes null so the
                // picker shows no time; any other value is shown as stored.
                if (m_objNrVO.m_datInRomeTime_dat != DateTime.MinValue)
                {
                    m_objViewer.m_dtpInromeTime.Value = m_objNrVO.m_datInRomeTime_dat;
                }
                else
                {
                    m_objViewer.m_dtpInromeTime.Value = null;
                }
                if (m_objNrVO.m_dtmOperstart_dat != DateTime.MinValue)
                {
                    m_objViewer.m_dtpOperstart.Value = m_objNrVO.m_dtmOperstart_dat;
                }
                else
                {
                    m_objViewer.m_dtpOperstart.Value = null;
                }

                if (m_objNrVO.m_datOperend_dat != DateTime.MinValue)
                {
                    m_objViewer.m_dtpOperend.Value = m_objNrVO.m_datOperend_dat;
                }
                else
                {
                    m_objViewer.m_dtpOperend.Value = null;
                }
                if (m_objNrVO.m_datLeavetime_dat != DateTime.MinValue)
                {
                    m_objViewer.m_dtpLeavetime.Value = m_objNrVO.m_datLeavetime_dat;
                }
                else
                {
                    m_objViewer.m_dtpLeavetime.Value = null;
                }
                // End pressure is split the same way as the opening pressure, first part to Dbp
                // and second to Sbp.
                string endbloodpa = m_objNrVO.m_strEndbloodpa_chr;
                String[] endsplit = endbloodpa.Split(new Char[] { '/' });
                m_objViewer.m_txtEndbloodpaDbp.Text = endsplit[0];
                m_objViewer.m_txtEndbloodpaSbp.Text = endsplit[1];
                m_objViewer.m_txtEndpulse.Text = m_objNrVO.m_strEndpulse_chr;
                m_objViewer.m_txtEndbreathe.Text = m_objNrVO.m_strEndbreathe_chr;
                // End codes 1 to 4 decoded with Contains, each box ticked on its own digit.
                if (m_objNrVO.m_strEndoperationdic.Contains("1"))
                {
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
                if (m_objNrVO.m_strEndoperationdic.Contains("4"))
                {
                    m_objViewer.m_chkEndoperationdicH.Checked = true;
                }
                m_objViewer.m_txtEnddicOther.Text = m_objNrVO.m_strEnddicOther;
                if (m_objNrVO.m_strlife_chr.Contains("1"))
                {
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
                if (m_objNrVO.m_strlife_chr.Contains("7"))
                {
                    m_objViewer.m_chklifeJWD.Checked = true;
                }
                m_objViewer.m_rtbTemp2.Text = m_objNrVO.m_strContent_vchr;

                #region 签名对象

                // Signers are sorted into the list views by controlName: 手术医生 to m_lsvDoctor,
                // 巡回护士签名 to m_lsvNurse, 记录者 to m_lsvCirculatingNurse and 洗手护士签名 to
                // m_lsvCirculatingNurse1. An entry with any other name is not shown.
                if (arrObjSigners != null && arrObjSigners.Length > 0)
                {
                    // i advances in every branch, the unmatched one included, so arrObjSigners[i]
                    // is the same element as emrSign on each pass.
                    int i = 0;
                    foreach (clsEmrSigns_VO emrSign in arrObjSigners)
                    {
                        // Each list item shows the employee's last name, with sub-items "0" and
                        // the employee id, and carries the employee object in Tag.
                        ListViewItem value = new ListViewItem(emrSign.objEmployee.m_strLASTNAME_VCHR);
                        value.SubItems.Add("0");
                        value.SubItems.Add(emrSign.objEmployee.m_strEMPID_CHR);
                        value.Tag = emrSign.objEmployee;
                        if (arrObjSigners[i].controlName == "手术医生")
                        {
                            m_objViewer.m_lsvDoctor.Items.Add(value);
                            i++;
                        }
                        else
                        {
                            if (arrObjSigners[i].controlName == "巡回护士签名")
                            {
                                m_objViewer.m_lsvNurse.Items.Add(value);
                                i++;
                            }
                            else
                            {
                                if (arrObjSigners[i].controlName == "记录者")
                                {
                                    m_objViewer.m_lsvCirculatingNurse.Items.Add(value);
                                    i++;

                                }
                                else
                                {
                                    if (arrObjSigners[i].controlName == "洗手护士签名")
                                    {
                                        m_objViewer.m_lsvCirculatingNurse1.Items.Add(value);
                                        i++;
                                    }
                                    else
                                    {
                                        i++;

                                    }

                                }
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                // No saved record: a new one is seeded from the selected row's key columns and
                // sign sequence, and diagnosis and operation name are copied straight into the
                // form. The Convert calls need an integer in anaid_int and signsequence_int and a
                // date text in inpatientdate_dat. The five pickers get the local current time, not
                // the database time used when saving.
                m_objNrVO = new clsNurseRecord();
                DataRow row = ((DataRowView)m_objViewer.m_dgAppData.SelectedRows[0].DataBoundItem).Row;
                m_objNrVO.m_strInPatientID = row["inpatientid_chr"].ToString().Trim();
                m_objNrVO.m_intAnaesthesiaID = System.Convert.ToInt32(row["anaid_int"].ToString().Trim());
                m_objNrVO.m_dtmInPatientDate = System.Convert.ToDateTime(row["inpatientdate_dat"].ToString().Trim());
                m_objNrVO.m_strRegisterID = row["registerid_chr"].ToString().Trim();
                m_objNrVO.m_strPatientID = row["patientid_chr"].ToString().Trim();
                m_objViewer.m_txtDiagnose.Text = row["preoperativediagnosis_chr"].ToString().Trim();
                m_objViewer.m_txTemp.Text = row["operationname_chr"].ToString().Trim();
                m_objNrVO.m_intSignSequence = System.Convert.ToInt32(row["signsequence_int"].ToString().Trim());
                m_objViewer.m_dtpInromeTime.Value = DateTime.Now;
                m_objViewer.m_dtpOperstart.Value = DateTime.Now;
                m_objViewer.m_dtpOperend.Value = DateTime.Now;
                m_objViewer.m_dtpLeavetime.Value = DateTime.Now;
                m_objViewer.m_dtpDoctorTime.Value = DateTime.Now;
            }




        }
        /// <summary>
        /// 获取手术事件时间
        /// </summary>
        public void m_mthGetRecordInfo()
        {
            if (m_objViewer.m_dgAppData.SelectedRows.Count <= 0)
            {
                return;
            }
            DataTable dt = null;
            DataTable dtDrain = null;
            DataTable dtInputOut = null;

            clsAnaesthesiaRecord amount = new clsAnaesthesiaRecord();
            int intAnaId = 0;
            intAnaId = System.Convert.ToInt32(m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
            m_objDomain.m_lngGetRecordInfo(intAnaId, out  dt, out dtDrain, out dtInputOut);

            if (dtInputOut != null && dtInputOut.Rows.Count > 0)
            {
                for (int i = 0; i < dtInputOut.Rows.Count; i++)
                {
                    DataRow row = dtInputOut.Rows[i];
                    DateTime date = DateTime.MinValue;
                    // A value that cannot be converted, DBNull included, falls back to
                    // DateTime.MinValue, which the branches below turn into an empty picker.
                    try
                    {
                        date = System.Convert.ToDateTime(row["operate_date"]);
                    }
                    catch
                    {
                        date = DateTime.MinValue;
                    }
                    // event_id picks the picker: 35 sets operation start, 46 leave time, 10
                    // operation end and 54 in-room time. Rows are handled in table order, so when
                    // one event appears twice the later row wins.
                    if (System.Convert.ToInt32(row["event_id"]) == 35)
                    {
                        if (date != DateTime.MinValue)
                        {
                            m_objViewer.m_dtpOperstart.Value = date;
                        }
                        else
                        {
                            m_objViewer.m_dtpOperstart.Value = null;
                        }
                    }
                    if (System.Convert.ToInt32(row["event_id"]) == 46)
                    {
                        if (date != DateTime.MinValue)
                        {
                            m_objViewer.m_dtpLeavetime.Value = date;
                        }
                        else
                        {
                            m_objViewer.m_dtpLeavetime.Value = null;
                        }
                    }
                    if (System.Convert.ToInt32(row["event_id"]) == 10)
                    {
                        if (date != DateTime.MinValue)
                        {
                            m_objViewer.m_dtpOperend.Value = date;
                            // Operation end also fills an empty leave-time picker with end plus
                            // five minutes: end 10:20 gives leave 10:25. This depends on row
                            // order: a later 46 row replaces it, while an earlier one has already
                            // filled the picker and blocks it.
                            if (m_objViewer.m_dtpLeavetime.Value == null)
                            {
                                m_objViewer.m_dtpLeavetime.Value = date.AddMinutes(5);
                            }
                        }
                        else
                        {
                            m_objViewer.m_dtpOperend.Value = null;
                        }
                    }
                    if (System.Convert.ToInt32(row["event_id"]) == 54)
                    {
                        if (date != DateTime.MinValue)
                        {
                            m_objViewer.m_dtpInromeTime.Value = date;
                        }
                        else
                        {
                            m_objViewer.m_dtpInromeTime.Value = null;
                        }
                    }
                }


            }
        }
        /// <summary>
        /// 获取术前生命体征
        /// </summary>
        public void m_mthGetRecordStartInfo()
        {
            if (m_objViewer.m_dgAppData.SelectedRows.Count <= 0)
            {
                return;
            }
            DataTable dt = null;
            DataTable dtDrain = null;
            DataTable dtInputOut = null;

            clsAnaesthesiaRecord amount = new clsAnaesthesiaRecord();
            int intAnaId = 0;
            intAnaId = System.Convert.ToInt32(m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
            m_objDomain.m_lngGetRecordInfo(intAnaId, out  dt, out dtDrain, out dtInputOut);

            if (dt != null && dt.Rows.Count > 0)
            {
                amount.m_strSBP_All = dt.Rows[0]["sbp_all"].ToString();
                amount.m_strDBP_All = dt.Rows[0]["dbp_all"].ToString();
                amount.m_strPulse_All = dt.Rows[0]["pulse_all"].ToString();
                amount.m_strBreath_All = dt.Rows[0]["breath_all"].ToString();


                m_objViewer.m_txtbloodpaSbp.Text = amount.m_strSBP_All;
                m_objViewer.m_txtbloodpaDbp.Text = amount.m_strDBP_All;
                m_objViewer.m_txtPulse.Text = amount.m_strPulse_All;
                m_objViewer.m_txtBreathe.Text = amount.m_strBreath_All;
            }
        }
        /// <summary>
        /// 获取术后生命体征
        /// </summary>
        public void m_mthGetRecordEndInfo()
        {
            if (m_objViewer.m_dgAppData.SelectedRows.Count <= 0)
            {
                return;
            }
            DataTable dt = null;
            DataTable dtDrain = null;
            DataTable dtInputOut = null;

            clsAnaesthesiaRecord amount = new clsAnaesthesiaRecord();
            int intAnaId = 0;
            intAnaId = System.Convert.ToInt32(m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
            m_objDomain.m_lngGetRecordInfo(intAnaId, out  dt, out dtDrain, out dtInputOut);

            if (dtDrain != null && dtDrain.Rows.Count > 0)
            {
                if (dtDrain.Rows.Count > 0 && dtDrain != null)
                {
                    for (int i = 0; i < dtDrain.Rows.Count; i++)
                    {
                        DataRow row = dtDrain.Rows[i];
                        if (System.Convert.ToInt32(row["param_id"]) == 5)
                        {
                            amount.m_strDBP_All2 = row["param_value"].ToString();
                        }
                        if (System.Convert.ToInt32(row["param_id"]) == 6)
                        {
                            amount.m_strSBP_All2 = row["param_value"].ToString();
                        }
                        if (System.Convert.ToInt32(row["param_id"]) == 4)
                        {
                            amount.m_strPulse_All2 = row["param_value"].ToString();
                        }
                        if (System.Convert.ToInt32(row["param_id"]) == 9)
                        {
                            amount.m_strBreath_All2 = row["param_value"].ToString();
                        }

                    }
                }
                // Only values actually found overwrite the boxes; an id absent from the table
                // leaves its box holding whatever text it had.
                if (amount.m_strDBP_All2 != null)
                {
                    m_objViewer.m_txtEndbloodpaDbp.Text = amount.m_strDBP_All2;
                }
                if (amount.m_strSBP_All2 != null)
                {
                    m_objViewer.m_txtEndbloodpaSbp.Text = amount.m_strSBP_All2;
                }
                if (amount.m_strPulse_All2 != null)
                {
                    m_objViewer.m_txtEndpulse.Text = amount.m_strPulse_All2;
                }
                if (amount.m_strBreath_All2 != null)
                {
                    m_objViewer.m_txtEndbreathe.Text = amount.m_strBreath_All2;
                }


            }
        }
        /// <summary>
        /// 手术总出量
        /// </summary>
        public void m_mthGetAllBoold()
        {
            if (m_objViewer.m_dgAppData.SelectedRows.Count <= 0)
            {
                return;
            }
            DataTable dt = null;
            clsAnaesthesiaRecord amount = new clsAnaesthesiaRecord();
            int intAnaId = 0;
            intAnaId = System.Convert.ToInt32(m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
            m_objDomain.m_lngGetAllBoold(intAnaId, out dt);
            if (dt != null && dt.Rows.Count > 0)
            {
                m_objViewer.m_txtBloodlose.Text = dt.Rows[0]["bloodoutcount_int"].ToString();
            }
        }
        /// <summary>
        /// 总尿量
        /// </summary>
        public void m_mthGetAllUrine()
        {
            if (m_objViewer.m_dgAppData.SelectedRows.Count <= 0)
            {
                return;
            }
            DataTable dt = null;
            clsAnaesthesiaRecord amount = new clsAnaesthesiaRecord();
            int intAnaId = 0;
            intAnaId = System.Convert.ToInt32(m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
            m_objDomain.m_lngGetAllUrine(intAnaId, out dt);
            if (dt != null && dt.Rows.Count > 0)
            {
                m_objViewer.m_txtUrinevolume.Text = dt.Rows[0]["urineamount"].ToString();
            }
        }
        /// <summary>
        /// 手术名称
        /// </summary>
        public void m_mthGetAfterOprationName()
        {
            if (m_objViewer.m_dgAppData.SelectedRows.Count <= 0)
            {
                return;
            }
            DataTable dt = null;
            clsAnaesthesiaRecord amount = new clsAnaesthesiaRecord();
            int intAnaId = 0;
            intAnaId = System.Convert.ToInt32(m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
            m_objDomain.m_lngGetAfterOprationName(intAnaId, out dt);
            if (dt != null && dt.Rows.Count > 0)
            {
                m_objViewer.m_txTemp.Text = dt.Rows[0]["after_operationname"].ToString();
            }
        }

        /// <summary>
        /// Blanks the text boxes, unticks the checkboxes and empties the four signer list views.
        /// The five date pickers and m_dtpDoctorTime are not reset here; both branches of
        /// m_mthQueryPreoperAnaInfo set them after calling this.
        /// </summary>
        public void m_mthClearControl()
        {
            m_objViewer.m_txtDiagnose.Text = "";
            m_objViewer.m_txtOperationName1.Text = "";
            m_objViewer.m_txtOprationRome.Text = "";
            m_objViewer.m_chkChosetime.Checked = false;
            m_objViewer.m_chkemergency.Checked = false;
            m_objViewer.m_chkMindSober.Text = "";
            m_objViewer.m_txtbloodpaSbp.Text = "";
            m_objViewer.m_txtbloodpaDbp.Text = "";
            m_objViewer.m_txtPulse.Text = "";
            m_objViewer.m_txtBreathe.Text = "";
            m_objViewer.m_lsvCirculatingNurse.Items.Clear();
            m_objViewer.m_lsvCirculatingNurse1.Items.Clear();
            m_objViewer.m_chkOperbodyYW.Checked = false;
            m_objViewer.m_chkOperbodyCW.Checked = false;
            m_objViewer.m_chkOperbodyFW.Checked = false;
            m_objViewer.m_chkOperbodyJS.Checked = false;
            m_objViewer.m_chkOperbodyJZX.Checked = false;
            m_objViewer.m_chkOperbodyPW.Checked = false;
            m_objViewer.m_chkOperbodyOther.Checked = false;
            m_objViewer.m_txtOperbodyOther.Text = "";
            m_objViewer.m_chkElectrotomeY.Checked = false;
            m_objViewer.m_chkElectrotomeYD.Checked = false;
            m_objViewer.m_chkElectrotomeYS.Checked = false;
            m_objViewer.m_chkElectrotomeN.Checked = false;
            m_objViewer.m_chkNegativestasionD.Checked = false;
            m_objViewer.m_chkNegativestasionX.Checked = false;
            m_objViewer.m_chkNegativestasionDZ.Checked = false;
            m_objViewer.m_chkNegativestasionXZ.Checked = false;
            m_objViewer.m_chkNegativestasionDY.Checked = false;
            m_objViewer.m_chkNegativestasionXY.Checked = false;
            m_objViewer.m_chkNegativestasionB.Checked = false;
            m_objViewer.m_chkNegativestasionT.Checked = false;
            m_objViewer.m_chkNegativestasionOt.Checked = false;
            m_objViewer.m_txtElectrotometype.Text = "";
            m_objViewer.m_txtAllskinopstartdescri1.Text = "";
            m_objViewer.m_txtAllskinopenddescri1.Text = "";
            m_objViewer.m_txtHemostasispaZS.Text = "";
            m_objViewer.m_txtHemostasispaZX.Text = "";
            m_objViewer.m_txtHemostasispaYS.Text = "";
            m_objViewer.m_txtHemostasispaYX.Text = "";
            m_objViewer.m_cboHemostasispaZS.Text = "";
            m_objViewer.m_cboHemostasispaZX.Text = "";
            m_objViewer.m_cboHemostasispaYS.Text = "";
            m_objViewer.m_cboHemostasispaYX.Text = "";
            m_objViewer.m_cboHemostasisusebodyZS.Text = "";
            m_objViewer.m_cboHemostasisusebodyZX.Text = "";
            m_objViewer.m_cboHemostasisusebodyYS.Text = "";
            m_objViewer.m_cboHemostasisusebodyYX.Text = "";

            m_objViewer.m_txtBloodlose.Text = "";
            m_objViewer.m_chkNegativestasionedG.Checked = false;
            m_objViewer.m_chkNegativestasionedB.Checked = false;
            m_objViewer.m_chkAllskinopendG.Checked = false;
            m_objViewer.m_chkAllskinopendB.Checked = false;
            m_objViewer.m_chkHemostasisuseN1.Checked = false;
            m_objViewer.m_chkHemostasisuseY1.Checked = false;
            m_objViewer.m_chkHemostasisusebodyZS.Checked = false;
            m_objViewer.m_chkHemostasisusebodyZX.Checked = false;
            m_objViewer.m_chkHemostasisusebodyYS.Checked = false;
            m_objViewer.m_chkHemostasisusebodyYX.Checked = false;
            m_objViewer.m_txtUrinevolume.Text = "";
            m_objViewer.m_txtTransfusionother.Text = "";
            m_objViewer.m_txtDisinfectantOt.Text = "";
            m_objViewer.m_chkDisinfectantD.Checked = false;
            m_objViewer.m_chkDisinfectantDJ.Checked = false;
            m_objViewer.m_chkDisinfectantDF.Checked = false;
            m_objViewer.m_chkDrainagehasN.Checked = false;
            m_objViewer.m_chkDrainagehasY.Checked = false;
            m_objViewer.m_chkDrainageJP.Checked = false;
            m_objViewer.m_chkDrainageJG.Checked = false;
            m_objViewer.m_chkDrainageTG.Checked = false;
            m_objViewer.m_chkDrainageSTG.Checked = false;
            m_objViewer.m_chkDrainageXQ.Checked = false;
            m_objViewer.m_chkDrainageFYQ.Checked = false;

            m_objViewer.m_chkSpecimenN.Checked = false;
            m_objViewer.m_chkSpecimenY.Checked = false;
            m_objViewer.m_chkSpecimenstuateY.Checked = false;
            m_objViewer.m_chkSpecimenstuateN.Checked = false;
            m_objViewer.m_chkFrozenthingN.Checked = false;
            m_objViewer.m_chkFrozenthingY.Checked = false;
            m_objViewer.m_chkDrainageNSG.Checked = false;
            m_objViewer.m_chkDrainageSJG.Checked = false;
            m_objViewer.m_chkDrainageDGN.Checked = false;
            m_objViewer.m_txtInsertthingcheck.Text = "";
            m_objViewer.m_txtSpecimenpy.Text = "";
            m_objViewer.m_txtSpecimenbl.Text = "";
            m_objViewer.m_txtSpecimenother.Text = "";
            m_objViewer.m_txtFrozenthingnum.Text = "";
            m_objViewer.m_txtEndbloodpaDbp.Text = "";
            m_objViewer.m_txtEndbloodpaSbp.Text = "";
            m_objViewer.m_txtEndpulse.Text = "";
            m_objViewer.m_txtEndbreathe.Text = "";
            m_objViewer.m_chkEndoperationdicB.Checked = false;
            m_objViewer.m_chkEndoperationdicM.Checked = false;
            m_objViewer.m_chkEndoperationdicI.Checked = false;
            m_objViewer.m_chkEndoperationdicH.Checked = false;
            m_objViewer.m_chklifegood.Checked = false;
            m_objViewer.m_chklifeJWD.Checked = false;

            m_objViewer.m_chklifebad.Checked = false;
            m_objViewer.m_chklifeshock.Checked = false;
            m_objViewer.m_chklifesleep.Checked = false;
            m_objViewer.m_chklifeBD.Checked = false;
            m_objViewer.m_chklifeXZT.Checked = false;
            m_objViewer.m_chkAllskinopstartG.Checked = false;
            m_objViewer.m_txtPreAnaDrug.Text = "";
            m_objViewer.m_txtPreBoold.Text = "";
            m_objViewer.m_chkDrainageDGN.Checked = false;
            m_objViewer.m_chkDrainageSJG.Checked = false;
            m_objViewer.m_chkDrainageOther.Checked = false;
            m_objViewer.m_txtDrainage.Text = "";
            m_objViewer.m_lsvDoctor.Items.Clear();
            m_objViewer.m_dtpHemostasisZS.Text = "";
            m_objViewer.m_dtpHemostasisZX.Text = "";
            m_objViewer.m_dtpHemostasisYS.Text = "";
            m_objViewer.m_dtpHemostasisYX.Text = "";
            m_objViewer.m_chkFrozenthingstuateY.Checked = false;
            m_objViewer.m_chkFrozenthingstuateN.Checked = false;
            m_objViewer.ctlComboBox1.Text = "";
            m_objViewer.m_rtbTemp2.Text = "";
            m_objViewer.m_txTemp.Text = "";
            m_objViewer.m_chkAllskinopstartB.Checked = false;
            m_objViewer.m_lsvNurse.Items.Clear();
            m_objViewer.m_cbofuchanke.Text = "";
            m_objViewer.m_cboguwaike.Text = "";
            m_objViewer.m_cbosjneike.Text = "";
            m_objViewer.m_cbopuwai.Text = "";

            m_objViewer.m_txtOperationName1.Text = "";
            m_objViewer.m_ICU.Text = "";
            m_objViewer.m_miniao.Text = "";
            m_objViewer.m_yanke.Text = "";
            m_objViewer.m_changke.Text = "";
            m_objViewer.m_xiongwaike.Text = "";
        }

        /// <summary>
        /// 打印麻醉护理记录单
        /// </summary>
        /// <param name="p_blnIsPrivew"></param>
        internal void m_mthPrint(Boolean p_blnIsPrivew)
        {
            m_mthQueryPreoperAnaInfo();

            if (m_objNrVO == null)
            {
                return;
            }


            // DateTime.MinValue here is treated as a record not yet saved, so the user is asked to
            // save before anything is printed.
            if (m_objNrVO.m_dtmOpenDate == DateTime.MinValue)
            {
                clsMessageBox.Show("请先保存数据。");
                return;
            }

            // The print tool is given the reloaded m_objNrVO, then p_blnIsPrivew chooses between
            // m_mthPrintView and m_mthPrint.
            jalmeDor.Ana.Print.Tool.clsPrintNurseRecord_CS objPrint = new jalmeDor.Ana.Print.Tool.clsPrintNurseRecord_CS();
            objPrint.M_objPrintContent = this.m_objNrVO;
            if (p_blnIsPrivew == true)
            {
                objPrint.m_mthPrintView();
            }
            else
            {
                objPrint.m_mthPrint();
            }
        }
    }
}
