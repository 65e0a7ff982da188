/*
 * Drives the form for one pre-operation record. It fills the lookup controls once, loads the
 * record for the row selected in the application grid, copies values between a record object and
 * the form's controls, and saves, deletes and prints that record. The record being edited is kept
 * in the Tag of the name text box, and load, save, delete and print all read or replace that one
 * object. A record counts as stored once its open date is set; an unset open date makes the next
 * save an insert. Each radio group is held as one integer, 1 to n for the checked button and 0 for
 * none, and the same numbering drives the on-screen buttons and the printed check marks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Base.Control;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Emr.ValueObject;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using Sybase.DataWindow;



namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// Controller with no UI of its own: it reads and writes the form's controls directly and
    /// passes database work to the domain object, so a control renamed on the form must also be
    /// renamed here.
    /// </summary>
    internal class clsCtl_AidAnaPreopsVisits_obdatix
    {
        /// <summary>
        /// The form whose controls this controller reads and writes; set once in the constructor
        /// and never replaced.
        /// </summary>
        private frmAidAnaPreopsVisits_obdatix m_objViewer;
        /// <summary>
        /// Handles the employee lookup, the application query, and the load, insert, update and
        /// delete of records; the save and delete paths treat a returned value above -1 as success.
        /// </summary>
        private clsDcl_AidAnaPreopsVisits_obdatix m_objDomain;


        /// <summary>
        /// 控制器构造函数
        /// </summary>
        /// <param name="p_objFrom"></param>
        public clsCtl_AidAnaPreopsVisits_obdatix(jalmeDor.Ana.Base.Gui.frmAneViewBase p_objFrom)
        {
            // The form passed in must be a frmAidAnaPreopsVisits_obdatix, or the cast throws.
            m_objViewer = (frmAidAnaPreopsVisits_obdatix)p_objFrom;
            // Each controller gets its own domain object here; nothing else assigns this field.
            m_objDomain = new clsDcl_AidAnaPreopsVisits_obdatix();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        internal void m_mthInit()
        {
            //签名
            clsSignatureTool objSignTool = new clsSignatureTool();
            // Links the signature button to the signer list, so signers chosen through the button
            // appear as items in lsvSequence; m_blnCheck requires at least one such item and
            // m_lstGetSign turns them into signer records on save.
            objSignTool.m_mthBind(m_objViewer.btnShowSequence, m_objViewer.lsvSequence, 1, false);

            //手术医师
            DataTable objTable = null;
            // The employee table feeds the operator picker; if the call leaves the table null, the
            // picker gets no columns and no data source.
            m_objDomain.m_lngGetAllEmployeeInfo(out objTable);
            if (objTable != null)
            {
                // The picker shows the last-name column and returns the employee id as its value;
                // these column names and the three filter columns below must all exist in the
                // returned table.
                m_objViewer.m_ctlEmployeeSelect.DisplayMember = "lastname_vchr";
                m_objViewer.m_ctlEmployeeSelect.ValueMember = "empid_chr";
                m_objViewer.m_ctlEmployeeSelect.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]
                {
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr","员工ID",0),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr","员工工号",80),
                    new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr","员工姓名",80)
                });
                m_objViewer.m_ctlEmployeeSelect.DataSource = objTable;
            }


            //诊断、名称
            clsICDCodeDomain objTool = null;
            // The diagnosis and operation-name boxes take their suggestion lists from the ICD code
            // domain; TextColumnIndex 1 picks the second column of each source as the text placed
            // in the box.
            try
            {
                objTool = clsICDCodeDomain.GetInstance();
                m_objViewer.txtPreOpsDiag.DataSource = objTool.m_objGetDiagnose();
                m_objViewer.txtPreOpsDiag.TextColumnIndex = 1;

                m_objViewer.txtOpsName.DataSource = objTool.m_objGetOperationName();
                m_objViewer.txtOpsName.TextColumnIndex = 1;
            }
            finally
            {
                // The finally block only drops the local reference and does nothing else to the
                // instance from GetInstance; an exception from either lookup still leaves
                // m_mthInit after this block runs.
                if (objTool != null)
                {
                    objTool = null;
                }
            }
        }

        /// <summary>
        /// 清除VO/输入域/表格数据等
        /// </summary>
        private void m_mthClearView()
        {
            // The current VO is cleared first, so after this method nothing counts as loaded:
            // m_objGetCurrentVO returns null and m_blnIsHaveSaveData returns false until a VO is
            // set again.
            this.m_mthSetCurrentVO(null);

            m_objViewer.txtName.Text = "";
            m_objViewer.rdbSex_M.Checked = false;
            m_objViewer.rdbSex_F.Checked = false;
            m_objViewer.txtAge.Text = "";
            m_objViewer.txtWeight.Text = "";
            m_objViewer.txtHeight.Text = "";
            m_objViewer.txtDeptName.Text = "";
            m_objViewer.txtBedNo.Text = "";
            m_objViewer.txtInPatientId.Text = "";
            m_objViewer.txtPreOpsDiag.Text = "";
            m_objViewer.txtOpsName.Text = "";

            // Every button in every group is unchecked, so each group has no selection, which
            // m_objGetVOFromView would read back as 0.
            m_objViewer.rdbShotcut_YS_01.Checked = false;
            m_objViewer.rdbShotcut_YS_02.Checked = false;
            m_objViewer.rdbShotcut_YS_03.Checked = false;
            m_objViewer.rdbShotcut_HQ_01.Checked = false;
            m_objViewer.rdbShotcut_HQ_02.Checked = false;
            m_objViewer.rdbShotcut_HQ_03.Checked = false;
            m_objViewer.rdbShotcut_MB_01.Checked = false;
            m_objViewer.rdbShotcut_MB_02.Checked = false;
            m_objViewer.rdbShotcut_MB_03.Checked = false;
            m_objViewer.rdbShotcut_PF_01.Checked = false;
            m_objViewer.rdbShotcut_PF_02.Checked = false;
            m_objViewer.rdbShotcut_PF_03.Checked = false;
            m_objViewer.rdbShotcut_PW_01.Checked = false;
            m_objViewer.rdbShotcut_PW_02.Checked = false;
            m_objViewer.rdbShotcut_PW_03.Checked = false;
            m_objViewer.rdbShotcut_WQ_01.Checked = false;
            m_objViewer.rdbShotcut_WQ_02.Checked = false;
            m_objViewer.rdbShotcut_WQ_03.Checked = false;
            m_objViewer.rdbShotcut_TMK_01.Checked = false;
            m_objViewer.rdbShotcut_TMK_02.Checked = false;

            // The two out-of-room groups: YTTD has two buttons and YTLX has three.
            m_objViewer.rdbOutRoomTreat_YTTD_01.Checked = false;
            m_objViewer.rdbOutRoomTreat_YTTD_02.Checked = false;
            m_objViewer.rdbOutRoomTreat_YTLX_01.Checked = false;
            m_objViewer.rdbOutRoomTreat_YTLX_02.Checked = false;
            m_objViewer.rdbOutRoomTreat_YTLX_03.Checked = false;

            m_objViewer.txtInRoomCheck_XYLeft.Text = "";
            m_objViewer.txtInRoomCheck_XYRight.Text = "";
            m_objViewer.txtInRoomCheck_XL.Text = "";
            m_objViewer.txtInRoomCheck_HQ.Text = "";
            m_objViewer.txtInRoomCheck_TW.Text = "";

            // The three in-room groups have two buttons each, and each has a memo box of its own.
            m_objViewer.rdbInRoomCheck_QD_01.Checked = false;
            m_objViewer.rdbInRoomCheck_QD_02.Checked = false;
            m_objViewer.txtInRoomCheck_QDMemo.Text = "";

            m_objViewer.rdbInRoomCheck_HQ_01.Checked = false;
            m_objViewer.rdbInRoomCheck_HQ_02.Checked = false;
            m_objViewer.txtInRoomCheck_HQMemo.Text = "";

            m_objViewer.rdbInRoomCheck_XH_01.Checked = false;
            m_objViewer.rdbInRoomCheck_XH_02.Checked = false;
            m_objViewer.txtInRoomCheck_XHMemo.Text = "";

            // Seven aid-check groups of three buttons each.
            m_objViewer.rdbAidCheck_XCG_01.Checked = false;
            m_objViewer.rdbAidCheck_XCG_02.Checked = false;
            m_objViewer.rdbAidCheck_XCG_03.Checked = false;
            m_objViewer.rdbAidCheck_NXGN_01.Checked = false;
            m_objViewer.rdbAidCheck_NXGN_02.Checked = false;
            m_objViewer.rdbAidCheck_NXGN_03.Checked = false;
            m_objViewer.rdbAidCheck_GGN_01.Checked = false;
            m_objViewer.rdbAidCheck_GGN_02.Checked = false;
            m_objViewer.rdbAidCheck_GGN_03.Checked = false;
            m_objViewer.rdbAidCheck_XQFX_01.Checked = false;
            m_objViewer.rdbAidCheck_XQFX_02.Checked = false;
            m_objViewer.rdbAidCheck_XQFX_03.Checked = false;
            m_objViewer.rdbAidCheck_DJZ_01.Checked = false;
            m_objViewer.rdbAidCheck_DJZ_02.Checked = false;
            m_objViewer.rdbAidCheck_DJZ_03.Checked = false;
            m_objViewer.rdbAidCheck_XT_01.Checked = false;
            m_objViewer.rdbAidCheck_XT_02.Checked = false;
            m_objViewer.rdbAidCheck_XT_03.Checked = false;
            m_objViewer.rdbAidCheck_SGN_01.Checked = false;
            m_objViewer.rdbAidCheck_SGN_02.Checked = false;
            m_objViewer.rdbAidCheck_SGN_03.Checked = false;

            m_objViewer.txtAsa_AsaLevel.Text = "";

            // This is the only group with four buttons.
            m_objViewer.rdbAsa_CGNDPG_01.Checked = false;
            m_objViewer.rdbAsa_CGNDPG_02.Checked = false;
            m_objViewer.rdbAsa_CGNDPG_03.Checked = false;
            m_objViewer.rdbAsa_CGNDPG_04.Checked = false;

            m_objViewer.txtAnaPlan_MZFH.Text = "";

            m_objViewer.rdbAnaplan_SSYD_01.Checked = false;
            m_objViewer.rdbAnaplan_SSYD_02.Checked = false;
            m_objViewer.rdbAnaplan_SSYD_03.Checked = false;
            m_objViewer.txtAnaplan_SSYDMemo.Text = "";

            // Removes the signer items only; the sequence in btnShowSequence.Tag keeps its last
            // value until m_mthSetVOToView writes a new one.
            m_objViewer.lsvSequence.Items.Clear();
            // The write date falls back to the local clock here, while m_objCreateDefaultVO takes
            // its write date from the database clock; m_mthSetVOToView overwrites this value only
            // when the VO has a date.
            m_objViewer.dtpWtitedate.Value = DateTime.Now;
        }

        /// <summary>
        /// 清除输入域，VO不清除(用于新建一份记录)
        /// </summary>
        internal void m_mthClear()
        {
            // Starts from a fresh VO built from the selected grid row, so the form goes back to
            // that row's values and all edits are lost; the VO is null if no row is selected or
            // the row cannot be converted.
            clsVO_AidAnaPreopsVisits_obdatix objSelectedVO = this.m_objCreateDefaultVO();
            // When a record is already loaded, its open date is copied across, so the rebuilt VO
            // still counts as stored and the next save updates it rather than inserting a second
            // record. After m_mthDelete sets the current VO to null, nothing is copied and the
            // next save inserts.
            if (m_objViewer.txtName.Tag != null)
            {
                clsVO_AidAnaPreopsVisits_obdatix objCurrentVO = this.m_objGetCurrentVO();
                objSelectedVO.m_dtmOpenDate = objCurrentVO.m_dtmOpenDate;
            }

            // This makes the rebuilt VO the current one, so the form no longer refers to the
            // previously loaded object.
            this.m_mthSetVOToView(objSelectedVO);
        }

        /// <summary>
        /// 必填项检查
        /// </summary>
        /// <returns></returns>
        private bool m_blnCheck()
        {
            // With no grid row selected there is no patient to save for, so the check fails
            // without any message.
            if (m_objViewer.m_dgAppData.SelectedRows.Count == 0)
            {
                return false;
            }

            // The checks run in this order and stop at the first failure, so one save attempt
            // shows at most one message and moves focus to that control. Values are trimmed first,
            // so a field holding only spaces counts as empty.
            if (m_objViewer.txtPreOpsDiag.Text.Trim() == "")
            {
                clsMessageBox.Show("术前诊断不能为空。");
                m_objViewer.txtPreOpsDiag.Focus();
                return false;
            }

            if (m_objViewer.txtOpsName.Text.Trim() == "")
            {
                clsMessageBox.Show("拟行手术不能为空。");
                m_objViewer.txtOpsName.Focus();
                return false;
            }

            if (m_objViewer.txtAsa_AsaLevel.Text.Trim() == "")
            {
                clsMessageBox.Show("ASA分级不能为空。");
                m_objViewer.txtAsa_AsaLevel.Focus();
                return false;
            }

            if (m_objViewer.txtAnaPlan_MZFH.Text.Trim() == "")
            {
                clsMessageBox.Show("麻醉选择不能为空。");
                m_objViewer.txtAnaPlan_MZFH.Focus();
                return false;
            }

            // At least one signer must be listed; focus goes to the button that opens the
            // signature picker.
            if (m_objViewer.lsvSequence.Items.Count == 0)
            {
                clsMessageBox.Show("请先进行医师签名。");
                m_objViewer.btnShowSequence.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the form, builds the VO from it, then inserts or updates depending on whether
        /// the VO already has an open date.
        /// </summary>
        public void m_mthSave()
        {
            // A failed check has already shown its message and moved focus, apart from the no-row
            // case, which is silent.
            if (this.m_blnCheck() == false)
            {
                return;
            }
            bool blnIsNew = false;
            // Returns the current VO updated in place from the form, or null when nothing is
            // loaded; in that case the save ends with no message.
            clsVO_AidAnaPreopsVisits_obdatix objVO = this.m_objGetVOFromView(out blnIsNew);

            if (objVO != null)
            {
                long lngOprId = -1;
                if (blnIsNew)
                {
                    // m_objGetVOFromView has already set the open date on this same object, which
                    // is the one held in the Tag. On failure that date is reset below; otherwise
                    // the next attempt would go out as an update of a record that was never
                    // inserted.
                    lngOprId = m_objDomain.m_lngAddAidAnaPreopsVisits(objVO);
                    if (lngOprId > -1)
                    {
                        clsMessageBox.Show("保存成功。");
                        // The VO is already the current one; setting it again keeps the Tag
                        // pointing at the saved object.
                        this.m_mthSetCurrentVO(objVO);
                    }
                    else
                    {
                        clsMessageBox.Show("保存失败，请重试。");
                        objVO.m_dtmOpenDate = DateTime.MinValue;    //失败，设为新记录
                    }
                }
                else
                {
                    // Update path: the open date and creator fields stay as loaded, and only the
                    // modify fields were refreshed from the database clock and the logged-in
                    // employee.
                    lngOprId = m_objDomain.m_lngUpdateAidAnaPreopsVisits(objVO);
                    if (lngOprId > -1)
                    {
                        clsMessageBox.Show("保存成功。");
                        this.m_mthSetCurrentVO(objVO);
                    }
                    else
                    {
                        clsMessageBox.Show("保存失败，请重试。");
                    }
                }
            }
        }

        /// <summary>
        /// 删除所选数据
        /// </summary>
        internal void m_mthDelete()
        {
            // Only a record that has an open date can be deleted; on an unsaved or empty form the
            // method returns with no message.
            if (m_blnIsHaveSaveData() == false)
            {

                return;
            }

            // Cancel is the default button, so pressing Enter on the prompt does not delete.
            DialogResult dr = MessageBox.Show("确定删除该记录？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Cancel)
            {
                return;
            }

            clsVO_AidAnaPreopsVisits_obdatix objVO = this.m_objGetCurrentVO();
            long lngRes = -1;
            // Deletes using the current VO, with whatever key fields the last load or save left in
            // it.
            lngRes = m_objDomain.m_lngDeleteAidAnaPreopsVisits(objVO);

            if (lngRes > -1)
            {
                // The current VO is dropped before m_mthClear, so no open date is carried into the
                // rebuilt VO and the form shows the grid row's defaults as a new, unsaved record.
                this.m_mthSetCurrentVO(null);
                this.m_mthClear();
                clsMessageBox.Show("删除成功。");

            }
            else
            {
                clsMessageBox.Show("删除失败，请重试。");
            }
        }

        public void m_mthGetOpsAppInfo(clsQueryApplication_VO p_objQueryVO)
        {
            DataTable objTable = null;
            // The result replaces the grid's data source only when it has rows. A null or empty
            // result leaves the earlier rows on screen, so a query with no matches appears to
            // change nothing.
            this.m_objDomain.m_lngGetOpsAppInfo(p_objQueryVO, out objTable);
            if (objTable != null && objTable.Rows.Count > 0)
            {
                m_objViewer.m_dgAppData.DataSource = objTable;
            }
        }

        /// <summary>
        /// 获取当前术前访视信息
        /// </summary>
        public void m_mthQueryPreoperAnaInfo()
        {
            // The form is cleared first, so if no row is selected or its id does not parse, the
            // form stays empty with no current VO.
            this.m_mthClearView();

            if (m_objViewer.m_dgAppData.SelectedRows.Count <= 0)
            {
                return;
            }

            long lngAnaId = 0;
            // The colAnaID cell is parsed as text; a value that does not parse leaves lngAnaId at
            // 0, and 0 is treated as nothing to load.
            long.TryParse(m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString(), out lngAnaId);

            if (lngAnaId != 0)
            {
                clsVO_AidAnaPreopsVisits_obdatix objVO = null;
                // Whether a stored record exists is decided by objVO being null. When none exists,
                // the form starts from the grid row's values, with no open date, so the first save
                // inserts.
                long lngRes = this.m_objDomain.m_lngGetAidAnaPreopsVisits(lngAnaId, out objVO);
                if (objVO == null)
                {
                    objVO = this.m_objCreateDefaultVO();
                }

                // m_mthSetVOToView clears the form again and then makes this VO the current one.
                this.m_mthSetVOToView(objVO);
            }
        }

        /// <summary>
        /// 创建默认VO，用于填充显示域默认信息
        /// </summary>
        /// <returns></returns>
        private clsVO_AidAnaPreopsVisits_obdatix m_objCreateDefaultVO()
        {
            //从病人列表中生成默认VO，究竟取哪些值由窗体决定
            if (m_objViewer.m_dgAppData.SelectedRows.Count == 0)
            {
                // A null result carries on: m_mthSetVOToView then leaves the form cleared with no
                // current VO, and m_mthSave finds nothing to save.
                return null;
            }
            // The selected row must be bound through a DataRowView, which holds for the DataTable
            // that m_mthGetOpsAppInfo assigns to the grid.
            DataRow row = ((DataRowView)m_objViewer.m_dgAppData.SelectedRows[0].DataBoundItem).Row;

            if (row == null)
            {
                return null;
            }

            //赋值在这儿
            clsVO_AidAnaPreopsVisits_obdatix objVO = new clsVO_AidAnaPreopsVisits_obdatix();
            // A failed column lookup or conversion anywhere in this block throws away the
            // half-filled VO and returns null.
            try
            {




                // Numeric and date columns are converted from their text form. A database null
                // becomes an empty string and Convert.ToInt64("") throws, so a row with no
                // anaid_int or no signsequence_int yields a null VO.
                objVO.m_lngAnaId = System.Convert.ToInt64(row["anaid_int"].ToString().Trim());
                objVO.m_strPatientName = row["patientname_vchr"].ToString().Trim();
                objVO.m_strSex = row["sex_vchr"].ToString().Trim();
                objVO.m_strAge = row["age_vchr"].ToString().Trim();
                objVO.m_strWeight = row["weight_chr"].ToString().Trim();
                // Height has no source column in the application row, so it always starts empty.
                objVO.m_strHeight = "";
                objVO.m_strDeptId = row["deptid_chr"].ToString().Trim();
                objVO.m_strDeptName = row["deptname_vchr"].ToString().Trim();
                objVO.m_strBedNo = row["bedno_vchr"].ToString().Trim();
                objVO.m_strPatientId = row["patientid_chr"].ToString().Trim();
                objVO.m_strInpatientId = row["inpatientid_chr"].ToString().Trim();
                objVO.m_strRegisterId = row["registerid_chr"].ToString().Trim();
                objVO.m_dtmInpatientDate = System.Convert.ToDateTime(row["inpatientdate_dat"].ToString().Trim());

                // These four fields are filled from the application, so the required-field checks
                // in m_blnCheck can pass without retyping; the radio groups keep whatever values
                // the VO class starts with.
                objVO.m_strPreOpsDiag = row["preoperativediagnosis_chr"].ToString().Trim();
                objVO.m_strOpsName = row["operationname_chr"].ToString().Trim();
                objVO.m_strAnaPlan_MZFH = row["anamode_chr"].ToString().Trim();
                objVO.m_strAsa_AsaLevel = row["asalevel_chr"].ToString().Trim();
                // This sequence is later placed in btnShowSequence.Tag by m_mthSetVOToView and
                // read back from there on save.
                objVO.m_lngSequence = System.Convert.ToInt64(row["signsequence_int"].ToString().Trim());


                // The write date comes from the database clock, not the local machine.
                clsGetCurrentTime objTime = new clsGetCurrentTime();
                DateTime dtmDateTimeNow = objTime.m_dtmDateTimeNowFromDB();
                objTime = null;
                objVO.m_dtmWriteDate = dtmDateTimeNow;


                // Every VO built here gets status 1; nothing else in this controller changes the
                // status.
                objVO.m_intStatus = 1;

            }
            catch
            {
                objVO = null;
            }

            return objVO;
        }

        /// <summary>
        /// 将VO中数据显示到界面
        /// </summary>
        /// <param name="p_objVO"></param>
        private void m_mthSetVOToView(clsVO_AidAnaPreopsVisits_obdatix p_objVO)
        {
            //清除显示内容
            this.m_mthClearView();
            //将VO保存
            this.m_mthSetCurrentVO(p_objVO);
            // m_mthClearView has already set the current VO to null and the previous line stored
            // p_objVO, so a null VO leaves the form cleared with nothing loaded. The clear must
            // come before the store, because m_mthClearView sets the current VO to null.
            if (p_objVO == null)
            {
                return;
            }

            //将VO赋值到显示域,代码在这儿

            m_objViewer.txtName.Text = p_objVO.m_strPatientName;

            // Sex is kept as the text 男 or 女. Any other value, including empty, leaves both
            // buttons unchecked, and m_objGetVOFromView then stores an empty string.
            switch (p_objVO.m_strSex.Trim())
            {
                case "男":
                    m_objViewer.rdbSex_M.Checked = true;
                    break;
                case "女":
                    m_objViewer.rdbSex_F.Checked = true;
                    break;
                default:
                    break;
            }

            m_objViewer.txtAge.Text = p_objVO.m_strAge;
            m_objViewer.txtWeight.Text = p_objVO.m_strWeight;
            m_objViewer.txtHeight.Text = p_objVO.m_strHeight;

            // The department id travels in the Tag of the department box, and m_objGetVOFromView
            // reads it back from there on save.
            m_objViewer.txtDeptName.Tag = p_objVO.m_strDeptId;
            m_objViewer.txtDeptName.Text = p_objVO.m_strDeptName;
            m_objViewer.txtBedNo.Text = p_objVO.m_strBedNo;
            m_objViewer.txtInPatientId.Text = p_objVO.m_strInpatientId;

            m_objViewer.txtPreOpsDiag.Text = p_objVO.m_strPreOpsDiag;
            m_objViewer.txtOpsName.Text = p_objVO.m_strOpsName;



            // Each group's integer picks its button by number: 1 checks _01, 2 checks _02 and 3
            // checks _03. A 0 or any other value leaves the group empty, as m_mthClearView left
            // it.
            switch (p_objVO.m_intShotcut_YS)
            {
                case 1:
                    m_objViewer.rdbShotcut_YS_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbShotcut_YS_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbShotcut_YS_03.Checked = true;
                    break;
                default:
                    break;
            }
            switch (p_objVO.m_intShotcut_HQ)
            {
                case 1:
                    m_objViewer.rdbShotcut_HQ_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbShotcut_HQ_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbShotcut_HQ_03.Checked = true;
                    break;
                default:
                    break;
            }
            switch (p_objVO.m_intShotcut_MB)
            {
                case 1:
                    m_objViewer.rdbShotcut_MB_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbShotcut_MB_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbShotcut_MB_03.Checked = true;
                    break;
                default:
                    break;
            }
            switch (p_objVO.m_intShotcut_PF)
            {
                case 1:
                    m_objViewer.rdbShotcut_PF_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbShotcut_PF_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbShotcut_PF_03.Checked = true;
                    break;
                default:
                    break;
            }
            switch (p_objVO.m_intShotcut_PW)
            {
                case 1:
                    m_objViewer.rdbShotcut_PW_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbShotcut_PW_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbShotcut_PW_03.Checked = true;
                    break;
                default:
                    break;
            }
            switch (p_objVO.m_intShotcut_WQ)
            {
                case 1:
                    m_objViewer.rdbShotcut_WQ_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbShotcut_WQ_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbShotcut_WQ_03.Checked = true;
                    break;
                default:
                    break;
            }
            // TMK has only two buttons, so a stored 3 shows no selection here.
            switch (p_objVO.m_intShotcut_TMK)
            {
                case 1:
                    m_objViewer.rdbShotcut_TMK_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbShotcut_TMK_02.Checked = true;
                    break;
                default:
                    break;
            }

            // The same numbering applies to both out-of-room groups.
            switch (p_objVO.m_intOutRoomTreat_YTTD)
            {
                case 1:
                    m_objViewer.rdbOutRoomTreat_YTTD_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbOutRoomTreat_YTTD_02.Checked = true;
                    break;
                default:
                    break;
            }
            switch (p_objVO.m_intOutRoomTreat_YTLX)
            {
                case 1:
                    m_objViewer.rdbOutRoomTreat_YTLX_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbOutRoomTreat_YTLX_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbOutRoomTreat_YTLX_03.Checked = true;
                    break;
                default:
                    break;
            }


            // The free-text readings are shown as stored; this controller checks no format or
            // range for them.
            m_objViewer.txtInRoomCheck_XYLeft.Text = p_objVO.m_strInRoomCheck_XYLeft;
            m_objViewer.txtInRoomCheck_XYRight.Text = p_objVO.m_strInRoomCheck_XYRight;
            m_objViewer.txtInRoomCheck_XL.Text = p_objVO.m_strInRoomCheck_XL;
            m_objViewer.txtInRoomCheck_HQ.Text = p_objVO.m_strInRoomCheck_HQ;
            m_objViewer.txtInRoomCheck_TW.Text = p_objVO.m_strInRoomCheck_TW;


            // The memo below is always shown, but m_objGetVOFromView keeps it only when button 2
            // of this group is checked.
            switch (p_objVO.m_intInRoomCheck_QD)
            {
                case 1:
                    m_objViewer.rdbInRoomCheck_QD_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbInRoomCheck_QD_02.Checked = true;
                    break;
                default:
                    break;
            }
            m_objViewer.txtInRoomCheck_QDMemo.Text = p_objVO.m_strInRoomCheck_QDMemo;

            switch (p_objVO.m_intInRoomCheck_HQ)
            {
                case 1:
                    m_objViewer.rdbInRoomCheck_HQ_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbInRoomCheck_HQ_02.Checked = true;
                    break;
                default:
                    break;
            }
            m_objViewer.txtInRoomCheck_HQMemo.Text = p_objVO.m_strInRoomCheck_HQMemo;

            switch (p_objVO.m_intInRoomCheck_XH)
            {
                case 1:
                    m_objViewer.rdbInRoomCheck_XH_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbInRoomCheck_XH_02.Checked = true;
                    break;
                default:
                    break;
            }
            m_objViewer.txtInRoomCheck_XHMemo.Text = p_objVO.m_strInRoomCheck_XHMemo;

            // The same one-based numbering applies to all seven aid-check groups.
            switch (p_objVO.m_intAidCheck_XCG)
            {
                case 1:
                    m_objViewer.rdbAidCheck_XCG_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbAidCheck_XCG_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbAidCheck_XCG_03.Checked = true;
                    break;
                default:
                    break;
            }
            switch (p_objVO.m_intAidCheck_NXGN)
            {
                case 1:
                    m_objViewer.rdbAidCheck_NXGN_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbAidCheck_NXGN_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbAidCheck_NXGN_03.Checked = true;
                    break;
                default:
                    break;
            }
            switch (p_objVO.m_intAidCheck_GGN)
            {
                case 1:
                    m_objViewer.rdbAidCheck_GGN_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbAidCheck_GGN_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbAidCheck_GGN_03.Checked = true;
                    break;
                default:
                    break;
            }
            switch (p_objVO.m_intAidCheck_XQFX)
            {
                case 1:
                    m_objViewer.rdbAidCheck_XQFX_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbAidCheck_XQFX_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbAidCheck_XQFX_03.Checked = true;
                    break;
                default:
                    break;
            }
            switch (p_objVO.m_intAidCheck_DJZ)
            {
                case 1:
                    m_objViewer.rdbAidCheck_DJZ_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbAidCheck_DJZ_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbAidCheck_DJZ_03.Checked = true;
                    break;
                default:
                    break;
            }
            switch (p_objVO.m_intAidCheck_XT)
            {
                case 1:
                    m_objViewer.rdbAidCheck_XT_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbAidCheck_XT_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbAidCheck_XT_03.Checked = true;
                    break;
                default:
                    break;
            }
            switch (p_objVO.m_intAidCheck_SGN)
            {
                case 1:
                    m_objViewer.rdbAidCheck_SGN_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbAidCheck_SGN_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbAidCheck_SGN_03.Checked = true;
                    break;
                default:
                    break;
            }

            // Shown as stored; m_blnCheck requires this box to be non-empty before a save.
            m_objViewer.txtAsa_AsaLevel.Text = p_objVO.m_strAsa_AsaLevel;


            // A 4 checks the fourth button, which only this group has.
            switch (p_objVO.m_intAsa_CGNDPG)
            {
                case 1:
                    m_objViewer.rdbAsa_CGNDPG_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbAsa_CGNDPG_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbAsa_CGNDPG_03.Checked = true;
                    break;
                case 4:
                    m_objViewer.rdbAsa_CGNDPG_04.Checked = true;
                    break;
                default:
                    break;
            }


            m_objViewer.txtAnaPlan_MZFH.Text = p_objVO.m_strAnaPlan_MZFH;


            // The memo below is kept on save only when button 3 is checked.
            switch (p_objVO.m_intAnaPlan_SSYD)
            {
                case 1:
                    m_objViewer.rdbAnaplan_SSYD_01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbAnaplan_SSYD_02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbAnaplan_SSYD_03.Checked = true;
                    break;
                default:
                    break;
            }
            m_objViewer.txtAnaplan_SSYDMemo.Text = p_objVO.m_strAnaPlan_SSYDMemo;



            // The sequence is kept in the button's Tag so it survives editing; it is parsed back
            // into m_lngSequence on save.
            m_objViewer.btnShowSequence.Tag = p_objVO.m_lngSequence;
            // Each signer becomes one list item: its text is the technical rank, a space and the
            // last name, its subitems are the employee id, the level and an empty column, and its
            // Tag holds the employee VO that m_lstGetSign reads back on save.
            if (p_objVO.objSignerArr != null && p_objVO.objSignerArr.Count > 0)
            {
                foreach (clsEmrSigns_VO var in p_objVO.objSignerArr)
                {
                    ListViewItem item = new ListViewItem(var.objEmployee.m_strTECHNICALRANK_CHR + " " + var.objEmployee.m_strLASTNAME_VCHR);
                    item.SubItems.Add(var.objEmployee.m_strEMPID_CHR);
                    item.SubItems.Add(var.objEmployee.m_strLEVEL_CHR);
                    item.SubItems.Add("");
                    item.Tag = var.objEmployee;
                    m_objViewer.lsvSequence.Items.Add(item);
                }
            }

            // A VO with no write date keeps the current time set by m_mthClearView instead of
            // showing DateTime.MinValue.
            if (p_objVO.m_dtmWriteDate != DateTime.MinValue)
            {
                m_objViewer.dtpWtitedate.Value = p_objVO.m_dtmWriteDate;
            }

            m_objViewer.txtWeight.Focus();
        }

        /// <summary>
        /// 将输入域的数据设置到VO
        /// </summary>
        /// <param name="p_blnIsNew">是否是新纪录</param>
        /// <returns></returns>
        private clsVO_AidAnaPreopsVisits_obdatix m_objGetVOFromView(out bool p_blnIsNew)
        {
            // Set first because an out parameter must be assigned; it stays false unless the VO
            // has no open date yet.
            p_blnIsNew = false;
            //从当前的VO中获取主键信息
            clsVO_AidAnaPreopsVisits_obdatix objVO = this.m_objGetCurrentVO();


            // With no loaded VO there is nothing to fill, and the form's values are not turned
            // into a new object.
            if (objVO == null)
            {
                return null;
            }

            clsGetCurrentTime m_objGetTime = new clsGetCurrentTime();
            // One database timestamp is used both as the open date on insert and as the modify
            // date, so a newly inserted record has equal open and modify times.
            DateTime m_dtmDateTimeNow = m_objGetTime.m_dtmDateTimeNowFromDB();
            m_objGetTime = null;

            //设置附加信息编辑人员相关信息
            if (objVO.m_dtmOpenDate == DateTime.MinValue)
            {
                // An unset open date marks an unsaved record. It becomes an insert here, and the
                // creator is recorded as the logged-in employee from the global settings.
                p_blnIsNew = true;
                objVO.m_dtmOpenDate = m_dtmDateTimeNow;
                objVO.m_strCreateUserId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                objVO.m_strCreateUserName = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
            }
            // The modify fields are overwritten on every save, insert or update.
            objVO.m_dtmModifyDate = m_dtmDateTimeNow;
            objVO.m_strModifyUserId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            objVO.m_strModifyUserName = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;


            //获取输入域的数据
            objVO.m_strPatientName = m_objViewer.txtName.Text.Trim();
            // Sex starts empty and is set only when a button is checked, matching
            // m_mthSetVOToView.
            objVO.m_strSex = "";
            if (m_objViewer.rdbSex_M.Checked)
            {
                objVO.m_strSex = "男";
            }
            else if (m_objViewer.rdbSex_F.Checked)
            {
                objVO.m_strSex = "女";
            }
            objVO.m_strAge = m_objViewer.txtAge.Text.Trim();
            objVO.m_strWeight = m_objViewer.txtWeight.Text.Trim();
            objVO.m_strHeight = m_objViewer.txtHeight.Text.Trim();

            // The department id comes from the Tag set by m_mthSetVOToView, not from the visible
            // text.
            objVO.m_strDeptId = m_objViewer.txtDeptName.Tag.ToString().Trim();
            objVO.m_strDeptName = m_objViewer.txtDeptName.Text.Trim();
            objVO.m_strBedNo = m_objViewer.txtBedNo.Text.Trim();
            objVO.m_strInpatientId = m_objViewer.txtInPatientId.Text.Trim();


            objVO.m_strPreOpsDiag = m_objViewer.txtPreOpsDiag.Text.Trim();
            objVO.m_strOpsName = m_objViewer.txtOpsName.Text.Trim();


            // Each radio group becomes one integer: the number of the checked button, or 0 when
            // none is checked. The if/else order only matters if two buttons of a group were
            // checked at once, and then the lower number wins.
            if (m_objViewer.rdbShotcut_YS_01.Checked)
            {
                objVO.m_intShotcut_YS = 1;
            }
            else if (m_objViewer.rdbShotcut_YS_02.Checked)
            {
                objVO.m_intShotcut_YS = 2;
            }
            else if (m_objViewer.rdbShotcut_YS_03.Checked)
            {
                objVO.m_intShotcut_YS = 3;
            }
            else
            {
                objVO.m_intShotcut_YS = 0;
            }

            if (m_objViewer.rdbShotcut_HQ_01.Checked)
            {
                objVO.m_intShotcut_HQ = 1;
            }
            else if (m_objViewer.rdbShotcut_HQ_02.Checked)
            {
                objVO.m_intShotcut_HQ = 2;
            }
            else if (m_objViewer.rdbShotcut_HQ_03.Checked)
            {
                objVO.m_intShotcut_HQ = 3;
            }
            else
            {
                objVO.m_intShotcut_HQ = 0;
            }
            if (m_objViewer.rdbShotcut_MB_01.Checked)
            {
                objVO.m_intShotcut_MB = 1;
            }
            else if (m_objViewer.rdbShotcut_MB_02.Checked)
            {
                objVO.m_intShotcut_MB = 2;
            }
            else if (m_objViewer.rdbShotcut_MB_03.Checked)
            {
                objVO.m_intShotcut_MB = 3;
            }
            else
            {
                objVO.m_intShotcut_MB = 0;
            }
            if (m_objViewer.rdbShotcut_PF_01.Checked)
            {
                objVO.m_intShotcut_PF = 1;
            }
            else if (m_objViewer.rdbShotcut_PF_02.Checked)
            {
                objVO.m_intShotcut_PF = 2;
            }
            else if (m_objViewer.rdbShotcut_PF_03.Checked)
            {
                objVO.m_intShotcut_PF = 3;
            }
            else
            {
                objVO.m_intShotcut_PF = 0;
            }
            if (m_objViewer.rdbShotcut_PW_01.Checked)
            {
                objVO.m_intShotcut_PW = 1;
            }
            else if (m_objViewer.rdbShotcut_PW_02.Checked)
            {
                objVO.m_intShotcut_PW = 2;
            }
            else if (m_objViewer.rdbShotcut_PW_03.Checked)
            {
                objVO.m_intShotcut_PW = 3;
            }
            else
            {
                objVO.m_intShotcut_PW = 0;
            }
            if (m_objViewer.rdbShotcut_WQ_01.Checked)
            {
                objVO.m_intShotcut_WQ = 1;
            }
            else if (m_objViewer.rdbShotcut_WQ_02.Checked)
            {
                objVO.m_intShotcut_WQ = 2;
            }
            else if (m_objViewer.rdbShotcut_WQ_03.Checked)
            {
                objVO.m_intShotcut_WQ = 3;
            }
            else
            {
                objVO.m_intShotcut_WQ = 0;
            }
            if (m_objViewer.rdbShotcut_TMK_01.Checked)
            {
                objVO.m_intShotcut_TMK = 1;
            }
            else if (m_objViewer.rdbShotcut_TMK_02.Checked)
            {
                objVO.m_intShotcut_TMK = 2;
            }
            else
            {
                objVO.m_intShotcut_TMK = 0;
            }


            if (m_objViewer.rdbOutRoomTreat_YTTD_01.Checked)
            {
                objVO.m_intOutRoomTreat_YTTD = 1;
            }
            else if (m_objViewer.rdbOutRoomTreat_YTTD_02.Checked)
            {
                objVO.m_intOutRoomTreat_YTTD = 2;
            }
            else
            {
                objVO.m_intOutRoomTreat_YTTD = 0;
            }
            if (m_objViewer.rdbOutRoomTreat_YTLX_01.Checked)
            {
                objVO.m_intOutRoomTreat_YTLX = 1;
            }
            else if (m_objViewer.rdbOutRoomTreat_YTLX_02.Checked)
            {
                objVO.m_intOutRoomTreat_YTLX = 2;
            }
            else if (m_objViewer.rdbOutRoomTreat_YTLX_03.Checked)
            {
                objVO.m_intOutRoomTreat_YTLX = 3;
            }
            else
            {
                objVO.m_intOutRoomTreat_YTLX = 0;
            }


            // These readings are trimmed but not validated, and empty strings are stored as they
            // are.
            objVO.m_strInRoomCheck_XYLeft = m_objViewer.txtInRoomCheck_XYLeft.Text.Trim();
            objVO.m_strInRoomCheck_XYRight = m_objViewer.txtInRoomCheck_XYRight.Text.Trim();
            objVO.m_strInRoomCheck_XL = m_objViewer.txtInRoomCheck_XL.Text.Trim();
            objVO.m_strInRoomCheck_HQ = m_objViewer.txtInRoomCheck_HQ.Text.Trim();
            objVO.m_strInRoomCheck_TW = m_objViewer.txtInRoomCheck_TW.Text.Trim();




            // The memo is kept only with button 2; button 1 or no selection stores an empty memo.
            // For example, QD_01 checked with "x" typed in the memo box saves QD as 1 and the memo
            // as "".
            if (m_objViewer.rdbInRoomCheck_QD_01.Checked)
            {
                objVO.m_intInRoomCheck_QD = 1;
                objVO.m_strInRoomCheck_QDMemo = "";
            }
            else if (m_objViewer.rdbInRoomCheck_QD_02.Checked)
            {
                objVO.m_intInRoomCheck_QD = 2;
                objVO.m_strInRoomCheck_QDMemo = m_objViewer.txtInRoomCheck_QDMemo.Text.Trim();
            }
            else
            {
                objVO.m_intInRoomCheck_QD = 0;
                objVO.m_strInRoomCheck_QDMemo = "";
            }

            if (m_objViewer.rdbInRoomCheck_HQ_01.Checked)
            {
                objVO.m_intInRoomCheck_HQ = 1;
                objVO.m_strInRoomCheck_HQMemo = "";
            }
            else if (m_objViewer.rdbInRoomCheck_HQ_02.Checked)
            {
                objVO.m_intInRoomCheck_HQ = 2;
                objVO.m_strInRoomCheck_HQMemo = m_objViewer.txtInRoomCheck_HQMemo.Text.Trim();
            }
            else
            {
                objVO.m_intInRoomCheck_HQ = 0;
                objVO.m_strInRoomCheck_HQMemo = "";
            }

            if (m_objViewer.rdbInRoomCheck_XH_01.Checked)
            {
                objVO.m_intInRoomCheck_XH = 1;
                objVO.m_strInRoomCheck_XHMemo = "";
            }
            else if (m_objViewer.rdbInRoomCheck_XH_02.Checked)
            {
                objVO.m_intInRoomCheck_XH = 2;
                objVO.m_strInRoomCheck_XHMemo = m_objViewer.txtInRoomCheck_XHMemo.Text.Trim();
            }
            else
            {
                objVO.m_intInRoomCheck_XH = 0;
                objVO.m_strInRoomCheck_XHMemo = "";
            }



            if (m_objViewer.rdbAidCheck_XCG_01.Checked)
            {
                objVO.m_intAidCheck_XCG = 1;
            }
            else if (m_objViewer.rdbAidCheck_XCG_02.Checked)
            {
                objVO.m_intAidCheck_XCG = 2;
            }
            else if (m_objViewer.rdbAidCheck_XCG_03.Checked)
            {
                objVO.m_intAidCheck_XCG = 3;
            }
            else
            {
                objVO.m_intAidCheck_XCG = 0;
            }


            if (m_objViewer.rdbAidCheck_NXGN_01.Checked)
            {
                objVO.m_intAidCheck_NXGN = 1;
            }
            else if (m_objViewer.rdbAidCheck_NXGN_02.Checked)
            {
                objVO.m_intAidCheck_NXGN = 2;
            }
            else if (m_objViewer.rdbAidCheck_NXGN_03.Checked)
            {
                objVO.m_intAidCheck_NXGN = 3;
            }
            else
            {
                objVO.m_intAidCheck_NXGN = 0;
            }

            if (m_objViewer.rdbAidCheck_GGN_01.Checked)
            {
                objVO.m_intAidCheck_GGN = 1;
            }
            else if (m_objViewer.rdbAidCheck_GGN_02.Checked)
            {
                objVO.m_intAidCheck_GGN = 2;
            }
            else if (m_objViewer.rdbAidCheck_GGN_03.Checked)
            {
                objVO.m_intAidCheck_GGN = 3;
            }
            else
            {
                objVO.m_intAidCheck_GGN = 0;
            }

            if (m_objViewer.rdbAidCheck_XQFX_01.Checked)
            {
                objVO.m_intAidCheck_XQFX = 1;
            }
            else if (m_objViewer.rdbAidCheck_XQFX_02.Checked)
            {
                objVO.m_intAidCheck_XQFX = 2;
            }
            else if (m_objViewer.rdbAidCheck_XQFX_03.Checked)
            {
                objVO.m_intAidCheck_XQFX = 3;
            }
            else
            {
                objVO.m_intAidCheck_XQFX = 0;
            }

            if (m_objViewer.rdbAidCheck_DJZ_01.Checked)
            {
                objVO.m_intAidCheck_DJZ = 1;
            }
            else if (m_objViewer.rdbAidCheck_DJZ_02.Checked)
            {
                objVO.m_intAidCheck_DJZ = 2;
            }
            else if (m_objViewer.rdbAidCheck_DJZ_03.Checked)
            {
                objVO.m_intAidCheck_DJZ = 3;
            }
            else
            {
                objVO.m_intAidCheck_DJZ = 0;
            }

            if (m_objViewer.rdbAidCheck_XT_01.Checked)
            {
                objVO.m_intAidCheck_XT = 1;
            }
            else if (m_objViewer.rdbAidCheck_XT_02.Checked)
            {
                objVO.m_intAidCheck_XT = 2;
            }
            else if (m_objViewer.rdbAidCheck_XT_03.Checked)
            {
                objVO.m_intAidCheck_XT = 3;
            }
            else
            {
                objVO.m_intAidCheck_XT = 0;
            }

            if (m_objViewer.rdbAidCheck_SGN_01.Checked)
            {
                objVO.m_intAidCheck_SGN = 1;
            }
            else if (m_objViewer.rdbAidCheck_SGN_02.Checked)
            {
                objVO.m_intAidCheck_SGN = 2;
            }
            else if (m_objViewer.rdbAidCheck_SGN_03.Checked)
            {
                objVO.m_intAidCheck_SGN = 3;
            }
            else
            {
                objVO.m_intAidCheck_SGN = 0;
            }


            // Stored exactly as typed, surrounding spaces included; m_blnCheck only rejects it
            // when the trimmed text is empty.
            objVO.m_strAsa_AsaLevel = m_objViewer.txtAsa_AsaLevel.Text;


            if (m_objViewer.rdbAsa_CGNDPG_01.Checked)
            {
                objVO.m_intAsa_CGNDPG = 1;
            }
            else if (m_objViewer.rdbAsa_CGNDPG_02.Checked)
            {
                objVO.m_intAsa_CGNDPG = 2;
            }
            else if (m_objViewer.rdbAsa_CGNDPG_03.Checked)
            {
                objVO.m_intAsa_CGNDPG = 3;
            }
            else if (m_objViewer.rdbAsa_CGNDPG_04.Checked)
            {
                objVO.m_intAsa_CGNDPG = 4;
            }
            else
            {
                objVO.m_intAsa_CGNDPG = 0;
            }


            objVO.m_strAnaPlan_MZFH = m_objViewer.txtAnaPlan_MZFH.Text;


            // Only button 3 keeps the memo, stored untrimmed; buttons 1 and 2 or no selection
            // store an empty memo.
            if (m_objViewer.rdbAnaplan_SSYD_01.Checked)
            {
                objVO.m_intAnaPlan_SSYD = 1;
                objVO.m_strAnaPlan_SSYDMemo = "";
            }
            else if (m_objViewer.rdbAnaplan_SSYD_02.Checked)
            {
                objVO.m_intAnaPlan_SSYD = 2;
                objVO.m_strAnaPlan_SSYDMemo = "";
            }
            else if (m_objViewer.rdbAnaplan_SSYD_03.Checked)
            {
                objVO.m_intAnaPlan_SSYD = 3;
                objVO.m_strAnaPlan_SSYDMemo = m_objViewer.txtAnaplan_SSYDMemo.Text;
            }
            else
            {
                objVO.m_intAnaPlan_SSYD = 0;
                objVO.m_strAnaPlan_SSYDMemo = "";
            }


            // The signer records are rebuilt from the list on every save and carry this VO's
            // register id.
            objVO.objSignerArr = this.m_lstGetSign(m_objViewer.lsvSequence, objVO.m_strRegisterId);
            if (m_objViewer.btnShowSequence.Tag != null)
            {
                // A Tag that does not parse sets m_lngSequence to 0, because TryParse writes 0 on
                // failure; a null Tag leaves the loaded value unchanged.
                long.TryParse(m_objViewer.btnShowSequence.Tag.ToString().Trim(), out objVO.m_lngSequence);
            }

            // The write date is whatever the date picker shows, which need not be the moment of
            // the save.
            objVO.m_dtmWriteDate = m_objViewer.dtpWtitedate.Value;


            return objVO;
        }



        /// <summary>
        /// 获取医师签名实体
        /// </summary>
        /// <param name="p_lsvSequence">医师列表</param>
        /// <param name="p_strRegisterId">住院登记号</param>
        /// <returns></returns>
        private List<clsEmrSigns_VO> m_lstGetSign(ListView p_lsvSequence, string p_strRegisterId)
        {
            // Builds one signer record per list item in list order, so the saved order follows the
            // on-screen order.
            List<clsEmrSigns_VO> lstSigner = new List<clsEmrSigns_VO>();

            // The count is read once; the loop does not change the list.
            int INT_SINGERCOUNT = p_lsvSequence.Items.Count;
            for (int i = 0; i < INT_SINGERCOUNT; i++)
            {
                clsEmrSigns_VO objSigner = new clsEmrSigns_VO();
                objSigner.objEmployee = new clsEmrEmployeeBase_VO();
                // The employee comes from the item's Tag; an item whose Tag is not an employee VO
                // yields a signer with a null employee.
                objSigner.objEmployee = p_lsvSequence.Items[i].Tag as clsEmrEmployeeBase_VO;
                // Every signer gets this fixed control name, this form's Name as its form id, and
                // the register id passed in.
                objSigner.controlName = "frmAidAnaPreopsVisits_obdatix.lsvSequence";
                objSigner.m_strFORMID_VCHR = m_objViewer.Name;
                objSigner.m_strREGISTERID_CHR = p_strRegisterId;
                lstSigner.Add(objSigner);
            }
            return lstSigner;
        }

        /// <summary>
        /// 获取当前VO
        /// </summary>
        /// <returns></returns>
        private clsVO_AidAnaPreopsVisits_obdatix m_objGetCurrentVO()
        {
            // The current VO lives in the name box's Tag; any object of another type there reads
            // as null.
            return m_objViewer.txtName.Tag as clsVO_AidAnaPreopsVisits_obdatix;
        }

        /// <summary>
        /// 设置当前VO
        /// </summary>
        /// <param name="p_objVO"></param>
        private void m_mthSetCurrentVO(clsVO_AidAnaPreopsVisits_obdatix p_objVO)
        {
            // Every change to the current VO in this class goes through here.
            m_objViewer.txtName.Tag = p_objVO;
        }



        /// <summary>
        /// 判断是否有已存储的数据
        /// </summary>
        /// <returns></returns>
        private bool m_blnIsHaveSaveData()
        {
            clsVO_AidAnaPreopsVisits_obdatix objVO = this.m_objGetCurrentVO();
            // Stored means loaded and with an open date. A VO from m_objCreateDefaultVO, which
            // never assigns an open date, does not count until a save succeeds.
            if (objVO != null && objVO.m_dtmOpenDate != DateTime.MinValue)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 转义打印文本中的特殊字符
        /// </summary>
        /// <param name="p_strText"></param>
        /// <returns></returns>
        private static string m_strEscape(string p_strText)
        {
            // Null becomes an empty string, so a missing field prints as blank text.
            if (p_strText == null)
            {
                return "";
            }
            // Inside a Modify expression the value sits between single quotes and the tilde is the
            // escape character, so tildes are doubled first and then each apostrophe gets a tilde.
            // For example, a~b'c becomes a~~b~'c. Doing apostrophes first would turn the inserted
            // ~' into ~~', which ends the quoted string early.
            return p_strText.Replace("~", "~~").Replace("'", "~'");
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="p_blnIsPreview"></param>
        internal void m_mthPrint(bool p_blnIsPreview)
        {
            // The printout is built from the current VO, not from the form's controls, so edits
            // made since the last save do not appear on it.
            if (m_blnIsHaveSaveData() == false)
            {
                clsMessageBox.Show("请选保存数据。");
                return;
            }

            clsVO_AidAnaPreopsVisits_obdatix objVO = this.m_objGetCurrentVO();

            DataWindowControl objDwc = m_objViewer.dwcView;
            // The layout comes from the library found under the "ana.scheduling" key, using the
            // DataWindow object named just below.
            objDwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ana.scheduling");
            // Clearing the object before assigning the name reloads the layout on each print, so
            // text set by an earlier print's Modify calls does not carry over; this matters
            // because only checked options get a mark below.
            objDwc.DataWindowObject = null;
            objDwc.DataWindowObject = "ana_aidanapreopsvisits_obdatix";

            // Each radio group prints as a check mark in the text object of its chosen option;
            // options that were not chosen keep the layout's own text.
            char chrCheckSign = '√';
            // Every free-text value passes through m_strEscape before it goes into the quoted
            // Modify expression.
            objDwc.Modify("t_name.text='" + m_strEscape(objVO.m_strPatientName) + "'");
            switch (objVO.m_strSex.Trim())
            {
                case "男":
                    objDwc.Modify("t_sex_m.text='" + chrCheckSign + "'");
                    break;
                case "女":
                    objDwc.Modify("t_sex_f.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }

            objDwc.Modify("t_age.text='" + m_strEscape(objVO.m_strAge) + "'");
            objDwc.Modify("t_weight.text='" + m_strEscape(objVO.m_strWeight) + "'");
            objDwc.Modify("t_height.text='" + m_strEscape(objVO.m_strHeight) + "'");

            objDwc.Modify("t_deptname.text='" + m_strEscape(objVO.m_strDeptName) + "'");
            objDwc.Modify("t_bedno.text='" + m_strEscape(objVO.m_strBedNo) + "'");
            objDwc.Modify("t_inpatientid.text='" + m_strEscape(objVO.m_strInpatientId) + "'");

            objDwc.Modify("t_preopsdiag.text='" + m_strEscape(objVO.m_strPreOpsDiag) + "'");
            objDwc.Modify("t_opsname.text='" + m_strEscape(objVO.m_strOpsName) + "'");



            // The numbering matches the screen: value n marks the _0n text object, and 0 prints no
            // mark for that group.
            switch (objVO.m_intShotcut_YS)
            {
                case 1:
                    objDwc.Modify("t_shotcut_ys_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_shotcut_ys_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_shotcut_ys_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            switch (objVO.m_intShotcut_HQ)
            {
                case 1:
                    objDwc.Modify("t_shotcut_hq_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_shotcut_hq_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_shotcut_hq_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            switch (objVO.m_intShotcut_MB)
            {
                case 1:
                    objDwc.Modify("t_shotcut_mb_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_shotcut_mb_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_shotcut_mb_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            switch (objVO.m_intShotcut_PF)
            {
                case 1:
                    objDwc.Modify("t_shotcut_pf_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_shotcut_pf_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_shotcut_pf_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            switch (objVO.m_intShotcut_PW)
            {
                case 1:
                    objDwc.Modify("t_shotcut_pw_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_shotcut_pw_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_shotcut_pw_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            switch (objVO.m_intShotcut_WQ)
            {
                case 1:
                    objDwc.Modify("t_shotcut_wq_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_shotcut_wq_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_shotcut_wq_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            switch (objVO.m_intShotcut_TMK)
            {
                case 1:
                    objDwc.Modify("t_shotcut_tmk_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_shotcut_tmk_02.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }

            // The out-of-room groups print the same way, with two and three options.
            switch (objVO.m_intOutRoomTreat_YTTD)
            {
                case 1:
                    objDwc.Modify("t_outroomtreat_yttd_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_outroomtreat_yttd_02.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            switch (objVO.m_intOutRoomTreat_YTLX)
            {
                case 1:
                    objDwc.Modify("t_outroomtreat_ytlx_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_outroomtreat_ytlx_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_outroomtreat_ytlx_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }

            // The readings print as stored, escaped but not reformatted.
            objDwc.Modify("t_inroomcheck_xyleft.text='" + m_strEscape(objVO.m_strInRoomCheck_XYLeft) + "'");
            objDwc.Modify("t_inroomcheck_xyright.text='" + m_strEscape(objVO.m_strInRoomCheck_XYRight) + "'");
            objDwc.Modify("t_inroomcheck_xl.text='" + m_strEscape(objVO.m_strInRoomCheck_XL) + "'");
            objDwc.Modify("t_inroomcheck_hq.text='" + m_strEscape(objVO.m_strInRoomCheck_HQ) + "'");
            objDwc.Modify("t_inroomcheck_tw.text='" + m_strEscape(objVO.m_strInRoomCheck_TW) + "'");

            switch (objVO.m_intInRoomCheck_QD)
            {
                case 1:
                    objDwc.Modify("t_inroomcheck_qd_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_inroomcheck_qd_02.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            // The memo is printed even when empty; because m_objGetVOFromView blanks it unless
            // button 2 was checked, it often prints as empty text.
            objDwc.Modify("t_inroomcheck_qdmemo.text='" + m_strEscape(objVO.m_strInRoomCheck_QDMemo) + "'");

            switch (objVO.m_intInRoomCheck_HQ)
            {
                case 1:
                    objDwc.Modify("t_inroomcheck_hq_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_inroomcheck_hq_02.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            objDwc.Modify("t_inroomcheck_hqmemo.text='" + m_strEscape(objVO.m_strInRoomCheck_HQMemo) + "'");

            switch (objVO.m_intInRoomCheck_XH)
            {
                case 1:
                    objDwc.Modify("t_inroomcheck_xh_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_inroomcheck_xh_02.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            objDwc.Modify("t_inroomcheck_xhmemo.text='" + m_strEscape(objVO.m_strInRoomCheck_XHMemo) + "'");

            switch (objVO.m_intAidCheck_XCG)
            {
                case 1:
                    objDwc.Modify("t_aidcheck_xcg_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_aidcheck_xcg_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_aidcheck_xcg_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            switch (objVO.m_intAidCheck_NXGN)
            {
                case 1:
                    objDwc.Modify("t_aidcheck_nxgn_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_aidcheck_nxgn_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_aidcheck_nxgn_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            switch (objVO.m_intAidCheck_GGN)
            {
                case 1:
                    objDwc.Modify("t_aidcheck_ggn_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_aidcheck_ggn_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_aidcheck_ggn_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            switch (objVO.m_intAidCheck_XQFX)
            {
                case 1:
                    objDwc.Modify("t_aidcheck_xqfx_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_aidcheck_xqfx_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_aidcheck_xqfx_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            switch (objVO.m_intAidCheck_DJZ)
            {
                case 1:
                    objDwc.Modify("t_aidcheck_djz_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_aidcheck_djz_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_aidcheck_djz_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            switch (objVO.m_intAidCheck_XT)
            {
                case 1:
                    objDwc.Modify("t_aidcheck_xt_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_aidcheck_xt_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_aidcheck_xt_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            switch (objVO.m_intAidCheck_SGN)
            {
                case 1:
                    objDwc.Modify("t_aidcheck_sgn_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_aidcheck_sgn_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_aidcheck_sgn_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }

            // Printed as stored, including any spaces it was saved with.
            objDwc.Modify("t_asa_asalevel.text='" + m_strEscape(objVO.m_strAsa_AsaLevel) + "'");


            switch (objVO.m_intAsa_CGNDPG)
            {
                case 1:
                    objDwc.Modify("t_asa_cgndpg_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_asa_cgndpg_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_asa_cgndpg_03.text='" + chrCheckSign + "'");
                    break;
                case 4:
                    objDwc.Modify("t_asa_cgndpg_04.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }


            objDwc.Modify("t_anaplan_mzfh.text='" + m_strEscape(objVO.m_strAnaPlan_MZFH) + "'");

            switch (objVO.m_intAnaPlan_SSYD)
            {
                case 1:
                    objDwc.Modify("t_anaplan_ssyd_01.text='" + chrCheckSign + "'");
                    break;
                case 2:
                    objDwc.Modify("t_anaplan_ssyd_02.text='" + chrCheckSign + "'");
                    break;
                case 3:
                    objDwc.Modify("t_anaplan_ssyd_03.text='" + chrCheckSign + "'");
                    break;
                default:
                    break;
            }
            objDwc.Modify("t_anaplan_ssydmemo.text='" + m_strEscape(objVO.m_strAnaPlan_SSYDMemo) + "'");


            StringBuilder stb = new StringBuilder(64);
            // Signers print in list order as rank, a space and last name, each followed by six
            // spaces, and the trailing spaces are trimmed. Two signers give "rankA nameA
            // rankB nameB".
            foreach (clsEmrSigns_VO var in objVO.objSignerArr)
            {
                stb.Append(var.objEmployee.m_strTECHNICALRANK_CHR).Append(" ")
                   .Append(var.objEmployee.m_strLASTNAME_VCHR).Append("      ");
            }
            // The label text is fixed and is not escaped; only the joined names pass through
            // m_strEscape.
            objDwc.Modify("t_sequence.text='医师签名： " + m_strEscape(stb.ToString().Trim()) + "'");
            stb = null;


            // With no write date, the layout's own date text stays in place.
            if (objVO.m_dtmWriteDate != DateTime.MinValue)
            {
                // Prints the year, month, day, hour on a 24-hour clock and minute, each followed
                // by its Chinese unit character.
                objDwc.Modify("t_wtitedate.text='日期： " + objVO.m_dtmWriteDate.ToString("yyyy 年 MM 月 dd 日 HH 时 mm 分") + "'");
            }


            if (p_blnIsPreview)
            {
                // Preview opens the print dialog modally over the form; without preview the
                // DataWindow prints straight away with no dialog.
                frmPrintDialog frmDlg = new frmPrintDialog(objDwc);
                frmDlg.ShowDialog(m_objViewer);
                frmDlg = null;
            }
            else
            {
                objDwc.Print();
            }
        }
    }
}
