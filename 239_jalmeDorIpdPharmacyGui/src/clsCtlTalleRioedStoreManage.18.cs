/*
 * Turns a list of medicine-dispensing detail records into the DataTable behind a printed
 * dispensing sheet for one nursing unit. A first pass keeps only that unit's records and expands
 * each into one record per dose: extra-dose records by their attach count (each order id once,
 * tracked in the list lstSame), qm records into one record, and other records into one per
 * execution time when p_blnBYJ is set. The expanded list is sorted with m_intCompareRackidForBYJ
 * and walked in order to emit detail rows grouped by patient registration. Summary and separator
 * rows go between patients, shaped by the viewer's bill style, its rows-per-page count and the
 * configured hospital. Two further comparers order the same records without the execution time,
 * and m_mthCompareTime compares time strings by hour alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 分页模式
        /// </summary>
        /// <param name="m_objPutMedDetailList"></param>
        /// <param name="p_strNurserUnitName"></param>
        /// <param name="p_blnBYJ"></param>
        /// <returns></returns>
        private System.Data.DataTable m_mthConvertListBYJ(System.Collections.Generic.List<Med.ValueObject.clsPutMedicineDetailVo> m_objPutMedDetailList, string p_strNurserUnitName, bool p_blnBYJ)
        {
            //需要将补次中的每次给药执行时间都反映在配药单上，
            //同时将时间列的内容都反映出来,获药量需要进行换算
            List<Med.ValueObject.clsPutMedicineDetailVo> lstPuts = new List<Med.ValueObject.clsPutMedicineDetailVo>();
            // Builds the sheet table in two passes, expanding then laying out; the returned table
            // holds detail rows (medicine name filled) mixed with patient summary and separator
            // rows (medicine name empty).
            string[] lststrExeTime;
            int intCount = 0;
            string strExecTimeBackup = string.Empty;
            Med.ValueObject.clsPutMedicineDetailVo objPutDetailVo;
            // Read once, so every computed execution time in this call uses the same today and
            // tomorrow dates.
            DateTime dtSystemTime = Ipd.Base.Gui.clsBIHPublic.m_dtGetCurrentTime();
            foreach (Med.ValueObject.clsPutMedicineDetailVo vo in m_objPutMedDetailList)
            {
                // Records of any other nursing unit are dropped, so the table only ever holds the
                // unit passed in.
                if (p_strNurserUnitName != vo.m_strNurserUnitName)
                    continue;

                strExecTimeBackup = vo.m_strExecTimeBackup;

                // Extra-dose records are expanded by count rather than by the time list.
                if (vo.m_strExecTimeBackup == "补次")
                {
                    // lstSame is added to here and never cleared in this method, so an order id
                    // seen once is skipped on every later record with that id, including ones in
                    // later calls while the list keeps its contents.
                    if (lstSame.Contains(vo.m_strOrderid))
                    {
                        continue;
                    }
                    lstSame.Add(vo.m_strOrderid);
                    // One copy per attached time with an empty execution time, e.g.
                    // m_intAttachtimes_int of 3 gives three identical rows; zero or a negative
                    // count gives none, though the order id is still recorded in lstSame.
                    intCount = vo.m_intAttachtimes_int;
                    for (int i = 0; i < intCount; i++)
                    {
                        objPutDetailVo = new Med.ValueObject.clsPutMedicineDetailVo();
                        vo.m_mthCopyTo(objPutDetailVo);
                        strExecTimeBackup = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        //因为临时补次本身病人已经有记录了，而且按次发药不允许/次发药，只有集中发药允许/次发药
                        //所以补次部分可还是认为是每次一条，便于配药，又显示出配药时间
                        objPutDetailVo.m_strExecTime = string.Empty;
                        lstPuts.Add(objPutDetailVo);
                    }
                }
                else
                {
                    // A non-extra-dose record with no execution-time text yields no row at all.
                    if (vo.m_strExecTimeBackup.Length == 0)
                        continue;

                    //一次性口服用药单独处理执行时间
                    if (vo.m_strFrequencyBackup.ToLower().Trim() == "qm")
                    {
                        // qm records give exactly one copy whatever p_blnBYJ is. For long-term
                        // orders the time is tomorrow's date plus the stored time, e.g. "7:00"
                        // becomes tomorrow at 07:00:00; other orders get an empty time. With
                        // p_blnBYJ and a positive basic dosage the get amount becomes dosage over
                        // basic dosage, e.g. 500 / 250 = 2.
                        objPutDetailVo = new Med.ValueObject.clsPutMedicineDetailVo();
                        vo.m_mthCopyTo(objPutDetailVo);

                        //判断这条药的用法是不是长期医嘱
                        if (vo.m_strOrderType == "长期医嘱" || vo.m_strOrderType == "长")
                        {
                            // Text that does not parse as a time of day makes Convert.ToDateTime
                            // throw FormatException; the short-date text and the parse both use
                            // the current culture.
                            objPutDetailVo.m_strExecTime = Convert.ToDateTime(dtSystemTime.AddDays(1).ToShortDateString() + " " + vo.m_strExecTimeBackup.Trim()).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            objPutDetailVo.m_strExecTime = string.Empty;
                        }

                        //按剂量和计算单位换算获药量
                        if (vo.m_dblBasicDosage > 0 & p_blnBYJ)
                            objPutDetailVo.m_dblGetAmount = Math.Round(Convert.ToDouble(vo.m_dblDosageAmount / vo.m_dblBasicDosage), 2);
                        lstPuts.Add(objPutDetailVo);
                    }
                    else
                    {
                        // Both the ASCII and the full-width semicolon separate times, and empty
                        // pieces are dropped, so "8;12;；16" yields three times.
                        lststrExeTime = vo.m_strExecTimeBackup.Split(new Char[] { ';', '；' }, StringSplitOptions.RemoveEmptyEntries);
                        intCount = lststrExeTime.Length;
                        strExecTimeBackup = string.Empty;
                        // Without p_blnBYJ the record is not split by time: one copy with an empty
                        // execution time and the original get amount.
                        if (p_blnBYJ)
                        {
                            for (int i = 0; i < lststrExeTime.Length; i++)
                            {
                                //全角冒号替换为半角后再分解
                                string s = lststrExeTime[i].Replace("：",":");
                                string sDate = s;
                                // The text before the first colon is taken as the hour; a value
                                // with no colon is treated as a bare hour and completed to a full
                                // time.
                                int index2 = sDate.IndexOf(':');
                                if (index2 > -1)
                                {
                                    sDate = sDate.Substring(0, index2);
                                }
                                else
                                {
                                    // E.g. "8" becomes "8:00:00" while sDate stays "8".
                                    s = s + ":00:00";
                                }

                                int sDate1;
                                // An hour that does not parse leaves sDate1 at 0, which falls into
                                // the next-day case.
                                int.TryParse(sDate, out sDate1);
                                // Hours from 15 on are dated today, earlier hours tomorrow:
                                // "16:30" gives today 16:30:00, "8:00" gives tomorrow 08:00:00.
                                if (sDate1 >= 15)
                                {
                                    strExecTimeBackup = Convert.ToDateTime(dtSystemTime.ToShortDateString() + " " + s).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                else
                                {
                                    strExecTimeBackup = Convert.ToDateTime(dtSystemTime.AddDays(1).ToShortDateString() + " " + s).ToString("yyyy-MM-dd HH:mm:ss");
                                }

                                objPutDetailVo = new Med.ValueObject.clsPutMedicineDetailVo();
                                vo.m_mthCopyTo(objPutDetailVo);

                                // Parsed back so the stored text is normalised to yyyy-MM-dd
                                // HH:mm:ss; only long-term orders keep it, others get an empty
                                // time.
                                DateTime dtExecTime = Convert.ToDateTime(strExecTimeBackup);

                                //判断这条药的用法是不是长期医嘱
                                if (vo.m_strOrderType == "长期医嘱" || vo.m_strOrderType == "长")
                                    objPutDetailVo.m_strExecTime = dtExecTime.ToString("yyyy-MM-dd HH:mm:ss");
                                else
                                    objPutDetailVo.m_strExecTime = string.Empty;

                                // The record's get amount is shared evenly over its times, e.g. 3
                                // over "8;12;16" gives 1 each (rounded to 2 places). When basic
                                // dosage is positive this is then replaced by dosage over basic
                                // dosage, so each time row gets e.g. 500 / 250 = 2 regardless of
                                // the count.
                                if (intCount > 0)
                                    objPutDetailVo.m_dblGetAmount = Math.Round(Convert.ToDouble(vo.m_dblGetAmount / intCount), 2);
                                //按剂量和计算单位换算获药量
                                if (vo.m_dblBasicDosage > 0 & p_blnBYJ)
                                    objPutDetailVo.m_dblGetAmount = Math.Round(Convert.ToDouble(vo.m_dblDosageAmount / vo.m_dblBasicDosage), 2);
                                lstPuts.Add(objPutDetailVo);
                            }

                        }
                        else
                        {
                            objPutDetailVo = new Med.ValueObject.clsPutMedicineDetailVo();
                            vo.m_mthCopyTo(objPutDetailVo);
                            objPutDetailVo.m_strExecTime = string.Empty;
                            lstPuts.Add(objPutDetailVo);
                        }
                    }
                }
            }

            // From here on the parameter refers to the expanded list, so sorting and layout see
            // one record per dose.
            m_objPutMedDetailList = lstPuts;

            // Columns are bound by name to the sheet; the diagnose and medcode columns exist only
            // under their conditions, and every write to them sits under the same conditions.
            System.Data.DataTable m_dtbPutMedList = new System.Data.DataTable();
            m_dtbPutMedList.Columns.Add("rowindex", typeof(int));
            m_dtbPutMedList.Columns.Add("deptname", typeof(string));
            m_dtbPutMedList.Columns.Add("code_chr", typeof(string));
            m_dtbPutMedList.Columns.Add("lastname_vchr", typeof(string));
            m_dtbPutMedList.Columns.Add("isbaby", typeof(string));
            m_dtbPutMedList.Columns.Add("islong", typeof(string));
            m_dtbPutMedList.Columns.Add("medicinename_vchr", typeof(string));
            m_dtbPutMedList.Columns.Add("inpatientid_vchr", typeof(string));
            m_dtbPutMedList.Columns.Add("remark", typeof(string));
            m_dtbPutMedList.Columns.Add("medspec_vchr", typeof(string));
            m_dtbPutMedList.Columns.Add("getunit", typeof(string));
            m_dtbPutMedList.Columns.Add("dosunit", typeof(string));

            m_dtbPutMedList.Columns.Add("freqname_chr", typeof(string));
            m_dtbPutMedList.Columns.Add("exectime_vchr", typeof(string));
            m_dtbPutMedList.Columns.Add("usagename", typeof(string));
            m_dtbPutMedList.Columns.Add("productorid_chr", typeof(string));
            m_dtbPutMedList.Columns.Add("price", typeof(string));

            m_dtbPutMedList.Columns.Add("totlemoney", typeof(string));
            m_dtbPutMedList.Columns.Add("isbuchi", typeof(string));
            m_dtbPutMedList.Columns.Add("storagerackid_chr", typeof(string));
            m_dtbPutMedList.Columns.Add("PatientAge", typeof(string));

            // Bill style "1" adds a diagnosis column, filled only on summary rows.
            if (m_objViewer.m_strPutMedBillStyle == "1")
            {
                m_dtbPutMedList.Columns.Add("diagnose_vchr", typeof(string));
            }
            // Order is unit, then execution time, bed, recipe and usage, so a patient with several
            // execution times can show up in several separate blocks, one per time.
            m_objPutMedDetailList.Sort(new Comparison<Med.ValueObject.clsPutMedicineDetailVo>(m_intCompareRackidForBYJ));
            // medcode is added only for this hjalriria and written only under the same check.
            // Adding it after the sort does not change the order.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ChildrenHopitalWeltaRia)
            {
                m_dtbPutMedList.Columns.Add("medcode", typeof(string));
            }

            int nCount = m_objPutMedDetailList.Count;
            Med.ValueObject.clsPutMedicineDetailVo objVo = null;
            System.Data.DataRow objDtblRow = null;
            // flag is true while the current patient still needs a row carrying inpatient id, unit
            // and age; it is set on each patient's first detail row and at page boundaries, and
            // cleared once such a row is written.
            bool flag = false;

            string strInpatientID = "";
            string strDeptName = "";
            string strAge = "";
            // intRowNu counts rows on the current unit's sheet and is tested against
            // m_intPutDetailRowCount to find page boundaries.
            int intRowNu = 0;
            for (int i = 0; i < nCount; i++)
            {
                objVo = m_objPutMedDetailList[i];
                objDtblRow = m_dtbPutMedList.NewRow();
                // The first record always opens a patient block with a full detail row and no
                // leading separator.
                if (i == 0)
                {
                    objDtblRow["deptname"] = objVo.m_strNurserUnitName;
                    objDtblRow["isbuchi"] = objVo.m_strIsBuchi;
                    objDtblRow["code_chr"] = objVo.m_strBedNo;
                    objDtblRow["lastname_vchr"] = objVo.m_strPatientName;
                    objDtblRow["storagerackid_chr"] = objVo.m_strStoragerackid;
                    // The last character of the inpatient number, case-insensitive, marks a baby;
                    // an empty inpatient number makes Substring throw.
                    if (objVo.m_strInpatientNo.Substring(objVo.m_strInpatientNo.ToString().Length - 1, 1).ToUpper() == "B")
                    {
                        objDtblRow["isbaby"] = "√";
                    }
                    objDtblRow["islong"] = objVo.m_strOrderType;
                    objDtblRow["medicinename_vchr"] = objVo.m_strMedicineName;
                    objDtblRow["remark"] = objVo.m_strComment;
                    // Values are joined with their unit as text, e.g. 2 and "支" give "2支".
                    objDtblRow["getunit"] = objVo.m_dblGetAmount.ToString() + objVo.m_strUnit;
                    // Bill style "0" keeps only the text before the first '*', e.g. "0.25g*24"
                    // prints "0.25g".
                    objDtblRow["medspec_vchr"] = m_objViewer.m_strPutMedBillStyle == "0" ? objVo.m_strMedSpec.Split('*')[0] : objVo.m_strMedSpec;
                    objDtblRow["dosunit"] = objVo.m_dblDosageAmount.ToString() + objVo.m_strDosUnit;

                    // Every occurrence of the first letter is upper-cased, e.g. "bid" becomes
                    // "Bid". With an execution time only its hour is printed; without one, the
                    // frequency column is overwritten from the backup frequency instead.
                    objDtblRow["freqname_chr"] = objVo.m_strFrequency == string.Empty ? string.Empty : objVo.m_strFrequency.Replace(objVo.m_strFrequency.Substring(0, 1), objVo.m_strFrequency.Substring(0, 1).ToUpper());
                    if (objVo.m_strExecTime.Length > 0)
                        objDtblRow["exectime_vchr"] = Convert.ToDateTime(objVo.m_strExecTime).ToString("HH");
                    //修改为按频次打印时间
                    else objDtblRow["freqname_chr"] = objVo.m_strFrequencyBackup == string.Empty ? string.Empty : objVo.m_strFrequencyBackup.Replace(objVo.m_strFrequencyBackup.Substring(0, 1), objVo.m_strFrequencyBackup.Substring(0, 1).ToUpper());
                    objDtblRow["usagename"] = objVo.m_strUsasge;
                    objDtblRow["productorid_chr"] = objVo.m_strProductor;
                    // Total is price times get amount, e.g. 2.5 × 4 gives "10".
                    objDtblRow["totlemoney"] = Convert.ToString(Convert.ToDouble(objVo.m_dblPriceMny) * Convert.ToDouble(objVo.m_dblGetAmount));
                    objDtblRow["price"] = objVo.m_dblPriceMny;
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ChildrenHopitalWeltaRia)
                    {
                        objDtblRow["medcode"] = objVo.m_strAssistcode;
                        objDtblRow["inpatientid_vchr"] = objVo.m_strInpatientNo;
                        objDtblRow["PatientAge"] = objVo.m_strPatientAge;
                    }
                    else if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.TelsaLixEmergencyAreaVersion))
                    {
                        objDtblRow["inpatientid_vchr"] = objVo.m_strInpatientNo;
                    }
                    intRowNu++;
                    flag = true;
                    // Rows.Add with ItemArray adds a new row built from the values, so objDtblRow
                    // itself stays detached and can be refilled or reused later.
                    m_dtbPutMedList.Rows.Add(objDtblRow.ItemArray);
                    strInpatientID = objVo.m_strInpatientNo;
                    strDeptName = objVo.m_strNurserUnitName;
                    strAge = objVo.m_strPatientAge;
                    // A one-record list ends here: a trailing summary row for the only patient is
                    // appended before leaving the loop.
                    if (i == nCount - 1)
                    {
                        objDtblRow = m_dtbPutMedList.NewRow();
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ChildrenHopitalWeltaRia)
                        {
                            objDtblRow["inpatientid_vchr"] = strInpatientID;
                            objDtblRow["code_chr"] = objVo.m_strBedNo;
                            objDtblRow["deptname"] = strDeptName;
                            objDtblRow["medcode"] = "99999999";
                            objDtblRow["PatientAge"] = objVo.m_strPatientAge;
                            m_dtbPutMedList.Rows.Add(objDtblRow.ItemArray);
                        }
                        else
                        {
                            objDtblRow["inpatientid_vchr"] = strInpatientID;
                            objDtblRow["deptname"] = strDeptName;
                            objDtblRow["PatientAge"] = strAge;
                            if (m_objViewer.m_strPutMedBillStyle == "1")
                            {
                                objDtblRow["diagnose_vchr"] = objVo.m_strdiagnose_vchr;
                            }
                            m_dtbPutMedList.Rows.Add(objDtblRow.ItemArray);
                        }
                        break;
                    }
                    continue;
                }
                // A record with the same registration id as the previous sorted record continues
                // the same patient block with one more detail row and no separator.
                if (objVo.m_strRegisterid == m_objPutMedDetailList[i - 1].m_strRegisterid)
                {
                    // Reaching a multiple of m_intPutDetailRowCount marks a page boundary so the
                    // patient's details are repeated on the next page; the count must be non-zero
                    // or the modulo throws.
                    if(intRowNu%m_objViewer.m_intPutDetailRowCount==0)
                    {
                        flag=true;
                    }

                    objDtblRow["deptname"] = objVo.m_strNurserUnitName;
                    objDtblRow["isbuchi"] = objVo.m_strIsBuchi;
                    objDtblRow["code_chr"] = objVo.m_strBedNo;
                    objDtblRow["lastname_vchr"] = objVo.m_strPatientName;
                    objDtblRow["storagerackid_chr"] = objVo.m_strStoragerackid;
                    if (objVo.m_strInpatientNo.Substring(objVo.m_strInpatientNo.ToString().Length - 1, 1).ToUpper() == "B")
                    {
                        objDtblRow["isbaby"] = "√";
                    }
                    objDtblRow["islong"] = objVo.m_strOrderType;
                    objDtblRow["medicinename_vchr"] = objVo.m_strMedicineName;
                    objDtblRow["remark"] = objVo.m_strComment;
                    objDtblRow["getunit"] = objVo.m_dblGetAmount.ToString() + objVo.m_strUnit;
                    objDtblRow["medspec_vchr"] = m_objViewer.m_strPutMedBillStyle == "0" ? objVo.m_strMedSpec.Split('*')[0] : objVo.m_strMedSpec;
                    objDtblRow["dosunit"] = objVo.m_dblDosageAmount.ToString() + objVo.m_strDosUnit;

                    objDtblRow["freqname_chr"] = objVo.m_strFrequency == string.Empty ? string.Empty : objVo.m_strFrequency.Replace(objVo.m_strFrequency.Substring(0, 1), objVo.m_strFrequency.Substring(0, 1).ToUpper());
                    if (objVo.m_strExecTime.Length > 0)
                        objDtblRow["exectime_vchr"] = Convert.ToDateTime(objVo.m_strExecTime).ToString("HH");
                    //修改为按频次打印时间
                    else objDtblRow["freqname_chr"] = objVo.m_strFrequencyBackup == string.Empty ? string.Empty : objVo.m_strFrequencyBackup.Replace(objVo.m_strFrequencyBackup.Substring(0, 1), objVo.m_strFrequencyBackup.Substring(0, 1).ToUpper());
                    objDtblRow["usagename"] = objVo.m_strUsasge;
                    objDtblRow["productorid_chr"] = objVo.m_strProductor;
                    objDtblRow["totlemoney"] = Convert.ToString(Convert.ToDouble(objVo.m_dblPriceMny) * Convert.ToDouble(objVo.m_dblGetAmount));
                    objDtblRow["price"] = objVo.m_dblPriceMny;
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ChildrenHopitalWeltaRia)
                    {
                        objDtblRow["medcode"] = objVo.m_strAssistcode;
                        objDtblRow["inpatientid_vchr"] = objVo.m_strInpatientNo;
                        objDtblRow["PatientAge"] = objVo.m_strPatientAge;
                    }
                    else if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.TelsaLixEmergencyAreaVersion))
                    {
                        objDtblRow["inpatientid_vchr"] = objVo.m_strInpatientNo;
                    }
                    // The first row of a block after the opening one, and the first row after a
                    // page boundary, carry the patient's inpatient id, unit, age and diagnosis.
                    // Trace with a large page count: opening row gives intRowNu 1, the second row
                    // sees 1 % N != 0, takes the data and clears flag.
                    if (flag&&intRowNu%m_objViewer.m_intPutDetailRowCount!=0)
                    {
                        objDtblRow["inpatientid_vchr"] = objVo.m_strInpatientNo;
                        objDtblRow["deptname"] = objVo.m_strNurserUnitName;
                        objDtblRow["PatientAge"] = objVo.m_strPatientAge;
                        if (m_objViewer.m_strPutMedBillStyle == "1")
                        {
                            objDtblRow["diagnose_vchr"] = objVo.m_strdiagnose_vchr;
                        }
                        flag = false;
                    }
                    intRowNu++;
                    m_dtbPutMedList.Rows.Add(objDtblRow.ItemArray);
                    continue;
                }
                // If the previous patient only had its opening row, flag is still set and a
                // summary row with that patient's saved id, unit and age is added first. After
                // this step intRowNu restarts at 1 when the unit changes and otherwise counts on.
                if (flag)
                {
                    objDtblRow = m_dtbPutMedList.NewRow();
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ChildrenHopitalWeltaRia)
                    {
                        objDtblRow["code_chr"] = m_objPutMedDetailList[i - 1].m_strBedNo;
                        objDtblRow["medcode"] = "99999999";
                        objDtblRow["PatientAge"] = strAge;
                    }
                    objDtblRow["inpatientid_vchr"] = strInpatientID;
                    objDtblRow["deptname"] = strDeptName;
                    objDtblRow["PatientAge"] = strAge;
                    if (m_objViewer.m_strPutMedBillStyle == "1")
                    {
                        objDtblRow["diagnose_vchr"] = m_objPutMedDetailList[i - 1].m_strdiagnose_vchr;
                    }
                    m_dtbPutMedList.Rows.Add(objDtblRow.ItemArray);
                    flag = false;
                }
                if (strDeptName != objVo.m_strNurserUnitName)
                    intRowNu = 1;
                else intRowNu++;
                // If the last row added is a detail row (it has a medicine name), a separator row
                // goes between patients. In the m_enmHjalriria branch the blank row made at the top
                // of this iteration is reused.
                if (m_dtbPutMedList.Rows[m_dtbPutMedList.Rows.Count - 1]["medicinename_vchr"].ToString().Length != 0)
                {
                    // A separator is added only when the last row is a detail, i.e. no summary row
                    // was just written. In the children's-hospital layout it carries the previous
                    // bed number, the unit and the fixed medcode "99999999".
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ChildrenHopitalWeltaRia)
                    {
                        objDtblRow["code_chr"] = m_objPutMedDetailList[i - 1].m_strBedNo;
                        objDtblRow["deptname"] = strDeptName;
                        objDtblRow["medcode"] = "99999999";
                        m_dtbPutMedList.Rows.Add(objDtblRow.ItemArray);
                    }
                    else
                    {
                        //打印配药单中第一页末条目需要显示该科室信息
                        objDtblRow = m_dtbPutMedList.NewRow();
                        // Outside that layout the separator holds only the unit name, and it
                        // counts toward the page row count only when the unit stays the same.
                        objDtblRow["deptname"] = strDeptName;
                        m_dtbPutMedList.Rows.Add(objDtblRow.ItemArray);
                        if (strDeptName == objVo.m_strNurserUnitName)
                            intRowNu++;
                    }
                }
                // Opening detail row of the new patient block, filled like the other detail rows.
                objDtblRow = m_dtbPutMedList.NewRow();
                objDtblRow["deptname"] = objVo.m_strNurserUnitName;
                objDtblRow["isbuchi"] = objVo.m_strIsBuchi;
                objDtblRow["code_chr"] = objVo.m_strBedNo;
                objDtblRow["lastname_vchr"] = objVo.m_strPatientName;
                objDtblRow["storagerackid_chr"] = objVo.m_strStoragerackid;
                if (objVo.m_strInpatientNo.Substring(objVo.m_strInpatientNo.ToString().Length - 1, 1).ToUpper() == "B")
                {
                    objDtblRow["isbaby"] = "√";
                }
                objDtblRow["islong"] = objVo.m_strOrderType;
                objDtblRow["medicinename_vchr"] = objVo.m_strMedicineName;
                objDtblRow["remark"] = objVo.m_strComment;
                objDtblRow["getunit"] = objVo.m_dblGetAmount.ToString() + objVo.m_strUnit;
                objDtblRow["medspec_vchr"] = m_objViewer.m_strPutMedBillStyle == "0" ? objVo.m_strMedSpec.Split('*')[0] : objVo.m_strMedSpec;
                objDtblRow["dosunit"] = objVo.m_dblDosageAmount.ToString() + objVo.m_strDosUnit;

                objDtblRow["freqname_chr"] = objVo.m_strFrequency == string.Empty ? string.Empty : objVo.m_strFrequency.Replace(objVo.m_strFrequency.Substring(0, 1), objVo.m_strFrequency.Substring(0, 1).ToUpper());
                if (objVo.m_strExecTime.Length > 0)
                    objDtblRow["exectime_vchr"] = Convert.ToDateTime(objVo.m_strExecTime).ToString("HH");
                //修改为按频次打印时间
                else objDtblRow["freqname_chr"] = objVo.m_strFrequencyBackup == string.Empty ? string.Empty : objVo.m_strFrequencyBackup.Replace(objVo.m_strFrequencyBackup.Substring(0, 1), objVo.m_strFrequencyBackup.Substring(0, 1).ToUpper());
                objDtblRow["usagename"] = objVo.m_strUsasge;
                objDtblRow["productorid_chr"] = objVo.m_strProductor;
                objDtblRow["totlemoney"] = Convert.ToString(Convert.ToDouble(objVo.m_dblPriceMny) * Convert.ToDouble(objVo.m_dblGetAmount));
                objDtblRow["price"] = objVo.m_dblPriceMny;
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ChildrenHopitalWeltaRia)
                {
                    objDtblRow["medcode"] = objVo.m_strAssistcode;
                    objDtblRow["inpatientid_vchr"] = objVo.m_strInpatientNo;
                    objDtblRow["PatientAge"] = objVo.m_strPatientAge;
                }
                else if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.TelsaLixEmergencyAreaVersion))
                {
                    objDtblRow["inpatientid_vchr"] = objVo.m_strInpatientNo;
                }
                // The new patient now needs its data row, and its id, unit and age are saved for a
                // later summary row.
                flag = true;
                strInpatientID = objVo.m_strInpatientNo;
                strDeptName = objVo.m_strNurserUnitName;
                strAge = objVo.m_strPatientAge;
                intRowNu++;
                //每条数据都插入
                m_dtbPutMedList.Rows.Add(objDtblRow.ItemArray);
                // When the list ends on a new patient, a trailing summary row is added; when it
                // ends inside a block (the same-registration branch), no trailing row is added.
                if (i == nCount - 1)
                {
                    objDtblRow = m_dtbPutMedList.NewRow();
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.ChildrenHopitalWeltaRia)
                    {
                        // In the children's-hospital layout the trailing row is written only when
                        // the last row is a detail, and it carries the medcode marker "99999999".
                        if (m_dtbPutMedList.Rows[m_dtbPutMedList.Rows.Count - 1]["medicinename_vchr"].ToString().Length != 0)
                        {
                            objDtblRow["inpatientid_vchr"] = strInpatientID;
                            objDtblRow["code_chr"] = objVo.m_strBedNo;
                            objDtblRow["deptname"] = strDeptName;
                            objDtblRow["medcode"] = "99999999";
                            objDtblRow["PatientAge"] = strAge;
                            m_dtbPutMedList.Rows.Add(objDtblRow.ItemArray);
                        }
                    }
                    else
                    {
                        // Other layouts always add the trailing summary row with age, inpatient
                        // id, unit and, for bill style "1", the diagnosis.
                        objDtblRow["PatientAge"] = strAge;
                        if (m_objViewer.m_strPutMedBillStyle == "1")
                        {
                            objDtblRow["diagnose_vchr"] = objVo.m_strdiagnose_vchr;
                        }
                        objDtblRow["inpatientid_vchr"] = strInpatientID;
                        objDtblRow["deptname"] = strDeptName;
                        m_dtbPutMedList.Rows.Add(objDtblRow.ItemArray);
                    }
                }
            }
            // Marks every row Unchanged before returning.
            m_dtbPutMedList.AcceptChanges();
            // Each row gets its position from 0 in rowindex, after which the column is removed, so
            // the returned table has no rowindex column.
            for (int i = 0; i < m_dtbPutMedList.Rows.Count; i++)
            {
                m_dtbPutMedList.Rows[i]["rowindex"] = i;
            }
            m_dtbPutMedList.Columns.Remove("rowindex");
            return m_dtbPutMedList;
        }

        /// <summary>
        /// Orders by unit name, then bed number as plain text (so "10" sorts before "9"), then
        /// inpatient number, then storage rack id.
        /// </summary>
        private static int m_intCompareRackidForHY(Med.ValueObject.clsPutMedicineDetailVo x, Med.ValueObject.clsPutMedicineDetailVo y)
        {
            if (x.m_strNurserUnitName == y.m_strNurserUnitName)
            {
                if (x.m_strBedNo == y.m_strBedNo)
                {
                    if (x.m_strInpatientNo == y.m_strInpatientNo)
                        return x.m_strStoragerackid.CompareTo(y.m_strStoragerackid);
                    else
                        return x.m_strInpatientNo.CompareTo(y.m_strInpatientNo);
                }
                else
                    return x.m_strBedNo.CompareTo(y.m_strBedNo);
            }
            else
                return x.m_strNurserUnitName.CompareTo(y.m_strNurserUnitName);
        }

        /// <summary>
        /// Orders by unit name, then bed number by its digits, then recipe number as an integer,
        /// then usage text.
        /// </summary>
        private static int m_intCompareRackidFor3y(Med.ValueObject.clsPutMedicineDetailVo x, Med.ValueObject.clsPutMedicineDetailVo y)
        {
            if (x.m_strNurserUnitName == y.m_strNurserUnitName)
            {
                if (x.m_strBedNo == y.m_strBedNo)
                {
                    if (x.m_strRecipeNo == y.m_strRecipeNo)
                        return x.m_strUsasge.CompareTo(y.m_strUsasge);
                    else
                    {
                        // Recipe numbers that do not parse count as 0, so two differing
                        // non-numeric recipe numbers compare equal.
                        int nx = 0; int.TryParse(x.m_strRecipeNo, out nx);
                        int ny = 0; int.TryParse(y.m_strRecipeNo, out ny);
                        return nx.CompareTo(ny);
                    }
                }
                else
                {
                    //排序处理去掉床号中的非数值进行比较
                    string nx = System.Text.RegularExpressions.Regex.Replace(x.m_strBedNo, @"[^\d]*", ""); ;
                    string ny = System.Text.RegularExpressions.Regex.Replace(y.m_strBedNo, @"[^\d]*", "");
                    // All non-digits are stripped from the bed numbers before comparing, e.g.
                    // "A12" against "3" compares 12 with 3; a bed number with no digits, or digits
                    // beyond the Int16 range, makes Convert.ToInt16 throw.
                    return Convert.ToInt16(nx).CompareTo(Convert.ToInt16(ny));
                }
            }
            else
                return x.m_strNurserUnitName.CompareTo(y.m_strNurserUnitName);
        }
        /// <summary>
        /// Same keys as m_intCompareRackidFor3y with execution time inserted after the unit. The
        /// times use yyyy-MM-dd HH:mm:ss, so text order is chronological and empty times sort
        /// first.
        /// </summary>
        private static int m_intCompareRackidForBYJ(Med.ValueObject.clsPutMedicineDetailVo x, Med.ValueObject.clsPutMedicineDetailVo y)
        {
            if (x.m_strNurserUnitName == y.m_strNurserUnitName)
            {
                if (x.m_strExecTime == y.m_strExecTime)
                {
                    if (x.m_strBedNo == y.m_strBedNo)
                    {
                        if (x.m_strRecipeNo == y.m_strRecipeNo)
                            return x.m_strUsasge.CompareTo(y.m_strUsasge);
                        else
                        {
                            // Non-numeric recipe numbers count as 0 here too.
                            int nx = 0; int.TryParse(x.m_strRecipeNo, out nx);
                            int ny = 0; int.TryParse(y.m_strRecipeNo, out ny);
                            return nx.CompareTo(ny);
                        }
                    }
                    else
                    {
                        //排序处理去掉床号中的非数值进行比较
                        string nx = System.Text.RegularExpressions.Regex.Replace(x.m_strBedNo, @"[^\d]*", "");
                        string ny = System.Text.RegularExpressions.Regex.Replace(y.m_strBedNo, @"[^\d]*", "");
                        // Bed numbers need at least one digit and a value that fits in Int16, e.g.
                        // "12床" compares as 12.
                        return Convert.ToInt16(nx).CompareTo(Convert.ToInt16(ny));
                    }
                }
                else return x.m_strExecTime.CompareTo(y.m_strExecTime);

            }
            else

                return x.m_strNurserUnitName.CompareTo(y.m_strNurserUnitName);
        }

        /// <summary>
        /// Compares two time strings by the part before the first colon, zero-padded to two
        /// characters, e.g. "8:30" against "12:00" compares "08" with "12"; minutes are ignored, so
        /// "8:10" and "8:50" compare equal.
        /// </summary>
        private int m_mthCompareTime(string x, string y)
        {
            return (x.Split(':')[0]).PadLeft(2, '0').CompareTo(y.Split(':')[0].PadLeft(2, '0'));
        }
    }
}
