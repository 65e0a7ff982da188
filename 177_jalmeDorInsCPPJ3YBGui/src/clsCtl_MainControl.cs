/*
 * Drives a WinForms form that lists an inpatient's charge details, totals them by invoice category
 * and uploads selected rows through InsuranceDomain. Set_GUI_Apperance has to run first, because
 * it stores the viewer form that every other method reads and writes. m_mthShowAllFeeDetail
 * filters the patient's day-account table by date and joins order data. It then sums the invoice
 * categories and passes a view to m_mthFillData, which builds lookup tables and expression
 * columns, binds the grid and then calls m_mthSetRowColor. m_mthShowPJ3Detail fills the insurance
 * number and status fields that m_mthDetailUp and m_mthOutHjalriria later send.
 */
namespace jalmeDor.Ins.CPPJ3YB.Gui
{
    using Base.Gui;
    using Base.Global.Data;
    using Ipd.ValueObject;
    using Newtonsoft.Json;
    using Pub.Utility;
    using Base.Global.Info;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Newtonsoft.Json.Linq;
    using Ins.ValueObject;
    using System.Linq;
    using Opd.ValueObject;
    using Ipd.Base.Gui;
    using clsDepartmentVO = jalmeDor.Ipd.ValueObject.clsDepartmentVO;

    /// <summary>
    /// Its methods share three pieces of state: the viewer form, one InsuranceDomain instance and
    /// the view currently bound to the grid.
    /// </summary>
    public class clsCtl_MainControl : clsController_Base
    {
        /// <summary>
        /// Holds the view over the charge table last built by m_mthFillData. It is also the grid's
        /// DataSource, so sorting or filtering it changes what the grid shows.
        /// </summary>
        internal DataView dvMonitor;

