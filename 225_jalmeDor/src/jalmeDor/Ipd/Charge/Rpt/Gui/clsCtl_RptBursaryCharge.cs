/*
 * Builds inpatient charge reports in a Sybase DataWindow from data returned by
 * clsDcl_RptBursaryCharge. m_mthChargeClassify folds raw charge rows into one total per category,
 * with fixed labels for self-paid rows in configured categories. m_mthChargeItemList lists each
 * charge item. Both then fill the header from the returned patient record, using the hjalriria
 * name read from global settings in the constructor. The other methods find the latest
 * registration for an inpatient number and fill a ListView with past stays or charge numbers. Each
 * ListView item keeps its registration id in Tag for later report calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Collections;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 住院登记报表窗口控制器
    /// </summary>
    internal class clsCtl_RptBursaryCharge : jalmeDor.Base.Gui.clsController_Base
    {
        private frmRptBursaryCharge m_objViewer;
        private clsDcl_RptBursaryCharge m_objDomain;

        /// <summary>
        /// Header text for the hjalriria name; it starts as the global setting loaded in the
        /// constructor, and a caller can set it before building a report.
        /// </summary>
        public string HjalririaName
        {
            get { return hospname; }
            set { hospname = value; }
        }
        private String hospname = "";
        #region 过程方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_RptBursaryCharge()
            : base()
        {
            m_objDomain = new clsDcl_RptBursaryCharge();
            // Read once at construction, so later changes to the global setting are not seen
            // unless HjalririaName is assigned again.
            hospname = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        /// <summary>
        /// 将具体View窗体的引用强制转换为最基本的frmMDI_Child_Base类型
        /// 其中包括执行过程中实际调用窗体操作方法所属的类
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">实际调用的窗口引用</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmRptBursaryCharge)frmMDI_Child_Base_in;
        }
        #endregion

        #region 取住院历史记录
        /// <summary>
        /// Returns the register id of the latest stay through p_strRegisterID, taken from the first
        /// row of the domain result; when the call fails or finds no rows the return value becomes
        /// 0 and the id stays empty, so callers should test for a positive result before using it.
        /// </summary>
        public long m_lngGetPatientinfoByZyh(string p_strInPatientID, out string p_strRegisterID)
        {
            p_strRegisterID = "";
            DataTable pobjTable = null;
            long lngRes = m_objDomain.m_lngGetLastPatientInfo(p_strInPatientID, out pobjTable);
            if (lngRes > 0 && pobjTable.Rows.Count > 0)
            {
                p_strRegisterID = pobjTable.Rows[0]["registerid_chr"].ToString();
            }
            else
            {
                lngRes = 0;
            }
            return lngRes;
        }

        /// <summary>
        /// 住院病人费用分类清单
        /// </summary>
        /// <param name="p_strRegisterID">登记号</param>
        /// <param name="p_strChargeNo">收费序列号</param>
        /// <param name="p_intType">操作类型(0:账单/1:组/2:明细项目)</param>
        /// <param name="p_intChargeFlag">收费类型(0:正常/1:医保/2:事后医保)</param>
        /// <param name="dwRep">窗口</param>
        public void m_mthChargeClassify(string p_strRegisterID, string p_strChargeNo, int p_intType,decimal p_dmlPersent, int p_intChargeFlag, Sybase.DataWindow.DataWindowControl dwRep,string p_strName)
        {
            // Redraw is turned off and the control cleared before the query and turned back on
            // only at the end, so a failed or empty query leaves a blank report instead of the
            // previous one.
            dwRep.SetRedrawOff();
            dwRep.Reset();
            DataTable objTable = null;
            clsBihPatient_VO objbihPatient = null;
            string strCurrentDept = "";
            // objTable holds one row per charge line; the code below reads ismepay_int,
            // invcateid_chr, totalmoney_dec, typename_vchr and chargeactive_dat from it.
            long res = m_objDomain.m_lngGetChargeClassify(p_strRegisterID, p_strChargeNo, p_intType,p_dmlPersent, p_intChargeFlag, out objbihPatient, out strCurrentDept, out objTable);
            int count = objTable.Rows.Count;
            DataRow curDr = null;
            if (res > 0 && count > 0)
            {
                #region 西药中药均在内置药品里显示
                // Category ids stored under system parameters 3014 and 3015 are split on ';' into
                // lists; self-paid rows (ismepay_int "0") in those categories are grouped under
                // fixed labels instead of their own type name.
                ArrayList parms = new ArrayList();
                parms.Add("3014");      //西药费参数
                parms.Add("3015");      //床位费参数
                Hashtable objHashtable = clsPublic.m_hasGetSysParm(parms);
                List<string> lstWest = clsPublic.m_lstGettoken(clsPublic.m_strConvertParm(objHashtable, "3014"), ";");
                List<string> lstBed = clsPublic.m_lstGettoken(clsPublic.m_strConvertParm(objHashtable, "3015"), ";");
                #endregion

                #region 设置分类归纳
                List<string> lstExceptInv = new List<string>();//判断是否为中药类型的类别id
                lstExceptInv.Add("4011");//中药
                DataTable dtAfter = new DataTable();
                dtAfter.Columns.Add("name");
                dtAfter.Columns.Add("totalmny");
                List<int> lstCompareIndex = new List<int>();//记录循环中已经计算过的项目
                DataRow afterdr = null;    //用于遍历后面的行

                // Each pass takes the first row not yet absorbed and scans forward for later rows
                // of the same category, adding their money to this row's total and recording their
                // indexes so they are skipped. Example: rows A 10, B 5, A 7 outside the configured
                // categories give A 17, then B 5.
                for (int i = 0; i < count; i++)
                {
                    if (lstCompareIndex.Contains(i))
                        continue;
                    curDr = objTable.Rows[i];
                    DataRow newdr = dtAfter.NewRow();   //计算出后处理归纳数据集行
                    string strIsmepay = curDr["ismepay_int"].ToString();
                    string strInv = curDr["invcateid_chr"].ToString();
                    decimal decTolmny = clsPublic.ConvertObjToDecimal(curDr["totalmoney_dec"].ToString());
                    // Only self-paid rows in a configured category take this branch; every other
                    // row, including a paid row in those categories, falls to the else branch and
                    // is grouped by category id alone.
                    if (strIsmepay == "0" && (lstWest.Contains(strInv) || lstBed.Contains(strInv)))
                    {
                        if (lstWest.Contains(strInv))
                        {
                            // Rows whose category is in lstExceptInv get one fixed label and other
                            // 3014 categories get the other; each of these scans absorbs only
                            // later self-paid rows of the same category.
                            if (lstExceptInv.Contains(curDr["invcateid_chr"].ToString()))   //是中药
                            {
                                newdr["name"] = "自费西药";
                                //继续往下遍历中药总金额
                                for (int j = i + 1; j < count; j++)
                                {
                                    afterdr = objTable.Rows[j];
                                    if (strInv == afterdr["invcateid_chr"].ToString() && afterdr["ismepay_int"].ToString() == "0" && lstExceptInv.Contains(afterdr["invcateid_chr"].ToString()))
                                    {
                                        decTolmny += clsPublic.ConvertObjToDecimal(afterdr["totalmoney_dec"].ToString());
                                        lstCompareIndex.Add(j);
                                    }
                                }
                            }
                            else
                            {
                                newdr["name"] = "自费中药";
                                //继续往下遍历总金额
                                for (int j = i + 1; j < count; j++)
                                {
                                    afterdr = objTable.Rows[j];
                                    if (strInv == afterdr["invcateid_chr"].ToString() && afterdr["ismepay_int"].ToString() == "0" && !lstExceptInv.Contains(afterdr["invcateid_chr"].ToString()))
                                    {
                                        decTolmny += clsPublic.ConvertObjToDecimal(afterdr["totalmoney_dec"].ToString());
                                        lstCompareIndex.Add(j);
                                    }
                                }
                            }
                        }
                        else if (lstBed.Contains(strInv))
                        {
                            // Self-paid bed charges of one category are summed the same way,
                            // absorbing only later self-paid rows of that category.
                            newdr["name"] = "自付床位费";
                            //继续往下遍历床位费总金额
                            for (int j = i + 1; j < count; j++)
                            {
                                afterdr = objTable.Rows[j];
                                if (strInv == afterdr["invcateid_chr"].ToString() && afterdr["ismepay_int"].ToString() == "0" && lstBed.Contains(afterdr["invcateid_chr"].ToString()))
                                {
                                    decTolmny += clsPublic.ConvertObjToDecimal(afterdr["totalmoney_dec"].ToString());
                                    lstCompareIndex.Add(j);
                                }
                            }
                        }
                        // dtAfter's columns were added without a type, so they hold strings and
                        // the total is stored as text.
                        newdr["totalmny"] = decTolmny.ToString();
                    }
                    else
                    {
                        // This scan does not look at ismepay_int, so a row that reaches here also
                        // absorbs later self-paid rows of its category, and the grouping depends
                        // on row order.
                        afterdr = null;
                        //继续往下遍历总金额
                        for (int j = i + 1; j < count; j++)
                        {
                            afterdr = objTable.Rows[j];
                            if (strInv == afterdr["invcateid_chr"].ToString())
                            {
                                decTolmny += clsPublic.ConvertObjToDecimal(afterdr["totalmoney_dec"].ToString());
                                lstCompareIndex.Add(j);
                            }
                        }
                        // The label comes from the first row of the group; the type names of
                        // absorbed rows are not read.
                        newdr["name"] = curDr["typename_vchr"].ToString();
                        newdr["totalmny"] = decTolmny.ToString();
                    }

                    //添加行
                    dtAfter.Rows.Add(newdr);
                }
                #endregion

                // count now holds the grouped row count and is reset to the raw row count further
                // down for the date range.
                count = dtAfter.Rows.Count;

                for (int i = 0; i < count; i++)
                {
                    curDr = dtAfter.Rows[i];
                    // InsertRow returns the new row's number, which the following SetItem calls
                    // address.
                    int intRow = dwRep.InsertRow(0);
                    dwRep.SetItemString(intRow, "colname", curDr["name"].ToString().Trim());
                    // The total was stored as text, so it is parsed back to decimal and written
                    // with two decimals, for example 17 becomes 17.00.
                    dwRep.SetItemString(intRow, "colmny", decimal.Parse( curDr["totalmny"].ToString()).ToString("0.00"));
                }


                #region 表头项

               // The date range comes from the raw charge rows, not the grouped ones, so count is
               // restored here; a copy sorted ascending by chargeactive_dat gives the first and
               // last charge dates.
               count = objTable.Rows.Count;
               DataView dv = new DataView(objTable);
               dv.Sort = "chargeactive_dat asc";
               DataTable dt1 = dv.ToTable();
               string startTime = Convert.ToDateTime(dt1.Rows[0]["chargeactive_dat"].ToString()).ToShortDateString();
               string endTime = Convert.ToDateTime( dt1.Rows[count - 1]["chargeactive_dat"].ToString()).ToShortDateString();
                // Header text objects are changed only when the domain returned a patient record;
                // otherwise they are left as they were.
                if (objbihPatient != null)
                {
                    dwRep.Modify("t_hjalriria.text='" + HjalririaName + "'");
                    dwRep.Modify("t_dept.text='" + objbihPatient.m_strCurrentDeptName + "'");
                    dwRep.Modify("t_bedno.text='" + objbihPatient.BedNO + "'");
                    dwRep.Modify("t_patientid.text='" + objbihPatient.PatientID + "'");
                    dwRep.Modify("t_inpatientid.text='" + objbihPatient.Zyh + "'");
                    dwRep.Modify("t_name.text='" + objbihPatient.Name + "'");
                    dwRep.Modify("t_paytype.text='" + objbihPatient.Fee + "'");
                    dwRep.Modify("t_indept.text='" + objbihPatient.m_strCurrentDeptName + "'");
                    // InHjalririaDate goes through Convert.ToDateTime, so it has to be a parseable
                    // date string.
                    dwRep.Modify("t_indate.text='" + Convert.ToDateTime(objbihPatient.InHjalririaDate).ToShortDateString() + "'");
                    dwRep.Modify("chargeemp.text='" + p_strName + "'");
                    dwRep.Modify("t_startdate.text='" + startTime + "'");
                    // An empty discharge date means the patient is still in hjalriria, so the end
                    // date falls back to the latest charge date.
                    if (objbihPatient.OutHjalririaDate != "")
                    {
                        dwRep.Modify("t_enddate.text='" + Convert.ToDateTime(objbihPatient.OutHjalririaDate).ToShortDateString() + "'");
                    }
                    else
                    {
                        dwRep.Modify("t_enddate.text='" + endTime + "'");
                    }
                }
                #endregion
            }
            // Runs whether or not data was found, so redraw is always turned back on.
            dwRep.SetRedrawOn();
            dwRep.Refresh();
        }

        /// <summary>
        /// 费用清单报表
        /// </summary>
        /// <param name="p_strRegisterID">登记号</param>
        /// <param name="p_strChargeNo">收费序列</param>
        /// <param name="p_intType">操作类型(0:组/1:明细项目)</param>
        /// <param name="p_intChargeFlag">收费类型(0:正常收费/1:医保)</param>
        /// <param name="dwRep">窗口</param>
        public void m_mthChargeItemList(string p_strRegisterID, string p_strChargeNo, int p_intType, decimal p_dmlPersent, int p_intChargeFlag, Sybase.DataWindow.DataWindowControl dwRep, string p_strName)
        {
            List<clsBihPatientCharge_VO> lstVO = null;
            clsBihPatient_VO objbihPatient = null;
            string strCurrentDept = "";
            List<string> lstOut = null;
            // Unlike m_mthChargeClassify, the domain returns typed charge VOs plus lstOut, a list
            // of date strings whose first and last entries become the report's start and end
            // dates.
            long res = m_objDomain.m_lngGetChargeItem(p_strRegisterID, p_strChargeNo, p_intType, p_dmlPersent, p_intChargeFlag, out objbihPatient, out strCurrentDept, out lstVO, out lstOut);
            int count = lstVO.Count;
            clsBihPatientCharge_VO objChargeVO = null;
            // Rows are added in the order returned; the Sort and CalculateGroups calls at the end
            // apply the DataWindow's own ordering and grouping.
            dwRep.SetRedrawOff();
            dwRep.Reset();
            for (int i = 0; i < count; i++)
            {
                int intRow = dwRep.InsertRow(0);
                objChargeVO = lstVO[i];
                dwRep.SetItemString(intRow, "typename", objChargeVO.InvCateID);
                dwRep.SetItemString(intRow, "itemname", objChargeVO.ChargeItemName);
                dwRep.SetItemString(intRow, "spec", objChargeVO.SPEC_VCHR);
                dwRep.SetItemString(intRow, "unit", objChargeVO.Unit);
                dwRep.SetItemString(intRow, "price", objChargeVO.UnitPrice.ToString("0.00"));
                dwRep.SetItemString(intRow, "amount", objChargeVO.Amount.ToString());
                dwRep.SetItemString(intRow, "totalmny", objChargeVO.TotalMoney_dec.ToString("0.00"));
                // sbmny is the part not covered by AcctMoney_dec: a total of 120.00 with account
                // money of 80.00 shows 40.00.
                dwRep.SetItemString(intRow, "sbmny", (objChargeVO.TotalMoney_dec - objChargeVO.AcctMoney_dec).ToString("0.00"));
                // sortcode is stored as a number, so any DataWindow sort or grouping on it
                // compares numerically rather than as text.
                dwRep.SetItemDecimal(intRow, "sortcode", clsPublic.ConvertObjToDecimal(objChargeVO.m_intSortCode.ToString()));
            }
       
            #region 表头项
            if (objbihPatient != null)
            {
                dwRep.Modify("t_hjalriria.text='" + HjalririaName + "'");
                dwRep.Modify("t_dept.text='" + objbihPatient.m_strCurrentDeptName + "'");
                dwRep.Modify("t_patientid.text='" + objbihPatient.PatientID + "'");
                dwRep.Modify("t_inpatientid.text='" + objbihPatient.Zyh + "'");
                dwRep.Modify("t_name.text='" + objbihPatient.Name + "'");
                dwRep.Modify("t_paytype.text='" + objbihPatient.Fee + "'");
                dwRep.Modify("t_indept.text='" + objbihPatient.m_strCurrentDeptName + "'");
                dwRep.Modify("t_indate.text='" + Convert.ToDateTime(objbihPatient.InHjalririaDate).ToShortDateString() + "'");
                dwRep.Modify("chargeemp.text='" + p_strName + "'");
            }
            // Start and end dates are written only when lstOut has entries and are used as
            // returned, without reformatting; a recorded discharge date still takes precedence for
            // the end date.
            if (lstOut!=null&&lstOut.Count>0)
            {
                string startTime = lstOut[0].ToString();
                string endTime = lstOut[lstOut.Count - 1].ToString();
                dwRep.Modify("t_startdate.text='" + startTime + "'");
                if (objbihPatient.OutHjalririaDate != "")
                {
                    dwRep.Modify("t_enddate.text='" + Convert.ToDateTime(objbihPatient.OutHjalririaDate).ToShortDateString() + "'");
                }
                else
                {
                    dwRep.Modify("t_enddate.text='" + endTime + "'");
                }
            }
            
            #endregion
            // Groups are recalculated after sorting so that group breaks and subtotals follow the
            // sorted row order.
            dwRep.Sort();
            dwRep.CalculateGroups();
            dwRep.SetRedrawOn();
            dwRep.Refresh();
        }
        #endregion
        #region 历史
        /// <summary>
        /// Fills p_lsvCtl with charge numbers, querying by p_strID through m_lngGetHistoryItem when
        /// p_intType is 0 and by register id otherwise. Each item shows a 1-based sequence number
        /// and the charge number and keeps the trimmed register id in Tag. The list is cleared only
        /// when the query succeeds, so after a failure it keeps its earlier items.
        /// </summary>
        public void m_mthGetHistoryItem(string p_strID, int p_intType, ListView p_lsvCtl)
        {
            DataTable pobjTable = null;
            long intRes = 0;
            if (p_intType == 0)
            {
                intRes = m_objDomain.m_lngGetHistoryItem(p_strID, out pobjTable);
            }
            else
            {
                intRes = m_objDomain.m_lngGetHistoryItemByRegId(p_strID, out pobjTable);
            }
            if (intRes > 0)
            {
                p_lsvCtl.BeginUpdate();
                p_lsvCtl.Items.Clear();
                int Count = pobjTable.Rows.Count;
                DataRow curDr = null;
                for (int i = 0; i < Count; i++)
                {
                    curDr = pobjTable.Rows[i];
                    ListViewItem newItem = new ListViewItem(Convert.ToString(i + 1));
                    newItem.SubItems.Add(curDr["chargeno_chr"].ToString());
                    newItem.Tag = curDr["registerid_chr"].ToString().Trim();
                    p_lsvCtl.Items.Add(newItem);
                }
                p_lsvCtl.EndUpdate();
            }
        }

        /// <summary>
        /// 根据住院号取历史记录到列表
        /// </summary>
        /// <param name="p_strZyh">住院号</param>
        /// <param name="p_lstHistory">历史记录列表</param>
        public void m_lngGetHistory(string p_strZyh, ListView p_lstHistory)
        {
            DataTable pobjTable = null;
            // The list is cleared before the query, so when no history is found it ends up empty
            // and the message asks for the inpatient number again; each item keeps the trimmed
            // register id in Tag.
            p_lstHistory.BeginUpdate();
            p_lstHistory.Items.Clear();
            long intRes = m_objDomain.m_lngGetHistory(p_strZyh, out pobjTable);
            if (intRes > 0)
            {
                int Count = pobjTable.Rows.Count;
                DataRow curDr = null;
                for (int i = 0; i < Count; i++)
                {
                    curDr = pobjTable.Rows[i];
                    ListViewItem newItem = new ListViewItem(Convert.ToString(i + 1));
                    newItem.SubItems.Add(curDr["inpatient_dat"].ToString());
                    newItem.Tag = curDr["registerid_chr"].ToString().Trim();
                    p_lstHistory.Items.Add(newItem);
                }
            }
            else
            {
                MessageBox.Show("没有历史记录，请重新输入住院号码！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            p_lstHistory.EndUpdate();
        }
        #endregion
    }
}
