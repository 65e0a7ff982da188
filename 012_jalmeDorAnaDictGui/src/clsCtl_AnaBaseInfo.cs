/*
 * Loads four dictionary lists (ASA grades, surgical events, doctor types and measurement units)
 * into DataTables bound to the grids of the frmAnaBaseInfo window, and keeps each table in step
 * with what the m_objDomain calls report. m_mthInit must run first, because every add method calls
 * NewRow on these tables and so needs them non-null with the expected columns. Each list follows
 * the same pattern. A show method copies the selected grid row into the edit boxes. Add, update
 * and enable/disable methods pass the box values or the selected row to m_objDomain, then change
 * the bound DataRow and call AcceptChanges only when the result passes the success check. Status
 * is 1 for enabled and 0 for disabled, and each toggle turns 1 into 0 and any other value into 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace jalmeDor.Ana.Dict.Gui
{
    class clsCtl_AnaBaseInfo
    {
        /// <summary>
        /// Window whose grids, text boxes and buttons every method here reads and writes; it is set
        /// once by the constructor.
        /// </summary>
        frmAnaBaseInfo m_objViewer;//界面窗体对象
        clsDcl_AnaBaseInfo m_objDomain = null;//数据逻辑层对象
        /// <summary>
        /// ASA分级DataTable
        /// </summary>
        internal DataTable m_dtAsALeaval = null;
        /// <summary>
        /// The event, doctor type and unit tables are filled by m_mthInit. Each then serves as the
        /// data source of its grid and as the source of NewRow in its add method.
        /// </summary>
        internal DataTable m_dtEvent = null;
        internal DataTable m_dtDoctorType = null;
        internal DataTable m_dtAnaBseUnit = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_objViewer"></param>
        public clsCtl_AnaBaseInfo(frmAnaBaseInfo p_objViewer)
        {
            m_objViewer = p_objViewer;
            m_objDomain = new clsDcl_AnaBaseInfo();
        }
        /// <summary>
        /// 窗体初始化
        /// </summary>
        internal  void m_mthInit()
        {
            long t_lngRes = 0;
            #region ASA分级
            // Binding is decided from the out table alone: a null table or one with no rows falls
            // to the else branch.
            t_lngRes = m_objDomain.m_lngGetAllAsaInfo(out m_dtAsALeaval);
            if (m_dtAsALeaval != null && m_dtAsALeaval.Rows.Count > 0)
            {
                m_objViewer.m_dgAsaData.DataSource = m_dtAsALeaval;//ASA分级列表
            }
            else
            {
                // With no rows, an empty table is built with the four columns the ASA methods
                // write, so m_mthAdd can still call NewRow and add rows to it.
                DataColumn[] t_collAsaColumn = new DataColumn[]{
                    new DataColumn("asa_id",typeof(string)),
                    new DataColumn("asaname_vchr",typeof(string)),
                    new DataColumn("asaleval_chr",typeof(string)),
                    new DataColumn("status_int",typeof(int)),
                };
                m_dtAsALeaval = new DataTable();
                m_dtAsALeaval.Columns.AddRange(t_collAsaColumn);
            }
            #endregion

            #region 手术事件
            t_lngRes = m_objDomain.m_lngGetAllEventInfo(out m_dtEvent);
            if (m_dtEvent != null && m_dtEvent.Rows.Count > 0)
            {
                m_objViewer.m_dgEvnet.DataSource = m_dtEvent;
            }
            else
            {
                // Same fallback for events; the columns match those m_mthAddEvent fills.
                DataColumn[] t_collAsaEvent = new DataColumn[]{
                    new DataColumn("event_id_chr",typeof(string)),
                    new DataColumn("eventname",typeof(string)),
                    new DataColumn("eventcodename",typeof(string)),
                    new DataColumn("status_int",typeof(int)),
                };
                m_dtEvent = new DataTable();
                m_dtEvent.Columns.AddRange(t_collAsaEvent);
            }
            #endregion

            #region 医师类型
            t_lngRes = m_objDomain.m_lngGetAllDoctorType(out m_dtDoctorType);
            if (m_dtDoctorType != null && m_dtDoctorType.Rows.Count > 0)
            {
                m_objViewer.m_dgDoctorType.DataSource = m_dtDoctorType;
            }
            else
            {
                // Doctor types have no id column; the type text itself is what the update and
                // toggle methods send as the record's identity.
                DataColumn[] t_collAsaEvent = new DataColumn[]{
                    new DataColumn("doctortype",typeof(string)),
                    new DataColumn("status_int",typeof(int)),
                };
                m_dtDoctorType = new DataTable();
                m_dtDoctorType.Columns.AddRange(t_collAsaEvent);
            }
            #endregion

            #region 计量单位
            t_lngRes = m_objDomain.m_lngGetAllBseUnit(out m_dtAnaBseUnit);
            if (m_dtAnaBseUnit != null && m_dtAnaBseUnit.Rows.Count > 0)
            {
                m_objViewer.m_dgBaseUnit.DataSource = m_dtAnaBseUnit;
            }
            else
            {
                // Unit fallback with the three columns m_mthAddBseUnit fills.
                DataColumn[] t_collAsaEvent = new DataColumn[]{
                    new DataColumn("unitid_chr",typeof(string)),
                    new DataColumn("unitname",typeof(string)),
                    new DataColumn("status_int",typeof(int)),
                };
                m_dtAnaBseUnit = new DataTable();
                m_dtAnaBseUnit.Columns.AddRange(t_collAsaEvent);
            }
            #endregion
        }
        /// <summary>
        /// 新增ASA分级
        /// </summary>
        internal void m_mthAdd()
        {
            long t_lngRes = 0;
            jalmeDor.Ana.ValueObject.clsAsALeavalVO t_objAsaLeavalVO = new ValueObject.clsAsALeavalVO();
            t_objAsaLeavalVO.m_strAsaleval_chr = m_objViewer.m_cboAsaLeval.Text;
            t_objAsaLeavalVO.m_strAsaName_vchr = m_objViewer.m_txtAsAName.Text;
            // The VO is passed by ref, and m_strAsa_id is read back from it after the call to
            // become the new row's key.
            t_lngRes = m_objDomain.m_lngAddAsaInfo(ref t_objAsaLeavalVO);
            // Any result above -1, including 0, counts as success here, whereas the event, doctor
            // type and unit methods require a result above 0.
            if (t_lngRes > -1)
            {
                // The row goes into the bound table so the grid shows it without reloading; status
                // 1 makes a new grade enabled.
                DataRow t_NewRow = this.m_dtAsALeaval.NewRow();
                t_NewRow["asa_id"] = t_objAsaLeavalVO.m_strAsa_id;//主健
                t_NewRow["asaname_vchr"] = t_objAsaLeavalVO.m_strAsaName_vchr;//ASA分级名称

                t_NewRow["asaleval_chr"] = t_objAsaLeavalVO.m_strAsaleval_chr;//ASA评价
                t_NewRow["status_int"] = 1;//状态(0停用 1启用)
                this.m_dtAsALeaval.Rows.Add(t_NewRow);
                // AcceptChanges clears the Added state, so the new row sits as unchanged, the same
                // as rows loaded by m_mthInit.
                this.m_dtAsALeaval.AcceptChanges();
                jalmeDor.Pub.Utility.clsMessageBox.Show("保存成功。");
            }
            else
            { 
                jalmeDor.Pub.Utility.clsMessageBox.Show("保存失败，请重试。");
            }
        }
        /// <summary>
        /// 修改ASA信息
        /// </summary>
        internal void m_mthUpdateAsaInfo()
        {
            long t_lngRes = 0;
            jalmeDor.Ana.ValueObject.clsAsALeavalVO t_objAsaLevalVO = new ValueObject.clsAsALeavalVO();
            // Requires a selected row, since SelectedRows[0] throws when the grid has none. The
            // DataBoundItem is a DataRowView over m_dtAsALeaval, so editing its Row changes both
            // the table and the grid.
            DataRow t_row = ((DataRowView)m_objViewer.m_dgAsaData.SelectedRows[0].DataBoundItem).Row;//当前选中行
            // Only the key comes from the row. Name and grade come from the edit boxes, which
            // m_mthSelectChanged fills and the user may have changed.
            t_objAsaLevalVO.m_strAsa_id = t_row["asa_id"].ToString().Trim();//主键
            t_objAsaLevalVO.m_strAsaName_vchr = m_objViewer.m_txtAsAName.Text;//评价级别名称
            t_objAsaLevalVO.m_strAsaleval_chr = m_objViewer.m_cboAsaLeval.Text;//ASA分级名称
            t_lngRes = m_objDomain.m_lngUpdateAsaInfo(t_objAsaLevalVO);
            if (t_lngRes > -1)
            {
                // The row is changed only after a successful save, so on failure the grid still
                // shows the saved values.
                t_row["asaname_vchr"] = t_objAsaLevalVO.m_strAsaName_vchr;
                t_row["asaleval_chr"] = t_objAsaLevalVO.m_strAsaleval_chr;
                this.m_dtAsALeaval.AcceptChanges();
                jalmeDor.Pub.Utility.clsMessageBox.Show("保存成功。");
            }
            else
            { 
                jalmeDor.Pub.Utility.clsMessageBox.Show("保存失败，请重试。");
            }
        }
        /// <summary>
        /// Asa分级启用/停用
        /// </summary>
        internal void m_mthStopOrUse()
        {
            // Status is read as text from the grid's colStatus cell and parsed. A null cell value
            // or non-numeric text throws before anything is sent.
            int t_intStatus = Convert.ToInt32(m_objViewer.m_dgAsaData.SelectedRows[0].Cells["colStatus"].Value.ToString());
            string t_strAsaId = m_objViewer.m_dgAsaData.SelectedRows[0].Cells["colAsaID"].Value.ToString();
            // Example: status 1 gives new status 0 and the label 停用; status 0, or any other value,
            // gives 1 and 启用. The label is reused in both the success and the failure message.
            int t_intStatusNew = 0;
            string t_strResult="停用";
            if (t_intStatus != 1)
            { 
                t_intStatusNew = 1;
                t_strResult = "启用";
            }
            long t_lngRes = m_objDomain.m_lngStopOrUseAsaLeaval(t_strAsaId, t_intStatusNew);
            if (t_lngRes > -1)
            {
                // The selected row is fetched again from the same grid, so the new status is
                // written into the bound DataRow that the grid displays.
                DataRow row = ((DataRowView)m_objViewer.m_dgAsaData.SelectedRows[0].DataBoundItem).Row;//当前选中行
                row["status_int"] = t_intStatusNew;//状态(0停用 1启用)
                this.m_dtAsALeaval.AcceptChanges();
                jalmeDor.Pub.Utility.clsMessageBox.Show(t_strResult + "成功。");
            }
            else 
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show(t_strResult + "失败，请重试。"); 
            }
        }
        /// <summary>
        /// ASA分级选择改变事件
        /// </summary>
        internal void m_mthSelectChanged()
        {
            // Requires a selected row. The stop button text is set to the action a click would
            // take: 停用 when the row is enabled, 启用 otherwise.
            DataRow t_row = ((DataRowView)m_objViewer.m_dgAsaData.SelectedRows[0].DataBoundItem).Row;//当前选中行
            m_objViewer.m_txtAsAName.Text = t_row["asaname_vchr"].ToString().Trim();//评价名字
            m_objViewer.m_cboAsaLeval.Text = t_row["asaleval_chr"].ToString().Trim();//评价级别
            m_objViewer.m_txtAsAName.Tag = t_row["asaname_vchr"].ToString().Trim();
            // Status is compared as trimmed text, so a DBNull status reads as an empty string and
            // shows 启用.
            if (t_row["status_int"].ToString().Trim() == "1")
                m_objViewer.m_btnStop.Text = "停用";
            else
                m_objViewer.m_btnStop.Text = "启用";
        }
        /// <summary>
        /// 新增手术事件
        /// </summary>
        internal void m_mthAddEvent()
        {
            long t_lngRes = 0;
            jalmeDor.Ana.ValueObject.clsCustomEventVO t_objEvent = new ValueObject.clsCustomEventVO();
            t_objEvent.m_strEventname = m_objViewer.m_txtEventName.Text;//事件全称
            t_objEvent.m_strEventcodename = m_objViewer.m_txtEventCodeName.Text;//事件简称
            // Passed by ref so that m_strEvent_id_chr can be read back as the new row's key.
            // Unlike m_mthAdd, no message box is shown for either outcome.
            t_lngRes = m_objDomain.m_lngInsertEvent(ref t_objEvent);
            // Only a result above 0 counts as success; for 0 or less the table is left unchanged
            // and nothing is shown.
            if (t_lngRes > 0)
            { 
                DataRow t_NewRow = this.m_dtEvent.NewRow();
                t_NewRow["event_id_chr"] = t_objEvent.m_strEvent_id_chr;//主健
                t_NewRow["eventname"] = t_objEvent.m_strEventname;//事件全称
                t_NewRow["eventcodename"] = t_objEvent.m_strEventcodename;//事件简称
                t_NewRow["status_int"] = 1;//状态(0停用 1启用)
                this.m_dtEvent.Rows.Add(t_NewRow);
                this.m_dtEvent.AcceptChanges();
            }
        }
        /// <summary>
        /// 修改事件
        /// </summary>
        internal void m_mthUpdteEventInfo()
        {
            long t_lngRes = 0;
            jalmeDor.Ana.ValueObject.clsCustomEventVO t_objEvent = new ValueObject.clsCustomEventVO();
            // Requires a selected event row. Only its key is taken; the full and short names come
            // from the edit boxes.
            DataRow t_row = ((DataRowView)m_objViewer.m_dgEvnet.SelectedRows[0].DataBoundItem).Row;//当前选中行
            t_objEvent.m_strEvent_id_chr = t_row["event_id_chr"].ToString().Trim();//主键
            t_objEvent.m_strEventname = m_objViewer.m_txtEventName.Text;//事件全称
            t_objEvent.m_strEventcodename = m_objViewer.m_txtEventCodeName.Text;//事件简称
            t_lngRes = m_objDomain.m_lngUpdateEventInfo(t_objEvent);
            if (t_lngRes > 0)
            {
                t_row["eventname"] = t_objEvent.m_strEventname;//事件全称
                t_row["eventcodename"] = t_objEvent.m_strEventcodename;//事件简称
                this.m_dtEvent.AcceptChanges();
            }
        }
        /// <summary>
        /// 停用或启用事件
        /// </summary>
        internal void m_mthStopOrUseEvent()
        {
            // Status and id come from the grid cells colEventStatus and colEventID. A null cell
            // value or non-numeric status text throws here.
            int t_intStatus = Convert.ToInt32(m_objViewer.m_dgEvnet.SelectedRows[0].Cells["colEventStatus"].Value.ToString());
            string t_intEventID =m_objViewer.m_dgEvnet.SelectedRows[0].Cells["colEventID"].Value.ToString();
            int t_intStatusNew = 0;
            if (t_intStatus != 1)//原来的状态不是启用的则为停用，否则为启用
                t_intStatusNew = 1;
            long t_lngRes = m_objDomain.m_lngUseOrStopEvent(t_intEventID, t_intStatusNew);
            if (t_lngRes > 0)
            { 
                // The new status is written into the bound row only after a result above 0,
                // keeping the grid and the saved data in step.
                DataRow row = ((DataRowView)m_objViewer.m_dgEvnet.SelectedRows[0].DataBoundItem).Row;//当前选中行
                row["status_int"] = t_intStatusNew;//状态(0停用 1启用)
                this.m_dtEvent.AcceptChanges();
            }
        }
        /// <summary>
        /// 显示选中行的事件信息
        /// </summary>
        internal void m_mthShowEventInfo()
        {
            // Fills the event boxes from the selected row, keeps the full name in the name box
            // Tag, and labels the toggle button with the action a click would take.
            DataRow t_row = ((DataRowView)m_objViewer.m_dgEvnet.SelectedRows[0].DataBoundItem).Row;//当前选中行

            m_objViewer.m_txtEventName.Text = t_row["eventname"].ToString().Trim();
            m_objViewer.m_txtEventCodeName.Text = t_row["eventcodename"].ToString().Trim();
            m_objViewer.m_txtEventName.Tag = t_row["eventname"].ToString().Trim();
            // Compared as trimmed text, so any value other than "1", DBNull included, shows 启用.
            if (t_row["status_int"].ToString().Trim() == "1")
                m_objViewer.m_btnStopOrUseEvent.Text = "停用";
            else
                m_objViewer.m_btnStopOrUseEvent.Text = "启用";
        }
        /// <summary>
        /// 医师类型新增
        /// </summary>
        internal void m_mthAddDocotorType()
        {
            long t_lngRes = 0;
            // Only the text is sent and nothing comes back, so the new row is identified by the
            // type text alone.
            t_lngRes =  m_objDomain.m_lngInsertDoctorType(m_objViewer.m_txtDoctorType.Text);
            if (t_lngRes > 0)
            { 
                DataRow t_NewRow = this.m_dtDoctorType.NewRow();
                t_NewRow["doctortype"] = m_objViewer.m_txtDoctorType.Text;//医师类型
                t_NewRow["status_int"] = 1;//状态(0停用 1启用)
                this.m_dtDoctorType.Rows.Add(t_NewRow);
                this.m_dtDoctorType.AcceptChanges();
            }
        }
        /// <summary>
        /// 修改医师类型
        /// </summary>
        internal void m_mthUpdateDoctorType()
        {
            long t_lngRes = 0;
            DataRow t_row = ((DataRowView)m_objViewer.m_dgDoctorType.SelectedRows[0].DataBoundItem).Row;//当前选中行
            //变更前的值
            string t_strOldDoctorType = t_row["doctortype"].ToString().Trim();//医师类型
            // The old text from the row identifies the record, and the box text is the new value.
            // For example, renaming A to B passes (A, B), and on success writes B into the row.
            string t_strDoctortype = m_objViewer.m_txtDoctorType.Text;//医师类型
            t_lngRes = m_objDomain.m_lngUpdateDoctorType(t_strOldDoctorType, t_strDoctortype);
            if (t_lngRes > 0)
            {
                t_row["doctortype"] = t_strDoctortype;
                this.m_dtDoctorType.AcceptChanges();
            }
        }
        /// <summary>
        /// 停用或启用医师类型
        /// </summary>
        internal void m_mthStopOrUseDoctorType()
        {
            long t_lngRes = 0;
            DataRow t_row = ((DataRowView)m_objViewer.m_dgDoctorType.SelectedRows[0].DataBoundItem).Row;//当前选中行
            // Status is parsed from the DataRow rather than a grid cell. DBNull becomes an empty
            // string, for which Convert.ToInt32 throws.
            int t_intStatusOld = Convert.ToInt32(t_row["status_int"].ToString().Trim());
            string t_strDoctortype = t_row["doctortype"].ToString().Trim();//医师类型

            int t_intStatusNew = 0;
            if (t_intStatusOld != 1)
            { 
               t_intStatusNew = 1;
            }
            // The record is identified by its type text, since doctor types carry no separate key.
            t_lngRes = m_objDomain.m_lngStopOrUseDoctorType( t_strDoctortype, t_intStatusNew);
            if (t_lngRes > 0)
            { 
                t_row["status_int"] = t_intStatusNew;
                this.m_dtDoctorType.AcceptChanges();
            }
        }
        /// <summary>
        /// 显示选中行医师类型
        /// </summary>
        internal void m_mthShowDoctorInfo()
        {
            DataRow t_row = ((DataRowView)m_objViewer.m_dgDoctorType.SelectedRows[0].DataBoundItem).Row;//当前选中行
            m_objViewer.m_txtDoctorType.Text = t_row["doctortype"].ToString().Trim();
            // The type text is also kept in the box Tag.
            m_objViewer.m_txtDoctorType.Tag = t_row["doctortype"].ToString().Trim();
            if (t_row["status_int"].ToString().Trim() == "1")
            {
                m_objViewer.m_btnDoctorTypeStop.Text = "停用";
            }
            else
            {
                m_objViewer.m_btnDoctorTypeStop.Text = "启用";
            }
        }
        /// <summary>
        /// 新增计量单位
        /// </summary>
        internal void m_mthAddBseUnit()
        {
            jalmeDor.Ana.ValueObject.clsAnaBseUnitVO t_objAnaBseUnit = new ValueObject.clsAnaBseUnitVO();
            // The name is trimmed before sending, so the VO and later the new row hold the trimmed
            // text.
            t_objAnaBseUnit.m_strUnitName = m_objViewer.m_txtBseUnit.Text.Trim();
            long t_lngRes = 0;
            // Passed by ref so that m_strUnitid_chr can be read back as the new row's key.
            t_lngRes = m_objDomain.m_lngAddBseUnit(ref t_objAnaBseUnit);
            if (t_lngRes > 0)
            {
                DataRow t_NewRow = this.m_dtAnaBseUnit.NewRow();
                t_NewRow["unitid_chr"] = t_objAnaBseUnit.m_strUnitid_chr;//主健
                t_NewRow["unitname"] = t_objAnaBseUnit.m_strUnitName;//计量单位
                t_NewRow["status_int"] = 1;//状态(0停用 1启用)
                this.m_dtAnaBseUnit.Rows.Add(t_NewRow);
                this.m_dtAnaBseUnit.AcceptChanges();
            }
        }
        /// <summary>
        /// 修改计量单位
        /// </summary>
        internal void m_mthUpdateBseUnit()
        {
            jalmeDor.Ana.ValueObject.clsAnaBseUnitVO t_objAnaBseUnit = new ValueObject.clsAnaBseUnitVO();
            t_objAnaBseUnit.m_strUnitName = m_objViewer.m_txtBseUnit.Text.Trim();
            // Requires a selected unit row; only its unitid_chr key is taken, and the new name
            // comes from the trimmed text box.
            DataRow t_row = ((DataRowView)m_objViewer.m_dgBaseUnit.SelectedRows[0].DataBoundItem).Row;//当前选中行
            t_objAnaBseUnit.m_strUnitid_chr = t_row["unitid_chr"].ToString().Trim();
            long t_lngRes = 0;
            t_lngRes = m_objDomain.m_lngUpdateBseUnit(t_objAnaBseUnit);
            if (t_lngRes > 0)
            {
                t_row["unitname"] = t_objAnaBseUnit.m_strUnitName;
                this.m_dtAnaBseUnit.AcceptChanges();
            }
        }
        /// <summary>
        /// 停用或启用计量单位
        /// </summary>
        internal void m_mthStopOrUseBseUnit()
        {
            DataRow t_row = ((DataRowView)m_objViewer.m_dgBaseUnit.SelectedRows[0].DataBoundItem).Row;//当前选中行
            string t_strUnitId = t_row["unitid_chr"].ToString().Trim();
            int t_intStatusNew = 0;
            // Status is compared as text: "1" gives 0, and anything else, DBNull included, gives
            // 1.
            if (t_row["status_int"].ToString().Trim() != "1")
            { 
                t_intStatusNew = 1;
            }
            long t_lngRes = 0;
            t_lngRes = m_objDomain.m_lngStopOrUseBseUnit(t_strUnitId, t_intStatusNew);
            if (t_lngRes > 0)
            {
                t_row["status_int"] = t_intStatusNew;
                this.m_dtAnaBseUnit.AcceptChanges();
            }
        }
        /// <summary>
        /// 显示选中行单位名称
        /// </summary>
        internal void m_mthShowBseUnit()
        {
            DataRow t_row = ((DataRowView)m_objViewer.m_dgBaseUnit.SelectedRows[0].DataBoundItem).Row;//当前选中行
            // Here the Tag holds the unit id, whereas the other show methods store the name in
            // their Tag.
            m_objViewer.m_txtBseUnit.Tag = t_row["unitid_chr"].ToString().Trim();
            m_objViewer.m_txtBseUnit.Text = t_row["unitname"].ToString().Trim();
            if (t_row["status_int"].ToString().Trim() == "1")
            {
                m_objViewer.m_btnBseUnitStop.Text = "停用";
            }
            else
            {
                m_objViewer.m_btnBseUnitStop.Text = "启用";
            }
        }
    }
}
