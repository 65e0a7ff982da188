/*
 * Serves the pages and JSON for one account's visiting persons: their checks, medical records,
 * prescriptions and costs. Page actions take a vpid from the request or fall back to the account's
 * default, then fill ViewBag for the view. Ajax actions read the accountId cookie and form fields
 * and query through the clsCtl_ objects. They gather rows into DataTables and reshape them with
 * LINQ groupings into nested anonymous objects, returned as JSON with result 1, or result 0 and a
 * message. Detail actions take comma-separated "id-hjalririaid" items. The AI pair of actions
 * leave DataTables and raw lists in Session under AI_ReportList and AI_CCL.
 */
using Common.WeChat;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Opd.ValueObject;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using solnonor.Attributes;
using WcfBiz;
namespace solnonor.Controllers
{
    /// <summary>
    /// Holds no fields, so no state is shared between actions. Each action builds its own clsCtl_
    /// objects from the request. The LINQ queries handed to Json are deferred: they run only when
    /// the JsonResult is serialized, after the action has returned, and they read the tables they
    /// close over.
    /// </summary>
    public class RecordController : Controller
    {

        /// <summary>
        /// 我的检查
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult Inspection()
        {
   
            #region 获取默认就诊人名称

            // The accountId cookie is a precondition. The request cookie indexer returns null when
            // the cookie is missing, so reading .Value would then throw before any lookup.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            // Request.Params merges query string, form, cookies and server variables, so vpid may
            // arrive by GET or POST.
            string strVPID = Request.Params["vpid"];
            string vpName = "";
            clsCtl_Personal ctlPersonal = new clsCtl_Personal(accountId);
            // Starts as true and is cleared only on the one path where no vpid was given and no
            // default person was found.
            ViewBag.IsSetDefault = true;
                
            // With no vpid in the request, both the name and the id come from the account's
            // default person. The long return code of that call is not checked; only the id that
            // comes back decides the branch.
            if (string.IsNullOrEmpty(strVPID))
            {
                ctlPersonal.m_lngGetDefaultPatient(out vpName, out strVPID);
                // An empty id here means the account has no default person.
                if (strVPID != "")
                {
                    // The Response cookie indexer creates the defaultpatient cookie when it is
                    // absent, so this always writes the resolved id out to the client.
                    Response.Cookies["defaultpatient"].Value = strVPID;
                }
                else
                {
                    ViewBag.IsSetDefault = false;
                }
            }
            else
            {
                // An explicit vpid keeps the id as given; only its display name is looked up, and
                // the defaultpatient cookie is left as it is.
                ctlPersonal.m_lngGetVPName(strVPID, out vpName);
            }

            // The view receives the id and name resolved above; both may be empty when no default
            // exists.
            ViewBag.VPID = strVPID;
            ViewBag.VPName = vpName;

            #endregion

            // Sets the default search window to the last month, in the same yyyy-MM-dd form that
            // AjaxLoadCheckInfo parses back with Convert.ToDateTime. AddMonths clamps to the last
            // valid day, so on the 31st the start falls on the 30th of a 30-day previous month.
            ViewBag.starttime = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
            ViewBag.endtime = DateTime.Now.ToString("yyyy-MM-dd");

            return View();
            
        }

