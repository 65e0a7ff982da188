using System;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// Lock entry for a window opened on a patient's record. Every member is a string, including
	/// the status flag and both doctor fields despite their prefix. There are no initializers, so
	/// unset members are null rather than empty.
	/// </summary>
	[Serializable]
	public class clsTimeLockVO_sb
	{

        /// <summary>
        /// 窗口名
        /// </summary>
        public  string m_strfrmname;        //窗口名
        /// <summary>
        /// 病人姓名
        /// </summary>
        public  string m_strPatname;//病人姓名
        /// <summary>
        /// Inpatient ID and date are kept as plain text, and no date format is enforced here.
        /// </summary>
        public  string m_strINPATIENTID;   
		public  string m_strINPATIENTDATE;   
        /// <summary>
        /// 创建时间
        /// </summary>
		public  string m_strCreateDate;   
        /// <summary>
        /// 解锁时间
        /// </summary>
		public  string m_strOpenLockDate;   
        /// <summary>
        /// 1--上锁，0--解锁 异常解锁状态置2
        /// </summary>
		public  string m_strStatus;   
        /// <summary>
        /// 区域
        /// </summary>
		public  string m_strAreaid;   
        /// <summary>
        /// 区域名称
        /// </summary>
		public  string m_strAreaname;   
        /// <summary>
        /// 医生ID
        /// </summary>
		public  string m_intDoctorid;   
        /// <summary>
        /// 医生姓名
        /// </summary>
		public  string m_intDoctorname;   
		public  string m_strRegistid;   
	}// end of clsTimeLockVO_sb



	/// <summary>
	/// One entry of the vital-sign chart. Every value is text and starts as string.Empty, so an
	/// unmeasured item reads as empty, never null. This differs from clsThreeMeasureXmlValue, whose
	/// fields start null.
	/// </summary>
	[Serializable]	
	public class clsThreeMeasureRecordContentInfo
	{
        public string m_strRegisterId = string.Empty;     //挂号流水ID
        public string m_strInPatientID = string.Empty;    //HIS住院号
        public string m_strInPatientDate = string.Empty;  //HIS住院流次
        public string m_strOpenDate = string.Empty;       //病人建床时间
        public string m_strModifyDate = string.Empty;	  //最后修改时间
        public string m_strModifyUserID = string.Empty;	  //最后修改者ID
        /// <summary>
        /// Compare against the string "0". Here "0" is the affirmative case (newest), the reverse
        /// of the usual 1-means-yes.
        /// </summary>
        public string m_strSpecialDateIsNew = string.Empty;		  // 特殊时间是否最新?0 最新 1 不最新
        /// <summary>
        /// Intake is also held in m_strRuLiangValue below. These are separate fields, and nothing
        /// here keeps them equal.
        /// </summary>
        public string m_strInputStreamValue = string.Empty;		  //  入量
        public string m_strDejectaNeedWeight = string.Empty;	  // 是否计重排便
        public string m_strDejectaBeforeTimes = string.Empty;	  //  排便前次数
        public string m_strDejectaAfterMoreTimes = string.Empty;  // 显示便后多次
        public string m_strDejectaAfterTimes = string.Empty;	  //  便后次数
        public string m_strDejectaClysisTimes = string.Empty;	  //  灌肠次数
        public string m_strDejectaWeight = string.Empty;		  //  排便重量
        public string m_strCanDejecta = string.Empty;			  //  不可测排便
        /// <summary>
        /// As with the special-date flag, "0" is the affirmative case: the urine is measured.
        /// </summary>
        public string m_strPeeIsIrretention = string.Empty;	      //  是否计量小便?（0计量 1不计量）
        public string m_strPeeValue = string.Empty;			      //  小便量
        public string m_strOutStreamValue = string.Empty;		  //  其他排出量
        public string m_strStomachValue = string.Empty           ;	//  胃液量
        /// <summary>
        /// Two blood-pressure readings per entry. Each pair of diastolic and systolic values shares
        /// the suffix 1 or 2.
        /// </summary>
        public string m_strDiastolicValue1 = string.Empty;		  //  舒张压1
        public string m_strSystolicValue1 = string.Empty;		  //  收缩压1
        public string m_strDiastolicValue2 = string.Empty;		  //  舒张压2
        public string m_strSystolicValue2 = string.Empty;		  //  收缩压2
        public string m_strWeightType = string.Empty;			  //  称重类型
        public string m_strWeightValue = string.Empty;			  //  体重量value
        public string m_strPainValue = string.Empty;			  //  疼痛
        public string m_strCustomContent1 = string.Empty;		  //  自定义内容1
        public string m_strCustomContent2 = string.Empty;		  //  自定义内容2
        public string m_strCustomContent3 = string.Empty;		  //  自定义内容3
        public string m_strCustomContent4 = string.Empty;		  //  自定义内容4
        public string m_strHeightValue = string.Empty;			  //  身高value
        public string m_strShuiMianValue = string.Empty;		  //  睡眠值
        public string m_strRuLiangValue = string.Empty;		      //  入量
        public string m_strChuLiangValue = string.Empty;		  //  出量
        public string m_strYueJingValue = string.Empty;		      //  月经
        public string m_strSpo2Value = string.Empty;			  //  血氧饱和度

	}// end of clsThreeMeasureRecordContentInfo


	/// <summary>
	/// Chart points for pulse, temperature, breathing and indwelling items. Each item carries a
	/// value, a type, a time flag and a separate line-chart value. All are text and start empty.
	/// </summary>
	[Serializable]
	public class clsThreeMeasureRecordContentAccessInfo
	{
        public string m_strRegisterId = string.Empty;       //挂号流水ID
        public string m_strInPatientID = string.Empty;      //HIS住院号
        public string m_strInPatientDate = string.Empty;    //HIS住院流次
        public string m_strOpenDate = string.Empty;         //病人建床时间
        public string m_strCreateTime = string.Empty;	    //创建时间
        public string m_strModifyDate = string.Empty;	    //最后修改时间
        public string m_strModifyUserID = string.Empty;	    //最后修改者ID
        public string m_strPulseValue = string.Empty; 	    //脉搏value
        public string m_strPulseType = string.Empty;		//脉搏类型　
        /// <summary>
        /// The chart line is drawn from this field, not from m_strPulseValue, so the two may hold
        /// different values. The temperature, breath and splint line fields follow the same rule.
        /// </summary>
        public string m_strPulseLinePreValue = string.Empty;//折线图需要显示的脉搏value
        public string m_strPulseTimeFlag = string.Empty;		//脉搏体温标记方式
        public string m_strTemperatureValue = string.Empty;//体温　
        public string m_strTemperatureType = string.Empty;//体温类型
        public string m_strTemperatureLinePreValue = string.Empty;//折线图需要显示的体温value
        public string m_strTemperatureTimeFlag = string.Empty;	//体温标记方式
        public string m_strDownTemperaturValue = string.Empty;//物理降温　
        public string m_strBreathType = string.Empty;//呼吸类型　
        public string m_strBreathValue = string.Empty;//呼吸　
        public string m_strBreathTimeFlag = string.Empty;	//呼吸标记方式
        public string m_strEventFlag = string.Empty;//呼吸或大留事件标记
        public string m_strBreathLinePreValue = string.Empty;//折线图需要显示的呼吸value
        public string m_strStayOutType = string.Empty;//夹板类型　
        public string m_strStayOutValue = string.Empty;//留置物　
        public string m_strStayOutTimeFlag = string.Empty;	//大留置标记方式
        public string m_strStayOutLinePreValue = string.Empty;//折线图需要显示的夹板value
        public string m_strPainTimeFlag = string.Empty;	//疼痛标记方式
        public string m_strPainValue = string.Empty;//疼痛value


	}// end of clsThreeMeasureRecordContentAccessInfo


	/// <summary>
	/// Links one special event, by m_strThreeMeasureEventID, to a patient stay. m_strBeginEventDate
	/// gives when it happened. All fields start empty.
	/// </summary>
	[Serializable]
	public class clsThreeMeasureRecordContentEventInfo
	{

        public string m_strRegisterId= string.Empty;       //挂号流水ID
        public string m_strInPatientID= string.Empty;      //HIS住院号
        public string m_strInPatientDate = string.Empty;   //HIS住院流次
        public string m_strOpenDate= string.Empty;         //病人建床时间
        public string m_strCreateTime = string.Empty;	   //创建时间
        public string m_strModifyDate = string.Empty;	   //最后修改时间
		public string m_strThreeMeasureEventID = string.Empty;//特殊事件ID
		public string m_strBeginEventDate = string.Empty;//事件发生时间
		public string m_strModifyUserID = string.Empty;//最后修改者ID
        public string m_strEventValue = string.Empty;//事件Value

	}// end of clsThreeMeasureRecordContentEventInfo


	/// <summary>
	/// Definition of a special chart event. There are no initializers, so unset fields are null.
	/// </summary>
	[Serializable]
	public class clsThreeMeasureEventInfo
	{
		public string m_strThreeMeasureEventID; //特殊事件ID
		public string m_strBeginEventDate;//事件发生时间
        public string m_strThreeMeasureEventName;	//特殊事件名称
        public string m_strThreeMeasureEventFlag;	//特殊事件标记(0体温　1脉率　2呼吸　3大留置　俑留置　e界)
        /// <summary>
        /// Status is the text "1" or "0", not a number or bool.
        /// </summary>
        public string m_strStatus; //1为激活,0为未激活
        public string m_strDeActivedDate;	//停用时间
        public string m_strOperatorID;	//停用操作者ID

        /// <summary>
        /// List and combo box controls display items through ToString, so the event name is what
        /// users see. It returns null if the name was never set.
        /// </summary>
        public override string ToString()
        {
            return m_strThreeMeasureEventName;
        }
	}// end of clsThreeMeasureEventInfo


	/// <summary>
	/// Header of one vital-sign chart. Each field's comment gives the backing column's type and
	/// length. Dates and flags are all strings. The XML column is carried as a structured
	/// clsThreeMeasureXmlValue instead of one string.
	/// </summary>
	[Serializable]
	public class clsThreeMeasureRecordInfo
	{
//		m_strRegisterId char 14 0 挂号流水ID   
        public string m_strRegisterId;

//		m_strModifyDate date 7 0 最后修改日期   
        public string m_strModifyDate;

//		m_strInPatientID char 40 0 HIS住院号   
        public string m_strInPatientID;

//		m_strInPatientDate char 14 0 HIS住院流次   
        public string m_strInPatientDate;

//		m_strOpenDate date 7 0 病人建床时间 
        public string m_strOpenDate;

//		m_strCreateDate date 7 0 对应HIS的入院时间 
        public string m_strCreateDate;

//		m_strCreateID char 10 0 创建者ID   
        public string m_strCreateID;

//		m_strValueXml clob 2147483647 0 XML自定义值   
        public clsThreeMeasureXmlValue m_objXmlValue;

//		m_strIfConfirm char 10 0 是否生效   
        public string m_strIfConfirm;

//		m_strConfirmReason clob 2147483647 0 未生效原因   
        public string m_strConfirmReason;

//		m_strConfirmReasonXMLString clob 2147483647 0 未生效原因的XML格式   
        public string m_strConfirmReasonXMLString;      

//		m_strStatus char 10 0 状态 1 有效 0 无效   
        public string m_strStatus;

//		m_strDeActivedDate date 7 0 当状态为无效时，记录无效的时间   
        public string m_strDeActivedDate;

        /// <summary>
        /// Per the column note below, this is set together with m_strDeActivedDate when status
        /// becomes invalid ("0").
        /// </summary>
        public string m_strDeActivedOperatorID	;	// 删除人
//		m_strDeActivedOperatorID char 10 0 当状态为无效时，记录无效的操作者 
        
//		m_strFirstPrintDate date 7 0 第一次打印的日期 
        public string m_strFirstPrintDate;
        public string m_strpainxml;   //横坐标显示
        public string m_strcustomname1;
        public string m_strcustomname2;
        public string m_strcustomname3;
        public string m_strcustomname4;

	}// end of clsThreeMeasureRecordInfo


	/// <summary>
	/// One XML string per chart row. There are no initializers, so a row never filled is null, not
	/// empty. Null-check before parsing.
	/// </summary>
	[Serializable]
	public class clsThreeMeasureXmlValue
	{
		
		public string m_strRecordDate;
		public string m_strSpecialDateXml;
		public string m_strEventXml;
		public string m_strBreathXml;
		public string m_strStayOutXml;
		
		public string m_strInputXml;
		public string m_strDejectaXml;
		public string m_strPeeXml;
		public string m_strStomachXML;
		public string m_strOutStreamXml;
		public string m_strPressureXml;
		public string m_strPressureXml2;
		public string m_strWeightXml;
		
		public string m_strSkinTestXml;
		public string m_strOtherXml;
		public string m_strPulseXml;
		public string m_strTemperatureXml;

        public string m_strOtherName ;                      //无用字段
		
        public string m_strPainXML;                         //疼痛XML
        public string m_strCustom1XML;		//自定义文字
        public string m_strCustom2XML;		//自定义文字
        public string m_strCustom3XML;		//自定义文字
        public string m_strCustom4XML;		//自定义文字 
        public string m_strHeightXml;		//身高
        public string m_strSpo2Xml;			//血氧饱和度
        public string m_strShuiMianXML;		//睡眠的Xml
        public string m_strRuLiangXML;		//入量
        public string m_strChuLiangXML;		//出量
        public string m_strYueJingXML;		//月经
	}// end of clsThreeMeasureXmlValue

   
    /// <summary>
    /// 打印辅助
    /// </summary>
    [Serializable]
	public class clsPrintInfo_ThreeMeasureRecord
	{
		/// <summary>
		/// Everything needed to print one patient's vital-sign chart: header details plus every
		/// chart record in m_objRecordArr.
		/// </summary>
		public string m_strRegisterId;
		public string m_strInPatentID;
		public string m_strPatientName;
		public string m_strSex;
		public string m_strAge;
		public string m_strBedName;
		public string m_strAreaName;
		
		/// <summary>
		/// These DateTime fields are value types. When never set they hold DateTime.MinValue, not
		/// null, so test against MinValue.
		/// </summary>
		public DateTime m_dtmInPatientDate;
		public DateTime m_dtmOpenDate;
		public DateTime m_dtmHISInDate;
		public string m_strHISInPatientID;
		public clsThreeMeasureRecordInfo[] m_objRecordArr;
		public string[] m_strDeptNameArr;
	}// end of clsPrintInfo_ThreeMeasureRecord
	/// <summary>
	/// A common-use value keyed by type, department and index. All four parts are text and start
	/// empty.
	/// </summary>
	[Serializable]
	public class clsCommonUseValue 
	{
        /// <summary>
        /// 类型ID
        /// </summary>
		public string m_strTypeID = string.Empty;
		public string m_strDeptID = string.Empty;
		public string m_strValueIndex = string.Empty;
		public string m_strCommonUseValue = string.Empty;

	}
    /// <summary>
    /// 通用名称，公共名称  Id和名称
    /// </summary>
    [Serializable]
    public class clsPublicIDAndName
    {
        /// <summary>
        /// A generic ID/name pair. Neither field has an initializer, so both start null.
        /// </summary>
        public string m_strID;
        public string m_strName;

        /// <summary>
        /// List controls show ToString, so items display m_strName. This returns null when the name
        /// was never set.
        /// </summary>
        public override string ToString()
        {
            return m_strName;
        }
    }
    /// <summary>
    /// m_intSpecialSymbolType takes the values 0 and 1, the same values as the static fields
    /// m_intTSZF and m_intCYC below. Compare against those fields rather than bare numbers.
    /// </summary>
    [Serializable]
    public class clsSpecialSymbolValue 
	{
        /// <summary>
        /// 特殊符号类型 0 体温单 1 出纳量
        /// </summary>
		public int m_intSpecialSymbolType;    
		public string m_strDeptID = string.Empty;    
		public string m_strValueIndex = string.Empty;    
		public string m_strSpecialSymbolValue = string.Empty;    
		public string m_strEMPID_CHR = string.Empty;   
		public string m_strHjalririaid = string.Empty;    
        /// <summary>
        /// 体温单特殊符号
        /// </summary>
		public static readonly int m_intTSZF = 0;
        /// <summary>
        /// 病程
        /// </summary>
		public static readonly int m_intCYC = 1;
	}

}
