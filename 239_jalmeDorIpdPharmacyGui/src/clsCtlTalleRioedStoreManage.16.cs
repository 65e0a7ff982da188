/*
 * Fills the viewer's shared DataWindow control dwobjDs from lists of clsPutMedicineDetailVo and
 * prints it in four forms: a per-item detail sheet, oral medicine bag labels split by execution
 * time, a one-row summary and a one-row shelf label. Each print method points dwobjDs at its own
 * layout in the "ipd.pharmacy" library, resets it, writes rows with SetItem calls, calls
 * CalculateGroups and then prints, so a call leaves dwobjDs holding that layout and data. The
 * detail and bag prints choose among a preview form, a print dialog and direct printing from a
 * semicolon-separated printer setting on the viewer. The summary and shelf prints decide only by
 * strPrintPreview. The detail sheet numbers and counts rows per inpatient through the static strID
 * and SamePatient, and shows dosages through m_mthGetFraction and GCD.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : jalmeDor.Base.Gui.clsController_Base
    {
        #region 变量
        /// <summary>
        /// Read once when the controller is built, so a change to Pharmacy.xml takes effect only in
        /// a new instance. "1" sends the fallback path to the preview dialog; any other value
        /// prints directly.
        /// </summary>
        /// <summary>
        /// This flag and m_blnShowSelect are overwritten from the printer setting before each
        /// print, so they carry no meaning between calls.
        /// </summary>
        //判断同一页面上数据是否属于同一个病人
        #endregion

        #region 打印
        /// <summary>
        /// 出院带药打印
        /// </summary>
        /// <param name="p_objLeaveHjalririaList">出院带药vo数组</param>
        /// <param name="p_dtmCreateDate">处方日期</param>
        public void m_mthPrintLeaveHjalririaWithMedicine_3y(List<clsPutMedicineDetailVo> p_objLeaveHjalririaList, DateTime p_dtmCreateDate)
        {
            // Any exception from building rows or printing is caught at the end and shown in a
            // message box, so the caller gets no exception and nothing more is printed after the
            // failing step.
            try
            {
                // An empty list leaves dwobjDs untouched and prints nothing.
                if (p_objLeaveHjalririaList.Count == 0) return;
                // dwobjDs is shared by every print method in this class, each with a different
                // layout, so the library and layout must be set again here before rows are
                // written.
                m_objViewer.dwobjDs.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                m_objViewer.dwobjDs.DataWindowObject = null;
                m_objViewer.dwobjDs.DataWindowObject = "leavehjalririawithmedicine_3y";
                string strHjalririaID = "";
                strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                #region 
                m_objViewer.dwobjDs.Reset();
                //需要数据
                clsPutMedicineDetailVo objPutMedicineVo = null;
                // k is the position of the current row within a run of consecutive rows for the
                // same inpatient; it is written to the "dqh" column.
                int k = 0;
                List<clsPutMedicineDetailVo> samePatientList = null;
                // The layout title text is replaced with the global name; the value is wrapped in
                // single quotes inside the Modify expression.
                m_objViewer.dwobjDs.ModifyExt("t_title.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                for (int i = 0; i < p_objLeaveHjalririaList.Count; i++)
                {
                    objPutMedicineVo = p_objLeaveHjalririaList[i];
                    // In a DataWindow, inserting at row 0 appends after the last row, so rows keep
                    // the order of the input list.
                    int iRow = m_objViewer.dwobjDs.InsertRow(0);
                    // "itemid" holds the zero-based list index as text.
                    m_objViewer.dwobjDs.SetItemString(iRow, "itemid", i.ToString());
                    //项次
                    m_objViewer.dwobjDs.SetItemString(iRow, "idh", objPutMedicineVo.m_strInpatientNo);
                    //住院号
                    m_objViewer.dwobjDs.SetItemString(iRow, "xm", objPutMedicineVo.m_strPatientName);
                    //姓名
                    m_objViewer.dwobjDs.SetItemString(iRow, "ch", objPutMedicineVo.m_strBedNo);
                    //床号
                    m_objViewer.dwobjDs.SetItemString(iRow, "kb", objPutMedicineVo.m_strNurserUnitName);
                    //科别
                    m_objViewer.dwobjDs.SetItemString(iRow, "ypmc", objPutMedicineVo.m_strMedicineName);
                    //药品名称
                    m_objViewer.dwobjDs.SetItemString(iRow, "ypgg", objPutMedicineVo.m_strMedSpec);
                    //药品规格
                    //药品数量
                    string medicineAmount = "";
                    double amount = 0;
                    // Amounts larger than one package are shown as whole packages plus the
                    // remainder. Example: get amount 25, package 10 gives 2 packages and remainder
                    // 5, so "2" + m_strOPUnit + "5" + m_strUnit; with get amount 20 the remainder
                    // is 0 and only "2" + m_strOPUnit is shown.
                    if (objPutMedicineVo.m_dblGetAmount > objPutMedicineVo.m_dblPackage && objPutMedicineVo.m_dblPackage > 0)
                    {
                        int m_lngPut = (int)(objPutMedicineVo.m_dblGetAmount / objPutMedicineVo.m_dblPackage);
                        amount = objPutMedicineVo.m_dblGetAmount % objPutMedicineVo.m_dblPackage;
                        if (amount > 0)
                        {
                            medicineAmount = m_lngPut + objPutMedicineVo.m_strOPUnit + amount + objPutMedicineVo.m_strUnit;
                        }
                        else
                        {
                            medicineAmount = m_lngPut + objPutMedicineVo.m_strOPUnit;
                        }
                    }
                    else
                    {
                        // Reached when the amount is at most one package or the package size is
                        // not positive. Example: amount 10 with package 10 gives "10" + m_strUnit.
                        // amount keeps the whole quantity here, for the packing-machine text
                        // below.
                        medicineAmount = objPutMedicineVo.m_dblGetAmount + objPutMedicineVo.m_strUnit;
                        amount = objPutMedicineVo.m_dblGetAmount;
                    }
                    m_objViewer.dwobjDs.SetItemString(iRow, "ypsl", medicineAmount);
                    //药品数量
                    m_objViewer.dwobjDs.SetItemString(iRow, "ypje", objPutMedicineVo.m_strProductor);
                    //药品产地
                    m_objViewer.dwobjDs.SetItemString(iRow, "fyck", m_objViewer.m_objMedStore.m_strMedStoreName);
                    //放药科室
                    m_objViewer.dwobjDs.SetItemString(iRow, "ypyf", objPutMedicineVo.m_strUsasge);
                    //药品使用方法
                    m_objViewer.dwobjDs.SetItemDateTime(iRow, "dysj", p_dtmCreateDate);
                    //打药时间
                    m_objViewer.dwobjDs.SetItemString(iRow, "pl", objPutMedicineVo.m_strFreqDesc);
                    //频率
                    m_objViewer.dwobjDs.SetItemString(iRow, "storagerackid_chr", objPutMedicineVo.m_strStoragerackid);
                    //位置
                    if (objPutMedicineVo.m_strLocation != "")
                    {
                        // Only rows with a location get "xxyf". It shows amount, which is the
                        // remainder after whole packages (5 in the 25/10 example) or the whole
                        // quantity from the else branch.
                        m_objViewer.dwobjDs.SetItemString(iRow, "xxyf", "包药机:" + amount);
                    }
                    //一单一药用法
                    if (strID != objPutMedicineVo.m_strInpatientNo)
                    {
                        // strID still holds the previous row's inpatient number. A different
                        // number restarts the counter at 1, and the same number continues it, so
                        // three consecutive rows for one patient get 1, 2 and 3.
                        k = 1;
                    }
                    else
                    {
                        k = k + 1;
                    }
                    m_objViewer.dwobjDs.SetItemString(iRow, "dqh", k.ToString());		//当前行
                    //处方张数
                    strID = objPutMedicineVo.m_strInpatientNo;
                    // strID must be assigned on the line above before this call, because the
                    // SamePatient predicate reads strID. The count covers every item in the whole
                    // list with that inpatient number, not only consecutive ones.
                    samePatientList = p_objLeaveHjalririaList.FindAll(SamePatient);
                    m_objViewer.dwobjDs.SetItemString(iRow, "zs", samePatientList.Count.ToString());

                    bool blnUseYDUnit = false;
                    // m_strYDUnit is a '*'-separated list of dosage units. When the item's
                    // m_strDosUnit matches one of them, ignoring case, the dose is shown as a
                    // fraction of the basic dosage in m_strIPUnit. Otherwise, and when the list is
                    // empty, the raw dosage amount and m_strDosUnit are shown.
                    if (m_objViewer.m_strYDUnit.Length > 0)
                    {
                        string[] strUnit = m_objViewer.m_strYDUnit.Split('*');
                        foreach (string str in strUnit)
                        {
                            if (str.ToUpper() == objPutMedicineVo.m_strDosUnit.ToUpper())
                            {
                                blnUseYDUnit = true;
                                // Example: a dosage amount of 250 and a basic dosage of 500 give
                                // m_mthGetFraction = "1/2", so the column reads "每次1/2" followed
                                // by m_strIPUnit.
                                m_objViewer.dwobjDs.SetItemString(iRow, "ypyl", "每次" + m_mthGetFraction(objPutMedicineVo.m_dblDosageAmount, objPutMedicineVo.m_dblBasicDosage) + objPutMedicineVo.m_strIPUnit);
                                break;
                            }
                        }
                        if (!blnUseYDUnit)
                        {
                            m_objViewer.dwobjDs.SetItemString(iRow, "ypyl", "每次" + objPutMedicineVo.m_dblDosageAmount + objPutMedicineVo.m_strDosUnit);
                        }
                    }
                    else
                    {
                        m_objViewer.dwobjDs.SetItemString(iRow, "ypyl", "每次" + objPutMedicineVo.m_dblDosageAmount + objPutMedicineVo.m_strDosUnit);
                    }
                }
                // Group computations run once, after all rows are in place.
                m_objViewer.dwobjDs.CalculateGroups();
                #endregion
                //打印设置
                m_objViewer.dwobjDs.PrintProperties.PrinterName = m_objViewer.m_strLeaveHjalririaPrinterName.Split(';')[0];
                // The printer setting is "name;select;preview". For example, "PrinterA;1;0" sets
                // PrinterA, m_blnShowSelect true and m_blnShowPreview false. Fewer than three
                // parts makes the index throw, and the catch below reports it.
                m_blnShowSelect = m_objViewer.m_strLeaveHjalririaPrinterName.Split(';')[1] == "1" ? true : false;
                m_blnShowPreview = m_objViewer.m_strLeaveHjalririaPrinterName.Split(';')[2] == "1" ? true : false;

                // Preview takes precedence and hands the printer name and the select flag to
                // frmPutMedPrint. Without preview, the select flag prints through Print(true).
                // Only when neither flag is set does strPrintPreview choose between frmPrintDialog
                // and a direct print.
                if (m_blnShowPreview)
                {
                    m_frmPrint = new frmPutMedPrint(m_objViewer.dwobjDs, m_blnShowSelect, m_objViewer.dwobjDs.PrintProperties.PrinterName);
                    m_frmPrint.ShowDialog();
                }
                else
                {
                    if (m_blnShowSelect)
                    {
                        m_objViewer.dwobjDs.Print(true);
                    }
                    else
                    {
                        if (strPrintPreview == "1")
                        {
                            objPrintPreview = new jalmeDor.Pub.PrintPreview.frmPrintDialog(m_objViewer.dwobjDs);
                            objPrintPreview.ShowDialog();
                        }

                        else
                            m_objViewer.dwobjDs.Print();
                    }

                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; rows already written stay in dwobjDs.
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// 出院带药打印
        /// </summary>
        /// <param name="p_objLeaveHjalririaList">出院带药vo数组</param>
        /// <param name="p_dtmCreateDate">处方日期</param>
        public void m_mthPrintLeaveHjalririaWithMedicine_zjsy(List<clsPutMedicineDetailVo> p_objLeaveHjalririaList, DateTime p_dtmCreateDate)
        {
            // Each item is copied once per execution time. The copies are then grouped into pages,
            // one per distinct time, and each page is filled and printed separately. As in the
            // detail print, any exception ends the remaining pages and is shown in a message box.
            try
            {
                // An empty list prints nothing.
                if (p_objLeaveHjalririaList.Count == 0) return;

                #region 数据准备

                //药品按时间拆分
                List<clsPutMedicineDetailVo> list = new List<clsPutMedicineDetailVo>();
                //按药品医嘱停止时间分组
                Dictionary<string, List<clsPutMedicineDetailVo>> dicOrderStopTime = new Dictionary<string, List<clsPutMedicineDetailVo>>();
                //按药品医嘱执行时间分组
                SortedDictionary<DateTime, List<clsPutMedicineDetailVo>> dicOrderExecTime = new SortedDictionary<DateTime, List<clsPutMedicineDetailVo>>();
                DateTime dtm;

                // m_strExecTime is a ';'-separated list of times. A null value becomes "", which
                // splits into one empty part; that part does not parse as a time, so it becomes a
                // text group keyed by "".
                foreach (clsPutMedicineDetailVo item in p_objLeaveHjalririaList)
                {
                    //医嘱执行时间
                    string excTime = item.m_strExecTime ?? "";
                    //将药品按执行时间拆分
                    string[] arrayTime = excTime.Split(';');
                    //总数量除以拆分成几部分
                    int splitCount = arrayTime.Length;

                    foreach (string time in arrayTime)
                    {
                        double fhAmt = item.m_dblGetAmount;
                        // The get amount is spread evenly over the parts. Example: basic dosage
                        // 0.5, dose unit "g", get amount 6 and "08:00;12:00;18:00" give div 2, so
                        // each copy's sequence text is "0.5g*2" followed by m_strIPUnit.
                        double div = fhAmt / splitCount;
                        string ml = item.m_strDosUnit;
                        string sequenceNo = string.Format("{0}{1}*{2}{3}", item.m_dblBasicDosage, ml, div, item.m_strIPUnit);

                        double usaAmt = item.m_dblDosageAmount;
                        string usageID = usaAmt.ToString() + ml;

                        // Each copy keeps the full m_dblGetAmount; the divided amount lives only
                        // in the m_strSequenceNo text. m_strUsasgeid holds the dosage amount and
                        // dose unit, such as "1g".
                        list.Add(new clsPutMedicineDetailVo()
                        { 
                            m_strOrderType = item.m_strOrderType, 
                            m_dtmBirthDate = item.m_dtmBirthDate,
                            m_dblBasicDosage = item.m_dblBasicDosage,
                            m_strDosUnit = item.m_strDosUnit,
                            m_dblGetAmount=item.m_dblGetAmount,
                            m_strIPUnit=item.m_strIPUnit,
                            m_dblDosageAmount=item.m_dblDosageAmount,
                            m_strCreateTime = item.m_strCreateTime,
                            m_strExecTime = DateTime.TryParse(time, out dtm)  ? dtm.ToString("HH:mm:ss") :  time,  //时间格式统一
                            m_strInpatientNo = item.m_strInpatientNo,
                            m_strPatientName = item.m_strPatientName,
                            m_strBedNo = item.m_strBedNo,
                            m_strNurserUnitName = item.m_strNurserUnitName,
                            m_strMedicineName = item.m_strMedicineName,
                            m_strUsasge = item.m_strUsasge,
                            m_strSequenceNo = sequenceNo,
                            m_strUsasgeid=usageID
                        });

                        //分组字段
                        if (DateTime.TryParse(time, out dtm))
                        {
                            // Times that parse are keyed in a SortedDictionary, so the pages come
                            // out in ascending time-of-day order. "8:00" and "08:00:00" share one
                            // key, and so share one page. Only the keys are used; the values stay
                            // null.
                            if (!dicOrderExecTime.ContainsKey(dtm))
                            {
                                dicOrderExecTime.Add(dtm, null);
                            }
                        }
                        else
                        {
                            // Parts that do not parse as a time are grouped by their exact text.
                            if (!dicOrderStopTime.ContainsKey(time))
                            {
                                dicOrderStopTime.Add(time, null);
                            }
                        }
                    }
                }
                #endregion

                //按药品医嘱执行时间的顺序分组
                int pageNo = 1;
                // Pages for parsed times come first. The text groups follow in the second loop,
                // and pageNo keeps counting across both.
                foreach (var kvp in dicOrderExecTime)
                {
                    DateTime stime = kvp.Key;
                    // Copies are matched by their normalized "HH:mm:ss" text, which is the same
                    // format used when the copy was made.
                    IEnumerable<clsPutMedicineDetailVo> itemRow = list.FindAll(x => x.m_strExecTime == stime.ToString("HH:mm:ss"));
                    // The layout is reloaded and reset for every page, so each page prints only
                    // its own rows.
                    m_objViewer.dwobjDs.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                    m_objViewer.dwobjDs.DataWindowObject = null;
                    m_objViewer.dwobjDs.DataWindowObject = "leavehjalririawithmedicine_zjsy";
                    m_objViewer.dwobjDs.Reset();

                    m_objViewer.dwobjDs.ModifyExt("t_title.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                    // The page label shows the running page number, for example "2页".
                    m_objViewer.dwobjDs.ModifyExt("t_page.text='" + string.Format("{0}页", pageNo) + "'");

                    foreach (clsPutMedicineDetailVo objPutMedicineVo in itemRow)
                    {

                        #region 打印项
                        string type = objPutMedicineVo.m_strOrderType;

                        // Only copies whose order type contains "长" add a row; the others are
                        // passed over.
                        if (!type.Contains("长"))
                        { 
                        }
                        else
                        {
                            // These header texts are single fields, so when several copies share a
                            // page, the last one processed sets the order type and age shown.
                            m_objViewer.dwobjDs.ModifyExt("t_title2.text='" + string.Format("住院口服药袋（{0}）",objPutMedicineVo.m_strOrderType) + "'");
                            m_objViewer.dwobjDs.ModifyExt("t_age.text='" + string.Format("{0}岁", GetAgeByBirthdate(objPutMedicineVo.m_dtmBirthDate)) + "'");
                            
                            int iRow = m_objViewer.dwobjDs.InsertRow(0);

                            double fhAmt = objPutMedicineVo.m_dblGetAmount;
                            string ml = objPutMedicineVo.m_strDosUnit;

                            //单量与总量
                            m_objViewer.dwobjDs.SetItemString(iRow, "danliang", objPutMedicineVo.m_strUsasgeid);
                            m_objViewer.dwobjDs.SetItemString(iRow, "zongliang", objPutMedicineVo.m_strSequenceNo);
                            // The printed date is one day after the copy's create time.
                            // DateTime.Parse throws on unparsable text, and that stops all
                            // remaining pages through the catch.
                            m_objViewer.dwobjDs.SetItemString(iRow, "zxdate", DateTime.Parse(objPutMedicineVo.m_strCreateTime).AddDays(1).ToString("yyyy-MM-dd"));
                         
                            //执行时间
                            string exetime = string.Empty;
                            string timeDesc=string.Empty;
                            int hour = stime.Hour;
                            int min=stime.Minute;
                            // The hour bands do not overlap and together cover 0 to 23, so exactly
                            // one label is chosen.
                            if (hour >= 0 && hour < 6)
                            {
                                timeDesc = "凌晨";
                            }
                            if (hour >= 6 && hour < 9)
                            {
                                timeDesc = "早上";
                            }
                            if (hour >= 9 && hour < 11)
                            {
                                timeDesc = "上午";
                            }
                            if (hour >= 11 && hour < 13)
                            {
                                timeDesc = "中午";
                            }
                            if (hour >= 13 && hour < 17)
                            {
                                timeDesc = "下午";
                            }
                            if (hour >= 17 && hour < 19)
                            {
                                timeDesc = "傍晚";
                            }
                            if (hour >= 19 && hour < 24)
                            {
                                timeDesc = "晚上";
                            }

                            // Example: 08:30 gives "早上8时30分服" and 12:00 gives "中午12时服"; a zero
                            // minute is left out.
                            if (min>0)
                            {
                                exetime = string.Format("{0}{1}时{2}分服", timeDesc,hour,min);
                            }
                            else
                            {
                                exetime = string.Format("{0}{1}时服",timeDesc, hour); 
                            }
                            m_objViewer.dwobjDs.SetItemString(iRow, "zxtime",exetime);
                            m_objViewer.dwobjDs.SetItemString(iRow, "idh", objPutMedicineVo.m_strInpatientNo);
                            m_objViewer.dwobjDs.SetItemString(iRow, "xm", objPutMedicineVo.m_strPatientName);
                            m_objViewer.dwobjDs.SetItemString(iRow, "ch", objPutMedicineVo.m_strBedNo);
                            m_objViewer.dwobjDs.SetItemString(iRow, "kb", objPutMedicineVo.m_strNurserUnitName);
                            m_objViewer.dwobjDs.SetItemString(iRow, "ypmc", objPutMedicineVo.m_strMedicineName);
                            m_objViewer.dwobjDs.SetItemString(iRow, "ypyf", objPutMedicineVo.m_strUsasge);
                           
                            
                        }
                        
                        #endregion
                    }
                     
                    // Group computations run after this page's rows are written and before it
                    // prints.
                    m_objViewer.dwobjDs.CalculateGroups();
                    #region 打印
                   //打印设置
                    m_objViewer.dwobjDs.PrintProperties.PrinterName = m_objViewer.m_strLeaveHjalririaPrinterName.Split(';')[0];
                    // The printer setting is read again for every page, and each page goes through
                    // its own preview or print step, so preview mode opens one dialog per page.
                    m_blnShowSelect = m_objViewer.m_strLeaveHjalririaPrinterName.Split(';')[1] == "1" ? true : false;
                    m_blnShowPreview = m_objViewer.m_strLeaveHjalririaPrinterName.Split(';')[2] == "1" ? true : false;

                    if (m_blnShowPreview)
                    {
                        m_frmPrint = new frmPutMedPrint(m_objViewer.dwobjDs, m_blnShowSelect, m_objViewer.dwobjDs.PrintProperties.PrinterName);
                        m_frmPrint.ShowDialog();
                    }
                    else
                    {
                        if (m_blnShowSelect)
                        {
                            m_objViewer.dwobjDs.Print(true);
                        }
                        else
                        {
                            if (strPrintPreview == "1")
                            {
                                objPrintPreview = new jalmeDor.Pub.PrintPreview.frmPrintDialog(m_objViewer.dwobjDs);
                                objPrintPreview.ShowDialog();
                            }

                            else
                                m_objViewer.dwobjDs.Print();
                        }

                    }
                    // pageNo is incremented only after the page is printed.
                    pageNo++;
                    #endregion
                } 
                // Text groups are printed after the time pages and carry on the page numbering.
                foreach (var kvp in dicOrderStopTime)
                {
                    string stime = kvp.Key;
                    // Copies kept their unparsed text as m_strExecTime, so they are matched by
                    // that exact text.
                    IEnumerable<clsPutMedicineDetailVo> itemRow = list.FindAll(x => x.m_strExecTime == stime);
                    m_objViewer.dwobjDs.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                    m_objViewer.dwobjDs.DataWindowObject = null;
                    m_objViewer.dwobjDs.DataWindowObject = "leavehjalririawithmedicine_zjsy";
                    m_objViewer.dwobjDs.Reset();

                    m_objViewer.dwobjDs.ModifyExt("t_title.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                    m_objViewer.dwobjDs.ModifyExt("t_page.text='" + string.Format("{0}页", pageNo) + "'");
                    foreach (clsPutMedicineDetailVo objPutMedicineVo in itemRow)
                    {
                        string type = objPutMedicineVo.m_strOrderType;
                        if (!type.Contains("长"))
                        {
                        }
                        else
                        {
                            m_objViewer.dwobjDs.ModifyExt("t_title2.text='" + string.Format("住院口服药袋（{0}）",objPutMedicineVo.m_strOrderType) + "'");
                            m_objViewer.dwobjDs.ModifyExt("t_age.text='" + string.Format("{0}岁", GetAgeByBirthdate(objPutMedicineVo.m_dtmBirthDate)) + "'");
                            // Rows are appended in the order the copies were made.
                            int iRow = m_objViewer.dwobjDs.InsertRow(0);
                            double fhAmt = objPutMedicineVo.m_dblGetAmount;
                            string ml = objPutMedicineVo.m_strDosUnit;

                            //单量与总量
                            m_objViewer.dwobjDs.SetItemString(iRow, "danliang", objPutMedicineVo.m_strUsasgeid);
                            m_objViewer.dwobjDs.SetItemString(iRow, "zongliang", objPutMedicineVo.m_strSequenceNo);
                            // In the text groups, the printed date is the create date itself, with
                            // no day added.
                            m_objViewer.dwobjDs.SetItemString(iRow, "zxdate",DateTime.Parse(objPutMedicineVo.m_strCreateTime).ToString("yyyy-MM-dd"));
                            //执行时间
                            string exetime = string.Empty;
                            // The time column prints the group's raw text, not a label built from
                            // hour and minute.
                            m_objViewer.dwobjDs.SetItemString(iRow, "zxtime", stime);
                            m_objViewer.dwobjDs.SetItemString(iRow, "idh", objPutMedicineVo.m_strInpatientNo);
                            m_objViewer.dwobjDs.SetItemString(iRow, "xm", objPutMedicineVo.m_strPatientName);
                            m_objViewer.dwobjDs.SetItemString(iRow, "ch", objPutMedicineVo.m_strBedNo);
                            m_objViewer.dwobjDs.SetItemString(iRow, "kb", objPutMedicineVo.m_strNurserUnitName);
                            m_objViewer.dwobjDs.SetItemString(iRow, "ypmc", objPutMedicineVo.m_strMedicineName);
                            m_objViewer.dwobjDs.SetItemString(iRow, "ypyf", objPutMedicineVo.m_strUsasge);
                        }
                    }

                    m_objViewer.dwobjDs.CalculateGroups();
                    #region 打印
                    //打印设置
                    m_objViewer.dwobjDs.PrintProperties.PrinterName = m_objViewer.m_strLeaveHjalririaPrinterName.Split(';')[0];
                    // The same "name;select;preview" printer setting as the time pages decides how
                    // this page prints.
                    m_blnShowSelect = m_objViewer.m_strLeaveHjalririaPrinterName.Split(';')[1] == "1" ? true : false;
                    m_blnShowPreview = m_objViewer.m_strLeaveHjalririaPrinterName.Split(';')[2] == "1" ? true : false;

                    if (m_blnShowPreview)
                    {
                        m_frmPrint = new frmPutMedPrint(m_objViewer.dwobjDs, m_blnShowSelect, m_objViewer.dwobjDs.PrintProperties.PrinterName);
                        m_frmPrint.ShowDialog();
                    }
                    else
                    {
                        if (m_blnShowSelect)
                        {
                            m_objViewer.dwobjDs.Print(true);
                        }
                        else
                        {
                            if (strPrintPreview == "1")
                            {
                                objPrintPreview = new jalmeDor.Pub.PrintPreview.frmPrintDialog(m_objViewer.dwobjDs);
                                objPrintPreview.ShowDialog();
                            }

                            else
                                m_objViewer.dwobjDs.Print();
                        }

                    }
                    // The next text group, if any, gets the following page number.
                    pageNo++;
                    #endregion
                } 
            }
            catch (Exception ex)
            {
                // Pages printed before the failure are not undone.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 根据出生日期计算岁数
        /// </summary>
        /// <param name="birthdate">出生日期</param>
        /// <returns></returns>
        public int GetAgeByBirthdate(DateTime birthdate)
        {
            // The age is the number of whole years, found by comparing month and day against the
            // current local date.
            DateTime m_now = DateTime.Now;
            int m_age= m_now.Year - birthdate.Year;
            // Example: born on 15 June, checked on 1 March 24 calendar years later: 24 - 1 = 23.
            // On 15 June itself the year counts.
            if (m_now.Month < birthdate.Month || (m_now.Month == birthdate.Month && m_now.Day < birthdate.Day))
            {
                m_age--;
            }
            // A birth date in the future gives 0 instead of a negative age.
            return m_age < 0 ? 0 : m_age;

        }
        /// <summary>
        /// 出院带药汇总打印
        /// </summary>
        /// <param name="m_objlistLeaveHjalriria"></param>
        public void m_mthPrintGather_3y(List<clsPutMedicineDetailVo> m_objlistLeaveHjalriria)
        {
            //以下查询数据
            m_objViewer.dwobjDs.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
            // One summary row is built from the first item of the list; the list size is shown
            // only as a count. This method has no catch, so failures reach the caller.
            m_objViewer.dwobjDs.DataWindowObject = null;
            m_objViewer.dwobjDs.DataWindowObject = "leavehjalririawithmedicinetotal_3y";
            m_objViewer.dwobjDs.Reset();
            //无须索引和当前值
            m_objViewer.dwobjDs.ModifyExt("t_title.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");

            // All fields are written to row 1.
            int iRow = 1;
            m_objViewer.dwobjDs.InsertRow(iRow);
            //住院号
            m_objViewer.dwobjDs.SetItemString(iRow, "idh", m_objlistLeaveHjalriria[0].m_strInpatientNo);
            //科别
            m_objViewer.dwobjDs.SetItemString(iRow, "kb", m_objlistLeaveHjalriria[0].m_strNurserUnitName);
            //姓名
            m_objViewer.dwobjDs.SetItemString(iRow, "xm", m_objlistLeaveHjalriria[0].m_strPatientName);
            //性别
            m_objViewer.dwobjDs.SetItemString(iRow, "xb", m_objlistLeaveHjalriria[0].m_strSex);
            //年龄
            m_objViewer.dwobjDs.SetItemString(iRow, "nl", clsCalculateAge.m_strCalAge(m_objlistLeaveHjalriria[0].m_dtmBirthDate.ToString(), clsBIHPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria));
            //配药
            m_objViewer.dwobjDs.SetItemString(iRow, "py", m_objViewer.LoginInfo.m_strEmpNo);
            //处方日期
            m_objViewer.dwobjDs.SetItemDate(iRow, "cfrq", Convert.ToDateTime(m_objlistLeaveHjalriria[0].m_strCreateTime));
            //打印日期
            m_objViewer.dwobjDs.SetItemDateTime(iRow, "dysj", System.DateTime.Now);
            //病床
            m_objViewer.dwobjDs.SetItemString(iRow, "ch", m_objlistLeaveHjalriria[0].m_strBedNo + "床");
            //放药窗口
            m_objViewer.dwobjDs.SetItemString(iRow, "fyck", m_objViewer.m_objMedStore.m_strMedStoreName);
            //药品数量
            m_objViewer.dwobjDs.Modify("ypsl.font.height='" + (-10).ToString() + "'");
            // The quantity cell shows how many items were passed, such as "共 3 种" for three items.
            m_objViewer.dwobjDs.SetItemString(iRow, "ypsl", "共 " + m_objlistLeaveHjalriria.Count.ToString() + " 种");
            //付费类型
            m_objViewer.dwobjDs.SetItemString(iRow, "pl", m_lngGetPayType(m_objlistLeaveHjalriria[0].m_strRegisterid));
            // Unlike the detail prints, this method sets no printer name or select flag; only
            // strPrintPreview decides between the preview dialog and a direct print.
            m_objViewer.dwobjDs.CalculateGroups();
            //打印预览
            if (strPrintPreview == "1")
            {
                objPrintPreview = new jalmeDor.Pub.PrintPreview.frmPrintDialog(m_objViewer.dwobjDs);
                objPrintPreview.ShowDialog();
            }

            else
                m_objViewer.dwobjDs.Print();
        }

        private string m_lngGetPayType(string p_strRigisterID)
        {
            // The pay type text comes from the domain object for the given register id.
            return m_objDomain.m_lngGetPayType(p_strRigisterID);

        }

        /// <summary>
        /// 出院带药汇总货架标签
        /// </summary>
        /// <param name="m_objlistLeaveHjalriria"></param>
        public void m_mthPrintGatherShelf_3y(List<clsPutMedicineDetailVo> m_objlistLeaveHjalriria)
        {
            //以下查询数据
            m_objViewer.dwobjDs.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
            // One shelf label is built from the first item's name, specification and remark; any
            // other items in the list are not printed.
            m_objViewer.dwobjDs.DataWindowObject = null;
            m_objViewer.dwobjDs.DataWindowObject = "leavehjalririawithmedicineshelf_3y";
            m_objViewer.dwobjDs.Reset();
            //无须索引和当前值
            int iRow = 1;
            // Every field is written to row 1.
            m_objViewer.dwobjDs.InsertRow(iRow);
            //药品名称
            m_objViewer.dwobjDs.SetItemString(iRow, "ypname", m_objlistLeaveHjalriria[0].m_strMedicineName);
            //药品规格
            m_objViewer.dwobjDs.SetItemString(iRow, "ypgg", m_objlistLeaveHjalriria[0].m_strMedSpec);
            //药品备注
            m_objViewer.dwobjDs.SetItemString(iRow, "ypbz", m_objlistLeaveHjalriria[0].m_strmedianremark);
            // Printing follows the same strPrintPreview rule as the summary print.
            m_objViewer.dwobjDs.CalculateGroups();
            //打印预览
            if (strPrintPreview == "1")
            {
                objPrintPreview = new jalmeDor.Pub.PrintPreview.frmPrintDialog(m_objViewer.dwobjDs);
                objPrintPreview.ShowDialog();
            }

            else
                m_objViewer.dwobjDs.Print();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 是否是同一个病人
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        private static bool SamePatient(clsPutMedicineDetailVo p_objVO)
        {
            // Being static, this predicate can only compare against the static strID. Callers must
            // set strID before passing it to FindAll.
            if (p_objVO.m_strInpatientNo == strID)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 将小数化为最简分数表示
        /// </summary>
        /// <param name="a">分子</param>
        /// <param name="b">分母</param>
        /// <returns>分母为某些特定偶数的分数或小数，具体看代码</returns>
        private string m_mthGetFraction(double a, double b)
        {
            //转换为decimal类型
            decimal deca = Convert.ToDecimal(a * 1000);
            // Both values are scaled by 1000 so that up to three decimal places become whole
            // numbers before the fraction is reduced. Example: 0.25 and 1 become 250 and 1000, the
            // GCD is 250, and the reduced fraction is 1/4.
            decimal decb = Convert.ToDecimal(b * 1000);
            decimal deczero = GCD(Math.Abs(deca), Math.Abs(decb));

            //number1和number2记录是除以最大公因子后的分子和分母
            int number1 = (int)(deca / deczero);
            // The reduced numerator and denominator are truncated to int.
            int number2 = (int)(decb / deczero);

            //fraction记录化简后的分数
            string fraction = string.Empty;
            //如果分母为1，直接变成整数
            if (number2 == 1)
            {
                // A denominator of 1 prints as an integer, for example 500 and 250 give "2".
                fraction = number1.ToString();
            }
            else
            {
                //num记录真分数化简后的小数形式
                double num = Convert.ToDouble(number1) / number2;
                //小于1的分数保留成假分数和小数两种形式，大于等于1的真分数转换成小数
                //又小到大分数化成与浮点数差值最小的底数为2,3,4,5,8,10的分数返回
                if (num < 1)
                {
                    if (num < 0.1)
                    {
                        // Values below 0.1 keep their exact reduced fraction, for example "1/20".
                        return number1.ToString() + "/" + number2.ToString();
                    }
                    else if (number1 == 1 && number2 == 8 || number1 == 3 && number2 == 8 || number1 == 5 && number2 == 8 || number1 == 7 && number2 == 8)
                    {
                        // Eighths with odd numerators are kept exactly, for example "3/8".
                        return number1.ToString() + "/" + number2.ToString();
                    }
                    double m_one = 0;
                    double m_two = 0;
                    double m_three = 0;
                    double m_four = 0;
                    double m_five = 0;
                    double m_six = 0;
                    double m_seven = 0;
                    double m_eight = 0;
                    double m_nine = 0;
                    double m_ten = 0;
                    // Each distance measures how far the value is from one fixed fraction; the
                    // nearest one is returned. Example: 0.3 is 0.033 from 0.333 and 0.05 from
                    // 0.25, so "1/3" is returned.
                    m_one = Math.Abs(num - 0.2);
                    m_two = Math.Abs(num - 0.4);
                    m_three = Math.Abs(num - 0.6);
                    m_four = Math.Abs(num - 0.8);
                    m_five = Math.Abs(num - 0.333);
                    m_six = Math.Abs(num - 0.667);
                    m_seven = Math.Abs(num - 0.25);
                    m_eight = Math.Abs(num - 0.75);
                    m_nine = Math.Abs(num - 0.5);
                    m_ten = Math.Abs(num - 0.1);
                    // Comparisons use <=, so on a tie the fraction tested earlier wins. Example:
                    // 0.15 is equally close to 0.1 and 0.2, and "1/10" is returned. One candidate
                    // is always smallest, so one of these branches returns.
                    if (m_ten <= m_one && m_ten <= m_two && m_ten <= m_three && m_ten <= m_four &&
                        m_ten <= m_five && m_ten <= m_six && m_ten <= m_seven && m_ten <= m_eight &&
                        m_ten <= m_nine)
                    {
                        return "1/10";
                    }

                    else if (m_one <= m_two && m_one <= m_three && m_one <= m_four && m_one <= m_five &&
                    m_one <= m_six && m_one <= m_seven && m_one <= m_eight && m_one <= m_nine)
                    {

                        return "1/5";
                    }
                    else if (m_two <= m_one && m_two <= m_three && m_two <= m_four && m_two <= m_five &&
                    m_two <= m_six && m_two <= m_seven && m_two <= m_eight && m_two <= m_nine)
                    {

                        return "2/5";
                    }
                    else if (m_three <= m_one && m_three <= m_two && m_three <= m_four && m_three <= m_five &&
                    m_three <= m_six && m_three <= m_seven && m_three <= m_eight && m_three <= m_nine)
                    {

                        return "3/5";
                    }
                    else if (m_four <= m_one && m_four <= m_two && m_four <= m_three && m_four <= m_five &&
                    m_four <= m_six && m_four <= m_seven && m_four <= m_eight && m_four <= m_nine)
                    {

                        return "4/5";
                    }
                    else if (m_five <= m_one && m_five <= m_two && m_five <= m_three && m_five <= m_four &&
                    m_five <= m_six && m_five <= m_seven && m_five <= m_eight && m_five <= m_nine)
                    {

                        return "1/3";
                    }
                    else if (m_six <= m_one && m_six <= m_two && m_six <= m_three && m_six <= m_four &&
                    m_six <= m_five && m_six <= m_seven && m_six <= m_eight && m_six <= m_nine)
                    {

                        return "2/3";
                    }
                    else if (m_seven <= m_one && m_seven <= m_two && m_seven <= m_three && m_seven <= m_four &&
                    m_seven <= m_five && m_seven <= m_six && m_seven <= m_eight && m_seven <= m_nine)
                    {

                        return "1/4";
                    }
                    else if (m_eight <= m_one && m_eight <= m_two && m_eight <= m_three && m_eight <= m_four &&
                    m_eight <= m_five && m_eight <= m_six && m_eight <= m_seven && m_eight <= m_nine)
                    {

                        return "3/4";
                    }
                    else if (m_nine <= m_one && m_nine <= m_two && m_nine <= m_three && m_nine <= m_four &&
                    m_nine <= m_five && m_nine <= m_six && m_nine <= m_seven && m_nine <= m_eight)
                    {

                        return "1/2";
                    }
                }
                else
                {
                    // Values of 1 or more print as a decimal with one place, for example 3/2 gives
                    // "1.5".
                    fraction = num.ToString("F1");
                }
            }
            return fraction;
        }

        /// <summary>
        /// 最大公约数算法
        /// </summary>
        /// <param name="a">第一个数</param>
        /// <param name="b">第二个数</param>
        /// <returns></returns>
        public static decimal GCD(decimal a, decimal b)
        {
            // This is Euclid's algorithm on decimals, with GCD(a, 0) = a. Example: GCD(500000,
            // 250000) calls GCD(250000, 0) and returns 250000.
            if (b == 0) return a;
            else return GCD(b, a % b);
        }
        #endregion
    }
}
