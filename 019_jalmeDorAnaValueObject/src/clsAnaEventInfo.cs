/*
 * Anesthesia event data unit that extends clsAnaPublicInfo with symbol images, an event flag and
 * date, and custom-event fields. m_mthConvert2Value fills it from a
 * clsAna_Collection_EventContentValue row and places the row's ID, description and sequence in the
 * inherited fields, which lets the shared CompareTo order events.
 */
using System;
using System.Drawing;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 麻醉事件VO
    /// </summary>
    [Serializable]
	public class clsAnaEventInfo : clsAnaPublicInfo
	{
		#region 属性
		public Image m_imgEventSymbol;                    //符号图片
		public Image m_imgEventSymbolSmall;               //小图片
		public string m_strImageID;                      //符号ID
		public string m_strImageDesc;                    //符号描述
		public string m_strEventFlag;                    // 事件标识
		public DateTime m_dtmEventDate;                      // 事件日期
		public string m_strCustomEventID;                //自定义事件ID
		public string m_strCustomEvnetCodeName;          //自定义事件显示
		#endregion

		// 根据数据类型表转换成相应的数据值
		public void m_mthConvert2Value(clsAna_Collection_EventContentValue p_objEvent)
		{
			m_strID = p_objEvent.m_strEvent_ID;
			m_strName = p_objEvent.m_strEventDesc;

			m_imgEventSymbol = p_objEvent.m_imgEventImage;
			m_imgEventSymbolSmall = p_objEvent.m_imgEventImageSmall;
			// Convert.ToDateTime throws FormatException on text it cannot parse and returns
			// DateTime.MinValue for a null string, so a missing operate date sorts first.
			m_DtmOperateTime = Convert.ToDateTime(p_objEvent.m_strOperate_Date); 

			m_strEventFlag = p_objEvent.m_strEventFlag;
			m_dtmEventDate = Convert.ToDateTime(p_objEvent.m_strEventDate);
			m_lngQuenceEvent = p_objEvent.m_intQuenceEventContent;
		}
	}
}
