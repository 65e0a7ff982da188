/*
 * Serves three POST actions that return a doctor's schedule as JSON for the appointment pages. Two
 * of them list a doctor's plans for one day, with flags for online and other slots and a
 * fully-booked flag. The third lists the single time slots of one period, each with an encrypted
 * registration link. Each action reads form fields, takes the current time from the database
 * through clsCtl_Common, and turns the month-day date into a full date. It then asks
 * clsCtl_Registration for the doctor, the plans and the sequence numbers already booked, and walks
 * each plan from its start time in steps of its interval. When IsWithinDoctorImages allows it,
 * each action also writes the doctor's face bytes to a bitmap under Doctor_Images/{hsid} and
 * returns that file's site-relative URL.
 */
using Common;
using jalmeDor.Opd.ValueObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using WcfBiz;

namespace solnonor.Controllers
{
	/// <summary>
	/// 预约相关
	/// </summary>
	public partial class AppointmentController : Controller
	{
		/// <summary>
		/// 通过医生工号获取医生的排班记录
		/// </summary>
		/// <returns></returns>
		[HttpPost]
		public ActionResult AjaxLoadDoctorPlanListWithDoctorNo()
		{
			// Form values arrive as strings; only hsid and drid are checked for emptiness below,
			// so an absent deptid or date reaches the filtering and parsing steps as null.
			string hsId = Request.Form["hsid"];//院内标识
			string doctorId = Request.Form["drid"];//医生编号，在院内所对应的唯一标识
			string deptIdId = Request.Form["deptid"];//科室ID
			string date = Request.Form["date"];//查询日期
			// The account id comes from a request cookie and may be null; here it is only passed
			// on to m_thCountRegister.
			string accountId = HttpContext.Request.Cookies["accountId"]?.Value;

			object result = null;
			if (string.IsNullOrEmpty(hsId) || string.IsNullOrEmpty(doctorId))
			{
				result = new { status = 0, msg = "参数错误！" };
				return Json(result);
			}

			clsCtl_Common clsCommon = new clsCtl_Common("");
			// The current time is read from the database rather than the web server clock, so
			// every "today" and "already started" test below uses the database's time.
			DateTime curTime = clsCommon.m_dtmDateTimeNowFromDB();
			// date is expected as month-day; the year of the database clock is put in front, so
			// "03-15" becomes March 15 of the current year.
			DateTime searchDate = DateTime.Parse(curTime.ToString("yyyy") + "-" + date);
			// A January date asked for in December means next January: with the clock in December,
			// "01-05" is parsed again with the following year.
			if (curTime.Month == 12 && searchDate.Month == 1)
			{
				searchDate = DateTime.Parse(curTime.AddYears(1).ToString("yyyy") + "-" + date);
			}
			clsCtl_Registration clsReg = new clsCtl_Registration(hsId);

			// The doctor is looked up by the drid value, and its strEmpID then drives the plan,
			// introduction and image lookups.
			var doctor = clsReg.m_lngGetDoctorByNO(doctorId);
			var doctorPlans = clsReg.m_lngGetDoctorPlan(doctor.strEmpID, searchDate);

			// Keeps only plans of the requested department that have m_intAllowAppoint set to 1.
			doctorPlans = doctorPlans.Where(x => x.m_objOPDept.strDeptID == deptIdId && x.m_intAllowAppoint == 1).ToList();
			string strFaceUrl = string.Empty;//医生头像
			// The asynchronous introduction lookup runs on a pool thread and is awaited
			// synchronously through Result, so the request thread blocks until it finishes.
			Dictionary<string, string> str = Task.Run(async ()=> await m_lngGetDoctorIntroduction(doctor.strEmpID)).Result;

			string introduction = "";
			string shanchang = string.Empty;
			if (str != null && str.Count > 0)
			{
				// The entry keyed 擅长 fills the specialty text; every other entry overwrites
				// introduction, so with several such entries the last one enumerated wins.
				foreach (var item in str)
				{
					if (item.Key == "擅长")
					{
						shanchang = item.Value;
						continue;
					}
					introduction = item.Value;
				}
			}
			// Placeholder texts replace empty results, so des and shanci in the success reply are
			// never empty.
			if (string.IsNullOrEmpty(introduction))
			{
				introduction = "该医生暂无简介";
			}
			if (string.IsNullOrEmpty(shanchang))
			{
				shanchang = "该医生暂无擅长介绍";
			}

			// Without a usable plan the reply has status 2 and takes its description from the
			// doctor record's strExperience (or 无), not from the introduction gathered above.
			if (doctorPlans == null || doctorPlans.Count < 1)
			{
				//获取医生的个人图片
				if (doctor.m_bytFace != null && IsWithinDoctorImages(hsId))
				{
					// The stored face bytes are decoded into a bitmap and written as
					// {strEmpID}.bmp in the hospital's folder, replacing any earlier file, so each
					// call refreshes the image from the database copy.
					using (MemoryStream ms = new MemoryStream(doctor.m_bytFace))
					{
						Bitmap storedImage = (Bitmap)System.Drawing.Image.FromStream(ms);
						strFaceUrl = null;
						// The physical path and the site-relative URL are built from the same
						// hsId, so the returned face URL points at the file just saved.
						string doctorImageDir = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Doctor_Images/" + hsId;
						string doctorImageDirUrl = "/Doctor_Images/" + hsId;
						if (!Directory.Exists(doctorImageDir))
						{
							Directory.CreateDirectory(doctorImageDir);
						}
						doctorImageDir = doctorImageDir + "/" + doctor.strEmpID + ".bmp";
						if (System.IO.File.Exists(doctorImageDir))
						{
							System.IO.File.Delete(doctorImageDir);
						}
						// After the delete above, this check is normally true, so the save runs
						// and the URL is set; if it is false, strFaceUrl stays null.
						if (!System.IO.File.Exists(doctorImageDir))
						{
							storedImage.Save(doctorImageDir);
							strFaceUrl = doctorImageDirUrl + "/" + doctor.strEmpID + ".bmp";
							storedImage.Dispose();
						}
					}
				}
				else
				{
					// A null face tells the client there is no picture: either no bytes are stored
					// or hsId does not resolve inside Doctor_Images.
					strFaceUrl = null;
				}

				result = new { status = 2, msg = "没有可预约记录！", doctor = doctor.strLastName, title = doctor.strTechnicalRank, sex = doctor.strSex, des = string.IsNullOrEmpty(doctor.strExperience) ? "无" : doctor.strExperience, face = strFaceUrl };
				return Json(result);
			}

			List<object> timePlans = new List<object>();
			// Per-plan markers sent to the client: -1 means no matching free slot was found, 2
			// means at least one was; both are reset for each plan.
			int jzSolt = -1;
			int zjSolt = -1;
			foreach (var doctorPlan in doctorPlans)
			{
				// Returned as sold. In the today-after-start branch it starts true and is cleared
				// when a remaining number is free; otherwise it is recomputed from counts.
				bool allowAppointment = true;//预约时间判断：预约时间已过 

				jzSolt = -1;
				zjSolt = -1;
				List<string> listBookedNo = new List<string>();
				//获取该医生该天对应时段已被预约的序号
				clsReg.m_lngGetDocReserveNo(DateTime.Parse(doctorPlan.m_strPlanDate), doctorPlan.m_strPlanPeriod, doctorPlan.m_objOPDoctor.strEmpID, ref listBookedNo);

				DateTime startTime = DateTime.Parse(doctorPlan.m_strPlanDate + " " + doctorPlan.m_strStartTime);
				bool canBook = true;
				//预约截止时间

				DateTime timeStartSearch = DateTime.Parse(searchDate.ToString("yyyy-MM-dd") + " " + doctorPlan.m_strStartTime);
				DateTime timeEndSearch = DateTime.Parse(searchDate.ToString("yyyy-MM-dd") + " " + doctorPlan.m_strEndTime);
				double minutes = double.Parse(doctorPlan.m_strTimeInterval);
				string currentDate = curTime.ToString("yyyy-MM-dd");
				int index = 0;
				// Steps through slots of length minutes and stops once a slot's last minute would
				// fall after the end. With 08:00-09:00 at 20 minutes, the slots are 08:00, 08:20
				// and 08:40; at 09:00 the loop stops because 09:19 is past 09:00.
				while (canBook)
				{
					if (timeStartSearch.AddMinutes(minutes - 1) > timeEndSearch)
					{
						canBook = false;
					}
					else if (doctorPlan.m_strPlanDate == currentDate && curTime > timeStartSearch)
					{
						timeStartSearch = timeStartSearch.AddMinutes(minutes);
					}
					else
					{
						// A slot counts as online when m_strOnlineView contains its "HH:mm-HH:mm"
						// range, e.g. "08:20-08:40". A free online slot sets jzSolt; any other
						// free slot sets zjSolt.
						if (doctorPlan.m_strOnlineView.Contains($"{timeStartSearch.ToString("HH:mm")}-{timeStartSearch.AddMinutes(minutes).ToString("HH:mm")}"))
						{
							if (listBookedNo.Count == 0)
							{
								jzSolt = 2;
							}
							else 
							{
								// Slot numbers start at 1: the slot reached after index steps is
								// number index + 1, matching the strings in listBookedNo.
								if (!listBookedNo.Contains((index + 1).ToString()))
								{
									jzSolt = 2;
								}
							}
						}
						else 
						{
							if (listBookedNo.Count == 0)
							{
								zjSolt = 2;
							}
							else 
							{
								if (!listBookedNo.Contains((index + 1).ToString()))
								{
									zjSolt = 2;
								}
							}
						}
						timeStartSearch = timeStartSearch.AddMinutes(minutes);
					}
					index++;
				}

				// On the plan's day after the period has started, only the remaining slots are
				// tested, counting down from the last number.
				if (curTime.ToString("yyyy-MM-dd") == doctorPlan.m_strPlanDate && curTime > startTime)
				{
					var deadTime = DateTime.Parse(doctorPlan.m_strPlanDate + " " + doctorPlan.m_strEndTime);
					if (curTime < deadTime)
					{
						// currentNO is the last slot's number and minNum the whole intervals left
						// before the end. With 08:00-10:00, 20 minutes and the clock at 09:10,
						// currentNO is 120/20 + 1 = 7 and minNum is floor(50/20) = 2, so numbers 7
						// and 6 are tested.
						var currentNO = Convert.ToInt32(Math.Floor((deadTime - startTime).TotalSeconds / TimeSpan.FromMinutes(double.Parse(doctorPlan.m_strTimeInterval)).TotalSeconds) + 1);
						var minNum = Convert.ToInt32(Math.Floor((deadTime - curTime).TotalSeconds / TimeSpan.FromMinutes(double.Parse(doctorPlan.m_strTimeInterval)).TotalSeconds));
						// The countdown runs only when no limit is set, m_strOPTIMES is empty, or
						// it is below m_intMaxDiagTimes; otherwise allowAppointment stays true.
						if (doctorPlan.m_intMaxDiagTimes == 0 || string.IsNullOrEmpty(doctorPlan.m_strOPTIMES) || Convert.ToInt32(doctorPlan.m_strOPTIMES) < doctorPlan.m_intMaxDiagTimes)
						{
							for (int i = 0; i < minNum; i++)
							{
								// The first free number found clears allowAppointment and ends the
								// test; a booked number moves the test to the previous number.
								if (!listBookedNo.Contains(currentNO.ToString()))
								{
									allowAppointment = false;
									break;
								}
								else
								{
									currentNO = currentNO - 1;
								}
							}
						}
					}
				}
				else
				{
					// For other days, or before the start, the flag is true only when more numbers
					// are booked than the period has whole intervals and m_strOPTIMES has reached
					// a set m_intMaxDiagTimes. For 08:00-10:00 at 20 minutes there are 6
					// intervals, so at least 7 booked numbers are needed.
					allowAppointment = Convert.ToInt32(Math.Floor((DateTime.Parse(doctorPlan.m_strPlanDate + " " + doctorPlan.m_strEndTime) - startTime).TotalSeconds / TimeSpan.FromMinutes(double.Parse(doctorPlan.m_strTimeInterval)).TotalSeconds)) < listBookedNo.Count &&
						(doctorPlan.m_intMaxDiagTimes != 0 && !string.IsNullOrEmpty(doctorPlan.m_strOPTIMES) && Convert.ToInt32(doctorPlan.m_strOPTIMES) >= doctorPlan.m_intMaxDiagTimes);
				}

				var opTimesStr = "";
				// The count string from m_thCountRegister is returned as opnum for this plan.
				m_thCountRegister(accountId, deptIdId, doctorPlan.m_objOPDoctor.strEmpID, doctorPlan.m_strOPDrPlanID, hsId, out opTimesStr);
				// One entry per plan; day is the weekday text from DateHelper.DateToWeek and solt
				// is the plan's period code.
				timePlans.Add(new
				{
					drplanID = doctorPlan.m_strOPDrPlanID,
					date = doctorPlan.m_strPlanDate,
					day = DateHelper.DateToWeek(DateTime.Parse(doctorPlan.m_strPlanDate)),	
					solt = doctorPlan.m_strPlanPeriod,
					opnum = opTimesStr,
					sold = allowAppointment,
					jzSolt = jzSolt,
				    zjSolt= zjSolt,
				});
			}

			//获取医生的个人图片
			if (doctor.m_bytFace != null && IsWithinDoctorImages(hsId))
			{
				// Same image export as in the empty-plan branch, done after the plan loop so the
				// success reply carries the face URL.
				using (MemoryStream ms = new MemoryStream(doctor.m_bytFace))
				{
					Bitmap storedImage = (Bitmap)System.Drawing.Image.FromStream(ms);
					strFaceUrl = null;
					string doctorImageDir = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Doctor_Images/" + hsId;
					string doctorImageDirUrl = "/Doctor_Images/" + hsId;
					if (!Directory.Exists(doctorImageDir))
					{
						Directory.CreateDirectory(doctorImageDir);
					}
					doctorImageDir = doctorImageDir + "/" + doctor.strEmpID + ".bmp";
					if (System.IO.File.Exists(doctorImageDir))
					{
						System.IO.File.Delete(doctorImageDir);
					}
					if (!System.IO.File.Exists(doctorImageDir))
					{
						storedImage.Save(doctorImageDir);
						strFaceUrl = doctorImageDirUrl + "/" + doctor.strEmpID + ".bmp";
						storedImage.Dispose();
					}
				}
			}
			else
			{
				strFaceUrl = null;
			}

			// Success reply: status 1 with the plan entries, the doctor's details, the gathered
			// introduction as des and the specialty text as shanci.
			result = new { status = 1, plans = timePlans.ToArray(), doctor = doctor.strLastName, title = doctor.strTechnicalRank, sex = doctor.strSex, des = introduction, face = strFaceUrl, shanci = shanchang };
			return Json(result);
		}


