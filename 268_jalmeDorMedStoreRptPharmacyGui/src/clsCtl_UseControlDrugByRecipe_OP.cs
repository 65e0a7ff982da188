/*
 * Lists outpatient recipe lines for one selected controlled drug item. m_mthInitForm sets the
 * report library and layout, selects the first date type and loads the domain's items into the
 * tlvFindItem selector. m_mthQuery checks that an item is selected, builds whole-day bounds, and
 * passes the date type index, item id and the item row's medicnetype to the domain. It then copies
 * every result row field by field into the DataWindow. The three helpers turn empty or unparsable
 * text into 0 or an empty string instead of throwing.
 */
using System;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using System.Data;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public class clsCtl_UseControlDrugByRecipe_OP : clsController_Base
    {

        #region 定义变量
        private frmUseControlDrugByRecipeRep_OP m_objViewer = null;
        private clsDcl_UseControlDrug_OP m_objDomain = null;
        #endregion

        #region 构造方法
        public clsCtl_UseControlDrugByRecipe_OP()
        {
            m_objDomain = new clsDcl_UseControlDrug_OP();
        }
        #endregion

        #region 初始化方法
        /// <summary>
        /// 事件委托初始化
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmUseControlDrugByRecipeRep_OP)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        #endregion

        #region 初始化界面
        /// <summary>
        /// 初始界面
        /// </summary>
        public void m_mthInitForm()
        {
            m_objViewer.LibraryList = clsPublic.PBLPath;
            m_objViewer.DataWindowObject = "d_op_usecontroldrug";
            // Index 0 is the default date type; m_mthQuery passes the index to the domain
            // unchanged.
            m_objViewer.cmbDateType.SelectedIndex = 0;

            #region 加载查询下拉列表框
            DataTable dt1 = null;
            long result = this.m_objDomain.m_lngGetMedicineItem(m_objViewer.m_blnIsAllMedic, out dt1);
            if (dt1 != null)
            {
                // Specify the display and value members.
                this.m_objViewer.tlvFindItem.ValueMember = "itemid";
                this.m_objViewer.tlvFindItem.DisplayMember = "itemname";
                // Add some columns.
                ctlTextBoxItemSelected.TextBoxFilterColumn objCol = null;
                objCol = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemid", "ID", 0);
                m_objViewer.tlvFindItem.Columns.Add(objCol);
                objCol = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemcode", "编码", 80);
                m_objViewer.tlvFindItem.Columns.Add(objCol);
                objCol = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemname", "诊疗项目", 120);
                m_objViewer.tlvFindItem.Columns.Add(objCol);
                objCol = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode", "拼音码", 0);
                m_objViewer.tlvFindItem.Columns.Add(objCol);

                //药品标记
                objCol = new ctlTextBoxItemSelected.TextBoxFilterColumn("medicnetype", "药房类型", 0);
                // medicnetype must stay in the item table because m_mthQuery reads it from the
                // selected row.
                m_objViewer.tlvFindItem.Columns.Add(objCol);
                // Set DataSource.
                m_objViewer.tlvFindItem.DataSource = dt1;
            }
            #endregion

        }
        #endregion

        #region 查询方法
        public void m_mthQuery()
        {
            // Without a selected item the query stops after a message and the report keeps its
            // rows.
            if (string.IsNullOrEmpty(m_objViewer.tlvFindItem.SelectedValue))
            {
                MessageBox.Show("请选择查询药品项目。", "系统提示");
                return;
            }
            string startDate = m_objViewer.dtpBeginDate.Value.ToString("yyyy-MM-dd 00:00:00");
            string endDate = m_objViewer.dtpEndDate.Value.ToString("yyyy-MM-dd 23:59:59");
            int dateType = m_objViewer.cmbDateType.SelectedIndex; // 0-执行时间  1-账单时间
            string itemID = m_objViewer.tlvFindItem.SelectedValue;
            DataRow rowInfo = m_objViewer.tlvFindItem.SelectedItem;
            // SelectedItem is the selector's DataRow for the chosen item; its medicnetype value
            // goes to the domain as text.
            string MedicneType = rowInfo["medicnetype"].ToString();
            DataTable dt = null;
            long result = this.m_objDomain.m_lngGetUseControlDrugByRecipe(startDate, endDate, itemID, dateType, MedicneType, out dt);
            Sybase.DataWindow.DataWindowControl dw = m_objViewer.DataWindowControl;
            string Time = string.Format("{0}-{1}",startDate,endDate);
            dw.Modify("t_date.text ='" + Time + "'");
            dw.SetRedrawOff();
            // Old rows are cleared with redraw off, so an empty or null result leaves an empty
            // report.
            dw.Reset();
            if (dt != null && dt.Rows.Count > 0)
            {
                int n = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    n = dw.InsertRow();
                    dw.SetItemString(n, "recipeno", dr["outpatrecipeid_chr"].ToString());
                    // ConvertToDate shows the date in the current culture's short format, or blank
                    // when it does not parse.
                    dw.SetItemString(n, "recipedate", ConvertToDate(dr["recipeorgdate_dat"].ToString()));
                    dw.SetItemString(n, "patientcarno", dr["patientcardid_chr"].ToString());
                    dw.SetItemString(n, "name", dr["lastname_vchr"].ToString());
                    dw.SetItemString(n, "sex", dr["sex_chr"].ToString());
                    // Age is computed from the birth date against DateTime.Now, so it reflects the
                    // day the report is run, not the recipe date.
                    dw.SetItemString(n, "age", jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(dr["birth_dat"].ToString(), System.DateTime.Now, enmHjalriria.Hspital_System));
                    dw.SetItemString(n, "dept", dr["deptname_vchr"].ToString());
                    dw.SetItemString(n, "diag", dr["diag_vchr"].ToString());
                    dw.SetItemString(n, "medicname", dr["itemname_vchr"].ToString());
                    dw.SetItemString(n, "specification", dr["itemspec_vchr"].ToString());
                    // Quantity is stored as double and the price and amount as decimal; text that
                    // does not parse becomes 0.
                    dw.SetItemDouble(n, "gross", ConvertToDouble(dr["tolqty_dec"].ToString()));
                    dw.SetItemString(n, "unit", dr["unitid_chr"].ToString());
                    dw.SetItemDecimal(n, "unitprice", ConvertToDecimal(dr["unitprice_mny"].ToString()));
                    dw.SetItemDecimal(n, "amount", ConvertToDecimal(dr["tolprice_mny"].ToString()));
                    // Dosage and days are copied as plain text without conversion.
                    dw.SetItemString(n, "oncedosage", dr["dosage_dec"].ToString());
                    dw.SetItemString(n, "oncedosageunit", dr["dosageunit_chr"].ToString());
                    dw.SetItemString(n, "frequency", dr["freqname_chr"].ToString());
                    dw.SetItemString(n, "days", dr["days_int"].ToString());
                    dw.SetItemString(n, "usagemode", dr["usagename_vchr"].ToString());

                }
            }
            dw.SetRedrawOn();
            dw.Refresh();
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// double.TryParse leaves result at 0 on failure, so null, empty or 'abc' give 0. '2.5'
        /// gives 2.5 under a culture that uses '.' as its decimal point.
        /// </summary>
        public double ConvertToDouble(string strValue)
        {
            double result;
            double.TryParse(strValue, out result);

            return result;
        }

        /// <summary>
        /// Empty text and text that DateTime.TryParse rejects both return an empty string;
        /// otherwise the parsed date is returned without its time.
        /// </summary>
        public string ConvertToDate(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
                return "";
            DateTime result;
            if (DateTime.TryParse(strValue, out result))
                return result.ToShortDateString();
            else
                return "";
        }

        /// <summary>
        /// Like ConvertToDouble but for decimal: text that fails to parse yields 0 rather than an
        /// exception.
        /// </summary>
        public decimal ConvertToDecimal(string strValue)
        {
            decimal result;
            decimal.TryParse(strValue, out result);

            return result;
        }
        #endregion
    }
}
