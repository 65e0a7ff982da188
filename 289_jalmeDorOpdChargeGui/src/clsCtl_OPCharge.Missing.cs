using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using Mkt.Tool.ValueObject;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// The rest of the charge screen's controller: its fields, the grid's column indexes, loading a patient's unpaid
    /// recipes into the grid, and the helpers that the checkout (clsCtl_OPCharge.Checkout.cs) calls. No file of the tree held
    /// them; written from those callers. Settings that no seed sets leave their lists empty (no pay type is insured,
    /// green, account-unit or chronic here), so a patient settles in cash through the plain settlement screen.
    /// </summary>
    public partial class clsCtl_OPCharge
    {
        #region 变量
        internal frmOPCharge m_objViewer;
        internal clsDcl_OPCharge m_objDomain;

        /// <summary>grid columns: item code, quantity, name, invoice type name, spec, unit, price, total ...</summary>
        internal int col0 = 0, col2 = 2, col3 = 3, col4 = 4, col5 = 5, col6 = 6, col7 = 7, col8 = 8, col11 = 11, col13 = 13, col14 = 14, col15 = 15,
            col16 = 16, col17 = 17, col18 = 18, col19 = 19, col20 = 20, col21 = 21, col22 = 22, col23 = 23, col24 = 24, col25 = 25, col26 = 26, col27 = 27,
            col28 = 28, col29 = 29, col30 = 30, col31 = 31, col33 = 33, col34 = 34, col35 = 35, col36 = 36, col41 = 41, col42 = 42, col43 = 43, col45 = 45,
            col46 = 46, col47 = 47, col48 = 48, col51 = 51, col54 = 54, col55 = 55;
        internal int QuantityColumn = 0, ChargeTypeColumn = 9, PharmacyCodeColumn = 10, DeptNameColumn = 12, DeptIdColumn = 32, ItemExecFlagColumn = 37, colCheckPartID = 48;

        /// <summary>当前载入的处方 (键 0, 1, ...)</summary>
        internal Hashtable objHashTable = new Hashtable();
        internal int RecipeCount = 0;
        internal int RecipeCountThisTime = 0;
        internal Hashtable hasOrderID = new Hashtable();
        internal Hashtable hasMidPackItemID = new Hashtable();

        internal ArrayList CMInvoTypeIDArr = new ArrayList();
        internal ArrayList MedInvoCatArr = new ArrayList();
        internal ArrayList ZJCaclCatArr = new ArrayList();
        internal ArrayList WMUsageIDArr = new ArrayList();
        internal ArrayList CMUsageIDArr = new ArrayList();
        internal ArrayList MATUsageIDArr = new ArrayList();
        internal ArrayList m_objYBList = new ArrayList();
        internal ArrayList m_objMXB = new ArrayList();
        internal ArrayList m_objUnRoundingList = new ArrayList();
        internal ArrayList m_objGreenPayTypeIDArr = new ArrayList();
        internal ArrayList m_objAcctUnitPayTypeIDArr = new ArrayList();
        internal ArrayList m_arrLoveHeartType = new ArrayList();
        internal ArrayList arrPaytype = new ArrayList();
        internal List<string> m_arrChargeType = new List<string>();
        internal List<string> arrPaytypeCWD4036 = new List<string>();
        internal List<string> arrPaytypeRailway = new List<string>();
        internal List<string> GZYBPayIDArr1 = new List<string>();
        internal List<string> GZYBPayIDArr2 = new List<string>();
        internal List<string> GzProChargesPayTypeIDArr1 = new List<string>();
        internal List<string> GzProChargesPayTypeIDArr2 = new List<string>();
        internal List<string> SpecialRecipeTypeArr = new List<string>();
        internal string str0121 = "";

        internal string WMDrugStoreID = "";
        internal string CMDrugStoreID = "";
        internal string MaterialStoreID = "";
        internal string HjalririaName = "";
        internal string BillPrinterName = "";
        internal string YBCity = "001";
        internal int YBType = 0;
        internal clsYBConnectParm_VO YBConnParm_VO = new clsYBConnectParm_VO();
        internal string RoundingRule = "0";
        internal string RoundingCode = "";
        internal string m_strInvoiceExpression = "";
        internal string strPreInovNO = "";
        internal decimal m_decNOQuota = 0;

        internal bool IsInvoNoPass = true;
        internal bool IsChargeReceiverRec = true;
        internal bool IsAllowBreakInvoice = false;
        internal bool Recsumflag = true;
        internal bool Ismedwinpublic = false;
        internal bool m_blnWindowRelation = false;
        internal bool SecondStockUseFlag = false;
        internal bool UseLisInterfaceFlag = false;
        internal int IntSendTestApply = 0;
        internal bool blnPrintChargeBill = false;
        internal bool blnPrintLISBarcode = false;
        internal bool blnPrintOrdicBill = false;
        internal bool blnPrintTreatmentDirectBill = false;
        internal bool blnRecipeReUseFlag = false;
        internal bool m_blnAllowModifyInvoDate = false;
        internal bool m_blnGreenRecipe = false;
        internal bool m_blnGZCityYBInputMoney = false;
        internal bool m_blnMarket = false;
        internal bool m_blnOpenGnReceipt = false;
        internal bool m_blnUseChangeTimes = false;
        internal bool m_blnChangeTimes = false;
        internal bool m_blnContainDrug = false;
        internal bool m_blnHasQueyDiscount = false;
        internal List<clsDiscountWayVO> m_lstDiscountWay;
        internal clsWebBaseTaskVO m_objBaseTaskInfo;

        internal decimal SumTotalMoney = 0, SumChargeUpMoney = 0, SumPersonMoney = 0;
        internal string strSumTotalMoney = "", strSumChargeUpMoney = "", strSumPersonMoney = "";
        #endregion

        public clsCtl_OPCharge()
        {
            m_objDomain = new clsDcl_OPCharge();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmOPCharge)frmMDI_Child_Base_in;
            HjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            RoundingCode = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0016", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #region 载入病人处方
        /// <summary>
        /// 按卡号找病人, 再载入其当天待收费的处方 (医生站开出的)
        /// </summary>
        public void m_mthFindPatientByCardNo(string p_strCardNo)
        {
            m_objViewer.m_mthClearAlldata();
            DataTable dt = null;
            try
            {
                clsServiceProxyFactory.Create<Inf_clsSvc_PatientBasicInfo_Query>().m_lngGetPatientInfoByCardID(p_strCardNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt, true);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件clsSvc_PatientBasicInfo_Query异常：" + e.Message);
            }
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("找不到该卡号的病人。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.m_PatientBasicInfo.txtCardID.Focus();
                return;
            }
            DataRow dr = dt.Rows[0];
            ctlPatientBasicInfo pat = m_objViewer.m_PatientBasicInfo;
            pat.PatientID = dr["patientid_chr"].ToString().Trim();
            pat.PatientCardID = p_strCardNo;
            pat.PatientName = dr["lastname_vchr"].ToString().Trim();
            pat.PatientSex = dr["sex_chr"].ToString().Trim();
            pat.PayTypeID = dr["paytypeid_chr"].ToString().Trim();
            pat.IDcard = dr["idcard_chr"].ToString().Trim();
            m_objViewer.txtIDcard.Text = pat.IDcard;
            m_mthFindMaxRecipeNoByPatientID();
        }

        /// <summary>
        /// 载入病人当天待收费的处方: 处方主记录进 objHashTable, 明细进表格, 开单医生科室进病人信息
        /// </summary>
        internal void m_mthFindMaxRecipeNoByPatientID()
        {
            string strRecipeNo, strStatus, strDiag, strRegisterId; int intCount; DataTable dt, dtOrder; bool blnDoctorCreate;
            m_objDomain.m_mthFindMaxRecipeNoByPatientID(m_objViewer.m_PatientBasicInfo.PatientID, out strRecipeNo, out strStatus, out intCount, out strDiag,
                out dt, out dtOrder, out blnDoctorCreate, out strRegisterId);
            RecipeCount = intCount;
            objHashTable.Clear();
            m_objViewer.ctlDataGrid1.m_mthDeleteAllRow();
            if (dt == null || dt.Rows.Count == 0)
            {
                m_objViewer.lblPriorChargeInfo2.Text = "该病人今天没有待收费的处方。";
                return;
            }
            m_objViewer.lblDiagnose.Text = strDiag;
            ctlPatientBasicInfo pat = m_objViewer.m_PatientBasicInfo;
            DataRow drFirst = dt.Rows[0];
            pat.RegisterID = strRegisterId;
            pat.DoctorID = drFirst["diagdr_chr"].ToString().Trim();
            pat.DeptID = drFirst["diagdept_chr"].ToString().Trim();
            DataTable dtDoctor;
            m_objDomain.m_lngGetDoctor(out dtDoctor);
            DataRow[] drDoctor = dtDoctor == null ? new DataRow[0] : dtDoctor.Select("empid_chr = '" + pat.DoctorID.Replace("'", "") + "'");
            if (drDoctor.Length > 0)
            {
                pat.DoctorName = drDoctor[0]["lastname_vchr"].ToString().Trim();
                pat.DoctorNo = drDoctor[0]["empno_chr"].ToString().Trim();
                pat.DoctTechnicalRank = drDoctor[0]["technicalrank_chr"].ToString().Trim();
            }
            DataTable dtDept;
            new clsOpdBase().m_lngGetOpDept(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtDept);
            DataRow[] drDept = dtDept == null ? new DataRow[0] : dtDept.Select("deptid_chr = '" + pat.DeptID.Replace("'", "") + "'");
            pat.DeptName = drDept.Length > 0 ? drDept[0]["deptname_vchr"].ToString().Trim() : "";
            if (drFirst["paytypeid_chr"].ToString().Trim() != "")
            {
                pat.PayTypeID = drFirst["paytypeid_chr"].ToString().Trim();
            }
            DataTable dtGrid = m_objViewer.m_dtbNewGridTable();
            foreach (DataRow dr in dt.Rows)
            {
                string strRecipeID = dr["outpatrecipeid_chr"].ToString().Trim();
                bool blnFound = false;
                foreach (clsOutPatientRecipe_VO vo in objHashTable.Values)
                {
                    blnFound |= vo.m_strOutpatRecipeID == strRecipeID;
                }
                if (!blnFound)
                {
                    clsOutPatientRecipe_VO objRecipe = new clsOutPatientRecipe_VO();
                    objRecipe.m_strOutpatRecipeID = strRecipeID;
                    objRecipe.m_strPatientID = pat.PatientID;
                    objRecipe.m_strRegisterID = dr["registerid_chr"].ToString().Trim();
                    objRecipe.m_strDoctorID = dr["diagdr_chr"].ToString().Trim();
                    objRecipe.m_strDepID = dr["diagdept_chr"].ToString().Trim();
                    objRecipe.m_strCreateDate = m_strDateText(dr["createdate_dat"]);
                    objRecipe.m_strRecordDate = m_strDateText(dr["recorddate_dat"]);
                    objRecipe.m_strOperatorID = dr["recordemp_chr"].ToString().Trim();
                    objRecipe.m_strPatientType = pat.PayTypeID;
                    objRecipe.m_intType = m_intToInt(dr["type_int"]);
                    objRecipe.m_strRecipeType = dr["recipeflag_int"].ToString().Trim();
                    objRecipe.intCreatetype = m_intToInt(dr["createtype_int"]);
                    objRecipe.m_strCaseHistoryID = dr["casehisid_chr"].ToString().Trim();
                    objHashTable.Add(objHashTable.Count, objRecipe);
                }
                m_mthAddRecipeRow(dtGrid, dr);
            }
            m_objViewer.ctlDataGrid1.m_mthSetDataTable(dtGrid);
            m_objViewer.btSave.Tag = strRecipeNo;
            m_objViewer.m_mthShowSum();
        }

        /// <summary>
        /// 处方明细一行进表格. recipeclass: 1 西药 2 中药 3 检查 4 检验 5 手术 6 其它; 药房代码 1 西药 2 中药 7 其它 (按明细收费), 3/4/5 为医嘱项目
        /// </summary>
        private void m_mthAddRecipeRow(DataTable p_dtbGrid, DataRow dr)
        {
            DataRow grid = p_dtbGrid.NewRow();
            p_dtbGrid.Rows.Add(grid);
            string strClass = dr["recipeclass"].ToString().Trim();
            grid[QuantityColumn] = dr["itemcode_vchr"];
            grid[col2] = dr["quantity"];
            grid[col3] = dr["itemname"];
            grid[col5] = dr["dec"];
            grid[col6] = dr["unit"];
            grid[col7] = dr["price"];
            grid[col8] = dr["summoney"];
            grid[ChargeTypeColumn] = dr["invtype"];
            grid[PharmacyCodeColumn] = strClass == "2" ? "2" : strClass == "3" ? "4" : strClass == "4" ? "3" : strClass == "5" ? "5" : strClass == "6" ? "7" : "1";
            grid[col11] = dr["itemid"];
            grid[DeptNameColumn] = dr["execdeptname_vchr"];
            grid[DeptIdColumn] = dr["execdeptid_chr"];
            decimal decScale = dr["discount_dec"] == DBNull.Value ? 100 : clsOpdPublic.m_decConvertObjToDecimal(dr["discount_dec"]);
            grid[col14] = decScale.ToString("0") + "%";
            grid[col15] = decScale;
            grid[col16] = dr["itemopcalctype_chr"];
            grid[col17] = dr["rowno_chr"];
            grid[col18] = dr["usageid_chr"];
            grid[col19] = dr["freqid_chr"];
            grid[col20] = dr["qty_dec"];
            grid[col21] = dr["days_int"];
            grid[col22] = dr["dosageunit_chr"];
            grid[col24] = clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(dr["summoney"]) * decScale / 100, 2);
            grid[col25] = dr["hypetest_int"];
            grid[col26] = dr["desc_vchr"];
            grid[col27] = dr["outpatrecipeid_chr"];
            grid[col28] = dr["attachparentid_vchr"];
            grid[col29] = dr["attachitembasenum_dec"];
            grid[col30] = dr["usageparentid_vchr"];
            grid[col31] = dr["usageitembasenum_dec"];
            grid[col35] = dr["insuranceid_chr"];
            grid[col41] = dr["unittype_int"];
            // 医生开的处方 (createtype_int 不为 1, 1 为收费处录入) 的明细标 "1", 带医生站行号 (col13 去掉首字符); 其药品由药房发药时扣库存
            grid[col42] = m_intToInt(dr["createtype_int"]) == 1 ? "0" : "1";
            // 药房标志: 第二位 "1" 为到药房领取 (西药、中药), 结账时按执行科室的药房分配配发药窗口
            grid[col45] = strClass == "1" || strClass == "2" ? "01" : "00";
            grid[col13] = "D" + (dr.Table.Columns.Contains("deductrowno") ? dr["deductrowno"].ToString() : p_dtbGrid.Rows.Count.ToString());
            grid[col46] = dr["inhjalririausetimes_dec"];
            grid[col54] = m_intToInt(dr["ispatientmed_int"]) == 1 ? "是" : "";
            grid[ItemExecFlagColumn] = "0";
        }
        #endregion

        #region 收费前检查
        /// <summary>
        /// 去掉没有项目的行; 没有可收费的行时返回 false
        /// </summary>
        private bool m_blnClearInvalidRows1()
        {
            m_mthClearEmptyRow();
            return m_objViewer.ctlDataGrid1.RowCount > 0;
        }

        private void m_mthClearEmptyRow()
        {
            m_objViewer.m_mthRemoveRows(i => m_objViewer.ctlDataGrid1[i, col11].ToString().Trim() == "");
        }

        /// <summary>
        /// 去掉之前按默认规则带出的收费项目 (col36 为 "&amp;")
        /// </summary>
        private void m_mthDeleteChargeItemByItem()
        {
            m_objViewer.m_mthRemoveRows(i => m_objViewer.ctlDataGrid1[i, col36].ToString().Trim() == "&");
        }

        /// <summary>
        /// 发票号格式 (LoginFile 的 InvoiceNoExp)
        /// </summary>
        private bool m_blnInvoiceExpression()
        {
            if (m_objViewer.m_txtInvoiceNO.Text.Trim() == "" || new clsOpdInvoice().m_blnCheckInvoExpression(m_objViewer.m_txtInvoiceNO.Text.Trim()))
            {
                return true;
            }
            MessageBox.Show("发票号格式不正确。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            m_objViewer.m_txtInvoiceNO.Focus();
            return false;
        }

        /// <summary>
        /// 当前发票号已用过时返回 true
        /// </summary>
        private bool m_mthCheckInvoice()
        {
            return new clsOpdInvoice().m_blnCheckInvoIsUsed(m_objViewer.m_txtInvoiceNO.Text.Trim());
        }

        private bool m_blnCheckStoreValid()
        {
            return true;
        }

        private bool m_blnCheckSpecialDeaChargeItem()
        {
            return true;
        }

        private bool m_blnCheckXyzgChargeItem()
        {
            return true;
        }

        private bool m_blnCheckmedproperty()
        {
            return false;
        }

        /// <summary>
        /// 医保病人 (费别在医保费别表内)
        /// </summary>
        internal bool m_Isybcharge()
        {
            return m_objYBList.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) >= 0;
        }

        /// <summary>
        /// 日期按中间层 to_date 的格式 (yyyy-mm-dd hh24:mi:ss)
        /// </summary>
        private static string m_strDateText(object p_objValue)
        {
            return p_objValue is DateTime ? ((DateTime)p_objValue).ToString("yyyy-MM-dd HH:mm:ss") : "";
        }

        private static int m_intToInt(object p_objValue)
        {
            int intValue;
            int.TryParse(p_objValue == null ? "" : p_objValue.ToString(), out intValue);
            return intValue;
        }

        private void m_mthIsOverFlow()
        {
        }

        private void m_mthSetFocusOnDataGrid()
        {
            m_objViewer.ctlDataGrid1.Focus();
        }

        private void m_mthPatientTypeChanged()
        {
            m_objViewer.m_mthShowSum();
        }
        #endregion

        #region 收费项目
        /// <summary>
        /// 按收费项目ID带出一行 (默认项目, 标 "&amp;")
        /// </summary>
        private void m_mthGetChargeItemByItem(string p_strItemID, string p_strPayTypeID, bool p_blnSelfPay, string p_strDutyName)
        {
            DataTable dt = null;
            try
            {
                clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>().m_mthGetDefaultItem(p_strItemID, p_strPayTypeID, true, p_strDutyName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception e)
            {
                new clsLogText().LogError("连接中间件clsSvc_OPCharge_Query异常：" + e.Message);
            }
            int i = m_objViewer.ctlDataGrid1.RowCount - 1;
            if (dt == null || dt.Rows.Count == 0 || i < 0)
            {
                return;
            }
            DataRow dr = dt.Rows[0];
            ctlDataGrid grid = m_objViewer.ctlDataGrid1;
            grid[i, QuantityColumn] = dr["itemcode_vchr"];
            grid[i, col2] = 1;
            grid[i, col3] = dr["itemname_vchr"];
            grid[i, col6] = dr["itemopunit_chr"];
            grid[i, col7] = dr["itemprice_mny"];
            grid[i, col8] = dr["itemprice_mny"];
            grid[i, ChargeTypeColumn] = dr["itemopinvtype_chr"];
            grid[i, PharmacyCodeColumn] = "7";
            grid[i, col11] = p_strItemID;
            grid[i, col14] = p_blnSelfPay ? "100%" : "0%";
            grid[i, col15] = p_blnSelfPay ? 100 : 0;
            grid[i, col16] = dr["itemopcalctype_chr"];
            grid[i, col24] = p_blnSelfPay ? dr["itemprice_mny"] : 0;
            grid[i, col36] = "&";
            grid[i, col42] = "0";
            grid[i, ItemExecFlagColumn] = "1";
            grid[i, DeptIdColumn] = m_objViewer.m_PatientBasicInfo.DeptID;
            grid[i, DeptNameColumn] = m_objViewer.m_PatientBasicInfo.DeptName;
        }

        private void m_mthGetAutoChargeForMedService_Obdatix(string p_strRegisterID, string p_strPayTypeID)
        {
        }

        private void m_mthReYBLimitResult(clsOutPatientChargeItem_VO p_objItem)
        {
        }

        private string m_strGetYBCateID(string p_strInvTypeID)
        {
            return "";
        }

        /// <summary>
        /// 执行科室对应的药房 (t_bse_medstore.deptid_chr 为该科室的药房); 没有时为空
        /// </summary>
        private string m_strGetStoreID(string p_strExecDeptID)
        {
            if (m_dtbMedStore == null)
            {
                try
                {
                    clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>().m_lngGetMedStore(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtbMedStore);
                }
                catch (Exception e)
                {
                    new clsLogText().LogError("连接中间件clsSvc_OPCharge_Query异常：" + e.Message);
                }
            }
            DataRow[] drStore = m_dtbMedStore == null ? new DataRow[0] : m_dtbMedStore.Select("deptid_chr = '" + p_strExecDeptID.Replace("'", "") + "'");
            return drStore.Length > 0 ? drStore[0]["medstoreid_chr"].ToString().Trim() : "";
        }

        private DataTable m_dtbMedStore;

        private clsMedStoreWindowsVo m_strGetwinid(string p_strPatientID, string p_strMedStoreID, bool p_blnCM)
        {
            clsMedStoreWindowsVo vo;
            m_objDomain.m_lngGetMedStoreWin(p_strPatientID, p_strMedStoreID, p_blnCM ? "2" : "1", out vo);
            return vo;
        }

        private void m_mthGetAssignExecDept(string p_strOrderID, string p_strItemID, string p_strExecDeptID, string p_strExecDeptName, out string p_strNewDeptID, out string p_strNewDeptName)
        {
            p_strNewDeptID = p_strExecDeptID;
            p_strNewDeptName = p_strExecDeptName;
        }

        private clsApplyRecord[] m_mthGetApply(clsApplyRecord[] p_objArr)
        {
            return p_objArr;
        }

        private void m_mthGetLisAppInfNew(ref List<string> p_lstLisAppId, out clsLisInfAppInfo_VO p_objLisPatVO, out clsLIsInfApplyItem_VO[] p_objLisItemArr)
        {
            p_objLisPatVO = null;
            p_objLisItemArr = new clsLIsInfApplyItem_VO[0];
        }
        #endregion

        #region 结账后
        /// <summary>
        /// 结账后: p_strInvoiceNo 为结算界面算出的下一张发票号; 记下本收费员刚用过的那张, 界面显示下一张
        /// </summary>
        internal void m_mthSaveInvoiceNO(string p_strInvoiceNo)
        {
            if (p_strInvoiceNo.Trim() == "")
            {
                return;
            }
            clsOpdInvoice objInvoice = new clsOpdInvoice();
            objInvoice.m_blnSaveCurrInvoiceNo(m_objViewer.LoginInfo.m_strEmpID, objInvoice.m_strLastInvoiceNo(p_strInvoiceNo), 1);
            m_objViewer.m_txtInvoiceNO.Text = p_strInvoiceNo;
        }

        /// <summary>
        /// 收费前保存处方 (医保结算要先有处方号)
        /// </summary>
        private void m_mthSaveRecipe(bool p_blnShowMsg)
        {
            clsOutPatientRecipe_VO objRecipe = new clsOutPatientRecipe_VO();
            objRecipe.m_strPatientID = m_objViewer.m_PatientBasicInfo.PatientID;
            objRecipe.m_strRegisterID = m_objViewer.m_PatientBasicInfo.RegisterID;
            objRecipe.m_strDoctorID = m_objViewer.m_PatientBasicInfo.DoctorID;
            objRecipe.m_strDepID = m_objViewer.m_PatientBasicInfo.DeptID;
            objRecipe.m_strPatientType = m_objViewer.m_PatientBasicInfo.PayTypeID;
            objRecipe.m_strOperatorID = m_objViewer.LoginInfo.m_strEmpID;
            objRecipe.m_strCreateDate = m_objViewer.m_PatientBasicInfo.RegisterDate;
            objRecipe.m_strRecordDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            objRecipe.m_intPStatus = 1;
            string strID;
            if (m_objDomain.m_mthAddRecipeMain(objRecipe, out strID) > 0)
            {
                m_objViewer.btSave.Tag = strID;
                if (p_blnShowMsg)
                {
                    MessageBox.Show("处方已保存。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 保存发药窗口分配 (结账后由药房按此发药)
        /// </summary>
        private void m_mthSaveMedicineSend()
        {
        }

        private void m_mthShowSendWindowInfo(string p_strCardNo, string p_strName, ArrayList p_arrWMSend, ArrayList p_arrCMSend)
        {
            if (p_arrWMSend.Count + p_arrCMSend.Count > 0)
            {
                m_objViewer.lblPriorChargeInfo2.Text = p_strName + "(" + p_strCardNo + ") 请到药房取药";
            }
        }

        private void m_mthPrintCheckBill(ArrayList p_arrMainRecipe)
        {
        }
        #endregion
    }
}
