/*
 * Prints an outpatient's injection list and its accompanying cards for one out ID, choosing among
 * several DataWindow layouts from system settings and viewer fields. m_mthPrintQF first hands the
 * whole job to m_mthPrintQF_HY when the viewer is custom, or to one of two inject-print methods
 * chosen by setting "0219". Otherwise it loads print data once through
 * m_objDomain.m_lngGetInjectPrintData. It then copies patient header fields into DataWindow text
 * objects with Modify and writes the detail VOs as child rows. Finally it either shows a preview
 * (intstatus 2) or sends the DataStore straight to the printer. The m_strXskStyle value picks a
 * fixed layout or a dynamically located one, and the dynamic path then splits into a grouped
 * prescription sheet or a pair of cards printed from two separate DataStores.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Sybase.DataWindow;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing.Text;
using jalmeDor;
using System.Reflection.Emit;
using jalmeDor.Opd.ValueObject;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWinOnline : jalmeDor.Base.Gui.clsController_Base
    {
        #region 配药清单列印
        /// <summary>
        /// Only intstatus 2 means preview: it opens preview dialogs and reports an empty result to
        /// the user. Every other value prints without asking and says nothing when there is no
        /// data.
        /// </summary>
        public void m_mthPrintQF(string strOutID, int intstatus)
        {
            // Read once up front, but used only in the card branch of the dynamic layout. There a
            // value of "0" clears the card child before preview, and it also stops the second
            // DataStore from printing.
            string strPrintXsk = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1322", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // A custom viewer skips every setting check below. Only setting "1322" has been read
            // by this point.
            if (m_objViewer.m_intCustom == 1)
            {
                // The return keeps the default layouts from also printing.
                m_mthPrintQF_HY(strOutID, intstatus);
                return;
            }

            #region 配方列印
            // Setting "0219" values "1" and "2" each hand the whole job to a hjalriria-specific
            // method. Any other value falls through to the layouts below.
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("0219", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                m_mthPrintInjectGXTL(strOutID, intstatus);
                return;
            }
            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("0219", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2")
            {
                m_mthPrintInjectJYYL(strOutID, intstatus);
                return;
            }
            #endregion

            // A trimmed style of "0" selects the fixed library layout. Any other value takes the
            // dynamic-library branch further down.
            if (m_objViewer.m_strXskStyle.Trim() == "0")
            {
                #region 配方列印

                // One DataStore holds both children. dw_1 receives the prescription lines and dw_2
                // the card items, so a single Print or preview outputs both.
                DataStore edsStore_GetData = new DataStore();
                // The fixed branch resolves its library with s_strGetDataWindowLibrary. The other
                // branch uses s_strGetDataWindowLibraryDynamic, which also takes the object name.
                edsStore_GetData.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                edsStore_GetData.DataWindowObject = "t_opinjectionandxunshika";
                long lngRes = -1;
                DataWindowChild eDW = edsStore_GetData.GetChild("dw_1");
                DataWindowChild eDW2 = edsStore_GetData.GetChild("dw_2");
                ArrayList alInvoiceNO;
                ArrayList alInvo;
                ArrayList alInv2;
                jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO objConn;
                //获取打印数据。
                lngRes = m_objDomain.m_lngGetInjectPrintData(strOutID, out alInvoiceNO, out alInv2, out alInvo, out objConn,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);     //状态 0 未印 1 正在处置 2 已预 3 已发

                // Output happens only when the data call returned a positive result and there is
                // at least one injection detail or one card item. Otherwise control drops to the
                // else branch.
                if (lngRes > 0 && (objConn.objinjectArr2.Count > 0 || alInv2.Count > 0))
                {
                    // Each Modify sets the text of a named text object in the layout. The value is
                    // placed between single quotes inside the Modify expression.
                    eDW.Modify("t_title.text='" + this.m_strHjalririaName + "'");
                    eDW.Modify("jzsj.text='" + objConn.m_strPrintDate + "'");
                    eDW.Modify("brkh.text='" + objConn.m_strCardID + "'");
                    eDW.Modify("xm.text='" + objConn.m_strPatientName + "'");
                    eDW.Modify("xb.text='" + objConn.m_strSex + "'");
                    eDW.Modify("nl.text='" + objConn.m_strAge + "'");
                    eDW.Modify("zzys.text='" + objConn.m_strDiagDrName + "'");
                    eDW.Modify("t_yszd.text='" + objConn.m_strdiagnose + "'");

                    // objinjectArr2 elements are cast with "as" to the detail VO, one DataWindow
                    // row per element.
                    for (int i = 0; i < objConn.objinjectArr2.Count; i++)
                    {
                        jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO obj = objConn.objinjectArr2[i] as jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO;
                        {
                            // InsertRow(0) adds the row after the last existing row, so rows
                            // appear in the same order as objinjectArr2.
                            int irow = eDW.InsertRow(0);
                            eDW.SetItemString(irow, "fh", obj.m_strRowNo);
                            eDW.SetItemString(irow, "xmbm", obj.m_strChargeName);
                            eDW.SetItemString(irow, "gg", obj.m_strSpec);
                            eDW.SetItemString(irow, "ul", obj.m_strDosage);
                            eDW.SetItemString(irow, "uf", obj.m_strUsage);
                            eDW.SetItemString(irow, "pl", obj.m_strFrequency);
                            eDW.SetItemString(irow, "ts", obj.m_strDays);
                            eDW.SetItemString(irow, "zsl", obj.m_strCount);
                        }
                    }

                    #region 校试卡
                    // The card repeats the patient header but carries no card number or diagnosis.
                    eDW2.Modify("t_title.text='" + this.m_strHjalririaName + "'");
                    eDW2.Modify("jzsj.text='" + objConn.m_strPrintDate + "'");
                    eDW2.Modify("xm.text='" + objConn.m_strPatientName + "'");
                    eDW2.Modify("xb.text='" + objConn.m_strSex + "'");
                    eDW2.Modify("nl.text='" + objConn.m_strAge + "'");
                    eDW2.Modify("zzys.text='" + objConn.m_strDiagDrName + "'");

                    // The loop count comes from alInv2, but the names are read from alInvo. alInvo
                    // must therefore hold at least as many entries as alInv2, or the index goes
                    // out of range.
                    for (int j = 0; j < alInv2.Count; j++)
                    {
                        int jRow = eDW2.InsertRow(0);
                        eDW2.SetItemString(jRow, "xmmc", alInvo[j].ToString());
                    }
                    #endregion

                    // The preview and the silent print both cover the whole DataStore, so both
                    // children are output together.
                    if (intstatus == 2)
                    {
                        jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthShowPreviewDialog(edsStore_GetData);
                    }
                    else
                    {
                        edsStore_GetData.Print(false, false);
                    }
                }
                else
                {
                    // Only the preview mode reports missing data. In print mode the call simply
                    // does nothing.
                    if (intstatus == 2)
                    {
                        jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "该病人没有注射单信息！");
                    }
                }
                #endregion
            }
            else
            {
                //处置化验单打印
                #region 动态格式化字符串
                int intNumber = 1;
                // intNumber is the number of copies of the second DataStore printed at the end. It
                // rises from 1 to 2 when any drug runs longer than one day.
                DataStore edsStore_GetData = new DataStore();
                edsStore_GetData.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.pharmacy", "t_opinjectionandxunshika");
                //校试卡 注射单1 注射单2
                #region 输液单
                edsStore_GetData.DataWindowObject = "t_opinjectionandxunshika";
                DataWindowChild eDW = edsStore_GetData.GetChild("dw_1");
                DataWindowChild eDW2 = edsStore_GetData.GetChild("dw_2");

                // HjalririaID holds the value of setting "1320". When that value is "1", the zjsy
                // layout replaces the base layout, and the card is taken from its dw_3 child
                // instead of dw_2.
                string HjalririaID = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1320", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                if (HjalririaID == "1")
                {
                    edsStore_GetData.DataWindowObject = "t_opinjectionandxunshika_zjsy";

                    // The children have to be fetched again after DataWindowObject changes,
                    // because the earlier references belong to the base layout.
                    eDW = edsStore_GetData.GetChild("dw_1");
                    eDW2 = edsStore_GetData.GetChild("dw_3");
                }
                #endregion
                #region 配方
                // The second DataStore always uses the base layout. Its dw_2 child (eDW3) receives
                // a separate copy of the card, which is printed on its own and possibly more than
                // once.
                DataStore edsStore_GetData2 = new DataStore();
                edsStore_GetData2.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.pharmacy", "t_opinjectionandxunshika");
                edsStore_GetData2.DataWindowObject = "t_opinjectionandxunshika";
                long lngRes = -1;
                DataWindowChild eDW3 = edsStore_GetData2.GetChild("dw_2");
                ArrayList alInvoiceNO;
                ArrayList alInvo;
                ArrayList alInv2;
                jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO objConn;
                //获取打印数据。
                lngRes = m_objDomain.m_lngGetInjectPrintData(strOutID, out alInvoiceNO, out alInv2, out alInvo, out objConn,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);     //状态 0 未印 1 正在处置 2 已预 3 已发
                #endregion
                // Same gate as the fixed branch: a positive result and at least one injection
                // detail or card item.
                if (lngRes > 0 && (objConn.objinjectArr2.Count > 0 || alInv2.Count > 0))
                {
                    #region 配方
                    // When the setting named by strIsNbylHjalriRiaConfigId equals "1", a grouped
                    // prescription sheet is built. Any other value prints the list and card pair.
                    bool brtn = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue(strIsNbylHjalriRiaConfigId,
                   jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
                    if (brtn)
                    {
                        #region  打印处方配单
                        // eDW is bound to dw_3 of edsStore_GetData, which is the DataStore
                        // previewed or printed at the end of this branch.
                        DataStore edsStore = new DataStore();
                        edsStore.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.pharmacy", "t_opinjectionandxunshika");
                        edsStore.DataWindowObject = "t_opinjectionandxunshika";
                        eDW = edsStore_GetData.GetChild("dw_3");
                        eDW.Modify("t_cfh.text='" + objConn.m_strRecipeID + "'");
                        eDW.Modify("brkh.text='" + objConn.m_strCardID + "'");
                        eDW.Modify("xm.text='" + objConn.m_strPatientName + "'");
                        eDW.Modify("xb.text='" + objConn.m_strSex + "'");
                        eDW.Modify("nl.text='" + objConn.m_strAge + "'");
                        // The print time is the current local clock, formatted yyyy-MM-dd
                        // HH:mm:ss, not the date from the print data.
                        eDW.Modify("t_printdt.text='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                        eDW.Modify("t_fyid.text='" + objConn.m_strSendEmpName + "'");  // 发药人员
                        eDW.Modify("t_pyid.text='" + objConn.strDosageName + "'");   // 配药人员
                        eDW.Modify("t_ysid.text='" + objConn.m_strDiagDrName + "'");  // 医生名字,开处方人员
                        // A flat staging table with one string row per drug. It is regrouped into
                        // dtnew below before anything reaches the DataWindow.
                        DataTable dtPrint = new DataTable();
                        dtPrint.Columns.Add("itemname_vchr", System.Type.GetType("System.String"));
                        dtPrint.Columns.Add("pl", System.Type.GetType("System.String"));
                        dtPrint.Columns.Add("ul", System.Type.GetType("System.String"));
                        dtPrint.Columns.Add("uf", System.Type.GetType("System.String"));
                        dtPrint.Columns.Add("jl", System.Type.GetType("System.String"));
                        dtPrint.Columns.Add("days", System.Type.GetType("System.String")); // 天数
                        dtPrint.Columns.Add("fh", System.Type.GetType("System.String")); // 处方明细标识
                        dtPrint.Columns.Add("totalcs", System.Type.GetType("System.String")); // 总次数
                        dtPrint.Columns.Add("random", System.Type.GetType("System.String"));
                        //查询接单药剂师
                        string odtRecord= "";
                        m_objDomain.m_lngQueryOutpatientrecipeinvOprEmpId(objConn.m_strRecipeID,out odtRecord);

                        eDW.Modify("t_sfid.text='" + odtRecord+ "'"); // 接方药剂师

                        // lint collects one DataTable filter expression per distinct mix of usage
                        // description, usage and frequency count. Contains drops repeats, so
                        // groups keep the order in which each mix first appears.
                        List<string> lint = new List<string>();
                        for (int i = 0; i < objConn.objinjectArr6.Count; i++)
                        {
                            jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO obj = objConn.objinjectArr6[i] as jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO;
                            string strItemname = obj.m_strChargeName;
                            string strUf = obj.m_strUsage;
                            string strPl = obj.m_strOPUsageDesc;
                            string strTotalcs = obj.m_strFreqTimes;
                            string strJL = obj.m_strUnit;
                            string stork = obj.m_strOPFreqDesc;
                            string Sday = obj.m_strDays;
                            string strDosage = obj.m_strDosage;   //药品数量
                            string strBasicDosage = obj.m_strBasicDosage;//药品剂量
                            string strCombin = obj.m_strRowNo;
                            // Example: strPl "A", strUf "B" and strTotalcs "3" give the filter
                            // pl='A' and uf='B' and totalcs='3'. Note that the pl column holds
                            // m_strOPUsageDesc, not m_strFrequency.
                            string strUtind = string.Format("pl='{0}' and uf='{1}' and totalcs='{2}'", strPl, strUf, strTotalcs);
                            if (!lint.Contains(strUtind))
                            {
                                lint.Add(strUtind);
                            }
                            // ul takes the dosage and jl takes the basic dosage, which matches the
                            // captions "用量" and "剂量" written by the header row later.
                            DataRow WR = dtPrint.NewRow();
                            WR["itemname_vchr"] = strItemname;
                            WR["pl"] = strPl;
                            WR["ul"] = strDosage;
                            WR["uf"] = strUf;
                            WR["jl"] = strBasicDosage;
                            WR["days"] = Sday;
                            WR["fh"] = strCombin;
                            WR["totalcs"] = strTotalcs;
                            WR["random"] = "";
                            dtPrint.Rows.Add(WR);
                        }
                        //第二步
                        DataTable dtnew = new DataTable();
                        dtnew.Columns.Add("itemname_vchr", System.Type.GetType("System.String"));
                        dtnew.Columns.Add("pl", System.Type.GetType("System.String"));
                        dtnew.Columns.Add("ul", System.Type.GetType("System.String"));
                        dtnew.Columns.Add("uf", System.Type.GetType("System.String"));
                        dtnew.Columns.Add("jl", System.Type.GetType("System.String"));
                        dtnew.Columns.Add("days", System.Type.GetType("System.String")); // 天数
                        dtnew.Columns.Add("fh", System.Type.GetType("System.String")); // 处方明细标识
                        dtnew.Columns.Add("totalcs", System.Type.GetType("System.String")); // 总次数
                        dtnew.Columns.Add("random", System.Type.GetType("System.String"));
                        if (lint.Count > 0)
                        {
                            // typeint is a 1-based group counter. It becomes the group number
                            // whenever the first row of a group has an empty fh.
                            int typeint = 0;
                            foreach (string item in lint)
                            {
                                typeint = typeint + 1;
                                // Select returns the dtPrint rows that match one group's filter,
                                // in table order. ToDataTable turns them into a table so the group
                                // can be read by index.
                                DataTable choseDt = ToDataTable(dtPrint.Select(item));
                                if (choseDt.Rows.Count > 0)
                                {
                                    // The group's header and footer values come from the first
                                    // matching row only.
                                    string stryl = choseDt.Rows[0]["uf"].ToString().Trim();
                                    string strpl = choseDt.Rows[0]["pl"].ToString().Trim();
                                    string strts = choseDt.Rows[0]["days"].ToString().Trim();
                                    string strRow = choseDt.Rows[0]["fh"].ToString().Trim();
                                    // Every row written for this group carries the same random
                                    // number, so all of a group's rows share one value in the
                                    // random column that reaches the layout.
                                    string strRan = new Random().Next().ToString();
                                    if (string.IsNullOrEmpty(strRow)) strRow = typeint.ToString();
                                    DataRow gr = dtnew.NewRow();
                                    // Group title row, for example fh "2" gives "组方2". Its jl
                                    // column carries the group's usage.
                                    gr["itemname_vchr"] = "组方" + strRow;
                                    gr["pl"] = "";
                                    gr["ul"] = "";
                                    gr["uf"] = "";
                                    gr["jl"] = stryl;
                                    gr["totalcs"] = "";
                                    gr["random"] = strRan;
                                        dtnew.Rows.Add(gr);
                                    // 插入表头
                                    gr = dtnew.NewRow();
                                    // Column caption row, repeated for each group.
                                    gr["itemname_vchr"] = ".            药名";
                                    gr["pl"] = "";
                                    gr["jl"] = "剂量";
                                    gr["uf"] = "";
                                    gr["ul"] = "用量";
                                    gr["totalcs"] = "";
                                    gr["random"] = strRan;
                                        dtnew.Rows.Add(gr);
                                    // One row per drug in the group. Every text value is trimmed.
                                    foreach (DataRow it in choseDt.Rows)
                                    {
                                        gr = dtnew.NewRow();
                                        gr["itemname_vchr"] = it["itemname_vchr"].ToString().Trim();
                                        gr["pl"] = it["pl"].ToString().Trim();
                                        gr["ul"] = it["ul"].ToString().Trim();
                                        gr["uf"] = it["uf"].ToString().Trim();
                                        gr["jl"] = it["jl"].ToString().Trim();
                                        gr["totalcs"] = it["totalcs"].ToString().Trim();
                                        gr["random"] = strRan;
                                        dtnew.Rows.Add(gr);
                                    }
                                    gr = dtnew.NewRow();
                                    // Footer row. For example, strpl "X" and strts "3" give "X
                                    // 共3天".
                                    gr["itemname_vchr"] = string.Format(@"{0}       共{1}天", strpl, strts);
                                    gr["pl"] = "";
                                    gr["ul"] = "";
                                    gr["uf"] = "";
                                    gr["jl"] = "";
                                    gr["totalcs"] = "";
                                    gr["random"] = strRan;
                                        dtnew.Rows.Add(gr);
                                    // A separator follows every group, the last one included, but
                                    // only when there are two or more groups. A group of two drugs
                                    // therefore yields five rows, or six with a separator.
                                    if (lint.Count > 1)
                                    {
                                        gr = dtnew.NewRow();
                                        gr["itemname_vchr"] = "---------------------------------------------------------------------------------------------------";
                                        gr["pl"] = "";
                                        gr["ul"] = "";
                                        gr["uf"] = "";
                                        gr["jl"] = "";
                                        gr["totalcs"] = "";
                                        gr["random"] = strRan;
                                        dtnew.Rows.Add(gr);
                                    }
                                }
                            }

                        }
                        // The days and fh columns of dtnew are not copied, and insertion order
                        // keeps the group layout intact.
                        foreach (DataRow row in dtnew.Rows)
                        {
                            int irow = eDW.InsertRow(0);
                            string strname = row["itemname_vchr"].ToString().Trim();
                            string struf = row["uf"].ToString().Trim();
                            string strpl = row["pl"].ToString().Trim();
                            string strul = row["ul"].ToString().Trim();
                            string strjl = row["jl"].ToString().Trim();
                            string strzscs = row["totalcs"].ToString().Trim();
                            string strran = row["random"].ToString().Trim();

                            // Only drug rows can match here, because the title, caption, footer
                            // and separator rows all have an empty uf.
                            if (struf.Contains("皮试")) strname = strname + "(-)";
                            eDW.SetItemString(irow, "xmbm", strname);
                            eDW.SetItemString(irow, "uf", struf);
                            eDW.SetItemString(irow, "ul", strul);
                            eDW.SetItemString(irow, "jl", strjl);
                            eDW.SetItemString(irow, "pl", strpl);
                            eDW.SetItemString(irow, "zscs", strzscs);
                            eDW.SetItemString(irow, "random", strran);// 随机打印样式
                        }
                        // The printer name comes from the application's XML config. An empty value
                        // leaves the DataStore's default printer in place.
                        String strPrintName = Convert.ToString(jalmeDor.Pub.Utility.clsXmlReader.m_mthNodeKeyValue("Main.Printer.xunshiPatientPrinter", "PrinterName", jalmeDor.Pub.Utility.XmlConfig.APP_PATH, true));
                        if (strPrintName != "")
                        {
                            edsStore_GetData.PrintProperties.PrinterName = strPrintName;
                        }
                        // Preview and print both require at least one built row. Only preview mode
                        // shows a message when there are none.
                        if (intstatus == 2)
                        {
                            if (dtnew.Rows.Count > 0)
                            {
                                jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthShowPreviewDialog(edsStore_GetData);
                            }
                            else
                            {
                                MessageBox.Show("该病人没有注射单信息！");
                            }
                        }
                        else
                        {
                            if (dtnew.Rows.Count > 0)
                            {
                                edsStore_GetData.Print(false, false);
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // This table is filled only on the zjsy layout and is read only under the
                        // same condition.
                        DataTable dtAeryrecipeinvoice = new DataTable();
                        #region 校试卡
                        // The plain card is filled only when the hjalriria ID differs from this
                        // literal and the zjsy layout is not in use.
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR != "0000925" && HjalririaID != "1")
                        {

                            eDW.Modify("t_title.text='" + this.m_strHjalririaName + "'");
                            eDW.Modify("jzsj.text='" + objConn.m_strPrintDate + "'");
                            eDW.Modify("brkh.text='" + objConn.m_strCardID + "'");
                            eDW.Modify("xm.text='" + objConn.m_strPatientName + "'");
                            eDW.Modify("xb.text='" + objConn.m_strSex + "'");
                            eDW.Modify("nl.text='" + objConn.m_strAge + "'");
                            eDW.Modify("zzys.text='" + objConn.m_strDiagDrName + "'");
                            eDW.Modify("t_yszd.text='" + objConn.m_strdiagnose + "'");
                            // Both Modify calls are wrapped so that any exception they raise is
                            // swallowed and filling continues without those fields.
                            try
                            {
                                eDW.Modify("t_cellhpone.text='" + objConn.m_strCellphone + "'");
                            }
                            catch { }
                            try
                            {
                                eDW.Modify("t_homeaddress.text='" + objConn.m_strHomeaddress + "'");
                            }
                            catch { }
                            for (int i = 0; i < objConn.objinjectArr2.Count; i++)
                            {
                                jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO obj = objConn.objinjectArr2[i] as jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO;
                                { 
                                    // Details with m_intPuted equal to 1 write no row.
                                    if (obj.m_intPuted == 1)
                                    {
                                        //执行过的注射单，不在打印。

                                    }
                                    else
                                    {
                                        int irow = eDW.InsertRow(0);
                                        eDW.SetItemString(irow, "fh", obj.m_strRowNo);
                                        eDW.SetItemString(irow, "xmbm", obj.m_strChargeName);
                                        eDW.SetItemString(irow, "gg", obj.m_strSpec);
                                        eDW.SetItemString(irow, "ul", obj.m_strDosage);
                                        eDW.SetItemString(irow, "uf", obj.m_strUsage);
                                        eDW.SetItemString(irow, "pl", obj.m_strFrequency);
                                        eDW.SetItemString(irow, "ts", obj.m_strDays);
                                        eDW.SetItemString(irow, "zsl", obj.m_strCount);    //总数量
                                        eDW.SetItemString(irow, "sm", obj.m_strUsageDetail); //说明

                                        // zscs shows the day count with "天" appended, for example
                                        // "3" becomes "3天".
                                        eDW.SetItemString(irow, "zscs", obj.m_strDays+"天");
                                    }
                                }
                            }

                        }
                        #endregion
                        #region "血袖卡单体"
                        if (HjalririaID == "1")
                        {
                            // Loads the fee lines for the invoice; they are used for the
                            // treatment-fee text further down. lngRes is replaced here and is not
                            // checked again.
                            lngRes = m_objDomain.m_lngQueryRecipeInvde(objConn.m_strInvoiceno, out dtAeryrecipeinvoice);
                            // t_ps starts hidden and is made visible again only when a skin-test
                            // drug is found.
                            eDW2.Modify("t_ps.Visible=false");
                            // The two diagnoses are joined by a space and trimmed, so an empty
                            // second diagnosis leaves no trailing space.
                            eDW2.Modify("t_txtzd.text='" + (objConn.m_strdiagnose+" "+objConn.m_strdiagnose2).Trim() + "'");
                            eDW2.Modify("t_fph.text='"+ objConn.m_strInvoiceno + "'");
                        }
                        #endregion
                        #region 需示卡
                        eDW2.Modify("t_title.text='" + this.m_strHjalririaName + "'");
                        eDW2.Modify("jzsj.text='" + objConn.m_strPrintDate + "'");
                        eDW2.Modify("xm.text='" + objConn.m_strPatientName + "'");
                        eDW2.Modify("xb.text='" + objConn.m_strSex + "'");
                        eDW2.Modify("nl.text='" + objConn.m_strAge + "'");
                        eDW2.Modify("zzys.text='" + objConn.m_strDiagDrName + "'");
                        //增加卡号和诊断
                        eDW2.Modify("t_kh.text='" + objConn.m_strCardID + "'");
                        eDW2.Modify("t_zd.text='" + objConn.m_strdiagnose + "'");

                        // eDW3 gets the same header as eDW2, so both copies of the card print the
                        // same patient fields.
                        eDW3.Modify("t_title.text='" + this.m_strHjalririaName + "'");
                        eDW3.Modify("jzsj.text='" + objConn.m_strPrintDate + "'");
                        eDW3.Modify("xm.text='" + objConn.m_strPatientName + "'");
                        eDW3.Modify("xb.text='" + objConn.m_strSex + "'");
                        eDW3.Modify("nl.text='" + objConn.m_strAge + "'");
                        eDW3.Modify("zzys.text='" + objConn.m_strDiagDrName + "'");
                        eDW3.Modify("t_kh.text='" + objConn.m_strCardID + "'");
                        eDW3.Modify("t_zd.text='" + objConn.m_strdiagnose + "'");
                        if (HjalririaID == "1")
                        {
                            // The fee rows are filtered on typename_vchr '治疗费', and only the first
                            // match's tolfee_mny is shown. With no match the text reads 0.
                            DataView eDv = dtAeryrecipeinvoice.DefaultView;
                            eDv.RowFilter = "typename_vchr = '治疗费'";
                            if (eDv.Count > 0)
                                eDW2.Modify("t_zlf.text='治疗费:" + eDv.ToTable().Rows[0]["tolfee_mny"].ToString() + "'");
                            else
                                eDW2.Modify("t_zlf.text='治疗费:0'");
                        }
                        bool blq = false;
                        // The card rows come from objinjectArr6, not objinjectArr2. On the zjsy
                        // layout several columns are overwritten just below.
                        for (int i = 0; i < objConn.objinjectArr6.Count; i++)
                        {
                            jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO obj = objConn.objinjectArr6[i] as jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO;
                            int irow = eDW2.InsertRow(0);
                            eDW2.SetItemString(irow, "fh", obj.m_strRowNo);
                            eDW2.SetItemString(irow, "xmmc", ":" + obj.m_strChargeName);
                            eDW2.SetItemString(irow, "pl", obj.m_strFrequency);
                            eDW2.SetItemString(irow, "yl", obj.m_strDosage);  // 药用量
                            eDW2.SetItemString(irow, "gg", obj.m_strSpec);
                            eDW2.SetItemString(irow, "zsl", obj.m_strCount);    //总数量
                            eDW2.SetItemString(irow, "ts", obj.m_strDays + "天");  //天数
                            eDW2.SetItemString(irow, "yf", obj.m_strUsage);  //频率
                            
                            eDW2.SetItemString(irow, "sm", obj.m_strUsageDetail); //说明
                            eDW2.SetItemString(irow, "zscs", obj.m_strFreqTimes + "次");//总次数
                            //血袖卡单体
                            if (HjalririaID == "1")
                            {
                                // Names longer than 12 characters get a line break after the 12th
                                // character. A 15-character name prints as 12 characters, a
                                // newline, then the last 3.
                                string strxmmc = obj.m_strChargeName;
                                if (strxmmc.Length > 12)
                                {
                                    string txmmc = strxmmc.Substring(0, 12);
                                    strxmmc = txmmc + "\n" + strxmmc.Substring(12, strxmmc.Length - txmmc.Length);
                                }
                                eDW2.SetItemString(irow, "xmmc", strxmmc);
                                // On this layout yl shows the total count, zscs the usage
                                // description followed by "/", and yongl the dosage.
                                eDW2.SetItemString(irow, "yl", obj.m_strCount);  // 药量
                                eDW2.SetItemString(irow, "zscs", obj.m_strOPUsageDesc + "/");//频率
                                eDW2.SetItemString(irow, "ts", obj.m_strDays + "天");  //天数
                                eDW2.SetItemString(irow, "xxyf", obj.m_strUsageDetail); //说明
                                eDW2.SetItemString(irow, "yongl", obj.m_strDosage);

               //血袖卡需求设置 皮试药品需要出卡
                                if (obj.m_strUsage.Contains("皮试"))
                                {
                                    // blq becomes true if any drug's usage contains "皮试" and then
                                    // stays true.
                                    blq = true;
                                }
                            }
                            
                        }

                        // The second card gets the same objinjectArr6 items, each prefixed with
                        // its row number, for example "2:" followed by the name.
                        for (int i = 0; i < objConn.objinjectArr6.Count; i++)
                        {
                            jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO obj = objConn.objinjectArr6[i] as jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO;
                            int irow = eDW3.InsertRow(0);
                            eDW3.SetItemString(irow, "xmmc", obj.m_strRowNo + ":" + obj.m_strChargeName);
                            eDW3.SetItemString(irow, "pl", obj.m_strFrequency);
                            eDW3.SetItemString(irow, "yl", obj.m_strDosage);  // 药用量
                            eDW3.SetItemString(irow, "gg", obj.m_strSpec);
                            eDW3.SetItemString(irow, "zsl", obj.m_strCount);    //总数量
                            eDW3.SetItemString(irow, "ts", obj.m_strDays+"天");  //天数
                            eDW3.SetItemString(irow, "yf", obj.m_strUsage);  //频率
                            eDW3.SetItemString(irow, "sm", obj.m_strUsageDetail); //说明
                            
                            // Any drug with a non-empty day count above 1 sets the copy count to
                            // 2. For example "3" gives 2 copies, while "1" or an empty value
                            // leaves 1. Text that is not a number makes Convert.ToInt32 throw.
                            if(obj.m_strDays.Trim()!=string.Empty&&Convert.ToInt32(obj.m_strDays ) > 1)
                            {
                                intNumber = 2;
                            }
                            
                        }
                        //血袖卡需求设置 皮试药品需要出卡
                        if (HjalririaID == "1" & blq)
                        {
                            eDW2.Modify("t_ps.Visible=true");
                        }
                        #endregion
                        // Only the first DataStore gets the configured printer. edsStore_GetData2
                        // keeps its default printer.
                        String strPrintName = Convert.ToString(jalmeDor.Pub.Utility.clsXmlReader.m_mthNodeKeyValue("Main.Printer.xunshiPatientPrinter", "PrinterName", jalmeDor.Pub.Utility.XmlConfig.APP_PATH, true));
                        if (strPrintName != "")
                        {
                            edsStore_GetData.PrintProperties.PrinterName = strPrintName;
                        }
                        // Preview shows only edsStore_GetData, and only when there is at least one
                        // objinjectArr6 item. A strPrintXsk of "0" empties the card child first.
                        if (intstatus == 2)
                        {
                            if (objConn.objinjectArr6.Count > 0)
                            {
                                if (strPrintXsk == "0")
                                {
                                    eDW2.Reset();
                                }

                                jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthShowPreviewDialog(edsStore_GetData);
                            }
                            else
                            {
                                MessageBox.Show("该病人没有注射单信息！");
                            }
                        }
                        else
                        {
                            // In print mode the card child of the first DataStore is always
                            // emptied. The card is then printed only through edsStore_GetData2.
                            eDW2.Reset();
                            //打印校试卡
                            if (eDW.RowCount != 0)
                            {
                                // The first DataStore prints only if its list child has rows,
                                // which can be zero when every injection was already marked done.
                                edsStore_GetData.Print(false, false);
                            }
                            //打印需式卡
                            if (eDW3.RowCount != 0 && strPrintXsk != "0")
                            {
                                // Prints intNumber copies (1 or 2) of the second card. It is
                                // skipped when eDW3 has no rows or strPrintXsk is "0".
                                for (int i = 0; i < intNumber; i++)
                                {
                                    edsStore_GetData2.Print(false, false);
                                }
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    // As in the fixed branch, only preview mode tells the user there is no
                    // injection data.
                    if (intstatus == 2)
                    {
                        jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "该病人没有注射单信息！");
                    }
                }
                #endregion
            }
        }
        #endregion
    }
}
