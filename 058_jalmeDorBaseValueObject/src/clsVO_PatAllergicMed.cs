/*
 * Holds one patient allergic-medicine record as public fields: ids, medicine and standard names,
 * source, result text, the modifier's id and name, the modification time and a status. The string
 * fields start empty rather than null, so reading them needs no null check unless null is
 * assigned.
 */
using System;
namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// 患者过敏药物对照表
	/// </summary>
	[Serializable] 
	public class clsVO_PatAllergicMed
	{
		#region 属性
        
									        #region strSeqId
		public string m_strSeqId = string.Empty;
		/// <summary>
		/// A separate integer that starts at 0, even though it sits in the sequence-id region.
		/// </summary>
		public Int32 m_intResult;
        #endregion
        
									        #region strPatientId
		public string m_strPatientId = string.Empty;
        #endregion
        
									        #region strAllergicMedId
		public string m_strAllergicMedId = string.Empty;
        #endregion
        
									        #region strAllergicMedName
		public string m_strAllergicMedName = string.Empty;
        #endregion
        
									        #region strAllergicMedStdId
		public string m_strAllergicMedStdId = string.Empty;
        #endregion
        
									        #region strAllergicMedStdName
		public string m_strAllergicMedStdName = string.Empty;
        #endregion
        
									        #region intSource
		/// <summary>
		/// Starts at -1 rather than 0, so an unassigned source can be told apart from a stored 0.
		/// </summary>
		public int m_intSource=-1;
        #endregion
        
									        #region strResultDesc
		public string m_strResultDesc = string.Empty;
        #endregion
        
									        #region dtModDateTime
		/// <summary>
		/// DateTime is a value type, so an unassigned time is DateTime.MinValue, never null.
		/// </summary>
		public DateTime m_dtModDateTime;
        #endregion
        
									        #region strModEmpId
		public string m_strModEmpId = string.Empty;
        #endregion
        
									        #region strModEmpName
		public string m_strModEmpName = string.Empty;
        #endregion
        
									        #region intStatus
		public int m_intStatus;
        #endregion
        
								
		#endregion
	}
}
