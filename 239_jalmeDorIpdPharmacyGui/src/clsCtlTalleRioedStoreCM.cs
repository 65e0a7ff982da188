/*
 * Drives a pharmacy screen that lists pending medicine-dispensing details, groups them per
 * request, confirms dispensing through the domain object, prints or reprints the slip,
 * pre-calculates insurance fees and hands dispensed items to a trace-code plug-in.
 * Set_GUI_Apperance must run before the other methods, which reach the form's grids, timer and
 * settings through m_objViewer. A query fills m_dtAllPutMedicineInfo, and
 * m_mthLoadPatientDetailInfo builds main-grid rows whose Tag holds their DataRows. Selecting a
 * main row fills the detail grid, whose row Tags then feed confirming, printing and fee
 * calculation. The confirming employee is kept in static fields shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sybase.DataWindow;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Global.Dcl;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using System.Collections;
using jalmeDor.Ipd.Pharmacy.Gui.RPT;
using jalmeDor.Ums.Interface;
using System.IO;
using System.Drawing;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// Extends clsController_Base. The form is attached afterwards through Set_GUI_Apperance, not
    /// through the constructor, so m_objViewer stays null until that call.
    /// </summary>
    public class clsCtlTalleRioedStoreCM : clsController_Base
    {
        /// <summary>
        /// The form this controller drives. It owns the main grid of requests, the detail grid, the
        /// auto-query timer and the store and medicine-type settings that are read throughout.
        /// </summary>
        internal frmTalleRioedStoreCMManage m_objViewer;
        /// <summary>
        /// Domain object through which the data calls here go. It is created once in the
        /// constructor and reused for the life of the controller.
        /// </summary>
        internal clsDclTalleRioedStoreManage m_objDomain;
        /// <summary>
        /// Department rows loaded by m_mthInitialDeptInfo. Only their deptname_vchr values reach
        /// the query combo box.
        /// </summary>
        private DataTable m_dtDeptInfo = new DataTable();
        /// <summary>
        /// Result of the latest query. It is replaced on each query and its DefaultView is filtered
        /// in place, so the DataRows tagged onto grid rows belong to the table that was current
        /// when the grid was built.
        /// </summary>
        private DataTable m_dtAllPutMedicineInfo = new DataTable();
        /// <summary>
        /// These employee fields are static, so every instance of this controller shares one
        /// confirming employee. They are filled by the login dialog or by the two-argument
        /// overload, and cleared again by that overload and after a saved request has been
        /// processed.
        /// </summary>
        internal static string m_strEmpNO = string.Empty;
        internal static string m_strEmpPw = string.Empty;
        internal static string m_strEmpName = string.Empty;
        internal static string m_strEmpID = string.Empty;
        /// <summary>
        /// When true, the parameterless confirm skips the login dialog and uses the employee
        /// already in the static fields. Only the two-argument overload sets it, and that overload
        /// resets it to false before returning.
        /// </summary>
        internal bool m_blnIsLogined = false;

        public clsCtlTalleRioedStoreCM()
        {
            m_objDomain = new clsDclTalleRioedStoreManage();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The base setup runs first. The cast throws InvalidCastException unless the child
            // form is a frmTalleRioedStoreCMManage.
            m_objViewer = (frmTalleRioedStoreCMManage)frmMDI_Child_Base_in;
        }

        #region 获取药房的详细属性信息

        /// <summary>
        /// Looks up the store by the form's m_strMedStoreid and returns whatever VO the out
        /// parameter carries; the result code in lngRes is not used.
        /// </summary>
        internal clsMedStore_VO m_mthGetCurrentMedStoreVo()
        {
            long lngRes = -1;
            clsMedStore_VO objCurrentMedStore = null;
            lngRes = m_objDomain.GetMedStoreInfById(m_objViewer.m_strMedStoreid, out objCurrentMedStore);
            return objCurrentMedStore;
        }

        #endregion

        #region  查询待摆的药品信息
        /// <summary>
        /// 在窗体load事件中初始化科室下拉列表信息
        /// </summary>
        internal void m_mthInitialDeptInfo()
        {
            long lngRes = -1;
            // Department names are appended to the combo box only when the domain call returns a
            // positive code. The box is not cleared first, so a second call lists each department
            // again.
            lngRes = m_objDomain.m_lngGetDeptInfomation(out m_dtDeptInfo);
            if (lngRes > 0)
            {
                int iCount = m_dtDeptInfo.Rows.Count;
                DataRow objCurrentRow = null;
                for (int i = 0; i < iCount; i++)
                {
                    objCurrentRow = m_dtDeptInfo.Rows[i];
                    m_objViewer.m_cboQueryContent.Items.Add(objCurrentRow["deptname_vchr"].ToString());
                }
            }
        }
        /// <summary>
        ///  按时间段查询待摆药方
        /// </summary>
        internal void m_mthGetPutMedicineInfoByDate(bool p_blnShowWarning)
        {
            // Both query methods pause the auto-query timer while they run and restart it in
            // finally. This keeps the timer from firing while the grids are rebuilt, and it
            // resumes even after an exception.
            try
            {
                if (m_objViewer.m_cbkAutoQuery.Checked)
                {
                    m_objViewer.m_objTimer.Stop();
                    m_objViewer.m_objTimer.Enabled = false;
                }
                // A fresh table replaces the previous result before the call. If the call returns
                // zero or less, the grids are left as they were.
                m_dtAllPutMedicineInfo = new DataTable();
                long lngRes = -1;
                // The query is bounded by the store's department id, the form's m_strMedTypeid and
                // the begin and end pickers.
                lngRes = m_objDomain.m_lngGetUnputmedDetailByDate(m_objViewer.m_objMedStore.m_strDeptid, m_objViewer.m_strMedTypeid, m_objViewer.m_dtmUnPutBeginTime.Value, m_objViewer.m_dtmUnputEndTime.Value, out m_dtAllPutMedicineInfo);
                if (lngRes > 0)
                {
                    DataView dv = m_dtAllPutMedicineInfo.DefaultView;
                    // The radio buttons narrow the view to undispensed rows (isput_int=0) or
                    // dispensed rows (isput_int=1). With neither checked, every row of the new
                    // table stays visible.
                    if (m_objViewer.m_radUnDosage.Checked)
                    {
                        dv.RowFilter = "isput_int=0";
                    }
                    else if (m_objViewer.m_radDosaged.Checked)
                    {
                        dv.RowFilter = "isput_int=1";
                    }
                    // p_blnShowWarning only controls the no-data message. The new-request warning
                    // inside the load method is shown regardless of it.
                    m_mthLoadPatientDetailInfo(dv, p_blnShowWarning);
                }
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
            finally
            {
                // The checkbox is tested again here, so its state at the end of the query, not at
                // the start, decides whether the timer runs afterwards.
                if (m_objViewer.m_cbkAutoQuery.Checked)
                {
                    m_objViewer.m_objTimer.Enabled = true;
                    m_objViewer.m_objTimer.Start();
                }
            }
        }


        /// <summary>
        ///  综合条件查询待摆药方
        /// </summary>
        internal void m_mthGetPutMedicineInfoBySearch()
        {
            // Runs the same date-range query as m_mthGetPutMedicineInfoByDate, then builds a
            // RowFilter from the status radios plus one text condition chosen by m_cboOrderType.
            try
            {
                if (m_objViewer.m_cbkAutoQuery.Checked)
                {
                    m_objViewer.m_objTimer.Stop();
                    m_objViewer.m_objTimer.Enabled = false;
                }
                m_dtAllPutMedicineInfo = new DataTable();
                long lngRes = -1;
                lngRes = m_objDomain.m_lngGetUnputmedDetailByDate(m_objViewer.m_objMedStore.m_strDeptid, m_objViewer.m_strMedTypeid, m_objViewer.m_dtmUnPutBeginTime.Value, m_objViewer.m_dtmUnputEndTime.Value, out m_dtAllPutMedicineInfo);
                if (lngRes > 0)
                {
                    //获取查询条件
                    DataView dv = m_dtAllPutMedicineInfo.DefaultView;
                    // Conditions are joined with " and " only when an earlier one exists. Example:
                    // undispensed checked, order type 0 and text ZY001 give "isput_int=0 and
                    // inpatientid_chr='ZY001'"; with no radio checked the filter is just
                    // "inpatientid_chr='ZY001'".
                    string strFilter = string.Empty;
                    if (m_objViewer.m_radUnDosage.Checked)
                        strFilter = "isput_int=0";
                    else if (m_objViewer.m_radDosaged.Checked)
                        strFilter = "isput_int=1";
                    // Blank or whitespace-only text adds no text condition, and the trimmed text
                    // is what goes into the filter.
                    if (m_objViewer.m_cboQueryContent.Text.Trim() != string.Empty)
                    {
                        // Any SelectedIndex other than 0 to 3, including -1 when nothing is
                        // selected, adds no text condition.
                        if (m_objViewer.m_cboOrderType.SelectedIndex == 0)//按住院号查询
                        {
                            if (strFilter == string.Empty)
                            {
                                strFilter = "inpatientid_chr='" + m_objViewer.m_cboQueryContent.Text.Trim() + "'";
                            }
                            else
                            {
                                strFilter = strFilter + " and inpatientid_chr='" + m_objViewer.m_cboQueryContent.Text.Trim() + "'";
                            }
                        }
                        else if (m_objViewer.m_cboOrderType.SelectedIndex == 1)//按床位号查询
                        {
                            if (strFilter == string.Empty)
                            {
                                strFilter = "code_chr='" + m_objViewer.m_cboQueryContent.Text.Trim() + "'";
                            }
                            else
                            {
                                strFilter = strFilter + " and code_chr='" + m_objViewer.m_cboQueryContent.Text.Trim() + "'";
                            }
                        }
                        else if (m_objViewer.m_cboOrderType.SelectedIndex == 2)//按科室查询
                        {
                            if (strFilter == string.Empty)
                            {
                                strFilter = "deptname_vchr='" + m_objViewer.m_cboQueryContent.Text.Trim() + "'";
                            }
                            else
                            {
                                strFilter = strFilter + " and deptname_vchr='" + m_objViewer.m_cboQueryContent.Text.Trim() + "'";
                            }
                        }
                        else if (m_objViewer.m_cboOrderType.SelectedIndex == 3)//按姓名查询
                        {
                            if (strFilter == string.Empty)
                            {
                                // The name search is a substring match: text Li becomes
                                // lastname_vchr like '%Li%'. The other three kinds require an
                                // exact value.
                                strFilter = "lastname_vchr like '%" + m_objViewer.m_cboQueryContent.Text.Trim() + "%'";
                            }
                            else
                            {
                                strFilter = strFilter + " and lastname_vchr like '%" + m_objViewer.m_cboQueryContent.Text.Trim() + "%'";
                            }
                        }
                    }

                    // An empty filter leaves the fresh view unfiltered, so every row of the date
                    // range is listed.
                    if (strFilter != string.Empty)
                        dv.RowFilter = strFilter;

                    // The search always passes true, so an empty result here always shows the
                    // no-data message box.
                    m_mthLoadPatientDetailInfo(dv, true);
                }
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
            finally
            {
                if (m_objViewer.m_cbkAutoQuery.Checked)
                {
                    m_objViewer.m_objTimer.Start();
                    m_objViewer.m_objTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 将注射卡的摆药信息存到主窗口的dgvmain上
        /// </summary>
        /// <param name="dv"></param>
        internal void m_mthLoadPatientDetailInfo(DataView dv, bool p_blnShowWarning)
        {

            // The old main-grid count is kept to detect growth. If the rebuilt grid has more rows,
            // the new-request warning is shown. Example: 3 rows before and 4 after give the
            // warning; 4 before and 4 after do not, even if the requests themselves changed.
            int iOldRowCount = m_objViewer.m_dgvMain.Rows.Count;
            string p_strSelectRegisterReqID = string.Empty;

            //选择条记录
            if (m_objViewer.m_dgvMain.SelectedRows.Count > 0)
            {
                // The selected row's dataGridViewTextBoxColumn22 value is remembered so the same
                // row can be reselected after the rebuild. An empty value counts as no selection.
                p_strSelectRegisterReqID = m_objViewer.m_dgvMain.SelectedRows[0].Cells["dataGridViewTextBoxColumn22"].Value.ToString();
            }

            // Both grids are cleared first. The detail grid is refilled only through
            // m_mthLoadPutMedDetailBySelect once a main row is chosen below.
            m_objViewer.m_dgvMain.Rows.Clear();
            m_objViewer.m_dgvDetail.Rows.Clear();

            // dv.Count is the filtered count. Rows are read through the view, so its RowFilter and
            // order apply to the grouping.
            int iCount = dv.Count;
            DataRow dr = null;
            string[] strItemArr = null;
            List<DataRow> m_objRowList = null;
            // One clsGetCurrentTime instance supplies the current time for every age computed in
            // the loop.
            clsGetCurrentTime objGetCurrentTime = new clsGetCurrentTime();
            //按申请单的操作员，医师和病人姓名、就诊时间分组
            for (int i = 0; i < iCount; i++)
            {
                // A new 9-item array is built for each row. In order it holds department, bed
                // code, name, sex, inpatient id, doctor, operator, pay type and age, where the age
                // comes from birth_dat measured against the current time.
                strItemArr = new string[9];
                dr = dv[i].Row;

                // Under the TCM hjalriria setting a request is split only when the register id or
                // creation time changes. Otherwise a change of medicine type or of
                // outgetmeddays_int also starts a new main-grid row.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.TcmHjalriria)
                {
                    // Grouping compares each row only with the row before it in the view. Rows of
                    // one request must therefore be adjacent; if they are interleaved with another
                    // request's rows, that request is split into several main rows.
                    if (i == 0 || dv[i - 1]["registerid_chr"].ToString().Trim() != dv[i]["registerid_chr"].ToString().Trim()
                        || dv[i - 1]["create_dat"].ToString().Trim() != dv[i]["create_dat"].ToString().Trim())
                    {
                        m_objRowList = new List<DataRow>();
                        m_objRowList.Add(dr);
                        strItemArr[0] = dr["deptname_vchr"].ToString().Trim();
                        strItemArr[1] = dr["code_chr"].ToString().Trim();
                        strItemArr[2] = dr["lastname_vchr"].ToString().Trim();
                        strItemArr[3] = dr["sex_chr"].ToString().Trim();
                        strItemArr[4] = dr["inpatientid_chr"].ToString().Trim();
                        strItemArr[5] = dr["doctorname"].ToString().Trim();
                        strItemArr[6] = dr["operaterName"].ToString().Trim();
                        strItemArr[7] = dr["paytypename_vchr"].ToString().Trim();
                        strItemArr[8] = clsCalculateAge.m_strCalAge(dr["birth_dat"].ToString().Trim(), objGetCurrentTime.m_dtmDateTimeNow(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        m_objViewer.m_dgvMain.Rows.Add(strItemArr);

                        // A main row is drawn in crimson when the first DataRow of its group is
                        // already dispensed (isput_int 1). Later rows of the group do not change
                        // the colour.
                        if (dr["isput_int"].ToString() == "1")
                            m_objViewer.m_dgvMain.Rows[m_objViewer.m_dgvMain.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Crimson;
                        // The Tag holds the live list. Later rows of the same group are added to
                        // this list after the grid row exists, and m_mthLoadPutMedDetailBySelect
                        // reads it when the row is selected.
                        m_objViewer.m_dgvMain.Rows[m_objViewer.m_dgvMain.Rows.Count - 1].Tag = m_objRowList;
                    }
                    else
                    {
                        // Within one request, a medicine whose type id is in m_strCMMedTypeid
                        // starts a new main row when its groupno_int differs from the previous
                        // row's. Example: such medicines with groupno 1, 1, 2 give two main rows,
                        // holding two details and one detail.
                        if (m_objViewer.m_strCMMedTypeid.Contains(dv[i]["medicinetypeid_chr"].ToString())
                            && dv[i - 1]["groupno_int"].ToString().Trim() != dv[i]["groupno_int"].ToString().Trim())
                        {
                            //添加第一行
                            m_objRowList = new List<DataRow>();
                            m_objRowList.Add(dr);
                            strItemArr[0] = dr["deptname_vchr"].ToString().Trim();
                            strItemArr[1] = dr["code_chr"].ToString().Trim();
                            strItemArr[2] = dr["lastname_vchr"].ToString().Trim();
                            strItemArr[3] = dr["sex_chr"].ToString().Trim();
                            strItemArr[4] = dr["inpatientid_chr"].ToString().Trim();
                            strItemArr[5] = dr["doctorname"].ToString().Trim();
                            strItemArr[6] = dr["operaterName"].ToString().Trim();
                            strItemArr[7] = dr["paytypename_vchr"].ToString().Trim();
                            strItemArr[8] = clsCalculateAge.m_strCalAge(dr["birth_dat"].ToString().Trim(), objGetCurrentTime.m_dtmDateTimeNow(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                            m_objViewer.m_dgvMain.Rows.Add(strItemArr);

                            if (dr["isput_int"].ToString() == "1")
                                m_objViewer.m_dgvMain.Rows[m_objViewer.m_dgvMain.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Crimson;
                            m_objViewer.m_dgvMain.Rows[m_objViewer.m_dgvMain.Rows.Count - 1].Tag = m_objRowList;
                        }
                        else
                        {
                            //添加其他行
                            m_objRowList.Add(dr);
                        }
                    }

                }
                else
                {
                    if (i == 0 || dv[i - 1]["registerid_chr"].ToString().Trim() != dv[i]["registerid_chr"].ToString().Trim()
                        || dv[i - 1]["create_dat"].ToString().Trim() != dv[i]["create_dat"].ToString().Trim()
                        || dv[i - 1]["medicinetypeid_chr"].ToString().Trim() != dv[i]["medicinetypeid_chr"].ToString().Trim()
                        || dv[i - 1]["outgetmeddays_int"].ToString().Trim() != dv[i]["outgetmeddays_int"].ToString().Trim())
                    {
                        //添加第一行
                        m_objRowList = new List<DataRow>();
                        m_objRowList.Add(dr);
                        strItemArr[0] = dr["deptname_vchr"].ToString().Trim();
                        strItemArr[1] = dr["code_chr"].ToString().Trim();
                        strItemArr[2] = dr["lastname_vchr"].ToString().Trim();
                        strItemArr[3] = dr["sex_chr"].ToString().Trim();
                        strItemArr[4] = dr["inpatientid_chr"].ToString().Trim();
                        strItemArr[5] = dr["doctorname"].ToString().Trim();
                        strItemArr[6] = dr["operaterName"].ToString().Trim();
                        strItemArr[7] = dr["paytypename_vchr"].ToString().Trim();
                        strItemArr[8] = clsCalculateAge.m_strCalAge(dr["birth_dat"].ToString().Trim(), objGetCurrentTime.m_dtmDateTimeNow(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        m_objViewer.m_dgvMain.Rows.Add(strItemArr);

                        if (dr["isput_int"].ToString() == "1")
                            m_objViewer.m_dgvMain.Rows[m_objViewer.m_dgvMain.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Crimson;
                        m_objViewer.m_dgvMain.Rows[m_objViewer.m_dgvMain.Rows.Count - 1].Tag = m_objRowList;
                    }
                    else
                    {
                        // This branch repeats the groupno split. Even after the four-field key
                        // matches, a groupno change for a medicine in m_strCMMedTypeid still opens
                        // a new main row.
                        if (m_objViewer.m_strCMMedTypeid.Contains(dv[i]["medicinetypeid_chr"].ToString())
                            && dv[i - 1]["groupno_int"].ToString().Trim() != dv[i]["groupno_int"].ToString().Trim())
                        {
                            //添加第一行
                            m_objRowList = new List<DataRow>();
                            m_objRowList.Add(dr);
                            strItemArr[0] = dr["deptname_vchr"].ToString().Trim();
                            strItemArr[1] = dr["code_chr"].ToString().Trim();
                            strItemArr[2] = dr["lastname_vchr"].ToString().Trim();
                            strItemArr[3] = dr["sex_chr"].ToString().Trim();
                            strItemArr[4] = dr["inpatientid_chr"].ToString().Trim();
                            strItemArr[5] = dr["doctorname"].ToString().Trim();
                            strItemArr[6] = dr["operaterName"].ToString().Trim();
                            strItemArr[7] = dr["paytypename_vchr"].ToString().Trim();
                            strItemArr[8] = clsCalculateAge.m_strCalAge(dr["birth_dat"].ToString().Trim(), objGetCurrentTime.m_dtmDateTimeNow(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                            m_objViewer.m_dgvMain.Rows.Add(strItemArr);

                            if (dr["isput_int"].ToString() == "1")
                                m_objViewer.m_dgvMain.Rows[m_objViewer.m_dgvMain.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Crimson;
                            m_objViewer.m_dgvMain.Rows[m_objViewer.m_dgvMain.Rows.Count - 1].Tag = m_objRowList;
                        }
                        else
                        {
                            //添加其他行
                            m_objRowList.Add(dr);
                        }
                    }
                }

            }

            // With no earlier selection, the first row is selected. Otherwise the row with the
            // remembered value is selected, falling back to the first row if that row is gone. In
            // each case the detail grid is filled for the chosen row.
            if (m_objViewer.m_dgvMain.Rows.Count > 0)
            {
                if (m_objViewer.m_dgvMain.Rows.Count > iOldRowCount)
                {

                    clsPutMed_Public.m_mthShowWarning(m_objViewer.m_dgvDetail, "有新的发药单!", true);
                }

                if (p_strSelectRegisterReqID.Length == 0)
                {
                    m_objViewer.m_dgvMain.Rows[0].Selected = true;
                    //添加第一行并选中2.当查询后无选中项时
                    m_objViewer.m_dgvMain.CurrentCell = m_objViewer.m_dgvMain.Rows[0].Cells[0];
                    m_mthLoadPutMedDetailBySelect(m_objViewer.m_dgvMain.Rows[0].Tag as List<DataRow>);
                }
                else
                {
                    //查询后添加行
                    int iCount2 = 0;
                    // iCount2 counts rows that did not match. It equals the row count only when
                    // the loop finishes without a match, which triggers the first-row fallback
                    // below.
                    for (int i = 0; i < m_objViewer.m_dgvMain.Rows.Count; i++)
                    {
                        if (m_objViewer.m_dgvMain.Rows[i].Cells["dataGridViewTextBoxColumn22"].Value.ToString() == p_strSelectRegisterReqID)
                        {
                            m_objViewer.m_dgvMain.Rows[i].Cells[0].Selected = true;
                            //添加之后保留之前选中的
                            m_objViewer.m_dgvMain.CurrentCell = m_objViewer.m_dgvMain.Rows[i].Cells[0];
                            m_mthLoadPutMedDetailBySelect(m_objViewer.m_dgvMain.Rows[i].Tag as List<DataRow>);
                            break;
                        }
                        else
                        {
                            //记录所有行都无选中时的次数
                            m_objViewer.m_dgvMain.Rows[i].Selected = false;
                            iCount2++;
                        }
                    }

                    //无选中则选中第一行
                    if (m_objViewer.m_dgvMain.Rows.Count == iCount2)
                    {
                        m_objViewer.m_dgvMain.Rows[0].Selected = true;
                        m_objViewer.m_dgvMain.CurrentCell = m_objViewer.m_dgvMain.Rows[0].Cells[0];
                        m_mthLoadPutMedDetailBySelect(m_objViewer.m_dgvMain.Rows[0].Tag as List<DataRow>);
                    }
                }
            }
            else
            {
                // With an empty result, the caller's flag decides whether the message appears. The
                // detail grid has already been cleared either way.
                if (p_blnShowWarning)
                    MessageBox.Show("该查询时间段内没有任何数据，请重新查询！", "星辰健康温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 点击左侧每个病人的节点，主窗口右侧的dgvdetail显示该病人的摆药明细信息
        /// </summary>
        internal void m_mthLoadPutMedDetailBySelect(List<DataRow> m_objRowList)
        {
            string[] strDetailInfo = null;
            // Rebuilds the detail grid from one main row's DataRow list and appends a crimson
            // total row. Confirming, printing and fee calculation later read every detail row
            // except that last one. An empty list leaves the grid empty with no total row, because
            // the total is added inside the loop.
            m_objViewer.m_dgvDetail.Rows.Clear();
            int iDetailCount = m_objRowList.Count;
            DataRow dr = null;
            // Running total of unitprice_mny times get_dec, kept unrounded. Only the per-row
            // strings and the total string are formatted to two decimals.
            double dblTotalMony = 0;
            //根据左侧传来的数据重新绘制dgvdetail
            for (int i = 0; i < iDetailCount; i++)
            {
                strDetailInfo = new string[17];
                dr = m_objRowList[i];
                // Column 0 is a 1-based sequence number, which the non-CM slip later prints as its
                // line number.
                strDetailInfo[0] = Convert.ToString(i + 1);
                strDetailInfo[1] = dr["medicinename_vchr"].ToString().Trim();
                strDetailInfo[2] = dr["medspec_vchr"].ToString().Trim();
                // Only the part of productorid_chr before the first '*' is shown. A value without
                // '*' is shown whole.
                strDetailInfo[3] = dr["productorid_chr"].ToString().Split('*')[0];
                // Undispensed rows show putmedmsg_vchr. Any other isput_int shows the fixed
                // dispensed text.
                strDetailInfo[4] = dr["isput_int"].ToString() == "0" ? dr["putmedmsg_vchr"].ToString().Trim() : "已摆药";
                // Dose and unit are joined without a space: 0.5 and g give 0.5g. Printing later
                // reads this column as index 5.
                strDetailInfo[5] = dr["dosage_dec"].ToString().Trim() + dr["dosageunit_vchr"].ToString().Trim();
                strDetailInfo[6] = dr["freqname_chr"].ToString().Trim();
                strDetailInfo[7] = dr["exectime_vchr"].ToString().Trim();
                // The quantity is split into whole packs plus remainder only for the hjalriria
                // value tested here and outside the training build. Everywhere else get_dec is
                // shown with unit_vchr as is.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ChangHai && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.TRAINING))
                {
                    //计算摆药数量比例关系
                    string txtPutAmount = "";
                    // The pack split applies when unit_vchr equals ipunit_chr. Example with
                    // packqty_dec 10: get_dec 25 gives 2 packs and remainder 5, shown as
                    // 2+opunit_chr+5+unit_vchr. get_dec 20 gives 2+opunit_chr, get_dec 4 gives
                    // 0+opunit_chr+4+unit_vchr, and get_dec 0 gives 0+ipunit_chr.
                    if (dr["unit_vchr"].ToString().Trim() == dr["ipunit_chr"].ToString().Trim())//大单位摆药
                    {
                        // double.Parse throws on an empty or non-numeric get_dec or packqty_dec. A
                        // packqty_dec of 0 makes the quotient infinite or NaN, which
                        // Convert.ToInt32 rejects with OverflowException.
                        int iAmount = Convert.ToInt32(Math.Floor(double.Parse(dr["get_dec"].ToString().Trim()) / double.Parse(dr["packqty_dec"].ToString().Trim())));//摆药数量的大单位数量
                        double xAmount = double.Parse(dr["get_dec"].ToString().Trim()) % double.Parse(dr["packqty_dec"].ToString().Trim());//摆药数量除以大单位数量的余数
                        if (xAmount > 0)
                        {
                            txtPutAmount = iAmount.ToString() + dr["opunit_chr"].ToString().Trim() + xAmount.ToString() + dr["unit_vchr"].ToString().Trim();
                        }
                        else if (iAmount > 0)
                        {
                            txtPutAmount = iAmount.ToString() + dr["opunit_chr"].ToString().Trim();
                        }
                        else
                        {
                            txtPutAmount = iAmount.ToString() + dr["ipunit_chr"].ToString().Trim();
                        }
                    }
                    else
                        txtPutAmount = dr["get_dec"].ToString().Trim() + dr["unit_vchr"].ToString().Trim();
                    strDetailInfo[8] = txtPutAmount;
                }
                else
                    strDetailInfo[8] = dr["get_dec"].ToString().Trim() + dr["unit_vchr"].ToString().Trim();
                strDetailInfo[9] = dr["usagename_vchr"].ToString().Trim();
                // Unit price and line amount are shown with two decimals. The line amount is price
                // times get_dec, so 1.50 times 4 gives 6.00, and the same product feeds the
                // running total.
                strDetailInfo[10] = Convert.ToDouble(dr["unitprice_mny"].ToString().Trim()).ToString("F2");
                strDetailInfo[11] = Convert.ToDouble(Convert.ToDouble(dr["unitprice_mny"]) * Convert.ToDouble(dr["get_dec"])).ToString("F2");
                dblTotalMony += Convert.ToDouble(dr["unitprice_mny"]) * Convert.ToDouble(dr["get_dec"]);
                strDetailInfo[12] = dr["create_dat"].ToString().Trim();
                strDetailInfo[13] = dr["pubdate_dat"].ToString().Trim();
                strDetailInfo[14] = dr["remark_vchr"].ToString().Trim();
                strDetailInfo[15] = dr["storagerackid_chr"].ToString().Trim();
                strDetailInfo[16] = dr["insuranceid_vchr"].ToString().Trim();//加个医保计划ID
                m_objViewer.m_dgvDetail.Rows.Add(strDetailInfo);
                // The Tag keeps the row's DataRow. Confirming, printing and fee calculation read
                // their data back from these Tags, not from the displayed strings.
                m_objViewer.m_dgvDetail.Rows[m_objViewer.m_dgvDetail.Rows.Count - 1].Tag = dr;
                //加入合计行
                if (i == iDetailCount - 1)
                {
                    // The total row uses a 16-item array, so the grid's last column stays empty.
                    // It is added once, after the last detail row, and lands at index i + 1,
                    // directly after that row.
                    strDetailInfo = new string[16];
                    strDetailInfo[1] = String.Format("共有{0}条医嘱", iDetailCount.ToString());
                    // The dose count (outgetmeddays_int of the last detail row) appears only when
                    // the first row's medicine type id is in m_strCMMedTypeid. Printing later
                    // strips this cell down to its number to compute amounts.
                    if (m_objViewer.m_strCMMedTypeid.Contains(m_objRowList[0]["medicinetypeid_chr"].ToString()))
                    {
                        strDetailInfo[3] = String.Format("服数{0}剂", dr["outgetmeddays_int"].ToString().Trim());
                    }
                    strDetailInfo[11] = dblTotalMony.ToString("F2");
                    m_objViewer.m_dgvDetail.Rows.Add(strDetailInfo);
                    // Styling marks the total row. Code that reads the detail grid treats its last
                    // row as this total and skips it.
                    m_objViewer.m_dgvDetail.Rows[i + 1].DefaultCellStyle.BackColor = Color.White;
                    m_objViewer.m_dgvDetail.Rows[i + 1].DefaultCellStyle.ForeColor = Color.Crimson;
                    m_objViewer.m_dgvDetail.Rows[i + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    m_objViewer.m_dgvDetail.Rows[i + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
        }

        #endregion

        #region 确认摆药

        /// <summary>
        /// 确认为摆药,修改明细表是否摆药标志位，修改申请单是否摆药标志位(只修改是否摆药标志)
        /// </summary>
        internal void m_mthPutMedicineByAllRecords()
        {
            // The outer try covers validation and VO building; the inner try covers saving and
            // printing. The timer is paused for the whole confirm and restarted in the outer
            // finally, including on the early returns below.
            try
            {
                if (m_objViewer.m_cbkAutoQuery.Checked)
                {
                    m_objViewer.m_objTimer.Stop();
                    m_objViewer.m_objTimer.Enabled = false;
                }

                //检查是否有未摆药记录
                if (m_objViewer.m_dgvDetail.Rows.Count == 0)
                {
                    // Only a completely empty detail grid is refused here. Whenever a group has
                    // rows, the grid also holds the total row.
                    MessageBox.Show("没有任何待摆药明细记录,不能确认摆药！", "星辰健康温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }

                //判断是否登陆
                if (!m_blnIsLogined)
                {
                    // Without a prior login, a password dialog supplies the employee number and
                    // name. Cancelling ends the confirm with nothing saved. The dialog's id goes
                    // into m_strEmpNO, not m_strEmpID.
                    frmVerifyEmpByPwd frmLogin = new frmVerifyEmpByPwd();
                    if (frmLogin.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        m_strEmpNO = frmLogin.m_StrEmpID;
                        m_strEmpName = frmLogin.m_StrEmpName;
                    }
                    else
                    {
                        return;
                    }
                }

                // A missing number or name ends the confirm silently, before anything is saved and
                // before the dispense button is disabled.
                if (string.IsNullOrEmpty(m_strEmpNO))
                {

                    return;
                }

                if (string.IsNullOrEmpty(m_strEmpName))
                {

                    return;
                }

                //判断当前员工是否属于该药房科室
                bool flag = false;
                clsGlobalDeptVO[] deptOut = clsGlobalValueTool.m_ObjGlobalEmployee.m_objOutDept;
                if (deptOut != null && deptOut.Length > 0)
                {
                    int iCount = deptOut.Length;
                    for (int i = 0; i < iCount; i++)
                    {
                        if (m_objViewer.m_objMedStore.m_strDeptid == deptOut[i].m_strDEPTID_CHR)
                        {
                            flag = true;
                        }
                    }
                }

                string m_strPutId = null;  //新增发药单的号码
                DateTime dtmCurrentServerTime;

                List<clsPutMedicineDetailVo> lisVo = new List<clsPutMedicineDetailVo>();
                // The dispense button is disabled before saving starts and is re-enabled by the
                // inner finally.
                m_objViewer.m_btnDosage.Enabled = false;
                List<clsPutMedicineGroupVo> list = new List<clsPutMedicineGroupVo>();
                clsPutMedicineGroupVo objGroupVo = null;
                DataGridViewRow dgvRow = null;
                //判断药品是否是中药
                DataRow dr = (DataRow)(m_objViewer.m_dgvDetail.Rows[0].Tag);

                bool isCm = false;
                // The slip type follows only the first detail row: isCm is true when that row's
                // medicinetypeid_chr is in m_strCMMedTypeid, and the whole group is printed with
                // that layout.
                isCm = m_objViewer.m_strCMMedTypeid.Contains(dr["medicinetypeid_chr"].ToString());
                string[] strMainArr = new string[9];
                // A main row must be selected. Its cells 0 to 5 fill strMainArr[0..5], and cell 8,
                // the age, fills index 6.
                int m_index = m_objViewer.m_dgvMain.SelectedRows[0].Index;
                strMainArr[0] = m_objViewer.m_dgvMain.Rows[m_index].Cells[0].Value.ToString();
                strMainArr[1] = m_objViewer.m_dgvMain.Rows[m_index].Cells[1].Value.ToString();
                strMainArr[2] = m_objViewer.m_dgvMain.Rows[m_index].Cells[2].Value.ToString();
                strMainArr[3] = m_objViewer.m_dgvMain.Rows[m_index].Cells[3].Value.ToString();
                strMainArr[4] = m_objViewer.m_dgvMain.Rows[m_index].Cells[4].Value.ToString();
                strMainArr[5] = m_objViewer.m_dgvMain.Rows[m_index].Cells[5].Value.ToString();
                strMainArr[6] = m_objViewer.m_dgvMain.Rows[m_index].Cells[8].Value.ToString();
                // Diagnosis text is diagnose_vchr alone when icd10diagtext_vchr is blank or equal
                // after trimming; otherwise both are joined by a comma. Example: A and B give
                // "A,B"; A and "A " give "A".
                if (string.IsNullOrWhiteSpace(dr["icd10diagtext_vchr"].ToString()))
                {
                    strMainArr[7] = dr["diagnose_vchr"].ToString();
                }
                else
                {
                    if (dr["icd10diagtext_vchr"].ToString().Trim() == dr["diagnose_vchr"].ToString().Trim())
                    {
                        strMainArr[7] = dr["diagnose_vchr"].ToString();
                    }
                    else
                    {
                        strMainArr[7] = dr["diagnose_vchr"].ToString() + "," + dr["icd10diagtext_vchr"].ToString();
                    }
                }
                // Index 8 carries pubdate_dat of the first detail row. One of the layouts prints
                // it as the dispensing date.
                strMainArr[8] = dr["pubdate_dat"].ToString();

                DataRow drMainRow = null;
                clsPutMedicineDetailVo detailVo = null;

                int iCount = m_objViewer.m_dgvDetail.Rows.Count;
                // The loop stops one short of the row count, so the total row, whose Tag is unset,
                // is never cast.
                for (int i = 0; i < iCount - 1; i++)
                {
                    dgvRow = m_objViewer.m_dgvDetail.Rows[i];
                    drMainRow = (DataRow)(dgvRow.Tag);

                    // A detail without a stock series id is reported and skipped, so it is neither
                    // saved nor printed. The rest of the group continues.
                    if (string.IsNullOrEmpty(drMainRow["seriesid_vchr"].ToString()))
                    {
                        MessageBox.Show(drMainRow["medicinename_vchr"].ToString() + "库存序列号信息有误");
                        continue;
                    }

                    // objGroupVo is created only for the first usable row and never reset, so
                    // every detail joins one group and list holds at most one entry. The group's
                    // register ids, pay type and overdraft limit come from that first row, and a
                    // null limit is read as 0.
                    if (objGroupVo == null)
                    {
                        objGroupVo = new clsPutMedicineGroupVo();
                        objGroupVo.m_dbloverdraftlimit_mny = drMainRow["overdraftlimit_mny"] == DBNull.Value ? 0 : Convert.ToDouble(drMainRow["overdraftlimit_mny"]);
                        objGroupVo.m_strRegisterid = drMainRow["registerid_chr"].ToString();
                        objGroupVo.m_strRelateRegisterid = drMainRow["relateregisterid_chr"].ToString();
                        objGroupVo.m_strPatientpaytypeidid = drMainRow["paytypeid_chr"].ToString();
                        list.Add(objGroupVo);
                    }

                    detailVo = new clsPutMedicineDetailVo();
                    detailVo.m_strDeptid = drMainRow["deptid_chr"].ToString();
                    detailVo.m_strOrderid = drMainRow["orderid_chr"].ToString();
                    // When groupno_int parses, it is parsed again as Int16, which throws for
                    // values outside the Int16 range. When it does not parse, TryParse leaves
                    // m_intGroupNo at 0.
                    if (int.TryParse(drMainRow["groupno_int"].ToString(), out detailVo.m_intGroupNo))
                    {
                        detailVo.m_intGroupNo = Convert.ToInt16(drMainRow["groupno_int"].ToString());
                    }

                    detailVo.m_strCreateTime = drMainRow["create_dat"].ToString();
                    detailVo.m_strOrderTypeInt = drMainRow["orderexectype_int"].ToString();
                    detailVo.m_byteFlag = (byte)1;
                    detailVo.m_dblPackage = Convert.ToDouble(drMainRow["packqty_dec"]);
                    detailVo.m_intIPChargeFlag = Convert.ToInt16(drMainRow["ipchargeflg_int"]);
                    detailVo.m_strPutMedDetailid = drMainRow["putmeddetailid_chr"].ToString();
                    // Amounts in both units are chosen by ipchargeflg_int. Example with get_dec 3
                    // and packqty_dec 10: flag 0 gives m_dblIPAmount 30 and m_dblOPAmount 3; any
                    // other flag gives 3 and 0.3, with the second rounded to four decimals.
                    detailVo.m_dblIPAmount = detailVo.m_intIPChargeFlag == 0 ? Convert.ToDouble(drMainRow["get_dec"]) * detailVo.m_dblPackage : Convert.ToDouble(drMainRow["get_dec"]);
                    detailVo.m_dblOPAmount = detailVo.m_intIPChargeFlag == 0 ? Convert.ToDouble(drMainRow["get_dec"]) : Math.Round(Convert.ToDouble(drMainRow["get_dec"]) / detailVo.m_dblPackage, 4);
                    detailVo.m_strIPUnit = Convert.ToString(drMainRow["ipunit_chr"]);
                    detailVo.m_strOPUnit = Convert.ToString(drMainRow["opunit_chr"]);
                    detailVo.m_strDrugStoreid = m_objViewer.m_objMedStore.m_strDeptid;
                    detailVo.m_strMedicineid_chr = drMainRow["medicineid_chr"].ToString();
                    detailVo.m_strMedicineName = drMainRow["medicinename_vchr"].ToString();
                    detailVo.m_strNurseUnitid = drMainRow["areaid_chr"].ToString();
                    // m_strPutId ends up holding areaid_chr of the last detail built. It is passed
                    // into m_lngInsertPutMedReq, whose out parameter then overwrites it with the
                    // new request id.
                    m_strPutId = drMainRow["areaid_chr"].ToString();
                    detailVo.m_strSeriesid_vchr = drMainRow["seriesid_vchr"].ToString();
                    detailVo.m_strIPRealGross_vchr = drMainRow["ipavailablegross_vchr"].ToString();
                    detailVo.m_strOrderExecuteid = drMainRow["orderexecid_chr"].ToString();
                    detailVo.m_strPatientChargeid = drMainRow["pchargeid_chr"].ToString();
                    detailVo.m_strPatientName = drMainRow["lastname_vchr"].ToString();
                    detailVo.m_strBedNo = drMainRow["code_chr"].ToString();
                    detailVo.m_strInpatientNo = drMainRow["inpatientid_chr"].ToString();
                    detailVo.m_strMedSpec = drMainRow["medspec_vchr"].ToString();
                    detailVo.m_dblGetAmount = Convert.ToDouble(drMainRow["get_dec"]);
                    detailVo.m_dblDosageAmount = Convert.ToDouble(drMainRow["dosage_dec"]);
                    detailVo.m_strRegisterid = drMainRow["registerid_chr"].ToString();
                    detailVo.m_strUnit = drMainRow["unit_vchr"].ToString();
                    detailVo.m_strDosUnit = drMainRow["dosageunit_vchr"].ToString();
                    detailVo.m_strFrequency = drMainRow["freqname_chr"].ToString();
                    detailVo.m_strExecTime = drMainRow["exectime_vchr"].ToString();
                    detailVo.m_strUsasge = drMainRow["usagename_vchr"].ToString();
                    detailVo.m_strProductor = drMainRow["productorid_chr"].ToString();
                    detailVo.m_strInpatientNo = drMainRow["inpatientid_chr"].ToString();
                    // orderexectype_int 1 and 2 map to the two order-type labels. Other values,
                    // such as the 4 tested later, leave m_strOrderType unset.
                    if (drMainRow["orderexectype_int"].ToString() == "1")
                    {
                        detailVo.m_strOrderType = "长";
                    }
                    else if (drMainRow["orderexectype_int"].ToString() == "2")
                    {
                        detailVo.m_strOrderType = "临";
                    }
                    detailVo.m_strRecipeNo = drMainRow["recipeno_int"].ToString();

                    //将vo保持到list中
                    objGroupVo.objPutMedicineDetailidList.Add(detailVo.m_strPutMedDetailid);
                    // The group total accumulates get_dec times unitprice_mny, the same product
                    // shown in the detail grid.
                    objGroupVo.m_dblTotalMoney = objGroupVo.m_dblTotalMoney + Convert.ToDouble(drMainRow["get_dec"]) * Convert.ToDouble(drMainRow["unitprice_mny"]);
                    objGroupVo.objPutMedicineDetailList.Add(detailVo);
                    lisVo.Add(detailVo);
                }

                try
                {
                    long lngRes = -1;
                    List<clsPutMedicineDetailVo> objAllpmd = new List<clsPutMedicineDetailVo>();
                    // DoEvents lets the form process pending messages, such as repainting the
                    // disabled button, before the save calls run on the UI thread.
                    Application.DoEvents();
                    int iRes = 0;
                    int iUnPut = list.Count;
                    string IRiskInfo = string.Empty;//医保越限提醒
                    Hashtable hstFee = new Hashtable();//医保自费金额计算
                    string strOutMinute = string.Empty;
                    //保存发药单主表信息
                    lngRes = m_objDomain.m_lngInsertPutMedReq(m_strPutId, m_strEmpNO, 1, m_objViewer.m_objMedStore.m_strMedStoreID, out m_strPutId, out dtmCurrentServerTime, out strOutMinute);
                    if (lngRes > 0)
                    {
                        // 扣费婴儿出院发药单区分长临嘱  规则设置:1124 出院带药.婴儿.出院发药单生成规则:1 两条发药单 2 一条发药单  
                        string strRuleSet = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1124", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        // When the group's first detail has orderexectype_int 4 and the form's
                        // active type is "2", setting 1124 decides the order type: "1" gives "1"
                        // and any other value gives "2". In every other case m_strActiveType is
                        // sent unchanged.
                        string tmpOrderType = "1";
                        for (int i = 0; i < list.Count; i++)
                        {
                            objGroupVo = list[i];
                            // Each group is stamped with the new request id before it is saved.
                            objGroupVo.m_strReqid = m_strPutId;

                            if (objGroupVo.objPutMedicineDetailList[0].m_strOrderTypeInt == "4" && m_objViewer.m_strActiveType == "2")
                            {
                                if (strRuleSet == "1")
                                {
                                    tmpOrderType = "1";
                                }
                                else
                                {
                                    tmpOrderType = "2";
                                }
                            }
                            else
                            {
                                tmpOrderType = m_objViewer.m_strActiveType;
                            }

                            //执行摆药保存操作
                            lngRes = m_objDomain.m_lngDoPutMedicineByDetailid(m_objViewer.LoginInfo.m_strEmpID, tmpOrderType,
                                m_objViewer.m_strControlPatientCharge, m_objViewer.m_strNotControlPatientPayTypeid, "1", m_objViewer.m_strOverDraftMode,
                                m_objViewer.m_strControlExpenseInvoiceid, ref objGroupVo, ref hstFee, 0);            //调用扣费挂账存储过程,ref objGroupVo,医保越限提醒
                            // The group is passed by ref. On success its detail VOs are appended
                            // to objAllpmd, the list that drives printing and trace-code input,
                            // and every collected VO is restamped with the request id.
                            if (lngRes > 0)
                            {
                                iRes++;
                                iUnPut--;
                                objAllpmd.AddRange(objGroupVo.objPutMedicineDetailList.ToArray());
                                if (objAllpmd.Count > 0)
                                {
                                    foreach (clsPutMedicineDetailVo objVo in objAllpmd)
                                    {
                                        objVo.m_strReqid = m_strPutId;
                                    }
                                }
                            }
                            else
                            {
                                // A failed group ends the confirm at once. dgvRow is the last
                                // detail row visited by the building loop. If its
                                // m_dgvtxtEffectDate cell holds text other than "???" or empty,
                                // the fixed failure message is shown; otherwise each detail VO's
                                // m_strMsg is joined with its medicine name and shown.
                                if ((Convert.ToString(dgvRow.Cells["m_dgvtxtEffectDate"].Value) != "???") && (Convert.ToString(dgvRow.Cells["m_dgvtxtEffectDate"].Value) != ""))
                                {
                                    MessageBox.Show("发药失败，已摆药！");
                                    // When no group was saved before this failure,
                                    // m_lngUpdatePutMedReq receives the new request id before
                                    // returning, as in the all-failed case below.
                                    if (objAllpmd.Count == 0)
                                        m_objDomain.m_lngUpdatePutMedReq(m_strPutId);
                                    return;
                                }
                                else
                                {
                                    string strMsg = string.Empty;
                                    foreach (clsPutMedicineDetailVo v in objGroupVo.objPutMedicineDetailList)
                                    {
                                        if (!string.IsNullOrEmpty(v.m_strMsg))
                                        {
                                            strMsg += v.m_strMedicineName + v.m_strMsg + "  ";
                                        }
                                    }
                                    MessageBox.Show(strMsg);
                                    if (objAllpmd.Count == 0)
                                        m_objDomain.m_lngUpdatePutMedReq(m_strPutId);
                                    return;
                                }
                            }
                        }
                        // With no saved detail, the request id is handed to m_lngUpdatePutMedReq,
                        // the same call made on the failure paths above.
                        if (objAllpmd.Count == 0)
                        {
                            m_objDomain.m_lngUpdatePutMedReq(m_strPutId);

                        }
                        //打印发药单/若全失败可不打印发药单
                        if (objAllpmd.Count > 0)
                        {
                            // Printing happens only when something was saved and the form's
                            // m_blnIsPrint is set. It runs before the employee fields are cleared,
                            // because the slip takes the dispenser name from m_strEmpName.
                            if (m_objViewer.m_blnIsPrint)
                            {
                                m_mthCMMbillPrint(isCm, objAllpmd, strMainArr, false);
                            }

                            m_strEmpID = string.Empty;
                            m_strEmpName = string.Empty;
                            m_strEmpNO = string.Empty;
                        }
                        else
                        {
                            MessageBox.Show("确认发药失败！", m_objViewer.m_objMedStore.m_strDeptName + "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            m_strEmpID = string.Empty;
                            m_strEmpName = string.Empty;
                            m_strEmpNO = string.Empty;
                        }

                        // Trace-code input receives only the saved details, and it returns at once
                        // when there are none.
                        m_mthInputDrugTraceCode(objAllpmd);

                        // Refresh is triggered through the form's button, so its click handler
                        // runs next. This also happens when nothing was saved.
                        m_objViewer.m_btnRefresh.PerformClick();
                    }
                    else
                    {
                        MessageBox.Show("不能在规定时间内摆同一科室药品，请稍候" + strOutMinute + "分种后刷新再摆!", "摆药不成功！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    // An exception while saving or printing re-enables the button, shows the
                    // message and refreshes. The finally below re-enables the button again in
                    // every case.
                    m_objViewer.m_btnDosage.Enabled = true;
                    MessageBox.Show(ex.Message);
                    m_objViewer.m_btnRefresh.PerformClick();
                }
                finally
                {
                    m_objViewer.m_btnDosage.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                if (m_objViewer.m_cbkAutoQuery.Checked)
                {
                    m_objViewer.m_objTimer.Start();
                    m_objViewer.m_objTimer.Enabled = true;
                }
            }
        }


        /// <summary>
        /// 摆药或重新摆药调用的界面
        /// </summary>
        /// <param name="p_strEmpNO"></param>
        /// <param name="p_strEmpName"></param>
        internal void m_mthPutMedicineByAllRecords(string p_strEmpNO, string p_strEmpName)
        {
            // The shared employee is reset first, so a call with a missing number or name leaves
            // no earlier employee behind and confirms nothing.
            m_strEmpID = string.Empty;
            m_strEmpName = string.Empty;
            m_strEmpNO = string.Empty;
            if (string.IsNullOrEmpty(p_strEmpNO) || string.IsNullOrEmpty(p_strEmpName))
            {
                m_blnIsLogined = false;
            }
            else
            {
                m_strEmpNO = p_strEmpNO;
                m_strEmpName = p_strEmpName;

                // Setting the flag makes the parameterless confirm skip its login dialog and use
                // the values just stored.
                m_blnIsLogined = true;
                m_mthPutMedicineByAllRecords();
            }
            // The flag is reset after every call, so a later direct call to the parameterless
            // confirm asks for a login again.
            m_blnIsLogined = false;
        }
        #endregion

        #region 摆药单注射卡打印
        //摆药单注射卡打印
        public void m_mthCMMbillPrint(bool m_blnCMFlag, List<clsPutMedicineDetailVo> p_lisVo, string[] m_strPutMainArr, bool p_bln)
        {
            // Builds a slip and shows it in the print dialog. p_bln marks a reprint: it adds the
            // reprint mark and takes the dispenser from the main grid instead of m_strEmpName.
            // Assumes the detail grid still shows the group being printed, with its total row
            // last; each VO is matched to its grid row by detail id.
            DataStore ds = new DataStore();
            //规范后的打印模块存储在ums2.0的文件夹中，反艾本地代码修改
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
            DataRow dr = (DataRow)(m_objViewer.m_dgvDetail.Rows[0].Tag);
            int iDeCount = m_objViewer.m_dgvDetail.Rows.Count;  //获取发药明细表格的绘制行数:后减1就是发药明细数目
            string strDetStr = "";  //合计行的服数
            string strDetMoney = "";  //合计行的金额
            string strExplain = "";  //备注说明
            // The total row supplies the dose-count text (cell 3) and the total money (cell 11). A
            // null cell leaves the string empty, as happens for non-CM groups, whose total row has
            // no cell 3 text.
            if (m_objViewer.m_dgvDetail.Rows[iDeCount - 1].Cells[3].Value != null)
                strDetStr = m_objViewer.m_dgvDetail.Rows[iDeCount - 1].Cells[3].Value.ToString();  //获取表格详细数据的合计行数据
            if (m_objViewer.m_dgvDetail.Rows[iDeCount - 1].Cells[11].Value != null)
                strDetMoney = m_objViewer.m_dgvDetail.Rows[iDeCount - 1].Cells[11].Value.ToString();  //获取表格详细数据的合计行数据

            double dbMony = 0;
            for (int r = 0; r < iDeCount - 1; r++)
            {
                DataRow drDet = (DataRow)(m_objViewer.m_dgvDetail.Rows[r].Tag);
                double dblPrice = 0;
                double.TryParse(drDet["unitprice_mny"].ToString().Trim(), out dblPrice);
                // dbMony sums each unit price rounded to two decimals times get_dec, and
                // unparsable values count as 0. Example: a price of 2.346 is taken as 2.35, so an
                // amount of 2 adds 4.70. The sum can therefore differ from the total-row money,
                // which uses the unrounded price.
                dblPrice = Convert.ToDouble(dblPrice.ToString("F2"));
                double dblAmount = 0;
                double.TryParse(drDet["get_dec"].ToString().Trim(), out dblAmount);
                dbMony += dblPrice * dblAmount;
            }

            //汇总各明细的备注
            if (m_objViewer.m_dgvDetail.Rows[0].Cells[13].Value != null)
            {
                // Remarks are gathered only when row 0's cell 13 (pubdate_dat) is not null. Each
                // distinct non-empty remark other than "-" is appended with ";". The test is a
                // substring check, so after "AB;" a remark "B" is skipped.
                for (int j = 0; j < m_objViewer.m_dgvDetail.Rows.Count - 1; j++)
                {
                    if (m_objViewer.m_dgvDetail.Rows[j].Cells[14].Value.ToString() != string.Empty && m_objViewer.m_dgvDetail.Rows[j].Cells[14].Value.ToString() != "-")
                    {
                        if (!strExplain.Contains(m_objViewer.m_dgvDetail.Rows[j].Cells[14].Value.ToString()))
                        {
                            strExplain = strExplain + m_objViewer.m_dgvDetail.Rows[j].Cells[14].Value.ToString() + ";";
                        }
                    }
                }
            }


            // One row of 14 grid cells per VO, so detail columns 14 to 16 are never printed from
            // this array.
            string[,] strDetArr = new string[p_lisVo.Count, 14];

            //根据DataGridView重新构造一个14列的数组
            for (int i = 0; i < p_lisVo.Count; i++)
            {
                // Each VO is matched to the detail row with the same putmeddetailid_chr. If none
                // matches, row i is used by position: the second VO with no match copies detail
                // row 1.
                int iRow = i;
                for (int k = 0; k < iDeCount - 1; k++)
                {
                    if (((DataRow)m_objViewer.m_dgvDetail.Rows[k].Tag)["putmeddetailid_chr"].ToString() == p_lisVo[i].m_strPutMedDetailid)
                    {
                        iRow = k;
                        break;
                    }
                }
                for (int j = 0; j < 14; j++)
                {
                    // Cells are converted with ToString, so each of the first 14 cells in the
                    // chosen row must be non-null.
                    strDetArr[i, j] = m_objViewer.m_dgvDetail.Rows[iRow].Cells[j].Value.ToString();
                }
            }
            // m_blnCMFlag chooses between the d_cmmedicinebill family, refined below by hjalriria
            // id, and the d_op_zcyfyd slip. Each Modify call sets a named text object in whichever
            // DataWindow is current.
            if (m_blnCMFlag)
            {
                //打印注射卡
                ds.DataWindowObject = "d_cmmedicinebill";

                // The layout is chosen by hjalriria id, and each branch fills its own set of header
                // fields.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "-0001117")
                {
                    // Replacing DataWindowObject discards the earlier choice, so this layout's
                    // header texts are set after the assignment. They are written once, from the
                    // first VO and strMainArr.
                    ds.DataWindowObject = "d_cmmedicinebill_zjsy";
                    ds.Modify("t_paytype.text='" + m_objViewer.m_dgvMain.SelectedRows[0].Cells["paytypename_vchr"].Value.ToString() + "'");
                    ds.Modify("t_xb.text='" + m_strPutMainArr[3] + "'");
                    ds.Modify("t_kh.text='" + p_lisVo[0].m_strInpatientNo + "'");
                    ds.Modify("t_age.text='" + m_strPutMainArr[6] + "'");
                    ds.Modify("t_xm.text='" + p_lisVo[0].m_strPatientName + "'");
                    ds.Modify("t_jzks.text='" + m_strPutMainArr[0] + "'");
                    ds.Modify("t_jzys.text='" + m_strPutMainArr[5] + "'");
                    ds.Modify("t_ch.text='" + m_strPutMainArr[1] + "'");
                    ds.Modify("t_fs.text='" + strDetStr + "'");
                    ds.Modify("t_sjje.text='" + strDetMoney + "'");
                    ds.Modify("t_dfje.text='" + dbMony.ToString() + "'");
                    ds.Modify("t_explain.text='" + strExplain + "'");
                    if (p_bln)
                    {
                        ds.Modify("t_reprint.text='重打'");
                        ds.Modify("t_pyr.text='" + m_objViewer.m_dgvMain.SelectedRows[0].Cells["m_dgvtextPutEmp"].Value.ToString() + "'");
                    }
                    else
                    {
                        ds.Modify("t_pyr.text='" + m_strEmpName + "'");
                    }

                    // Only the training build prints the request id, and it writes the same age
                    // text again.
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.TRAINING))
                    {
                        ds.Modify("t_fydno.text = '" + p_lisVo[0].m_strReqid + "'");
                        ds.Modify("t_age.text='" + m_strPutMainArr[6] + "'");
                    }


                    // Two medicines share each inserted row: even-indexed VOs fill the columns
                    // ending in _1 and odd-indexed ones fill the unsuffixed columns. With five VOs
                    // the loop inserts three rows, and the last row has only its _1 side filled.
                    for (int i = 0; i < p_lisVo.Count; i++)
                    {
                        // The printed quantity is the number in the total row's dose-count text
                        // times each VO's dosage. Example: 服数7剂 strips to 7, so a dosage of 10
                        // prints 70 followed by the VO's unit. An empty dose text also passes the
                        // pattern; TryParse then fails and the quantity becomes 0.
                        string txtAmount = System.Text.RegularExpressions.Regex.Replace(strDetStr, @"[^\d.\d]", "");
                        double txtDeDeaAmount = 0;
                        if (System.Text.RegularExpressions.Regex.IsMatch(txtAmount, @"^[+-]?\d*[.]?\d*$"))
                        {
                            double m = 0;
                            double.TryParse(txtAmount, out m);
                            txtDeDeaAmount = m * p_lisVo[i].m_dblDosageAmount;
                        }
                        // InsertRow(0) appends a row at the end of the DataStore and returns its
                        // row number, which the SetItemString calls then address.
                        int iRowCount = ds.InsertRow(0);
                        ds.SetItemString(iRowCount, "ypmc_1", p_lisVo[i].m_strMedicineName);
                        ds.SetItemString(iRowCount, "ypjl_1", strDetArr[i, 5]);  //获取当前行的单药支数信息
                        ds.SetItemString(iRowCount, "yf_1", p_lisVo[i].m_strUsasge);
                        ds.SetItemString(iRowCount, "zl_1", (txtDeDeaAmount).ToString() + p_lisVo[i].m_strUnit);
                        
                        // The extra increment moves to the partner medicine. Reaching the count
                        // means this row has no right-hand medicine.
                        i++;
                        if (i == p_lisVo.Count)//判断是否在上次循环中增加了i
                        {
                            break;
                        }
                        if (System.Text.RegularExpressions.Regex.IsMatch(txtAmount, @"^[+-]?\d*[.]?\d*$"))
                        {
                            double m = 0;
                            double.TryParse(txtAmount, out m);
                            txtDeDeaAmount = m * p_lisVo[i].m_dblDosageAmount;
                        }
                        ds.SetItemString(iRowCount, "ypmc", p_lisVo[i].m_strMedicineName);
                        ds.SetItemString(iRowCount, "ypjl", strDetArr[i, 5]);  //获取当前行的单药支数信息
                        ds.SetItemString(iRowCount, "yf", p_lisVo[i].m_strUsasge);
                        ds.SetItemString(iRowCount, "zl", (txtDeDeaAmount).ToString() + p_lisVo[i].m_strUnit);
                    }
                   
                }
                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001117")
                {

                    // In this layout each VO gets its own row, using the _1 columns only, with a
                    // quantity on every row. The header texts are rewritten on every pass with the
                    // same values, apart from patient id, name and request id.
                    ds.DataWindowObject = "d_cmmedicinebill_zjsy2024_a5";
                    for (int i = 0; i < p_lisVo.Count; i++)
                    {
                        ds.Modify("t_paytype.text='" + m_objViewer.m_dgvMain.SelectedRows[0].Cells["paytypename_vchr"].Value.ToString() + "'");
                        ds.Modify("t_xb.text='" + m_strPutMainArr[3] + "'");
                        ds.Modify("t_kh.text='" + p_lisVo[i].m_strInpatientNo + "'");
                        ds.Modify("t_age.text='" + m_strPutMainArr[6] + "'");
                        ds.Modify("t_xm.text='" + p_lisVo[i].m_strPatientName + "'");
                        ds.Modify("t_jzks.text='" + m_strPutMainArr[0] + "'");
                        ds.Modify("t_jzys.text='" + m_strPutMainArr[5] + "'");
                        ds.Modify("t_ch.text='" + m_strPutMainArr[1] + "'");
                        ds.Modify("t_fs.text='" + strDetStr + "'");
                        ds.Modify("t_pinlv.text='" + p_lisVo[0].m_strFrequency + "'");
                        // Writes the first VO's frequency and its two description fields to the
                        // error log on every pass through the loop.
                        new clsLogText().LogError("频率:" + p_lisVo[0].m_strFrequency + "|" + p_lisVo[0].m_strFreqDesc + "|" + p_lisVo[0].m_strIpdFreqDesc);
                        ds.Modify("t_sjje.text='" + strDetMoney + "'");
                        ds.Modify("t_dfje.text='" + dbMony.ToString() + "'");
                        ds.Modify("t_explain.text='" + strExplain + "'");
                        if (p_bln)
                        {
                            ds.Modify("t_reprint.text='重打'");
                            ds.Modify("t_pyr.text='" + m_objViewer.m_dgvMain.SelectedRows[0].Cells["m_dgvtextPutEmp"].Value.ToString() + "'");
                        }
                        else
                        {
                            ds.Modify("t_pyr.text='" + m_strEmpName + "'");
                        }
                        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.TRAINING))
                        {
                            ds.Modify("t_fydno.text = '" + p_lisVo[i].m_strReqid + "'");
                            ds.Modify("t_age.text='" + m_strPutMainArr[6] + "'");
                        }


                        int iRowCount = ds.InsertRow(0);
                        ds.SetItemString(iRowCount, "ypmc_1", p_lisVo[i].m_strMedicineName);
                        ds.SetItemString(iRowCount, "ypjl_1", strDetArr[i, 5]);  //获取当前行的单药支数信息
                        ds.SetItemString(iRowCount, "yf_1", p_lisVo[i].m_strUsasge);

                        //计算实际摆药数量
                        string txtAmount = System.Text.RegularExpressions.Regex.Replace(strDetStr, @"[^\d.\d]", "");
                        // Same quantity rule as the paired layout: the stripped dose count times
                        // this VO's dosage, or 0 when the dose text holds no number.
                        double txtDeDeaAmount = 0;
                        if (System.Text.RegularExpressions.Regex.IsMatch(txtAmount, @"^[+-]?\d*[.]?\d*$"))
                        {
                            double m = 0;
                            double.TryParse(txtAmount, out m);
                            txtDeDeaAmount = m * p_lisVo[i].m_dblDosageAmount;
                        }
                        //中药处方每行均打印摆药数量
                        ds.SetItemString(iRowCount, "zl_1", (txtDeDeaAmount).ToString() + p_lisVo[i].m_strUnit);

                    }
                    //诊断
                    ds.Modify("t_jzlczd.text='" + m_strPutMainArr[7] + "'");
                    //发药日期
                    ds.Modify("t_jzfyrq.text='" + m_strPutMainArr[8] + "'");

                }
                else
                {
                    // For any other hjalriria id, the d_cmmedicinebill layout set at the top of
                    // this branch is used, with one row per VO holding name, dose and usage but no
                    // quantity.
                    for (int i = 0; i < p_lisVo.Count; i++)
                    {
                        ds.Modify("t_paytype.text='" + m_objViewer.m_dgvMain.SelectedRows[0].Cells["paytypename_vchr"].Value.ToString() + "'");
                        ds.Modify("t_xb.text='" + m_strPutMainArr[3] + "'");
                        ds.Modify("t_kh.text='" + p_lisVo[i].m_strInpatientNo + "'");
                        ds.Modify("t_age.text='" + m_strPutMainArr[6] + "'");
                        ds.Modify("t_xm.text='" + p_lisVo[i].m_strPatientName + "'");
                        ds.Modify("t_jzks.text='" + m_strPutMainArr[0] + "'");
                        ds.Modify("t_jzys.text='" + m_strPutMainArr[5] + "'");
                        ds.Modify("t_ch.text='" + m_strPutMainArr[1] + "'");
                        ds.Modify("t_fs.text='" + strDetStr + "'");
                        ds.Modify("t_sjje.text='" + strDetMoney + "'");
                        ds.Modify("t_dfje.text='" + dbMony.ToString() + "'");
                        ds.Modify("t_explain.text='" + strExplain + "'");
                        if (p_bln)
                        {
                            ds.Modify("t_reprint.text='重打'");
                            ds.Modify("t_pyr.text='" + m_objViewer.m_dgvMain.SelectedRows[0].Cells["m_dgvtextPutEmp"].Value.ToString() + "'");
                        }
                        else
                        {
                            ds.Modify("t_pyr.text='" + m_strEmpName + "'");
                        }

                        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.TRAINING))
                        {
                            ds.Modify("t_fydno.text = '" + p_lisVo[i].m_strReqid + "'");
                            ds.Modify("t_age.text='" + m_strPutMainArr[6] + "'");
                        }
                        int iRowCount = ds.InsertRow(0);
                        ds.SetItemString(iRowCount, "ypmc_1", p_lisVo[i].m_strMedicineName);
                        ds.SetItemString(iRowCount, "ypjl_1", strDetArr[i, 5]);  //获取当前行的单药支数信息
                        ds.SetItemString(iRowCount, "yf_1", p_lisVo[i].m_strUsasge);
                    }

                }
            }
            else
            {
                //打印发药单
                ds.DataWindowObject = "d_op_zcyfyd";
                // Dispensing slip for the remaining medicine types: one row per VO, with sequence
                // number, amount string, dose and unit price taken from the matched grid row in
                // strDetArr.
                for (int i = 0; i < p_lisVo.Count; i++)
                {
                    ds.Modify("t_paytype.text='" + m_objViewer.m_dgvMain.SelectedRows[0].Cells["paytypename_vchr"].Value.ToString() + "'");
                    ds.Modify("t_xb.text='" + m_strPutMainArr[3] + "'");
                    ds.Modify("t_kh.text='" + p_lisVo[i].m_strInpatientNo + "'");
                    // The training build adds the request id. The header texts are otherwise
                    // rewritten with the same values on each pass.
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.TRAINING))
                    {
                        ds.Modify("t_fydno.text = '" + p_lisVo[i].m_strReqid + "'");
                    }
                    ds.Modify("t_age.text='" + m_strPutMainArr[6] + "'");
                    ds.Modify("t_xm.text='" + p_lisVo[i].m_strPatientName + "'");
                    ds.Modify("t_jzks.text='" + m_strPutMainArr[0] + "'");
                    ds.Modify("t_jzys.text='" + m_strPutMainArr[5] + "'");
                    ds.Modify("t_ch.text='" + m_strPutMainArr[1] + "'");
                    ds.Modify("t_hjje.text='" + strDetMoney + "'");
                    if (p_bln)
                    {
                        ds.Modify("t_reprint.text='重打'");
                        ds.Modify("t_pyr.text='" + m_objViewer.m_dgvMain.SelectedRows[0].Cells["m_dgvtextPutEmp"].Value.ToString() + "'");
                    }
                    else
                    {
                        ds.Modify("t_pyr.text='" + m_strEmpName + "'");
                    }
                    int iRowCount = ds.InsertRow(0);
                    ds.SetItemString(iRowCount, "xh", strDetArr[i, 0]);
                    ds.SetItemString(iRowCount, "fh", p_lisVo[i].m_strRecipeNo);
                    ds.SetItemString(iRowCount, "ypmc", p_lisVo[i].m_strMedicineName);
                    ds.SetItemString(iRowCount, "gg", p_lisVo[i].m_strMedSpec);
                    ds.SetItemString(iRowCount, "zl", strDetArr[i, 8]);
                    ds.SetItemString(iRowCount, "yf", p_lisVo[i].m_strUsasge);
                    ds.SetItemString(iRowCount, "yl", strDetArr[i, 5]);  //获取当前行的单药支数信息
                    ds.SetItemString(iRowCount, "dj", strDetArr[i, 10]);
                    // The rack column is read from detail grid row i by position, not through the
                    // putmeddetailid_chr match used to fill strDetArr.
                    ds.SetItemString(iRowCount, "hj", m_objViewer.m_dgvDetail.Rows[i].Cells["storagerackid_chr"].Value.ToString());
                    ds.SetItemString(iRowCount, "yzsm", p_lisVo[i].m_strProductor);  //中药调剂单采用医嘱说明字段显示药品注册号
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ChangHai)
                    {
                        // The frequency column is filled only for the hjalriria value tested here.
                        ds.SetItemString(iRowCount, "pl", strDetArr[i, 6]);
                    }

                }
            }

            // frmPrintDialog receives the filled DataStore and is shown modally, so this method
            // returns only after the dialog closes.
            frmPrintDialog frmPrintD = new frmPrintDialog(ds);
            frmPrintD.ShowDialog();
        }
        #endregion

        #region 补打发药单

        /// <summary>
        /// Rebuilds VOs from the detail grid and prints them as a reprint. Nothing is saved, and
        /// each VO's request id comes from putmedreqid_chr of its row.
        /// </summary>
        internal void m_mthRePrintByAllRecords()
        {
            //检查是否有未摆药记录
            if (m_objViewer.m_dgvDetail.Rows.Count == 0)
            {
                // An empty detail grid means nothing to reprint. Unlike the confirm path, rows
                // lacking a series id are not skipped here.
                return;
            }

            List<clsPutMedicineDetailVo> lisVo = new List<clsPutMedicineDetailVo>();
            List<clsPutMedicineGroupVo> list = new List<clsPutMedicineGroupVo>();
            clsPutMedicineGroupVo objGroupVo = null;
            DataGridViewRow dgvRow = null;
            //判断药品是否是中药
            DataRow dr = (DataRow)(m_objViewer.m_dgvDetail.Rows[0].Tag);
            bool isCm = false;
            isCm = m_objViewer.m_strCMMedTypeid.Contains(dr["medicinetypeid_chr"].ToString());
            string[] strMainArr = new string[9];
            // Requires a selected main row. strMainArr is built the same way as in the confirm,
            // including the diagnosis join and index 8.
            int m_index = m_objViewer.m_dgvMain.SelectedRows[0].Index;
            strMainArr[0] = m_objViewer.m_dgvMain.Rows[m_index].Cells[0].Value.ToString();
            strMainArr[1] = m_objViewer.m_dgvMain.Rows[m_index].Cells[1].Value.ToString();
            strMainArr[2] = m_objViewer.m_dgvMain.Rows[m_index].Cells[2].Value.ToString();
            strMainArr[3] = m_objViewer.m_dgvMain.Rows[m_index].Cells[3].Value.ToString();
            strMainArr[4] = m_objViewer.m_dgvMain.Rows[m_index].Cells[4].Value.ToString();
            strMainArr[5] = m_objViewer.m_dgvMain.Rows[m_index].Cells[5].Value.ToString();
            strMainArr[6] = m_objViewer.m_dgvMain.Rows[m_index].Cells[8].Value.ToString();
            if (string.IsNullOrWhiteSpace(dr["icd10diagtext_vchr"].ToString()))
            {
                strMainArr[7] = dr["diagnose_vchr"].ToString();
            }
            else
            {
                if (dr["icd10diagtext_vchr"].ToString().Trim() == dr["diagnose_vchr"].ToString().Trim())
                {
                    strMainArr[7] = dr["diagnose_vchr"].ToString();
                }
                else
                {
                    strMainArr[7] = dr["diagnose_vchr"].ToString() + "," + dr["icd10diagtext_vchr"].ToString();
                }
            }
            strMainArr[8] = dr["pubdate_dat"].ToString();

            DataRow drMainRow = null;
            clsPutMedicineDetailVo detailVo = null;
            // Counts every row except the total row, whose Tag is unset.
            int iCount = m_objViewer.m_dgvDetail.Rows.Count - 1;
            for (int i = 0; i < iCount; i++)
            {
                dgvRow = m_objViewer.m_dgvDetail.Rows[i];
                drMainRow = (DataRow)(dgvRow.Tag);

                // As in the confirm, objGroupVo is created once from the first row, so every
                // detail joins one group.
                if (objGroupVo == null)
                {
                    objGroupVo = new clsPutMedicineGroupVo();
                    objGroupVo.m_dbloverdraftlimit_mny = drMainRow["overdraftlimit_mny"] == DBNull.Value ? 0 : Convert.ToDouble(drMainRow["overdraftlimit_mny"]);
                    objGroupVo.m_strRegisterid = drMainRow["registerid_chr"].ToString();
                    objGroupVo.m_strPatientpaytypeidid = drMainRow["paytypeid_chr"].ToString();
                    list.Add(objGroupVo);
                }
                detailVo = new clsPutMedicineDetailVo();
                if (int.TryParse(drMainRow["groupno_int"].ToString(), out detailVo.m_intGroupNo))
                {
                    detailVo.m_intGroupNo = Convert.ToInt16(drMainRow["groupno_int"].ToString());
                }
                // The request id comes from the saved putmedreqid_chr, so the training build
                // prints the existing request number instead of a new one.
                detailVo.m_strReqid = drMainRow["putmedreqid_chr"].ToString();
                detailVo.m_strCreateTime = drMainRow["create_dat"].ToString();
                detailVo.m_strOrderTypeInt = drMainRow["orderexectype_int"].ToString();
                detailVo.m_byteFlag = (byte)1;
                detailVo.m_dblPackage = Convert.ToDouble(drMainRow["packqty_dec"]);
                detailVo.m_intIPChargeFlag = Convert.ToInt16(drMainRow["ipchargeflg_int"]);
                detailVo.m_strPutMedDetailid = drMainRow["putmeddetailid_chr"].ToString();
                detailVo.m_dblIPAmount = detailVo.m_intIPChargeFlag == 0 ? Convert.ToDouble(drMainRow["get_dec"]) * detailVo.m_dblPackage : Convert.ToDouble(drMainRow["get_dec"]);
                detailVo.m_dblOPAmount = detailVo.m_intIPChargeFlag == 0 ? Convert.ToDouble(drMainRow["get_dec"]) : Math.Round(Convert.ToDouble(drMainRow["get_dec"]) / detailVo.m_dblPackage, 4);
                detailVo.m_strIPUnit = Convert.ToString(drMainRow["ipunit_chr"]);
                detailVo.m_strOPUnit = Convert.ToString(drMainRow["opunit_chr"]);
                detailVo.m_strDrugStoreid = m_objViewer.m_objMedStore.m_strDeptid;
                detailVo.m_strMedicineid_chr = drMainRow["medicineid_chr"].ToString();
                detailVo.m_strMedicineName = drMainRow["medicinename_vchr"].ToString();
                detailVo.m_strNurseUnitid = drMainRow["areaid_chr"].ToString();
                detailVo.m_strSeriesid_vchr = drMainRow["seriesid_vchr"].ToString();
                detailVo.m_strIPRealGross_vchr = drMainRow["ipavailablegross_vchr"].ToString();
                detailVo.m_strOrderExecuteid = drMainRow["orderexecid_chr"].ToString();
                detailVo.m_strPatientChargeid = drMainRow["pchargeid_chr"].ToString();
                detailVo.m_strPatientName = drMainRow["lastname_vchr"].ToString();
                detailVo.m_strBedNo = drMainRow["code_chr"].ToString();
                detailVo.m_strInpatientNo = drMainRow["inpatientid_chr"].ToString();
                detailVo.m_strMedSpec = drMainRow["medspec_vchr"].ToString();
                detailVo.m_dblGetAmount = Convert.ToDouble(drMainRow["get_dec"]);
                detailVo.m_dblDosageAmount = Convert.ToDouble(drMainRow["dosage_dec"]);
                detailVo.m_strRegisterid = drMainRow["registerid_chr"].ToString();
                detailVo.m_strUnit = drMainRow["unit_vchr"].ToString();
                detailVo.m_strDosUnit = drMainRow["dosageunit_vchr"].ToString();
                detailVo.m_strFrequency = drMainRow["freqname_chr"].ToString();
                detailVo.m_strExecTime = drMainRow["exectime_vchr"].ToString();
                detailVo.m_strUsasge = drMainRow["usagename_vchr"].ToString();
                detailVo.m_strProductor = drMainRow["productorid_chr"].ToString();
                detailVo.m_strInpatientNo = drMainRow["inpatientid_chr"].ToString();
                // remark_vchr is copied into m_strComment only on this path.
                detailVo.m_strComment = drMainRow["remark_vchr"].ToString();
                if (drMainRow["orderexectype_int"].ToString() == "1")
                {
                    detailVo.m_strOrderType = "长";
                }
                else if (drMainRow["orderexectype_int"].ToString() == "2")
                {
                    detailVo.m_strOrderType = "临";
                }
                detailVo.m_strRecipeNo = drMainRow["recipeno_int"].ToString();

                //将vo保持到list中
                objGroupVo.objPutMedicineDetailidList.Add(detailVo.m_strPutMedDetailid);
                objGroupVo.m_dblTotalMoney = objGroupVo.m_dblTotalMoney + Convert.ToDouble(drMainRow["get_dec"]) * Convert.ToDouble(drMainRow["unitprice_mny"]);
                objGroupVo.objPutMedicineDetailList.Add(detailVo);
                lisVo.Add(detailVo);
            }

            //打印发药单
            m_mthCMMbillPrint(isCm, lisVo, strMainArr, true);
        }
        #endregion

        #region 医保
        //单独计费，预先计算医保费用
        internal void m_mthPreCalculateFeeByAllRecords()
        {
            string strReqNo = null;
            string strEmpno = null;
            // The wait cursor is restored and the dispense button enabled at the end of the
            // method.
            m_objViewer.Cursor = Cursors.WaitCursor;
            List<clsPutMedicineDetailVo> lisVo = new List<clsPutMedicineDetailVo>();
            List<clsPutMedicineGroupVo> list = new List<clsPutMedicineGroupVo>();
            clsPutMedicineGroupVo objGroupVo = null;
            DataGridViewRow dgvRow = null;
            //判断药品是否是中药
            DataRow dr = (DataRow)(m_objViewer.m_dgvDetail.Rows[0].Tag);
            bool isCm = false;
            isCm = m_objViewer.m_strCMMedTypeid.Contains(dr["medicinetypeid_chr"].ToString());

            DataRow drMainRow = null;
            clsPutMedicineDetailVo detailVo = null;
            // Row 0's Tag is read above, so the grid must have at least one row. Every row except
            // the total row becomes a VO in the same way as in the confirm, without the series-id
            // check.
            int iCount = m_objViewer.m_dgvDetail.Rows.Count - 1;
            for (int i = 0; i < iCount; i++)
            {
                dgvRow = m_objViewer.m_dgvDetail.Rows[i];
                drMainRow = (DataRow)(dgvRow.Tag);

                if (objGroupVo == null)
                {
                    objGroupVo = new clsPutMedicineGroupVo();
                    objGroupVo.m_dbloverdraftlimit_mny = drMainRow["overdraftlimit_mny"] == DBNull.Value ? 0 : Convert.ToDouble(drMainRow["overdraftlimit_mny"]);
                    objGroupVo.m_strRegisterid = drMainRow["registerid_chr"].ToString();
                    objGroupVo.m_strRelateRegisterid = drMainRow["relateregisterid_chr"].ToString();
                    objGroupVo.m_strPatientpaytypeidid = drMainRow["paytypeid_chr"].ToString();
                    list.Add(objGroupVo);
                }

                detailVo = new clsPutMedicineDetailVo();
                detailVo.m_strDeptid = drMainRow["deptid_chr"].ToString();
                detailVo.m_strOrderid = drMainRow["orderid_chr"].ToString();
                if (int.TryParse(drMainRow["groupno_int"].ToString(), out detailVo.m_intGroupNo))
                {
                    detailVo.m_intGroupNo = Convert.ToInt16(drMainRow["groupno_int"].ToString());
                }
                detailVo.m_strCreateTime = drMainRow["create_dat"].ToString();
                detailVo.m_strOrderTypeInt = drMainRow["orderexectype_int"].ToString();
                detailVo.m_byteFlag = (byte)1;
                detailVo.m_dblPackage = Convert.ToDouble(drMainRow["packqty_dec"]);
                detailVo.m_intIPChargeFlag = Convert.ToInt16(drMainRow["ipchargeflg_int"]);
                detailVo.m_strPutMedDetailid = drMainRow["putmeddetailid_chr"].ToString();
                detailVo.m_dblIPAmount = detailVo.m_intIPChargeFlag == 0 ? Convert.ToDouble(drMainRow["get_dec"]) * detailVo.m_dblPackage : Convert.ToDouble(drMainRow["get_dec"]);
                detailVo.m_dblOPAmount = detailVo.m_intIPChargeFlag == 0 ? Convert.ToDouble(drMainRow["get_dec"]) : Math.Round(Convert.ToDouble(drMainRow["get_dec"]) / detailVo.m_dblPackage, 4);
                detailVo.m_strIPUnit = Convert.ToString(drMainRow["ipunit_chr"]);
                detailVo.m_strOPUnit = Convert.ToString(drMainRow["opunit_chr"]);
                detailVo.m_strDrugStoreid = m_objViewer.m_objMedStore.m_strDeptid;
                detailVo.m_strMedicineid_chr = drMainRow["medicineid_chr"].ToString();
                detailVo.m_strMedicineName = drMainRow["medicinename_vchr"].ToString();
                detailVo.m_strNurseUnitid = drMainRow["areaid_chr"].ToString();
                strReqNo = drMainRow["areaid_chr"].ToString();
                detailVo.m_strSeriesid_vchr = drMainRow["seriesid_vchr"].ToString();
                detailVo.m_strIPRealGross_vchr = drMainRow["ipavailablegross_vchr"].ToString();
                detailVo.m_strOrderExecuteid = drMainRow["orderexecid_chr"].ToString();
                detailVo.m_strPatientChargeid = drMainRow["pchargeid_chr"].ToString();
                detailVo.m_strPatientName = drMainRow["lastname_vchr"].ToString();
                detailVo.m_strBedNo = drMainRow["code_chr"].ToString();
                detailVo.m_strInpatientNo = drMainRow["inpatientid_chr"].ToString();
                detailVo.m_strMedSpec = drMainRow["medspec_vchr"].ToString();
                detailVo.m_dblGetAmount = Convert.ToDouble(drMainRow["get_dec"]);
                detailVo.m_dblDosageAmount = Convert.ToDouble(drMainRow["dosage_dec"]);
                detailVo.m_strRegisterid = drMainRow["registerid_chr"].ToString();
                detailVo.m_strUnit = drMainRow["unit_vchr"].ToString();
                detailVo.m_strDosUnit = drMainRow["dosageunit_vchr"].ToString();
                detailVo.m_strFrequency = drMainRow["freqname_chr"].ToString();
                detailVo.m_strExecTime = drMainRow["exectime_vchr"].ToString();
                detailVo.m_strUsasge = drMainRow["usagename_vchr"].ToString();
                detailVo.m_strProductor = drMainRow["productorid_chr"].ToString();
                detailVo.m_strInpatientNo = drMainRow["inpatientid_chr"].ToString();
                if (drMainRow["orderexectype_int"].ToString() == "1")
                {
                    detailVo.m_strOrderType = "长";
                }
                else if (drMainRow["orderexectype_int"].ToString() == "2")
                {
                    detailVo.m_strOrderType = "临";
                }
                detailVo.m_strRecipeNo = drMainRow["recipeno_int"].ToString();
                detailVo.m_blnIsPutInMed = drMainRow["isput_int"].ToString().Trim() == "1";//单独计费刷新后原先已经摆药对医保影响

                //将vo保持到list中
                objGroupVo.objPutMedicineDetailidList.Add(detailVo.m_strPutMedDetailid);
                objGroupVo.m_dblTotalMoney = objGroupVo.m_dblTotalMoney + Convert.ToDouble(drMainRow["get_dec"]) * Convert.ToDouble(drMainRow["unitprice_mny"]);
                objGroupVo.objPutMedicineDetailList.Add(detailVo);
                lisVo.Add(detailVo);
            }
            Hashtable hstIns = new Hashtable();
            for (int i = 0; i < list.Count; i++)
            {
                objGroupVo = list[i];
                objGroupVo.m_strReqid = strEmpno;
                // Each group is pre-tested with the form's charge-control, pay-type, overdraft and
                // invoice settings, using m_strActiveType directly. Messages are read back from
                // the group and its detail VOs afterwards.
                long lngRes = m_objDomain.m_lngGetAvailableMoneyPreTest(m_objViewer.LoginInfo.m_strEmpID, m_objViewer.m_strActiveType,
               m_objViewer.m_strControlPatientCharge, m_objViewer.m_strNotControlPatientPayTypeid, m_objViewer.m_strOverDraftMode, m_objViewer.m_strControlExpenseInvoiceid,
               ref objGroupVo, ref hstIns);
            }

            //设置医保提示信息
            for (int i = 0; i < iCount; i++)
            {
                // Writes each detail row's message into its m_dgvtxtEffectDate cell: the group's
                // m_strMsg when non-empty, otherwise the matching detail VO's own m_strMsg. The
                // confirm path later reads this cell when a group fails.
                dgvRow = m_objViewer.m_dgvDetail.Rows[i];
                drMainRow = (DataRow)(dgvRow.Tag);
                for (int j = 0; j < list.Count; j++)
                {
                    objGroupVo = list[j];
                    bool isGet = false;
                    for (int k = 0; k < objGroupVo.objPutMedicineDetailList.Count; k++)
                    {
                        if (drMainRow["putmeddetailid_chr"].ToString() == objGroupVo.objPutMedicineDetailList[k].m_strPutMedDetailid)
                        {
                            dgvRow.Cells["m_dgvtxtEffectDate"].Value = objGroupVo.m_strMsg != string.Empty ? objGroupVo.m_strMsg : objGroupVo.objPutMedicineDetailList[k].m_strMsg;
                            isGet = true;
                            break;
                        }
                    }
                    if (isGet)
                    {
                        break;
                    }
                }
            }
            // Enabling the dispense button here lets a confirm follow the pre-calculation.
            m_objViewer.m_btnDosage.Enabled = true;
            m_objViewer.Cursor = Cursors.Default;
        }
        #endregion

        #region 药品溯源和药品熔断提醒
        /// <summary>
        /// 药品溯源
        /// </summary>
        /// <param name="lstOuttake"></param>
        internal void m_mthInputDrugTraceCode(List<clsPutMedicineDetailVo> lstOuttake)
        {
            /*只有在药监局溯源码系统注册过的医院才能调用溯源系统数据接口,
             * 1.检测中心库-系统参数-药品溯源是否打开，2:并检测当前药房是否在需要溯源的药房列表中
             */

            //检测中心库-系统参数-药品溯源是否打开1:【9701  药品溯源】
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("9701",
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1")
                return;

            // An empty list ends here even when tracing is on, so a confirm that saved nothing
            // never opens the trace window.
            if (lstOuttake.Count == 0)
                return;

            //检测药房是否需要药品溯源
            string strMedStoreAllList = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("9701",
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (string.IsNullOrEmpty(strMedStoreAllList))
                return;
            // The store list is split on "|" with empty entries dropped, and the form's
            // m_strMedStoreid must equal one entry exactly. Example: S1||S2 yields S1 and S2.
            List<string> medStoreAllList = new List<string>(strMedStoreAllList.Split(new char[1] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            if (!medStoreAllList.Contains(this.m_objViewer.m_strMedStoreid))
                return;

            // Columns are created without a type, so they are string columns and the amount is
            // stored as text. Each saved detail becomes one row.
            DataTable dtOuttake = new DataTable();
            dtOuttake.Columns.Add("PatName");
            dtOuttake.Columns.Add("MedID");
            dtOuttake.Columns.Add("DrugName");
            dtOuttake.Columns.Add("Spec");
            dtOuttake.Columns.Add("Amount");
            dtOuttake.Columns.Add("Unit");
            dtOuttake.Columns.Add("YBCode");
            dtOuttake.Columns.Add("outpatrecipeid_chr");
            foreach (clsPutMedicineDetailVo item in lstOuttake)
            {
                DataRow drNew = dtOuttake.NewRow();
                drNew["PatName"] = item.m_strPatientName;
                drNew["MedID"] = item.m_strMedicineid_chr;
                drNew["DrugName"] = item.m_strMedicineName;
                drNew["Spec"] = item.m_strMedSpec;
                drNew["Amount"] = item.m_dblGetAmount;
                drNew["Unit"] = item.m_strUnit;
                // YBCode is left empty, and the put-detail id is stored under the
                // outpatrecipeid_chr column name.
                drNew["YBCode"] = "";
                drNew["outpatrecipeid_chr"] = item.m_strPutMedDetailid;
                dtOuttake.Rows.Add(drNew);
            }

            // The plug-in is loaded from Ins.GDTraceCode.dll in the application folder at call
            // time. A missing file, type or method raises an exception to the caller; in the
            // confirm path that is the inner catch, which shows it and refreshes.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(Application.StartupPath, "Ins.GDTraceCode.dll"));
            Type type = assembly.GetType("Ins.GDTraceCode.clsTraceCodeInterface");
            //创建实例
            object obj = Activator.CreateInstance(type);
            //取得类方法
            System.Reflection.MethodInfo med = type.GetMethod("OpenTraceCodeInput", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            // OpenTraceCodeInput is looked up as a public static method, so Invoke ignores the
            // created instance. The table and false are its two arguments.
            med.Invoke(obj, new object[] { dtOuttake, false });
        }
        #endregion
    }
}
