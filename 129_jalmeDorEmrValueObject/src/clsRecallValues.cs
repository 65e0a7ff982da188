using System;
using System.Collections;
namespace jalmeDor.Emr.ValueObject
{
	//
	// 摘要:
	//     病历收回信息
	[Serializable]
	public class clsRecallValues
	{
		//
		// 摘要:
		//     获取病历超期天数
		//
		// 参数:
		//   p_intSubtractType:
		//     计算超期天数的类型，1-按补计日期 其他-按当前日期
		//
		// 返回结果:
		//     超期的日期数
		public int m_intGetOverDueDays(int p_intSubtractType)
		{
			DateTime dtmRecallDate = DateTime.Now;
			// Set before m_dtmMuchDate is read below, since the due date calculation depends on
			// this flag; 1 makes Saturdays and Sundays count as days.
			if (m_intSet3035 == 1)//计算超期日期时计入周日
			{
				m_blnStaSundayIsRecald = true;
			}
			else
			{
				m_blnStaSundayIsRecald = false;
			}
			// MinValue and MaxValue mean no recall date is recorded, so the current date is used
			// even for type 1.
			if (p_intSubtractType == 1 && m_dtmRecallDate != DateTime.MinValue && m_dtmRecallDate != DateTime.MaxValue)
			{
				dtmRecallDate = m_dtmRecallDate;
			}
			DateTime dtmMuchDate = this.m_dtmMuchDate;
			// Only calendar dates count and the time of day is dropped: due on the 10th and
			// checked on the 13th gives 3.
			TimeSpan ts = dtmRecallDate.Date.Subtract(dtmMuchDate.Date);
			int result = ts.Days;
			// A record not yet due gives 0, never a negative count.
			if (result < 0)
			{
				result = 0;
			}
			return result;
		}

		//
		// 摘要:
		//     获取病历超期天数
		//
		// 参数:
		//   p_intSubtractType:
		//     计算超期天数的类型，1-按补计日期 其他-按当前日期
		//
		// 返回结果:
		//     超期的日期数
		public int m_intGetOverDueDays(int p_intSubtractType, ArrayList p_arlExcludeHoliday)
		{
			DateTime dtmRecallDate = DateTime.Now;
			if(m_intSet3035 == 1)//计算超期日期时计入周日
			{
				m_blnStaSundayIsRecald = true;
			}
			else
			{
				m_blnStaSundayIsRecald = false;
			}
			if (p_intSubtractType == 1 && m_dtmRecallDate != DateTime.MinValue && m_dtmRecallDate != DateTime.MaxValue)
			{
				dtmRecallDate = m_dtmRecallDate;
			}
			DateTime dtmMuchDate = this.m_dtmMuchDate;
			TimeSpan ts = dtmRecallDate.Date.Subtract(dtmMuchDate.Date);
			int result = ts.Days;
			if (result < 0)
			{
				result = 0;
			}
			return result;
		}
	
