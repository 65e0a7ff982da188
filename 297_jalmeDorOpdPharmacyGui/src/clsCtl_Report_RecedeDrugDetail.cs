/*
 * Drives the returned-medicine detail report on frmRecedeDrugDetail. Set_GUI_Apperance must run
 * before any query, since it stores the form whose filters the query reads and whose DataWindow it
 * fills. m_mthFindRecedeDrugDetail builds Oracle SQL text from those filters and passes it to the
 * clsDcl_RecedeDrugDetail service made in the constructor. It then copies the returned rows into
 * the d_op_recededrugdetail grid. The three lookup methods at the end forward to the same service
 * to load employees, doctors and medicines.
 */
using System;
using System.Windows.Forms;
using System.Data;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Barcode;

using jalmeDor;
using jalmeDor.Base.Login.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Med.ValueObject;
namespace jalmeDor.Opd.Pharmacy.Gui
{
    public class clsCtl_Report_RecedeDrugDetail : clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_Apperance and null until then; every query method dereferences it.
        /// </summary>
        private frmRecedeDrugDetail m_objViewer;
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRecedeDrugDetail)frmMDI_Child_Base_in;
        }
        private clsDcl_RecedeDrugDetail m_objSvc = null;
        public clsCtl_Report_RecedeDrugDetail()
        {
            this.m_objSvc = new clsDcl_RecedeDrugDetail();
        }
        /// <summary>
        /// 退药查询
        /// </summary>
        public void m_mthFindRecedeDrugDetail()
        {
            // The (+) marks are Oracle outer joins, so records without a matching recipe, doctor,
            // operator or patient card still appear, with empty names. The NOT EXISTS tests
            // columns of a apart from the seriesid_int match, so it drops rows with that item id
            // and change flag 1 whenever a row with the same seriesid_int exists. {0} and {1} are
            // filled by string.Format below, so every filter appended before then must double its
            // braces.
            string strSql = @"select a.operate_dat,
                                   c.empid_chr         as doctorid,
                                   c.empno_chr         as doctorno,
                                   c.lastname_vchr     as doctorname,
                                   e.patientcardid_chr,
                                   a.name_vchr         as patientname,
                                   d.empid_chr         as operatorid,
                                   d.empno_chr         as operatorno,
                                   d.lastname_vchr     as operatorname,
                                   a.itemname_vchr,
                                   a.price_mny,
                                   a.qty_dec,
                                   a.tolprice_mny,
                                   a.changeflag_int
                              from t_opr_changemedicine   a,
                                   t_opr_outpatientrecipe b,
                                   t_bse_employee         c,
                                   t_bse_employee         d,
                                   t_bse_patientcard      e
                             where 
                               not exists (select 1
                                          from t_opr_changemedicine t
                                         where a.itemid_chr = 0000091370
                                           and a.changeflag_int = 1
                                           and a.seriesid_int = t.seriesid_int) 
                               and a.outpatrecipeid_chr = b.outpatrecipeid_chr(+)
                               and a.holder_chr = c.empid_chr(+)
                               and a.operator_chr = d.empid_chr(+)
                               and a.patientid_chr = e.patientid_chr(+)
                               and a.operate_dat between
                                   to_date('{0}', 'yyyy-MM-dd hh24:mi:ss') and
                                   to_date('{1}', 'yyyy-MM-dd hh24:mi:ss')";
            //医生过滤
            if (this.m_objViewer.txtDoctor.SelectedValue != null && this.m_objViewer.txtDoctor.SelectedValue != "")
                strSql = strSql + " and c.empno_chr = " + m_strSqlText(this.m_objViewer.txtDoctor.SelectedValue);
            //操作人过滤
            if (this.m_objViewer.tlvOperNO.SelectedValue != "" && this.m_objViewer.tlvOperNO.SelectedValue != null)
                strSql = strSql + " and d.empno_chr =" + m_strSqlText(this.m_objViewer.tlvOperNO.SelectedValue);
            //项目过滤
            if (this.m_objViewer.txtItem.SelectedValue != null && this.m_objViewer.txtItem.SelectedValue != "")
                strSql = strSql + " and a.itemid_chr = " + m_strSqlText(this.m_objViewer.txtItem.SelectedValue);
            //患者姓名过滤
            if (this.m_objViewer.txtPatient.Text != null && this.m_objViewer.txtPatient.Text != "")
                strSql = strSql + " and a.name_vchr like '%" + this.m_objViewer.txtPatient.Text.Replace("'", "''") + "%'";
            //正退药过滤
            if (this.m_objViewer.cmbAll.SelectedIndex == 1)
                strSql += " and a.changeflag_int = 1";
            else if (this.m_objViewer.cmbAll.SelectedIndex == 2)
                strSql += " and a.changeflag_int = 0";
            // Ascending order combined with appending rows below lists records oldest first.
            strSql += " order by a.operate_dat asc";
            // The pickers cover whole days: the start date from 00:00:00 to the end date at
            // 23:59:59, inclusive under BETWEEN. Choosing the same date for both covers that
            // single day.
            strSql = string.Format(strSql
                                 , this.m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00"
                                 , this.m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59");
            DataTable dtbDetail = null;
            long lngRes = this.m_objSvc.m_lngGetRecedeDrugDetail(strSql, out dtbDetail);

            // Clearing the object name, reassigning it and calling Reset leaves no rows from an
            // earlier query. Redraw stays off while rows are added and is turned back on after the
            // loop.
            this.m_objViewer.m_dwShow.DataWindowObject = "";
            this.m_objViewer.m_dwShow.DataWindowObject = "d_op_recededrugdetail";
            this.m_objViewer.m_dwShow.SetRedrawOff();
            this.m_objViewer.m_dwShow.Reset();
            // On a failed call or an empty table the grid stays empty and the header texts are not
            // set.
            if (lngRes > 0 && dtbDetail.Rows.Count > 0)
            {
                this.m_objViewer.m_dwShow.Modify("t_time.text = '统计时间:" + this.m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00 ～ " + this.m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59'");
                this.m_objViewer.m_dwShow.Modify("t_oper.text = '统计人:" + this.m_objViewer.LoginInfo.m_strEmpName + "'");
                foreach (DataRow dr in dtbDetail.Rows)
                {
                    int intRow = this.m_objViewer.m_dwShow.InsertRow(0);
                    // InsertRow(0) appends and returns the new 1-based row number, so rowno counts
                    // 1, 2, 3 in query order.
                    this.m_objViewer.m_dwShow.SetItemString(intRow, "rowno", intRow.ToString());
                    this.m_objViewer.m_dwShow.SetItemString(intRow, "recededate", dr["operate_dat"].ToString());
                    this.m_objViewer.m_dwShow.SetItemString(intRow, "doctorname", dr["doctorname"].ToString());
                    this.m_objViewer.m_dwShow.SetItemString(intRow, "patientcardid", dr["patientcardid_chr"].ToString());
                    this.m_objViewer.m_dwShow.SetItemString(intRow, "patientname", dr["patientname"].ToString());
                    this.m_objViewer.m_dwShow.SetItemString(intRow, "itemname", dr["itemname_vchr"].ToString());
                    this.m_objViewer.m_dwShow.SetItemString(intRow, "qty_dec", dr["qty_dec"].ToString());
                    this.m_objViewer.m_dwShow.SetItemString(intRow, "price_mny", dr["price_mny"].ToString());
                    this.m_objViewer.m_dwShow.SetItemString(intRow, "tolprice_mny", dr["tolprice_mny"].ToString());
                    this.m_objViewer.m_dwShow.SetItemString(intRow, "operatorname", dr["operatorname"].ToString());
                }
            }
            this.m_objViewer.m_dwShow.SetRedrawOn();
            this.m_objViewer.m_dwShow.Refresh();
        }

        /// <summary>
        /// Wraps a value in single quotes for the SQL text and doubles any embedded quotes. It also
        /// doubles braces because the result later passes through string.Format, e.g. a'b{1}
        /// becomes 'a''b{{1}}', which Format turns into 'a''b{1}'.
        /// </summary>
        private static string m_strSqlText(object objValue)
        {
            return "'" + Convert.ToString(objValue).Replace("'", "''").Replace("{", "{{").Replace("}", "}}") + "'";
        }
        #region 查询人员信息
        /// <summary>
        /// 查询人员信息
        /// </summary>
        /// <param name="dtbEmp"></param>
        internal void m_lngGetEMP(out DataTable dtbEmp)
        {
            // Each lookup forwards straight to the service. Its return code is not passed on, so
            // callers get only the out table.
            this.m_objSvc.m_lngGetEMP(out dtbEmp);
        }
        internal void m_lngGetDoctorEMP(out DataTable dtbEmp)
        {
            this.m_objSvc.m_lngGetDoctorEMP(out dtbEmp);
        }
        internal void m_lngGetMedicine(out DataTable dtbMedicine)
        {
            this.m_objSvc.m_lngGetMedicine(out dtbMedicine);
        }
        #endregion
    }
}
