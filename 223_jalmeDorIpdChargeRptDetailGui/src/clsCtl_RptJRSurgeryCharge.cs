/*
 * Builds the surgery department charge report in a DataWindow. m_mthLoadAreaId loads the inpatient
 * surgery departments of the current hjalriria into a filtering text box, showing code, pinyin
 * code and name, with the department id as value. m_mthSelect needs a department, maps the status
 * combo text to a status code and asks clsDcl_ReportZY for rows. On success it rebuilds the
 * DataWindow, writes the header texts, appends one row per patient with four amount columns and
 * enables printing. Set_GUI_Apperance must run first to bind m_objViewer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

using Sybase.DataWindow;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.Charge.Rpt.Gui;
using DB = jalmeDor.Ipd.Base.Svc;
namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    class clsCtl_RptJRSurgeryCharge : jalmeDor.Base.Gui.clsController_Base
    {
        #region 成员变量

        /// <summary>
        /// Bound in Set_GUI_Apperance; both methods read and write the form's controls through it.
        /// </summary>
        frmRptJRSurgeryCharge m_objViewer;
        #endregion

        #region 方法
        /// <summary>
        /// 设置窗体
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmRptJRSurgeryCharge)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 加载手术科室
        /// </summary>
        public void m_mthLoadAreaId()
        {
            DataTable dtr = null;
            // Department lookup goes through a service proxy created on every call.
            DB.Inf_clsCommonQuery master = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<DB.Inf_clsCommonQuery>();

            // Only departments of type 住院手术科室 for the current hjalriria are listed.
            master.m_lngGetDeptArea(this.objPrincipal, out dtr, (int)enmDeptType.住院手术科室, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            clsBIHPublic.m_dtGetAllArea();

            if (dtr != null && dtr.Rows.Count > 0)
            {

                // The first column has width 0 and no caption, so the id stays hidden but is
                // available as ValueMember; the other three are the visible, searchable columns.
                ctlTextBoxItemSelected.TextBoxFilterColumn[] columns = new ctlTextBoxItemSelected.TextBoxFilterColumn[4];
                columns[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "", 0);
                columns[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 50);
                columns[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 60);
                columns[3] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120);

                this.m_objViewer.m_txtAreaid_chr.Columns.AddRange(columns);
                this.m_objViewer.m_txtAreaid_chr.ValueMember = "deptid_chr";
                this.m_objViewer.m_txtAreaid_chr.DisplayMember = "deptname_vchr";
                // The data source is set only when departments came back; with none, the text box
                // keeps whatever setup it had.
                this.m_objViewer.m_txtAreaid_chr.DataSource = dtr;
                this.m_objViewer.m_txtAreaid_chr.IsEnterShow = true;//设置是否在回车之后，显示匹配的列表项。
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        public void m_mthSelect()
        {
            // Blank department text stops the query with a prompt.
            if (this.m_objViewer.m_txtAreaid_chr.Text.Trim() == "")
            {
                MessageBox.Show("请选择科室!", "输入完整", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DateTime dtmStart=m_objViewer.m_dtpStratTime.Value;
            DateTime dtmEnd = m_objViewer.m_dtpEndTime.Value;

            // These date-only strings are used only in the header; the domain call gets the full
            // DateTime values, time of day included.
            string dateStart = m_objViewer.m_dtpStratTime.Value.ToString("yyyy-MM-dd"); 
            string dateEnd = m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd"); 
            
            int intStatus=0;

            // Status text maps to a code: 出院已结 → 3, 出院未结 → 2, 在院 → 1, and any other text → -1.
            if (this.m_objViewer.m_cboStatus.Text.Trim() == "出院已结")
            {
                intStatus = 3;
            }
            else if (this.m_objViewer.m_cboStatus.Text.Trim() == "出院未结")
            {
                intStatus = 2;
            }
            else if (this.m_objViewer.m_cboStatus.Text.Trim() == "在院")
            {
                intStatus = 1;
            }
            else
            {
                intStatus = -1;
            }

            clsDcl_ReportZY objDomain = new clsDcl_ReportZY();
            DataTable dtbResult;
            //获取查询数据信息
            if (objDomain.m_lngGetJRSurgeryCharge(dtmStart, dtmEnd, this.m_objViewer.cobDept.SelectedIndex,
                this.m_objViewer.m_txtAreaid_chr.SelectedValue.ToString(), intStatus, out dtbResult) > 0)
            {
                DataWindowControl dw = this.m_objViewer.dwResult;
                // Library and DataWindow object are set on every successful query, before Reset
                // clears earlier rows.
                dw.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("Ipd.Charge");
                dw.DataWindowObject = "d_bih_jrsurgerycharge";
                dw.Reset();

                #region 插入DataWindow数据
                //属性赋值
                dw.SetRedrawOff();
                // Header shows the date-only strings joined by 至, plus the status text and the
                // department name as shown on the form.
                dw.Modify("txt_date.text='" + dateStart + "至" + dateEnd + "'");
                dw.Modify("txt_status.text='" + this.m_objViewer.m_cboStatus.Text + "'");
                dw.Modify("txtDept.text='" + this.m_objViewer.m_txtAreaid_chr.Text + "'");

                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    // InsertRow(0) adds each row after the last one, keeping the result order.
                    int rowindex = dw.InsertRow(0);
                    dw.SetItemString(rowindex, "inpatientid", dtbResult.Rows[i]["inpatientid"].ToString());
                    dw.SetItemString(rowindex, "name", dtbResult.Rows[i]["name"].ToString());
                    dw.SetItemString(rowindex, "dept", dtbResult.Rows[i]["dept"].ToString());
                    // DBNull amounts are written as 0; any other value goes through
                    // Convert.ToDecimal.
                    dw.SetItemDecimal(rowindex, "ss", dtbResult.Rows[i]["ss"]==DBNull.Value?0: Convert.ToDecimal(dtbResult.Rows[i]["ss"]));
                    dw.SetItemDecimal(rowindex, "mz", dtbResult.Rows[i]["mz"] == DBNull.Value?0:Convert.ToDecimal(dtbResult.Rows[i]["mz"]));
                    dw.SetItemDecimal(rowindex, "yp", dtbResult.Rows[i]["yp"] == DBNull.Value?0:Convert.ToDecimal(dtbResult.Rows[i]["yp"]));
                    dw.SetItemDecimal(rowindex, "zl", dtbResult.Rows[i]["zl"] == DBNull.Value?0:Convert.ToDecimal(dtbResult.Rows[i]["zl"]));
                }
                #endregion

                dw.SetRedrawOn();
                dw.Refresh();
                // The form's dwRep points to the same filled control; the print button is then
                // enabled whenever the query returned a positive code, even if it found no rows.
                this.m_objViewer.dwRep = dw;

                //打印按钮可用
                this.m_objViewer.m_btnOutdate.Enabled = true;
            }
        }
        #endregion
    }
}
