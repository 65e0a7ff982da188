using System;
using System.Collections;

namespace com.obsania.jalmeDor.ValueObject
{
 
	/// <summary>
	/// A stocktaking sheet with its storeroom, drug type, period, and the creator, auditor and
	/// bookkeeper. m_strFlag defaults to "0", the group kind, and m_intStatus starts at 0. Dates
	/// are strings, so no format is enforced. The detail list starts null and is an untyped
	/// ArrayList, so callers must create it and cast each element. The flat view class below
	/// carries the same sheet with IDs and names as strings instead of nested objects.
	/// </summary>
	[Serializable]
	public class clsStorageCheck_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 盘点ID
		/// </summary>
		public string m_strStorageCheckID = null;
		/// <summary>
		/// 库房
		/// </summary>
		public clsStorage_VO m_objStorage;
		/// <summary>
		/// 药品类型
		/// </summary>
		public clsStorageOrdType_VO m_objStorageOrdType;
		/// <summary>
		/// 盘点期间
		/// </summary>
        public clsPeriod_VO m_objPeriod;
		/// <summary>
        /// 盘点类型，0盘点组，1盘点项
        /// </summary>
        public string m_strFlag ="0" ;
		/// <summary>
		/// 盘点日期
		/// </summary>
		public string m_strCheckDate = null;
		/// <summary>
		/// 状态
		/// </summary>
		public int m_intStatus =0;
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strRemake = null;
		/// <summary>
		/// 创建日期
		/// </summary>
        public string m_strCreateDate = null;
		/// <summary>
		/// 创建人
		/// </summary>
		public clsEmployeeVO m_objCreator;
		/// <summary>
		/// 审核日期
		/// </summary>
        public string m_strAduitDate = null;
		/// <summary>
		/// 审核人
		/// </summary>
        public clsEmployeeVO m_objAduitEmp;
		/// <summary>
		/// 记帐日期
		/// </summary>
        public string m_strAcctDate = null;
		/// <summary>
		/// 记帐人
		/// </summary>
        public clsEmployeeVO m_objAcctEmp;
		/// <summary>
		/// 盘点明细
		/// </summary>
        public ArrayList m_objStorageCheckDetail = null;

    }


	/// <summary>
	/// 盘点单据视图列表结构类
	/// </summary>
    [Serializable]  
    public class clsMedStorageCheck_VO : com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO 
    {
		/// <summary>
		/// 库房编码
		/// </summary>
         public string m_strStorageID;
	    /// <summary>
        /// 库房名称
	    /// </summary>
         public string m_strStorageName;
		/// <summary>
		/// 盘点ID
		/// </summary>
		public string m_strStorageCheckID;
		/// <summary>
		/// 盘点期间
		/// </summary>
		public string m_strPeriod;
		/// <summary>
		/// 盘点日期
		/// </summary>
		public string m_strCheckDate;
		/// <summary>
		/// 备注
		/// </summary>
		public string m_strRemake;
		/// <summary>
		/// 操作员编码
		/// </summary>
		public string m_strCreatorID;
        /// <summary>
        /// 操作员姓名
        /// </summary>
        public string m_strCreatorName;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string m_strCreateDate;
        /// <summary>
        /// 审核人ID
        /// </summary>
        public string m_strAduitEmpID;
        /// <summary>
        /// 审核人姓名
        /// </summary>
        public string m_strAduitEmpName;
        /// <summary>
        /// 审核时间
        /// </summary>
        public string m_strAduitDate;
        /// <summary>
        /// 记帐人ID
        /// </summary>
        public string m_strAcctEmpID;
        /// <summary>
        /// 记帐人姓名
        /// </summary>
        public string m_strAcctEmpName;
        /// <summary>
        /// 记帐时间
        /// </summary>
        public string m_strAcctDate;
        /// <summary>
        /// 单据状态
        /// </summary>
        public int m_intPstatus;
	}
}