        /// <summary>
        /// 获取检查信息
        /// </summary>
        /// <param name="string vpid">虚拟病人标识</param>
        /// <param name="DateTime timebegin">开始时间</param>
        /// <param name="DateTime timeend">起始时间</param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxLoadCheckInfo()
        {
            //加载检查清单

            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            // vpid selects the visiting person whose card list drives every later lookup in this
            // action.
            string strVPID = Request.Form["vpid"];
            // Convert.ToDateTime returns DateTime.MinValue for a null field, which makes the start
            // bound open. A non-date string throws FormatException.
            DateTime tmStart = Convert.ToDateTime(Request.Form["date_start"]);
            // For example, an end date of the 10th parses as midnight, and the extra day moves the
            // bound to midnight of the 11th. A report at 17:30 on the 10th then passes the
            // greater-than test below.
            DateTime tmEnd = Convert.ToDateTime(Request.Form["date_end"]).AddDays(1);  //因为查结束时间那一天，数据库时间加了时间部分，需要后延才能查到当天的报告

            // dtCards is the list from m_lngGetPayedRecipeList; only its hjalririaid_chr and
            // outpatrecipeid_chr columns are read here.
            DataTable dtCards = null;
            object objResult = null;

            clsCtl_VirtualPatient ctl_VP = new clsCtl_VirtualPatient(accountId);
            // A return code below 1 is treated as failure; the same test is used for every ret in
            // this action.
            long ret = ctl_VP.m_lngGetPayedRecipeList(strVPID, out dtCards);

            if (ret < 1)
            {
                objResult = new
                {
                    result = 0,
                    message = "查询出错了"
                };
                return Json(objResult);
            }
            // objResult is still null at this point, so checkitem is serialized as null alongside
            // result 1 and the vpid.
            if (dtCards == null || dtCards.Rows.Count < 1)
            {
                objResult = new
                {
                    result=1,
                    vpid = strVPID,
                    checkitem = objResult
                };
                return Json(objResult);
            }

            // Both ids are overwritten for each hospital run below and are used only within that
            // run.
            string strPatientID = "", strCardID = "";

            // Accumulates rows from both report sources for all hospitals. Its columns come from
            // the first table merged into it.
            DataTable dtTelReportBybarcodes = new DataTable();
            dtCards.DefaultView.Sort = "hjalririaid_chr";
            for (int i = 0; i < dtCards.Rows.Count; i++)
	        {
                // Handles a row only when its hjalririaid_chr differs from the row just before it,
                // so each run of one hospital is queried once using the run's first recipe id.
                // Rows with hospitals A, A, B, A are handled at indexes 0, 2 and 3.
                if (i == 0 || (!dtCards.Rows[i]["hjalririaid_chr"].Equals(dtCards.Rows[i-1]["hjalririaid_chr"])))
                {
                    // clsCtl_Patient is built per hospital from that hospital's id.
                    clsCtl_Patient ctl_Patient = new clsCtl_Patient(dtCards.Rows[i]["hjalririaid_chr"].ToString());

                    // Resolves patient id and card id from the run's first recipe and its
                    // hospital. A failure returns result 0 for the whole request, and rows already
                    // gathered are dropped.
                    ret = ctl_Patient.m_lngGetPatientIDandCardID(dtCards.Rows[i]["outpatrecipeid_chr"].ToString(), dtCards.Rows[i]["hjalririaid_chr"].ToString(), out strPatientID, out strCardID);
                    if (ret < 1)
                    {
                        objResult = new
                        {
                            result = 0,
                            message = "查询出错了"
                        };
                        return Json(objResult);
                    }


                    // A fresh table per hospital keeps the row index j starting at 0 for this
                    // hospital's reports.
                    DataTable dtDataTable1 = new DataTable();

                    List<clsUltraSoundReport> lstObj = new List<clsUltraSoundReport>();
                    // The first report source is keyed by card id and hospital id; the empty list
                    // above is replaced by the out value.
                    ret = ctl_VP.m_lngGetReportList(strCardID, dtCards.Rows[i]["hjalririaid_chr"].ToString(), out lstObj);
                    if (ret < 1)
                    {
                        objResult = new
                        {
                            result = 0,
                            message = "查询出错了"
                        };
                        return Json(objResult);
                    }

                    // Columns are added only when reports came back. If every report is then
                    // filtered out by date, an empty table with these five columns is still
                    // merged.
                    if (lstObj.Count > 0)
                    {
                        dtDataTable1.Columns.Add("reportid", typeof(string));
                        dtDataTable1.Columns.Add("hjalririaid", typeof(string));
                        dtDataTable1.Columns.Add("hjalririaname", typeof(string));
                        dtDataTable1.Columns.Add("checkdate", typeof(DateTime));
                        dtDataTable1.Columns.Add("checkname", typeof(string));

                        // j counts rows actually added, separate from n, because reports outside
                        // the date window add no row.
                        int j = 0;
                        for (int n = 0; n < lstObj.Count; n++)
                        {
                            clsUltraSoundReport obj = lstObj[n];

                            // Keeps reports whose apply date lies in [tmStart, tmEnd], both ends
                            // inclusive.
                            if (obj.m_dtmApplyDate > tmEnd || obj.m_dtmApplyDate < tmStart)
                            {
                                continue;
                            }
                            string strName = "";

                            // Rows.Add() with no values appends a blank row, which is then filled
                            // through index j.
                            dtDataTable1.Rows.Add();
                            dtDataTable1.Rows[j]["reportid"] = obj.m_strReportID;
                            dtDataTable1.Rows[j]["hjalririaid"] = dtCards.Rows[i]["hjalririaid_chr"];
                            // The hospital name is looked up again for each report. The return
                            // code goes into ret and is not checked.
                            ret = ctl_VP.m_lngGetHosptialName(dtCards.Rows[i]["hjalririaid_chr"].ToString(), out strName);
                            dtDataTable1.Rows[j]["hjalririaname"] = strName;
                            dtDataTable1.Rows[j]["checkdate"] = obj.m_dtmApplyDate;
                            // The check name is the text before the first space of
                            // m_strChargeDetail; "A B C" gives "A", and a string with no space is
                            // kept whole.
                            string[] charges = obj.m_strChargeDetail.Split(' ');
                            dtDataTable1.Rows[j]["checkname"] = charges[0];
                            j++;
                        }
                        // The first merge gives the accumulator its columns; later merges append
                        // rows, as neither table has a primary key.
                        dtTelReportBybarcodes.Merge(dtDataTable1);
                    }
                    // The second report source is keyed by patient id. Its columns are reshaped
                    // below so that they line up with the first source's names when merged.
                    DataTable objDT = ctl_Patient.m_lngGetPatientCheckList(strPatientID);
                    if (objDT != null && objDT.Rows.Count > 0)
                    {
                        // Remove and the renames below require flag, groupid, modify_dat,
                        // examinename and hjalririaid_chr to exist. Remove throws
                        // ArgumentException for a missing column, and the indexer returns null,
                        // which fails on the ColumnName set.
                        objDT.Columns.Add("hjalririaname", typeof(string));
                        objDT.Columns.Remove("flag");
                        objDT.Columns.Remove("groupid");
                        objDT.Columns["modify_dat"].ColumnName = "checkdate";
                        objDT.Columns["examinename"].ColumnName = "checkname";
                        objDT.Columns["hjalririaid_chr"].ColumnName = "hjalririaid";

                        // Drops rows whose checkdate lies outside the same inclusive window used
                        // for the first source.
                        for (int m = 0; m < objDT.Rows.Count; m++)
                        {
                            if (Convert.ToDateTime(objDT.Rows[m]["checkdate"]) > tmEnd || Convert.ToDateTime(objDT.Rows[m]["checkdate"]) < tmStart)
                            {
                                objDT.Rows[m].Delete();
                            }
                        }
                        // Commits the deletions so that the name loop and the merge below see only
                        // the kept rows.
                        objDT.AcceptChanges();

                        // Each kept row gets the name of its own hospital, read from its renamed
                        // hjalririaid column.
                        for (int k = 0; k < objDT.Rows.Count; k++)
                        {
                            string strName = "";
                            ret = ctl_VP.m_lngGetHosptialName(objDT.Rows[k]["hjalririaid"].ToString(), out strName);
                            objDT.Rows[k]["hjalririaname"] = strName;
                        }
                        // Merge adds any columns of objDT that the accumulator lacks, and rows
                        // from the other source hold DBNull in them. This happens because Merge
                        // defaults to MissingSchemaAction.Add.
                        dtTelReportBybarcodes.Merge(objDT);
                    }
                }
            }
            // An empty accumulator yields result 1 with checkitem null and no vpid key.
            if(dtTelReportBybarcodes.Rows.Count > 0)
            {
            // The copy feeds the inner queries while the outer grouping enumerates the original.
            // Both stay reachable through the deferred query until JSON serialization.
            var dtTemp = dtTelReportBybarcodes.Copy();
            // The outer groups key on the pair of hospital id and name, so one id seen with two
            // different names forms two groups.
            var dtResult = from k in dtTelReportBybarcodes.AsEnumerable()
                            group k by new { hsid = k.Field<string>("hjalririaid"), hsname=k.Field<string>("hjalririaname")} into l
                            select new
            {
                            // Entries groups the hospital's rows by an MM-dd string and orders by
                            // that text. Dates with the same month and day in different years
                            // share one entry, and "01-05" sorts before "12-30" whatever the year.
                            hsid = l.Key.hsid, hsname = l.Key.hsname,
                            Entries = from m in dtTemp.AsEnumerable().Where(b => b["hjalririaid"].ToString() == l.Key.hsid)
                                      group m by new { date = DateTime.Parse(m["checkdate"].ToString()).ToString("MM-dd") } into t
                                      orderby t.Key.date
                                      select new
                                      {
                                          // Results takes every row of dtTemp whose checkdate
                                          // formats to this MM-dd key. Distinct then drops
                                          // repeated id and checkname pairs, because anonymous
                                          // types compare member by member.
                                          date = t.Key.date,
                                          Results = (from k in dtTemp.AsEnumerable().Where(y => DateTime.Parse(y["checkdate"].ToString()).ToString("MM-dd") == t.Key.date)
                                                     select new
                                                     {
                                                         // Field<string> returns null for DBNull cells, so
                                                         // rows without a reportid serialize with id null.
                                                         id = k.Field<string>("reportid"),
                                                         checkname = k.Field<string>("checkname")
                                                     }).Distinct()
                                      }
                        };

                // Success shape: result 1, the vpid echoed back, and checkitem as a list of
                // hospitals, each holding date entries.
                objResult = new
                {
                    result=1,
                    vpid = strVPID,
                    checkitem = dtResult
                };
            }
            else
            {
                object objEmpty = null;
                objResult = new
                {
                    result = 1,
                    checkitem = objEmpty
                };
            }
            // Json here uses the default behavior, which rejects GET; the HttpPost attribute keeps
            // this action to POST anyway.
            return Json(objResult);
        }

