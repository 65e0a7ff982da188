/*
 * Base data unit for anesthesia chart items, derived from by clsAnaEventInfo. It holds an ID,
 * name, tag, operate time, print color and grid size counts. It implements IComparable, so lists
 * of units sort by operate time and then by event sequence. The grid counts are private fields
 * exposed only through the m_Int properties.
 */
using System;
using System.Drawing;

namespace jalmeDor.Ana.ValueObject
{
	/// <summary>
	/// 通用麻醉数据单元VO
	/// </summary>
	[Serializable]
	public class clsAnaPublicInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO, System.IComparable
	{
		#region 属性
		public object m_objTag;                          //数据单元
		public string m_strID;                           //单元ID
		public string m_strName;                         //单元名称


		private DateTime m_dtmOperateTime = new DateTime();        //操作时间
		public DateTime m_DtmOperateTime
		{
			get
			{
				return m_dtmOperateTime;
			}
			set
			{
				m_dtmOperateTime = value;
			}
		}
		/// <summary>
		/// new DateTime() is DateTime.MinValue, which is the value of both time fields until they
		/// are set.
		/// </summary>
		public DateTime m_dtmSystemTime = new DateTime();          //系统时间

		public Color m_clrPrintColor;                     //打印颜色
		private int m_intMinutes;                        //窗口宽度分钟数
		private int m_intWidthCellCount;                 //窗体宽度格数
		private int m_intHeightCellCount;                //窗用高度格数
		private int m_intDescCellCount;					 // 填写描述的数目
		public int m_intDrugseq;//药物单元的序号
		public int m_intAnaid_int;//麻醉单独DB
		public int m_intSeq_drug;//药物流水号


		public string m_strFlag;//Anaesthetist的标记
		public Int64 m_lngQuenceEvent;//事件流水号

		#endregion

		#region IComparable 成员
		/// <summary>
		/// Orders by m_dtmOperateTime and breaks ties with m_lngQuenceEvent: for two units at 10:00
		/// with sequences 3 and 5, the first returns -1. An argument that is not a clsAnaPublicInfo
		/// throws InvalidCastException, and null throws NullReferenceException.
		/// </summary>
		public int CompareTo(object p_objOther)
		{
			clsAnaPublicInfo objOther = (clsAnaPublicInfo)p_objOther;
			if (m_dtmOperateTime > objOther.m_dtmOperateTime)
			{
				return 1;
			}
			else if (m_dtmOperateTime == objOther.m_dtmOperateTime)
			{
				if (m_lngQuenceEvent > objOther.m_lngQuenceEvent)
				{
					return 1;
				}
				else if (m_lngQuenceEvent == objOther.m_lngQuenceEvent)
				{
					return 0;
				}
				else
				{
					return -1;
				}
			}
			else
			{
				return -1;
			}

		}
		#endregion


		public int m_IntMinutes
		{
			get
			{
				return m_intMinutes;
			}
			set
			{
				m_intMinutes = value;
			}
		}


		public int m_IntWidthCellCount
		{
			get
			{
				return m_intWidthCellCount;
			}
			set
			{
				m_intWidthCellCount = value;
			}
		}


		public int m_IntHeightCellCount
		{
			get
			{
				return m_intHeightCellCount;
			}
			set
			{
				m_intHeightCellCount = value;
			}
		}


		public int m_IntDescCellCount
		{
			get
			{
				return m_intDescCellCount;
			}
			set
			{
				m_intDescCellCount = value;
			}
		}
	}
}
