/*
 * Five POST actions return appointment data as JSON. AjaxLoadDeptList returns a two-level
 * department tree. The other four return doctor lists, either for one MM-dd date or across the
 * dates that the registration control returns. The plan-based actions work out free numbers from
 * each plan's time window and the taken numbers from m_lngGetDocReserveNo. The "New" actions read
 * totals from m_lngDoctorList rows instead. Each action builds a clsCtl_Registration for the
 * posted hsid and replies with result 1 on success, 2 when nothing matches, or 0 on failure or bad
 * input. Doctor faces are written as .bmp files under Doctor_Images/<hsid>, but only after
 * IsInDoctorImagesFolder accepts the path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Drawing;
using System.IO;
using WcfBiz;
using jalmeDor.Pub.FileProcessingLib;
using Common.WeChat;

namespace solnonor.Controllers
{
    public partial class AppointmentController : Controller
    {
        /// <summary>
        /// 加载医院部门列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxLoadDeptList()
        {
            // The hsid value goes to the registration control as posted; this action does not
            // reject a missing or blank value.
            string strHjalriria_ID = HttpContext.Request.Form["hsid"];
            clsCtl_Registration objCtl = new clsCtl_Registration(strHjalriria_ID);

            DataTable dt = null;
            object result = null;

            // A return value below 1 counts as a failed query and yields result 0, whatever dt
            // holds.
            if (objCtl.m_lngGetOpDoctorPlanDept(ref dt) < 1)
            {
                result = new { result = 0, msg = "查询部门出错了" };
                return Json(result);
            }

            // A query that succeeds but returns no rows is reported separately, as result 2.
            if (dt == null || dt.Rows.Count < 1)
            {
                result = new { result = 2, msg = "没有可挂号科室" };
                return Json(result);
            }



            new clsCtl_Registration(strHjalriria_ID).m_lngGetOpDoctorPlanDept(ref dt);//获取预约挂号科室

            //取得所有大科列表
            Dictionary<string, string> lstDeptParent = new Dictionary<string, string>();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Every row becomes a top-level key except one whose parentid equals its own
                    // deptid. For example, A with parentid "" gives key A, B with parentid "A"
                    // gives key B, and C with parentid "C" is left out.
                    if (row["parentid"].ToString() == "")
                    {
                        // When a deptid repeats, the first name seen is kept.
                        if (!lstDeptParent.ContainsKey(row["deptid_chr"].ToString()))
                        {
                            lstDeptParent.Add(row["deptid_chr"].ToString(), row["deptname_vchr"].ToString());
                        }
                    }
                    else
                    {
                        if (row["deptid_chr"].ToString() != row["parentid"].ToString())
                        {
                            if (!lstDeptParent.ContainsKey(row["deptid_chr"].ToString()))
                                lstDeptParent.Add(row["deptid_chr"].ToString(), row["deptname_vchr"].ToString());
                        }
                    }
                }
            }

            //获取大科下面的小科室列表
            object[] dlst = new object[lstDeptParent.Count];
            // A Dictionary cannot be indexed by position, so _index tracks the next free slot in
            // dlst while the loop walks the keys.
            int _index = 0;
            foreach (KeyValuePair<string, string> item in lstDeptParent)
            {
                // Children are the rows whose parentid equals this key. In the example above, A
                // gets child B, and B is also listed as a top level entry with an empty children
                // array unless some row names B as its parent.
                DataRow[] drs = dt.Select("parentid='" + item.Key + "'");
                object[] deptlts = new object[drs.Length];
                if (drs.Length > 0)
                {
                    for (int i = 0; i < drs.Length; i++)
                    {
                        // DataRow looks up column names without regard to case, so DEPTNAME_VCHR
                        // reads the same column as deptname_vchr above.
                        deptlts[i] = new { deptid = drs[i]["deptid_chr"].ToString(), deptname = drs[i]["DEPTNAME_VCHR"].ToString() };
                    }
                }
                dlst[_index] = new
                {
                    deptid = item.Key,
                    deptname = item.Value,
                    children = deptlts
                };
                _index += 1;
            }

            // The reply has the shape {result:1, deptlist:[{deptid, deptname, children:[{deptid,
            // deptname}]}]}.
            result = new
            {
                result = 1,
                deptlist = dlst
            };

            return Json(result);

        }

        /// <summary>
        /// 查询医生排班列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxLoadDoctorPlanListByDate()
        {

            object result = null;

            string strHjalririaId = Request.Form["hsid"];
            string strDeptid = Request.Form["deptid"];
            string strDate = Request.Form["date"];
            // The cookie may be absent, in which case patientid is null when it reaches
            // m_thCountRegister.
            string patientid = Request.Cookies["accountId"]?.Value;


            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadDoctorPlanListByDate][strHjalririaId]{0} ", strHjalririaId));
            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadDoctorPlanListByDate][strDeptIdId]{0} ", strDeptid));
            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadDoctorPlanListByDate][strDate]{0} ", strDate));

            clsCtl_Common objControl = new clsCtl_Common("");
            // "Now" comes from the database clock, so the same-day tests below follow the database
            // time rather than the web server time.
            DateTime dtmNow = objControl.m_dtmDateTimeNowFromDB();
            // strDate is expected as MM-dd and gets the current year in front of it.
            // DateTime.Parse throws on any other shape.
            DateTime dtmDateNow = DateTime.Parse(dtmNow.ToString("yyyy") + "-" + strDate);
            // This handles a booking across the new year. When the database clock is in December
            // and strDate is "01-03", the parsed date would land in January of the current year,
            // so it is rebuilt with next year.
            if (dtmNow.Month == 12 && dtmDateNow.Month == 1)
            {
                dtmDateNow = DateTime.Parse(dtmNow.AddYears(1).ToString("yyyy") + "-" + strDate);
            }

            clsCtl_Registration objCtl = new clsCtl_Registration(strHjalririaId);
            List<jalmeDor.Opd.ValueObject.clsOPDoctorPlan_VO> hisData = objCtl.m_lngGetDoctorPlan(dtmDateNow.ToString("yyyy-MM-dd"), strDeptid);//查询相应的医生排班计划

            if (hisData == null || hisData.Count < 1)
            {
                result = new { result = 2, msg = "没有符合的排班医生！" };
                wxcommon.m_mthWriteLog("[Log][AjaxLoadDoctorPlanListByDate][没有符合的排班医生][A]");
                return Json(result);
            }
            if (hisData.Count > 0)
            {
                // The loop walks backwards so that RemoveAt does not shift items that are still to
                // be checked. It drops plans that disallow appointments or have no doctor.
                for (int i = hisData.Count - 1; i >= 0; i--)
                {
                    if (hisData[i].m_intAllowAppoint == 0 || hisData[i].m_objOPDoctor == null)
                    {
                        hisData.RemoveAt(i);
                    }
                }
            }

            if (hisData.Count < 1)
            {
                result = new { result = 2, msg = "没有符合的排班医生！" };
                wxcommon.m_mthWriteLog("[Log][AjaxLoadDoctorPlanListByDate][没有符合的排班医生][B]");
                return Json(result);
            }

            // luu is the index the next new doctor takes in lst, and doctorsstate maps each EmpID
            // to that index so that a doctor's later plans can overwrite the same slot.
            int luu = 0;
            List<object> lst = new List<object>();
            Dictionary<string, int> doctorsstate = new Dictionary<string, int>();
            foreach (var info in hisData)
            {
                // hasSource is what goes out as isfull. It starts true and turns false only when a
                // free number is found in the same-day branch, or when the other branch's test
                // finds no shortage.
                bool hasSource = true;
                int datecount = 0;
                List<string> NoNo = new List<string>();
                // NoNo receives number strings for this plan date, period and doctor. A number
                // found in it is treated as taken below.
                objCtl.m_lngGetDocReserveNo(DateTime.Parse(info.m_strPlanDate), info.m_strPlanPeriod, info.m_objOPDoctor.strEmpID, ref NoNo);//获取医生当前的放号情况
                DateTime starttime = DateTime.Parse(dtmDateNow.ToString("yyyy-MM-dd") + " " + info.m_strStartTime);
                // This same-day branch runs only when the plan date string equals the database
                // date in yyyy-MM-dd form and the plan has already started. Any other plan goes to
                // the whole-window branch.
                if (dtmNow.ToString("yyyy-MM-dd") == info.m_strPlanDate && dtmNow > starttime)
                {
                    DateTime endtime = DateTime.Parse(info.m_strPlanDate + " " + info.m_strEndTime);
                    // If the window has already ended, hasSource stays true and datecount stays 0.
                    if (dtmNow < endtime)
                    {
                        // With 08:00–12:00 at 15 minutes, allcount is floor(240/15 + 1) = 17. At
                        // 11:00, nowcount is floor(60/15) = 4, so the loop checks the top four
                        // numbers, 17 down to 14.
                        int allcount = Convert.ToInt32(Math.Floor((endtime - starttime).TotalSeconds / TimeSpan.FromMinutes(double.Parse(info.m_strTimeInterval)).TotalSeconds + 1));
                        int nowcount = Convert.ToInt32(Math.Floor((endtime - dtmNow).TotalSeconds / TimeSpan.FromMinutes(double.Parse(info.m_strTimeInterval)).TotalSeconds));
                        datecount = nowcount;
                        // The check runs only while the visit cap is not reached. A
                        // m_intMaxDiagTimes of 0 means no cap, and an empty m_strOPTIMES counts as
                        // under the cap. Otherwise the plan stays full, while datecount keeps
                        // nowcount.
                        if (info.m_intMaxDiagTimes == 0 || string.IsNullOrEmpty(info.m_strOPTIMES) || Convert.ToInt32(info.m_strOPTIMES) < info.m_intMaxDiagTimes)
                        {
                            for (int i = 0; i < nowcount; i++)
                            {
                                // Each number not yet taken marks the plan as having a source.
                                // Each taken one lowers datecount, so 4 remaining slots with 1
                                // taken gives 3.
                                if (!NoNo.Contains(allcount.ToString()))
                                {
                                    hasSource = false;
                                }
                                else
                                {
                                    datecount -= 1;
                                }
                                allcount -= 1;
                            }
                        }
                    }
                }
                else
                {
                    DateTime endtime = DateTime.Parse(dtmDateNow.ToString("yyyy-MM-dd") + " " + info.m_strEndTime);
                    // There is no +1 here, unlike the same-day branch. Example: 08:00–12:00 at 15
                    // min gives 16, and the loop below checks the strings "0" to "16", which is 17
                    // numbers. isfull is true when more numbers are taken than allcount or
                    // the visit cap has been reached.
                    int allcount = Convert.ToInt32(Math.Floor((endtime - starttime).TotalSeconds / TimeSpan.FromMinutes(double.Parse(info.m_strTimeInterval)).TotalSeconds));
                    datecount = allcount;
                    hasSource = allcount < NoNo.Count || (info.m_intMaxDiagTimes != 0 && !string.IsNullOrEmpty(info.m_strOPTIMES) && !(Convert.ToInt32(info.m_strOPTIMES) < info.m_intMaxDiagTimes));
                    // Each taken number in 0..allcount lowers datecount, while numbers above
                    // allcount are ignored. With allcount 16 and taken "3", "5" and "20",
                    // datecount ends at 14.
                    for (int i = allcount; i >= 0; i--)
                    {
                        if (NoNo.Contains(i.ToString()))
                        {
                            datecount -= 1;
                        }
                    }
                }

                string img = string.Empty;
                // img ends up null unless a face exists and the file is written; it starts as
                // string.Empty only until this branch decides.
                if (info.m_objOPDoctor.m_bytFace != null)
                {

                    using (MemoryStream memstream = new MemoryStream(info.m_objOPDoctor.m_bytFace))
                    {
                        // Image.FromStream throws when the bytes are not a readable image, which
                        // fails the whole request.
                        Bitmap bmp = (Bitmap)Image.FromStream(memstream);
                        img = null;
                        // The saved file is served from the site root at path1, so both paths must
                        // keep the same hjalriria and file name.
                        string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Doctor_Images/" + strHjalririaId;
                        string path1 = @"/Doctor_Images/" + strHjalririaId;
                        // The guard checks the full file path before any directory is created or
                        // any file is touched.
                        if (IsInDoctorImagesFolder(path + "/" + info.m_objOPDoctor.strEmpID + ".bmp"))
                        {
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            path = path + "/" + info.m_objOPDoctor.strEmpID + ".bmp";
                            // Any existing file for this EmpID is deleted and written again, so
                            // each request stores the face as it is now.
                            if (System.IO.File.Exists(path))
                            {
                                System.IO.File.Delete(path);
                            }
                            if (!System.IO.File.Exists(path))
                            {
                                bmp.Save(path);
                                img = path1 + "/" + info.m_objOPDoctor.strEmpID + ".bmp";
                                bmp.Dispose();
                            }
                        }
                    }
                }
                else
                {
                    img = null;
                }
                string sate = string.Empty;
                // m_thCountRegister fills sate through its out parameter, and the value goes out
                // unchanged as state.
                m_thCountRegister(patientid, strDeptid, info.m_objOPDoctor.strEmpID, info.m_strOPDrPlanID, strHjalririaId, out sate);
                // A doctor with several plans keeps one entry. A later plan replaces it only when
                // that plan has a free number. For example, a full morning followed by an open
                // afternoon shows the afternoon, while an open morning followed by a full
                // afternoon keeps the morning. ResidueNum is taken from one plan and not summed.
                if (doctorsstate.ContainsKey(info.m_objOPDoctor.strEmpID))
                {
                    if (!hasSource)
                    { lst[doctorsstate[info.m_objOPDoctor.strEmpID]] = new { doctorno = info.m_objOPDoctor.strEmpNO, doctorid = info.m_objOPDoctor.strEmpID, doctorname = info.m_objOPDoctor.strLastName, technicalrank = info.m_objOPDoctor.strTechnicalRank, sex = info.m_objOPDoctor.strSex, loc = (string.IsNullOrEmpty(info.m_objOPDoctor.strExperience) ? "无" : info.m_objOPDoctor.strExperience), isfull = hasSource, image = img, state = sate, deptid = info.m_objOPDept.strDeptID, hsid = strHjalririaId, ResidueNum = datecount }; }
                }
                else
                {
                    // Entries from this action carry deptid and hsid, which the week action leaves
                    // out.
                    lst.Add(new { doctorno = info.m_objOPDoctor.strEmpNO, doctorid = info.m_objOPDoctor.strEmpID, doctorname = info.m_objOPDoctor.strLastName, technicalrank = info.m_objOPDoctor.strTechnicalRank, sex = info.m_objOPDoctor.strSex, loc = (string.IsNullOrEmpty(info.m_objOPDoctor.strExperience) ? "无" : info.m_objOPDoctor.strExperience), isfull = hasSource, image = img, state = sate, deptid = info.m_objOPDept.strDeptID, hsid = strHjalririaId, ResidueNum = datecount });
                    doctorsstate.Add(info.m_objOPDoctor.strEmpID, luu);
                    luu += 1;
                }
            }


            result = new { result = 1, doctorlist = lst.ToArray() };

            return Json(result);

        }

        /// <summary>
        /// 查询医生排班列表--新1
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxLoadDoctorPlanListByDateNew()
        {

            object result = null;//定义数据源

            //取得参数
            string strHjalririaId = Request.Form["hsid"];//获取医院编号
            string strDeptid = Request.Form["deptid"];//获取科室编号
            string strDate = Request.Form["date"];//查询日期 MM-dd格式的------day
            if (!string.IsNullOrWhiteSpace(strHjalririaId))
            {
                // The hjalriria is remembered for 30 days, and only when a non-blank ID was posted.
                Response.Cookies["hjalriria"].Value = strHjalririaId;
                Response.Cookies["hjalriria"].Expires = DateTime.Now.AddDays(30);
            }

            // The cookie may be missing, so strUserId can be null when it reaches m_lngDoctorList.
            string strUserId = HttpContext.Request.Cookies["accountId"]?.Value;

            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadDoctorPlanListByDate][strHjalririaId]{0} ", strHjalririaId));
            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadDoctorPlanListByDate][strDeptIdId]{0} ", strDeptid));
            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadDoctorPlanListByDate][strDate]{0} ", strDate));

            clsCtl_Common objControl = new clsCtl_Common("");
            DateTime dtmNow = objControl.m_dtmDateTimeNowFromDB();//获取服务器数据库时间
            clsCtl_Registration objCtl = new clsCtl_Registration(strHjalririaId);//代码有编号的，那么调用方法的时候直接传入该编号
            System.DateTime strdatetime = DateTime.Parse(dtmNow.ToString("yyyy") + "-" + strDate);
            DataTable doctorlist = new DataTable();
            // The table can hold several rows for one doctor, such as one per period. They are
            // merged into a single Doctor below by empid_chr.
            objCtl.m_lngDoctorList(strUserId, strHjalririaId, strDeptid, ref doctorlist, strDate);

            List<Doctor> eblistDoctor = new List<Doctor>();
            if (doctorlist != null && doctorlist.Rows.Count > 0)
            {
                foreach (DataRow item in doctorlist.Rows)
                {
                    string doctorid = item["empid_chr"].ToString();
                    string noid = item["empno_chr"].ToString();
                    string name = item["emplastname"].ToString();
                    string sex = item["sex_chr"] == DBNull.Value ? "" : item["sex_chr"].ToString();
                    string zhicheng = item["technicalrank_chr"].ToString();
                    decimal RegMoney = Convert.ToDecimal(item["ghmoney"]);//医生挂号价格
                    string timenum = item["timenum"].ToString();//医生的总号码数
                    string hadappointmencount = item["hadappointmencount"].ToString();//医生的已被预约号码数
                    string lasttime = item["last_endtime_chr"].ToString();//最后一个时间段
                    // todaynow uses the web server's year and clock, not dtmNow. It equals today's
                    // string only when strDate is given as two-digit MM-dd.
                    string todaynow = ($@"{DateTime.Now.Year.ToString()}-{strDate}");
                    bool timeweek = false;
                    if (todaynow == DateTime.Now.ToString("yyyy-MM-dd"))
                    {
                        // If the last period ended at 11:30 and the time is now 14:00, timeweek
                        // becomes true and the doctor is marked full whatever the counts say.
                        if (DateTime.Parse(todaynow + " " + lasttime) < DateTime.Now)//最后一个时间段的排班结束时间超过现在时间--这尽是对于今天而已
                        {
                            timeweek = true;
                        }
                    }
                    // A missing or DBNull faceimage leaves img null; otherwise the column value is
                    // cast to byte[] directly.
                    byte[] faceimage = item["faceimage"] != null && item["faceimage"] != DBNull.Value ? (byte[])item["faceimage"] : null;//当医院中没有医生头像的时候，可以给它一个空值
                    string img = string.Empty;
                    if (faceimage != null)
                    {

                        using (MemoryStream memstream = new MemoryStream(faceimage))
                        {
                            Bitmap bmp = (Bitmap)Image.FromStream(memstream);
                            img = null;
                            string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Doctor_Images/" + strHjalririaId;
                            string path1 = @"/Doctor_Images/" + strHjalririaId;
                            if (IsInDoctorImagesFolder(path + "/" + doctorid + ".bmp"))
                            {
                                if (!Directory.Exists(path))
                                {
                                    Directory.CreateDirectory(path);
                                }
                                path = path + "/" + doctorid + ".bmp";
                                if (System.IO.File.Exists(path))
                                {
                                    System.IO.File.Delete(path);
                                }
                                if (!System.IO.File.Exists(path))
                                {
                                    bmp.Save(path);
                                    img = path1 + "/" + doctorid + ".bmp";
                                    bmp.Dispose();
                                }
                            }
                        }
                    }
                    else
                    {
                        img = null;
                    }
                    // Find does a linear search of the doctors built so far, matching on the
                    // doctor ID.
                    Doctor tempdoctor = eblistDoctor.Find((x) => { return x.doctorid == doctorid; });
                    if (tempdoctor != null)
                    {
                        // Remaining numbers are added across rows. For example, 20 total with 5
                        // booked gives 15; a second row with 10 total and 10 booked adds 0,
                        // leaving 15 and isfull false. Only a sum of 0 marks the doctor full.
                        int doctorrgh = int.Parse(timenum) - int.Parse(hadappointmencount) + tempdoctor.ResidueNum;
                        tempdoctor.isfull = (timeweek ? timeweek : (doctorrgh == 0 ? true : false));
                        // The lowest registration price across the doctor's rows is kept, so
                        // prices of 15 and 10 give 10.
                        tempdoctor.RegMoney = RegMoney > tempdoctor.RegMoney ? tempdoctor.RegMoney : RegMoney;
                        tempdoctor.ResidueNum = doctorrgh;
                    }
                    else
                    {
                        // A new entry takes its remaining count from this row alone, and timeweek
                        // again forces isfull true.
                        eblistDoctor.Add(new Doctor { doctorno = noid, doctorid = doctorid, doctorname = name, technicalrank = zhicheng, sex = sex, isfull = (timeweek ? timeweek : (int.Parse(timenum) - int.Parse(hadappointmencount) == 0 ? true : false)), image = img, RegMoney = RegMoney, ResidueNum = (int.Parse(timenum) - int.Parse(hadappointmencount)), Hjalriria_id = strHjalririaId });
                    }
                }

            }
            else
            {
                // Both a null table and an empty one give result 2.
                result = new { result = 2, msg = "没有符合的排班医生！" };
                wxcommon.m_mthWriteLog("[Log][AjaxLoadDoctorPlanListByDate][没有符合的排班医生][A]");
                return Json(result);
            }

            // Each Doctor is serialized with its own properties, including RegMoney and
            // Hjalriria_id.
            result = new { result = 1, doctorlist = eblistDoctor.ToArray() };

            return Json(result);

        }

        /// <summary>
        /// 查询本周医生排班列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AjaxLoadDoctorPlanListInLatestWeek()
        {
            object result = null;//定义数据源

            //取得参数
            string strHjalririaId = Request.Form["hsid"];//获取医院编号
            string strDeptid = Request.Form["deptid"];//获取科室编号
            string strUserId = HttpContext.Request.Cookies["accountId"]?.Value;
            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadDoctorPlanListInLatestWeek][strHjalririaId]{0} ", strHjalririaId));
            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadDoctorPlanListInLatestWeek][strDeptIdId]{0} ", strDeptid));
            // Both hsid and deptid are required here; if either is null or empty, the action
            // returns result 0 before any query.
            if (string.IsNullOrEmpty(strHjalririaId) || string.IsNullOrEmpty(strDeptid))
            {
                result = new { result = 0, msg = "参数错误！" };
                return Json(result);
            }


            clsCtl_Registration objCtl = new clsCtl_Registration(strHjalririaId);//代码有编号的，那么调用方法的时候直接传入该编号
            // This overload takes only the department, so plans can span several dates and one
            // doctor can come back several times.
            List<jalmeDor.Opd.ValueObject.clsOPDoctorPlan_VO> hisData = objCtl.m_lngGetDoctorPlan(strDeptid);//查询相应的医生排班计划
            if (hisData == null || hisData.Count < 1)
            {
                result = new { result = 2, msg = "没有符合的排班医生！" };
                wxcommon.m_mthWriteLog("[Log][AjaxLoadDoctorPlanListByDate][没有符合的排班医生][C]");
                return Json(result);
            }
            if (hisData.Count > 0)
            {
                for (int i = hisData.Count - 1; i >= 0; i--)
                {
                    if (hisData[i].m_intAllowAppoint == 0 || hisData[i].m_objOPDoctor == null)
                    {
                        hisData.RemoveAt(i);
                    }
                }
            }

            if (hisData.Count < 1)
            {
                result = new { result = 2, msg = "没有符合的排班医生！" };
                wxcommon.m_mthWriteLog("[Log][AjaxLoadDoctorPlanListByDate][没有符合的排班医生][D]");
                return Json(result);
            }

            int luu = 0;
            List<object> lst = new List<object>();//头像数据集合--医生
            Dictionary<string, int> doctorsstate = new Dictionary<string, int>();
            // The database time is read once and used for every plan in the loop.
            DateTime dtmNow = new clsCtl_Common("").m_dtmDateTimeNowFromDB();
            foreach (var info in hisData)
            {
                bool hasSource = true;
                int datecount = 0;
                List<string> NoNo = new List<string>();
                objCtl.m_lngGetDocReserveNo(DateTime.Parse(info.m_strPlanDate), info.m_strPlanPeriod, info.m_objOPDoctor.strEmpID, ref NoNo);//获取医生当前的放号情况
                // Here the start time uses each plan's own date, since no single date is
                // requested.
                DateTime starttime = DateTime.Parse(info.m_strPlanDate + " " + info.m_strStartTime);
                if (dtmNow.ToString("yyyy-MM-dd") == info.m_strPlanDate && dtmNow > starttime)//当前时间大于排班开始时间
                {

                    DateTime endtime = DateTime.Parse(info.m_strPlanDate + " " + info.m_strEndTime);
                    if (dtmNow > endtime)
                    {
                        // A plan that ended earlier today is skipped before the image and
                        // m_thCountRegister steps. A doctor whose plans have all ended today does
                        // not appear at all.
                        continue;//预约时间过了
                    }
                    if (dtmNow < endtime)//预约挂号时间没有超过排班时间，只能预约当天之后的
                    {
                        int allcount = Convert.ToInt32(Math.Floor((endtime - starttime).TotalSeconds / TimeSpan.FromMinutes(double.Parse(info.m_strTimeInterval)).TotalSeconds + 1));//医生在该时间段内可看病人数，为了与末尾计算出来的正好对得上
                        int nowcount = Convert.ToInt32(Math.Floor((endtime - dtmNow).TotalSeconds / TimeSpan.FromMinutes(double.Parse(info.m_strTimeInterval)).TotalSeconds));//与现在有关的号码数，该医生当前在当前时间可挂奥的号码数字
                        datecount = nowcount;
                        if (info.m_intMaxDiagTimes == 0 || string.IsNullOrEmpty(info.m_strOPTIMES) || Convert.ToInt32(info.m_strOPTIMES) < info.m_intMaxDiagTimes)//1、排班医生的号源还没有达到最大数   2、排班医生允许挂号
                        {
                            // Numbers are examined from the top of the window downward, nowcount
                            // of them, so only the slots still ahead of now are counted.
                            for (int i = 0; i < nowcount; i++)//普通线-->从当前时间算起的后一个小时内
                            {
                                if (!NoNo.Contains(allcount.ToString()))//排班医生的号源编号列表中不包含相应的号码时，即说明我们可以再次挂号
                                {
                                    hasSource = false;
                                }
                                else
                                {
                                    datecount -= 1;
                                }
                                allcount -= 1;
                            }
                        }
                    }
                }
                else
                {
                    DateTime endtime = DateTime.Parse(info.m_strPlanDate + " " + info.m_strEndTime);
                    // There is no +1 here. With 09:00–11:00 at 20 minutes, allcount is 6.
                    int allcount = Convert.ToInt32(Math.Floor((endtime - starttime).TotalSeconds / TimeSpan.FromMinutes(double.Parse(info.m_strTimeInterval)).TotalSeconds));

                    datecount = allcount;
                    // The plan counts as full when more than 6 numbers are taken, or when a
                    // nonzero cap has been reached by m_strOPTIMES.
                    hasSource = allcount < NoNo.Count || (info.m_intMaxDiagTimes != 0 && !string.IsNullOrEmpty(info.m_strOPTIMES) && !(Convert.ToInt32(info.m_strOPTIMES) < info.m_intMaxDiagTimes));
                    // The loop checks the seven strings "6" to "0", and each taken one lowers
                    // datecount from 6.
                    for (int i = allcount; i >= 0; i--)
                    {
                        if (NoNo.Contains(i.ToString()))
                        {
                            datecount -= 1;
                        }
                    }
                }


                string img = string.Empty;
                if (info.m_objOPDoctor.m_bytFace != null)
                {

                    using (MemoryStream memstream = new MemoryStream(info.m_objOPDoctor.m_bytFace))
                    {
                        Bitmap bmp = (Bitmap)Image.FromStream(memstream);
                        img = null;
                        string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Doctor_Images/" + strHjalririaId;
                        string path1 = @"/Doctor_Images/" + strHjalririaId;
                        if (IsInDoctorImagesFolder(path + "/" + info.m_objOPDoctor.strEmpID + ".bmp"))
                        {
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            path = path + "/" + info.m_objOPDoctor.strEmpID + ".bmp";
                            if (System.IO.File.Exists(path))
                            {
                                System.IO.File.Delete(path);
                            }
                            if (!System.IO.File.Exists(path))
                            {
                                bmp.Save(path);
                                img = path1 + "/" + info.m_objOPDoctor.strEmpID + ".bmp";
                                bmp.Dispose();
                            }
                        }
                    }
                }
                else
                {
                    img = null;
                }
                string sate = string.Empty;
                m_thCountRegister(strUserId, strDeptid, info.m_objOPDoctor.strEmpID, info.m_strOPDrPlanID, strHjalririaId, out sate);
                // The merge follows the same replace-only-when-free rule as the by-date list,
                // keyed by EmpID through doctorsstate.
                if (doctorsstate.ContainsKey(info.m_objOPDoctor.strEmpID))
                {
                    if (!hasSource)
                    { lst[doctorsstate[info.m_objOPDoctor.strEmpID]] = new { doctorno = info.m_objOPDoctor.strEmpNO, doctorid = info.m_objOPDoctor.strEmpID, doctorname = info.m_objOPDoctor.strLastName, technicalrank = info.m_objOPDoctor.strTechnicalRank, sex = info.m_objOPDoctor.strSex, loc = (string.IsNullOrEmpty(info.m_objOPDoctor.strExperience) ? "无" : info.m_objOPDoctor.strExperience), isfull = hasSource, image = img, state = sate, ResidueNum = datecount }; }
                }
                else
                {
                    lst.Add(new { doctorno = info.m_objOPDoctor.strEmpNO, doctorid = info.m_objOPDoctor.strEmpID, doctorname = info.m_objOPDoctor.strLastName, technicalrank = info.m_objOPDoctor.strTechnicalRank, sex = info.m_objOPDoctor.strSex, loc = (string.IsNullOrEmpty(info.m_objOPDoctor.strExperience) ? "无" : info.m_objOPDoctor.strExperience), isfull = hasSource, image = img, state = sate, ResidueNum = datecount });
                    doctorsstate.Add(info.m_objOPDoctor.strEmpID, luu);
                    luu += 1;
                }
            }

            result = new { result = 1, doctorlist = lst.ToArray() };

            return Json(result);

        }

        /// <summary>
        /// Lists the department's doctors from m_lngDoctorList with no date filter. Rows are merged
        /// per doctor and nothing is marked full by time of day.
        /// </summary>
        [HttpPost]
        public ActionResult AjaxLoadDoctorPlanListInLatestWeekNew()
        {
            object result = null;//定义数据源

            //取得参数
            string strHjalririaId = Request.Form["hsid"];//获取医院编号
            string strDeptid = Request.Form["deptid"];//获取科室编号
            // The ?? "" means m_lngDoctorList always receives a string here, even when no
            // accountId cookie is sent.
            string strUserId = HttpContext.Request.Cookies["accountId"]?.Value ?? "";
            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadDoctorPlanListInLatestWeek][strHjalririaId]{0} ", strHjalririaId));
            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadDoctorPlanListInLatestWeek][strDeptIdId]{0} ", strDeptid));
            if (string.IsNullOrEmpty(strHjalririaId) || string.IsNullOrEmpty(strDeptid))
            {
                result = new { result = 0, msg = "参数错误！" };
                return Json(result);
            }


            clsCtl_Registration objCtl = new clsCtl_Registration(strHjalririaId);//代码有编号的，那么调用方法的时候直接传入该编号

            DataTable doctorlist = new DataTable();
            // The empty string stands for no date filter, unlike the by-date action, which passes
            // the posted MM-dd value.
            objCtl.m_lngDoctorList(strUserId, strHjalririaId, strDeptid, ref doctorlist, "");

            List<Doctor> eblistDoctor = new List<Doctor>();
            if (doctorlist != null && doctorlist.Rows.Count > 0)
            {
                foreach (DataRow item in doctorlist.Rows)
                {
                    string doctorid = item["empid_chr"].ToString();
                    string noid = item["empno_chr"].ToString();
                    string name = item["emplastname"].ToString();
                    string sex = item["sex_chr"] == DBNull.Value ? "" : item["sex_chr"].ToString();
                    string zhicheng = item["technicalrank_chr"].ToString();
                    // A DBNull price becomes 0. Since the lowest price is kept, a doctor with rows
                    // priced null and 12 ends up with RegMoney 0.
                    decimal RegMoney = item["ghmoney"] == DBNull.Value ? decimal.Zero : Convert.ToDecimal(item["ghmoney"]);
                    string timenum = item["timenum"].ToString();//医生的总号码数
                    string hadappointmencount = item["hadappointmencount"].ToString();//医生的已被预约号码数
                    byte[] faceimage = item["faceimage"] != null && item["faceimage"] != DBNull.Value ? (byte[])item["faceimage"] : null;//当医院中没有医生头像的时候，可以给它一个空值
                    string img = string.Empty;
                    if (faceimage != null)
                    {

                        using (MemoryStream memstream = new MemoryStream(faceimage))
                        {
                            Bitmap bmp = (Bitmap)Image.FromStream(memstream);
                            img = null;
                            string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Doctor_Images/" + strHjalririaId;
                            string path1 = @"/Doctor_Images/" + strHjalririaId;
                            if (IsInDoctorImagesFolder(path + "/" + doctorid + ".bmp"))
                            {
                                if (!Directory.Exists(path))
                                {
                                    Directory.CreateDirectory(path);
                                }
                                path = path + "/" + doctorid + ".bmp";
                                if (System.IO.File.Exists(path))
                                {
                                    System.IO.File.Delete(path);
                                }
                                if (!System.IO.File.Exists(path))
                                {
                                    bmp.Save(path);
                                    img = path1 + "/" + doctorid + ".bmp";
                                    bmp.Dispose();
                                }
                            }
                        }
                    }
                    else
                    {
                        img = null;
                    }
                    Doctor tempdoctor = eblistDoctor.Find((x) => { return x.doctorid == doctorid; });
                    if (tempdoctor != null)
                    {
                        int doctorrgh = int.Parse(timenum) - int.Parse(hadappointmencount) + tempdoctor.ResidueNum;
                        // Without the time-of-day check, isfull depends only on whether the summed
                        // remaining count is 0.
                        tempdoctor.isfull = (doctorrgh == 0 ? true : false);
                        tempdoctor.RegMoney = RegMoney > tempdoctor.RegMoney ? tempdoctor.RegMoney : RegMoney;
                        tempdoctor.ResidueNum = doctorrgh;
                    }
                    else
                    {
                        // Unlike the by-date result, this entry carries no Hjalriria_id.
                        eblistDoctor.Add(new Doctor { doctorno = noid, doctorid = doctorid, doctorname = name, technicalrank = zhicheng, sex = sex, isfull = (int.Parse(timenum) - int.Parse(hadappointmencount) == 0 ? true : false), image = img, RegMoney = RegMoney, ResidueNum = (int.Parse(timenum) - int.Parse(hadappointmencount)) });
                    }
                }

            }
            else
            {
                result = new { result = 2, msg = "没有符合的排班医生！" };
                wxcommon.m_mthWriteLog("[Log][AjaxLoadDoctorPlanListByDate][没有符合的排班医生][A]");
                return Json(result);
            }

            // The reply has the same shape as the by-date action's, a doctorlist of Doctor objects
            // under result 1.
            result = new { result = 1, doctorlist = eblistDoctor.ToArray() };

            return Json(result);

        }

        /// <summary>
        /// Resolves the final path and accepts it only if it still lies under the Doctor_Images
        /// root. The hjalriria ID comes from the request, so segments such as "..\" could otherwise
        /// point outside that folder. When this returns false, nothing is created, deleted or
        /// saved, and the image stays null.
        /// </summary>
        private static bool IsInDoctorImagesFolder(string filePath)
        {
            // GetFullPath keeps the trailing separator, so a sibling folder such as Doctor_ImagesX
            // does not pass the prefix test.
            string root = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Doctor_Images/");
            // The comparison ignores case, so a path that differs from the root only in letter
            // case is still accepted.
            return Path.GetFullPath(filePath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
