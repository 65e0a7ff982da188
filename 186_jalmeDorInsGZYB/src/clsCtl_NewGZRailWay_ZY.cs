/*
 * Drives an inpatient fee screen for the railway medical insurance platform: it loads connection
 * settings into the viewer form, fills the fee grid from a DataView, and uploads, queries or
 * deletes fee records through clsCtl_NewGZRailwayUtil calls on an interface handle. Each platform
 * exchange starts a transaction code, puts fields by row number, runs it, and reads result rows
 * from the feeinfo set with getbyname and nextrow. Set_GUI_Apperance must run first, because every
 * other method reads or writes the form held in m_objViewer. m_mthGetConnParm must run before
 * m_mthShowAllFeeDetail, because it fills the invoice-category list that the display filter uses.
 * After a platform call succeeds, the fee's send flag is updated locally through objSvc and the
 * grid is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui.SubForm;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.Base;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// Controller bound to one frmYB_NewGZRailway_ZY_Main instance. Apart from the invoice filter
    /// list, it keeps no fee data of its own; grid, labels, registration info and interface handle
    /// all live on that form.
    /// </summary>
    public class clsCtl_NewGZRailWay_ZY : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_Apperance and null until then, so any other method called earlier fails
        /// on its first access.
        /// </summary>
        private frmYB_NewGZRailway_ZY_Main m_objViewer;
        /// <summary>
        /// Local data service used for the charge-type lookup, charge reloads, original-serial
        /// lookup and send-flag updates. It is created once in the constructor.
        /// </summary>
        private clsDcl_InsGZYB objSvc;
        /// <summary>
        /// 中药发票(金额000,因为单价都为0,所以不处理)
        /// </summary>
        private List<string> lstZFInvoiceArr;

        /// <summary>
        /// Background for even-indexed grid rows (0, 2, 4, ...) in m_mthSetRowColor; odd rows get
        /// white.
        /// </summary>
        private Color CustomBackColor = Color.FromArgb(235, 240, 235);
        /// <summary>
        /// 初始化
        /// </summary>
        public clsCtl_NewGZRailWay_ZY()
            : base()
        {
            // objSvc is ready as soon as the controller is built, before any viewer is attached.
            this.objSvc = new clsDcl_InsGZYB();
        }
        #region 初始化
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base call runs first, then the same form is cast to the concrete screen type.
            // Passing any other form type throws InvalidCastException here.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmYB_NewGZRailway_ZY_Main)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 获取连接参数
        /// </summary>
        public void m_mthGetConnParm()
        {
            // Both token lists come from system parameters read for the current hjalriria ID and
            // split on ';'; this one is stored on the viewer as GZYBPaytypeGZGT.
            this.m_objViewer.GZYBPaytypeGZGT = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0036", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            // Holds invoice category IDs. m_mthShowAllFeeDetail skips every fee row whose
            // invcateid_chr is in this list, so it must be loaded before fees are shown.
            this.lstZFInvoiceArr = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3037", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');

            //获取医保连接参数
            this.m_objViewer.m_strHospcode = clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-HjalririaNO"].ToString();
            // A fresh parameter object replaces any earlier one on each call. All of its fields
            // come from htYBConfig entries under the GUANGZHOU and GUANGZHOURAILWAY key prefixes.
            m_objViewer.m_objYBConnParm = new clsYBConnectParm_VO();
            m_objViewer.m_objYBConnParm.HospCode = clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-HjalririaNO"].ToString();
            // The SQL connection string is built by plain concatenation of the server, database,
            // uid and pwd entries, in that order and separated by ';'.
            m_objViewer.m_objYBConnParm.SQLParm = "server=" + clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-ServerName"].ToString() +
                                   ";database=" + clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-DataBase"].ToString() +
                                   ";uid=" + clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-LogID"].ToString() +
                                   ";pwd=" + clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-LogPassWord"].ToString();
            // The remaining fields carry the railway platform's center, hjalriria, server, port,
            // servlet, staff and flag settings. In this class, GZRail_Hosp_ID is later sent as
            // both oper_hjalririaid and hjalriria_id in every transaction.
            m_objViewer.m_objYBConnParm.GZRail_Center_ID = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Center_ID"].ToString();
            m_objViewer.m_objYBConnParm.GZRail_Center_Name = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Center_Name"].ToString();
            m_objViewer.m_objYBConnParm.GZRail_Hosp_ID = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Hosp_ID"].ToString();
            m_objViewer.m_objYBConnParm.GZRail_Hosp_Name = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Hosp_Name"].ToString();
            m_objViewer.m_objYBConnParm.GZRail_Server = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Server"].ToString();
            m_objViewer.m_objYBConnParm.GZRail_Port = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Port"].ToString();
            m_objViewer.m_objYBConnParm.GZRail_Servlet = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Servlet"].ToString();
            m_objViewer.m_objYBConnParm.GZRail_Staff_ID = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Staff_ID"].ToString();
            m_objViewer.m_objYBConnParm.GZRail_Staff_PWD = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Staff_PWD"].ToString();
            m_objViewer.m_objYBConnParm.GZRail_Icd_Flag = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Icd_Flag"].ToString();
            m_objViewer.m_objYBConnParm.GZRail_Com1 = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Com1"].ToString();                       
        }
        #endregion
        /// <summary>
        /// 显示费用明细
        /// </summary>
        /// <param name="p_dvReulst"></param>
        public void m_mthShowAllFeeDetail(DataView p_dvReulst)
        {
            // The grid is emptied and the wait cursor set before the empty check. An empty view
            // therefore leaves a cleared grid, a blank total label and the default cursor.
            m_objViewer.m_gdvChargeDetail.Rows.Clear();
            m_objViewer.Cursor = Cursors.WaitCursor;
            if(p_dvReulst.Count == 0)
            {
                m_objViewer.lblTotalMny.Text = "";
                m_objViewer.Cursor = Cursors.Default;
                return;
            }
            decimal decTotalMny = 0;
            if(p_dvReulst.Count > 0)
            {
                int i = 0;
                DataRow dr = null;
                int intRowsCount = p_dvReulst.Count;
                string strInvCate = ""; // 发票项类型
                string strStatus = "";  // 单据状态
                // iNo counts only the rows actually added, so skipped rows leave no gaps in the
                // displayed sequence numbers.
                int iNo = 1;
                for (i = 0; i < intRowsCount; i++)
                {
                    dr = p_dvReulst[i].Row;
                    strInvCate = dr["invcateid_chr"].ToString();
                    strStatus = dr["pstatus_int"].ToString();
                    // Rows whose invoice category is in lstZFInvoiceArr, and rows with pstatus_int
                    // 2, are not shown and add nothing to the total.
                    if (lstZFInvoiceArr.Contains(strInvCate) || strStatus == "2") //不显示中药已结收费
                    {
                        continue;
                    }
                    
                    // Holds one string per grid column, in the grid's column order. Index 0 is the
                    // selection cell that the select methods and the upload read as T or F, and
                    // every new row starts as F.
                    string[] itemArr = new string[27];
                    string strOrderNo = dr["orderno_int"].ToString().Trim();
                    // chargeactive_dat is parsed from its text and reformatted as yyyy-MM-dd. A
                    // value that is not a date throws FormatException here.
                    string strLastDay = Convert.ToDateTime(dr["chargeactive_dat"].ToString()).ToString("yyyy-MM-dd");
                    string strItemID = dr["chargeitemid_chr"].ToString().Trim();
                    string strPrice = dr["unitprice_dec"].ToString().Trim();
                    string strpStatus = dr["pstatus_int"].ToString();
                    decimal decNums = clsInsPublic.m_decConvertObjToDecimal(dr["amount_dec"]);
                    #region 金额和自负金额计算
                    decimal price = 0;
                    decimal totalmney = 0;
                    decimal ziFeimny = 0;
                    if (strpStatus == "2")
                    {
                        price = clsInsPublic.m_decConvertObjToDecimal(dr["totalmoney_dec"]);//实收金额
                        totalmney = price;
                        ziFeimny = price - clsInsPublic.m_decConvertObjToDecimal(dr["acctmoney_dec"]);//自负金额
                    }
                    else
                    {
                        // The amount is unit price times quantity, and the self-pay part is that
                        // amount times precent_dec divided by 100. Example: price 12.5 and
                        // quantity 4 give 50; with precent_dec 20, the self-pay part is 50 × 20 /
                        // 100 = 10.
                        price = clsInsPublic.m_decConvertObjToDecimal(dr["unitprice_dec"]) * clsInsPublic.m_decConvertObjToDecimal(dr["amount_dec"]);//实收金额
                        totalmney = price;
                        ziFeimny = price * clsInsPublic.m_decConvertObjToDecimal(dr["precent_dec"]) / 100;// 自费总金额计算（自费比例）
                    }
                    #endregion
                    itemArr[0] = "F";
                    itemArr[1] = iNo.ToString();
                    itemArr[2] = strOrderNo;
                    itemArr[3] = dr["ipinvoname"].ToString().Trim();
                    itemArr[4] = dr["ybcode"].ToString();
                    itemArr[5] = dr["chargeitemname_chr"].ToString().Trim();
                    itemArr[6] = dr["spec_vchr"].ToString();
                    itemArr[7] = "";
                    itemArr[8] = decNums.ToString();
                    itemArr[9] = dr["UNIT_VCHR"].ToString();
                    itemArr[10] = strPrice;
                    // orderexectype_int 4 becomes "1" in this cell; any other value becomes "0".
                    itemArr[11] = dr["orderexectype_int"].ToString() == "4" ? "1" : "0";
                    itemArr[12] = totalmney.ToString("0.00");
                    itemArr[13] = strLastDay;
                    itemArr[14] = dr["precent_dec"].ToString();
                    // A self-pay part of zero or less is shown as an empty cell rather than 0.00.
                    itemArr[15] = ziFeimny > 0 ? ziFeimny.ToString("0.00") : "";
                    string strStatus1 = "";
                    // Status codes 0, 1 and 2 become text labels, and any other code leaves the
                    // label empty. m_mthSetRowColor colors rows by comparing a status cell against
                    // these same labels.
                    if (strpStatus == "0") { strStatus1 = "待确认"; }
                    else if (strpStatus == "1") { strStatus1 = "未结"; }
                    else if (strpStatus == "2") { strStatus1 = "已结"; }
                    itemArr[16] = strStatus1;
                    itemArr[17] = dr["mediitemtype_int"].ToString();
                    itemArr[18] = dr["pchargeid_chr"].ToString();
                    itemArr[19] = dr["pchargeidorg_chr"].ToString();
                    itemArr[20] = strpStatus;
                    // sendflag_int 0 is shown as not uploaded; every other value, including an
                    // empty one, is shown as uploaded. m_mthSetUnUpload skips rows whose sendFlag
                    // cell holds the not-uploaded text.
                    itemArr[21] = dr["sendflag_int"].ToString() == "0" ? "未上传" : "已上传";
                    itemArr[22] = dr["chargeitemid_chr"].ToString();
                    itemArr[23] = dr["itemipinvtype_chr"].ToString();
                    itemArr[24] = dr["ipinvoname"].ToString();
                    // Needs dtbChargeType to have been loaded by m_lngGetGZRailwayChargeTypeInfo.
                    // A type with no mapping falls back to code 099.
                    string[] statTypeArr = this.m_strGetStatTypeArr(dr["itemipinvtype_chr"].ToString());
                    itemArr[25] = statTypeArr[0];
                    itemArr[26] = statTypeArr[1];
                    // The total label adds up the totalmoney_dec column of the displayed rows, not
                    // the amount computed into column 12.
                    decTotalMny += clsInsPublic.m_decConvertObjToDecimal(dr["totalmoney_dec"].ToString());
                    m_objViewer.m_gdvChargeDetail.Rows.Add(itemArr);
                    iNo++;
                }
                m_objViewer.lblTotalMny.Text = decTotalMny.ToString();
                // The selected-amount label is reset to 0 because every newly added row starts
                // unselected.
                m_objViewer.lblSelectMny.Text = "0";
                // Colors are applied only after all rows are added, since m_mthSetRowColor walks
                // the whole grid.
                this.m_mthSetRowColor();
            }
            m_objViewer.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 获取费用分类统计类型（铁路医保基础数据62-1）
        /// </summary>
        /// <param name="p_strHisType"></param>
        /// <returns></returns>
        public string[] m_strGetStatTypeArr(string p_strHisType)
        {
            // Element 0 receives the center type code and element 1 its name.
            string[] infoArr = new string[2];
            // Single quotes are doubled so the value stays a valid DataTable filter literal, and
            // null is treated as empty. Example: O'K becomes histypecode='O''K'. Only the first
            // matching row is used.
            DataRow[] drs = m_objViewer.dtbChargeType.Select("histypecode='" + (p_strHisType ?? "").Replace("'", "''") + "'");
            if (drs.Length > 0)
            {
                infoArr[0] = drs[0]["centertyecode"].ToString();
                infoArr[1] = drs[0]["centertyename"].ToString();
            }
            else//其它
            {
                // With no mapping row, the pair 099 / 其它费 is returned, so callers always get two
                // strings back.
                infoArr[0] = "099";
                infoArr[1] = "其它费";
            }
            return infoArr;
        }
        /// <summary>
        /// 加载备用记账项目类型表
        /// </summary>
        /// <returns></returns>
        public long m_lngGetGZRailwayChargeTypeInfo()
        {
            long lngRes = 0;
            // Type 1 is requested for the current hjalriria ID. The result is written straight
            // into the viewer's dtbChargeType, which m_strGetStatTypeArr filters.
            string strType = "1";//住院
            lngRes = this.objSvc.m_lngGetGZRailwayChargeTypeInfo(Convert.ToInt32(strType),
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objViewer.dtbChargeType);
            // The service's code is returned unchanged; the caller decides what counts as failure.
            return lngRes;
        }

        /// <summary>
        /// 设置行颜色
        /// </summary>
        public void m_mthSetRowColor()
        {
            // Each row's text color is chosen in priority order: pending-confirmation status gives
            // dark red, settled status gives royal blue, otherwise a negative quantity gives red,
            // and everything else stays black.
            Color fontColor = Color.Black;
            Color backColor = Color.White;
            int rowCount = m_objViewer.m_gdvChargeDetail.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                fontColor = Color.Black;

                // The status and nums cells are read by column name. A null cell value throws, and
                // nums must parse as a decimal.
                string status = m_objViewer.m_gdvChargeDetail.Rows[i].Cells["status"].Value.ToString().Trim();
                decimal decCount = Convert.ToDecimal(m_objViewer.m_gdvChargeDetail.Rows[i].Cells["nums"].Value.ToString());
                if (status == "待确认")
                {
                    fontColor = Color.FromArgb(200, 0, 0);
                }
                else if (status == "已结")
                {
                    fontColor = Color.RoyalBlue;
                }
                else if(decCount < 0)
                {
                    fontColor = Color.Red;
                }
                m_objViewer.m_gdvChargeDetail.Rows[i].DefaultCellStyle.ForeColor = fontColor;

                // IEEERemainder(i, 2) is 0 only for even i (it returns 1 or -1 for odd i). Rows 0,
                // 2 and 4 therefore get CustomBackColor, while rows 1, 3 and 5 get white.
                if (Math.IEEERemainder(Convert.ToDouble(i), 2) == 0)
                {
                    m_objViewer.m_gdvChargeDetail.Rows[i].DefaultCellStyle.BackColor = CustomBackColor;
                }
                else
                {
                    m_objViewer.m_gdvChargeDetail.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
        }
        /// <summary>
        /// 根据ID获取科室通过接口传入操作员ID
        /// </summary>
        /// <param name="strID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objDeptArr"></param>
        public void m_mthGetDepartmentByUserID(string strID, string p_strHjalririaID, out clsDepartmentVO[] p_objDeptArr)
        {
            // The output starts as null. It stays null when the call throws, returns 0 or less, or
            // finds no rows.
            p_objDeptArr = null;
            DataTable p_dtbData = null;
            long ln = 0;

            Inf_clsInsGZYBQuery objInterface = null;

            try
            {
                // A service proxy is created for each call. Any exception is logged with its full
                // text and not rethrown, which leaves ln at 0.
                objInterface = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                ln = objInterface.m_mthGetDepartmentByUserID(strID, p_strHjalririaID, out p_dtbData);
            }
            catch (Exception err)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();

                objLogText.LogError("连接中间件(Inf_clsInsGZYBQuery.m_mthGetDepartmentByUserID)操作异常，" + err.ToString());
            }
            finally
            {
                // Only the local reference is cleared here; nothing else is released.
                if (objInterface != null)
                {
                    objInterface = null;
                }
            }
            //*************转换为clsDepartmentVO格式输出************************
            if (ln > 0 && p_dtbData.Rows.Count > 0)
            {
                // One VO is created per data row, in table order. Because ln stays 0 after an
                // exception, the row-count check above never runs on a null table.
                p_objDeptArr = new clsDepartmentVO[p_dtbData.Rows.Count];
                for (int i = 0; i < p_dtbData.Rows.Count; i++)
                {
                    p_objDeptArr[i] = new clsDepartmentVO();
                    p_objDeptArr[i].strDeptID = p_dtbData.Rows[i]["DEPTID_CHR"].ToString().Trim();
                    p_objDeptArr[i].strModify_Date = p_dtbData.Rows[i]["MODIFY_DAT"].ToString().Trim();
                    p_objDeptArr[i].strDeptName = p_dtbData.Rows[i]["DEPTNAME_VCHR"].ToString().Trim();
                    // An empty INPATIENTOROUTPATIENT_INT becomes 0; a non-numeric value makes
                    // int.Parse throw FormatException.
                    if (p_dtbData.Rows[i]["INPATIENTOROUTPATIENT_INT"].ToString().Trim() != "")
                        p_objDeptArr[i].intInPatientOrOutPatient = int.Parse(p_dtbData.Rows[i]["INPATIENTOROUTPATIENT_INT"].ToString().Trim());
                    else
                        p_objDeptArr[i].intInPatientOrOutPatient = 0;
                }
            }
        }
        public bool m_blCheckPatientInfo()
        {
            // Registration info must hold at least one entry. The upload, query and delete methods
            // read its serial_no key, and the upload also reads indi_id.
            if (m_objViewer.dicRegBizinfo.Count == 0)
            {
                MessageBox.Show("缺少入院登记信息!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取已上传费用信息
        /// </summary>
        public void m_mthGetHasSendData(IntPtr pInterface)
        {
            try
            {
                decimal decTotalMny = 0, decHosTotalMny = 0;

                // The loading panel is hidden in the finally block, so it closes on every exit,
                // including early returns and exceptions.
                m_objViewer.m_mthShowLoading("正在获取已上传数据...");

                // A single 5000-character buffer is reused for every field read. Each value is
                // copied out with ToString right after the read that fills it.
                StringBuilder pszBuf = new StringBuilder(5000);

                //2、入院上传费用信息查询（铁路专用）
                long lRes = clsCtl_NewGZRailwayUtil.start(m_objViewer.pInterface, "BIZC131253");
                // BIZC131253 queries the fees already uploaded for this registration. A negative
                // code shows the interface error and ends the method.
                if (lRes < 0)
                {
                    clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(m_objViewer.pInterface);
                    return;
                }
                // Header fields go on row 1: operator center, hjalriria ID (sent twice), operator
                // staff number and the registration serial_no.
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_objViewer.m_strCenterID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", m_objViewer.m_objYBConnParm.GZRail_Hosp_ID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", m_objViewer.LoginInfo.m_strEmpNo); // 操作员
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "hjalriria_id", m_objViewer.m_objYBConnParm.GZRail_Hosp_ID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "serial_no", m_objViewer.dicRegBizinfo["serial_no"]);
                lRes = clsCtl_NewGZRailwayUtil.run(pInterface);
                if (lRes < 0)
                {
                    clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(m_objViewer.pInterface);
                    return;
                }

                // feeinfo is the result set with one row per uploaded fee. A count of 0 or less is
                // reported as this patient having no uploaded fees.
                if (clsCtl_NewGZRailwayUtil.setresultset(pInterface, "feeinfo") > 0)
                {

                    int intRowCount = clsCtl_NewGZRailwayUtil.getrowcount(pInterface);

                    // The result form receives the same interface handle and this controller as
                    // objSvc before any rows are added to it.
                    frmYB_NewGZRailway_ZY_UploadInfo objForm = new frmYB_NewGZRailway_ZY_UploadInfo();
                    objForm.pInterface = pInterface;
                    objForm.objSvc = this;
                    for (int i = 0; i < intRowCount; i++)
                    {
                        // Column 0 is a 1-based sequence number and column 7 is left empty; the
                        // other columns are copied from the named result fields.
                        string[] itemArr = new string[10];  //铁路是10列,还有平台序列号和上传日期
                        itemArr[0] = (i + 1).ToString();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "serial_no", pszBuf);
                        //医院端项目编码
                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "his_item_code", pszBuf);
                        itemArr[1] = pszBuf.ToString();
                        //医院端项目名称                                                                               
                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "his_item_name", pszBuf);
                        itemArr[2] = pszBuf.ToString();
                        //商品信息或规格说明               
                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "standard", pszBuf);
                        itemArr[3] = pszBuf.ToString();
                        //单位
                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "unit", pszBuf);
                        itemArr[4] = pszBuf.ToString();
                        //金额
                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "money", pszBuf);
                        itemArr[5] = pszBuf.ToString();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "fee_date", pszBuf);
                        itemArr[6] = pszBuf.ToString();

                        itemArr[7] = "";
                        //医院本次流水序列号
                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "hos_serial", pszBuf);
                        itemArr[8] = pszBuf.ToString();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "trans_date", pszBuf);
                        itemArr[9] = pszBuf.ToString();

                        objForm.m_gdvChargeDetail.Rows.Add(itemArr);

                        // money is read a second time for the running total, and reduce_money is
                        // summed into a separate total shown in lblTotalMnyRe. Example: rows with
                        // money 30 and 20 and reduce_money 5 and 0 show totals of 50 and 5.
                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "money", pszBuf);
                        decTotalMny += clsInsPublic.m_decConvertObjToDecimal(pszBuf.ToString().Trim());

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "reduce_money", pszBuf);
                        decHosTotalMny += clsInsPublic.m_decConvertObjToDecimal(pszBuf.ToString().Trim());

                        // Advances to the next result row. Every read in the loop body relies on
                        // this call happening once per pass.
                        clsCtl_NewGZRailwayUtil.nextrow(pInterface);
                    }

                    objForm.lblTotalMny.Text = decTotalMny.ToString();
                    objForm.lblTotalMnyRe.Text = decHosTotalMny.ToString();
                    // The dialog is modal. The loading panel stays up until the dialog closes,
                    // because the finally block only runs after ShowDialog returns.
                    objForm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("没此病人上传费用信息!", "铁路医保", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

            }
            catch (Exception err)
            {
                // An exception is shown only as a message box, and the finally block still hides
                // the loading panel.
                MessageBox.Show(err.Message);
            }
            finally
            {
                m_objViewer.m_mthHideLoading();
            }
        }
        /// <summary>
        /// 删除医保数据
        /// </summary>
        public void m_mthDeleteYbData(IntPtr pInterface, List<string> p_lstItemIDArr)
        {
            // The operator's number also serves as fin_staff, and the operator's name as fin_man.
            string strHjalririaId = m_objViewer.m_objYBConnParm.GZRail_Hosp_ID; //医院代码                                 
            string strStaff = m_objViewer.LoginInfo.m_strEmpNo;           //记账人ID
            string strSerial = m_objViewer.dicRegBizinfo["serial_no"];         //平台序列号
            string strMan = m_objViewer.LoginInfo.m_strEmpName;           //记账人
            try
            {
                // BIZC131274 deletes this registration's uploaded fees on the platform. If start
                // fails, the method returns without showing any message.
                long lRes = clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC131274");
                if (lRes < 0)
                {
                    return;
                }
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_objViewer.m_strCenterID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", m_objViewer.m_objYBConnParm.GZRail_Hosp_ID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", m_objViewer.LoginInfo.m_strEmpNo); 
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "hjalriria_id", strHjalririaId);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "serial_no", strSerial);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "fin_staff", strStaff);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "fin_man", strMan);
                lRes = clsCtl_NewGZRailwayUtil.run(pInterface);
                if (lRes < 0)
                {
                    MessageBox.Show("删除失败，请重新操作!", "铁路医保", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(m_objViewer.pInterface);
                    return;
                }

                // The given item IDs are flagged 0 (not uploaded) locally only after the platform
                // accepts the delete; a failed run leaves local flags unchanged.
                objSvc.m_lngUpdateSendFlag(p_lstItemIDArr, "0", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);//更新为未上传
                MessageBox.Show("已成功删除住院费用信息!", "铁路医保", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                //刷新费用信息
                DataTable dtbSource = null;
                // Charges are reloaded by RegisterID with type 1. An empty result keeps the
                // previous dtDayAccountDetial, so the grid is rebuilt from the old table.
                this.objSvc.m_lngGetChargeInfoByID(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, 1,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbSource);
                if (dtbSource.Rows.Count > 0)
                {
                    this.m_objViewer.ucPatientInfo.dtDayAccountDetial = dtbSource;
                }

                // All three filter radio buttons are cleared, and the grid is filled from the
                // whole default view rather than a filtered one.
                m_objViewer.rdoAll.Checked = false;
                m_objViewer.rdoNoSend.Checked = false;
                m_objViewer.rdoSend.Checked = false;
                //                        
                this.m_mthShowAllFeeDetail(m_objViewer.ucPatientInfo.dtDayAccountDetial.DefaultView);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="p_blSelect"></param>
        public void m_mthSelectAll(bool p_blSelect)
        {
            // An empty grid returns at once; otherwise each selection cell in column 0 is set to T
            // or F. The selected-amount label is not recomputed here.
            int iRowCounts = m_objViewer.m_gdvChargeDetail.RowCount;
            if (iRowCounts == 0)
            {
                return;
            }
            string strSelect = p_blSelect ? "T" : "F";
            for (int i = 0; i < iRowCounts; i++)
            {
                m_objViewer.m_gdvChargeDetail[0, i].Value = strSelect;
            }
        }
        /// <summary>
        /// 反选
        /// </summary>
        public void m_mthOppSelect()
        {
            int iRowCounts = m_objViewer.m_gdvChargeDetail.RowCount;
            if (iRowCounts == 0)
            {
                return;
            }
            // Any cell not holding exactly T becomes T, so an empty or unexpected value is treated
            // as unselected and flipped to selected.
            for (int i = 0; i < iRowCounts; i++)
            {
                DataGridViewCell cellTemp = m_objViewer.m_gdvChargeDetail[0, i];
                if (cellTemp.Value.ToString() == "T")
                {
                    cellTemp.Value = "F";
                }
                else
                {
                    cellTemp.Value = "T";
                }
            }
        }
        /// <summary>
        /// 合计所选费用
        /// </summary>
        public void m_mthComputeSelect()
        {
            int iRowCounts = m_objViewer.m_gdvChargeDetail.RowCount;       
            DataGridViewRow row = null;
            decimal decSelect = 0;

            for (int i = 0; i < iRowCounts; i++)
            {
                row = m_objViewer.m_gdvChargeDetail.Rows[i];
                // Only rows whose selectflag cell is T are summed, each money value converted
                // through m_decConvertObjToDecimal. Example: selected rows with 12.50 and -2.50
                // give 10.00.
                if (row.Cells["selectflag"].Value.ToString() == "T")
                {
                    decSelect += clsInsPublic.m_decConvertObjToDecimal(row.Cells["money"].Value.ToString());
                }
            }
            m_objViewer.lblSelectMny.Text = decSelect.ToString();
        }
        #region 住院费用上传
        /// <summary>
        /// 上传费用信息
        /// </summary>
        public long m_lngSendYbDate(IntPtr pInterface)
        {
            // Uploads the selected fees in up to three batches, each passed to m_lngSendData
            // through m_objViewer.m_objGTYBVoArr. Non-negative quantities go first, then refunds
            // with a known original serial, then refunds without one, split across the platform's
            // rows for the same item. The method returns 0 as soon as a batch's send returns 0,
            // and 1 otherwise.
            long lRes = 0;
            DataGridViewRow row = null;
            string strNo = ""; //流水
            decimal decNum = 0;
            decimal decTotalMny = 0;

            // The shared list is replaced here and reused for each batch, so when the method ends
            // it holds only the last batch built.
            m_objViewer.m_objGTYBVoArr = new List<clsGTYB_VO>();
            clsGTYB_VO objTemp = null;
            int iRow = m_objViewer.m_gdvChargeDetail.Rows.Count;

            // Holds the hos serials whose local send flag m_lngSendData will set to 1.
            List<string> lstItemSuccessUpload = new List<string>();

            // Refund rows (negative quantity) are held back so that they are sent only after the
            // normal charges.
            List<clsGTYB_VO> lstMinusItemArr = new List<clsGTYB_VO>();
            // Collects refunds whose original charge serial cannot be found locally; they go
            // through the BIZC131254 split below.
            List<clsGTYB_VO> lstNoOldChargeItemArr = new List<clsGTYB_VO>();

            StringBuilder pszBuf = new StringBuilder(5000);
            //遍历显示的列表
            for (int i = 0; i < iRow; i++)
            {
                objTemp = new clsGTYB_VO();
                row = m_objViewer.m_gdvChargeDetail.Rows[i];

                // Unselected rows, and rows whose struts cell is 2, are never sent.
                if (row.Cells[0].Value.ToString() == "F")
                {
                    continue;
                }
                //单据状态为已结流水不上传
                if (row.Cells["struts"].Value.ToString() == "2")
                { 
                    continue; 
                }
                //费用流水
                strNo = row.Cells["hosSerial"].Value.ToString();
                //实收数量和金额                                
                decNum = clsInsPublic.m_decConvertObjToDecimal(row.Cells["nums"].Value.ToString()); // 数量
                // The money is recomputed from the grid's price and nums cells and passed through
                // clsInsPublic.Round with 2 digits, instead of being read from the money cell.
                decTotalMny = clsInsPublic.Round(clsInsPublic.m_decConvertObjToDecimal(row.Cells["price"].Value.ToString()) * clsInsPublic.m_decConvertObjToDecimal(row.Cells["nums"].Value.ToString()), 2);

                // A quantity of zero counts as a normal charge; only strictly negative quantities
                // are treated as refunds. Both branches fill the VO from the same cells.
                if (decNum < 0)//退费情况
                {
                    objTemp.m_strMediItemType = row.Cells["itemType"].Value.ToString();
                    objTemp.m_strHisItemCode = row.Cells["itemcode"].Value.ToString();
                    objTemp.m_strHisItemName = row.Cells["itemname"].Value.ToString();
                    objTemp.m_strModel = row.Cells["model"].Value.ToString();
                    objTemp.m_strFactory = "";
                    objTemp.m_strStandard = row.Cells["standard"].Value.ToString();
                    objTemp.m_strFeeDate = row.Cells["begindate"].Value.ToString();
                    objTemp.m_strUnit = row.Cells["unit"].Value.ToString();
                    objTemp.m_strPrice = row.Cells["price"].Value.ToString();
                    objTemp.m_strDosage = decNum.ToString();
                    objTemp.m_strMoney = decTotalMny.ToString();
                    objTemp.m_strUsageFlag = row.Cells["usageFlag"].Value.ToString();
                    objTemp.m_strUsageDays = "";
                    objTemp.m_strHosSerial = strNo;
                    objTemp.m_strOppSerialFee = row.Cells["oppSerialFee"].Value.ToString();
                    objTemp.m_strStatType = row.Cells["stat_type"].Value.ToString();
                    lstMinusItemArr.Add(objTemp);
                }
                else
                {
                    // Only normal charges have their serial added at this point; refund serials
                    // are added later, and only once they are matched.
                    lstItemSuccessUpload.Add(strNo);
                    objTemp.m_strMediItemType = row.Cells["itemType"].Value.ToString();
                    objTemp.m_strHisItemCode = row.Cells["itemcode"].Value.ToString();
                    objTemp.m_strHisItemName = row.Cells["itemname"].Value.ToString();
                    objTemp.m_strModel = row.Cells["model"].Value.ToString();
                    objTemp.m_strFactory = "";
                    objTemp.m_strStandard = row.Cells["standard"].Value.ToString();
                    objTemp.m_strFeeDate = row.Cells["begindate"].Value.ToString();
                    objTemp.m_strUnit = row.Cells["unit"].Value.ToString();
                    objTemp.m_strPrice = row.Cells["price"].Value.ToString();
                    objTemp.m_strDosage = decNum.ToString();
                    objTemp.m_strMoney = decTotalMny.ToString();
                    objTemp.m_strUsageFlag = row.Cells["usageFlag"].Value.ToString();
                    objTemp.m_strUsageDays = "";
                    objTemp.m_strHosSerial = strNo;
                    objTemp.m_strOppSerialFee = row.Cells["oppSerialFee"].Value.ToString();
                    objTemp.m_strStatType = row.Cells["stat_type"].Value.ToString();
                    m_objViewer.m_objGTYBVoArr.Add(objTemp);
                }
            }
            try
            {
                #region 上传
                // Nothing is sent when no normal charge is selected. A send that returns 0 stops
                // the method before any refund is processed.
                if (m_objViewer.m_objGTYBVoArr.Count > 0)
                {
                    lRes = this.m_lngSendData(pInterface, m_objViewer.m_objGTYBVoArr, lstItemSuccessUpload);
                    if (lRes == 0)
                    {
                        return lRes;
                    }
                }
                //对原费用信息处理
                lstItemSuccessUpload = new List<string>();
                m_objViewer.m_objGTYBVoArr.Clear();
                int i = 0;
                string strTempSerial;
                if (lstMinusItemArr.Count > 0)
                {
                    for (i = 0; i < lstMinusItemArr.Count; i++)
                    {
                        objTemp = lstMinusItemArr[i];
                        strNo = objTemp.m_strHosSerial;
                        strTempSerial = "";
                        decimal decDosenum = 0;
                        decTotalMny = 0;
                        string dYbNo = m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID;
                        decDosenum = clsInsPublic.m_decConvertObjToDecimal(objTemp.m_strDosage);
                        // A refund with no opposite serial in the grid has one looked up locally
                        // by its serial, RegisterID and the positive quantity. Example: a dosage
                        // of -2 is looked up with 2.
                        if (objTemp.m_strOppSerialFee == "")
                        {
                            //取出原住院流水
                            strTempSerial = "";
                            objSvc.m_lngGetChargeItemID(strNo, strTempSerial, dYbNo, -decDosenum, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strTempSerial);
                            // An empty lookup result moves the refund to lstNoOldChargeItemArr and
                            // keeps it out of this batch.
                            if (strTempSerial == "")
                            {
                                lstNoOldChargeItemArr.Add(objTemp);
                                continue;
                            }
                            objTemp.m_strOppSerialFee = strTempSerial;
                        }
                        m_objViewer.m_objGTYBVoArr.Add(objTemp);
                    }
                    //重新获取金额数量
                    List<string> lstItemAddArr = new List<string>();//上一次上传的流水获取过
                    #region 重新获取医保退费流水中的本次退费金额(自动计算处理不为0的差价和金额)
                    // The uploaded-fee query BIZC131253 is run again so that each refund can be
                    // matched to the platform row of its original charge and capped by the money
                    // left on that row.
                    lRes = clsCtl_NewGZRailwayUtil.start(m_objViewer.pInterface, "BIZC131253");
                    if (lRes < 0)
                    {
                        clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(m_objViewer.pInterface);
                        return 0;
                    }
                    clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_objViewer.m_strCenterID);
                    clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", m_objViewer.m_objYBConnParm.GZRail_Hosp_ID);
                    clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", m_objViewer.LoginInfo.m_strEmpNo); // 操作员
                    clsCtl_NewGZRailwayUtil.put(pInterface, 1, "hjalriria_id", m_objViewer.m_objYBConnParm.GZRail_Hosp_ID);
                    clsCtl_NewGZRailwayUtil.put(pInterface, 1, "serial_no", m_objViewer.dicRegBizinfo["serial_no"]);
                    lRes = clsCtl_NewGZRailwayUtil.run(pInterface);
                    if (lRes < 0)
                    {
                        clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(m_objViewer.pInterface);
                        return 0;
                    }
                    // If feeinfo has no rows, no refund is matched. The batch is still sent below,
                    // with local serials and an empty flag list.
                    if (clsCtl_NewGZRailwayUtil.setresultset(pInterface, "feeinfo") > 0)
                    {

                        int intRowCount = clsCtl_NewGZRailwayUtil.getrowcount(pInterface);
                        string strHosSerial = "";
                        string strOppSerialFee = "";
                        decimal decMoney;
                        for (int j = 0; j < intRowCount; j++)
                        {
                            strHosSerial = "";
                            strOppSerialFee = "";
                            decMoney = 0;
                            //医院本次流水序列号                                   
                            clsCtl_NewGZRailwayUtil.getbyname(pInterface, "hos_serial", pszBuf);
                            strHosSerial = pszBuf.ToString();

                            //医保流水                                                                 
                            clsCtl_NewGZRailwayUtil.getbyname(pInterface, "serial_fee", pszBuf);
                            strOppSerialFee = pszBuf.ToString();
                            //费用总金额
                            clsCtl_NewGZRailwayUtil.getbyname(pInterface, "money", pszBuf);
                            // Convert.ToDecimal runs on the raw text, so an empty or non-numeric
                            // money field throws into the outer catch.
                            decMoney = Convert.ToDecimal(pszBuf.ToString());

                            for (int k = 0; k < m_objViewer.m_objGTYBVoArr.Count; k++)
                            {
                                // Matching compares the platform's hos_serial with
                                // m_strOppSerialFee, which at this point still holds the
                                // hjalriria-side original serial. lstItemAddArr stops a refund from
                                // being matched to a second platform row.
                                if (!lstItemAddArr.Contains(m_objViewer.m_objGTYBVoArr[k].m_strHosSerial) &&
                                    strHosSerial == (m_objViewer.m_objGTYBVoArr[k].m_strOppSerialFee))
                                {
                                    // The hjalriria serial is swapped for the platform's serial_fee
                                    // only after the comparison above, so the refund is sent
                                    // against the platform's record of the original charge.
                                    m_objViewer.m_objGTYBVoArr[k].m_strOppSerialFee = strOppSerialFee;
                                    // When the refund's absolute amount is larger than the money
                                    // left on this platform row, m_strMoney is replaced by that
                                    // remaining amount, negated. Otherwise the negative refund is added to
                                    // decMoney, so a later refund matched to the same row sees
                                    // less. Example: row money 100 and a refund of -30 leave 70; a
                                    // following refund of -80 then gets money "-70".
                                    if (Math.Abs(Convert.ToDecimal(m_objViewer.m_objGTYBVoArr[k].m_strMoney)) > decMoney)
                                    {
                                        m_objViewer.m_objGTYBVoArr[k].m_strMoney = (-decMoney).ToString();
                                    }
                                    else
                                    {
                                        decMoney = decMoney + Convert.ToDecimal(m_objViewer.m_objGTYBVoArr[k].m_strMoney);
                                    }
                                    // Only refunds matched here have their send flag set by the
                                    // next m_lngSendData call. Unmatched refunds are still sent,
                                    // with the hjalriria serial as opp_serial_fee, but their flag
                                    // is left unchanged.
                                    lstItemSuccessUpload.Add(m_objViewer.m_objGTYBVoArr[k].m_strHosSerial);
                                    lstItemAddArr.Add(m_objViewer.m_objGTYBVoArr[k].m_strHosSerial);
                                }
                            }
                            //下一行
                            clsCtl_NewGZRailwayUtil.nextrow(pInterface);
                        }
                    }
                    #endregion
                    #region 退费费用不全则正常执行
                    // The batch is sent whenever it is non-empty, whether or not every refund
                    // matched a platform row.
                    if (m_objViewer.m_objGTYBVoArr.Count > 0)
                    {
                        lRes = this.m_lngSendData(pInterface, m_objViewer.m_objGTYBVoArr, lstItemSuccessUpload);
                        if (lRes == 0)
                        {
                            return lRes;
                        }
                    }
                    #endregion
                }
                #region 费用项目剔除
                //对剔除项目处理
                m_objViewer.m_objGTYBVoArr = new List<clsGTYB_VO>();
                // This batch's list was rebuilt just above. lstItemSuccessUpload still carries any
                // refund serials from the previous batch, so those are passed to m_lngSendData
                // again together with this batch's serials.
                int intItemCount;
                decimal decFYCount, decFYPTCount, decSendMny;
                int j1;
                clsGTYB_VO voTemp;
                if (lstNoOldChargeItemArr.Count > 0)
                {
                    for (i = 0; i < lstNoOldChargeItemArr.Count; i++)
                    {
                        objTemp = lstNoOldChargeItemArr[i];

                        // BIZC131254 is started once per unmatched refund and asks for this item's
                        // uploaded rows by his_item_code and medi_item_type. Here success means a
                        // start result of exactly 0; any other value skips the item without a
                        // message.
                        if (clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC131254") == 0)
                        {
                            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_objViewer.m_strCenterID);
                            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", m_objViewer.m_objYBConnParm.GZRail_Hosp_ID);
                            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", m_objViewer.LoginInfo.m_strEmpNo); // 操作员
                            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "hjalriria_id", m_objViewer.m_objYBConnParm.GZRail_Hosp_ID);
                            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "his_item_code", objTemp.m_strHisItemCode);
                            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "medi_item_type", objTemp.m_strMediItemType);
                            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "serial_no", m_objViewer.dicRegBizinfo["serial_no"]);
                            lRes = clsCtl_NewGZRailwayUtil.run(pInterface);
                            if (lRes >= 0)
                            {
                                clsCtl_NewGZRailwayUtil.setresultset(pInterface, "feeinfo");  //必须调用

                                intItemCount = clsCtl_NewGZRailwayUtil.getrowcount(pInterface); //获取医保上传的流水数量                
                                if (intItemCount > 0)
                                {
                                    decFYCount = 0;//系统上传的单价数量累计
                                    decFYPTCount = 0;
                                    decSendMny = 0;
                                    // The refund's serial is marked for flagging as soon as the
                                    // platform returns at least one row for the item, even if none
                                    // of the rows below produces a split entry.
                                    lstItemSuccessUpload.Add(objTemp.m_strHosSerial);      //添加到已上传记录
                                    // decSendMny is the refund amount still to be placed, kept as
                                    // a positive number.
                                    decSendMny = Math.Abs(clsInsPublic.m_decConvertObjToDecimal(objTemp.m_strMoney));         //医保流水对应的均进行退医保流水
                                    for (j1 = 0; j1 < intItemCount; j1++)
                                    {
                                        //系统总金额
                                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "money", pszBuf);
                                        decFYCount = clsInsPublic.m_decConvertObjToDecimal(pszBuf.ToString());
                                        //医保上传金额
                                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "reduce_money", pszBuf);
                                        decFYPTCount = clsInsPublic.m_decConvertObjToDecimal(pszBuf.ToString());
                                        // A platform row is used only if its money exceeds its
                                        // reduce_money and some refund amount remains. Each entry
                                        // gets the negative of the smaller value: the row's
                                        // remainder or the amount left. Example: a refund of 50
                                        // against rows (30, 10) and (40, 0) gives -20, leaving 30,
                                        // then -30, leaving -10, so any later rows are skipped.
                                        if ((decFYCount > decFYPTCount) && decSendMny > 0)
                                        {
                                            voTemp = new clsGTYB_VO();
                                            // Each split entry is a copy of the refund VO, then
                                            // given its own money, the row's serial_fee as the
                                            // opposite serial, and an empty dosage.
                                            objTemp.m_mthCopyTo(voTemp);
                                            if ((decFYCount - decFYPTCount) <= decSendMny)
                                            {
                                                voTemp.m_strMoney = (decFYPTCount - decFYCount).ToString();
                                            }
                                            else
                                            {
                                                voTemp.m_strMoney = (-decSendMny).ToString();
                                            }
                                            //减去已上传的金额
                                            decSendMny -= decFYCount - decFYPTCount;
                                            clsCtl_NewGZRailwayUtil.getbyname(pInterface, "serial_fee", pszBuf);
                                            voTemp.m_strOppSerialFee = pszBuf.ToString();

                                            voTemp.m_strDosage = "";
                                            m_objViewer.m_objGTYBVoArr.Add(voTemp);
                                        }
                                        //下一行
                                        clsCtl_NewGZRailwayUtil.nextrow(pInterface);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                #region 上传剔除费用
                // The split entries go out as one batch, which flags every serial collected in
                // lstItemSuccessUpload.
                if (m_objViewer.m_objGTYBVoArr.Count > 0)
                {
                    lRes = this.m_lngSendData(pInterface, m_objViewer.m_objGTYBVoArr, lstItemSuccessUpload);
                    if (lRes == 0)
                    {
                        return lRes;
                    }
                }
                #endregion
                #endregion
            }
            catch (Exception err)
            {
                // An exception is shown as a message box, and the method then falls through to
                // return 1.
                MessageBox.Show(err.Message);
            }
            return 1;
        }
        /// <summary>
        /// 上传费用信息
        /// </summary>
        /// <param name="pInterface"></param>
        /// <param name="p_lstVoArr"></param>
        /// <param name="p_lstItemSendArr"></param>
        /// <returns></returns>
        private long m_lngSendData(IntPtr pInterface, List<clsGTYB_VO> p_lstVoArr, List<string> p_lstItemSendArr)
        {
            // Sends one BIZC131252 batch: registration and operator header fields go on row 1,
            // then, after setresultset switches to feeinfo, one VO per row starting at row 1. On
            // success it sets the local send flag to 1 for p_lstItemSendArr and returns that
            // call's result. A failed start or run, or an empty list, returns 0.
            long lRes = 0;

            try
            {
                if (p_lstVoArr.Count > 0)
                {
                    //上传普通费用
                    clsGTYB_VO vo = null;               
                    long ln;
                    int j;
                    
                    lRes = clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC131252");
                    if (lRes < 0)
                    {
                        clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(m_objViewer.pInterface);
                        return 0;
                    }
                    
                    // j starts at 1 for the header row. Once setresultset switches to feeinfo, the
                    // same counter numbers the fee rows, so the first VO goes to row 1 and the
                    // second to row 2.
                    j = 1;                    
                    clsCtl_NewGZRailwayUtil.put(pInterface, j, "oper_centerid", m_objViewer.m_strCenterID);
                    clsCtl_NewGZRailwayUtil.put(pInterface, j, "oper_hjalririaid", m_objViewer.m_objYBConnParm.GZRail_Hosp_ID);
                    clsCtl_NewGZRailwayUtil.put(pInterface, j, "oper_staffid", m_objViewer.LoginInfo.m_strEmpNo); // 操作员
                    clsCtl_NewGZRailwayUtil.put(pInterface, j, "hjalriria_id", m_objViewer.m_objYBConnParm.GZRail_Hosp_ID);
                    clsCtl_NewGZRailwayUtil.put(pInterface, j, "indi_id", m_objViewer.dicRegBizinfo["indi_id"]);
                    clsCtl_NewGZRailwayUtil.put(pInterface, j, "busi_type", m_objViewer.m_strBizType);
                    clsCtl_NewGZRailwayUtil.put(pInterface, j, "serial_no", m_objViewer.dicRegBizinfo["serial_no"]);
                    clsCtl_NewGZRailwayUtil.put(pInterface, j, "input_staff", m_objViewer.LoginInfo.m_strEmpNo);
                    clsCtl_NewGZRailwayUtil.put(pInterface, j, "input_man", m_objViewer.LoginInfo.m_strEmpName);
                    // recipe_no and doctor_no are always sent empty; only the doctor name is
                    // filled, taken from the patient VO.
                    clsCtl_NewGZRailwayUtil.put(pInterface, j, "recipe_no", "");
                    clsCtl_NewGZRailwayUtil.put(pInterface, j, "doctor_no", "");
                    clsCtl_NewGZRailwayUtil.put(pInterface, j, "doctor_name", m_objViewer.ucPatientInfo.BihPatient_VO.DoctorName);
                    clsCtl_NewGZRailwayUtil.setresultset(pInterface, "feeinfo");
                    
                    jalmeDor.Pub.Utility.clsLogText log = new jalmeDor.Pub.Utility.clsLogText();
                    int i = p_lstVoArr.Count;
                    for (int k = 0; k < i; k++)
                    {                                                
                        vo = p_lstVoArr[k];
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "medi_item_type", vo.m_strMediItemType);
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "his_item_code", vo.m_strHisItemCode);
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "his_item_name", vo.m_strHisItemName);
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "model", vo.m_strModel);
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "factory", vo.m_strFactory);
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "standard", vo.m_strStandard);
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "fee_date", vo.m_strFeeDate);
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "unit", vo.m_strUnit);
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "price", vo.m_strPrice);
                        // dosage is empty for split entries from the no-original batch and holds
                        // the signed quantity otherwise; money always carries the signed amount.
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "dosage", vo.m_strDosage);

                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "money", vo.m_strMoney);
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "usage_flag", vo.m_strUsageFlag);
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "usage_days", vo.m_strUsageDays);
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "opp_serial_fee", vo.m_strOppSerialFee);
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "hos_serial", vo.m_strHosSerial);
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "stat_type", vo.m_strStatType);
                        // item_code repeats the HIS item code that was already sent as
                        // his_item_code.
                        clsCtl_NewGZRailwayUtil.put(pInterface, j, "item_code", vo.m_strHisItemCode);
                       
                        j++;
                    }
                    ln = clsCtl_NewGZRailwayUtil.run(pInterface);
                    if (ln < 0)
                    {
                        clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(m_objViewer.pInterface);
                        return 0;
                    }
                    else//更新本地费用上传标志
                    {
                        // Local flags change only after a successful run, and only for the serials
                        // in p_lstItemSendArr, which can be fewer than the VOs sent.
                        lRes = this.objSvc.m_lngUpdateSendFlag(p_lstItemSendArr, "1", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }

            return lRes;
        }
        /// <summary>
        /// 将所选的已上传记录设置为未上传状态
        /// </summary>
        public void m_mthSetUnUpload()
        {
            // Collects the hos serials of selected rows that are not settled (struts 2) and are
            // shown as uploaded. After confirmation, it flags them 0 locally without contacting
            // the platform.
            List<string> lstSendArr = new List<string>();
            DataGridViewRow row = null;
            int iRow = m_objViewer.m_gdvChargeDetail.Rows.Count;
            for (int i = 0; i < iRow; i++)
            {
                row = m_objViewer.m_gdvChargeDetail.Rows[i];

                if (row.Cells[0].Value.ToString() == "F")
                {
                    continue;
                }
                if (row.Cells["struts"].Value.ToString() == "2"
                    || row.Cells["sendFlag"].Value.ToString() == "未上传")
                {
                    continue;
                }
                string strNo = row.Cells["hosSerial"].Value.ToString();
                lstSendArr.Add(strNo);
            }
            if (lstSendArr.Count > 0)
            {
                if (MessageBox.Show("是否确认设置所选记录为\"未上传\"状态?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                long lstRes = this.objSvc.m_lngUpdateSendFlag(lstSendArr, "0", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The refresh happens only when the update returns a positive value. It reloads
                // through the viewer's objCharge, keeps the old table when the reload is empty,
                // and leaves the All filter checked.
                if (lstRes > 0)
                {
                    MessageBox.Show("设置成功!点击确认刷新信息！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    DataTable dtbSource = null;
                    lstRes = this.m_objViewer.objCharge.m_lngGetChargeInfoByID(this.m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, 1,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbSource);
                    if (dtbSource.Rows.Count > 0)
                    {
                        this.m_objViewer.ucPatientInfo.dtDayAccountDetial = dtbSource;
                    }
                    m_mthShowAllFeeDetail(m_objViewer.ucPatientInfo.dtDayAccountDetial.DefaultView);
                    m_objViewer.rdoAll.Checked = true;
                    m_objViewer.rdoNoSend.Checked = false;
                    m_objViewer.rdoSend.Checked = false;
                }
            }
            else
            {
                // This message is shown both when nothing is selected and when every selected row
                // is settled or not uploaded.
                MessageBox.Show("没有包含已上传的记录!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion
    }
}