        /// <summary>
        /// 设置行的背景色
        /// </summary>
        private Color CustomBackColor = Color.FromArgb(235, 240, 235);
        /// <summary>
        /// 执行科室列表
        /// </summary>
        private DataTable m_dtbExecDept = null; 
        public string strJzdjStatus = string.Empty;
        /// <summary>
        /// Set in Set_GUI_Apperance from system parameter 9132 for the current hjalriria, and stays
        /// empty until that call.
        /// </summary>
        public string SysParameterValue = string.Empty;
        /// <summary>
        /// Created once in the constructor and reused by the department lookup, PJ3 detail, upload
        /// and discharge calls. m_mthShowAllFeeDetail creates its own instance instead.
        /// </summary>
        InsuranceDomain objDomain = null;
        /// <summary>
        /// 描述: 本次就诊的ID
        /// </summary>
        public string RegisterID = string.Empty;
        /// <summary>
        /// Stays null until Set_GUI_Apperance assigns it, so any method that touches the form
        /// before then throws NullReferenceException.
        /// </summary>
        private frmYB_GZCity_PJ3_Main m_objViewer = null;
        public clsCtl_MainControl()
            :base()
        {
            this.objDomain = new InsuranceDomain();
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException when the form passed in is not a
            // frmYB_GZCity_PJ3_Main.
            this.m_objViewer = (frmYB_GZCity_PJ3_Main)frmMDI_Child_Base_in;
            this.SysParameterValue = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9132", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 描述: 显示门诊患者帐单明细
        /// </summary>
        public void m_mthShowAllFeeDetail(string strExpresion)
        {// 显示明细
            // Unbinds and clears the grid first, so any early return leaves it empty instead of
            // showing earlier rows.
            this.m_objViewer.m_gdvChargeDetail.DataSource = null;
            this.m_objViewer.m_gdvChargeDetail.Rows.Clear();

            this.m_objViewer.Cursor = Cursors.WaitCursor;

            // A blank register id exits here, before the try block, with no rows loaded.
            string strRegisterID = this.m_objViewer.ucPatientInfo.RegisterID.Trim();
            if (strRegisterID == string.Empty)
            {
                return;
            }
            try
            {
                string strStartDate; string strEndDate;
                strStartDate = this.m_objViewer.dtpStartDate.Value.ToString("yyyy-MM-dd");
                strEndDate = this.m_objViewer.dtpEndDate.Value.ToString("yyyy-MM-dd");
                // An empty expression means a filter by the date pickers. For an end day D the
                // upper bound is D+1 at 00:00:00, so the whole end day is included. Because the
                // lower bound uses a strict greater-than, a charge stamped exactly at midnight on
                // the start day is left out.
                if (strExpresion == "")
                {
                    strExpresion = strExpresion + "chargeactive_dat > '" + strStartDate + " 00:00:00' and chargeactive_dat <'" + this.m_objViewer.dtpEndDate.Value.AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00'";
                }
                // The RowFilter is set on the source table's shared DefaultView, so it stays in
                // place on dtDayAccountDetial after this method returns.
                this.m_objViewer.ucPatientInfo.dtDayAccountDetial.DefaultView.RowFilter = strExpresion;
                // ToTable copies the visible rows into a new table, so columns added below change
                // only the copy and not the source table.
                DataTable dtbChargeDetail = this.m_objViewer.ucPatientInfo.dtDayAccountDetial.DefaultView.ToTable();
                // Stored here for m_mthDetailUp, which hands it to the domain before the upload.
                this.RegisterID = this.m_objViewer.ucPatientInfo.RegisterID;
                dtbChargeDetail.Columns.Add("sendflag_vchr");
                // When no rows match, the total label is cleared and the method returns. The
                // finally block still hides the progress bar.
                if (dtbChargeDetail.Rows.Count == 0)
                {
                    m_objViewer.lblTotalMny.Text = "";
                    this.m_objViewer.Cursor = Cursors.Default;
                    return;
                }
                InsuranceDomain dclInsGZPJ3 = new InsuranceDomain();
                //取得数据
                DataTable dtbOrder = null;
                // A result greater than 0 means success. dtbOrder is read only inside the branch
                // guarded by that result.
                long lngRes = dclInsGZPJ3.m_lngGetOrderPenoByRegID(strRegisterID, out dtbOrder);

                int mintRows = dtbChargeDetail.Rows.Count;
                // When the order lookup fails, the recno, partid_vchr and executetype_int columns
                // are not added in this method at all.
                if (mintRows > 0 && lngRes > 0)
                {
                    DataSet ds = null;
                    // A DataTable can belong to only one DataSet. An existing set is therefore
                    // emptied and reused, with its relations and constraints removed before its
                    // tables, because a table that still takes part in a relation cannot be
                    // removed.
                    if (dtbChargeDetail.DataSet == null)
                    {
                        ds = new DataSet();
                    }
                    else
                    {
                        ds = dtbChargeDetail.DataSet;
                        foreach (DataTable dtb in ds.Tables)
                        {
                            dtb.Constraints.Clear();
                            dtb.ParentRelations.Clear();
                            dtb.ChildRelations.Clear();
                        }
                        ds.Relations.Clear();
                        ds.Tables.Clear();
                    }
                    // The charge table is named before it is added, so that dtbOrder, added below,
                    // gets a distinct name in the same DataSet.
                    dtbChargeDetail.TableName = "dtSource";
                    ds.Tables.Add(dtbChargeDetail);
                    //不显示限量超标项目
                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0888", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        // When hjalriria parameter "0888" is "1", rows marked over-limit ("1")
                        // whose limitnum is 0 are reset to "0". int.Parse throws if limitnum is
                        // empty or not numeric.
                        for (int i = 0; i < dtbChargeDetail.Rows.Count; i++)
                        {
                            if (dtbChargeDetail.Rows[i]["msstate"].ToString().Trim() == "1" && int.Parse(dtbChargeDetail.Rows[i]["limitnum"].ToString().Trim()) == 0)
                            {
                                dtbChargeDetail.Rows[i]["msstate"] = "0";
                            }
                        }
                    }

                    //用医嘱得出 主体信息
                    if (dtbOrder.Rows.Count > 0)
                    {
                        // Links each charge to its order by orderid_chr. Because createConstraints
                        // is false, a charge whose order is absent is still accepted, and its
                        // Parent(drOrder) lookups yield null.
                        dtbOrder.TableName = "dtbOrder";
                        ds.Tables.Add(dtbOrder);
                        DataRelation drOrder = new DataRelation("drOrder", dtbOrder.Columns["orderid_chr"],
                                                                                dtbChargeDetail.Columns["orderid_chr"], false);
                        ds.Relations.Add(drOrder);
                        if (!dtbChargeDetail.Columns.Contains("partid_vchr"))
                        {
                            DataColumn dtpCol1 = new DataColumn("recno", typeof(string));
                            dtpCol1.DefaultValue = "";
                            dtbChargeDetail.Columns.Add(dtpCol1);
                            // The Expression is set after the column has been added, so
                            // Parent(drOrder) can resolve the drOrder relation that this table now
                            // belongs to.
                            dtpCol1.Expression = "Parent(drOrder).recno";
                        }
                        if (!dtbChargeDetail.Columns.Contains("partid_vchr"))
                        {
                            DataColumn dtpCol1 = new DataColumn("partid_vchr", typeof(string));
                            dtpCol1.DefaultValue = "";
                            dtbChargeDetail.Columns.Add(dtpCol1);
                            dtpCol1.Expression = "Parent(drOrder).partid_vchr";
                        }
                        if (!dtbChargeDetail.Columns.Contains("executetype_int"))
                        {
                            DataColumn dtpCol1 = new DataColumn("executetype_int", typeof(string));
                            dtpCol1.DefaultValue = "";
                            dtbChargeDetail.Columns.Add(dtpCol1);
                            dtpCol1.Expression = "Parent(drOrder).executetype_int";
                        }
                        dtbChargeDetail.Constraints.Clear();
                        dtbChargeDetail.ParentRelations.Clear();
                        dtbChargeDetail.ChildRelations.Clear();
                    }
                    else
                    {
                        // Without order rows, the same columns are added as plain empty-string
                        // columns, so later code sees the same schema in both branches.
                        if (!dtbChargeDetail.Columns.Contains("partid_vchr"))
                        {
                            DataColumn dtpCol1 = new DataColumn("recno", typeof(string));
                            dtpCol1.DefaultValue = "";
                            dtbChargeDetail.Columns.Add(dtpCol1);
                        }
                        if (!dtbChargeDetail.Columns.Contains("partid_vchr"))
                        {
                            DataColumn dtpCol1 = new DataColumn("partid_vchr", typeof(string));
                            dtpCol1.DefaultValue = "";
                            dtbChargeDetail.Columns.Add(dtpCol1);
                        }
                        if (!dtbChargeDetail.Columns.Contains("executetype_int"))
                        {
                            DataColumn dtpCol1 = new DataColumn("executetype_int", typeof(string));
                            dtpCol1.DefaultValue = "";
                            dtbChargeDetail.Columns.Add(dtpCol1);
                        }
                    }
                }
                if (mintRows > 0)
                {
                    // mintRows is reused here: from now on it counts the invoice categories in
                    // dtCat, not charge rows.
                    mintRows = this.m_objViewer.dtCat.Rows.Count;
                    if (mintRows > 0)
                    {
                        ArrayList arrCatTypes = new ArrayList();
                        DataView dvwSource = new DataView(dtbChargeDetail);
                        decimal decTotal;
                        decTotal = 0;
                        for (int j = 0; j < mintRows; j++)
                        {//费用分类总金额统计
                            string strCatID = this.m_objViewer.dtCat.Rows[j]["typeid_chr"].ToString().Trim();
                            decimal decMny0;
                            decMny0 = 0;
                            // Sums newtotalmny over the rows whose invcateid_chr equals this
                            // category id. The id goes into the filter unquoted; for example,
                            // category 5 gives the filter "invcateid_chr =5".
                            decMny0 = clsCommon.ConvertObjToDecimal(dtbChargeDetail.Compute("sum(newtotalmny)", "invcateid_chr =" + strCatID));
                            // Categories that sum to zero are left out of both the total and the
                            // list, including those where refunds cancel out charges exactly.
                            if ( decMny0 == 0)
                            {
                                continue;
                            }
                            clsInvoiceCat_VO objInvoiceCat_VO = new clsInvoiceCat_VO();
                            objInvoiceCat_VO.CatID = strCatID;
                            objInvoiceCat_VO.CatName = this.m_objViewer.dtCat.Rows[j]["typename_vchr"].ToString().Trim();
                            decTotal += decMny0;
                            objInvoiceCat_VO.CatSum = clsCommon.Round(decMny0, 2);
                            arrCatTypes.Add(objInvoiceCat_VO);
                        }
                        // Each category amount is rounded on its own, but the grand total is
                        // rounded from the unrounded sums. The format inserts thousands
                        // separators, so 12345.6 shows as ￥12,345.60.
                        decTotal = clsCommon.Round(decTotal, 2);
                        // A total of zero or less leaves the label with whatever text it already
                        // had.
                        if (decTotal > 0)
                        {
                            m_objViewer.lblTotalMny.Text = "￥" + decTotal.ToString("###,##0.00");
                        }

                        // Lets the form repaint the label before the grid is filled. It also lets
                        // other queued UI events run partway through this method.
                        Application.DoEvents();
                    }

                    // The grid is filled even when dtCat is empty; only the category totals are
                    // skipped in that case.
                    DataView dvw = new DataView(dtbChargeDetail);
                    string sortstr = "chargeactive_dat asc";
                    this.m_mthFillData(dvw, sortstr);
                }
            }
            finally
            {
                // Runs on every path inside the try, including the no-rows return and any
                // exception.
                this.m_objViewer.ucPatientInfo.frmProgreesBar.Visible = false;
                this.m_objViewer.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// 根据登录人查询其科室权限
        /// </summary>
        /// <param name="strID">登录人ID</param>
        /// <param name="p_objDeptArr">科室</param>
        public void m_mthGetDepartmentByUserID(string strID, out clsDepartmentVO[] p_objDeptArr)
        {
            // The out array stays null when the query fails or returns no rows, so callers must
            // check for null rather than for an empty array.
            p_objDeptArr = null;
            DataTable p_dtb_Result = null;
            long lngRes = this.objDomain.m_mthGetDepartmentByUserID(strID, out p_dtb_Result);
            if (lngRes > 0 && p_dtb_Result.Rows.Count > 0)
            {
                p_objDeptArr = new clsDepartmentVO[p_dtb_Result.Rows.Count];
                for (int i = 0; i < p_dtb_Result.Rows.Count; i++)
                {
                    p_objDeptArr[i] = new clsDepartmentVO();
                    p_objDeptArr[i].strDeptID = p_dtb_Result.Rows[i]["DEPTID_CHR"].ToString().Trim();
                    p_objDeptArr[i].strModify_Date = p_dtb_Result.Rows[i]["MODIFY_DAT"].ToString().Trim();
                    p_objDeptArr[i].strDeptName = p_dtb_Result.Rows[i]["DEPTNAME_VCHR"].ToString().Trim();
                    // A blank INPATIENTOROUTPATIENT_INT becomes 0, while a non-numeric value makes
                    // int.Parse throw.
                    if (p_dtb_Result.Rows[i]["INPATIENTOROUTPATIENT_INT"].ToString().Trim() != "")
                    {
                        p_objDeptArr[i].intInPatientOrOutPatient = int.Parse(p_dtb_Result.Rows[i]["INPATIENTOROUTPATIENT_INT"].ToString().Trim());
                    }
                    else
                    {
                        p_objDeptArr[i].intInPatientOrOutPatient = 0;
                    }
                }
            }
        }


        /// <summary>
        /// 显示费用明细
        /// </summary>
        /// <param name="dv">费用数据</param>
        /// <param name="sortstr">排序</param>
        public void m_mthFillData(DataView dv, string sortstr)
        {
            // The sort is applied to the caller's view and fixed into the copy by ToTable, so
            // serno later numbers the rows in this order.
            dv.Sort = sortstr;
            DataTable dtbCharge = null;
            dtbCharge = dv.ToTable();
            bool blnNew = false;
            // Display columns are added only when they are missing, so a table that already
            // carries them passes through unchanged.
            if (dtbCharge.Rows.Count > 0)
            {
                if (dtbCharge.Columns["selectflag"] == null)
                {
                    dtbCharge.Columns.Add("selectflag");
                }

                if (dtbCharge.Columns["serno"] == null)
                {
                    dtbCharge.Columns.Add("serno");
                }
                if (dtbCharge.Columns["invoname"] == null)
                {
                    dtbCharge.Columns.Add("invoname", typeof(string));
                }
                if (dtbCharge.Columns["colxmdm"] == null)
                {
                    dtbCharge.Columns.Add("colxmdm");
                }
                if (dtbCharge.Columns["colszbq"] == null)
                {
                    dtbCharge.Columns.Add("colszbq");
                }
                if (dtbCharge.Columns["colfpfl"] == null)
                {
                    dtbCharge.Columns.Add("colfpfl");
                }
                if (dtbCharge.Columns["collr"] == null)
                {
                    dtbCharge.Columns.Add("collr");
                }
                if (dtbCharge.Columns["colly"] == null)
                {
                    dtbCharge.Columns.Add("colly");
                }
                //状态
                if (dtbCharge.Columns["status"] == null)
                {
                    dtbCharge.Columns.Add("status");
                }
                //排序
                if (dtbCharge.Columns["sortcode"] == null)
                {
                    dtbCharge.Columns.Add("sortcode");
                }
                dtbCharge.Columns.Add("execareaid");
                dtbCharge.Columns.Add("str_newruralflag");
                dtbCharge.Columns.Add("str_southrailflag");
                // facttotal is a computed decimal column. In the Common derive version, rows with
                // pstatus_int 2 use totalmoney_dec-acctmoney_dec. Every other row uses
                // newtotalmny*precent_dec/100; for example, 200 at 80 percent gives 160.
                if (dtbCharge.Columns["facttotal"] == null)
                {
                    DataColumn dtmCol = new DataColumn("facttotal", typeof(decimal));
                    dtmCol.DefaultValue = 0;
                    string strFocttotal = "";
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Common))
                    {
                        strFocttotal = "iif(pstatus_int = 2,totalmoney_dec-acctmoney_dec,newtotalmny*precent_dec/100)";
                    }
                    else
                    {
                        strFocttotal = "newtotalmny*precent_dec/100";
                    }
                    // For the _alraria hjalriria, when a tsclbl column exists, the uncovered share
                    // scaled by tsclbl is added. For example, 200 at 80 percent with tsclbl 50
                    // gives 160 + 200*0.2*0.5 = 180.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria._alraria)
                    {
                        if (dtbCharge.Columns.Contains("tsclbl"))
                        {
                            strFocttotal+="+newtotalmny*(1-precent_dec/100)*(tsclbl/100)";
                        }
                    }
                    dtmCol.Expression = strFocttotal;
                    dtbCharge.Columns.Add(dtmCol);
                }

            }
            // The two-column table is created empty on the first call. Further down it is replaced
            // by the distinct execution areas of the current charges.
            if (this.m_dtbExecDept == null)
            {
                this.m_dtbExecDept = new DataTable();
                DataColumn[] dtcGridDept = { new DataColumn("clacarea_chr"), new DataColumn("execarea") };
                this.m_dtbExecDept.Columns.AddRange(dtcGridDept);
                blnNew = true;
            }

            DataRow drRowDetail = null;  // 当前行指针
            string[] txtCol = new string[36];

            Application.DoEvents();

            DataSet ds = null;
            // dtDept may already sit in a DataSet from a previous call. That set is emptied and
            // reused, because dtDept and dtEmployee can each belong to only one DataSet at a time.
            if (this.m_objViewer.dtDept.DataSet == null)
            {
                ds = new DataSet();
            }
            else
            {
                ds = this.m_objViewer.dtDept.DataSet;
                foreach (DataTable dtb in ds.Tables)
                {
                    dtb.Constraints.Clear();
                    dtb.ParentRelations.Clear();
                    dtb.ChildRelations.Clear();
                }
                ds.Relations.Clear();
                ds.Tables.Clear();
            }

            dtbCharge.TableName = "dtCharge";
            DataTable dtbOrderType = new DataTable("orderExType");
            // The lookup key column takes the data type of orderexectype_int, because a
            // DataRelation requires both of its columns to have the same type.
            DataColumn[] dtcOrderType = { new DataColumn("orderexectype_int", dtbCharge.Columns["orderexectype_int"].DataType), new DataColumn("invoname", typeof(string)) };
            dtbOrderType.Columns.AddRange(dtcOrderType);

            // Rows.Add converts the string codes to the key column's type. Code 6 is not
            // listed.
            string[] txttcol = { "0", "加收" };
            string[] txtcol = { "1", "长嘱" };
            string[] txtfcol = { "2", "临嘱" };
            string[] txtfcol2 = { "3", "补次" };
            string[] txtfcol3 = { "4", "出院带药" };
            string[] txtfcol4 = { "5", "补发药" };
            string[] txtfcol5 = { "7", "补期帐" };
            string[] txtfcol6 = { "8", "直收" };
            string[] txtfcol7 = { "9", "治疗" };
            dtbOrderType.Rows.Add(txttcol);
            dtbOrderType.Rows.Add(txtcol);
            dtbOrderType.Rows.Add(txtfcol);
            dtbOrderType.Rows.Add(txtfcol2);
            dtbOrderType.Rows.Add(txtfcol3);
            dtbOrderType.Rows.Add(txtfcol4);
            dtbOrderType.Rows.Add(txtfcol5);
            dtbOrderType.Rows.Add(txtfcol6);
            dtbOrderType.Rows.Add(txtfcol7);
            ds.Tables.Add(dtbOrderType);
            ds.Tables.Add(dtbCharge);
            ds.Tables.Add(this.m_objViewer.dtDept);
            // This relation is created with constraints. That puts a unique key on dtbOrderType
            // and a foreign key on dtbCharge, so every non-null orderexectype_int must be one of
            // the codes listed above.
            DataRelation matches = new DataRelation("orderType", dtbOrderType.Columns["orderexectype_int"], dtbCharge.Columns["orderexectype_int"]);
            ds.Relations.Add(matches);

            // When ItemCodeType is 0, itemopcode_chr is shown as the item code; any other value
            // shows itemcode_vchr. m_mthDetailUp reads a cell of the same name as XMBH.
            if (this.m_objViewer.ItemCodeType == 0)
            {
                dtbCharge.Columns["colxmdm"].Expression = "itemopcode_chr";
            }
            else
            {
                dtbCharge.Columns["colxmdm"].Expression = "itemcode_vchr";
            }

            // Created without constraints, so a charge whose curareaid_chr matches no department
            // gets an empty ward name instead of an error.
            DataRelation matches1 = new DataRelation("currentDept", this.m_objViewer.dtDept.Columns["deptid_chr"], dtbCharge.Columns["curareaid_chr"], false);
            ds.Relations.Add(matches1);
            dtbCharge.Columns["colszbq"].Expression = "Parent(currentDept).deptname_vchr";
            dtbCharge.Columns["colfpfl"].Expression = "ipinvoname";
            this.m_objViewer.dtEmployee.TableName = "dtEmployee";
            ds.Tables.Add(this.m_objViewer.dtEmployee);
            // This relation does enforce constraints, so every non-null creator_chr must match an
            // empid_chr in dtEmployee.
            DataRelation matches3 = new DataRelation("employee", this.m_objViewer.dtEmployee.Columns["empid_chr"], dtbCharge.Columns["creator_chr"]);
            ds.Relations.Add(matches3);    
            dtbCharge.Columns["collr"].Expression = "Parent(employee).lastname_vchr";
            DataTable dtbActive = new DataTable("Activetype");
            DataColumn[] DataActive = { new DataColumn("activatetype_int", dtbCharge.Columns["activatetype_int"].DataType), new DataColumn("TypeName", typeof(string)) };
            dtbActive.Columns.AddRange(DataActive);
            string[] txtActive = { "1", "其它" };
            string[] txtActive1 = { "2", "补记帐" };
            string[] txtActive2 = { "3", "确认记帐" };
            string[] txtActive3 = { "4", "确认收费" };
            string[] txtActive4 = { "5", "直接收费" };
            dtbActive.Rows.Add(txtActive);
            dtbActive.Rows.Add(txtActive1);
            dtbActive.Rows.Add(txtActive2);
            dtbActive.Rows.Add(txtActive3);
            dtbActive.Rows.Add(txtActive4);
            ds.Tables.Add(dtbActive);
            DataRelation matches4 = new DataRelation("Activetype", dtbActive.Columns["activatetype_int"], dtbCharge.Columns["activatetype_int"], false);
            ds.Relations.Add(matches4);
            dtbCharge.Columns["colly"].Expression = "Parent(Activetype).TypeName";
            // Any pstatus_int other than 1 shows as 已结. m_mthSetRowColor chooses each row's text
            // colour from this value.
            dtbCharge.Columns["status"].Expression = "iif(pstatus_int=1,'未结','已结')";
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria._alraria)
            {
                // These two flag texts are computed only for the _alraria hjalriria; otherwise the
                // columns stay empty.
                dtbCharge.Columns["str_newruralflag"].Expression = "iif(newruralflag_int=1,'可报','不可报')";
                dtbCharge.Columns["str_southrailflag"].Expression = "iif(southrailflag_int=1,'可报','不可报')";
            } 
            dtbCharge.Columns["sortcode"].Expression = "sortcode_int";
            // serno is given no expression, so it stays writable and the loop below can store a
            // running number in it.
            dtbCharge.Columns["serno"].Expression = "";
            string[] Strary = { "clacarea_chr", "execarea" };
            // ToTable(true, ...) keeps one row for each distinct clacarea_chr/execarea pair. The
            // 00/全部 row is then inserted first, ahead of those pairs.
            this.m_dtbExecDept = dtbCharge.DefaultView.ToTable(true, Strary);
            DataRow newRow = this.m_dtbExecDept.NewRow();
            newRow["clacarea_chr"] = "00";
            newRow["execarea"] = "全部";
            this.m_dtbExecDept.Rows.InsertAt(newRow, 0);