        /// <summary>
        /// 获取检查
        /// </summary>
        /// <param name="string  vpid">虚拟病人标识</param>
        /// <param name="string[]  barcodes">条形码号,分隔符是,</param>
        /// <returns></returns>
        [Authentication]
        public ActionResult AjaxLoadCheckDetail()
        {
            // The accountId cookie is a precondition, as in the other actions.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            // checklist is a comma list of "id-hjalririaid" items; a missing field makes the Split
            // below throw.
            string strCheckList = Request.Form["checklist"];
            string strVPID = Request.Form["vpid"];

            object objResult = null;

            // j indexes the next row to fill in objTemp; it advances only when a report passes the
            // ownership check.
            int j = 0;
            // Every column is a string, including ExamineDate, which is parsed back into a date
            // when the output is built.
            DataTable objTemp = new DataTable();

            objTemp.Columns.Add("ReportID", typeof(string));
            objTemp.Columns.Add("HjalririaID", typeof(string));
            objTemp.Columns.Add("PatientName", typeof(string));
            objTemp.Columns.Add("PatientSex", typeof(string));
            objTemp.Columns.Add("PatientAge", typeof(string));
            objTemp.Columns.Add("Office", typeof(string));
            objTemp.Columns.Add("ExamineName", typeof(string));
            objTemp.Columns.Add("ExamineDate", typeof(string));
            objTemp.Columns.Add("ExamineDesc", typeof(string));
            objTemp.Columns.Add("ExaminePrompt", typeof(string));

            string[] arrChecks = strCheckList.Split(',');
            // objCtl serves the short-id branch below; the long-id branch builds its own
            // clsCtl_Patient for each item.
            clsCtl_VirtualPatient objCtl = new clsCtl_VirtualPatient(accountId);

            //只显示本账户就诊人的报告：账户各就诊人所绑卡的病人ID与医院
            List<string> lstOwnPatients = new List<string>();
            // Builds the list of "patientid_vchr-hjalririaid_chr" keys for every card bound to the
            // account's persons. A report is returned only if its patient number and requested
            // hospital form one of these keys.
            DataTable dtPatients = null;
            clsCtl_PatientManager objPatientManager = new clsCtl_PatientManager(accountId);
            // The return code is ignored. A null table leaves the list empty, so every item is
            // skipped and checkitem comes back as an empty list.
            objPatientManager.m_lngGetBindPatientList(out dtPatients);
            if (dtPatients != null)
            {
                foreach (DataRow drPatient in dtPatients.Rows)
                {
                    DataTable dtBindCards = null;
                    // Cards are fetched for each bound person through its virtualpersonalid_vchr
                    // value.
                    objPatientManager.m_lngGetBindCardListByPhoneWithVirtualPId(drPatient["virtualpersonalid_vchr"].ToString(), out dtBindCards);
                    if (dtBindCards != null)
                    {
                        // Rows with an empty patient id are left out. A card with patient id 123
                        // at hospital 45 adds the key "123-45".
                        lstOwnPatients.AddRange(dtBindCards.AsEnumerable().Where(r => r["patientid_vchr"].ToString() != "").Select(r => r["patientid_vchr"].ToString() + "-" + r["hjalririaid_chr"].ToString()));
                    }
                }
            }

            // This one object is reused; each call in the loop replaces it through the out
            // parameter.
            clsUltraSoundReport objValue = new clsUltraSoundReport();
            foreach (var item in arrChecks)
            {
                // Part 0 is the report or check id and part 1 the hospital id. Items such as
                // "a-b-c" use only their first two parts.
                string[] arrHjalririaidAndReportid = item.Split('-');
                // Items without a dash are skipped silently.
                if (arrHjalririaidAndReportid.Length<=1)
                {
                    continue;
                }
                // The id length chooses the source: "1234567-45" has a 7-character id and goes to
                // m_lngGetPatientCheckInfo, while "123456-45" goes to m_lngGetReport.
                if (arrHjalririaidAndReportid[0].Length > 6)
                {

                    var ctl = new clsCtl_Patient(arrHjalririaidAndReportid[1]);
                    var info = ctl.m_lngGetPatientCheckInfo(arrHjalririaidAndReportid[0]);
                    // Skips unknown checks and checks whose patient number with the requested
                    // hospital is not one of the account's keys.
                    if (info == null || !lstOwnPatients.Contains(info.m_strPatientNO + "-" + arrHjalririaidAndReportid[1]))
                    {
                        continue;
                    }
                  

                    objTemp.Rows.Add();
                    objTemp.Rows[j]["ReportID"] = info.m_strReportID;
                    objTemp.Rows[j]["HjalririaID"] = info.m_strInHjalririaNO;
                    objTemp.Rows[j]["PatientName"] = info.m_strPatientName;
                    objTemp.Rows[j]["PatientSex"] = info.m_strPatientSex;
                    // Keeps the text before the last 岁, so "35岁" becomes "35" and "1岁2月" becomes
                    // "1". Text without 岁 gets a "0岁" prefix, so "3月" becomes "0岁3月".
                    if (info.m_strPatientAge.Contains("岁"))
                    {
                        int srttem = 0;
                        srttem = info.m_strPatientAge.LastIndexOf("岁");
                        objTemp.Rows[j]["PatientAge"] = info.m_strPatientAge.Substring(0, srttem);
                    }
                    else
                    {
                        objTemp.Rows[j]["PatientAge"] = "0岁" + info.m_strPatientAge;
                    }

                    objTemp.Rows[j]["Office"] = info.m_strOffice;
                    objTemp.Rows[j]["ExamineName"] = info.m_strExamineName;
                    // ExamineDate keeps the source text, which Convert.ToDateTime must be able to
                    // parse when the output is built.
                    objTemp.Rows[j]["ExamineDate"] = info.m_strExamineDate;
                    objTemp.Rows[j]["ExamineDesc"] = info.m_strExamineDesc;
                    objTemp.Rows[j]["ExaminePrompt"] = info.m_strExaminePrompt;
                        j++;



                }
                else
                {
                    // The return code is ignored; only a null objValue or a failed ownership check
                    // skips the item.
                    objCtl.m_lngGetReport(arrHjalririaidAndReportid[0], arrHjalririaidAndReportid[1], out objValue);
                    if (objValue == null || !lstOwnPatients.Contains(objValue.m_strPatientID + "-" + arrHjalririaidAndReportid[1]))
                    {
                        continue;
                    }
                      

                    objTemp.Rows.Add();
                    objTemp.Rows[j]["ReportID"] = objValue.m_strReportID;
                    objTemp.Rows[j]["HjalririaID"] = objValue.m_strHjalririaID;
                    objTemp.Rows[j]["PatientName"] = objValue.m_strPatientName;
                    objTemp.Rows[j]["PatientSex"] =  objValue.m_strSex;
                    // Unlike the other branch, this keeps the 岁 itself because of srttem+1, so
                    // "35岁" stays "35岁" and "1岁2月" becomes "1岁".
                    if (objValue.m_strAge.Contains("岁"))
                    {
                        int srttem=0; 
                        srttem = objValue.m_strAge.LastIndexOf("岁");
                        objTemp.Rows[j]["PatientAge"] = objValue.m_strAge.Substring(0,srttem+1);
                    }
                    else
                    {

                        objTemp.Rows[j]["PatientAge"] = "0岁" + objValue.m_strAge;
                    }
                    
                    objTemp.Rows[j]["Office"] = objValue.m_strDepName;
                    objTemp.Rows[j]["ExamineName"] = objValue.m_strCheckPart;
                    // A DateTime is stored into a string column here and parsed back by
                    // Convert.ToDateTime when the output is built.
                    objTemp.Rows[j]["ExamineDate"] = objValue.m_dtmCheckDate;
                    objTemp.Rows[j]["ExamineDesc"] = objValue.m_strUltrasoundFindings;
                    objTemp.Rows[j]["ExaminePrompt"] = objValue.m_strUltrasoundPrompts;
                    j++;

                }

            }

            // Groups the rows by ReportID, so a report requested twice forms one group whose
            // Entries hold both rows.
            var dtResult = from t in objTemp.AsEnumerable()
                           group t by new { strID = t.Field<string>("ReportID") } into k
                           select new
                           {
                               Entries = from l in k
                                         select new
                                             {
                                                 reportid = l.Field<string>("ReportID"),
                                                 patientname = l.Field<string>("PatientName"),
                                                 patientsex = l.Field<string>("PatientSex"),
                                                 patientage = l.Field<string>("PatientAge"),
                                                 office = l.Field<string>("Office"),
                                                 examinename = l.Field<string>("ExamineName"),
                                                 examinedate = Convert.ToDateTime(l.Field<string>("ExamineDate")).ToString("yyyy-MM-dd HH:mm"),
                                                 examinedesc = l.Field<string>("ExamineDesc"),
                                                 examineprompt = l.Field<string>("ExaminePrompt")
                                             } into u
                                         orderby u.examinedate descending
                                         select u
                           };
            
            // result is 1 even when every item was skipped; checkitem is then an empty list.
            objResult = new
                {
                    result=1,
                    vpid = strVPID,
                    checkitem = dtResult,
                };

            return Json(objResult);
        }