		//
		// 摘要:
		//   收回日期
		public DateTime m_dtmMuchDate
		{
			// Every read recalculates and overwrites m_dtmTempDays and the cached result, so
			// m_blnStaSundayIsRecald, m_strType, both setting counts and both holiday arrays must
			// be set first. A null or empty exclude list takes the shared helper path.
			get
			{
				if(this.dtExcludeHolidayArr != null && this.dtExcludeHolidayArr.Length >0)
				{
					int intCount;
					intCount = 0;
					if (m_strType == "4")
					{
						intCount = this.m_intSet3033;
					}
					else
					{
						intCount = this.m_intSet3034;
					}
					int intKeepCnt = intCount;
					ArrayList arlExcludeHoliday = new ArrayList(this.dtExcludeHolidayArr.Length);
					DateTime dtmResult = this.m_dtmOutDate;
					int intAddDay = 0;
					arlExcludeHoliday.AddRange(this.dtExcludeHolidayArr);
					bool blnRepeat = false;
					// Walks one day per pass until intCount reaches zero; with weekends skipped,
					// no holidays and 3 days, a Monday discharge gives Thursday and a Friday
					// discharge gives Wednesday.
					while (blnRepeat || intCount > 0)
					{
						blnRepeat = false;
						if (!(this.m_blnStaSundayIsRecald))
						{
							// On the first pass only, a Saturday or Sunday discharge is moved back
							// to Friday, so a Saturday discharge with 3 days gives Wednesday, the
							// same as a Friday one.
							if (intCount == intKeepCnt)
							{
								if (dtmResult.DayOfWeek == DayOfWeek.Saturday)
								{
									dtmResult = dtmResult.AddDays(-1);
								}
								if (dtmResult.DayOfWeek == DayOfWeek.Sunday)
								{
									dtmResult = dtmResult.AddDays(-2);
								}
							}
							if (dtmResult.DayOfWeek == DayOfWeek.Saturday)
							{
								dtmResult = dtmResult.AddDays(2);
							}
							if (dtmResult.DayOfWeek == DayOfWeek.Sunday)
							{
								dtmResult = dtmResult.AddDays(1);
							}
						}
						// Holidays are skipped only after the first pass; each listed holiday met
						// on the way adds one more day to the count.
						if (intCount != intKeepCnt && arlExcludeHoliday.Contains(dtmResult.Date))
						{
							intAddDay++;
							if (intAddDay > 0)
							{
								intCount++;
							}
						}
						dtmResult = dtmResult.AddDays(1);
						// When the next day is a holiday and one day is left, the count drops to
						// zero and the loop is forced to run once more, so the holiday check above
						// adds the day back and the due date moves past the holiday instead of
						// landing on it.
						if (arlExcludeHoliday.Contains(dtmResult.Date) && intCount == 1)
						{
							intCount = 0;
							blnRepeat = true;
						}
						else
						{
							if (!(this.m_blnStaSundayIsRecald))
							{
								if (dtmResult.DayOfWeek == DayOfWeek.Saturday)
								{
									dtmResult = dtmResult.AddDays(2);
								}
								if (dtmResult.DayOfWeek == DayOfWeek.Sunday)
								{
									dtmResult = dtmResult.AddDays(1);
								}
							}
							intCount--;
						}
					}
					intCount = 0;
					// Must be stored before m_dtmLastOverDay is read, because that property starts
					// from m_dtmTempDays.
					this.m_dtmTempDays = dtmResult;
					dtmResult=this.m_dtmLastOverDay;
					if (dtmResult == DateTime.Parse("2009-1-25 0:00:00"))
					{
						dtmResult = dtmResult.AddDays(-1);
					}

					m_dtmPrivateMuchDate = dtmResult;
				}
				else
				{
					// The shared static settings are filled only while still zero, so the first
					// nonzero values given by any instance stay in use for every later instance.
					if (clsPublicCheckHolidayAndWeekend.m_intSet3033 == 0)
					{
						clsPublicCheckHolidayAndWeekend.m_intSet3033 = this.m_intSet3033;
					}
					if (clsPublicCheckHolidayAndWeekend.m_intSet3034 == 0)
					{
						clsPublicCheckHolidayAndWeekend.m_intSet3034 = this.m_intSet3034;
					}
					//判断周六日状态
					this.m_dtmPrivateMuchDate = clsPublicCheckHolidayAndWeekend.m_dtmGetWorkDate(m_dtmOutDate, m_strType, m_blnStaSundayIsRecald).Date;
					//当前时间不为周日且中途存在周日，周日校正
					if(this.m_blnStaSundayIsRecald == false && this.m_dtIncludeHolidayArr2 != null)
					{
						//以下是进行周日修正的方法
						int intCount = (int)m_dtIncludeHolidayArr2.Length;
						// Each listed date on a Saturday or Sunday between discharge and the
						// helper's due date pulls the due date back one day; stepping back passes
						// over weekend days not in the list.
						DateTime dtmCurr = m_dtmPrivateMuchDate;
						int intClient = 0;
						for (int i = 0; i < intCount; i++)
						{
							if (dtmCurr >= m_dtIncludeHolidayArr2[i] && m_dtIncludeHolidayArr2[i] >= this.m_dtmOutDate) 
							{
								if(m_dtmOutDate.DayOfWeek == DayOfWeek.Saturday || m_dtmOutDate.DayOfWeek == DayOfWeek.Sunday)
								{
									if (m_dtIncludeHolidayArr2[i] == m_dtmOutDate)
									{
										continue;
									}
								}
								if(m_dtIncludeHolidayArr2[i].DayOfWeek == DayOfWeek.Saturday || m_dtIncludeHolidayArr[i].DayOfWeek == DayOfWeek.Sunday)
								{
									intClient--;
								}
							}
						}
				
						bool hasSat = true;
						for (int i=0; i < Math.Abs(intClient);i++)
						{
							m_dtmPrivateMuchDate = m_dtmPrivateMuchDate.AddDays(-1);
							hasSat = true;
							if(m_dtmPrivateMuchDate.DayOfWeek == DayOfWeek.Sunday)
							{
								for(int j=0;j<m_dtIncludeHolidayArr2.Length;j++)
								{
									if (m_dtIncludeHolidayArr2[j] == m_dtmPrivateMuchDate)
									{
										hasSat = false;
									}
								}
								if (hasSat)
								{
									m_dtmPrivateMuchDate = m_dtmPrivateMuchDate.AddDays(-1);
								}
							}
							hasSat = true;
							if (m_dtmPrivateMuchDate.DayOfWeek == DayOfWeek.Saturday)
							{
								for(int k=0;k<m_dtIncludeHolidayArr2.Length;k++)
								{
									if (m_dtIncludeHolidayArr2[k] == m_dtmPrivateMuchDate)
									{
										hasSat = false;
									}
								}
								if (hasSat)
								{
									m_dtmPrivateMuchDate = m_dtmPrivateMuchDate.AddDays(-1);
								}
							}
							hasSat = true;
						}
					}	
					
				} 
				return this.m_dtmPrivateMuchDate;
			} 
		}

