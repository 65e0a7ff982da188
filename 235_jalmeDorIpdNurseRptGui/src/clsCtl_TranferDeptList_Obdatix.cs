/*
 * Produces the ward movement report for one area and day. m_mthInit fills the ward picker and
 * points the viewer at the composite DataWindow. m_mthQueryData asks clsDcl_Report_d_bih for all
 * result sets at once, then feeds each set into its own named child report. The m_dtbInitDataTable
 * overloads turn value-object arrays into string DataTables, while the summary counts are written
 * row by row. Transfers are split by flag: flag 0 rows go to d_bih_tranferdeptin and flag 1 rows
 * go to d_bih_tranferdeptout. Set_GUI_Apperance must run first, since every method reaches the
 * form through m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    /// <summary>
    /// 转科病人
    /// </summary>
    public class clsCtl_TranferDeptList_Obdatix : clsController_Base
    {

        private frmTranferDeptListRep_Obdatix m_objViewer;
        private clsDcl_Report_d_bih m_objDomain;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_TranferDeptList_Obdatix()
            : base()
        {
            m_objDomain = new clsDcl_Report_d_bih();
        }

        #region 层中Set方法
        /// <summary>
        /// 绑定运行时界面变量
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmTranferDeptListRep_Obdatix)frmMDI_Child_Base_in;
        }

        #endregion

        #region 界面系统

        /// <summary>
        /// 初始化
        /// </summary>
        public void m_mthInit()
        {

            DataTable p_dtbResult = new DataTable();
            long p_Result = 0;

            p_Result = this.m_objDomain.m_lngGetsickArea(false, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, out p_dtbResult);

            // The picker is configured only when the lookup succeeds with at least one area.
            // Otherwise it stays empty, and m_mthQueryData stops the user.
            if (p_Result > 0 && p_dtbResult.Rows.Count > 0)
            {

                //病区组
                ctlTextBoxItemSelected.TextBoxFilterColumn[] p_objCols = new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室id", 0),
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 50),
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "病区名称", 150),
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60)};

                // The ID column has width 0, so it is carried for ValueMember but not shown. The
                // code, name and pinyin columns are listed.
                m_objViewer.ctl_txtArea.Columns.AddRange(p_objCols);
                m_objViewer.ctl_txtArea.ValueMember = "deptid_chr";
                m_objViewer.ctl_txtArea.DisplayMember = "deptname_vchr";
                m_objViewer.ctl_txtArea.DataSource = p_dtbResult;
                m_objViewer.ctl_txtArea.IsEnterShow = true;
                // The first returned area is preselected, so a query can run at once without
                // picking one.
                m_objViewer.ctl_txtArea.SelectedValue = p_dtbResult.Rows[0]["deptid_chr"].ToString();
                m_objViewer.ctl_txtArea.SelectedText = p_dtbResult.Rows[0]["deptname_vchr"].ToString();
            }
            //界面设置
            m_objViewer.ctl_txtArea.Focus();
            m_objViewer.ctl_txtArea.SelectAll();
            // Starts the picker at midnight of today, written in its Chinese date format.
            m_objViewer.dtpDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";

            // Library and object name are stored on the viewer. m_mthQueryData then works on its
            // DataWindowControl and the named children inside it.
            m_objViewer.LibraryList = clsBIHPublic.PBLNursePath;
            m_objViewer.DataWindowObject = "d_bih_tranferdeptlist";

        }

        /// <summary>
        /// 查询病人列出
        /// </summary>
        public void m_mthQueryData()
        {
            // The query is blocked only when the picker has neither a Tag nor any text. The area
            // sent below is read from SelectedValue.
            if (m_objViewer.ctl_txtArea.Tag == null && m_objViewer.ctl_txtArea.Text.Trim().Equals(""))
            {
                MessageBox.Show("请选择科室组!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information); m_objViewer.ctl_txtArea.Focus(); return;
            }

            DateTime p_datTime = m_objViewer.dtpDate.Value;
            string p_strText = m_objViewer.ctl_txtArea.SelectedValue;
            clsTransferRecord_VO[] p_objRecord = null;
            clsBeInhjalriria_VO[] p_objBeInhjalririaArr = null;
            clsTransfer_VO[] p_objTransferArr = null;
            clsOutHjalriria_VO[] p_objOutHjalririaArr = null;

            // A single call returns the summary plus the admission, transfer and discharge sets,
            // filtered by the pay-type IDs held on the form. Any array may come back null.
            long p_lngRes = m_objDomain.m_lngGetDeptTransferInformation_Obdatix(p_strText, p_datTime, m_objViewer.m_lstPayTypeID,
                out p_objRecord, out p_objBeInhjalririaArr, out p_objTransferArr, out p_objOutHjalririaArr);
            // Reset clears every child first, so results of an earlier query never linger in
            // sections that get no new rows.
            m_objViewer.DataWindowControl.Reset();

            // Summary counts are bound straight from the value objects, while the other sections
            // go through DataTables.
            bindDwc_1(p_objRecord);

            if (p_objBeInhjalririaArr != null)
                bindDwc_2(this.m_dtbInitDataTable(p_objBeInhjalririaArr));

            if (p_objTransferArr != null)
            {
                DataTable dt = this.m_dtbInitDataTable(p_objTransferArr);
                // flags holds m_intFlags as text, so the filter compares strings. ToTable copies
                // just the visible rows, which lets one table feed two children. Rows with any
                // flag other than '0' or '1' appear in neither.
                dt.DefaultView.RowFilter = "flags = '0'";
                bindDwc_3(dt.DefaultView.ToTable());
                dt.DefaultView.RowFilter = "flags = '1'";
                bindDwc_4(dt.DefaultView.ToTable());
            }

            if (p_objOutHjalririaArr != null)
                bindDwc_5(this.m_dtbInitDataTable(p_objOutHjalririaArr));
        }

        /// <summary>
        /// 保存界面病人列出信息到Table
        /// </summary>
        /// <param name="p_objBeInhjalririaArr"></param>
        /// <returns></returns>
        private DataTable m_dtbInitDataTable(clsBeInhjalriria_VO[] p_objBeInhjalririaArr)
        {
            // Columns.Add with only a name creates string columns, so every value is stored as
            // text. An empty array yields an empty table, which bindDwc_2 then skips.
            DataTable p_dtbTable = new DataTable();

            p_dtbTable.Columns.Add("inpatientid");
            p_dtbTable.Columns.Add("lastname");
            p_dtbTable.Columns.Add("sex");
            p_dtbTable.Columns.Add("code_chr");
            p_dtbTable.Columns.Add("diagnose_vchr");
            p_dtbTable.Columns.Add("deptname_vchr");

            DataRow p_theRow = null;

            foreach (clsBeInhjalriria_VO p_objBeInhjalriria in p_objBeInhjalririaArr)
            {
                p_theRow = p_dtbTable.NewRow();
                p_theRow["inpatientid"] = p_objBeInhjalriria.m_strInpatientNO;
                p_theRow["lastname"] = p_objBeInhjalriria.m_strPatientName;
                p_theRow["sex"] = p_objBeInhjalriria.m_strSex;
                p_theRow["code_chr"] = p_objBeInhjalriria.m_strBedNO;
                p_theRow["diagnose_vchr"] = p_objBeInhjalriria.m_strDiagnoss;
                p_theRow["deptname_vchr"] = p_objBeInhjalriria.m_strInDept;

                p_dtbTable.Rows.Add(p_theRow);
            }

            return p_dtbTable;
        }

        /// <summary>
        /// 保存界面转科病人列出信息到Table
        /// </summary>
        /// <param name="p_objTransferArr"></param>
        /// <returns></returns>
        private DataTable m_dtbInitDataTable(clsTransfer_VO[] p_objTransferArr)
        {
            DataTable p_dtbTable = new DataTable();

            p_dtbTable.Columns.Add("inpatientid");
            p_dtbTable.Columns.Add("lastname");
            p_dtbTable.Columns.Add("sex");
            p_dtbTable.Columns.Add("code_chr");
            p_dtbTable.Columns.Add("deptname_vchr");
            // The source bed and source area sit beside the current bed and department, so a
            // transfer row carries both ends of the move.
            p_dtbTable.Columns.Add("s_sourcebedid_chr");
            p_dtbTable.Columns.Add("s_sourceareaid_chr");
            p_dtbTable.Columns.Add("flags");

            DataRow p_theRow = null;

            foreach (clsTransfer_VO p_objData in p_objTransferArr)
            {
                p_theRow = p_dtbTable.NewRow();
                p_theRow["inpatientid"] = p_objData.m_strInpatientNO;
                p_theRow["lastname"] = p_objData.m_strPatientName;
                p_theRow["sex"] = p_objData.m_strSex;
                p_theRow["code_chr"] = p_objData.m_strBedNO;
                p_theRow["deptname_vchr"] = p_objData.m_strInDept;
                p_theRow["s_sourcebedid_chr"] = p_objData.m_strSourceBedNO;
                p_theRow["s_sourceareaid_chr"] = p_objData.m_strSourceDept;
                // Stored as text for the RowFilter in m_mthQueryData, so 1 becomes "1".
                p_theRow["flags"] = p_objData.m_intFlags.ToString();

                p_dtbTable.Rows.Add(p_theRow);
            }

            return p_dtbTable;
        }

        /// <summary>
        /// 保存界面出院病人列出信息到Table
        /// </summary>
        /// <param name="p_objOutHjalririaArr"></param>
        /// <returns></returns>
        private DataTable m_dtbInitDataTable(clsOutHjalriria_VO[] p_objOutHjalririaArr)
        {
            DataTable p_dtbTable = new DataTable();

            p_dtbTable.Columns.Add("inpatientid");
            p_dtbTable.Columns.Add("lastname");
            p_dtbTable.Columns.Add("sex");
            // Discharge rows take the source bed and source department, under the column names
            // sourcebedno and deptname_vchr.
            p_dtbTable.Columns.Add("sourcebedno");
            p_dtbTable.Columns.Add("deptname_vchr");
            p_dtbTable.Columns.Add("outdiagnose_vchr");
            p_dtbTable.Columns.Add("type_vchr");

            DataRow p_theRow = null;

            foreach (clsOutHjalriria_VO p_objOutHjalriria in p_objOutHjalririaArr)
            {
                p_theRow = p_dtbTable.NewRow();
                p_theRow["inpatientid"] = p_objOutHjalriria.m_strInpatientNO;
                p_theRow["lastname"] = p_objOutHjalriria.m_strPatientName;
                p_theRow["sex"] = p_objOutHjalriria.m_strSex;
                p_theRow["sourcebedno"] = p_objOutHjalriria.m_strSourceBedNO;
                p_theRow["deptname_vchr"] = p_objOutHjalriria.m_strSourceDept;
                p_theRow["outdiagnose_vchr"] = p_objOutHjalriria.m_strOutDiagnose;
                p_theRow["type_vchr"] = p_objOutHjalriria.m_strOutStatus;

                p_dtbTable.Rows.Add(p_theRow);
            }


            return p_dtbTable;
        }

        /// <summary>
        /// 病区交接班记录表
        /// </summary>
        /// <returns></returns>
        private DataTable iniTheRecord()
        {
            // Returns only the schema of the summary columns, with no rows.
            DataTable p_dtbResult = new DataTable();
            p_dtbResult.Columns.Add("yesterdaycount");
            p_dtbResult.Columns.Add("inhjalririacount");
            p_dtbResult.Columns.Add("incount");
            p_dtbResult.Columns.Add("outcount");
            p_dtbResult.Columns.Add("outhjalririacount");
            p_dtbResult.Columns.Add("deadcount");
            p_dtbResult.Columns.Add("deadcountin24");
            p_dtbResult.Columns.Add("todaycount");
            p_dtbResult.Columns.Add("ybcount");
            p_dtbResult.Columns.Add("precount");

            return p_dtbResult;
        }

        private void bindDwc_5(DataTable m_dtRecord)
        {
            // A null or empty table leaves this child as Reset left it. Otherwise Sort and
            // CalculateGroups run after Retrieve so groups follow the loaded rows, and the parent
            // control is redrawn and refreshed to show them.
            Sybase.DataWindow.DataWindowChild p_dwcObj = m_objViewer.DataWindowControl.GetChild("d_bih_beouthjalririadept");
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                p_dwcObj.Retrieve(m_dtRecord);
                p_dwcObj.Sort();
                p_dwcObj.CalculateGroups();
                m_objViewer.DataWindowControl.SetRedrawOn();
                m_objViewer.DataWindowControl.Refresh();
            }
        }

        private void bindDwc_4(DataTable m_dtRecord)
        {
            // Same steps as bindDwc_5, for the child that receives the flag '1' transfer rows.
            Sybase.DataWindow.DataWindowChild p_dwcObj = m_objViewer.DataWindowControl.GetChild("d_bih_tranferdeptout");
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                p_dwcObj.Retrieve(m_dtRecord);
                p_dwcObj.Sort();
                p_dwcObj.CalculateGroups();
                m_objViewer.DataWindowControl.SetRedrawOn();
                m_objViewer.DataWindowControl.Refresh();
            }
        }

        private void bindDwc_3(DataTable m_dtRecord)
        {
            // Same steps as bindDwc_5, for the child that receives the flag '0' transfer rows.
            Sybase.DataWindow.DataWindowChild p_dwcObj = m_objViewer.DataWindowControl.GetChild("d_bih_tranferdeptin");
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                p_dwcObj.Retrieve(m_dtRecord);
                p_dwcObj.Sort();
                p_dwcObj.CalculateGroups();
                m_objViewer.DataWindowControl.SetRedrawOn();
                m_objViewer.DataWindowControl.Refresh();
            }
        }

        private void bindDwc_2(DataTable m_dtRecord)
        {
            // Same steps as bindDwc_5, for the admission rows.
            Sybase.DataWindow.DataWindowChild p_dwcObj = m_objViewer.DataWindowControl.GetChild("d_bih_beinhjalririadeptdetail");
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                p_dwcObj.Retrieve(m_dtRecord);
                p_dwcObj.Sort();
                p_dwcObj.CalculateGroups();
                m_objViewer.DataWindowControl.SetRedrawOn();
                m_objViewer.DataWindowControl.Refresh();
            }
        }

        private void bindDwc_1(clsTransferRecord_VO[] p_objTransferRecordArr)
        {
            Sybase.DataWindow.DataWindowChild p_dwcObj = m_objViewer.DataWindowControl.GetChild("d_bih_tranferdept");
            if (p_objTransferRecordArr != null && p_objTransferRecordArr.Length > 0)
            {
                int intRow = 0;

                // The headers get the chosen date in short date form and the ward picker's
                // displayed text.
                p_dwcObj.Modify("t_time.text = '" + m_objViewer.dtpDate.Value.ToShortDateString() + "'");
                p_dwcObj.Modify("t_group.text = '" + m_objViewer.ctl_txtArea.Text + "'");
                foreach (clsTransferRecord_VO p_objTransferRecord in p_objTransferRecordArr)
                {
                    // InsertRow(0) appends a new row at the end and returns its number, so rows
                    // keep the order of the array.
                    intRow = p_dwcObj.InsertRow(0);
                    p_dwcObj.SetItemString(intRow, "deptname", p_objTransferRecord.m_strName);
                    // SetItemDouble takes a double, and the integer counts convert to it
                    // implicitly.
                    p_dwcObj.SetItemDouble(intRow, "yesterdaycount", p_objTransferRecord.m_intYesterday);
                    p_dwcObj.SetItemDouble(intRow, "inhjalririacount", p_objTransferRecord.m_intInHjalriria);
                    p_dwcObj.SetItemDouble(intRow, "intransfercount", p_objTransferRecord.m_intTransferIn);
                    p_dwcObj.SetItemDouble(intRow, "outtransfercount", p_objTransferRecord.m_intTransferOut);
                    p_dwcObj.SetItemDouble(intRow, "outhjalririacount", p_objTransferRecord.m_intOutHjalriria);
                    p_dwcObj.SetItemDouble(intRow, "deadcount", p_objTransferRecord.m_intDeath);
                    p_dwcObj.SetItemDouble(intRow, "deadcountin24", p_objTransferRecord.m_intDeath24Hour);
                    p_dwcObj.SetItemDouble(intRow, "todaycount", p_objTransferRecord.m_intToday);
                }
                // Redraw is switched on and the parent refreshed only when rows were added.
                m_objViewer.DataWindowControl.SetRedrawOn();
                m_objViewer.DataWindowControl.Refresh();
            }
        }

        #endregion
    }
}