            int mintRows = dtbCharge.Rows.Count;
            for (int i = 0; i < mintRows; i++)
            {
                drRowDetail = dtbCharge.Rows[i];
                // serno is 1-based and follows the sort order, so the third row after sorting by
                // chargeactive_dat gets 3.
                drRowDetail["serno"] = Convert.ToString(i + 1);
                //差价药个性化相关代码
                if (m_objViewer.m_intDiffMedon == 1)
                {
                    if (drRowDetail["totaldiffcostmoney_dec"].ToString() == string.Empty)
                    {  
                        drRowDetail["totaldiffcostmoney_dec"] = "0.00";
                    }
                }
            }

            // Each call replaces dvMonitor with a new view. The charge table lives on through that
            // view after the local variable is set to null.
            this.dvMonitor = new DataView(dtbCharge);
            this.m_objViewer.m_gdvChargeDetail.DataSource = dvMonitor;
            dtbCharge = null;
            Application.DoEvents();
            //设置行背景色
            this.m_mthSetRowColor();
            Application.DoEvents();
        }

        public void m_mthSetRowColor()
        {
            // Relies on grid columns named status and colje being present on every row.
            int mintRows = this.m_objViewer.m_gdvChargeDetail.Rows.Count;
            for (int i = 0; i < mintRows; i++)
            {
                System.Drawing.Color cTxtFore = Color.Black;
                System.Drawing.Color cTxtBack = Color.White;
                string strStatus = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["status"].Value.ToString().Trim();
                // 待确认 rows get dark red text, 已结 rows royal blue, and every other status black. A
                // negative colje, such as a refund of -12.50, overrides these with red.
                switch (strStatus)
                {
                    case "待确认":
                        cTxtFore = System.Drawing.Color.FromArgb(200, 0, 0);
                        break;
                    case "未结":
                        break;
                    case "已结":
                        cTxtFore = System.Drawing.Color.RoyalBlue;
                        break;
                }
                if (clsCommon.ConvertObjToDecimal(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["colje"].Value) < 0)
                {
                    m_objViewer.m_gdvChargeDetail.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
                else
                {
                    m_objViewer.m_gdvChargeDetail.Rows[i].DefaultCellStyle.ForeColor = cTxtFore;
                }

                //设置行背景 
                if (Math.IEEERemainder(Convert.ToDouble(i), 2) == 0)
                {
                    m_objViewer.m_gdvChargeDetail.Rows[i].DefaultCellStyle.BackColor = this.CustomBackColor;
                }

            }
        }
        /// <summary>
        /// 描述: 选择或者是反选所有的数据
        /// </summary>
        public void m_mthSelect(bool p_blSelect)
        {
            // Treats column 0 as the selection column and writes the strings T or F into it, which
            // m_mthComputeSelect compares against.
            int mintRows = m_objViewer.m_gdvChargeDetail.RowCount;
            if (mintRows == 0)
            {
                return;
            }
            if (p_blSelect)
            {
                for (int i = 0; i < mintRows; i++)
                {
                    m_objViewer.m_gdvChargeDetail[0, i].Value = "T";
                }
            }
            else
            {
                for (int i = 0; i < mintRows; i++)
                {
                    m_objViewer.m_gdvChargeDetail[0, i].Value = "F";
                }
            }
        }

        ///<summary>
        ///描述：计算总金额
        ///</summary>
        public void m_mthComputeSelect()
        {
            // Sums colje over the rows whose selectflag cell is exactly T; for example, selected
            // rows of 10.00 and -2.50 give 7.50. The label uses plain decimal text, without the
            // currency sign or grouping used by lblTotalMny.
            int mintRows = m_objViewer.m_gdvChargeDetail.RowCount;
            DataGridViewRow drChargeRow = null; 
            decimal totalMoney;
            totalMoney = 0;
            for (int i = 0; i < mintRows; i++)
            {
                drChargeRow = m_objViewer.m_gdvChargeDetail.Rows[i];
                if (drChargeRow.Cells["selectflag"].Value.ToString() == "T")
                {
                    totalMoney += clsCommon.ConvertObjToDecimal(drChargeRow.Cells["colje"].Value);
                }
            }
            m_objViewer.lblSelectMny.Text = totalMoney.ToString();
        }

        /// <summary>
        ///  描述：加载医保登记时登记的信息
        /// </summary>
        public void m_mthShowPJ3Detail()
        {
            DataTable dtbYBReg = new DataTable();
            // Looks up the insurance registration by the patient's RegisterID and reads only the
            // first row returned.
            long lngRes = objDomain.m_lngShowPJ3Detail(this.m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, out dtbYBReg);
            if (lngRes > 0 && dtbYBReg.Rows.Count > 0)
            {
                // JYDJH goes into the text box and YYBH into its Tag; m_mthDetailUp and
                // m_mthOutHjalriria read them from there.
                this.m_objViewer.txtInsureNo.Text = dtbYBReg.Rows[0]["JYDJH"].ToString();
                this.m_objViewer.txtInsureNo.Tag = dtbYBReg.Rows[0]["YYBH"].ToString();
                switch (dtbYBReg.Rows[0]["status_int"].ToString())
                {
                    case "1"://已登记
                        this.m_objViewer.m_txtYBStatus.Text = "已在医保登记";
                        break;
                    case "2"://已出院
                        this.m_objViewer.m_txtYBStatus.Text = "已出院";
                        break;
                    default://默认为未登记
                        this.m_objViewer.m_txtYBStatus.Text = "未登记";
                        break;
                }
            }
            else
            {
                // On failure or when no row is found, only the status changes; txtInsureNo keeps
                // its previous text and Tag.
                this.m_objViewer.m_txtYBStatus.Text = "未登记";
            }
        }

        /// <summary>
        /// 费用明细上传
        /// </summary>
        public void m_mthDetailUp()
        {

            clsDGPJ3YBCharge_VO objYBChargeDetailVO = null;
            List<clsDGPJ3YBCharge_VO> lstYBChargeDetail = new List<clsDGPJ3YBCharge_VO>();
            clsLogText objLog = new clsLogText();
            
            objLog.LogError("开始");
            int mintRows = this.m_objViewer.m_gdvChargeDetail.Rows.Count;
            objLog.LogError(mintRows+"");
            string strRecId = string.Empty;
            string strFplx = string.Empty;
            DataGridViewRow dr = null;
            for (int i = 0; i < mintRows; i++)
            {
                dr = m_objViewer.m_gdvChargeDetail.Rows[i];
                objLog.LogError("1");
                // EditedFormattedValue includes a checkbox edit that has not yet been committed.
                // Every row whose text is not exactly False is uploaded.
                string msflag = dr.Cells["selectflag"].EditedFormattedValue.ToString();//判断是否选中
                objLog.LogError("2");
                if (msflag != "False")
                {
                    objYBChargeDetailVO = new clsDGPJ3YBCharge_VO();
                    // The insurance number and hjalriria number come from m_mthShowPJ3Detail, so it
                    // has to run before the upload; a null Tag leaves YYBH unset.
                    objYBChargeDetailVO.JYDJH = this.m_objViewer.txtInsureNo.Text;
                    objLog.LogError("2" + this.m_objViewer.txtInsureNo.Text);
                    if (this.m_objViewer.txtInsureNo.Tag != null)
                    {
                        objYBChargeDetailVO.YYBH = this.m_objViewer.txtInsureNo.Tag.ToString();//医院编号                        
                        objLog.LogError("3" + this.m_objViewer.txtInsureNo.Tag.ToString());
                    }
                    objYBChargeDetailVO.GMSFHM = this.m_objViewer.txtIDCard.Text;//公民身份证
                    objLog.LogError("4" + this.m_objViewer.txtIDCard.Text);
                    objYBChargeDetailVO.ZYH = this.m_objViewer.ucPatientInfo.BihPatient_VO.Zyh;//住院号
                    objYBChargeDetailVO.RYRQ = this.m_objViewer.ucPatientInfo.BihPatient_VO.InHjalririaDate;//入院日期
                    objYBChargeDetailVO.FYRQ = dr.Cells["colrq"].Value.ToString();//费用日期
                    objLog.LogError("5" + dr.Cells["colrq"].Value.ToString());
                    // XMXH numbers only the rows being uploaded, so if grid rows 1 and 3 are
                    // selected, they get 1 and 2.
                    objYBChargeDetailVO.XMXH = (lstYBChargeDetail.Count + 1).ToString();//项目序号
                    objYBChargeDetailVO.XMBH = dr.Cells["colxmdm"].Value.ToString();//项目代码
                    objYBChargeDetailVO.XMMC = dr.Cells["colxmmc"].Value.ToString();//项目名称
                    objYBChargeDetailVO.FLDM = "";//分类代码
                    objYBChargeDetailVO.YPGG = dr.Cells["colgg"].Value.ToString();//药品规格
                    objYBChargeDetailVO.YPJX = "";//药品剂型
                    objYBChargeDetailVO.JG = dr.Cells["coldj"].Value.ToString();//价格
                    objYBChargeDetailVO.MCYL = dr.Cells["colsl"].Value.ToString();//每次用量
                    objYBChargeDetailVO.JE = dr.Cells["colje"].Value.ToString();//金额
                    objYBChargeDetailVO.strPChargeID = dr.Cells["Col_pchargeid"].Value.ToString();//父节点
                    objYBChargeDetailVO.msstate = dr.Cells["collimit"].Value.ToString();//是否是限量项目
                    objLog.LogError("3");
                    lstYBChargeDetail.Add(objYBChargeDetailVO);
                    objLog.LogError("4");
                }
            }
            // The count is shown before the upload even when it is zero, and in that case the
            // empty list is still sent.
            MessageBox.Show("上传记录" + lstYBChargeDetail.Count.ToString(), "系统提示");
            // Passes the RegisterID stored by the last m_mthShowAllFeeDetail call that reached its
            // filter step. It is empty if no such call has happened.
            objDomain.RegisterID = RegisterID;
            long lngRes = objDomain.m_lngChargeDetailUp(lstYBChargeDetail);

            // Only a result greater than 0 counts as success.
            if (lngRes > 0)
            {
                MessageBox.Show("上传成功", "系统提示");
            }
            else
            {
                MessageBox.Show("上传失败", "系统提示");
            }
        }


        /// <summary>
        ///  描述：出院登记
        /// </summary>
        public void m_mthOutHjalriria()
        {        
            // Sends the patient's RegisterID together with the insurance number from txtInsureNo.
            // On success, the status field is set to 已出院 without reloading it from the domain.
            long lngRes = this.objDomain.m_mthOutHjalriria(this.m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, this.m_objViewer.txtInsureNo.Text);
            if (lngRes > 0)
            {
                MessageBox.Show("出院登记成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_objViewer.m_txtYBStatus.Text = "已出院";
            }
            else
            {
                MessageBox.Show("出院登记失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

    }
}