		//
		// 摘要:
		//   获取或设置 计算收回日期时排除的节假日
		public DateTime[] m_dtExcludeHolidayArr
		{
			get
			{
				return this.dtExcludeHolidayArr;
			}
			set
			{
				this.dtExcludeHolidayArr = value;
			}
		}

		//
		// 摘要:
		//   获取或设置 计算收回日期时包含的节假日
		public DateTime[] m_dtIncludeHolidayArr
		{
			get
			{
				return this.m_dtIncludeHolidayArr2;
			}
			set
			{
				this.m_dtIncludeHolidayArr2 = value;
			}
		}

		//获取或设置 病人出院时间
		public DateTime m_dtmOutDate
		{ 
            get
            {
                return this.m_dtmPatientOutDate;
            }
            set
            {
                this.m_dtmPatientOutDate = value;
            }
		}

		//获取 经周六日校正后的到期日期
		public DateTime m_dtmLastOverDay
		{
			get
			{
				DateTime dtmCurr = this.m_dtmTempDays;
				// With either array null, m_dtmTempDays is returned unchanged.
				if (this.m_dtIncludeHolidayArr2 != null && this.dtExcludeHolidayArr != null)
				{

					int intCount = (int)m_dtIncludeHolidayArr2.Length;
					int intClient = 0;
					for (int i = 0; i < intCount; i++)
					{
						if (dtmCurr >= m_dtIncludeHolidayArr2[i] && m_dtIncludeHolidayArr2[i] >= this.m_dtmOutDate) 
						{
							// A weekend discharge date that is itself in the list is not counted.
							if(m_dtmOutDate.DayOfWeek == DayOfWeek.Saturday || m_dtmOutDate.DayOfWeek == DayOfWeek.Sunday)
							{
								if (m_dtIncludeHolidayArr2[i] == m_dtmOutDate)
								{
									continue;
								}
							}
							if(m_dtIncludeHolidayArr2[i].DayOfWeek == DayOfWeek.Saturday || m_dtIncludeHolidayArr[i].DayOfWeek == DayOfWeek.Sunday)
							{
								intClient--;
							}
						}
					}

					// intClient is minus the number of listed weekend dates in range, so its
					// absolute value is the number of days to step back.
					if(intClient != 0)
					{
						bool hasSun = true;
						for(int y=0;y<Math.Abs(intClient);y++)
						{
							dtmCurr = dtmCurr.AddDays(-1);
							hasSun = true;
							if(dtmCurr.DayOfWeek == DayOfWeek.Sunday)
							{
								for(int j=0;j<m_dtIncludeHolidayArr2.Length;j++)
								{
									if (m_dtIncludeHolidayArr2[j] == dtmCurr)
									{
										hasSun = false;
									}
								}
								if (hasSun)
								{
									dtmCurr = dtmCurr.AddDays(-1);
								}
							}
							hasSun = true;
							if (dtmCurr.DayOfWeek == DayOfWeek.Saturday)
							{
								for(int k=0;k<m_dtIncludeHolidayArr2.Length;k++)
								{
									if (m_dtIncludeHolidayArr2[k] == dtmCurr)
									{
										hasSun = false;
									}
								}
								if (hasSun)
								{
									dtmCurr = dtmCurr.AddDays(-1);
								}
							}
							hasSun = true;
						}
						DateTime dtmTarget = dtmCurr;
						DateTime dtmValue = dtmTarget;
						ArrayList arlExcludeHoliday = new ArrayList(this.dtExcludeHolidayArr.Length);//所有节假日，包括有效日和无效日
						arlExcludeHoliday.AddRange(this.dtExcludeHolidayArr);
						for (int i = 0; i < -intClient; i++)
						{
							dtmValue = dtmValue.AddDays(-i);
							if(arlExcludeHoliday.Contains(dtmValue))
							{
								dtmCurr = dtmCurr.AddDays(-1);
							}
						}
					}
				}
				return dtmCurr;
			}
		}
		//
		// 摘要:
		//   病人住院ID
		public string m_strRecallID= string.Empty;
	
