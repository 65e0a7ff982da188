/*
 * Builds and prints outpatient injection sheets for one outpatient ID using Sybase DataWindow
 * DataStores, either in a preview dialog (intstatus 2) or straight to the printer. m_mthPrintQF is
 * the entry point: it first picks a handler from the viewer's m_intCustom flag and system setting
 * 0219, handing off to m_mthPrintQF_HY, m_mthPrintInjectGXTL or m_mthPrintInjectJYYL, and
 * otherwise fills the default layout itself. Each path asks m_objDomain for a header VO plus
 * detail lists, writes header text into named child reports through Modify, and appends one row
 * per detail. Settings 1320, 1322 and the one keyed by strIsNbylHjalriRiaConfigId then choose
 * between the merged, grouped and per-drug layouts and decide which reports are printed.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;

using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;

using Sybase.DataWindow;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    public partial class clsCtl_OPMedStoreWin : clsController_Base
    {
        /// <summary>
        /// 特殊格式注射单打印
        /// </summary>
        /// <param name="strOutID"></param>
        /// <param name="intstatus"></param>
        private void m_mthPrintInjectGXTL(string strOutID, int intstatus)
        {
            // The out lists and objPrint are filled only by the domain call below. Of the three
            // lists, this method reads only list_1, and only to decide whether anything should be
            // printed.
            ArrayList list_0, list_1, list_2;
            clsOutpatientPrintRecipe_VO objPrint;



            long lngRes = -1;
            // A result greater than zero counts as success. The current hospital's enum value is
            // passed through, so the domain layer can return hospital-specific data.
            lngRes = m_objDomain.m_lngGetGXTLInjectPrintData(strOutID, out list_0, out list_1, out list_2, out objPrint, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            // A sheet is built when the query succeeded and there are injection details
            // (objinjectArr2) or list_1 entries. Only objinjectArr2 fills rows, so data that
            // exists only in list_1 gives a sheet with a header and no rows.
            if (lngRes > 0 && (objPrint.objinjectArr2.Count > 0 || list_1.Count > 0))
            {
                string strHjalririaName = string.Empty;

                DataWindowChild dwc_0;
                DataStore dws = new DataStore();
                // The library path is looked up by the "opd.pharmacy" key and set before
                // DataWindowObject, which names the report to load from those libraries.
                dws.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                dws.DataWindowObject = "t_opinjectionandxunshika_gxtl";
                //还是固定好
                dwc_0 = dws.GetChild("dw_1");
                // Each Modify call sets the text of one static text object in the child. The value
                // is placed between single quotes inside the DataWindow syntax string.
                // m_strHjalririaName is a field of this class that is set elsewhere.
                dwc_0.Modify("t_title.text='" + m_strHjalririaName + "'");
                // The print date string is parsed and reduced to a yyyy-MM-dd date. Text that
                // Convert.ToDateTime can't parse throws a FormatException, and then nothing is
                // printed.
                dwc_0.Modify("jzsj.text='" + Convert.ToDateTime(objPrint.m_strPrintDate).ToString("yyyy-MM-dd") + "'");
                dwc_0.Modify("brkh.text='" + objPrint.m_strCardID + "'");
                dwc_0.Modify("xm.text='" + objPrint.m_strPatientName + "'");
                dwc_0.Modify("xb.text='" + objPrint.m_strSex + "'");
                dwc_0.Modify("nl.text='" + objPrint.m_strAge + "'");
                dwc_0.Modify("zzys.text='" + objPrint.m_strDiagDrName + "'");
                dwc_0.Modify("t_yszd.text='" + objPrint.m_strdiagnose + "'");

                // Walks every injection detail in list order. Each entry is cast to
                // clsOutpatientPrintRecipeDetail_VO with "as", so its fields are read straight
                // away.
                for (int intdw_0 = 0; intdw_0 < objPrint.objinjectArr2.Count; intdw_0++)
                {
                    clsOutpatientPrintRecipeDetail_VO objdw_0 = objPrint.objinjectArr2[intdw_0] as clsOutpatientPrintRecipeDetail_VO;
                   
                    // InsertRow(0) appends a row after the last existing one and returns that
                    // row's number. The rows therefore print in the same order as objinjectArr2.
                    int intdw_NowRow_0 = dwc_0.InsertRow(0);
                    dwc_0.SetItemString(intdw_NowRow_0, "fh", objdw_0.m_strRowNo);
                    dwc_0.SetItemString(intdw_NowRow_0, "xmbm", objdw_0.m_strChargeName);
                    dwc_0.SetItemString(intdw_NowRow_0, "gg", objdw_0.m_strSpec);
                    dwc_0.SetItemString(intdw_NowRow_0, "ul", objdw_0.m_strDosage);
                    dwc_0.SetItemString(intdw_NowRow_0, "uf", objdw_0.m_strUsage);
                    dwc_0.SetItemString(intdw_NowRow_0, "pl", objdw_0.m_strFrequency);
                    dwc_0.SetItemString(intdw_NowRow_0, "ts", objdw_0.m_strDays);
                    dwc_0.SetItemString(intdw_NowRow_0, "zsl", objdw_0.m_strCount);
                    // The zscs column shows m_strFreqTimes with the suffix 天 ("day") appended. For
                    // example, "2" prints as "2天".
                    dwc_0.SetItemString(intdw_NowRow_0, "zscs", objdw_0.m_strFreqTimes + "天");
                   
                    // Two different descriptions go into two columns: usagedetail takes the
                    // outpatient usage description and sm takes the usage detail text.
                    dwc_0.SetItemString(intdw_NowRow_0, "usagedetail", objdw_0.m_strOPUsageDesc);
                  
                    dwc_0.SetItemString(intdw_NowRow_0, "sm", objdw_0.m_strUsageDetail);
                }

                // intstatus 2 opens the preview dialog on the whole DataStore. Any other value
                // prints without a preview.
                if (intstatus == 2)
                {
                    clsOpdPublic.m_mthShowPreviewDialog(dws);
                }
                else
                {
                   
                    // Sends the composite report, with its filled child, straight to the printer.
                    dws.Print(false, false);
                  
                }
            }
            else
            {
                // When there is no data, only preview mode tells the user. The message box is
                // anchored to the viewer's medicine-detail list, and direct printing ends
                // silently.
                if (intstatus == 2)
                {
                    clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "该病人没有注射单信息！");
                }
            }
        }

        /// <summary>
        /// Public entry point for printing a patient's injection sheet. intstatus 2 means preview,
        /// and any other value prints directly. Exactly one of four routes runs, in the order of
        /// the checks below.
        /// </summary>
        public void m_mthPrintQF(string strOutID, int intstatus)
        {
           
            // Setting 1322 is read for the current hospital ID. It only affects the extended
            // default layout: "0" clears dwc_1 before preview and stops the separate
            // dw_dwrecipeInface report from printing.
            string strMerge = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1322", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);



            DataWindowChild dwc_0;
            DataWindowChild dwc_1;

            DataStore dws;
            ArrayList list_0, list_1, list_2;
            clsOutpatientPrintRecipe_VO objPrint;
            long lngRes;
            int i;
            clsOutpatientPrintRecipeDetail_VO obj;

            int intdw_NowRow_0;
            int intdw_NowRow_1;

            int intcount;


            // dwc_2 is taken from the second DataStore dw_dwrecipeInface, not from dws, so its
            // rows are printed as a separate job.
            DataWindowChild dwc_2;//寄药清单



            // The viewer's custom flag wins over setting 0219. Setting 0219 is read for the
            // current hospital ID: "1" and "2" choose the two special sheet handlers, and any
            // other value falls through to the default layouts.
            if (m_objViewer.m_intCustom == 1)
            {
                m_mthPrintQF_HY(strOutID, intstatus);

            }
			else if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0219", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                m_mthPrintInjectGXTL(strOutID, intstatus);
            }
            else if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0219", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2")
            {
                m_mthPrintInjectJYYL(strOutID, intstatus);
            }
            else
            {
                // A trimmed m_strXskStyle of "0" selects the simple two-part sheet. Any other
                // value selects the extended layout further down.
                if (m_objViewer.m_strXskStyle.Trim() == "0")
                {
                    dws = new DataStore();
                    // This path uses the static library lookup, while the extended path below uses
                    // the dynamic lookup, which also takes the report name.
                    dws.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                    dws.DataWindowObject = "t_opinjectionandxunshika";

                    lngRes = -1;

                    dwc_0 = dws.GetChild("dw_1");
                    dwc_1 = dws.GetChild("dw_2");

                    // Same result convention as the special handlers: a value above zero is
                    // success, and objPrint carries the header fields and detail lists.
                    lngRes = this.m_objDomain.m_lngGetInjectPrintData(strOutID, out list_0, out list_1, out list_2, out objPrint, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    if (lngRes > 0 && (objPrint.objinjectArr2.Count > 0 || list_1.Count > 0))
                    {
                        dwc_0.Modify("t_title.text='" + m_strHjalririaName + "'");
                        dwc_0.Modify("jzsj.text='" + objPrint.m_strPrintDate + "'");
                        dwc_0.Modify("brkh.text='" + objPrint.m_strCardID + "'");
                        dwc_0.Modify("xm.text='" + objPrint.m_strPatientName + "'");
                        dwc_0.Modify("xb.text='" + objPrint.m_strSex + "'");
                        dwc_0.Modify("nl.text='" + objPrint.m_strAge + "'");
                        dwc_0.Modify("zzys.text='" + objPrint.m_strDiagDrName + "'");
                        dwc_0.Modify("t_yszd.text='" + objPrint.m_strdiagnose + "'");

                        // dwc_0 gets one appended row per entry of objinjectArr2, with the same
                        // columns as the special sheet but without zscs, usagedetail or sm.
                        for (i = 0; i < objPrint.objinjectArr2.Count; i++)
                        {
                            obj = objPrint.objinjectArr2[i] as clsOutpatientPrintRecipeDetail_VO;

                            intdw_NowRow_0 = dwc_0.InsertRow(0);
                            dwc_0.SetItemString(intdw_NowRow_0, "fh", obj.m_strRowNo);
                            dwc_0.SetItemString(intdw_NowRow_0, "xmbm", obj.m_strChargeName);
                            dwc_0.SetItemString(intdw_NowRow_0, "gg", obj.m_strSpec);
                            dwc_0.SetItemString(intdw_NowRow_0, "ul", obj.m_strDosage);
                            dwc_0.SetItemString(intdw_NowRow_0, "uf", obj.m_strUsage);
                            dwc_0.SetItemString(intdw_NowRow_0, "pl", obj.m_strFrequency);
                            dwc_0.SetItemString(intdw_NowRow_0, "ts", obj.m_strDays);
                            dwc_0.SetItemString(intdw_NowRow_0, "zsl", obj.m_strCount);
                        }

                        // The second child dw_2 repeats most of the header without the card number
                        // or diagnosis.
                        dwc_1.Modify("t_title.text='" + m_strHjalririaName + "'");
                        dwc_1.Modify("jzsj.text='" + objPrint.m_strPrintDate + "'");
                        dwc_1.Modify("xm.text='" + objPrint.m_strPatientName + "'");
                        dwc_1.Modify("xb.text='" + objPrint.m_strSex + "'");
                        dwc_1.Modify("nl.text='" + objPrint.m_strAge + "'");
                        dwc_1.Modify("zzys.text='" + objPrint.m_strDiagDrName + "'");
                        // list_1 sets the loop count, but each item name is read from list_2 at
                        // the same index. list_2 must therefore hold at least list_1.Count
                        // entries, or indexing it throws.
                        for (i = 0; i < list_1.Count; i++)
                        {
                            intdw_NowRow_1 = dwc_1.InsertRow(0);
                            dwc_1.SetItemString(intdw_NowRow_1, "xmmc", list_2[i].ToString());
                        }

                        // The preview or print covers both children, because they belong to the
                        // same DataStore.
                        if (intstatus == 2)
                        {
                            clsOpdPublic.m_mthShowPreviewDialog(dws);
                        }
                        else
                        {
                            dws.Print(false, false);
                        }
                    }
                    else
                    {
                        // As in the special handler, an empty result is reported only in preview
                        // mode.
                        if (intstatus == 2)
                        {
                            clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "该病人没有注射单信息！");
                        }
                    }
                }
                else
                {
                    // intcount is the number of copies of dw_dwrecipeInface printed later. It
                    // starts at 1 and becomes 2 once any detail has more than one day.
                    intcount = 1;
                    dws = new DataStore();
                    // The dynamic library lookup takes both the area key and the report name.
                    dws.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.pharmacy", "t_opinjectionandxunshika");
                    dws.DataWindowObject = "t_opinjectionandxunshika";

                    dwc_0 = dws.GetChild("dw_1");
                    dwc_1 = dws.GetChild("dw_2");
                    // Setting 1320 "1" switches dws to the t_opinjectionandxunshika_zjsy object.
                    // The child handles are fetched again afterwards, so that dwc_0 is dw_1 and
                    // dwc_1 is dw_3 of the newly loaded object.
                    string _Mergedata = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1320", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (_Mergedata == "1")
                    {
                        dws.DataWindowObject = "t_opinjectionandxunshika_zjsy";
                        dwc_0 = dws.GetChild("dw_1");
                        dwc_1 = dws.GetChild("dw_3");
                    }


                    // A second, independent DataStore on the base object. Only its dw_2 child
                    // (dwc_2) is filled, and it is printed separately from dws.
                    DataStore dw_dwrecipeInface = new DataStore();
                    dw_dwrecipeInface.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.pharmacy", "t_opinjectionandxunshika");
                    dw_dwrecipeInface.DataWindowObject = "t_opinjectionandxunshika";

                    lngRes = -1;
                    dwc_2 = dw_dwrecipeInface.GetChild("dw_2");
                    // Same data query as the simple layout. From here on, the detail rows come
                    // mostly from objinjectArr6.
                    lngRes = this.m_objDomain.m_lngGetInjectPrintData(strOutID, out list_0, out list_1, out list_2, out objPrint, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    if (lngRes > 0 && (objPrint.objinjectArr2.Count > 0 || list_1.Count > 0))
                    {
                        // When this hjalriria flag is on, the grouped layout on child dw_3 of dws
                        // is filled instead of the per-drug sheets.
                        bool blnNbylFlag = clsGlobalParameterSettingTool.s_strGetSysSettingValue(strIsNbylHjalriRiaConfigId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
                        if (blnNbylFlag)
                        {
                            DataStore dw_dwrecipeInface1 = new DataStore();
                            dw_dwrecipeInface1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.pharmacy","t_opinjectionandxunshika");
                            dw_dwrecipeInface1.DataWindowObject = "t_opinjectionandxunshika";
                            // In the grouped layout, dwc_0 points at the dw_3 child of dws. This
                            // child gets a header with recipe ID, card, patient, print time and
                            // the names of the staff involved.
                            dwc_0 = dws.GetChild("dw_3");
                            dwc_0.Modify("t_cfh.text='" + objPrint.m_strRecipeID + "'");
                            dwc_0.Modify("brkh.text='" + objPrint.m_strCardID + "'");
                            dwc_0.Modify("xm.text='" + objPrint.m_strPatientName + "'");
                            dwc_0.Modify("xb.text='" + objPrint.m_strSex + "'");
                            dwc_0.Modify("nl.text='" + objPrint.m_strAge + "'");
                            // The print time is the local clock at the moment of printing, not the
                            // stored print date.
                            dwc_0.Modify("t_printdt.text='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                            dwc_0.Modify("t_fyid.text='" + objPrint.m_strSendEmpName + "'");
                            dwc_0.Modify("t_pyid.text='" + objPrint.strDosageName + "'");
                            dwc_0.Modify("t_ysid.text='" + objPrint.m_strDiagDrName + "'");
                            // dtb holds one flat string row per detail of objinjectArr6. It is
                            // only a source for the Select filters that group the drugs below.
                            DataTable dtb = new DataTable();
                            dtb.Columns.Add("itemname_vchr", Type.GetType("System.String"));
                            dtb.Columns.Add("pl", Type.GetType("System.String"));
                            dtb.Columns.Add("ul", Type.GetType("System.String"));
                            dtb.Columns.Add("uf", Type.GetType("System.String"));
                            dtb.Columns.Add("jl", Type.GetType("System.String"));
                            dtb.Columns.Add("days", Type.GetType("System.String"));
                            dtb.Columns.Add("fh", Type.GetType("System.String"));
                            dtb.Columns.Add("totalcs", Type.GetType("System.String"));
                            dtb.Columns.Add("random", Type.GetType("System.String"));
                            string infoSF = string.Empty;
                            // Looks up the operator for this recipe ID. Whatever comes back in
                            // infoSF is written into the t_sfid header text.
                            m_objDomain.m_lngQueryOutpatientrecipeinvOprEmpId(objPrint.m_strRecipeID, out infoSF);
                            dwc_0.Modify("t_sfid.text='" + infoSF + "'");


                            // Collects one filter expression per distinct combination of usage
                            // description (pl), usage (uf) and frequency times (totalcs), in the
                            // order each combination first appears.
                            List<string> greoupinfo = new List<string>();
                            for (int intdw_0 = 0; intdw_0 < objPrint.objinjectArr6.Count; intdw_0++)
                            {
                                clsOutpatientPrintRecipeDetail_VO objdetailinfo = objPrint.objinjectArr6[intdw_0] as clsOutpatientPrintRecipeDetail_VO;
                                string itename = objdetailinfo.m_strChargeName;
                                string usage = objdetailinfo.m_strUsage;
                                string opusage = objdetailinfo.m_strOPUsageDesc;
                                string freq = objdetailinfo.m_strFreqTimes;
                                string unit = objdetailinfo.m_strUnit;
                                string oufreq = objdetailinfo.m_strOPFreqDesc;
                                string days = objdetailinfo.m_strDays;
                                string dosage = objdetailinfo.m_strDosage;
                                string basicdosage = objdetailinfo.m_strBasicDosage;
                                string rowno = objdetailinfo.m_strRowNo;

                                // Example: usage description "qd", usage "iv" and frequency times
                                // "1" give pl='qd' and uf='iv' and totalcs='1'. Single quotes
                                // inside a value are doubled, so the value stays inside its
                                // DataTable.Select string literal.
                                string tmpkey = string.Format("pl='{0}' and uf='{1}' and totalcs='{2}'",
                                    opusage == null ? null : opusage.Replace("'", "''"),
                                    usage == null ? null : usage.Replace("'", "''"),
                                    freq == null ? null : freq.Replace("'", "''"));
                                // Adding a key only when it is new gives one group per
                                // combination. The group order follows the first detail that used
                                // it.
                                if (!greoupinfo.Contains(tmpkey))
                                    greoupinfo.Add(tmpkey);

                                DataRow dr = dtb.NewRow();
                                dr["itemname_vchr"] = itename;
                                dr["pl"] = opusage;
                                dr["ul"] = dosage;
                                dr["uf"] = usage;
                                dr["jl"] = basicdosage;
                                dr["days"] = days;
                                dr["fh"] = rowno;
                                dr["totalcs"] = freq;
                                // random is left empty in dtb and is only filled in the output
                                // rows built below.
                                dr["random"] = "";
                                dtb.Rows.Add(dr);
                            }
                            // dtt is the output table, with the same columns as dtb. Its rows are
                            // built in final print order: a title, a caption, the drug rows and a
                            // footer for each group.
                            DataTable dtt = new DataTable();
                            dtt.Columns.Add("itemname_vchr", Type.GetType("System.String"));
                            dtt.Columns.Add("pl", Type.GetType("System.String"));
                            dtt.Columns.Add("ul", Type.GetType("System.String"));
                            dtt.Columns.Add("uf", Type.GetType("System.String"));
                            dtt.Columns.Add("jl", Type.GetType("System.String"));
                            dtt.Columns.Add("days", Type.GetType("System.String"));
                            dtt.Columns.Add("fh", Type.GetType("System.String"));
                            dtt.Columns.Add("totalcs", Type.GetType("System.String"));
                            dtt.Columns.Add("random", Type.GetType("System.String"));
                            if (greoupinfo.Count > 0)
                            {
                                int num = 0;
                                // One Random instance serves all groups. Each group draws one
                                // number and stamps it on every row it adds, so all rows of a
                                // group share the same value in the random column.
                                Random rnd = new Random();
                                foreach (string ss in greoupinfo)
                                {
                                    num++;
                                    // dtb.Select returns the rows that match this group's key in
                                    // dtb order, and ToDataTable turns them into a table. A key
                                    // with no match adds nothing.
                                    DataTable itemds = ToDataTable(dtb.Select(ss));
                                    if (itemds.Rows.Count > 0)
                                    {
                                        // The group's usage, usage description, days and row
                                        // number are all read from its first matching row.
                                        string usage = itemds.Rows[0]["uf"].ToString().Trim();
                                        string opufreq = itemds.Rows[0]["pl"].ToString().Trim();
                                        string days = itemds.Rows[0]["days"].ToString().Trim();
                                        string fh = itemds.Rows[0]["fh"].ToString().Trim();
                                        string random = rnd.Next().ToString();
                                        // If the first row has no row number, the 1-based group
                                        // counter is used instead. For example, the third group
                                        // then gets the title 组方3.
                                        if (String.IsNullOrEmpty(fh))
                                            fh = num.ToString();
                                        DataRow drnew = dtt.NewRow();
                                        // Title row for the group: 组方 plus the row number in the
                                        // name column, with the group's usage placed in the jl
                                        // column.
                                        drnew["itemname_vchr"] = "组方" + fh;
                                        drnew["pl"] = "";
                                        drnew["ul"] = "";
                                        drnew["uf"] = "";
                                        drnew["jl"] = usage;
                                        drnew["totalcs"] = "";
                                        drnew["random"] = random;
                                        dtt.Rows.Add(drnew);

                                        // Caption row: a drug-name label in the name column, 剂量 in
                                        // jl and 用量 in ul, lined up above the drug rows.
                                        drnew = dtt.NewRow();
                                        drnew["itemname_vchr"] = ".            药名";
                                        drnew["pl"] = "";
                                        drnew["jl"] = "剂量";
                                        drnew["uf"] = "";
                                        drnew["ul"] = "用量";
                                        drnew["totalcs"] = "";
                                        drnew["random"] = random;
                                        dtt.Rows.Add(drnew);
                                        // One row per drug in the group, with trimmed values. The
                                        // days and fh columns are not carried over.
                                        foreach (DataRow dr in itemds.Rows)
                                        {
                                            drnew = dtt.NewRow();
                                            drnew["itemname_vchr"] = dr["itemname_vchr"].ToString().Trim();
                                            drnew["pl"] = dr["pl"].ToString().Trim();
                                            drnew["ul"] = dr["ul"].ToString().Trim();
                                            drnew["uf"] = dr["uf"].ToString().Trim();
                                            drnew["jl"] = dr["jl"].ToString().Trim();
                                            drnew["totalcs"] = dr["totalcs"].ToString().Trim();
                                            drnew["random"] = random;
                                            dtt.Rows.Add(drnew);
                                        }

                                        drnew = dtt.NewRow();
                                        // Footer row: the usage description followed by the total
                                        // days. For example, "qd" with days "3" gives "qd
                                        // 共3天".
                                        drnew["itemname_vchr"] = opufreq + "       共" + days + "天";
                                        drnew["pl"] = "";
                                        drnew["ul"] = "";
                                        drnew["uf"] = "";
                                        drnew["jl"] = "";
                                        drnew["totalcs"] = "";
                                        drnew["random"] = random;
                                        dtt.Rows.Add(drnew);
                                        // A dashed separator follows each group, including the
                                        // last one, but only when there are at least two groups.
                                        if (greoupinfo.Count > 1)
                                        {
                                            drnew = dtt.NewRow();
                                            drnew["itemname_vchr"] = "---------------------------------------------------------------------------------------------------";
                                            drnew["pl"] = "";
                                            drnew["ul"] = "";
                                            drnew["uf"] = "";
                                            drnew["jl"] = "";
                                            drnew["totalcs"] = "";
                                            drnew["random"] = random;
                                            dtt.Rows.Add(drnew);
                                        }
                                    }
                                }
                            }
                            // Every row of dtt is appended to dw_3 in order. Title, caption,
                            // footer and separator rows pass through like drug rows, with empty
                            // usage.
                            foreach (DataRow dr in dtt.Rows)
                            {
                                int rd = dwc_0.InsertRow(0);
                                string itename = dr["itemname_vchr"].ToString().Trim();
                                string usage = dr["uf"].ToString().Trim();
                                string opufreq = dr["pl"].ToString().Trim();
                                string dosage = dr["ul"].ToString().Trim();
                                string basicdosage = dr["jl"].ToString().Trim();
                                string totalcs = dr["totalcs"].ToString().Trim();
                                string random = dr["random"].ToString().Trim();
                                // A usage containing 皮试 (skin test) adds "(-)" to the printed
                                // name. Only drug rows can match, because the other rows have an
                                // empty usage.
                                if (usage.Contains("皮试"))
                                    itename += "(-)";
                                dwc_0.SetItemString(rd, "xmbm", itename);
                                dwc_0.SetItemString(rd, "uf", usage);
                                dwc_0.SetItemString(rd, "ul", dosage);
                                dwc_0.SetItemString(rd, "jl", basicdosage);
                                dwc_0.SetItemString(rd, "pl", opufreq);
                                dwc_0.SetItemString(rd, "zscs", totalcs);
                                dwc_0.SetItemString(rd, "random", random);
                            }
                            // The printer name is read from the local XML configuration.
                            // Convert.ToString turns a null result into an empty string, and an
                            // empty name keeps the DataStore's default printer.
                            string tmpprinter = Convert.ToString(jalmeDor.Pub.Utility.clsXmlReader.m_mthNodeKeyValue("Main.Printer.xunshiPatientPrinter", "PrinterName"));
                            if (tmpprinter != "")
                            {
                                dws.PrintProperties.PrinterName = tmpprinter;
                            }
                            // In preview mode, an empty grouped table shows a plain message box
                            // instead of the preview. In print mode, an empty table simply prints
                            // nothing.
                            if (intstatus == 2)
                            {
                                if (dtt.Rows.Count > 0)
                                {
                                    clsOpdPublic.m_mthShowPreviewDialog(dws);
                                }
                                else
                                {
                                    MessageBox.Show("该病人没有注射单信息！");
                                }
                            }
                            else
                            {
                                if (dtt.Rows.Count > 0)
                                {
                                    dws.Print(false, false);
                                }
                            }
                        }
                        else
                        {
                            // dtb stays empty unless merge mode fills it below from the invoice
                            // details.
                            DataTable dtb = new DataTable();
                            // For hjalriria ID 0000925, or when setting 1320 is on, the first sheet
                            // gets no header and no rows. Printing then skips it, because its
                            // RowCount stays 0.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR != "0000925" && _Mergedata != "1")
                            {
                                dwc_0.Modify("t_title.text='" + m_strHjalririaName + "'");
                                dwc_0.Modify("jzsj.text='" + objPrint.m_strPrintDate + "'");
                                dwc_0.Modify("brkh.text='" + objPrint.m_strCardID + "'");
                                dwc_0.Modify("xm.text='" + objPrint.m_strPatientName + "'");
                                dwc_0.Modify("xb.text='" + objPrint.m_strSex + "'");
                                dwc_0.Modify("nl.text='" + objPrint.m_strAge + "'");
                                dwc_0.Modify("zzys.text='" + objPrint.m_strDiagDrName + "'");
                                dwc_0.Modify("t_yszd.text='" + objPrint.m_strdiagnose + "'");
                                // Any exception from setting the phone or address text is
                                // swallowed, so the rest of the header and the rows are still
                                // filled.
                                try
                                {
                                    dwc_0.Modify("t_cellhpone.text='" + objPrint.m_strCellphone + "'");
                                }
                                catch
                                {

                                }
                                try
                                {
                                    dwc_0.Modify("t_homeaddress.text='" + objPrint.m_strHomeaddress + "'");
                                }
                                catch
                                {

                                }
                                for (int i1 = 0; i1 < objPrint.objinjectArr2.Count; i1++)
                                {
                                    clsOutpatientPrintRecipeDetail_VO objPrintDetail = objPrint.objinjectArr2[i1] as clsOutpatientPrintRecipeDetail_VO;
                                    // Details marked m_intPuted == 1 are left off this first sheet
                                    // only. The loops further down read objinjectArr6 and skip
                                    // nothing.
                                    if (objPrintDetail.m_intPuted == 1)
                                    {
                                        continue;
                                    }

                                    intdw_NowRow_0 = dwc_0.InsertRow(0);
                                    dwc_0.SetItemString(intdw_NowRow_0, "fh", objPrintDetail.m_strRowNo);
                                    dwc_0.SetItemString(intdw_NowRow_0, "xmbm", objPrintDetail.m_strChargeName);
                                    dwc_0.SetItemString(intdw_NowRow_0, "gg", objPrintDetail.m_strSpec);
                                    dwc_0.SetItemString(intdw_NowRow_0, "ul", objPrintDetail.m_strDosage);
                                    dwc_0.SetItemString(intdw_NowRow_0, "uf", objPrintDetail.m_strUsage);
                                    dwc_0.SetItemString(intdw_NowRow_0, "pl", objPrintDetail.m_strFrequency);
                                    dwc_0.SetItemString(intdw_NowRow_0, "ts", objPrintDetail.m_strDays);
                                    dwc_0.SetItemString(intdw_NowRow_0, "zsl", objPrintDetail.m_strCount);
                                    dwc_0.SetItemString(intdw_NowRow_0, "sm", objPrintDetail.m_strUsageDetail);
                                    // Here zscs shows the number of days followed by 天.
                                    dwc_0.SetItemString(intdw_NowRow_0, "zscs", objPrintDetail.m_strDays + "天");
                                }
                            }
                            // Merge mode fetches the invoice's fee lines, hides t_ps for now and
                            // shows both diagnoses joined by a space. For example, "A" and "" give
                            // "A" after Trim.
                            if (_Mergedata == "1")
                            {
                                lngRes = m_objDomain.m_lngQueryRecipeInvde(objPrint.m_strInvoiceno, out dtb);
                                dwc_1.Modify("t_ps.Visible=false");
                                dwc_1.Modify("t_txtzd.text='" + (objPrint.m_strdiagnose + " " + objPrint.m_strdiagnose2).Trim() + "'");
                                dwc_1.Modify("t_fph.text='" + objPrint.m_strInvoiceno + "'");
                            }

                            dwc_1.Modify("t_title.text='" + m_strHjalririaName + "'");
                            dwc_1.Modify("jzsj.text='" + objPrint.m_strPrintDate + "'");
                            dwc_1.Modify("xm.text='" + objPrint.m_strPatientName + "'");
                            dwc_1.Modify("xb.text='" + objPrint.m_strSex + "'");
                            dwc_1.Modify("nl.text='" + objPrint.m_strAge + "'");
                            dwc_1.Modify("zzys.text='" + objPrint.m_strDiagDrName + "'");
                            dwc_1.Modify("t_kh.text='" + objPrint.m_strCardID + "'");
                            dwc_1.Modify("t_zd.text='" + objPrint.m_strdiagnose + "'");

                            // The transfer list header (dwc_2) repeats the header of dwc_1, but in
                            // the separate DataStore.
                            dwc_2.Modify("t_title.text='" + m_strHjalririaName + "'");
                            dwc_2.Modify("jzsj.text='" + objPrint.m_strPrintDate + "'");
                            dwc_2.Modify("xm.text='" + objPrint.m_strPatientName + "'");
                            dwc_2.Modify("xb.text='" + objPrint.m_strSex + "'");
                            dwc_2.Modify("nl.text='" + objPrint.m_strAge + "'");
                            dwc_2.Modify("zzys.text='" + objPrint.m_strDiagDrName + "'");
                            dwc_2.Modify("t_kh.text='" + objPrint.m_strCardID + "'");
                            dwc_2.Modify("t_zd.text='" + objPrint.m_strdiagnose + "'");
                            // The first fee line of type 治疗费 (treatment fee) supplies the amount.
                            // If there is none, the text shows 0.
                            if (_Mergedata == "1")
                            {
                                DataView dv = dtb.DefaultView;
                                dv.RowFilter = "typename_vchr = '治疗费'";
                                if (dv.Count > 0)
                                    dwc_1.Modify("t_zlf.text='治疗费:" + dv.ToTable().Rows[0]["tolfee_mny"].ToString() + "'");
                                else
                                    dwc_1.Modify("t_zlf.text='治疗费:0'");
                            }

                            // pcfalg becomes true when any detail's usage contains 皮试 in merge
                            // mode. It later makes t_ps visible again.
                            bool pcfalg = false;
                            for (int i1 = 0; i1 < objPrint.objinjectArr6.Count; i1++)
                            {
                                clsOutpatientPrintRecipeDetail_VO objPrintDetail = objPrint.objinjectArr6[i1] as clsOutpatientPrintRecipeDetail_VO;

                                intdw_NowRow_1 = dwc_1.InsertRow(0);
                                dwc_1.SetItemString(intdw_NowRow_1, "fh", objPrintDetail.m_strRowNo);
                                // The row number goes into fh, and the name is prefixed with ":".
                                dwc_1.SetItemString(intdw_NowRow_1, "xmmc", ":" + objPrintDetail.m_strChargeName);
                                dwc_1.SetItemString(intdw_NowRow_1, "pl", objPrintDetail.m_strFrequency);
                                dwc_1.SetItemString(intdw_NowRow_1, "yl", objPrintDetail.m_strDosage);
                                dwc_1.SetItemString(intdw_NowRow_1, "gg", objPrintDetail.m_strSpec);
                                dwc_1.SetItemString(intdw_NowRow_1, "zsl", objPrintDetail.m_strCount);
                                dwc_1.SetItemString(intdw_NowRow_1, "ts", objPrintDetail.m_strDays + "天");
                                dwc_1.SetItemString(intdw_NowRow_1, "yf", objPrintDetail.m_strUsage);
                                dwc_1.SetItemString(intdw_NowRow_1, "sm", objPrintDetail.m_strUsageDetail);
                                // Here zscs shows frequency times with 次 ("times") appended. Merge
                                // mode overwrites it just below.
                                dwc_1.SetItemString(intdw_NowRow_1, "zscs", objPrintDetail.m_strFreqTimes + "次");
                                // Merge mode overwrites several columns of the row just added. The
                                // quantity moves into yl, the dosage goes to yongl and zscs shows
                                // the usage description followed by "/".
                                if (_Mergedata == "1")
                                {
                                    string itename = objPrintDetail.m_strChargeName;
                                    // Names longer than 12 characters are split by a line break
                                    // after the 12th character. For example, a 15-character name
                                    // prints as 12 characters, a newline, then the last 3.
                                    if (itename.Length > 12)
                                    {
                                        string ss = itename.Substring(0, 12);
                                        itename = ss + "\n" + itename.Substring(12, itename.Length - ss.Length);
                                    }
                                    dwc_1.SetItemString(intdw_NowRow_1, "xmmc", itename);
                                    dwc_1.SetItemString(intdw_NowRow_1, "yl", objPrintDetail.m_strCount);
                                    dwc_1.SetItemString(intdw_NowRow_1, "zscs", objPrintDetail.m_strOPUsageDesc + "/");
                                    dwc_1.SetItemString(intdw_NowRow_1, "ts", objPrintDetail.m_strDays + "天");
                                    dwc_1.SetItemString(intdw_NowRow_1, "xxyf", objPrintDetail.m_strUsageDetail);
                                    dwc_1.SetItemString(intdw_NowRow_1, "yongl", objPrintDetail.m_strDosage);
                                    if (objPrintDetail.m_strUsage.Contains("皮试"))
                                    {
                                        pcfalg = true;
                                    }
                                }
                            }
                            //这里也是特殊化了,处理了用药时间
                            for (int i1 = 0; i1 < objPrint.objinjectArr6.Count; i1++)
                            {
                                clsOutpatientPrintRecipeDetail_VO objPrintDetail = objPrint.objinjectArr6[i1] as clsOutpatientPrintRecipeDetail_VO;

                                intdw_NowRow_0 = dwc_2.InsertRow(0);
                                // Each transfer-list row joins the row number and name with ":".
                                // For example, row "2" gives "2:" followed by the name.
                                dwc_2.SetItemString(intdw_NowRow_0, "xmmc", objPrintDetail.m_strRowNo + ":" + objPrintDetail.m_strChargeName);
                                dwc_2.SetItemString(intdw_NowRow_0, "pl", objPrintDetail.m_strFrequency);
                                dwc_2.SetItemString(intdw_NowRow_0, "yl", objPrintDetail.m_strDosage);
                                dwc_2.SetItemString(intdw_NowRow_0, "gg", objPrintDetail.m_strSpec);
                                dwc_2.SetItemString(intdw_NowRow_0, "zsl", objPrintDetail.m_strCount);
                                dwc_2.SetItemString(intdw_NowRow_0, "ts", objPrintDetail.m_strDays + "天");
                                dwc_2.SetItemString(intdw_NowRow_0, "yf", objPrintDetail.m_strUsage);
                                dwc_2.SetItemString(intdw_NowRow_0, "sm", objPrintDetail.m_strUsageDetail);
                                // Empty day counts are skipped. Other values are parsed as
                                // integers, so any value above 1 makes intcount 2, and text that
                                // isn't a plain integer throws a FormatException.
                                if ((objPrintDetail.m_strDays.Trim() != "") && Convert.ToInt32(objPrintDetail.m_strDays) > 1)
                                {
                                    intcount = 2;
                                }
                            }

                            if (_Mergedata == "1" & pcfalg)
                            {
                                dwc_1.Modify("t_ps.Visible=true");
                            }
                            string tmpprinter = Convert.ToString(jalmeDor.Pub.Utility.clsXmlReader.m_mthNodeKeyValue("Main.Printer.xunshiPatientPrinter", "PrinterName"));
                            if (tmpprinter != "")
                            {
                                dws.PrintProperties.PrinterName = tmpprinter;
                            }
                            // Preview needs at least one entry in objinjectArr6. When setting 1322
                            // is "0", dwc_1 is cleared first, so those rows don't appear.
                            // dw_dwrecipeInface is never previewed.
                            if (intstatus == 2)
                            {
                                if (objPrint.objinjectArr6.Count > 0)
                                {
                                    if (strMerge== "0")
                                    {
                                        dwc_1.Reset();
                                    }
                                    clsOpdPublic.m_mthShowPreviewDialog(dws);
                                }
                                else
                                {
                                    MessageBox.Show("该病人没有注射单信息！");
                                }
                            }
                            else
                            {
                                // In print mode, dwc_1 is always cleared before dws is printed, so
                                // only dwc_0 contributes rows to the printed dws job.
                                dwc_1.Reset();
                                // Printing is skipped when the first sheet has no rows, for
                                // example for hjalriria 0000925 or in merge mode.
                                if (dwc_0.RowCount != 0)
                                {
                                    dws.Print(false, false);
                                }
                                // The separate transfer-list report prints intcount times (1 or
                                // 2), and only when it has rows and setting 1322 is not "0".
                                if (dwc_2.RowCount != 0 && strMerge != "0")
                                {
                                    for (int i1 = 0; i1 < intcount; i1++)
                                    {
                                        dw_dwrecipeInface.Print(false, false);
                                    }
                                }

                            }
                        }
                    }
                    else
                    {
                        // As on the other paths, missing data is reported only when previewing.
                        if (intstatus == 2)
                        {
                            clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "该病人没有注射单信息！");
                        }
                    }
                }
            }
        }
    }
}
