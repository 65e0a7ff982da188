/*
 * Builds the inpatient one-day bill report by fetching a day's charge rows from m_objDomain and
 * writing them into a DataWindow report control supplied by the caller. m_mthRptEveryDayBillEntry2
 * and m_mthRptEveryDayBillEntry2ByDic write one report row per charge line. Each picks its query
 * from the derived-version setting and its fill branch from the layout name loaded in the control.
 * m_mthRptEveryDayBill instead writes one row per registration, with fee totals summed into report
 * columns mapped to invoice categories. Per-registration header data (area, totals, pay type)
 * comes from m_lngRptEveryDayBill; the per-line methods cache it in hasTmp, which each of those
 * calls resets. Set_GUI_Apperance must run before m_mthRptEveryDayBillEntry2ByDic, which reads the
 * viewer's radio buttons.
 */
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Charge.Rpt.Gui 
{
	/// <summary>
	/// Controller for the one-day bill form. It holds the domain object that runs the queries and
	/// the form it was bound to, and fills the report controls that the form passes in.
	/// </summary>
	internal class clsCtl_RptEveryDayBill : jalmeDor.Base.Gui.clsController_Base
	{
		/// <summary>
		/// Read once in the constructor from a system parameter. In the tornevel layouts, any
		/// charge row whose clacarea_chr equals this value has its order-type tag replaced by the
		/// operation tag.
		/// </summary>
		private string m_strDeptID = "";
		/// <summary>
		/// Set only by Set_GUI_Apperance. m_mthRptEveryDayBillEntry2ByDic reads R_rdoBed, R_rdoZyh
		/// and R_rdoArea from it, so the form must be bound before that method runs.
		/// </summary>
		private frmRptEveryDayBill m_objViewer; 	
		clsDcl_RptEveryDayBill m_objDomain;
		/// <summary>
		/// Maps a registerid_chr value to the clsBihEveryDayBill_VO fetched for it, so header data
		/// is queried once per registration per fill. Both per-line methods replace it with a new
		/// table at the start of a fill, so data from an earlier BillDate is never reused.
		/// </summary>
		Hashtable hasTmp = new Hashtable();
		/// <summary>
		/// Hjalriria name printed in the tornevel layout header. It defaults to the global hjalriria name
		/// read in the constructor.
		/// </summary>
		public string HjalririaName
		{
			get{return hospname;}
			set{hospname=value;}
		}

		/// <summary>
		/// Backing field for HjalririaName. It is written into the tornevel header by both per-line
		/// fill methods.
		/// </summary>
		private string hospname="";

		public clsCtl_RptEveryDayBill()
		{
			m_objDomain = new clsDcl_RptEveryDayBill();
			// The parameter value is read only here. A change to the system parameter takes effect
			// only in a controller created afterwards.
			m_strDeptID = clsPublic.m_strGetSysparm("4002");

			hospname = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
		}
		public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
		{
			// Direct cast: binding any form that is not a frmRptEveryDayBill throws
			// InvalidCastException here.
			m_objViewer = (frmRptEveryDayBill) frmMDI_Child_Base_in;
		}

		/// <summary>
		/// Fills dwRep with one row per charge line for the registration, bed or area given by ID
		/// on BillDate. ItemCodeType 0 shows itemopcode_chr as the item code; any other value shows
		/// itemcode_vchr. Exceptions are not caught, but the finally block closes the progress
		/// window before they reach the caller.
		/// </summary>
		public void m_mthRptEveryDayBillEntry2(string ID,string BillDate,int Type,int ItemCodeType,int intInPatientCount, Sybase.DataWindow.DataWindowControl dwRep)
		{
            // The window is shown and DoEvents is pumped before the query runs, so the message
            // paints before the blocking domain call.
            jalmeDor.Ipd.Base.Gui.frmProgressBar progressForm = new frmProgressBar();
            progressForm.m_mthShowWindow("住院一日清单查询...", "正在查询费用信息，请稍候...");
            progressForm.Refresh();
            System.Windows.Forms.Application.DoEvents();
			try
			{
				long lngRes = 0;

				System.Data.DataTable dtbResult;

                // The derived-version check comes before the layout checks. So a OBDATIX installation
                // always uses the obdatix query, even when the tornevel or cp layout is loaded. The fill
                // branch below still follows the layout name.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OBDATIX))
                {
                    // All four query variants take the same arguments and fill dtbResult. Only the
                    // source differs.
                    lngRes = m_objDomain.m_lngRptEveryDayBillEntryByRptID_obdatix(ID,BillDate,Type,ItemCodeType,"0003",intInPatientCount, out dtbResult);
                }
                else if (dwRep.DataWindowObject == "d_bih_everydaybill_entry_tornevel")
                {
                    lngRes = m_objDomain.m_lngRptEveryDayBillEntryByRptID_gy(ID, BillDate, Type, ItemCodeType, "0003", intInPatientCount, out dtbResult);
                }
                else if (dwRep.DataWindowObject == "d_bih_everydaybill_entry_cp")
                {
                    lngRes = m_objDomain.m_lngRptEveryDayBillEntryByRptID_cp(ID,BillDate,Type,ItemCodeType,"0003",intInPatientCount, out dtbResult);
                }
                else
                {
                    lngRes = m_objDomain.m_lngRptEveryDayBillEntryByRptID(ID, BillDate, Type, ItemCodeType, "0003", intInPatientCount, out dtbResult);
                }
                
				// Reached only when the domain call returns without throwing, whatever its result
				// code.
				progressForm.m_mthSetContent("查询完毕,正在处理数据!");
                progressForm.Refresh();
				// A result of zero or less leaves dwRep untouched, so the report keeps whatever it
				// showed before the call.
				if(lngRes > 0)
				{
					// Reset clears rows from an earlier fill. Redraw stays off through every
					// insert so the control does not repaint once per row.
					dwRep.Reset();
					dwRep.SetRedrawOff();				
					System.Data.DataRow dRow = null;
                    if (dwRep.DataWindowObject == "d_bih_everydaybill_entry_tornevel")
                    {
                        int insertIndex = -1;
                        // Fresh cache for this fill. Header data fetched for another date must not
                        // be reused.
                        this.hasTmp = new Hashtable();

                        // Uses hospname, so a HjalririaName set before the call changes the printed
                        // name.
                        dwRep.Modify("t_hjalririaname.text='" + hospname + "'");

                        // Sorting the DefaultView and copying it with ToTable puts the physical
                        // rows in bed, registration and sortcode order. The loop walks
                        // dtbResult.Rows by index, which ignores the view's sort, so the copy is
                        // needed.
                        dtbResult.DefaultView.Sort = "bed_no,registerid_chr,sortcode_int";
                        dtbResult = dtbResult.DefaultView.ToTable();

                        //添加优惠金额列
                        System.Data.DataColumn dtcDiscountmon = new DataColumn("discountmon", typeof(System.Decimal));
                        // Expression column, computed by the DataTable from each row. For example,
                        // totalmoney 200 with precent_dec 80 gives discountmon 160. It is summed
                        // below only for rows with discountflag 1.
                        dtcDiscountmon.Expression = "totalmoney * precent_dec /100 ";
                        dtbResult.Columns.Add(dtcDiscountmon);

                        // One report row per charge line. Patient-level fields are repeated on
                        // every line of the same registration.
                        for (int i = 0; i < dtbResult.Rows.Count; i++)
                        {
                            // The returned index addresses every SetItem call for this charge
                            // line, so it must be taken before any value is written.
                            insertIndex = dwRep.InsertRow(0);

                            dRow = dtbResult.Rows[i];
                            dwRep.SetItemString(insertIndex, "registerid", dRow["registerid_chr"].ToString());
                            progressForm.m_mthSetContent("当前处理病人: " + dRow["lastname_vchr"].ToString());
                            progressForm.Refresh();
                            dwRep.SetItemString(insertIndex, "lastname", dRow["lastname_vchr"].ToString());
                            // chargedate is parsed from its string form in the current culture.
                            // The time part is dropped for this layout.
                            dwRep.SetItemString(insertIndex, "chargedate", Convert.ToDateTime(dRow["chargedate"].ToString()).ToShortDateString());

                            // Codes 0 to 4 and 7 to 9 become bracketed tags. Any other code, such
                            // as 5 or 6, is written as the raw code string, and a null code
                            // becomes an empty string.
                            string strTemp = dRow["orderexectype_Int"].ToString();
                            //医嘱类型【0＝加速药品医嘱,1＝长期药品医嘱2=临时药品医嘱 3=长期草药医嘱4=临时草药医嘱,5=中药饮片医嘱 6=中药策动煎药方医嘱,7=长期项目医嘱,8=临时项目医嘱,9=输液医嘱】
                            if (strTemp == "0") { strTemp = "[加]"; }
                            else if (strTemp == "1") { strTemp = "[长]"; }
                            else if (strTemp == "2") { strTemp = "[临]"; }
                            else if (strTemp == "3") { strTemp = "[长]"; }
                            else if (strTemp == "4") { strTemp = "[临]"; }
                            else if (strTemp == "7") { strTemp = "[疗]"; }
                            else if (strTemp == "8") { strTemp = "[疗]"; }
                            else if (strTemp == "9") { strTemp = "[疗]"; }

                            // Checked after the code mapping, so a matching clacarea_chr replaces
                            // whatever tag the order type produced.
                            if (dRow["clacarea_chr"].ToString()== m_strDeptID ){ strTemp="[术]";}

                            dwRep.SetItemString(insertIndex, "ordertype", strTemp);
                            dwRep.SetItemString(insertIndex, "inpatientid", dRow["inpatientid_chr"].ToString());
                            dwRep.SetItemString(insertIndex, "bedcode", dRow["code_chr"].ToString());
                            dwRep.SetItemString(insertIndex, "bedno", dRow["bed_no"].ToString());
                            dwRep.SetItemString(insertIndex, "itemname", dRow["chargeitemname_chr"].ToString());
                            dwRep.SetItemString(insertIndex, "spec", dRow["spec_vchr"].ToString());
                            // The bare rate is written here; the existing comment below notes that
                            // the other layout adds a percent sign.
                            dwRep.SetItemString(insertIndex, "percent", dRow["precent_dec"].ToString());
                            dwRep.SetItemString(insertIndex, "unit", dRow["unit_vchr"].ToString());
                            dwRep.SetItemString(insertIndex, "price", clsPublic.ConvertObjToDecimal(dRow["unitprice_dec"]).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "des", dRow["des_vchr"].ToString());
                            // No format string is used, so the decimal keeps its own scale: a
                            // stored 2.000 prints as 2.000. The other branch formats amount as
                            // 0.00.
                            dwRep.SetItemString(insertIndex, "amount", clsPublic.ConvertObjToDecimal(dRow["amount_dec"]).ToString());
                            dwRep.SetItemString(insertIndex, "totalmoney", clsPublic.ConvertObjToDecimal(dRow["totalmoney"]).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "freetype", dRow["ipinvoname"].ToString());
                            // Zero-padded to three digits: 7 becomes 007. Convert.ToInt32 throws
                            // if sortcode_int is null.
                            dwRep.SetItemString(insertIndex, "sortcode", Convert.ToInt32(dRow["sortcode_int"]).ToString("000"));
                            // A null discountflag is written as zero, so the layout always
                            // receives a number.
                            if (dRow["discountflag"] != System.DBNull.Value)
                            {
                                dwRep.SetItemDecimal(insertIndex, "discountflag", Convert.ToDecimal(dRow["discountflag"]));
                            }
                            else
                            {
                                dwRep.SetItemDecimal(insertIndex, "discountflag", Decimal.Zero);
                            }

                            if (ItemCodeType == 0)
                            {
                                dwRep.SetItemString(insertIndex, "itemcode", dRow["itemopcode_chr"].ToString());
                            }
                            else
                            {
                                dwRep.SetItemString(insertIndex, "itemcode", dRow["itemcode_vchr"].ToString());
                            }
                            clsBihEveryDayBill_VO objValue;

                            // Cache hit for a registration already seen in this fill. On a miss,
                            // the domain call's result code overwrites lngRes, which is not
                            // checked again after the earlier test.
                            if (this.hasTmp.ContainsKey(dRow["registerid_chr"]))
                            {
                                objValue = this.hasTmp[dRow["registerid_chr"]] as clsBihEveryDayBill_VO;
                            }
                            else
                            {
                                //取得科室及发票信息                     
                                lngRes = m_objDomain.m_lngRptEveryDayBill(dRow["registerid_chr"].ToString(), BillDate, out objValue); ;
                                this.hasTmp.Add(dRow["registerid_chr"], objValue);
                            }
                            // Restricts the DefaultView to this registration so that the distinct
                            // copy below holds only the groups with charges for this patient.
                            dtbResult.DefaultView.RowFilter = "registerid_chr = '" + dRow["registerid_chr"].ToString() + "'";
                            //修改组
                            string[] strTempt = new string[] { "groupid_chr", "groupname_chr" };
                            // ToTable(true, ...) keeps distinct groupid_chr and groupname_chr
                            // pairs. This gives one pass of the inner loop per fee group the
                            // registration has.
                            System.Data.DataTable dtResultGroup = dtbResult.DefaultView.ToTable(true, strTempt);
                            int count = dtResultGroup.Rows.Count;
                            for (int x = 0; x < count; x++)
                            {
                                decimal decValue = 0;
                                // Compute scans the whole table, ignoring the view's RowFilter,
                                // and uses its own filter string. A group total is the plain
                                // totalmoney of undiscounted rows (flag 0 or null) plus
                                // discountmon of flag-1 rows. Example: rows of 100 (flag 0) and
                                // 200 at 80 percent (flag 1) give 100 + 160 = 260.00.
                                decValue = clsPublic.ConvertObjToDecimal(dtbResult.Compute("Sum(totalmoney)", "(discountflag = 0 or discountflag is null) and registerid_chr = '" + dRow["registerid_chr"] + "' and groupid_chr = " + dtResultGroup.Rows[x]["groupid_chr"]));
                                decValue += clsPublic.ConvertObjToDecimal(dtbResult.Compute("Sum(discountmon)", "discountflag = 1 and registerid_chr = '" + dRow["registerid_chr"] + "' and groupid_chr = " + dtResultGroup.Rows[x]["groupid_chr"]));

                                // Report column names are built from the group id. A groupid_chr
                                // of 0005 writes its caption to t_c0005 and its total to c0005, so
                                // the layout must define a column for every group id the query
                                // returns.
                                dwRep.SetItemString(insertIndex, "t_c" + (dtResultGroup.Rows[x]["groupid_chr"]), dtResultGroup.Rows[x]["groupname_chr"].ToString());
                                dwRep.SetItemString(insertIndex, "c" + (dtResultGroup.Rows[x]["groupid_chr"]), decValue.ToString("0.00"));
                            }
                            // Clears the per-registration filter so the next iteration starts from
                            // a view of all rows.
                            dtbResult.DefaultView.RowFilter = "1=1";

                            // These fixed captions are written after the group loop. For groups
                            // 0001 to 0015 they replace the group names set from the query, and
                            // they label the columns even when a patient has no charge in that
                            // group.
                            dwRep.SetItemString(insertIndex, "t_c0001", "诊查费");
                            dwRep.SetItemString(insertIndex, "t_c0002", "治疗费");
                            dwRep.SetItemString(insertIndex, "t_c0003", "材料费");
                            dwRep.SetItemString(insertIndex, "t_c0004", "化验费");
                            dwRep.SetItemString(insertIndex, "t_c0005", "西药费");
                            dwRep.SetItemString(insertIndex, "t_c0006", "检查费");
                            dwRep.SetItemString(insertIndex, "t_c0007", "其他");
                            dwRep.SetItemString(insertIndex, "t_c0008", "血费");
                            dwRep.SetItemString(insertIndex, "t_c0009", "护理费");
                            dwRep.SetItemString(insertIndex, "t_c0010", "氧气费");
                            dwRep.SetItemString(insertIndex, "t_c0011", "中成药费");
                            dwRep.SetItemString(insertIndex, "t_c0012", "MRI");
                            dwRep.SetItemString(insertIndex, "t_c0013", "手术费");
                            dwRep.SetItemString(insertIndex, "t_c0014", "床位费");
                            dwRep.SetItemString(insertIndex, "t_c0015", "中草药费");
                            // Header values come from the cached VO, so every line of one
                            // registration shows the same area and totals.
                            dwRep.SetItemString(insertIndex, "deptname", objValue.AreaName);
                            dwRep.SetItemString(insertIndex, "alltotal", clsPublic.ConvertObjToDecimal(objValue.AllTotal).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "prepay", clsPublic.ConvertObjToDecimal(objValue.PrePayMoney).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "cleartotal", clsPublic.ConvertObjToDecimal(objValue.ClearTotal).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "arrearagetotal", clsPublic.ConvertObjToDecimal(objValue.ArrearageTotal).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "paytype", objValue.m_strPayType);
                            // The start and end strings cover the whole bill day by appending
                            // fixed clock times to BillDate as given.
                            dwRep.SetItemString(insertIndex, "startdate", BillDate + " 00:00:00");
                            dwRep.SetItemString(insertIndex, "enddate", BillDate + " 23:59:59");

                        }
                        progressForm.m_mthSetContent("所有病人信息处理完毕，生成报表!");
                        progressForm.Refresh();
                        // Rows were inserted in table order. Sort reorders them by the layout's
                        // own sort criteria, and CalculateGroups then rebuilds the group breaks
                        // and group totals over the final order.
                        dwRep.Sort();
                        dwRep.CalculateGroups();
                    }
                    else
                    {
                        int insertIndex = -1;
                        // Fresh cache for this fill, as in the tornevel branch.
                        this.hasTmp = new Hashtable();

                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OBDATIX))
                        {
                            // In this branch the title uses the global hjalriria name directly,
                            // not the HjalririaName property.
                            dwRep.Modify("t_title.text='" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                        }

                        for (int i = 0; i < dtbResult.Rows.Count; i++)
                        {
                            // The returned index addresses every SetItem call for this charge
                            // line.
                            insertIndex = dwRep.InsertRow(0);

                            dRow = dtbResult.Rows[i];
                            //报表
                            dwRep.SetItemString(insertIndex, "registerid", dRow["registerid_chr"].ToString());
                            progressForm.m_mthSetContent("当前处理病人: " + dRow["lastname_vchr"].ToString());
                            progressForm.Refresh();
                            dwRep.SetItemString(insertIndex, "lastname", dRow["lastname_vchr"].ToString());
                            // chargedate is written as the raw string from the query, unlike the
                            // tornevel branch, which shortens it to a date.
                            dwRep.SetItemString(insertIndex, "chargedate", dRow["chargedate"].ToString());
                            dwRep.SetItemString(insertIndex, "inpatientid", dRow["inpatientid_chr"].ToString());
                            dwRep.SetItemString(insertIndex, "bedcode", dRow["code_chr"].ToString());
                            // This layout shows the rate with a percent sign, while the tornevel
                            // layout receives the bare number.
                            dwRep.SetItemString(insertIndex, "percent", dRow["precent_dec"].ToString() + "%");
                            // The extra item-code column is written only for the YC_HX setting. It
                            // follows the same ItemCodeType choice as the itemcode column below.
                            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.YC_HX)
                            {
                                if (ItemCodeType == 0)
                                {
                                    dwRep.SetItemString(insertIndex, "itemopcode_chr", dRow["itemopcode_chr"].ToString());
                                }
                                else
                                {
                                    dwRep.SetItemString(insertIndex, "itemopcode_chr", dRow["itemcode_vchr"].ToString());
                                }
                            }
                            dwRep.SetItemString(insertIndex, "itemname", dRow["chargeitemname_chr"].ToString());
                            dwRep.SetItemString(insertIndex, "spec", dRow["spec_vchr"].ToString());
                            dwRep.SetItemString(insertIndex, "unit", dRow["unit_vchr"].ToString());
                            dwRep.SetItemString(insertIndex, "price", clsPublic.ConvertObjToDecimal(dRow["unitprice_dec"]).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "des", dRow["des_vchr"].ToString());
                            // Here amount is formatted to two decimals, unlike the tornevel
                            // branch.
                            dwRep.SetItemString(insertIndex, "amount", clsPublic.ConvertObjToDecimal(dRow["amount_dec"]).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "totalmoney", clsPublic.ConvertObjToDecimal(dRow["totalmoney"]).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "freetype", dRow["ipinvoname"].ToString());
                            // Zero-padded to three digits; throws if sortcode_int is null.
                            dwRep.SetItemString(insertIndex, "sortcode", Convert.ToInt32(dRow["sortcode_int"]).ToString("000"));

                            if (ItemCodeType == 0)
                            {
                                dwRep.SetItemString(insertIndex, "itemcode", dRow["itemopcode_chr"].ToString());
                            }
                            else
                            {
                                dwRep.SetItemString(insertIndex, "itemcode", dRow["itemcode_vchr"].ToString());
                            }

                            clsBihEveryDayBill_VO objValue;

                            // Same per-registration cache as the tornevel branch: one domain call
                            // per distinct registerid_chr in this fill.
                            if (this.hasTmp.ContainsKey(dRow["registerid_chr"]))
                            {
                                objValue = this.hasTmp[dRow["registerid_chr"]] as clsBihEveryDayBill_VO;
                            }
                            else
                            {
                                //取得科室及发票信息
                                lngRes = m_objDomain.m_lngRptEveryDayBill(dRow["registerid_chr"].ToString(), BillDate, out objValue);
                                this.hasTmp.Add(dRow["registerid_chr"], objValue);
                            }

                            dwRep.SetItemString(insertIndex, "deptname", objValue.AreaName);
                            dwRep.SetItemString(insertIndex, "alltotal", clsPublic.ConvertObjToDecimal(objValue.AllTotal).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "prepay", clsPublic.ConvertObjToDecimal(objValue.PrePayMoney).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "cleartotal", clsPublic.ConvertObjToDecimal(objValue.ClearTotal).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "arrearagetotal", clsPublic.ConvertObjToDecimal(objValue.ArrearageTotal).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "paytype", objValue.m_strPayType);
                            // Embeds the VO's admission count in a fixed caption, so an admission
                            // count of 3 shows the digit 3 inside that text.
                            dwRep.SetItemString(insertIndex, "inpatientcount", "第" + objValue.m_intInPatientCount.ToString() + "次入院");

                            // Sex and age are written only for the cp layout. The age is computed
                            // from birth_dat as of chargeactive_dat, with rules chosen by the
                            // global hjalriria setting.
                            if (dwRep.DataWindowObject == "d_bih_everydaybill_entry_cp")
                            {
                                dwRep.SetItemString(insertIndex, "sex", dRow["sex_chr"].ToString());
                                string agestr = jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(dRow["birth_dat"].ToString(), Convert.ToDateTime(dRow["chargeactive_dat"].ToString()), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                                dwRep.SetItemString(insertIndex, "age", agestr);
                            }
                            //显示医保名称
                            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.GD_KF ||
                                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.HD_HXYK)
                            {
                                // ybname is read only under these two settings, so other settings
                                // do not need that column in the result.
                                dwRep.SetItemString(insertIndex, "ybname", dRow["ybname"].ToString());
                            }
                            //显示入院日期
                            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OBDATIX))
                            {
                                // chargeactive_dat is written only for the OBDATIX derived
                                // version, matching the OBDATIX query chosen at the top.
                                dwRep.SetItemString(insertIndex, "chargeactive_dat", dRow["chargeactive_dat"].ToString());
                            }
                        }
                        progressForm.m_mthSetContent("所有病人信息处理完毕，生成报表!");
                        progressForm.Refresh();
                        // When the query returned no lines, one empty row is inserted so the
                        // layout still has a row to render. The tornevel branch does not do this.
                        if (dwRep.RowCount == 0)
                        {
                            dwRep.InsertRow(0);
                        }
                        // Sort applies the layout's sort criteria and CalculateGroups rebuilds the
                        // group breaks, as in the tornevel branch.
                        dwRep.Sort();
                        dwRep.CalculateGroups();
                    }
					// Redraw is turned back on only after all rows and group totals exist, so the
					// report paints once.
					dwRep.SetRedrawOn();		
				    dwRep.Refresh();
                }
			}
			finally
			{
                // Runs on success and when an exception escapes, so the progress window never
                // outlives the call.
                progressForm.Visible = false;
                progressForm.Close();
			}
		}   
		  
		/// <summary>
		/// Fills dwRep with one row per registration for BillDate. RepID selects which invoice
		/// categories feed each report column. A row's column values are the day's fee lines summed
		/// by category, and currdaytotal is the sum of those columns.
		/// </summary>
		public void m_mthRptEveryDayBill(string RepID,string ID,string BillDate,int Type,int p_intInPatientCount,Sybase.DataWindow.DataWindowControl dwRep)
		{
			frmProgressBar progressForm = new frmProgressBar();
            
            progressForm.m_mthShowWindow("住院一日清单查询...", "正在查询费用信息，请稍候...");
            progressForm.Refresh();
            System.Windows.Forms.Application.DoEvents();

			DataTable dtFeeInfo;
			// The fee query runs before any try block, so an exception here reaches the caller.
			long lngRes = m_objDomain.m_lngRptEveryDayBillFee(ID,BillDate,Type,p_intInPatientCount, out dtFeeInfo);

			progressForm.m_mthSetContent("数据查询完毕,正在处理病人信息！");
			progressForm.Refresh();
			// A result of zero or less skips all filling; the report keeps its old contents and
			// only the progress window is closed.
			if(lngRes > 0)
			{
				string strRegID = "";
				System.Collections.ArrayList alRegID = new ArrayList();
				// Collects each distinct registerid_chr once, in first-seen order. This list fixes
				// how many report rows are built and in what order they are inserted.
				for(int i = 0;i < dtFeeInfo.Rows.Count;i++)
				{
					strRegID = dtFeeInfo.Rows[i]["registerid_chr"].ToString();
					if(alRegID.IndexOf(strRegID) == -1)
					{
						alRegID.Add(strRegID);
					}
				}

				System.Collections.ArrayList alPicTitle = new System.Collections.ArrayList();
				// DataWindow column numbers in Describe are 1-based, so the loop runs from 1 to
				// ColumnCount inclusive to collect every column name.
				for(int j = 1;j < dwRep.ColumnCount + 1;j++)
				{
					alPicTitle.Add(dwRep.Describe("#"+j.ToString()+".name"));
				}
				
				progressForm.m_mthSetContent("获取发票分类信息！");
				progressForm.Refresh();
				DataTable dtInvCat;
				
                lngRes = m_objDomain.m_lngGetCatIDByRptID(RepID,4,out dtInvCat);
				
				// With no category mapping for RepID, nothing is written and the report keeps its
				// previous rows.
				if(lngRes > 0 && dtInvCat.Rows.Count > 0)
				{
					DataView dvInvCat = new DataView(dtInvCat);

					Hashtable htInvCat = new Hashtable();
					System.Collections.ArrayList alInv;

					for(int x = 0;x < alPicTitle.Count;x++)
					{
						string strGroupID = alPicTitle[x].ToString();
						// The first character of a column name is dropped and the rest is matched
						// against groupid_chr: column c0005 matches group 0005. Columns matching
						// no group get no entry and are never written below.
						dvInvCat.RowFilter = "groupid_chr = '" + strGroupID.Substring(1) + "'";
						
						if(dvInvCat.Count > 0)
						{
							alInv = new ArrayList();
							foreach(System.Data.DataRowView dr in dvInvCat)
							{
								alInv.Add(dr["typeid_chr"].ToString());
							}
							// htInvCat maps a report column name to the list of typeid_chr invoice
							// category ids whose fees add up into that column.
							htInvCat.Add(strGroupID,alInv);
						}
                    }

					try
					{
						DataView dvFee = new DataView(dtFeeInfo);

						dwRep.SetRedrawOff();
						// Reset clears earlier rows before the header texts are set. The print
						// time is taken from the local clock in a fixed format.
						dwRep.Reset();
						dwRep.Modify("t_billdate.text = '" + BillDate + "'");
						dwRep.Modify("t_printdtime.text = '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
						// One report row per registration, in the order collected above.
						for(int s = 0;s < alRegID.Count;s++)
						{
							strRegID = alRegID[s].ToString();
							int intInsert = dwRep.InsertRow(0);
							clsBihEveryDayBill_VO objValue;

							// Header data is fetched once per registration. If any fetch returns
							// zero or less, the whole fill stops at once: the window closes,
							// redraw is restored, and rows written so far stay in the report.
							lngRes = m_objDomain.m_lngRptEveryDayBill(strRegID,BillDate, out objValue);

							if(lngRes > 0){
								dwRep.SetItemString(intInsert,"zyh",objValue.Zyh);
								dwRep.SetItemString(intInsert,"name",objValue.Name);
								progressForm.m_mthSetContent("当前处理病人：" + objValue.Name);
								progressForm.Refresh();
								dwRep.SetItemString(intInsert,"area",objValue.AreaName);
								dwRep.SetItemString(intInsert,"bedno",objValue.BedNO);
							
								dwRep.SetItemString(intInsert,"alltotal",clsPublic.ConvertObjToDecimal(objValue.AllTotal).ToString("0.00"));
								dwRep.SetItemString(intInsert,"prepaymoney",clsPublic.ConvertObjToDecimal(objValue.PrePayMoney).ToString("0.00"));
								dwRep.SetItemString(intInsert,"cleartotal",clsPublic.ConvertObjToDecimal(objValue.ClearTotal).ToString("0.00"));
								dwRep.SetItemString(intInsert,"arrearagetotal",clsPublic.ConvertObjToDecimal(objValue.ArrearageTotal).ToString("0.00"));
								dwRep.SetItemString(intInsert,"paytype",objValue.m_strPayType);
								dwRep.SetItemString(intInsert,"inpatientcount","第" + objValue.m_intInPatientCount.ToString() + "次入院");
							}
							else
							{
								progressForm.Visible = false;
								progressForm.Close();
								dwRep.SetRedrawOn();
								dwRep.Refresh();
								return;
							}
							// Copies the keys so the loop can index them. The Hashtable key order
							// does not matter, because each column is written on its own and the
							// totals only add.
							System.Collections.ArrayList altmp = new ArrayList();
							altmp.AddRange(htInvCat.Keys);
							decimal decCurrDayTot = 0.00M;
							for(int k = 0;k < altmp.Count;k++)
							{
								decimal decRPTTot = 0.00M;
								string strGroupID = altmp[k].ToString();
								alInv = htInvCat[strGroupID] as System.Collections.ArrayList;
								for(int t = 0;t < alInv.Count;t++)
								{
									string strInvCateID = alInv[t].ToString().Trim();
									// Filters the fee view to this registration and one invoice
									// category, so the inner loop sees only fees belonging to this
									// column.
									dvFee.RowFilter = "registerid_chr = '" + strRegID + "'"
										+ " and invcateid_chr = '" + strInvCateID + "'";

									foreach(System.Data.DataRowView dr in dvFee)
									{
										// The row's category id is trimmed before it is compared
										// with the trimmed id from the mapping.
										if(dr["invcateid_chr"].ToString().Trim() == strInvCateID)
										{
											// Each fee line is price times amount, rounded to two
											// places before it is added. Two lines of 1.234 × 1
											// add to 1.23 + 1.23 = 2.46, not the 2.47 that
											// rounding their sum 2.468 would give.
											decRPTTot += (jalmeDor.Pub.Utility.clsCommon.Round(clsPublic.ConvertObjToDecimal(dr["unitprice_dec"]) * clsPublic.ConvertObjToDecimal(dr["amount_dec"]),2));
										}
									}
								}

								// Columns that sum to zero are left unset and add nothing to the
								// day total.
								if(decRPTTot != 0)
								{
									dwRep.SetItemString(intInsert, strGroupID,
										decRPTTot.ToString("0.00"));
									decCurrDayTot += decRPTTot;
								}
							}
							// currdaytotal covers only fees whose category maps to a report
							// column. Fees in unmapped categories appear in no column and in no
							// total.
							dwRep.SetItemString(intInsert,"currdaytotal",decCurrDayTot.ToString("0.00"));
						}
						// Inserts one empty row when no registration produced a row, so the layout
						// still renders.
						if (dwRep.RowCount == 0)
						{
							dwRep.InsertRow(0);
						}
						dwRep.SetRedrawOn();		
						dwRep.Refresh();
					}
					catch
					{
						// Any exception during the fill ends it without a message. Rows already
						// written stay, and redraw is restored so the partial report is shown.
						progressForm.Visible = false;
						progressForm.Close();
						dwRep.SetRedrawOn();		
						dwRep.Refresh();
					}
				}
			}
            // Reached on every path that does not return early, including after the catch.
            progressForm.m_mthSetContent("查询完毕");
			progressForm.Visible = false;
			progressForm.Close();
		}


        /// <summary>
        /// Same per-line fill as m_mthRptEveryDayBillEntry2, but with the ByDic queries. An empty
        /// result is reported to the user, and rows are pre-sorted by registration and sortcode. A
        /// null chargeitemname_chr falls back to chargeitemname, tornevel group sums use totalmoney
        /// with no discount handling, and no Sort call follows the inserts. Exceptions are caught
        /// and shown in a message box.
        /// </summary>
        public void m_mthRptEveryDayBillEntry2ByDic(string ID, string BillDate, int Type, int ItemCodeType, int intInPatientCount, Sybase.DataWindow.DataWindowControl dwRep)
        {
            jalmeDor.Ipd.Base.Gui.frmProgressBar progressForm = new frmProgressBar();
            try
            {
                progressForm.m_mthShowWindow("住院一日清单查询...", "正在查询费用信息，请稍候...");
                progressForm.Refresh();
                System.Windows.Forms.Application.DoEvents();
                long lngRes = 0;
                System.Data.DataTable dtbResult;
                // Only two query variants here: OBDATIX or the default. The layout name chooses
                // only the fill branch.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OBDATIX))
                {
                    lngRes = m_objDomain.m_lngRptEveryDayBillEntryByRptIDByDic_obdatix(ID, BillDate, Type, ItemCodeType, "0003", intInPatientCount, out dtbResult);
                }
                else 
                {
                    lngRes = m_objDomain.m_lngRptEveryDayBillEntryByRptIDByDic(ID, BillDate, Type, ItemCodeType, "0003", intInPatientCount, out dtbResult);
                }
                
                // Requires m_objViewer to be bound. When the result is empty, the message names
                // the patient if the bed or inpatient-number option is checked, or the area if the
                // area option is checked, and the method returns without touching the report.
                if ((dtbResult == null || dtbResult.Rows.Count == 0) && (m_objViewer.R_rdoBed.Checked || m_objViewer.R_rdoZyh.Checked))
                {
                    progressForm.Visible = false;
                    progressForm.Close();
                    MessageBox.Show("对不起，该病人当天并没有清单！", "iCare系统温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
                else if ((dtbResult == null || dtbResult.Rows.Count == 0) && m_objViewer.R_rdoArea.Checked)
                {
                    progressForm.Visible = false;
                    progressForm.Close();
                    MessageBox.Show("对不起，该病区当天并没有清单！", "iCare系统温馨提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

                //处理为根据序号排序的数据
                dtbResult = new DataView(dtbResult,"",@" registerid_chr asc, sortcode_int asc ",DataViewRowState.CurrentRows).ToTable();

                progressForm.m_mthSetContent("查询完毕,正在处理数据!");
                progressForm.Refresh();

                // A result of zero or less leaves the report untouched; the window is then closed
                // only by the finally block.
                if (lngRes > 0)
                {
                    dwRep.Reset();
                    dwRep.SetRedrawOff();
                    System.Data.DataRow dRow = null;
                    if (dwRep.DataWindowObject == "d_bih_everydaybill_entry_tornevel")
                    {
                        int insertIndex = -1;
                        // Fresh header cache for this fill.
                        this.hasTmp = new Hashtable();

                        dwRep.Modify("t_hjalririaname.text='" + hospname + "'");

                        // The tornevel layout re-sorts by bed and registration only.
                        dtbResult.DefaultView.Sort = "bed_no,registerid_chr";
                        // ToTable makes the bed and registration order physical for the
                        // index-based loop below.
                        dtbResult = dtbResult.DefaultView.ToTable();


                        #region 生成数据
                        for (int i = 0; i < dtbResult.Rows.Count; i++)
                        {
                            insertIndex = dwRep.InsertRow(0);

                            dRow = dtbResult.Rows[i];
                            dwRep.SetItemString(insertIndex, "registerid", dRow["registerid_chr"].ToString());
                            progressForm.m_mthSetContent("当前处理病人: " + dRow["lastname_vchr"].ToString());
                            progressForm.Refresh();
                            dwRep.SetItemString(insertIndex, "lastname", dRow["lastname_vchr"].ToString());
                            dwRep.SetItemString(insertIndex, "chargedate", Convert.ToDateTime(dRow["chargedate"].ToString()).ToShortDateString());

                            // Same order-type mapping as in m_mthRptEveryDayBillEntry2: unlisted
                            // codes pass through as raw strings, and a clacarea_chr equal to
                            // m_strDeptID overrides the tag.
                            string strTemp = dRow["orderexectype_Int"].ToString();
                            //医嘱类型【0＝加速药品医嘱,1＝长期药品医嘱2=临时药品医嘱 3=长期草药医嘱4=临时草药医嘱,5=中药饮片医嘱 6=中药策动煎药方医嘱,7=长期项目医嘱,8=临时项目医嘱,9=输液医嘱】
                            if (strTemp == "0") { strTemp = "[加]"; }
                            else if (strTemp == "1") { strTemp = "[长]"; }
                            else if (strTemp == "2") { strTemp = "[临]"; }
                            else if (strTemp == "3") { strTemp = "[长]"; }
                            else if (strTemp == "4") { strTemp = "[临]"; }
                            else if (strTemp == "7") { strTemp = "[疗]"; }
                            else if (strTemp == "8") { strTemp = "[疗]"; }
                            else if (strTemp == "9") { strTemp = "[疗]"; }

                            if (dRow["clacarea_chr"].ToString() == m_strDeptID) { strTemp = "[术]"; }

                            dwRep.SetItemString(insertIndex, "ordertype", strTemp);
                            dwRep.SetItemString(insertIndex, "inpatientid", dRow["inpatientid_chr"].ToString());
                            dwRep.SetItemString(insertIndex, "bedcode", dRow["code_chr"].ToString());

                            // When the primary item name is null, the name falls back to the
                            // chargeitemname column, so the ByDic result is expected to carry both
                            // columns.
                            if (dRow["chargeitemname_chr"] != System.DBNull.Value)
                            {
                                dwRep.SetItemString(insertIndex, "itemname", dRow["chargeitemname_chr"].ToString());
                            }
                            else
                            {
                                dwRep.SetItemString(insertIndex, "itemname", dRow["chargeitemname"].ToString());
                            }

                            dwRep.SetItemString(insertIndex, "spec", dRow["spec_vchr"].ToString());
                            dwRep.SetItemString(insertIndex, "percent", dRow["precent_dec"].ToString());
                            dwRep.SetItemString(insertIndex, "unit", dRow["unit_vchr"].ToString());
                            dwRep.SetItemString(insertIndex, "price", clsPublic.ConvertObjToDecimal(dRow["unitprice_dec"]).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "des", dRow["des_vchr"].ToString());
                            // No format string, so the decimal keeps its own scale, as in the
                            // tornevel branch of m_mthRptEveryDayBillEntry2.
                            dwRep.SetItemString(insertIndex, "amount", clsPublic.ConvertObjToDecimal(dRow["amount_dec"]).ToString());
                            dwRep.SetItemString(insertIndex, "totalmoney", clsPublic.ConvertObjToDecimal(dRow["totalmoney"]).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "freetype", dRow["ipinvoname"].ToString());
                            // Zero-padded to three digits; throws if sortcode_int is null, which
                            // the catch below turns into a message.
                            dwRep.SetItemString(insertIndex, "sortcode", Convert.ToInt32(dRow["sortcode_int"]).ToString("000"));
                            if (ItemCodeType == 0)
                            {
                                dwRep.SetItemString(insertIndex, "itemcode", dRow["itemopcode_chr"].ToString());
                            }
                            else
                            {
                                dwRep.SetItemString(insertIndex, "itemcode", dRow["itemcode_vchr"].ToString());
                            }
                            clsBihEveryDayBill_VO objValue;

                            // One domain call per distinct registration in this fill; later lines
                            // of the same patient reuse the cached VO.
                            if (this.hasTmp.ContainsKey(dRow["registerid_chr"]))
                            {
                                objValue = this.hasTmp[dRow["registerid_chr"]] as clsBihEveryDayBill_VO;
                            }
                            else
                            {
                                //取得科室及发票信息                     
                                lngRes = m_objDomain.m_lngRptEveryDayBill(dRow["registerid_chr"].ToString(), BillDate, out objValue); ;
                                this.hasTmp.Add(dRow["registerid_chr"], objValue);
                            }
                            // Limits the view to this registration so the distinct copy lists only
                            // its fee groups.
                            dtbResult.DefaultView.RowFilter = "registerid_chr = '" + dRow["registerid_chr"].ToString() + "'";
                            //修改组
                            string[] strTempt = new string[] { "groupid_chr", "groupname_chr" };
                            System.Data.DataTable dtResultGroup = dtbResult.DefaultView.ToTable(true, strTempt);
                            int count = dtResultGroup.Rows.Count;
                            for (int x = 0; x < count; x++)
                            {
                                decimal decValue = 0;
                                // Sums plain totalmoney per registration and group. discountflag
                                // and precent_dec are not applied here, unlike
                                // m_mthRptEveryDayBillEntry2.
                                decValue = clsPublic.ConvertObjToDecimal(dtbResult.Compute("Sum(totalmoney)", "registerid_chr = '" + dRow["registerid_chr"] + "' and groupid_chr = " + dtResultGroup.Rows[x]["groupid_chr"]));

                                dwRep.SetItemString(insertIndex, "t_c" + (dtResultGroup.Rows[x]["groupid_chr"]), dtResultGroup.Rows[x]["groupname_chr"].ToString());
                                // Column names follow the same pattern: group 0005 writes t_c0005
                                // and c0005.
                                dwRep.SetItemString(insertIndex, "c" + (dtResultGroup.Rows[x]["groupid_chr"]), decValue.ToString("0.00"));
                            }
                            // Clears the filter before the next row.
                            dtbResult.DefaultView.RowFilter = "1=1";

                            // Written after the group loop, so for groups 0001 to 0015 these fixed
                            // captions replace the query's group names.
                            dwRep.SetItemString(insertIndex, "t_c0001", "诊查费");
                            dwRep.SetItemString(insertIndex, "t_c0002", "治疗费");
                            dwRep.SetItemString(insertIndex, "t_c0003", "材料费");
                            dwRep.SetItemString(insertIndex, "t_c0004", "化验费");
                            dwRep.SetItemString(insertIndex, "t_c0005", "西药费");
                            dwRep.SetItemString(insertIndex, "t_c0006", "检查费");
                            dwRep.SetItemString(insertIndex, "t_c0007", "其他");
                            dwRep.SetItemString(insertIndex, "t_c0008", "血费");
                            dwRep.SetItemString(insertIndex, "t_c0009", "护理费");
                            dwRep.SetItemString(insertIndex, "t_c0010", "氧气费");
                            dwRep.SetItemString(insertIndex, "t_c0011", "中成药费");
                            dwRep.SetItemString(insertIndex, "t_c0012", "MRI");
                            dwRep.SetItemString(insertIndex, "t_c0013", "手术费");
                            dwRep.SetItemString(insertIndex, "t_c0014", "床位费");
                            dwRep.SetItemString(insertIndex, "t_c0015", "中草药费");
                            dwRep.SetItemString(insertIndex, "deptname", objValue.AreaName);
                            dwRep.SetItemString(insertIndex, "alltotal", clsPublic.ConvertObjToDecimal(objValue.AllTotal).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "prepay", clsPublic.ConvertObjToDecimal(objValue.PrePayMoney).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "cleartotal", clsPublic.ConvertObjToDecimal(objValue.ClearTotal).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "arrearagetotal", clsPublic.ConvertObjToDecimal(objValue.ArrearageTotal).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "paytype", objValue.m_strPayType);
                            dwRep.SetItemString(insertIndex, "startdate", BillDate + " 00:00:00");
                            dwRep.SetItemString(insertIndex, "enddate", BillDate + " 23:59:59");

                        }
                        #endregion
                        progressForm.m_mthSetContent("所有病人信息处理完毕，生成报表!");
                        progressForm.Refresh();
                        // There is no Sort call here, so the rows keep their insertion order.
                        // CalculateGroups then rebuilds the group breaks and totals.
                        dwRep.CalculateGroups();
                    }
                    else
                    {
                        int insertIndex = -1;
                        this.hasTmp = new Hashtable();

                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OBDATIX))
                        {
                            // As in m_mthRptEveryDayBillEntry2, the title uses the global
                            // hjalriria name, not HjalririaName.
                            dwRep.Modify("t_title.text='" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                        }

                        #region 生成数据
                        for (int i = 0; i < dtbResult.Rows.Count; i++)
                        {
                            insertIndex = dwRep.InsertRow(0);

                            dRow = dtbResult.Rows[i];
                            //报表
                            dwRep.SetItemString(insertIndex, "registerid", dRow["registerid_chr"].ToString());
                            progressForm.m_mthSetContent("当前处理病人: " + dRow["lastname_vchr"].ToString());
                            progressForm.Refresh();
                            dwRep.SetItemString(insertIndex, "lastname", dRow["lastname_vchr"].ToString());
                            dwRep.SetItemString(insertIndex, "chargedate", dRow["chargedate"].ToString());
                            dwRep.SetItemString(insertIndex, "inpatientid", dRow["inpatientid_chr"].ToString());
                            dwRep.SetItemString(insertIndex, "bedcode", dRow["code_chr"].ToString());

                            // Same item-name fallback as the tornevel branch.
                            if (dRow["chargeitemname_chr"] != System.DBNull.Value)
                            {
                                dwRep.SetItemString(insertIndex, "itemname", dRow["chargeitemname_chr"].ToString());
                            }
                            else
                            {
                                dwRep.SetItemString(insertIndex, "itemname", dRow["chargeitemname"].ToString());
                            }


                            dwRep.SetItemString(insertIndex, "spec", dRow["spec_vchr"].ToString());
                            dwRep.SetItemString(insertIndex, "unit", dRow["unit_vchr"].ToString());
                            dwRep.SetItemString(insertIndex, "price", clsPublic.ConvertObjToDecimal(dRow["unitprice_dec"]).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "des", dRow["des_vchr"].ToString());
                            dwRep.SetItemString(insertIndex, "amount", clsPublic.ConvertObjToDecimal(dRow["amount_dec"]).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "totalmoney", clsPublic.ConvertObjToDecimal(dRow["totalmoney"]).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "freetype", dRow["ipinvoname"].ToString());
                            dwRep.SetItemString(insertIndex, "sortcode", Convert.ToInt32(dRow["sortcode_int"]).ToString("000"));

                            if (ItemCodeType == 0)
                            {
                                dwRep.SetItemString(insertIndex, "itemcode", dRow["itemopcode_chr"].ToString());
                            }
                            else
                            {
                                dwRep.SetItemString(insertIndex, "itemcode", dRow["itemcode_vchr"].ToString());
                            }

                            clsBihEveryDayBill_VO objValue;

                            // Cached header lookup per registration.
                            if (this.hasTmp.ContainsKey(dRow["registerid_chr"]))
                            {
                                objValue = this.hasTmp[dRow["registerid_chr"]] as clsBihEveryDayBill_VO;
                            }
                            else
                            {
                                //取得科室及发票信息
                                lngRes = m_objDomain.m_lngRptEveryDayBill(dRow["registerid_chr"].ToString(), BillDate, out objValue);
                                this.hasTmp.Add(dRow["registerid_chr"], objValue);
                            }

                            dwRep.SetItemString(insertIndex, "deptname", objValue.AreaName);
                            dwRep.SetItemString(insertIndex, "alltotal", clsPublic.ConvertObjToDecimal(objValue.AllTotal).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "prepay", clsPublic.ConvertObjToDecimal(objValue.PrePayMoney).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "cleartotal", clsPublic.ConvertObjToDecimal(objValue.ClearTotal).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "arrearagetotal", clsPublic.ConvertObjToDecimal(objValue.ArrearageTotal).ToString("0.00"));
                            dwRep.SetItemString(insertIndex, "paytype", objValue.m_strPayType);
                            // Embeds the VO's admission count in a fixed caption, as in the other
                            // per-line fill.
                            dwRep.SetItemString(insertIndex, "inpatientcount", "第" + objValue.m_intInPatientCount.ToString() + "次入院");

                            // Under GD_KF the medical-insurance label is hidden. The Modify
                            // repeats on every row but has the same effect each time.
                            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.GD_KF)
                            {
                                //隐藏医保名称
                                dwRep.Modify("t_ybname.visible=0");
                            }

                            //显示入院日期
                            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.OBDATIX))
                            {
                                dwRep.SetItemString(insertIndex, "chargeactive_dat", dRow["chargeactive_dat"].ToString());
                            }
                        }
                        #endregion

                        progressForm.m_mthSetContent("所有病人信息处理完毕，生成报表!");
                        progressForm.Refresh();
                        // Inserts one empty row so the layout still renders when the loop added
                        // none.
                        if (dwRep.RowCount == 0)
                        {
                            dwRep.InsertRow(0);
                        }

                        dwRep.CalculateGroups();
                    }
                    // Redraw is restored only after all rows and group totals are in place.
                    dwRep.SetRedrawOn();
                    dwRep.Refresh();

                    progressForm.Visible = false;
                    progressForm.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the query or the fill is shown to the user and not rethrown,
                // so the caller cannot tell a failed fill from a successful one.
                clsMessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every path, including the early returns for an empty result.
                progressForm.Close();
            }
		}

		public void m_mthGetBedListByAreadID(string p_strAreadID, out DataTable dtBed)
		{
			// Passes straight through to the domain. The result code is discarded, so the caller
			// gets only whatever dtBed the domain sets.
			m_objDomain.m_lngGetBedNoByAreadID(p_strAreadID, out dtBed);
		
		}

		public DataTable m_dtbRptEveryDayBillPatientInHjalririaCount(string p_strInpatientId)
		{
			// This empty table is replaced by the out argument of the domain call. The result code
			// is not checked, so the caller receives whatever table the domain returns.
			DataTable dtbResult = new DataTable();
			long lngRes = m_objDomain.m_lngRptEveryDayBillPatientInHjalririaCount(p_strInpatientId,out dtbResult);

			return dtbResult;
		}
		/// <summary>
		/// 取得科室ID名称对照表
		/// </summary>
		/// <param name="p_strType"></param>
		/// <param name="p_dtResult"></param>
		public void m_mthGetArea(string p_strType, string p_strLoginID, out DataTable p_dtResult)
		{
			long lngRes = 0;

			// The result code is not checked. p_dtResult is exactly what the domain returns for
			// this type and login id.
			lngRes = m_objDomain.m_lngGetArea(p_strType, p_strLoginID, out p_dtResult);
		}
	}
}
