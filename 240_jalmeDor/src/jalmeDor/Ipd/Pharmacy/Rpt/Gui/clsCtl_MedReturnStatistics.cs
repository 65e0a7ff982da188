/*
 * Runs the ward drug-return statistics screen. The constructor creates the domain object,
 * Set_GUI_Apperance binds the viewer form, and the remaining methods use both.
 * m_mthInitialDeptInfo loads departments into the unit selector, and two small wrappers pass store
 * lookups through to the domain. m_mthQueryReturnMedInfo checks the date range, then runs the
 * return query with the store, dates, audit box and unit text. It shows the rows in a grid and in
 * a DataWindow report with header texts.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using Sybase.DataWindow;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    /// <summary>
    /// 退药统计表
    /// </summary>
    public class clsCtl_MedReturnStatistics:clsController_Base
    {
        public frmMedReturnStatistics m_objViewer;
        public clsDcl_MedReturnStatistics m_objDomain;
        /// <summary>
        /// Filled by the out argument of the department call in m_mthInitialDeptInfo, then used as
        /// the selector's data source.
        /// </summary>
        internal DataTable m_dtDeptInfo = new DataTable();
        //构造方法
        public clsCtl_MedReturnStatistics()
        {
            this.m_objDomain = new clsDcl_MedReturnStatistics();
        }
       
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws if the form is not a frmMedReturnStatistics; every other method
            // reads the form through m_objViewer.
            this.m_objViewer = (frmMedReturnStatistics)frmMDI_Child_Base_in;
        }
        //初始化科室信息
        internal void m_mthInitialDeptInfo()
        {
            Int64 m_intReturn = -1;
            m_intReturn = this.m_objDomain.m_lngGetDeptInfomation(out this.m_dtDeptInfo);           
            // The selector is set up only when the call succeeds and returns a table; otherwise it
            // is left unconfigured.
            if ((m_intReturn > 0) && (m_dtDeptInfo != null))
            {
                //科室下拉框
                jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] m_aryFilter 
                    = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[3];
                //设置显示
                m_aryFilter[0] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "", 0);
                // Besides these two shown columns, column 0 carries the department id with an
                // empty caption and width 0.
                m_aryFilter[1] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 50);
                m_aryFilter[2] = new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 130);
                this.m_objViewer.m_ctlRetMedUnitContent.Columns.AddRange(m_aryFilter);
                // Values come from deptid_chr, while the displayed text comes from deptname_vchr.
                this.m_objViewer.m_ctlRetMedUnitContent.ValueMember = "deptid_chr";
                this.m_objViewer.m_ctlRetMedUnitContent.DisplayMember = "deptname_vchr";
                this.m_objViewer.m_ctlRetMedUnitContent.DataSource = m_dtDeptInfo;
                this.m_objViewer.m_ctlRetMedUnitContent.IsEnterShow = true;
            }           
        }
        /// <summary>
        /// 获取药库所属科室信息
        /// </summary>
        internal void m_lngGetDeptIDForStore(string m_strStorageID, out string m_strDeptID)
        {
            // The domain's return code is dropped; callers get only the out department id.
            this.m_objDomain.m_lngGetDeptIDForStore(m_strStorageID, out m_strDeptID);
        }
        /// <summary>
        /// 取药库（房）信息
        /// </summary>
        internal void m_lngGetDrugStoreRoomName(string m_strStorageID, out string p_strStoreRoomName)
        {
            // Only the out store name reaches the caller; the return code is dropped.
            this.m_objDomain.m_lngGetDrugStoreRoomName(m_strStorageID, out p_strStoreRoomName);

        }

        /// <summary>
        /// 退药统计报表
        /// </summary>
        public void m_mthQueryReturnMedInfo()
        {
            // Only the date parts are compared, both given the same 00:00:01 time, so a same-day
            // range passes and only a start on a later day is rejected.
            if (Convert.ToDateTime(this.m_objViewer.m_datBeginTime.Value.ToString("yyyy-MM-dd") + " 00:00:01") 
                > Convert.ToDateTime(this.m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd") + " 00:00:01"))
            {
                MessageBox.Show("查询开始日期不能大于结束日期！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The progress animation starts here, and the finally block below closes it on every
            // path after this point.
            jalmeDor.Ipd.Base.Gui.clsBIHPublic.PlayAvi("正在查询数据。。。");
            DataTable m_dtbReturnMedDetail = new DataTable();
            // The query bounds are parsed from the pickers' displayed Text, so their time part
            // depends on the pickers' format, not on the check above.
            DateTime m_dtmbeginTime = Convert.ToDateTime(this.m_objViewer.m_datBeginTime.Text);
            DateTime m_dtmendTime = Convert.ToDateTime(this.m_objViewer.m_datEndTime.Text);
            try
            {
                // The unit is passed as the selector's trimmed display text, not its value member.
                long m_intResult = this.m_objDomain.m_lngGetReturnMedInfoForCP(this.m_objViewer.Drugstoreid,
                                                                                m_dtmbeginTime, m_dtmendTime,
                                                                                this.m_objViewer.chkisAudit.Checked,
                                                                                this.m_objViewer.m_ctlRetMedUnitContent.Text.Trim(),
                                                                                out m_dtbReturnMedDetail);
                // Only a positive result updates the DataWindow report; otherwise the grid gets
                // the returned table and the report keeps its earlier content.
                if (m_intResult > 0)
                {
                    this.m_objViewer.m_dgvReturnMedDetail.DataSource = m_dtbReturnMedDetail;
                    this.m_objViewer.m_dwcData.Modify("t_name.text='" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");

                    // A blank unit shows as the all-units label in the header; otherwise the
                    // header shows the unit text itself.
                    if (this.m_objViewer.m_ctlRetMedUnitContent.Text.Trim() == string.Empty)
                        this.m_objViewer.m_dwcData.Modify("t_medstore.text='全部'");
                    else
                        this.m_objViewer.m_dwcData.Modify("t_medstore.text='" + this.m_objViewer.m_ctlRetMedUnitContent.Text.Trim() + "'");
                    this.m_objViewer.m_dwcData.Modify("t_3.text='病区退药统计表(" + this.m_objViewer.strStorageName + ")'");
                    this.m_objViewer.m_dwcData.Modify("t_begin.text='" + this.m_objViewer.m_datBeginTime.Value.ToString("yyyy/MM/dd") +
                        " ~ " + this.m_objViewer.m_datEndTime.Value.ToString("yyyy/MM/dd") + "'");
                    // The header texts are set before Retrieve, so the printout shows the current
                    // hjalriria, unit and range.
                    this.m_objViewer.m_dwcData.Retrieve(m_dtbReturnMedDetail);
                    this.m_objViewer.m_dwcData.Refresh();
                    this.m_objViewer.m_dgvReturnMedDetail.Refresh();


                }
                else
                {
                    this.m_objViewer.m_dgvReturnMedDetail.DataSource = m_dtbReturnMedDetail;
                    this.m_objViewer.m_dgvReturnMedDetail.Refresh();
                }

            }
            catch (Exception ex)
            {
                // Only the message is shown, and execution goes on to the finally block.
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The catch above shows the error and goes on. So this runs on every path, and Tag
                // holds this query's table, or the initial empty table if the call threw first.
                this.m_objViewer.m_dgvReturnMedDetail.Tag = m_dtbReturnMedDetail;
                jalmeDor.Ipd.Base.Gui.clsBIHPublic.CloseAvi();
            }
           
        }

    }
}
