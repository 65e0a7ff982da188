/*
 * Queries patient visit records for a chosen date range, either for one department or without a
 * department id, and shows them in the grid with totals. On load, the department combo box is
 * filled from one of two lists depending on whether the employee has a role named 管理员, and the
 * scope radio buttons are shown only when IsHavedAll reports true. The query button validates the
 * dates, fetches rows into dtbResult, computes the totals, sorts the rows by operdate_dat and
 * appends a totals row. Export reads the same dtbResult and totals, so it needs a query to have
 * run first.
 */
using jalmeDor;
using jalmeDor.Pub.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

//********************************系统信息*******
//功能说明 : 病人情况
//归属主系统 : 门诊挂号
//******************************************************

namespace jalmeDor.Opd.Register.Gui
{
    public partial class frmPatientCase : Form
    {
        #region//========================常量变量声明====================================


        /// <summary>
        /// Holds the rows from the latest query, with the totals row at the end; the grid, the
        /// export and m_thSortFeetoShow all read it.
        /// </summary>
        public DataTable dtbResult;
        /// <summary>
        /// decTotalSum, decAmount and intManSum are cleared and rebuilt by each query, then shown
        /// in the labels and written into the totals row.
        /// </summary>
        decimal decTotalSum = 0;//合计金额
        decimal decAmount = 0;//优惠合计金额
        decimal decXYFsum = 0;//西药费
        decimal decCYFsum = 0;//成药费
        decimal decZCYsum = 0;//中药费
        int intManSum = 0;//人数统计
        /// <summary>
        /// Per-column sums for every column after Loveheartacctsum_Mny; m_thSortFeetoShow creates a
        /// new array for each query.
        /// </summary>
        decimal[] decClassmoney = null;

        //保存
        private SaveFileDialog m_objSave = new SaveFileDialog();

        #endregion

        #region//===========构造函数和析构函数==================================

        public frmPatientCase()
        {
            InitializeComponent();
        }

        #endregion

        #region//========================按钮事件========================================

