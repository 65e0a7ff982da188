/*
 * Handles lab-application edits and sample intake for the hand-input report screen. It removes
 * apply units or single check items from an application, converts an age to a day count, cycles
 * through several stored result sets, and accepts a sample found by barcode. The deletion methods
 * call m_objDomain first and change local state only when that call returns a positive code. That
 * local state is m_objLISInfoVO, m_dtbResult and the viewer's grids and menus. Item deletion can
 * cascade into unit deletion. Sample acceptance reads the clsSampleInfo that the barcode query
 * leaves in m_txtBarCodeAuto.Tag.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using jalmeDor;

using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Base.Gui;
using jalmeDor.Lis.Control.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Lis.Print.Tool.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;


namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    internal partial class clsCtl_HandInputReport : clsController_Base
    {
        #region [属性]

        #endregion

        #region [核心算法&Business逻辑]

        /// <summary>
        /// Removes one apply unit from the current application and refreshes the view. When
        /// m_lstAppUnitInfo has entries, the removal is stored through m_objDomain first.
        /// Otherwise, when m_lstTempAppUnitInfo has entries, it is done only in memory. When
        /// neither list has entries, nothing happens.
        /// </summary>
        internal void m_mthDelApplicationAppUnit(clsLISAppUnitInfo_VO p_objAppUnitInfo, ToolStripMenuItem p_miItem)
        {
            if (p_objAppUnitInfo == null) return;
            if (m_objLISInfoVO != null && m_objLISInfoVO.m_lstAppUnitInfo != null && m_objLISInfoVO.m_lstAppUnitInfo.Count > 0)  //已审核的申请单
            {
                string p_strApplicationID = m_objLISInfoVO.m_strAPPLICATION_ID; //申请单条码号
                string p_strAppUnitID = p_objAppUnitInfo.m_strAPPLY_UNIT_ID_CHR;//当前专业的ID
                string p_strEmpID = m_objViewer.LoginInfo.m_strEmpID;           //操作员
                string p_strCheckContent = "";                                  //更新后的申请目的
                // Builds the new check content by joining the names of every unit except the one
                // being removed with "、". For units A, B and C with B removed, this gives "A、C、",
                // which is trimmed to "A、C" below. Removing the only unit leaves an empty string.
                for (int i = 0; i < m_objLISInfoVO.m_lstAppUnitInfo.Count; i++)
                {
                    if (m_objLISInfoVO.m_lstAppUnitInfo[i].m_strAPPLY_UNIT_ID_CHR != p_objAppUnitInfo.m_strAPPLY_UNIT_ID_CHR)
                    {
                        p_strCheckContent += m_objLISInfoVO.m_lstAppUnitInfo[i].m_strAPPLY_UNIT_NAME_VCHR + "、";
                    }
                }
                if (p_strCheckContent.Length > 0)
                {
                    // Drops the single trailing "、" separator; the length check above keeps an
                    // empty string from reaching Substring.
                    p_strCheckContent = p_strCheckContent.Substring(0, p_strCheckContent.Length - 1);
                }

                // A positive return means the server-side delete succeeded; only then are the VO,
                // the result table, the grids and the menu changed, otherwise a failure message is
                // shown and all local state stays as it was.
                long lngRes = m_objDomain.m_lngDelApplicationAppUnit(p_strApplicationID, p_strAppUnitID, p_strCheckContent, p_strEmpID);
                if (lngRes > 0)
                {
                    //删除专业成功之后，将申请单的【检验目的/check_content_vchr】字段更新到m_objLISInfoVO,然后刷新界面
                    m_objLISInfoVO.m_objAppInfo.m_strCHECK_CONTENT_VCHR = p_strCheckContent;
                    //从界面专业结果中移除该专业
                    if (m_dtbResult != null && m_dtbResult.Rows.Count > 0)
                    {
                        // Copies the rows of the other units into a separate table through ToTable
                        // before clearing, because a view over m_dtbResult would be emptied by
                        // Rows.Clear. Importing back into the same DataTable keeps any existing
                        // bindings to it.
                        DataView dataView = new DataView(this.m_dtbResult, "apply_unit_id_chr <> '" + p_strAppUnitID + "'", "", DataViewRowState.CurrentRows);
                        DataTable dtCheckResult = dataView.ToTable();
                        m_dtbResult.Rows.Clear();
                        DataRow dr = null;
                        for (int i = 0; i < dtCheckResult.Rows.Count; i++)
                        {
                            dr = dtCheckResult.Rows[i];
                            m_dtbResult.ImportRow(dr);
                        }
                        // Marks the rebuilt rows as unchanged so later change tracking starts from
                        // the filtered set.
                        this.m_dtbResult.AcceptChanges(); 

                        // Moves the result grid back to the first row, since the row it pointed at
                        // may have been removed.
                        m_objViewer.m_dtgResultList.CurrentRowIndex = 0;
                        m_mthShowGraph(m_dtbResult);
                    }

                    m_objViewer.m_mthSetCheckContentToView(p_strCheckContent);
                    // Writes the new check content into the report list's current row so the list
                    // matches the application without a reload.
                    DataGridViewRow dgvRow = this.m_objViewer.m_dtgReportList.CurrentRow;
                    if (dgvRow != null)
                    {
                        dgvRow.Cells["colItemName"].Value = p_strCheckContent;
                    }

                    // Drops the unit from the VO list and its entry from the delete menu only
                    // after the server delete, so the menu cannot offer it again.
                    m_objLISInfoVO.m_lstAppUnitInfo.Remove(p_objAppUnitInfo);
                    m_objViewer.m_mnuDelAppUnit.DropDownItems.Remove(p_miItem);

                }
                else
                {
                    clsLISShowMsg.m_mthShowInfo("操作失败!", true);
                }
            }

            else if (m_objLISInfoVO != null && m_objLISInfoVO.m_lstTempAppUnitInfo != null && m_objLISInfoVO.m_lstTempAppUnitInfo.Count > 0)//未审核的申请单
            {
                // Removes the unit before joining, so here the loop only sees the remaining units;
                // no domain call is made in this branch.
                m_objLISInfoVO.m_lstTempAppUnitInfo.Remove(p_objAppUnitInfo);
                string p_strCheckContent = "";
                for (int i = 0; i < m_objLISInfoVO.m_lstTempAppUnitInfo.Count; i++)
                {
                    p_strCheckContent += m_objLISInfoVO.m_lstTempAppUnitInfo[i].m_strAPPLY_UNIT_NAME_VCHR + "、";
                }
                if (p_strCheckContent.Length > 0)
                {
                    p_strCheckContent = p_strCheckContent.Substring(0, p_strCheckContent.Length - 1);
                }
                m_objLISInfoVO.m_objAppInfo.m_strCHECK_CONTENT_VCHR = p_strCheckContent;
                if (m_dtbResult != null && m_dtbResult.Rows.Count > 0)
                {
                    // Same rebuild of m_dtbResult as in the stored branch, filtered on the removed
                    // unit's ID.
                    DataView dataView = new DataView(this.m_dtbResult, "apply_unit_id_chr <> '" + p_objAppUnitInfo.m_strAPPLY_UNIT_ID_CHR + "'", "", DataViewRowState.CurrentRows);
                    DataTable dtCheckResult = dataView.ToTable();
                    m_dtbResult.Rows.Clear();
                    DataRow dr = null;
                    for (int i = 0; i < dtCheckResult.Rows.Count; i++)
                    {
                        dr = dtCheckResult.Rows[i];
                        m_dtbResult.ImportRow(dr);
                    }
                    this.m_dtbResult.AcceptChanges();

                    m_objViewer.m_dtgResultList.CurrentRowIndex = 0;
                    m_mthShowGraph(m_dtbResult);
                }

                m_objViewer.m_mthSetCheckContentToView(p_strCheckContent);
                DataGridViewRow dgvRow = this.m_objViewer.m_dtgReportList.CurrentRow;
                if (dgvRow != null)
                {
                    dgvRow.Cells["colItemName"].Value = p_strCheckContent;
                }
                m_objViewer.m_mnuDelAppUnit.DropDownItems.Remove(p_miItem);
            }

        }

        /// <summary>
        /// Deletes one check item, given as a row of m_objLISInfoVO.m_dtLISAppResult, through
        /// m_objDomain. It runs only when m_lstAppUnitInfo has entries. On success it filters the
        /// item out of m_dtbResult, removes the row from the VO table and hides its menu entry. If
        /// no result rows of that item's unit remain, it removes the whole unit through
        /// m_mthDelApplicationAppUnit.
        /// </summary>
        internal void m_mthDelApplicationItemsUnit(DataRow m_dtLISAppResult, ToolStripMenuItem p_miItem)
        {
            if (m_dtLISAppResult == null) return;
            if (m_objLISInfoVO != null && m_objLISInfoVO.m_lstAppUnitInfo != null && m_objLISInfoVO.m_lstAppUnitInfo.Count > 0)
            {
                // The item and unit IDs are read from the row here, before the row is removed from
                // its table further down.
                string p_strCheckItemID = m_dtLISAppResult["check_item_id_chr"].ToString();//当前检验项目ID
                string p_strApplicationID = m_objLISInfoVO.m_strAPPLICATION_ID;            //申请单条码号

                string p_strAppUnitID = m_dtLISAppResult["apply_unit_id_chr"].ToString();  //当前项目所属专业ID

                long lngRes = m_objDomain.m_lngDelApplicationCheckItem(p_strApplicationID, p_strCheckItemID);
                if (lngRes > 0)
                {
                    DataGridViewRow dgvRow = this.m_objViewer.m_dtgReportList.CurrentRow;

                    if (m_dtbResult != null && m_dtbResult.Rows.Count > 0)
                    {
                        // Rebuilds m_dtbResult without the deleted item, using the same copy,
                        // clear and import steps as the unit deletion.
                        DataView dataView = new DataView(this.m_dtbResult, "check_item_id_chr <> '" + m_dtLISAppResult["check_item_id_chr"].ToString() + "'", "", DataViewRowState.CurrentRows);
                        DataTable dtCheckResult = dataView.ToTable();
                        m_dtbResult.Rows.Clear();
                        DataRow dr = null;
                        for (int i = 0; i < dtCheckResult.Rows.Count; i++)
                        {
                            dr = dtCheckResult.Rows[i];
                            m_dtbResult.ImportRow(dr);
                        }
                        this.m_dtbResult.AcceptChanges();

                        m_objViewer.m_dtgResultList.CurrentRowIndex = 0;
                        m_mthShowGraph(m_dtbResult);
                    }

                    // DataRowCollection.Remove requires the passed row to belong to this table.
                    m_objLISInfoVO.m_dtLISAppResult.Rows.Remove(m_dtLISAppResult);
                    p_miItem.Visible = false;
                    // Counts the result rows still belonging to the deleted item's unit; zero
                    // means the unit has no items left.
                    DataView dataView2 = new DataView(this.m_dtbResult, "apply_unit_id_chr = '" + p_strAppUnitID + "'", "", DataViewRowState.CurrentRows);
                    DataTable dtCheckResult2 = dataView2.ToTable();
                    if (dtCheckResult2.Rows.Count == 0)
                    {
                        // The unit's delete-menu entry is looked up by its Name, which is expected
                        // to equal the apply unit ID. Its Tag carries the unit VO handed to the
                        // unit deletion, which makes its own domain call and rewrites the check
                        // content.
                        ToolStripMenuItem p_miAppUnit = (ToolStripMenuItem)m_objViewer.m_mnuDelAppUnit.DropDownItems[p_strAppUnitID];
                        clsLISAppUnitInfo_VO objRusult = null;
                        objRusult = p_miAppUnit.Tag as clsLISAppUnitInfo_VO;
                        // If the Tag holds no unit VO, the unit is left in place and the method
                        // ends.
                        if (objRusult == null) return;
                        m_mthDelApplicationAppUnit(objRusult, p_miAppUnit);
                    }

                }
                else
                {
                    clsLISShowMsg.m_mthShowInfo("操作失败!", true);
                }
            }
        }

        #endregion

        #region 年龄转化

        /// <summary>
        /// 年龄统一转化成天
        /// </summary>
        /// <param name="p_strAge"></param>
        /// <param name="p_strBirthDay"></param>
        /// <param name="p_strAgeReferenceDay"></param>
        /// <param name="p_intAgeDay"></param>
        /// <returns></returns>
        internal int m_intGetAgeDay(string p_strAge, string p_strBirthDay, string p_strAgeReferenceDay, out int p_intAgeDay)
        {
            // Returns 1 when a day count was produced and 0 otherwise, with p_intAgeDay left at 0
            // on failure. A non-empty age string takes precedence, and the birth and reference
            // dates are used only when it is null or empty.
            int intResult = 0;
            p_intAgeDay = 0;

            if (!string.IsNullOrEmpty(p_strAge))
            {
                string p_strUnit = clsAgeConverter.m_strGetAgeUnit(p_strAge);//5年1月1时
                int p_intNum = 0;
                // A number that fails to parse, or one that is zero or negative, makes the result
                // 0.
                if (Int32.TryParse(clsAgeConverter.m_strGetAgeNum(p_strAge, p_strUnit), out p_intNum) && p_intNum > 0)
                {
                    // Uses fixed factors of 365 days per year and 30 per month. For example, 3
                    // with unit "月" gives 90 days. Any hour count becomes 1 day, and an
                    // unrecognised unit is treated as years.
                    switch (p_strUnit)
                    {
                        case "岁": //年=岁
                        case "年": //年=岁
                            p_intAgeDay = p_intNum * 365;
                            break;

                        case "月":
                            p_intAgeDay = p_intNum * 30;
                            break;

                        case "天":
                            p_intAgeDay = p_intNum;
                            break;

                        case "时":
                        case "小时":
                            p_intAgeDay = 1;
                            break;

                        default:
                            p_intAgeDay = p_intNum * 365;
                            break;
                    }

                    intResult = 1;
                }
                else
                {
                    intResult = 0;
                }
            }
            else
            {
                DateTime birthdate = new DateTime();
                DateTime referenceDate = new DateTime();
                //根据生日和参考日期来计算相差天数
                if (DateTime.TryParse(p_strBirthDay, out birthdate) && DateTime.TryParse(p_strAgeReferenceDay, out referenceDate))
                {
                    // TimeSpan.Days counts whole days and drops any part day. A reference date
                    // earlier than the birth date gives a negative count that is still reported as
                    // success.
                    TimeSpan timeSpan = referenceDate - birthdate;
                    p_intAgeDay = timeSpan.Days;
                    intResult = 1;
                }
                else
                {
                    intResult = 0;
                }
            }

            return intResult;
        }

        #endregion

        #region 首次样本关联病人信息

        /// <summary>
        /// 根据标本申请单，关联到病人信息
        /// </summary>
        /// <param name="p_strApplcationID"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_objPatientVO"></param>
        /// <returns></returns>
        public long m_lngAssociatedPatient(string p_strApplcationID, string p_strEmpID, jalmeDor.Lis.ValueObject.clsPatient_VO p_objPatientVO)
        {
            long lngRes = 0;

            // Passes straight through to the domain layer and returns its code unchanged.
            lngRes = m_objDomain.m_lngAssociatedPatient(p_strApplcationID, p_strEmpID, p_objPatientVO);

            return lngRes;

        }


        #endregion

        #region 取出最新一份多专业多次结果[放置到incidental则方法中]

        /// <summary>
        /// Switches the screen to the next stored result set, wrapping to the first. The
        /// dictionaries share the index m_intPage. It does nothing when m_dictCheckResult is empty.
        /// </summary>
        public void m_mthFeedPage()
        {
            if (!(m_dictCheckResult.Count > 0)) return;

            string checkID = null;

            //对比存下已编辑结果
            foreach (DataRow dr in m_dtbResult.Rows)
            {
                checkID = dr["check_item_id_chr"].ToString().Trim();
                // Saves the results edited on screen back into the current page's stored table,
                // matching rows by the trimmed check item ID, so the edits survive leaving the
                // page.
                foreach (DataRow rr in m_dictResult[m_intPage].Rows)
                {
                    if (checkID == rr["check_item_id_chr"].ToString().Trim())
                    {
                        rr["result_vchr"] = dr["result_vchr"].ToString().Trim();
                        rr["result2_vchr"] = dr["result2_vchr"].ToString().Trim();
                    }
                }
            }

            m_intPage++;
            // Wraps past the last page; with three pages, page 2 advances to 0.
            if (m_intPage >= m_dictCheckResult.Count)
            {
                m_intPage = 0;
            }

            // The stored table of the new page becomes the device data for the overlay below,
            // while its check items and result table become the ones the VO and the screen use.
            DataTable dttDeviceInfo = m_dictResult[m_intPage];
            m_objLISInfoVO.m_dtLISAppResult = m_dictCheckItem[m_intPage];
            m_dtbResult = m_dictCheckResult[m_intPage];
            // Attached to the table that has just become current, so cell edits on it reach
            // m_mthResultListColumnChanged.
            m_dtbResult.ColumnChanged += new DataColumnChangeEventHandler(m_mthResultListColumnChanged);

            //界面显示时排序  
            DataView checkResultView = new DataView(m_dtbResult);
            //1項目大小項排序，  2項目按專業大小項排序  3項目按專業排序
            checkResultView.Sort = "unit_print_seq_int asc, apply_unit_id_chr asc, item_print_seq_int asc";
            checkResultView.RowFilter = "invisible = 0";
            // Binds a sorted view that shows only rows whose invisible column is 0; the sort
            // orders rows by unit print order, then unit ID, then item print order.
            this.m_objViewer.m_dtgResultList.DataSource = checkResultView;

            //初始化
            this.m_lngSetCheckItemResults(m_objLISInfoVO);
            bool boolFlag = false;
            // Decides whether device data overwrites the results. Setting 0 allows it only while
            // the report is in ProcessingResult. Setting 1 allows it for any status except
            // Commited. Any other value never allows it.
            switch (clsPreferenceReportInput.m_intAutoCoverageLisResult)
            {
                case 0:
                    if (m_objLISInfoVO.m_enuReportStatus == LisReportStatus.ProcessingResult)
                    {
                        boolFlag = true;
                    }
                    else
                    {
                        boolFlag = false;
                    }
                    break;

                case 1:
                    if (m_objLISInfoVO.m_enuReportStatus != LisReportStatus.Commited)
                    {
                        boolFlag = true;
                    }
                    else
                    {
                        boolFlag = false;
                    }
                    break;

                default:
                    boolFlag = false;
                    break;
            }
            if (boolFlag)
            {
                m_mthSetDeviceData(m_dtbResult, dttDeviceInfo, m_objLISInfoVO.m_enuReportStatus);
            }
        }
        #endregion

        #region 根据标本申请单，查询对应的病人信息[多套方法]/

        /// <summary>
        /// 1、 根据患者卡号，查询病人信息
        /// </summary>
        /// <param name="p_strPatientCard"></param>
        /// <param name="p_objPatientVO"></param>
        /// <returns></returns>
        public long m_lngQueyPatintInfo(string p_strPatientCard, out jalmeDor.Lis.ValueObject.clsPatient_VO p_objPatientVO)
        {
            // Passes the card number to the domain layer and returns its code and patient VO
            // unchanged.
            return m_objDomain.m_lngQueyPatintInfo(p_strPatientCard, out p_objPatientVO);
        }

        #endregion

        internal void m_mthPrintInvent(DataTable p_dtResult)
        {
            // Hands the table straight to the print helper.
            m_printInvent.m_mthPrint(p_dtResult);
        }

        /// <summary>
        /// 核收标本
        /// </summary>
        /// <returns></returns>
        public bool m_mthAcceptSample()
        {
            // Expects the Tag set by m_mthQuerySampleInfoByBarcode. The direct cast throws if the
            // Tag holds some other type, and a null Tag returns false.
            clsSampleInfo objSampleInfo = (clsSampleInfo)m_objViewer.m_txtBarCodeAuto.Tag;
            if (objSampleInfo == null)
            {
                return false;
            }

            #region 先查询下标本对应的状态
            long lngRes = 0;
            LisSampleStatus enmStatus = default(LisSampleStatus);
            LisReportStatus enmReportStatus = default(LisReportStatus);
            bool BoolFeeFlag = false;
            string p_strMsg = null;
            // Each check below shows a message and returns false before any update. Checks run in
            // order: payment, then already accepted, processing or committed, then rolled back,
            // then not yet collected.
            lngRes = objInterface.m_QuerySampleStatus(objSampleInfo.m_strSampleID, out enmStatus, out enmReportStatus, out BoolFeeFlag, out p_strMsg);

            if (BoolFeeFlag == false)
            {
                // Unpaid samples are rejected except under the First and Second hjalriria settings,
                // where the fee check is skipped.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.First && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.Second)
                {
                    UCMessageBoxEx.Show("该标本未收费", null, null);
                    return false;
                }
            }
            switch (enmStatus)
            {
                case LisSampleStatus.Acceptance:
                case LisSampleStatus.ProcessingResult:
                case LisSampleStatus.Commited:
                    //提示该标本已核收过或已出报告
                    UCMessageBoxEx.Show("该标本已核收", null, null);
                    return false;
            }
            switch ((int)enmStatus)
            {
                case (int)LisSampleStatus.SampleRollBack:
                    //提示该标本已作废
                    UCMessageBoxEx.Show("该标本已回退或已作废", null, null);
                    return false;
            }
            switch (enmStatus)
            {
                case LisSampleStatus.InitialStatus:
                    //提示该标本尚未采集
                    UCMessageBoxEx.Show("该标本尚未采集，请先采集", null, null);
                    return false;
            }
            #endregion
            lngRes = 0;
            // The receipt time comes from the date-time picker in 24-hour "yyyy-MM-dd HH:mm:ss"
            // form, and the operator from the global login info.
            string p_strReceiptDate = this.m_objViewer.ucDateTimeAuto.Value.ToString("yyyy-MM-dd HH:mm:ss");
            lngRes = objInterface.m_lngUpdateAccept(objSampleInfo.m_strSampleID, p_strReceiptDate, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, objSampleInfo.m_strSourceitemidArr);
            // Whether or not the update succeeded, the next check number is proposed from the last
            // row of the report list. A null cell is treated as an empty number. Nothing is
            // proposed when the list is empty.
            if (this.m_objViewer.m_dtgReportList.Rows.Count > 0)
            {
                object objAppNO = this.m_objViewer.m_dtgReportList.Rows[this.m_objViewer.m_dtgReportList.Rows.Count - 1].Cells["colCheckNO"].Value;
                string p_strAppNO = "";
                if (objAppNO != null)
                {
                    p_strAppNO = objAppNO.ToString();
                }
                string p_strNextAppNo;
                this.m_objViewer.m_objDecoder.m_mthGetNextCheckNO(p_strAppNO, out p_strNextAppNo);
                this.m_objViewer.m_txtCheckNO.Text = p_strNextAppNo;
            }
            // Success is reported only for a positive update code.
            if (lngRes > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks up the barcode typed in the text box and stores a found sample in the box's Tag
        /// for m_mthAcceptSample. A failed or empty lookup clears the text and returns focus for a
        /// new scan.
        /// </summary>
        public void m_mthQuerySampleInfoByBarcode()
        {
            string p_strBarcode = this.m_objViewer.m_txtBarCodeAuto.Text;
            if (string.IsNullOrEmpty(p_strBarcode)) return;

            List<clsSampleInfo> lstSampleInfo = null;
            long lngRes = 0;
            lngRes = this.objInterface.m_lngQuerySampleInfoByBarcode(p_strBarcode, out lstSampleInfo);

            if (lngRes > 0 && lstSampleInfo != null)
            {
                if (lstSampleInfo.Count > 1)
                {
                    foreach (clsSampleInfo objInfo in lstSampleInfo)
                    {
                    }
                }
                else
                {
                    foreach (clsSampleInfo objInfo in lstSampleInfo)
                    {
                        this.m_objViewer.m_txtBarCodeAuto.Tag = objInfo;
                    }
                }
            }
            else
            { 
                //无数据
                this.m_objViewer.m_txtBarCodeAuto.Text = "";
                this.m_objViewer.m_txtBarCodeAuto.Focus();
            }
        }

        /// <summary>
        /// Same lookup for a barcode given by the caller; when several samples come back, each is
        /// written to the Tag in turn, so the last one remains.
        /// </summary>
        public void m_mthQuerySampleInfoByBarcode(string p_strBarcode)
        {
            if (string.IsNullOrEmpty(p_strBarcode)) return;

            List<clsSampleInfo> lstSampleInfo = null;
            long lngRes = 0;
            lngRes = this.objInterface.m_lngQuerySampleInfoByBarcode(p_strBarcode, out lstSampleInfo);

            if (lngRes > 0 && lstSampleInfo != null)
            {
                foreach (clsSampleInfo objInfo in lstSampleInfo)
                {
                    this.m_objViewer.m_txtBarCodeAuto.Tag = objInfo;
                }
            }
            else
            {
                //无数据
                this.m_objViewer.m_txtBarCodeAuto.Text = "";
                this.m_objViewer.m_txtBarCodeAuto.Focus();
            }
        }
    }
}
