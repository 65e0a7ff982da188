/*
 * Domain-layer helpers for the inpatient order entry form: they toggle detail inputs and the
 * edit-state label, gather and total each order's charge lines for a ListView, build the data for
 * order printing, and pass single requests to data-layer objects. The charge display keeps a
 * cache, m_htbToolTip, keyed by the trimmed order ID. m_DisPlayToolTipListView and
 * m_lstGetChargeForDisplay both read this cache. On a miss they call FillToolTipHashtable, which
 * queries the charge table, converts it through m_mthGetChargeListFromDateTable and stores
 * non-empty results; m_ClearBuffer empties the cache. Most data-layer wrappers create a
 * clsDcl_InputOrder or clsDcl_CommitOrder, make one call and dispose it straight away.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// classname:  clsBIHOrderInputDomain
    /// <br>Function: 住院医嘱录入-Domain层，处理GUI层和DCL层的交互及逻辑验证
    /// </br>
    /// </summary>
    public partial class clsBIHOrderInputDomain : clsDomainController_Base
    {
        #region 方法

        /// <summary>
        /// 重置DETAIL控件状态
        /// </summary>
        public void ResetTheDetailControl()
        {
            // Only switches each listed detail input back on; it disables nothing, so any field
            // not listed keeps whatever state it already had.
            m_frmInput.m_ctlOrderDetail.m_cboExecuteType.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_txtRecipeNo.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_txtOrderName.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_txtOrderName2.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_txtDosage.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_txtDosageType.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_txtExecuteFreq.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_txtGet.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_txtDays.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_txtATTACHTIMES_INT.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_txtDoctorList.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_cboRateType.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_txtEntrust.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_dtStartTime2.Enabled = true;
            m_frmInput.m_ctlOrderDetail.m_dtFinishTime2.Enabled = true;
        }

        /// <summary>
        /// 设置明细的编辑状态显示
        /// </summary>
        /// <param name="p_intState">编辑状态</param>
        public void m_SetDisplayOrderEditState(int p_intState)
        {
            // States 0 and any unlisted value hide the label. States 1 and 2 choose between the
            // add and modify wording, and state 3 always reads as a new child order. For 1 and 2,
            // a father-order box whose trimmed text is not empty picks the child-order wording;
            // for example, state 2 with a father order of "  " trims to empty and shows the plain
            // modify text.
            switch (p_intState)
            {
                case 0:
                    m_frmInput.m_lblEditState.Visible = false;
                    break;
                case 1:
                    m_frmInput.m_lblEditState.Visible = true;
                    if (m_frmInput.m_ctlOrderDetail.m_txtFatherOrder.Text.Trim() != "")
                    {
                        m_frmInput.m_lblEditState.Text = "添加子医嘱";
                    }
                    else
                    {
                        m_frmInput.m_lblEditState.Text = "添加医嘱";
                    }
                    break;
                case 2:
                    m_frmInput.m_lblEditState.Visible = true;
                    if (m_frmInput.m_ctlOrderDetail.m_txtFatherOrder.Text.Trim() != "")
                    {
                        m_frmInput.m_lblEditState.Text = "修改子医嘱";
                    }
                    else
                    {
                        m_frmInput.m_lblEditState.Text = "修改医嘱";
                    }
                    break;
                case 3:
                    m_frmInput.m_lblEditState.Visible = true;
                    m_frmInput.m_lblEditState.Text = "新增子医嘱";
                    break;
                default:
                    m_frmInput.m_lblEditState.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// 显示ToolTip
        /// </summary>
        public void m_DisPlayToolTipListView(clsBIHOrder[] p_objItemArr, ListView p_lsvToolTip)
        {
            // The list is cleared before the input is checked, so a null or empty array leaves an
            // empty list rather than stale charges.
            p_lsvToolTip.Items.Clear();
            if (p_objItemArr == null || p_objItemArr.Length == 0)
                return;

            List<clsChargeForDisplay> alSHowItems = new List<clsChargeForDisplay>();
            foreach (clsBIHOrder p_objItem in p_objItemArr)
            {
                // The order ID is the cache key, so orders without one cannot be looked up and are
                // skipped.
                if (p_objItem == null || string.IsNullOrEmpty(p_objItem.m_strOrderID))
                    continue;
                //清除未回退的费用信息
                if (p_objItem.m_intExecuteType == 2 && p_objItem.m_intIsRepare >= 3 && p_objItem.m_intIsRepare <= 4)
                {
                    // Reached only for execute type 2 with m_intIsRepare of 3 or 4. Any cached
                    // charges for that order are removed and it adds no rows or money, so a later
                    // call will query its charges again.
                    if (m_htbToolTip.ContainsKey(p_objItem.m_strOrderID.Trim()))
                    {
                        m_htbToolTip.Remove(p_objItem.m_strOrderID.Trim());
                    }
                    // The list is made visible even though this order contributes nothing to it.
                    p_lsvToolTip.Visible = true;
                    continue;
                }

                // On a cache miss the charges are fetched. FillToolTipHashtable caches only
                // non-empty results, so an order with no charges is queried again on every call.
                if (!m_htbToolTip.ContainsKey(p_objItem.m_strOrderID.Trim()))
                {
                    //如果没有发现此医嘱的费用信息，就向库房查询
                    List<clsChargeForDisplay> alItem = new List<clsChargeForDisplay>();
                    // The out list is not used; the lookup below reads whatever
                    // FillToolTipHashtable put in the cache.
                    FillToolTipHashtable(p_objItem, out alItem);
                }

                //显示医嘱收费信息，根据医嘱ID显示
                if (m_htbToolTip.ContainsKey(p_objItem.m_strOrderID.Trim()))
                {
                    List<clsChargeForDisplay> alItem = new List<clsChargeForDisplay>();
                    // The cached value is read back with as, so an entry of another type becomes
                    // null and is skipped by the check below.
                    alItem = m_htbToolTip[p_objItem.m_strOrderID.Trim()] as List<clsChargeForDisplay>;
                    if (null!=alItem && alItem.Count > 0)
                    {
                        alSHowItems.AddRange(alItem);
                    }
                }
            }

            //显示费用明细信息
            m_objInputOrder.DisplayCharge(alSHowItems.ToArray(), p_lsvToolTip);

            //显示费用合计
            double dblTotal = 0;
            // The total adds m_dblMoney from each collected charge, skipping null entries and
            // infinite amounts; for example, charges of 12.5 and 3.25 give 15.75.
            IEnumerator<clsChargeForDisplay> iter = alSHowItems.GetEnumerator();
            clsChargeForDisplay objChargeInfo = null;
            while (iter.MoveNext())
            {
                objChargeInfo = (clsChargeForDisplay)iter.Current;
                if (objChargeInfo != null && !double.IsInfinity(objChargeInfo.m_dblMoney))
                    dblTotal += objChargeInfo.m_dblMoney;
            }
            if (alSHowItems.Count > 0)
            {
                // The summary row is added only when at least one charge was collected. It has
                // blank first five cells, "合计:" in the sixth and the total to two decimals in the
                // seventh, so 15.75 shows as "15.75" and 3 shows as "3.00", drawn in red.
                ListViewItem lviTotalInfo = new ListViewItem("");
                lviTotalInfo.SubItems.Add("");
                lviTotalInfo.SubItems.Add("");
                lviTotalInfo.SubItems.Add("");
                lviTotalInfo.SubItems.Add("");
                lviTotalInfo.SubItems.Add("合计:");
                lviTotalInfo.SubItems.Add(dblTotal.ToString("0.00"));
                lviTotalInfo.ForeColor = Color.Red;
                p_lsvToolTip.Items.Add(lviTotalInfo);
            }
        }

        /// <summary>
        /// 显示医嘱执行费用明细(入口方法)
        /// </summary>
        /// <param name="objOrder">医嘱</param>
        public List<clsChargeForDisplay> m_lstGetChargeForDisplay(clsBIHOrder objOrder)
        {
            // Uses the same cache-or-fetch steps as the ListView version, but returns the charges
            // instead of drawing them and does not apply the execute-type-2 exclusion. objOrder
            // and its m_strOrderID must be non-null, because they are used before any check.
            List<clsChargeForDisplay> lstOderInfo = new List<clsChargeForDisplay>();
            if (!m_htbToolTip.ContainsKey(objOrder.m_strOrderID.Trim()))
            {
                //如果没有发现此医嘱的费用信息，就向库房查询
                List<clsChargeForDisplay> alItem = new List<clsChargeForDisplay>();
                FillToolTipHashtable(objOrder, out alItem);
            }

            //显示医嘱收费信息，根据医嘱ID显示
            if (m_htbToolTip.ContainsKey(objOrder.m_strOrderID.Trim()))
            {
                List<clsChargeForDisplay> alItem = new List<clsChargeForDisplay>();
                alItem = m_htbToolTip[objOrder.m_strOrderID.Trim()] as List<clsChargeForDisplay>;
                if (null != alItem && alItem.Count > 0)
                {
                    lstOderInfo.AddRange(alItem);
                }
            }
            // Returns an empty list when the order has no cached charges and the fetch finds none.
            return lstOderInfo;
        }
        /// <summary>
        /// 显示医嘱执行费用明细(入口方法)
        /// </summary>
        /// <param name="p_objItem">医嘱</param>
        /// <param name="p_lsvToolTip">界面组件</param>
        public void m_DisPlayToolTipListView(clsBIHOrder p_objItem, ListView p_lsvToolTip)
        {
            // Unlike the array overload, a null order or blank ID returns before the list is
            // cleared, so the list keeps its previous rows.
            if (p_objItem == null || p_objItem.m_strOrderID == null || p_objItem.m_strOrderID.Trim() == "")
                return;
            // Wraps the single order in a one-element array so that the array overload does all
            // the caching, exclusion and totalling.
            clsBIHOrder[] objOrders = new clsBIHOrder[1];
            objOrders[0] = p_objItem;
            m_DisPlayToolTipListView(objOrders, p_lsvToolTip);
        }

        /// <summary>
        /// 向库房查询医嘱费用明细并添加至Hashtable中
        /// </summary>
        /// <param name="p_objItem">医嘱</param>
        /// <param name="alItem">医嘱费用明细</param>
        public void FillToolTipHashtable(clsBIHOrder p_objItem, out List<clsChargeForDisplay> alItem)
        {
            //转换值后台不做
            long lngRes = 0;
            // alItem is assigned before the guard, so callers always get a non-null list, even for
            // an invalid order.
            alItem = new List<clsChargeForDisplay>();
            if (p_objItem == null || p_objItem.m_strOrderID == null || p_objItem.m_strOrderID.Trim() == "")
                return;

            //费用的HASH缓存(如果没有)
            string strOrderID = p_objItem.m_strOrderID;
            clsChargeForDisplay[] objDclResultArr;
            //执行医嘱后，对应的费用明细将入库到库房(全院通一套计费方式，任何科都能读取到当前医嘱的计费)
            DataTable objDeptChargeDt;
            // The charge query uses the order ID as given, untrimmed, while the cache key below is
            // the trimmed ID.
            lngRes = m_objInputOrder.m_lngGetBIHChargeFromDEPT(strOrderID, out objDeptChargeDt);
            //费用数据转换到列表模型
            m_mthGetChargeListFromDateTable(objDeptChargeDt, out objDclResultArr);
            if (objDclResultArr != null && objDclResultArr.Length != 0)
            {
               
                    List<clsChargeForDisplay> objChargeArray = new List<clsChargeForDisplay>();
                    for (int i = 0; i < objDclResultArr.Length; i++)
                    {
                        objChargeArray.Add(objDclResultArr[i]);
                    }
                    // An entry is added only if the key is absent, so an existing cache entry is
                    // never replaced; in that case alItem stays empty even though rows were found.
                    if (objChargeArray != null && objChargeArray.Count > 0 && !this.m_htbToolTip.ContainsKey(strOrderID.Trim()))
                    {
                        this.m_htbToolTip.Add(strOrderID.Trim(), objChargeArray);
                        alItem.AddRange(objChargeArray);
                    }
                
            }
        }

        /// <summary>
        /// 费用数据表转换到列表模型
        /// </summary>
        /// <param name="m_dtChargeList">费用数据表</param>
        /// <param name="m_arrObjItem">列表模型</param>
        public void m_mthGetChargeListFromDateTable(DataTable m_dtChargeList,
            out clsChargeForDisplay[] m_arrObjItem)
        {
            // The table must be non-null, because its row count sizes the output array: one
            // display object per row, at the same index.
            m_arrObjItem = new clsChargeForDisplay[m_dtChargeList.Rows.Count];
            for (Int32 i = 0; i < m_dtChargeList.Rows.Count; i++)
            {
                DataRow drvItem = m_dtChargeList.Rows[i];
                m_arrObjItem[i] = new clsChargeForDisplay();
                // "CHARGEITEMID_CHR"
                m_arrObjItem[i].m_strChargeID = clsConverter.ToString(drvItem["CHARGEITEMID_CHR"]).Trim();
                m_arrObjItem[i].m_strITEMCODE_VCHR = clsConverter.ToString(drvItem["ITEMCODE_VCHR"]).Trim();
                // "CHARGEITEMNAME_CHR"
                m_arrObjItem[i].m_strName = clsConverter.ToString(drvItem["CHARGEITEMNAME_CHR"]).Trim();
                // "UNITPRICE_DEC"
                double m_dblAmount = 0.0d;
                // Price and amount are parsed only when their text is not blank. A blank price
                // keeps the object's default and a blank amount stays 0.
                if (!drvItem["UNITPRICE_DEC"].ToString().Trim().Equals(""))
                {
                    m_arrObjItem[i].m_dblPrice =
                        Double.Parse(clsConverter.ToString(drvItem["UNITPRICE_DEC"]).Trim());
                }
                // "AMOUNT_DEC"
                if (!drvItem["AMOUNT_DEC"].ToString().Trim().Equals(""))
                {
                    m_dblAmount = Double.Parse(clsConverter.ToString(drvItem["AMOUNT_DEC"]).Trim());
                }
                m_arrObjItem[i].m_dblDrawAmount = m_dblAmount;
                // Money is derived as price times amount; for example, price 2.5 and amount 4 give
                // 10.0, and a blank amount gives 0.
                m_arrObjItem[i].m_dblMoney = m_arrObjItem[i].m_dblPrice * m_dblAmount;
                // "CONTINUEUSETYPE_INT"
                if (!drvItem["CONTINUEUSETYPE_INT"].ToString().Trim().Equals(""))
                {
                    // Int32.Parse throws on text that is not an integer, so a non-blank
                    // CONTINUEUSETYPE_INT must hold a whole number.
                    m_arrObjItem[i].m_intCONTINUEUSETYPE_INT =
                        Int32.Parse(drvItem["CONTINUEUSETYPE_INT"].ToString().Trim());
                }
                // "CLACAREA_CHR", 计价科室
                m_arrObjItem[i].m_strClacarea_chr = clsConverter.ToString(drvItem["CLACAREA_CHR"]).Trim();
                m_arrObjItem[i].m_strClacareaName_chr = clsConverter.ToString(drvItem["deptname_vchr"]).Trim();
                // "SEQ_INT"
                m_arrObjItem[i].m_strSeq_int = clsConverter.ToString(drvItem["SEQ_INT"]).Trim();
                //医保类型
                m_arrObjItem[i].m_strYBClass = clsConverter.ToString(drvItem["INSURACEDESC_VCHR"]).Trim();
                // "UNIT_VCHR"
                m_arrObjItem[i].m_strUNIT_VCHR = clsConverter.ToString(drvItem["UNIT_VCHR"]).Trim();

                // m_intType is set only when FLAG_INT is non-blank; otherwise it keeps its
                // default.
                if (!drvItem["FLAG_INT"].ToString().Trim().Equals(""))
                    m_arrObjItem[i].m_intType = clsConverter.ToInt(drvItem["FLAG_INT"].ToString().Trim());

                // These insurance-limit columns have no blank checks, unlike the fields above. The
                // table must contain them, and yblimit_int and mediitemtype_int must convert to
                // numbers.
                m_arrObjItem[i].strYBLimitResult = drvItem["yblimitresult_vchr"].ToString();
                m_arrObjItem[i].strYBLimitNum = drvItem["yblimitnum_vchr"].ToString();
                m_arrObjItem[i].intYBLimit = Convert.ToInt16(drvItem["yblimit_int"]);
                m_arrObjItem[i].strYBLimitDesc = drvItem["yblimitdesc_vchr"].ToString();
                m_arrObjItem[i].MediItemType = Convert.ToInt32(drvItem["mediitemtype_int"]);
            }
        }

        /// <summary>
        /// 清除Hashtable
        /// </summary>
        public void m_ClearBuffer()
        {
            // After clearing, the next display of any order fetches its charges again.
            m_htbToolTip.Clear();
        }

        /// <summary>
        /// 获得状态的中文名
        /// </summary>
        /// <param name="intStatus">医嘱状态</param>
        public string m_strGetStatusMessage(int intStatus)
        {
            // Maps status codes -1 to 6 to their labels; any other code, including other negative
            // values, gives "未知".
            string strMessage = "";
            switch (intStatus)
            {
                case 0:
                    strMessage = "新建";
                    break;
                case 1:
                    strMessage = "已提交";
                    break;
                case 2:
                    strMessage = "已执行";
                    break;
                case 3:
                    strMessage = "已停止";
                    break;
                case 4:
                    strMessage = "已重整";
                    break;
                case 5:
                    strMessage = "已审核提交";
                    break;
                case 6:
                    strMessage = "已审核停止";
                    break;
                case -1:
                    strMessage = "已作废";
                    break;
                default:
                    strMessage = "未知";
                    break;
            }
            return strMessage;
        }

        /// <summary>
        /// 获得医嘱类型和状态的显示字符串
        /// </summary>
        /// <param name="objOrder">住院医嘱</param>
        public string m_strGetOrderMessage(clsBIHOrder objOrder)
        {
            // The result is built as type, two spaces, status name, one space, then the reason.
            // Only a long or temporary order gets a type label, and only AduitRejection status
            // adds "原因:" with the trimmed back reason. A null order gives just the three spaces.
            string strPublic = "";
            if (objOrder == null)
                strPublic = "";
            else if (objOrder.m_intExecuteType == (int)enmExecuteType.LongOrder)
                strPublic = "长期";
            else if (objOrder.m_intExecuteType == (int)enmExecuteType.TempliateOrder)
                strPublic = "临时";
            else
                strPublic = "";
            string strStatus = "";
            if (objOrder == null)
            { strStatus = ""; }
            else { strStatus = objOrder.m_strStatusName; }
            string strMessage = "";
            if (objOrder != null && objOrder.m_intStatus == (int)enmExecuteStatus.AduitRejection)
            {
                strMessage = "原因:" + (objOrder.m_strBACKREASON == null ? "" : (objOrder.m_strBACKREASON.Trim()));
            }
            return strPublic + "  " + strStatus + " " + strMessage;
        }

        #region ------医嘱打印------

        /// <summary>
        /// 获得医嘱内容的一条记录
        /// </summary>
        /// <param name="intNo">序号</param>
        /// <param name="objOrder">住院医嘱</param>
        /// <param name="objRow">打印的数据表行</param>
        public DataRow m_objGetDataRow(int intNo,clsBIHOrder objOrder,DataRow objRow)
        {
            // The row must come from a table that has these column names, and objOrder must be
            // non-null.
            objRow["NO"] = intNo;
            objRow["RecipeNo"] = objOrder.m_intRecipenNo;   // 建议R不显示
            objRow["Name"] = objOrder.m_strName;
            if (objOrder.m_intExecuteType == (int)enmExecuteType.LongOrder)
            {
                objRow["ExecuteType"] = "长";
            }
            else
            {
                if (objOrder.m_intExecuteType == (int)enmExecuteType.TempliateOrder)
                    objRow["ExecuteType"] = "临";
                else
                    objRow["ExecuteType"] = "";
            }
            // Dosage and the get quantity are shown only when positive; for example, dosage 0.5
            // with unit mg gives "0.5 mg", and zero or a negative value leaves the cell blank.
            if (objOrder.m_dmlDosage > 0)
            {
                objRow["Dosage"] = objOrder.m_dmlDosage.ToString() + " " +
                    objOrder.m_strDosageUnit;
            }
            else
            {
                objRow["Dosage"] = "";
            }
            if (objOrder.m_dmlGet > 0)
            {
                objRow["Get"] = objOrder.m_dmlGet.ToString() + " " + objOrder.m_strGetunit;
            }
            else
            {
                objRow["Get"] = "";
            }
            objRow["Freq"] = objOrder.m_strExecFreqName;
            objRow["UseType"] = objOrder.m_strDosetypeName;
            if (objOrder.m_intISNEEDFEEL == 1)
                objRow["ISNEEDFEEL"] = "√"; else objRow["ISNEEDFEEL"] = "";
            objRow["StartDate"] = DateTimeToString(objOrder.m_dtStartDate);
            objRow["Stoper"] = objOrder.m_strStoper;
            objRow["StopDate"] = DateTimeToString(objOrder.m_dtStopdate);
            objRow["ParentName"] = objOrder.m_strParentName;
            return objRow;
 
        }
        /// <summary>
        /// 医嘱打印
        /// </summary>
        public void m_PrintOrder()
        {
            // 病人信息
            clsBIHPatientInfo objPatient = m_frmInput.m_ctlPatient.m_objPatient;
            // With no selected patient, it shows a message, focuses the patient control and
            // returns before any query.
            if (objPatient == null)
            {
                m_mthShowMessage("请先指定病人!");
                m_frmInput.m_ctlPatient.Focus();
                return;
            }
            
            // 医嘱信息
            string m_strRegID = m_frmInput.m_ctlPatient.m_objPatient.m_strRegisterID;
            Int32 m_intLongOrder, m_intTempOrder, m_intBothOrder;
            
            clsBIHOrder[] arrOrder = null;
            //查询某病人的医嘱信息
            clsDcl_InputOrder objOrderInfo = new clsDcl_InputOrder();
            // m_intOutHisCout is a member of this class, so this query also updates shared state.
            // The long, temporary and both counts are not used further here.
            Int64 m_lngRes = objOrderInfo.m_lngDclGetOrderByPatientAndState2(
                objPatient.m_strRegisterID,
                m_frmInput.LoginInfo.m_strEmpID,
                false, 0, 
                m_frmInput.m_intNursesView,      // 看护视图
                out m_intLongOrder, out m_intTempOrder, 
                out m_intBothOrder,out m_intOutHisCout, out arrOrder);
            // The data-layer object is disposed right after its one call, as in the other wrappers
            // below.
            objOrderInfo.Dispose();
            objOrderInfo = null;
            // A blank registration ID stops here, after the query has run but before any print
            // data is built.
            if (m_strRegID.Trim() == "")
                return;
            
            #region  放置病人信息
          
            DataTable dtPatient = new DataTable();
            dtPatient.Columns.Add("PATIENTNAME");
            dtPatient.Columns.Add("PATIENTSEX");
            dtPatient.Columns.Add("PATIENTAGE");
            dtPatient.Columns.Add("CURRENTAREANAME");
            dtPatient.Columns.Add("CURRENTBEDNO");
            dtPatient.Columns.Add("INPATIENTID");  // 住院号
            DataRow drPatient = dtPatient.NewRow();
            // The age gap is measured from the current time. It is only used when the hjalriria
            // setting below is not the first one.
            TimeSpan ts = System.DateTime.Now - m_frmInput.m_ctlPatient.m_objPatient.m_dtBorn;
            drPatient["PATIENTNAME"] = m_frmInput.m_ctlPatient.m_objPatient.m_strPatientName;
            drPatient["PATIENTSEX"] = m_frmInput.m_ctlPatient.m_objPatient.m_strSex;
            //指定医院只取年龄，其余医院出生不满30天显示"新"
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.EldeLinHjalriria)
            {
                // With the EldeLinHjalriria setting, the stored age string is always printed.
                drPatient["PATIENTAGE"] = m_frmInput.m_ctlPatient.m_objPatient.m_strAge;
            }
            else {
                 // In other settings, a patient born fewer than 30 whole days ago prints as "新";
                 // for example, 10 days gives "新", while 45 days prints the stored age.
                 if (ts.Days < 30)
                 {
                    drPatient["PATIENTAGE"] = "新"; 
                 }
                 else
                 {
                     drPatient["PATIENTAGE"] = m_frmInput.m_ctlPatient.m_objPatient.m_strAge;
                 }
            }
            drPatient["CURRENTAREANAME"] = m_frmInput.m_ctlPatient.m_objPatient.m_strDeptName;
            drPatient["CURRENTBEDNO"] = m_frmInput.m_ctlPatient.m_objPatient.m_strBedName;
            drPatient["INPATIENTID"] = m_frmInput.m_ctlPatient.m_objPatient.m_strInHjalririaNo;
            // The patient table has exactly one row, which is handed to the print form together
            // with the orders.
            dtPatient.Rows.Add(drPatient);
            #endregion

            //调用打印窗体
            frmPrintOrder frmPrint = new frmPrintOrder(m_strRegID,
                dtPatient,
                m_frmInput.m_htOrderCate,
                arrOrder,m_frmInput.m_objSpecateVo);
            //患者类别
            frmPrint.m_intPatientNotype = m_frmInput.m_intPatientNotype;
            frmPrint.m_strClass = m_frmInput.m_strView;
            //根据医院设定打印内容位置
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.GeNeralHjalriria)
            {
                // The print position is 1 for GeNeralHjalriria, 2 for SytaVikKangFuhjalriria and 0
                // for any other setting.
                frmPrint.m_intPosition = 1;
            }
            else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SytaVikKangFuhjalriria)
            {
                frmPrint.m_intPosition = 2;
            }
            else
            {
                frmPrint.m_intPosition = 0;
            }

            // ShowDialog blocks until the print form is closed.
            frmPrint.ShowDialog();
        }

        #endregion

        public void m_mthLoadSysConfig()
        {
            DataTable m_dtSysSetting;
            clsDcl_InputOrder objDclInputOrder = new clsDcl_InputOrder();
            long lngRes = objDclInputOrder.m_mthDclGetSysConfig(out m_dtSysSetting,"");
            objDclInputOrder.Dispose();
            objDclInputOrder = null;
            // IsTabu is set true only when the first row's ISCHECKMED trims to "1". With no rows
            // it keeps its previous value.
            if (m_dtSysSetting.Rows.Count > 0)
            {
                this.IsTabu = m_dtSysSetting.Rows[0]["ISCHECKMED"].ToString().Trim() == "1";
            }
        }

        /// <summary>
        /// 创建新皮试单
        /// </summary>
        /// <param name="p_objBIHOrder">医嘱实体</param>
        /// <param name="p_dtResultArr">皮试单表</param>
        public bool m_lngAddNewCheckByOrderID(clsBIHOrder p_objBIHOrder, out DataTable p_dtResultArr)
        {
            p_dtResultArr = new DataTable();
            clsDcl_InputOrder objDclInputOrder = new clsDcl_InputOrder();
            // The call replaces the empty table assigned above. The method reports success only
            // when the data-layer result is positive; zero or negative gives false.
            long lngRes = objDclInputOrder.m_lngDclAddNewCheckByOrderID(p_objBIHOrder, out p_dtResultArr);
            objDclInputOrder.Dispose();
            objDclInputOrder = null;
            if (lngRes > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获得该药品是否有皮试单
        /// </summary>
        /// <param name="m_strOrderDicID">药品Id</param>
        /// <param name="m_blHave">是否有皮试单</param>
        public long m_mthGegCheckByID(string m_strOrderDicID, out bool m_blHave)
        {
            clsDcl_InputOrder objDclInputOrder = new clsDcl_InputOrder();
            // The data-layer result code and the m_blHave flag are passed back unchanged.
            long m_lngRes = objDclInputOrder.m_mthDclGegCheckByID(m_strOrderDicID, out m_blHave);
            objDclInputOrder.Dispose();
            objDclInputOrder = null;
            return m_lngRes;
        }
        /// <summary>
        /// 获取跟指定医嘱相关的皮试单信息
        /// </summary>
        internal long m_lngGetCheckReportStatus(string m_strOrderID, out List<string> m_lstStatus)
        {
            long lngRes = 0;
            clsDcl_CommitOrder m_objCommitOrderDcl = new clsDcl_CommitOrder();
            // Same one-call pattern, using the commit-order data-layer object; its result and
            // status list go straight back to the caller.
            lngRes = m_objCommitOrderDcl.m_lngDclGetCheckReportStatus(m_strOrderID, out m_lstStatus);
            m_objCommitOrderDcl.Dispose();
            m_objCommitOrderDcl = null;
            return lngRes;
           
        }

        /// <summary>
        /// 医嘱名称输入单据控制
        /// </summary>
        /// <returns>true：控制 false：不控制</returns>
        internal bool m_lngGetBihOrderNameControl()
        {
            bool m_blResult = false;
            int m_intIsControl = 0;
            // Setting "1017" is read for the current hospital ID. Text that fails to parse leaves
            // 0, so only a value of exactly 1 turns control on.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1017", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intIsControl);
            if (m_intIsControl == 1)
            {
                m_blResult = true;
            }
            return m_blResult;
        }
        /// <summary>
        /// 长嘱转临嘱单据控制
        /// </summary>
        /// <returns>true：控制 false：不控制</returns>
        internal bool m_lngGetm_cmdBlankOutControl()
        {
            bool m_blResult = false;
            int m_intIsControl = 0;
            // Same rule for setting "1023": missing or unparsable text gives false, and only 1
            // gives true.
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1023", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intIsControl);
            if (m_intIsControl == 1)
            {
                m_blResult = true;
            }
            return m_blResult;
        }
        /// <summary>
        /// 加载自定义医嘱名称
        /// </summary>
        public void m_Loadm_lngGetcboOrderList()
        {
            // Items are appended, not replaced, so repeated calls add duplicates. Selecting index
            // 0 requires at least one item in the combo after the append.
            this.m_frmInput.m_cboOrderList.Items.AddRange(this.m_arrOrderList);
            this.m_frmInput.m_cboOrderList.SelectedIndex = 0;
        }
        /// <summary>
        /// 按照科室id获取科室名称
        /// </summary>
        /// <param name="p_strDeptID">科室id</param>
        /// <param name="p_strDeptName">科室名称</param>
        public long m_lngGetDeptNameByID(string p_strDeptID, out string p_strDeptName)
        {
            long lngRes = 0;
            // The out value is set to null first, so it is defined before the data-layer call
            // assigns it.
            p_strDeptName = null;
            clsDcl_CommitOrder m_objCommitOrderDcl = new clsDcl_CommitOrder();
            lngRes = m_objCommitOrderDcl.m_lngDclGetDeptNameByID(p_strDeptID, out p_strDeptName);
            
            m_objCommitOrderDcl.Dispose();
            m_objCommitOrderDcl = null;
            return lngRes;

        }

        /// <summary>
        /// 医嘱退药操作
        /// </summary>
        /// <param name="m_strOrderID">医嘱ID</param>
        internal void BihOrderDrawBack(string m_strOrderID)
        {
            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            // The data-layer result is not returned, so the caller gets no indication of whether
            // the drawback succeeded.
            objDcl.m_lngDclBihOrderDrawBack(m_strOrderID);
            objDcl.Dispose();
            objDcl = null;
        }

        #endregion
    }
}