        /// <summary>
        /// 就诊记录
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult MedicalRecords()
        {
            #region 获取默认就诊人名称

            // Resolves the visiting person the same way as Inspection and sets the same ViewBag
            // values, but sets no date range.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPID = Request.Params["vpid"];
            string vpName = "";
            clsCtl_Personal ctlPersonal = new clsCtl_Personal(accountId);
            ViewBag.IsSetDefault = true;

            if (string.IsNullOrEmpty(strVPID))
            {
                // The default person's return code is ignored here too; only an empty id marks
                // that no default exists.
                ctlPersonal.m_lngGetDefaultPatient(out vpName, out strVPID);
                if (strVPID != "")
                {
                    // Writes the resolved id to the defaultpatient cookie, created by the Response
                    // indexer if absent.
                    Response.Cookies["defaultpatient"].Value = strVPID;
                }
                else
                {
                    ViewBag.IsSetDefault = false;
                }
                }
            else
            {
                ctlPersonal.m_lngGetVPName(strVPID, out vpName);
            }

            ViewBag.VPID = strVPID;
            ViewBag.VPName = vpName;

            #endregion
            // The view gets only IsSetDefault, VPID and VPName.
            return View();
        }

        /// <summary>
        /// 获取就诊记录信息
        /// </summary>
        /// <param name="vpid"></param>
        /// <param name="timebegin"></param>
        /// <param name="timeend"></param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxLoadMedicalRecordsInfo()
        {

            // The accountId cookie is a precondition, as in the other actions.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            // The timebegin and timeend listed for this action are never read; only vpid is used.
            string strVPID = Request.Form["vpid"];

            object objResult = null;
            DataTable dtCheckRecords = null;
            clsCtl_VirtualPatient ctl_VP = new clsCtl_VirtualPatient(accountId);

            //由虚拟病人列卡
            long ret = ctl_VP.m_lngGetPayedRecipeList(strVPID, out dtCheckRecords);
            // A return code below 1 gives result 0 with the message.
            if (ret < 1)
            {
                objResult = new
                {
                    result = 0,
                    message = "查询出错了"
                };
                return Json(objResult);
            }

            // An empty list gives result 1 with results null. The key is results here, not
            // checkitem.
            if (dtCheckRecords.Rows.Count < 1)
            {
                object objEmpty = null;
                objResult = new {
                    result=1,
                    vpid = strVPID,
                    results = objEmpty
                };
                return Json(objResult);
            }
            string strPatientID = "", strCardID = "";

            // Only the first row of the list is used: its hospital and recipe id decide the
            // patient id for the whole record list.
            clsCtl_Patient ctl_Patient = new clsCtl_Patient(dtCheckRecords.Rows[0]["hjalririaid_chr"].ToString());
            // A failure here returns result 0 before any records are read.
            ret = ctl_Patient.m_lngGetPatientIDandCardID(dtCheckRecords.Rows[0]["outpatrecipeid_chr"].ToString(), dtCheckRecords.Rows[0]["hjalririaid_chr"].ToString(), out strPatientID, out strCardID);
            if (ret < 1)
            {
                objResult = new
                {
                    result = 0,
                    message = "查询出错了"
                };
                return Json(objResult);
            }

            // The record list comes back keyed by patient id only. Its rows carry hjalririaid_chr,
            // modify_dat, reportid and deptname_vchr, which the grouping below reads.
            DataTable dt = ctl_Patient.m_lngGetPatientEmrList(strPatientID);

            // Adds the name column before the row check, so it exists even on an empty table.
            dt.Columns.Add("hjalririaname_chr", typeof(string));
            // With no rows, objResult stays null, and the response body is JSON null rather than a
            // result object.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string strName = "";
                    // Each row gets its hospital name by its own hjalririaid_chr. The return code
                    // is not checked.
                    ret = ctl_VP.m_lngGetHosptialName(dt.Rows[i]["hjalririaid_chr"].ToString(), out strName);
                    dt.Rows[i]["hjalririaname_chr"] = strName;
                }
                var dtTemp = dt.Copy();
                // Builds three levels: month groups keyed "yyyy年MM月", day groups inside each
                // month, and hospital groups inside each day that list record ids with department
                // names. No orderby is applied, so groups come out in the order their first row
                // appears.
                var results = from k in dt.AsEnumerable()
                              group k by new { date = DateTime.Parse(k["modify_dat"].ToString()).ToString("yyyy年MM月")} into l
                              select new
                              {
                                  // Day groups key on a display form "MM月dd日" and a full form
                                  // "yyyy年MM月dd日". The full form is what matches rows at the next
                                  // level, so days of different years stay apart.
                                  date = l.Key.date,
                                  Entries = from m in dtTemp.AsEnumerable().Where(b => DateTime.Parse(b["modify_dat"].ToString()).ToString("yyyy年MM月") == l.Key.date)
                                            group m by new { day = DateTime.Parse(m["modify_dat"].ToString()).ToString("MM月dd日"), year = DateTime.Parse(m["modify_dat"].ToString()).ToString("yyyy年MM月dd日") } into n
                                            select new
                                            {
                                                // items re-filters the whole copy by the full day
                                                // string, then groups by hospital id and name.
                                                day = n.Key.day,
                                                items = from p in dtTemp.AsEnumerable().Where(x => DateTime.Parse(x["modify_dat"].ToString()).ToString("yyyy年MM月dd日") == n.Key.year)
                                                        group p by new { hsid = p.Field<string>("hjalririaid_chr"), hsname = p.Field<string>("hjalririaname_chr") } into t
                                                        select new
                                                        {
                                                            // The innermost list matches on both the day and the
                                                            // hospital id, so each record appears under exactly
                                                            // one day and hospital.
                                                            hsid = t.Key.hsid,
                                                            hsname = t.Key.hsname,
                                                            Entries = from y in dtTemp.AsEnumerable().Where(y => DateTime.Parse(y["modify_dat"].ToString()).ToString("yyyy年MM月dd日") == n.Key.year && y.Field<string>("hjalririaid_chr") == t.Key.hsid)
                                                                      select new
                                                                      {
                                                                          id = y.Field<string>("reportid"),
                                                                          deptname = y.Field<string>("deptname_vchr")
                                                                      }
                                                        }
                                            }

                              };

                // Success shape: result 1, the vpid, and results as the month groups.
                objResult = new
                {
                    result = 1,
                    vpid = strVPID,
                    results = results
                };

            }

