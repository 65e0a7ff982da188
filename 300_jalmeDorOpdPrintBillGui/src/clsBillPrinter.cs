/*
 * Fills Sybase DataWindow layouts with outpatient billing data fetched from the
 * Inf_clsSvc_BillPrinter_Query service, then prints them. Treatment direction slips start in
 * m_mthPrintTreatmentDirect. It picks a query and a layout from system settings and the derive
 * version. It then either fills frmPrintDetail so the user can choose, or calls one of the _Yxey,
 * _Hy, _Obdatix, _Sollavio or _CD printers. Charge and order slips either print or go to
 * m_mthExportPtDwToExcel, depending on the index argument. Check bills come from a client assembly
 * loaded by reflection. The static blnIfPrintDetail flag, set by m_mthLoad, changes which recipe
 * query and name column m_mthPrintChargeEntry uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sybase.DataWindow;
using System.Data;
using System.IO;
using jalmeDor;
using jalmeDor.Pub.Barcode;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Opd.Base.Gui;
using System.Reflection;

namespace jalmeDor.Opd.Print.Bill.Gui
{
    /// <summary>
    /// All members are static, and calls share no data except blnIfPrintDetail. The printing
    /// methods overwrite the caller's DataWindowControl: its LibraryList, DataWindowObject, text
    /// objects and rows. After a call the control keeps the last layout and values it was given.
    /// </summary>
    public class clsBillPrinter
    {
        #region 需要判定内部字段值的用该类型变量赋值
        /// <summary>
        /// Starts false and is only ever set to true, by m_mthLoad. Nothing in the class clears it,
        /// so once it is on it stays on for the life of the process. m_mthPrintChargeEntry reads it
        /// to choose m_lngGetRecipeDataByChargeNo2 and to take item names from the itemname_vchr
        /// column.
        /// </summary>
        static bool blnIfPrintDetail = false;
        #endregion

        /// <summary>
        /// 打印方法加载
        /// </summary>
        public static void m_mthLoad()
        {
            // Setting "0325" is read for the current hjalriria id. Only the exact string "1" turns
            // the flag on. Any other value leaves the flag as it was, including after an earlier
            // call set it.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0325", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                blnIfPrintDetail = true;
            }
        }
        /// <summary>
        /// 打印开单信息
        /// </summary>
        /// <param name="p_dwc"></param>
        /// <param name="p_strChargeNo"></param>
        /// <param name="p_strHjalririaName"></param>
        /// <param name="p_blnIsAll"></param>
        public static void m_mthPrintTreatmentDirectByChargeNo(DataWindowControl p_dwc, string p_strChargeNo, string p_strHjalririaName, string p_strPrinterName, bool p_blnIsAll)
        {
            // Passes false, so the shared worker queries by charge number and honours setting
            // "0319".
            m_mthPrintTreatmentDirect(false, p_dwc, p_strChargeNo, p_strHjalririaName, p_strPrinterName, p_blnIsAll);
        }
        /// <summary>
        /// 门诊病历打印开单信息
        /// </summary>
        /// <param name="p_dwc"></param>
        /// <param name="p_strRecipeId"></param>
        /// <param name="p_strHjalririaName"></param>
        /// <param name="p_blnIsAll"></param>
        public static void m_mthPrintTreatmentDirectInDoc(DataWindowControl p_dwc, string p_strRecipeId, string p_strHjalririaName, string p_strPrinterName, bool p_blnIsAll)
        {
            // Passes true, so the worker queries by recipe id. That path skips setting "0319", the
            // derive-version choice and the department sort.
            m_mthPrintTreatmentDirect(true, p_dwc, p_strRecipeId, p_strHjalririaName, p_strPrinterName, p_blnIsAll);
        }
        /// <summary>
        /// Shared worker for both public entry points. It fetches the rows for p_strIdValue and
        /// returns quietly when nothing comes back. Otherwise it shows a selection form (p_blnIsAll
        /// false) or prints every row with a layout picked by setting "0321". Service exceptions
        /// are logged here and not passed on to the caller.
        /// </summary>
        private static void m_mthPrintTreatmentDirect(bool p_blnIsPrintLisAndTestInDoc, DataWindowControl p_dwc, string p_strIdValue, string p_strHjalririaName, string p_strPrinterName, bool p_blnIsAll)
        {
            // A null or empty id returns before any service proxy is created.
            if (string.IsNullOrEmpty(p_strIdValue)) return;
            // dtbResult starts as an empty table; the query calls below replace it through their
            // out parameter.
            DataTable dtbResult = new DataTable();
            // Read once and used twice: it picks the _Obdatix query below and the _Obdatix layout later.
            bool isDeriveVersion = clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.Obdatix);
            if (p_blnIsPrintLisAndTestInDoc)
            {
                // A new proxy is created for each call. Setting it to null in finally only drops
                // the local reference.
                Inf_clsSvc_BillPrinter_Query opd = null;
                try
                {
                    opd = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BillPrinter_Query>(); //调用中间件 获取开单信息
                    opd.m_lngGetTreatmentDirectByRecipeId(p_strIdValue, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed. The method then goes on to the
                    // empty-result check with whatever dtbResult holds.
                    clsLogText log = new clsLogText();
                    log.LogError("连接中间件clsSvc_BillPrinter_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (opd != null)
                    {
                        opd = null;
                    }
                }
            }
            else
            {
                Inf_clsSvc_BillPrinter_Query opd = null;
                try
                {
                    opd = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BillPrinter_Query>(); //调用中间件
                    // When setting "0319" equals "2", the _CD query is used. Any other value,
                    // including a missing one, chooses between the Obdatix and plain charge-number
                    // queries by isDeriveVersion.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0319", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "2")
                    {
                        if (isDeriveVersion)
                        {
                            opd.m_lngGetTreatmentDirectByChargeNo_Obdatix(p_strIdValue, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
                        }
                        else
                        {
                            opd.m_lngGetTreatmentDirectByChargeNo(p_strIdValue, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
                            // Hy and Sollavio walk p_dtPatInfo.Rows, not its DefaultView, and detect a
                            // department change by comparing with the previous row.
                            // Same-department rows therefore have to be adjacent in the table
                            // itself. ToTable copies the rows in view order into a new table,
                            // which bakes that order in. The Obdatix and _CD results are not
                            // re-sorted here.
                            dtbResult.DefaultView.Sort = "deptname_vchr desc";  //按科室排序
                            dtbResult = dtbResult.DefaultView.ToTable();
                        }
                    }
                    else
                    {
                        // The _CD rows keep the order in which the service returned them.
                        opd.m_lngGetTreatmentDirectByChargeNo_CD(p_strIdValue, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
                    }
                }
                catch (Exception ex)
                {
                    clsLogText log = new clsLogText();
                    log.LogError("连接中间件clsSvc_BillPrinter_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (opd != null)
                    {
                        opd = null;
                    }
                }
            }


            // Nothing is shown or printed when the query gave null or no rows.
            if (dtbResult == null || dtbResult.Rows.Count == 0) return;
            if (dtbResult != null && dtbResult.Rows.Count > 0)
            {
                if (!p_blnIsAll)
                {
                    //开单信息选择
                    frmPrintDetail deti = new frmPrintDetail();
                    // Nothing is printed in this branch. The selection form gets one grid row per
                    // result row, together with the printer name.
                    DataGridViewRow dgvr = null;
                    // Setting Sort here changes the sort of dtbResult's own default view, and the
                    // loop walks that view. The grid therefore follows the sort, while each Tag
                    // still points at the underlying DataRow.
                    DataView dv = dtbResult.DefaultView;
                    if (dtbResult.Columns.Contains("djtype"))
                    {
                        // When a djtype column is present, rows group by djtype and then by
                        // department. Without it the view keeps the table order, which on the
                        // plain charge-number path is already department name descending.
                        dv.Sort = "djtype, deptname_vchr";
                    }
                    foreach (DataRowView dr in dv)
                    {
                        int index = deti.dataGridView1.Rows.Add();
                        dgvr = deti.dataGridView1.Rows[index];
                        // The first cell of every new grid row is set to "T". Cells 1 and 2 show
                        // the item name and the department.
                        dgvr.Cells[0].Value = "T";
                        dgvr.Cells[1].Value = dr["itemname_vchr"].ToString();
                        dgvr.Cells[2].Value = dr["deptname_vchr"].ToString();
                        // Tag keeps the whole DataRow so the form can reach columns that the grid
                        // does not display.
                        dgvr.Tag = dr.Row;
                    }

                    deti.strPrinterName = p_strPrinterName;
                    // Show is modeless, so this method returns while the form is still open.
                    deti.Show();
                }
                else
                {
                    //输出打印
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0321", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "0")  //按医院判断打印格式
                    {
                        // Only the Yxey printer receives the id value, which it passes on as a
                        // charge number to look up lab barcodes.
                        m_mthPrintTreatmentDirect_Yxey(p_dwc, p_strIdValue, dtbResult, p_strPrinterName, p_strHjalririaName);
                    }
                    else if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0321", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        if (isDeriveVersion)
                        {
                            m_mthPrintTreatmentDirect_Obdatix(p_dwc, dtbResult, p_strPrinterName, p_strHjalririaName);
                        }
                        else
                        {
                            m_mthPrintTreatmentDirect_Hy(p_dwc, dtbResult, p_strPrinterName, p_strHjalririaName);
                        }
                    }
                    else if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0321", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "2")
                    {
                        m_mthPrintTreatmentDirect_Sollavio(p_dwc, dtbResult, p_strPrinterName, p_strHjalririaName);
                    }
                    else
                    {
                        // The _CD printer reads tableindex_int, qty_dec, chargeno_chr, orderid_int
                        // and other columns directly. The result must carry them for this
                        // fall-through to print.
                        m_mthPrintTreatmentDirect_CD(p_dwc, dtbResult, p_strPrinterName, p_strHjalririaName);
                    }
                }
            }
        }
        /// <summary>
        /// 打印开单信息
        /// </summary>
        /// <param name="p_dwc"></param>
        /// <param name="p_dtPatInfo"></param>
        /// <param name="p_strPrinterName"></param>
        /// <param name="p_strHjalririaName"></param>
        internal static void m_mthPrintTreatmentDirect_Yxey(DataWindowControl p_dwc, string p_strChargeNo, DataTable p_dtPatInfo, string p_strPrinterName, string p_strHjalririaName)
        {
            #region 开单信息逐项打印
            // Prints one slip per row on d_opr_treatdirect. Header values come from the first row.
            // The address, item, amount, remark and lab barcode are rewritten before each Print.
            // p_strChargeNo is used only to fetch the map from item id to barcode. An empty or
            // null table returns before any lookup.
            if (p_dtPatInfo == null || p_dtPatInfo.Rows.Count == 0) return;
            // Maps item id to lab barcode text. While it stays empty, every slip hides both
            // barcode objects.
            Dictionary<string, string> p_dicLisBar = new Dictionary<string, string>();
            //根据chargeno 获取 检验条码
            long n = 0;

            Inf_clsSvc_BillPrinter_Query csobj = null;
            // A failed barcode lookup is logged and does not stop the slips from printing.
            try
            {
                csobj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BillPrinter_Query>(); //调用中间件
                //获取 检验条码
                n = csobj.m_lngGetLisBarByChargeNO(p_strChargeNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dicLisBar);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsSvc_BillPrinter_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (csobj != null)
                {
                    csobj = null;
                }
            }
            //  每次都重置datawindow，防止定位子项的问题
            DataRow dr = null;
            p_dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            p_dwc.DataWindowObject = "d_opr_treatdirect";
            p_dwc.Reset();

            // Patient header fields are taken from the first row only, so every row is expected to
            // belong to the same patient and invoice.
            dr = p_dtPatInfo.Rows[0];

            // DateTime.Parse throws on an empty or non-date invdate_dat, and nothing in this
            // method catches it. The short date text follows the current culture.
            p_dwc.Modify("t_date.text='" + DateTime.Parse(dr["invdate_dat"].ToString()).ToShortDateString() + "'");
            p_dwc.Modify("t_date2.text='" + DateTime.Parse(dr["invdate_dat"].ToString()).ToShortDateString() + "'");
            // Each header value goes to two text objects, the plain one and the one ending in 2,
            // so both copies on the layout show the same value.
            p_dwc.Modify("t_name.text='" + dr["lastname_vchr"].ToString() + "'");
            p_dwc.Modify("t_name2.text='" + dr["lastname_vchr"].ToString() + "'");
            // Only LuZhou shows the doctor name and its line objects. For any other hjalriria
            // these objects keep the layout's own visibility.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.LuZhou)
            {
                p_dwc.Modify("t_2.visible='1'");
                p_dwc.Modify("l_32.visible='1'");
                p_dwc.Modify("l_31.visible='1'");
                p_dwc.Modify("t_docname.visible='1'");
                p_dwc.Modify("t_7.visible='1'");
                p_dwc.Modify("l_34.visible='1'");
                p_dwc.Modify("l_33.visible='1'");
                p_dwc.Modify("t_docname1.visible='1'");

                p_dwc.Modify("t_docname.text='" + dr["doctorname_chr"].ToString() + "'");
                p_dwc.Modify("t_docname1.text='" + dr["doctorname_chr"].ToString() + "'");
            }
            p_dwc.Modify("t_sex.text='" + dr["sex_chr"].ToString() + "'");
            p_dwc.Modify("t_sex2.text='" + dr["sex_chr"].ToString() + "'");

            // Age is computed against the invoice date. The Hy, Obdatix and Sollavio layouts compute it
            // against the time from clsGetCurrentTime.
            string strAge = clsCalculateAge.m_strCalAge(dr["birth_dat"].ToString(), DateTime.Parse(dr["invdate_dat"].ToString()), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            p_dwc.Modify("t_age.text='" + strAge + "'");
            p_dwc.Modify("t_age2.text='" + strAge + "'");
            p_dwc.Modify("t_card.text='" + dr["patientcardid_chr"].ToString() + "'");

            int lngInsertRow = 1;
            //打印机设置
            p_dwc.PrintProperties.PrinterName = p_strPrinterName;

            //条码设置
            clsBarcodeBmp objBarCode = new clsBarcodeBmp();


            int intRows = p_dtPatInfo.Rows.Count;

            // The control is not reset inside the loop, so each InsertRow adds to the rows left
            // from earlier items. Print is called once per item.
            for (int i = 0; i < intRows; i++)
            {
                dr = p_dtPatInfo.Rows[i];
                // The directions text joins the row's address and department into one sentence on
                // the slip.
                string strTmp = "请到" + dr["address_vchr"].ToString() + dr["deptname_vchr"].ToString() + "进行此项目，切勿丢失此单！";
                p_dwc.Modify("t_address.text='" + strTmp + "'");
                p_dwc.Modify("t_item.text='" + dr["itemname_vchr"].ToString() + "'");
                p_dwc.Modify("t_money.text='" + dr["tolprice_mny"].ToString() + "元'");
                int intQty = 0;
                // TryParse leaves intQty at 0 when qty is not a whole number. So "3" gives "3次",
                // but "1.5" or an empty value gives "0次". A non-empty desc_vchr is added after a
                // comma, e.g. "3次,note".
                int.TryParse(dr["qty"].ToString().Trim(), out intQty);
                string strRemark = intQty.ToString() + "次";
                if (dr["desc_vchr"].ToString().Trim() != "")
                {
                    strRemark = strRemark + "," + dr["desc_vchr"].ToString().Trim();
                }

                p_dwc.Modify("t_remark.text='" + strRemark + "'");

                //打印联机号 没取到联机号的需要去掉
                if (p_dicLisBar.Count > 0 && p_dicLisBar.ContainsKey(dr["itemid_chr"].ToString()))
                {
                    string tempfile = "";
                    // GetBarcode hands back, through tempfile, the path of the image it wrote, and
                    // the picture object is pointed at that file.
                    objBarCode.GetBarcode(p_dicLisBar[dr["itemid_chr"].ToString()].ToString(), ref tempfile);
                    p_dwc.Modify("p_lisbar.filename = '" + tempfile + "'");
                    p_dwc.Modify("t_lisbar.text='" + p_dicLisBar[dr["itemid_chr"].ToString()].ToString() + "'");
                    p_dwc.Modify("p_lisbar.visible = '1'");
                    p_dwc.Modify("t_lisbar.visible='1'");
                }
                else
                {
                    // When the map has no entry for this item's id, both barcode objects are
                    // hidden, so a barcode left from the previous item is not shown.
                    p_dwc.Modify("p_lisbar.visible = '0'");
                    p_dwc.Modify("t_lisbar.visible='0'");
                }
                lngInsertRow = p_dwc.InsertRow(0);
                // Only the item id is stored in the inserted row. Everything else on the slip
                // comes from the text objects set above.
                p_dwc.SetItemString(lngInsertRow, "itemid", dr["itemid_chr"].ToString().Trim());

                p_dwc.Print();
            }
            #endregion
        }

        /// <summary>
        /// 打印开单信息
        /// </summary>
        /// <param name="p_dwc"></param>
        /// <param name="p_dtPatInfo"></param>
        /// <param name="p_strPrinterName"></param>
        /// <param name="p_strHjalririaName"></param>
        internal static void m_mthPrintTreatmentDirect_Hy(DataWindowControl p_dwc, DataTable p_dtPatInfo, string p_strPrinterName, string p_strHjalririaName)
        {
            // Prints all printable rows as one document on d_opr_treatdirect_hy, one inserted row
            // per item, and builds a directions text per page. Page numbers are counted by
            // watching for department changes while walking the table in row order. Rows of the
            // same department must therefore be adjacent in p_dtPatInfo itself.
            if (p_dtPatInfo == null || p_dtPatInfo.Rows.Count == 0) return;
            //每次都重置datawindow，防止定位子项的问题
            p_dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            p_dwc.DataWindowObject = "d_opr_treatdirect_hy";
            p_dwc.Reset();

            //打印标题
            p_dwc.Modify("t_title.text = '" + p_strHjalririaName + "指引单'");

            int lngInsertRow = 0;
            // Maps a page number to the directions text for that page. Keys are added in rising
            // order starting at 1.
            Dictionary<int, string> dic = new Dictionary<int, string>(); //设置换页

            //当前时间
            clsGetCurrentTime objCurrentTime = new clsGetCurrentTime();
            // The current time is read once and used for every row's age.
            DateTime dtCurTime = objCurrentTime.m_dtmDateTimeNow();
            objCurrentTime = null;
            int page = 0;
            string _oldDeptName = string.Empty;
            int _count = 0;

            foreach (DataRow dr in p_dtPatInfo.Rows)
            {
                // Rows whose isPrint is "F" are skipped. A table without that column prints every
                // row.
                if (p_dtPatInfo.Columns.Contains("isPrint"))  //isPrint 是否打印 处方不打印
                {
                    if (dr["isPrint"].ToString() == "F")
                    {
                        continue;
                    }
                }
                // The header text objects are rewritten for each row, so the values from the last
                // printed row are the ones left on the layout.
                p_dwc.Modify("t_name.text='" + dr["lastname_vchr"].ToString() + "'");
                p_dwc.Modify("t_card.text='" + dr["patientcardid_chr"].ToString() + "'");
                p_dwc.Modify("t_sex.text='" + dr["sex_chr"].ToString() + "'");
                p_dwc.Modify("t_age.text='" + clsCalculateAge.m_strCalAge(dr["birth_dat"].ToString(), dtCurTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) + "'");
                p_dwc.Modify("t_date.text='" + dr["invdate_dat"].ToString() + "'");

                lngInsertRow = p_dwc.InsertRow(0);
                p_dwc.SetItemString(lngInsertRow, "itemtext", "项目:");
                p_dwc.SetItemString(lngInsertRow, "itemname_vchr", dr["itemname_vchr"].ToString());
                p_dwc.SetItemString(lngInsertRow, "toltext", "金额:");
                p_dwc.SetItemString(lngInsertRow, "tolprice_mny", dr["tolprice_mny"].ToString());
                p_dwc.SetItemString(lngInsertRow, "deptname_vchr", dr["deptname_vchr"].ToString());
                // A new department adds a page entry and resets _count. Within one department,
                // every twelfth extra row adds another entry. With 25 rows of one department,
                // _count reaches 12 on the 13th row and 24 on the 25th, giving pages 1, 2 and 3.
                // The numbering matches the printout only if the layout starts a page per
                // department and holds 12 rows.
                if (_oldDeptName != dr["deptname_vchr"].ToString())
                {
                    // page = page + 1 inside the call both advances the counter and supplies the
                    // key.
                    dic.Add(page = page + 1, "请到" + dr["deptname_vchr"].ToString() + "进行此项目,切勿丢失此单!");
                    _oldDeptName = dr["deptname_vchr"].ToString();
                    _count = 0;
                }
                else
                {
                    _count++;
                    if (_count % 12 == 0)
                    {
                        dic.Add(page = page + 1, "请到" + dr["deptname_vchr"].ToString() + "进行此项目,切勿丢失此单!");
                    }
                }
            }

            // Builds a nested DataWindow if() expression by repeated string.Format. Each round
            // fills {0} with one more if() that carries a new {0}. For pages 1 and 2 with texts A
            // and B, the result is "" ~t if(page()=1,"A", if(page()=2,"B", "")). The part after ~t
            // is evaluated for each page, and a page without an entry shows an empty string.
            string _strFilter = "\"\" ~t {0}";

            foreach (int key in dic.Keys)
            {
                _strFilter = string.Format(_strFilter, "if(page()=" + key + ",\"" + dic[key] + "\", {0})");
            }

            _strFilter = string.Format(_strFilter, "\"\"");
            p_dwc.Modify("t_info.text='" + _strFilter + "'");

            //打印机设置
            p_dwc.PrintProperties.PrinterName = p_strPrinterName;
            // CalculateGroups recomputes the group breaks after all rows are inserted, before the
            // document is printed.
            p_dwc.CalculateGroups();
            p_dwc.Print();
        }

        /// <summary>
        /// 打印开单信息
        /// </summary>
        /// <param name="p_dwc"></param>
        /// <param name="p_dtPatInfo"></param>
        /// <param name="p_strPrinterName"></param>
        /// <param name="p_strHjalririaName"></param>
        internal static void m_mthPrintTreatmentDirect_Obdatix(DataWindowControl p_dwc, DataTable p_dtPatInfo, string p_strPrinterName, string p_strHjalririaName)
        {
            // Same flow as the Hy printer, on the same d_opr_treatdirect_hy layout. It walks rows
            // in djtype-then-department order and keys page changes on djtype plus department.
            // djtype "0" and "1" get the document label and the injection/infusion wording. Any
            // other djtype gets the item wording.
            if (p_dtPatInfo == null || p_dtPatInfo.Rows.Count == 0) return;
            //每次都重置datawindow，防止定位子项的问题
            p_dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            p_dwc.DataWindowObject = "d_opr_treatdirect_hy";
            p_dwc.Reset();

            //打印标题
            p_dwc.Modify("t_title.text = '" + p_strHjalririaName + "指引单'");

            int lngInsertRow = 0;
            Dictionary<int, string> dic = new Dictionary<int, string>(); //设置换页

            //当前时间
            clsGetCurrentTime objCurrentTime = new clsGetCurrentTime();
            DateTime dtCurTime = objCurrentTime.m_dtmDateTimeNow();
            objCurrentTime = null;
            int page = 0;
            string _oldDeptName = string.Empty;
            int _count = 0;
            DataView dvDept = p_dtPatInfo.DefaultView;  // 注射，输液放一起排序
            // The sort is set on the table's DefaultView, so it stays on the caller's table after
            // this method returns. Sorting by djtype needs that column in p_dtPatInfo.
            dvDept.Sort = "djtype, deptname_vchr";
            foreach (DataRowView dr in dvDept)
            {
                if (p_dtPatInfo.Columns.Contains("isPrint"))  //isPrint 是否打印 处方不打印
                {
                    if (dr["isPrint"].ToString() == "F")
                    {
                        continue;
                    }
                }
                p_dwc.Modify("t_name.text='" + dr["lastname_vchr"].ToString() + "'");
                p_dwc.Modify("t_card.text='" + dr["patientcardid_chr"].ToString() + "'");
                p_dwc.Modify("t_sex.text='" + dr["sex_chr"].ToString() + "'");
                p_dwc.Modify("t_age.text='" + clsCalculateAge.m_strCalAge(dr["birth_dat"].ToString(), dtCurTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) + "'");
                p_dwc.Modify("t_date.text='" + dr["invdate_dat"].ToString() + "'");

                lngInsertRow = p_dwc.InsertRow(0);
                string strColumn = dr["djtype"].ToString().Trim();
                string strItemTEXT = "";
                string strItemTEXT2 = "";
                switch (strColumn)
                {
                    case "0":
                    case "1":   //注射、输液
                        strItemTEXT = "单据:";
                        strItemTEXT2 = "注射\\输液";
                        break;
                    default:
                        strItemTEXT = "项目:";
                        strItemTEXT2 = "此项目";
                        break;
                }
                p_dwc.SetItemString(lngInsertRow, "itemtext", strItemTEXT);
                p_dwc.SetItemString(lngInsertRow, "itemname_vchr", dr["itemname_vchr"].ToString());
                p_dwc.SetItemString(lngInsertRow, "toltext", "金额:");
                p_dwc.SetItemString(lngInsertRow, "tolprice_mny", dr["tolprice_mny"].ToString());
                // The stored group value is djtype followed by the department name, so the same
                // department under two djtype values forms two groups.
                p_dwc.SetItemString(lngInsertRow, "deptname_vchr", dr["djtype"].ToString().Trim() + dr["deptname_vchr"].ToString());
                // Rows (0, Ward), (0, Ward), (1, Ward) give keys 0Ward, 0Ward and 1Ward. Page 1
                // holds the first two rows and page 2 starts at the third. The 12-row rule then
                // applies as in the Hy printer.
                if (_oldDeptName != dr["djtype"].ToString()+dr["deptname_vchr"].ToString())
                {
                    // The message uses strItemTEXT2 from the row that opens the page. A page that
                    // starts with an injection or infusion row gets the injection/infusion
                    // wording.
                    dic.Add(page = page + 1, "请到【" + dr["deptname_vchr"].ToString() + "】进行" + strItemTEXT2 + ",切勿丢失此单!");
                    _oldDeptName = dr["djtype"].ToString() + dr["deptname_vchr"].ToString(); 
                    _count = 0;
                }
                else
                {
                    _count++;
                    if (_count % 12 == 0)
                    {
                        dic.Add(page = page + 1, "请到【" + dr["deptname_vchr"].ToString() + "】进行" + strItemTEXT2 + ",切勿丢失此单!");
                    }
                }
            }

            string _strFilter = "\"\" ~t {0}";

            foreach (int key in dic.Keys)
            {
                _strFilter = string.Format(_strFilter, "if(page()=" + key + ",\"" + dic[key] + "\", {0})");
            }

            _strFilter = string.Format(_strFilter, "\"\"");
            p_dwc.Modify("t_info.text='" + _strFilter + "'");

            //打印机设置
            p_dwc.PrintProperties.PrinterName = p_strPrinterName;
            p_dwc.CalculateGroups();
            p_dwc.Print();
        }

        /// <summary>
        /// 打印开单信息
        /// </summary>
        /// <param name="p_dwc"></param>
        /// <param name="p_dtPatInfo"></param>
        /// <param name="p_strPrinterName"></param>
        /// <param name="p_strHjalririaName"></param>
        internal static void m_mthPrintTreatmentDirect_Sollavio(DataWindowControl p_dwc, DataTable p_dtPatInfo, string p_strPrinterName, string p_strHjalririaName)
        {
            // Prints all printable rows on d_opr_treatdirect_sollavio as one document. Unlike Hy,
            // each inserted row carries its own directions text in the address column and its
            // quantity remark in the t_remark column. The department wording therefore travels
            // with the row instead of coming from a per-page text object.
            if (p_dtPatInfo == null || p_dtPatInfo.Rows.Count == 0) return;
            //每次都重置datawindow，防止定位子项的问题
            p_dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            p_dwc.DataWindowObject = "d_opr_treatdirect_sollavio";
            p_dwc.Reset();

            //打印标题
            p_dwc.Modify("t_title.text = '" + p_strHjalririaName + "指引单'");

            int lngInsertRow = 0;
            Dictionary<int, string> dic = new Dictionary<int, string>(); //设置换页

            //当前时间
            clsGetCurrentTime objCurrentTime = new clsGetCurrentTime();
            DateTime dtCurTime = objCurrentTime.m_dtmDateTimeNow();
            objCurrentTime = null;
            int page = 0;
            string _oldDeptName = string.Empty;
            int _count = 0;

            foreach (DataRow dr in p_dtPatInfo.Rows)
            {
                if (p_dtPatInfo.Columns.Contains("isPrint"))  //isPrint 是否打印 处方不打印
                {
                    if (dr["isPrint"].ToString() == "F")
                    {
                        continue;
                    }
                }
                p_dwc.Modify("t_name.text='" + dr["lastname_vchr"].ToString() + "'");
                p_dwc.Modify("t_card.text='" + dr["patientcardid_chr"].ToString() + "'");
                p_dwc.Modify("t_sex.text='" + dr["sex_chr"].ToString() + "'");
                p_dwc.Modify("t_age.text='" + clsCalculateAge.m_strCalAge(dr["birth_dat"].ToString(), dtCurTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) + "'");
                p_dwc.Modify("t_date.text='" + dr["invdate_dat"].ToString() + "'");

                // The directions text is built from the row's address and department, as on the
                // Yxey slip, and stored in the row rather than in a text object.
                string strTmp = "请到" + dr["address_vchr"].ToString() + dr["deptname_vchr"].ToString() + "进行此项目，切勿丢失此单！";
                lngInsertRow = p_dwc.InsertRow(0);
                p_dwc.SetItemString(lngInsertRow, "itemtext", "项目:");
                p_dwc.SetItemString(lngInsertRow, "itemname_vchr", dr["itemname_vchr"].ToString());
                p_dwc.SetItemString(lngInsertRow, "toltext", "金额:");
                p_dwc.SetItemString(lngInsertRow, "tolprice_mny", dr["tolprice_mny"].ToString());
                p_dwc.SetItemString(lngInsertRow, "deptname_vchr", dr["deptname_vchr"].ToString());
                p_dwc.SetItemString(lngInsertRow, "address", strTmp);
                int intQty = 0;
                // Same quantity rule as the Yxey slip: a qty that is not a whole number shows as
                // 0次.
                int.TryParse(dr["qty"].ToString().Trim(), out intQty);
                string strRemark = intQty.ToString() + "次";
                if (dr["desc_vchr"].ToString().Trim() != "")
                {
                    strRemark = strRemark + "," + dr["desc_vchr"].ToString().Trim();
                }
                p_dwc.SetItemString(lngInsertRow, "t_remark", strRemark);
                if (_oldDeptName != dr["deptname_vchr"].ToString())
                {
                    dic.Add(page = page + 1, "请到" + dr["deptname_vchr"].ToString() + "进行此项目,切勿丢失此单!");
                    _oldDeptName = dr["deptname_vchr"].ToString();
                    _count = 0;
                }
                else
                {
                    _count++;
                    if (_count % 12 == 0)
                    {
                        dic.Add(page = page + 1, "请到" + dr["deptname_vchr"].ToString() + "进行此项目,切勿丢失此单!");
                    }
                }
            }

            //打印机设置
            p_dwc.PrintProperties.PrinterName = p_strPrinterName;
            p_dwc.CalculateGroups();
            p_dwc.Print();
        }

        /// <summary>
        /// 打印开单信息  直接打印
        /// </summary>
        /// <param name="p_dwc"></param>
        /// <param name="dr"></param>
        /// <param name="p_strPrinterName"></param>
        internal static void m_mthPrintTreatmentDirect_YxeySingle(DataWindowControl p_dwc, DataRow dr, string p_strPrinterName)
        {
            #region  门诊检验直接打印
            // Prints one Yxey-style slip for a single DataRow. It looks up lab barcodes by the
            // row's invoiceno_vchr instead of a charge number. It reads the same columns as the
            // Yxey list printer, and for LuZhou it also writes the 补单 mark.
            Dictionary<string, string> p_dicLisBar = new Dictionary<string, string>();
            //根据发票号 获取 检验条码
            long n = 0;

            Inf_clsSvc_BillPrinter_Query csobj = null;
            try
            {
                csobj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BillPrinter_Query>(); //调用中间件
                //获取 检验条码
                n = csobj.m_lngGetLisBarByInvoiceNO(dr["invoiceno_vchr"].ToString(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dicLisBar);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsSvc_BillPrinter_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (csobj != null)
                {
                    csobj = null;
                }
            }
            if (dr == null)
            {
                return;
            }

            //  每次都重置datawindow，防止定位子项的问题
            p_dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            // Same layout as the Yxey list printer, reloaded and reset so that this Print carries
            // only the one item inserted below.
            p_dwc.DataWindowObject = "d_opr_treatdirect";
            p_dwc.Reset();

            p_dwc.Modify("t_date.text='" + DateTime.Parse(dr["invdate_dat"].ToString()).ToShortDateString() + "'");
            p_dwc.Modify("t_date2.text='" + DateTime.Parse(dr["invdate_dat"].ToString()).ToShortDateString() + "'");
            p_dwc.Modify("t_name.text='" + dr["lastname_vchr"].ToString() + "'");
            p_dwc.Modify("t_name2.text='" + dr["lastname_vchr"].ToString() + "'");
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.LuZhou)
            {
                p_dwc.Modify("t_2.visible='1'");
                p_dwc.Modify("l_32.visible='1'");
                p_dwc.Modify("l_31.visible='1'");
                p_dwc.Modify("t_docname.visible='1'");
                p_dwc.Modify("t_7.visible='1'");
                p_dwc.Modify("l_34.visible='1'");
                p_dwc.Modify("l_33.visible='1'");
                p_dwc.Modify("t_docname1.visible='1'");

                p_dwc.Modify("t_docname.text='" + dr["doctorname_chr"].ToString() + "'");
                p_dwc.Modify("t_docname1.text='" + dr["doctorname_chr"].ToString() + "'");
                // This mark is set only here and in the charge, order and check bill printers, not
                // in the Yxey list printer.
                p_dwc.Modify("t_budan.text='补单'");
            }
            p_dwc.Modify("t_sex.text='" + dr["sex_chr"].ToString() + "'");
            p_dwc.Modify("t_sex2.text='" + dr["sex_chr"].ToString() + "'");

            // Age is counted up to the invoice date, not the current time.
            string strAge = clsCalculateAge.m_strCalAge(dr["birth_dat"].ToString(), DateTime.Parse(dr["invdate_dat"].ToString()), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            p_dwc.Modify("t_age.text='" + strAge + "'");
            p_dwc.Modify("t_age2.text='" + strAge + "'");
            p_dwc.Modify("t_card.text='" + dr["patientcardid_chr"].ToString() + "'");

            int lngInsertRow = 1;
            //打印机设置
            p_dwc.PrintProperties.PrinterName = p_strPrinterName;

            //条码设置
            clsBarcodeBmp objBarCode = new clsBarcodeBmp();

            //打印联机号 没取到联机号的需要去掉
            if (p_dicLisBar.Count > 0 && p_dicLisBar.ContainsKey(dr["itemid_chr"].ToString()))
            {
                string tempfile = "";
                objBarCode.GetBarcode(p_dicLisBar[dr["itemid_chr"].ToString()].ToString(), ref tempfile);
                p_dwc.Modify("p_lisbar.filename = '" + tempfile + "'");
                p_dwc.Modify("t_lisbar.text='" + p_dicLisBar[dr["itemid_chr"].ToString()].ToString() + "'");
                p_dwc.Modify("p_lisbar.visible = '1'");
                p_dwc.Modify("t_lisbar.visible='1'");
            }
            else
            {
                p_dwc.Modify("p_lisbar.visible = '0'");
                p_dwc.Modify("t_lisbar.visible='0'");
            }


            string strTmp = "请到" + dr["address_vchr"].ToString() + dr["deptname_vchr"].ToString() + "进行此项目，切勿丢失此单！";
            p_dwc.Modify("t_address.text='" + strTmp + "'");
            p_dwc.Modify("t_item.text='" + dr["itemname_vchr"].ToString() + "'");
            p_dwc.Modify("t_money.text='" + dr["tolprice_mny"].ToString() + "元'");
            int intQty = 0;
            int.TryParse(dr["qty"].ToString().Trim(), out intQty);
            string strRemark = intQty.ToString() + "次";
            if (dr["desc_vchr"].ToString().Trim() != "")
            {
                strRemark = strRemark + "," + dr["desc_vchr"].ToString().Trim();
            }

            p_dwc.Modify("t_remark.text='" + strRemark + "'");


            // Exactly one row is inserted after the reset, so the slip carries a single item.
            lngInsertRow = p_dwc.InsertRow(0);
            p_dwc.SetItemString(lngInsertRow, "itemid", dr["itemid_chr"].ToString().Trim());

            p_dwc.Print();
            #endregion
        }

        /// <summary>
        /// 打印开单信息  申请单格式
        /// </summary>
        /// <param name="p_dwc">datawindow</param> 
        /// <param name="dr">数据集</param> 
        /// <param name="p_strPrinterName">打印机</param>
        internal static void m_mthPrintTreatmentDirect_CD(DataWindowControl dsBill, DataTable p_dtPatInfo, string p_strPrinterName, string p_strHjalririaName)
        {
            //每次都重置datawindow，防止定位子项的问题
            dsBill.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            // Prints requisition forms, one Print per copy. For each row it picks
            // d_opr_treatdirect_cd or d_opr_treatdirectjc_cd by tableindex_int. "3" is a lab
            // request, "4" a check request with history, exam and vitals, and any other value a
            // treatment request. Each source row prints qty_dec copies and fetches its fee details
            // once, by chargeno_chr.
            dsBill.DataWindowObject = "d_opr_treatdirect_cd";

            //打印标题
            dsBill.Modify("t_title.text = '" + p_strHjalririaName + "'");

            Dictionary<int, string> dic = new Dictionary<int, string>(); //设置换页

            string _oldDeptName = string.Empty;

            string strDJType = string.Empty;
            string strChargeNo = string.Empty;
            string strItemnames = string.Empty;
            DataTable dtbDetails = null;
            DataRow[] drDetails = null;
            foreach (DataRow dr in p_dtPatInfo.Rows)
            {
                // The layout is chosen before the isPrint test, so even a skipped row changes the
                // DataWindowObject.
                strDJType = dr["tableindex_int"].ToString();
                if (strDJType == "3")
                {
                    dsBill.DataWindowObject = "d_opr_treatdirect_cd";
                }
                else if (strDJType == "4")
                {
                    dsBill.DataWindowObject = "d_opr_treatdirectjc_cd";
                }
                else
                {
                    dsBill.DataWindowObject = "d_opr_treatdirect_cd";
                }
                if (p_dtPatInfo.Columns.Contains("isPrint"))  //isPrint 是否打印 处方不打印
                {
                    if (dr["isPrint"].ToString() == "F")
                    {
                        continue;
                    }
                }
                // Copy count per row: "2" prints two forms, while "0" or a negative number prints
                // none. Convert.ToInt32 on the string throws for text such as "2.00" or an empty
                // value, and nothing here catches it.
                int intQty = Convert.ToInt32(dr["qty_dec"].ToString());
                for (int n = 0; n < intQty; n++)
                {                    
                    //同一类申请单只查询一次        
                    if (n == 0)
                    {
                        strChargeNo = dr["chargeno_chr"].ToString();
                        Inf_clsSvc_BillPrinter_Query opd = null;
                        try
                        {
                            opd = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BillPrinter_Query>(); //调用中间件
                            opd.m_lngGetTreatmentDirectDetailByChargeNo_CD(strChargeNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbDetails);
                        }
                        catch (Exception ex)
                        {
                            clsLogText log = new clsLogText();
                            log.LogError("连接中间件clsSvc_OPCharge_Query)操作异常，" + ex.Message);
                        }
                        finally
                        {
                            if (opd != null)
                            {
                                opd = null;
                            }
                        }
                    }                    
                    //基础信息
                    dsBill.Modify("t_attachid.text='" + dr["attachid_vchr"].ToString() + "'");//list里边1
                    dsBill.Modify("t_cardno.text='" + dr["patientcardid_chr"].ToString() + "'");//list里边2
                    dsBill.Modify("t_name.text='" + dr["lastname_vchr"].ToString() + "'");//list里边3
                    dsBill.Modify("t_sex.text='" + dr["sex_chr"].ToString() + "'");//list里边4
                    // Age here always uses the ChangDong rule and the local clock, whatever
                    // hjalriria is configured.
                    dsBill.Modify("t_age.text='" + clsCalculateAge.m_intCalAge(dr["birth_dat"].ToString(), System.DateTime.Now, jalmeDor.Base.Global.Data.enmHjalriria.ChangDong).ToString() + "'");//list里边5
                    dsBill.Modify("t_phone.text='" + dr["homephone_vchr"].ToString() + "'");//list里边6
                    dsBill.Modify("t_address.text='" + dr["homeaddress_vchr"].ToString() + "'");//list里边7
                    dsBill.Modify("t_date.text='" + dr["invdate_dat"].ToString() + "'");//list里边8
                    //特殊信息
                    if (strDJType == "3")
                    {
                        // The lab request takes its type field from sample_type_desc_vchr. The
                        // check and treatment requests use partname.
                        dsBill.Modify("t_info.text='检验申请单'");
                        dsBill.Modify("t_itemname_lab.text='检验项目:'");
                        dsBill.Modify("t_type_lab.text='检验标本:'");
                        dsBill.Modify("t_type.text='" + dr["sample_type_desc_vchr"].ToString() + "'");
                        dsBill.Modify("t_objective_lab.text='检验目的:'");
                        dsBill.Modify("t_4.visible='1'");
                        dsBill.Modify("t_10.visible='1'");
                        dsBill.Modify("t_11.visible='1'");
                    }                    
                    else if (strDJType == "4")
                    {
                        dsBill.Modify("t_info.text='检查申请单'");
                        dsBill.Modify("t_itemname_lab.text='检查项目:'");
                        dsBill.Modify("t_type_lab.text='检查部位:'");
                        dsBill.Modify("t_type.text='" + dr["partname"].ToString() + "'");
                        dsBill.Modify("t_objective_lab.text='检查目的:'");
                        dsBill.Modify("t_4.visible='0'");
                        // History and exam text wrap every 37 characters through m_strSetPage.
                        dsBill.Modify("t_xbs.text='现病史：" + m_strSetPage(dr["diagcurr_vchr"].ToString(), 37) + "'");
                        dsBill.Modify("t_tgjc.text='体格检查：" + m_strSetPage(dr["bodycheck_vchr"].ToString(), 37) + "'");
                        // A value of 拒绝 (refused) prints a refused-to-measure line. Any other
                        // value, including an empty one, is printed with its unit.
                        if (dr["pressure_chr"].ToString() == "拒绝")
                        {
                            dsBill.Modify("t_xy.text='血压：拒绝测量'");
                        }
                        else
                        {
                            dsBill.Modify("t_xy.text='血压：" + dr["pressure_chr"].ToString() + "mmHg'");
                        }
                        if (dr["suger_chr"].ToString() == "拒绝")
                        {
                            dsBill.Modify("t_xt.text='血糖：拒绝测量'");
                        }
                        else
                        {
                            dsBill.Modify("t_xt.text='血糖：" + dr["suger_chr"].ToString() + "mmol/L'");
                        }
                    }
                    else
                    {
                        dsBill.Modify("t_info.text='治疗申请单'");
                        dsBill.Modify("t_itemname_lab.text='治疗项目:'");
                        dsBill.Modify("t_type_lab.text='治疗部位:'");
                        dsBill.Modify("t_type.text='" + dr["partname"].ToString() + "'");
                        dsBill.Modify("t_objective_lab.text='治疗目的:'");
                        dsBill.Modify("t_16.text='治疗'");
                        dsBill.Modify("t_4.visible='0'");
                        dsBill.Modify("t_10.visible='0'");
                        dsBill.Modify("t_11.visible='0'");
                        dsBill.Modify("t_1.visible='0'");
                        dsBill.Modify("t_attachid.visible='0'");
                    }
                    // The diagnosis wraps every 31 characters.
                    dsBill.Modify("t_diag.text='" + m_strSetPage(dr["diag_vchr"].ToString(), 31) + "'");//list里边10
                    dsBill.Modify("t_itemname.text='" + dr["itemname_vchr"].ToString() + "'");//list里边13
                    // A DataRow indexer gives DBNull rather than null for a missing value, and
                    // DBNull.ToString() is empty. The empty-string test is what clears t_xxyf.
                    if (dr["desc_vchr"] != null && dr["desc_vchr"].ToString() != "")
                    {
                        dsBill.Modify("t_xxyf.text='（详细用法：" + dr["desc_vchr"].ToString() + "）'");//list里边14              
                    }
                    else
                    {
                        dsBill.Modify("t_xxyf.text=''");//list里边14      
                    }
                    dsBill.Modify("t_doctorname.text='" + dr["doctorname"].ToString() + "'");//list里边12
                    dsBill.Modify("t_doctorno.text='" + dr["doctorno"].ToString() + "'");//list里边8
                    dsBill.Modify("t_date.text='" + dr["invdate_dat"].ToString() + "'");//list里边8
                    //开单医技科
                    drDetails = dtbDetails == null ? new DataRow[0] : dtbDetails.Select ("orderid_int = " + dr["orderid_int"].ToString());
                    strItemnames = string.Empty;
                    decimal decTotalMoney = 0;
                    for (int i = 0; i < drDetails.Length; i++)
                    {
                        strItemnames = strItemnames + drDetails[i]["name"].ToString() + "  ";
                        strItemnames = strItemnames + "单价:" + drDetails[i]["price"].ToString() + "  ";
                        strItemnames = strItemnames + "数量:" + drDetails[i]["discount_dec"].ToString() + "  ";
                        // Each amount is divided by count. With tolprice_mny 20, count 2 and
                        // precent_dec 30, the line shows 金额 10 and 自付金额 30/100×20/2 = 3, and 10 is
                        // added to the total. A count of 0 throws DivideByZeroException, which is
                        // not caught.
                        strItemnames = strItemnames + "金额:" + (Convert.ToDecimal(drDetails[i]["tolprice_mny"]) / Convert.ToDecimal(drDetails[i]["count"])).ToString() + "  ";
                        strItemnames = strItemnames + "自付:" + drDetails[i]["precent_dec"].ToString() + "%  ";
                        strItemnames = strItemnames + "自付金额:" + (Convert.ToDecimal(drDetails[i]["precent_dec"]) / 100 * Convert.ToDecimal(drDetails[i]["tolprice_mny"]) / Convert.ToDecimal(drDetails[i]["count"])).ToString() + "\n";
                        decTotalMoney = decTotalMoney + Convert.ToDecimal(drDetails[i]["tolprice_mny"]) / Convert.ToDecimal(drDetails[i]["count"]);
                    }
                    // The total is the sum of the per-count amounts of all matched detail rows.
                    dsBill.Modify("t_total.text='共计" + decTotalMoney.ToString() + "元，已收讫。'");//list里边16              
                    dsBill.Modify("t_detail.text='" + strItemnames + "'");//list里边16
                    //打印
                    dsBill.PrintProperties.PrinterName = p_strPrinterName;
                    dsBill.Print();
                }
            }
        }
        /// <summary>
        /// 按指定长度换行
        /// </summary>
        /// <param name="p_strContext"></param>
        /// <param name="p_intLength"></param>
        /// <returns></returns>
        internal static string m_strSetPage(string p_strContext, int p_intLength)
        {
            // Splits p_strContext into pieces of p_intLength characters joined by CRLF. "abcdefgh"
            // with 3 gives abc, def and gh on three lines. "abcdef" gives abc and def with no
            // trailing break, because the last piece is not longer than the limit. p_intLength
            // must be positive: with 0 the remainder never shrinks and the loop does not end. A
            // null input throws on Length.
            string strMess = p_strContext;
            int intCount = p_intLength;
            p_strContext = "";
            while (true)
            {
                if (strMess.Length > intCount)
                {
                    p_strContext = p_strContext + strMess.Substring(0, intCount) + "\r\n";
                    strMess = strMess.Substring(intCount, strMess.Length - intCount);
                }
                else
                {
                    p_strContext = p_strContext + strMess;
                    break;
                }
            }
            return p_strContext;
        }

        /// <summary>
        /// Builds the charge detail slip for one charge number. When setting "0307" is not "1", the
        /// default path fetches patient info and recipe rows and inserts them one by one, with
        /// hjalriria-specific fields. When it is "1", the regional path retrieves recipe rows
        /// straight into d_op_receipebill_cp. Either way the control is then printed, or exported
        /// to Excel when index is 1.
        /// </summary>
        public static void m_mthPrintChargeEntry(DataWindowControl p_dwc, string p_strChargeNo, string p_strHjalririaName, string p_strPrinterName, int index = 0)
        {
            DataTable dtbPatInfo = new DataTable();
            DataTable dtbRecipes = new DataTable();
            DataTable dtbxiangmuze = new DataTable();
            // The empty-id check comes after the tables are created but before any service call.
            if (string.IsNullOrEmpty(p_strChargeNo)) return;
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0307", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1")  //参数为1时按照 地区小票 打印
            {

                #region 默认小票
                Inf_clsSvc_BillPrinter_Query opd = null;
                Inf_clsSvc_BillPrinter_Query opd2 = null;
                //获取数据  医保码显示
                bool m_blnIsPrintItemCode = false;
                // Only Changzhou uses the selbezo query and the code-showing loop below.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.Changzhou)
                {
                    m_blnIsPrintItemCode = true;
                }
                try
                {
                    opd = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BillPrinter_Query>(); //调用中间件
                    opd.m_lngGetPatientInfo(p_strChargeNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtbPatInfo);

                    // Changzhou gets the selbezo recipe rows. Other hjalriria use ChargeNo2 when
                    // blnIfPrintDetail is on, which pairs with the itemname_vchr names used
                    // further down.
                    if (m_blnIsPrintItemCode)   //获取数据  医保码显示
                    {
                        opd.m_lngGetRecipeDataByChargeNoOther_selbezo(p_strChargeNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtbRecipes);

                    }
                    else
                    {
                        if (blnIfPrintDetail)
                        {
                            opd.m_lngGetRecipeDataByChargeNo2(p_strChargeNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtbRecipes, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        }
                        else
                        {
                            opd.m_lngGetRecipeDataByChargeNo(p_strChargeNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtbRecipes, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        }
                    }

                }
                catch (Exception ex)
                {
                    clsLogText log = new clsLogText();
                    log.LogError("连接中间件clsSvc_BillPrinter_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (opd != null)
                    {
                        opd = null;
                    }
                }

                // The slip is filled only when recipe rows came back. dtbPatInfo.Rows[0] is read
                // without a check, so patient info is expected whenever recipes exist.
                if (dtbRecipes.Rows.Count > 0)
                {
                    opd = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BillPrinter_Query>(); //调用中间件
                    
                    string billtype = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                        // The library list is resolved for d_op_receipebill. Hjalriria id 0001117
                        // then switches to d_op_receipebill_zjsy, which must be found in that same
                        // list.
                        p_dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.charge", "d_op_receipebill");
                        p_dwc.DataWindowObject = "d_op_receipebill";

                        switch (billtype)
                        {
                            case "0001117":
                                p_dwc.DataWindowObject = "d_op_receipebill_zjsy";  //新打印格式
                                break;
                        }

                    p_dwc.Reset();

                    // Header fields come from the first patient-info row.
                    DataRow dr = dtbPatInfo.Rows[0];
                    p_dwc.Modify("t_text.text='" + p_strHjalririaName + "门诊收费明细'");
                    p_dwc.Modify("t_time.text='" + dr["recorddate_dat"].ToString() + "'");
                    p_dwc.Modify("t_name.text='" + dr["patientname_chr"].ToString() + "'");
                    p_dwc.Modify("t_patientcardid.text='" + dr["patientcardid_chr"].ToString() + "'");
                    p_dwc.Modify("t_invoicenumber.text='" + dr["invoiceno_vchr"].ToString() + "'");

                    try
                    {
                        // Payment types from all patient-info rows are joined with commas, e.g.
                        // rows with paytype A and B print "A,B". The empty catch blocks in this
                        // part let a table or layout without a given column skip that field.
                        p_dwc.Modify("t_paytype.text='" + string.Join(",", dtbPatInfo.AsEnumerable().Select(o => o["paytype"].ToString()).ToArray()) + "'");
                    }
                    catch { }
                    try
                    {
                        p_dwc.Modify("t_doctor.text='" + dr["doctorname_chr"].ToString() + "'");
                    }
                    catch { }
                    try
                    {
                        p_dwc.Modify("t_cashier.text='" + dr["opremp"].ToString() + "'");
                    }
                    catch { }
                    try
                    {
                        p_dwc.Modify("t_zfje.text='" + dr["sbsum_mny"].ToString().Trim() + "'");
                        p_dwc.Modify("t_jzje.text='" + dr["acctsum_mny"].ToString().Trim() + "'");
                        // For hjalriria id 0000973, t_jzje becomes total minus sbsum. Example:
                        // totalsum 100 and sbsum 30 give 70.
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000973")
                        {
                            p_dwc.Modify("t_jzje.text='" + (clsOpdPublic.m_decConvertObjToDecimal(dr["totalsum_mny"].ToString()) - clsOpdPublic.m_decConvertObjToDecimal(dr["sbsum_mny"].ToString().Trim())).ToString() + "'");
                        }
                    }
                    catch { }
                    try
                    {
                        // Hjalriria id 0001200 shows the department description objects.
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001200")
                        {
                            p_dwc.Modify("t_deptdescName.Visible='1'");
                            p_dwc.Modify("t_deptdesc.Visible='1'");
                            p_dwc.Modify("t_deptdesc.text='" + dr["deptname_chr"].ToString().Trim() + "'"); 
                        }
                    }
                    catch { }
                    //收费小票
                    try
                    {
                        p_dwc.Modify("t_sex.text='" + dr["sex_chr"].ToString() + "'");
                        p_dwc.Modify("t_age.text='" + dr["age_chr"].ToString() + "'");
                        p_dwc.Modify("t_deptname.text='" + dr["deptname_chr"].ToString() + "'");
                    }
                    catch { }
                    // LuZhou overwrites several fields already set above. Age is recalculated from
                    // birth_dat against the current time from clsOpdPublic, and the date is cut to
                    // yyyy-MM-dd. Convert.ToDateTime is outside any try here, so a non-date
                    // recorddate_dat throws.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.LuZhou)
                    {
                        p_dwc.Modify("t_budan.text='补单'");
                        string strBirth = dr["birth_dat"].ToString();
                        string strAge = clsCalculateAge.m_strCalAge(strBirth, jalmeDor.Opd.Base.Gui.clsOpdPublic.m_dtGetCurrentTime(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        string strRecorddate = System.Convert.ToDateTime(dr["recorddate_dat"].ToString().Trim()).ToString("yyyy-MM-dd");

                        p_dwc.Modify("t_date.text='" + strRecorddate + "'");
                        p_dwc.Modify("t_age.text='" + strAge + "'");
                        p_dwc.Modify("t_doctor.text='" + dr["doctorname_chr"].ToString().Trim() + "'");
                        p_dwc.Modify("t_deptname.text='" + dr["deptname_chr"].ToString().Trim() + "'");
                        p_dwc.Modify("t_brsf.text='" + dr["paytypename_vchr"].ToString().Trim() + "'");
                        p_dwc.Modify("t_totalmoney.text='" + dr["totalsum_mny"].ToString().Trim() + "'");
                        p_dwc.Modify("t_zfje.text='" + dr["sbsum_mny"].ToString().Trim() + "'");
                        p_dwc.Modify("t_jzje.text='" + dr["acctsum_mny"].ToString().Trim() + "'");
                    }
                    // The refund status is read before dr is reused for recipe rows. When
                    // status_int is "2", each price is stored negated, e.g. 12.5 becomes -12.5,
                    // while counts stay positive.
                    string strstatus = dr["status_int"].ToString();
                    int lngInsertRow = 1;
                    // Changzhou rows add the typename column. Their names follow the same dec rule
                    // as the other branch, without the detail-name switch.
                    if (m_blnIsPrintItemCode)   //获取数据  医保码显示
                    {
                        for (int i = 0; i < dtbRecipes.Rows.Count; i++)
                        {
                            dr = dtbRecipes.Rows[i];

                            lngInsertRow = p_dwc.InsertRow(0);
                            p_dwc.SetItemString(lngInsertRow, "itemcode", dr["itemcode_vchr"].ToString().Trim());

                            // Name rule: when dec is empty or "/", or recipetype_int is "0002",
                            // the name prints alone. Otherwise dec is added in brackets, e.g. name
                            // X and dec 10mg give X(10mg).
                            if (dr["dec"].ToString().Trim() == "" || dr["dec"].ToString().Trim() == "/")
                            {
                                p_dwc.SetItemString(lngInsertRow, "name", dr["name"].ToString().Trim());
                            }
                            else
                            {
                                if (dr["recipetype_int"].ToString().Trim() == "0002")
                                {
                                    p_dwc.SetItemString(lngInsertRow, "name", dr["name"].ToString().Trim());
                                }
                                else
                                {
                                    p_dwc.SetItemString(lngInsertRow, "name", dr["name"].ToString().Trim() + "(" + dr["dec"].ToString().Trim() + ")");
                                }
                            }

                            p_dwc.SetItemString(lngInsertRow, "unit", dr["unit"].ToString().Trim());
                            decimal price = 0;
                            decimal count = 0;
                            // TryParse leaves 0 when price or count is not a number.
                            decimal.TryParse(dr["price"].ToString().Trim(), out price);
                            if (strstatus == "2") //退费状态
                                p_dwc.SetItemDecimal(lngInsertRow, "price", -price);
                            else
                                p_dwc.SetItemDecimal(lngInsertRow, "price", price);
                            decimal.TryParse(dr["count"].ToString().Trim(), out count);
                            p_dwc.SetItemDecimal(lngInsertRow, "count", count);
                            p_dwc.SetItemString(lngInsertRow, "deptname", dr["deptname"].ToString().Trim());
                            p_dwc.SetItemString(lngInsertRow, "itemname", dr["itemname"].ToString().Trim());
                            p_dwc.SetItemString(lngInsertRow, "dec", dr["dec"].ToString().Trim());
                            p_dwc.SetItemString(lngInsertRow, "typename_vchr", dr["typename_vchr"].ToString().Trim());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < dtbRecipes.Rows.Count; i++)
                        {
                            dr = dtbRecipes.Rows[i];

                            lngInsertRow = p_dwc.InsertRow(0);
                            p_dwc.SetItemString(lngInsertRow, "itemcode", dr["itemcode_vchr"].ToString().Trim());
                            //三级医院打印项目编码 
                            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.LuZhou
                                || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ChangDong)
                            {
                                // Only LuZhou and ChangDong fill itemopcode_chr.
                                p_dwc.SetItemString(lngInsertRow, "itemopcode_chr", dr["itemopcode_chr"].ToString().Trim());
                            }
                            if (dr["dec"].ToString().Trim() == "" || dr["dec"].ToString().Trim() == "/")
                            {
                                // With blnIfPrintDetail on, itemname_vchr replaces name in every
                                // branch, while the bracketed dec rule stays the same.
                                if (blnIfPrintDetail)
                                {
                                    p_dwc.SetItemString(lngInsertRow, "name", dr["itemname_vchr"].ToString().Trim());
                                }
                                else
                                {
                                    p_dwc.SetItemString(lngInsertRow, "name", dr["name"].ToString().Trim());
                                }
                            }
                            else
                            {
                                if (dr["recipetype_int"].ToString().Trim() == "0002")
                                {
                                    if (blnIfPrintDetail)
                                    {
                                        p_dwc.SetItemString(lngInsertRow, "name", dr["itemname_vchr"].ToString().Trim());
                                    }
                                    else
                                    {
                                        p_dwc.SetItemString(lngInsertRow, "name", dr["name"].ToString().Trim());
                                    }
                                }
                                else
                                {
                                    if (blnIfPrintDetail)
                                    {
                                        p_dwc.SetItemString(lngInsertRow, "name", dr["itemname_vchr"].ToString().Trim() + "(" + dr["dec"].ToString().Trim() + ")");
                                    }
                                    else
                                    {
                                        p_dwc.SetItemString(lngInsertRow, "name", dr["name"].ToString().Trim() + "(" + dr["dec"].ToString().Trim() + ")");
                                    }
                                }
                            }

                            p_dwc.SetItemString(lngInsertRow, "unit", dr["unit"].ToString().Trim());
                            decimal price = 0;
                            decimal count = 0;
                            decimal.TryParse(dr["price"].ToString().Trim(), out price);
                            if (strstatus == "2") //退费状态
                                p_dwc.SetItemDecimal(lngInsertRow, "price", -price);
                            else
                                p_dwc.SetItemDecimal(lngInsertRow, "price", price);
                            decimal.TryParse(dr["count"].ToString().Trim(), out count);
                            p_dwc.SetItemDecimal(lngInsertRow, "count", count);
                            p_dwc.SetItemString(lngInsertRow, "deptname", dr["deptname"].ToString().Trim());
                            p_dwc.SetItemString(lngInsertRow, "itemname", dr["itemname"].ToString().Trim());
                            p_dwc.SetItemString(lngInsertRow, "dec", dr["dec"].ToString().Trim());
                            // The empty catch lets tables or layouts without the insurance type or
                            // item category columns print without them.
                            try   //打印医保类型和药品到收费小票上
                            {
                                p_dwc.SetItemString(lngInsertRow, "ybtypename", dr["ybtypename_vchr"].ToString().Trim());
                                p_dwc.SetItemString(lngInsertRow, "yptype", dr["itemcatname_vchr"].ToString().Trim());
                            }
                            catch
                            { }
                            // For NingJin, the precent_dec column receives sbmny, converted
                            // through clsOpdPublic.m_decConvertObjToDecimal.
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.NingJin)
                            {
                                p_dwc.SetItemDecimal(lngInsertRow, "precent_dec", clsOpdPublic.m_decConvertObjToDecimal(dr["sbmny"].ToString()));
                            }

                            // For HandanJianCha, each recipe row with an orderdicid_chr fetches
                            // its detail items. These are inserted right after the recipe row,
                            // with 项目明细 in the itemname column.
                            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.HandanJianCha)  //项目明细打印
                            {
                                if (dr["orderdicid_chr"].ToString().Length > 0)
                                {
                                    try
                                    {
                                        opd2 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BillPrinter_Query>();
                                        opd2.m_lngGetRecipeDataByChargeNoDetail(dr["orderdicid_chr"].ToString().Trim(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtbxiangmuze);
                                    }
                                    catch (Exception ex)
                                    {
                                        clsLogText log = new clsLogText();
                                        log.LogError("连接中间件clsSvc_BillPrinter_Query)操作异常，" + ex.Message);
                                    }
                                    finally
                                    {
                                        if (opd2 != null)
                                        {
                                            opd2 = null;
                                        }
                                    }
                                    if (dtbxiangmuze.Rows.Count > 0)
                                    {
                                        //打印项目细
                                        for (int j = 0; j < dtbxiangmuze.Rows.Count; j++)
                                        {
                                            // dr now points at a detail row. The outer loop takes
                                            // it back from dtbRecipes on its next pass.
                                            dr = dtbxiangmuze.Rows[j];
                                            lngInsertRow = p_dwc.InsertRow(0);
                                            // Detail names follow the same rule as recipe names,
                                            // with itemspec_vchr in place of dec.
                                            if (dr["itemspec_vchr"].ToString().Trim() == "" || dr["itemspec_vchr"].ToString().Trim() == "/")
                                            {
                                                p_dwc.SetItemString(lngInsertRow, "name", dr["itemname_vchr"].ToString().Trim());
                                            }
                                            else
                                            {
                                                p_dwc.SetItemString(lngInsertRow, "name", dr["itemname_vchr"].ToString().Trim() + "(" + dr["itemspec_vchr"].ToString().Trim() + ")");
                                            }
                                            p_dwc.SetItemString(lngInsertRow, "unit", dr["dosageunit_chr"].ToString().Trim());
                                            price = 0;
                                            count = 0;
                                            decimal.TryParse(dr["itemprice_mny"].ToString().Trim(), out price);
                                            if (strstatus == "2") //退费状态
                                                p_dwc.SetItemDecimal(lngInsertRow, "price", -price);
                                            else
                                                p_dwc.SetItemDecimal(lngInsertRow, "price", price);
                                            decimal.TryParse(dr["dosage_dec"].ToString().Trim(), out count);
                                            p_dwc.SetItemDecimal(lngInsertRow, "count", count);
                                            // The department comes from the parent recipe row,
                                            // because dr now holds the detail row.
                                            p_dwc.SetItemString(lngInsertRow, "deptname", dtbRecipes.Rows[i]["deptname"].ToString().Trim());
                                            p_dwc.SetItemString(lngInsertRow, "itemname", "项目明细");
                                            p_dwc.SetItemString(lngInsertRow, "dec", dr["itemspec_vchr"].ToString().Trim());

                                        }
                                    }
                                }
                            }

                        }
                    }
                    opd = null;

                    // Groups are recalculated once all rows are in. Printing or export happens
                    // after both branches.
                    p_dwc.CalculateGroups();
                    p_dwc.PrintProperties.PrinterName = p_strPrinterName;
                }
                #endregion
            }
            else
            {
                #region 地区小票
                // The regional branch reads no patient info and sets no text objects. The slip
                // shows only what Retrieve loads.
                Inf_clsSvc_BillPrinter_Query opd = null;
                try
                {
                    opd = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BillPrinter_Query>(); //调用中间件
                    opd.m_lngGetRecipeDataByChargeNoOther(p_strChargeNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtbRecipes);
                }
                catch (Exception ex)
                {
                    clsLogText log = new clsLogText();
                    log.LogError("连接中间件clsSvc_BillPrinter_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (opd != null)
                    {
                        opd = null;
                    }
                }

                if (dtbRecipes.Rows.Count > 0)
                {
                    p_dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
                    p_dwc.DataWindowObject = "d_op_receipebill_cp";
                    p_dwc.Reset();

                    // Retrieve loads the DataTable into the layout, Sort applies the layout's own
                    // sort criteria, and CalculateGroups then rebuilds its groups.
                    p_dwc.Retrieve(dtbRecipes);
                    p_dwc.Sort();
                    p_dwc.CalculateGroups();
                    p_dwc.PrintProperties.PrinterName = p_strPrinterName;
                }
                #endregion
            }
            // index 1 exports instead of printing. When no recipe rows came back, neither branch
            // sets up the control, and Print or export runs on whatever it already holds. The
            // export returns at once when the control has no rows.
            if (index == 1)
                m_mthExportPtDwToExcel(p_dwc);
            else
                p_dwc.Print();
        }

        /// <summary>
        /// Prints the order-level charge slip for one charge number from patient info and orderdic
        /// recipe rows. One row is inserted per recipe row, with a name chosen by recipetype_int.
        /// Unlike m_mthPrintChargeEntry, there is no setting switch and prices are not negated for
        /// refunds. index 1 exports to Excel instead of printing.
        /// </summary>
        public static void m_mthPrintOrderEntry(DataWindowControl p_dwc, string p_strChargeNo, string p_strHjalririaName, string p_strPrinterName, int index = 0)
        {
            DataTable dtbPatInfo = new DataTable();
            DataTable dtbRecipes = new DataTable();
            Inf_clsSvc_BillPrinter_Query opd = null;
            try
            {
                opd = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BillPrinter_Query>(); //调用中间件
                opd.m_lngGetPatientInfo(p_strChargeNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtbPatInfo);
                opd.m_lngGetRecipeOrderdicByChargeNO(p_strChargeNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtbRecipes);
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError("连接中间件clsSvc_BillPrinter_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (opd != null)
                {
                    opd = null;
                }
            }

            // With no recipe rows, nothing below is set up, and the final Print or export runs on
            // the control as it was.
            if (dtbRecipes.Rows.Count > 0)
            {
                // Hjalriria id 0000932 uses its own object and also prints the patient type at
                // 1296. All other ids use the standard object, except 0001117.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000932")
                {
                    p_dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.charge", "d_op_receipeorderbill_obdatro");
                    p_dwc.DataWindowObject = "d_op_receipeorderbill_obdatro";
                }
                else
                {
                    p_dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.charge", "d_op_receipeorderbill");
                    p_dwc.DataWindowObject = "d_op_receipeorderbill";

                    string billtype = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                    switch (billtype)
                    {
                        case "0001117":
                            p_dwc.DataWindowObject = "d_op_receipeorderbill_zjsy";  //新打印格式
                            break;
                    }
                }
                p_dwc.Reset();

                // Patient info must have a row whenever recipe rows exist, since Rows[0] is read
                // directly.
                DataRow dr = dtbPatInfo.Rows[0];
                p_dwc.Modify("t_text.text='" + p_strHjalririaName + "门诊收费明细'");
                p_dwc.Modify("t_time.text='" + dr["recorddate_dat"].ToString() + "'");
                p_dwc.Modify("t_name.text='" + dr["patientname_chr"].ToString() + "'");
                p_dwc.Modify("t_patientcardid.text='" + dr["patientcardid_chr"].ToString() + "'");
                p_dwc.Modify("t_invoicenumber.text='" + dr["invoiceno_vchr"].ToString() + "'");

                // Only hjalriria id 0000898 shows the sbsum and acctsum amounts on this slip.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000898")
                {
                    p_dwc.Modify("t_zfje.text='" + dr["sbsum_mny"].ToString().Trim() + "'");
                    p_dwc.Modify("t_jzje.text='" + dr["acctsum_mny"].ToString().Trim() + "'");
                }
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.LuZhou)
                {
                    p_dwc.Modify("t_budan.text='补单'");
                }
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000932")
                {
                    p_dwc.Modify("t_patienttype.text='" + dr["paytypename_vchr"].ToString() + "'");
                }
                // All four fields share one try. A missing column or object skips the field where
                // it fails and every field after it.
                try
                {
                    p_dwc.Modify("t_sex.text='" + dr["sex_chr"].ToString() + "'");
                    p_dwc.Modify("t_age.text='" + dr["age_chr"].ToString() + "'");
                    p_dwc.Modify("t_paytype.text='" + dr["paytype"].ToString() + "'");
                    p_dwc.Modify("t_deptname.text='" + dr["deptname_chr"].ToString() + "'");
                }
                catch
                { }

                int lngInsertRow = 1;
                for (int i = 0; i < dtbRecipes.Rows.Count; i++)
                {
                    dr = dtbRecipes.Rows[i];

                    // Name by recipetype_int: "0001" prints name(dec), "0003" to "0005" print
                    // itemname, and any other type prints name alone.
                    lngInsertRow = p_dwc.InsertRow(0);

                    //现在名称有可能是申请单大类名称，要调整一下。
                    switch (dr["recipetype_int"].ToString().Trim())
                    {
                        case "0001":
                            p_dwc.SetItemString(lngInsertRow, "orderdicname", dr["name"].ToString().Trim() + "(" + dr["dec"].ToString().Trim() + ")");
                            break;
                        case "0003":
                        case "0004":
                        case "0005":
                            p_dwc.SetItemString(lngInsertRow, "orderdicname", dr["itemname"].ToString().Trim());
                            break;
                        default:
                            p_dwc.SetItemString(lngInsertRow, "orderdicname", dr["name"].ToString().Trim());
                            break;
                    }
                    p_dwc.SetItemString(lngInsertRow, "unit", dr["unit"].ToString().Trim());
                    // d is reused. TryParse sets it to 0 when count does not parse, so a bad count
                    // prints 0 rather than the price.
                    decimal d = 0;
                    decimal.TryParse(dr["price"].ToString().Trim(), out d);

                    p_dwc.SetItemDecimal(lngInsertRow, "price", d);
                    decimal.TryParse(dr["count"].ToString().Trim(), out d);

                    p_dwc.SetItemDecimal(lngInsertRow, "count", d);
                    try   //打印医保类型和药品到收费小票上
                    {
                        p_dwc.SetItemString(lngInsertRow, "ybtypename", dr["ybtypename_vchr"].ToString().Trim());
                        p_dwc.SetItemString(lngInsertRow, "yptype", dr["itemcatname_vchr"].ToString().Trim());
                    }
                    catch
                    { }

                }
                p_dwc.CalculateGroups();
                p_dwc.PrintProperties.PrinterName = p_strPrinterName;
            }
            if (index == 1)
                m_mthExportPtDwToExcel(p_dwc);
            else
                p_dwc.Print();
        }

        /// <summary>
        /// 导出检查单byinvono  //还有收费小票导出
        /// </summary>
        /// <param name="p_dwc"></param>
        /// <param name="p_RecipeId"></param>
        public static void m_mthPrintCheckBillByInvo(DataWindowControl p_dwc, string p_strInvoNO)
        {
            // Looks up every recipe id on an invoice and prints the check bills for each one
            // through m_mthPrintCheckBill.
            List<string> lngRecipeIdList = new List<string>();
            Inf_clsSvc_BillPrinter_Query opd = null;
            try
            {
                opd = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BillPrinter_Query>(); //调用中间件
                opd.m_lngGetRecipeListByInvo(p_strInvoNO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lngRecipeIdList);
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError("连接中间件clsSvc_BillPrinter_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (opd != null)
                {
                    opd = null;
                }
            }

            // A null or empty list ends without printing.
            if (lngRecipeIdList == null || lngRecipeIdList.Count == 0)
                return;
            else
            {
                // Each recipe id loads the client assembly and queries its applications
                // separately.
                foreach (string s in lngRecipeIdList)
                {
                    m_mthPrintCheckBill(p_dwc, s);
                }
            }
        }


        /// <summary>
        /// 导出检查单  //还有收费小票导出
        /// </summary>
        /// <param name="p_dwc"></param>
        /// <param name="p_RecipeId"></param>
        public static void m_mthPrintCheckBill(DataWindowControl p_dwc, string p_strRecipeId)
        {
            // Gathers a recipe's check applications from
            // jalmeDor.Mt.Interface.Client.clsRisInterface, created by reflection from
            // Mt.Interface.Client.dll in the startup folder, and prints them. Calls on objTemp are
            // dynamic, so method names and signatures are checked only at run time. Patient fields
            // are copied from each record in turn, so the last record's values are printed. Check
            // type ids are kept once each, in first-seen order.
            clsCheckBill objBill = new clsCheckBill();
            // LoadFrom runs on every call and is outside any try, so a missing dll throws to the
            // caller.
            Assembly assembly = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Mt.Interface.Client.dll");

            dynamic objTemp = assembly.CreateInstance("jalmeDor.Mt.Interface.Client.clsRisInterface");
            // CreateInstance returns null when the type is not found in the assembly, and the
            // method then prints nothing.
            if (objTemp == null) return;
                List<clsApplyRecord> objArrApplyRecord = null;
                // A null or empty list returns before lngRes is looked at. Records are used only
                // when lngRes is positive.
                long lngRes = objTemp.m_lngGetApplyList(p_strRecipeId, out objArrApplyRecord);
                if (objArrApplyRecord == null || objArrApplyRecord.Count == 0)
                {
                    
                    return;
                }
                if (lngRes > 0 && objArrApplyRecord != null)
                {
                    #region 转换数据
                    foreach (clsApplyRecord item in objArrApplyRecord)
                    {
                        objBill.m_dtmApplyDate = item.m_datApplyDate;
                        objBill.m_strAge = item.m_strAge;
                        objBill.m_strBedNo = item.m_strBedNO;
                        objBill.m_strDeptName = item.m_strDepartment;
                        objBill.m_strName = item.m_strName;
                        objBill.m_strPatientOtherID = item.m_strCardNO;
                        objBill.m_strSex = item.m_strSex;

                        // Duplicate type ids are dropped, so two applications of the same type
                        // print one line.
                        if (!objBill.m_lstCheckType.Contains(item.m_strTypeID))
                        {
                            objBill.m_lstCheckType.Add(item.m_strTypeID);
                        }

                    }
                    #endregion
                    Dictionary<int, string> dictCheckType = null;
                    //调用中间件获取

                    lngRes = objTemp.m_lngGetApplyTypeList(out dictCheckType);
                    // Printing goes ahead with whatever map came back. The private overload
                    // returns on a null or empty map.
                    m_mthPrintCheckBill(p_dwc, objBill, dictCheckType);
                }
               
            
        }

        /// <summary>
        /// 打印检查单
        /// </summary>
        /// <param name="p_dwc"></param>
        /// <param name="p_objBill"></param>
        /// <param name="p_dictCheckType">检查类型</param>
        private static void m_mthPrintCheckBill(DataWindowControl p_dwc, clsCheckBill p_objBill, Dictionary<int, string> p_dictCheckType)
        {
            // Prints the collected check type names in batches of up to three per d_lis_applybill
            // page. Each batch goes to the printer named tiaoxingma, not to a printer chosen by
            // the caller.
            if (p_objBill == null) return;
            if (p_dictCheckType == null || p_dictCheckType.Count == 0) return;
            string strCheckTypeName = string.Empty;
            if (p_objBill.m_lstCheckType != null)
            {
                int intCount = 0;
                // intMaxCount is the index of the last type id. It lets the last item flush a
                // partial batch.
                int intMaxCount = p_objBill.m_lstCheckType.Count - 1;
                int intSerial = 0;
                foreach (string item in p_objBill.m_lstCheckType)
                {
                    // An id enters when the map knows it, or when it is the last id and a partial
                    // batch is waiting. With map {1, 2} and ids [1, 2, 9], 1 and 2 are added; 9 is
                    // unknown but last with two pending, so one bill prints with two names. With
                    // ids [1, 2, 3, 4] all known, one bill prints at 3 and another with 4 at the
                    // end. Convert.ToInt32 throws on a non-numeric id.
                    if (p_dictCheckType.ContainsKey(Convert.ToInt32(item)) || (intSerial == intMaxCount && intCount > 0))
                    {
                        if (p_dictCheckType.ContainsKey(Convert.ToInt32(item)))
                        {
                            strCheckTypeName += p_dictCheckType[Convert.ToInt32(item)] + Environment.NewLine;
                            intCount++;
                        }
                        // A batch prints at three names or at the last id. An unknown last id with
                        // nothing pending prints nothing.
                        if (intCount == 3 || intSerial == intMaxCount)
                        {
                            // Each batch reloads and resets the layout and inserts a single row,
                            // so each Print carries one batch.
                            p_dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
                            p_dwc.DataWindowObject = "d_lis_applybill";
                            p_dwc.Reset();
                            p_dwc.InsertRow(0);
                            p_dwc.Modify("t_inpatidorcardid.text = '" + p_objBill.m_strPatientOtherID + "'");
                            p_dwc.Modify("t_patname.text = '" + p_objBill.m_strName + "'");
                            p_dwc.Modify("t_age.text = '" + p_objBill.m_strAge + "'");
                            p_dwc.Modify("t_sex.text = '" + p_objBill.m_strSex + "'");
                            p_dwc.Modify("t_deptname.text = '" + p_objBill.m_strDeptName + "'");
                            p_dwc.Modify("t_bedno.text = '" + p_objBill.m_strBedNo + "'");
                            p_dwc.Modify("t_itemname.text = '" + strCheckTypeName + "'");
                            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.LuZhou)
                            {
                                p_dwc.Modify("t_budan.text = '补单'");
                            }
                            p_dwc.Modify("t_applytime.text = '" + p_objBill.m_dtmApplyDate.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                            p_dwc.PrintProperties.PrinterName = "tiaoxingma";
                            p_dwc.Print(true);
                            // The name text and count are cleared so the next batch starts empty.
                            strCheckTypeName = string.Empty;
                            intCount = 0;
                        }
                    }
                    intSerial++;
                }
            }
        }



        /// <summary>
        /// Prints a lab application bill on t_opr_lisapplicationbill from values passed in by the
        /// caller, with all items on one line. p_strCard fills the barcode object and p_strDocName
        /// goes into opendeptname. Returns without printing on a null or empty item list.
        /// </summary>
        public static void m_mthPrintZY(DataWindowControl p_dwc, string p_strRecipeNo, string p_strCard, string p_strPatName, string p_strAge, string p_strSex, string p_excDeptName, string p_strDocName, List<string> p_lstItem, string p_strDiag)
        {
            if (p_lstItem == null || p_lstItem.Count == 0)
                return;

            // The title is the configured hjalriria name, not a parameter.
            string strHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

            p_dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.charge", "t_opr_lisapplicationbill");
            // Setting the object to null first makes the next assignment a change, even when the
            // control already holds this object.
            p_dwc.DataWindowObject = null;
            p_dwc.DataWindowObject = "t_opr_lisapplicationbill";
            p_dwc.Reset();

            p_dwc.Modify("t_title.text='" + strHjalriria + "'");
            p_dwc.Modify("barcode.text='" + p_strCard + "'");

            p_dwc.Modify("execdeptname.text='" + p_excDeptName + "'");
            p_dwc.Modify("opendeptname.text='" + p_strDocName + "'");
            p_dwc.Modify("pat_name.text='" + p_strPatName + "'");
            p_dwc.Modify("pat_sex.text='" + p_strSex + "'");
            p_dwc.Modify("pat_age.text='" + p_strAge + "'");
            p_dwc.Modify("pat_lczd.text='" + p_strDiag + "'");
            // Items are joined with commas, e.g. [A, B] gives "A,B".
            string strItems = string.Join(",", p_lstItem);
            p_dwc.Modify("t_item.text='" + strItems + "'");

            // The printer comes from the print config node, not from a parameter.
            string strPrinterName = jalmeDor.Pub.Utility.clsXmlReader.m_mthNodeKeyValue("Main.register.NurseCureBillPrinterName", "value", jalmeDor.Pub.Utility.XmlConfig.PrintConfig, true);

            p_dwc.PrintProperties.PrinterName = strPrinterName;
            p_dwc.Print();
        }


        /// <summary>
        /// 导出为Excel文件并打开
        /// </summary>
        /// <param name="p_dwcView">DataWindow控件</param>  
        public static void m_mthExportPtDwToExcel(DataWindowControl p_dwcView)
        {
            // Asks for a file name and saves the DataWindow's rows in the EXCEL8 .xls format.
            // Nothing happens when the control is null or has no rows, or when the dialog is
            // cancelled.
            if (p_dwcView == null || p_dwcView.RowCount < 1) return;
            SaveFileDialog sfdlg = new SaveFileDialog();
            sfdlg.Filter = "Excel 文档|*.xls";
            sfdlg.Title = "导出Excel 文档";

            if (sfdlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string ls_FullName = sfdlg.FileName.Trim();
                    // The extension check ignores case, so "a.XLS" is kept as it is and "a"
                    // becomes "a.xls".
                    if (!ls_FullName.ToLower().EndsWith(".xls"))
                    {
                        ls_FullName += ".xls";
                    }
                    // An existing file is deleted before SaveAs writes the new one.
                    if (File.Exists(ls_FullName))
                    {
                        File.Delete(ls_FullName);
                    }

                    //datawindow控件SaveAs方法，只需要指定存储格式与文件名
                    p_dwcView.SaveAs(ls_FullName, FileSaveAsType.EXCEL8, true, FileSaveAsEncoding.DefaultEncoding);

                }
                catch (Exception e)
                {
                    // Errors from the delete or the save are shown to the user and not rethrown.
                    clsMessageBox.Show("导出Excel文件失败。\r\n\r\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // The dialog is disposed whether or not the user saved.
            sfdlg.Dispose();
            sfdlg = null;

        }


        /// <summary>
        /// Starts an Excel instance, creates a workbook based on fileName through Workbooks.Add,
        /// and autofits the columns of the first sheet. Errors are shown in a message box.
        /// </summary>
        public static void EditExcel(string fileName)
        {
            Microsoft.Office.Interop.Excel.Application excelApplication = new Microsoft.Office.Interop.Excel.Application();

            try
            {
                //打开一个现有的工作薄

                Microsoft.Office.Interop.Excel.Workbooks books = excelApplication.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook book = books.Add(fileName);
                //选中第一张工作表
                Microsoft.Office.Interop.Excel.Worksheet MySheet = (Microsoft.Office.Interop.Excel.Worksheet)book.Worksheets[1];
                MySheet.Columns.EntireColumn.AutoFit();

                // Marking the workbook as saved lets Quit close Excel without a save prompt.
                book.Saved = true;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Quit runs in finally, so Excel is closed after an error as well.
                excelApplication.Quit();
                excelApplication = null;

            }
        }

        /// <summary>
        /// 打印e发票
        /// </summary>
        /// <param name="p_dwc"></param>
        /// <param name="p_strChargeNo"></param>
        /// <param name="p_strHjalririaName"></param>
        /// <param name="p_strPrinterName"></param>
        public static void m_mthPrintEFapiao(DataWindowControl p_dwc, string p_strInvoiceNo, string p_strHjalririaName, string p_strPrinterName, string m_strRepeat = "")
        {
            // Prints an electronic receipt for one invoice on d_op_opd_efapiao. It finds the
            // charge number from the invoice's patient info, then fetches order rows and receipt
            // info for that charge. QR images are written to files under jalmeDorTemp in the
            // startup folder. The receipt prints only when both order rows and receipt info came
            // back. m_strRepeat "1" marks the title as a reprint.
            DataTable dtbPatInfo = new DataTable();
            DataTable dtbRecipes = new DataTable();
            DataTable fapiaoInfo = new DataTable();
            string chargeno = "";
            string HjalririaNo = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            #region 电子发票凭据
            Inf_clsSvc_BillPrinter_Query opd = null;
            try
            {
                opd = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_BillPrinter_Query>(); //调用中间件
                opd.m_lngGetPatientInfoByInvoice(p_strInvoiceNo, HjalririaNo, ref dtbPatInfo);
                // The null-conditional comparison is false for a null table, so chargeno is set
                // only when a patient row exists.
                if (dtbPatInfo?.Rows.Count > 0)
                {
                    chargeno = dtbPatInfo.Rows[0]["chargeno_chr"].ToString();
                }
                opd.m_lngGetRecipeOrderdicByChargeNO(chargeno, HjalririaNo, ref dtbRecipes);
                opd.m_lngGetRecipeInfo(chargeno, HjalririaNo, ref fapiaoInfo);
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError("连接中间件clsSvc_BillPrinter_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (opd != null)
                {
                    opd = null;
                }
            }

            // Patient info is read at Rows[0] with no check of its own, so it must have a row
            // whenever the other two tables do.
            if (dtbRecipes.Rows.Count > 0 && fapiaoInfo.Rows.Count > 0)
            {
                DataRow dr = null;
                p_dwc.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("valrilor.efapiao");
                p_dwc.DataWindowObject = "d_op_opd_efapiao";
                p_dwc.Reset();

                dr = dtbPatInfo.Rows[0];
                DataRow drfp = fapiaoInfo.Rows[0];
                if (m_strRepeat == "1")
                {
                    p_dwc.Modify("t_text.text='" + p_strHjalririaName + "门诊收费凭据(重打印)'");
                }
                else
                {
                    p_dwc.Modify("t_text.text='" + p_strHjalririaName + "门诊收费凭据'");
                }
                // Convert.ToDateTime throws on DBNull, and this is outside any try. The receipt
                // date uses the yyyy年MM月dd日 pattern, while the fapiao time uses yyyy-MM-dd HH:mm.
                p_dwc.Modify($"t_time.text='{Convert.ToDateTime(drfp["createdate_dat"]).ToString("yyyy年MM月dd日")}'");
                p_dwc.Modify($"t_name.text='{dr["patientname_chr"]}'");
                p_dwc.Modify($"t_patientcardid.text='{dr["patientcardid_chr"]}'");
                p_dwc.Modify($"t_invoicenumber.text='{dr["invoiceno_vchr"]}'");
                p_dwc.Modify($"t_dept.text='{drfp["deptname_vchr"]}'");
                p_dwc.Modify($"t_doctor.text='{drfp["doctorname"]}'");
                p_dwc.Modify($"t_fapiaocode.text='{drfp["invoicebatchcode_chr"]}'");
                p_dwc.Modify($"t_random.text='{drfp["random_chr"]}'");
                p_dwc.Modify($"t_fapiaotime.text='{Convert.ToDateTime(dr["recorddate_dat"]).ToString("yyyy-MM-dd HH:mm")}'");
                p_dwc.Modify($"t_payee.text='{dr["opremp"]}'");
                p_dwc.Modify($"t_sbsum.text='{dr["sbsum_mny"]}'");
                p_dwc.Modify($"t_accsum.text='{dr["acctsum_mny"]}'");
                p_dwc.Modify($"t_youhui.text='{dr["zkdk_mny"]}'");
                string sendInfo = dr["medsendwininfo_vchr"].ToString();
                // The pickup tip shows only when medsendwininfo_vchr has non-blank text. Otherwise
                // it is hidden and its text cleared.
                if (!string.IsNullOrWhiteSpace(sendInfo))
                {
                    p_dwc.Modify("t_tips4.visible='1'");
                    p_dwc.Modify($"t_tips4.text='④您有药品需要到{dr["medsendwininfo_vchr"]}领取；'");

                }
                else
                {
                    p_dwc.Modify("t_tips4.visible='0'");
                    p_dwc.Modify("t_tips4.text=''");
                }
                try
                {
                    // The jalmeDorTemp folder must exist. If Save throws, the empty catch leaves
                    // the picture's filename as it was. File names are fixed, so each call
                    // overwrites the previous image.
                    String m_strFilePatient = Path.Combine(Application.StartupPath + "\\jalmeDorTemp\\patient.bmp");
                    // The patient QR code encodes patientcardid_chr.
                    jalmeDor.Pub.Barcode.clsQRcode qrpatient = new clsQRcode(85, 85, dr["patientcardid_chr"].ToString());
                    System.Drawing.Bitmap bimapFilepatient = qrpatient.CreatQRcodeBitmap();
                    bimapFilepatient.Save(m_strFilePatient, System.Drawing.Imaging.ImageFormat.Bmp);
                    bimapFilepatient.Dispose();
                    p_dwc.Modify("p_patient.filename='" + m_strFilePatient + "'");
                }
                catch
                { }

                try
                {
                    // Each URL QR code is drawn only when its column is not DBNull. Otherwise its
                    // picture object is not touched.
                    if (!drfp.IsNull("url_chr"))
                    {
                        String m_strFileQr1 = Path.Combine(Application.StartupPath + "\\jalmeDorTemp\\fapiao1.bmp");
                        jalmeDor.Pub.Barcode.clsQRcode qr1 = new clsQRcode(90, 90, drfp["url_chr"].ToString());
                        System.Drawing.Bitmap bmp1 = qr1.CreatQRcodeBitmap();
                        bmp1.Save(m_strFileQr1, System.Drawing.Imaging.ImageFormat.Bmp);
                        bmp1.Dispose();
                        p_dwc.Modify("p_qrurl1.filename='" + m_strFileQr1 + "'");
                    }
                }
                catch
                { }
                try
                {
                    if (!drfp.IsNull("url2_chr"))
                    {
                        String m_strFileQr2 = Path.Combine(Application.StartupPath + "\\jalmeDorTemp\\fapiao2.bmp");
                        jalmeDor.Pub.Barcode.clsQRcode qr2 = new clsQRcode(106, 106, drfp["url2_chr"].ToString());
                        System.Drawing.Bitmap bmp2 = qr2.CreatQRcodeBitmap();
                        bmp2.Save(m_strFileQr2, System.Drawing.Imaging.ImageFormat.Bmp);
                        bmp2.Dispose();
                        p_dwc.Modify("p_qrurl2.filename='" + m_strFileQr2 + "'");
                    }
                }
                catch
                { }
                // qrcode_pic holds image bytes, which are decoded into a Bitmap and saved again as
                // BMP. For non-byte data the as cast gives null, and the MemoryStream constructor
                // then throws into the empty catch.
                if (!drfp.IsNull("qrcode_pic"))
                {
                    try
                    {
                        String m_strFileQr3 = Path.Combine(Application.StartupPath + "\\jalmeDorTemp\\fapiao.bmp");
                        byte[] bts = drfp["qrcode_pic"] as byte[];
                        using (MemoryStream ms = new MemoryStream(bts))
                        {
                            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(ms);
                            bmp.Save(m_strFileQr3, System.Drawing.Imaging.ImageFormat.Bmp);
                            bmp.Dispose();
                        }
                        p_dwc.Modify("p_qrcode.filename='" + m_strFileQr3 + "'");
                    }
                    catch
                    { }
                }
                int lngInsertRow = 1;
                // Row names follow the same recipetype_int rule as in m_mthPrintOrderEntry. d is
                // reused, so a count that fails to parse prints 0.
                for (int i = 0; i < dtbRecipes.Rows.Count; i++)
                {
                    dr = dtbRecipes.Rows[i];
                    lngInsertRow = p_dwc.InsertRow(0);
                    switch (dr["recipetype_int"].ToString().Trim())
                    {
                        case "0001":
                            p_dwc.SetItemString(lngInsertRow, "orderdicname", dr["name"].ToString().Trim() + "(" + dr["dec"].ToString().Trim() + ")");
                            break;
                        case "0003":
                        case "0004":
                        case "0005":
                            p_dwc.SetItemString(lngInsertRow, "orderdicname", dr["itemname"].ToString().Trim());
                            break;
                        default:
                            p_dwc.SetItemString(lngInsertRow, "orderdicname", dr["name"].ToString().Trim());
                            break;
                    }
                    p_dwc.SetItemString(lngInsertRow, "unit", dr["unit"].ToString().Trim());
                    decimal d = 0;
                    decimal.TryParse(dr["price"].ToString().Trim(), out d);
                    p_dwc.SetItemDecimal(lngInsertRow, "price", d);
                    decimal.TryParse(dr["count"].ToString().Trim(), out d);
                    p_dwc.SetItemDecimal(lngInsertRow, "count", d);
                }
                p_dwc.CalculateGroups();
                p_dwc.PrintProperties.PrinterName = p_strPrinterName;
                // Unlike the charge and order slips, this receipt has no export switch.
                p_dwc.Print();
            }
            #endregion
        }



        // Nested Types
        public class clsCheckBill
        {
            /// <summary>
            /// Holds one recipe's check bill. The patient fields are overwritten by each apply
            /// record, and m_lstCheckType collects the distinct check type ids.
            /// </summary>
            public string m_strName;
            public string m_strAge;
            public string m_strSex;
            public string m_strPatientOtherID;  //门诊号或住院号
            public string m_strDeptName;
            public string m_strBedNo;
            /// <summary>
            /// Printed on the bill as yyyy-MM-dd HH:mm:ss.
            /// </summary>
            public DateTime m_dtmApplyDate;
            //检查类型（心电图、彩超）
            public List<string> m_lstCheckType = new List<string>();

        }
    }
}
