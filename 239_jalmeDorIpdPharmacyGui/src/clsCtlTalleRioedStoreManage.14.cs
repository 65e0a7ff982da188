/*
 * Builds and prints the dispensing work slips for one run, from lists of dispensing detail items
 * (main, failed, leave-hjalriria, BYJ and CQG). The single method first rewrites medicine names
 * for ZX, copies extra items into the main list and collects the distinct unit names. It then
 * converts the lists to DataTables and presets frmBillChoosePrint with the bills that have
 * content. After OK it prints the CQG totals, then loops over the units, filling DataStore layouts
 * through Modify and RetrieveExt and sending each to a preview, a printer choice or the printer.
 * Shared controller fields (m_blnShowSelect, m_blnShowPreview, m_frmPrint, objPrintPreview,
 * strPrintName) carry state between the bills.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Med.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;
using Sybase.DataWindow;

using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
    #region 未完成明细单打印
    /// <summary>摆药工作单打印
    /// 
    /// </summary>
    /// <param name="p_dtmCreateTime"></param>
    internal void m_mthPrintPutDetail(List<clsPutMedicineDetailVo> m_objPutMedDetailList, List<clsPutMedicineDetailVo> m_objPutMedDetailFailList, List<clsPutMedicineDetailVo> m_objLeaveHjalririaList, DateTime p_dtmCreateTime, string p_strDeptName, string m_strReprint, List<clsPutMedicineDetailVo> m_objPutMedDetailListBYJ, List<clsPutMedicineDetailVo> m_objPutMedDetailListCQG)
    {
        #region 输液卡标签列表
        // Prepares and prints every work slip for one dispensing run. The main, failure and
        // leave-hjalriria lists must not be null, because their Count is read without a check. The
        // BYJ and CQG lists may be null. lstSame is created on first use and emptied at the start
        // of every call.
        if (lstSame == null)
        {
            // Within this method lstSame is only created and cleared; nothing below adds to it, so
            // it is empty for the rest of the call.
            lstSame = new List<string>();
        }
        lstSame.Clear();
        #endregion 

        // Only for the ZX hjalriria, each item of each non-null list gets m_strMedicineName
        // replaced by the print name that m_lngGetMedPrintName returns for its medicine id. An
        // empty print name keeps the stored name. The caller's own item objects are changed, so
        // the new names stay even if the user later cancels the dialog.
        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZX)
        {
            if (m_objPutMedDetailList != null && m_objPutMedDetailList.Count > 0)
            {
                for (int n = 0; n < m_objPutMedDetailList.Count; n++)
                {
                    // strPrintName is a controller field filled through the out parameter rather
                    // than a local, so each call overwrites it before its Length is read; after
                    // these loops it holds the last looked-up name.
                    m_objDomain.m_lngGetMedPrintName(m_objPutMedDetailList[n].m_strMedicineid_chr, out strPrintName);
                    if (strPrintName.Length > 0) m_objPutMedDetailList[n].m_strMedicineName = strPrintName;
                }
            }
            if (m_objPutMedDetailFailList != null && m_objPutMedDetailFailList.Count > 0)
            {
                for (int n = 0; n < m_objPutMedDetailFailList.Count; n++)
                {
                    m_objDomain.m_lngGetMedPrintName(m_objPutMedDetailFailList[n].m_strMedicineid_chr, out strPrintName);
                    if (strPrintName.Length > 0) m_objPutMedDetailFailList[n].m_strMedicineName = strPrintName;
                }
            }
            if (m_objLeaveHjalririaList != null && m_objLeaveHjalririaList.Count > 0)
            {
                for (int n = 0; n < m_objLeaveHjalririaList.Count; n++)
                {
                    m_objDomain.m_lngGetMedPrintName(m_objLeaveHjalririaList[n].m_strMedicineid_chr, out strPrintName);
                    if (strPrintName.Length > 0) m_objLeaveHjalririaList[n].m_strMedicineName = strPrintName;
                }
            }
            if (m_objPutMedDetailListBYJ != null && m_objPutMedDetailListBYJ.Count > 0)
            {
                for (int n = 0; n < m_objPutMedDetailListBYJ.Count; n++)
                {
                    m_objDomain.m_lngGetMedPrintName(m_objPutMedDetailListBYJ[n].m_strMedicineid_chr, out strPrintName);
                    if (strPrintName.Length > 0) m_objPutMedDetailListBYJ[n].m_strMedicineName = strPrintName;
                }
            }
            if (m_objPutMedDetailListCQG != null && m_objPutMedDetailListCQG.Count > 0)
            {
                for (int n = 0; n < m_objPutMedDetailListCQG.Count; n++)
                {
                    m_objDomain.m_lngGetMedPrintName(m_objPutMedDetailListCQG[n].m_strMedicineid_chr, out strPrintName);
                    if (strPrintName.Length > 0) m_objPutMedDetailListCQG[n].m_strMedicineName = strPrintName;
                }
            }
        }

        // These flags only record which bills have content and preset the checkboxes of
        // frmBillChoosePrint; what is printed is decided by the fields read back from the form
        // after it closes.
        bool blnPrintLeaveHjalriria = false;
        bool blnPrintSuccessDetailBill = false;
        bool blnPrintSpinalTotalBill = false;
        bool blnPrintFailureDetailBill = false;
        bool blnPrintDrinkTotalBill = false;
        //是否打印摆药机单
        bool m_blnPrintBYJ = false;

        // 是否打印存取柜单
        bool m_blnPrintCQG = false;

        // Distinct unit names (m_strNurserUnitName) of the main, BYJ and CQG lists, in first-seen
        // order; the main printing loop makes one pass per entry.
        List<string> m_objDeptNameList = new List<string>();


        // Distinct unit names of the CQG list only; it drives the CQG total bills that print
        // before the main unit loop.
        List<string> m_objDeptNameListCQG = new List<string>();

        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria))
        {
            // The leave-hjalriria items are appended to the caller's main list. From here on they
            // are printed inside the detail and total bills, and the separate discharge notice is
            // not offered for this version.
            m_objPutMedDetailList.AddRange(m_objLeaveHjalririaList.ToArray());
        }

        if (m_objPutMedDetailListCQG != null && m_objPutMedDetailListCQG.Count > 0)
        {
            for (int i = 0; i < m_objPutMedDetailListCQG.Count; i++)
            {
                // A CQG item whose usage id is found in m_strZJUsageFilter is also added to the
                // caller's main list, so it can appear on the main detail bills, while the same
                // object stays in the CQG list. The spinal total below removes these objects again
                // with Contains on the CQG list.
                if (m_objViewer.m_strZJUsageFilter.Contains(m_objPutMedDetailListCQG[i].m_strUsasgeid)) m_objPutMedDetailList.Add(m_objPutMedDetailListCQG[i]);
            }
        }


        // The first item and every new name both get added, so the result is the distinct names in
        // order: for units A, B, A the list becomes A, B.
        for (int i = 0; i < m_objPutMedDetailList.Count; i++)
        {
            if (i == 0)
            {
                m_objDeptNameList.Add(m_objPutMedDetailList[i].m_strNurserUnitName);
            }
            else if (!m_objDeptNameList.Contains(m_objPutMedDetailList[i].m_strNurserUnitName))
            {
                m_objDeptNameList.Add(m_objPutMedDetailList[i].m_strNurserUnitName);
            }
        }


        #region
        // BYJ and CQG units join the same list so that each of them also gets a pass of the unit
        // loop, where their detail bills print, even when the main list has no item for that unit.
        if (m_objPutMedDetailListBYJ != null)
        {
            for (int i = 0; i < m_objPutMedDetailListBYJ.Count; i++)
            {
                if (!m_objDeptNameList.Contains(m_objPutMedDetailListBYJ[i].m_strNurserUnitName))
                {
                    m_objDeptNameList.Add(m_objPutMedDetailListBYJ[i].m_strNurserUnitName);
                }
            }
        }

        // CQG unit names go into both lists: the CQG list for the CQG totals printed first and the
        // main list for the per-unit CQG detail bills.
        if (m_objPutMedDetailListCQG != null)
        {
            for (int i = 0; i < m_objPutMedDetailListCQG.Count; i++)
            {
                if (!m_objDeptNameListCQG.Contains(m_objPutMedDetailListCQG[i].m_strNurserUnitName))
                {
                    m_objDeptNameListCQG.Add(m_objPutMedDetailListCQG[i].m_strNurserUnitName);
                }

                if (!m_objDeptNameList.Contains(m_objPutMedDetailListCQG[i].m_strNurserUnitName))
                {
                    m_objDeptNameList.Add(m_objPutMedDetailListCQG[i].m_strNurserUnitName);
                }
            }
        }
        #endregion 

        // When all five lists are empty nothing is converted, no dialog opens and nothing prints;
        // the name rewriting and the list additions above have already happened by then.
        if (m_objPutMedDetailList.Count == 0 && m_objPutMedDetailFailList.Count == 0 && m_objLeaveHjalririaList.Count == 0 && (m_objPutMedDetailListBYJ == null || m_objPutMedDetailListBYJ.Count == 0) && (m_objPutMedDetailListCQG == null || m_objPutMedDetailListCQG.Count == 0))
        {

        }
        else
        {
            #region 判断是否打印成功明细单
            // At this point the main list already holds the leave-hjalriria items in the eyes
            // version and the CQG items matched by m_strZJUsageFilter, so either of them alone can
            // turn on the success detail bill.
            if (m_objPutMedDetailList.Count > 0)
            {
                blnPrintSuccessDetailBill = true;

                // 新版本明细单
                if (m_objViewer.m_strPutMedBillStyle == "1")
                {
                    // In the new bill style adjacent items with the same m_strOrderid are folded:
                    // the later item's m_dblGetAmount is added to the earlier one, the earlier
                    // one's m_strIsBuchi becomes underscores and the later one is removed from the
                    // caller's list. The index steps back so the item that moves into slot i is
                    // compared too. For ids A, A, A, B with amounts 1, 2, 3, 4 the list becomes A
                    // with 6 and B with 4. Equal ids that are not next to each other stay
                    // separate.
                    int intLength = m_objPutMedDetailList.Count;
                    string strOrderIDSame = string.Empty;
                    for (int i = 0; i < intLength; i++)
                    {
                        // 判断和上一个是否一样
                        if (i > 0)
                        {
                            if (m_objPutMedDetailList[i - 1].m_strOrderid == m_objPutMedDetailList[i].m_strOrderid)
                            {
                                m_objPutMedDetailList[i - 1].m_dblGetAmount += m_objPutMedDetailList[i].m_dblGetAmount;
                                m_objPutMedDetailList[i - 1].m_strIsBuchi = "________";
                                m_objPutMedDetailList.Remove(m_objPutMedDetailList[i]);
                                intLength = m_objPutMedDetailList.Count;
                                i--;

                            }
                        }
                    }
                }
            }
            
            // The failure flag computed here is not handed to the dialog, which is preset to false
            // for it further down, so only the user's tick decides the failure bill.
            if (m_objPutMedDetailFailList.Count > 0) blnPrintFailureDetailBill = true;
            if (m_objLeaveHjalririaList.Count > 0 && m_objViewer.m_strLeaveHjalririaWithMedicine == "1")
            {
                // The discharge notice is withheld here because this version already carried the
                // leave-hjalriria items into the main list.
                if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria))
                {
                    blnPrintLeaveHjalriria = true;
                }
            }

            // BYJ items only preset the BYJ choice; unlike CQG items they do not switch on the
            // success detail flag.
            if (m_objPutMedDetailListBYJ != null && m_objPutMedDetailListBYJ.Count > 0)
            {
                m_blnPrintBYJ = true;
            }

            // CQG items also switch on the success detail flag, because the CQG detail bill later
            // prints only when the user keeps both the success detail and the CQG choices ticked.
            if (m_objPutMedDetailListCQG != null && m_objPutMedDetailListCQG.Count > 0)
            {
                blnPrintSuccessDetailBill = true;
                m_blnPrintCQG = true;
            }
            #endregion

            #region 判断是否打印成功汇总单
            // Two copies are needed because items are removed from
            // m_objPutMedDetailListSpinleFilter while m_objPutMedDetailListSpinleFilter2 is
            // enumerated; removing from the list being enumerated would throw
            // InvalidOperationException. The result is the main list without any object that the
            // CQG list contains, so CQG items copied in above count only toward the CQG total, not
            // the spinal total.
            List<clsPutMedicineDetailVo> m_objPutMedDetailListSpinleFilter = new List<clsPutMedicineDetailVo>();// 过滤条件
            List<clsPutMedicineDetailVo> m_objPutMedDetailListSpinleFilter2 = new List<clsPutMedicineDetailVo>();// 过滤条件

            m_objPutMedDetailListSpinleFilter2.AddRange(m_objPutMedDetailList.ToArray());
            m_objPutMedDetailListSpinleFilter.AddRange(m_objPutMedDetailList.ToArray());
            if (m_objPutMedDetailListCQG != null && m_objPutMedDetailListCQG.Count > 0)
            {
                foreach (clsPutMedicineDetailVo objpu1 in m_objPutMedDetailListSpinleFilter2)
                {
                    if (m_objPutMedDetailListCQG.Contains(objpu1))
                    {
                        m_objPutMedDetailListSpinleFilter.Remove(objpu1);
                    }
                }
            }


            DataTable m_objTotalBillDataTable = null;
            // System parameter 9717, read for the current hjalriria id, chooses between two
            // overloads of m_mthConvertToDataTable; any value other than "1", including empty,
            // takes the overload with the extra 0 argument. The last argument tells the conversion
            // whether the new bill style "1" is active.
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("9717", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                m_objTotalBillDataTable = m_mthConvertToDataTable(m_objPutMedDetailListSpinleFilter, m_objViewer.m_strPutMedBillStyle == "1");
            }
            else
            {
                m_objTotalBillDataTable = m_mthConvertToDataTable(m_objPutMedDetailListSpinleFilter, 0, m_objViewer.m_strPutMedBillStyle == "1");
            }

            // The total checkbox is offered when either this table or the CQG table built next has
            // rows, so CQG rows alone are enough.
            if (m_objTotalBillDataTable != null && m_objTotalBillDataTable.Rows.Count > 0)
            {
                blnPrintSpinalTotalBill = true;
            }

            // m_mthConvertToDataTableBYJ is called even when the CQG list is null or empty; its
            // result is checked for null and for rows before any use.
            DataTable m_objTotalBillDataTableCQG = m_mthConvertToDataTableBYJ(m_objPutMedDetailListCQG, 0, m_objViewer.m_strPutMedBillStyle == "1");

            if (m_objTotalBillDataTableCQG != null && m_objTotalBillDataTableCQG.Rows.Count > 0)
            {
                blnPrintSpinalTotalBill = true;
            }

            // 是否打印饮片汇总单
            DataTable m_objTotalBillDataTable2 = m_mthConvertToDataTable(m_objPutMedDetailListSpinleFilter, 1, m_objViewer.m_strPutMedBillStyle == "1");
            // The same filtered list converted with 1 instead of 0 gives the table for the drink
            // total bill; a non-empty result presets that bill.
            if (m_objTotalBillDataTable2 != null && m_objTotalBillDataTable2.Rows.Count > 0)
            {
                blnPrintDrinkTotalBill = true;
            }


            // The BYJ table built here only presets the drink-total flag; it is not printed
            // anywhere in this method.
            DataTable m_objTotalBillDataTableByj = m_mthConvertToDataTableBYJ(m_objPutMedDetailListBYJ, 1, m_objViewer.m_strPutMedBillStyle == "1");
            if (m_objTotalBillDataTableByj != null && m_objTotalBillDataTableByj.Rows.Count > 0)
            {
                blnPrintDrinkTotalBill = true;
            }
            #endregion

            #region 窗口选择打印哪些明细单与汇总单
            // The form's public fields are preset from the flags above; after ShowDialog the same
            // fields hold the user's choices and are read back throughout the printing section.
            frmBillChoosePrint frmChoose = new frmBillChoosePrint();

            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZX && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria))
            {
                // Outside the eyes version, ZX gets a different caption on label4 because the CQG
                // totals print under the same blnPrintSpinalTotalBill choice as the spinal total.
                frmChoose.label4.Text = "中心药房针剂汇总单（存取柜汇总单）";
            }

            frmChoose.m_strLeaveHjalririaWithMedicine = m_objViewer.m_strLeaveHjalririaWithMedicine;

            // The failure detail bill is always preset unticked, whatever
            // blnPrintFailureDetailBill was computed to be above.
            frmChoose.blnPrintFailureDetailBill = false;
            frmChoose.blnPrintSpinalTotalBill = blnPrintSpinalTotalBill;
            if (m_objViewer.m_strPrintPinDosageDetailBill == "1" & blnPrintSpinalTotalBill)
            {
                frmChoose.blnPrintSpinalTotalBill = true;
            }
            // The success detail preset is true when the main list or the CQG list has any item.
            frmChoose.blnPrintSuccessDetailBill = blnPrintSuccessDetailBill;

            // Only the eyes-hjalriria version preselects the drink total. Other versions keep the
            // dialog's default.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria))
            {
                frmChoose.blnPrintDrinkTotalBill = blnPrintDrinkTotalBill;
            }

            frmChoose.blnPrintLeaveHjalriria = blnPrintLeaveHjalriria;
            frmChoose.m_blnPrintBYJ = m_blnPrintBYJ;
            frmChoose.m_blnPrintCQG = m_blnPrintCQG;

            // blnPrintEinnehmenLabel is preset only for LORVETIX_Medical_SP, on when setting 1612
            // is "1" and off otherwise; other hjalririas keep the form's own default.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.LORVETIX_Medical_SP)
            {
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1612", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    frmChoose.blnPrintEinnehmenLabel = true;
                }
                else
                {
                    frmChoose.blnPrintEinnehmenLabel = false;
                }
            }

            // Cancelling the dialog prints nothing; only OK enters the printing section. The
            // changes already made to the caller's lists stay either way.
            if (DialogResult.OK == frmChoose.ShowDialog())
            {
                // m_intPrintType filters the old-style detail, drink total, CQG and BYJ bills and
                // the new-style buckets: 1 drops items with m_intActivatetype other than 3, order
                // type "临" and m_intMedProperty 1; 2 drops the same kind of items with order type
                // "长"; 0 keeps all. Items of any other kind are kept under each value.
                int m_intPrintType = frmChoose.m_intPrintType; // 0 - 全部打，1 - 只打临时，2 - 长期
                #region 打印成功明细单
                bool blnJustBlishChildren = false;

                // The eyes-hjalriria version defers the detail bill and folds the drink total into
                // the ward total.
                blnJustBlishChildren = clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria);

                // intTempIndex numbers the CQG totals for their t_putmachineid text;
                // strTempPutDeptName holds the unit of the current pass of the main loop below.
                int intTempIndex = 0;
                string strTempPutDeptName = string.Empty;
                // CQG totals print once per CQG unit before any per-unit bill, and only in the old
                // bill style; in the new style this loop runs without printing.
                for (int index = 0; index < m_objDeptNameListCQG.Count; index++)
                {
                    // Every pass reads the same CQG table object and the user's spinal-total
                    // choice; only the view filter changes between units.
                    if (frmChoose.blnPrintSpinalTotalBill && m_objTotalBillDataTableCQG != null && m_objTotalBillDataTableCQG.Rows.Count > 0 && m_objViewer.m_strPutMedBillStyle != "1")
                    {
                        DataStore dwTempTotal = new DataStore();
                        // The library list is assigned first so that the DataWindowObject name set
                        // next can be found in it; every DataStore in this method follows that
                        // order.
                        dwTempTotal.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                        // HX uses the _cp variant of the total layout; every other hjalriria uses
                        // the plain one.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HX)
                        {
                            dwTempTotal.DataWindowObject = "putmedicine_total_cp";
                        }
                        else
                        {
                            dwTempTotal.DataWindowObject = "putmedicine_total";
                        }

                        DataView dvTotalBill = new DataView();
                        // The table's DefaultView is shared, so the RowFilter and Sort set here
                        // stay on the table; each pass sets the filter again for its own unit.
                        dvTotalBill = m_objTotalBillDataTableCQG.DefaultView;
                        dvTotalBill.RowFilter = "unitname_chr='" + m_objDeptNameListCQG[index] + "'";

                        bool isSort = false;
                        // When the table has dsysort_int, rows are ordered by it. ToTable keeps
                        // that order, and the column is then removed from the copied table only,
                        // just before RetrieveExt; the source table keeps it for the next unit.
                        if (dvTotalBill.Table.Columns.Contains("dsysort_int"))
                        {
                            isSort = true;
                            dvTotalBill.Sort = "dsysort_int asc ";
                        }


                        // A CQG unit with no rows after the filter gets no total bill and does not
                        // advance intTempIndex.
                        if (dvTotalBill.Count > 0)
                        {

                            // In the eyes version the t_fydno text shows m_strReqid of the first
                            // CQG item, the same value for every CQG unit.
                            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria))
                            {
                                string strReqid = "";
                                if (m_objPutMedDetailListCQG.Count > 0)
                                {
                                    strReqid = m_objPutMedDetailListCQG[0].m_strReqid;
                                }

                                dwTempTotal.Modify("t_fydno.text = '" + strReqid + "'");
                            }

                            // t_1 gets a fixed title marking this bill as the CQG drug total.
                            dwTempTotal.Modify("t_1.text='摆药工作单（药品汇总）存取柜'");

                            // Header texts: hjalriria name, medicine store name, the CQG unit and
                            // the logged-in employee as maker.
                            dwTempTotal.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                            dwTempTotal.Modify("t_medstorename.text='" + m_objViewer.m_objMedStore.m_strMedStoreName + "'");
                            dwTempTotal.Modify("t_todeptname.text='" + m_objDeptNameListCQG[index] + "'");
                            dwTempTotal.Modify("t_maker.text='" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                            // m_strReprint "0" hides the reprint mark and any other value shows
                            // it; the old-style totals set no reprint count text, unlike the
                            // detail bills.
                            if (m_strReprint == "0") dwTempTotal.Modify("t_reprint.visible = '0'");
                            else dwTempTotal.Modify("t_reprint.visible = '1'");

                            // All bills of one call show the same p_dtmCreateTime in the
                            // yyyy年MM月dd日 HH:mm:ss pattern.
                            dwTempTotal.Modify("t_puttime.text = '" + p_dtmCreateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "'");

                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZX && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria))
                            {
                                // The machine id text is the create time as yyyyMMddHHmmss
                                // followed by a two-digit sequence: the first CQG unit printed
                                // gets 01, the second 02. Units skipped for having no rows do not
                                // take a number.
                                dwTempTotal.Modify("t_putmachineid.text = '" + p_dtmCreateTime.ToString("yyyyMMddHHmmss") + (intTempIndex + 1).ToString("00") + "'");
                                intTempIndex++;
                            }

                            // Reset clears any rows before RetrieveExt loads the filtered table;
                            // CalculateGroups then recomputes the layout's groups for the loaded
                            // rows.
                            dwTempTotal.Reset();
                            DataTable dtTotalBill = dvTotalBill.ToTable();
                            if (isSort)
                            {
                                dtTotalBill.Columns.Remove("dsysort_int");
                                dtTotalBill.AcceptChanges();
                            }
                            dwTempTotal.RetrieveExt(dtTotalBill);
                            dwTempTotal.CalculateGroups();
                            // m_strPutTotalPrinterName holds three ';'-separated parts: printer
                            // name, "1" to offer a printer choice and "1" to show a preview. With
                            // fewer than three parts the indexing throws IndexOutOfRangeException.
                            // The two flags are controller fields, overwritten by every bill that
                            // prints.
                            dwTempTotal.PrintProperties.PrinterName = m_objViewer.m_strPutTotalPrinterName.Split(new char[] { ';' })[0];
                            m_blnShowSelect = (m_objViewer.m_strPutTotalPrinterName.Split(new char[] { ';' })[1] == "1");
                            m_blnShowPreview = (m_objViewer.m_strPutTotalPrinterName.Split(new char[] { ';' })[2] == "1");

                            // The output order used for every bill here: the frmPutMedPrint
                            // preview when preview is on; else the printer choice when selection
                            // is on or the run is a reprint; else frmPrintDialog when
                            // strPrintPreview is "1"; else a direct Print to the set printer.
                            if (m_blnShowPreview)
                            {
                                m_frmPrint = new frmPutMedPrint(dwTempTotal, m_blnShowSelect, dwTempTotal.PrintProperties.PrinterName);
                                m_frmPrint.ShowDialog();
                            }
                            else
                            {
                                // A reprint forces the printer choice only in this branch; with
                                // preview on, the preview form is shown whatever m_strReprint is.
                                if (m_strReprint == "1") m_blnShowSelect = true;
                                if (m_blnShowSelect)
                                {
                                    clsBIHPublic.ChoosePrintDialog_DataStore(dwTempTotal, true);
                                }
                                else
                                {
                                    if (strPrintPreview == "1")
                                    {
                                        objPrintPreview = new frmPrintDialog(dwTempTotal);
                                        objPrintPreview.ShowDialog();
                                    }
                                    else dwTempTotal.Print();
                                }
                            }

                        }
                    }
                }
                // 成功详单
                for (int k = 0; k < m_objDeptNameList.Count; k++)
                {
                    // All bills of this pass are for this unit, except the new-style bills and the
                    // labels, which are built from whole lists.
                    strTempPutDeptName = m_objDeptNameList[k];

                    #region 常规药房
                    //取药明细
                    DataStore dwTemp = null;
                    // dwTemp is reset on every pass; it only gets a value when the eyes version
                    // defers the old-style detail bill, which then prints after this unit's
                    // totals.
                    if (frmChoose.blnPrintSuccessDetailBill && m_objPutMedDetailList.Count > 0)
                    {
                        #region 新版条状明细单
                        // These buckets are created only in the new style; in the old style they
                        // stay null and are not read.
                        List<clsPutMedicineDetailVo> m_objPutMedDetailHyTemp = null;
                        List<clsPutMedicineDetailVo> m_objPutMedDetailChangeTemp = null;
                        List<clsPutMedicineDetailVo> m_objPutMedDetailTemporaryTemp = null;
                        List<clsPutMedicineDetailVo> m_objPutMedDetailLeaveTemp = null;
                        List<clsPutMedicineDetailVo> m_objPutMedDetailLiquidTemp = null;
                        if (m_objViewer.m_strPutMedBillStyle == "1")
                        {
                            m_objPutMedDetailHyTemp = new List<clsPutMedicineDetailVo>();
                            m_objPutMedDetailChangeTemp = new List<clsPutMedicineDetailVo>();
                            m_objPutMedDetailTemporaryTemp = new List<clsPutMedicineDetailVo>();
                            m_objPutMedDetailLeaveTemp = new List<clsPutMedicineDetailVo>();
                            m_objPutMedDetailLiquidTemp = new List<clsPutMedicineDetailVo>();
                            // Each item is placed by m_intActivatetype, m_strOrderType and
                            // m_intMedProperty, and can land in more than one bucket: an item with
                            // m_intActivatetype 3 and m_intMedProperty 2 goes to the hy bucket
                            // and, when m_strPrintPinDosageDetailBill is "1", also to the
                            // injection bucket.
                            int intPutMedDetailCount = m_objPutMedDetailList.Count;
                            for (int i = 0; i < intPutMedDetailCount; i++)
                            {
                                #region 化验单
                                if (m_objPutMedDetailList[i].m_intActivatetype == 3 && m_objPutMedDetailList[i].m_strOrderType != "出院带药")
                                {
                                    m_objPutMedDetailHyTemp.Add(m_objPutMedDetailList[i]);
                                }
                                #endregion

                                #region 出院带药
                                // Discharge items go only to the leave bucket; the hy test above
                                // excludes them, and the oral tests need order type "长" or "临".
                                if (m_objPutMedDetailList[i].m_strOrderType == "出院带药")
                                {
                                    m_objPutMedDetailLeaveTemp.Add(m_objPutMedDetailList[i]);
                                }
                                #endregion

                                #region 长嘱
                                if (m_objPutMedDetailList[i].m_intActivatetype != 3 && m_objPutMedDetailList[i].m_strOrderType == "长" && m_objPutMedDetailList[i].m_intMedProperty == 1)
                                {
                                    if (m_intPrintType == 2)
                                    {
                                        // This continue only skips the rest of this item's checks;
                                        // the injection check below needs m_intMedProperty 2, so
                                        // no skipped item could have entered it anyway.
                                        continue;
                                    }
                                    m_objPutMedDetailChangeTemp.Add(m_objPutMedDetailList[i]);
                                }
                                #endregion

                                #region 临时
                                if (m_objPutMedDetailList[i].m_intActivatetype != 3 && m_objPutMedDetailList[i].m_strOrderType == "临" && m_objPutMedDetailList[i].m_intMedProperty == 1)
                                {
                                    if (m_intPrintType == 1)
                                    {
                                        continue;
                                    }
                                    m_objPutMedDetailTemporaryTemp.Add(m_objPutMedDetailList[i]);
                                }
                                #endregion

                                // Injection items are collected only with this setting at "1";
                                // otherwise the injection bill never prints.
                                if (m_objViewer.m_strPrintPinDosageDetailBill == "1")
                                {
                                    #region 针剂
                                    if (m_objPutMedDetailList[i].m_intMedProperty == 2)
                                    {
                                        m_objPutMedDetailLiquidTemp.Add(m_objPutMedDetailList[i]);
                                    }
                                    #endregion
                                }
                            }
                            // These bills are not filtered by unit: each pass of the unit loop
                            // builds them from the same buckets and heads them with p_strDeptName.
                            // Within a pass they print in this order: hy, discharge, temporary
                            // oral, injection, hy total, long-term oral.
                            if (m_objPutMedDetailHyTemp.Count > 0)
                            {
                                string m_strReportTitleHy = "摆药工作单(处方明细)";
                                DataStore dwDetailBillHy = new DataStore();
                                dwDetailBillHy.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                                dwDetailBillHy.DataWindowObject = "putmedicine_detail_hy";
                                // All new-style detail bills share the putmedicine_detail_hy
                                // layout; they differ only in the t_2 title and their rows.
                                dwDetailBillHy.Modify("t_2.text='" + m_strReportTitleHy + "'");
                                dwDetailBillHy.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                                dwDetailBillHy.Modify("t_medstorename.text='" + m_objViewer.m_objMedStore.m_strMedStoreName + "'");
                                dwDetailBillHy.Modify("t_todeptname.text='" + p_strDeptName + "'");
                                dwDetailBillHy.Modify("t_maker.text='" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                                if (m_strReprint == "0") dwDetailBillHy.Modify("t_reprint.visible = '0'");
                                else
                                {
                                    dwDetailBillHy.Modify("t_reprint.visible = '1'");
                                    // On a reprint the mark also shows m_strPrintTimes inside its
                                    // text: a value of 2 gives (重打2次).
                                    dwDetailBillHy.Modify("t_reprint.text = '(重打" + m_objViewer.m_strPrintTimes + "次)'");
                                }
                                dwDetailBillHy.Modify("t_puttime.text = '" + p_dtmCreateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "'");
                                dwDetailBillHy.Reset();
                                DataTable dtDetailBillHy = null;
                                // m_mthConvertListToDataTable returns the table retrieved here;
                                // its out table is not used for the new-style bills.
                                dwDetailBillHy.RetrieveExt(this.m_mthConvertListToDataTable(m_objPutMedDetailHyTemp, true, true, out dtDetailBillHy));
                                dwDetailBillHy.CalculateGroups();
                                dwDetailBillHy.PrintProperties.PrinterName = m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[0];
                                m_blnShowSelect = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[1] == "1");
                                m_blnShowPreview = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[2] == "1");
                                if (m_blnShowPreview)
                                {
                                    m_frmPrint = new frmPutMedPrint(dwDetailBillHy, m_blnShowSelect, dwDetailBillHy.PrintProperties.PrinterName);
                                    m_frmPrint.ShowDialog();
                                }
                                else
                                {
                                    if (m_strReprint == "1") m_blnShowSelect = true;
                                    if (m_blnShowSelect)
                                    {
                                        clsBIHPublic.ChoosePrintDialog_DataStore(dwDetailBillHy, true);
                                    }
                                    else
                                    {
                                        if (strPrintPreview == "1")
                                        {
                                            objPrintPreview = new frmPrintDialog(dwDetailBillHy);
                                            objPrintPreview.ShowDialog();
                                        }
                                        else dwDetailBillHy.Print();
                                    }
                                }
                            }

                            if (m_objPutMedDetailLeaveTemp.Count > 0)
                            {
                                string m_strReportTitleLeave = "摆药工作单(出院带药明细)";
                                DataStore dwDetailBillLeave = new DataStore();
                                dwDetailBillLeave.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                                dwDetailBillLeave.DataWindowObject = "putmedicine_detail_hy";

                                // Distinct inpatient numbers in first-seen order; for items of
                                // patients P1, P2, P1 the list is P1, P2, so two bills print and
                                // the first holds both P1 items.
                                List<string> listinpatientnolist = new List<string>();

                                for (int intindex = 0; intindex < m_objPutMedDetailLeaveTemp.Count; intindex++)
                                {
                                    if (intindex == 0)
                                    {
                                        listinpatientnolist.Add(m_objPutMedDetailLeaveTemp[intindex].m_strInpatientNo);
                                        continue;
                                    }
                                    if (!listinpatientnolist.Contains(m_objPutMedDetailLeaveTemp[intindex].m_strInpatientNo))
                                    {
                                        listinpatientnolist.Add(m_objPutMedDetailLeaveTemp[intindex].m_strInpatientNo);
                                    }
                                }

                                // One bill per patient: that patient's items are gathered in list
                                // order, the shared DataStore is refilled and printed, and the
                                // temporary list is cleared before the next patient.
                                List<clsPutMedicineDetailVo> m_objPutMedDetailLeaveTemptemp = new List<clsPutMedicineDetailVo>();
                                for (int strindex = 0; strindex < listinpatientnolist.Count; strindex++)
                                {
                                    for (int intindex = 0; intindex < m_objPutMedDetailLeaveTemp.Count; intindex++)
                                    {
                                        if (m_objPutMedDetailLeaveTemp[intindex].m_strInpatientNo == listinpatientnolist[strindex])
                                        {
                                            m_objPutMedDetailLeaveTemptemp.Add(m_objPutMedDetailLeaveTemp[intindex]);
                                        }

                                    }
                                    // The header texts are set again for every patient although
                                    // none of them depends on the patient.
                                    dwDetailBillLeave.Modify("t_2.text='" + m_strReportTitleLeave + "'");
                                    dwDetailBillLeave.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                                    dwDetailBillLeave.Modify("t_medstorename.text='" + m_objViewer.m_objMedStore.m_strMedStoreName + "'");
                                    dwDetailBillLeave.Modify("t_todeptname.text='" + p_strDeptName + "'");
                                    dwDetailBillLeave.Modify("t_maker.text='" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                                    if (m_strReprint == "0") dwDetailBillLeave.Modify("t_reprint.visible = '0'");
                                    else
                                    {
                                        dwDetailBillLeave.Modify("t_reprint.visible = '1'");
                                        dwDetailBillLeave.Modify("t_reprint.text = '(重打" + m_objViewer.m_strPrintTimes + "次)'");
                                    }
                                    dwDetailBillLeave.Modify("t_puttime.text = '" + p_dtmCreateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "'");
                                    dwDetailBillLeave.Reset();
                                    DataTable dtDetailBillLeave = null;
                                    dwDetailBillLeave.RetrieveExt(this.m_mthConvertListToDataTable(m_objPutMedDetailLeaveTemptemp, true, true, out dtDetailBillLeave));
                                    dwDetailBillLeave.CalculateGroups();
                                    dwDetailBillLeave.PrintProperties.PrinterName = m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[0];
                                    m_blnShowSelect = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[1] == "1");
                                    m_blnShowPreview = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[2] == "1");
                                    if (m_blnShowPreview)
                                    {
                                        m_frmPrint = new frmPutMedPrint(dwDetailBillLeave, m_blnShowSelect, dwDetailBillLeave.PrintProperties.PrinterName);
                                        m_frmPrint.ShowDialog();
                                    }
                                    else
                                    {
                                        if (m_strReprint == "1") m_blnShowSelect = true;
                                        if (m_blnShowSelect)
                                        {
                                            clsBIHPublic.ChoosePrintDialog_DataStore(dwDetailBillLeave, true);
                                        }
                                        else
                                        {
                                            if (strPrintPreview == "1")
                                            {
                                                objPrintPreview = new frmPrintDialog(dwDetailBillLeave);
                                                objPrintPreview.ShowDialog();
                                            }
                                            else dwDetailBillLeave.Print();
                                        }
                                    }
                                    m_objPutMedDetailLeaveTemptemp.Clear();
                                }
                            }

                            if (m_objPutMedDetailTemporaryTemp.Count > 0)
                            {
                                string m_strReportTitleTemporary = "摆药工作单(临时口服明细)";
                                DataStore dwDetailBillTemporary = new DataStore();
                                dwDetailBillTemporary.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                                dwDetailBillTemporary.DataWindowObject = "putmedicine_detail_hy";
                                dwDetailBillTemporary.Modify("t_2.text='" + m_strReportTitleTemporary + "'");
                                dwDetailBillTemporary.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                                dwDetailBillTemporary.Modify("t_medstorename.text='" + m_objViewer.m_objMedStore.m_strMedStoreName + "'");
                                dwDetailBillTemporary.Modify("t_todeptname.text='" + p_strDeptName + "'");
                                dwDetailBillTemporary.Modify("t_maker.text='" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                                if (m_strReprint == "0") dwDetailBillTemporary.Modify("t_reprint.visible = '0'");
                                else
                                {
                                    dwDetailBillTemporary.Modify("t_reprint.visible = '1'");
                                    dwDetailBillTemporary.Modify("t_reprint.text = '(重打" + m_objViewer.m_strPrintTimes + "次)'");
                                }
                                dwDetailBillTemporary.Modify("t_puttime.text = '" + p_dtmCreateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "'");
                                dwDetailBillTemporary.Reset();
                                DataTable dtDetailBillTemporary2 = null;
                                DataTable dtDetailBillTemporary = this.m_mthConvertListToDataTable(m_objPutMedDetailTemporaryTemp, true, true, out dtDetailBillTemporary2);
                                dwDetailBillTemporary.RetrieveExt(dtDetailBillTemporary);
                                dwDetailBillTemporary.CalculateGroups();
                                dwDetailBillTemporary.PrintProperties.PrinterName = m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[0];
                                m_blnShowSelect = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[1] == "1");
                                m_blnShowPreview = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[2] == "1");
                                if (m_blnShowPreview)
                                {
                                    m_frmPrint = new frmPutMedPrint(dwDetailBillTemporary, m_blnShowSelect, dwDetailBillTemporary.PrintProperties.PrinterName);
                                    m_frmPrint.ShowDialog();
                                }
                                else
                                {
                                    if (m_strReprint == "1") m_blnShowSelect = true;
                                    if (m_blnShowSelect)
                                    {
                                        clsBIHPublic.ChoosePrintDialog_DataStore(dwDetailBillTemporary, true);
                                    }
                                    else
                                    {
                                        if (strPrintPreview == "1")
                                        {
                                            objPrintPreview = new frmPrintDialog(dwDetailBillTemporary);
                                            objPrintPreview.ShowDialog();
                                        }
                                        else dwDetailBillTemporary.Print();
                                    }
                                }
                            }

                            // Skipped whenever m_strPrintPinDosageDetailBill was not "1" during
                            // bucketing, since the bucket is then empty.
                            if (m_objPutMedDetailLiquidTemp.Count > 0)
                            {
                                string m_strReportTitleLiquid = "摆药工作单(针剂明细)";
                                DataStore dwDetailBillLiquid = new DataStore();
                                dwDetailBillLiquid.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                                dwDetailBillLiquid.DataWindowObject = "putmedicine_detail_hy";
                                dwDetailBillLiquid.Modify("t_2.text='" + m_strReportTitleLiquid + "'");
                                dwDetailBillLiquid.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                                dwDetailBillLiquid.Modify("t_medstorename.text='" + m_objViewer.m_objMedStore.m_strMedStoreName + "'");
                                dwDetailBillLiquid.Modify("t_todeptname.text='" + p_strDeptName + "'");
                                dwDetailBillLiquid.Modify("t_maker.text='" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                                if (m_strReprint == "0") dwDetailBillLiquid.Modify("t_reprint.visible = '0'");
                                else
                                {
                                    dwDetailBillLiquid.Modify("t_reprint.visible = '1'");
                                    dwDetailBillLiquid.Modify("t_reprint.text = '(重打" + m_objViewer.m_strPrintTimes + "次)'");
                                }
                                dwDetailBillLiquid.Modify("t_puttime.text = '" + p_dtmCreateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "'");
                                dwDetailBillLiquid.Reset();
                                DataTable dtDetailBillLiquid = null;
                                dwDetailBillLiquid.RetrieveExt(this.m_mthConvertListToDataTable(m_objPutMedDetailLiquidTemp, true, true, out dtDetailBillLiquid));
                                dwDetailBillLiquid.CalculateGroups();
                                dwDetailBillLiquid.PrintProperties.PrinterName = m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[0];
                                m_blnShowSelect = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[1] == "1");
                                m_blnShowPreview = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[2] == "1");
                                if (m_blnShowPreview)
                                {
                                    m_frmPrint = new frmPutMedPrint(dwDetailBillLiquid, m_blnShowSelect, dwDetailBillLiquid.PrintProperties.PrinterName);
                                    m_frmPrint.ShowDialog();
                                }
                                else
                                {
                                    if (m_strReprint == "1") m_blnShowSelect = true;
                                    if (m_blnShowSelect)
                                    {
                                        clsBIHPublic.ChoosePrintDialog_DataStore(dwDetailBillLiquid, true);
                                    }
                                    else
                                    {
                                        if (strPrintPreview == "1")
                                        {
                                            objPrintPreview = new frmPrintDialog(dwDetailBillLiquid);
                                            objPrintPreview.ShowDialog();
                                        }
                                        else dwDetailBillLiquid.Print();
                                    }
                                }

                            }
                            #region  明细拆分成  化验单、长期药品、临时药品三种格式
                            // The hy total retrieves the whole total table with no unit filter and
                            // prints between the injection and long-term bills.
                            if (frmChoose.blnPrintSpinalTotalBill && m_objTotalBillDataTable != null && m_objTotalBillDataTable.Rows.Count > 0)
                            {
                                if (m_objViewer.m_strPutMedBillStyle == "1")
                                {
                                    DataStore dwTempTotal = new DataStore();
                                    dwTempTotal.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                                    dwTempTotal.DataWindowObject = "putmedicine_total_hy";
                                    dwTempTotal.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                                    dwTempTotal.Modify("t_medstorename.text='" + m_objViewer.m_objMedStore.m_strMedStoreName + "'");
                                    dwTempTotal.Modify("t_todeptname.text='" + p_strDeptName + "'");
                                    dwTempTotal.Modify("t_maker.text='" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                                    if (m_strReprint == "0") dwTempTotal.Modify("t_reprint.visible = '0'");
                                    else
                                    {
                                        dwTempTotal.Modify("t_reprint.visible = '1'");
                                        dwTempTotal.Modify("t_reprint.text = '(重打" + m_objViewer.m_strPrintTimes + "次)'");
                                    }
                                    dwTempTotal.Modify("t_puttime.text = '" + p_dtmCreateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "'");
                                    dwTempTotal.Reset();
                                    dwTempTotal.RetrieveExt(m_objTotalBillDataTable);
                                    dwTempTotal.CalculateGroups();
                                    dwTempTotal.PrintProperties.PrinterName = m_objViewer.m_strPutTotalPrinterName.Split(new char[] { ';' })[0];
                                    m_blnShowSelect = (m_objViewer.m_strPutTotalPrinterName.Split(new char[] { ';' })[1] == "1");
                                    m_blnShowPreview = (m_objViewer.m_strPutTotalPrinterName.Split(new char[] { ';' })[2] == "1");

                                    if (m_blnShowPreview)
                                    {
                                        m_frmPrint = new frmPutMedPrint(dwTempTotal, m_blnShowSelect, dwTempTotal.PrintProperties.PrinterName);
                                        m_frmPrint.ShowDialog();
                                    }
                                    else
                                    {
                                        if (m_strReprint == "1") m_blnShowSelect = true;
                                        if (m_blnShowSelect)
                                        {
                                            clsBIHPublic.ChoosePrintDialog_DataStore(dwTempTotal, true);
                                        }
                                        else
                                        {
                                            if (strPrintPreview == "1")
                                            {
                                                objPrintPreview = new frmPrintDialog(dwTempTotal);
                                                objPrintPreview.ShowDialog();
                                            }
                                            else dwTempTotal.Print();
                                        }
                                    }
                                }
                            }
                            if (m_objPutMedDetailChangeTemp.Count > 0)
                            {
                                string m_strReportTitleChange = "摆药工作单(长嘱口服明细)";
                                DataStore dwDetailBillChange = new DataStore();
                                dwDetailBillChange.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                                dwDetailBillChange.DataWindowObject = "putmedicine_detail_hy";
                                dwDetailBillChange.Modify("t_2.text='" + m_strReportTitleChange + "'");
                                dwDetailBillChange.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                                dwDetailBillChange.Modify("t_medstorename.text='" + m_objViewer.m_objMedStore.m_strMedStoreName + "'");
                                dwDetailBillChange.Modify("t_todeptname.text='" + p_strDeptName + "'");
                                dwDetailBillChange.Modify("t_maker.text='" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                                if (m_strReprint == "0") dwDetailBillChange.Modify("t_reprint.visible = '0'");
                                else
                                {
                                    dwDetailBillChange.Modify("t_reprint.visible = '1'");
                                    dwDetailBillChange.Modify("t_reprint.text = '(重打" + m_objViewer.m_strPrintTimes + "次)'");
                                }
                                dwDetailBillChange.Modify("t_puttime.text = '" + p_dtmCreateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "'");
                                dwDetailBillChange.Reset();
                                DataTable dtDetailBillChange = null;
                                dwDetailBillChange.RetrieveExt(this.m_mthConvertListToDataTable(m_objPutMedDetailChangeTemp, true, true, out dtDetailBillChange));
                                dwDetailBillChange.CalculateGroups();
                                dwDetailBillChange.PrintProperties.PrinterName = m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[0];
                                m_blnShowSelect = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[1] == "1");
                                m_blnShowPreview = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[2] == "1");
                                if (m_blnShowPreview)
                                {
                                    m_frmPrint = new frmPutMedPrint(dwDetailBillChange, m_blnShowSelect, dwDetailBillChange.PrintProperties.PrinterName);
                                    m_frmPrint.ShowDialog();
                                }
                                else
                                {
                                    if (m_strReprint == "1") m_blnShowSelect = true;
                                    if (m_blnShowSelect)
                                    {
                                        clsBIHPublic.ChoosePrintDialog_DataStore(dwDetailBillChange, true);
                                    }
                                    else
                                    {
                                        if (strPrintPreview == "1")
                                        {
                                            objPrintPreview = new frmPrintDialog(dwDetailBillChange);
                                            objPrintPreview.ShowDialog();
                                        }
                                        else dwDetailBillChange.Print();
                                    }
                                }

                            }
                            #endregion
                        }
                        else
                        {
                            // 旧版明细单
                            DataTable dtDetailDrug = null;
                            // Old style: one detail bill per unit, cut from the whole converted
                            // list by its deptname column.
                            DataStore dwDetailBill = new DataStore();
                            dwDetailBill.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HX)
                            {
                                dwDetailBill.DataWindowObject = "putmedicine_detail_cp";
                            }
                            else
                            {
                                dwDetailBill.DataWindowObject = "putmedicine_detail";
                            }
                            // m_intPatientLines stays 0 unless the landscape layout is chosen, and
                            // it is read only for that layout's grouping, so the modulo below
                            // never runs with 0.
                            int m_intPatientLines = 0;
                            // Setting 5020 containing "1" anywhere, such as "1" or "01", switches
                            // to the landscape _sl layout; null, blank or other text keeps the
                            // normal layout.
                            string m_strIsPrintPatientName = clsGlobalParameterSettingTool.s_strGetSysParameterValue("5020", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            bool blnPatientNameSlip = (string.IsNullOrWhiteSpace(m_strIsPrintPatientName) ? false : (m_strIsPrintPatientName.Contains("1") ? true : false));
                            if (blnPatientNameSlip)
                            {
                                dwDetailBill.DataWindowObject = "putmedicine_detail_sl"; //横向
                                // Setting 5021 gives the rows per group for that layout; a
                                // missing, non-numeric, zero or negative value falls back to 7.
                                // The empty braces keep a valid parsed value.
                                string strPatientLinesNum = clsGlobalParameterSettingTool.s_strGetSysParameterValue("5021", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                if (!string.IsNullOrWhiteSpace(strPatientLinesNum) && int.TryParse(strPatientLinesNum, out m_intPatientLines) && m_intPatientLines > 0) { }
                                else
                                {
                                    m_intPatientLines = 7;
                                }
                            }
                            // For ZX outside the eyes version the caller's main list is sorted in
                            // place with m_intCompareRackidFor3y, so the conversion here and every
                            // later use of the list, in this and later passes, see that order.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZX && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria)) m_objPutMedDetailList.Sort(m_intCompareRackidFor3y);

                            DataView dvDetailBill = new DataView();
                            // With a print type set, a filtered copy holding the same item objects
                            // is converted. A print type other than 0, 1 or 2 adds nothing to the
                            // copy, so no detail rows result.
                            if (m_intPrintType != 0)
                            {
                                List<clsPutMedicineDetailVo> m_objPutMedDetailList2 = new List<clsPutMedicineDetailVo>();
                                foreach (clsPutMedicineDetailVo temp in m_objPutMedDetailList)
                                {
                                    if (m_intPrintType == 1) // 只打临时
                                    {
                                        if (temp.m_intActivatetype != 3 && temp.m_strOrderType == "临" && temp.m_intMedProperty == 1) continue;
                                        m_objPutMedDetailList2.Add(temp);
                                    }
                                    else if (m_intPrintType == 2)
                                    {
                                        if (temp.m_intActivatetype != 3 && temp.m_strOrderType == "长" && temp.m_intMedProperty == 1) continue;
                                        m_objPutMedDetailList2.Add(temp);
                                    }
                                }
                                // The conversion runs again on each unit pass, and its out
                                // parameter dtDetailDrug receives the drug-level table used
                                // further down.
                                dvDetailBill = this.m_mthConvertListToDataTable(m_objPutMedDetailList2, true, false, out dtDetailDrug).DefaultView;
                            }
                            else
                            {
                                dvDetailBill = this.m_mthConvertListToDataTable(m_objPutMedDetailList, true, false, out dtDetailDrug).DefaultView;
                            }
                            // Only this unit's rows are kept; each ToTable call below makes a new
                            // copy of the filtered rows.
                            dvDetailBill.RowFilter = "deptname='" + strTempPutDeptName + "'";
                            if (dvDetailBill.ToTable().Rows.Count > 0)
                            {
                                dwDetailBill.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                                dwDetailBill.Modify("t_medstorename.text='" + m_objViewer.m_objMedStore.m_strMedStoreName + "'");
                                dwDetailBill.Modify("t_maker.text='" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                                if (m_strReprint == "0") dwDetailBill.Modify("t_reprint.visible = '0'");
                                else
                                {
                                    dwDetailBill.Modify("t_reprint.visible = '1'");
                                    dwDetailBill.Modify("t_reprint.text = '(重打" + m_objViewer.m_strPrintTimes + "次)'");
                                }
                                dwDetailBill.Modify("t_puttime.text = '" + p_dtmCreateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "'");
                                // 控制频率显示批数
                                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("5095", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                                {
                                    dwDetailBill.Modify("t_24.text = '" + dvDetailBill.ToTable().Rows[0]["putmedName"].ToString() + "'");
                                    dwDetailBill.Modify("t_26.text = '" + dvDetailBill.ToTable().Rows[0]["executor_chr"].ToString() + "'");
                                }
                                // With m_blnEnableLotPrice the detail band height is set to 32 in
                                // the layout's own units.
                                if (m_objViewer.m_blnEnableLotPrice)
                                {
                                    dwDetailBill.Modify("DataWindow.detail.height=32");
                                }
                                dwDetailBill.Reset();
                                DataTable dtDetails = dvDetailBill.ToTable();
                                // 按行进行分组
                                if (blnPatientNameSlip)
                                {
                                    // Rows are numbered into groups of m_intPatientLines, starting
                                    // at 1: with 7 per group and 15 rows, rows 0 to 6 get 1, 7 to
                                    // 13 get 2 and row 14 gets 3. The group_int column is added
                                    // only to this copy.
                                    dtDetails.Columns.Add("group_int", typeof(int));
                                    int intGrp = 0;
                                    for (int i = 0; i < dtDetails.Rows.Count; i++)
                                    {
                                        if (i % m_intPatientLines == 0)
                                            intGrp++;
                                        dtDetails.Rows[i]["group_int"] = intGrp;
                                    }
                                }
                                dwDetailBill.RetrieveExt(dtDetails);
                                dwDetailBill.CalculateGroups();
                                dwDetailBill.PrintProperties.PrinterName = m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[0];
                                m_blnShowSelect = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[1] == "1");
                                m_blnShowPreview = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[2] == "1");
                                // For the LORVETIXEyesHjalriria version the detail bill is kept in
                                // dwTemp and printed after this ward's total bills instead of
                                // here.
                                if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria))
                                {
                                    if (m_blnShowPreview)
                                    {
                                        m_frmPrint = new frmPutMedPrint(dwDetailBill, m_blnShowSelect, dwDetailBill.PrintProperties.PrinterName);
                                        m_frmPrint.ShowDialog();
                                    }
                                    else
                                    {
                                        if (m_strReprint == "1") m_blnShowSelect = true;
                                        if (m_blnShowSelect)
                                        {
                                            clsBIHPublic.ChoosePrintDialog_DataStore(dwDetailBill, true);
                                        }
                                        else
                                        {
                                            if (strPrintPreview == "1")
                                            {
                                                objPrintPreview = new frmPrintDialog(dwDetailBill);
                                                objPrintPreview.ShowDialog();
                                            }
                                            else dwDetailBill.Print();
                                        }
                                    }
                                }
                                else
                                {
                                    // 延后到汇总单之后打印
                                    dwTemp = dwDetailBill;
                                }
                            }
                            // The out table from the conversion feeds a second, drug-level bill on
                            // the same DataStore, or on a new one when the detail bill waits in
                            // dwTemp. This ward's rows of it print whether or not the detail bill
                            // above had rows.
                            if (dtDetailDrug != null && dtDetailDrug.Rows.Count > 0)
                            {
                                // When the detail bill is deferred, dwTemp and dwDetailBill are
                                // the same object, so a fresh DataStore is made; reusing it would
                                // replace the deferred bill's layout and rows before it prints.
                                if (dwTemp == dwDetailBill)
                                {
                                    dwDetailBill = new DataStore();
                                    dwDetailBill.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                                }
                                // dtDetailDrug comes from this pass's conversion, so it follows
                                // the chosen print type like the detail bill.
                                dwDetailBill.DataWindowObject = "putmedicine_detail_drug";
                                DataView dvDetailDrug = dtDetailDrug.DefaultView;
                                dvDetailDrug.RowFilter = "deptname='" + strTempPutDeptName + "'";
                                if (dvDetailDrug.ToTable().Rows.Count > 0)
                                {
                                    dwDetailBill.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                                    dwDetailBill.Modify("t_medstorename.text='" + m_objViewer.m_objMedStore.m_strMedStoreName + "'");
                                    dwDetailBill.Modify("t_maker.text='" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                                    if (m_strReprint == "0") dwDetailBill.Modify("t_reprint.visible = '0'");
                                    else
                                    {
                                        dwDetailBill.Modify("t_reprint.visible = '1'");
                                        dwDetailBill.Modify("t_reprint.text = '(重打" + m_objViewer.m_strPrintTimes + "次)'");
                                    }
                                    dwDetailBill.Modify("t_puttime.text = '" + p_dtmCreateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "'");
                                    dwDetailBill.Reset();
                                    dwDetailBill.RetrieveExt(dvDetailDrug.ToTable());
                                    dwDetailBill.CalculateGroups();
                                    dwDetailBill.PrintProperties.PrinterName = m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[0];
                                    m_blnShowSelect = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[1] == "1");
                                    m_blnShowPreview = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[2] == "1");
                                    if (m_blnShowPreview)
                                    {
                                        m_frmPrint = new frmPutMedPrint(dwDetailBill, m_blnShowSelect, dwDetailBill.PrintProperties.PrinterName);
                                        m_frmPrint.ShowDialog();
                                    }
                                    else
                                    {
                                        if (m_strReprint == "1") m_blnShowSelect = true;
                                        if (m_blnShowSelect)
                                        {
                                            clsBIHPublic.ChoosePrintDialog_DataStore(dwDetailBill, true);
                                        }
                                        else
                                        {
                                            if (strPrintPreview == "1")
                                            {
                                                objPrintPreview = new frmPrintDialog(dwDetailBill);
                                                objPrintPreview.ShowDialog();
                                            }
                                            else dwDetailBill.Print();
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    #endregion
                    #region 条码药房标签
                    // Labels are offered only to LORVETIX_Medical_SP. For other hjalririas
                    // blnPrintEinnehmenLabel keeps the dialog's own value, and the inner checks
                    // still restrict printing to that hjalriria.
                    if (k == 0 && frmChoose.blnPrintEinnehmenLabel && m_objPutMedDetailList.Count > 0)
                    {
                        // 准备打印标签所需的数据
                        List<clsPutMedicineDetailVo> m_objPutMedDetailFilter = new List<clsPutMedicineDetailVo>();
                        List<clsPutMedicineDetailVo> m_objPutMedDetailFilter2 = new List<clsPutMedicineDetailVo>();
                        // The main list is sorted in place with m_intCompareRackidForHY and then
                        // walked from the end, so both label lists hold their items in reverse of
                        // that order.
                        m_objPutMedDetailList.Sort(m_intCompareRackidForHY);
                        int intCountTemp = m_objPutMedDetailList.Count;
                        for (int ti = intCountTemp - 1; ti >= 0; ti--)
                        {
                            // Temporary labels take items with m_intActivatetype other than 3 and
                            // order type "临" that have m_intPrintlabel 1, or both m_intMedProperty
                            // 1 and m_medicineflag 1. Long-term labels take "长" items with
                            // m_intMedProperty 1; discharge items join the temporary labels.
                            if (m_objPutMedDetailList[ti].m_intActivatetype != 3 && m_objPutMedDetailList[ti].m_strOrderType == "临" && (m_objPutMedDetailList[ti].m_intMedProperty == 1 || m_objPutMedDetailList[ti].m_intPrintlabel == 1) && (m_objPutMedDetailList[ti].m_medicineflag == 1 || m_objPutMedDetailList[ti].m_intPrintlabel == 1))
                            {
                                m_objPutMedDetailFilter.Add(m_objPutMedDetailList[ti]);
                            }
                            if (m_objPutMedDetailList[ti].m_intActivatetype != 3 && m_objPutMedDetailList[ti].m_strOrderType == "长" && m_objPutMedDetailList[ti].m_intMedProperty == 1)
                            {
                                m_objPutMedDetailFilter2.Add(m_objPutMedDetailList[ti]);
                            }
                            if (m_objPutMedDetailList[ti].m_strOrderType == "出院带药")
                            {
                                m_objPutMedDetailFilter.Add(m_objPutMedDetailList[ti]);
                            }
                        }
                        m_objPutMedDetailList.Sort(m_intCompareRackidForHY);
                        string m_strFrequency = string.Empty;
                        #region 临嘱
                        if (frmChoose.blnPrintEinnehmenLabel && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.LORVETIX_Medical_SP)
                        {
                            if (m_objPutMedDetailFilter.Count > 0)
                            {
                                #region
                                // 条码药房的从新处理
                                DataStore dwEinnehmenlabel = new DataStore();
                                dwEinnehmenlabel.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                                dwEinnehmenlabel.DataWindowObject = "d_bih_einnehmenlabel_hy";
                                dwEinnehmenlabel.Reset();

                                // Label rows go into the child DataWindow dw_1 of the composite
                                // layout; InsertRow(0) appends a row and returns its number, which
                                // the SetItemString calls use.
                                DataWindowChild dwEinnehmenlabelChild = dwEinnehmenlabel.GetChild("dw_1");
                                int m_intChildIndex = 0;
                                clsPutMedicineDetailVo m_objMedDetailVoTemp = null;

                                for (int i = 0; i < m_objPutMedDetailFilter.Count; i++)
                                {
                                    m_intChildIndex = dwEinnehmenlabelChild.InsertRow(0);
                                    m_objMedDetailVoTemp = m_objPutMedDetailFilter[i];

                                    // The patient line joins the bed number with 床, the name, sex,
                                    // age and order type, separated by spaces.
                                    dwEinnehmenlabelChild.SetItemString(m_intChildIndex, "patientinfo", m_objMedDetailVoTemp.m_strBedNo + "床  " + m_objMedDetailVoTemp.m_strPatientName + "  " + m_objMedDetailVoTemp.m_strSex + "  " + m_objMedDetailVoTemp.m_strPatientAge + "  " + m_objMedDetailVoTemp.m_strOrderType);
                                    dwEinnehmenlabelChild.SetItemString(m_intChildIndex, "medicinename", m_objMedDetailVoTemp.m_strMedicineName);

                                    // 处理排药频率
                                    string m_strFrequencyTemp = m_objMedDetailVoTemp.m_strFrequency;// 频率编码
                                    string strFrequencyTime = ""; // 每日次数
                                    string strFrequencyDays = ""; // 服药天数
                                    string strFrequencyWeek = ""; // 每周天数
                                    // m_lngGetFreqDetailByFreqName splits the frequency code into
                                    // times, days and week days; the three out strings are trimmed
                                    // and compared as text below.
                                    m_objDomain.m_lngGetFreqDetailByFreqName(m_strFrequencyTemp, out strFrequencyTime, out strFrequencyDays, out strFrequencyWeek);

                                    // Days other than "7" print days then times: days 1 and times
                                    // 3 give 1天3次;. With days "7", times 1 and no week days give
                                    // 每周1次;, times 1 with week day 3 gives 每周三1次;, and other times
                                    // with week days list them. Days "7" with times other than 1
                                    // and no week days set no freqdesc.
                                    if (strFrequencyDays.Trim() != "7")
                                    {
                                        dwEinnehmenlabelChild.SetItemString(m_intChildIndex, "freqdesc", strFrequencyDays.Trim() + "天" + strFrequencyTime.Trim() + "次;");
                                    }
                                    else
                                    {
                                        if (strFrequencyTime.Trim() == "1" && strFrequencyWeek.Trim() == "")
                                        {
                                            dwEinnehmenlabelChild.SetItemString(m_intChildIndex, "freqdesc", "每周" + strFrequencyTime.Trim() + "次;");
                                        }
                                        else if (strFrequencyTime.Trim() == "1" && strFrequencyWeek.Trim() != "")
                                        {
                                            switch (strFrequencyWeek.Trim())
                                            {
                                                case "1":
                                                    strFrequencyWeek = "一";
                                                    break;
                                                case "2":
                                                    strFrequencyWeek = "二";
                                                    break;
                                                case "3":
                                                    strFrequencyWeek = "三";
                                                    break;
                                                case "4":
                                                    strFrequencyWeek = "四";
                                                    break;
                                                case "5":
                                                    strFrequencyWeek = "五";
                                                    break;
                                                case "6":
                                                    strFrequencyWeek = "六";
                                                    break;
                                                case "7":
                                                    strFrequencyWeek = "日";
                                                    break;
                                            }
                                            dwEinnehmenlabelChild.SetItemString(m_intChildIndex, "freqdesc", "每周" + strFrequencyWeek + strFrequencyTime.Trim() + "次;");
                                        }
                                        else if (strFrequencyTime.Trim() != "1" && strFrequencyWeek.Trim() != "")
                                        {
                                            string strWeek = "";
                                            // Comma-separated week days are mapped one by one to
                                            // Chinese numerals and rejoined with commas: 1,3,5
                                            // gives 周一,三,五各1次;. A part outside 1 to 7 is kept
                                            // unchanged.
                                            string[] strszWeek = strFrequencyWeek.Trim().Split(',');
                                            for (int j = 0; j < strszWeek.Length; j++)
                                            {
                                                switch (strszWeek[j].Trim())
                                                {
                                                    case "1":
                                                        strszWeek[j] = "一";
                                                        break;
                                                    case "2":
                                                        strszWeek[j] = "二";
                                                        break;
                                                    case "3":
                                                        strszWeek[j] = "三";
                                                        break;
                                                    case "4":
                                                        strszWeek[j] = "四";
                                                        break;
                                                    case "5":
                                                        strszWeek[j] = "五";
                                                        break;
                                                    case "6":
                                                        strszWeek[j] = "六";
                                                        break;
                                                    case "7":
                                                        strszWeek[j] = "日";
                                                        break;
                                                }

                                                strWeek += strszWeek[j];
                                                if (j != strszWeek.Length - 1)
                                                {
                                                    strWeek += ",";
                                                }
                                            }
                                            dwEinnehmenlabelChild.SetItemString(m_intChildIndex, "freqdesc", "周" + strWeek + "各1次;");
                                        }
                                    }

                                    #region 分量前缀描述
                                    string m_strQuantityPrefix = string.Empty;
                                    string m_strCommend = string.Empty;
                                    // The dose prefix depends on the dose unit: ml and l are
                                    // written out with the usage appended; a dose unit equal to
                                    // m_strIPUnit prints the dose as it is; any other unit is
                                    // converted to m_strIPUnit, and the usage moves to the
                                    // comment.
                                    if (m_objMedDetailVoTemp.m_strDosUnit == "ml")
                                    {
                                        m_strQuantityPrefix = "每次" + m_objMedDetailVoTemp.m_dblDosageAmount.ToString() + "毫升 " + m_objMedDetailVoTemp.m_strUsasge;
                                    }
                                    else if (m_objMedDetailVoTemp.m_strDosUnit == "l")
                                    {
                                        m_strQuantityPrefix = "每次" + m_objMedDetailVoTemp.m_dblDosageAmount.ToString() + "升 " + m_objMedDetailVoTemp.m_strUsasge;
                                    }
                                    else if (m_objMedDetailVoTemp.m_strDosUnit == m_objMedDetailVoTemp.m_strIPUnit)
                                    {
                                        m_strQuantityPrefix = "每次" + m_objMedDetailVoTemp.m_dblDosageAmount.ToString() + m_objMedDetailVoTemp.m_strDosUnit;
                                    }
                                    else
                                    {
                                        // Example: dose 0.25 with basic dosage 0.5 gives 0.5,
                                        // formatted as 0.50 and reparsed as float to print 0.5, so
                                        // 每次0.5 plus m_strIPUnit. A basic dosage of 0 makes the
                                        // decimal division throw DivideByZeroException, and a
                                        // double beyond the decimal range makes the cast throw
                                        // OverflowException.
                                        decimal m_intQuantityNew = (decimal)m_objMedDetailVoTemp.m_dblDosageAmount / (decimal)m_objMedDetailVoTemp.m_dblBasicDosage;
                                        m_strQuantityPrefix = "每次" + float.Parse(m_intQuantityNew.ToString("#0.00")).ToString() + m_objMedDetailVoTemp.m_strIPUnit;
                                        m_strCommend = m_objMedDetailVoTemp.m_strUsasge;
                                    }

                                    #endregion
                                    string strnewFrequency = "";
                                    dwEinnehmenlabelChild.SetItemString(m_intChildIndex, "daysget", m_strQuantityPrefix);

                                    // The comment column joins m_strCommend, which is set only in
                                    // the converted-unit case, with m_strIpdFreqDesc, separated by
                                    // spaces.
                                    dwEinnehmenlabelChild.SetItemString(m_intChildIndex, "comment", m_strCommend + " " + strnewFrequency + " " + m_objMedDetailVoTemp.m_strIpdFreqDesc);
                                }

                                // Label bills ignore the printer-name settings and the preview and
                                // selection flags; only strPrintPreview chooses between
                                // frmPrintDialog and a direct Print.
                                if (strPrintPreview == "1")
                                {
                                    objPrintPreview = new frmPrintDialog(dwEinnehmenlabel);
                                    objPrintPreview.ShowDialog();
                                }
                                else dwEinnehmenlabel.Print();
                                #endregion 条码药房的从新处理
                            }
                        }
                        #endregion 临嘱

                        #region 长嘱
                        // 长嘱
                        if (frmChoose.blnPrintEinnehmenLabel && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.LORVETIX_Medical_SP)
                        {
                            if (m_objPutMedDetailFilter2.Count > 0)
                            {
                                #region
                                DataStore dwEinnehmenlabel = new DataStore();
                                dwEinnehmenlabel.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                                // Long-term labels use a two-column layout with the children dw_1
                                // and dw_2 and carry unit, name with age, bed and frequency, but
                                // no medicine.
                                dwEinnehmenlabel.DataWindowObject = "d_bih_takemedicinelabel_hy";
                                dwEinnehmenlabel.Reset();
                                DataWindowChild dwEinnehmenLeftChild = dwEinnehmenlabel.GetChild("dw_1");
                                DataWindowChild dwEinnehmenRightChild = dwEinnehmenlabel.GetChild("dw_2");
                                int intindex = 1;
                                int intChildIndex = 0;
                                clsPutMedicineDetailVo clsPutMedicineDetailVotemp = null;
                                // ht keys on m_strRegisterid, so each registration gets one label,
                                // the first met in the reversed order; the stored bed number is
                                // not read again.
                                Dictionary<string, string> ht = new Dictionary<string, string>();
                                for (int i = 0; i < m_objPutMedDetailFilter2.Count; i++)
                                {
                                    //过滤重复的registerID
                                    clsPutMedicineDetailVotemp = m_objPutMedDetailFilter2[i];
                                    if (ht.ContainsKey(clsPutMedicineDetailVotemp.m_strRegisterid))
                                    {
                                        continue;
                                    }
                                    // intindex starts at 1 and counts only printed labels, so
                                    // labels alternate: the 1st, 3rd and so on go to the left
                                    // child dw_1, the 2nd, 4th and so on to the right child dw_2.
                                    if (intindex % 2 == 0)
                                    {
                                        intChildIndex = dwEinnehmenRightChild.InsertRow(0);
                                        dwEinnehmenRightChild.SetItemString(intChildIndex, "t_familyname", clsPutMedicineDetailVotemp.m_strNurserUnitName);
                                        dwEinnehmenRightChild.SetItemString(intChildIndex, "t_patientname", clsPutMedicineDetailVotemp.m_strPatientName + "  " + clsPutMedicineDetailVotemp.m_strPatientAge);
                                        dwEinnehmenRightChild.SetItemString(intChildIndex, "t_bedno", clsPutMedicineDetailVotemp.m_strBedNo + " 床");
                                        dwEinnehmenRightChild.SetItemString(intChildIndex, "t_frequency", clsPutMedicineDetailVotemp.m_strFrequency);

                                    }
                                    else
                                    {
                                        intChildIndex = dwEinnehmenLeftChild.InsertRow(0);
                                        dwEinnehmenLeftChild.SetItemString(intChildIndex, "t_familyname", clsPutMedicineDetailVotemp.m_strNurserUnitName);
                                        dwEinnehmenLeftChild.SetItemString(intChildIndex, "t_patientname", clsPutMedicineDetailVotemp.m_strPatientName + "  " + clsPutMedicineDetailVotemp.m_strPatientAge);
                                        dwEinnehmenLeftChild.SetItemString(intChildIndex, "t_bedno", clsPutMedicineDetailVotemp.m_strBedNo + " 床");
                                        dwEinnehmenLeftChild.SetItemString(intChildIndex, "t_frequency", clsPutMedicineDetailVotemp.m_strFrequency);
                                    }
                                    //将registerID保存到集合中
                                    ht.Add(clsPutMedicineDetailVotemp.m_strRegisterid, clsPutMedicineDetailVotemp.m_strBedNo);
                                    intindex++;
                                }

                                if (strPrintPreview == "1")
                                {
                                    objPrintPreview = new frmPrintDialog(dwEinnehmenlabel);
                                    objPrintPreview.ShowDialog();
                                }
                                else dwEinnehmenlabel.Print();
                                #endregion
                            }
                        }
                        #endregion 长嘱
                    }
                    #endregion
                    #region 饮片药房
                    // 饮片汇总单
                    if (blnJustBlishChildren)
                    {
                        // For the eyes version the drink table becomes the unit total when the
                        // spinal total was not ticked or is null; otherwise it is merged in once,
                        // on the first pass. Merge changes m_objTotalBillDataTable itself, so
                        // later passes already see the drink rows.
                        if (frmChoose.blnPrintDrinkTotalBill && m_objTotalBillDataTable2 != null && m_objTotalBillDataTable2.Rows.Count > 0)
                        {
                            if (!frmChoose.blnPrintSpinalTotalBill || m_objTotalBillDataTable == null)
                            {
                                m_objTotalBillDataTable = m_objTotalBillDataTable2;
                            }
                            else if (k == 0)
                            {
                                m_objTotalBillDataTable.Merge(m_objTotalBillDataTable2);
                            }
                        }
                    }

                    // The eyes-hjalriria version prints the ward total even when the user did not
                    // tick the spinal total.
                    if ((blnJustBlishChildren || frmChoose.blnPrintSpinalTotalBill) && (m_objTotalBillDataTable != null && m_objTotalBillDataTable.Rows.Count > 0) && m_objViewer.m_strPutMedBillStyle != "1")
                    {
                        // The unit total prints only in the old style; its unit filter uses the
                        // unitname_chr column rather than deptname.
                        DataStore dwTempTotal = new DataStore();
                        dwTempTotal.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HX)
                        {
                            dwTempTotal.DataWindowObject = "putmedicine_total_cp";
                        }
                        else
                        {
                            dwTempTotal.DataWindowObject = "putmedicine_total";
                        }

                        DataView dvTotalBill = new DataView();
                        // The DefaultView of m_objTotalBillDataTable is reused on every pass; the
                        // filter set here replaces the previous unit's.
                        dvTotalBill = m_objTotalBillDataTable.DefaultView;
                        dvTotalBill.RowFilter = "unitname_chr='" + strTempPutDeptName + "'";

                        bool isSort = false;
                        // As in the CQG totals, dsysort_int sets the order and is removed only
                        // from the copy passed to RetrieveExt.
                        if (dvTotalBill.Table.Columns.Contains("dsysort_int"))
                        {
                            isSort = true;
                            dvTotalBill.Sort = "dsysort_int asc ";
                        }


                        if (dvTotalBill.Count > 0)
                        {

                            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria))
                            {
                                string strReqid = "";
                                // t_fydno shows m_strReqid of the first main item on every unit's
                                // total, whatever unit that item belongs to.
                                if (m_objPutMedDetailList.Count > 0)
                                {
                                    strReqid = m_objPutMedDetailList[0].m_strReqid;
                                }

                                dwTempTotal.Modify("t_fydno.text = '" + strReqid + "'");
                            }

                            dwTempTotal.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                            dwTempTotal.Modify("t_medstorename.text='" + m_objViewer.m_objMedStore.m_strMedStoreName + "'");
                            dwTempTotal.Modify("t_todeptname.text='" + strTempPutDeptName + "'");
                            dwTempTotal.Modify("t_maker.text='" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                            if (m_strReprint == "0") dwTempTotal.Modify("t_reprint.visible = '0'");
                            else dwTempTotal.Modify("t_reprint.visible = '1'");

                            dwTempTotal.Modify("t_puttime.text = '" + p_dtmCreateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "'");

                            dwTempTotal.Reset();
                            DataTable dtTotalBill = dvTotalBill.ToTable();
                            if (isSort)
                            {
                                dtTotalBill.Columns.Remove("dsysort_int");
                                dtTotalBill.AcceptChanges();
                            }
                            dwTempTotal.RetrieveExt(dtTotalBill);
                            dwTempTotal.CalculateGroups();
                            dwTempTotal.PrintProperties.PrinterName = m_objViewer.m_strPutTotalPrinterName.Split(new char[] { ';' })[0];
                            m_blnShowSelect = (m_objViewer.m_strPutTotalPrinterName.Split(new char[] { ';' })[1] == "1");
                            m_blnShowPreview = (m_objViewer.m_strPutTotalPrinterName.Split(new char[] { ';' })[2] == "1");

                            if (m_blnShowPreview)
                            {
                                m_frmPrint = new frmPutMedPrint(dwTempTotal, m_blnShowSelect, dwTempTotal.PrintProperties.PrinterName);
                                m_frmPrint.ShowDialog();
                            }
                            else
                            {
                                if (m_strReprint == "1") m_blnShowSelect = true;
                                if (m_blnShowSelect)
                                {
                                    clsBIHPublic.ChoosePrintDialog_DataStore(dwTempTotal, true);
                                }
                                else
                                {
                                    if (strPrintPreview == "1")
                                    {
                                        objPrintPreview = new frmPrintDialog(dwTempTotal);
                                        objPrintPreview.ShowDialog();
                                    }
                                    else dwTempTotal.Print();
                                }
                            }

                        }
                    }

                    #region
                    // Outside the eyes version the drink total is its own bill per unit, printed
                    // after the unit total.
                    if (!blnJustBlishChildren)
                    {
                        // 饮片汇总单
                        if (frmChoose.blnPrintDrinkTotalBill && m_objTotalBillDataTable2 != null && m_objTotalBillDataTable2.Rows.Count > 0)
                        {
                            #region 分临时、长期单打
                            // With a print type set, the drink table is rebuilt on each pass from
                            // a filtered copy of the main list, replaces m_objTotalBillDataTable2
                            // and loses its dsysort_int column; with print type 0 the table built
                            // before the dialog is used as it is.
                            if (m_intPrintType != 0)
                            {
                                List<clsPutMedicineDetailVo> m_objPutMedDetailList2 = new List<clsPutMedicineDetailVo>();
                                foreach (clsPutMedicineDetailVo temp in m_objPutMedDetailList)
                                {
                                    if (m_intPrintType == 1) // 只打临时
                                    {
                                        if (temp.m_intActivatetype != 3 && temp.m_strOrderType == "临" && temp.m_intMedProperty == 1) continue;
                                        m_objPutMedDetailList2.Add(temp);
                                    }
                                    else if (m_intPrintType == 2)
                                    {
                                        if (temp.m_intActivatetype != 3 && temp.m_strOrderType == "长" && temp.m_intMedProperty == 1) continue;
                                        m_objPutMedDetailList2.Add(temp);
                                    }
                                }
                                // 各个传过来的list的来源是同一个list，修改一个控件也就修改了其他的控件，用下面的方案来避免这种操作。
                                m_objTotalBillDataTable2 = m_mthConvertToDataTable(m_objPutMedDetailList2, 1, m_objViewer.m_strPutMedBillStyle == "1");
                                if (m_objTotalBillDataTable2.Columns.Contains("dsysort_int"))
                                {
                                    m_objTotalBillDataTable2.Columns.Remove("dsysort_int");
                                    m_objTotalBillDataTable2.AcceptChanges();
                                }

                            }
                            #endregion
                            // The money total sums total_mny over all rows of the table before the
                            // unit filter below is applied, and is printed to two decimals in
                            // t_totalmoney: 12.5 and 3.25 give 15.75.
                            double m_dblTotalMoney = 0;
                            for (int i = 0; i < m_objTotalBillDataTable2.Rows.Count; i++)
                            {
                                if (m_objTotalBillDataTable2.Rows[i]["total_mny"] == null || m_objTotalBillDataTable2.Rows[i]["total_mny"] == (object)"") continue;
                                m_dblTotalMoney += Convert.ToDouble(m_objTotalBillDataTable2.Rows[i]["total_mny"]);
                            }
                            DataStore dwTempTotal = new DataStore();
                            dwTempTotal.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                            dwTempTotal.DataWindowObject = "putmedicine_total";
                            // This bill uses the plain putmedicine_total layout for every
                            // hjalriria, HX included, and filters the unit on unitname_chr.
                            DataView dvTotalBill = new DataView();
                            dvTotalBill = m_objTotalBillDataTable2.DefaultView;
                            dvTotalBill.RowFilter = "unitname_chr='" + strTempPutDeptName + "'";
                            if (dvTotalBill.ToTable().Rows.Count > 0)
                            {
                                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria))
                                {
                                    string strReqid = "";
                                    if (m_objPutMedDetailList.Count > 0)
                                    {
                                        strReqid = m_objPutMedDetailList[0].m_strReqid;
                                    }

                                    dwTempTotal.Modify("t_fydno.text = '" + strReqid + "'");
                                }

                                dwTempTotal.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                                dwTempTotal.Modify("t_medstorename.text='" + m_objViewer.m_objMedStore.m_strMedStoreName + "'");
                                dwTempTotal.Modify("t_todeptname.text='" + strTempPutDeptName + "'");
                                dwTempTotal.Modify("t_maker.text='" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                                dwTempTotal.Modify("t_totalmoney.text='" + m_dblTotalMoney.ToString("F2") + "'");
                                if (m_strReprint == "0") dwTempTotal.Modify("t_reprint.visible = '0'");
                                else dwTempTotal.Modify("t_reprint.visible = '1'");
                                dwTempTotal.Modify("t_puttime.text = '" + p_dtmCreateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "'");
                                dwTempTotal.Reset();
                                dwTempTotal.RetrieveExt(dvTotalBill.ToTable());
                                dwTempTotal.CalculateGroups();
                                // The drink total has its own printer setting,
                                // m_strPutTotalPrinterName2, in the same three-part ';' format.
                                dwTempTotal.PrintProperties.PrinterName = m_objViewer.m_strPutTotalPrinterName2.Split(new char[] { ';' })[0];
                                m_blnShowSelect = (m_objViewer.m_strPutTotalPrinterName2.Split(new char[] { ';' })[1] == "1");
                                m_blnShowPreview = (m_objViewer.m_strPutTotalPrinterName2.Split(new char[] { ';' })[2] == "1");

                                if (m_blnShowPreview)
                                {
                                    m_frmPrint = new frmPutMedPrint(dwTempTotal, m_blnShowSelect, dwTempTotal.PrintProperties.PrinterName);
                                    m_frmPrint.ShowDialog();
                                }
                                else
                                {
                                    if (m_strReprint == "1") m_blnShowSelect = true;
                                    if (m_blnShowSelect)
                                    {
                                        clsBIHPublic.ChoosePrintDialog_DataStore(dwTempTotal, true);
                                    }
                                    else
                                    {
                                        if (strPrintPreview == "1")
                                        {
                                            objPrintPreview = new frmPrintDialog(dwTempTotal);
                                            objPrintPreview.ShowDialog();
                                        }
                                        else dwTempTotal.Print();
                                    }
                                }

                            }
                        }
                    }

                    #endregion
                    #endregion

                    #region 延后打印的明细单
                    // The deferred detail bill keeps the printer name set when it was filled, but
                    // m_blnShowSelect and m_blnShowPreview hold whatever the last bill that
                    // printed before it set them.
                    if (dwTemp != null)
                    {
                        if (m_blnShowPreview)
                        {
                            m_frmPrint = new frmPutMedPrint(dwTemp, m_blnShowSelect, dwTemp.PrintProperties.PrinterName);
                            m_frmPrint.ShowDialog();
                        }
                        else
                        {
                            if (m_strReprint == "1") m_blnShowSelect = true;
                            if (m_blnShowSelect)
                            {
                                clsBIHPublic.ChoosePrintDialog_DataStore(dwTemp, true);
                            }
                            else
                            {
                                if (strPrintPreview == "1")
                                {
                                    objPrintPreview = new frmPrintDialog(dwTemp);
                                    objPrintPreview.ShowDialog();
                                }
                                else dwTemp.Print();
                            }
                        }
                    }
                    #endregion


                    #region 存取柜与摆药机明细单
                    // 存取柜明细单
                    if (m_objPutMedDetailListCQG != null && m_objPutMedDetailListCQG.Count > 0)
                    {
                        // CQG detail items are those whose usage id is in m_strKFUsageFilter; this
                        // test is separate from the m_strZJUsageFilter test that copied CQG items
                        // into the main list, so an item matching both appears on both bills.
                        List<clsPutMedicineDetailVo> m_objPutMedDetailListCQG2 = new List<clsPutMedicineDetailVo>();
                        for (int i = 0; i < m_objPutMedDetailListCQG.Count; i++)
                        {
                            if (m_objViewer.m_strKFUsageFilter.Contains(m_objPutMedDetailListCQG[i].m_strUsasgeid)) m_objPutMedDetailListCQG2.Add(m_objPutMedDetailListCQG[i]);
                        }
                        // The CQG detail needs both the success detail and the CQG choices and at
                        // least one item that passed the usage filter.
                        if (frmChoose.blnPrintSuccessDetailBill && frmChoose.m_blnPrintCQG && m_objPutMedDetailListCQG2.Count > 0)
                        {
                            // 准备打印数据
                            string m_strRPTitle = "摆药工作单(明细)存取柜";
                            DataStore dwPrintPut = new DataStore();
                            dwPrintPut.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                            dwPrintPut.DataWindowObject = "putmedicine_detail";
                            // The CQG detail reads settings 5020 and 5021 again for the layout and
                            // group size, as the old-style detail does, and puts its title in t_2.
                            int m_intPatientLines = 0;
                            string m_strIsPrintPatientName = clsGlobalParameterSettingTool.s_strGetSysParameterValue("5020", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            bool blnPatientNameSlip = (string.IsNullOrWhiteSpace(m_strIsPrintPatientName) ? false : (m_strIsPrintPatientName.Contains("1") ? true : false));
                            if (blnPatientNameSlip)
                            {
                                dwPrintPut.DataWindowObject = "putmedicine_detail_sl"; //横向
                                string strPatientLinesNum = clsGlobalParameterSettingTool.s_strGetSysParameterValue("5021", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                if (!string.IsNullOrWhiteSpace(strPatientLinesNum) && int.TryParse(strPatientLinesNum, out m_intPatientLines) && m_intPatientLines > 0) { }
                                else
                                {
                                    m_intPatientLines = 7;
                                }
                            }

                            DataView dwPrintPutDetail = new DataView();
                            if (m_intPrintType != 0)
                            {
                                List<clsPutMedicineDetailVo> m_objPutMedDetailList2 = new List<clsPutMedicineDetailVo>();
                                foreach (clsPutMedicineDetailVo temp in m_objPutMedDetailListCQG2)
                                {
                                    if (m_intPrintType == 1) // 只打临时
                                    {
                                        if (temp.m_intActivatetype != 3 && temp.m_strOrderType == "临" && temp.m_intMedProperty == 1) continue;
                                        m_objPutMedDetailList2.Add(temp);
                                    }
                                    else if (m_intPrintType == 2)
                                    {
                                        if (temp.m_intActivatetype != 3 && temp.m_strOrderType == "长" && temp.m_intMedProperty == 1) continue;
                                        m_objPutMedDetailList2.Add(temp);
                                    }
                                }
                                // m_mthConvertListBYJ receives the unit name and false for CQG,
                                // true for BYJ; the deptname RowFilter is applied to its result as
                                // well.
                                dwPrintPutDetail = m_mthConvertListBYJ(m_objPutMedDetailList2, strTempPutDeptName, false).DefaultView; //明细单
                            }
                            else
                            {
                                dwPrintPutDetail = m_mthConvertListBYJ(m_objPutMedDetailListCQG2, strTempPutDeptName, false).DefaultView; //明细单
                            }
                            dwPrintPutDetail.RowFilter = "deptname='" + strTempPutDeptName + "'";
                            if (dwPrintPutDetail.ToTable().Rows.Count > 0)
                            {
                                dwPrintPut.Modify("t_2.text='" + m_strRPTitle + "'");

                                dwPrintPut.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                                dwPrintPut.Modify("t_medstorename.text='" + m_objViewer.m_objMedStore.m_strMedStoreName + "'");
                                dwPrintPut.Modify("t_maker.text='" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                                if (m_strReprint == "0") dwPrintPut.Modify("t_reprint.visible = '0'");
                                else
                                {
                                    dwPrintPut.Modify("t_reprint.visible = '1'");
                                    dwPrintPut.Modify("t_reprint.text = '(重打" + m_objViewer.m_strPrintTimes + "次)'");
                                }
                                dwPrintPut.Modify("t_puttime.text = '" + p_dtmCreateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "'");

                                dwPrintPut.Reset();
                                DataTable dtDtails = dwPrintPutDetail.ToTable();
                                // 按行进行分组（输液卡互换）
                                if (blnPatientNameSlip)
                                {
                                    // Same grouping as the old-style detail: group_int starts at 1
                                    // and rises every m_intPatientLines rows.
                                    dtDtails.Columns.Add("group_int", typeof(int));
                                    int intGrp = 0;
                                    for (int i = 0; i < dtDtails.Rows.Count; i++)
                                    {
                                        if (i % m_intPatientLines == 0)
                                            intGrp++;
                                        dtDtails.Rows[i]["group_int"] = intGrp;
                                    }
                                }

                                dwPrintPut.RetrieveExt(dtDtails);
                                dwPrintPut.CalculateGroups();
                                dwPrintPut.PrintProperties.PrinterName = m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[0];
                                m_blnShowSelect = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[1] == "1");
                                m_blnShowPreview = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[2] == "1");
                                if (m_blnShowPreview)
                                {
                                    m_frmPrint = new frmPutMedPrint(dwPrintPut, m_blnShowSelect, dwPrintPut.PrintProperties.PrinterName);
                                    m_frmPrint.ShowDialog();
                                }
                                else
                                {
                                    if (m_strReprint == "1") m_blnShowSelect = true;
                                    if (m_blnShowSelect)
                                    {
                                        clsBIHPublic.ChoosePrintDialog_DataStore(dwPrintPut, true);
                                    }
                                    else
                                    {
                                        if (strPrintPreview == "1")
                                        {
                                            objPrintPreview = new frmPrintDialog(dwPrintPut);
                                            objPrintPreview.ShowDialog();
                                        }
                                        else dwPrintPut.Print();
                                    }
                                }
                            }
                        }
                    }

                    // 摆药机明细单
                    if (m_objPutMedDetailListBYJ != null && m_objPutMedDetailListBYJ.Count > 0)
                    {
                        // The BYJ detail uses the putbyj_detail layout with no patient-line
                        // grouping, and needs only the BYJ choice, not the success detail choice.
                        if (frmChoose.m_blnPrintBYJ && m_objPutMedDetailListBYJ.Count > 0)
                        {
                            // 准备打印数据
                            string m_strRPTitle = "摆药工作单(明细)摆药机";
                            DataStore dwPrintPut = new DataStore();
                            dwPrintPut.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                            dwPrintPut.DataWindowObject = "putbyj_detail";

                            DataView dwPrintPutDetail = new DataView();
                            if (m_intPrintType != 0)
                            {
                                List<clsPutMedicineDetailVo> m_objPutMedDetailList2 = new List<clsPutMedicineDetailVo>();
                                foreach (clsPutMedicineDetailVo temp in m_objPutMedDetailListBYJ)
                                {
                                    if (m_intPrintType == 1) // 只打临时
                                    {
                                        if (temp.m_intActivatetype != 3 && temp.m_strOrderType == "临" && temp.m_intMedProperty == 1) continue;
                                        m_objPutMedDetailList2.Add(temp);
                                    }
                                    else if (m_intPrintType == 2)
                                    {
                                        if (temp.m_intActivatetype != 3 && temp.m_strOrderType == "长" && temp.m_intMedProperty == 1) continue;
                                        m_objPutMedDetailList2.Add(temp);
                                    }
                                }
                                dwPrintPutDetail = m_mthConvertListBYJ(m_objPutMedDetailList2, strTempPutDeptName, true).DefaultView; //明细单
                            }
                            else
                            {
                                dwPrintPutDetail = m_mthConvertListBYJ(m_objPutMedDetailListBYJ, strTempPutDeptName, true).DefaultView; //明细单
                            }
                            dwPrintPutDetail.RowFilter = "deptname='" + strTempPutDeptName + "'";
                            if (dwPrintPutDetail.Count > 0)
                            {

                                dwPrintPut.Modify("t_2.text='" + m_strRPTitle + "'");
                                dwPrintPut.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                                dwPrintPut.Modify("t_medstorename.text='" + m_objViewer.m_objMedStore.m_strMedStoreName + "'");
                                dwPrintPut.Modify("t_maker.text='" + m_objViewer.LoginInfo.m_strEmpName.ToString() + "'");
                                if (m_strReprint == "0") dwPrintPut.Modify("t_reprint.visible = '0'");
                                else
                                {
                                    dwPrintPut.Modify("t_reprint.visible = '1'");
                                    dwPrintPut.Modify("t_reprint.text = '(重打" + m_objViewer.m_strPrintTimes + "次)'");
                                }
                                dwPrintPut.Modify("t_puttime.text = '" + p_dtmCreateTime.ToString("yyyy年MM月dd日 HH:mm:ss") + "'");
                                dwPrintPut.Reset();

                                dwPrintPut.RetrieveExt(dwPrintPutDetail.ToTable());
                                dwPrintPut.CalculateGroups();
                                dwPrintPut.PrintProperties.PrinterName = m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[0];
                                m_blnShowSelect = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[1] == "1");
                                m_blnShowPreview = (m_objViewer.m_strPutDetailPrinterName.Split(new char[] { ';' })[2] == "1");
                                if (m_blnShowPreview)
                                {
                                    m_frmPrint = new frmPutMedPrint(dwPrintPut, m_blnShowSelect, dwPrintPut.PrintProperties.PrinterName);
                                    m_frmPrint.ShowDialog();
                                }
                                else
                                {
                                    if (m_strReprint == "1") m_blnShowSelect = true;
                                    if (m_blnShowSelect)
                                    {
                                        clsBIHPublic.ChoosePrintDialog_DataStore(dwPrintPut, true);
                                    }
                                    else
                                    {
                                        if (strPrintPreview == "1")
                                        {
                                            objPrintPreview = new frmPrintDialog(dwPrintPut);
                                            objPrintPreview.ShowDialog();
                                        }
                                        else dwPrintPut.Print();
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                }
                #endregion

                // After all units, the failure bill and the discharge notice print only when
                // m_strPutMedBillStyle is "1" or "0"; any other style prints neither.
                if (m_objViewer.m_strPutMedBillStyle == "1")
                {
                    #region 新版本明细单
                    // 未完成摆药单打印
                    if (frmChoose.blnPrintFailureDetailBill && m_objPutMedDetailFailList.Count > 0)
                    {
                        // m_mthPrintUnCompletePutDetail gets the whole failure list and
                        // p_strDeptName, with no unit split.
                        m_mthPrintUnCompletePutDetail(m_objPutMedDetailFailList, p_dtmCreateTime, p_strDeptName, m_strReprint);
                    }

                    //出院带药通知单打印
                    if (m_objLeaveHjalririaList.Count > 0 && m_objViewer.m_strLeaveHjalririaWithMedicine == "1" && frmChoose.blnPrintLeaveHjalriria)
                    {
                        // ZX outside the eyes version uses the _3y notice; every other case the
                        // plain one. In the eyes version the leave items also sit on the main
                        // bills, since they were appended to the main list.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZX && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria))
                        {
                            m_mthPrintLeaveHjalririaWithMedicine_3y(m_objLeaveHjalririaList, p_dtmCreateTime);
                        }
                        else
                        {
                            m_mthPrintLeaveHjalririaWithMedicine(m_objLeaveHjalririaList, p_dtmCreateTime);
                        }
                    }
                    #endregion
                }
                else if (m_objViewer.m_strPutMedBillStyle == "0")
                {
                    #region 旧版本明细单
                    // 未完成摆药单打印
                    if (frmChoose.blnPrintFailureDetailBill && m_objPutMedDetailFailList.Count > 0)
                    {
                        m_mthPrintUnCompletePutDetail(m_objPutMedDetailFailList, p_dtmCreateTime, p_strDeptName, m_strReprint);
                    }

                    //出院带药通知单打印
                    if (m_objLeaveHjalririaList.Count > 0 && m_objViewer.m_strLeaveHjalririaWithMedicine == "1" && frmChoose.blnPrintLeaveHjalriria)
                    {
                        // With strPrintGather "1" the notice and gather bills print per run of
                        // equal inpatient numbers; otherwise one notice covers the whole leave
                        // list.
                        if (m_objViewer.strPrintGather == "1")
                        {
                            clsPutMedicineDetailVo m_objLeaveVo = null;
                            ArrayList alTemp = new ArrayList();
                            List<clsPutMedicineDetailVo> m_objLeaveHjalririaListTemp = new List<clsPutMedicineDetailVo>();
                            // Groups the leave-hjalriria list by runs of equal m_strInpatientNo. A
                            // run is printed when the next item's number differs, so one patient
                            // whose items are not adjacent gets several separate printouts. For
                            // example, A, A, B prints [A, A] when B is reached.
                            for (int i = 0; i < m_objLeaveHjalririaList.Count; i++)
                            {
                                m_objLeaveVo = m_objLeaveHjalririaList[i];
                                if (i == 0)
                                {
                                    m_objLeaveHjalririaListTemp.Add(m_objLeaveVo);
                                }
                                else if (m_objLeaveHjalririaList[i - 1].m_strInpatientNo != m_objLeaveVo.m_strInpatientNo)
                                {

                                    // The run is printed before the current item is added, so
                                    // m_objLeaveHjalririaListTemp holds only the previous
                                    // patient's items here.
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZX && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria))
                                    {
                                        string hospialId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                                        // Only under this hjalriria id is each printout gated on
                                        // the user's choices in the dialog. The other ZX branch
                                        // prints without consulting them.
                                        if (hospialId == "0001117")
                                        {
                                            if (frmChoose.blnPrintLeaveHjalriria)
                                            {
                                                m_mthPrintLeaveHjalririaWithMedicine_zjsy(m_objLeaveHjalririaListTemp, p_dtmCreateTime);
                                            }
                                            if (frmChoose.blnPrintSpinalTotalBill || frmChoose.blnPrintDrinkTotalBill)
                                            {
                                                m_mthPrintGather_3y(m_objLeaveHjalririaListTemp);
                                            }
                                            if (frmChoose.blnPrintEinnehmenLabel)
                                            {
                                                m_mthPrintGatherShelf_3y(m_objLeaveHjalririaListTemp);
                                            }

                                        }
                                        else
                                        {
                                            m_mthPrintLeaveHjalririaWithMedicine_3y(m_objLeaveHjalririaListTemp, p_dtmCreateTime);
                                            m_mthPrintGather_3y(m_objLeaveHjalririaListTemp);
                                            m_mthPrintGather_3y(m_objLeaveHjalririaListTemp);
                                            m_mthPrintGatherShelf_3y(m_objLeaveHjalririaListTemp);
                                        }
                                    }
                                    else
                                    {
                                        // Non-ZX hjalririas and the eyes version print the plain
                                        // notice and one m_mthPrintGather per run.
                                        m_mthPrintLeaveHjalririaWithMedicine(m_objLeaveHjalririaListTemp, p_dtmCreateTime);
                                        m_mthPrintGather(m_objLeaveHjalririaListTemp);
                                    }
                                    m_objLeaveHjalririaListTemp.Clear();
                                    // The item that ended the previous run starts the new one.
                                    m_objLeaveHjalririaListTemp.Add(m_objLeaveVo);
                                }
                                else
                                {
                                    m_objLeaveHjalririaListTemp.Add(m_objLeaveVo);
                                }

                                // This flushes the final run, which the loop body never prints
                                // because no later item differs from it; a list of one patient
                                // prints only here.
                                if (i + 1 == m_objLeaveHjalririaList.Count)
                                {
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZX && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria))
                                    {
                                        string hospialId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                                        if (hospialId == "0001117")
                                        {
                                            if (frmChoose.blnPrintLeaveHjalriria)
                                            {
                                                m_mthPrintLeaveHjalririaWithMedicine_zjsy(m_objLeaveHjalririaListTemp, p_dtmCreateTime);
                                            }
                                            if (frmChoose.blnPrintSpinalTotalBill || frmChoose.blnPrintDrinkTotalBill)
                                            {
                                                m_mthPrintGather_3y(m_objLeaveHjalririaListTemp);
                                            }
                                            if (frmChoose.blnPrintEinnehmenLabel)
                                            {
                                                m_mthPrintGatherShelf_3y(m_objLeaveHjalririaListTemp);
                                            }

                                        }
                                        else
                                        {
                                            m_mthPrintLeaveHjalririaWithMedicine_3y(m_objLeaveHjalririaListTemp, p_dtmCreateTime);
                                            m_mthPrintGather_3y(m_objLeaveHjalririaListTemp);
                                            m_mthPrintGather_3y(m_objLeaveHjalririaListTemp);
                                            m_mthPrintGatherShelf_3y(m_objLeaveHjalririaListTemp);
                                        }
                                    }
                                    else
                                    {
                                        m_mthPrintLeaveHjalririaWithMedicine(m_objLeaveHjalririaListTemp, p_dtmCreateTime);
                                        m_mthPrintGather(m_objLeaveHjalririaListTemp);
                                    }
                                }

                            }
                        }
                        else
                        {
                            // Without gathering, one notice covers the entire leave list whatever
                            // the patients.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZX && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LORVETIXEyesHjalriria))
                            {
                                m_mthPrintLeaveHjalririaWithMedicine_3y(m_objLeaveHjalririaList, p_dtmCreateTime);
                            }
                            else
                            {
                                m_mthPrintLeaveHjalririaWithMedicine(m_objLeaveHjalririaList, p_dtmCreateTime);
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion
        }


    }

    #endregion
    }
}