        /// <summary>
        /// 查询按钮
        /// </summary>
        private void btnFindCase_Click(object sender, EventArgs e)
        {
            try
            {
                string strSectionId = string.Empty; //科室ID
                DateTime dtmFrom;
                DateTime dtmTo;

                //时间

                dtmFrom = Convert.ToDateTime(dtpFromDat.Value.ToShortDateString());
                // Formatting and parsing the date drops the time of day. The end date then becomes
                // 23:59:59 of the chosen day, so a range from day D to day D covers that whole
                // day.
                dtmTo = Convert.ToDateTime(dtpToDat.Value.ToShortDateString());
                dtmTo = dtmTo.AddDays(1);
                dtmTo = dtmTo.AddSeconds(-1);

                // Because dtmTo is moved to the end of its day, only a start day later than the
                // end day is rejected here.
                if (DateTime.Compare(dtmFrom, dtmTo) > 0)
                {
                    MessageBox.Show("开始时间不能大于结束时间，请重新选择。", "瑞泽温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (DateTime.Compare(dtmFrom, dtmTo) == 0)
                {
                    MessageBox.Show("请选择有效时间。", "瑞泽温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if ((dtmTo - dtmFrom).Days > 92)
                {
                    MessageBox.Show("起止日期的最大跨度不能超过3个月，请重新选择。", "瑞泽温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // A department is required only in department mode; the whole-scope query ignores
                // the combo box.
                if (string.IsNullOrWhiteSpace(cobSection.Text) && rbDe.Checked)
                {
                    MessageBox.Show("请先选择科室！！");
                    return;
                }
                clsDomainControl_Register objVTDMControl = new clsDomainControl_Register();
                string strHjalririaId = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                string strDeptname = cobSection.Text.Trim();
                string strDeptid = "";

                // The id comes from the selected bound row. If the text matches no item,
                // SelectedItem is null and an empty id is passed.
                DataRowView drvCobSelect = cobSection.SelectedItem as DataRowView;
                if (drvCobSelect != null)
                {
                    strDeptid = drvCobSelect.Row["DEPTID_CHR"].ToString();
                }
                // The bounds are passed as strings in the current culture's date format.
                string strOperFrom = dtmFrom.ToString();
                string strOperTo = dtmTo.ToString();
                long lngRes = -1;
                // The whole-hjalriria overload takes no department id.
                if (rbDe.Checked)
                {
                    lngRes = objVTDMControl.GetPatientCaseBysection(strOperFrom, strOperTo, strDeptid, strHjalririaId.ToString().Trim(), out dtbResult);
                }
                else
                {
                    lngRes = objVTDMControl.GetPatientCaseBysection(strOperFrom, strOperTo, strHjalririaId.ToString().Trim(), out dtbResult);
                }

                List<string> lstName = new List<string>();

                // Reset before summing so that repeated queries do not add onto the previous
                // totals.
                decXYFsum = 0;//西药费
                decCYFsum = 0;//成药费
                decZCYsum = 0;//中药费
                decTotalSum = 0;//合计金额
                intManSum = 0;//人数统计
                decAmount = 0;//优惠金额

                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {

                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        // A blank amount is written back as 0 so the grid shows a number. Any
                        // other value goes through decimal.Parse, which throws on non-numeric
                        // text; the catch below only logs it.
                        string totalsummny = dtbResult.Rows[i]["totalsum_mny"].ToString();

                        if (string.IsNullOrWhiteSpace(totalsummny))
                        {
                            dtbResult.Rows[i]["totalsum_mny"] = 0d;
                        }
                        else
                        {
                            decTotalSum += decimal.Parse(totalsummny);//计算合计金额
                        }
                        string strName = dtbResult.Rows[i]["name_vchr"].ToString();

                        // People are counted by distinct name. Rows for A, B, A give 2, and two
                        // patients with the same name count once.
                        if (!lstName.Contains(strName))
                        {
                            intManSum++;
                            lstName.Add(strName);
                        }

                        string decLoveheartacctsummny = dtbResult.Rows[i]["Loveheartacctsum_Mny"].ToString();

                        if (string.IsNullOrWhiteSpace(decLoveheartacctsummny))
                        {
                            dtbResult.Rows[i]["Loveheartacctsum_Mny"] = 0d;
                        }
                        else
                        {
                            decAmount += decimal.Parse(decLoveheartacctsummny);//优惠合计金额
                        }
                        // Rewrites the discount as a two-decimal string for display, for example
                        // 12.5 becomes "12.50".
                        dtbResult.Rows[i]["Loveheartacctsum_Mny"] = System.Convert.ToDouble(dtbResult.Rows[i]["Loveheartacctsum_Mny"]).ToString("0.00");
                    }
                }
                dtbResult.DefaultView.Sort = "operdate_dat asc";
                // ToTable replaces dtbResult with a sorted copy. Sorting has to happen before the
                // totals row is added, otherwise that row would be sorted in among the data.
                dtbResult = dtbResult.DefaultView.ToTable();

                //合计行自动添加到最后
                if (dtbResult.Rows.Count > 0) m_thSortFeetoShow(dtbResult);
                dtgvPatientCase.DataSource = dtbResult;
                // Uses the decimal's default formatting, so the number of decimal places follows
                // the data rather than a fixed two.
                lbltotal.Text = decTotalSum.ToString();
                lblcount.Text = intManSum.ToString();
                lalAmount.Text = decAmount.ToString();
            }
            catch (Exception ex)
            {
                // Failures are only logged; no message is shown and the grid keeps its previous
                // contents.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("操作异常，" + ex.ToString());
                return;
            }
            finally
            {

            }
        }

        private void frmPatienCase_Load(object sender, EventArgs e)
        {
            try
            {
                #region 科室

                // Administrators get the list from m_lngGetDeptList(1, ...) for their department
                // and hjalriria. Everyone else gets the list from m_lngGetDeptListOfSiange. Both
                // are bound using deptname_vchr, and DEPTID_CHR is read back at query time.
                clsDomainControl_Register m_objDomainControl = new clsDomainControl_Register();
                DataTable m_dtbSection = new DataTable();

                string strHjalririaID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                string strDepartmentID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strDepartmentID;

                jalmeDor.Base.Global.Data.clsGlobalRoleVO[] objomDepartmentVO = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole;
                bool sss = false;
                // Stops at the first role named 管理员, so sss ends true if any role matches.
                foreach (var kkk in objomDepartmentVO)
                {

                    if (kkk.m_strNAME_VCHR.ToString() == "管理员")
                    {
                        sss = true;
                        break;
                    }
                    else
                    {
                        sss = false;
                    }
                }
                if (sss)
                {
                    m_objDomainControl.m_lngGetDeptList(1, strDepartmentID, strHjalririaID, out m_dtbSection);
                    cobSection.DataSource = m_dtbSection;
                    cobSection.DisplayMember = "deptname_vchr";
                }
                else
                {
                    m_objDomainControl.m_lngGetDeptListOfSiange(out m_dtbSection);
                    cobSection.DataSource = m_dtbSection;
                    cobSection.DisplayMember = "deptname_vchr";
                }
                #endregion


                bool isHavedAll;
                // When the scope choice is hidden, rbDe keeps its designer default of checked, so
                // every query is by department.
                m_objDomainControl.IsHavedAll(out isHavedAll);
                if (isHavedAll)
                {
                    rbAll.Visible = true;
                    rbDe.Visible = true;
                }

                else
                {
                    rbAll.Visible = false;
                    rbDe.Visible = false;
                }

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("操作异常，" + ex.ToString());
                return;
            }
            finally
            {
            }
        }

        private void btnExpor_Click(object sender, EventArgs e)
        {
            // Needs a prior query. After one, dtbResult also contains the totals row, which is
            // exported as well.
            if (this.dtbResult == null || this.dtbResult.Rows.Count < 1)
            {
                MessageBox.Show("没有数据！");
            }
            else
            {
                //保存， 打印
                m_objSave.DefaultExt = "xls";
                //保存 Excel文件
                m_objSave.Filter = "Excel文件(*.xls)|*.xls";

                if (m_objSave.ShowDialog() == DialogResult.OK)
                {
                    if (this.dtbResult != null && dtbResult.Rows.Count > 0)
                    {
                        // The 13 fixed columns follow the grid's order; m_thExportColsShow then
                        // adds one column for each column after Loveheartacctsum_Mny.
                        DataTable dtbExport = new DataTable();
                        dtbExport.Columns.Add("病人姓名", typeof(System.String));
                        dtbExport.Columns.Add("身份证号", typeof(System.String));
                        dtbExport.Columns.Add("出生日期", typeof(System.String));
                        dtbExport.Columns.Add("性别", typeof(System.String));
                        dtbExport.Columns.Add("医保编号", typeof(System.String));
                        dtbExport.Columns.Add("病人类型", typeof(System.String));
                        dtbExport.Columns.Add("诊断时间", typeof(System.DateTime));
                        dtbExport.Columns.Add("病人来源", typeof(System.String));
                        dtbExport.Columns.Add("业务员姓名", typeof(System.String));
                        dtbExport.Columns.Add("联系方式", typeof(System.String));
                        dtbExport.Columns.Add("消费项目", typeof(System.String));
                        dtbExport.Columns.Add("消费金额", typeof(System.String));
                        dtbExport.Columns.Add("优惠金额", typeof(System.String));
                        m_thExportColsShow(dtbExport);
                        //动态添加列
                        for (int i = 0; i < dtbResult.Rows.Count; i++)
                        {
                            DataRow dr = dtbExport.NewRow();
                            // Values are copied by position, so dtbResult's column order must line
                            // up with dtbExport's: the 13 fixed fields first, then the extra
                            // columns in the same order.
                            for (int j = 0; j < dtbResult.Columns.Count; j++)
                            {
                                dr[j] = dtbResult.Rows[i][j];
                            }

                            dtbExport.Rows.Add(dr);
                        }
                        // Adds a final row holding the distinct patient count in the second
                        // column.
                        DataRow drr = dtbExport.NewRow();
                        drr[0] = "总计人数";
                        drr[1] = intManSum;
                        dtbExport.Rows.Add(drr);

                        // The exporter takes a DataSet and writes it to the file chosen in the
                        // save dialog.
                        Pub.Utility.clsExcelExporterNPOI objPrint = new Pub.Utility.clsExcelExporterNPOI();
                        DataSet ds = new DataSet();
                        ds.Tables.Add(dtbExport);

                        objPrint.DataSource = ds;

                        objPrint.m_mthExport(m_objSave.FileName);
                    }
                }
            }
        }

        #endregion

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both buttons when the choice moves. Each handler acts only
            // when its own button becomes checked, so the combo box is disabled for the whole
            // scope and enabled for a department.
            if (rbAll.Checked)
            {
                cobSection.Enabled = false;
            }
        }

        private void rbDe_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDe.Checked)
            {
                cobSection.Enabled = true;
            }
        }

        /// <summary>
        /// Adds up each column after Loveheartacctsum_Mny over all rows, skipping blanks. Values
        /// 10, blank and 5 give 15. decimal.Parse throws on non-numeric text.
        /// </summary>
        public void m_thSortFeetoShow(DataTable dt)
        {
            int intMoneyColIdx = dt.Columns.IndexOf("Loveheartacctsum_Mny");
            // One slot per trailing column. With 15 columns and the discount column at index 12,
            // there are 2 slots.
            decClassmoney = new decimal[dt.Columns.Count - intMoneyColIdx - 1];
            int j = 0;

            for (int i = intMoneyColIdx + 1; i < dt.Columns.Count; i++)
            {
                for (int k = 0; k < dt.Rows.Count; k++)
                {
                    string valMny = dt.Rows[k][i].ToString();
                    if (!string.IsNullOrEmpty(valMny)) decClassmoney[j] = decClassmoney[j] + decimal.Parse(valMny);
                }
                j++;
            }
            // The totals row is built on dtbResult rather than dt; the only caller passes
            // dtbResult itself.
            DataRow ndrow = dtbResult.NewRow();
            ndrow["name_vchr"] = "合计";
            ndrow["totalsum_mny"] = decTotalSum.ToString();
            ndrow["Loveheartacctsum_Mny"] = decAmount.ToString();

            for (int i = 0; i < decClassmoney.Length; i++)
            {
                // Sums of zero are left blank in the totals row instead of showing 0.
                if (decClassmoney[i] != 0) ndrow[intMoneyColIdx + 1 + i] = decClassmoney[i].ToString();
            }
            dtbResult.Rows.Add(ndrow);

        }

        public void m_thExportColsShow(DataTable dtExport)
        {
            // The extra export columns are named after the source columns and use the default
            // string type.
            int intMoneyColIdx = dtbResult.Columns.IndexOf("Loveheartacctsum_Mny");
            for (int i = intMoneyColIdx + 1; i < dtbResult.Columns.Count; i++)
            {
                dtExport.Columns.Add(dtbResult.Columns[i].ColumnName);
            }
        }

    }
}
