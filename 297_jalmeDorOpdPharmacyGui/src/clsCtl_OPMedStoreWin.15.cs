/*
 * Prints dispensing slips and medicine-bag labels for the outpatient recipe selected in the
 * pharmacy window, and handles the window's print-status, recipe-lock, call-cancel, voice-call and
 * hang-up actions. The print paths read from the viewer's list views, the selected row
 * m_objSeleRow and the class fields objItems and objItemsVO, then pass value objects to
 * clsCtl_MedBillPrint. Which layout is used depends on the global enmHjalriria setting, the
 * west/china radio buttons and m_strPrintTHD. Database work goes through m_objDomain.
 * m_mthSendMessage clears the shared queue field and rebuilds it from MsgDeliverList.xml on every
 * send, so each call rereads the configuration.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Messaging;
using System.Windows.Forms;
using System.Xml;
using jalmeDor;
using System.Collections;
using Sybase.DataWindow;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWin : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 打印发药单
        /// </summary>
        /// <param name="m_strEmpNo"></param>
        public void m_mthPrintMedStoreSendMedBill(string m_strEmpNo, bool m_blnShowMessage)
        {
            // Any exception raised while building or printing, such as a missing DataRow column or
            // an empty recipe list, ends the method without a message because the catch below is
            // empty.
            try
            {
                // Returns before any prompt when there are no medicine lines to print.
                if (m_objViewer.m_lsvMedicineDetail.Items.Count == 0) return;
                if (m_blnShowMessage)
                {

                    // Yes is the default button; answering No skips the whole print. When
                    // m_blnShowMessage is false the bag prints without asking.
                    if (DialogResult.No == MessageBox.Show("是否要打印药袋？打印药袋请按“是”，不打印药袋请按“否”", "示例系统温馨提示信息:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                    {
                        return;
                    }
                }

                //患者基本信息
                DataStore objMain = new DataStore();
                // The library list is set before DataWindowObject so that d_op_sendmedbill is
                // looked up in the opd.pharmacy libraries.
                objMain.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                objMain.DataWindowObject = "d_op_sendmedbill";
                // Reset clears any rows, so the store holds only the lines inserted below.
                objMain.Reset();
                // Header fields are set through Modify expressions with quoted values. Each value
                // goes through m_strEscapeModifyValue so that a quote in a name does not end the
                // string early.
                objMain.Modify("idh.text='" + m_strEscapeModifyValue(m_objSeleRow.m_strPATIENTCARDID_CHR) + "'");
                objMain.Modify("xm.text='" + m_strEscapeModifyValue(m_objSeleRow.m_strNAME_VCHR) + "'");
                objMain.Modify("xb.text='" + m_strEscapeModifyValue(m_objSeleRow.m_strSEX_CHR) + "'");
                // Age is worked out from the birth date as of the first recipe's record date, so
                // m_objRecipeList must have at least one entry or the empty catch ends the print.
                objMain.Modify("nl.text='" + m_strEscapeModifyValue(jalmeDor.Pub.Utility.clsCalculateAge.m_strCalAge(m_objSeleRow.m_datBIRTH_DAT.ToString(),m_objSeleRow.m_objRecipeList[0].m_datRECORDDATE_DAT, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria)) + "'");
                objMain.Modify("kb.text='" + m_strEscapeModifyValue(m_objSeleRow.m_objRecipeList[0].m_strDiagDept) + "'");
                objMain.Modify("py.text='" + m_strEscapeModifyValue(m_strEmpNo) + "'");
                // Adds one DataStore row per medicine line. Each list item carries two tags: the
                // item's Tag is a DataRow with the database columns, and SubItems[0].Tag is a list
                // of clsMedicneDetail used for the shelf number.
                for (int intI = 0; intI < m_objViewer.m_lsvMedicineDetail.Items.Count; intI++)
                {
                    List<jalmeDor.Opd.ValueObject.clsMedicneDetail> objMedicneDetailList = m_objViewer.m_lsvMedicineDetail.Items[intI].SubItems[0].Tag as List<jalmeDor.Opd.ValueObject.clsMedicneDetail>;
                    ListViewItem objLSVItemMed = m_objViewer.m_lsvMedicineDetail.Items[intI];
                    DataRow dr = m_objViewer.m_lsvMedicineDetail.Items[intI].Tag as DataRow;
                    // InsertRow(0) appends after the last row, so the printed rows keep list
                    // order. The returned row number is used for every SetItem call on this line.
                    int intRow = objMain.InsertRow(0);
                    objMain.SetItemString(intRow, "itemid", intI.ToString());
                    objMain.SetItemString(intRow, "ypmc", dr["printname_vchr"].ToString());	//药品名称
                    objMain.SetItemString(intRow, "ypgg", objLSVItemMed.SubItems[1].Text);//药品规格
                    // Quantity is the text of column 8 followed by column 9 with no separator, for
                    // example "2" and a unit giving "2" plus that unit.
                    objMain.SetItemString(intRow, "ypsl", objLSVItemMed.SubItems[8].Text + objLSVItemMed.SubItems[9].Text);//药品数量
                    // Amounts longer than five characters are cut to the first five with no
                    // rounding. For example, "123.456" prints as "123.4", while "12.50" is kept
                    // whole.
                    if (objLSVItemMed.SubItems[4].Text.Length > 5)
                    {
                        objMain.SetItemString(intRow, "ypje", objLSVItemMed.SubItems[4].Text.Substring(0, 5)); //药品金额
                    }
                    else
                    {
                        objMain.SetItemString(intRow, "ypje", objLSVItemMed.SubItems[4].Text);
                    }
                    // The date comes from the first recipe's commit date string. A value
                    // Convert.ToDateTime cannot parse throws, and the empty catch ends the print.
                    objMain.SetItemDate(intRow, "cfrq", Convert.ToDateTime(m_objSeleRow.m_objRecipeList[0].m_strCommitDate)); //处方日期
                    // zs holds the line count and dqh the 1-based position, so the third of five
                    // lines prints dqh "3" with zs "5".
                    objMain.SetItemString(intRow, "zs", m_objViewer.m_lsvMedicineDetail.Items.Count.ToString());//所有药品总数
                    objMain.SetItemString(intRow, "dqh", Convert.ToInt16(intI + 1).ToString()); //发药当前页
                    // A row number of "0" prints blank.
                    objMain.SetItemString(intRow, "ypfh", dr["ROWNO_CHR"].ToString().Trim() == "0" ? string.Empty : dr["ROWNO_CHR"].ToString()); //药品编号 
                    // The dispensing window comes from column 8 of the first recipe-detail row, so
                    // that list must hold at least one item.
                    objMain.SetItemString(intRow, "fyck", m_objViewer.m_lsvOpRecDetail.Items[0].SubItems[8].Text); //发药窗口
                    objMain.SetItemString(intRow, "ypyf", objLSVItemMed.SubItems[5].Text);//药品用法
                    objMain.SetItemString(intRow, "pl", dr["freqdesc"].ToString());//药品频率
                    objMain.SetItemString(intRow, "xxyf", dr["desc_vchr"].ToString());//药品用法
                    // PUTMED_INT "0" marks an injection or infusion line. It prints the number of
                    // uses from INHJALRIRIAUSETIMES_DEC, and the dose from columns 2 and 3 without
                    // the per-dose prefix.
                    if (dr["PUTMED_INT"].ToString() == "0")//注射药品、输液药品
                    {
                        double dstimes = Convert.ToDouble(dr["INHJALRIRIAUSETIMES_DEC"]);
                        objMain.SetItemString(intRow, "ypzss", "请到注射室注射" + dstimes.ToString() + "次"); //药品注射
                        objMain.SetItemString(intRow, "ypyl", objLSVItemMed.SubItems[2].Text + objLSVItemMed.SubItems[3].Text);//药品用量
                    }
                    else
                    {
                        // For other lines the injection text is blanked. The dose is written only
                        // when dosage_dec is present, non-empty and not "0"; otherwise ypyl stays
                        // unset for that row.
                        objMain.SetItemString(intRow, "ypzss", string.Empty);
                        if (dr["dosage_dec"] != DBNull.Value && dr["dosage_dec"].ToString() != string.Empty && dr["dosage_dec"].ToString() != "0")
                        {
                            // For the countable units listed here, the dose is turned into a
                            // fraction of the basic dosage. For example, dosage 0.5 with
                            // basicdosage 1 prints "每次1/2" followed by the unit. Other units print
                            // the list columns as shown.
                            if (dr["itemipunit_chr"].ToString().Trim() == "片" || dr["itemipunit_chr"].ToString().Trim() == "包" || dr["itemipunit_chr"].ToString().Trim() == "粒" || dr["itemipunit_chr"].ToString().Trim() == "袋" || dr["itemipunit_chr"].ToString().Trim() == "枚" || dr["itemipunit_chr"].ToString().Trim() == "丸")
                            {
                                objMain.SetItemString(intRow, "ypyl", "每次" + m_mthGetFraction(Convert.ToDouble(dr["dosage_dec"]), Convert.ToDouble(dr["basicdosage"])) + Convert.ToString(dr["itemipunit_chr"])); //药品用量
                            }
                            else
                            {
                                objMain.SetItemString(intRow, "ypyl", "每次" + objLSVItemMed.SubItems[2].Text + objLSVItemMed.SubItems[3].Text); //药品用量
                            }
                        }
                    }
                    // The shelf number is taken from the first detail entry only, and only when
                    // that list exists and its first entry is not null.
                    if (objMedicneDetailList != null && objMedicneDetailList.Count > 0 && objMedicneDetailList[0] != null)
                        objMain.SetItemString(intRow, "yphjh", objMedicneDetailList[0].strStoragerackname_vchr);//药品货架号
                }
                // Groups are recalculated after all rows are inserted so that group-based fields
                // reflect the new rows before printing.
                objMain.CalculateGroups();
                objMain.Print();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 转义数据窗口Modify表达式中的文本值
        /// </summary>
        private static string m_strEscapeModifyValue(string p_strValue)
        {
            // Null and empty input are returned unchanged.
            if (string.IsNullOrEmpty(p_strValue)) return p_strValue;
            // The tilde is doubled first so the tildes added before quotes are not doubled again.
            // For example, O'Neil~ becomes O~'Neil~~.
            return p_strValue.Replace("~", "~~").Replace("'", "~'");
        }

        /// <summary>
        /// Prints automatically for the recipe whose sid_int is in the first row of
        /// m_objRecipeTable, so that table must have at least one row. The recipe lookup writes the
        /// class field objItemsVO, and both branches stop when it comes back empty.
        /// </summary>
        private void m_mthAutoPrint(DataTable m_objRecipeTable, System.Data.DataTable dtItemDe, List<jalmeDor.Opd.ValueObject.clsRecipeMedcineDetail> m_objMedDeductList)
        {
            // && binds tighter than ||, so this reads (PLAHjalriria and west medicine selected) or
            // (GMUHjalriria and m_strPrintTHD is "1"); every other case prints the plain slip in
            // the else branch.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.PLAHjalriria && m_objViewer.rdbWest.Checked == true
            || ((jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.GMUHjalriria) && m_objViewer.m_strPrintTHD == "1"))
            {
                // The out argument is the class field objItemsVO, which other code in the class
                // can also read.
                m_objDomain.m_lngGetRepiceListBySid(m_objRecipeTable.Rows[0]["sid_int"].ToString(), out objItemsVO);
                if (objItemsVO == null || objItemsVO.Length == 0)
                {
                    return;
                }
                string p_strFyck = string.Empty;
                string drugroom = string.Empty;
                // The first argument is 0. p_strFyck, the dispensing window from this lookup, is
                // what the barcode print receives.
                m_objDomain.m_lngGetMedSendWininfo(0, m_objRecipeTable.Rows[0]["sid_int"].ToString(), out p_strFyck, out drugroom);
                //药品信息
                jalmeDor.Opd.ValueObject.clsReportSendWeldeLiot_VO patMan = m_GetTitMana(m_objRecipeTable);
                jalmeDor.Opd.ValueObject.clsOutpatientRecipe_VO objRecipe = objItemsVO[0];
                double dblMoney = 0.00;
                double _doubleFeeChangeAmount = 0.00;// 检查计算剩余金额
                bool pl = false;
                jalmeDor.Opd.ValueObject.clsReportSendMed_VO[] objItems = null;
                string p_strPrintType = string.Empty;
                // The print type follows the radio buttons: west gives "WM", china gives "CM",
                // anything else gives "MAT".
                if (m_objViewer.rdbWest.Checked)
                    p_strPrintType = "WM";
                else if (m_objViewer.rdbChina.Checked)
                    p_strPrintType = "CM";
                else
                    p_strPrintType = "MAT";
                //药袋
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.GMUHjalriria)
                {
                    // On GMUHjalriria, pl is forced to true and m_getPrintData is used. The other
                    // site that reaches this branch uses m_getPrintData_3y with false as its first
                    // argument, which sets pl through its out parameter.
                    pl = true;
                    objItems = m_getPrintData(dtItemDe, m_objMedDeductList, out dblMoney, ref patMan, out _doubleFeeChangeAmount);
                }
                else
                {
                    objItems = m_getPrintData_3y(false, dtItemDe, m_objMedDeductList, out dblMoney, ref patMan, out _doubleFeeChangeAmount, out pl);
                }
                // A null item array means nothing is printed.
                if (objItems == null)
                    return;
                //医院给的客户端程序暂时把中药票据打成西药类型的兼容处理
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.GMUHjalriria)
                {
                    // On GMUHjalriria, when china is selected but the first item has m_strMedType
                    // "2", the type becomes "WM" so the west layout is used.
                    if (m_objViewer.rdbChina.Checked == true && objItems[0].m_strMedType == "2")
                        p_strPrintType = "WM";
                }
                //修改上面单据
                jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO objVO = m_mthChangVoWM(patMan, objItems, objRecipe, dblMoney.ToString(), _doubleFeeChangeAmount.ToString("0.00"));
                //药品调价药品，外窗口信息
                clsCtl_MedBillPrint.m_mthPrintSendMedBarcode(m_objViewer.dwc, p_strPrintType, p_strFyck, objVO, false, pl, false);
            }
            else
            {
                //西药发药单
                string p_strPrintType = string.Empty;
                // The plain slip uses the same radio-button mapping as the barcode branch.
                if (m_objViewer.rdbWest.Checked)
                    p_strPrintType = "WM";
                else if (m_objViewer.rdbChina.Checked)
                    p_strPrintType = "CM";
                else
                    p_strPrintType = "MAT";
                //获取处方主表信息，先把处方明细查询出来做判断
                m_objDomain.m_lngGetRepiceListBySid(m_objRecipeTable.Rows[0]["sid_int"].ToString(), out objItemsVO);
                // Stops when the sid has no recipe.
                if (objItemsVO == null || objItemsVO.Length == 0)
                {
                    return;
                }
                //药品信息
                jalmeDor.Opd.ValueObject.clsReportSendWeldeLiot_VO patMan = m_GetTitMana(m_objRecipeTable);
                //处方明细
                jalmeDor.Opd.ValueObject.clsOutpatientRecipe_VO objRecipe = objItemsVO[0];
                //转换成反应发药的数据实体

                double dblMoney = 0.00;

                double _doubleFeeChangeAmount = 0.00;// 检查计算剩余金额

                // This branch always uses m_getPrintData and the non-WM m_mthChangVo. The window
                // lookup here runs after the value object is built, not before.
                jalmeDor.Opd.ValueObject.clsReportSendMed_VO[] objItems = m_getPrintData(dtItemDe, m_objMedDeductList, out dblMoney, ref patMan, out _doubleFeeChangeAmount);
                //修改上面单据
                jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO objVO = m_mthChangVo(patMan, objItems, objRecipe, dblMoney.ToString(), _doubleFeeChangeAmount.ToString("0.00"));
                string p_strFyck = string.Empty;
                string drugroom = string.Empty;
                m_objDomain.m_lngGetMedSendWininfo(0, m_objRecipeTable.Rows[0]["sid_int"].ToString(), out p_strFyck, out drugroom);
                // The third print argument is true for PLAHjalriria and NHCheJiang and false
                // otherwise. PLAHjalriria reaches this branch only when west is not selected.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.PLAHjalriria || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.NHCheJiang)
                {
                    clsCtl_MedBillPrint.m_mthPrintSendMedBill(p_strPrintType, objVO, true, p_strFyck);
                }
                else
                {
                    clsCtl_MedBillPrint.m_mthPrintSendMedBill(p_strPrintType, objVO, false, p_strFyck);
                }
            
            }
        }
        /// <summary>
        ///  打印西药发药单
        /// </summary>
        internal void m_mthPrintSendMedBill(string p_strType, bool m_blnPrint, bool p_blnSelect, int p_intPrintType)
        {
            // Three outcomes: PLAHjalriria with print type 0 prints the barcode layout from
            // m_getPrintData_3y; GMUHjalriria with m_strPrintTHD "1" prints the barcode layout
            // whatever the print type; otherwise only print type 1 prints the plain slip, and any
            // other value prints nothing.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.PLAHjalriria && p_intPrintType == 0)
            {
                //药品信息
                jalmeDor.Opd.ValueObject.clsReportSendWeldeLiot_VO patMan = m_GetTitMana(m_objSeleRow);
                // Returns without printing when no recipe-detail row exists, because the window
                // and recipe below are read from that list's first row.
                if (m_objViewer.m_lsvOpRecDetail.Items.Count <= 0)
                {
                    return;
                }
                // Column 8 of the first detail row holds the dispensing window, and that row's Tag
                // must hold the clsOutpatientRecipe_VO used for the header.
                string p_strFyck = m_objViewer.m_lsvOpRecDetail.Items[0].SubItems[8].Text.ToString().Trim();
                jalmeDor.Opd.ValueObject.clsOutpatientRecipe_VO objRecipe = (jalmeDor.Opd.ValueObject.clsOutpatientRecipe_VO)m_objViewer.m_lsvOpRecDetail.Items[0].Tag;
                //转换成反应发药的数据实体

                double dblMoney = 0.00;
                double _doubleFeeChangeAmount = 0.00;// 检查计算剩余金额
                bool pl = false;
                // this.objItems is the class field that supplies the detail data. The local
                // objItems declared here hides it inside this block.
                jalmeDor.Opd.ValueObject.clsReportSendMed_VO[] objItems = m_getPrintData_3y(p_blnSelect, this.objItems, m_objMedDeductList, out dblMoney, ref patMan, out _doubleFeeChangeAmount, out pl);
                if (objItems == null)
                    return;
                //修改上面单据
                jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO objVO = m_mthChangVoWM(patMan, objItems, objRecipe, dblMoney.ToString(), _doubleFeeChangeAmount.ToString("0.00"));
                //药品调价药品，外窗口信息
                clsCtl_MedBillPrint.m_mthPrintSendMedBarcode(m_objViewer.dwc, p_strType, p_strFyck, objVO, m_blnPrint, pl, p_blnSelect);
            }
            else
            {
                   // This GMUHjalriria test comes before the print-type test, so with
                   // m_strPrintTHD "1" the plain-slip branch below is never reached, whatever
                   // p_intPrintType is.
                   if (m_objViewer.m_strPrintTHD == "1" && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.GMUHjalriria)
                    {   //药品信息
                        jalmeDor.Opd.ValueObject.clsReportSendWeldeLiot_VO patMan = m_GetTitMana(m_objSeleRow);
                        // This uses the same first-row requirement as the PLAHjalriria branch.
                        if (m_objViewer.m_lsvOpRecDetail.Items.Count <= 0)
                        {
                            return;
                        }
                        string p_strFyck = m_objViewer.m_lsvOpRecDetail.Items[0].SubItems[8].Text.ToString().Trim();
                        jalmeDor.Opd.ValueObject.clsOutpatientRecipe_VO objRecipe = (jalmeDor.Opd.ValueObject.clsOutpatientRecipe_VO)m_objViewer.m_lsvOpRecDetail.Items[0].Tag;
                        double dblMoney = 0.00;
                        double _doubleFeeChangeAmount = 0.00;// 检查计算剩余金额
                        // pl is always true on GMUHjalriria, matching the automatic path.
                        bool pl = true;
                        jalmeDor.Opd.ValueObject.clsReportSendMed_VO[] objItems = m_getPrintData(this.objItems, m_objMedDeductList, out dblMoney, ref patMan, out _doubleFeeChangeAmount);
                        // When m_getPrintData returns null, nothing prints and no message is
                        // shown.
                        if (objItems != null)
                        {
                            //修改上面单据
                            jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO objVO = m_mthChangVoWM(patMan, objItems, objRecipe, dblMoney.ToString(), _doubleFeeChangeAmount.ToString("0.00"));
                            //医院给的客户端程序暂时把中药票据打成西药类型的兼容处理
                            if (m_objViewer.rdbChina.Checked == true && objItems[0].m_strMedType == "2")
                                p_strType = "WM";
                            //药品调价药品，外窗口信息
                            clsCtl_MedBillPrint.m_mthPrintSendMedBarcode(m_objViewer.dwc, p_strType, p_strFyck, objVO, m_blnPrint, pl, true);
                        }
                
                    }
                
                else if (p_intPrintType == 1)
                {
                    ////药品信息
                    jalmeDor.Opd.ValueObject.clsReportSendWeldeLiot_VO patMan = m_GetTitMana(m_objSeleRow);
                    // The plain slip also needs a first recipe-detail row for the window and
                    // recipe.
                    if (m_objViewer.m_lsvOpRecDetail.Items.Count <= 0)
                    {
                        return;
                    }
                    string p_strFyck = m_objViewer.m_lsvOpRecDetail.Items[0].SubItems[8].Text.ToString().Trim();
                    jalmeDor.Opd.ValueObject.clsOutpatientRecipe_VO objRecipe = (jalmeDor.Opd.ValueObject.clsOutpatientRecipe_VO)m_objViewer.m_lsvOpRecDetail.Items[0].Tag;

                    //转换成反应发药的数据实体

                    double dblMoney = 0.00;
                    double _doubleFeeChangeAmount = 0.00;// 检查计算剩余金额
                    // The data comes from the class field this.objItems and goes through the
                    // non-WM m_mthChangVo.
                    jalmeDor.Opd.ValueObject.clsReportSendMed_VO[] objItems = m_getPrintData(this.objItems, m_objMedDeductList, out dblMoney, ref patMan, out _doubleFeeChangeAmount);
                    //修改上面单据
                    jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO objVO = m_mthChangVo(patMan, objItems, objRecipe, dblMoney.ToString(), _doubleFeeChangeAmount.ToString("0.00"));
                    //药品调价药品，外窗口信息
                    clsCtl_MedBillPrint.m_mthPrintSendMedBill(p_strType, objVO, m_blnPrint, p_strFyck);
                }
            }
            
        }
        
        /// <summary>
        /// Marks the selected recipe as printed. On success it updates the local row, removes it
        /// from the unprinted list and moves the selection to a neighbour.
        /// </summary>
        internal void m_mthUpdatePrintType()
        {
            // Does nothing when no patient row is selected.
            if (m_objSeleRow == null) return;
            System.Collections.ArrayList idsList = new System.Collections.ArrayList();
            idsList.Add(m_objSeleRow.m_strSID_INT);
            // The sid is sent in a one-element ArrayList together with the current window ID and
            // 0. A positive result counts as success.
            long result= m_objDomain.m_lngUpdateMedRecipeListByID(m_objViewer.statusWindows.strWindowID, idsList,0);
            if (result > 0)
            {
                // The local object is updated so that m_mthFillListView redraws it as printed
                // without reloading from the database.
                m_objSeleRow.m_strPSTATUS_INT = "1";
                m_objSeleRow.m_strAUTOPRINT_INT = "1";
                
                m_mthFillListView(m_objSeleRow);
                m_objViewer.lstUnprint.Refresh();
                m_objViewer.m_lsvPatientDetial.Refresh();
                m_objViewer.listViewok.Refresh();
                m_objViewer.lisvBreak.Refresh();
                
                // lstUnprint must have a selected item here. The index is taken before removal;
                // when it is the last item it steps back one so it still exists after removal. For
                // example, with five items and index 4 selected, intI becomes 3, which is the new
                // last item.
                int intI = m_objViewer.lstUnprint.SelectedItems[0].Index; 
                
                if (intI == m_objViewer.lstUnprint.Items.Count-1)
                {
                    intI--;
                }
                m_objViewer.lstUnprint.Items.RemoveAt(m_objViewer.lstUnprint.SelectedItems[0].Index);
                // If the removed item was the only one, intI is -1, but the list is empty so no
                // selection is attempted.
                if (m_objViewer.lstUnprint.Items.Count > 0)
                {
                    // The list item is selected and focused after m_mthSelPatientRow, so the
                    // highlight matches the loaded patient.
                    m_mthSelPatientRow(intI);
                    m_objViewer.lstUnprint.Items[intI].Selected = true;
                    m_objViewer.lstUnprint.Items[intI].Focused = true;
                }
                // Counts are recalculated after the list has shrunk.
                m_mthCount();
                jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "已成功打印单据！");
            }
        }
        /// <summary>
        /// 将小数换成分数
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private string m_mthGetFraction(double a, double b)
        {
            // Both values are scaled by 1000 so the common divisor works on whole numbers, which
            // keeps up to three decimals. For example, 0.25 and 1 become 250 and 1000 and reduce
            // to 1/4.
            decimal decA = Convert.ToDecimal(a * 1000);
            decimal decB = Convert.ToDecimal(b * 1000);
            // If both inputs are zero, the divisor is zero and the decimal division below throws
            // DivideByZeroException.
            decimal a1 = GCD(Math.Abs(decA), Math.Abs(decB));
            int x = (int)(decA / a1);
            int y = (int)(decB / a1);
            string strReturn = string.Empty;
            // y equal to 1 means the division is exact, so the whole number is returned, for
            // example 2 and 1 giving "2".
            if (y != 1)
            {
                double z = Convert.ToDouble(x) / y;
                //只是将小于1的数换成分数，大于1的数保留1位小数
                if (z < 1)
                {
                    // Ratios under 0.1 are returned as the exact reduced fraction, for example
                    // 0.05 and 1 giving "1/20".
                    if (z < 0.1)
                    {
                        return x.ToString() + "/" + y.ToString();
                    }
                    // Eighths are kept exact instead of being snapped to a nearby fraction.
                    if ((x == 1 && y == 8) || (x == 3 && y == 8) || (x == 5 && y == 8) || (x == 7 && y == 8))
                    {
                        return x.ToString() + "/" + y.ToString();
                    }
                    // Any other ratio under 1 is snapped to the nearest of 1/10, 1/5, 2/5, 3/5,
                    // 4/5, 1/3, 2/3, 1/4, 3/4 and 1/2. Ties go to the first check below that
                    // passes. For example, 3/10 lies 0.033 from 0.333 and 0.05 from 0.25, so it
                    // prints "1/3".
                    double a1_1 = 0, a2_2 = 0, a3_3 = 0, a4_4 = 0, a3_13 = 0, a3_23 = 0, a4_14 = 0, a4_34 = 0, a2_12 = 0, d = 0;
                    a1_1 = Math.Abs(z - 0.2);
                    a2_2 = Math.Abs(z - 0.4);
                    a3_3 = Math.Abs(z - 0.6);
                    a4_4 = Math.Abs(z - 0.8);
                    a3_13 = Math.Abs(z - 0.333);
                    a3_23 = Math.Abs(z - 0.667);
                    a4_14 = Math.Abs(z - (1.0 / 4));
                    a4_34 = Math.Abs(z - (3.0 / 4));
                    a2_12 = Math.Abs(z - (1.0 / 2));
                    d = Math.Abs(z - (1.0 / 10));
                    // 1/10 wins only when it is at least as close as all nine other targets.
                    if (d <= a1_1 && d <= a2_2 && d <= a3_3 && d <= a4_4 && d <= a3_13 && d <= a3_23 && d <= a4_14 && d <= a4_34 && d <= a2_12)
                    {
                        return 1.ToString() + "/" + 10.ToString();
                    }
                    if (a1_1 <= a2_2 && a1_1 <= a3_3 && a1_1 <= a4_4 && a1_1 <= a3_13 && a1_1 <= a3_23 && a1_1 <= a4_14 && a1_1 <= a4_34 && a1_1 <= a2_12)
                    {
                        return 1.ToString() + "/" + 5.ToString();
                    }
                    if (a2_2 <= a1_1 && a2_2 <= a3_3 && a2_2 <= a4_4 && a2_2 <= a3_13 && a2_2 <= a3_23 && a2_2 <= a4_14 && a2_2 <= a4_34 && a2_2 <= a2_12)
                    {
                        return 2.ToString() + "/" + 5.ToString();
                    }
                    if (a3_3 <= a1_1 && a3_3 <= a2_2 && a3_3 <= a4_4 && a3_3 <= a3_13 && a3_3 <= a3_23 && a3_3 <= a4_14 && a3_3 <= a4_34 && a3_3 <= a2_12)
                    {
                        return 3.ToString() + "/" + 5.ToString();
                    }
                    if (a4_4 <= a1_1 && a4_4 <= a2_2 && a4_4 <= a3_3 && a4_4 <= a3_13 && a4_4 <= a3_23 && a4_4 <= a4_14 && a4_4 <= a4_34 && a4_4 <= a2_12)
                    {
                        return 4.ToString() + "/" + 5.ToString();
                    }
                    if (a3_13 <= a1_1 && a3_13 <= a2_2 && a3_13 <= a3_3 && a3_13 <= a4_4 && a3_13 <= a3_23 && a3_13 <= a4_14 && a3_13 <= a4_34 && a3_13 <= a2_12)
                    {
                        return 1.ToString() + "/" + 3.ToString();
                    }
                    if (a3_23 <= a1_1 && a3_23 <= a2_2 && a3_23 <= a3_3 && a3_23 <= a4_4 && a3_23 <= a3_13 && a3_23 <= a4_14 && a3_23 <= a4_34 && a3_23 <= a2_12)
                    {
                        return 2.ToString() + "/" + 3.ToString();
                    }
                    if (a4_14 <= a1_1 && a4_14 <= a2_2 && a4_14 <= a3_3 && a4_14 <= a4_4 && a4_14 <= a3_13 && a4_14 <= a3_23 && a4_14 <= a4_34 && a4_14 <= a2_12)
                    {
                        return 1.ToString() + "/" + 4.ToString();
                    }
                    if (a4_34 <= a1_1 && a4_34 <= a2_2 && a4_34 <= a3_3 && a4_34 <= a4_4 && a4_34 <= a3_13 && a4_34 <= a3_23 && a4_34 <= a4_14 && a4_34 <= a2_12)
                    {
                        return 3.ToString() + "/" + 4.ToString();
                    }
                    if (a2_12 <= a1_1 && a2_12 <= a2_2 && a2_12 <= a3_3 && a2_12 <= a4_4 && a2_12 <= a3_13 && a2_12 <= a3_23 && a2_12 <= a4_14 && a2_12 <= a4_34)
                    {
                        return 1.ToString() + "/" + 2.ToString();
                    }
                        }
                else
                {
                    // Ratios of 1 or more are printed with one decimal in the current culture, for
                    // example 3 over 2 giving "1.5".
                    strReturn = z.ToString("F1");
                }
             }
             else //整除
              {
                strReturn = x.ToString();
            }
            return strReturn;
        }

        /// <summary>
        /// 功能描述：求最大公约数
        /// </summary>
        /// <param name="a">第一个数</param>
        /// <param name="b">第二个数</param>
        /// <returns>自定义的最大公约数</returns>
        public static decimal GCD(decimal a, decimal b)
        {
            // This is Euclid's method by recursion. For example, GCD(1000, 250) calls GCD(250, 0)
            // and returns 250. A zero second argument returns the first unchanged.
            if (b == decimal.Zero)
                return a;
            else
                return GCD(b, a % b);
        }
        public long m_lngUpdateMedStoreWindowPauseFlag(int m_intFlag, string m_strWindowid)
        {
            // Forwards the pause flag for the given window straight to the domain layer and
            // returns its result.
            return m_objDomain.m_lngUpdateMedStoreWindowPauseFlag(m_intFlag, m_strWindowid);
        }
        public long m_lngGetChangeWindowsInfoByid(string m_strMedstoreid, string m_strSendwindowid, out DataTable m_dtReturnInfo)
        {
            // The out table is set to null first and then assigned by the domain call.
            m_dtReturnInfo = null;
            return m_objDomain.m_lngGetChangeWindowsInfoByid(m_strMedstoreid, m_strSendwindowid, out m_dtReturnInfo);
        }

        public long m_lngUpdateSendwindowidBySid(string m_strSendWindowid, List<long> m_objListSid)
        {
            // Passes the new window ID and all listed sids to the domain layer in one call.
            return m_objDomain.m_lngUpdateSendwindowidBySid(m_strSendWindowid, m_objListSid);
        }

        /// <summary>
        /// 取消呼叫
        /// </summary>
        public void m_lngCancleCalledFlag()
        {
            try
            {
                // Requires a selection in either the dispensed list or the pending list before
                // going on.
                if (m_objViewer.listViewok.SelectedItems.Count == 0 && this.m_objViewer.m_lsvPatientDetial.SelectedItems.Count == 0)
                {
                    MessageBox.Show("请选择病人", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                long lngsid = 0;
                // The list to read is chosen by the exact tab caption. Any other tab leaves lngsid
                // at 0, and the cancel call still runs with that value.
                if (m_objViewer.tab.SelectedTab.Text == "未发")
                {
                    // If this tab is showing but only the other list has a selection,
                    // SelectedItems[0] throws. The catch then shows the error text.
                    jalmeDor.Opd.ValueObject.clsMedStorePatientListInfo objMedStore = (jalmeDor.Opd.ValueObject.clsMedStorePatientListInfo)m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag;
                    lngsid = Convert.ToInt64(objMedStore.m_strSID_INT);
                }
                else if (m_objViewer.tab.SelectedTab.Text == "已发")
                {
                    jalmeDor.Opd.ValueObject.clsMedStorePatientListInfo objMedStore = (jalmeDor.Opd.ValueObject.clsMedStorePatientListInfo)m_objViewer.listViewok.SelectedItems[0].Tag;
                    lngsid = Convert.ToInt64(objMedStore.m_strSID_INT);
                }


                m_objDomain.m_lngCancelRecipeSendCalledFlag(lngsid,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                // The patient queue is reloaded after the flag is cleared so the list reflects the
                // change.
                m_mthGetPatientQueue();
            }
            catch (Exception objError)
            {
                MessageBox.Show(objError.Message, "取消出错！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 发送叫号消息
        /// </summary>
        /// <param name="objBody"></param>
        public void m_mthSendMessage(jalmeDor.Opd.ValueObject.clsMessage_VO objBody)
        {
            // The queue is cleared and rebuilt from the configuration file on every send. If that
            // fails, queue stays null and the message is dropped after the warning from
            // m_mthInitCallMSMQInfo.
            queue = null;
            m_mthInitCallMSMQInfo();
            System.Messaging.Message message = new System.Messaging.Message();

            // BinaryMessageFormatter serializes the whole object graph, so clsMessage_VO must be
            // serializable and the receiving side must read with the same formatter.
            message.Formatter = new System.Messaging.BinaryMessageFormatter(); // this formatter supports generic objects

            message.Body = objBody; // pass the object directly to the queue
            if (queue != null)
            {
                queue.Send(message);
            }
        }
        /// <summary>
        /// 初始化叫号通讯队列
        /// </summary>
        public void m_mthInitCallMSMQInfo()
        {
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With the resolver set to null, external entities and DTDs referenced by the file
                // are not fetched.
                doc.XmlResolver = null;
                string strAppPath = Application.StartupPath;
                // The configuration file is expected in the application's startup folder.
                string xmlFInfo = strAppPath + "\\MsgDeliverList.xml";
                doc.Load(xmlFInfo);
                XmlNodeList xnl = doc.GetElementsByTagName("List1");
                string strVoice = string.Empty;
                // The queue path is the text of the first child of the first List1 element. A
                // missing file or element throws and leads to the warning, and queue is not
                // assigned.
                strVoice = xnl[0].ChildNodes[0].InnerText;
                queue = new System.Messaging.MessageQueue(strVoice);
            }
            catch (Exception err)
            {
                MessageBox.Show("读取语音MSMQ配置失败无法初始化队列！请联系管理员检查配置文件" + err.Message, "语音叫号", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        public void m_mthlockPrescription(string strAllowprtflag)
        {
            bool blnSendYJ = false;
            // On PLAHjalriria3 the dispensed list is never locked; the branch below carries the
            // reason.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.PLAHjalriria3)
            {
                // blnSendYJ true removes the dispensed-list cases below, so only the pending list
                // can be locked.
                blnSendYJ = true;
            }
            ListViewItem item = null;
            ListView listview = null;
            // m_intYX selects the tab layout: with 0 the pending and dispensed lists sit on tabs 0
            // and 1, otherwise on tabs 1 and 2.
            if (m_objViewer.m_intYX == 0)
            {
                if (m_objViewer.tab.SelectedIndex == 0 && m_objViewer.m_lsvPatientDetial.SelectedIndices.Count > 0)
                {
                    listview = m_objViewer.m_lsvPatientDetial;
                    item = m_objViewer.m_lsvPatientDetial.SelectedItems[0];
                }
                else if (!blnSendYJ && m_objViewer.tab.SelectedIndex == 1 && m_objViewer.listViewok.SelectedIndices.Count > 0)
                {//三院发药的药剂人员上班时间较久，减慢发药速度，不检验处方锁定信息。
                    listview = m_objViewer.listViewok;
                    item = m_objViewer.listViewok.SelectedItems[0];
                }
            }
            else
            {
                //药剂窗口取消已发页面
                if (m_objViewer.tab.SelectedIndex == 1 && m_objViewer.m_lsvPatientDetial.SelectedIndices.Count > 0)
                {
                    listview = m_objViewer.m_lsvPatientDetial;
                    item = m_objViewer.m_lsvPatientDetial.SelectedItems[0];
                }
                else if (!blnSendYJ && m_objViewer.tab.SelectedIndex == 2 && m_objViewer.listViewok.SelectedIndices.Count > 0)
                {
                    listview = m_objViewer.listViewok;
                    item = m_objViewer.listViewok.SelectedItems[0];
                }
            }
            // With no matching tab or no selection there is nothing to lock.
            if (item == null)
            {
                return; //未找到listview
            }
            // Column 5 holds the number used to find the recipe, and a blank value stops here.
            string strClinicalNo = item.SubItems[5].Text.Trim();
            if (strClinicalNo == string.Empty) return;

            string strHjalririaisedno = string.Empty;

            // The lock is applied only when the query succeeds and returns a non-empty number.
            long lngRes = m_objDomain.m_lngQueryPrescription(strClinicalNo, out strHjalririaisedno);
            if (lngRes > 0 && strHjalririaisedno != null && strHjalririaisedno != string.Empty)
            {
                // strAllowprtflag is passed through as the lock state. "0" greys the item and
                // shows the locked tooltip, while any other value restores the normal text colour
                // and hides the tooltip.
                long lngLocked = m_objDomain.m_lnglockPrescription(strAllowprtflag, strHjalririaisedno);
                if (lngLocked > 0)
                {
                    //调用此函数前这两个参数都应该保持不变，而不是都置1，因为触发这个函数的listview_selectindexchanged事件，取listview.seletedItem[0]的判断关系的
                    if (strAllowprtflag == "0")
                    {
                        item.ForeColor = Color.DarkGray;
                        Point pp = item.Position;
                        // The tooltip sits to the right of the first two columns and 20 pixels
                        // below the item's top edge.
                        int lpX = pp.X + listview.Columns[0].Width + listview.Columns[1].Width;
                        int lpY = pp.Y + 20;
                        m_objViewer.toolTip2.Show("所选处方已被锁定！", listview, lpX, lpY);
                    }
                    else
                    {
                        item.ForeColor = SystemColors.WindowText;
                        m_objViewer.toolTip2.Hide(m_objViewer);
                    }
                }
            }
        }

        public void m_mthRecpleLockedToolTip()
        {
            // Any earlier tooltip is hidden first. It is shown again only if the selected recipe
            // is locked.
            m_objViewer.toolTip2.Hide(m_objViewer);
            ListView listView = null;
            // The tab-to-list mapping matches m_mthlockPrescription, without the PLAHjalriria3
            // exception.
            if (m_objViewer.m_intYX == 0)
            {
                if (m_objViewer.tab.SelectedIndex == 0)
                {
                    listView = m_objViewer.m_lsvPatientDetial;
                }
                else if (m_objViewer.tab.SelectedIndex == 1)
                {
                    listView = m_objViewer.listViewok;
                }
            }
            else
            {
                //药剂窗口
                if (m_objViewer.tab.SelectedIndex == 1)
                {
                    listView = m_objViewer.m_lsvPatientDetial;
                }
                else if (m_objViewer.tab.SelectedIndex == 2)
                {
                    listView = m_objViewer.listViewok;
                }
            }

            if (listView != null)
            {
                if (listView.SelectedItems.Count > 0)
                {
                    // Column 5 is the same lookup key used by m_mthlockPrescription, trimmed so
                    // that a lone space counts as blank.
                    string strClinicalNo = listView.SelectedItems[0].SubItems[5].Text.Trim(); //集管给的标志转换成字符串类型默认个空格
                    if (strClinicalNo == string.Empty) return;

                    string strHjalririaisedno = string.Empty;

                    long lngRes = m_objDomain.m_lngQueryPrescription(strClinicalNo, out strHjalririaisedno);
                    // The lock check runs only when the query yields a non-empty number. It asks
                    // the domain layer directly instead of relying on the item colour.
                    if (strHjalririaisedno != string.Empty && m_objDomain.m_blnRecipeIsLocked(strHjalririaisedno))
                    {
                        Point pp = listView.SelectedItems[0].Position;
                        int lpX = pp.X + listView.Columns[0].Width + listView.Columns[1].Width;
                        int lpY = pp.Y + 20;
                        m_objViewer.toolTip2.Show("该处方已被锁定！", listView, lpX, lpY);
                    }
                }
            }
        }

        /// <summary>
        /// 挂起处方
        /// intHangupType 挂起类型，0=挂起；1=恢复
        /// </summary>
        public void m_mthHangupRecipe(int intHangupType)
        {
            int nClinicalNo;
            // Type 0 hangs up a recipe taken from the pending list, and type 1 restores one taken
            // from the hung-up list lisvBreak.
            if (intHangupType == 0)
            {
                if (m_objViewer.m_lsvPatientDetial.SelectedIndices.Count == 0)
                {
                    return;
                }
                // Column 5 must parse as an int. Otherwise Convert.ToInt32 throws, and nothing in
                // this method catches it.
                nClinicalNo = Convert.ToInt32(m_objViewer.m_lsvPatientDetial.Items[m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].SubItems[5].Text.Trim());
            }
            else
            {
                if (m_objViewer.lisvBreak.SelectedIndices.Count == 0)
                {
                    return;
                }
                nClinicalNo = Convert.ToInt32(m_objViewer.lisvBreak.Items[m_objViewer.lisvBreak.SelectedItems[0].Index].SubItems[5].Text.Trim());
            }
            // The same clinical number and type go to the domain layer for both hanging up and
            // restoring.
            m_objDomain.m_lngHangupRecipe(intHangupType, nClinicalNo);
        }
    }
}
