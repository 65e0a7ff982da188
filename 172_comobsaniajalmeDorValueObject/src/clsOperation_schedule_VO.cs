/*
 * Serializable operation schedule record, derived from clsJALMEDOR_BaseVO, that holds patient,
 * room, staff and request details as strings. Assigning the birth-date property also fills two age
 * strings: a long form with years, months and days, and a short form with years and days. Both are
 * computed from DateTime.Now at the moment of assignment, so they do not change afterwards unless
 * the date is assigned again.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsOperation_schedule_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsOperation_schedule_VO :clsJALMEDOR_BaseVO
	{
		#region 数据成员
		public string	m_strPATIENT_ID;           	// 病人ID		
		public string	m_strVISIT_ID;           	// 住院号
		public string	m_strSCHEDULE_ID;           //手术申请ID
		public string	m_strDEPT_STAYED;             	// 住院科室
		public string   m_strBED_NO;              	//床位号
		public string   m_strBED_LABEL;	            //床位标识	
		public string   m_strSCHEDULED_DATE_TIME;	//手术时间日期
		public string	m_strOPERATING_ROOM;        //手术间名称ID
		public string	m_strOPERATING_ROOM_NO; 	//手术室栏位号
		public string	m_strSEQUENCE;              //手术顺序
		public string	m_strDIAG_BEFORE_OPERATION; //手术前诊断
		public string	m_strPATIENT_CONDITION;     //病人情况
		public string	m_strOPERATION_SCALE;       //手术规模
		public string   m_strISOLATION_INDICATOR;	//是否隔离手术
		public string	m_strOPERATING_DEPT;        //手术科室
		public string	m_strSURGEON;               //手术医生
		public string	m_strFIRST_ASSISTANT;       //第一助手
		public string	m_strSECOND_ASSISTANT;      //第二助手
		public string	m_strTHIRD_ASSISTANT;       //第三助手
		public string	m_strFOURTH_ASSISTANT;      //第四助手
		public string	m_strANESTHESIA_METHOD;    	//麻醉类型
		public string	m_strANESTHESIA_DOCTOR;     //麻醉医生
		public string	m_strANESTHESIA_ASSISTANT;  //麻醉护士
		public string	m_strBLOOD_TRAN_DOCTOR;     //输血医生或护士
		public string   m_strNOTES_ON_OPERATION;	//手术注意事项
		public string	m_strENTERED_BY;            //申请医生
		public string	m_strREQ_DATE_TIME;         //申请时间日期
		public string	m_strACK_INDICATOR;         //执行标志
		public string   m_strPatientName;			//姓名
		public string   m_strPatientSex;			//性别
		public string   m_strBed;					//床位号
		public string   m_strOperation_no;			//手术序号
		public string   m_strOperationName;			//手术名称
		public string   m_strDept_stayed_name;		//病区
		public string   m_strOperation_room_name; //手术室
		public string   m_strScaleDetial;			//手术规模 + 委托日期
		public string   m_strAge;					//年纪
		public string   m_strAgeLong;               //长年纪
		/// <summary>
		/// Backing store for m_DtmBirth; age strings are derived only when the property setter
		/// runs, not when this field changes.
		/// </summary>
		private DateTime m_dtmBirth;

		/// <summary>
		/// The getter returns the stored date unchanged; all the work is in the setter.
		/// </summary>
		public System.DateTime m_DtmBirth
		{
			get{return this.m_dtmBirth;}		
			set
			{
				this.m_dtmBirth = value;
				// A birth date later than now cannot give an age, so both age strings get the
				// fixed text 未知 instead.
				if(System.DateTime.Now<this.m_dtmBirth)
				{
					this.m_strAge = "未知";
					this.m_strAgeLong = "未知";
				}
				else
				{
					// The long form starts from today's year, month and day and subtracts the
					// birth parts, borrowing from the next larger unit whenever a part would go
					// negative.
					int  iYears=System.DateTime.Now.Year;
					int  iMonths=System.DateTime.Now.Month;
					int  iDays=System.DateTime.Now.Day;
					if(iDays >= this.m_dtmBirth.Day)
						iDays =iDays- this.m_dtmBirth.Day;
					else
					{
						// In January the previous month is December of last year, so the borrowed
						// days come from that month.
						if(System.DateTime.Now.Month-1 ==0)
						{
						
							iDays =iDays+System.DateTime.DaysInMonth(System.DateTime.Now.Year-1,12)-this.m_DtmBirth.Day;
							iMonths--;
						}
						else
						{
							// Borrowing from the previous month adds that month's length and
							// subtracts the birth day, capped at the month's length. With today's
							// day 10, birth day 20 and a 30-day previous month: 10 + 30 - 20 = 20
							// days, and one month is taken away.
							iDays =iDays+System.DateTime.DaysInMonth(System.DateTime.Now.Year,
																System.DateTime.Now.Month-1)-Math.Min(this.m_DtmBirth.Day,
																System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month-1));
							iMonths--;
						}

					}
					// Months borrow from years the same way: a current month of 2 against birth
					// month 5 gives 2 + 12 - 5 = 9 months, with one year taken away.
					if(iMonths >= this.m_dtmBirth.Month)
						iMonths =iMonths- this.m_DtmBirth.Month;
					else
					{
						iMonths =iMonths+12-this.m_DtmBirth.Month;
						iYears--;
					}
					if(iYears >= this.m_dtmBirth.Year)
						iYears = iYears - this.m_dtmBirth.Year;
					// The result reads as years 岁, months 月 and days 天 with zero parts kept, such
					// as 3岁9月20天.
					this.m_strAgeLong =iYears.ToString()+ "岁"+iMonths.ToString()+"月" +iDays.ToString()+"天";

					// The short form works by day of year instead. Today's day 40 against birth
					// day 100 is negative, so it becomes 365 + 40 - 100 = 305 days, with one year
					// fewer.
					if(System.DateTime.Now.DayOfYear - this.m_dtmBirth.DayOfYear >= 0)
					{
						iDays = System.DateTime.Now.DayOfYear-this.m_dtmBirth.DayOfYear;
						iYears = System.DateTime.Now.Year - this.m_dtmBirth.Year;
					}
					else
					{
						iDays = 365 + System.DateTime.Now.DayOfYear - this.m_dtmBirth.DayOfYear ;
						iYears = System.DateTime.Now.Year-1 - this.m_dtmBirth.Year ;
					}
					// Zero parts are dropped from the short form, so 0 years and 305 days gives
					// 305天, and 0 years and 0 days gives an empty string.
					m_strAge =(iYears==0?"":iYears.ToString()+"岁")+
						(iDays==0?"":iDays.ToString()+"天");
				}
			}
		}

		#endregion
		#region 构造函数
		/// <summary>
		/// The constructor sets nothing, so the age strings stay null until the birth-date property
		/// is assigned.
		/// </summary>
		public clsOperation_schedule_VO()
		{
		}
		#endregion
	}
}
