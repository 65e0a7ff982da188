/*
 * Loads booking orders into the patient list view of the booking management form and handles the
 * list's buttons and selection events. m_mthFilterRecordListview and m_mthRefresh both ask the
 * clsControlPacsBookingManage controller for a DataTable. They choose its arguments from the three
 * patient-status radio buttons and the category combo. m_mthFilterRecordListview passes the rows
 * to m_mthFillListView, which filters them and builds the full column layout, while m_mthRefresh
 * writes its own shorter layout. Each list item carries a clsPacsBookingOrder in its Tag, dtBegin
 * and dtEnd are overwritten by whichever loader runs last, and several handlers write the item
 * count to label2 once the list has changed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pacs.Control.Gui;
using jalmeDor.Pacs.Control;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pacs.Base.Gui;

namespace jalmeDor.Pacs.Opr.Register.Gui
{
    public partial class frmPacsBookingManage : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region//病理专用
        /// <summary>
        /// Appends one list item for each row that passes three filters: the patient-type combo, a
        /// Status of "3", and the status radio buttons. Items are added to whatever lsvPatient
        /// already holds; the caller shown, m_mthFilterRecordListview, clears the list first. The
        /// order in which sub-items are added here is the column layout that the list's headers
        /// must follow.
        /// </summary>
        private void m_mthFillListView(DataTable dtbBooking)
        {
            clsPacsBookingOrder[] s_objResultOrderArr = null;
            s_objResultOrderArr = new clsPacsBookingOrder[dtbBooking.Rows.Count];
            DataRow dr = null;
            clsPacsBookingOrder obj = null;
            for (int i = 0; i < dtbBooking.Rows.Count; i++)
            {
                dr = dtbBooking.Rows[i];
                obj = s_objResultOrderArr[i];
                // Patient-type filter: an empty or "全部" combo text lets every row through; any
                // other text is mapped to a source code, and rows whose trimmed sysfrom_int
                // differs are skipped.
                if (!string.IsNullOrEmpty(m_cboPatientType.Text.Trim()))
                {
                    if (m_cboPatientType.Text.Trim() != "全部")
                    {
                        string strSysFrom = "";
                        // 门诊 maps to "1", 住院 to "2" and 体检 to "4". Any other text leaves the code
                        // empty, so only rows with an empty sysfrom_int pass. For example,
                        // choosing 住院 keeps a row with sysfrom_int "2" and drops one with "1".
                        switch (m_cboPatientType.Text)
                        {
                            case "门诊":
                                strSysFrom = "1";
                                break;
                            case "住院":
                                strSysFrom = "2";
                                break;
                            case "体检":
                                strSysFrom = "4";
                                break;
                        }
                        if (strSysFrom != dr["sysfrom_int"].ToString().Trim())
                        {
                            continue;
                        }
                    }
                }
                // A new order object is built for each kept row. String fields are trimmed column
                // text, DBNull integer columns become 0, and a DBNull MODIFY_DAT becomes an empty
                // string.
                obj = new clsPacsBookingOrder();
                obj.m_strSysFrom =dr["sysfrom_int"].ToString().Trim();
                obj.m_strORDER_ID_CHR = dr["ORDER_ID_CHR"].ToString().Trim();
                obj.m_strStatus = dr["Status"].ToString().Trim();

                // Rows with Status "3" are dropped before any other field is read, whichever radio
                // button is checked.
                if (obj.m_strStatus == "3")
                {
                    continue;
                }
                if (dr["MODIFY_DAT"] == System.DBNull.Value)
                {
                    obj.m_strMODIFY_DAT = "";
                }
                else
                {
                    // HH in the format gives 24-hour time, so a modify time of 3:05:07 in the
                    // afternoon is stored as 15:05:07.
                    obj.m_strMODIFY_DAT = System.Convert.ToDateTime(dtbBooking.Rows[i]["MODIFY_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                }

                obj.m_strCATEGORY_ID_CHR = dtbBooking.Rows[i]["CATEGORY_ID_CHR"].ToString().Trim();
                obj.m_strPART_ID_CHR = dtbBooking.Rows[i]["PART_ID_CHR"].ToString().Trim();
                if (dr["SEQ_ORDER_INT"] == System.DBNull.Value)
                {
                    obj.m_intSEQ_ORDER_INT = 0;
                }
                else
                {
                    // Integer columns are converted from their trimmed text, so " 12 " becomes 12.
                    // Text that is not a whole number makes Convert.ToInt32 throw a
                    // FormatException.
                    obj.m_intSEQ_ORDER_INT =System.Convert.ToInt32( dr["SEQ_ORDER_INT"].ToString().Trim());
                }
                obj.m_strPATIENT_ID_CHR = dr["PATIENT_ID_CHR"].ToString().Trim();
                obj.m_strPATIENT_NO_CHR = dr["PATIENT_NO_CHR"].ToString().Trim();
                obj.m_strDEPT_ID_CHR = dr["DEPT_ID_CHR"].ToString().Trim();
                obj.m_strCHECK_DATE_DAT = System.Convert.ToDateTime(dr["CHECK_DATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                if (dr["CHECK_FLAG_INT"] == System.DBNull.Value)
                {
                    obj.m_intCHECK_FLAG_INT = 0;
                }
                else
                {
                    obj.m_intCHECK_FLAG_INT = System.Convert.ToInt32(dr["CHECK_FLAG_INT"].ToString().Trim());
                }
                if (dr["PSTATUS_INT"] == System.DBNull.Value)
                {
                    obj.m_intPSTATUS_INT = 0;
                }
                else
                {
                    obj.m_intPSTATUS_INT = System.Convert.ToInt32(dr["PSTATUS_INT"].ToString().Trim());
                }
                obj.m_strREMARK_VCHR = dr["REMARK_VCHR"].ToString().Trim();
                obj.m_strAPP_ORDER_ID_CHR =dr["APP_ORDER_ID_CHR"].ToString().Trim();
                if (dr["APP_ORDER_FLAG_INT"] == System.DBNull.Value)
                {
                    obj.m_intAPP_ORDER_FLAG_INT = 0;
                }
                else
                {
                    obj.m_intAPP_ORDER_FLAG_INT = System.Convert.ToInt32(dr["APP_ORDER_FLAG_INT"].ToString().Trim());
                }
                obj.m_strORDER_NO_VCHR = dr["ORDER_NO_VCHR"].ToString().Trim();
                obj.m_strOPERATOR_ID_CHR = dr["OPERATOR_ID_CHR"].ToString().Trim();
                obj.m_strDEPT_NAME_VCHR = dr["DEPT_NAME_VCHR"].ToString().Trim();
                obj.m_strPATIENT_NAME_VCHR = dr["PATIENT_NAME_VCHR"].ToString().Trim();
                obj.m_strDOCTOR_ID_CHR = dr["DOCTOR_ID_CHR"].ToString().Trim();
                obj.m_strDOCTOR_NAME_VCHR = dr["DOCTOR_NAME_VCHR"].ToString().Trim();
                obj.m_strINPATIENT_NO_CHR = dr["INPATIENT_NO_CHR"].ToString().Trim();
                obj.m_strSEX_CHR = dr["SEX_CHR"].ToString().Trim();
                obj.m_strBEDNO_CHR = dr["BEDNO_CHR"].ToString().Trim();
                obj.m_strAGE_CHR = dr["AGE_CHR"].ToString().Trim();
                obj.m_strStudyUID = dr["STUDYUID"].ToString().Trim();
                obj.m_strCLINICDIANOSE_VCHR = dr["CLINICDIANOSE_VCHR"].ToString().Trim();
                // execdeptid, hjalririaid_chr, EXAMINEPROMPT, SCHEPROSTEPID_CHR, sysfrom_int and
                // the technician name are stored on the order only by this method; orders built by
                // m_mthRefresh leave these fields unset.
                obj.m_strExecDeptid = dr["execdeptid"].ToString().Trim();
                obj.m_strHjalririaid_chr = dr["hjalririaid_chr"].ToString().Trim();
                if (dr["EXPOSAL_TIMES"] == System.DBNull.Value)
                {
                    obj.m_intEXPOSAL_TIMES = 0;
                }
                else
                {
                    obj.m_intEXPOSAL_TIMES = System.Convert.ToInt32(dr["EXPOSAL_TIMES"].ToString().Trim());
                }
                obj.m_strMACHINE_ID = dr["MACHINE_ID"].ToString().Trim();
                obj.m_strReportID = dr["REPORTID"].ToString().Trim();// 检查报告
                obj.m_strResultReport_VCHR = dr["EXAMINEPROMPT"].ToString().Trim();// 检查提示
                obj.m_strScheprostepId_CHR = dr["SCHEPROSTEPID_CHR"].ToString().Trim();
                obj.m_strTechDoctorName = dr["techdoctor_name_vchr"].ToString().Trim(); //技师姓名

                // The first column shows a status label derived from Status and PSTATUS_INT. The
                // radio-button filter below compares these exact strings, so renaming a label
                // changes which rows each radio button keeps.
                ListViewItem itmTemp = new ListViewItem();
                // With a non-empty Status, 1 gives 正查 and 2 gives 完成. Any other number gives 完成
                // only when PSTATUS_INT is 2, and otherwise leaves the label empty. With an empty
                // Status, PSTATUS_INT 3 gives 已拍 and anything else gives 待查. For example, Status
                // "" with PSTATUS_INT 1 shows 待查, and Status "5" with PSTATUS_INT 1 shows no
                // label.
                if ( obj.m_strStatus != "")
                {
                    int iStatus = Convert.ToInt32(obj.m_strStatus);
                    if (iStatus == 1)
                    {
                        itmTemp.Text = "正查";
                    }
                    else if (iStatus == 2)
                    {
                        itmTemp.Text = "完成";
                    }
                    else if (obj.m_intPSTATUS_INT == 2)
                    {
                        itmTemp.Text = "完成";
                    }
                }
                else
                {
                    if (obj.m_intPSTATUS_INT == 3)
                    {
                        itmTemp.Text = "已拍";
                    }
                    else
                    {
                        itmTemp.Text = "待查";
                    }
                }
                
                // The status filter is applied after the query. The waiting button keeps only 待查
                // rows. The checked button drops 待查 and 正查, so it keeps 完成, 已拍 and unlabeled rows.
                // The all-patients button applies no filter here.
                if (rdbWaitCheckPatient.Checked)
                {
                    if (itmTemp.Text != "待查")
                    {
                        continue;
                    }
                }
                else if (rdbHaveCheckPatient.Checked)
                {
                    if (itmTemp.Text == "待查" || itmTemp.Text == "正查")
                    {
                        continue;
                    }
                }
                // The technician column is added only for this derive version or hjalriria. Every
                // later cell shifts one column right, so the list's column headers must match the
                // same condition.
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Nanjing) ||
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Dornezo)
                {
                    itmTemp.SubItems.Add(dr["techdoctor_name_vchr"].ToString().Trim());//技师
                }
                // On DBNull each text column adds an empty cell, so every column after it stays in
                // place. The order is order number, patient number, name, sex, age, part,
                // inpatient number, bed, department, doctor, check date and examine prompt.
                if (!(dr["ORDER_NO_VCHR"] == System.DBNull.Value))
                {
                    itmTemp.SubItems.Add(dr["ORDER_NO_VCHR"].ToString().Trim());
                }
                else
                {
                    itmTemp.SubItems.Add("");
                }
                if (!(dr["patient_no_chr"] == System.DBNull.Value))
                {
                    itmTemp.SubItems.Add(dr["patient_no_chr"].ToString().Trim());
                }
                else
                {
                    itmTemp.SubItems.Add("");
                }
                if (!(dr["PATIENT_NAME_VCHR"] == System.DBNull.Value))
                {
                    itmTemp.SubItems.Add(dr["PATIENT_NAME_VCHR"].ToString().Trim());
                }
                else
                {
                    itmTemp.SubItems.Add("");
                }
                if (!(dr["SEX_CHR"] == System.DBNull.Value))
                {
                    itmTemp.SubItems.Add(dr["SEX_CHR"].ToString().Trim());
                }
                else
                {
                    itmTemp.SubItems.Add("");
                }
                if (!(dr["AGE_CHR"] == System.DBNull.Value))
                {
                    itmTemp.SubItems.Add(dr["AGE_CHR"].ToString().Trim());
                }
                else
                {
                    itmTemp.SubItems.Add("");
                }
                if (!(dr["part_vchr"] == System.DBNull.Value))
                {
                    itmTemp.SubItems.Add(dr["part_vchr"].ToString().Trim());
                }
                else
                {
                    itmTemp.SubItems.Add("");
                }
                if (!(dr["INPATIENT_NO_CHR"] == System.DBNull.Value))
                {
                    itmTemp.SubItems.Add(dr["INPATIENT_NO_CHR"].ToString().Trim());
                }
                else
                {
                    itmTemp.SubItems.Add("");
                }
                if (!(dr["BEDNO_CHR"] == System.DBNull.Value))
                {
                    itmTemp.SubItems.Add(dr["BEDNO_CHR"].ToString().Trim());
                }
                else
                {
                    itmTemp.SubItems.Add("");
                }
                if (!(dr["DEPT_NAME_VCHR"] == System.DBNull.Value))
                {
                    itmTemp.SubItems.Add(dr["DEPT_NAME_VCHR"].ToString().Trim());
                }
                else
                {
                    itmTemp.SubItems.Add("");
                }
                if (!(dr["DOCTOR_NAME_VCHR"] == System.DBNull.Value))
                {
                    itmTemp.SubItems.Add(dr["DOCTOR_NAME_VCHR"].ToString().Trim());

                }
                else
                {
                    itmTemp.SubItems.Add("");
                }
               
                if (!(dr["CHECK_DATE_DAT"] == System.DBNull.Value))
                {
                    // The check date cell uses the column value's own ToString, not the yyyy-MM-dd
                    // HH:mm:ss text stored on the order object, so the two can read differently.
                    itmTemp.SubItems.Add(dr["CHECK_DATE_DAT"].ToString().Trim());
                }
                else
                {
                    itmTemp.SubItems.Add("");
                }

                if (!(dr["EXAMINEPROMPT"] == System.DBNull.Value))
                {
                    itmTemp.SubItems.Add(dr["EXAMINEPROMPT"].ToString().Trim());
                }
                else
                {
                    itmTemp.SubItems.Add("");
                }

                // CHECK_FLAG_INT 0 shows 是 and 1 shows 否. Any other number adds no cell, so for
                // that row the appointment and source cells that follow sit one column further
                // left.
                if (dr["CHECK_FLAG_INT"] == System.DBNull.Value)
                {
                    itmTemp.SubItems.Add("");
                }
                else if (dr["CHECK_FLAG_INT"].ToString() != "")
                {
                    if (System.Convert.ToInt32(dr["CHECK_FLAG_INT"]) == 0)
                    {
                        itmTemp.SubItems.Add("是");
                    }
                    else if (System.Convert.ToInt32(dr["CHECK_FLAG_INT"]) == 1)
                    {
                        itmTemp.SubItems.Add("否");
                    }
                }
                else
                {
                    itmTemp.SubItems.Add("");
                }
                // The appointment id is read back from the order object, which already holds the
                // trimmed column text.
                if (!string.IsNullOrEmpty(obj.m_strAPP_ORDER_ID_CHR))
                {
                    itmTemp.SubItems.Add(obj.m_strAPP_ORDER_ID_CHR);//预约
                }
                else
                {
                    itmTemp.SubItems.Add("");
                }
                // The last column turns the source code back into the combo's wording: "1" gives
                // 门诊, "2" gives 住院 and "4" gives 体检. Another non-empty code adds no cell, and an
                // empty code adds an empty one.
                if (!string.IsNullOrEmpty(obj.m_strSysFrom))
                {
                    switch (obj.m_strSysFrom)
                    {
                        case "1":
                            itmTemp.SubItems.Add("门诊");//门诊住院
                            break;
                        case "2":
                            itmTemp.SubItems.Add("住院");//门诊住院
                            break;
                        case "4":
                            itmTemp.SubItems.Add("体检");//门诊住院
                            break;
                    }
                }
                else
                    itmTemp.SubItems.Add("");
                // The order object built above travels with the list item in its Tag.
                itmTemp.Tag = obj;

                lsvPatient.Items.Add(itmTemp);
                // The select-all box is unchecked each time an item is added. A fill that adds at
                // least one row therefore leaves it cleared, and a fill that adds none leaves it
                // as it was.
                chkSelectAll.Checked = false;

            }
        }
        /// <summary>
        /// CheckedChanged fires both when this button becomes checked and when it becomes
        /// unchecked; the guard runs the refresh only in the checked case.
        /// </summary>
        private void rdbAllPatient_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbAllPatient.Checked)
            {
                m_cmdRefresh_Click(null, null);
            }
        }
        /// <summary>
        /// Double-clicking a row runs the image-finish button's handler, passing a null sender and
        /// null arguments.
        /// </summary>
        private void lsvPatient_DoubleClick(object sender, System.EventArgs e)
        {
            m_cmdImageFinish_Click(null, null);
        }
        /// <summary>
        /// SelectedIndexChanged also fires while the selection passes through an empty state, which
        /// is the case the else branch handles.
        /// </summary>
        private void lsvPatient_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsvPatient.SelectedItems.Count > 0)
            {
                // Only the first selected item is kept. When the selection is later cleared, just
                // the modify button is disabled, and m_objCurrentItem still refers to the
                // previously selected item.
                m_objCurrentItem = lsvPatient.SelectedItems[0];
                m_cmdModify.Enabled = true;

            }
            else
            {
                m_cmdModify.Enabled = false;
            }
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            // The query dialog shares this form's controller and receives the form through
            // m_mthGetParentApperance before it is shown.
            frmPacsBookingQuery frmQuery = new frmPacsBookingQuery((clsControlPacsBookingManage)objController);
            frmQuery.m_mthGetParentApperance(this);
            frmQuery.ShowDialog();

            // ShowDialog blocks until the dialog closes, so the count is taken from the list as it
            // stands at that point.
            label2.Text = lsvPatient.Items.Count.ToString() + "次";
        }


        private void lsvPatient_ColumnClick(object sender, ColumnClickEventArgs e)
        {
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdQuit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        
        private void lblTo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_cmdback_Click(object sender, System.EventArgs e)
        {
            // Both date pickers return to the current date and time before the refresh runs.
            dtpBeginDate.Value = System.DateTime.Now;
            dtpEndDate.Value = System.DateTime.Now;
            this.m_cmdRefresh_Click(null, null);
            // Clearing the check-type selection afterwards raises
            // m_cboChecktype_SelectedIndexChanged when the index actually changes, which redraws
            // the list once more.
            if(m_cboChecktype.Items !=null) 
                m_cboChecktype.SelectedIndex = -1;

            // The count is written last, so it reflects the list after both the refresh and any
            // redraw caused by the combo reset.
            label2.Text = lsvPatient.Items.Count.ToString() + "次";

        }

        /// <summary>
        /// Chooses how to redraw the list when the check type changes. If the controller's last
        /// query came from a refresh, the list is queried again through m_mthFilterRecordListview.
        /// Otherwise the controller re-shows its held m_objResultArr.
        /// </summary>
        private void m_cboChecktype_SelectedIndexChanged(object sender, EventArgs e)
        {
            clsControlPacsBooking obj = new clsControlPacsBooking();
            int intRows = 0;
            clsControlPacsBookingManage cobj = (clsControlPacsBookingManage)objController;
            if (cobj.m_blnQueryFromRefresh)
            {
                m_mthFilterRecordListview();
            }
            else
            {
                // The form is handed to the controller through Set_GUI_Apperance before the held
                // results are shown.
                cobj.Set_GUI_Apperance(this);
                cobj.m_mthShowPASBookingOrderByCondition(cobj.m_objResultArr);
                
            }
            label2.Text = lsvPatient.Items.Count.ToString() + "次";
        }

        /// <summary>
        /// Clears the list, then queries the controller using the date range and category on
        /// screen. Any returned rows go to m_mthFillListView, which applies the patient-type,
        /// Status 3 and status-label filters.
        /// </summary>
        private void m_mthFilterRecordListview()
        {
            this.lsvPatient.Items.Clear();
            clsPacsBookingOrder clsSub = new clsPacsBookingOrder();
            string strCategoryID = string.Empty;
            // The 全部 entry means no category filter and leaves the id empty; any other entry is
            // looked up by its display text in m_lstCategory.
            if (m_cboCategoryID.SelectedItem.ToString() != "全部")
                strCategoryID = m_lstCategory[m_cboCategoryID.SelectedItem.ToString()];
            dtBegin = dtpBeginDate.Value;
            // The end bound is one day after the end picker's value, so an end picker set to 10:00
            // gives a bound of 10:00 on the following day.
            dtEnd = dtpEndDate.Value.AddDays(1);
            DataTable dtbBooking = null;
            clsControlPacsBookingManage cobj = (clsControlPacsBookingManage)objController;
            // The radio buttons choose the controller arguments: all patients pass (true, 0),
            // waiting patients pass (false, 1) and checked patients pass (true, 1). If no button
            // is checked, no query runs, dtbBooking stays null and the list stays empty.
            if (rdbAllPatient.Checked)
                cobj.m_mthGetBookingInfoByPStatus(true, 0, dtBegin, dtEnd, out dtbBooking, strCategoryID);
            else if (rdbWaitCheckPatient.Checked)
                cobj.m_mthGetBookingInfoByPStatus(false, 1, dtBegin, dtEnd, out dtbBooking, strCategoryID);
            else if (rdbHaveCheckPatient.Checked)
                cobj.m_mthGetBookingInfoByPStatus(true, 1, dtBegin, dtEnd, out dtbBooking, strCategoryID);
            // A null table or one with no rows leaves the list cleared.
            if (dtbBooking != null)
            {
                if (dtbBooking.Rows.Count > 0)
                {
                    m_mthFillListView(dtbBooking);
                }
            }
        }

        /// <summary>
        /// Fills cboMachine with the machines of one category for this hjalriria. A leading "全部"
        /// entry is added only when at least one machine is found. On a failed or empty lookup the
        /// combo is left empty.
        /// </summary>
        public void m_mthInitMachinesInfo(ComboBox cboMachine, string p_strCategoryName)
        {
            cboMachine.Items.Clear();
            clsControlPacsBooking objCtrl = new clsControlPacsBooking();
            DataTable dtbTemp = null;
            long lngRes = objCtrl.m_lngGetMachinesInfo(p_strCategoryName, this.m_strHjalririaID, out  dtbTemp);
            if (lngRes > 0 && dtbTemp != null && dtbTemp.Rows.Count > 0)
            {
                clsMachineInfo objMachineInfo;
                objMachineInfo = new clsMachineInfo();
                // The placeholder puts 全部 in all four of its fields, including the machine id, so
                // code reading the selected item sees 全部 rather than a real id. Its apply type id
                // is left unset.
                objMachineInfo.m_strMachineID = "全部";
                objMachineInfo.m_strCategoryID = "全部";
                objMachineInfo.m_strMachineName = "全部";
                objMachineInfo.m_strMachineDesc = "全部";
                cboMachine.Items.Add(objMachineInfo);
                for (int i = 0; i < dtbTemp.Rows.Count; i++)
                {
                    objMachineInfo = new clsMachineInfo();
                    objMachineInfo.m_strMachineID = dtbTemp.Rows[i]["MACHINE_ID_CHR"].ToString();
                    objMachineInfo.m_strCategoryID = dtbTemp.Rows[i]["CATEGORY_ID_CHR"].ToString();
                    objMachineInfo.m_strMachineName = dtbTemp.Rows[i]["MACHINE_NAME_VHAR"].ToString();
                    objMachineInfo.m_strMachineDesc = dtbTemp.Rows[i]["SHORT_NAME_CHR"].ToString();
                    objMachineInfo.m_strApplyTypeID = dtbTemp.Rows[i]["machine_applytype_id"].ToString();
                    cboMachine.Items.Add(objMachineInfo);
                    // The combo is cleared at the start, but m_lstSignType is not; each machine's
                    // name and apply type id are added to it as a pair.
                    m_lstSignType.Add(objMachineInfo.m_strMachineName, objMachineInfo.m_strApplyTypeID);
                }
            }
        }

        /// <summary>
        /// Reloads the list directly with a fixed date range, ignoring the date pickers. Unlike
        /// m_mthFilterRecordListview, it keeps every returned row, Status 3 included, applies no
        /// patient-type or status filter, and writes its own shorter column layout.
        /// </summary>
        public void m_mthRefresh()
        {
            Cursor.Current = Cursors.WaitCursor;
            // dtBegin is today at midnight, while dtEnd keeps the current time of day. Running at
            // 14:30 therefore covers 00:00 today through 14:30 tomorrow.
            dtBegin = DateTime.Today;
            dtEnd = DateTime.Now.AddDays(1);
            if (lsvPatient.Items.Count > 0)
                lsvPatient.Items.Clear();
            clsControlPacsBookingManage cobj = (clsControlPacsBookingManage)objController;
            clsPacsBookingOrder[] s_objResultOrderArr = null;
            DataTable dtbBooking = null;
            string strCategoryID = string.Empty;
            // Same category rule as m_mthFilterRecordListview: 全部 sends an empty id.
            if (m_cboCategoryID.SelectedItem.ToString() != "全部")
                strCategoryID = m_lstCategory[m_cboCategoryID.SelectedItem.ToString()];
            // Same radio-to-argument mapping as m_mthFilterRecordListview. With no radio button
            // checked, dtbBooking stays null, the array gets length 0 and the list stays empty.
            if (rdbAllPatient.Checked)
                cobj.m_mthGetBookingInfoByPStatus(true, 0, dtBegin, dtEnd, out dtbBooking, strCategoryID);
            else if (rdbWaitCheckPatient.Checked)
                cobj.m_mthGetBookingInfoByPStatus(false, 1, dtBegin, dtEnd, out dtbBooking, strCategoryID);
            else if (rdbHaveCheckPatient.Checked)
                cobj.m_mthGetBookingInfoByPStatus(true, 1, dtBegin, dtEnd, out dtbBooking, strCategoryID);
            // The array holds one order per row and has length 0 when the query returned nothing.
            // Each element later becomes the Tag of its list item.
            s_objResultOrderArr = new clsPacsBookingOrder[dtbBooking == null ? 0 : dtbBooking.Rows.Count];
            if (dtbBooking != null && dtbBooking.Rows.Count > 0)
            {
                for (int i = 0; i < dtbBooking.Rows.Count; i++)
                {
                    s_objResultOrderArr[i] = new clsPacsBookingOrder();
                    s_objResultOrderArr[i].m_strORDER_ID_CHR = dtbBooking.Rows[i]["ORDER_ID_CHR"].ToString().Trim();
                    if (dtbBooking.Rows[i]["MODIFY_DAT"] == System.DBNull.Value)
                    {
                        s_objResultOrderArr[i].m_strMODIFY_DAT = "";
                    }
                    else
                    {
                        s_objResultOrderArr[i].m_strMODIFY_DAT = System.Convert.ToDateTime(dtbBooking.Rows[i]["MODIFY_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    }

                    s_objResultOrderArr[i].m_strCATEGORY_ID_CHR = dtbBooking.Rows[i]["CATEGORY_ID_CHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strPART_ID_CHR = dtbBooking.Rows[i]["PART_ID_CHR"].ToString().Trim();
                    if (dtbBooking.Rows[i]["SEQ_ORDER_INT"] == System.DBNull.Value)
                    {
                        s_objResultOrderArr[i].m_intSEQ_ORDER_INT = 0;
                    }
                    else
                    {
                        s_objResultOrderArr[i].m_intSEQ_ORDER_INT = System.Convert.ToInt32(dtbBooking.Rows[i]["SEQ_ORDER_INT"].ToString().Trim());
                    }
                    s_objResultOrderArr[i].m_strPATIENT_ID_CHR = dtbBooking.Rows[i]["PATIENT_ID_CHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strPATIENT_NO_CHR = dtbBooking.Rows[i]["PATIENT_NO_CHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strDEPT_ID_CHR = dtbBooking.Rows[i]["DEPT_ID_CHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strCHECK_DATE_DAT = System.Convert.ToDateTime(dtbBooking.Rows[i]["CHECK_DATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    if (dtbBooking.Rows[i]["CHECK_FLAG_INT"] == System.DBNull.Value)
                    {
                        s_objResultOrderArr[i].m_intCHECK_FLAG_INT = 0;
                    }
                    else
                    {
                        s_objResultOrderArr[i].m_intCHECK_FLAG_INT = System.Convert.ToInt32(dtbBooking.Rows[i]["CHECK_FLAG_INT"].ToString().Trim());
                    }
                    if (dtbBooking.Rows[i]["PSTATUS_INT"] == System.DBNull.Value)
                    {
                        s_objResultOrderArr[i].m_intPSTATUS_INT = 0;
                    }
                    else
                    {
                        s_objResultOrderArr[i].m_intPSTATUS_INT = System.Convert.ToInt32(dtbBooking.Rows[i]["PSTATUS_INT"].ToString().Trim());
                    }
                    s_objResultOrderArr[i].m_strREMARK_VCHR = dtbBooking.Rows[i]["REMARK_VCHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strAPP_ORDER_ID_CHR = dtbBooking.Rows[i]["APP_ORDER_ID_CHR"].ToString().Trim();
                    if (dtbBooking.Rows[i]["APP_ORDER_FLAG_INT"] == System.DBNull.Value)
                    {
                        s_objResultOrderArr[i].m_intAPP_ORDER_FLAG_INT = 0;
                    }
                    else
                    {
                        s_objResultOrderArr[i].m_intAPP_ORDER_FLAG_INT = System.Convert.ToInt32(dtbBooking.Rows[i]["APP_ORDER_FLAG_INT"].ToString().Trim());
                    }
                    s_objResultOrderArr[i].m_strORDER_NO_VCHR = dtbBooking.Rows[i]["ORDER_NO_VCHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strOPERATOR_ID_CHR = dtbBooking.Rows[i]["OPERATOR_ID_CHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strDEPT_NAME_VCHR = dtbBooking.Rows[i]["DEPT_NAME_VCHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strPATIENT_NAME_VCHR = dtbBooking.Rows[i]["PATIENT_NAME_VCHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strDOCTOR_ID_CHR = dtbBooking.Rows[i]["DOCTOR_ID_CHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strDOCTOR_NAME_VCHR = dtbBooking.Rows[i]["DOCTOR_NAME_VCHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strINPATIENT_NO_CHR = dtbBooking.Rows[i]["INPATIENT_NO_CHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strSEX_CHR = dtbBooking.Rows[i]["SEX_CHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strBEDNO_CHR = dtbBooking.Rows[i]["BEDNO_CHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strAGE_CHR = dtbBooking.Rows[i]["AGE_CHR"].ToString().Trim();
                    s_objResultOrderArr[i].m_strStudyUID = dtbBooking.Rows[i]["STUDYUID"].ToString().Trim();
                    s_objResultOrderArr[i].m_strCLINICDIANOSE_VCHR = dtbBooking.Rows[i]["CLINICDIANOSE_VCHR"].ToString().Trim();

                    if (dtbBooking.Rows[i]["EXPOSAL_TIMES"] == System.DBNull.Value)
                    {
                        s_objResultOrderArr[i].m_intEXPOSAL_TIMES = 0;
                    }
                    else
                    {
                        s_objResultOrderArr[i].m_intEXPOSAL_TIMES = System.Convert.ToInt32(dtbBooking.Rows[i]["EXPOSAL_TIMES"].ToString().Trim());
                    }
                    s_objResultOrderArr[i].m_strMACHINE_ID = dtbBooking.Rows[i]["MACHINE_ID"].ToString().Trim();
                    s_objResultOrderArr[i].m_strReportID = dtbBooking.Rows[i]["REPORTID"].ToString().Trim();//检查报告
                    ListViewItem itmTemp = new ListViewItem();
                    // Here the label comes from PSTATUS_INT alone: 1 gives 待查, 2 or more gives 已查,
                    // and DBNull, 0 or a negative value leaves it empty. These labels differ from
                    // the ones m_mthFillListView uses.
                    if (!(dtbBooking.Rows[i]["PSTATUS_INT"] == System.DBNull.Value))
                    {
                        if (System.Convert.ToInt32(dtbBooking.Rows[i]["PSTATUS_INT"]) == 1)
                            itmTemp.Text = "待查";
                        else if (System.Convert.ToInt32(dtbBooking.Rows[i]["PSTATUS_INT"]) >= 2)
                            itmTemp.Text = "已查";
                    }
                    else
                        itmTemp.Text = "";
                    // Column order for this layout: order number, name, sex, age, inpatient
                    // number, department, doctor, check date, part name, clinical diagnosis and
                    // check flag. DBNull values become empty cells so later columns stay aligned.
                    if (!(dtbBooking.Rows[i]["ORDER_NO_VCHR"] == System.DBNull.Value))
                    {
                        itmTemp.SubItems.Add(dtbBooking.Rows[i]["ORDER_NO_VCHR"].ToString().Trim());
                    }
                    else
                    {
                        itmTemp.SubItems.Add("");
                    }
                    if (!(dtbBooking.Rows[i]["PATIENT_NAME_VCHR"] == System.DBNull.Value))
                    {
                        itmTemp.SubItems.Add(dtbBooking.Rows[i]["PATIENT_NAME_VCHR"].ToString().Trim());
                    }
                    else
                    {
                        itmTemp.SubItems.Add("");
                    }
                    if (!(dtbBooking.Rows[i]["SEX_CHR"] == System.DBNull.Value))
                    {
                        itmTemp.SubItems.Add(dtbBooking.Rows[i]["SEX_CHR"].ToString().Trim());
                    }
                    else
                    {
                        itmTemp.SubItems.Add("");
                    }
                    if (!(dtbBooking.Rows[i]["AGE_CHR"] == System.DBNull.Value))
                    {
                        itmTemp.SubItems.Add(dtbBooking.Rows[i]["AGE_CHR"].ToString().Trim());
                    }
                    else
                    {
                        itmTemp.SubItems.Add("");
                    }
                    if (!(dtbBooking.Rows[i]["INPATIENT_NO_CHR"] == System.DBNull.Value))
                    {
                        itmTemp.SubItems.Add(dtbBooking.Rows[i]["INPATIENT_NO_CHR"].ToString().Trim());
                    }
                    else
                    {
                        itmTemp.SubItems.Add("");
                    }
                    if (!(dtbBooking.Rows[i]["DEPT_NAME_VCHR"] == System.DBNull.Value))
                    {
                        itmTemp.SubItems.Add(dtbBooking.Rows[i]["DEPT_NAME_VCHR"].ToString().Trim());
                    }
                    else
                    {
                        itmTemp.SubItems.Add("");
                    }
                    if (!(dtbBooking.Rows[i]["DOCTOR_NAME_VCHR"] == System.DBNull.Value))
                    {
                        itmTemp.SubItems.Add(dtbBooking.Rows[i]["DOCTOR_NAME_VCHR"].ToString().Trim());
                    }
                    else
                    {
                        itmTemp.SubItems.Add("");
                    }
                    if (!(dtbBooking.Rows[i]["CHECK_DATE_DAT"] == System.DBNull.Value))
                    {
                        itmTemp.SubItems.Add(dtbBooking.Rows[i]["CHECK_DATE_DAT"].ToString().Trim());
                    }
                    else
                    {
                        itmTemp.SubItems.Add("");
                    }
                    // This layout reads the part from PART_NAME_VCHR, whereas m_mthFillListView
                    // reads it from part_vchr.
                    if (!(dtbBooking.Rows[i]["PART_NAME_VCHR"] == System.DBNull.Value))
                    {
                        itmTemp.SubItems.Add(dtbBooking.Rows[i]["PART_NAME_VCHR"].ToString().Trim());
                    }
                    else
                    {
                        itmTemp.SubItems.Add("");
                    }

                    if (!(dtbBooking.Rows[i]["CLINICDIANOSE_VCHR"] == System.DBNull.Value))
                    {
                        itmTemp.SubItems.Add(dtbBooking.Rows[i]["CLINICDIANOSE_VCHR"].ToString().Trim());
                    }
                    else
                    {
                        itmTemp.SubItems.Add("");
                    }

                    // Same check-flag rule as m_mthFillListView: 0 gives 是, 1 gives 否, and another
                    // number adds no cell.
                    if (dtbBooking.Rows[i]["CHECK_FLAG_INT"] == System.DBNull.Value)
                    {
                        itmTemp.SubItems.Add("");
                    }
                    else if (dtbBooking.Rows[i]["CHECK_FLAG_INT"].ToString() != "")
                    {
                        if (System.Convert.ToInt32(dtbBooking.Rows[i]["CHECK_FLAG_INT"]) == 0)
                        {
                            itmTemp.SubItems.Add("是");
                        }
                        else if (System.Convert.ToInt32(dtbBooking.Rows[i]["CHECK_FLAG_INT"]) == 1)
                        {
                            itmTemp.SubItems.Add("否");
                        }
                    }
                    else
                    {
                        itmTemp.SubItems.Add("");
                    }
                    itmTemp.Tag = s_objResultOrderArr[i];

                    lsvPatient.Items.Add(itmTemp);
                }
            }
            // The wait cursor set at the start is restored only here, after the list has been
            // filled.
            Cursor.Current = Cursors.Default;   
        }

        /// <summary>
        /// Clears IsDr first. Then, unless a reload is already running, it empties the card,
        /// inpatient and name boxes and reloads the list through AddCheckOrderListEMR.
        /// </summary>
        private void btRefurbish_Click(object sender, EventArgs e)
        {
            IsDr = false;
            Cursor.Current = Cursors.WaitCursor;
            // m_blnIsQuerying stops a second click from starting a reload while one is in
            // progress. It is set before the text boxes are emptied and cleared after
            // AddCheckOrderListEMR returns.
            if (m_blnIsQuerying)
            {
                return;
            }
            m_blnIsQuerying = true;

            m_txtCardID.Clear();
            m_txtInPatientID.Clear();
            m_txtName.Clear();
            AddCheckOrderListEMR();

            m_blnIsQuerying = false;
            Cursor.Current = Cursors.Default;
        }
        #endregion

    }
}