		/// <summary>
		/// 通过医生工号获取医生的排班记录（新规则）
		/// </summary>
		/// <returns></returns>
		[HttpPost]
		public ActionResult AjaxLoadDoctorPlanListWithDoctorNoNew()
		{
			// Unlike the first action, drno selects the doctor record and drid goes to the plan
			// query; only hsid and drid are checked for emptiness.
			string hsId = Request.Form["hsid"];//院内标识
			string doctorId = Request.Form["drid"];//医生编号，在院内所对应的唯一标识
			string doctorNo = Request.Form["drno"];//医生编号
			string deptIdId = Request.Form["deptid"];//科室ID
			string date = Request.Form["date"];//查询日期
			string accountId = HttpContext.Request.Cookies["accountId"]?.Value;

			object result = null;
			if (string.IsNullOrEmpty(hsId) || string.IsNullOrEmpty(doctorId))
			{
				result = new { status = 0, msg = "参数错误！" };
				return Json(result);
			}
			clsCtl_Common clsCommon = new clsCtl_Common("");
			DateTime curTime = clsCommon.m_dtmDateTimeNowFromDB();
			DateTime searchDate = DateTime.Parse(curTime.ToString("yyyy") + "-" + date);
			//此处判断是否为12月
			if (curTime.Month == 12 && searchDate.Month == 1)
			{
				searchDate = DateTime.Parse(curTime.AddYears(1).ToString("yyyy") + "-" + date);
			}
			clsCtl_Registration clsReg = new clsCtl_Registration(hsId);
			//医生信息及排班信息
			var doctor = clsReg.m_lngGetDoctorByNO(doctorNo);
			DataTable doctorPlans = new DataTable();
			// Plans come back as a DataTable filled by reference, with account and department
			// passed into the query instead of filtered here; the rows are read by column name
			// below.
			clsReg.m_lngGetDoctorPlan(doctorId, searchDate, ref doctorPlans, accountId, deptIdId);
			//医生简介
			string strFaceUrl = string.Empty;//医生头像
			Dictionary<string, string> str = Task.Run(async () => await m_lngGetDoctorIntroduction(doctor.strEmpID)).Result;

			string introduction = "";
			string shanchang = string.Empty;
			if (str != null && str.Count > 0)
			{
				foreach (var item in str)
				{
					if (item.Key == "擅长")
					{
						shanchang = item.Value;
						continue;
					}
					introduction = item.Value;
				}
			}
			if (string.IsNullOrEmpty(introduction))
			{
				introduction = "该医生暂无简介";
			}
			if (string.IsNullOrEmpty(shanchang))
			{
				shanchang = "该医生暂无擅长介绍";
			}
			//没有排班记录
			if (doctorPlans.Rows.Count == 0)
			{
				//获取医生的个人图片
				if (doctor.m_bytFace != null && IsWithinDoctorImages(hsId))
				{
					using (MemoryStream ms = new MemoryStream(doctor.m_bytFace))
					{
						Bitmap storedImage = (Bitmap)System.Drawing.Image.FromStream(ms);
						strFaceUrl = null;
						string doctorImageDir = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Doctor_Images/" + hsId;
						string doctorImageDirUrl = "/Doctor_Images/" + hsId;
						if (!Directory.Exists(doctorImageDir))
						{
							Directory.CreateDirectory(doctorImageDir);
						}
						doctorImageDir = doctorImageDir + "/" + doctor.strEmpID + ".bmp";
						if (System.IO.File.Exists(doctorImageDir))
						{
							System.IO.File.Delete(doctorImageDir);
						}
						if (!System.IO.File.Exists(doctorImageDir))
						{
							storedImage.Save(doctorImageDir);
							strFaceUrl = doctorImageDirUrl + "/" + doctor.strEmpID + ".bmp";
							storedImage.Dispose();
						}
					}
				}
				else
				{
					strFaceUrl = null;
				}

				result = new { status = 2, msg = "没有可预约记录！", doctor = doctor.strLastName, title = doctor.strTechnicalRank, sex = doctor.strSex, des = string.IsNullOrEmpty(doctor.strExperience) ? "无" : doctor.strExperience, face = strFaceUrl };
				return Json(result);
			}
			//有排班记录,可预约
			List<object> timePlans = new List<object>();
			int jzSolt = -1;
			int zjSolt = -1;
			foreach (DataRow doctorPlan in doctorPlans.Rows)
			{
				bool allowAppointment = true;//预约时间判断：预约时间已过 

				jzSolt = -1;
				zjSolt = -1;
				List<string> listBookedNo = new List<string>();//医院返回序号
				string date_Exact = searchDate.ToString("yyyy-MM-dd"); //查询精确日期
				string m_strPlanPeriod = doctorPlan["planperiod_chr"].ToString().Trim(); //排班时段
				string m_strStartTime = doctorPlan["STARTTIME_CHR"].ToString().Trim(); //排班时段起始时间
				string m_strEndTime = doctorPlan["ENDTIME_CHR"].ToString().Trim();//排班时段终止时间
				string m_strTimeInterval = doctorPlan["timeinterval_vchr"].ToString().Trim(); //约诊间隔时间
				string m_strOnlineView = doctorPlan["onlineview"].ToString();
				// A blank MAXDIAGTIMES_INT is read as 0. Outside the started-today case, that
				// makes the fully-booked result false.
				int m_MaxDiagTimes_int = !string.IsNullOrWhiteSpace(doctorPlan["MAXDIAGTIMES_INT"].ToString().Trim()) ? int.Parse(doctorPlan["MAXDIAGTIMES_INT"].ToString().Trim()) : 0; //总诊次数
				string strOPDrPlanID = doctorPlan["OPDRPLANID_CHR"].ToString().Trim();	//诊医生计划id	
				string ghmoney = doctorPlan["ghmoney"].ToString().Trim();
				//获取该医生该天对应时段已被预约的序号
				clsReg.m_lngGetDocReserveNo(DateTime.Parse(date_Exact), m_strPlanPeriod, doctor.strEmpID, ref listBookedNo);
				//起始时间
				DateTime startTime = DateTime.Parse(date_Exact + " " + m_strStartTime);
				bool canBook = true;
				//预约截止时间
				DateTime timeStartSearch = DateTime.Parse(searchDate.ToString("yyyy-MM-dd") + " " + m_strStartTime);//timeStartSearch 接诊最早起始时间
				DateTime timeEndSearch = DateTime.Parse(searchDate.ToString("yyyy-MM-dd") + " " + m_strEndTime);//timeEndSearch 接诊结束时间
				double minutes = double.Parse(m_strTimeInterval);
				string currentDate = curTime.ToString("yyyy-MM-dd");
				List<bool> boolSolt = new List<bool>();
				int index = 0;

				// Same slot walk as in the first action, but each future slot only records in
				// boolSolt whether it is online; booked numbers play no part here.
				while (canBook)
				{
					/*  ****************判断并标记早晚号开始****************  */
					if (timeStartSearch.AddMinutes(minutes - 1) > timeEndSearch)
					{
						canBook = false;
					}
					else if (date_Exact == currentDate && curTime > timeStartSearch)
					{
						timeStartSearch = timeStartSearch.AddMinutes(minutes);
					}
					else
					{
						bool isjz = false;
						/* 最后一个时间段之前的接诊统一 
						 * 最后一个时间段  如有，7:30-10:30（7:30-7:50；8:20-10:30）ps：7:30-7:50不算，8:20-10:30只算7:30-8:10
						 */
						if (timeStartSearch.AddMinutes(minutes)>timeEndSearch)
						{
							isjz = m_strOnlineView.Contains($"{timeStartSearch.ToString("HH:mm")}-{timeStartSearch.AddMinutes(minutes-1).ToString("HH:mm")}");
						}
						else 
						{
							isjz = m_strOnlineView.Contains($"{timeStartSearch.ToString("HH:mm")}-{timeStartSearch.AddMinutes(minutes).ToString("HH:mm")}");
						}
						boolSolt.Add(isjz);
							timeStartSearch = timeStartSearch.AddMinutes(minutes);
					}
					index++;
				}
				//判断这天挂的是否是线上号
				if (boolSolt.IndexOf(true)>-1)
				{
					jzSolt = 2;
				}
				if(boolSolt.IndexOf(false) > -1)
				{
					zjSolt = 2;
				}
				/*  ****************判断并标记早晚号结束****************  */


				if (curTime.ToString("yyyy-MM-dd") == date_Exact && curTime > startTime)
				{
					var deadTime = DateTime.Parse(date_Exact + " " + m_strEndTime);
					if (curTime < deadTime)
					{
						var currentNO = Convert.ToInt32(Math.Floor((deadTime - startTime).TotalSeconds / TimeSpan.FromMinutes(double.Parse(m_strTimeInterval)).TotalSeconds) + 1);
						var minNum = Convert.ToInt32(Math.Floor((deadTime - curTime).TotalSeconds / TimeSpan.FromMinutes(double.Parse(m_strTimeInterval)).TotalSeconds));
						for (int i = 0; i < minNum; i++)
						{
							if (!listBookedNo.Contains(currentNO.ToString()))
							{
								allowAppointment = false;
								break;
							}
							else
							{
								currentNO = currentNO - 1;
							}
						}
					}
				}
				else
				{
					// Here the flag needs more booked numbers than whole intervals and a non-zero
					// MAXDIAGTIMES_INT; no registration count is compared.
					allowAppointment = Convert.ToInt32(Math.Floor((DateTime.Parse(date_Exact + " " + m_strEndTime) - startTime).TotalSeconds / TimeSpan.FromMinutes(double.Parse(m_strTimeInterval)).TotalSeconds)) < listBookedNo.Count &&
						m_MaxDiagTimes_int != 0;
				}


				// opnum carries the row's ghmoney column, not a registration count.
				timePlans.Add(new
				{
					drplanID = strOPDrPlanID,
					date = date_Exact,
					day = DateHelper.DateToWeek(DateTime.Parse(date_Exact)),
					solt = m_strPlanPeriod,
					opnum = ghmoney,
					sold = allowAppointment,
					jzSolt = jzSolt,
					zjSolt = zjSolt,
				});
			}

			//获取医生的个人图片
			if (doctor.m_bytFace != null && IsWithinDoctorImages(hsId))
			{
				using (MemoryStream ms = new MemoryStream(doctor.m_bytFace))
				{
					Bitmap storedImage = (Bitmap)System.Drawing.Image.FromStream(ms);
					strFaceUrl = null;
					string doctorImageDir = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Doctor_Images/" + hsId;
					string doctorImageDirUrl = "/Doctor_Images/" + hsId;
					if (!Directory.Exists(doctorImageDir))
					{
						Directory.CreateDirectory(doctorImageDir);
					}
					doctorImageDir = doctorImageDir + "/" + doctor.strEmpID + ".bmp";
					if (System.IO.File.Exists(doctorImageDir))
					{
						System.IO.File.Delete(doctorImageDir);
					}
					if (!System.IO.File.Exists(doctorImageDir))
					{
						storedImage.Save(doctorImageDir);
						strFaceUrl = doctorImageDirUrl + "/" + doctor.strEmpID + ".bmp";
						storedImage.Dispose();
					}
				}
			}
			else
			{
				strFaceUrl = null;
			}

			result = new { status = 1, plans = timePlans.ToArray(), doctor = doctor.strLastName, title = doctor.strTechnicalRank, sex = doctor.strSex, des = introduction, face = strFaceUrl, shanci = shanchang };
			return Json(result);
		}


