/*
 * Lets other modules open a configured chart form inside the MDI parent window and read a
 * patient's stored chart data as value objects. Each public method creates a fresh service proxy
 * from clsServiceProxyFactory and finds a form: either the default form or a match by name or ID
 * among all main forms for the current global ID. Opening ends in DataMethod.setGrid with the form
 * ID and cell ID. Reading data fetches the patient's day records, turns each stored datas_xml
 * value into OneDayData through DESerializer, and has getData flatten those into
 * TempChatDaysInfoVO items, timed from the form's hour configuration. The class keeps no state of
 * its own; it only reads global values from clsGlobalValueTool and DataMethod.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;


using jalmeDor.Pub.TempCharTool.ValueObject;
using jalmeDor.Pub.Utility;
using System.Data;

using Pub.TempCharTool.Svc;

using OneDayData = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDayData;
using OneDateNColumnsData = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.OneDateNColumnsData;
using InfoVO = jalmeDor.Pub.TempCharTool.ValueObject.clsTempCharData.InfoVO;

namespace jalmeDor.Pub.TempCharTool.Gui {
    /// <summary>
    /// 对外公开方法
    /// </summary>
    public static class TempChatPublicMethod {

       

        /// <summary>
        /// 打开默认已配的体温单
        /// </summary>
        public static bool OpenTempChatDefaultFormByRegisterID(string RegiserID) {
            // Asks the service for the default form configured for the ID from
            // DataMethod.getHjalririaID; the form ID and name come back through the out
            // parameters.
            Inf_clsTempCharSvc svc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            string p_strDefaultFormID=""; string p_strDefaultFormName="";
          long res=  svc.m_lngGetDefaultForm(DataMethod.getHjalririaID(),
                                                        out p_strDefaultFormID,
                                                        out p_strDefaultFormName
                                          );
          // A null or empty default ID means no default form is configured, so nothing opens;
          // otherwise the work goes to OpenTempChatByID, which runs its own duplicate-window
          // check.
          if (p_strDefaultFormID == null) return false;
          if (string.IsNullOrEmpty(p_strDefaultFormID)) return false;
            return OpenTempChatByID(p_strDefaultFormID,RegiserID );
        }
        /// <summary>
        /// 根据名称打开界面
        /// </summary>
        public static bool OpenTempChatByName(string p_FormName) {
            // Loads every main form row and takes the first row whose trimmed TEMPCHARNAME_CHR
            // equals p_FormName exactly; p_FormName itself is not trimmed, and the match is
            // case-sensitive. If no row matches, the method returns false.
            Inf_clsTempCharSvc svc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            DataTable dt = new DataTable();
            //查找模板名称是否存在
            long lngRes = svc.m_lngGetAllMainForm(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            for (int i = 0; i < dt.Rows.Count; i++) {
                if (p_FormName == dt.Rows[i]["TEMPCHARNAME_CHR"].ToString().Trim()) {
                    string FormID = dt.Rows[i]["TEMPCHARMAINFORMID_CHR"].ToString().Trim(); //主模板id

                    string OnebCellID = "";
                    OnebCellID = dt.Rows[i]["ONEBCELLID_CHR"].ToString().Trim();   //单元格id


                    #region
                    /******************************************************
                     * 为防止 打开已经打开的窗口 可能需要做一些检查
                     * 
                     * 
                     * *******************************************************/
                    DataTable dtp;
                    // Refuses to open a second copy: any MDI child whose trimmed caption equals
                    // the requested name triggers a message and a false return. This relies on
                    // open chart windows using the stored chart name as their caption.
                    foreach (System.Windows.Forms.Form fr in clsGlobalValueTool.s_frmMDIParent.MdiChildren) {
                        if (fr.Text.Trim() == p_FormName) {
                            MessageBox.Show("温馨提示：" + p_FormName + "已经打开不能重复被打开");
                            return false;
                        }
                    }
                    long lngTemp = svc.m_lngGetPageForm(FormID, DataMethod.getHjalririaID(), out dtp);
                    foreach (DataRow dr1 in dtp.Rows) {
                        dr1[0].ToString().Trim();
                    }
                    #endregion

                    // This overload passes no register ID to setGrid, which is its only difference
                    // from the (name, RegesterID) overload. True is returned once setGrid is
                    // called, whatever result codes the service calls gave.
                    DataMethod.setGrid(FormID, OnebCellID);

                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 打开体温单
        /// </summary>
        public static bool OpenTempChatByID(string p_FormID, string RegesterID) {
            // Follows the same flow as opening by name, but matches on the trimmed
            // TEMPCHARMAINFORMID_CHR column. It then reads the chart name from that row, so the
            // duplicate check can compare MDI captions against the name.
            Inf_clsTempCharSvc svc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            DataTable dt = new DataTable();
            string FormName = "";
            //查找模板名称是否存在
            long lngRes = svc.m_lngGetAllMainForm(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            for (int i = 0; i < dt.Rows.Count; i++) {
                // p_FormID is compared untrimmed, so a caller passing an ID with surrounding
                // spaces finds no row and gets false.
                if (p_FormID == dt.Rows[i]["TEMPCHARMAINFORMID_CHR"].ToString().Trim()) {
                    FormName = dt.Rows[i]["TEMPCHARNAME_CHR"].ToString().Trim();

                    string FormID = dt.Rows[i]["TEMPCHARMAINFORMID_CHR"].ToString().Trim(); //主模板id

                    string OnebCellID = "";
                    OnebCellID = dt.Rows[i]["ONEBCELLID_CHR"].ToString().Trim();   //单元格id


                    #region
                    /******************************************************
                     * 为防止 打开已经打开的窗口 可能需要做一些检查
                     * 
                     * 
                     * *******************************************************/
                    DataTable dtp;
                    foreach (System.Windows.Forms.Form fr in clsGlobalValueTool.s_frmMDIParent.MdiChildren) {
                        if (fr.Text.Trim() == FormName) {
                            MessageBox.Show("温馨提示：" + FormName + "已经打开不能重复被打开");
                            return false;
                        }
                    }
                    long lngTemp = svc.m_lngGetPageForm(FormID, DataMethod.getHjalririaID(),out dtp);
                    foreach (DataRow dr1 in dtp.Rows) {
                        dr1[0].ToString().Trim();
                    }
                    #endregion

                    // Passes the register ID so the grid is opened for that registration's
                    // patient.
                    DataMethod.setGrid(FormID, OnebCellID,RegesterID);

                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 打开体温单
        /// </summary>
        public static bool OpenTempChatByName(string p_FormName,string RegesterID) {
            // Same lookup as the single-argument overload, but the register ID is forwarded to
            // setGrid at the end.
            Inf_clsTempCharSvc svc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            DataTable dt = new DataTable();
            //查找模板名称是否存在
            long lngRes = svc.m_lngGetAllMainForm(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            for (int i = 0; i < dt.Rows.Count; i++) {
                if (p_FormName == dt.Rows[i]["TEMPCHARNAME_CHR"].ToString().Trim()) {
                    string FormID = dt.Rows[i]["TEMPCHARMAINFORMID_CHR"].ToString().Trim(); //主模板id

                    string OnebCellID = "";
                    OnebCellID = dt.Rows[i]["ONEBCELLID_CHR"].ToString().Trim();   //单元格id


                    #region
                    /******************************************************
                     * 为防止 打开已经打开的窗口 可能需要做一些检查
                     * 
                     * 
                     * *******************************************************/
                    DataTable dtp;
                    foreach (System.Windows.Forms.Form fr in clsGlobalValueTool.s_frmMDIParent.MdiChildren) {
                        if (fr.Text.Trim() == p_FormName) {
                            MessageBox.Show("温馨提示：" + p_FormName + "已经打开不能重复被打开");
                            return false;
                        }
                    }
                    long lngTemp = svc.m_lngGetPageForm(FormID, DataMethod.getHjalririaID(), out dtp);
                    foreach (DataRow dr1 in dtp.Rows) {
                        dr1[0].ToString().Trim();
                    }
                    #endregion

                    DataMethod.setGrid(FormID, OnebCellID,RegesterID);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 导入病人记录 该操作
        /// <para>在page工具栏 中 调用  此处调用该方法 是为了排队医嘱体温单 给医生使用</para>
        /// </summary>
        public static bool UpdatePatientInfo(string p_FormID, string p_FormName,string RegesterID) {

            // Builds the patient's day value objects for the given form and sends them to the
            // insert service. Only a positive return code counts as success; zero or a negative
            // code gives false.
            TempChatDaysInfoVO[] item = GetPatientTempChatInfoByRegesterID(RegesterID,p_FormID, p_FormName);
            Inf_clsTempCharSvc svc=clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            long res=svc.m_lngInsertPublicPatientData(item, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (res > 0) return true;
            return false;
        }
        /// <summary>
        /// 获取病人时间配置 获取病人体温单
        /// </summary>
        public static TempChatDaysInfoVO[] GetPatientDefaultTempChatInfoByRegesterID(string RegesterID,out List<int> Times) {
            // Times is set here so the out parameter is assigned on every path; it stays null when
            // the service returns a null default form ID.
            Times = null;
            Inf_clsTempCharSvc svc=clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            string p_strDefaultFormID = ""; string p_strDefaultFormName = "";
          long res= svc.m_lngGetDefaultForm(DataMethod.getHjalririaID(),
                                                            out p_strDefaultFormID,
                                                            out p_strDefaultFormName
                                               );
          // A null default ID gives an empty array. An empty-string ID passes this check, fills
          // Times from the time configuration, and then returns null further down.
          if (p_strDefaultFormID == null) return new TempChatDaysInfoVO[0];
          else {
              System.Data.DataTable dtTime = new System.Data.DataTable();
              svc.m_lngGetTimeConfig(p_strDefaultFormID, DataMethod.getHjalririaID(), out dtTime);
              // The array is sized by row count and indexed by SERIALNUMBER_INT, so serial numbers
              // must run from 0 to count-1. For example, 6 rows with serials 0..5 fill all six
              // slots, while a serial of 6 throws IndexOutOfRangeException, which nothing here
              // catches.
              int[] times1 = new int[dtTime.Rows.Count];
              foreach (System.Data.DataRow dr in dtTime.Rows) {
                  times1[(Convert.ToInt32(dr["SERIALNUMBER_INT"]))] = Convert.ToInt32(dr["TIMEHOUR_CHR"].ToString().Trim());
              }
              Times = times1.ToList();

              if (string.IsNullOrEmpty(p_strDefaultFormID)) return null;
              return GetPatientTempChatInfoByRegesterID(RegesterID, p_strDefaultFormID, p_strDefaultFormName);
          }
        }
        /// <summary>
        /// 根据模板 和病人 获取病人体温单数据
        /// </summary>
        public static TempChatDaysInfoVO[] GetPatientTempChatInfoByRegesterID(string RegesterID,string p_FormID, string p_FormName) {
            // Returns null when the patient has no record for this form or when any step throws;
            // exceptions are logged through clsLogText rather than rethrown.
            TempChatDaysInfoVO[] dayInfoVO = null;
            DataTable rDataTable = null;
            try {
                Inf_clsTempCharSvc svc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
                svc.m_GetPatient(RegesterID, p_FormID, DataMethod.getHjalririaID(),out rDataTable);
                if (rDataTable == null) return dayInfoVO;
                if (rDataTable.Rows.Count == 0) return dayInfoVO;
               
                DataTable dtOneTempChatData;
                // Only the first patient-record row is used; its TEMPCHARPATIENTRECORDID_CHR
                // selects all day records to convert.
                svc.m_longGetAllRecordByPatientRecordID_toUpdate(
                    out dtOneTempChatData,
                    rDataTable.Rows[0]["TEMPCHARPATIENTRECORDID_CHR"].ToString().Trim(),DataMethod.getHjalririaID());
                // A null result becomes an empty table, so getData returns an empty array instead
                // of failing.
                if (dtOneTempChatData == null) dtOneTempChatData = new DataTable();
                //再查找时间配置
               
                DataTable dtTime = new DataTable();
                svc.m_lngGetTimeConfig(p_FormID, DataMethod.getHjalririaID(),out dtTime);
                // Hours are kept as strings, indexed by SERIALNUMBER_INT under the same 0..count-1
                // rule, and getData parses them when it builds timestamps.
                List<string> times = Enumerable.ToList(new string[dtTime.Rows.Count]);
                foreach (System.Data.DataRow dr in dtTime.Rows) {
                    times[Convert.ToInt32(dr["SERIALNUMBER_INT"].ToString().Trim())] = dr["TIMEHOUR_CHR"].ToString().Trim();
                }
                dayInfoVO=getData(dtOneTempChatData, times, p_FormID, p_FormName, RegesterID);

            } catch (Exception eR) {
                clsLogText lcTxt = new clsLogText();
                bool bln = false;
                bln = lcTxt.LogError(eR);
            }
            return dayInfoVO;
        }

        /// <summary>
        /// 根据病人获取病人体温单
        /// </summary>
        public static TempChatDaysInfoVO GetPatientDefaultTempChatInfoByRegesterID(string RegesterID) {
            // Returns a single day for the patient on the default form: the last day of the first
            // fetched batch that contains a scale item (ItemType 1), or null when none is found.
            Inf_clsTempCharSvc svc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            string p_strDefaultFormID = ""; string p_strDefaultFormName = "";
           long res= svc.m_lngGetDefaultForm(DataMethod.getHjalririaID(),
                                                        out p_strDefaultFormID,
                                                        out p_strDefaultFormName
                                          );
           // A null default ID yields an empty value object with no items, while an empty-string
           // ID yields null, unlike the array overload.
           if (p_strDefaultFormID == null) return new TempChatDaysInfoVO { Items = new List<Item>() };
           if (string.IsNullOrEmpty(p_strDefaultFormID)) return null;
            TempChatDaysInfoVO[] dayInfoVO = null;
            DataTable rDataTable = null;
            try {
                svc.m_GetPatient(RegesterID, p_strDefaultFormID, DataMethod.getHjalririaID(),out rDataTable);
                if (rDataTable == null) return null;
                if (rDataTable.Rows.Count == 0) return null;
                // The counter is incremented before each fetch, so the first call passes 2, then
                // 3, and so on. Each batch whose last day lacks a scale item moves on to the next
                // value.
                int current = 1;
                bool done = false;
                while (!done) {
                    ++current;
                    DataTable dtOneTempChatData;
                    svc.m_longGetFirstRecordByPatientRecordID(out dtOneTempChatData,
                        rDataTable.Rows[0]["TEMPCHARPATIENTRECORDID_CHR"].ToString().Trim(), DataMethod.getHjalririaID(), current);
                    // When the service returns nothing, the empty table makes getData return an
                    // empty array. That sets done, ends the loop, and the method returns null.
                    if (dtOneTempChatData == null) dtOneTempChatData = new DataTable();
                    //再查找时间配置
                   
                    DataTable dtTime = new DataTable();
                    // The time configuration is fetched again on every pass of the loop, with the
                    // same 0..count-1 serial indexing as elsewhere.
                    svc.m_lngGetTimeConfig(p_strDefaultFormID,DataMethod.getHjalririaID(), out dtTime);
                    List<string> times = Enumerable.ToList(new string[dtTime.Rows.Count]);
                    foreach (System.Data.DataRow dr in dtTime.Rows) {
                        times[Convert.ToInt32(dr["SERIALNUMBER_INT"].ToString().Trim())] = dr["TIMEHOUR_CHR"].ToString().Trim();
                    }
                    dayInfoVO = getData(dtOneTempChatData, times, p_strDefaultFormID, p_strDefaultFormName, RegesterID);
                    // Only the last day of the converted batch is inspected, and it is returned as
                    // soon as one of its items is a scale item.
                    if (dayInfoVO.Length != 0) {
                        TempChatDaysInfoVO r = dayInfoVO[dayInfoVO.Length - 1];
                        foreach (Item item in r.Items) {
                            if (item.ItemType == 1) {
                                return r;
                            }
                        }
                    } else done = true;

                }

            } catch (Exception eR) {
                clsLogText lcTxt = new clsLogText();
                bool bln = false;
                bln = lcTxt.LogError(eR);
            }
            return null;
        }

        /// <summary>
        /// 根据病人获取最近体温单数据
        /// </summary>
        private static TempChatDaysInfoVO[] getData(DataTable dt, List<string> times, string FormID, string FormName, string RegesterID) {

            // Converts each record row into one TempChatDaysInfoVO, in row order, dropping rows
            // whose XML cannot be deserialized. DataList holds exactly one inner list, so the
            // nested loops below walk the deserialized days once.
            List<TempChatDaysInfoVO> list = new List<TempChatDaysInfoVO>();
            List<List<OneDayData>> DataList = new List<List<OneDayData>>();
            DataList.Add(new List<OneDayData>());
            List<OneDayData> temp = new List<OneDayData>();
            foreach (DataRow row in dt.Rows) {

                OneDayData onedaydata = new OneDayData();
                // datas_xml may be stored as plain XML or in compressed form; s_bnlIsXml decides
                // whether it must first go through DecompressString.
                if (Compression.s_bnlIsXml(row["datas_xml"].ToString()))
                    onedaydata = DESerializer((row["datas_xml"].ToString()));
                else {
                    string strtem = Compression.DecompressString(row["datas_xml"].ToString());
                    onedaydata = DESerializer(strtem);
                }
                if (onedaydata != null)
                    temp.Add(onedaydata);
            }

            foreach (OneDayData chd in temp) DataList[0].Add(chd);
            foreach (List<OneDayData> chdd in DataList) {
                foreach (OneDayData chd in chdd) {

                    TempChatDaysInfoVO t = new TempChatDaysInfoVO();
                   
                    t.RegesterID = RegesterID;
                    t.FormID = FormID;
                    t.FormName = FormName;
                    // chd.Date is parsed with Convert.ToDateTime using the current culture; an
                    // unparsable date throws out of getData and is caught by the calling method's
                    // handler.
                    t.RecordDate=Convert.ToDateTime(chd.Date);
                    t.Items = new List<Item>();
                    foreach (OneDateNColumnsData onecolum in chd.DayDatas) {
                        // Columns without a ScaleID are text columns whose rows become items with
                        // evenly spaced times. Columns with a ScaleID become one scale item each,
                        // carrying Max/Min and timed from the configured hours.
                        if (
                          onecolum.ScaleID == null
                          || onecolum.ScaleID == ""
                          ) {

                            foreach (InfoVO vo in onecolum.InfoV) {
                                if (vo.title != null && vo.title != "") {
                                    Item tempItem = new Item();
                                    tempItem.ItemName = vo.title;
                                    tempItem.ItemRecord = new List<RecordItem>();
                                    bool IsNotNull = false;  //每行内容是否为空
                                    Int32 k = 0;
                                    foreach (string d in vo.InfoValue) {
                                        RecordItem tempRerocdItem = new RecordItem();
                                        //初步的认为是均分的
                                        Int32 hour = Convert.ToInt16((k) * (24 / (vo.InfoValue.Count))) + Convert.ToInt16(times[0]);
                                        // Hours of 24 or more roll over to the next day. For
                                        // example, times[0] = "6" with 6 values gives 26 for k =
                                        // 5, recorded as 02:00 the following day. Because
                                        // (count-1)*(24/count) never exceeds 23, a configured hour
                                        // of 23 or less keeps the hour below 48.
                                        if (hour < 24) {
                                            tempRerocdItem.RecordTime = new DateTime(t.RecordDate.Year, t.RecordDate.Month, t.RecordDate.Day, hour, 0, 0);
                                        } else {
                                            tempRerocdItem.RecordTime = new DateTime(t.RecordDate.Year, t.RecordDate.Month, t.RecordDate.Day, hour - 24, 0, 0);
                                            tempRerocdItem.RecordTime = tempRerocdItem.RecordTime.AddDays(1);
                                        }

                                        // Stored cell values may be RTF and are reduced to plain
                                        // text before being recorded.
                                        tempRerocdItem.Value = PublicMethod.TrunRtfToText(d);
                                        if (tempRerocdItem.Value != "")
                                            IsNotNull = true;
                                        tempItem.ItemRecord.Add(tempRerocdItem);
                                        k++;
                                    }
                                    // A text item is kept only if at least one slot is non-empty,
                                    // and then all its slots are kept, empty ones included.
                                    if (IsNotNull)
                                        t.Items.Add(tempItem);
                                }
                            }
                        } else {
                            Item item = new Item();
                            item.ItemName = onecolum.ScaleID;
                            item.ItemType = 1;   //表示  体温项

                            item.Max = onecolum.Max;
                            item.Min = onecolum.Min;
                            item.ItemRecord = new List<RecordItem>();
                            int valueIndex = 0;
                            foreach (string ss in onecolum.Value) {
                                RecordItem rec = new RecordItem();
                                rec.Value = PublicMethod.TrunRtfToText(ss);
                                try {
                                    // The value at position i takes hour times[i]. If there are
                                    // more values than configured hours, or an hour is not valid,
                                    // the exception is swallowed and that value is skipped, but
                                    // valueIndex still advances.
                                    rec.RecordTime = new DateTime(t.RecordDate.Year, t.RecordDate.Month, t.RecordDate.Day, Convert.ToInt16(times[valueIndex]), 0, 0);
                                    // The sentinel is -1 when Min is zero or positive, and Min-1
                                    // otherwise. For example, Min 35 gives "-1" and Min -5 gives
                                    // "-6". Values whose text equals that string are left out of
                                    // the records.
                                    double minvalue = onecolum.Min;
                                    if (minvalue >= 0)
                                        minvalue = -1;
                                    else
                                        minvalue = minvalue - 1;

                                    if (rec.Value != (minvalue + "")  //判断是否要把这个溢出值不临时保存到patientnfo 中
                                        )
                                        item.ItemRecord.Add(rec);
                                } catch {
                                }
                                valueIndex++;

                            }
                            // The scale item is added even when every one of its records was
                            // skipped, so callers can still see its Max and Min.
                            t.Items.Add(item);
                        }
                    }
                    list.Add(t);
                }
            }
            return list.ToArray();
        }


        /// <summary>
        /// 反序列化
        /// </summary>
        public static OneDayData DESerializer(string strXML) {
            // Returns null on any parse or shape failure, which getData treats as a row to skip.
            // Prohibit makes any DTD in the input fail the parse, and the null resolver stops
            // external resources from being fetched.
            try {
                using (StringReader sr = new StringReader(strXML)) {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader xr = XmlReader.Create(sr, settings)) {
                        XmlSerializer s = new XmlSerializer(typeof(OneDayData));
                        Object obj = s.Deserialize(xr);

                        return obj as OneDayData;
                    }
                }
            } catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Ignores its arguments and returns null.
        /// </summary>
        public static jalmeDor.Base.PatientReport.Gui.TempChatReportDataBase GetReportPrintDataBase(string p_strPatientId,string p_strHjalririaId,string p_strFormId) {
            return null;
        }
    }
}