		//
		// 摘要:
		//   病人唯一record
		public string m_strRegidterID= string.Empty;
	
		//
		// 摘要:
		//   住院号
		public string m_strInPatientID= string.Empty;
	
		//
		// 摘要:
		//   住院次
		public string m_strInTimes= string.Empty;
	
		//
		// 摘要:
		//   姓名
		public string m_strPatientName= string.Empty;
	
		//
		// 摘要:
		//   超期天数
		public string m_strOverDueDays= string.Empty;
	
		//
		// 摘要:
		//   科室ID
		public string m_strDeptID= string.Empty;
	
		//
		// 摘要:
		//   病人所在科室
		public string m_strDeptName= string.Empty;
	
		//
		// 摘要:
		//   病区ID
		public string m_strAreaID= string.Empty;
	
		//
		// 摘要:
		//   病人所在病区
		public string m_strAreaName= string.Empty;
	
		//
		// 摘要:
		//   医师ID
		public string m_strDoctorID= string.Empty;
	
		//
		// 摘要:
		//   医师姓名
		public string m_strDoctorName= string.Empty;
	
		//
		//获取或设置 出院日期
		private DateTime m_dtmPatientOutDate = DateTime.MinValue;
	
		//
		// 摘要:
		//   补计日期
		public DateTime m_dtmRecallDate= DateTime.MinValue;
	
		//
		// 摘要:
		//   状态 1-正常 2-已完成
		public string m_strStatus= string.Empty;

		//
		// 摘要:
		//   主治医师ID
		public string m_strDoctorZFenvelio= string.Empty;
	
		//
		// 摘要:
		//   住院医师ID
		public string m_strDoctorZRen= string.Empty;
	
		//
		// 摘要:
		//   收回人ID
		public string m_strOpratorId= string.Empty;
	
		//
		// 摘要:
		//   收回日期
		public DateTime m_dtmOperationDate= DateTime.MinValue;
	
		//
		// 摘要:
		//   最近修改时间
		public DateTime m_dtmLastModifyDate= DateTime.MinValue;
		//
		// 摘要:
		//   护理类型
		public string m_strType=string.Empty;
		//
		// 摘要:
		//   计算中的到期日期
		public DateTime m_dtmTempDays= DateTime.MinValue;

		//
		// 摘要:
		//   收回时间
		private DateTime m_dtmPrivateMuchDate= DateTime.MinValue;

		//
		// 摘要:
		//   入院时间
		public DateTime m_dtmInPatient_dat= DateTime.MinValue;
	
		//
		// 摘要:
		//   床位ID
		public string m_strBedid_chr= string.Empty;
	
		//
		// 摘要:
		//   床位所在病区号
		public string m_strCode_chr= string.Empty;
	
		//
		// 摘要:
		//   床位名称
		public string m_strBedName= string.Empty;
	
		//
		// 摘要:
		//   正常病人状态
		public string m_strNormalstatus= string.Empty;
	
		//
		// 摘要:
		//   计算周日与节假日所用变量
		private DateTime[] dtExcludeHolidayArr;

		// 摘要:
		//   计算周日与节假日所用变量
		private DateTime[] m_dtIncludeHolidayArr2;

		// 摘要:
		//   周六日是否计入收回天数
		public bool m_blnStaSundayIsRecald=false;

		//
		// 摘要:
		//   计算补计天数和收回日期时供参考的等待天数（普通护理和病危护理）
		public int m_intSet3033;

		//
		// 摘要:
		//   计算补计天数和收回日期时供参考的等待天数（分级护理）
		public int m_intSet3034;

		//
		// 摘要:
		//   是否按终止时间计算超期
		public int m_intSet3035;
	}
}
