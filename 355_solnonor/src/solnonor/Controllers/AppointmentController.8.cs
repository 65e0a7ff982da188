/*
 * Serves AJAX POST endpoints for an appointment flow. They load a doctor's profile and the
 * departments the doctor sits in, writing the doctor's photo to a folder the site can serve. They
 * remove a saved doctor from the account's collection, and list the distinct month-day dates in a
 * short window on which a department, or one doctor in it, has plans. Each endpoint reads form
 * fields and the accountId cookie, creates data-access objects for the posted hospital id, and
 * returns an anonymous object as JSON with a flag whose meaning differs by endpoint. A private
 * helper sums registration charges for the account's default patient and reports missing charge
 * details through ViewBag and TempData instead of its return value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Common.WeChat;

using jalmeDor.Opd.ValueObject;
using System.Data;
using System.IO;

using System.Data.OleDb;
using Newtonsoft.Json;
using WcfBiz;
using System.Drawing;

namespace solnonor.Controllers
{
    public partial class AppointmentController : Controller
    {

        /// <summary>
        /// Looks up the doctor by the posted number within hospital hsid, then that doctor's weekly
        /// plans and department table, and returns the profile with one entry per department; flag
        /// is always 1 when the method returns.
        /// </summary>
        [Attributes.Authentication]
        [HttpPost]
        public ActionResult AjaxLoadDoctorDeptList()//通过医生No加载他所坐诊的科室
        {
            string drNoByCard = Request.Form["drno"];//医生编号
            string strHSId = Request.Form["hsid"];

            clsCtl_Registration ctl = new clsCtl_Registration(strHSId);
            jalmeDor.Opd.ValueObject.clsEmployeeVO doctorVo = ctl.m_lngGetDoctorByNO(drNoByCard);
            List<clsOPDoctorPlan_VO> doctorPlanVos = ctl.m_lngGetDoctorPlanInWeekByDRId(doctorVo.strEmpID);
            System.Data.DataTable deptListByDOC = null;
            ctl.m_lngGetDoctorDeptList(doctorVo.strEmpID, ref deptListByDOC);
            // The database's clock, not the web server's, is the time blnIsFull compares each
            // department against.
            DateTime curDbDateTime = new clsCtl_Common("").m_dtmDateTimeNowFromDB();

            //将医生的照片保存到一个文件夹中，供可以直接访问，取的字节流的方式容易麻烦。
            string strImageUrl = string.Empty;
            // Photo bytes are written as Doctor_Images/{hsid}/{empId}.bmp under the application
            // base directory, so the client can load the image by URL; without photo bytes, image
            // is returned as null.
            if (doctorVo.m_bytFace != null)
            {
                using (MemoryStream ms = new MemoryStream(doctorVo.m_bytFace))
                {
                    Bitmap bitmap = (Bitmap)Image.FromStream(ms);
                    // Reset to null so the URL is only filled in after the bitmap has actually
                    // been saved.
                    strImageUrl = null;
                    string strDirPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Doctor_Images/" + strHSId;
                    string strDirPathPara = "/Doctor_Images/" + strHSId;
                    //检查目录是否存在，不存在则创建
                    if (!Directory.Exists(strDirPath))
                    {
                        Directory.CreateDirectory(strDirPath);
                    }
                    //文件存储路径
                    strDirPath = strDirPath + "/" + doctorVo.strEmpID + ".bmp";
                    // Any earlier file for this doctor is removed first, so each call rewrites the
                    // photo with the current bytes.
                    if (System.IO.File.Exists(strDirPath))
                    {
                        System.IO.File.Delete(strDirPath);
                    }
                    if (!System.IO.File.Exists(strDirPath))
                    {
                        bitmap.Save(strDirPath);
                        // Site-relative URL matching the saved path, for example
                        // /Doctor_Images/H1/E01.bmp for hsid H1 and employee id E01.
                        strImageUrl = strDirPathPara + "/" + doctorVo.strEmpID + ".bmp";
                        bitmap.Dispose();
                    }
                }
            }
            else
            {
                strImageUrl = null;
            }

            // experience falls back to "无" when empty, and dept is null when no department table
            // came back; the department projection is a deferred query, so blnIsFull runs once per
            // department row only when the JSON result is serialized.
            var result =
                new
                {
                    flag = 1,
                    doctorid = doctorVo.strEmpID,
                    doctorno = doctorVo.strEmpNO,
                    doctorname = doctorVo.strLastName,
                    technicalrank = doctorVo.strTechnicalRank,
                    sex = doctorVo.strSex,
                    experience = string.IsNullOrEmpty(doctorVo.strExperience) ? "无" : doctorVo.strExperience,
                    dept = deptListByDOC == null ? null : (from n in deptListByDOC.AsEnumerable()
                                                           select new
                                                           {
                                                               deptid = n.Field<string>("deptid_chr"),
                                                               deptname = n.Field<string>("deptname_vchr"),
                                                               isFull = blnIsFull(strHSId, n.Field<string>("deptid_chr"), curDbDateTime, doctorPlanVos)
                                                           }),
                    image = strImageUrl
                };
            return Json(result);
        }

        /// <summary>
        /// Deletes one collected-doctor record for the account named by the accountId cookie, which
        /// this method expects to be present; a positive count from m_lngDelMyCollectDR gives flag
        /// 1, anything else flag 0.
        /// </summary>
        [Attributes.Authentication]
        [HttpPost]
        public ActionResult AjaxDelCollectDR()
        {
            string AccInfoId = HttpContext.Request.Cookies["accountId"].Value;
            string CollectId = Request.Form["collectid"];
            #region 取消收藏
            clsCtl_Personal ctpPersonal = new clsCtl_Personal(AccInfoId);

            Int64 result = ctpPersonal.m_lngDelMyCollectDR(CollectId);
            if (result > 0)
            {
                var obj = new { flag = 1, message = "删除成功！" };
                return Json(obj);
            }
            else
            {
                var obj = new { flag = 0, message = "取消收藏失败" };
                return Json(obj);
            }
            #endregion
        }

        /// <summary>
        /// Returns the distinct MM-dd dates on which any doctor in the posted department has a plan
        /// inside the window; here flag 0 means success with the dates in result, and flag 1 means
        /// a blank deptid, no plan rows, or no usable dates in the window. Entry and exit are
        /// always logged.
        /// </summary>
        [HttpPost]
        public ActionResult AjaxLoadDoctorPlanListByDept()//通过科室加载医生的出诊信息
        {
            object voResult = null;
            wxcommon.m_mthWriteLog("进入AjaxLoadDoctorPlanListByDept", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadDoctorPlanListByDept][URL]{0} ", Request.Url.ToString()), "", "");
            try
            {
                string hjalririaid = Request.Form["hsid"];//医院ID
                string deptid = Request.Form["deptid"];//科室ID
                if (!string.IsNullOrWhiteSpace(deptid))
                {
                    System.Data.DataTable dtView = null;
                    new clsCtl_Registration(hjalririaid).m_lngQueryDoctorPlanByDeptID(deptid, ref dtView);
                    if (dtView != null && dtView.Rows.Count > 0)
                    {
                        DateTime dtmCurDataTime = new clsCtl_Common("").m_dtmDateTimeNowFromDB();//获取从
                        // Sorting by plan date before copying to a new table puts the rows, and so
                        // the first-seen dates collected below, in ascending date order.
                        System.Data.DataView dvView = dtView.DefaultView;
                        dvView.Sort = "plandate_dat";
                        dtView = dvView.ToTable();
                        // Keeps plans from one day before the database time up to twenty days
                        // after it, both ends inclusive; at 10:00 on day D the window runs from
                        // 10:00 on D-1 to 10:00 on D+20.
                        System.Data.DataRow[] drList = dtView.Select("plandate_dat >= '" + dtmCurDataTime.AddDays(-1) + "' and plandate_dat <='" + dtmCurDataTime.AddDays(20) + "'");
                        #region MyRegion
                        // lstDatetimes keeps each MM-dd string once, in the order it is first
                        // seen, and it is the only collection returned.
                        List<string> lstDatetimes = new List<string>();
                        Dictionary<string, List<string>> vResult = new Dictionary<string, List<string>>();//制作表
                        DateTime tmpDatetime;
                        string opdcotorId = "";
                        string planDate = "";
                        string strConvDate = "";
                        foreach (DataRow l in drList)
                        {
                            opdcotorId = l["opdcotor_chr"] == DBNull.Value ? "" : l["opdcotor_chr"].ToString();
                            planDate = l["plandate_dat"] == DBNull.Value ? "" : l["plandate_dat"].ToString();
                            // Rows with a null or blank doctor id, or a plan date that does not
                            // parse, are skipped and add no date.
                            if (!string.IsNullOrWhiteSpace(opdcotorId) && !string.IsNullOrWhiteSpace(planDate) && DateTime.TryParse(planDate, out tmpDatetime))
                            {
                                // The year and time are dropped, so a plan in month 3 on day 5
                                // becomes "03-05" and several sessions on the same day collapse
                                // into one entry.
                                strConvDate = tmpDatetime.ToString("MM-dd");
                                if (!string.IsNullOrWhiteSpace(strConvDate))
                                {
                                    if (!lstDatetimes.Contains(strConvDate))
                                        lstDatetimes.Add(strConvDate);
                                    if (vResult.ContainsKey(opdcotorId))
                                    {
                                        var v = vResult[opdcotorId];
                                        if (v != null && !v.Contains(strConvDate))
                                            v.Add(strConvDate);
                                    }
                                    else
                                    {
                                        List<string> dtSets = new List<string>();
                                        dtSets.Add(strConvDate);
                                        vResult.Add(opdcotorId, dtSets);
                                    }
                                }
                            }
                        }


                        if (lstDatetimes != null && lstDatetimes.Count > 0)
                        {
                            voResult = new { flag = 0, message = "", result = lstDatetimes.ToArray() };
                            return Json(voResult);
                        }
                        #endregion
                    }
                }
                // Reached on every path that did not return dates, including a missing or blank
                // deptid.
                voResult = new { flag = 1, message = "查询失败" };
            }
            catch (Exception ex)
            {
                // The full exception goes to the default log and the stack trace to the Error log;
                // voResult is still null here, so the caller receives a JSON null rather than a
                // flag.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxLoadDoctorPlanListByDept]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxLoadDoctorPlanListByDept]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开AjaxLoadDoctorPlanListByDept", "", "");
            }
            // Only reached after an exception or the failure assignment above, since the success
            // path returns inside the try block.
            return Json(voResult);
        }

        /// <summary>
        /// Same date listing as AjaxLoadDoctorPlanListByDept, narrowed to one doctor, and it also
        /// needs non-blank hsid and drid; a successful result adds isC, which is 1 when the account
        /// has collected this doctor.
        /// </summary>
        [HttpPost]
        public ActionResult AjaxLoadDoctorPlanListByDeptAndDocID()//通过科室加载医生的出诊信息
        {
            object voResult = null;
            wxcommon.m_mthWriteLog("进入AjaxLoadDoctorPlanListByDeptAndDocID", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][AjaxLoadDoctorPlanListByDeptAndDocID][URL]{0} ", Request.Url.ToString()), "", "");
            try
            {
                string hjalririaid = Request.Form["hsid"];//医院ID
                string deptid = Request.Form["deptid"];//科室ID
                string drid = Request.Form["drid"];//医生ID
                if (!string.IsNullOrWhiteSpace(deptid) && !string.IsNullOrWhiteSpace(drid) && !string.IsNullOrWhiteSpace(hjalririaid))
                {
                    System.Data.DataTable dtView = null;
                    bool isCollect;//是否已收藏
                    // Unlike AjaxDelCollectDR, a missing accountId cookie is tolerated here and
                    // passed on as an empty string.
                    long l_strCheckMyCollect = new clsCtl_Personal(HttpContext.Request.Cookies["accountId"] == null ? "" : HttpContext.Request.Cookies["accountId"].Value).m_lngCheckMyCollect(drid, hjalririaid, out isCollect);

                    int isCol = 0;
                    // A return value below 1 from the check forces isCollect to false, so a failed
                    // check never reports the doctor as collected.
                    if (l_strCheckMyCollect < 1)
                    {
                        isCollect = false;
                    }
                    if (isCollect)
                    {
                        isCol = 1;
                    }
                    new clsCtl_Registration(hjalririaid).m_lngQueryDoctorPlanByDeptID(deptid, ref dtView);
                    if (dtView != null && dtView.Rows.Count > 0)
                    {
                        System.Data.DataView dvView = dtView.DefaultView;
                        dvView.Sort = "plandate_dat";
                        // Single quotes in drid are doubled, as DataColumn expression syntax
                        // requires inside a quoted literal, so the filter matches the id exactly;
                        // ToTable then copies only this doctor's rows in date order.
                        dvView.RowFilter = string.Format("opdcotor_chr = '{0}'", drid.Replace("'", "''"));
                        dtView = dvView.ToTable();
                        DateTime dtmCurDataTime = new clsCtl_Common("").m_dtmDateTimeNowFromDB();//获取从
                        // The same inclusive window as in AjaxLoadDoctorPlanListByDept, from one
                        // day before the database time to twenty days after it.
                        System.Data.DataRow[] drList = dtView.Select("plandate_dat >= '" + dtmCurDataTime.AddDays(-1) + "' and plandate_dat <='" + dtmCurDataTime.AddDays(20) + "'");
                        #region MyRegion
                        List<string> lstDatetimes = new List<string>();
                        Dictionary<string, List<string>> vResult = new Dictionary<string, List<string>>();//制作表
                        DateTime tmpDatetime;
                        string opdcotorId = "";
                        string planDate = "";
                        string strConvDate = "";
                        foreach (DataRow l in drList)
                        {
                            opdcotorId = l["opdcotor_chr"] == DBNull.Value ? "" : l["opdcotor_chr"].ToString();
                            planDate = l["plandate_dat"] == DBNull.Value ? "" : l["plandate_dat"].ToString();
                            if (!string.IsNullOrWhiteSpace(opdcotorId) && !string.IsNullOrWhiteSpace(planDate) && DateTime.TryParse(planDate, out tmpDatetime))
                            {
                                strConvDate = tmpDatetime.ToString("MM-dd");
                                if (!string.IsNullOrWhiteSpace(strConvDate))
                                {
                                    if (!lstDatetimes.Contains(strConvDate))
                                        lstDatetimes.Add(strConvDate);
                                    if (vResult.ContainsKey(opdcotorId))
                                    {
                                        var v = vResult[opdcotorId];
                                        if (v != null && !v.Contains(strConvDate))
                                            v.Add(strConvDate);
                                    }
                                    else
                                    {
                                        List<string> dtSets = new List<string>();
                                        dtSets.Add(strConvDate);
                                        vResult.Add(opdcotorId, dtSets);
                                    }
                                }
                            }
                        }


                        if (lstDatetimes != null && lstDatetimes.Count > 0)
                        {
                            // isC is computed before the plan query, so it is sent only together
                            // with a non-empty date list.
                            voResult = new { flag = 0, message = "", result = lstDatetimes.ToArray(), isC = isCol };
                            return Json(voResult);
                        }
                        #endregion
                    }
                }
                // Covers blank inputs, no plan rows for the department, and no rows for this
                // doctor within the window.
                voResult = new { flag = 1, message = "查询失败" };
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxLoadDoctorPlanListByDeptAndDocID]{0}", ex.ToString()), "", "");
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][AjaxLoadDoctorPlanListByDeptAndDocID]{0}", ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开AjaxLoadDoctorPlanListByDeptAndDocID", "", "");
            }
            return Json(voResult);
        }

        /// <summary>
        /// Computes the registration fee as the sum of payment times discount over every charge
        /// item except those named "工本费", formatted with at most two decimals. A default patient
        /// card that resolves to a card id at this hospital selects charges by that patient's pay
        /// type; otherwise charges are fetched without a pay type. An empty charge list sets
        /// HasTypeErr and IsAllowed "0" and leaves the fee at "0".
        /// </summary>
        private void m_thCountRegister(string strAccountId, string strDeptIdId, string strEmpID, string strPlanID, string strHjalririaId, out string strMoney)
        {
            #region var Setting
            clsCtl_Personal ctlPersonal = new clsCtl_Personal(strAccountId);

            string defCarID = "";
            string defCarNO = "";
            // Assigned up front because it is an out parameter; every path overwrites it at the
            // end.
            strMoney = string.Empty;

            // The account's default patient supplies the card number that decides which charge
            // lookup is used below.
            ctlPersonal.m_lngGetDefaultPatient(out defCarID, out defCarNO);

            clsCtl_Registration ctl = new clsCtl_Registration(strHjalririaId);
            double regMoney = 0;

            #endregion var Setting
            if (!string.IsNullOrEmpty(defCarNO))
            {
                string strCardID = "";
                // Resolves the default card number to a card id registered at this hospital; an
                // empty result sends control to the pay-type-free charge lookup.
                new clsCtl_PatientManager(strAccountId).m_lngGetMyPatientCardIdNotAdd(defCarNO, strHjalririaId, out strCardID);
                if (!string.IsNullOrEmpty(strCardID))
                {
                    // Set before the charges are read and overwritten with "0" if no charge items
                    // come back.
                    TempData["IsAllowed"] = "1";
                    //计算挂号费
                    jalmeDor.Opd.ValueObject.clsPatient_VO patVo = new clsCtl_Common(strHjalririaId).GetPatientInfoByCardID(strCardID);

                    if (patVo != null)
                    {
                        // The patient's pay type id picks the charge table, so the same plan can
                        // cost different amounts for different patients.
                        jalmeDor.Opd.ValueObject.clsRegisterPay[] vChargeVo = ctl.m_lngGetRegChargeByDept(strHjalririaId, patVo.m_strPAYTYPEID_CHR, strPlanID, strEmpID, strDeptIdId);
                        if (vChargeVo != null && vChargeVo.Length > 0)
                        {
                            for (int i = 0; i < vChargeVo.Length; i++)
                            {
                                // Items with this charge name never count towards regMoney; every
                                // other item adds payment multiplied by discount.
                                if (vChargeVo[i].m_strCHARGENAME_CHR != "工本费")
                                {
                                    regMoney += vChargeVo[i].m_dblPAYMENT_MNY * vChargeVo[i].m_fltDISCOUNT_DEC;
                                    // Both the running total and the amount of each item are
                                    // written to the PayTest log.
                                    wxcommon.WriteLog("Register() [regMoney1] Request : " + regMoney, "PayTest");
                                    wxcommon.WriteLog("Register() [regMoney2] Request : " + (vChargeVo[i].m_dblPAYMENT_MNY * vChargeVo[i].m_fltDISCOUNT_DEC), "PayTest");
                                }
                            }
                        }
                        else
                        {
                            ViewBag.HasTypeErr = true;
                            ViewBag.TypeErrInfo = "缺少费用明细！可能原因：该病人身份已被停用！";
                            TempData["IsAllowed"] = "0";
                        }
                    }
                }
                else
                {
                    // No usable card id, so the charges are looked up with an empty pay type.
                    jalmeDor.Opd.ValueObject.clsRegisterPay[] vChargeVo = ctl.m_lngGetRegChargeByDept_NoPayTypeId(strHjalririaId, "", strPlanID, strEmpID, strDeptIdId);
                    if (vChargeVo != null && vChargeVo.Length > 0)
                    {
                        for (int i = 0; i < vChargeVo.Length; i++)
                        {
                            if (vChargeVo[i].m_strCHARGENAME_CHR != "工本费")
                            {
                                regMoney += vChargeVo[i].m_dblPAYMENT_MNY * vChargeVo[i].m_fltDISCOUNT_DEC;
                                wxcommon.WriteLog("Register() [regMoney1] Request : " + regMoney, "PayTest");
                                wxcommon.WriteLog("Register() [regMoney2] Request : " + (vChargeVo[i].m_dblPAYMENT_MNY * vChargeVo[i].m_fltDISCOUNT_DEC), "PayTest");
                            }
                        }
                    }
                    else
                    {
                        ViewBag.HasTypeErr = true;
                        ViewBag.TypeErrInfo = "缺少费用明细！可能原因：该病人身份已被停用！";
                        TempData["IsAllowed"] = "0";
                    }
                }

            }
            else
            {
                // No default card number, so the fee uses the same pay-type-free lookup as when no
                // card id is found.
                jalmeDor.Opd.ValueObject.clsRegisterPay[] vChargeVo = ctl.m_lngGetRegChargeByDept_NoPayTypeId(strHjalririaId, "", strPlanID, strEmpID, strDeptIdId);
                if (vChargeVo != null && vChargeVo.Length > 0)
                {
                    for (int i = 0; i < vChargeVo.Length; i++)
                    {
                        if (vChargeVo[i].m_strCHARGENAME_CHR != "工本费")
                        {
                            regMoney += vChargeVo[i].m_dblPAYMENT_MNY * vChargeVo[i].m_fltDISCOUNT_DEC;
                            wxcommon.WriteLog("Register() [regMoney1] Request : " + regMoney, "PayTest");
                            wxcommon.WriteLog("Register() [regMoney2] Request : " + (vChargeVo[i].m_dblPAYMENT_MNY * vChargeVo[i].m_fltDISCOUNT_DEC), "PayTest");
                        }
                    }
                }
                else
                {
                    ViewBag.HasTypeErr = true;
                    ViewBag.TypeErrInfo = "缺少费用明细！可能原因：该病人身份已被停用！";
                    TempData["IsAllowed"] = "0";
                }
            }

            // "0.##" rounds to two decimals and drops trailing zeros: items of 10.00×1.0 and
            // 5.00×0.8 total 14, shown as "14", and a total of 12.5 is shown as "12.5".
            strMoney = regMoney.ToString("0.##");
        }


        /// <summary>
        /// 医生实体
        /// </summary>
        public class Doctor
        {
            /// <summary>
            /// Carries the same doctor keys as the JSON built in AjaxLoadDoctorDeptList (number,
            /// id, name, rank, sex, image, fullness), plus RegMoney, ResidueNum and Hjalriria_id.
            /// </summary>
            public string doctorno;
            public string doctorid;
            public string doctorname;
            public string technicalrank;
            public string sex;
            public bool isfull;
            public string image;
            /// <summary>
            /// Held as decimal, while m_thCountRegister produces the fee as a formatted string, so
            /// the string has to be parsed to fill this field.
            /// </summary>
            public decimal RegMoney;
            public int ResidueNum;
            public string Hjalriria_id;
        }
    }
}