            return Json(objResult);
        }



        /// <summary>
        /// 获取电子病历信息
        /// </summary>
        /// <param name="vpid"></param>
        /// <param name="timebegin"></param>
        /// <param name="timeend"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult AjaxLoadMedicalRecordDetail()
        {
            // This action reads no cookie; its hospital and record ids come only from the
            // reportlist form field.
            object objResult = null;
            var strReportList = Request.Form["reportlist"];
            var strVPID = Request.Form["vpid"];

            DataTable objDT = new DataTable();

            // reportlist is a comma list of "recordid-hjalririaid" items; a missing field makes
            // Split throw.
            string[] strReports = strReportList.Split(',');

            foreach (var strItem in strReports)
            {
                string[] strHjalririaAndReport = strItem.Split('-');
                // Items without a dash are skipped.
                if(strHjalririaAndReport.Length<=1)
                    continue;
                clsCtl_Patient ctl_Patient = new clsCtl_Patient(strHjalririaAndReport[1]);
                DataTable dtTemp = null;
                // Fetches record details by id from the hospital given in part 1.
                dtTemp = ctl_Patient.m_lngGetEmrInfoByID(strHjalririaAndReport[0]);

                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    // The first merge gives objDT its columns; later merges append rows. Empty or
                    // null results add nothing.
                    objDT.Merge(dtTemp);
                }


            }

            // With nothing merged, objDT has no rows and the query yields an empty list, so
            // results is [] rather than null.
            var dataResult = from k in objDT.AsEnumerable()
                             group k by new
                             { id = k.Field<string>("CASEHISID_CHR") } into l
                             select new
                             {
                                 // Each record id forms one group, and Entries lists every merged
                                 // row carrying that id.
                                 Entries = from k in l
                                           select new
                                           {
                                               reportid = k.Field<string>("CASEHISID_CHR"),
                                               patientname = k.Field<string>("PATIENTNAME"),
                                               patientsex = k.Field<string>("SEX_CHR"),
                                               patientage = DateTime.Now.Year - Convert.ToInt32((k.Field<DateTime>("birth_dat").ToString("yyyy"))),
                                               deptname = k.Field<string>("DEPTNAME_VCHR"),
                                               docname = k.Field<string>("LASTNAME_VCHR"),
                                               recorddate = (k.Field<DateTime>("RECORDDATE_DAT")).ToString("yyyy-MM-dd HH:mm"),
                                               diagmain = k.Field<string>("DIAGMAIN_VCHR"),
                                               diagcurr = k.Field<string>("DIAGCURR_VCHR"),
                                               diag = k.Field<string>("DIAG_VCHR")
                                           }
                             };

                // Success shape: result 1, the vpid, and results as one entry group per record id.
                objResult = new
                {
                    result = 1,
                    vpid = strVPID,
                    results =dataResult
                };


            return Json(objResult);
        }

        /// <summary>
        /// 处方
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult Prescription()
        {
            #region 获取默认就诊人名称

            // Resolves the visiting person the same way as Inspection; the return sits inside the
            // region, which has no effect on behaviour.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPID = Request.Params["vpid"];
            string vpName = "";
            clsCtl_Personal ctlPersonal = new clsCtl_Personal(accountId);
            ViewBag.IsSetDefault = true;

            if (string.IsNullOrEmpty(strVPID))
            {
                // The default person's return code is ignored; only an empty id clears
                // IsSetDefault.
                ctlPersonal.m_lngGetDefaultPatient(out vpName, out strVPID);
                if (strVPID != "")
                {
                    // Writes the resolved id to the defaultpatient cookie.
                    Response.Cookies["defaultpatient"].Value = strVPID;
                }
                else
                {
                    ViewBag.IsSetDefault = false;
                }
            }
            else
            {
                ctlPersonal.m_lngGetVPName(strVPID, out vpName);
            }

            ViewBag.VPID = strVPID;
            ViewBag.VPName = vpName;

            // The view gets IsSetDefault, VPID and VPName, without dates.
            return View();
            #endregion
            
        }

        /// <summary>
        /// 获取处方清单
        /// </summary>
        /// <param name="vpid"></param>
        /// <param name="timebegin"></param>
        /// <param name="timeend"></param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxLoadPrescriptionInfo()
        {
            // The accountId cookie is a precondition; only vpid is read from the form.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPID = Request.Form["vpid"];
            DataTable dtPrescriptionList = null;
            // Uses the same list call as the check and cost actions and reads its
            // recipeorgdate_dat, hjalriria_name_chr, outpatrecipeid_chr and deptname_vchr columns.
            long ret = new clsCtl_VirtualPatient(accountId).m_lngGetPayedRecipeList(strVPID, out dtPrescriptionList);
            object objResult=null;
            // Here success is ret above 0, and any other code gives result 0.
            if (ret > 0)
            {
                var dtTemp = dtPrescriptionList.Copy();
                // Groups by month "yyyy年MM月", then by day, then by hospital id and the name from
                // hjalriria_name_chr. Each hospital lists recipe ids with department names, and
                // groups keep the order their first row appears.
                var results = from k in dtPrescriptionList.AsEnumerable()
                              group k by new { date = DateTime.Parse(k["recipeorgdate_dat"].ToString()).ToString("yyyy年MM月") } into l
                              select new
                              {
                                  date = l.Key.date,
                                  Entries = (from k in dtTemp.AsEnumerable().Where(b => DateTime.Parse(b["recipeorgdate_dat"].ToString()).ToString("yyyy年MM月") == l.Key.date)
                                             group k by new { day = DateTime.Parse(k["recipeorgdate_dat"].ToString()).ToString("MM月dd日"), year = DateTime.Parse(k["recipeorgdate_dat"].ToString()).ToString("yyyy年MM月dd日") } into m
                                             select new
                                             {
                                                 day = m.Key.day,
                                                 items = (from n in dtTemp.AsEnumerable().Where(n => DateTime.Parse(n["recipeorgdate_dat"].ToString()).ToString("yyyy年MM月dd日") == m.Key.year)
                                                          group n by new { hsid = n.Field<string>("hjalririaid_chr"), hsname = n.Field<string>("hjalriria_name_chr") } into t
                                                          select new
                                                          {
                                                              hsid = t.Key.hsid,
                                                              hsname = t.Key.hsname,
                                                              Entries = from y in dtTemp.AsEnumerable().Where(y => DateTime.Parse(y["recipeorgdate_dat"].ToString()).ToString("yyyy年MM月dd日") == m.Key.year && y.Field<string>("hjalririaid_chr") == t.Key.hsid)
                                                                        select new
                                                                        {
                                                                            recipeid = y.Field<string>("outpatrecipeid_chr"),
                                                                            deptname = y.Field<string>("deptname_vchr")
                                                                        }
                                                          }).Distinct()
                                             }).Distinct()
                                             


                              };
                // Success shape: result 1, the vpid, and results as month groups.
                objResult = new
                {
                    result = 1,
                    vpid = strVPID,
                    results = results
                };
            }
            else
            {
                // Failure shape: result 0 with a message and no vpid.
                objResult = new
                {
                    message = "查询出错了！",
                    result = 0
                };
            }

            return Json(objResult);
        }
        /// <summary>
        /// 获取处方详情
        /// </summary>
        /// <param name="vpid"></param>
        /// <param name="recipeid"></param>
        /// <returns></returns>
        [Authentication]
        public ActionResult AjaxLoadRecipesInfo()
        {
            // The accountId cookie is a precondition.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;

            // recipelist is a comma list of "recipeid-hjalririaid" items; a missing field makes
            // the Split below throw.
            var strRecipeList = Request.Form["recipelist"];
            var strVPID = Request.Form["vpid"];

            // Passes the raw list to wxcommon.WriteLog under the name RecordTest; the loops below
            // log each item and part the same way.
            Common.WeChat.wxcommon.WriteLog(String.Format("[{0}]{1}", "strRcipeList", strRecipeList), "RecordTest");
            
            object objResult = null;
            clsCtl_VirtualPatient ctl = new clsCtl_VirtualPatient(accountId);
            DataTable dtcardlist = null;
            // This list is loaded only to find doctor names; a failure ends the request with
            // result 0 before any detail is read.
            long ret = ctl.m_lngGetPayedRecipeList(strVPID, out dtcardlist);
            if (ret < 1)
            {
                objResult = new
                {
                    message = "查询出错了",
                    result = 0
                };
                return Json(objResult);
            }
            
            DataTable m_dtCfDetail = new DataTable();
            string[] arrRecipes = strRecipeList.Split(',');

            // Maps hospital id to name and recipe id to doctor name, so each is looked up once per
            // request even when repeated in the list.
            Dictionary<string, string> objDicHosptialInfo = new Dictionary<string, string>();
            Dictionary<string, string> objDicDoctorInfo = new Dictionary<string, string>();

            foreach (var strItem in arrRecipes)
            {
                Common.WeChat.wxcommon.WriteLog(String.Format("[{0}]{1}", "item", strItem), "RecordTest");

                // Blank items, such as the one after a trailing comma, are skipped.
                if(!string.IsNullOrWhiteSpace(strItem))
                {
                    string[] strHjalririaAndRecipe = strItem.Split('-');
                    var lst = new List<string>();

                    // Empty dash-separated parts are dropped, so "R1--H2" still yields [R1, H2].
                    // "R1-" yields one part and is skipped by the count check.
                    foreach(var str in strHjalririaAndRecipe)
                    {
                        Common.WeChat.wxcommon.WriteLog(String.Format("[{0}]{1}", "str", str), "RecordTest");

                        if (!string.IsNullOrWhiteSpace(str))
                        {
                            lst.Add(str);
                        }
                    }

                    if (lst != null && lst.Count > 1)
                    {
                        DataTable dtTempt = null;                        
                        // lst[0] is the recipe id and lst[1] the hospital id. Detail rows are
                        // merged only when the call returns rows.
                        dtTempt = ctl.m_mthFillDataByPayedRecipeID(lst[0], lst[1]);

                        if (dtTempt != null && dtTempt.Rows.Count > 0)
                        {
                            m_dtCfDetail.Merge(dtTempt);
                        }

                        // The hospital name is cached even when the lookup fails, because its
                        // return code is not checked.
                        if(!objDicHosptialInfo.ContainsKey(lst[1]))
                        {
                            string strName = "";

                            ret = ctl.m_lngGetHosptialName(lst[1], out strName);

                            objDicHosptialInfo.Add(lst[1], strName);
                        }

                        // The doctor cache key is the recipe id alone; if two hospitals share a
                        // recipe id, the first one looked up supplies the name.
                        if(!objDicDoctorInfo.ContainsKey(lst[0]))
                        {
                            // Finds the list row matching both hospital and recipe id. With no
                            // match the doctor name is "".
                            var temprow = dtcardlist.AsEnumerable().FirstOrDefault(x => x.Field<string>("hjalririaid_chr") == lst[1] && x.Field<string>("outpatrecipeid_chr") == lst[0]);
                            string strDoctor = "";

                            if (temprow != null)
                            {
                                strDoctor = temprow.Field<string>("doctorname_chr");
                            }
                            
                            objDicDoctorInfo.Add(lst[0], strDoctor);
                        }
                    }
                }
            }

            // Groups detail rows by their hjalririaid column and takes the name from the cache, so
            // that value must equal an id given in the request. Otherwise the lookup throws
            // KeyNotFoundException during serialization. discount sums each row's text with
            // Decimal.Parse.
            var dataResult = from t in m_dtCfDetail.AsEnumerable()
                             group t by new { hjalririaid = t.Field<string>("hjalririaid"), hjalririaname = objDicHosptialInfo[t.Field<string>("hjalririaid")]} into m
                             select new
                             {
                                 hjalririaname = m.Key.hjalririaname,
                                 discount = m.Sum(x=>Decimal.Parse(x["discount"].ToString())),
                                     Entries = from k in m
                                              group k by new { recipeid = k["id"].ToString(), doctorname = objDicDoctorInfo[k["id"].ToString()] } into l
                                                   select new
                                                       {
                                                           recipeid = l.Key.recipeid,
                                                           doctorname = l.Key.doctorname,
                                                           Entries = from y in (m_dtCfDetail == null || m_dtCfDetail.Rows.Count < 1 ? null : m_dtCfDetail.AsEnumerable().Where(x => (x.Field<string>("hjalririaid") == m.Key.hjalririaid && x.Field<string>("id") == l.Key.recipeid)))
                                                                    select new
                                                                        {
                                                                            // The JSON keys differ from the source columns:
                                                                            // amout carries unit, unit carries price and price
                                                                            // carries num. num must be an int column for
                                                                            // Field<int> to succeed.
                                                                            name = y.Field<string>("name"),
                                                                            amout = y.Field<string>("unit"),
                                                                            unit = y.Field<decimal>("price"),
                                                                            price = y.Field<int>("num"),
                                                                            sum = y.Field<decimal>("sum"),
                                                                            discount = y.Field<decimal>("discount")
                                                                        }
                                                       }
                                            

                             };

            // Success shape: result 1, the vpid, and results as hospital groups with recipes and
            // items.
            objResult = new
            {
                result = 1,
                vpid = strVPID,
                results = dataResult
            };

            return Json(objResult);
        }

        /// <summary>
        /// 我的消费
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult MyCost()
        {
            #region 获取默认就诊人名称

            // Resolves the visiting person the same way as Inspection and sets the same ViewBag
            // values without dates.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPID = Request.Params["vpid"];
            string vpName = "";
            clsCtl_Personal ctlPersonal = new clsCtl_Personal(accountId);
            ViewBag.IsSetDefault = true;

            if (string.IsNullOrEmpty(strVPID))
            {
                // The default person's return code is ignored; only an empty id clears
                // IsSetDefault.
                ctlPersonal.m_lngGetDefaultPatient(out vpName, out strVPID);
                if (strVPID != "")
                {
                    // Writes the resolved id to the defaultpatient cookie.
                    Response.Cookies["defaultpatient"].Value = strVPID;
                }
                else
                {
                    ViewBag.IsSetDefault = false;
                }
                }
            else
            {
                ctlPersonal.m_lngGetVPName(strVPID, out vpName);
            }

            ViewBag.VPID = strVPID;
            ViewBag.VPName = vpName;

            // The view gets IsSetDefault, VPID and VPName.
            return View();
            #endregion
            
        }

        /// <summary>
        /// 获取消费清单
        /// </summary>
        /// <param name="vpid"></param>
        /// <param name="timebegin"></param>
        /// <param name="timeend"></param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxLoadMyCostInfo()
        {
            // The accountId cookie is a precondition; only vpid is read from the form.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPID = Request.Form["vpid"];
            DataTable dtCostList = null;
            // Uses the same list call as the check and prescription actions and reads
            // recorddate_dat, outpatrecipeid_chr and hjalririaid_chr.
            long ret = new clsCtl_VirtualPatient(accountId).m_lngGetPayedRecipeList(strVPID, out dtCostList);
            object objResult = null;
            if (ret > 0)
            {
                // Sorting the view and copying it with ToTable gives a table ordered newest first
                // by recorddate_dat. The grouping below then produces months newest first, since
                // GroupBy keeps the order of first appearance.
                var dv = dtCostList.DefaultView;
                dv.Sort = "recorddate_dat desc";
                dtCostList = dv.ToTable();

                // Groups by the "yyyy年MM月" month text; the items within each month keep the
                // newest-first order.
                var results = from k in dtCostList.AsEnumerable()
                              group k by new { datetime = DateTime.Parse(k["recorddate_dat"].ToString()).ToString("yyyy年MM月") } into l
                              select new
                              {
                                  // Each item carries recipe and hospital ids with a full
                                  // "yyyy-MM-dd HH:mm:ss" time, in the form AjaxLoadCostInfo
                                  // expects as "recipeid-hjalririaid".
                                  datetime = l.Key.datetime,
                                  items = from s in l select new { recipeid = s.Field<string>("outpatrecipeid_chr"), hjalririaid = s.Field<string>("hjalririaid_chr"),datetime= DateTime.Parse(s["recorddate_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss")}
                              };


                // Success shape: result 1, the vpid, and results as month groups.
                objResult = new
                {
                    result = 1,
                    vpid = strVPID,
                    results = results
                };
            }
            else
            {
                // Failure shape: result 0 with a message and no vpid.
                objResult = new
                {
                    message = "查询出错了！",
                    result = 0
                };

            }

            return Json(objResult);
        }

        /// <summary>
        /// 获取消费详细
        /// </summary>
        /// <param name="vpid"></param>
        /// <param name="recipeid"></param>
        /// <param name="hjalririaid"></param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxLoadCostInfo()
        {

            // The accountId cookie is a precondition.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            // recipeid is a comma list of "recipeid-hjalririaid" items; a missing field makes the
            // Split below throw.
            string strRecipeid = Request.Form["recipeid"];

            object objResult = null;

            clsCtl_VirtualPatient ctl_VP = new clsCtl_VirtualPatient(accountId);

            string[] arrRecipes = strRecipeid.Split(',');


            // Collects detail rows for all requested recipes. Its columns come from the first
            // table merged into it.
            DataTable dtTempt = new DataTable();
            foreach (var strItem in arrRecipes)
            {
                string[] strHjalririaAndRecipe = strItem.Split('-');
                // Items without a dash are ignored.
                if(strHjalririaAndRecipe.Length>1)
                {
                    clsRecipeQuery_VO[] arrRecipequery = null;
                    DataTable dtTemp = null;
                    // Part 0 is passed as the recipe id and part 1 as the hospital id. Only the
                    // DataTable out value is used; the array is not read.
                    long ret = ctl_VP.m_lngRecipeQuery_SVC(strHjalririaAndRecipe[0], strHjalririaAndRecipe[1], out arrRecipequery, out dtTemp);

                    // Any failed recipe ends the whole request with result 0, and rows already
                    // gathered are dropped.
                    if (ret < 1)
                    {
                        objResult = new
                        {
                            message = "查询出错了",
                            result = 0
                        };

                        return Json(objResult);
                    }
                    if (dtTemp.Rows.Count > 0)
                    {
                        string strName="";
                        ret = ctl_VP.m_lngGetHosptialName(strHjalririaAndRecipe[1], out strName);
                        // A column added with a DefaultValue fills that value into the rows
                        // already in the table, so every row of this recipe gets its hospital
                        // name.
                        DataColumn dc = new DataColumn("hjalririaname", typeof(string));
                        dc.DefaultValue = strName;
                        dtTemp.Columns.Add(dc);
                        // Rows carry their hospital name into the accumulator; the first merge
                        // sets its columns.
                        dtTempt.Merge(dtTemp);
                    }
                }
            }

            // The accumulator has no columns when nothing was merged, so the sort is skipped and
            // the query below returns an empty list.
            if (dtTempt.Columns.Contains("recorddate_dat"))
            {
                DataView dv = dtTempt.DefaultView;
                dv.Sort = "recorddate_dat desc";
                // ToTable copies the rows in newest-first order, and the groups below keep that
                // order.
                dtTempt = dv.ToTable();
            }

            // Groups by recipe id, time, hospital name and department. DataTable column names
            // ignore case here, so OUTPATRECIPEID_CHR matches an outpatrecipeid_chr column.
            var results = from k in dtTempt.AsEnumerable()
                          group k by new
                          {
                              recipeid = k.Field<string>("OUTPATRECIPEID_CHR"),
                              recorddate = k.Field<DateTime>("recorddate_dat").ToString("yyyy-MM-dd HH:mm:ss"),
                              hsname = k.Field<string>("hjalririaname"),
                              deptname = k.Field<string>("deptname_chr")
                          } into l
                          select new
                          {
                              recipeid = l.Key.recipeid,
                              hjalririaname = l.Key.hsname,
                              datetime = l.Key.recorddate,
                              deptname = l.Key.deptname,
                              moneytype = l.Sum(x => decimal.Parse(x["sbsum_mny"].ToString())) < 0m ? "-1" : "1",
                              money = l.Sum(x => decimal.Parse(x["sbsum_mny"].ToString())) == l.Sum(x => decimal.Parse(x["totalsum_mny"].ToString())) ? l.Sum(x => decimal.Parse(x["sbsum_mny"].ToString())).ToString("N").TrimStart('-') : l.Sum(x => decimal.Parse(x["totalsum_mny"].ToString())).ToString("N").TrimStart('-')
                          };

            // Success shape has result and results only; no vpid is echoed.
            objResult = new
            {
                result = 1,
                results = results,
            };

            return Json(objResult);
        }


        #region  AI专业版

        /// <summary>
        /// 我的检查
        /// </summary>
        /// <returns></returns>
        [Authentication]
        [ValidateInput(false)]
        public ActionResult InspectionAI()
        {

            #region 获取默认就诊人名称

            // Resolves the visiting person the same way as Inspection.
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPID = Request.Params["vpid"];
            string vpName = "";
            clsCtl_Personal ctlPersonal = new clsCtl_Personal(accountId);
            ViewBag.IsSetDefault = true;

            if (string.IsNullOrEmpty(strVPID))
            {
                // The default person's return code is ignored; only an empty id clears
                // IsSetDefault.
                ctlPersonal.m_lngGetDefaultPatient(out vpName, out strVPID);
                if (strVPID != "")
                {
                    // Writes the resolved id to the defaultpatient cookie.
                    Response.Cookies["defaultpatient"].Value = strVPID;
                }
                else
                {
                    ViewBag.IsSetDefault = false;
                }
            }
            else
            {
                ctlPersonal.m_lngGetVPName(strVPID, out vpName);
            }

            ViewBag.VPID = strVPID;
            ViewBag.VPName = vpName;

            #endregion

            // Sets the same one-month default window as Inspection, in yyyy-MM-dd form for
            // AjaxLoadCheckInfoAI.
            ViewBag.starttime = DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd");
            ViewBag.endtime = DateTime.Now.ToString("yyyy-MM-dd");

            // The view gets the person values and the date window.
            return View();

        }

        /// <summary>
        /// 标准版获取检查清单
        /// </summary>
        /// <param name="string vpid">虚拟病人标识</param>
        /// <param name="DateTime timebegin">开始时间</param>
        /// <param name="DateTime timeend">起始时间</param>
        /// <returns></returns>
        [Authentication]
        [HttpPost]
        public ActionResult AjaxLoadCheckInfoAI()
        {

            // The hospital id comes from the hjalriria cookie rather than from the card list, and
            // the cookie is required. Reports are fetched only from this one hospital.
            string AIhjalririaid = HttpContext.Request.Cookies["hjalriria"].Value;
            //加载检查清单
            string accountId = HttpContext.Request.Cookies["accountId"].Value;
            string strVPID = Request.Form["vpid"];
            // Parsing follows AjaxLoadCheckInfo: a null field gives DateTime.MinValue, and a
            // non-date string throws.
            DateTime tmStart = Convert.ToDateTime(Request.Form["date_start"]);
            DateTime tmEnd = Convert.ToDateTime(Request.Form["date_end"]).AddDays(1);  //因为查结束时间那一天，数据库时间加了时间部分，需要后延才能查到当天的报告
            DataTable dtCards = null;
            object objResult = null;
            // These ids are filled either by the stored lookup below or by the fallback loop, and
            // strCardID is what the report call uses.
            string strPatientID = "", strCardID = "";

            //从数据库检索AI专业版的HIS_PatientID和HIS_PatientCardsID
            clsCtl_AIRelated ctl_ai = new clsCtl_AIRelated();
            clsCtl_VirtualPatient ctl_VP = new clsCtl_VirtualPatient(accountId);
            // A return code below 1 sends control into the fallback that derives the ids from the
            // card list.
            long ret = ctl_ai.m_lngGetPatientIDsByIDs(accountId, AIhjalririaid, strVPID, out strPatientID, out strCardID);

            if (ret < 1)
            {
                //如果HIS_PatientID和HIS_PatientCardsID为空则执行WCF服务请求
                ret = ctl_VP.m_lngGetPayedRecipeList(strVPID, out dtCards);
                if (ret < 1)
                {
                    objResult = new
                    {
                        result = 0,
                        message = "查询出错了"
                    };
                    return Json(objResult);
                }
                // objResult is still null here, so checkitem serializes as null with result 1.
                if (dtCards == null || dtCards.Rows.Count < 1)
                {
                    objResult = new
                    {
                        result = 1,
                        vpid = strVPID,
                        checkitem = objResult
                    };
                    return Json(objResult);
                }

                dtCards.DefaultView.Sort = "hjalririaid_chr";
                for (int i = 0; i < dtCards.Rows.Count; i++)
                {
                    // Queries ids once per run of one hospital, as in AjaxLoadCheckInfo. The ids
                    // are overwritten on each run, so the last run handled supplies strCardID for
                    // the report call.
                    if (i == 0 || (!dtCards.Rows[i]["hjalririaid_chr"].Equals(dtCards.Rows[i - 1]["hjalririaid_chr"])))
                    {
                        clsCtl_Patient ctl_Patient = new clsCtl_Patient(dtCards.Rows[i]["hjalririaid_chr"].ToString());
                        
                        ret = ctl_Patient.m_lngGetPatientIDandCardID(dtCards.Rows[i]["outpatrecipeid_chr"].ToString(), dtCards.Rows[i]["hjalririaid_chr"].ToString(), out strPatientID, out strCardID);

                        // Any failed id lookup ends the request with result 0.
                        if (ret < 1)
                        {
                            objResult = new
                            {
                                result = 0,
                                message = "查询出错了"
                            };
                            return Json(objResult);
                        }
                    }
                }
            }
                
            DataTable dtTelReportBybarcodes = new DataTable();
            DataTable dtDataTable1 = new DataTable();
            List<clsUltraSoundReport> lstObj = new List<clsUltraSoundReport>();
            // Reports are fetched by card id and the cookie's hospital id, whichever path produced
            // the card id.
            ret = ctl_VP.m_lngGetReportList4AI(strCardID, AIhjalririaid, out lstObj);
            if (ret < 1)
            {
                objResult = new
                {
                    result = 0,
                    message = "查询出错了"
                };
                return Json(objResult);
            }
           
            // Parallel to dtDataTable1: both get a row at the same index j for each kept report,
            // so row j in each describes the same report.
            DataTable dtAIReports = new DataTable();
            
            // With no reports, both tables keep no columns, and the empty dtAIReports is still
            // stored in Session below.
            if (lstObj.Count > 0)
            {
                dtDataTable1.Columns.Add("reportid", typeof(string));
                dtDataTable1.Columns.Add("hjalririaid", typeof(string));
                dtDataTable1.Columns.Add("hjalririaname", typeof(string));
                dtDataTable1.Columns.Add("checkdate", typeof(DateTime));
                dtDataTable1.Columns.Add("checkname", typeof(string));

                dtAIReports.Columns.Add("AI_HjalririaID", typeof(string));
                dtAIReports.Columns.Add("AI_ReportID", typeof(string));
                dtAIReports.Columns.Add("AI_PatientCardID", typeof(string));
                dtAIReports.Columns.Add("AI_PatientID", typeof(string));
                dtAIReports.Columns.Add("AI_OTHERID", typeof(string));
                dtAIReports.Columns.Add("AI_PatientName", typeof(string));
                dtAIReports.Columns.Add("AI_PatientGender", typeof(string));
                dtAIReports.Columns.Add("AI_PatientAge", typeof(string));
                dtAIReports.Columns.Add("AI_StudyParts", typeof(string));
                dtAIReports.Columns.Add("AI_ReportDateTime", typeof(string));

                int j = 0;
                for (int n = 0; n < lstObj.Count; n++)
                {
                    
                    clsUltraSoundReport obj = lstObj[n];
                    
                    // Keeps reports inside the inclusive window, the same test as the standard
                    // action.
                    if (obj.m_dtmApplyDate > tmEnd || obj.m_dtmApplyDate < tmStart)
                    {
                        continue;
                    }

                    string strName = "";

                    dtDataTable1.Rows.Add();
                    dtDataTable1.Rows[j]["reportid"] = obj.m_strReportID;
                    // Every row carries the cookie's hospital id. The name is looked up again per
                    // report, with the return code unchecked.
                    dtDataTable1.Rows[j]["hjalririaid"] = AIhjalririaid;
                    ret = ctl_VP.m_lngGetHosptialName(AIhjalririaid, out strName);
                    dtDataTable1.Rows[j]["hjalririaname"] = strName;
                    dtDataTable1.Rows[j]["checkdate"] = obj.m_dtmApplyDate;
                    // The check name is the text before the first space of m_strChargeDetail, as
                    // in the standard action.
                    string[] charges = obj.m_strChargeDetail.Split(' ');
                    dtDataTable1.Rows[j]["checkname"] = charges[0];

                    dtAIReports.Rows.Add();
                    dtAIReports.Rows[j]["AI_HjalririaID"] = AIhjalririaid;
                    dtAIReports.Rows[j]["AI_ReportID"] = obj.m_strReportID;
                    dtAIReports.Rows[j]["AI_PatientCardID"] = obj.m_strPatientCardID;
                    dtAIReports.Rows[j]["AI_PatientID"] = obj.m_strPatientID;
                    dtAIReports.Rows[j]["AI_OTHERID"] = obj.m_strOtherID;
                    dtAIReports.Rows[j]["AI_PatientName"] = obj.m_strPatientName;
                    dtAIReports.Rows[j]["AI_PatientGender"] = obj.m_strSex;
                    dtAIReports.Rows[j]["AI_PatientAge"] = obj.m_strAge;
                    dtAIReports.Rows[j]["AI_StudyParts"] = obj.m_strCheckPart;
                    // The report time is stored with DateTime.ToString, so its text follows the
                    // server's current culture.
                    dtAIReports.Rows[j]["AI_ReportDateTime"] = obj.m_dtmReportDate.ToString();

                    j++;
                }
                dtTelReportBybarcodes.Merge(dtDataTable1);

            }
            // Replaces any earlier AI_ReportList in Session with this request's table, even when
            // it is empty.
            Session["AI_ReportList"] = dtAIReports;


            // With no rows, the response is result 1 with checkitem null and no vpid.
            if (dtTelReportBybarcodes.Rows.Count > 0)
            {
                var dtTemp = dtTelReportBybarcodes.Copy();
                // Groups like the standard action, but the date key is "yyyy-MM-dd", so years stay
                // apart and the text orderby sorts chronologically.
                var dtResult = from k in dtTelReportBybarcodes.AsEnumerable()
                               group k by new { hsid = k.Field<string>("hjalririaid"), hsname = k.Field<string>("hjalririaname") } into l
                               select new
                               {
                                   hsid = l.Key.hsid,
                                   hsname = l.Key.hsname,
                                   Entries = from m in dtTemp.AsEnumerable().Where(b => b["hjalririaid"].ToString() == l.Key.hsid)
                                             group m by new { date = DateTime.Parse(m["checkdate"].ToString()).ToString("yyyy-MM-dd") } into t
                                             orderby t.Key.date
                                             select new
                                             {
                                                 // Results takes every row of dtTemp with this date
                                                 // key; Distinct drops repeated id and checkname
                                                 // pairs.
                                                 date = t.Key.date,
                                                 Results = (from k in dtTemp.AsEnumerable().Where(y => DateTime.Parse(y["checkdate"].ToString()).ToString("yyyy-MM-dd") == t.Key.date)
                                                            select new
                                                            {
                                                                id = k.Field<string>("reportid"),
                                                                checkname = k.Field<string>("checkname")
                                                            }).Distinct()
                                             }
                               };
                // Success shape matches AjaxLoadCheckInfo: result 1, the vpid, and checkitem as
                // hospital groups.
                objResult = new
                {
                    result = 1,
                    vpid = strVPID,
                    checkitem = dtResult
                };
            }

            else
            {
                object objEmpty = null;
                objResult = new
                {
                    result = 1,
                    checkitem = objEmpty
                };
            }
            return Json(objResult);

        }

        /// <summary>
        /// 专业版获取检查
        /// </summary>
        /// <param name="string  vpid">虚拟病人标识</param>
        /// <param name="string[]  barcodes">条形码号,分隔符是,</param>
        /// <returns></returns>
        [Authentication]
        public ActionResult AjaxLoadCheckDetailAI()
        {
            // The checklist is not split or looked up here; it is stored whole in Session as
            // AI_CCL, replacing any earlier value.
            string strCheckList = Request.Form["checklist"];
            Session["AI_CCL"] = strCheckList;

            string strVPID = Request.Form["vpid"];

            object objResult = null;
            // The response has result 0 and echoes the vpid and the checklist unchanged; no report
            // data is read.
            objResult = new
            {
                result = 0,
                vpid = strVPID,
                checklist = strCheckList,
            };

            return Json(objResult);
        }


        #endregion

    }
}
