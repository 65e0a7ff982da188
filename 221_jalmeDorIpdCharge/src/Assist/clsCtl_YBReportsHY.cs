/*
 * Builds a printable report of the charges a patient pays personally after discharge settlement,
 * split into bed and check-fee items and other items. m_mthInit loads the account IDs, two
 * category lists and a settings table, and both queries depend on that state. Each query fetches
 * patient and charge rows through the domain object and filters them by category into two new
 * tables. It computes a per-row amount for each table and fills header texts and two child
 * DataWindows. The parameterless query draws on the viewer's DataWindow; the overload builds its
 * own DataWindow, calls m_mthInit itself and prints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;

using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Charge.Assist
{    
    /// <summary>
    /// Controller that links the frmYBReports_HY viewer to clsDcl_YBReportHY. Fields set by
    /// m_mthInit are read by both query methods, so m_mthInit has to run first.
    /// </summary>
    public class clsCtl_YBReportsHY : clsController_Base
    {
        /// <summary>
        /// Created in the constructor and used for both database queries, so it is never null once
        /// the object exists.
        /// </summary>
        private clsDcl_YBReportHY m_objDomain;
        private frmYBReports_HY m_objViewer;        
        /// <summary>
        /// Left empty on success or when no inpatient ID is given, and set to a failure or
        /// not-settled message otherwise; callers read it after a query to decide what to show.
        /// </summary>
        internal string m_strQueryMessage;

        /// <summary>
        /// Account IDs passed to both domain queries, so they limit the settings rows and the
        /// charge rows loaded.
        /// </summary>
        private string[] m_strYBPayIDArr;      
        /// <summary>
        /// Category IDs taken from parameter 3015 and split on ';'. The query methods join them
        /// into an invcateid_chr filter that selects bed-fee rows.
        /// </summary>
        private List<string> m_lstBedArr;
        /// <summary>
        /// Category IDs taken from parameter 3067 and split on ';'. In the query methods they
        /// select the rows priced by the check-fee rule.
        /// </summary>
        private List<string> m_lstCheckedArr;
        /// <summary>
        /// Settings rows keyed by paytypeid_chr that supply bedfloorlevel_int and
        /// checkfloorlevel_int, the floors used in the pricing rules.
        /// </summary>
        private DataTable m_dtYBSetting;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException for any other form type. The viewer is stored
            // before the base call so m_objViewer is ready for later queries.
            this.m_objViewer = (frmYBReports_HY)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }      

        public clsCtl_YBReportsHY()
        {            
            // Only the domain object is created here; the ID arrays, category lists and settings
            // stay null until m_mthInit runs.
            this.m_objDomain = new clsDcl_YBReportHY();
        }
        
        /// <summary>
        /// Loads the shared state read by both queries. It must run before the parameterless
        /// m_mthQuery, because that method calls Select on m_dtYBSetting without a null check.
        /// </summary>
        internal void m_mthInit()
        {
            System.Collections.ArrayList arrListYBPayID = clsIpdPublic.m_mthGetYBPayID();
            m_strYBPayIDArr = (string[])arrListYBPayID.ToArray(typeof(string));//从系统配置：医保账户中获取

            // Both parameter reads use the current m_OblGlobalHjalriria ID, so the category lists
            // follow that global value.
            m_lstBedArr = clsBIHPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3015", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");//床位              
            m_lstCheckedArr = clsBIHPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3067", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");//药品

            // The settings are queried for the same account IDs used later for the charge rows. A
            // patient whose paytypeid_chr has no match falls back to the default floors.
            m_objDomain.m_lngQueryYBSettingInfo(m_strYBPayIDArr ,out m_dtYBSetting);
        }

        /// <summary>
        /// Fills the viewer's DataWindow for the inpatient ID typed in m_txtInHosID. Every failure
        /// is reported through m_strQueryMessage and not thrown.
        /// </summary>
        internal void m_mthQuery()
        {
            DataWindowControl objDWClient = m_objViewer.m_dwControl;
            // The main DataWindow and both children are reset before the ID is checked, so an
            // empty ID leaves a blank report and no message.
            objDWClient.Reset();
            DataWindowChild objDWMedList = objDWClient.GetChild("dw_1"); 
            DataWindowChild objDWCheckList = objDWClient.GetChild("dw_2");
            objDWMedList.Reset();
            objDWCheckList.Reset();

            this.m_strQueryMessage = "";
            string strInHosID = m_objViewer.m_txtInHosID.Text.Trim();
            if (string.IsNullOrEmpty(strInHosID)) { return; }

            DataTable dtInpatientInfo = null;            
            DataTable dtInformation = null;

            try
            {                
                // A domain result of zero or less counts as failure. dtInpatientInfo is read only
                // after this check.
                if (m_objDomain.m_lngQuerySelfCostSignTableInfo(strInHosID, m_strYBPayIDArr ,out dtInpatientInfo , out dtInformation) <= 0)
                {
                    this.m_strQueryMessage = "操作失败！";
                    return;
                }
                // An empty charge table sets the not-settled message and stops before any table or
                // header is built.
                if (dtInformation == null || dtInformation.Rows.Count <= 0)
                {
                    m_strQueryMessage = "此病人未出院结算！"; 
                    return;
                }

                DataTable dtMedList = null;
                DataTable dtCheckList = null;                
                dtCheckList = new DataTable();
                // Every column is a string, so amounts and percentages are formatted as text
                // before they reach the report.
                DataColumn[] dcs = new DataColumn[] {
                                                    new DataColumn("checkitem" ,typeof(string)) , 
                                                    new DataColumn("chargenorm",typeof(string)) ,
                                                    new DataColumn("times"      ,typeof(string)) ,
                                                    new DataColumn("discount" ,typeof(string)) ,
                                                    new DataColumn("remarks"    ,typeof(string)) , 
                                                    new DataColumn("doctor"     ,typeof(string)) ,
                                                    new DataColumn("outhjalririatime"      ,typeof(string))                                                  
                                                  };
                dtCheckList.Columns.AddRange(dcs);

                dtMedList = new DataTable();
                dcs = new DataColumn[]{
                                       new DataColumn("medicine",typeof(string)),
                                       new DataColumn("price",typeof(string)),
                                       new DataColumn("unit",typeof(string)) ,
                                       new DataColumn("dosage",typeof(string)) ,
                                       new DataColumn("discount",typeof(string)) ,
                                       new DataColumn("remark",typeof(string)) ,
                                       new DataColumn("doctor",typeof(string)),
                                       new DataColumn("outhjalririatime",typeof(string))
                                      };
                dtMedList.Columns.AddRange(dcs);

                #region 设置获取病床费检查费项目条件
                //设置获取病床费项目条件
                string strWhereBedStr = "";
                // Builds an OR chain of equality tests. For bed list ["A","B"] the filter is
                // "invcateid_chr = 'A' or invcateid_chr = 'B'". An empty or null list leaves the
                // string empty, and the bed section is then skipped.
                if (m_lstBedArr != null && m_lstBedArr.Count > 0)
                {
                    strWhereBedStr = "invcateid_chr = '" + m_lstBedArr[0] + "'";
                    for (int i = 1; i < m_lstBedArr.Count; i++)
                    { strWhereBedStr = strWhereBedStr + " or invcateid_chr = '" + m_lstBedArr[i] + "'"; }
                }

                //设置获取检查费项目条件                
                string strWhereCheckStr = "";
                // Same OR chain as for the bed list, built from m_lstCheckedArr.
                if (m_lstCheckedArr != null && m_lstCheckedArr.Count > 0)
                {
                    strWhereCheckStr = "invcateid_chr = '" + m_lstCheckedArr[0] + "'";
                    for (int i = 1; i < m_lstCheckedArr.Count; i++)
                    { strWhereCheckStr = strWhereCheckStr + " or invcateid_chr = '" + m_lstCheckedArr[i] + "'"; }
                }
                #endregion

                //过滤项目
                DataView dvFilterItem = null;
                // Only the first inpatient row is used. An empty table throws here, and the catch
                // below turns that into a failure message.
                string strPayTypeID = dtInpatientInfo.Rows[0]["paytypeid_chr"].ToString().Trim(); //医保账户编码
                // A DBNull discharge date gives an empty string. Any other value is formatted as
                // yyyy-MM-dd and copied into each output row.
                string strOutHosTime = dtInpatientInfo.Rows[0]["outhjalriria_dat"] != DBNull.Value ? Convert.ToDateTime(dtInpatientInfo.Rows[0]["outhjalriria_dat"]).ToString("yyyy-MM-dd") : ""; //出院时间 

                DataRow[] drSelect = null;
                decimal decBedFloorLevel = 0.0m; //病床费下限 
                decimal decCheckFloorLevel = 0.0m;  //检查费下限
                // Only the first matching settings row is used. TryParse leaves a floor at 0 when
                // its value is missing or not a number.
                drSelect = m_dtYBSetting.Select("paytypeid_chr = '" + strPayTypeID + "'");
                if (drSelect != null && drSelect.Length > 0)
                {
                    decimal.TryParse(drSelect[0]["bedfloorlevel_int"].ToString().Trim(), out decBedFloorLevel);
                    decimal.TryParse(drSelect[0]["checkfloorlevel_int"].ToString().Trim(), out decCheckFloorLevel);
                }
                // A floor of zero or less from either cause is replaced by 45 for beds and 300 for
                // checks.
                if (decBedFloorLevel <= 0.0m) { decBedFloorLevel = 45.0m; } 
                if (decCheckFloorLevel <= 0.0m) { decCheckFloorLevel = 300.0m; }
                DataRow drNew = null;
                DataRowView drView = null;
                decimal decChargeNorm = 0.0m; //开支范围

                //获取病床费
                if (!string.IsNullOrEmpty(strWhereBedStr))
                {
                    // The bed filter is wrapped in parentheses so the OR chain binds before the
                    // price test. Only bed rows priced above the bed floor reach the check list.
                    dvFilterItem = new DataView(dtInformation, "(" + strWhereBedStr + ") and unitprice_dec > " + decBedFloorLevel.ToString(), "", DataViewRowState.CurrentRows);
                    if (dvFilterItem.Count > 0)
                    {
                        for (int i = 0; i < dvFilterItem.Count; i++)
                        {
                            drView = dvFilterItem[i];
                            drNew = dtCheckList.NewRow();
                            drNew["checkitem"] = drView["chargeitemname_chr"].ToString().Trim();

                            decimal.TryParse(drView["unitprice_dec"].ToString(), out decChargeNorm);
                            // The amount is the price above the floor. With price 60 and floor 45,
                            // chargenorm is "15".
                            decChargeNorm = decChargeNorm - decBedFloorLevel;
                            drNew["chargenorm"] = decChargeNorm.ToString();

                            drNew["times"] = drView["times"].ToString();
                            // discount_dec is shown as a percentage; a value of 20 is shown as
                            // "20%".
                            drNew["discount"] = drView["discount_dec"].ToString() + "%";
                            drNew["remarks"] =  "";
                            drNew["doctor"] = "";
                            drNew["outhjalririatime"] = strOutHosTime ;

                            dtCheckList.Rows.Add(drNew);
                        }
                    }
                }

                //获取检查费
                decimal decPersonPayScale = 0.0m; //个人自付比例
                if (!string.IsNullOrEmpty(strWhereCheckStr))
                {
                    // Rows from the check categories have no price test in the filter. Their
                    // amount depends on the floor comparison below.
                    dvFilterItem = new DataView(dtInformation, strWhereCheckStr, "", DataViewRowState.CurrentRows);
                    if (dvFilterItem.Count > 0)
                    {
                        for (int i = 0; i < dvFilterItem.Count; i++)
                        {
                            drView = dvFilterItem[i];
                            drNew = dtCheckList.NewRow();
                            drNew["checkitem"] = drView["chargeitemname_chr"].ToString().Trim();

                            decimal.TryParse(drView["discount_dec"].ToString(), out decPersonPayScale);

                            decimal.TryParse(drView["unitprice_dec"].ToString(), out decChargeNorm);
                            // The comparison is inclusive. With floor 300, a price of 300 or more
                            // is scaled, and a price below it is listed unchanged.
                            if (decChargeNorm >= decCheckFloorLevel)//开支范围大于方额控制的金额 
                            {
                                // Scales by the discount as a percentage. With price 400 and
                                // discount 20, chargenorm is 400 × 20 / 100 = 80.
                                decChargeNorm = decChargeNorm * decPersonPayScale / 100;
                            }
                            
                            drNew["chargenorm"] =  decChargeNorm.ToString();
                            drNew["times"] = drView["times"].ToString();
                            drNew["discount"] = drView["discount_dec"].ToString() + "%";
                            drNew["remarks"] = "";
                            drNew["doctor"] = "";
                            drNew["outhjalririatime"] = strOutHosTime;

                            dtCheckList.Rows.Add(drNew);
                        }
                    }
                }
                
                //获取药品
                string strWhere = "";
                // Turns each equality chain into a NOT IN style chain so the medicine list gets
                // every row that falls in neither category list. For example, ["A","B"] becomes
                // "invcateid_chr <> 'A' and invcateid_chr <> 'B'".
                if (!string.IsNullOrEmpty(strWhereBedStr))
                {
                    strWhereBedStr = strWhereBedStr.Replace("=", "<>");
                    strWhereBedStr = strWhereBedStr.Replace("or", "and");
                    strWhere = strWhereBedStr;
                }
                // When both lists are non-empty, their negated chains are joined with "and". A row
                // must then be outside both lists to be listed.
                if (!string.IsNullOrEmpty(strWhereCheckStr))
                {
                    strWhereCheckStr = strWhereCheckStr.Replace("=", "<>");
                    strWhereCheckStr = strWhereCheckStr.Replace("or", "and");
                    if (string.IsNullOrEmpty(strWhere)) { strWhere = strWhereCheckStr; }
                    else
                    { strWhere = strWhere + " and " + strWhereCheckStr; }
                }

                // If both lists are empty, strWhere stays empty and the DataView applies no
                // filter, so every charge row goes into the medicine list.
                dvFilterItem = new DataView(dtInformation, strWhere, "", DataViewRowState.CurrentRows);
                if (dvFilterItem.Count > 0)
                {
                    decPersonPayScale = 0.0m;
                    for (int i = 0; i < dvFilterItem.Count; i++)
                    {
                        drView = dvFilterItem[i];
                        drNew = dtMedList.NewRow();

                        drNew["medicine"] = drView["chargeitemname_chr"].ToString().Trim();

                        decimal.TryParse(drView["unitprice_dec"].ToString(), out decChargeNorm); //单价
                        decimal.TryParse(drView["discount_dec"].ToString(), out decPersonPayScale); //个人支付比例
                        // Every medicine row is scaled by its discount percentage, with no floor.
                        // With price 10 and discount 30, price is "3".
                        decChargeNorm = decChargeNorm * decPersonPayScale / 100; //个人支付价格

                        drNew["price"] = decChargeNorm.ToString();
                        drNew["unit"] = drView["unit_vchr"].ToString().Trim();                        
                        drNew["dosage"] = drView["times"].ToString();
                        drNew["discount"] = drView["discount_dec"].ToString() + "%";
                        drNew["remark"] = "";
                        drNew["doctor"] = "";//医师签名
                        drNew["outhjalririatime"] = strOutHosTime;

                        dtMedList.Rows.Add(drNew);
                    }
                }
                //给报表赋值
                objDWClient.SetRedrawOff();
                // The inpatient row is reused for the header fields.
                drNew = dtInpatientInfo.Rows[0];
                // Each header text goes into the DataWindow's Modify syntax as a single-quoted
                // literal.
                objDWClient.Modify("t_hjalririaname.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                objDWClient.Modify("t_patientname.text = '" + drNew["lastname_vchr"].ToString().Trim() + "'");
                objDWClient.Modify("t_sex.text = '" + drNew["sex_chr"].ToString().Trim() + "'");

                string strStrDateTime = drNew["birth_dat"].ToString();
                 DateTime dt = DateTime.Now;
                // The age is computed against the admission date taken from inpatient_dat.
                DateTime.TryParse(drNew["inpatient_dat"].ToString(), out dt);
                
                // Passes the birth date as its raw string together with the global m_enmHjalriria
                // value.
                string sAge = clsCalculateAge.m_strCalAge(strStrDateTime, dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                objDWClient.Modify("t_age.text = '" + sAge + "'");
                objDWClient.Modify("t_section.text = '" + drNew["outdeptname"].ToString().Trim() + "'");

                objDWClient.Modify("t_inhjalririanulber.text = '" + drNew["inpatientid_chr"].ToString().Trim() + "'");
                objDWClient.Modify("t_sickonumber.text = '" + drNew["insuranceid_vchr"].ToString().Trim() + "'");
                objDWClient.Modify("t_idcardnumber.text = '" + drNew["idcard_chr"].ToString().Trim() + "'");
                objDWClient.Modify("t_clinicaldiagnosis.text = '" + drNew["diagnose_vchr"].ToString().Trim() + "'");

                // Each built table is handed to RetrieveExt with its child: medicines to dw_1,
                // check items to dw_2.
                clsDataTableExtensions.RetrieveExt(objDWMedList, dtMedList);
                clsDataTableExtensions.RetrieveExt(objDWCheckList, dtCheckList);
                // Repainting stays off while the header and both children change and is switched
                // back on only after that. A Refresh then repaints the report once.
                objDWClient.SetRedrawOn();
                objDWClient.Refresh();
            }
            catch (Exception exc)
            {
                // The exception text is appended to the failure message. The DataWindow may keep
                // the updates made before the exception.
                this.m_strQueryMessage = "操作失败！\r\n" + exc.Message;
            }
        }

        /// <summary>
        /// Runs the same report logic for a given inpatient ID on a DataWindow built here and not
        /// on the viewer. It then prints, so no viewer has to be attached.
        /// </summary>
        public void m_mthQuery(string strInHosID)
        {
            // Calls m_mthInit on every run, so this overload reloads the parameters and settings
            // each time and does not depend on an earlier init.
            this.m_mthInit();

            // The report is built from the ipd.charge library and the d_bih_ccieeitem_hy object on
            // a control that exists only inside this method.
            DataWindowControl objDWClient = new DataWindowControl();
            objDWClient.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.charge");
            objDWClient.DataWindowObject = "d_bih_ccieeitem_hy";

            this.m_strQueryMessage = "";
            // An empty ID returns before the try block, so nothing is queried or printed.
            if (string.IsNullOrEmpty(strInHosID)) { return; }

            DataTable dtInpatientInfo = null;
            DataTable dtInformation = null;

            try
            {
                // Same failure check as the parameterless query; its early return also skips
                // printing.
                if (m_objDomain.m_lngQuerySelfCostSignTableInfo(strInHosID, m_strYBPayIDArr, out dtInpatientInfo, out dtInformation) <= 0)
                {
                    this.m_strQueryMessage = "操作失败！";
                    return;
                }
                // An empty charge table returns here without printing.
                if (dtInformation == null || dtInformation.Rows.Count <= 0)
                {
                    m_strQueryMessage = "此病人未出院结算！";
                    return;
                }

                DataTable dtMedList = null;
                DataTable dtCheckList = null;
                dtCheckList = new DataTable();
                DataColumn[] dcs = new DataColumn[] {
                                                    new DataColumn("checkitem" ,typeof(string)) , 
                                                    new DataColumn("chargenorm",typeof(string)) ,
                                                    new DataColumn("times"      ,typeof(string)) ,
                                                    new DataColumn("discount" ,typeof(string)) ,
                                                    new DataColumn("remarks"    ,typeof(string)) , 
                                                    new DataColumn("doctor"     ,typeof(string)) ,
                                                    new DataColumn("outhjalririatime"      ,typeof(string))                                                  
                                                  };
                dtCheckList.Columns.AddRange(dcs);

                dtMedList = new DataTable();
                dcs = new DataColumn[]{
                                       new DataColumn("medicine",typeof(string)),
                                       new DataColumn("price",typeof(string)),
                                       new DataColumn("unit",typeof(string)) ,
                                       new DataColumn("dosage",typeof(string)) ,
                                       new DataColumn("discount",typeof(string)) ,
                                       new DataColumn("remark",typeof(string)) ,
                                       new DataColumn("doctor",typeof(string)),
                                       new DataColumn("outhjalririatime",typeof(string))
                                      };
                dtMedList.Columns.AddRange(dcs);

                #region 设置获取病床费检查费项目条件
                //设置获取病床费项目条件
                string strWhereBedStr = "";
                // Bed and check filters are built the same way as in the parameterless query.
                if (m_lstBedArr != null && m_lstBedArr.Count > 0)
                {
                    strWhereBedStr = "invcateid_chr = '" + m_lstBedArr[0] + "'";
                    for (int i = 1; i < m_lstBedArr.Count; i++)
                    { strWhereBedStr = strWhereBedStr + " or invcateid_chr = '" + m_lstBedArr[i] + "'"; }
                }

                //设置获取检查费项目条件                
                string strWhereCheckStr = "";
                if (m_lstCheckedArr != null && m_lstCheckedArr.Count > 0)
                {
                    strWhereCheckStr = "invcateid_chr = '" + m_lstCheckedArr[0] + "'";
                    for (int i = 1; i < m_lstCheckedArr.Count; i++)
                    { strWhereCheckStr = strWhereCheckStr + " or invcateid_chr = '" + m_lstCheckedArr[i] + "'"; }
                }
                #endregion

                //过滤项目
                DataView dvFilterItem = null;
                string strPayTypeID = dtInpatientInfo.Rows[0]["paytypeid_chr"].ToString().Trim(); //医保账户编码
                string strOutHosTime = dtInpatientInfo.Rows[0]["outhjalriria_dat"] != DBNull.Value ? Convert.ToDateTime(dtInpatientInfo.Rows[0]["outhjalriria_dat"]).ToString("yyyy-MM-dd") : ""; //出院时间 

                DataRow[] drSelect = null;
                decimal decBedFloorLevel = 0.0m; //病床费下限 
                decimal decCheckFloorLevel = 0.0m;  //检查费下限
                // The same first-match lookup of the floors, with the same 45 and 300 fallbacks
                // below.
                drSelect = m_dtYBSetting.Select("paytypeid_chr = '" + strPayTypeID + "'");
                if (drSelect != null && drSelect.Length > 0)
                {
                    decimal.TryParse(drSelect[0]["bedfloorlevel_int"].ToString().Trim(), out decBedFloorLevel);
                    decimal.TryParse(drSelect[0]["checkfloorlevel_int"].ToString().Trim(), out decCheckFloorLevel);
                }
                if (decBedFloorLevel <= 0.0m) { decBedFloorLevel = 45.0m; }
                if (decCheckFloorLevel <= 0.0m) { decCheckFloorLevel = 300.0m; }
                DataRow drNew = null;
                DataRowView drView = null;
                decimal decChargeNorm = 0.0m; //开支范围

                //获取病床费
                if (!string.IsNullOrEmpty(strWhereBedStr))
                {
                    // Only bed rows priced above the bed floor are kept, and each amount is the
                    // price minus the floor.
                    dvFilterItem = new DataView(dtInformation, "(" + strWhereBedStr + ") and unitprice_dec > " + decBedFloorLevel.ToString(), "", DataViewRowState.CurrentRows);
                    if (dvFilterItem.Count > 0)
                    {
                        for (int i = 0; i < dvFilterItem.Count; i++)
                        {
                            drView = dvFilterItem[i];
                            drNew = dtCheckList.NewRow();
                            drNew["checkitem"] = drView["chargeitemname_chr"].ToString().Trim();

                            decimal.TryParse(drView["unitprice_dec"].ToString(), out decChargeNorm);
                            decChargeNorm = decChargeNorm - decBedFloorLevel;
                            drNew["chargenorm"] = decChargeNorm.ToString();

                            drNew["times"] = drView["times"].ToString();
                            drNew["discount"] = drView["discount_dec"].ToString() + "%";
                            drNew["remarks"] = "";
                            drNew["doctor"] = "";
                            drNew["outhjalririatime"] = strOutHosTime;

                            dtCheckList.Rows.Add(drNew);
                        }
                    }
                }

                //获取检查费
                decimal decPersonPayScale = 0.0m; //个人自付比例
                if (!string.IsNullOrEmpty(strWhereCheckStr))
                {
                    // Check rows priced at or above the check floor are scaled by their discount
                    // percentage; cheaper ones keep their price.
                    dvFilterItem = new DataView(dtInformation, strWhereCheckStr, "", DataViewRowState.CurrentRows);
                    if (dvFilterItem.Count > 0)
                    {
                        for (int i = 0; i < dvFilterItem.Count; i++)
                        {
                            drView = dvFilterItem[i];
                            drNew = dtCheckList.NewRow();
                            drNew["checkitem"] = drView["chargeitemname_chr"].ToString().Trim();

                            decimal.TryParse(drView["discount_dec"].ToString(), out decPersonPayScale);

                            decimal.TryParse(drView["unitprice_dec"].ToString(), out decChargeNorm);
                            if (decChargeNorm >= decCheckFloorLevel)//开支范围大于方额控制的金额 
                            {
                                decChargeNorm = decChargeNorm * decPersonPayScale / 100;
                            }

                            drNew["chargenorm"] = decChargeNorm.ToString();
                            drNew["times"] = drView["times"].ToString();
                            drNew["discount"] = drView["discount_dec"].ToString() + "%";
                            drNew["remarks"] = "";
                            drNew["doctor"] = "";
                            drNew["outhjalririatime"] = strOutHosTime;

                            dtCheckList.Rows.Add(drNew);
                        }
                    }
                }

                //获取药品
                string strWhere = "";
                // The two lists are negated and joined with "and" as in the parameterless query,
                // so the medicine list gets only rows outside both lists.
                if (!string.IsNullOrEmpty(strWhereBedStr))
                {
                    strWhereBedStr = strWhereBedStr.Replace("=", "<>");
                    strWhereBedStr = strWhereBedStr.Replace("or", "and");
                    strWhere = strWhereBedStr;
                }
                if (!string.IsNullOrEmpty(strWhereCheckStr))
                {
                    strWhereCheckStr = strWhereCheckStr.Replace("=", "<>");
                    strWhereCheckStr = strWhereCheckStr.Replace("or", "and");
                    if (string.IsNullOrEmpty(strWhere)) { strWhere = strWhereCheckStr; }
                    else
                    { strWhere = strWhere + " and " + strWhereCheckStr; }
                }

                // With both lists empty, the unfiltered view sends every charge row to the
                // medicine list.
                dvFilterItem = new DataView(dtInformation, strWhere, "", DataViewRowState.CurrentRows);
                if (dvFilterItem.Count > 0)
                {
                    decPersonPayScale = 0.0m;
                    for (int i = 0; i < dvFilterItem.Count; i++)
                    {
                        drView = dvFilterItem[i];
                        drNew = dtMedList.NewRow();

                        drNew["medicine"] = drView["chargeitemname_chr"].ToString().Trim();

                        decimal.TryParse(drView["unitprice_dec"].ToString(), out decChargeNorm); //单价
                        decimal.TryParse(drView["discount_dec"].ToString(), out decPersonPayScale); //个人支付比例
                        // Same percentage scaling as the parameterless query; an unparsable
                        // discount gives 0.
                        decChargeNorm = decChargeNorm * decPersonPayScale / 100; //个人支付价格

                        drNew["price"] = decChargeNorm.ToString();
                        drNew["unit"] = drView["unit_vchr"].ToString().Trim();
                        drNew["dosage"] = drView["times"].ToString();
                        drNew["discount"] = drView["discount_dec"].ToString() + "%";
                        drNew["remark"] = "";
                        drNew["doctor"] = "";//医师签名
                        drNew["outhjalririatime"] = strOutHosTime;

                        dtMedList.Rows.Add(drNew);
                    }
                }
                //给报表赋值
                objDWClient.SetRedrawOff();
                // The header is filled from the first inpatient row, as in the parameterless
                // query.
                drNew = dtInpatientInfo.Rows[0];
                objDWClient.Modify("t_hjalririaname.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                objDWClient.Modify("t_patientname.text = '" + drNew["lastname_vchr"].ToString().Trim() + "'");
                objDWClient.Modify("t_sex.text = '" + drNew["sex_chr"].ToString().Trim() + "'");

                string strStrDateTime = drNew["birth_dat"].ToString();
                DateTime dt = DateTime.Now;
                // The admission date is the reference for the age computed next.
                DateTime.TryParse(drNew["inpatient_dat"].ToString(), out dt);

                string sAge = clsCalculateAge.m_strCalAge(strStrDateTime, dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                objDWClient.Modify("t_age.text = '" + sAge + "'");
                objDWClient.Modify("t_section.text = '" + drNew["outdeptname"].ToString().Trim() + "'");

                objDWClient.Modify("t_inhjalririanulber.text = '" + drNew["inpatientid_chr"].ToString().Trim() + "'");
                objDWClient.Modify("t_sickonumber.text = '" + drNew["insuranceid_vchr"].ToString().Trim() + "'");
                objDWClient.Modify("t_idcardnumber.text = '" + drNew["idcard_chr"].ToString().Trim() + "'");
                objDWClient.Modify("t_clinicaldiagnosis.text = '" + drNew["diagnose_vchr"].ToString().Trim() + "'");

                // The children are fetched after the header is set, and here only after the
                // DataWindow object is assigned above.
                DataWindowChild objDWMedList = objDWClient.GetChild("dw_1");
                DataWindowChild objDWCheckList = objDWClient.GetChild("dw_2");

                // A row is inserted in each child and then cleared by Reset, so the load below
                // starts from empty children.
                objDWMedList.InsertRow(0);
                objDWCheckList.InsertRow(0);
                
                objDWMedList.Reset();
                objDWCheckList.Reset();
                
                // Loads medicines into dw_1 and check items into dw_2, as in the parameterless
                // query.
                clsDataTableExtensions.RetrieveExt(objDWMedList, dtMedList);
                clsDataTableExtensions.RetrieveExt(objDWCheckList, dtCheckList);
                objDWClient.SetRedrawOn();
                objDWClient.Refresh();
            }
            catch (Exception exc)
            {
                // Sets the failure message with the exception text; execution then continues to
                // the print call.
                this.m_strQueryMessage = "操作失败！\r\n" + exc.Message;
            }

            // Runs after the try block, so it prints even when an exception was caught, but not
            // after the early returns above.
            objDWClient.Print();
        }
        
    }

}
