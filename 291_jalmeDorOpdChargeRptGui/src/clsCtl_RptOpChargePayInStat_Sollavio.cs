/*
 * Builds one of five outpatient charge payment DataWindow reports on the bound form, picked by
 * m_strRptType. Set_GUI_Apperance binds the form, then m_mthInit runs m_mthStatReport(true), which
 * sets the captions and header text but fetches no data. A later m_mthStatReport(false) runs the
 * query. Each report method loads its DataWindow object and writes the header texts from the
 * form's dates and login. It then gets a DataTable through a service proxy, appends one report row
 * per record with money rounded to two places, and locks the report read-only. In the employee and
 * district pickers, the value "0000" or the text "全部" means no filter, and service failures are
 * only logged and leave the report empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataWindow = Sybase.DataWindow;
using jalmeDor.Base.Control.ctlTextBoxItemSelected;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Gui {
	/// <summary>
	/// Keeps no query results between calls; every query reads the dates and picker choices from
	/// the form again.
	/// </summary>
	class clsCtl_RptOpChargePayInStat_Sollavio : jalmeDor.Base.Gui.clsController_Base
	{
		/// <summary>
		/// Source of the date pickers, the employee and district pickers, login info and the
		/// DataWindow control; it stays null until Set_GUI_Apperance runs, so every other method
		/// needs that call first.
		/// </summary>
		private frmRptOpChargePayInStat_Sollavio m_objViewer = null;

		/// <summary>
		/// Selects the report in m_mthStatReport, "1" to "5"; any other value only shows and hides
		/// the progress bar. The value "5" also makes m_mthInitEmp drop the first employee row.
		/// </summary>
		internal string m_strRptType = "1";
		/// <summary>
		/// Sent to the service only by the 收费处 ("2") and 收款员 ("4") queries; it stays empty unless
		/// set from outside this class.
		/// </summary>
		internal string m_strRptId = string.Empty;

		/// <summary>
		/// 公费缴款类型列表
		/// </summary>
		internal List<string> m_lstGfPayType = new List<string>();

        public clsCtl_RptOpChargePayInStat_Sollavio() { }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The form passed in must be a frmRptOpChargePayInStat_Sollavio, or the cast throws
            // InvalidCastException.
            m_objViewer = (frmRptOpChargePayInStat_Sollavio)frmMDI_Child_Base_in;
        }

		/// <summary>
		/// 初始化性质
		/// </summary>
		public void m_mthInit()
		{
			// The DataWindow library is set before m_mthStatReport, because every report method
			// assigns a DataWindowObject name from it.
			m_objViewer.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");

			// true means layout only: captions and header text are written, but no service is
			// called and no rows are added.
			m_mthStatReport(true);
		}

		/// <summary>
		/// 初始化缴款员
		/// </summary>
		public void m_mthInitEmp()
		{
			DataTable dtbEmp = null;
			// dtbEmp is first filled from m_lngGetOPDoctor; the charge employee list below
			// replaces it, and if creating the proxy throws, the doctor table is what the picker
			// gets.
			new clsOpdBase().m_lngGetOPDoctor(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "", ref dtbEmp);
			try
			{
				Inf_clsReport_Svc svc = clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
				svc.m_lngGetChargeEmpList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbEmp);
			}
			catch (Exception exc)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsReport_Svc异常：\r\n" + exc.Message);
			}

			if (dtbEmp != null)
			{
				// For report "5" the first row of the list is removed; on a table with no rows
				// RemoveAt(0) throws ArgumentOutOfRangeException.
				if (m_strRptType == "5")
				{
					dtbEmp.Rows.RemoveAt(0);
				}

				// Columns are cleared first so a repeated call does not add a second set of picker
				// columns.
				this.m_objViewer.txtISEmp.Columns.Clear();
				// operemp_chr is the value the report methods later read as SelectedValue and send
				// as the employee filter, while the last name is what the box shows.
				this.m_objViewer.txtISEmp.ValueMember = "operemp_chr";
				this.m_objViewer.txtISEmp.DisplayMember = "lastname_vchr";
				// The ID and pinyin columns are added with width 0, next to the visible 80- and
				// 120-wide number and name columns.
				this.m_objViewer.txtISEmp.Columns.Add(new TextBoxFilterColumn("operemp_chr", "ID", 0));
				this.m_objViewer.txtISEmp.Columns.Add(new TextBoxFilterColumn("empno_chr", "工  号", 80));
				this.m_objViewer.txtISEmp.Columns.Add(new TextBoxFilterColumn("lastname_vchr", "姓  名", 120));
				this.m_objViewer.txtISEmp.Columns.Add(new TextBoxFilterColumn("pycode_chr", "拼音码", 0));
				this.m_objViewer.txtISEmp.DataSource = dtbEmp;
				// Preselects the logged-in employee by ID and by name.
				this.m_objViewer.txtISEmp.SelectedValue = this.m_objViewer.LoginInfo.m_strEmpID;
				this.m_objViewer.txtISEmp.SelectedText = this.m_objViewer.LoginInfo.m_strEmpName;
			}
		}
		
		/// <summary>
		/// 初始化公费区域
		/// </summary>
		public void m_mthInitQGF()
		{
			DataTable dtbQGF = null;
			try
			{
				Inf_clsSvc_RptOpChargePayInStat_Sollavio svc = clsServiceProxyFactory.Create<Inf_clsSvc_RptOpChargePayInStat_Sollavio>();
				// Fills dtbQGF with district rows holding pcqcode_vchr and pcqname_vchr.
				svc.m_lngGetDistrict(out dtbQGF);
			}
			catch (Exception exc)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsReport_Svc异常：\r\n" + exc.Message);
			}

			// If the service failed, dtbQGF is null and the district picker is left as it was.
			if (dtbQGF != null)
			{
				this.m_objViewer.txtQGF.Columns.Clear();
				this.m_objViewer.txtQGF.ValueMember = "pcqcode_vchr";
				this.m_objViewer.txtQGF.DisplayMember = "pcqname_vchr";
				this.m_objViewer.txtQGF.Columns.Add(new TextBoxFilterColumn("pcqcode_vchr", "区域ID", 80));
				this.m_objViewer.txtQGF.Columns.Add(new TextBoxFilterColumn("pcqname_vchr", "区域名称", 120));
				this.m_objViewer.txtQGF.DataSource = dtbQGF;
				// "0000" with "全部" is the all-districts choice; m_mthOpChargePayInStat_Gf turns it
				// into an empty district filter.
				this.m_objViewer.txtQGF.SelectedValue = "0000";
				this.m_objViewer.txtQGF.SelectedText = "全部";
			}
		}

		/// <summary>
		/// 汇总列表
		/// </summary>
		public void m_mthStatReport(bool p_blnIsInit)
		{
			// The bar is shown before the switch, and the finally block hides it even when a
			// report method throws.
			jalmeDor.Opd.Base.Gui.ProgressBar.Show("数据查询", "正在查询数据，请稍候...");

			try
			{
				// Each case calls its report method first; captions and picker visibility are set
				// afterwards, and only on the init pass.
				switch (m_strRptType)
				{
                    // 收费组长
					case "1":
						this.m_mthOpChargePayInStat_Sfzz(p_blnIsInit);
						if (p_blnIsInit)
						{
							this.m_objViewer.groupBox1.Text = "日结日期";
							this.m_objViewer.Text = "门诊收费缴款报表-收费组长";
						}
						break;
					// 收费处
					case "2":
						this.m_mthOpChargePayInStat_Sfc(p_blnIsInit);
						if (p_blnIsInit)
						{
							this.m_objViewer.groupBox1.Text = "日结日期";
							this.m_objViewer.Text = "门诊收费缴款报表-收费处";
						}
						break;
					// 缴款员公费
					case "3":
						// On the init pass this writes t_tjnr from the pickers before m_mthInitQGF
						// below loads the district list.
						this.m_mthOpChargePayInStat_Gf(p_blnIsInit);
						if (p_blnIsInit)
						{
							this.m_objViewer.groupBox1.Text = "发票日期";
							this.m_objViewer.Text = "缴款员公费明细报表";
							// Report "3" is the only report that shows the district picker and
							// label4 as well as the employee picker.
							this.m_objViewer.txtISEmp.Visible = true;
							this.m_objViewer.txtQGF.Visible = true;
							this.m_objViewer.label4.Visible = true;
							// The district list is loaded only on the init pass of report "3", so
							// a later query keeps the user's district choice.
							this.m_mthInitQGF();
						}
						break;
					// 收款员
					case "4":
						// Reports "4" and "5" show only the employee picker; their queries read
						// the employee chosen there.
						this.m_mthOpChargePayInStat_Sfy(p_blnIsInit);
						if (p_blnIsInit)
						{
							this.m_objViewer.groupBox1.Text = "日结日期";
							this.m_objViewer.Text = "收款员分类报表";
							this.m_objViewer.txtISEmp.Visible = true;
						}
						break;
                    case "5":
                        this.m_mthOpChargePayInStat_SFYJK(p_blnIsInit);
                        if (p_blnIsInit)
                        {
                            this.m_objViewer.groupBox1.Text = "日结日期";
                            this.m_objViewer.Text = "收款员缴款核销报表";
                            this.m_objViewer.txtISEmp.Visible = true;
                        }
                        break;
				}
			}
			finally
			{
				jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
			}
		}

		#region 缴款员明细报表
		/// <summary>
		/// 收费组长
		/// </summary>
		private void m_mthOpChargePayInStat_Sfzz(bool p_blnIsInit)
		{
			this.m_objViewer.DataWindowObject = null;

			this.m_objViewer.DataWindowObject = "d_op_chargepayinstat_sfzz";
			// The control is read back only after the object name is set; if it is not a
			// DataWindowControl, the method draws nothing.
			DataWindow.DataWindowControl dwc = (this.m_objViewer.DataWindowControl as DataWindow.DataWindowControl);
			if (dwc == null)
			{
				return;
			}
			
			// Header texts are written on both passes, so the date range shown always matches the
			// pickers at the time of the call.
			dwc.Modify("t_title.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
			dwc.Modify("t_date.text='从" + this.m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd HH:mm:ss") + "到" + this.m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
			dwc.Modify("t_opemp.text='" + this.m_objViewer.LoginInfo.m_strEmpNo + "(" + this.m_objViewer.LoginInfo.m_strEmpName + ")'");

			// The init pass stops here, with header text set and no rows.
			if (p_blnIsInit)
			{
				return;
			}
			
			// Old rows are cleared before the fetch, so a failed or empty query leaves an empty
			// report instead of stale figures.
			dwc.Reset();

			Inf_clsSvc_RptOpChargePayInStat_Sollavio svc = null;
			DataTable dtbSource = null;
			try
			{
				svc = clsServiceProxyFactory.Create<Inf_clsSvc_RptOpChargePayInStat_Sollavio>();
				// The last argument is always an empty string here.
				svc.m_lngGetOpChargePayIn_Sfzz_Sollavio(this.m_objViewer.dtpStart.Value, this.m_objViewer.dtpEnd.Value, "", out dtbSource);
			}
			catch (Exception exc)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsSvc_RptOpChargePayInStat_Yxqy异常：\r\n" + exc.Message);
			}
			finally
			{
				// Only the local proxy reference is dropped.
				if (svc != null)
				{
					svc = null;
				}
			}

			if (dtbSource != null && dtbSource.Rows.Count > 0)
			{
				// Redraw is off while rows are added and back on before Refresh, so the grid is
				// redrawn once.
				dwc.SetRedrawOff();

				foreach (DataRow row in dtbSource.Rows)
				{
					// InsertRow(0) appends after the last row, so the report keeps the service's
					// row order.
					int intRow = dwc.InsertRow(0);
					dwc.SetItemString(intRow, "sfyno", row["sfyno"].ToString().Trim());
					dwc.SetItemString(intRow, "sfyname", row["sfyname"].ToString().Trim());
					// The count columns fps, jzs and cfs are copied as converted, while the money
					// columns from xj on are rounded to two places by m_decRound.
					dwc.SetItemDecimal(intRow, "fps", clsOpdPublic.m_decConvertObjToDecimal(row["fps"].ToString().Trim()));
					dwc.SetItemDecimal(intRow, "jzs", clsOpdPublic.m_decConvertObjToDecimal(row["jzs"].ToString().Trim()));
					dwc.SetItemDecimal(intRow, "cfs", clsOpdPublic.m_decConvertObjToDecimal(row["cfs"].ToString().Trim()));
					dwc.SetItemDecimal(intRow, "xj", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["xj"].ToString().Trim()),2));
					dwc.SetItemDecimal(intRow, "zp", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["zp"].ToString().Trim()), 2));
					dwc.SetItemDecimal(intRow, "xyk", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["xyk"].ToString().Trim()), 2));
					dwc.SetItemDecimal(intRow, "qt", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["qt"].ToString().Trim()), 2));
					dwc.SetItemDecimal(intRow, "jz", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["jz"].ToString().Trim()), 2));
					dwc.SetItemDecimal(intRow, "tc", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["tc"].ToString().Trim()), 2));
					dwc.SetItemDecimal(intRow, "gy", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["gy"].ToString().Trim()), 2));
				}

				dwc.SetRedrawOn();
			}

			dwc.Refresh();
			// The report is locked read-only after each fill; the init pass returns before this.
			dwc.Modify("DataWindow.ReadOnly='yes'");
		}

		/// <summary>
		/// 收费处
		/// </summary>
		private void m_mthOpChargePayInStat_Sfc(bool p_blnIsInit)
		{
			this.m_objViewer.DataWindowObject = null;

			this.m_objViewer.DataWindowObject = "d_op_chargepayinstat_sfc";
			DataWindow.DataWindowControl dwc = (this.m_objViewer.DataWindowControl as DataWindow.DataWindowControl);
			if (dwc == null)
			{
				return;
			}
			
			// Unlike the other reports, this one sets no t_title text.
			dwc.Modify("t_date.text='从" + this.m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd HH:mm:ss") + "到" + this.m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
			dwc.Modify("t_opemp.text='" + this.m_objViewer.LoginInfo.m_strEmpNo + "(" + this.m_objViewer.LoginInfo.m_strEmpName + ")'");

			if (p_blnIsInit)
			{
				return;
			}
			
			dwc.Reset();

			Inf_clsSvc_RptOpChargePayInStat_Sollavio svc = null;
			DataTable dtbSource = null;
			try
			{
				svc = clsServiceProxyFactory.Create<Inf_clsSvc_RptOpChargePayInStat_Sollavio>();
				// m_strRptId is sent along with the date range and an empty last argument.
				svc.m_lngGetOpChargePayIn_Sfc_Sollavio(this.m_strRptId, this.m_objViewer.dtpStart.Value, this.m_objViewer.dtpEnd.Value, "", out dtbSource);
			}
			catch (Exception exc)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsSvc_RptOpChargePayInStat_Yxqy异常：\r\n" + exc.Message);
			}
			finally
			{
				if (svc != null)
				{
					svc = null;
				}
			}

			if (dtbSource != null && dtbSource.Rows.Count > 0)
			{
				dwc.SetRedrawOff();

				foreach (DataRow row in dtbSource.Rows)
				{
					int intRow = dwc.InsertRow(0);
                    // Each row is one fpflname category with its zf, qt, jz, tc and gy amounts.
                    dwc.SetItemString(intRow, "fpflname", row["fpflname"].ToString().Trim());
                    dwc.SetItemDecimal(intRow, "zf", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["zf"].ToString().Trim()), 2));
                    dwc.SetItemDecimal(intRow, "qt", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["qt"].ToString().Trim()), 2));
                    dwc.SetItemDecimal(intRow, "jz", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["jz"].ToString().Trim()), 2));
                    // tc is shown net of gy. Each value is first rounded to two places through its
                    // "f2" text and then subtracted, e.g. tc 100.456 and gy 20.004 give 100.46 -
                    // 20.00 = 80.46. Like the other columns, both values are read through
                    // m_decConvertObjToDecimal before rounding.
                    dwc.SetItemDecimal(intRow, "tc", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal((Convert.ToDecimal(clsOpdPublic.m_decConvertObjToDecimal(row["tc"].ToString().Trim()).ToString("f2")) - Convert.ToDecimal(clsOpdPublic.m_decConvertObjToDecimal(row["gy"].ToString().Trim()).ToString("f2")))), 2));
                    dwc.SetItemDecimal(intRow, "gy", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["gy"].ToString().Trim()), 2));
				}

				dwc.SetRedrawOn();
			}

			dwc.Refresh();
			dwc.Modify("DataWindow.ReadOnly='yes'");
		}
		
		/// <summary>
		/// 缴款员公费明细
		/// </summary>
		private void m_mthOpChargePayInStat_Gf(bool p_blnIsInit)
		{
			this.m_objViewer.DataWindowObject = null;

			this.m_objViewer.DataWindowObject = "d_op_chargepayinstat_gf";
			DataWindow.DataWindowControl dwc = (this.m_objViewer.DataWindowControl as DataWindow.DataWindowControl);
			if (dwc == null)
			{
				return;
			}

			// Either the "0000" value or the "全部" text clears the employee filter, so an empty
			// sfyid goes to the service for all employees.
			string sfyid = this.m_objViewer.txtISEmp.SelectedValue;
			if (sfyid == "0000" || this.m_objViewer.txtISEmp.SelectedText == "全部")
			{
				sfyid = string.Empty;
			}

			// The district filter is the picker's display text, not its pcqcode_vchr code;
			// choosing a district sends its pcqname_vchr name.
			string qgf = this.m_objViewer.txtQGF.SelectedText;
			if (this.m_objViewer.txtQGF.SelectedValue == "0000" || qgf == "全部")
			{
				qgf = string.Empty;
			}

			dwc.Modify("t_title.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
			dwc.Modify("t_date.text='" + this.m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd HH:mm:ss") + "至" + this.m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
			dwc.Modify("t_opemp.text='" + this.m_objViewer.LoginInfo.m_strEmpNo + "(" + this.m_objViewer.LoginInfo.m_strEmpName + ")'");
			// t_tjnr shows both picker texts as chosen, including "全部" when no filter applies.
			dwc.Modify("t_tjnr.text='" + this.m_objViewer.txtISEmp.SelectedText + "( " + this.m_objViewer.txtQGF.SelectedText + ")'");
			
			if (p_blnIsInit)
			{
				return;
			}
			
			dwc.Reset();

			Inf_clsSvc_RptOpChargePayInStat_Sollavio svc = null;
			DataTable dtbSource = null;
			try
			{
				svc = clsServiceProxyFactory.Create<Inf_clsSvc_RptOpChargePayInStat_Sollavio>();
				// Sends the date range, the employee and district filters, and m_lstGfPayType.
				svc.m_lngGetOpChargePayIn_Gf_Sollavio(this.m_objViewer.dtpStart.Value, this.m_objViewer.dtpEnd.Value, sfyid, qgf, m_lstGfPayType, out dtbSource);
			}
			catch (Exception exc)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsSvc_RptOpChargePayInStat_Yxqy异常：\r\n" + exc.Message);
			}
			finally
			{
				if (svc != null)
				{
					svc = null;
				}
			}

			if (dtbSource != null && dtbSource.Rows.Count > 0)
			{
				// The row filter is cleared so ToTable copies every row, and the copy is sorted by
				// sfname; because rows are appended, the report lists them in sfname order.
				dtbSource.DefaultView.RowFilter = "";
				dtbSource.DefaultView.Sort = "sfname";
				dtbSource = dtbSource.DefaultView.ToTable();

				dwc.SetRedrawOff();

				foreach (DataRow row in dtbSource.Rows)
				{
					int intRow = dwc.InsertRow(0);
					dwc.SetItemString(intRow, "sfname", row["sfname"].ToString().Trim());
					// Counts are copied as converted, and the money columns below are rounded to
					// two places.
					dwc.SetItemDecimal(intRow, "fps", clsOpdPublic.m_decConvertObjToDecimal(row["fps"].ToString().Trim()));
					dwc.SetItemDecimal(intRow, "jzs", clsOpdPublic.m_decConvertObjToDecimal(row["jzs"].ToString().Trim()));
					dwc.SetItemDecimal(intRow, "cfs", clsOpdPublic.m_decConvertObjToDecimal(row["cfs"].ToString().Trim()));
					dwc.SetItemDecimal(intRow, "xj", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["xj"].ToString().Trim()),2));
					dwc.SetItemDecimal(intRow, "zp", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["zp"].ToString().Trim()), 2));
					dwc.SetItemDecimal(intRow, "xyk", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["xyk"].ToString().Trim()), 2));
					dwc.SetItemDecimal(intRow, "qt", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["qt"].ToString().Trim()), 2));
					dwc.SetItemDecimal(intRow, "jz", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["jz"].ToString().Trim()), 2));
					dwc.SetItemDecimal(intRow, "tc", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["tc"].ToString().Trim()), 2));
				}

				dwc.SetRedrawOn();
			}

			dwc.Refresh();
			dwc.Modify("DataWindow.ReadOnly='yes'");
		}

		/// <summary>
		/// 收费员
		/// </summary>
		private void m_mthOpChargePayInStat_Sfy(bool p_blnIsInit)
		{
			this.m_objViewer.DataWindowObject = null;

			this.m_objViewer.DataWindowObject = "d_op_chargepayinstat_sfy";
			DataWindow.DataWindowControl dwc = (this.m_objViewer.DataWindowControl as DataWindow.DataWindowControl);
			// With no employee selected, the method returns before writing any header text or
			// fetching data, on both passes.
			if (dwc == null || this.m_objViewer.txtISEmp.SelectedValue == null)
			{
				return;
			}
			
			dwc.Modify("t_title.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
			dwc.Modify("t_date.text='从" + this.m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd HH:mm:ss") + "到" + this.m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
			// t_opemp names the chosen employee from empno_chr and lastname_vchr, not the login
			// user, and is skipped when there is no selected item row.
			if (this.m_objViewer.txtISEmp.SelectedItem != null)
			{
				dwc.Modify("t_opemp.text='" + this.m_objViewer.txtISEmp.SelectedItem["empno_chr"].ToString().Trim() + "(" + this.m_objViewer.txtISEmp.SelectedItem["lastname_vchr"].ToString().Trim() + ")'");
			}

			if (p_blnIsInit)
			{
				return;
			}

			dwc.Reset();

			Inf_clsSvc_RptOpChargePayInStat_Sollavio svc = null;
			DataTable dtbSource = null;
			try
			{
				svc = clsServiceProxyFactory.Create<Inf_clsSvc_RptOpChargePayInStat_Sollavio>();
				string sfyid = this.m_objViewer.txtISEmp.SelectedValue;
				// The same "0000" or "全部" rule as the 公费 report turns the choice into an empty
				// all-employees filter.
				if (sfyid == "0000" || this.m_objViewer.txtISEmp.SelectedText == "全部")
				{
					sfyid = string.Empty;
				}

				// m_strRptId, the date range and the employee filter are sent.
				svc.m_lngGetOpChargePayIn_Sfy_Sollavio2(this.m_strRptId, this.m_objViewer.dtpStart.Value, this.m_objViewer.dtpEnd.Value, sfyid, out dtbSource);
			}
			catch (Exception exc)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError("连接中间件clsSvc_RptOpChargePayInStat_Yxqy异常：\r\n" + exc.Message);
			}
			finally
			{
				if (svc != null)
				{
					svc = null;
				}
			}

			if (dtbSource != null && dtbSource.Rows.Count > 0)
			{
				dwc.SetRedrawOff();

				foreach (DataRow row in dtbSource.Rows)
				{
					int intRow = dwc.InsertRow(0);
					// One row per fpflname category, with zf, yh, jz, tc, xj, yhk and qtfs all
					// rounded to two places.
					dwc.SetItemString(intRow, "fpflname", row["fpflname"].ToString().Trim());
					dwc.SetItemDecimal(intRow, "zf", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["zf"].ToString().Trim()), 2));
                    dwc.SetItemDecimal(intRow, "yh", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["yh"].ToString().Trim()), 2));
                    dwc.SetItemDecimal(intRow, "jz", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["jz"].ToString().Trim()), 2));
					dwc.SetItemDecimal(intRow, "tc", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["tc"].ToString().Trim()), 2));
					dwc.SetItemDecimal(intRow, "xj", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["xj"].ToString().Trim()), 2));
					dwc.SetItemDecimal(intRow, "yhk", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["yhk"].ToString().Trim()), 2));
                    dwc.SetItemDecimal(intRow, "qtfs", clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["qtfs"].ToString().Trim()), 2));
				}

				dwc.SetRedrawOn();
			}

			dwc.Refresh();
			dwc.Modify("DataWindow.ReadOnly='yes'");
		}

        /// <summary>
        /// 收费员缴款核销表
        /// </summary>
        private void m_mthOpChargePayInStat_SFYJK(bool p_blnIsInit)
        {
            this.m_objViewer.DataWindowObject = null;

            this.m_objViewer.DataWindowObject = "d_op_chargepayinstat_sfyjk";
            DataWindow.DataWindowControl dwc = (this.m_objViewer.DataWindowControl as DataWindow.DataWindowControl);
            if (dwc == null)
            {
                return;
            }

            dwc.Modify("t_title.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            dwc.Modify("t_date.text='从" + this.m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd HH:mm:ss") + "到" + this.m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            dwc.Modify("t_opemp.text='" + this.m_objViewer.LoginInfo.m_strEmpNo + "(" + this.m_objViewer.LoginInfo.m_strEmpName + ")'");

            if (p_blnIsInit)
            {
                return;
            }

            dwc.Reset();

            // This check runs after Reset, so an empty selection leaves the report cleared and
            // returns before Refresh and the read-only lock.
            string sfyid = this.m_objViewer.txtISEmp.SelectedValue;
            if (string.IsNullOrEmpty(sfyid))
            {
                MessageBox.Show("请至少选择一个收费员", "康睿", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_objViewer.txtISEmp.Focus();
                return;
            }

            Inf_clsSvc_RptOpChargePayInStat_Sollavio svc = null;
            DataTable dtbPayIn = null;
            DataTable dtbRec = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsSvc_RptOpChargePayInStat_Sollavio>();

                // Returns two tables: dtbPayIn with the payment totals and dtbRec with the invoice
                // records used for the list further down.
                svc.m_lngGetOpChargePayIn_SFYJK_Sollavio(this.m_objViewer.dtpStart.Value, this.m_objViewer.dtpEnd.Value, sfyid, out dtbPayIn, out dtbRec);
            }
            catch (Exception exc)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_RptOpChargePayInStat_Yxqy异常：\r\n" + exc.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }

            // Each row is written into the same header text objects, so if several rows come back,
            // the last row's figures are the ones left showing.
            if (dtbPayIn != null && dtbPayIn.Rows.Count > 0)
            {
                dwc.SetRedrawOff();

                foreach (DataRow row in dtbPayIn.Rows)
                {
                    // xjhj adds six amounts, each rounded first: xj, zp, xyk, qt, jz and tc.
                    // xiaoji adds only the first four. For example, 50, 20, 10, 5, 30 and 15 give
                    // t_xiaoji 85 and t_srhj 115.
                    decimal xjhj = clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["xj"].ToString().Trim()), 2) 
                                + clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["zp"].ToString().Trim()), 2) 
                                + clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["xyk"].ToString().Trim()), 2) 
                                + clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["qt"].ToString().Trim()), 2)
                                + clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["jz"].ToString().Trim()), 2)
                                + clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["tc"].ToString().Trim()), 2);
                    decimal xiaoji = clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["xj"].ToString().Trim()), 2) 
                                    + clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["zp"].ToString().Trim()), 2) 
                                    + clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["xyk"].ToString().Trim()), 2) 
                                    + clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["qt"].ToString().Trim()), 2);
                    
                    dwc.Modify("t_sfyno.text='" + row["sfyno"].ToString().Trim() + "'");
                    dwc.Modify("t_sfyname.text='" + row["sfyname"].ToString().Trim() + "'");
                    // The decimals are put into the text by string concatenation, so they appear
                    // in decimal's default ToString form.
                    dwc.Modify("t_fps.text='" + clsOpdPublic.m_decConvertObjToDecimal(row["fps"].ToString().Trim()) + "'");
                    dwc.Modify("t_jzs.text='" + clsOpdPublic.m_decConvertObjToDecimal(row["jzs"].ToString().Trim()) + "'");
                    dwc.Modify("t_cfs.text='" + clsOpdPublic.m_decConvertObjToDecimal(row["cfs"].ToString().Trim()) + "'");
                    dwc.Modify("t_srhj.text='" + xjhj.ToString() + "'");
                    dwc.Modify("t_xj.text='" + clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["xj"].ToString().Trim()), 2) + "'");
                    dwc.Modify("t_zp.text='" + clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["zp"].ToString().Trim()), 2) + "'");
                    dwc.Modify("t_xyk.text='" + clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["xyk"].ToString().Trim()), 2) + "'");
                    dwc.Modify("t_qt.text='" + clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["qt"].ToString().Trim()), 2) + "'");
                    dwc.Modify("t_xiaoji.text='" + xiaoji.ToString() + "'");
                    dwc.Modify("t_jz.text='" + clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["jz"].ToString().Trim()), 2) + "'");
                    dwc.Modify("t_tc.text='" + clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(row["tc"].ToString().Trim()), 2) + "'");
                }

                dwc.SetRedrawOn();
            }
            else
            {
                // The message is shown when no payment rows come back, but the invoice section
                // below is still built.
                MessageBox.Show("没有数据！请重新查询", "康睿", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            string recDate = string.Empty;
            string qzfp = string.Empty;
            string zffp = string.Empty;
            string tffp = string.Empty;
            string cdfp = string.Empty;
            // The invoice section adds one report row per distinct recdate_dat value.
            if (dtbRec != null && dtbRec.Rows.Count > 0)
            {
                // ToTable(true, "recdate_dat") keeps one row per date; the copy is then sorted so
                // dates are processed in ascending order.
                DataTable dtbDate = dtbRec.DefaultView.ToTable(true, "recdate_dat");
                dtbDate.DefaultView.Sort = "recdate_dat";
                dtbDate = dtbDate.DefaultView.ToTable();

                for (int i = 0, j = dtbDate.Rows.Count; i < j; i++)
                {
                    recDate = dtbDate.Rows[i][0].ToString();
                    // The date's string form filters dtbRec to that day's records.
                    dtbRec.DefaultView.RowFilter = "recdate_dat = '" + recDate + "'";

                    qzfp = string.Empty;
                    zffp = string.Empty;
                    tffp = string.Empty;
                    cdfp = string.Empty;
                    // That day's rows are copied into a new view sorted by invono ascending, so
                    // the flag filters below leave dtbRec.DefaultView untouched.
                    DataView dvRec = new DataView(dtbRec.DefaultView.ToTable());
                    dvRec.Sort = "invono asc";

                    // 签正发票
                    dvRec.RowFilter = "empid = '" + sfyid + "' and (flag = 1 or flag = 999)";
                    // m_strGetPrnInvoNo builds the text from the invoices left in the filtered
                    // view, in invono order.
                    qzfp = clsCtl_RptOPReckoningEmp.m_strGetPrnInvoNo(dvRec, this.m_objViewer);

                    // 作废发票
                    dvRec.RowFilter = "empid = '" + sfyid + "' and flag = 4";
                    // Uses the same sorted view, refiltered to flag 4 for this employee.
                    zffp = clsCtl_RptOPReckoningEmp.m_strGetPrnInvoNo(dvRec, this.m_objViewer);

                    // 退费发票
                    dvRec.RowFilter = "empid = '" + sfyid + "' and flag = 2";
                    tffp = clsCtl_RptOPReckoningEmp.m_strGetPrnInvoNo(dvRec, this.m_objViewer);

                    // 重打发票
                    dvRec.RowFilter = "empid = '" + sfyid + "' and flag = 999";
                    // Each reprinted invoice is written as invono(orginvono) followed by a space;
                    // for example, two rows give "A(B) C(D) ".
                    string cdfpTmp = string.Empty;
                    foreach (DataRowView drv in dvRec)
                    {
                        cdfpTmp += drv["invono"].ToString() + "(" + drv["orginvono"].ToString() + ") ";
                    }

                    if (cdfpTmp != string.Empty)
                    {
                        //格式化 发票号拼接长度
                        m_objViewer.m_mthConvertNewLineStrLbl(cdfpTmp, 66, ref cdfp);
                    }

                    // Rows are appended, so the dates appear in ascending order with that day's
                    // four invoice lists.
                    int newRow = dwc.InsertRow(0);
                    dwc.SetItemString(newRow, "recdate", recDate);
                    dwc.SetItemString(newRow, "qzfp", qzfp);
                    dwc.SetItemString(newRow, "zffp", zffp);
                    dwc.SetItemString(newRow, "tffp", tffp);
                    dwc.SetItemString(newRow, "cdfp", cdfp);
                }
            }

            // The report is refreshed and locked read-only even when both tables came back empty.
            dwc.Refresh();
            dwc.Modify("DataWindow.ReadOnly='yes'");
        }
		#endregion
	}
}
