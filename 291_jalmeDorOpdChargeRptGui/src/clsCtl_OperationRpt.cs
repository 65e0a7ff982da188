/*
 * Operating-room report: binds a doctor picker, then lists operations for the selected doctor over
 * a date range. m_mthBindDocData fills the picker's list. m_mthQuery reads the picker's selected
 * ID, fetches details from the report service, sorts them by recipe date and appends a totals row
 * with the sum and the row count. FillData then copies the table cell by cell into the DataWindow.
 * Set_GUI_Apperance must run before either method.
 */
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 手术室打印统计报表
    /// </summary>
    public class clsCtl_OperationRpt : clsController_Base
    {
        private frmOperationRpt m_objViewer;
        /// <summary>
        /// 设置界面的初始化信息
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmOperationRpt)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 绑定医生的信息
        /// </summary>
        internal void m_mthBindDocData()
        {
            DataTable docs =null;
            // Doctors are looked up for the login user's hospital with an empty second filter;
            // docs is filled through ref.
            new clsOpdPublic().m_lngGetOPDoctor(((frmMDI_Child_Base)this.m_objViewer).LoginInfo.m_strHjalririaId, "", ref docs);
            // Each column is given as source field, header and width. The zero width keeps
            // empid_chr as an unseen key while the list shows staff number, name and pinyin code.
            ctlTextBoxItemSelected.TextBoxFilterColumn[] colArr = new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr","ID",0),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr","员工号",80),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr","姓名",120),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",80),

            };
            this.m_objViewer.txtReportDoctor.Columns.AddRange(colArr);
            this.m_objViewer.txtReportDoctor.ValueMember = "empid_chr";
            this.m_objViewer.txtReportDoctor.DisplayMember = "lastname_vchr";
            this.m_objViewer.txtReportDoctor.DataSource = docs;

        }

        /// <summary>
        /// 进行查询
        /// </summary>
        internal void m_mthQuery()
        {
            string DocId = this.m_objViewer.txtReportDoctor.SelectedValue;
            DataTable ds = null;
            Inf_clsReport_Svc objClient = clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
            // Dates are passed with DateTime.ToString(), so their text follows the current
            // culture's default format. The return code is not checked; only ds is.
            long code = objClient.m_lngGetOperationDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.m_objViewer.m_datBegin.Value.ToString(), this.m_objViewer.m_datEndTime.Value.ToString(), DocId,out ds);
            #region
            if (ds != null && ds.Rows.Count > 0)
            {
                DataView view = new DataView(ds);
                // Sorting through a DataView and ToTable orders the rows by recipe date before the
                // totals row is appended, so that row comes last.
                view.Sort = "RECIPEORGDATE_DAT";
                ds = view.ToTable();
                // Counted before the totals row is added, so it is the number of operations only.
                int count = ds.Rows.Count;
                DataRow newrow = ds.NewRow();
                // Convert.ToDecimal keeps the fractional part of the sum.
                decimal monry = Convert.ToDecimal(ds.Compute("sum(totalMoney)", "true"));
                newrow["itemname"] = "合计";
                newrow["diag_vchr"] = "手术数量";
                newrow["totalMoney"] = monry;
                // The totals row reuses text columns as labels: itemname holds 合计, diag_vchr the
                // label 手术数量, and lastname_vchr the operation count, e.g. "3" for three rows.
                newrow["lastname_vchr"] = count.ToString();
                ds.Rows.Add(newrow);
                // Marks every row as unchanged, so the table passed on carries no pending row
                // states.
                ds.AcceptChanges();
                FillData(ds);
            }
            else
            {
                clsMessageBox.Show("此时间段没有数据，请重新选择 ");
            }
            #endregion
        }

        /// <summary>
        /// 设置手术表格数据
        /// </summary>
        /// <param name="dt"></param>
        private void FillData(DataTable dt)
        {
            // A null or empty table leaves the DataWindow as it was; otherwise the DataWindow is
            // reset and rebuilt.
            if (dt != null && dt.Rows.Count > 0)
            {
                this.m_objViewer.DataWindowControl.Reset();
                int TmpCount = 0;
                foreach (DataRow datarow in dt.Rows)
                {
                    // InsertRow returns the new row's number, and every SetItem call for this
                    // record addresses that row.
                    TmpCount = this.m_objViewer.DataWindowControl.InsertRow();
                    // Rows with an empty date, such as the totals row, leave visitdat blank; other
                    // dates are shown as yyyy-MM-dd.
                    if (!string.IsNullOrEmpty(datarow["RECIPEORGDATE_DAT"].ToString()))
                    {
                        string time = DateTime.Parse(datarow["RECIPEORGDATE_DAT"].ToString()).ToString("yyyy-MM-dd");
                        this.m_objViewer.DataWindowControl.SetItemString(TmpCount, "visitdat", time);
                    }
                    // The remaining fields are copied as text, and a DBNull value becomes an empty
                    // string through ToString.
                    this.m_objViewer.DataWindowControl.SetItemString(TmpCount, "strphone", datarow["patientcardid_chr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(TmpCount, "strname", datarow["patientname_chr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(TmpCount, "stroperno", datarow["itemcode_vchr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(TmpCount, "stropername", datarow["itemname"].ToString());
                    // Parsed from text; the totals row holds the sum.
                    this.m_objViewer.DataWindowControl.SetItemDecimal(TmpCount, "price", decimal.Parse(datarow["totalMoney"].ToString()));
                    this.m_objViewer.DataWindowControl.SetItemString(TmpCount, "strdiag", datarow["diag_vchr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(TmpCount, "strdocname", datarow["lastname_vchr"].ToString());
                }
            }
        }
    }
}
