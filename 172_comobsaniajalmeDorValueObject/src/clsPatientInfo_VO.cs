/*
 * Serializable inpatient record, derived from clsJALMEDOR_BaseVO, with IDs, name, ward, bed,
 * admission and diagnosis as strings. Assigning the birth-date property fills a long age string
 * and a short, age-graded one from DateTime.Now at that moment. The remaining fields hold plain
 * values.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPatientInfo_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsPatientInfo_VO :clsJALMEDOR_BaseVO
	{
		#region 数据成员
		public string		m_strPATIENT_ID;           	// 病人ID		
		/// <summary>
		/// The visit ID is a decimal here, while the other records in this namespace keep visit IDs
		/// as strings, so copying between them needs a conversion.
		/// </summary>
		public decimal		m_decVISIT_ID;             	// 住院号
		public string       m_strINP_NO;	            // 住院号

		public string       m_strNAME;					// 名称	
		public string       m_strSEX;	                // 性别	
		public string       m_strDEPT_CODE;	            // 当前科室ID	
		public string       m_strDEPT_NAME;	            // 当前科室
		public string		m_strBED_LABEL;				// 床位号
		public string		m_strBED_NO;				// 床位号
		public string       m_strADMISSION_DATE_TIME;   //入院日期
		public string		m_strDiagonsis;				//主要诊断
		public string		m_strIndays;				//住院天数
		public string		m_strAge;					//年龄
		public string       m_strAgeLong;               //长年龄
        /// <summary>
        /// Backing store for m_DtmBirth; age text is derived only when the property is set.
        /// </summary>
        private DateTime	m_dtmBirth;

        /// <summary>
        /// The setter uses the same borrowing of days and months as clsOperation_schedule_VO for
        /// the long form, but builds the short form from the long form's parts instead of from day
        /// of year.
        /// </summary>
        public System.DateTime m_DtmBirth
		{
			get{return this.m_dtmBirth;}		
			set
			{
				this.m_dtmBirth = value;
				// A birth date in the future sets both age strings to 未知.
				if(System.DateTime.Now<this.m_dtmBirth)
				{
					this.m_strAge = "未知";
					this.m_strAgeLong = "未知";
				}
				else
				{
					int  iYears=System.DateTime.Now.Year;
					int  iMonths=System.DateTime.Now.Month;
					int  iDays=System.DateTime.Now.Day;
					if(iDays >= this.m_dtmBirth.Day)
						iDays =iDays- this.m_dtmBirth.Day;
					else
					{
						if(System.DateTime.Now.Month-1 ==0)
						{
						
							iDays =iDays+System.DateTime.DaysInMonth(System.DateTime.Now.Year-1,12)-this.m_DtmBirth.Day;
							iMonths--;
						}
						else
						{
							// Borrowed days are the previous month's length minus the birth day,
							// capped at that length: today's day 5, birth day 31, 28-day previous
							// month gives 5 + 28 - 28 = 5 days.
							iDays =iDays+System.DateTime.DaysInMonth(System.DateTime.Now.Year,
													System.DateTime.Now.Month-1)-Math.Min(this.m_DtmBirth.Day,
													System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month-1));
							iMonths--;
						}

					}
					if(iMonths >= this.m_dtmBirth.Month)
						iMonths =iMonths- this.m_DtmBirth.Month;
					else
					{
						iMonths =iMonths+12-this.m_DtmBirth.Month;
						iYears--;
					}
					if(iYears >= this.m_dtmBirth.Year)
						iYears = iYears - this.m_dtmBirth.Year;
					// The long form keeps zero parts, such as 0岁3月12天.
					this.m_strAgeLong =iYears.ToString()+ "岁"+iMonths.ToString()+"月" +iDays.ToString()+"天";
					// The short form depends on whole years. At 0 years it shows months, dropped
					// when zero, and then days, so 3月12天 or 12天. From 1 to 7 years it shows years
					// and months, such as 5岁0月. Above 7 it shows years only, such as 12岁.
					if(iYears == 0)
					{
						m_strAge =(iMonths==0?"":iMonths.ToString()+"月") +iDays.ToString()+"天";
					}
					else if(iYears >0 && iYears <=7 )
					{
						m_strAge =iYears.ToString()+"岁"+iMonths.ToString()+"月";
					}
					else if(iYears > 7)
					{
						m_strAge =iYears.ToString()+"岁";
					}
				}
			}
		}

        public string m_strBloodType;
        /// <summary>
        /// Balance and total charges are strings, so any arithmetic on them needs parsing first.
        /// </summary>
        public string m_strBalance;
        public string m_stTOTAL_CHARGES   ;
        public string m_stMAILING_ADDRESS  ;
		#endregion
		#region 构造函数
		/// <summary>
		/// Nothing is set here, so the age strings stay null until the birth date is assigned.
		/// </summary>
		public clsPatientInfo_VO()
		{
		}
		#endregion
	}
}