		/// <summary>
		/// 获取指定医生指定时段的排班记录（具体到多少时间段）
		/// </summary>
		/// <returns></returns>
		[HttpPost]
		public ActionResult AjaxLoadDoctorMinTimeSpanPlanList()
		{
			string hsId = Request.Form["hsid"];//院内标识
			string doctorNo = Request.Form["drno"];//医生编号，在院内所对应的唯一标识
			string doctorId = Request.Form["drid"];//医生编号，在院内所对应的唯一标识
			string date = Request.Form["date"];//查询日期
			string period = Request.Form["period"];//查询时段 04 起始时间13:30 结束时间14:50
			string deptIdId = Request.Form["deptid"];//科室ID
			string customHjalririaId = Request.Form["customhjalririaid"];
            string curPageMode = Request.Form["curPageMode"]; //主页面模式 0就诊号 1网络号

            //保存当前页面形态
            Response.Cookies["curPageMode"].Value = curPageMode;
            // The mode is kept in a one-day cookie and logged before validation, so it is saved
            // even when the request is rejected.
            Response.Cookies["curPageMode"].Expires = DateTime.Now.AddDays(1);
            Common.WeChat.wxcommon.m_mthWriteLog($"[Log][AjaxLoadDoctorMinTimeSpanPlanList][curPageMode]{curPageMode} ");

            object result = null;
			// drid is not validated here although it drives the plan query; a missing hsid, drno,
			// date or period gives status 0.
			if (string.IsNullOrEmpty(hsId) || string.IsNullOrEmpty(doctorNo) || string.IsNullOrEmpty(date) || string.IsNullOrEmpty(period))
			{
				result = new { status = 0, msg = "请返回上一步重试！" };
				return Json(result);
			}
			clsCtl_Common clsCommon = new clsCtl_Common("");
			DateTime curTime = clsCommon.m_dtmDateTimeNowFromDB();
			DateTime searchDate = DateTime.Parse(curTime.ToString("yyyy") + "-" + date);
			//此处判断是否为12月
			if (curTime.Month == 12 && searchDate.Month == 1)
			{
				searchDate = DateTime.Parse(curTime.AddYears(1).ToString("yyyy") + "-" + date);
			}
			clsCtl_Registration clsReg = new clsCtl_Registration(hsId);

			var doctor = clsReg.m_lngGetDoctorByNO(doctorNo);
			// Plans are fetched for one period and filtered by department only; the allow-appoint
			// flag is not applied here.
			var doctorPlans = clsReg.m_lngGetDoctorPlan(doctorId, searchDate, period);
			doctorPlans = doctorPlans.Where(x => x.m_objOPDept.strDeptID == deptIdId).ToList();

			string strFaceUrl = string.Empty;//医生头像
			//获取医生的个人图片
			if (doctor.m_bytFace != null && IsWithinDoctorImages(hsId))
			{
				using (MemoryStream ms = new MemoryStream(doctor.m_bytFace))
				{
					Bitmap storedImage = (Bitmap)System.Drawing.Image.FromStream(ms);
					strFaceUrl = null;
					string doctorImageDir = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Doctor_Images/" + hsId;
					string doctorImageDirUrl = "/Doctor_Images/" + hsId;
					if (!Directory.Exists(doctorImageDir))
					{
						Directory.CreateDirectory(doctorImageDir);
					}
					doctorImageDir = doctorImageDir + "/" + doctor.strEmpID + ".bmp";
					if (System.IO.File.Exists(doctorImageDir))
					{
						System.IO.File.Delete(doctorImageDir);
					}
					if (!System.IO.File.Exists(doctorImageDir))
					{
						storedImage.Save(doctorImageDir);
						strFaceUrl = doctorImageDirUrl + "/" + doctor.strEmpID + ".bmp";
						storedImage.Dispose();
					}
				}
			}
			else
			{
				strFaceUrl = null;
			}

			if (doctorPlans == null || doctorPlans.Count < 1)
			{
				result = new { status = 2, msg = "没有可预约记录！", doctor = doctor.strLastName, title = doctor.strTechnicalRank, sex = doctor.strSex, des = string.IsNullOrEmpty(doctor.strExperience) ? "无" : doctor.strExperience, face = strFaceUrl };
				return Json(result);
			}

			int i = 0;
			var now = curTime.ToString("yyyy-MM-dd");
			List<object> timePlans = new List<object>();
			// Plans are handled from last to first, so slots of a later plan in the list appear
			// before those of an earlier one.
			for (i = doctorPlans.Count - 1; i >= 0; i--)
			{
				List<string> listBookedNo = new List<string>();
				//获取该医生该天对应时段已被预约的序号
				if (clsReg.m_lngGetDocReserveNo(DateTime.Parse(doctorPlans[i].m_strPlanDate), doctorPlans[i].m_strPlanPeriod, doctor.strEmpID, ref listBookedNo) < 1)
				{
					result = new { status = 0, msg = "查询出错了" };
					return Json(result);
				}

				bool canBook = true;
				DateTime timeStartSearch = DateTime.Parse(searchDate.ToString("yyyy-MM-dd") + " " + doctorPlans[i].m_strStartTime);
				DateTime timeEndSearch = DateTime.Parse(searchDate.ToString("yyyy-MM-dd") + " " + doctorPlans[i].m_strEndTime);
				double minutes = double.Parse(doctorPlans[i].m_strTimeInterval);
				int j = 0;
				// This walk stops only once a slot's start is past the end, so a slot starting
				// exactly at the end is still listed: 08:00-09:00 at 20 minutes gives 08:00,
				// 08:20, 08:40 and 09:00.
				while (canBook)
				{
					if (timeStartSearch > timeEndSearch)
					{
						canBook = false;
					}
					else if (doctorPlans[i].m_strPlanDate == now && curTime > timeStartSearch)
					{
						// j still advances for skipped past slots, so numbering stays aligned with
						// listBookedNo.
						timeStartSearch = timeStartSearch.AddMinutes(minutes);
					}
					else
					{
						bool isjz = false;
						if (timeStartSearch.AddMinutes(minutes) > timeEndSearch)
						{
							isjz = doctorPlans[i].m_strOnlineView.Contains($"{timeStartSearch.ToString("HH:mm")}-{timeStartSearch.AddMinutes(minutes-1).ToString("HH:mm")}");
						}
						else 
						{
							isjz = doctorPlans[i].m_strOnlineView.Contains($"{timeStartSearch.ToString("HH:mm")}-{timeStartSearch.AddMinutes(minutes).ToString("HH:mm")}");
						}
						// The link packs hsid, drid, drno, date, period, the slot number j + 1 and
						// the slot span into one DES-encrypted params value; customhjalririaid and
						// the page mode follow as separate plain query values.
						string url = string.Format("/Pay/Register?params={0}&customhjalririaid={1}&curPageMode={2}",
							Common.DES.DESEncrypt(
							string.Format("hsid={0}&drid={1}&drno={2}&date={3}&period={4}&no={5}&spantime={6}&deptid={7}", hsId, doctorId, doctor.strEmpNO, searchDate.ToString("yyyy-MM-dd"),
								period, j + 1, timeStartSearch.ToString("HH:mm") + "~" + timeStartSearch.AddMinutes(minutes).ToString("HH:mm"), deptIdId)
							), customHjalririaId, curPageMode);

						var timePlan = new
						{
							drplanID = doctorPlans[i].m_strOPDrPlanID,
							time = timeStartSearch.ToString("HH:mm") + "~" + (timeStartSearch.AddMinutes(minutes - 1) > timeEndSearch ? timeEndSearch.ToString("HH:mm") : timeStartSearch.AddMinutes(minutes).ToString("HH:mm")),
							sold = listBookedNo.Contains((j + 1).ToString()),
							isjz,
							link=url
						};
                        Common.WeChat.wxcommon.m_mthWriteLog($"AjaxLoadDoctorMinTimeSpanPlanList.url:{url}");
                        // A slot is kept only when its online flag matches the page mode; any
                        // other mode value keeps none, which leads to the status 2 reply below.
                        if (curPageMode == "1" && isjz == true)
                        {
                            timePlans.Add(timePlan);
                        }
                        else if (curPageMode == "0" && isjz == false)
                        {
                            timePlans.Add(timePlan);
                        }

						timeStartSearch = timeStartSearch.AddMinutes(minutes);
					}
					j++;
				}
			}

			// Reached when no slot survived the skip of past slots and the page-mode filter.
			if (timePlans.Count < 1)
			{
				result = new { status = 2, msg = "没有可预约记录！", doctor = doctor.strLastName, title = doctor.strTechnicalRank, sex = doctor.strSex, des = string.IsNullOrEmpty(doctor.strExperience) ? "无" : doctor.strExperience, face = strFaceUrl };
				return Json(result);
			}

			result = new { status = 1, plans = timePlans.ToArray(), doctor = doctor.strLastName, title = doctor.strTechnicalRank, sex = doctor.strSex, des = string.IsNullOrEmpty(doctor.strExperience) ? "无" : doctor.strExperience, face = strFaceUrl };
			return Json(result);
		}

		/// <summary>
		/// Returns true when Doctor_Images plus hsId, after GetFullPath collapses segments such as
		/// "..", resolves to the image root or a folder below it; an empty hsId resolves to the
		/// root itself and passes.
		/// </summary>
		private static bool IsWithinDoctorImages(string hsId)
		{
			string imageRoot = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory.ToString() + "Doctor_Images/");
			string imageDir = Path.GetFullPath(imageRoot + hsId);
			// A trailing separator is added so whole folder names are compared, and the prefix
			// test ignores case.
			if (!imageDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				imageDir += Path.DirectorySeparatorChar;
			}
			return imageDir.StartsWith(imageRoot, StringComparison.OrdinalIgnoreCase);
		}
	}
}
