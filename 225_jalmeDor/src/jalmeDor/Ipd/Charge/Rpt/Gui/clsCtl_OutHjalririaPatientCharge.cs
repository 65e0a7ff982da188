/*
 * Runs a hospitalization charge report form. It loads a department picker and report category
 * lists, fills the form's DataWindow m_dtwPrint from one of several date-range queries, and can
 * write the last fetched table to a fixed-width text file. Set_GUI_Apperance binds the form and
 * must run before anything else. The two init methods each bind a report layout and load the
 * category arrays that their matching query method later passes on. Most query methods turn the
 * two date pickers into whole-day bounds and hand a DataTable to the DataWindow inside
 * PlayAvi/CloseAvi; the cross query instead runs its own SQL through the form's transaction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Pub.Utility;
using System.IO;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Controller for frmOutHjalririaPatientCharge; keeps the category arrays, surgery department
    /// id and last result table between the init, query and export calls.
    /// </summary>
    class clsCtl_OutHjalririaPatientCharge : clsController_Base
    {
        private frmOutHjalririaPatientCharge m_objViewer;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {

            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Every other method reaches the form through m_objViewer, so this must run first. The
            // form must be a frmOutHjalririaPatientCharge.
            m_objViewer = (frmOutHjalririaPatientCharge)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 医院名称
        /// </summary>
        public string strHjalririaName = "";
        #region 私有变量
        //西药
        private string[] m_strXiyaoArr = null;
        //中成药
        private string[] m_strZhongchengyaoArr = null;
        //中草药
        private string[] m_strZhongcaoyaoArr = null;
        //其他
        private string[] m_strQitaArr = null;

        //药品
        private string[] m_strYaopinArr = null;
        //手术材料
        private string[] m_strshoushuArr = null;
        //麻醉材料
        private string[] m_strMazuiArr = null;
        //材料费
        private string[] m_strCailiaoArr = null;
        //血费
        private string[] m_strXuefeiArr = null;
        //中药
        private string[] m_strXiyangArr = null;
        //检验费
        private string[] m_strJianyanArr = null;
        //血栓与止血
        private string[] m_strXuexingPeixueArr = null;
        //病理检查
        private string[] m_strBinglijianchaArr = null;
        //检查费
        private string[] m_strQitaArr2 = null;
        #endregion
        #region 成员变量

        /// <summary>
        /// Set only by m_mthSelectChargeCate and m_mthSelectLaborDeptReport, so it holds whichever
        /// of those ran last. m_mthExeportTxt writes this table, and it stays null until one of
        /// those has run.
        /// </summary>
        private DataTable m_dtbResult = null;

        /// <summary>
        /// Filled from system parameter 4002 in m_mthIntPatientSurgeryReport; empty until then.
        /// </summary>
        private string m_strSurgeryDeptId = "";
        #endregion
        /// <summary>
        /// 构造函数，加载医院信息
        /// </summary>
        public clsCtl_OutHjalririaPatientCharge()
        {
            // Read once at construction; every report header's t_hjalririaname text comes from this
            // field.
            strHjalririaName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

        }

         /// <summary>
        /// 加载统计地区
        /// </summary>
        public void m_mthLoadAreaId()
        {
            global::Ipd.Charge.Rpt.Svc.Inf_clsOuthjalririaStatistics_selbezoSvc objSvc = null;
            DataTable dtbResult = new DataTable();
            long lngRes = 0;
          
            // A failed proxy creation or call is shown in a message box and leaves lngRes at 0, so
            // the picker below is not bound.
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsOuthjalririaStatistics_selbezoSvc>();
                lngRes = objSvc.m_lngLoadDept(objPrincipal, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsMessageBox.Show("连接中间件clsOuthjalririaStatistics_selbezoSvc异常:\r\n" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            // Binding needs both a positive result code and at least one row; otherwise the picker
            // keeps whatever it had before.
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                // AddRange appends to the existing column list on each call.
                m_objViewer.txtApplyArea.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]
				        {
					             new ctlTextBoxItemSelected.TextBoxFilterColumn ("deptid_chr", "科室ID", 0),
			                     new ctlTextBoxItemSelected.TextBoxFilterColumn( "code_vchr", "科室编号" ,80),
			                     new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 160),
                                 new ctlTextBoxItemSelected.TextBoxFilterColumn( "pycode_chr", "拼音码",60)
                });
                m_objViewer.txtApplyArea.DisplayMember = "deptname_vchr";
                // The query methods later read txtApplyArea.SelectedValue from this bound table.
                m_objViewer.txtApplyArea.DataSource = dtbResult;
                m_objViewer.txtApplyArea.IsEnterShow = true;
            }

        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void m_mthInt()
        {
            // Shows the department picker and its label, then fills the picker.
            m_objViewer.txtApplyArea.Visible = true;
            m_objViewer.label3.Visible = true;
            m_mthLoadAreaId();//加载部门id
            clsDcl_ReportZY objDcl = new clsDcl_ReportZY();
            // Fills the four drug-category arrays from the form's report parameter.
            // m_mthSelectLaborDeptReport passes exactly these arrays, so this must run before that
            // query.
            long Ret = objDcl.m_lngSelectReportCate(
                m_objViewer.strParmReport,
                out m_strXiyaoArr,
                out m_strZhongchengyaoArr,
                out m_strZhongcaoyaoArr,
                out m_strQitaArr
                );
            // LibraryList is set before DataWindowObject so the layout name is looked up in the
            // PBL path.
            m_objViewer.m_dtwPrint.LibraryList = Ipd.Base.Gui.clsBIHPublic.PBLPath;
            //设置数据源
            m_objViewer.m_dtwPrint.DataWindowObject = "d_bih_labordeptmothchargesum";
            // The header text is set after the layout is assigned, because assigning
            // DataWindowObject loads a fresh layout.
            m_objViewer.m_dtwPrint.Modify("t_hjalririaname.text='" + this.strHjalririaName + "'");
        }
        /// <summary>
        /// 出院病人手术报表初始化
        /// </summary>
        public void m_mthIntPatientSurgeryReport()
        {

           

            m_objViewer.txtApplyArea.Visible = true;
            m_objViewer.label3.Visible = true;
           
            m_mthLoadAreaId();//加载部门id
            // This department id is sent with every surgery charge query.
            m_strSurgeryDeptId = clsPublic.m_strGetSysparm("4002");//加载手术科室
            clsDcl_ReportZY objDcl = new clsDcl_ReportZY();
            // Loads ten charge-category arrays in this out-parameter order;
            // m_mthSelectPatientSurgeryChargeReprort passes them on in the same order.
            long Ret = objDcl.m_lngSelectReportCatePatientSurgeryCharge(
                m_objViewer.strParmReport,
                out m_strYaopinArr,
                out m_strshoushuArr,
                out m_strMazuiArr,
                out m_strCailiaoArr,
                out m_strXuefeiArr,
                out m_strXiyangArr,
                out m_strJianyanArr,
                out m_strXuexingPeixueArr,
                out m_strBinglijianchaArr,
                out m_strQitaArr2
                );
            m_objViewer.m_dtwPrint.LibraryList = Ipd.Base.Gui.clsBIHPublic.PBLPath;
            //设置数据源
            m_objViewer.m_dtwPrint.DataWindowObject = "d_bih_patientsurgerycharge_gy";
            m_objViewer.m_dtwPrint.Modify("t_hjalririaname.text='" + this.strHjalririaName + "'");
        }
        /// <summary>
        /// 交叉报表查询
        /// </summary>
        public void m_mthSelectCross()
        {
            // Bounds cover whole days. If both pickers show the same day, the range runs from
            // 00:00:00 to 23:59:59 of that day, so every discharge on it is included.
            string strStarttime1 = m_objViewer.m_dtpStartTime.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string strEndtime1 = m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            Ipd.Base.Gui.clsBIHPublic.PlayAvi("正在查询，请稍等");
            // Clearing DataWindowObject before reassigning it drops any layout, rows and Modify
            // changes left on the control by another report.
            m_objViewer.m_dtwPrint.DataWindowObject = null;
            m_objViewer.m_dtwPrint.LibraryList = Ipd.Base.Gui.clsBIHPublic.PBLPath;
            //设置数据源
            m_objViewer.m_dtwPrint.DataWindowObject = "d_bih_outhjalririapatientchargeselect";
            // This method retrieves straight from the database rather than from a DataTable, so
            // the DataWindow needs the form's transaction before SetSqlSelect and Retrieve.
            m_objViewer.m_dtwPrint.SetTransaction(m_objViewer.pbTrans);
            m_objViewer.m_dtwPrint.Modify("t_hjalririaname.text='" + this.strHjalririaName + "'");
            m_objViewer.m_dtwPrint.Modify("t_date.text='从" + m_objViewer.m_dtpStartTime.Value.ToString("yyyy-MM-dd") + "至" + m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd") + "'");
            
            string sql = "";
            string Name = "病人住院费用统计(已出院)交叉报表SQL语句";
            // Sums totalmoney_dec per charge category, department, inpatient number, patient name
            // and discharge time. t3 and t5 are Oracle (+) outer joins, so a register without a
            // department or detail row still counts. The filters on t6 require a leave row whose
            // outhjalriria_dat lies between the two bounds.
            sql = @"select sum(t1.totalmoney_dec) as totalmoney_dec,
       t1.calccateid_chr,
       t2.typename_vchr,
       t3.deptname_vchr,
       t4.inpatientid_chr,
       t5.lastname_vchr,
       t6.outhjalriria_dat

  from t_opr_bih_patientcharge  t1,
       t_bse_chargeitemextype   t2,
       t_bse_deptdesc           t3,
       t_opr_bih_register       t4,
       t_opr_bih_registerdetail t5,
       t_opr_bih_leave          t6

 where t2.typeid_chr = t1.invcateid_chr
   and t4.registerid_chr = t1.registerid_chr
   and t4.deptid_chr = t3.deptid_chr(+)
   and t4.registerid_chr = t5.registerid_chr(+)
   and t6.registerid_chr=t4.registerid_chr(+)
   and t2.flag_int=4
   and t4.pstatus_int = 3
   and t1.pstatus_int = 2
   and t6.pstatus_int = 1
   and t6.outhjalriria_dat between timestamp'" + strStarttime1 + "' and timestamp'" + strEndtime1 + @"'

 group by t1.calccateid_chr,
          t2.typename_vchr,
          t3.deptname_vchr,
          t4.inpatientid_chr,
          t5.lastname_vchr,
          t6.outhjalriria_dat
 order by t3.deptname_vchr,t4.inpatientid_chr,t6.outhjalriria_dat
";
            //将SQL语句写入
            m_objViewer.m_dtwPrint.SetRedrawOff();
            // SetSqlSelect replaces the layout's own SELECT with this text; Retrieve then runs it
            // on the transaction set above.
            m_objViewer.m_dtwPrint.SetSqlSelect(sql);
            m_objViewer.m_dtwPrint.Retrieve();

            m_objViewer.m_dtwPrint.Sort();

            m_objViewer.m_dtwPrint.SetRedrawOn();

            m_objViewer.m_dtwPrint.Refresh();
            // The SQL is logged under Name only after retrieval has returned.
            Ipd.Base.Gui.clsBIHPublic.WriteSQLLog(Name, sql);
            Ipd.Base.Gui.clsBIHPublic.CloseAvi();
        }
        /// <summary>
        /// 查询
        /// </summary>
        public void m_mthSelect()
        {
            Ipd.Base.Gui.clsBIHPublic.PlayAvi("正在查询，请稍等");
            string strStarttime = m_objViewer.m_dtpStartTime.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string strEndtime = m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd") + " 23:59:59";

            DataTable dtb = new DataTable();
            clsDcl_ReportZY objDcl = new clsDcl_ReportZY();
            // Rows come from m_lngOutHjalririaPatientCharge. The method keeps whatever
            // DataWindowObject is already loaded on the control.
            long Ret = objDcl.m_lngOutHjalririaPatientCharge(strStarttime, strEndtime, out dtb);
            m_objViewer.m_dtwPrint.Modify("t_hjalririaname.text='" + this.strHjalririaName + "'");
            m_objViewer.m_dtwPrint.Modify("t_date.text='从" + m_objViewer.m_dtpStartTime.Value.ToString("yyyy-MM-dd") + "至" + m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd") + "'");

            // Redraw is suspended while rows load and sort, then switched back on before the final
            // Refresh.
            m_objViewer.m_dtwPrint.SetRedrawOff();
            m_objViewer.m_dtwPrint.Retrieve(dtb);
            m_objViewer.m_dtwPrint.Sort();
            m_objViewer.m_dtwPrint.SetRedrawOn();

            m_objViewer.m_dtwPrint.Refresh();

            Ipd.Base.Gui.clsBIHPublic.CloseAvi();
        }

        /// <summary>
        /// Department charge-category statistics over the same whole-day range. The date header
        /// here has no 从 prefix, and the result is kept for export.
        /// </summary>
        public void m_mthSelectChargeCate()
        {
            Ipd.Base.Gui.clsBIHPublic.PlayAvi("正在查询，请稍候");
            string strStarttime = m_objViewer.m_dtpStartTime.Value.ToString("yyyy-MM-dd");
            string strEndtime = m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd");

            DataTable dtb = new DataTable();
            clsDcl_ReportZY objDcl = new clsDcl_ReportZY();
            long Ret = objDcl.m_lngDeptChargeCateStat_gy(strStarttime + " 00:00:00", strEndtime + " 23:59:59", out dtb);
            m_dtbResult = dtb;
            this.m_objViewer.m_dtwPrint.Modify("t_hjalririaname.text='" + this.strHjalririaName + "'");

            m_objViewer.m_dtwPrint.Modify("t_date.text='" + strStarttime + "至" + strEndtime + "'");

            m_objViewer.m_dtwPrint.SetRedrawOff();
            m_objViewer.m_dtwPrint.Retrieve(dtb);
            m_objViewer.m_dtwPrint.Sort();
            // CalculateGroups follows Sort so group breaks and totals are computed over the sorted
            // rows.
            m_objViewer.m_dtwPrint.CalculateGroups();
            
            m_objViewer.m_dtwPrint.SetRedrawOn();

            m_objViewer.m_dtwPrint.Refresh();

            Ipd.Base.Gui.clsBIHPublic.CloseAvi();
        }

        /// <summary>
        /// Relies on the layout and four category arrays from m_mthInt; before that runs, the
        /// arrays are null.
        /// </summary>
        public void m_mthSelectLaborDeptReport()
        {
            Ipd.Base.Gui.clsBIHPublic.PlayAvi("正在查询，请稍候....");
            string strStarttime = m_objViewer.m_dtpStartTime.Value.ToString("yyyy-MM-dd");
            string strEndtime = m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd");

            DataTable dtb = new DataTable();
            clsDcl_ReportZY objDcl = new clsDcl_ReportZY();
            long Ret = objDcl.m_lngLaborDeptYearReport(strStarttime + " 00:00:00", strEndtime + " 23:59:59", m_strXiyaoArr, m_strZhongchengyaoArr,
                m_strZhongcaoyaoArr, m_strQitaArr, out dtb);
            m_dtbResult = dtb;
            // The hjalriria name is not rewritten here; the header keeps the text set in m_mthInt.
            m_objViewer.m_dtwPrint.Modify("t_date.text='" + strStarttime + "至" + strEndtime + "'");
            m_objViewer.m_dtwPrint.SetRedrawOff();
            m_objViewer.m_dtwPrint.Retrieve(dtb);
            m_objViewer.m_dtwPrint.Sort();
            m_objViewer.m_dtwPrint.SetRedrawOn();

            m_objViewer.m_dtwPrint.Refresh();

            Ipd.Base.Gui.clsBIHPublic.CloseAvi();
        }
        /// <summary>
        /// 查询病人手术统计信息
        /// </summary>
        public void m_mthSelectPatientSurgeryChargeReprort()
        {
            // Without a selected department the query is not run; the user is prompted and focus
            // returns to the picker.
            if (m_objViewer.txtApplyArea.SelectedValue == null)
            {
                MessageBox.Show("请选择科室再查询", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.txtApplyArea.Focus();
                return;
            }
            Ipd.Base.Gui.clsBIHPublic.PlayAvi("正在查询，请稍候");
            string strStarttime = m_objViewer.m_dtpStartTime.Value.ToString("yyyy-MM-dd");
            string strEndtime = m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd");

            DataTable dtb = new DataTable();
            clsDcl_ReportZY objDcl = new clsDcl_ReportZY();
            // The surgery department id, the picked department and the ten arrays from
            // m_mthIntPatientSurgeryReport all go to the query.
            long Ret = objDcl.m_lngPatientSurgeryChargeReprort(strStarttime + " 00:00:00", strEndtime+" 23:59:59", m_strSurgeryDeptId,
                m_objViewer.txtApplyArea.SelectedValue.ToString(),m_strYaopinArr,m_strshoushuArr,m_strMazuiArr,m_strCailiaoArr,m_strXuefeiArr
                ,m_strXiyangArr,m_strJianyanArr,m_strXuexingPeixueArr,m_strBinglijianchaArr,m_strQitaArr2, out dtb);
            m_objViewer.m_dtwPrint.Modify("t_date.text='" + strStarttime + "至" + strEndtime + "'");
            m_objViewer.m_dtwPrint.SetRedrawOff();
            m_objViewer.m_dtwPrint.Retrieve(dtb);
            m_objViewer.m_dtwPrint.Sort();
            m_objViewer.m_dtwPrint.CalculateGroups();
            m_objViewer.m_dtwPrint.SetRedrawOn();

            m_objViewer.m_dtwPrint.Refresh();

            Ipd.Base.Gui.clsBIHPublic.CloseAvi();
        }

        /// <summary>
        /// Filters transfer charges by the department picked in txtApplyArea, after the same
        /// selection check as the surgery query.
        /// </summary>
        public void m_mthSelectDeptPatientTransferDeptCharge()
        {
            if (m_objViewer.txtApplyArea.SelectedValue == null)
            {
                MessageBox.Show("请选择科室再查询", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.txtApplyArea.Focus();
                return;
            }
            Ipd.Base.Gui.clsBIHPublic.PlayAvi("正在查询，请稍候");
            string strStarttime = m_objViewer.m_dtpStartTime.Value.ToString("yyyy-MM-dd");
            string strEndtime = m_objViewer.m_dtpEndTime.Value.ToString("yyyy-MM-dd");

            DataTable dtb = new DataTable();
            clsDcl_ReportZY objDcl = new clsDcl_ReportZY();
            long Ret = objDcl.m_lngDeptPatientTransferDeptCharge(strStarttime + " 00:00:00", strEndtime + " 23:59:59", 
                m_objViewer.txtApplyArea.SelectedValue.ToString(), out dtb);
            m_objViewer.m_dtwPrint.Modify("t_date.text='" + strStarttime + "至" + strEndtime + "'");
            // With no rows the grid is emptied, so no previous rows remain under the new date
            // text.
            if (dtb.Rows.Count > 0)
            {
                 m_objViewer.m_dtwPrint.SetRedrawOff();
                 m_objViewer.m_dtwPrint.Retrieve(dtb);
                   m_objViewer.m_dtwPrint.Sort();
                 m_objViewer.m_dtwPrint.CalculateGroups();
                m_objViewer.m_dtwPrint.SetRedrawOn();

                m_objViewer.m_dtwPrint.Refresh();
            }
            else
            {
                m_objViewer.m_dtwPrint.Retrieve(dtb);
                m_objViewer.m_dtwPrint.Refresh();
            }
            Ipd.Base.Gui.clsBIHPublic.CloseAvi();
        }

        public void m_mthPrint()
        {
        }

        //导出Txt
        public void m_mthExeportTxt()
        {
            SaveFileDialog saveFile = new SaveFileDialog();

            // The first filter entry limits the dialog to .txt files; the second shows all files.
            saveFile.Filter = "txt文件(*.txt)|*.txt|所有文件(*.*)|*.*";

            string strval = "";
            // Nothing is written when the dialog is cancelled or returns an empty file name.
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                if (saveFile.FileName == "")
                {
                    return;
                }

                try
                {
                    StreamWriter sw = null;
                    // An existing file is overwritten (append is false), and text is written in
                    // the system default encoding.
                    sw = new StreamWriter(saveFile.FileName, false, System.Text.Encoding.Default);
                    // If m_dtbResult is still null, the error is caught below and only the generic
                    // message is shown.
                    int lngTotalRows = m_dtbResult.Rows.Count;
                    int lngTotalColumns = m_dtbResult.Columns.Count;

                    for (int i = 0; i < lngTotalRows; i++)
                    {
                        for (int j = 0; j < lngTotalColumns; j++)
                        {
                            // Every column between the first and the last is parsed as a decimal
                            // and written with two places; the first and last columns are written
                            // as plain text. A middle value that is not numeric text, such as an
                            // empty cell, makes Convert.ToDecimal throw, and the export ends in
                            // the catch below.
                            if (j > 0 && (j + 1) < lngTotalColumns)
                            {
                                strval = Convert.ToDecimal(m_dtbResult.Rows[i][j].ToString()).ToString("0.00").ToString();

                            }
                            else
                            {
                                strval = m_dtbResult.Rows[i][j].ToString();

                            }


                            // The first column is left-aligned in 16 characters, the last
                            // right-aligned in 20, and the others right-aligned in 18. For a
                            // three-column row of a name, 12.5 and 100, the line is the name
                            // padded to 16, then 12.50 in 18, then 100 in 20. Longer values are
                            // not cut and push later columns right.
                            if (j == 0)
                            {
                                sw.Write(strval.PadRight(16));
                            }
                            else if ((j + 1) == lngTotalColumns)
                            {
                                sw.Write(strval.PadLeft(20));
                            }
                            else
                            {
                                sw.Write(strval.PadLeft(18));
                            }
                        }
                        // Each table row ends its own text line.
                        sw.WriteLine("");
                    }
                    sw.Dispose();
                    sw.Close();

                    MessageBox.Show("数据导出成功！", "系统提示：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    MessageBox.Show("保存时发生未知错误，请稍后再试！", "系统提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
