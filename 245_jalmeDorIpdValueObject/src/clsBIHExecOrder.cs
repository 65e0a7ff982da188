using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 执行医嘱
	/// </summary>
    [Serializable]
    public class clsBIHExecOrder:clsBIHCanExecOrder
	{
        #region 公有字段
		/// <summary>
		/// 执行次数  
		/// </summary>
		public int m_intEExecuteTimes = 0;
		/// <summary>
		/// 执行天数
		/// </summary>
		public int m_intEExecuteDays = 0;
		/// <summary>
		/// 是否计费0不计费，1计费
		/// </summary>
		public int m_intEIsCharge = 0;
		/// <summary>
		/// 长期医嘱是否计费
		/// </summary>
		public int m_intEIsIncept = 0;
		/// <summary>
		/// 长期医嘱第1次执行
		/// </summary>
		public int m_intEIsFirst = 0;
		/// <summary>
		/// 是否补执行
		/// </summary>
		public int m_intEIsRecruit = 0;
		/// <summary>
		/// 执行医嘱ID
		/// </summary>
		public string m_strEOrderExecID = "";
		/// <summary>
		/// 执行状态
		/// </summary>
		public int m_intEStatus = 0;            
		/// <summary>
		/// 记录档案创建者ID
		/// </summary>
		public string m_strECreatorID = "";   
		/// <summary>
		/// 记录档案创建者
		/// </summary>
		public string m_strECreator = "";  
		/// <summary>
		/// 执行医嘱开立时间
		/// </summary>
		public DateTime m_dtECreateDate = m_dtNullDate;
		/// <summary>
		/// 执行日期
		/// </summary>
		public string m_strEExecuteDate = "";		    
		/// <summary>
		/// 记录档案操作者ID
		/// </summary>
		public string m_strEOperatorID = "";
		/// <summary>
		/// 记录档案操作者
		/// </summary>
		public string m_strEOperator = "";		
		/// <summary>
		/// 记录档案取消者ID
		/// </summary>
		public string m_strEDeactivatorID = "";  
		/// <summary>
		/// 记录档案取消者
		/// </summary>
		public string m_strEDeactivator = "";  
		/// <summary>
		/// 记录档案取消时间
		/// </summary>
		public DateTime m_dtEDeactivateDate = m_dtNullDate;
		/// <summary>
		/// 首次给药
		/// </summary>
		public int m_intISFIRST_INT = 0;
		#endregion
	}
}
