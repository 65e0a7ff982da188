/*
 * Runs the outpatient checkout for the patient and the charge lines shown in the viewer's grid. A
 * chain of gate checks comes first: the summary-time limit for tortebex, the registered district,
 * the account-unit code, special drugs and outpatient-only drugs. Any of them can end the method
 * early. Each grid row then becomes one of two things: a drug or material detail with a charge
 * item and a dispensing-window assignment, or, for order rows, one detail and one charge item per
 * entry row of that order's template. The main recipe records, dispense notices, lab data and
 * charge items are handed to one of three modal checkout forms, picked by pay type and the market
 * setting. After a confirmed checkout the method prints invoices and bills, adds to running totals
 * kept on the controller across several recipes, saves the dispense notices and clears the viewer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Opd.Charge.Led;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Mt.Interface.Client;
using jalmeDor.Opd.Print.Bill.Gui;
using jalmeDor.Opd.Print.Invoice.Gui;

using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Opd.Charge.Gui
{
    public partial class clsCtl_OPCharge : clsController_Base
    {
        #region 收费

        /// <summary>
        /// 收费结账
        /// </summary>
        public void m_mthReckoning()
        {
            // These two print objects are filled only when system setting 0120 is "1" after a
            // confirmed checkout. Both checkout branches that print recipes share them, so they
            // are declared once before any branch is chosen.
            clsOutpatientPrintRecipe_VO vcls_OutpatientPrintRecipe_VO = null;
            clsRecipeType_VO vcls_RecipeType_VO = null;
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.tortebex)
            {
                // Only tortebex applies this check. Employees whose ID occurs in system parameter
                // 1107 skip the summary-time check. Contains is a substring test, so an ID that
                // appears inside a longer listed ID also skips it.
                string gfp_opchargeflgTime = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1107", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (!gfp_opchargeflgTime.Contains(m_objViewer.LoginInfo.m_strEmpID))
                {
                    // strlblTime stays empty when the service call throws. The exception is only
                    // logged, so a failed lookup never blocks checkout.
                    string strlblTime = "";
                    Inf_clsSvc_OPCharge_Query objTime = null;
                    try
                    {
                        // A new service proxy is created for this one query. Any failure,
                        // including failing to create the proxy, is written to the text log and
                        // not shown to the cashier.
                        objTime = clsServiceProxyFactory.Create< Inf_clsSvc_OPCharge_Query>();
                        objTime.m_lngGetPayItemNum(m_objViewer.LoginInfo.m_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out strlblTime);
                    }
                    catch (Exception exp)
                    {
                        new clsLogText().LogError("连接中间件clsSvc_OPCharge_Query异常：" + exp.Message);
                    }
                    finally
                    {
                        if (objTime != null)
                        {
                            // This only drops the local reference. Nothing here closes or disposes
                            // the proxy.
                            objTime = null;
                        }
                    }
                    // A null or blank time skips the age test, so an employee with no unsummarised
                    // items, or one whose lookup failed, can go on charging.
                    if (strlblTime != null && strlblTime.Trim() != "")
                    {
                        // The elapsed time is the database server clock minus the stored time
                        // string. Example: a stored 08:00 against a server time of 12:00 gives 4.0
                        // hours, which already reaches the limit and blocks. DateTime.Parse reads
                        // the string in the current culture, and a string it cannot parse throws
                        // out of this method, because only the service call is inside the try
                        // block.
                        TimeSpan tsTime = new clsGetCurrentTime().m_dtmDateTimeNowFromDB() - DateTime.Parse(strlblTime);
                        //当时间超出4小时
                        if (tsTime.TotalHours >= 4)
                        {
                            MessageBox.Show("您超过4小时未做小结的收费项目，请做小结后再收费！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
            }
            #region 添加换药次数提示
            // With change-times counting on, m_blnNeedRemined decides whether checkout may go on.
            // A false result ends the method without any further message from this code.
            if (m_blnUseChangeTimes == true)
            {
                if (m_blnNeedRemined() == false)
                {
                    return;
                }
            }
            #endregion
            #region 判断公费人员是否填写选择行政区
            // Pay types listed in GzProChargesPayTypeIDArr1 need a registered administrative
            // district. The district is fetched from the middle-tier service on every checkout,
            // not read from the viewer.
            if (GzProChargesPayTypeIDArr1.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
            {
                string strDistrict = "";
                Inf_clsSvc_OPCharge_Query objDistrict = null;
                try
                {
                    objDistrict = clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>();
                    objDistrict.m_lngGetPatientDistrict(m_objViewer.m_PatientBasicInfo.PatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strDistrict);

                }
                catch (Exception exp)
                {
                    // The district lookup fails quietly in the same way as the time lookup.
                    // strDistrict then stays empty, so the check below blocks checkout.
                    new clsLogText().LogError("连接中间件clsSvc_OPCharge_Query异常：" + exp.Message);
                }
                finally
                {
                    if (objDistrict != null)
                    {
                        objDistrict = null;
                    }
                }
                // A null, empty or all-space district stops the checkout with a message. This
                // covers both a patient without a district and a lookup that threw.
                if (strDistrict == null || strDistrict.Trim() == "")
                {
                    MessageBox.Show("该病人登记的行政区为空，请在登记界面维护病人行政区后，再以区公费的方式结账。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            #endregion
            #region 处理记帐金额
            // zeroflag is set only after the operator enters a matching account-unit code. Later,
            // every drug row and every order row has its discount and self-pay amounts forced to
            // zero, both in the records and in the grid cells col14, col15 and col24.
            bool zeroflag = false;
            // Account-unit pay types need the insurance or unit code text box filled. The code is
            // also confirmed through a dialog before the charge may be put on account.
            if (m_objAcctUnitPayTypeIDArr.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) >= 0)//身份合法性检查
            {
                if (string.IsNullOrEmpty(m_objViewer.txtInsuranceID.Text.Trim()))
                {
                    MessageBox.Show("该病人登记的记帐单位代码为空，请在登记界面维护病人记账单位后，再以记帐方式结账。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The dialog asks the operator to type the unit code again. Cancelling it ends
                // checkout. On OK, the typed code must equal the trimmed text box value exactly,
                // with case and spacing as typed, or checkout stops.
                frmAidInputAcctUnits frmAidAcctUnit = new frmAidInputAcctUnits();
                if (frmAidAcctUnit.ShowDialog() == DialogResult.OK)
                {
                    if (m_objViewer.txtInsuranceID.Text.Trim() != frmAidAcctUnit.strUnitCode)
                    {
                        MessageBox.Show("该病人登记的记帐单位代码为：" + m_objViewer.txtInsuranceID.Text.Trim() + "\r\n\r\n两者不一致，不允许记帐。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    zeroflag = true;
                }
                else
                {
                    return;
                }
            }
            #endregion
            // When m_Isybcharge reports true and the recipe has not been saved yet (btSave.Tag is
            // null), the recipe is saved first with a false argument. Saving runs before the
            // special-drug checks, so it happens even when those checks later end the method.
            if (m_Isybcharge() && m_objViewer.btSave.Tag == null)
            {
                m_mthSaveRecipe(false);
            }
            // A false result from either drug check ends checkout. The checks run before any row
            // data is collected, so nothing built below exists yet.
            if (m_blnCheckSpecialDeaChargeItem() == false)//检查含有特殊DEA药品
            {
                return;
            }
            if (m_blnCheckXyzgChargeItem() == false)//检查是否只能门诊使用药品
            {
                return;
            }
            // These lists collect every record built below and go to the checkout form together.
            // MedSendArr holds every dispense notice, each of which also lands in arrWMSend or
            // arrCMSend. MainRecipeArr holds the main recipe records, RecipeOrderArr the order
            // rows, arrRecipeDetail all details and ChargeItemArr all charge items. arrSDGMed is
            // reused as the window column of the window-assignment lists declared further down.
            ArrayList MedSendArr = new ArrayList();
            ArrayList MainRecipeArr = new ArrayList();
            ArrayList arrSDGMed = new ArrayList();
            ArrayList RecipeOrderArr = new ArrayList();
            ArrayList arrRecipeDetail = new ArrayList();
            ArrayList arrWMSend = new ArrayList();
            ArrayList arrCMSend = new ArrayList();
            ArrayList ChargeItemArr = new ArrayList();
            // NOOfWMSend is overwritten with a fresh serial number for each western-drug dispense
            // notice. It only carries the value into the notice being built.
            string NOOfWMSend = string.Empty;
            string PatientID = m_objViewer.m_PatientBasicInfo.PatientID;
            string SendWinInfo = string.Empty;
            string OPDeptCode = m_objViewer.m_PatientBasicInfo.DeptID;
            // lstTestAppId collects the item IDs (col11) of pharmacy-code-1 rows. Only rows
            // reached before ZJflag turns true are collected, so those IDs are what the
            // medicine-property lookup is asked about.
            List<string> lstTestAppId = new List<string>();

            // One timestamp is taken here and reused for the generated recipe ID, every dispense
            // notice's send date, the LIS order numbers and a new main record's record date. All
            // records from one checkout therefore share the same time.
            DateTime OpStartTime = clsOpdPublic.m_dtGetCurrentTime();
            string strRecipeID = "";

            // The recipe ID is chosen in this order: the recipe stored under key 0 of the loaded
            // recipes, then the saved recipe number held in btSave.Tag, then a generated ID. The
            // generated ID is the 14-digit time followed by the four characters at positions 3 to
            // 6 of the employee ID; for example, employee ID "E0012345" adds "1234". An employee
            // ID shorter than seven characters makes Substring throw.
            if (objHashTable.Count > 0)
            {
                strRecipeID = ((clsOutPatientRecipe_VO)objHashTable[0]).m_strOutpatRecipeID;
            }
            else if (m_objViewer.btSave.Tag != null)
            {
                strRecipeID = m_objViewer.btSave.Tag.ToString();
            }
            else
            {
                strRecipeID = OpStartTime.ToString("yyyyMMddHHmmss") + m_objViewer.LoginInfo.m_strEmpID.Substring(3, 4);
            }
            // cffs is the dose count that multiplies a herbal row's quantity. It is set again for
            // every drug row, so a value from an earlier row never carries over to the next.
            decimal cffs = 1;//处方份数
            // ZJflag turns true once any row's charge type is in CMInvoTypeIDArr. Window lookups
            // use it later, and together with a special recipe type it decides whether the
            // special-window path is taken.
            bool ZJflag = false;
            #region 设置处方号
            // The loop runs from the last row up to row 0. A grid whose single row has a blank
            // item ID (col11) ends checkout silently. Rows with a blank recipe ID in col27, or
            // with col42 not "1", are stamped with strRecipeID. A col42 "1" row that already
            // carries a recipe ID keeps its own.
            for (int i = m_objViewer.ctlDataGrid1.RowCount - 1; i >= 0; i--)
            {
                if (m_objViewer.ctlDataGrid1.RowCount == 1 && m_objViewer.ctlDataGrid1[0, col11].ToString().Trim() == "")
                {
                    return;
                }
                if (m_objViewer.ctlDataGrid1[i, col27].ToString().Trim() == "" || m_objViewer.ctlDataGrid1[i, col42].ToString().Trim() != "1")
                {
                    m_objViewer.ctlDataGrid1[i, col27] = strRecipeID;
                }
                // After the first matching row sets ZJflag, no further rows are checked, either
                // for the charge type or for lstTestAppId. Because the loop runs bottom-up, only
                // rows below and including the first herbal-type row can add test IDs.
                if (ZJflag == false)
                {
                    string _tmpinvtypeid = m_objViewer.ctlDataGrid1[i, ChargeTypeColumn].ToString().Trim();
                    if (CMInvoTypeIDArr.IndexOf(_tmpinvtypeid) >= 0)//诊疗项目类别是否需要加载中药处方界面
                    {
                        ZJflag = true;
                    }
                    if (m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() == "1")
                    {
                        lstTestAppId.Add(m_objViewer.ctlDataGrid1[i, col11].ToString().Trim());
                    }
                }
            }
            // m_blnCheck runs only after every row carries a recipe ID. If it fails, the recipe
            // IDs already written into col27 stay in the grid.
            if (!m_blnCheck())
            {
                return;
            }
            #endregion            
            Hashtable execproperty = new Hashtable();
            if (lstTestAppId.Count > 0)
            {
                // execproperty is filled only when there are pharmacy-code-1 items to ask about.
                // It maps a charge item ID to a property value, which the dalbevia window logic
                // below turns into a window status code.
                m_objDomain.m_lngGetMedProperty(lstTestAppId, ref execproperty);
            }
            // medpropertyflag is computed once for the whole grid and is used only in the YBCity
            // "003" branch. There it forces every non-material store kind to "2".
            bool medpropertyflag = m_blnCheckmedproperty();
            bool blnIsMainRecipe = false;
            Hashtable hashRecoipeType = new Hashtable();
            // hashRecoipeType maps each loaded recipe ID to its recipe type; the first recipe seen
            // for an ID wins. blnIsMainRecipe is true when any loaded recipe has intCreatetype 1,
            // or when no recipes are loaded. In the order branch it decides whether entry prices
            // are rebuilt from the item master or read from saved detail columns.
            if (objHashTable.Count > 0)
            {
                foreach (clsOutPatientRecipe_VO tempobj in objHashTable.Values)
                {
                    if (hashRecoipeType.ContainsKey(tempobj.m_strOutpatRecipeID) == false)
                    {
                        hashRecoipeType.Add(tempobj.m_strOutpatRecipeID, tempobj.m_strRecipeType);
                    }
                    if (tempobj.intCreatetype == 1)
                    {
                        blnIsMainRecipe = true;
                    }
                }
            }
            else
            {
                blnIsMainRecipe = true;
            }
            #region 发药窗口预分配
            // These four lists run in parallel, and the same index refers to one assignment:
            // arrRecipeSeq holds the store, arrMedRecipeSeq the recipe ID, arrSDGMed the window
            // and arrMixWinSeq the send window. An entry is added only for a store, window and
            // recipe combination not seen before, and each entry matches exactly one dispense
            // notice.
            ArrayList arrRecipeSeq = new ArrayList();
            ArrayList arrMedRecipeSeq = new ArrayList();
            ArrayList arrMixWinSeq = new ArrayList();

            string strMedstorid = "";
            string strMedstore = "";
            // strGTDruguse starts as "1" and is reassigned only in the YBCity "003" branch. In
            // every other city, every notice whose recipe type is "0001" therefore goes to the
            // western-drug list with a serial number.
            string strGTDruguse = "1";
            string strwinid = "";
            string strMixInfo = "";
            string strChildFlag = "";
            // a_strGNTFlag is not reset between rows. A row whose item or recipe is missing from
            // the lookup tables keeps the previous row's value. After the loop, the last value
            // becomes the recipe type of a newly created main record.
            string a_strGNTFlag = "0";

            bool blnwirteRe = false;
            Hashtable hashWind = new Hashtable();
            // winorderno starts at 1 and becomes the notice's Sortno. Any window lookup that
            // returns a window object overwrites it.
            int winorderno = 1;

            // vMedWindow stays null for every hjalriria but dalbevia, because only the dalbevia
            // branch below creates it. A non-null vMedWindow tells the row loop to skip its own
            // per-row window lookup.
            clsMedStoreWindowsVo vMedWindow = null;
            // medstorestatue is the status code passed to the single dalbevia window lookup. It
            // stays "0" when no row settles it.
            string medstorestatue = "0";
            // dalbevia picks one dispensing window for the whole checkout before the row loop. The
            // scan stops at the first row whose property or recipe type settles medstorestatue,
            // and rows after it add no store.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dalbevia)
            {
                vMedWindow = new clsMedStoreWindowsVo();
                // The pre-scan considers only pharmacy codes 1, 2 and 6. Codes 7 to 10, which the
                // main loop does treat as drug rows, add neither a store nor a status here.
                for (int i = 0; i < m_objViewer.ctlDataGrid1.RowCount; i++)
                {
                    if (m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() == "1" || m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() == "2" || m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() == "6")
                    {
                        clsRecipeDetail_VO vcls_RecipeDetail_VO = new clsRecipeDetail_VO();
                        // A col42 "1" row is treated as a doctor row: its row number is col13
                        // without its first character, for example "R3" gives "3". Other rows use
                        // their grid index. The doctor flag decides below whether the status comes
                        // from the item's property or from its recipe type.
                        if (m_objViewer.ctlDataGrid1[i, col42].ToString().Trim() == "1")
                        {
                            vcls_RecipeDetail_VO.strRowNO2 = m_objViewer.ctlDataGrid1[i, col13].ToString().Trim().Substring(1);
                            vcls_RecipeDetail_VO.m_intDoctorFlag = 1;
                        }
                        else
                        {
                            vcls_RecipeDetail_VO.strRowNO2 = i.ToString();
                            vcls_RecipeDetail_VO.m_intDoctorFlag = 0;
                        }
                        vcls_RecipeDetail_VO.strCharegeItemID = m_objViewer.ctlDataGrid1[i, col11].ToString().Trim();
                        vcls_RecipeDetail_VO.m_strOutpatRecipeID = m_objViewer.ctlDataGrid1[i, col27].ToString().Trim();
                        vcls_RecipeDetail_VO.m_blnMedStoreFlag = false;
                        // A code-6 row can take part only when system setting 5094 is "1". Such a
                        // row needs isgrantmaterial "1" to draw from a store. Otherwise, a row
                        // draws from a store when col45 is exactly two characters and the second
                        // is "1": "01" and "11" qualify, while "1" and "010" do not.
                        if (m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() != "6" || (m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() == "6" && clsGlobalParameterSettingTool.s_strGetSysSettingValue("5094", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1"))
                        {
                            if (m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() == "6" && m_objViewer.ctlDataGrid1[i, "isgrantmaterial"].ToString() == "1")
                            {
                                vcls_RecipeDetail_VO.m_blnMedStoreFlag = true;
                            }
                            else
                            {
                                strChildFlag = m_objViewer.ctlDataGrid1[i, col45].ToString().Trim();
                                if (strChildFlag.Length == 2 && (strChildFlag.Substring(1) == "1"))
                                {
                                    vcls_RecipeDetail_VO.m_blnMedStoreFlag = true;
                                }
                            }
                        }
                        vcls_RecipeDetail_VO.m_strExecDeptID = m_objViewer.ctlDataGrid1[i, DeptIdColumn].ToString().Trim();
                        if (vcls_RecipeDetail_VO.m_blnMedStoreFlag)
                        {
                            // The store comes from the row's executing department. An empty store
                            // name ends the whole checkout with a message, even if other rows have
                            // stores.
                            strMedstorid = m_strGetStoreID(vcls_RecipeDetail_VO.m_strExecDeptID);
                            if (strMedstorid == "")
                            {
                                MessageBox.Show("领取药品的药房设置为空，请与管理员联系。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            if (!string.IsNullOrEmpty(strMedstorid))
                            {
                                strMedstore = strMedstorid;
                            }
                        }
                        // For a non-doctor row, the item property is mapped to a status: 1 or 2
                        // become "3", 3 becomes "4", 4 becomes "5", and the scan stops. Any other
                        // stored value is kept as the status, and the scan goes on. A doctor row
                        // takes its recipe's type and stops the scan at once. Example: an item
                        // with property "2" gives status "3".
                        if (vcls_RecipeDetail_VO.m_intDoctorFlag == 0)
                        {
                            if (execproperty.ContainsKey(vcls_RecipeDetail_VO.strCharegeItemID))
                            {
                                medstorestatue = execproperty[vcls_RecipeDetail_VO.strCharegeItemID].ToString();
                                if (medstorestatue == "1" || medstorestatue == "2")
                                {
                                    medstorestatue = "3";
                                    break;
                                }
                                else if (medstorestatue == "3")
                                {
                                    medstorestatue = "4";
                                    break;
                                }
                                else if (medstorestatue == "4")
                                {
                                    medstorestatue = "5";
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (hashRecoipeType.ContainsKey(vcls_RecipeDetail_VO.m_strOutpatRecipeID))
                            {
                                medstorestatue = hashRecoipeType[vcls_RecipeDetail_VO.m_strOutpatRecipeID].ToString();
                                break;
                            }
                        }
                    }
                }
            }
            // One window is fetched for the store of the last store-drawing row at or before the
            // row where the scan stopped, together with the chosen status. It is asked for only
            // when the pre-scan found some store.
            if (string.IsNullOrEmpty(strMedstore) == false)
            {
                m_objDomain.m_lngGetMedStoreWin(PatientID, strMedstore, medstorestatue, out vMedWindow);
            }
            // For dalbevia, vMedWindow is null only if that lookup returned null. When no row
            // named a store, it is still the empty instance made before the scan, and the per-row
            // lookup below is skipped, so all rows share these values.
            if (vMedWindow != null)
            {
                // These shared variables are the defaults that every row's dispense notice uses
                // when the row loop does no lookup of its own.
                strwinid = vMedWindow.m_strWindowID;
                strMixInfo = vMedWindow.m_strSendWindowID;
                SendWinInfo = vMedWindow.m_strSendWindowName;
                winorderno = vMedWindow.m_intWindowOrderNo;
            }


            // smallwindowname holds the mixed-window name found for dalbevia. It is filled at most
            // once per checkout and then appended to SendWinInfo.
            string smallwindowname = string.Empty;
            #endregion
            string a_strMedid = string.Empty;

            #region 数据记录处理
            // The main loop treats pharmacy codes 1, 2, 6 and 7 to 10 as drug or material rows:
            // each gives one detail, one charge item and possibly a dispense notice. Any other
            // code is handled as an order row in the else branch.
            for (int i = 0; i < m_objViewer.ctlDataGrid1.RowCount; i++)
            {
                String str331 = m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString();
                if (m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() == "1" || m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() == "2" || m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() == "6" || str331 == "7" || str331 == "8" || str331 == "9" || str331 == "10")
                {
                    clsRecipeDetail_VO vcls_RecipeDetail_VO = new clsRecipeDetail_VO();
                    #region 记录处方细数组
                    a_strMedid = m_objViewer.ctlDataGrid1[i, col11].ToString().Trim();
                    vcls_RecipeDetail_VO.strRowNO = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col17]).ToString();


                    // The pharmacy code is left-padded to four digits to form the recipe type: "2"
                    // becomes "0002" and "10" becomes "0010".
                    vcls_RecipeDetail_VO.strType = m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString().PadLeft(4, '0');
                    // With zeroflag set, the discount and the grid's discount text, discount value
                    // and self-pay cells are zeroed before anything reads them. The charge item
                    // built below therefore also sees zero in col14, col15 and col24.
                    if (zeroflag)
                    {
                        vcls_RecipeDetail_VO.decDiscount = 0M;
                        m_objViewer.ctlDataGrid1[i, col14] = "0%";
                        m_objViewer.ctlDataGrid1[i, col15] = 0;
                        m_objViewer.ctlDataGrid1[i, col24] = 0;
                    }
                    else
                    {
                        vcls_RecipeDetail_VO.decDiscount = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col15]);
                    }
                    // This repeats the doctor-row rule of the pre-scan, so strRowNO2 and the
                    // doctor flag match what the window logic expects.
                    if (m_objViewer.ctlDataGrid1[i, col42].ToString().Trim() == "1")
                    {
                        vcls_RecipeDetail_VO.strRowNO2 = m_objViewer.ctlDataGrid1[i, col13].ToString().Trim().Substring(1);
                        vcls_RecipeDetail_VO.m_intDoctorFlag = 1;
                    }
                    else
                    {
                        vcls_RecipeDetail_VO.strRowNO2 = i.ToString();
                        vcls_RecipeDetail_VO.m_intDoctorFlag = 0;
                    }

                    // A "0002" row whose charge type is not in CMInvoTypeIDArr is demoted to
                    // "0001". Only rows with a herbal charge type keep "0002" and take part in
                    // dose multiplication.
                    if (vcls_RecipeDetail_VO.strType == "0002" && CMInvoTypeIDArr.IndexOf(m_objViewer.ctlDataGrid1[i, ChargeTypeColumn].ToString().Trim()) < 0)
                    {
                        vcls_RecipeDetail_VO.strType = "0001";
                    }
                    bool BoolIsYF = false;
                    // For a herbal row with a positive dose count, the quantity is multiplied by
                    // that count. Example: 5 per dose × 3 doses = 15. When a non-doctor row has
                    // more than one dose, BoolIsYF also makes the grid's total and self-pay cells
                    // be recomputed from the multiplied quantity.
                    if (vcls_RecipeDetail_VO.strType == "0002" && m_objViewer.numericUpDown1.Value > 0)//中药费，有付数
                    {
                        cffs = m_objViewer.numericUpDown1.Value;
                        if (vcls_RecipeDetail_VO.m_intDoctorFlag == 0 && cffs > (decimal)1)
                        {
                            BoolIsYF = true;
                        }
                    }
                    else
                    {
                        cffs = 1;
                    }
                    vcls_RecipeDetail_VO.decQuantity = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col2]) * cffs;
                    vcls_RecipeDetail_VO.decPrice = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col7]);
                    vcls_RecipeDetail_VO.strBillNO = i.ToString();
                    if (BoolIsYF)
                    {
                        // The grid is updated so that the detail and the charge item read the
                        // multiplied total. Example: 15 × 2.50 = 37.50, and col24 becomes
                        // round(37.50 × 80 / 100, 2) = 30.00 for a discount of 80.
                        m_objViewer.ctlDataGrid1[i, col8] = clsOpdPublic.m_decRound(vcls_RecipeDetail_VO.decQuantity * vcls_RecipeDetail_VO.decPrice, 2);
                        m_objViewer.ctlDataGrid1[i, col24] = clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col8].ToString()) * vcls_RecipeDetail_VO.decDiscount / 100, 2);
                    }
                    // decSumMoney is read only after the possible rewrite above, so for multi-dose
                    // herbal rows it already includes the dose count.
                    vcls_RecipeDetail_VO.decSumMoney = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col8]);
                    vcls_RecipeDetail_VO.strCharegeItemID = a_strMedid;
                    vcls_RecipeDetail_VO.strUsageID = m_objViewer.ctlDataGrid1[i, col18].ToString().Trim();
                    vcls_RecipeDetail_VO.strFrequencyID = m_objViewer.ctlDataGrid1[i, col19].ToString().Trim();
                    vcls_RecipeDetail_VO.strDosage = m_objViewer.ctlDataGrid1[i, col20].ToString().Trim();
                    vcls_RecipeDetail_VO.strDays = m_objViewer.ctlDataGrid1[i, col21].ToString().Trim();
                    vcls_RecipeDetail_VO.strApplyID = m_objViewer.ctlDataGrid1[i, col23].ToString().Trim();
                    vcls_RecipeDetail_VO.strCMedicineUsage = m_objViewer.ctlDataGrid1[i, col55].ToString().Trim();

                    vcls_RecipeDetail_VO.strHYPETEST_INT = m_objViewer.ctlDataGrid1[i, col25].ToString().Trim();
                    vcls_RecipeDetail_VO.strDESC_VCHR = m_objViewer.ctlDataGrid1[i, col26].ToString().Trim();
                    vcls_RecipeDetail_VO.m_strOutpatRecipeID = m_objViewer.ctlDataGrid1[i, col27].ToString().Trim();
                    vcls_RecipeDetail_VO.m_strItemspec = m_objViewer.ctlDataGrid1[i, col5].ToString().Trim();
                    vcls_RecipeDetail_VO.m_decDosage = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col20]);
                    vcls_RecipeDetail_VO.m_strDosageunit = m_objViewer.ctlDataGrid1[i, col22].ToString().Trim();

                    vcls_RecipeDetail_VO.m_strATTACHPARENTID_VCHR = m_objViewer.ctlDataGrid1[i, col28].ToString().Trim();
                    vcls_RecipeDetail_VO.m_decAttachitembasenum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col29]);
                    vcls_RecipeDetail_VO.m_strUSAGEPARENTID_VCHR = m_objViewer.ctlDataGrid1[i, col30].ToString().Trim();
                    vcls_RecipeDetail_VO.m_decUsageitembasenum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col31]);
                    vcls_RecipeDetail_VO.m_strItemname = m_objViewer.ctlDataGrid1[i, col3].ToString().Trim();
                    vcls_RecipeDetail_VO.strUint = m_objViewer.ctlDataGrid1[i, col6].ToString().Trim();
                    vcls_RecipeDetail_VO.m_intDeptmed = 0;

                    // The store-drawing flag is decided again with the same rule as in the
                    // pre-scan. Here a code-6 grant-material row is also marked with
                    // m_IsGrantMaterial 1.
                    vcls_RecipeDetail_VO.m_blnMedStoreFlag = false;
                    if (m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() != "6" || (m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() == "6" && clsGlobalParameterSettingTool.s_strGetSysSettingValue("5094", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1"))
                    {
                        if (m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() == "6" && m_objViewer.ctlDataGrid1[i, "isgrantmaterial"].ToString() == "1")
                        {
                            vcls_RecipeDetail_VO.m_blnMedStoreFlag = true;
                            vcls_RecipeDetail_VO.m_IsGrantMaterial = 1;
                        }
                        else
                        {
                            //材料是否从药房领取
                            strChildFlag = m_objViewer.ctlDataGrid1[i, col45].ToString().Trim();
                            if (strChildFlag.Length == 2 && (strChildFlag.Substring(1) == "1"))
                            {
                                vcls_RecipeDetail_VO.m_blnMedStoreFlag = true;
                            }
                        }
                    }
                    // A null or blank col46 gives a use count of 0. Any other text goes through
                    // the decimal conversion helper.
                    if ((m_objViewer.ctlDataGrid1[i, col46]) == null || m_objViewer.ctlDataGrid1[i, col46].ToString().Trim() == "")
                    {
                        vcls_RecipeDetail_VO.decInHjalririaUseTimes = 0M;
                    }
                    else
                    {
                        vcls_RecipeDetail_VO.decInHjalririaUseTimes = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col46].ToString());
                    }
                    vcls_RecipeDetail_VO.m_strOrderID = m_objViewer.ctlDataGrid1[i, col33].ToString().Trim();
                    vcls_RecipeDetail_VO.m_decOrderBaseNum = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col34]);
                    vcls_RecipeDetail_VO.m_strExecDeptID = m_objViewer.ctlDataGrid1[i, DeptIdColumn].ToString().Trim();
                    vcls_RecipeDetail_VO.m_strExecDeptName = m_objViewer.ctlDataGrid1[i, DeptNameColumn].ToString().Trim();
                    // A non-empty col43 marks a mid-package unit. UnitType becomes "1", UnitScale
                    // keeps col43's text, and the item ID is entered in hasMidPackItemID, a table
                    // kept on the controller beyond this call.
                    if (m_objViewer.ctlDataGrid1[i, col43] != null && m_objViewer.ctlDataGrid1[i, col43].ToString().Trim() != "")//中间包装有折扣率
                    {
                        vcls_RecipeDetail_VO.UnitType = "1";
                        vcls_RecipeDetail_VO.UnitScale = m_objViewer.ctlDataGrid1[i, col43].ToString().Trim();
                        if (!hasMidPackItemID.ContainsKey(a_strMedid.ToString().Trim()))
                        {
                            hasMidPackItemID.Add(a_strMedid.ToString().Trim(), null);
                        }
                        if (vcls_RecipeDetail_VO.m_intDoctorFlag == 0 && !(hasMidPackItemID.ContainsKey(vcls_RecipeDetail_VO.strCharegeItemID)))
                        {
                            MessageBox.Show("西药第" + Convert.ToString(i + 1) + "行，" + vcls_RecipeDetail_VO.m_strItemname + "不是中间包装单位，请确认或删除后重新录入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    else
                    {
                        // Without a mid-package scale, col41 "1" gives UnitType "0". Anything else
                        // gives "2". Both use the scale "0".
                        if (m_objViewer.ctlDataGrid1[i, col41].ToString().Trim() == "1")
                        {
                            vcls_RecipeDetail_VO.UnitType = "0";
                            vcls_RecipeDetail_VO.UnitScale = "0";
                        }
                        else//零包
                        {
                            vcls_RecipeDetail_VO.UnitType = "2";
                            vcls_RecipeDetail_VO.UnitScale = "0";
                        }
                    }
                    // The store is cleared for each row, so a store from the pre-scan or from the
                    // previous row never reaches a row that does not draw from a store.
                    strMedstore = "";
                    #endregion
                    #region  药房窗口分配
                    // For YBCity "003" the store kind comes from the item's configured send-store
                    // type. When that type is blank, the kind is inferred from the usage ID:
                    // western usages give "1", patent-medicine usages "2" and material usages "3".
                    // An unmatched usage leaves the kind blank, and the row then gets no store.
                    if (YBCity == "003")
                    {
                        strGTDruguse = m_objDomain.m_strGetOutSendMedStoretype(vcls_RecipeDetail_VO.strCharegeItemID);
                        if (strGTDruguse.Trim() == "")
                        {
                            string s_usage = vcls_RecipeDetail_VO.strUsageID;
                            if (s_usage != "")
                            {
                                if (WMUsageIDArr.IndexOf(s_usage) >= 0)//西药
                                {
                                    strGTDruguse = "1";
                                }
                                else if (CMUsageIDArr.IndexOf(s_usage) >= 0)//中成药
                                {
                                    strGTDruguse = "2";

                                }
                                else if (MATUsageIDArr.IndexOf(s_usage) >= 0)//材料
                                {
                                    strGTDruguse = "3";
                                }
                            }
                        }
                        else if (strGTDruguse.Trim() != "" & medpropertyflag && strGTDruguse.Trim() != "3")//不属于材料时强制为中成药
                        {
                            strGTDruguse = "2";
                        }
                        // Kinds "1" and "4" both map to the western store, "2" to the
                        // patent-medicine store and "3" to the material store. Any other value
                        // clears the store ID.
                        switch (strGTDruguse)
                        {
                            case "1":
                                strMedstorid = WMDrugStoreID;
                                break;
                            case "2":
                                strMedstorid = CMDrugStoreID;
                                break;
                            case "3":
                                strMedstorid = MaterialStoreID;
                                break;
                            case "4":
                                strMedstorid = WMDrugStoreID;
                                break;
                            default:
                                strMedstorid = "";
                                break;
                        }
                        // Only store-drawing rows get a store. The work storage of the mapped
                        // store is looked up first, and a blank answer falls back to the mapped
                        // store itself.
                        if (vcls_RecipeDetail_VO.m_blnMedStoreFlag)
                        {
                            m_objDomain.m_lngGetWorkStorage(strMedstorid, out strMedstore);// 查找一级药库
                            if (strMedstore.Trim() == "")
                            {
                                strMedstore = strMedstorid;
                            }
                        }
                    }
                    else if (vcls_RecipeDetail_VO.m_blnMedStoreFlag)
                    {
                        // Outside YBCity "003", a store-drawing row uses its executing
                        // department's store. An empty store ends checkout, as in the pre-scan.
                        strMedstorid = m_strGetStoreID(vcls_RecipeDetail_VO.m_strExecDeptID);
                        if (strMedstorid == "")
                        {
                            MessageBox.Show("领取药品的药房设置为空，请与管理员联系。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        strMedstore = strMedstorid;
                    }
                    // Rows without a store skip window assignment and dispense notices. Their
                    // detail gets single-space store and window IDs.
                    if (strMedstore != "")//若药品明细设置里不指定发药药房, 则分配窗口都为" "
                    {
                        bool mark16 = false;
                        // A fresh, empty window object is made for each row, so a null check below
                        // can only mean that a lookup returned null.
                        clsMedStoreWindowsVo vcls_MedStoreWindowsVo = new clsMedStoreWindowsVo();
                        // For dalbevia, the status is worked out again per row with the same
                        // mapping as the pre-scan, but without stopping early. The per-row window
                        // lookup happens only when the pre-scan left vMedWindow null. Otherwise
                        // every row keeps the pre-scan window.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dalbevia)
                        {
                            if (vcls_RecipeDetail_VO.m_intDoctorFlag == 0)
                            {
                                if (execproperty.ContainsKey(vcls_RecipeDetail_VO.strCharegeItemID))
                                {
                                    a_strGNTFlag = execproperty[vcls_RecipeDetail_VO.strCharegeItemID].ToString();
                                    if (a_strGNTFlag == "1" || a_strGNTFlag == "2")
                                    {
                                        a_strGNTFlag = "3";
                                    }
                                    else if (a_strGNTFlag == "3")
                                    {
                                        a_strGNTFlag = "4";
                                    }
                                    else if (a_strGNTFlag == "4")
                                    {
                                        a_strGNTFlag = "5";
                                    }
                                }
                            }
                            else
                            {
                                if (hashRecoipeType.ContainsKey(vcls_RecipeDetail_VO.m_strOutpatRecipeID))
                                {
                                    a_strGNTFlag = hashRecoipeType[vcls_RecipeDetail_VO.m_strOutpatRecipeID].ToString();
                                }
                            }
                            if (vMedWindow == null)
                            {
                                // A null window means no window could be assigned. Checkout stops
                                // before any record is saved.
                                m_objDomain.m_lngGetMedStoreWin(PatientID, strMedstore, a_strGNTFlag, out vcls_MedStoreWindowsVo);
                                if (vcls_MedStoreWindowsVo == null)
                                {
                                    MessageBox.Show("分配： 配发药窗口出现异常，可能窗口全部关闭，不能结账。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                strwinid = vcls_MedStoreWindowsVo.m_strWindowID;
                                strMixInfo = vcls_MedStoreWindowsVo.m_strSendWindowID;
                                SendWinInfo = vcls_MedStoreWindowsVo.m_strSendWindowName;
                                winorderno = vcls_MedStoreWindowsVo.m_intWindowOrderNo;
                            }
                        }
                        else
                        {
                            // For other hjalririas, the recipe type of the row's recipe becomes
                            // the status. na is its integer value, or 0 when it is not a number,
                            // and is passed to the special-storage lookups.
                            if (hashRecoipeType.ContainsKey(vcls_RecipeDetail_VO.m_strOutpatRecipeID))
                            {
                                a_strGNTFlag = hashRecoipeType[vcls_RecipeDetail_VO.m_strOutpatRecipeID].ToString();
                            }
                            int na = 0;
                            int.TryParse(a_strGNTFlag, out na);
                            //特殊处方类别使用特殊窗口
                            blnwirteRe = false;
                            // A recipe type listed in SpecialRecipeTypeArr, in a checkout with no
                            // herbal-type row, skips the normal window lookup. It then goes
                            // straight to the fallback path, which asks for a special window with
                            // the true flag.
                            if (SpecialRecipeTypeArr.Contains(a_strGNTFlag) && ZJflag == false)
                            {
                                blnwirteRe = true;
                                vcls_MedStoreWindowsVo = null;
                            }
                            if (blnwirteRe == false)
                            {
                                // m_strGetwinid may return the patient's window for this store. A
                                // null result sends the row into the fallback chain below.
                                vcls_MedStoreWindowsVo = m_strGetwinid(PatientID, strMedstore, ZJflag);
                            }
                            if (vcls_MedStoreWindowsVo == null)
                            {
                                // The first fallback reuses the window and send window of an
                                // earlier row with the same store, whatever its recipe. In that
                                // case SendWinInfo and winorderno keep the values left by earlier
                                // rows.
                                for (int j = 0; j < arrRecipeSeq.Count; j++)
                                {
                                    if (arrRecipeSeq[j].ToString() == strMedstore)
                                    {
                                        strwinid = arrSDGMed[j].ToString().Trim();
                                        strMixInfo = arrMixWinSeq[j].ToString().Trim();
                                        mark16 = true;
                                        break;
                                    }
                                }
                                if (mark16 == false)
                                {
                                    // Next, a special window for the patient's department and this
                                    // store is tried. An empty window ID leads to a storage-based
                                    // lookup: with the true flag when blnwirteRe is set, with the
                                    // false flag for welvobex, and the plain lookup otherwise. A
                                    // null result ends checkout.
                                    m_objDomain.m_lngGetespecialwin(OPDeptCode, strMedstore, out strwinid, out winorderno);
                                    if (strwinid == "")
                                    {
                                        if (blnwirteRe)
                                        {
                                            m_objDomain.lngGetWindowIDByStorage_Special(strMedstore, out vcls_MedStoreWindowsVo, Ismedwinpublic, ZJflag, m_blnWindowRelation, na, true);
                                        }
                                        else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.welvobex)
                                        {
                                            m_objDomain.lngGetWindowIDByStorage_Special(strMedstore, out vcls_MedStoreWindowsVo, Ismedwinpublic, ZJflag, m_blnWindowRelation, na, false);
                                        }
                                        else
                                        {
                                            m_objDomain.lngGetWindowIDByStorage(strMedstore, out vcls_MedStoreWindowsVo, Ismedwinpublic, ZJflag, m_blnWindowRelation);
                                        }
                                        if (vcls_MedStoreWindowsVo == null)
                                        {
                                            MessageBox.Show("分配： 配发药窗口出现异常，可能窗口全部关闭，不能结账。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                        strwinid = vcls_MedStoreWindowsVo.m_strWindowID;
                                        strMixInfo = vcls_MedStoreWindowsVo.m_strSendWindowID;
                                        SendWinInfo = vcls_MedStoreWindowsVo.m_strSendWindowName;
                                        winorderno = vcls_MedStoreWindowsVo.m_intWindowOrderNo;
                                    }
                                    else
                                    {
                                        // When a special window ID was found, only its send-window
                                        // details are fetched. A null result ends checkout, as for
                                        // the other lookups.
                                        m_objDomain.lngGetSendWindowInfoByWindowid(strMedstore, strwinid, ref vcls_MedStoreWindowsVo);
                                        if (vcls_MedStoreWindowsVo == null)
                                        {
                                            MessageBox.Show("分配： 配发药窗口出现异常，可能窗口全部关闭，不能结账。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                        strMixInfo = vcls_MedStoreWindowsVo.m_strSendWindowID;
                                        SendWinInfo = vcls_MedStoreWindowsVo.m_strSendWindowName;
                                        winorderno = vcls_MedStoreWindowsVo.m_intWindowOrderNo;
                                    }
                                }
                            }
                            else
                            {
                                strwinid = vcls_MedStoreWindowsVo.m_strWindowID;
                                strMixInfo = vcls_MedStoreWindowsVo.m_strSendWindowID;
                                SendWinInfo = vcls_MedStoreWindowsVo.m_strSendWindowName;
                                winorderno = vcls_MedStoreWindowsVo.m_intWindowOrderNo;
                            }
                        }
                        // A missing window becomes a single space, and so does the send window,
                        // while the window name is emptied. The notice and detail then hold spaces
                        // and not null.
                        if (strwinid == null || strwinid.Trim() == "")
                        {
                            strwinid = " ";
                            strMixInfo = " ";
                            SendWinInfo = "";
                        }
                        // A dispense notice is created only for a new store, window and recipe
                        // combination. Example: two rows of recipe R1 at store S and window W give
                        // one notice; a third row of recipe R2 at the same store and window gives
                        // a second one.
                        mark16 = false;
                        for (int j = 0; j < arrRecipeSeq.Count; j++)
                        {
                            if (arrRecipeSeq[j].ToString() == strMedstore && arrSDGMed[j].ToString() == strwinid && arrMedRecipeSeq[j].ToString().Trim() == vcls_RecipeDetail_VO.m_strOutpatRecipeID.Trim())
                            {
                                mark16 = true;
                                break;
                            }
                        }
                        if (mark16 == false)
                        {
                            arrRecipeSeq.Add(strMedstore);
                            arrMedRecipeSeq.Add(vcls_RecipeDetail_VO.m_strOutpatRecipeID);
                            arrSDGMed.Add(strwinid);
                            arrMixWinSeq.Add(strMixInfo);
                            clsMedrecipesend_VO objMedrecipesend_VO = new clsMedrecipesend_VO();
                            objMedrecipesend_VO.m_strOUTPATRECIPEID_CHR = vcls_RecipeDetail_VO.m_strOutpatRecipeID;
                            // Each new notice starts with status 1, the checkout time and the
                            // cashier as sender. The treatment date and treatment employee are
                            // empty strings.
                            objMedrecipesend_VO.m_intPSTATUS_INT = 1;
                            objMedrecipesend_VO.m_strRECIPETYPE_INT = vcls_RecipeDetail_VO.strType.Trim();
                            objMedrecipesend_VO.m_strSENDDATE_DAT = OpStartTime.ToString("yyyy-MM-dd HH:mm:ss");
                            objMedrecipesend_VO.m_strSENDEMP_CHR = m_objViewer.LoginInfo.m_strEmpID;
                            objMedrecipesend_VO.m_strMedstroeID_CHR = strMedstore;
                            objMedrecipesend_VO.m_strWINDOWID_CHR = strwinid;
                            objMedrecipesend_VO.m_strSendWINDOWID_CHR = strMixInfo;
                            objMedrecipesend_VO.m_strSendWINDOWName_VCHR = SendWinInfo;
                            objMedrecipesend_VO.Sortno = winorderno.ToString();
                            objMedrecipesend_VO.m_strTREATDATE_DAT = "";
                            objMedrecipesend_VO.m_strTREATEMP_CHR = "";
                            // A "0001" notice whose store kind is "1" or "4" gets flag "0" and its
                            // own serial number and joins the western list. Every other notice
                            // gets flag "1" and joins the other list. Each notice is also added to
                            // MedSendArr.
                            if (objMedrecipesend_VO.m_strRECIPETYPE_INT == "0001")//是西药
                            {
                                if ((strGTDruguse == "1") || (strGTDruguse == "4"))
                                {
                                    objMedrecipesend_VO.m_strFlag = "0";
                                    m_objDomain.m_mthGetSerNO(out NOOfWMSend);
                                    objMedrecipesend_VO.m_strSerNO = NOOfWMSend;
                                    arrWMSend.Add(objMedrecipesend_VO);
                                }
                                else
                                {
                                    objMedrecipesend_VO.m_strFlag = "1";
                                    arrCMSend.Add(objMedrecipesend_VO);
                                }
                            }
                            else
                            {
                                objMedrecipesend_VO.m_strFlag = "1";
                                arrCMSend.Add(objMedrecipesend_VO);
                            }
                            MedSendArr.Add(objMedrecipesend_VO);
                        }
                        // dalbevia appends the mixed-window name once per checkout: once
                        // smallwindowname is filled, the lookup is not repeated. An empty result
                        // is retried on the next row.
                        if ((strwinid != string.Empty) && (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dalbevia) && (string.IsNullOrEmpty(smallwindowname)))
                        {
                            m_objDomain.m_lngGetMixWinName(strwinid, ref smallwindowname);
                            if (smallwindowname != string.Empty)
                            {
                                // The mixed-window name is appended in brackets: send window "W1"
                                // and name "A" give "W1(A)". This text later becomes
                                // strMedsendwininfo on the main records.
                                SendWinInfo = SendWinInfo + "(" + smallwindowname + ")";
                            }
                        }
                        // The detail keeps the store and window used for its notice, even when it
                        // shares an existing notice.
                        vcls_RecipeDetail_VO.strMedstroeID = strMedstore;
                        vcls_RecipeDetail_VO.strWindowsID = strwinid;

                    }
                    else
                    {
                        vcls_RecipeDetail_VO.strMedstroeID = " ";
                        vcls_RecipeDetail_VO.strWindowsID = " ";
                    }
                    #endregion
                    #region 公费病人同日同药房收费限制
                    // Parameters 0042 and 0043 are turned into quoted lists and joined: "01;02"
                    // and "05" give "'01','02','05'". They are read again for every row. IndexOf
                    // looks for the pay type ID as a substring of this text.
                    string a_strYBItemNotBalanceDBID = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0042", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    string str122 = "'" + a_strYBItemNotBalanceDBID.Replace(";", "','") + "'";
                    string a_strYBItemNotBalanceName = "";
                    string a_strYBItemNotBalanceNameDBID = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0043", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    a_strYBItemNotBalanceName = "'" + a_strYBItemNotBalanceNameDBID.Replace(";", "','") + "'";
                    string exchange = str122 + "," + a_strYBItemNotBalanceName;
                    if ((clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.welvobex || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ixsanex))
                    {
                        // This limit applies only to welvobex and ixsanex when the hjalriria name
                        // contains a fixed text and the pay type is in the list. A true answer
                        // from the same-day, same-store check ends checkout. Storeless rows pass a
                        // single space as their store.
                        if (HjalririaName.Contains("长堤") && exchange.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) >= 0)
                        {
                            if (m_objDomain.m_blnJudgeGFRecipeReckoning(exchange, vcls_RecipeDetail_VO.strMedstroeID, m_objViewer.m_PatientBasicInfo.PatientID))
                            {
                                MessageBox.Show("公费病人一天同一个药房只能收费一次，请改成自费身份收费！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                return;
                            }
                        }
                    }
                    #endregion
                    #region 记录收费表对象
                    // The charge item copies the row's grid values. ItemCode and QueryCode both
                    // come from QuantityColumn. Qty is col2 without the dose count, and Total is
                    // col8 after any multi-dose rewrite above.
                    clsOutPatientChargeItem_VO objOutPatientChargeItem_VO = new clsOutPatientChargeItem_VO();
                    objOutPatientChargeItem_VO.ItemID = m_objViewer.ctlDataGrid1[i, col11].ToString().Trim();
                    objOutPatientChargeItem_VO.InvTypeID = m_objViewer.ctlDataGrid1[i, ChargeTypeColumn].ToString().Trim();
                    objOutPatientChargeItem_VO.CalcTypeID = m_objViewer.ctlDataGrid1[i, col16].ToString().Trim();
                    objOutPatientChargeItem_VO.ExecDeptID = vcls_RecipeDetail_VO.m_strExecDeptID;
                    objOutPatientChargeItem_VO.Qty = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col2]);
                    objOutPatientChargeItem_VO.Price = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col7]);
                    objOutPatientChargeItem_VO.Scale = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col15]);
                    objOutPatientChargeItem_VO.Total = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col8]);
                    objOutPatientChargeItem_VO.RecipeID = m_objViewer.ctlDataGrid1[i, col27].ToString().Trim();
                    objOutPatientChargeItem_VO.ItemCode = m_objViewer.ctlDataGrid1[i, QuantityColumn].ToString().Trim();
                    objOutPatientChargeItem_VO.QueryCode = m_objViewer.ctlDataGrid1[i, QuantityColumn].ToString().Trim();
                    objOutPatientChargeItem_VO.ItemName = m_objViewer.ctlDataGrid1[i, col3].ToString().Trim();
                    objOutPatientChargeItem_VO.InvTypeName = m_objViewer.ctlDataGrid1[i, col4].ToString().Trim();
                    objOutPatientChargeItem_VO.Standard = m_objViewer.ctlDataGrid1[i, col5].ToString().Trim();
                    objOutPatientChargeItem_VO.Unit = m_objViewer.ctlDataGrid1[i, col6].ToString().Trim();
                    objOutPatientChargeItem_VO.ScaleVal = m_objViewer.ctlDataGrid1[i, col14].ToString().Trim();
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.cynebex)
                    {   //折扣金额
                        // cynebex derives self-pay from the line total at three decimals: 12.34 ×
                        // 80 / 100 = 9.872. Other hjalririas use the grid's col24 unless columns 56
                        // and 57 mark a combined discount.
                        objOutPatientChargeItem_VO.SBTotal = clsOpdPublic.m_decRound((vcls_RecipeDetail_VO.decSumMoney * vcls_RecipeDetail_VO.decDiscount / 100), 3);
                    }
                    else if (m_objViewer.ctlDataGrid1[i, 56].ToString() == "1" && m_objViewer.ctlDataGrid1[i, 57].ToString() != "")//是否存在组合折扣
                    {
                        // The combined-prescription factor has not been set at this point. The
                        // same product is worked out again below once Colcflx has set that factor,
                        // and the item keeps that later value.
                        objOutPatientChargeItem_VO.SBTotal = objOutPatientChargeItem_VO.Price * objOutPatientChargeItem_VO.Qty * objOutPatientChargeItem_VO.m_strComPrescription * objOutPatientChargeItem_VO.Scale;
                    }
                    else
                    {
                        objOutPatientChargeItem_VO.SBTotal = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col24].ToString());
                    }
                    objOutPatientChargeItem_VO.YBItemCode = m_objViewer.ctlDataGrid1[i, col35].ToString().Trim();
                    objOutPatientChargeItem_VO.YBCateCode = m_strGetYBCateID(objOutPatientChargeItem_VO.InvTypeID);
                    objOutPatientChargeItem_VO.strDosage = m_objViewer.ctlDataGrid1[i, col20].ToString().Trim();
                    objOutPatientChargeItem_VO.PreDays = m_objViewer.ctlDataGrid1[i, col21].ToString().Trim();
                    objOutPatientChargeItem_VO.limitdrugstate = m_objViewer.ctlDataGrid1[i, "limitdrugstate"].ToString().Trim();
                    objOutPatientChargeItem_VO.LIMITDRUGSUM = m_objViewer.ctlDataGrid1[i, "LIMITDRUGSUM"].ToString().Trim();
                    // The limit-drug state and sum must be set before m_mthReYBLimitResult is
                    // called with the item.
                    m_mthReYBLimitResult(objOutPatientChargeItem_VO);
                    objOutPatientChargeItem_VO.ZJGWJITEM = m_objViewer.ctlDataGrid1[i, "SYNEVAN"].ToString().Trim();
                    // Colcflx "1" gives prescription type 1 and a factor of Coltccfzk / 100; for
                    // example, 90 gives 0.9. "0" gives type 0 with factor 1. A blank Colcflx takes
                    // its type from row 0, with factor 1. Any other value leaves the item's
                    // defaults unchanged.
                    if (m_objViewer.ctlDataGrid1[i, "Colcflx"].ToString() == "1")
                    {
                        objOutPatientChargeItem_VO.m_Prescriptiontype = Convert.ToInt32(m_objViewer.ctlDataGrid1[i, "Colcflx"]);
                        vcls_RecipeDetail_VO.m_Prescriptiontype = Convert.ToInt32(m_objViewer.ctlDataGrid1[i, "Colcflx"]);
                        objOutPatientChargeItem_VO.m_strComPrescription = Convert.ToDecimal(m_objViewer.ctlDataGrid1[i, "Coltccfzk"]) / 100;
                    }
                    else if (m_objViewer.ctlDataGrid1[i, "Colcflx"].ToString() == "0")
                    {
                        objOutPatientChargeItem_VO.m_Prescriptiontype = Convert.ToInt32(m_objViewer.ctlDataGrid1[i, "Colcflx"]);
                        vcls_RecipeDetail_VO.m_Prescriptiontype = Convert.ToInt32(m_objViewer.ctlDataGrid1[i, "Colcflx"]);
                        objOutPatientChargeItem_VO.m_strComPrescription = 1;
                    }
                    else if (string.IsNullOrEmpty(m_objViewer.ctlDataGrid1[i, "Colcflx"].ToString())) //为空时取第一行的处方类型
                    {
                        if (m_objViewer.ctlDataGrid1[0, "Colcflx"].ToString() == "1")
                        {
                            objOutPatientChargeItem_VO.m_Prescriptiontype = 1;
                            vcls_RecipeDetail_VO.m_Prescriptiontype = 1;
                            objOutPatientChargeItem_VO.m_strComPrescription = 1;
                        }
                        else if (m_objViewer.ctlDataGrid1[0, "Colcflx"].ToString() == "0")
                        {
                            objOutPatientChargeItem_VO.m_Prescriptiontype = 0;
                            vcls_RecipeDetail_VO.m_Prescriptiontype = 0;
                            objOutPatientChargeItem_VO.m_strComPrescription = 1;
                        }
                        else if (string.IsNullOrEmpty(m_objViewer.ctlDataGrid1[0, "Colcflx"].ToString()))
                        {
                            objOutPatientChargeItem_VO.m_Prescriptiontype = 0;
                            vcls_RecipeDetail_VO.m_Prescriptiontype = 0;
                            objOutPatientChargeItem_VO.m_strComPrescription = 1;
                        }
                    }
                    // Outside cynebex, a row flagged in column 56 with a non-empty column 57 gets
                    // its self-pay as price × quantity × factor × scale, using the factor just
                    // set.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.cynebex && m_objViewer.ctlDataGrid1[i, 56].ToString() == "1" && m_objViewer.ctlDataGrid1[i, 57].ToString() != "")//是否存在组合折扣
                    {
                        objOutPatientChargeItem_VO.SBTotal = objOutPatientChargeItem_VO.Price * objOutPatientChargeItem_VO.Qty * objOutPatientChargeItem_VO.m_strComPrescription * objOutPatientChargeItem_VO.Scale;
                    }
                    // A blank executing department is stored as "*".
                    if (objOutPatientChargeItem_VO.ExecDeptID == "")
                    {
                        objOutPatientChargeItem_VO.ExecDeptID = "*";
                    }
                    // Herbal charge types multiply the item quantity by the dose count: 5 × 3
                    // doses = 15. This test uses the charge type, while the detail's quantity
                    // above used the recipe type "0002".
                    if (CMInvoTypeIDArr.IndexOf(objOutPatientChargeItem_VO.InvTypeID) >= 0)//中药
                    {
                        objOutPatientChargeItem_VO.Qty = objOutPatientChargeItem_VO.Qty * m_objViewer.numericUpDown1.Value;
                    }
                    // The self-brought-drug flag is 1 only when col54 holds the fixed yes-text
                    // exactly. Any other value gives 0.
                    objOutPatientChargeItem_VO.m_intIsPatMed = m_objViewer.ctlDataGrid1[i, col54].ToString().Trim() == "是"?1:0;//自带药物
                    objOutPatientChargeItem_VO.RecipeType = vcls_RecipeDetail_VO.strType;
                    objOutPatientChargeItem_VO.m_strDeptId = m_objViewer.m_PatientBasicInfo.DeptID.Trim();
                    objOutPatientChargeItem_VO.m_strDeptName = m_objViewer.m_PatientBasicInfo.DeptName.Trim();
                    objOutPatientChargeItem_VO.m_strDocId = m_objViewer.m_PatientBasicInfo.DoctorID.Trim();
                    objOutPatientChargeItem_VO.m_strDocName = m_objViewer.m_PatientBasicInfo.DoctorName.Trim();
                    // Charge types listed in MedInvoCatArr get a one-use dosage text made of dose
                    // and unit, such as "0.5" and "g" giving "0.5g". They also get frequency and
                    // usage IDs together with the names looked up for them.
                    if(MedInvoCatArr.IndexOf(objOutPatientChargeItem_VO.InvTypeID) >= 0)
                    {
                        objOutPatientChargeItem_VO.m_strOneUseDosage = objOutPatientChargeItem_VO.strDosage + m_objViewer.ctlDataGrid1[i, col22].ToString().Trim();//剂量、剂量单位
                        objOutPatientChargeItem_VO.m_strFreqId = vcls_RecipeDetail_VO.strFrequencyID; 
                        objOutPatientChargeItem_VO.m_strFreqName = m_mthFindFreqNameByID(vcls_RecipeDetail_VO.strFrequencyID);
                        objOutPatientChargeItem_VO.m_strUsageId = vcls_RecipeDetail_VO.strUsageID;
                        objOutPatientChargeItem_VO.m_strUsageName = m_mthFindUsageNameByID(vcls_RecipeDetail_VO.strUsageID);
                    }	
                    ChargeItemArr.Add(objOutPatientChargeItem_VO);
                    #endregion
                    #region 保存详细表数据
                    // A col36 value of "&" marks the detail as a default charge item.
                    vcls_RecipeDetail_VO.blDefaultChargeItem = m_objViewer.ctlDataGrid1[i, col36].ToString().Trim() == "&" ? true : false;
                    vcls_RecipeDetail_VO.m_intIsPatMed = m_objViewer.ctlDataGrid1[i, col54].ToString().Trim() == "是"?1:0;//自带药物
                    arrRecipeDetail.Add(vcls_RecipeDetail_VO);
                    #endregion
                }
                #region 获取诊疗项目数组
                else
                {
                    //是项目数组
                    string a_fcchdoct = m_objViewer.ctlDataGrid1[i, col28].ToString();
                    string a_fcchdoct1 = a_fcchdoct;
                    int markvalue = a_fcchdoct.IndexOf("&");
                    if (markvalue >= 0)
                    {
                        a_fcchdoct = a_fcchdoct.Substring(0, markvalue);
                    }
                    // qty1 is the number of times the order is given. It multiplies each entry's
                    // base quantity, and in the non-zeroflag branch it also divides the self-pay.
                    decimal qty1 = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col2]);
                    clsOutpatientOrderRecipeDe_VO objOutpatientOrderRecipe_VO = new clsOutpatientOrderRecipeDe_VO();
                    objOutpatientOrderRecipe_VO.m_strOutpatRecipeID = m_objViewer.ctlDataGrid1[i, col27].ToString().Trim();
                    objOutpatientOrderRecipe_VO.m_strRowNo = i.ToString();
                    objOutpatientOrderRecipe_VO.m_strBillNo = i.ToString();
                    // m_strTableIndex keeps the pharmacy code as text. The value "3" is what lets
                    // entries take an executing department from their own template row.
                    objOutpatientOrderRecipe_VO.m_strTableIndex = m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString();
                    objOutpatientOrderRecipe_VO.m_strOrderID = m_objViewer.ctlDataGrid1[i, col11].ToString();
                    objOutpatientOrderRecipe_VO.m_strOrderName = m_objViewer.ctlDataGrid1[i, col3].ToString().Trim();
                    objOutpatientOrderRecipe_VO.m_strOrderSpec = m_objViewer.ctlDataGrid1[i, col5].ToString().Trim();
                    objOutpatientOrderRecipe_VO.m_decQty = qty1;
                    objOutpatientOrderRecipe_VO.m_strAttachID = m_objViewer.ctlDataGrid1[i, col23].ToString().Trim();
                    objOutpatientOrderRecipe_VO.m_strSampleID = m_objViewer.ctlDataGrid1[i, col51].ToString().Trim();
                    objOutpatientOrderRecipe_VO.m_strCheckPartID = m_objViewer.ctlDataGrid1[i, col48].ToString().Trim();
                    objOutpatientOrderRecipe_VO.m_decPriceMny = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col7]);
                    objOutpatientOrderRecipe_VO.m_decTotalMny = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col8]);
                    objOutpatientOrderRecipe_VO.m_strAttachOrderID = a_fcchdoct;
                    objOutpatientOrderRecipe_VO.m_decAttachOrderBaseNum = 1;

                    //医嘱记录描述信息
                    objOutpatientOrderRecipe_VO.m_strDesc = m_objViewer.ctlDataGrid1[i, col26].ToString();
                    
                    //部位编码
                    objOutpatientOrderRecipe_VO.m_strCheckPartID = m_objViewer.ctlDataGrid1[i, colCheckPartID].ToString().Trim();
                    // With zeroflag set, the per-unit self-pay and the grid's self-pay cell are
                    // zeroed. Otherwise the per-unit amount is col24 / qty1, with a zero quantity
                    // treated as 1; for example, 30.00 / 3 = 10.00. A zero quantity also becomes 1
                    // for the entry quantities below, while the order record keeps 0.
                    if (zeroflag)
                    {
                        objOutpatientOrderRecipe_VO.m_decSbBaseMny = 0;
                        m_objViewer.ctlDataGrid1[i, col24] = 0;
                    }
                    else
                    {
                        if (qty1 == 0)
                        {
                            qty1 = 1;
                        }
                        objOutpatientOrderRecipe_VO.m_decSbBaseMny = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.ctlDataGrid1[i, col24]) / qty1;
                    }
                    objOutpatientOrderRecipe_VO.m_strExecDeptName = m_objViewer.ctlDataGrid1[i, DeptNameColumn].ToString().Trim();
                    objOutpatientOrderRecipe_VO.m_strExecDeptID = m_objViewer.ctlDataGrid1[i, DeptIdColumn].ToString().Trim();
                    // Only a col47 value of exactly "1" sets the quick flag. Anything else gives
                    // "0".
                    if (m_objViewer.ctlDataGrid1[i, col47].ToString().Trim() == "1")
                    {
                        objOutpatientOrderRecipe_VO.m_strQuickflag = "1";
                    }
                    else
                    {
                        objOutpatientOrderRecipe_VO.m_strQuickflag = "0";
                    }

                    // The order must be found in hasOrderID under the key without "[PK]". A
                    // missing order, or a value of another type, ends checkout with a message.
                    clsOrder_VO objOrderVO = hasOrderID[a_fcchdoct1.Replace("[PK]", "")] as clsOrder_VO;
                    if (objOrderVO == null)
                    {
                        MessageBox.Show("诊疗项目设置不正确(为空)，请重新录入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    DataRow vDataRow = null;
                    // Each row of the order's entry table gives one detail and one charge item. An
                    // order whose entry table is empty adds only the order record.
                    for (int j = 0; j < objOrderVO.EntryDT.Rows.Count; j++)
                    {
                        vDataRow = objOrderVO.EntryDT.Rows[j];
                        #region 赋值给处方明细
                        clsRecipeDetail_VO objRecipeDetail_VO = new clsRecipeDetail_VO();
                        objRecipeDetail_VO.m_strOutpatRecipeID = objOutpatientOrderRecipe_VO.m_strOutpatRecipeID;
                        objRecipeDetail_VO.strRowNO2 = i.ToString();//记录原dgv行号
                        objRecipeDetail_VO.strBillNO = i.ToString();
                        // When the checkout has a main recipe, entry prices and quantities are
                        // rebuilt from the item-master columns of the template. Otherwise the
                        // saved-detail columns are tried first.
                        if (blnIsMainRecipe)
                        {
                            objRecipeDetail_VO.strRowNO = i.ToString();
                            if (zeroflag)
                            {
                                objRecipeDetail_VO.decDiscount = 0;
                            }
                            else
                            {
                                objRecipeDetail_VO.decDiscount = clsOpdPublic.m_decConvertObjToDecimal(vDataRow["precent_dec"]);
                            }
                            // With recipe reuse on, the saved "price" column is tried first.
                            // Reading a column the table does not have throws, and the catch then
                            // falls back to the item-master price.
                            if (blnRecipeReUseFlag == true)
                            {
                                try
                                {
                                    objRecipeDetail_VO.decPrice = clsOpdPublic.m_decConvertObjToDecimal(vDataRow["price"]);
                                }
                                catch
                                {
                                    if (vDataRow["opchargeflg_int"].ToString().Trim() == "1")
                                    {
                                        objRecipeDetail_VO.decPrice = clsOpdPublic.m_decRound((clsOpdPublic.m_decConvertObjToDecimal(vDataRow["itemprice_mny"].ToString()) / clsOpdPublic.m_decConvertObjToDecimal(vDataRow["packqty_dec"].ToString())), 4);
                                    }
                                    else
                                    {
                                        objRecipeDetail_VO.decPrice = clsOpdPublic.m_decConvertObjToDecimal(vDataRow["itemprice_mny"]);
                                    }
                                }
                            }
                            else if (vDataRow["opchargeflg_int"].ToString().Trim() == "1")
                            {
                                // Items charged by pack unit divide the item price by the pack
                                // quantity at four decimals: 10 / 3 = 3.3333. Other items use the
                                // item price as it is.
                                objRecipeDetail_VO.decPrice = clsOpdPublic.m_decRound((clsOpdPublic.m_decConvertObjToDecimal(vDataRow["itemprice_mny"].ToString()) / clsOpdPublic.m_decConvertObjToDecimal(vDataRow["packqty_dec"].ToString())), 4);
                            }
                            else
                            {
                                objRecipeDetail_VO.decPrice = clsOpdPublic.m_decConvertObjToDecimal(vDataRow["itemprice_mny"]);
                            }
                            // The entry quantity is the template's total quantity times the order
                            // quantity: 2 × 3 = 6.
                            objRecipeDetail_VO.decQuantity = (clsOpdPublic.m_decConvertObjToDecimal(vDataRow["totalqty_dec"]) * qty1);
                            // The four-place price is then cut to three places for tortebex and two
                            // elsewhere, so 3.3333 becomes 3.333 or 3.33. The total is
                            // round(quantity × price, 2); for example, 6 × 3.33 = 19.98.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.tortebex)
                            {
                                objRecipeDetail_VO.decPrice = clsOpdPublic.m_decRound(objRecipeDetail_VO.decPrice, 3);
                            }
                            else
                            {
                                objRecipeDetail_VO.decPrice = clsOpdPublic.m_decRound(objRecipeDetail_VO.decPrice, 2);
                            }
                            objRecipeDetail_VO.decSumMoney = clsOpdPublic.m_decRound(objRecipeDetail_VO.decQuantity * objRecipeDetail_VO.decPrice, 2);
                            // The item ID, item name, spec and unit come from the template row.
                            // Usage, frequency and dosage are left empty, and days is "1", because
                            // orders carry no drug usage.
                            objRecipeDetail_VO.strCharegeItemID = vDataRow["itemid_chr"].ToString();
                            objRecipeDetail_VO.strUsageID = "";
                            objRecipeDetail_VO.strFrequencyID = "";
                            objRecipeDetail_VO.strDosage = "";
                            objRecipeDetail_VO.strDays = "1";
                            objRecipeDetail_VO.strType = m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString().PadLeft(4, '0');
                            objRecipeDetail_VO.strApplyID = "";
                            objRecipeDetail_VO.strCMedicineUsage = "";
                            objRecipeDetail_VO.strHYPETEST_INT = "0";
                            objRecipeDetail_VO.strDESC_VCHR = "";
                            objRecipeDetail_VO.m_strItemspec = vDataRow["ITEMSPEC_VCHR"].ToString();
                            objRecipeDetail_VO.m_decDosage = 0;
                            objRecipeDetail_VO.m_strDosageunit = "";
                            objRecipeDetail_VO.m_strATTACHPARENTID_VCHR = a_fcchdoct.Replace("[PK]", "");
                            objRecipeDetail_VO.m_decAttachitembasenum = 0;
                            objRecipeDetail_VO.m_strUSAGEPARENTID_VCHR = "";
                            objRecipeDetail_VO.m_decUsageitembasenum = 0;
                            objRecipeDetail_VO.m_strItemname = vDataRow["itemname"].ToString();
                            objRecipeDetail_VO.strUint = vDataRow["ITEMUNIT_CHR"].ToString();
                            objRecipeDetail_VO.m_intDeptmed = 0;
                            objRecipeDetail_VO.m_strOrderID = a_fcchdoct;
                            objRecipeDetail_VO.m_decOrderBaseNum = 1;
                            // The grid's executing department is only a starting value;
                            // m_mthGetAssignExecDept below gives the final department.
                            objRecipeDetail_VO.m_strExecDeptID = m_objViewer.ctlDataGrid1[i, DeptIdColumn].ToString().Trim();
                            objRecipeDetail_VO.m_strExecDeptName = m_objViewer.ctlDataGrid1[i, DeptNameColumn].ToString().Trim();
                        }
                        else
                        {
                            try
                            {
                                // Reading any saved-detail column that the table lacks throws and
                                // falls into the catch. The catch then rebuilds every value from
                                // the item-master columns, using the grid row index as the row
                                // number.
                                objRecipeDetail_VO.strRowNO = vDataRow["rowno_chr"].ToString();
                                // Prices read from a saved detail keep two decimals for every
                                // hjalriria. Rebuilt prices keep three decimals for tortebex.
                                objRecipeDetail_VO.decPrice = clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(vDataRow["price"]), 2);
                                objRecipeDetail_VO.decQuantity = (clsOpdPublic.m_decConvertObjToDecimal(vDataRow["quantity"]));
                                objRecipeDetail_VO.decSumMoney = clsOpdPublic.m_decRound(objRecipeDetail_VO.decQuantity * objRecipeDetail_VO.decPrice, 2);
                                objRecipeDetail_VO.strApplyID = vDataRow["attachid_vchr"].ToString();
                                objRecipeDetail_VO.strDESC_VCHR = vDataRow["itemusagedetail_vchr"].ToString();
                                objRecipeDetail_VO.m_strItemspec = vDataRow["spec"].ToString();
                                objRecipeDetail_VO.strUint = vDataRow["unit"].ToString();
                                objRecipeDetail_VO.m_strOrderID = vDataRow["orderid_vchr"].ToString();
                                objRecipeDetail_VO.m_decOrderBaseNum = clsOpdPublic.m_decConvertObjToDecimal(vDataRow["orderbasenum_dec"]);

                                // Pharmacy-code-3 entries with their own executing department keep
                                // it. All other entries take the grid row's department.
                                if (objOutpatientOrderRecipe_VO.m_strTableIndex == "3" && vDataRow["execdeptid_chr"].ToString().Trim() != string.Empty)
                                {//检验按医嘱执行科室执行
                                    objRecipeDetail_VO.m_strExecDeptID = vDataRow["execdeptid_chr"].ToString();
                                    objRecipeDetail_VO.m_strExecDeptName = vDataRow["execdeptname_vchr"].ToString();
                                }
                                else
                                {
                                    objRecipeDetail_VO.m_strExecDeptID = m_objViewer.ctlDataGrid1[i, DeptIdColumn].ToString().Trim();
                                    objRecipeDetail_VO.m_strExecDeptName = m_objViewer.ctlDataGrid1[i, DeptNameColumn].ToString().Trim();

                                }
                            }
                            catch
                            {
                                objRecipeDetail_VO.strRowNO = i.ToString();//使用dgv中的行号
                                if (vDataRow["opchargeflg_int"].ToString().Trim() == "1")
                                {
                                    // This is the same pack-unit price rule as in the main-recipe
                                    // branch, followed by the same three- or two-place rounding.
                                    objRecipeDetail_VO.decPrice = clsOpdPublic.m_decRound((clsOpdPublic.m_decConvertObjToDecimal(vDataRow["itemprice_mny"].ToString()) / clsOpdPublic.m_decConvertObjToDecimal(vDataRow["packqty_dec"].ToString())), 4);
                                }
                                else
                                {
                                    objRecipeDetail_VO.decPrice = (clsOpdPublic.m_decConvertObjToDecimal(vDataRow["itemprice_mny"]));
                                }
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.tortebex)
                                {
                                    objRecipeDetail_VO.decPrice = clsOpdPublic.m_decRound(objRecipeDetail_VO.decPrice, 3);
                                }
                                else
                                {
                                    objRecipeDetail_VO.decPrice = clsOpdPublic.m_decRound(objRecipeDetail_VO.decPrice, 2);
                                }
                                objRecipeDetail_VO.decQuantity = (clsOpdPublic.m_decConvertObjToDecimal(vDataRow["totalqty_dec"]) * qty1);
                                objRecipeDetail_VO.decSumMoney = clsOpdPublic.m_decRound(objRecipeDetail_VO.decQuantity * objRecipeDetail_VO.decPrice, 2);
                                objRecipeDetail_VO.strApplyID = "";
                                objRecipeDetail_VO.strDESC_VCHR = "";
                                objRecipeDetail_VO.m_strItemspec = vDataRow["ITEMSPEC_VCHR"].ToString();
                                objRecipeDetail_VO.strUint = vDataRow["ITEMUNIT_CHR"].ToString();
                                objRecipeDetail_VO.m_strOrderID = a_fcchdoct;
                                objRecipeDetail_VO.m_decOrderBaseNum = 1;
                                // The entry's own department is consulted only when the template
                                // table has the execdeptid_chr column, so the catch never reads
                                // that column from a table that lacks it.
                                if (objOrderVO.EntryDT.Columns.Contains("execdeptid_chr"))
                                {
                                    if (objOutpatientOrderRecipe_VO.m_strTableIndex == "3" && vDataRow["execdeptid_chr"].ToString().Trim() != string.Empty)
                                    {//检验按医嘱执行科室执行
                                        objRecipeDetail_VO.m_strExecDeptID = vDataRow["execdeptid_chr"].ToString();
                                        objRecipeDetail_VO.m_strExecDeptName = vDataRow["execdeptname_vchr"].ToString();
                                    }
                                    else
                                    {
                                        objRecipeDetail_VO.m_strExecDeptID = m_objViewer.ctlDataGrid1[i, DeptIdColumn].ToString().Trim();
                                        objRecipeDetail_VO.m_strExecDeptName = m_objViewer.ctlDataGrid1[i, DeptNameColumn].ToString().Trim();
                                    }
                                }
                                else
                                {
                                    objRecipeDetail_VO.m_strExecDeptID = m_objViewer.ctlDataGrid1[i, DeptIdColumn].ToString().Trim();
                                    objRecipeDetail_VO.m_strExecDeptName = m_objViewer.ctlDataGrid1[i, DeptNameColumn].ToString().Trim();
                                }
                            }

                            // The discount is set after the try and catch, so both ways of reading
                            // the entry share the zeroflag rule.
                            if (zeroflag)
                            {
                                objRecipeDetail_VO.decDiscount = 0;
                            }
                            else
                            {
                                objRecipeDetail_VO.decDiscount = clsOpdPublic.m_decConvertObjToDecimal(vDataRow["precent_dec"]);
                            }
                            objRecipeDetail_VO.strCharegeItemID = vDataRow["itemid_chr"].ToString();
                            objRecipeDetail_VO.strUsageID = "";
                            objRecipeDetail_VO.strFrequencyID = "";
                            objRecipeDetail_VO.strDosage = "";
                            objRecipeDetail_VO.strDays = "1";
                            objRecipeDetail_VO.strType = m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString().PadLeft(4, '0');
                            objRecipeDetail_VO.strCMedicineUsage = "";
                            objRecipeDetail_VO.strHYPETEST_INT = "0";
                            objRecipeDetail_VO.m_decDosage = 0;
                            objRecipeDetail_VO.m_strDosageunit = "";
                            objRecipeDetail_VO.m_strATTACHPARENTID_VCHR = a_fcchdoct.Replace("[PK]", "");
                            objRecipeDetail_VO.m_decAttachitembasenum = 0;
                            objRecipeDetail_VO.m_strUSAGEPARENTID_VCHR = "";
                            objRecipeDetail_VO.m_decUsageitembasenum = 0;
                            objRecipeDetail_VO.m_strItemname = vDataRow["itemname"].ToString();
                            objRecipeDetail_VO.m_intDeptmed = 0;//诊疗项目都不算药
                        }

                        string strexecdeptid = "";//获取到的执行科室编码
                        string strexecdeptname = "";//获取到的执行科室名称
                        // The assigned executing department replaces whatever was chosen above. It
                        // receives the order ID, the item ID and the current department as inputs.
                        m_mthGetAssignExecDept(objRecipeDetail_VO.m_strOrderID, objRecipeDetail_VO.strCharegeItemID, objRecipeDetail_VO.m_strExecDeptID, objRecipeDetail_VO.m_strExecDeptName, out strexecdeptid, out strexecdeptname);
                        objRecipeDetail_VO.m_strExecDeptID = strexecdeptid;
                        objRecipeDetail_VO.m_strExecDeptName = strexecdeptname;
                        // Order entries always use UnitType "0" with an empty scale. They also
                        // carry the grid-level order ID, name, price, quantity and total, so each
                        // detail can be traced back to its order row.
                        objRecipeDetail_VO.UnitType = "0";
                        objRecipeDetail_VO.UnitScale = "";
                        objRecipeDetail_VO.OrderID = objOutpatientOrderRecipe_VO.m_strOrderID;
                        objRecipeDetail_VO.OrderName = objOutpatientOrderRecipe_VO.m_strOrderName;
                        objRecipeDetail_VO.OrderPrice = objOutpatientOrderRecipe_VO.m_decPriceMny;
                        objRecipeDetail_VO.OrderAmount = objOutpatientOrderRecipe_VO.m_decQty;
                        objRecipeDetail_VO.OrderSum = objOutpatientOrderRecipe_VO.m_decTotalMny;
                        objRecipeDetail_VO.m_intIsPatMed = 0;
                        arrRecipeDetail.Add(objRecipeDetail_VO);
                        #endregion
                        #region 添加医嘱收费项目
                        // The charge item mirrors the entry's detail: quantity, price, discount
                        // and total come from the detail, and the charge type and counting type
                        // come from the template row.
                        clsOutPatientChargeItem_VO objOutPatientChargeItem_VO = new clsOutPatientChargeItem_VO();
                        objOutPatientChargeItem_VO.ItemID = objRecipeDetail_VO.strCharegeItemID;
                        objOutPatientChargeItem_VO.InvTypeID = vDataRow["itemopinvtype_chr"].ToString();//收费项目类别
                        objOutPatientChargeItem_VO.CalcTypeID = vDataRow["itemopcalctype_chr"].ToString();//收费计数类别
                        objOutPatientChargeItem_VO.ExecDeptID = objRecipeDetail_VO.m_strExecDeptID;
                        objOutPatientChargeItem_VO.Qty = objRecipeDetail_VO.decQuantity;
                        objOutPatientChargeItem_VO.Price = objRecipeDetail_VO.decPrice;
                        objOutPatientChargeItem_VO.Scale = objRecipeDetail_VO.decDiscount;
                        objOutPatientChargeItem_VO.Total = objRecipeDetail_VO.decSumMoney;
                        objOutPatientChargeItem_VO.RecipeID = m_objViewer.ctlDataGrid1[i, col27].ToString().Trim();
                        objOutPatientChargeItem_VO.RecipeType = objRecipeDetail_VO.strType;
                        objOutPatientChargeItem_VO.ItemCode = vDataRow["itemcode_vchr"].ToString();
                        objOutPatientChargeItem_VO.QueryCode = vDataRow["itemcode_vchr"].ToString();
                        objOutPatientChargeItem_VO.ItemName = objRecipeDetail_VO.m_strItemname;
                        objOutPatientChargeItem_VO.InvTypeName = m_objViewer.ctlDataGrid1[i, col4].ToString().Trim();
                        objOutPatientChargeItem_VO.strDosage = m_objViewer.ctlDataGrid1[i, col20].ToString().Trim();
                        objOutPatientChargeItem_VO.PreDays = m_objViewer.ctlDataGrid1[i, col21].ToString().Trim();
                        objOutPatientChargeItem_VO.limitdrugstate = m_objViewer.ctlDataGrid1[i, "limitdrugstate"].ToString().Trim();
                        objOutPatientChargeItem_VO.LIMITDRUGSUM = m_objViewer.ctlDataGrid1[i, "LIMITDRUGSUM"].ToString().Trim();
                        m_mthReYBLimitResult(objOutPatientChargeItem_VO);
                        // The flag is copied only when the template has the iszjgwj_int column.
                        // Otherwise ZJGWJITEM keeps its default.
                        if (objOrderVO.EntryDT.Columns.Contains("iszjgwj_int"))
                        {
                            objOutPatientChargeItem_VO.ZJGWJITEM = vDataRow["iszjgwj_int"].ToString();
                        }
                        // Here a blank Coltccfzk counts as 100, which gives factor 1. Otherwise
                        // Coltccfzk / 100 is used, as on drug rows.
                        if (m_objViewer.ctlDataGrid1[i, "Colcflx"].ToString() == "1")
                        {
                            objOutPatientChargeItem_VO.m_Prescriptiontype = Convert.ToInt32(m_objViewer.ctlDataGrid1[i, "Colcflx"]);
                            objRecipeDetail_VO.m_Prescriptiontype = Convert.ToInt32(m_objViewer.ctlDataGrid1[i, "Colcflx"]);
                            if (m_objViewer.ctlDataGrid1[i, "Coltccfzk"] == null || m_objViewer.ctlDataGrid1[i, "Coltccfzk"].ToString() == "")
                            {
                                objOutPatientChargeItem_VO.m_strComPrescription = Convert.ToDecimal("100") / 100;
                            }
                            else
                            {
                                objOutPatientChargeItem_VO.m_strComPrescription = Convert.ToDecimal(m_objViewer.ctlDataGrid1[i, "Coltccfzk"]) / 100;
                            }
                        }
                        else if (m_objViewer.ctlDataGrid1[i, "Colcflx"].ToString() == "0")
                        {
                            objOutPatientChargeItem_VO.m_Prescriptiontype = Convert.ToInt32(m_objViewer.ctlDataGrid1[i, "Colcflx"]);
                            objRecipeDetail_VO.m_Prescriptiontype = Convert.ToInt32(m_objViewer.ctlDataGrid1[i, "Colcflx"]);
                            objOutPatientChargeItem_VO.m_strComPrescription = 1;

                        }
                        else if (string.IsNullOrEmpty(m_objViewer.ctlDataGrid1[i, "Colcflx"].ToString()))//为空时取第一行的处方类型
                        {
                            if (m_objViewer.ctlDataGrid1[0, "Colcflx"].ToString() == "1")
                            {
                                objOutPatientChargeItem_VO.m_Prescriptiontype = 1;
                                objRecipeDetail_VO.m_Prescriptiontype = 1;
                                objOutPatientChargeItem_VO.m_strComPrescription = 1;
                            }
                            else if (m_objViewer.ctlDataGrid1[0, "Colcflx"].ToString() == "0")
                            {
                                objOutPatientChargeItem_VO.m_Prescriptiontype = 0;
                                objRecipeDetail_VO.m_Prescriptiontype = 0;
                                objOutPatientChargeItem_VO.m_strComPrescription = 1;
                            }
                            else if (string.IsNullOrEmpty(m_objViewer.ctlDataGrid1[0, "Colcflx"].ToString()))
                            {
                                objOutPatientChargeItem_VO.m_Prescriptiontype = 0;
                                objRecipeDetail_VO.m_Prescriptiontype = 0;
                                objOutPatientChargeItem_VO.m_strComPrescription = 1;
                            }
                        }
                        objOutPatientChargeItem_VO.Standard = objRecipeDetail_VO.m_strItemspec;
                        objOutPatientChargeItem_VO.Unit = objRecipeDetail_VO.strUint;
                        // ScaleVal is the discount followed by a percent sign, so 80 gives "80%".
                        objOutPatientChargeItem_VO.ScaleVal = objRecipeDetail_VO.decDiscount.ToString() + "%";

                        // welvobex, ixsanex and cynebex keep self-pay at three decimals; others
                        // keep two. For example, 19.98 × 80 / 100 = 15.984 is kept as is or
                        // rounded to 15.98. A combined discount uses rate × price × quantity when
                        // the rate is above 0, and otherwise the grid's col24.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.welvobex || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ixsanex || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.cynebex)
                        {
                            objOutPatientChargeItem_VO.SBTotal = clsOpdPublic.m_decRound((objRecipeDetail_VO.decSumMoney * objRecipeDetail_VO.decDiscount / 100), 3);
                        }
                        else if (m_objViewer.ctlDataGrid1[i, 56].ToString() == "1" && m_objViewer.ctlDataGrid1[i, 57].ToString() != "")//是否存在组合折扣
                        {
                            if ((objOutPatientChargeItem_VO.m_strComPrescription) > 0)
                            {
                                objOutPatientChargeItem_VO.SBTotal = (objOutPatientChargeItem_VO.m_strComPrescription) * objOutPatientChargeItem_VO.Price * objOutPatientChargeItem_VO.Qty;
                            }
                            else
                            {
                                objOutPatientChargeItem_VO.SBTotal = Convert.ToDecimal(m_objViewer.ctlDataGrid1[i, col24]);
                            }
                        }
                        else
                        {
                            objOutPatientChargeItem_VO.SBTotal = clsOpdPublic.m_decRound(objRecipeDetail_VO.decSumMoney * objRecipeDetail_VO.decDiscount / 100, 2);
                        }
                        // Order entries take their insurance code from the template's
                        // insuranceid_chr. Drug rows read it from grid column col35.
                        objOutPatientChargeItem_VO.YBItemCode = vDataRow["insuranceid_chr"].ToString();
                        objOutPatientChargeItem_VO.YBCateCode = m_strGetYBCateID(objOutPatientChargeItem_VO.InvTypeID);
                        if (objOutPatientChargeItem_VO.ExecDeptID == "")
                        {
                            objOutPatientChargeItem_VO.ExecDeptID = "*";
                        }
                        objOutPatientChargeItem_VO.m_intIsPatMed = 0;
                        objOutPatientChargeItem_VO.m_strDeptId = m_objViewer.m_PatientBasicInfo.DeptID.Trim();
                        objOutPatientChargeItem_VO.m_strDeptName = m_objViewer.m_PatientBasicInfo.DeptName.Trim();
                        objOutPatientChargeItem_VO.m_strDocId = m_objViewer.m_PatientBasicInfo.DoctorID.Trim();
                        objOutPatientChargeItem_VO.m_strDocName = m_objViewer.m_PatientBasicInfo.DoctorName.Trim();
                        objOutPatientChargeItem_VO.m_strOneUseDosage = "";
                        objOutPatientChargeItem_VO.m_strFreqId = "";
                        objOutPatientChargeItem_VO.m_strFreqName = "";
                        objOutPatientChargeItem_VO.m_strUsageId = "";
                        objOutPatientChargeItem_VO.m_strUsageName = "";

                        ChargeItemArr.Add(objOutPatientChargeItem_VO);
                        #endregion
                    }
                    // The order record is added after all of its entries, so RecipeOrderArr holds
                    // one record per order row in grid order.
                    RecipeOrderArr.Add(objOutpatientOrderRecipe_VO);
                }
                #endregion
               
            }
            #endregion
            #region 主表记录调整
            int mainvalue = 0;
            // mainvalue becomes 1 only when hashWind has key 1 and not key 0. Every main record
            // receives it as intDeptmed.
            if (mainvalue == 0 && hashWind.ContainsKey(0) == false && hashWind.ContainsKey(1))
            {
                mainvalue = 1;
            }
            // Every loaded recipe is marked with status 2 and updated with the patient's ID card,
            // pay type, insurance code, doctor and department. SendWinInfo is whatever the last
            // row with a window left.
            if (objHashTable.Count > 0)
            {
                foreach (clsOutPatientRecipe_VO tempobj in objHashTable.Values)
                {
                    tempobj.strIDcard = m_objViewer.txtIDcard.Text.Trim();
                    tempobj.m_strPatientType = m_objViewer.m_PatientBasicInfo.PayTypeID;
                    tempobj.strInsuranceID = m_objViewer.txtInsuranceID.Text.Trim();
                    tempobj.intDeptmed = mainvalue;
                    tempobj.m_intPStatus = 2;
                    tempobj.strMedsendwininfo = SendWinInfo;  //记录发药窗口信息
                    tempobj.m_strDoctorID = m_objViewer.m_PatientBasicInfo.DoctorID.Trim();
                    tempobj.m_strDepID = m_objViewer.m_PatientBasicInfo.DeptID.Trim();
                    tempobj.blHjalriria = m_objViewer.chkHjalriria.Checked;
                    MainRecipeArr.Add(tempobj);
                }
            }
            // Without loaded recipes, one new main record is built. It needs both the doctor and
            // the department. Its type is parsed from the recipe-type combo's Tag, which throws if
            // that text is not an integer. Its recipe type is the last a_strGNTFlag, and its
            // creation type is 1.
            if (MainRecipeArr.Count == 0)
            {
                if (m_objViewer.m_PatientBasicInfo.DoctorID.Trim() == string.Empty || m_objViewer.m_PatientBasicInfo.DeptID.Trim() == string.Empty)
                {
                    MessageBox.Show("请录入开单医生及科室。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                clsOutPatientRecipe_VO objOutPatientRecipe_VO = new clsOutPatientRecipe_VO();
                objOutPatientRecipe_VO.m_strRecordDate = OpStartTime.ToString("yyyy-MM-dd HH:mm:ss");
                objOutPatientRecipe_VO.m_strOperatorID = m_objViewer.LoginInfo.m_strEmpID;
                objOutPatientRecipe_VO.m_strRegisterID = m_objViewer.m_PatientBasicInfo.RegisterID.Trim();
                objOutPatientRecipe_VO.m_strDoctorID = m_objViewer.m_PatientBasicInfo.DoctorID.Trim();
                objOutPatientRecipe_VO.m_strDepID = m_objViewer.m_PatientBasicInfo.DeptID.Trim();
                objOutPatientRecipe_VO.m_strCreateDate = m_objViewer.m_PatientBasicInfo.RegisterDate;
                objOutPatientRecipe_VO.m_strPatientID = m_objViewer.m_PatientBasicInfo.PatientID.Trim();
                objOutPatientRecipe_VO.m_intPStatus = 2;
                objOutPatientRecipe_VO.m_intType = Int32.Parse(m_objViewer.m_cmbRecipeType.Tag.ToString());
                objOutPatientRecipe_VO.m_strPatientType = m_objViewer.m_PatientBasicInfo.PayTypeID;
                objOutPatientRecipe_VO.m_strRecipeType = a_strGNTFlag;
                objOutPatientRecipe_VO.intCreatetype = 1;
                objOutPatientRecipe_VO.intDeptmed = mainvalue;
                objOutPatientRecipe_VO.strIDcard = m_objViewer.txtIDcard.Text.Trim();
                objOutPatientRecipe_VO.strInsuranceID = m_objViewer.txtInsuranceID.Text.Trim();
                objOutPatientRecipe_VO.strMedsendwininfo = SendWinInfo;
                objOutPatientRecipe_VO.m_strOutpatRecipeID = strRecipeID;
                objOutPatientRecipe_VO.blHjalriria = m_objViewer.chkHjalriria.Checked;
                MainRecipeArr.Add(objOutPatientRecipe_VO);
            }
            // welvobex only logs details whose recipe ID has no main record; checkout continues
            // either way.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.welvobex)
            {
                #region 记录处方号与明细不一致的日志

                // Presult holds each distinct main recipe ID once. Only the details checked
                // against it are logged.
                List<string> Presult = new List<string>();
                foreach (var item in MainRecipeArr)
                {
                    var itemm = item as clsOutPatientRecipe_VO;

                    if (!Presult.Contains(itemm.m_strOutpatRecipeID))
                    {
                        Presult.Add(itemm.m_strOutpatRecipeID);
                    }
                }

                clsLogText m_objLogger = new clsLogText();
                foreach (var itemx in arrRecipeDetail)
                {
                    var itemmm = itemx as clsRecipeDetail_VO;
                    if (!Presult.Contains(itemmm.m_strOutpatRecipeID))
                    {
                        string strtag = "";
                        if (m_objViewer.btSave.Tag != null)
                        {
                            strtag = m_objViewer.btSave.Tag.ToString();
                        }
                        m_objLogger.LogError("RecipeDetailArr-m_strOutpatRecipeID:" + itemmm.m_strOutpatRecipeID + " HashTableCount:" + objHashTable.Count + " strMainRecipeID:" + strRecipeID + " btSave.Tag:" + strtag);
                    }
                }
                #endregion
            }
            #endregion
            clsLisInfAppInfo_VO objLisPatVO = null;
            clsLIsInfApplyItem_VO[] objLisItemArr = null;
            List<string> lstLisAppId = new List<string>();
            clsApplyRecord[] objTestItemArr = null;
            ArrayList arrLis = new ArrayList();
            ArrayList arrPacs = new ArrayList();
            #region 处理检验接口信息
            // With the LIS interface flag on, one interface record is built for each non-doctor
            // row with pharmacy code 3. Without it, application data comes from
            // m_mthGetLisAppInfNew instead.
            if (UseLisInterfaceFlag)
            {
                for (int i = 0; i < m_objViewer.ctlDataGrid1.RowCount; i++)
                {
                    if (m_objViewer.ctlDataGrid1[i, col42].ToString() == "1")
                    {
                        continue;
                    }
                    if (m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() != "3")//检验医技
                    {
                        continue;
                    }

                    clsLISInterface1_VO objLisInterface1_VO = new clsLISInterface1_VO();
                    objLisInterface1_VO.pat_name = m_objViewer.m_PatientBasicInfo.PatientName;
                    objLisInterface1_VO.pat_sex = m_objViewer.m_PatientBasicInfo.PatientSex;
                    if (m_objViewer.m_PatientBasicInfo.PatientAge.IndexOf("月") >= 0)
                    {
                        objLisInterface1_VO.pat_age = m_objViewer.m_PatientBasicInfo.PatientAge;
                    }
                    else
                    {
                        objLisInterface1_VO.pat_age = m_objViewer.m_PatientBasicInfo.PatientAge;
                    }

                    objLisInterface1_VO.pat_dept_name = m_objViewer.m_PatientBasicInfo.DeptName;
                    objLisInterface1_VO.pat_dept_code = m_objViewer.m_PatientBasicInfo.DeptID;
                    objLisInterface1_VO.pat_bed_no = "";
                    objLisInterface1_VO.pat_zyh = "";
                    objLisInterface1_VO.pat_cardno = m_objViewer.m_PatientBasicInfo.PatientCardID;
                    objLisInterface1_VO.pat_times = "";
                    objLisInterface1_VO.pat_itemcode = m_objViewer.ctlDataGrid1[i, QuantityColumn].ToString();
                    objLisInterface1_VO.pat_itemprice = m_objViewer.ctlDataGrid1[i, col7].ToString();
                    objLisInterface1_VO.pat_itemname = m_objViewer.ctlDataGrid1[i, col3].ToString();
                    objLisInterface1_VO.pat_itemnum = m_objViewer.ctlDataGrid1[i, col2].ToString();
                    // The order number is the checkout time, four characters of the employee ID
                    // and the row index padded to two digits. Row 5 adds "05"; row 123 adds "123"
                    // unchanged.
                    objLisInterface1_VO.pat_yzh = OpStartTime.ToString("yyyyMMddHHmmss") + m_objViewer.LoginInfo.m_strEmpID.Substring(3, 4) + i.ToString().PadLeft(2, '0');
                    objLisInterface1_VO.pat_sf_flag = "0";
                    objLisInterface1_VO.pat_exec_datetime = "";
                    objLisInterface1_VO.pat_print_flag = "0";
                    objLisInterface1_VO.pat_doctor = m_objViewer.m_PatientBasicInfo.DoctorName;
                    objLisInterface1_VO.pat_doctor_code = m_objViewer.m_PatientBasicInfo.DoctorNo;
                    objLisInterface1_VO.pat_diag = "";
                    objLisInterface1_VO.pat_fc_flag = "";
                    objLisInterface1_VO.pat_type = "HIS_MZ";
                    objLisInterface1_VO.pat_sample = "";
                    objLisInterface1_VO.pat_sample_num = "";
                    arrLis.Add(objLisInterface1_VO);
                }
            }
            else
            {
                // This fills lstLisAppId and the LIS patient and item objects that the checkout
                // forms receive.
                m_mthGetLisAppInfNew(ref lstLisAppId, out objLisPatVO, out objLisItemArr);
            }

            // The application array is built in both cases, after the LIS data, and is passed to
            // every checkout form.
            objTestItemArr = m_mthGetApply(objTestItemArr);//提取整理项目申请单数组记录
            #endregion

            // Green-channel pay types are checked out through frmOPRecordAcct instead of the
            // normal checkout forms. None of the invoice, bill or recipe printing of the other
            // branches is done here.
            if (m_objGreenPayTypeIDArr.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) >= 0)
            {
                #region 绿通结账
                //打开绿通虚拟收费界面 
                //校验处方是否已经取消绿通，如果是不允许再绿通收费
                if (MainRecipeArr != null && MainRecipeArr.Count > 0)
                {
                    // The IDs of all main recipes are checked together. If any of them has had
                    // green-channel checkout cancelled before, checkout stops.
                    int count = MainRecipeArr.Count;
                    string[] strRecipeNo = new string[count];
                    for (int i = 0; i < count; i++)
                    {
                        clsOutPatientRecipe_VO objRecipeNoVo = MainRecipeArr[i] as clsOutPatientRecipe_VO;
                        strRecipeNo[i] = objRecipeNoVo.m_strOutpatRecipeID;
                    }
                    if (m_objDomain.m_blnCheckeHasCancelGreenRecipe(strRecipeNo))
                    {
                        MessageBox.Show("当前结账的处方中含有已经取消绿通结账的处方，不能再以绿通身份结账。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                frmOPRecordAcct frmOPAcct = new frmOPRecordAcct();
                frmOPAcct.objCalCharge = m_objViewer.objCalCharge;
                frmOPAcct.IDCardNo = m_objViewer.txtIDcard.Text.Trim();
                // The form receives the same list objects, not copies, so changes it makes are
                // visible here.
                frmOPAcct.MainRecipeArr = MainRecipeArr;
                frmOPAcct.RecipeOrderArr = RecipeOrderArr;
                frmOPAcct.RecipeDetailArr = arrRecipeDetail;
                frmOPAcct.MedicineSendArr = MedSendArr;
                frmOPAcct.m_objWMSendArr = arrWMSend;
                frmOPAcct.m_objCMSendArr = arrCMSend;
                frmOPAcct.ChargeItemArr = ChargeItemArr;
                frmOPAcct.CMFs = m_objViewer.numericUpDown1.Value;
                frmOPAcct.CMInvoTypeIDArr = CMInvoTypeIDArr;
                frmOPAcct.RoundingRule = RoundingRule;
                frmOPAcct.RoundingCode = RoundingCode;
                frmOPAcct.MedInvoCatArr = MedInvoCatArr;
                frmOPAcct.m_objLisPatVO = objLisPatVO;
                frmOPAcct.m_objLisItemArr = objLisItemArr;
                frmOPAcct.m_objTestItemArr = objTestItemArr;
                frmOPAcct.m_blnSecondStockUseFlag = SecondStockUseFlag;
                DateTime dtNowTime = clsOpdPublic.m_dtGetCurrentTime();

                // The register date text is compared with today's date in yyyy-MM-dd form. When
                // they differ, the date picker is moved to now without asking.
                if (dtNowTime.ToString("yyyy-MM-dd") != m_objViewer.m_PatientBasicInfo.RegisterDate)
                {
                    if (m_blnAllowModifyInvoDate)
                    {
                        m_objViewer.m_PatientBasicInfo.dteRegisterDate.Value = dtNowTime;
                    }
                    else
                    {
                        m_objViewer.m_PatientBasicInfo.dteRegisterDate.Value = dtNowTime;
                    }
                }
                frmOPAcct.InvoiceInfo_VO.m_strPATIENTID_CHR = m_objViewer.m_PatientBasicInfo.PatientID;
                frmOPAcct.InvoiceInfo_VO.m_strPATIENTNAME_CHR = m_objViewer.m_PatientBasicInfo.PatientName;
                frmOPAcct.InvoiceInfo_VO.m_strDEPTID_CHR = m_objViewer.m_PatientBasicInfo.DeptID;
                frmOPAcct.InvoiceInfo_VO.m_strDEPTNAME_CHR = m_objViewer.m_PatientBasicInfo.DeptName;
                frmOPAcct.InvoiceInfo_VO.m_strDOCTORID_CHR = m_objViewer.m_PatientBasicInfo.DoctorID;
                frmOPAcct.InvoiceInfo_VO.m_strDOCTORNAME_CHR = m_objViewer.m_PatientBasicInfo.DoctorName;
                frmOPAcct.InvoiceInfo_VO.m_strCONFIRMEMP_CHR = m_objViewer.m_PatientBasicInfo.DoctorID;
                frmOPAcct.InvoiceInfo_VO.m_strCONFIRMDEPT_CHR = m_objViewer.m_PatientBasicInfo.DeptID;
                frmOPAcct.InvoiceInfo_VO.m_strPAYTYPEID_CHR = m_objViewer.m_PatientBasicInfo.PayTypeID;
                frmOPAcct.InvoiceInfo_VO.CardNO = m_objViewer.m_PatientBasicInfo.PatientCardID;
                frmOPAcct.InvoiceInfo_VO.CurrDoctorNo = m_objViewer.m_PatientBasicInfo.CurrentDoctorNo;
                frmOPAcct.InvoiceInfo_VO.CurrDoctorName = m_objViewer.m_PatientBasicInfo.CurrentDoctorName;
                // An unsaved recipe passes an empty recipe number. A saved one is first checked as
                // already charged, which ends checkout.
                if (m_objViewer.btSave.Tag == null)
                {
                    frmOPAcct.CurrRecipeNo = "";
                }
                else
                {
                    frmOPAcct.CurrRecipeNo = m_objViewer.btSave.Tag.ToString().Trim();
                    if (m_objDomain.m_blnCheckRecipeChrg(frmOPAcct.CurrRecipeNo))
                    {
                        MessageBox.Show("该处方已收费。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                if (m_objViewer.m_blnGetChargeRightOpen())
                {
                    frmOPAcct.m_objOPCharge_Lcd = m_objViewer.m_objOPCharge_Lcd;
                }
                if ((frmOPAcct.ShowDialog() == DialogResult.OK))
                {
                    bool gtflag = false;
                    string[] tmptestappid = null;
                    // Only dalbevia with a single test application looks for the oral glucose
                    // tolerance test. The first pharmacy-code 3 row in the grid decides, and only
                    // when IntSendTestApply is 1.
                    if (lstLisAppId.Count > 0 || (frmOPAcct.m_objLisItemArr != null && frmOPAcct.m_objLisItemArr.Length > 0))
                    {
                        if ((clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dalbevia && frmOPAcct.m_objLisItemArr != null && frmOPAcct.m_objLisItemArr.Length == 1) || (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dalbevia && lstLisAppId.Count == 1))
                        {
                            for (int i = 0; i < m_objViewer.ctlDataGrid1.RowCount; i++)
                            {
                                if (IntSendTestApply == 1 && m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() == "3")//打印条码时是否立即发送检验申请
                                {
                                    if (m_objViewer.ctlDataGrid1[i, col3].ToString().Trim() == "口服葡萄糖耐量试验")
                                    {
                                        gtflag = true;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // gtflag is decided above, before these viewer resets run.
                    m_objViewer.lblTotal.Text = "0.00";
                    m_objViewer.lblDiagnose.Text = "";
                    m_objViewer.lblItemRowNums.Text = "0";
                    m_objViewer.m_mthClearAlldata();
                    m_objViewer.m_PatientBasicInfo.txtCardID.Focus();
                    #region 门诊发票汇总表的（打印）功能
                    m_mthPrintCheckBill(MainRecipeArr);
                    #endregion 门诊发票汇总表的（打印）功能
                    // Barcode printing merges the form's LIS application IDs into lstLisAppId,
                    // skipping blanks and IDs already listed. For a single dalbevia application
                    // with gtflag set, the list is replaced by the IDs that m_lngSelectOGTT_AppId
                    // returns, when it returns any. A printing error is shown and does not undo
                    // the checkout.
                    if (blnPrintLISBarcode && !UseLisInterfaceFlag)
                    {
                        var lisitem = frmOPAcct.m_objLisItemArr;
                        if (lisitem != null && lisitem.Length > 0)
                        {
                            foreach (var item in lisitem)
                            {
                                if (!string.IsNullOrEmpty(item.m_strAPPLICATION_ID_CHR)
                                    && !lstLisAppId.Contains(item.m_strAPPLICATION_ID_CHR))
                                {
                                    lstLisAppId.Add(item.m_strAPPLICATION_ID_CHR);
                                }
                            }
                        }
                        if (lstLisAppId.Count > 0)
                        {
                            try
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dalbevia && lstLisAppId.Count == 1)
                                {
                                    if (gtflag)
                                    {
                                        new clsLisInterface().m_lngSelectOGTT_AppId(lstLisAppId[0], ref tmptestappid, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                                        if (tmptestappid != null && tmptestappid.Length > 0)
                                        {
                                            lstLisAppId.Clear();
                                            lstLisAppId.AddRange(tmptestappid);
                                        }
                                    }
                                }
                                string result = "";
                                new clsLisInterface().m_blnPrintApplBarcode(lstLisAppId.ToArray(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, ref result);
                                if (!string.IsNullOrEmpty(result))
                                {
                                    MessageBox.Show(result, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            catch (Exception exp)
                            {
                                MessageBox.Show("打印检验条码失败。" + exp.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    // The send-window message is built from the two notice lists, so only notices
                    // created in this checkout are shown.
                    m_mthShowSendWindowInfo(m_objViewer.m_PatientBasicInfo.PatientCardID, m_objViewer.m_PatientBasicInfo.PatientName, arrWMSend, arrCMSend);
                }
                #endregion
            }
            else
            {
                // The market branch works on discount ways. They are queried at most once per
                // controller, because m_blnHasQueyDiscount stays true after the first query. The
                // base task is fetched again only while it is null.
                if (m_blnMarket)
                {
                    #region   优惠方式
                    if (!m_blnHasQueyDiscount && m_lstDiscountWay == null)
                    {

                        m_blnHasQueyDiscount = true;
                        m_objDomain.m_lngGetDiscountWay(out m_lstDiscountWay);
                    }
                    if (m_objBaseTaskInfo == null)
                    {
                        m_objDomain.m_lngGetBaseTask(out m_objBaseTaskInfo);
                    }
                    #endregion
                    #region 实付和优惠的计算
                    // The checkout form can return Retry, which starts a new pass. From the second
                    // pass on, frmOpBeforeReckon works out the discounts first. Cancelling that
                    // dialog ends checkout, and its detail list replaces arrRecipeDetail for the
                    // new form.
                    if (m_lstDiscountWay != null && m_lstDiscountWay.Count > 0)
                    {
                        DialogResult reuslt = DialogResult.Retry;
                        int count = 0;
                        while (reuslt == DialogResult.Retry)
                        {
                            count++;
                            // A new checkout form is made on every pass. Values carried from the
                            // discount dialog are set on it before the common data below.
                            frmOPReckoningNew frmOp = new frmOPReckoningNew();
                            #region    计算优惠的部分
                            if (count > 1)
                            {
                                frmOpBeforeReckon frmOpBeforeReckon = new frmOpBeforeReckon(m_lstDiscountWay, m_objViewer.m_PatientBasicInfo.PatientID);
                                frmOpBeforeReckon.m_objTask = m_objBaseTaskInfo;
                                frmOpBeforeReckon.objCalCharge = m_objViewer.objCalCharge;
                                frmOpBeforeReckon.m_mthSetParentFrom(frmOp);
                                frmOpBeforeReckon.ChargeItemArr = ChargeItemArr;
                                frmOpBeforeReckon.objRD_VO = arrRecipeDetail;
                                if (frmOpBeforeReckon.ShowDialog() == DialogResult.Cancel)
                                {
                                    return;
                                }
                                frmOp.m_decTotalYH = frmOpBeforeReckon.m_decTotalYH;
                                frmOp.m_decZKYHMny = frmOpBeforeReckon.m_decZKYHMny;
                                frmOp.m_UpPercent = frmOpBeforeReckon.m_UpPercent;
                                frmOp.m_DownPercent = frmOpBeforeReckon.m_DownPercent;
                                frmOp.m_lstUseMoney = frmOpBeforeReckon.m_lstUseMny;
                                frmOp.m_decCangetByuse = frmOpBeforeReckon.m_decCangetByuse;
                                arrRecipeDetail = frmOpBeforeReckon.objRD_VO;
                            }
                            #endregion

                            #region 数据传递
                            frmOp.m_mthSetParentFrom(m_objViewer);
                            frmOp.m_PatientBasicInfo = m_objViewer.m_PatientBasicInfo;
                            frmOp.objCalCharge = m_objViewer.objCalCharge;
                            frmOp.IDCardNo = m_objViewer.txtIDcard.Text.Trim();

                            frmOp.MainRecipeArr = MainRecipeArr;
                            frmOp.RecipeOrderArr = RecipeOrderArr;
                            frmOp.RecipeDetailArr = arrRecipeDetail;
                            frmOp.MedicineSendArr = MedSendArr;
                            frmOp.m_objWMSendArr = arrWMSend;
                            frmOp.m_objCMSendArr = arrCMSend;

                            frmOp.CurrInvoNo = m_objViewer.m_txtInvoiceNO.Text.Trim();
                            frmOp.ChargeItemArr = ChargeItemArr;
                            frmOp.ctlDataGrid1 = m_objViewer.ctlDataGrid1;
                            frmOp.CMFs = m_objViewer.numericUpDown1.Value;
                            frmOp.m_strInvoiceExpression = m_strInvoiceExpression;
                            frmOp.IsInvoNoPass = IsInvoNoPass;
                            frmOp.YBCity = YBCity;
                            frmOp.YBConnParm = YBConnParm_VO;
                            // The charge-type lists are handed over as copies. The record lists
                            // are handed over by reference.
                            frmOp.CMInvoTypeIDArr = new ArrayList(CMInvoTypeIDArr);
                            frmOp.InsuranceID = m_objViewer.txtInsuranceID.Text.Trim();
                            frmOp.m_strPatientId = m_objViewer.m_PatientBasicInfo.PatientID;
                            frmOp.m_strYBCity = YBCity;
                            frmOp.objInsInterface_Gxjs = m_objViewer.objInsInterface_Gxjs;
                            if (YBCity == "008")
                            {
                                frmOp.objDgv = m_objViewer.ctlDataGrid1;
                            }
                            if (m_objYBList.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) >= 0)
                            {
                                frmOp.m_blnIsNeedChangeFocus = true;
                            }
                            else
                            {
                                frmOp.m_blnIsNeedChangeFocus = false;
                            }
                            if (arrPaytype.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) >= 0)
                            {
                                frmOp.m_blnIsYB = true;
                            }
                            else
                            {
                                frmOp.m_blnIsYB = false;
                            }
                            if (m_arrLoveHeartType.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) >= 0)
                            {
                                frmOp.m_blnIsLoveHeart = true;
                            }
                            else
                            {
                                frmOp.m_blnIsLoveHeart = false;
                            }
                            if (m_objMXB.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) >= 0)
                            {
                                frmOp.m_blnIsGYMXBPateint = true;
                            }
                            // Pay types in m_objUnRoundingList get rounding rule "0" and leave
                            // RoundingCode unset. Other pay types get both controller values.
                            if (m_objUnRoundingList.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) >= 0)
                            {
                                frmOp.RoundingRule = "0";//"0"表示不做四舍五入
                            }
                            else
                            {
                                frmOp.RoundingRule = RoundingRule;
                                frmOp.RoundingCode = RoundingCode;
                            }
                            frmOp.MedInvoCatArr = new ArrayList(MedInvoCatArr);
                            frmOp.ZJCaclCatArr = new ArrayList(ZJCaclCatArr);
                            frmOp.GzProChargesPayTypeIDArr1 = GzProChargesPayTypeIDArr1;
                            frmOp.GzProChargesPayTypeIDArr2 = GzProChargesPayTypeIDArr2;
                            frmOp.m_objLisPatVO = objLisPatVO;
                            frmOp.m_objLisItemArr = objLisItemArr;
                            frmOp.m_objTestItemArr = objTestItemArr;
                            frmOp.LisInterfaceArr = arrLis;
                            frmOp.PacsInterfaceArr = arrPacs;
                            frmOp.m_strPatient = m_objViewer.m_PatientBasicInfo.txtPatient.Text.Trim();
                            frmOp.m_blnSecondStockUseFlag = SecondStockUseFlag;
                            frmOp.m_blnGZCityYBInputMoney = m_blnGZCityYBInputMoney;

                            // A blank set9041 counts as 0. Non-numeric text makes int.Parse throw.
                            frmOp.InvoiceTypeSetting = int.Parse(string.IsNullOrEmpty(m_objViewer.set9041) ? "0" : m_objViewer.set9041);
                            #region 判断窗体日期
                            DateTime dtNowTime = clsOpdPublic.m_dtGetCurrentTime();
                            // When the dates differ and changing the invoice date is allowed, the
                            // cashier is asked first; answering No keeps the old date. Without
                            // that permission the date is moved silently.
                            if (dtNowTime.ToString("yyyy-MM-dd") != m_objViewer.m_PatientBasicInfo.RegisterDate)
                            {
                                if (m_blnAllowModifyInvoDate)
                                {
                                    if (MessageBox.Show("当前打印的发票日期与真实日期不一致，是否自动调整？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                    {
                                        m_objViewer.m_PatientBasicInfo.dteRegisterDate.Value = dtNowTime;
                                    }
                                }
                                else
                                {
                                    m_objViewer.m_PatientBasicInfo.dteRegisterDate.Value = dtNowTime;
                                }
                            }
                            #endregion
                            frmOp.InvoiceInfo_VO.m_strPATIENTID_CHR = m_objViewer.m_PatientBasicInfo.PatientID;
                            frmOp.InvoiceInfo_VO.m_strPATIENTNAME_CHR = m_objViewer.m_PatientBasicInfo.PatientName;
                            frmOp.InvoiceInfo_VO.m_strDEPTID_CHR = m_objViewer.m_PatientBasicInfo.DeptID;
                            frmOp.InvoiceInfo_VO.m_strDEPTNAME_CHR = m_objViewer.m_PatientBasicInfo.DeptName;
                            frmOp.InvoiceInfo_VO.m_strDOCTORID_CHR = m_objViewer.m_PatientBasicInfo.DoctorID;
                            frmOp.InvoiceInfo_VO.m_strDOCTORNAME_CHR = m_objViewer.m_PatientBasicInfo.DoctorName;
                            frmOp.InvoiceInfo_VO.m_strCONFIRMEMP_CHR = m_objViewer.m_PatientBasicInfo.DoctorID;
                            frmOp.InvoiceInfo_VO.m_strCONFIRMDEPT_CHR = m_objViewer.m_PatientBasicInfo.DeptID;
                            frmOp.InvoiceInfo_VO.m_strPAYTYPEID_CHR = m_objViewer.m_PatientBasicInfo.PayTypeID;
                            frmOp.InvoiceInfo_VO.CardNO = m_objViewer.m_PatientBasicInfo.PatientCardID;
                            frmOp.InvoiceInfo_VO.CurrDoctorNo = m_objViewer.m_PatientBasicInfo.CurrentDoctorNo;
                            frmOp.InvoiceInfo_VO.CurrDoctorName = m_objViewer.m_PatientBasicInfo.CurrentDoctorName;

                            // In this branch an unsaved recipe passes strRecipeID as the current
                            // recipe number, not an empty string.
                            if (m_objViewer.btSave.Tag == null)
                            {
                                frmOp.CurrRecipeNo = strRecipeID;
                            }
                            else
                            {
                                frmOp.CurrRecipeNo = m_objViewer.btSave.Tag.ToString().Trim();
                                if (m_objDomain.m_blnCheckRecipeChrg(frmOp.CurrRecipeNo))
                                {
                                    MessageBox.Show("该处方已收费。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                            // The insurance button is enabled for insurance checkout, and YBType
                            // is chosen by city and pay type. City "005": list 1 gives 1, list 2
                            // gives 2, railway gives 3. City "016": list 1 gives 4, railway gives
                            // 5, CWD4036 gives 6. Any other city or pay type keeps the YBType
                            // value already on the controller.
                            if (m_Isybcharge() == true)
                            {
                                frmOp.btnYB.Enabled = true;

                                //按医保病人类型集合分别定义YBType
                                if (YBCity == "005")
                                {
                                    if (GZYBPayIDArr1.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                                    {
                                        YBType = 1;
                                    }
                                    else if (GZYBPayIDArr2.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                                    {
                                        YBType = 2;
                                    }
                                    else if (arrPaytypeRailway.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                                    {
                                        YBType = 3;
                                    }
                                }
                                else if (YBCity == "016")
                                {
                                    if (GZYBPayIDArr1.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                                    {
                                        YBType = 4;
                                    }
                                    else if (arrPaytypeRailway.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                                    {
                                        YBType = 5;
                                    }
                                    else if (arrPaytypeCWD4036.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                                    {
                                        YBType = 6;
                                    }

                                }
                                frmOp.YBType = YBType;
                            }
                            else
                            {
                                frmOp.btnYB.Enabled = false;
                            }
                            // The break-invoice button follows IsAllowBreakInvoice directly.
                            if (IsAllowBreakInvoice == true)
                            {
                                frmOp.btnFP.Enabled = true;
                            }
                            else
                            {
                                frmOp.btnFP.Enabled = false;
                            }
                            frmOp.m_decNOQuota = m_decNOQuota;
                            frmOp.m_strTechnicalRank = m_objViewer.m_PatientBasicInfo.DoctTechnicalRank;
                            frmOp.m_blnGreenRecipe = m_blnGreenRecipe;
                            // The form receives either the LCD or the LED display object, never
                            // both, depending on m_blnGetChargeRightOpen.
                            if (m_objViewer.m_blnGetChargeRightOpen())
                            {
                                frmOp.m_objOPCharge_Lcd = m_objViewer.m_objOPCharge_Lcd;
                            }
                            else
                            {
                                frmOp.m_objOPCharge_Led = m_objViewer.m_objOPCharge_Led;
                            }
                            #endregion
                            #region  医疗卡

                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.tortebex)//判断是否是医疗卡病人
                            {
                                bool flagzf = false;
                                int i = 0;
                                int j = m_arrChargeType.Count;
                                for (i = 0; i < j; i++)
                                {
                                    if (frmOp.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim() == m_arrChargeType[i].Trim())
                                    {
                                        break;
                                    }
                                }
                                if (flagzf)
                                {
                                    frmOp.m_txtselfcharge.Visible = true;
                                    frmOp.m_txtselfcharge.BackColor = Color.White;
                                    frmOp.lblSbMoney.Visible = false;
                                }
                            }
                            #endregion

                            reuslt = frmOp.ShowDialog();
                            if (reuslt == DialogResult.OK)
                            {
                                // The invoice type the form reports decides below whether a paper
                                // invoice or an electronic invoice is printed.
                                m_objViewer.LastInvoiceType = frmOp.InvoiceType;
                                try
                                {
                                    #region 打印发票
                                    
                                    // No invoice is printed when the form set its no-print flag or
                                    // when the pay type is found in str0121.
                                    if (!frmOp.m_blnNoPrintInvoice && !str0121.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                                    {
                                        // Paper invoices print the number of copies in setting
                                        // 0104; for example, "2" prints twice. A value that is not
                                        // positive, or not a number, gives one copy. The emergency
                                        // mark is passed on only when it is non-empty.
                                        if (m_objViewer.LastInvoiceType == 0)
                                        {
                                            int invoiceCount = 1;
                                            try
                                            {
                                                int defaultInvoiceCount = Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysSettingValue("0104", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                                                if (defaultInvoiceCount > 0)
                                                {
                                                    invoiceCount = defaultInvoiceCount;
                                                }
                                            }
                                            catch
                                            {
                                                invoiceCount = 1;
                                            }
                                            for (int i = 0; i < invoiceCount; i++)
                                            {
                                                clsChargeInvoicePrinter objChargeInvoicePrinter = new clsChargeInvoicePrinter();
                                                if (m_objViewer.m_checkEmergency_3y != string.Empty)
                                                {
                                                    objChargeInvoicePrinter.Emergency_3y = m_objViewer.m_checkEmergency_3y;
                                                }
                                                objChargeInvoicePrinter.m_mthPrint(frmOp.ChargeNo, true);
                                                objChargeInvoicePrinter = null;

                                                m_objViewer.m_checkBox.Checked = false;
                                            }
                                        }
                                        else
                                        {
                                            // Any other invoice type is printed as an electronic
                                            // invoice from the form's invoice number.
                                            clsBillPrinter.m_mthPrintEFapiao(m_objViewer.dwc, frmOp.OPChargeInfo_VO.InvoiceNo, HjalririaName, BillPrinterName, "");
                                        }
                                    }
                                    #endregion
                                    // With setting 0120 at "1", the recipe is printed for
                                    // strRecipeID. It prints only when both print objects come
                                    // back filled.
                                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0120", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                                    {
                                        new clsOpdBase().m_lngGetAllRecipePrintData(strRecipeID, ref vcls_OutpatientPrintRecipe_VO, ref vcls_RecipeType_VO, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                                        if (vcls_OutpatientPrintRecipe_VO != null && vcls_RecipeType_VO != null)
                                        {
                                            vcls_OutpatientPrintRecipe_VO.m_blnPrintBackgroudColor = false;
                                            vcls_OutpatientPrintRecipe_VO.m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                                            Opd.Print.Recipe.clsRecipePrinter.m_mthPrint(vcls_OutpatientPrintRecipe_VO, vcls_RecipeType_VO);
                                        }
                                    }
                                    #region 门诊收费一式三联结算单的（打印）功能
                                    // The settlement bill uses the same 0104 copy count and the
                                    // same fallback to one copy.
                                    if (blnPrintChargeBill)
                                    {
                                        int invoiceCount = 1;
                                        try
                                        {
                                            int defaultInvoiceCount = Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysSettingValue("0104", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                                            if (defaultInvoiceCount > 0)
                                            {
                                                invoiceCount = defaultInvoiceCount;
                                            }
                                        }
                                        catch
                                        {
                                            invoiceCount = 1;
                                        }
                                        for (int i = 0; i < invoiceCount; i++)
                                        {
                                            clsBillPrinter.m_mthPrintChargeEntry(m_objViewer.dwc, frmOp.ChargeNo, HjalririaName, BillPrinterName, 0);
                                        }
                                    }
                                    #endregion 门诊收费一式三联结算单的（打印）功能

                                    #region 门诊医嘱的（打印）功能
                                    if (blnPrintOrdicBill)
                                    {
                                        clsBillPrinter.m_mthPrintOrderEntry(m_objViewer.dwc, frmOp.ChargeNo, HjalririaName, BillPrinterName, 0);
                                    }
                                    #endregion

                                    #region 门诊治疗直达单的（打印）功能
                                    if (blnPrintTreatmentDirectBill)
                                    {
                                        clsBillPrinter.m_mthPrintTreatmentDirectByChargeNo(m_objViewer.dwc, frmOp.ChargeNo, HjalririaName, BillPrinterName, true);
                                    }
                                    #endregion
                                }
                                catch (Exception exp)
                                {
                                    // Any printing error is shown, and the prints after it in the
                                    // block are skipped. The finally block still saves the current
                                    // invoice number.
                                    MessageBox.Show("打印发票、清单失败。" + exp.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                }
                                finally
                                {
                                    m_mthSaveInvoiceNO(frmOp.CurrInvoNo);//保存当前发票号码
                                }
                                // Barcodes and the invoice summary are printed only when
                                // m_blnGreenRecipe is false. The grid is scanned again here to
                                // work out the dalbevia OGTT flag.
                                if (m_blnGreenRecipe == false)
                                {
                                    if (blnPrintLISBarcode && !UseLisInterfaceFlag)
                                    {
                                        var lisitem = frmOp.m_objLisItemArr;
                                        if (lisitem != null && lisitem.Length > 0)
                                        {
                                            foreach (var item in lisitem)
                                            {
                                                if (!string.IsNullOrEmpty(item.m_strAPPLICATION_ID_CHR)
                                                    && !lstLisAppId.Contains(item.m_strAPPLICATION_ID_CHR))
                                                {
                                                    lstLisAppId.Add(item.m_strAPPLICATION_ID_CHR);
                                                }
                                            }
                                        }
                                        if (lstLisAppId.Count > 0)
                                        {
                                            try
                                            {
                                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dalbevia && lstLisAppId.Count == 1)
                                                {
                                                    string[] tmpappid = null;
                                                    bool gtflag1 = false;
                                                    for (int i = 0; i < m_objViewer.ctlDataGrid1.RowCount; i++)
                                                    {
                                                        if (IntSendTestApply == 1 && m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() == "3")//打印条码时是否立即发送检验申请
                                                        {
                                                            if (m_objViewer.ctlDataGrid1[i, col3].ToString().Trim() == "口服葡萄糖耐量试验")
                                                            {
                                                                gtflag1 = true;
                                                            }
                                                            break;
                                                        }
                                                    }
                                                    if (gtflag1)
                                                    {
                                                        new clsLisInterface().m_lngSelectOGTT_AppId(lstLisAppId[0], ref tmpappid, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                                                        if (tmpappid != null && tmpappid.Length > 0)
                                                        {
                                                            lstLisAppId.Clear();
                                                            lstLisAppId.AddRange(tmpappid);
                                                        }
                                                    }

                                                }

                                                string result = "";
                                                new clsLisInterface().m_blnPrintApplBarcode(lstLisAppId.ToArray(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, ref result);
                                                if (!string.IsNullOrEmpty(result))
                                                {
                                                    MessageBox.Show(result, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }

                                            }
                                            catch (Exception exp)
                                            {
                                                MessageBox.Show("打印检验条码失败。" + exp.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }

                                    }
                                    #region  门诊发票汇总表的（打印）功能
                                    m_mthPrintCheckBill(MainRecipeArr);
                                    #endregion

                                }
                                #region 显示信息
                                // The amount received is the sum of both payment amounts: 50 and
                                // 20.5 give "70.50".
                                m_objViewer.lblPriorChargeInfo1.Text = "<姓名> " + frmOp.OPChargeInfo_VO.PatientName + " <发票号> " + frmOp.OPChargeInfo_VO.InvoiceNo
                                + " <应收> " + frmOp.OPChargeInfo_VO.SbSum + " <实收> " + Convert.ToDecimal(clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.PayModeMoney1) + clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.PayModeMoney2)).ToString("0.00");

                                strPreInovNO = frmOp.OPChargeInfo_VO.InvoiceNo;

                                // With no prepayment balance, the non-zero payment modes are
                                // listed in braces, each name followed by its amount. Otherwise
                                // the remaining prepayment balance is shown.
                                if (frmOp.m_decPreBalance == 0)
                                {
                                    m_objViewer.lblPriorChargeInfo1.Text += " {";
                                    if (clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.PayModeMoney1) != 0)
                                    {
                                        m_objViewer.lblPriorChargeInfo1.Text += frmOp.OPChargeInfo_VO.PayModeName1 + " " + frmOp.OPChargeInfo_VO.PayModeMoney1;
                                    }

                                    if (clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.PayModeMoney2) != 0)
                                    {
                                        m_objViewer.lblPriorChargeInfo1.Text += " " + frmOp.OPChargeInfo_VO.PayModeName2 + " " + frmOp.OPChargeInfo_VO.PayModeMoney2;
                                    }
                                    m_objViewer.lblPriorChargeInfo1.Text += "}";
                                }
                                else
                                {
                                    m_objViewer.lblPriorChargeInfo1.Text += " 预付款余额：" + frmOp.m_decPreBalance.ToString("0.00");
                                }
                                m_objViewer.lblPriorChargeInfo2.Text = frmOp.OPChargeInfo_VO.ChangeMoney;
                                if (m_objViewer.m_blnGetChargeRightOpen())
                                {
                                    // The LCD shows the amount received and the change. Blank
                                    // change text shows as "0".
                                    m_objViewer.m_objOPCharge_Lcd.label4.Text = "实收：" + Convert.ToDecimal(clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.PayModeMoney1) + clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.PayModeMoney2)).ToString("0.00") + "元";
                                    m_objViewer.m_objOPCharge_Lcd.label1.Text = "找零：" + (frmOp.lblChangeMoney.Text.Trim() == "" ? "0" : Convert.ToDecimal(frmOp.lblChangeMoney.Text.Trim()).ToString("0.00")) + "元";
                                    m_objViewer.m_objOPCharge_Lcd.m_mthsetNotice();//设置提示
                                }
                                m_objViewer.lblTotal.Text = "0.00";
                                m_objViewer.lblDiagnose.Text = "";
                                m_objViewer.lblItemRowNums.Text = "0";

                                m_mthShowSendWindowInfo(m_objViewer.m_PatientBasicInfo.PatientCardID, m_objViewer.m_PatientBasicInfo.PatientName, arrWMSend, arrCMSend);
                                #endregion
                                // These controller totals and text lines keep growing over every
                                // recipe charged in one run. Each recipe adds a numbered line to
                                // the on-account text, such as the third recipe's line with its
                                // own amount.
                                decimal a_decTotalMny = clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.TotalSum);
                                decimal a_decchargeupMoney = clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.AcctSum);
                                decimal a_decselfpayMoney = clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.SbSum);

                                SumTotalMoney += a_decTotalMny;
                                SumChargeUpMoney += a_decchargeupMoney;
                                SumPersonMoney += a_decselfpayMoney;
                                RecipeCountThisTime++;

                                strSumChargeUpMoney += "第 " + RecipeCountThisTime.ToString() + " 张       " + a_decchargeupMoney.ToString("0.00") + "\n";
                                strSumPersonMoney += a_decselfpayMoney.ToString("0.00") + "\n";
                                strSumTotalMoney += a_decTotalMny.ToString("0.00") + "\n";

                                // When more unpaid recipes remain and the cashier chooses to
                                // continue, the dispense notices are saved only if recipes are not
                                // merged. The next recipes are then loaded and the method returns
                                // without clearing the viewer or showing the total. Declining, or
                                // having nothing left, saves the notices.
                                if (RecipeCount - objHashTable.Count > 0)
                                {
                                    if (MessageBox.Show("是否继续调出未收费处方?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        //调出多张发票的处方时，没有存储发药通知单时需要存储
                                        if (m_objViewer.m_blnMergeRecipe == false)
                                        {
                                            m_mthSaveMedicineSend();
                                        }
                                        m_mthFindMaxRecipeNoByPatientID();
                                        if (m_objViewer.chkDefaultItem.Checked == true)
                                        {
                                            m_mthGetDefaultItem();
                                        }
                                        m_mthSetFocusOnDataGrid();
                                        return;
                                    }
                                    else
                                    {
                                        m_mthSaveMedicineSend();
                                    }
                                }
                                else
                                {
                                    m_mthSaveMedicineSend();
                                }
                                // The multi-recipe total dialog appears only when more than one
                                // recipe was charged in this run.
                                if (RecipeCountThisTime > 1)//弹出多张发票合计框
                                {
                                    frmShowTotalMoney frmMulti = new frmShowTotalMoney();
                                    frmMulti.lbeTitle.Text = "处方合计金额(" + RecipeCountThisTime.ToString() + "张)";
                                    frmMulti.lbeChargeUp.Text = SumChargeUpMoney.ToString("0.00");
                                    frmMulti.lbeSelfPay.Text = SumPersonMoney.ToString("0.00");
                                    frmMulti.lbeTotal.Text = SumTotalMoney.ToString("0.00");
                                    frmMulti.lbe1.Text = strSumChargeUpMoney;
                                    frmMulti.lbe2.Text = strSumPersonMoney;
                                    frmMulti.lbe3.Text = strSumTotalMoney;
                                    frmMulti.ShowDialog();
                                }
                                m_objViewer.m_mthClearAlldata();
                                m_objViewer.m_PatientBasicInfo.txtCardID.Focus();
                            }
                            else if (reuslt == DialogResult.Retry)
                            {
                                frmOp.Close();
                            }
                            else
                            {
                                // On cancel, focus goes back to col0 at the row index equal to the
                                // row count, which receives the last row's col0. An empty grid
                                // takes the first item-class entry with its first character
                                // dropped.
                                if (m_objViewer.ctlDataGrid1.RowCount > 0)
                                {
                                    m_objViewer.ctlDataGrid1.CurrentCell = new DataGridCell(m_objViewer.ctlDataGrid1.RowCount, col0);
                                    m_objViewer.ctlDataGrid1[m_objViewer.ctlDataGrid1.RowCount, col0] = m_objViewer.ctlDataGrid1[m_objViewer.ctlDataGrid1.RowCount - 1, col0];
                                }
                                else
                                {
                                    m_objViewer.ctlDataGrid1.CurrentCell = new DataGridCell(0, col0);
                                    m_objViewer.ctlDataGrid1[0, col0] = m_objViewer.cboItemClass.Items[0].ToString().Substring(1, m_objViewer.cboItemClass.Items[0].ToString().Length - 1);
                                }
                                m_objViewer.ctlDataGrid1.Focus();
                            }
                            if (frmOp != null)
                            {
                                frmOp = null;
                            }
                        }
                        // The market branch always returns once the loop ends, so the final Hide
                        // call is not reached on this path.
                        return;
                    }
                    else
                    {
                        // A market setup with no discount ways refuses checkout with a message.
                        MessageBox.Show("门诊优惠方式设置没有启用! ");
                        return;
                    }
                    #endregion
                }
                else
                {
                    // The plain checkout form also receives the patient list and the multi-patient
                    // flag.
                    frmOPReckoning frmOp = new frmOPReckoning();
                    frmOp.m_mthSetParentFrom(m_objViewer);
                    frmOp.m_PatientBasicInfo = m_objViewer.m_PatientBasicInfo;
                    frmOp.m_PatientBasicInfoList = m_objViewer.m_PatientBasicInfoList;
                    frmOp.isMulti = m_objViewer.isMulti;
                    frmOp.objCalCharge = m_objViewer.objCalCharge;
                    frmOp.IDCardNo = m_objViewer.txtIDcard.Text.Trim();
                    frmOp.MainRecipeArr = MainRecipeArr;
                    frmOp.RecipeOrderArr = RecipeOrderArr;
                    frmOp.RecipeDetailArr = arrRecipeDetail;
                    frmOp.MedicineSendArr = MedSendArr;
                    frmOp.m_objWMSendArr = arrWMSend;
                    frmOp.m_objCMSendArr = arrCMSend;

                    frmOp.CurrInvoNo = m_objViewer.m_txtInvoiceNO.Text.Trim();
                    frmOp.ChargeItemArr = ChargeItemArr;
                    frmOp.CMFs = m_objViewer.numericUpDown1.Value;
                    frmOp.m_strInvoiceExpression = m_strInvoiceExpression;
                    frmOp.IsInvoNoPass = IsInvoNoPass;
                    frmOp.YBCity = YBCity;
                    frmOp.YBConnParm = YBConnParm_VO;
                    frmOp.CMInvoTypeIDArr = new ArrayList(CMInvoTypeIDArr);
                    frmOp.InsuranceID = m_objViewer.txtInsuranceID.Text.Trim();
                    frmOp.m_strPatientId = m_objViewer.m_PatientBasicInfo.PatientID;
                    frmOp.m_strYBCity = YBCity;
                    frmOp.objInsInterface_Gxjs = m_objViewer.objInsInterface_Gxjs;
                    if (YBCity == "008")
                    {
                        frmOp.objDgv = m_objViewer.ctlDataGrid1;
                    }
                    if (m_objYBList.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) >= 0)
                    {
                        frmOp.m_blnIsNeedChangeFocus = true;
                    }
                    else
                    {
                        frmOp.m_blnIsNeedChangeFocus = false;
                    }
                    if (arrPaytype.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) >= 0)
                    {
                        frmOp.m_blnIsYB = true;
                    }
                    else
                    {
                        frmOp.m_blnIsYB = false;
                    }
                    if (m_arrLoveHeartType.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) >= 0)
                    {
                        frmOp.m_blnIsLoveHeart = true;
                    }
                    else
                    {
                        frmOp.m_blnIsLoveHeart = false;
                    }
                    if (m_objMXB.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) >= 0)
                    {
                        frmOp.m_blnIsGYMXBPateint = true;
                    }

                    if (m_objUnRoundingList.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) >= 0)
                    {
                        frmOp.RoundingRule = "0";//"0"表示不做四舍五入    
                    }
                    else
                    {
                        frmOp.RoundingRule = RoundingRule;
                        frmOp.RoundingCode = RoundingCode;
                    }
                    frmOp.MedInvoCatArr = new ArrayList(MedInvoCatArr);
                    frmOp.ZJCaclCatArr = new ArrayList(ZJCaclCatArr);
                    frmOp.GzProChargesPayTypeIDArr1 = GzProChargesPayTypeIDArr1;
                    frmOp.GzProChargesPayTypeIDArr2 = GzProChargesPayTypeIDArr2;
                    frmOp.m_objLisPatVO = objLisPatVO;
                    frmOp.m_objLisItemArr = objLisItemArr;
                    frmOp.m_objTestItemArr = objTestItemArr;
                    frmOp.LisInterfaceArr = arrLis;
                    frmOp.PacsInterfaceArr = arrPacs;
                    frmOp.m_strPatient = m_objViewer.m_PatientBasicInfo.txtPatient.Text.Trim();
                    frmOp.m_blnSecondStockUseFlag = SecondStockUseFlag;
                    frmOp.m_blnGZCityYBInputMoney = m_blnGZCityYBInputMoney;
                    #region 判断窗体日期
                    DateTime dtNowTime = clsOpdPublic.m_dtGetCurrentTime();
                    if (dtNowTime.ToString("yyyy-MM-dd") != m_objViewer.m_PatientBasicInfo.RegisterDate)
                    {
                        if (m_blnAllowModifyInvoDate)
                        {
                            if (MessageBox.Show("当前打印的发票日期与真实日期不一致，是否自动调整？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                m_objViewer.m_PatientBasicInfo.dteRegisterDate.Value = dtNowTime;
                            }
                        }
                        else
                        {
                            m_objViewer.m_PatientBasicInfo.dteRegisterDate.Value = dtNowTime;
                        }
                    }
                    #endregion
                    frmOp.InvoiceInfo_VO.m_strPATIENTID_CHR = m_objViewer.m_PatientBasicInfo.PatientID;
                    frmOp.InvoiceInfo_VO.m_strPATIENTNAME_CHR = m_objViewer.m_PatientBasicInfo.PatientName;
                    frmOp.InvoiceInfo_VO.m_strDEPTID_CHR = m_objViewer.m_PatientBasicInfo.DeptID;
                    frmOp.InvoiceInfo_VO.m_strDEPTNAME_CHR = m_objViewer.m_PatientBasicInfo.DeptName;
                    frmOp.InvoiceInfo_VO.m_strDOCTORID_CHR = m_objViewer.m_PatientBasicInfo.DoctorID;
                    frmOp.InvoiceInfo_VO.m_strDOCTORNAME_CHR = m_objViewer.m_PatientBasicInfo.DoctorName;
                    frmOp.InvoiceInfo_VO.m_strCONFIRMEMP_CHR = m_objViewer.m_PatientBasicInfo.DoctorID;
                    frmOp.InvoiceInfo_VO.m_strCONFIRMDEPT_CHR = m_objViewer.m_PatientBasicInfo.DeptID;
                    frmOp.InvoiceInfo_VO.m_strPAYTYPEID_CHR = m_objViewer.m_PatientBasicInfo.PayTypeID;
                    frmOp.InvoiceInfo_VO.CardNO = m_objViewer.m_PatientBasicInfo.PatientCardID;
                    frmOp.InvoiceInfo_VO.CurrDoctorNo = m_objViewer.m_PatientBasicInfo.CurrentDoctorNo;
                    frmOp.InvoiceInfo_VO.CurrDoctorName = m_objViewer.m_PatientBasicInfo.CurrentDoctorName;

                    if (m_objViewer.btSave.Tag == null)
                    {
                        frmOp.CurrRecipeNo = "";
                    }
                    else
                    {
                        frmOp.CurrRecipeNo = m_objViewer.btSave.Tag.ToString().Trim();
                        if (m_objDomain.m_blnCheckRecipeChrg(frmOp.CurrRecipeNo))
                        {
                            MessageBox.Show("该处方已收费。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    if (m_Isybcharge() == true)
                    {
                        frmOp.btnYB.Enabled = true;

                        //按医保病人类型集合分别定义YBType
                        if (YBCity == "005")
                        {
                            if (GZYBPayIDArr1.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                            {
                                YBType = 1;
                            }
                            else if (GZYBPayIDArr2.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                            {
                                YBType = 2;
                            }
                            else if (arrPaytypeRailway.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                            {
                                YBType = 3;
                            }
                        }
                        else if (YBCity == "016")
                        {
                            if (GZYBPayIDArr1.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                            {
                                YBType = 4;
                            }
                            else if (arrPaytypeRailway.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                            {
                                YBType = 5;
                            }
                            else if (arrPaytypeCWD4036.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                            {
                                YBType = 6;
                            }

                        }
                        frmOp.YBType = YBType;
                    }
                    else
                    {
                        frmOp.btnYB.Enabled = false;
                    }
                    if (IsAllowBreakInvoice == true)
                    {
                        frmOp.btnFP.Enabled = true;
                    }
                    else
                    {
                        frmOp.btnFP.Enabled = false;
                    }
                    frmOp.m_decNOQuota = m_decNOQuota;
                    frmOp.m_strTechnicalRank = m_objViewer.m_PatientBasicInfo.DoctTechnicalRank;
                    frmOp.m_blnGreenRecipe = m_blnGreenRecipe;
                    if (m_objViewer.m_blnGetChargeRightOpen())
                    {
                        frmOp.m_objOPCharge_Lcd = m_objViewer.m_objOPCharge_Lcd;
                    }
                    else
                    {
                        frmOp.m_objOPCharge_Led = m_objViewer.m_objOPCharge_Led;
                    }
                    #region  医疗卡

                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.tortebex)//判断是否是医疗卡病人
                    {
                        bool flagzf = false;
                        int i = 0;
                        int j = m_arrChargeType.Count;
                        for (i = 0; i < j; i++)
                        {
                            if (frmOp.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim() == m_arrChargeType[i].Trim())
                            {
                                break;
                            }
                        }
                        if (flagzf)
                        {
                            frmOp.m_txtselfcharge.Visible = true;
                            frmOp.m_txtselfcharge.BackColor = Color.White;
                            frmOp.lblSbMoney.Visible = false;
                        }
                    }
                    #endregion
                    DialogResult result = frmOp.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // A checkout that produced a single charge reports no list, so that charge
                        // number is added. Printing then runs once per charge number, and ChargeNo
                        // is left at the last one.
                        if (frmOp.ChargeNoMulit.Count == 0)
                        {
                            frmOp.ChargeNoMulit.Add(frmOp.ChargeNo);
                        }
                        for (int i = 0; i < frmOp.ChargeNoMulit.Count; i++)
                        {
                            frmOp.ChargeNo = frmOp.ChargeNoMulit[i].ToString();
                            try
                            {

                                #region 打印发票
                                // In this branch one invoice is printed per charge number. The
                                // only condition is the str0121 pay-type test; neither the form's
                                // no-print flag nor a copy count is used.
                                if (!str0121.Contains(m_objViewer.m_PatientBasicInfo.PayTypeID))
                                {
                                    Opd.Print.Invoice.Gui.clsChargeInvoicePrinter objChargeInvoicePrinter = new Opd.Print.Invoice.Gui.clsChargeInvoicePrinter();
                                    if (m_objViewer.m_checkEmergency_3y != string.Empty)
                                    {
                                        objChargeInvoicePrinter.Emergency_3y = m_objViewer.m_checkEmergency_3y;
                                    }
                                    objChargeInvoicePrinter.m_mthPrint(frmOp.ChargeNo, true);
                                    objChargeInvoicePrinter = null;
                                    m_objViewer.m_checkBox.Checked = false;
                                }
                                #endregion
                                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0120", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                                {
                                    new clsOpdBase().m_lngGetAllRecipePrintData(strRecipeID, ref vcls_OutpatientPrintRecipe_VO, ref vcls_RecipeType_VO, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                                    if (vcls_OutpatientPrintRecipe_VO != null && vcls_RecipeType_VO != null)
                                    {
                                        vcls_OutpatientPrintRecipe_VO.m_blnPrintBackgroudColor = false;
                                        vcls_OutpatientPrintRecipe_VO.m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                                        Opd.Print.Recipe.clsRecipePrinter.m_mthPrint(vcls_OutpatientPrintRecipe_VO, vcls_RecipeType_VO);
                                    }
                                }
                                #region 门诊收费一式三联结算单的（打印）功能
                                // One settlement bill is printed per charge number, without the
                                // 0104 copy count used in the market branch.
                                if (blnPrintChargeBill)
                                {
                                    clsBillPrinter.m_mthPrintChargeEntry(m_objViewer.dwc, frmOp.ChargeNo, HjalririaName, BillPrinterName, 0);
                                }
                                #endregion 门诊收费一式三联结算单的（打印）功能

                                #region 门诊医嘱的（打印）功能
                                if (blnPrintOrdicBill)
                                {
                                    clsBillPrinter.m_mthPrintOrderEntry(m_objViewer.dwc, frmOp.ChargeNo, HjalririaName, BillPrinterName, 0);
                                }
                                #endregion

                                #region 门诊治疗直达单的（打印）功能
                                if (blnPrintTreatmentDirectBill)
                                {
                                    clsBillPrinter.m_mthPrintTreatmentDirectByChargeNo(m_objViewer.dwc, frmOp.ChargeNo, HjalririaName, BillPrinterName, true);
                                }
                                #endregion
                            }
                            catch (Exception exp)
                            {
                                MessageBox.Show("打印发票、清单失败。" + exp.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            }
                            finally
                            {
                                // The invoice number is saved after each charge number, even when
                                // printing failed.
                                m_mthSaveInvoiceNO(frmOp.CurrInvoNo);//保存当前发票号码
                            }
                        }
                        if (m_blnGreenRecipe == false)
                        {
                            #region 打印检验条码
                            if (blnPrintLISBarcode && !UseLisInterfaceFlag)
                            {
                                var lisitem = frmOp.m_objLisItemArr;
                                if (lisitem != null && lisitem.Length > 0)
                                {
                                    foreach (var item in lisitem)
                                    {
                                        if (!string.IsNullOrEmpty(item.m_strAPPLICATION_ID_CHR)
                                            && !lstLisAppId.Contains(item.m_strAPPLICATION_ID_CHR))
                                        {
                                            lstLisAppId.Add(item.m_strAPPLICATION_ID_CHR);
                                        }
                                    }
                                }
                                if (lstLisAppId.Count > 0)
                                {
                                    try
                                    {
                                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dalbevia && lstLisAppId.Count == 1)
                                        {
                                            string[] tmpappid = null;
                                            bool gtflag = false;
                                            for (int i = 0; i < m_objViewer.ctlDataGrid1.RowCount; i++)
                                            {
                                                if (IntSendTestApply == 1 && m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString() == "3")//打印条码时是否立即发送检验申请
                                                {
                                                    if (m_objViewer.ctlDataGrid1[i, col3].ToString().Trim() == "口服葡萄糖耐量试验")
                                                    {
                                                        gtflag = true;
                                                    }
                                                    break;
                                                }
                                            }
                                            if (gtflag)
                                            {
                                                new clsLisInterface().m_lngSelectOGTT_AppId(lstLisAppId[0], ref tmpappid, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                                                if (tmpappid != null && tmpappid.Length > 0)
                                                {
                                                    lstLisAppId.Clear();
                                                    lstLisAppId.AddRange(tmpappid);
                                                }
                                            }
                                        }

                                        string barCodeResult = "";
                                        new clsLisInterface().m_blnPrintApplBarcode(lstLisAppId.ToArray(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, ref barCodeResult);
                                        if (!string.IsNullOrEmpty(barCodeResult))
                                        {
                                            MessageBox.Show(barCodeResult, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }

                                    }
                                    catch (Exception exp)
                                    {
                                        MessageBox.Show("打印检验条码失败。" + exp.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                            #endregion
                            #region  门诊发票汇总表的（打印）功能
                            m_mthPrintCheckBill(MainRecipeArr);
                            #endregion
                        }
                        #region 显示发票号、状态
                        m_objViewer.lblPriorChargeInfo1.Text = "<姓名> " + frmOp.OPChargeInfo_VO.PatientName + " <发票号> " + frmOp.OPChargeInfo_VO.InvoiceNo
                            + " <应收> " + frmOp.OPChargeInfo_VO.SbSum + " <实收> " + Convert.ToDecimal(clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.PayModeMoney1) + clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.PayModeMoney2)).ToString("0.00");

                        strPreInovNO = frmOp.OPChargeInfo_VO.InvoiceNo;

                        if (frmOp.m_decPreBalance == 0)
                        {
                            m_objViewer.lblPriorChargeInfo1.Text += " {";
                            if (clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.PayModeMoney1) != 0)
                            {
                                m_objViewer.lblPriorChargeInfo1.Text += frmOp.OPChargeInfo_VO.PayModeName1 + " " + frmOp.OPChargeInfo_VO.PayModeMoney1;
                            }

                            if (clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.PayModeMoney2) != 0)
                            {
                                m_objViewer.lblPriorChargeInfo1.Text += " " + frmOp.OPChargeInfo_VO.PayModeName2 + " " + frmOp.OPChargeInfo_VO.PayModeMoney2;
                            }
                            m_objViewer.lblPriorChargeInfo1.Text += "}";
                        }
                        else
                        {
                            m_objViewer.lblPriorChargeInfo1.Text += " 预付款余额：" + frmOp.m_decPreBalance.ToString("0.00");
                        }
                        m_objViewer.lblPriorChargeInfo2.Text = frmOp.OPChargeInfo_VO.ChangeMoney;
                        if (m_objViewer.m_blnGetChargeRightOpen())
                        {
                            m_objViewer.m_objOPCharge_Lcd.label4.Text = "实收：" + Convert.ToDecimal((frmOp.lblSbMoney.Text.Trim() == "" ? 0 : Convert.ToDecimal(frmOp.lblSbMoney.Text.Trim())) + (frmOp.lblChangeMoney.Text.Trim() == "" ? 0 : Convert.ToDecimal(frmOp.lblChangeMoney.Text.Trim()))).ToString("0.00") + "元";
                            m_objViewer.m_objOPCharge_Lcd.label1.Text = "找零：" + (frmOp.lblChangeMoney.Text.Trim() == "" ? "0" : Convert.ToDecimal(frmOp.lblChangeMoney.Text.Trim()).ToString("0.00")) + "元";
                            m_objViewer.m_objOPCharge_Lcd.m_mthsetNotice();//设置提示
                        }
                        m_objViewer.lblTotal.Text = "0.00";
                        m_objViewer.lblDiagnose.Text = "";
                        m_objViewer.lblItemRowNums.Text = "0";

                        m_mthShowSendWindowInfo(m_objViewer.m_PatientBasicInfo.PatientCardID, m_objViewer.m_PatientBasicInfo.PatientName, arrWMSend, arrCMSend);
                        #endregion
                        #region 判断是否打开领药卡打印接口
                        // With the receipt interface open, the form's receipt object is filled
                        // with the patient, the doctor and the last charge number, and the receipt
                        // dialog is shown.
                        if (m_blnOpenGnReceipt)
                        {
                            frmReceiptOfGn frmReceipt = new frmReceiptOfGn();
                            frmOp.m_SpeReciptVO.m_strName = m_objViewer.m_PatientBasicInfo.PatientName;
                            frmOp.m_SpeReciptVO.m_strPhone = m_objViewer.m_PatientBasicInfo.PatientCardID;
                            frmOp.m_SpeReciptVO.m_strDocName = m_objViewer.m_PatientBasicInfo.DoctorID;
                            frmOp.m_SpeReciptVO.m_strDocName = m_objViewer.m_PatientBasicInfo.DoctorName;
                            frmOp.m_SpeReciptVO.m_strReceipID = frmOp.ChargeNo;
                            frmReceipt.m_mthSetVo(frmOp.m_SpeReciptVO, frmOp.ChargeNo);
                            frmReceipt.ShowDialog();
                        }
                        #endregion
                        // These are the same running totals as in the market branch. They are read
                        // from the form's charge info, which keeps the last charge.
                        decimal a_decTotalMny = clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.TotalSum);
                        decimal a_decchargeupMoney = clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.AcctSum);
                        decimal a_decselfpayMoney = clsOpdPublic.m_decConvertObjToDecimal(frmOp.OPChargeInfo_VO.SbSum);
                        SumTotalMoney += a_decTotalMny;
                        SumChargeUpMoney += a_decchargeupMoney;
                        SumPersonMoney += a_decselfpayMoney;
                        RecipeCountThisTime++;

                        strSumChargeUpMoney += "第 " + RecipeCountThisTime.ToString() + " 张       " + a_decchargeupMoney.ToString("0.00") + "\n";
                        strSumPersonMoney += a_decselfpayMoney.ToString("0.00") + "\n";
                        strSumTotalMoney += a_decTotalMny.ToString("0.00") + "\n";

                        if (RecipeCount - objHashTable.Count > 0)
                        {
                            if (MessageBox.Show("是否继续调出未收费处方?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                //调出多张发票的处方时，没有存储发药通知单时需要存储
                                if (m_objViewer.m_blnMergeRecipe == false)
                                {
                                    m_mthSaveMedicineSend();
                                }
                                m_mthFindMaxRecipeNoByPatientID();
                                if (m_objViewer.chkDefaultItem.Checked == true)
                                {
                                    m_mthGetDefaultItem();
                                }
                                m_mthSetFocusOnDataGrid();
                                return;
                            }
                            else
                            {
                                m_mthSaveMedicineSend();
                            }
                        }
                        else
                        {
                            m_mthSaveMedicineSend();
                        }
                        if (RecipeCountThisTime > 1)//弹出多张发票合计框
                        {
                            frmShowTotalMoney frmMulti = new frmShowTotalMoney();
                            frmMulti.lbeTitle.Text = "处方合计金额(" + RecipeCountThisTime.ToString() + "张)";
                            frmMulti.lbeChargeUp.Text = SumChargeUpMoney.ToString("0.00");
                            frmMulti.lbeSelfPay.Text = SumPersonMoney.ToString("0.00");
                            frmMulti.lbeTotal.Text = SumTotalMoney.ToString("0.00");
                            frmMulti.lbe1.Text = strSumChargeUpMoney;
                            frmMulti.lbe2.Text = strSumPersonMoney;
                            frmMulti.lbe3.Text = strSumTotalMoney;
                            frmMulti.ShowDialog();
                        }
                        // The multi-patient check box is cleared only after a completed checkout
                        // in this branch.
                        m_objViewer.chkMultiPeopleCharge.Checked = false;
                        m_objViewer.m_mthClearAlldata();
                        m_objViewer.m_PatientBasicInfo.txtCardID.Focus();
                    }
                    else
                    {
                        // Cancelling the form returns focus to the grid in the same way as in the
                        // market branch.
                        if (m_objViewer.ctlDataGrid1.RowCount > 0)
                        {
                            m_objViewer.ctlDataGrid1.CurrentCell = new DataGridCell(m_objViewer.ctlDataGrid1.RowCount, col0);
                            m_objViewer.ctlDataGrid1[m_objViewer.ctlDataGrid1.RowCount, col0] = m_objViewer.ctlDataGrid1[m_objViewer.ctlDataGrid1.RowCount - 1, col0];
                        }
                        else
                        {
                            m_objViewer.ctlDataGrid1.CurrentCell = new DataGridCell(0, col0);
                            m_objViewer.ctlDataGrid1[0, col0] = m_objViewer.cboItemClass.Items[0].ToString().Substring(1, m_objViewer.cboItemClass.Items[0].ToString().Length - 1);
                        }
                        m_objViewer.ctlDataGrid1.Focus();
                    }
                    if (frmOp != null)
                    {
                        frmOp = null;
                    }
                }
            }
            // The item-class box is hidden at the end of the green-channel and plain checkout
            // paths. Any early return skips this step.
            m_objViewer.cboItemClass.Hide();
        }

        #endregion
    }
}
