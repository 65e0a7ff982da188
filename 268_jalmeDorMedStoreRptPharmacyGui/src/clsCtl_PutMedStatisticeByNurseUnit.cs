/*
 * Fills a ward picker and builds a drug-dispensing statistics report, in summary or per-medicine
 * detail form, for a chosen date range and ward. Set_GUI_Apperance must run first, because both
 * other methods read the bound form. m_mthGetNurseUnit loads wards from the domain object, filters
 * them with a DataView and inserts an "all wards" row before passing them to the form's ward
 * picker. m_mthGetSatictistInfo fetches report rows from the domain object and narrows them by the
 * picked ward, the picked medicine and the form's strArr list of excluded IDs. It then binds the
 * result to the form's data window, or shows a message and hides it when nothing comes back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Med.ValueObject;
using jalmeDor.Med.Store.Rpt.Pharmacy.Dcl.Biz;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 药品发放统计表
    /// </summary>
    public class clsCtl_PutMedStatisticeByNurseUnit : clsController_Base
    {
        /// <summary>
        /// Null until Set_GUI_Apperance binds it, so every other method depends on that call having
        /// happened.
        /// </summary>
        private frmPutMedStatisticeByNurseUnit m_objViewer = null;
        private clsDcl_PutMedStatictistByNurseUnit m_objDomain = null;
        public clsCtl_PutMedStatisticeByNurseUnit()
        {
            m_objDomain = new clsDcl_PutMedStatictistByNurseUnit();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if any other kind of child form is passed in.
            this.m_objViewer = (frmPutMedStatisticeByNurseUnit)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 依据药剂科ID获取相应的护理单元
        /// </summary>
        public void m_mthGetNurseUnit()
        {
            DataTable dtbData = null;
            // The domain call fills dtbData, and every later filter in this method works on that
            // table's default view.
            m_objDomain.m_mthGetNurseUnit(out dtbData);
            DataView dv = dtbData.DefaultView;

            //发药统计表不需显示 药剂科与药库的病区
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.cyvelio && m_objViewer.strArr.Length > 0)
            {
                // For the enum case with a non-empty strArr, builds an exclusion clause; for
                // example, strArr {"A","B"} gives "and deptid_chr not in ('A','B')", which is
                // appended to the base filter below.
                string strRowFilter = "and deptid_chr not in (";
                for (int i = 0; i < m_objViewer.strArr.Length; i++)
                {
                    if (i == m_objViewer.strArr.Length - 1)
                        strRowFilter += "'" + m_objViewer.strArr[i] + "')";
                    else
                        strRowFilter += "'" + m_objViewer.strArr[i] + "',";

                }
                dv.RowFilter = "attributeid=0000003 and inpatientoroutpatient_int=1 " + strRowFilter;
            }
            else
            {
                dv.RowFilter = "attributeid=0000003 and inpatientoroutpatient_int=1";
            }
            
            // ToTable copies only the rows that pass the RowFilter, so the table handed on no
            // longer holds the excluded wards.
            dtbData = dv.ToTable();//根据过滤条件过滤出只符合登陆人员显示的数据)
            dtbData.Columns.Remove("inpatientoroutpatient_int");
            dtbData.AcceptChanges();
            // A blank row named "全部病区" is inserted at index 0 as the "all wards" choice;
            // m_mthGetSatictistInfo treats that exact text, or an empty box, as "no ward filter".
            DataRow drowRow = dtbData.NewRow();
            drowRow["deptname_vchr"] = "全部病区";
            dtbData.Rows.InsertAt(drowRow, 0);
            m_objViewer.m_txtDept.m_mthInitDeptData(dtbData);

        }
        /// <summary>
        /// 获取报表数据信息
        /// </summary>
        public void m_mthGetSatictistInfo()
        {
            DateTime dtmBeginTime = m_objViewer.m_dtpBeginTime.Value;
            DateTime dtmEndTime = m_objViewer.m_dtpEndTime.Value;

            DataTable dtbData = null;
            // Clears the previous report and lets the UI repaint before the query runs.
            m_objViewer.m_dw.Reset();
            Application.DoEvents();

            // The report type is chosen by the selected item's text; detail mode needs a medicine
            // picked, whose ID is held in the textbox Tag.
            if (m_objViewer.m_RptType.SelectedItem.ToString() == "明细")
            {
                if (m_objViewer.m_txtMedicine.Tag == null)
                {
                    MessageBox.Show("明细报表请先选择药品！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objViewer.m_txtMedicine.Focus();
                    return;
                }
                m_objDomain.m_mthGetSatictistDetailInfo(dtmBeginTime, dtmEndTime, out dtbData);
                m_objViewer.m_dw.DataWindowObject = "d_bih_putmeddetail";
            }
            else
            {
                m_objDomain.m_mthGetSatictistInfo(dtmBeginTime, dtmEndTime, out dtbData);
                m_objViewer.m_dw.DataWindowObject = "d_bih_putmedsumbynursenuit";
            }
            if (dtbData.Rows.Count > 0)
            {
                DataView dv = dtbData.DefaultView;//按病区进行过滤
                string dept = m_objViewer.m_txtDept.Text.Trim();

                // Single quotes in the ward name are doubled so that the name stays a valid
                // RowFilter string literal.
                if (dept != "全部病区" && !string.IsNullOrEmpty(dept))
                {
                    if (m_objViewer.m_RptType.SelectedItem.ToString() == "明细" && m_objViewer.m_txtMedicine.Tag != null)
                    {
                        dv.RowFilter = "deptname_vchr='" + dept.Replace("'", "''") + "'and medicineid_chr='" + m_objViewer.m_txtMedicine.Tag.ToString() + "'";
                    }
                    else
                    {
                        dv.RowFilter = "deptname_vchr='" + dept.Replace("'", "''") + "'";
                    }
                }
                else
                {
                    // With all wards picked, only detail mode gets a filter (by medicine); summary
                    // mode keeps every row at this point.
                    if (m_objViewer.m_RptType.SelectedItem.ToString() == "明细" && m_objViewer.m_txtMedicine.Tag != null)
                    {
                        dv.RowFilter = "medicineid_chr='" + m_objViewer.m_txtMedicine.Tag.ToString() + "'";
                    }
                }
                //发药统计表不需显示 药剂科与药库的病区
                if (m_objViewer.strArr.Length > 0)
                {
                    // This exclusion uses areaid_chr and applies whatever the enum value. An
                    // existing filter is wrapped in parentheses, e.g. "(deptname_vchr='X') and
                    // areaid_chr not in ('A')".
                    string strRowFilter = " areaid_chr not in (";
                    for (int i = 0; i < m_objViewer.strArr.Length; i++)
                    {
                        if (i == m_objViewer.strArr.Length - 1)
                            strRowFilter += "'" + m_objViewer.strArr[i] + "')";
                        else
                            strRowFilter += "'" + m_objViewer.strArr[i] + "',";

                    }
                    if (string.IsNullOrEmpty(dv.RowFilter))
                        dv.RowFilter = strRowFilter;
                    else
                        dv.RowFilter = "(" + dv.RowFilter + ") and" + strRowFilter;
                }
                dtbData = dv.ToTable();//根据过滤条件过滤出只符合登陆人员显示的数据)
               
                // Header text is the begin and end DateTime strings joined by "至".
                string m_strDateTime = m_objViewer.m_dtpBeginTime.Value.ToString() + "至" + m_objViewer.m_dtpEndTime.Value.ToString();
                m_objViewer.m_dw.Modify("t_datetime.text='" + m_strDateTime + "'");
                // Retrieve is given the filtered copy, not the original table.
                m_objViewer.m_dw.Retrieve(dtbData);
                m_objViewer.m_dw.Visible = true;


            }
            else
            {
                MessageBox.Show("没能找到符合条件的数据！", "系统提示",
                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_dw.Reset();
                m_objViewer.m_dw.Visible = false;
            }
        }
    }
}
